/*
 * Lays out a search panel above three tabbed invoice grids, each with buttons, print menus and
 * totals.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmList_Forosh_Khedmat
    {
        /// <summary>
        /// Each grid is configured between its BeginInit and EndInit calls, with layout suspended
        /// until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnView_Sanad_Forosh = new System.Windows.Forms.Button();
            this.btnRefresh_Forosh = new System.Windows.Forms.Button();
            this.btnPrint_List_Forosh = new System.Windows.Forms.Button();
            this.btnEdit_Forosh = new System.Windows.Forms.Button();
            this.btnExport_Excel_Forosh = new System.Windows.Forms.Button();
            this.btnNew_Forosh = new System.Windows.Forms.Button();
            this.dgForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnView_Sanad_BForosh = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnRefresh_BForosh = new System.Windows.Forms.Button();
            this.btnPrint_List_BForosh = new System.Windows.Forms.Button();
            this.btnEdit_BForosh = new System.Windows.Forms.Button();
            this.btnExport_Excel_BForosh = new System.Windows.Forms.Button();
            this.btnNew_BForosh = new System.Windows.Forms.Button();
            this.dgBForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtKochektar = new System.Windows.Forms.TextBox();
            this.rdoNaMosavi = new System.Windows.Forms.RadioButton();
            this.txtNaMosavi = new System.Windows.Forms.TextBox();
            this.rdoBozorgtar_Kochektar = new System.Windows.Forms.RadioButton();
            this.txtBozorgtar = new System.Windows.Forms.TextBox();
            this.rdoMosavi = new System.Windows.Forms.RadioButton();
            this.rdoShamel = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txtMosavi = new System.Windows.Forms.TextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtShamel = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgPForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnRefresh_PForosh = new System.Windows.Forms.Button();
            this.btnPrint_List_PForosh = new System.Windows.Forms.Button();
            this.btnEdit_PForosh = new System.Windows.Forms.Button();
            this.btnExport_Excel_PForosh = new System.Windows.Forms.Button();
            this.btnNew_PForosh = new System.Windows.Forms.Button();
            this.lblPorsant_PForosh = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblTotal_Mablagh_Search_PForosh = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotal_Search_PForosh = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblMablagh_PForosh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblTotal_PForosh = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPorsant_Search_Forosh = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTotal_Mablagh_Search_Forosh = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTotal_Search_Forosh = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblMablagh_Forosh = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lblTotal_Forosh = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnExport_Riz_Excel_PForosh = new System.Windows.Forms.Button();
            this.btnExport_Riz_Excel_Forosh = new System.Windows.Forms.Button();
            this.btnExport_Riz_Excel_BForosh = new System.Windows.Forms.Button();
            this.lblPorsant_Forosh = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPorsant_Search_PForosh = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPorsant_BForosh = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPorsant_Search_BForosh = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTotal_Mablagh_Search_BForosh = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblTotal_Search_BForosh = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblMablagh_BForosh = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTotal_BForosh = new System.Windows.Forms.Label();
            this.btnDel_PForosh = new System.Windows.Forms.Button();
            this.btnDel_Forosh = new System.Windows.Forms.Button();
            this.btnDel_BForosh = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Moj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Mbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IS_PR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Moj_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Mbg_P = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_FF_KHed_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Converted_To_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IS_PR_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PFF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgPForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Moj_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Mbg_B = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IS_PR_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgBForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuPrint_PF = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint_F = new System.Windows.Forms.ToolStripMenuItem();
            this.p_FKhedmat1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_FKhedmat2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_FKhedmat3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_FKhedmat4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_FKhedmat5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint_BF = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BFKhedmat1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BFKhedmat2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BFKhedmat3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BFKhedmat4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BFKhedmat5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSearch = new System.Windows.Forms.Label();
            this.menuStrip_PF = new System.Windows.Forms.MenuStrip();
            this.menuStrip_F = new System.Windows.Forms.MenuStrip();
            this.menuStrip_BF = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgForosh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBForosh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPForosh)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "پیش فاکتور های فروش خدمت";
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Controls.Add(this.dgPForosh);
            this.tabPage4.Controls.Add(this.btnNew_PForosh);
            this.tabPage4.Controls.Add(this.btnEdit_PForosh);
            this.tabPage4.Controls.Add(this.btnDel_PForosh);
            this.tabPage4.Controls.Add(this.btnRefresh_PForosh);
            this.tabPage4.Controls.Add(this.btnPrint_List_PForosh);
            this.tabPage4.Controls.Add(this.btnExport_Excel_PForosh);
            this.tabPage4.Controls.Add(this.btnExport_Riz_Excel_PForosh);
            this.tabPage4.Controls.Add(this.menuStrip_PF);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.lblTotal_PForosh);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.lblMablagh_PForosh);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.lblPorsant_PForosh);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.lblTotal_Search_PForosh);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.lblTotal_Mablagh_Search_PForosh);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.lblPorsant_Search_PForosh);
            // 
            // btnView_Sanad_Forosh
            // 
            this.btnView_Sanad_Forosh.Name = "btnView_Sanad_Forosh";
            this.btnView_Sanad_Forosh.Text = "مشاهده سند (F3)";
            this.btnView_Sanad_Forosh.Location = new System.Drawing.Point(678, 396);
            this.btnView_Sanad_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnView_Sanad_Forosh.TabIndex = 1;
            this.btnView_Sanad_Forosh.Click += new System.EventHandler(this.btnView_Sanad_Forosh_Click);
            // 
            // btnRefresh_Forosh
            // 
            this.btnRefresh_Forosh.Name = "btnRefresh_Forosh";
            this.btnRefresh_Forosh.Text = "بروز رسانی (F5)";
            this.btnRefresh_Forosh.Location = new System.Drawing.Point(1071, 428);
            this.btnRefresh_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnRefresh_Forosh.TabIndex = 2;
            this.btnRefresh_Forosh.Click += new System.EventHandler(this.btnRefresh_Forosh_Click);
            // 
            // btnPrint_List_Forosh
            // 
            this.btnPrint_List_Forosh.Name = "btnPrint_List_Forosh";
            this.btnPrint_List_Forosh.Text = "چاپ لیست (Ctrl+P)";
            this.btnPrint_List_Forosh.Location = new System.Drawing.Point(940, 428);
            this.btnPrint_List_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnPrint_List_Forosh.TabIndex = 3;
            this.btnPrint_List_Forosh.Click += new System.EventHandler(this.btnPrint_List_Forosh_Click);
            // 
            // btnEdit_Forosh
            // 
            this.btnEdit_Forosh.Name = "btnEdit_Forosh";
            this.btnEdit_Forosh.Text = "ویرایش (F6)";
            this.btnEdit_Forosh.Location = new System.Drawing.Point(940, 396);
            this.btnEdit_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnEdit_Forosh.TabIndex = 4;
            this.btnEdit_Forosh.Click += new System.EventHandler(this.btnEdit_Forosh_Click);
            // 
            // btnExport_Excel_Forosh
            // 
            this.btnExport_Excel_Forosh.Name = "btnExport_Excel_Forosh";
            this.btnExport_Excel_Forosh.Text = "خروجی اکسل (Ctrl+E)";
            this.btnExport_Excel_Forosh.Location = new System.Drawing.Point(809, 428);
            this.btnExport_Excel_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Excel_Forosh.TabIndex = 5;
            this.btnExport_Excel_Forosh.Click += new System.EventHandler(this.btnExport_Excel_Forosh_Click);
            // 
            // btnNew_Forosh
            // 
            this.btnNew_Forosh.Name = "btnNew_Forosh";
            this.btnNew_Forosh.Text = "جدید (Ctrl+N)";
            this.btnNew_Forosh.Location = new System.Drawing.Point(1071, 396);
            this.btnNew_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnNew_Forosh.TabIndex = 6;
            this.btnNew_Forosh.Click += new System.EventHandler(this.btnNew_Forosh_Click);
            // 
            // dgForosh
            // 
            this.dgForosh.Name = "dgForosh";
            this.dgForosh.Location = new System.Drawing.Point(4, 4);
            this.dgForosh.Size = new System.Drawing.Size(1192, 386);
            this.dgForosh.TabIndex = 7;
            this.dgForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.N_FF_KHed,
                this.Name_TarafHesab,
                this.Dt_FF_KHed,
                this.J_FF_KHed,
                this.BG_FF_KHed,
                this.Name_TarafHesab_Moj,
                this.Pors_Mbg,
                this.ID_tbl_S1,
                this.ID_tbl_DA,
                this.Dc_FF_KHed,
                this.Username,
                this.IS_PR,
                this.ID_tbl_FF_KHed,
                this.ID_tbl_TarafHesab});
            this.dgForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgForosh_CellFormatting);
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Location = new System.Drawing.Point(6, 180);
            this.tabControl2.Size = new System.Drawing.Size(1208, 556);
            this.tabControl2.TabIndex = 8;
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "فاکتور های فروش خدمت";
            this.tabPage1.TabIndex = 9;
            this.tabPage1.Controls.Add(this.dgForosh);
            this.tabPage1.Controls.Add(this.btnNew_Forosh);
            this.tabPage1.Controls.Add(this.btnEdit_Forosh);
            this.tabPage1.Controls.Add(this.btnDel_Forosh);
            this.tabPage1.Controls.Add(this.btnView_Sanad_Forosh);
            this.tabPage1.Controls.Add(this.btnRefresh_Forosh);
            this.tabPage1.Controls.Add(this.btnPrint_List_Forosh);
            this.tabPage1.Controls.Add(this.btnExport_Excel_Forosh);
            this.tabPage1.Controls.Add(this.btnExport_Riz_Excel_Forosh);
            this.tabPage1.Controls.Add(this.menuStrip_F);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.lblTotal_Forosh);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.lblMablagh_Forosh);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblPorsant_Forosh);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lblTotal_Search_Forosh);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblTotal_Mablagh_Search_Forosh);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lblPorsant_Search_Forosh);
            // 
            // btnView_Sanad_BForosh
            // 
            this.btnView_Sanad_BForosh.Name = "btnView_Sanad_BForosh";
            this.btnView_Sanad_BForosh.Text = "مشاهده سند (F3)";
            this.btnView_Sanad_BForosh.Location = new System.Drawing.Point(678, 396);
            this.btnView_Sanad_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnView_Sanad_BForosh.TabIndex = 10;
            this.btnView_Sanad_BForosh.Click += new System.EventHandler(this.btnView_Sanad_BForosh_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Location = new System.Drawing.Point(720, 242);
            this.pictureBox4.Size = new System.Drawing.Size(140, 22);
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.Visible = false;
            // 
            // btnRefresh_BForosh
            // 
            this.btnRefresh_BForosh.Name = "btnRefresh_BForosh";
            this.btnRefresh_BForosh.Text = "بروز رسانی (F5)";
            this.btnRefresh_BForosh.Location = new System.Drawing.Point(1071, 428);
            this.btnRefresh_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnRefresh_BForosh.TabIndex = 12;
            this.btnRefresh_BForosh.Click += new System.EventHandler(this.btnRefresh_BForosh_Click);
            // 
            // btnPrint_List_BForosh
            // 
            this.btnPrint_List_BForosh.Name = "btnPrint_List_BForosh";
            this.btnPrint_List_BForosh.Text = "چاپ لیست (Ctrl+P)";
            this.btnPrint_List_BForosh.Location = new System.Drawing.Point(940, 428);
            this.btnPrint_List_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnPrint_List_BForosh.TabIndex = 13;
            this.btnPrint_List_BForosh.Click += new System.EventHandler(this.btnPrint_List_BForosh_Click);
            // 
            // btnEdit_BForosh
            // 
            this.btnEdit_BForosh.Name = "btnEdit_BForosh";
            this.btnEdit_BForosh.Text = "ویرایش (F6)";
            this.btnEdit_BForosh.Location = new System.Drawing.Point(940, 396);
            this.btnEdit_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnEdit_BForosh.TabIndex = 14;
            this.btnEdit_BForosh.Click += new System.EventHandler(this.btnEdit_BForosh_Click);
            // 
            // btnExport_Excel_BForosh
            // 
            this.btnExport_Excel_BForosh.Name = "btnExport_Excel_BForosh";
            this.btnExport_Excel_BForosh.Text = "خروجی اکسل (Ctrl+E)";
            this.btnExport_Excel_BForosh.Location = new System.Drawing.Point(809, 428);
            this.btnExport_Excel_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Excel_BForosh.TabIndex = 15;
            this.btnExport_Excel_BForosh.Click += new System.EventHandler(this.btnExport_Excel_BForosh_Click);
            // 
            // btnNew_BForosh
            // 
            this.btnNew_BForosh.Name = "btnNew_BForosh";
            this.btnNew_BForosh.Text = "جدید (Ctrl+N)";
            this.btnNew_BForosh.Location = new System.Drawing.Point(1071, 396);
            this.btnNew_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnNew_BForosh.TabIndex = 16;
            this.btnNew_BForosh.Click += new System.EventHandler(this.btnNew_BForosh_Click);
            // 
            // dgBForosh
            // 
            this.dgBForosh.Name = "dgBForosh";
            this.dgBForosh.Location = new System.Drawing.Point(4, 4);
            this.dgBForosh.Size = new System.Drawing.Size(1192, 386);
            this.dgBForosh.TabIndex = 17;
            this.dgBForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif_dgBForosh,
                this.N_FFB_KHed,
                this.Name_TarafHesab_dgBForosh,
                this.Dt_FFB_KHed,
                this.J_FFB_KHed,
                this.BG_FFB_KHed,
                this.Name_TarafHesab_Moj_dgBForosh,
                this.Pors_Mbg_B,
                this.ID_tbl_S1_dgBForosh,
                this.ID_tbl_PA,
                this.Dc_FFB_KHed,
                this.Username_dgBForosh,
                this.IS_PR_dgBForosh,
                this.ID_tbl_FFB_KHed,
                this.ID_tbl_TarafHesab_dgBForosh});
            this.dgBForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBForosh_CellFormatting);
            this.dgBForosh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBForosh_CellDoubleClick);
            // 
            // toolTip1
            // 
            // 
            // groupBox3
            // 
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "جستجوی فاکتور";
            this.groupBox3.Location = new System.Drawing.Point(6, 4);
            this.groupBox3.Size = new System.Drawing.Size(1208, 170);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.Controls.Add(this.lblSearch);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.rdoShamel);
            this.groupBox3.Controls.Add(this.txtShamel);
            this.groupBox3.Controls.Add(this.rdoMosavi);
            this.groupBox3.Controls.Add(this.txtMosavi);
            this.groupBox3.Controls.Add(this.rdoBozorgtar_Kochektar);
            this.groupBox3.Controls.Add(this.txtBozorgtar);
            this.groupBox3.Controls.Add(this.txtKochektar);
            this.groupBox3.Controls.Add(this.rdoNaMosavi);
            this.groupBox3.Controls.Add(this.txtNaMosavi);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.txtDate1);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtDate2);
            this.groupBox3.Controls.Add(this.btnSearch);
            this.groupBox3.Controls.Add(this.rdo1);
            this.groupBox3.Controls.Add(this.rdo2);
            // 
            // rdo2
            // 
            this.rdo2.Name = "rdo2";
            this.rdo2.Text = "فاکتور های کنترل نشده";
            this.rdo2.Location = new System.Drawing.Point(770, 108);
            this.rdo2.Size = new System.Drawing.Size(190, 20);
            this.rdo2.TabIndex = 19;
            this.rdo2.Visible = false;
            // 
            // rdo1
            // 
            this.rdo1.Name = "rdo1";
            this.rdo1.Text = "فاکتور های کنترل شده";
            this.rdo1.Location = new System.Drawing.Point(1000, 108);
            this.rdo1.Size = new System.Drawing.Size(200, 20);
            this.rdo1.TabIndex = 20;
            this.rdo1.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "نمایش فاکتورها";
            this.btnSearch.Location = new System.Drawing.Point(12, 20);
            this.btnSearch.Size = new System.Drawing.Size(140, 140);
            this.btnSearch.TabIndex = 21;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKochektar
            // 
            this.txtKochektar.Name = "txtKochektar";
            this.txtKochektar.Location = new System.Drawing.Point(526, 50);
            this.txtKochektar.Size = new System.Drawing.Size(118, 22);
            this.txtKochektar.TabIndex = 22;
            // 
            // rdoNaMosavi
            // 
            this.rdoNaMosavi.Name = "rdoNaMosavi";
            this.rdoNaMosavi.Text = "نامساوی";
            this.rdoNaMosavi.Location = new System.Drawing.Point(770, 79);
            this.rdoNaMosavi.Size = new System.Drawing.Size(190, 20);
            this.rdoNaMosavi.TabIndex = 23;
            this.rdoNaMosavi.CheckedChanged += new System.EventHandler(this.rdoNaMosavi_CheckedChanged);
            // 
            // txtNaMosavi
            // 
            this.txtNaMosavi.Name = "txtNaMosavi";
            this.txtNaMosavi.Location = new System.Drawing.Point(648, 78);
            this.txtNaMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtNaMosavi.TabIndex = 24;
            // 
            // rdoBozorgtar_Kochektar
            // 
            this.rdoBozorgtar_Kochektar.Name = "rdoBozorgtar_Kochektar";
            this.rdoBozorgtar_Kochektar.Text = "بزرگتر مساوی/کوچکتر مساوی";
            this.rdoBozorgtar_Kochektar.Location = new System.Drawing.Point(770, 51);
            this.rdoBozorgtar_Kochektar.Size = new System.Drawing.Size(190, 20);
            this.rdoBozorgtar_Kochektar.TabIndex = 25;
            this.rdoBozorgtar_Kochektar.CheckedChanged += new System.EventHandler(this.rdoBozorgtar_Kochektar_CheckedChanged);
            // 
            // txtBozorgtar
            // 
            this.txtBozorgtar.Name = "txtBozorgtar";
            this.txtBozorgtar.Location = new System.Drawing.Point(648, 50);
            this.txtBozorgtar.Size = new System.Drawing.Size(118, 22);
            this.txtBozorgtar.TabIndex = 26;
            // 
            // rdoMosavi
            // 
            this.rdoMosavi.Name = "rdoMosavi";
            this.rdoMosavi.Text = "مساوی";
            this.rdoMosavi.Location = new System.Drawing.Point(1120, 79);
            this.rdoMosavi.Size = new System.Drawing.Size(80, 20);
            this.rdoMosavi.TabIndex = 27;
            this.rdoMosavi.CheckedChanged += new System.EventHandler(this.rdoMosavi_CheckedChanged);
            // 
            // rdoShamel
            // 
            this.rdoShamel.Name = "rdoShamel";
            this.rdoShamel.Text = " شامل";
            this.rdoShamel.Location = new System.Drawing.Point(1120, 51);
            this.rdoShamel.Size = new System.Drawing.Size(80, 20);
            this.rdoShamel.TabIndex = 28;
            this.rdoShamel.CheckedChanged += new System.EventHandler(this.rdoShamel_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(618, 860);
            this.textBox1.Size = new System.Drawing.Size(140, 22);
            this.textBox1.TabIndex = 29;
            this.textBox1.Visible = false;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(190, 47);
            this.label3.Size = new System.Drawing.Size(294, 1);
            this.label3.TabIndex = 30;
            // 
            // cmbUser
            // 
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Location = new System.Drawing.Point(190, 20);
            this.cmbUser.Size = new System.Drawing.Size(210, 22);
            this.cmbUser.TabIndex = 31;
            // 
            // chkUser
            // 
            this.chkUser.Name = "chkUser";
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.Location = new System.Drawing.Point(404, 22);
            this.chkUser.Size = new System.Drawing.Size(80, 20);
            this.chkUser.TabIndex = 32;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // txtMosavi
            // 
            this.txtMosavi.Name = "txtMosavi";
            this.txtMosavi.Location = new System.Drawing.Point(998, 78);
            this.txtMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtMosavi.TabIndex = 33;
            // 
            // cmbSearch
            // 
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Location = new System.Drawing.Point(500, 20);
            this.cmbSearch.Size = new System.Drawing.Size(601, 22);
            this.cmbSearch.TabIndex = 34;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.Name = "chkDate";
            this.chkDate.Text = "از تاریخ :";
            this.chkDate.Location = new System.Drawing.Point(404, 53);
            this.chkDate.Size = new System.Drawing.Size(80, 20);
            this.chkDate.TabIndex = 35;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "تا تاریخ :";
            this.label9.Location = new System.Drawing.Point(250, 55);
            this.label9.Size = new System.Drawing.Size(58, 16);
            this.label9.TabIndex = 36;
            // 
            // txtDate2
            // 
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Location = new System.Drawing.Point(158, 52);
            this.txtDate2.Size = new System.Drawing.Size(88, 22);
            this.txtDate2.TabIndex = 37;
            // 
            // txtDate1
            // 
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Location = new System.Drawing.Point(312, 52);
            this.txtDate1.Size = new System.Drawing.Size(88, 22);
            this.txtDate1.TabIndex = 38;
            // 
            // txtShamel
            // 
            this.txtShamel.Name = "txtShamel";
            this.txtShamel.Location = new System.Drawing.Point(998, 50);
            this.txtShamel.Size = new System.Drawing.Size(118, 22);
            this.txtShamel.TabIndex = 39;
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "فاکتور های برگشت از فروش خدمت";
            this.tabPage2.TabIndex = 40;
            this.tabPage2.Controls.Add(this.dgBForosh);
            this.tabPage2.Controls.Add(this.btnNew_BForosh);
            this.tabPage2.Controls.Add(this.btnEdit_BForosh);
            this.tabPage2.Controls.Add(this.btnDel_BForosh);
            this.tabPage2.Controls.Add(this.btnView_Sanad_BForosh);
            this.tabPage2.Controls.Add(this.btnRefresh_BForosh);
            this.tabPage2.Controls.Add(this.btnPrint_List_BForosh);
            this.tabPage2.Controls.Add(this.btnExport_Excel_BForosh);
            this.tabPage2.Controls.Add(this.btnExport_Riz_Excel_BForosh);
            this.tabPage2.Controls.Add(this.menuStrip_BF);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.lblTotal_BForosh);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.lblMablagh_BForosh);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.lblPorsant_BForosh);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.lblTotal_Search_BForosh);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.lblTotal_Mablagh_Search_BForosh);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.lblPorsant_Search_BForosh);
            // 
            // dgPForosh
            // 
            this.dgPForosh.Name = "dgPForosh";
            this.dgPForosh.Location = new System.Drawing.Point(4, 4);
            this.dgPForosh.Size = new System.Drawing.Size(1192, 386);
            this.dgPForosh.TabIndex = 41;
            this.dgPForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif_dgPForosh,
                this.N_PFF_KHed,
                this.Name_TarafHesab_dgPForosh,
                this.Dt_PFF_KHed,
                this.Tkh_A_PFF_KHed,
                this.J_PFF_KHed,
                this.Name_TarafHesab_Moj_dgPForosh,
                this.Pors_Mbg_P,
                this.N_FF_KHed_dgPForosh,
                this.Converted_To_F,
                this.Dc_PFF_KHed,
                this.Username_dgPForosh,
                this.IS_PR_dgPForosh,
                this.ID_tbl_PFF_KHed,
                this.ID_tbl_TarafHesab_dgPForosh});
            this.dgPForosh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPForosh_CellDoubleClick);
            this.dgPForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPForosh_CellFormatting);
            // 
            // btnRefresh_PForosh
            // 
            this.btnRefresh_PForosh.Name = "btnRefresh_PForosh";
            this.btnRefresh_PForosh.Text = "بروز رسانی (F5)";
            this.btnRefresh_PForosh.Location = new System.Drawing.Point(1071, 428);
            this.btnRefresh_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnRefresh_PForosh.TabIndex = 42;
            this.btnRefresh_PForosh.Click += new System.EventHandler(this.btnRefresh_PForosh_Click);
            // 
            // btnPrint_List_PForosh
            // 
            this.btnPrint_List_PForosh.Name = "btnPrint_List_PForosh";
            this.btnPrint_List_PForosh.Text = "چاپ لیست (Ctrl+P)";
            this.btnPrint_List_PForosh.Location = new System.Drawing.Point(940, 428);
            this.btnPrint_List_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnPrint_List_PForosh.TabIndex = 43;
            this.btnPrint_List_PForosh.Click += new System.EventHandler(this.btnPrint_List_PForosh_Click);
            // 
            // btnEdit_PForosh
            // 
            this.btnEdit_PForosh.Name = "btnEdit_PForosh";
            this.btnEdit_PForosh.Text = "ویرایش (F6)";
            this.btnEdit_PForosh.Location = new System.Drawing.Point(940, 396);
            this.btnEdit_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnEdit_PForosh.TabIndex = 44;
            this.btnEdit_PForosh.Click += new System.EventHandler(this.btnEdit_PForosh_Click);
            // 
            // btnExport_Excel_PForosh
            // 
            this.btnExport_Excel_PForosh.Name = "btnExport_Excel_PForosh";
            this.btnExport_Excel_PForosh.Text = "خروجی اکسل (Ctrl+E)";
            this.btnExport_Excel_PForosh.Location = new System.Drawing.Point(809, 428);
            this.btnExport_Excel_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Excel_PForosh.TabIndex = 45;
            this.btnExport_Excel_PForosh.Click += new System.EventHandler(this.btnExport_Excel_PForosh_Click);
            // 
            // btnNew_PForosh
            // 
            this.btnNew_PForosh.Name = "btnNew_PForosh";
            this.btnNew_PForosh.Text = "جدید (Ctrl+N)";
            this.btnNew_PForosh.Location = new System.Drawing.Point(1071, 396);
            this.btnNew_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnNew_PForosh.TabIndex = 46;
            this.btnNew_PForosh.Click += new System.EventHandler(this.btnNew_PForosh_Click);
            // 
            // lblPorsant_PForosh
            // 
            this.lblPorsant_PForosh.Name = "lblPorsant_PForosh";
            this.lblPorsant_PForosh.Location = new System.Drawing.Point(272, 464);
            this.lblPorsant_PForosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_PForosh.TabIndex = 47;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Text = "جمع پورسانت مجری :";
            this.label11.Location = new System.Drawing.Point(424, 467);
            this.label11.Size = new System.Drawing.Size(180, 16);
            this.label11.TabIndex = 48;
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "جمع مبلغ فاکتور جستجو شده :";
            this.label15.Location = new System.Drawing.Point(780, 493);
            this.label15.Size = new System.Drawing.Size(160, 16);
            this.label15.TabIndex = 49;
            // 
            // lblTotal_Mablagh_Search_PForosh
            // 
            this.lblTotal_Mablagh_Search_PForosh.Name = "lblTotal_Mablagh_Search_PForosh";
            this.lblTotal_Mablagh_Search_PForosh.Text = "0";
            this.lblTotal_Mablagh_Search_PForosh.Location = new System.Drawing.Point(628, 490);
            this.lblTotal_Mablagh_Search_PForosh.Size = new System.Drawing.Size(150, 22);
            this.lblTotal_Mablagh_Search_PForosh.TabIndex = 50;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "تعداد نتیجه جستجو :";
            this.label17.Location = new System.Drawing.Point(1076, 493);
            this.label17.Size = new System.Drawing.Size(120, 16);
            this.label17.TabIndex = 51;
            // 
            // lblTotal_Search_PForosh
            // 
            this.lblTotal_Search_PForosh.Name = "lblTotal_Search_PForosh";
            this.lblTotal_Search_PForosh.Text = "0";
            this.lblTotal_Search_PForosh.Location = new System.Drawing.Point(964, 490);
            this.lblTotal_Search_PForosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_Search_PForosh.TabIndex = 52;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "جمع کل مبلغ فاکتور :";
            this.label19.Location = new System.Drawing.Point(780, 467);
            this.label19.Size = new System.Drawing.Size(160, 16);
            this.label19.TabIndex = 53;
            // 
            // lblMablagh_PForosh
            // 
            this.lblMablagh_PForosh.Name = "lblMablagh_PForosh";
            this.lblMablagh_PForosh.Location = new System.Drawing.Point(628, 464);
            this.lblMablagh_PForosh.Size = new System.Drawing.Size(150, 22);
            this.lblMablagh_PForosh.TabIndex = 54;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "تعداد کل فاکتور :";
            this.label20.Location = new System.Drawing.Point(1076, 467);
            this.label20.Size = new System.Drawing.Size(120, 16);
            this.label20.TabIndex = 55;
            // 
            // lblTotal_PForosh
            // 
            this.lblTotal_PForosh.Name = "lblTotal_PForosh";
            this.lblTotal_PForosh.Text = "0";
            this.lblTotal_PForosh.Location = new System.Drawing.Point(964, 464);
            this.lblTotal_PForosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_PForosh.TabIndex = 56;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new System.Drawing.Point(134, 1150);
            this.pictureBox1.Size = new System.Drawing.Size(140, 22);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.Visible = false;
            // 
            // lblPorsant_Search_Forosh
            // 
            this.lblPorsant_Search_Forosh.Name = "lblPorsant_Search_Forosh";
            this.lblPorsant_Search_Forosh.Location = new System.Drawing.Point(272, 490);
            this.lblPorsant_Search_Forosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_Search_Forosh.TabIndex = 58;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "جمع پورسانت مجری جستجو شده :";
            this.label2.Location = new System.Drawing.Point(424, 493);
            this.label2.Size = new System.Drawing.Size(180, 16);
            this.label2.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "جمع مبلغ فاکتور جستجو شده :";
            this.label4.Location = new System.Drawing.Point(780, 493);
            this.label4.Size = new System.Drawing.Size(160, 16);
            this.label4.TabIndex = 60;
            // 
            // lblTotal_Mablagh_Search_Forosh
            // 
            this.lblTotal_Mablagh_Search_Forosh.Name = "lblTotal_Mablagh_Search_Forosh";
            this.lblTotal_Mablagh_Search_Forosh.Text = "0";
            this.lblTotal_Mablagh_Search_Forosh.Location = new System.Drawing.Point(628, 490);
            this.lblTotal_Mablagh_Search_Forosh.Size = new System.Drawing.Size(150, 22);
            this.lblTotal_Mablagh_Search_Forosh.TabIndex = 61;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "تعداد نتیجه جستجو :";
            this.label13.Location = new System.Drawing.Point(1076, 493);
            this.label13.Size = new System.Drawing.Size(120, 16);
            this.label13.TabIndex = 62;
            // 
            // lblTotal_Search_Forosh
            // 
            this.lblTotal_Search_Forosh.Name = "lblTotal_Search_Forosh";
            this.lblTotal_Search_Forosh.Text = "0";
            this.lblTotal_Search_Forosh.Location = new System.Drawing.Point(964, 490);
            this.lblTotal_Search_Forosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_Search_Forosh.TabIndex = 63;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "جمع کل مبلغ فاکتور :";
            this.label24.Location = new System.Drawing.Point(780, 467);
            this.label24.Size = new System.Drawing.Size(160, 16);
            this.label24.TabIndex = 64;
            // 
            // lblMablagh_Forosh
            // 
            this.lblMablagh_Forosh.Name = "lblMablagh_Forosh";
            this.lblMablagh_Forosh.Location = new System.Drawing.Point(628, 464);
            this.lblMablagh_Forosh.Size = new System.Drawing.Size(150, 22);
            this.lblMablagh_Forosh.TabIndex = 65;
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Text = "تعداد کل فاکتور :";
            this.label25.Location = new System.Drawing.Point(1076, 467);
            this.label25.Size = new System.Drawing.Size(120, 16);
            this.label25.TabIndex = 66;
            // 
            // lblTotal_Forosh
            // 
            this.lblTotal_Forosh.Name = "lblTotal_Forosh";
            this.lblTotal_Forosh.Text = "0";
            this.lblTotal_Forosh.Location = new System.Drawing.Point(964, 464);
            this.lblTotal_Forosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_Forosh.TabIndex = 67;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Location = new System.Drawing.Point(406, 1178);
            this.pictureBox2.Size = new System.Drawing.Size(140, 22);
            this.pictureBox2.TabIndex = 68;
            this.pictureBox2.Visible = false;
            // 
            // btnExport_Riz_Excel_PForosh
            // 
            this.btnExport_Riz_Excel_PForosh.Name = "btnExport_Riz_Excel_PForosh";
            this.btnExport_Riz_Excel_PForosh.Text = "خروجی ریز اکسل";
            this.btnExport_Riz_Excel_PForosh.Location = new System.Drawing.Point(678, 428);
            this.btnExport_Riz_Excel_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Riz_Excel_PForosh.TabIndex = 69;
            this.btnExport_Riz_Excel_PForosh.MouseHover += new System.EventHandler(this.btnExport_Riz_Excel_PForosh_MouseHover);
            // 
            // btnExport_Riz_Excel_Forosh
            // 
            this.btnExport_Riz_Excel_Forosh.Name = "btnExport_Riz_Excel_Forosh";
            this.btnExport_Riz_Excel_Forosh.Text = "خروجی ریز اکسل";
            this.btnExport_Riz_Excel_Forosh.Location = new System.Drawing.Point(678, 428);
            this.btnExport_Riz_Excel_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Riz_Excel_Forosh.TabIndex = 70;
            this.btnExport_Riz_Excel_Forosh.MouseHover += new System.EventHandler(this.btnExport_Riz_Excel_Forosh_MouseHover);
            // 
            // btnExport_Riz_Excel_BForosh
            // 
            this.btnExport_Riz_Excel_BForosh.Name = "btnExport_Riz_Excel_BForosh";
            this.btnExport_Riz_Excel_BForosh.Text = "خروجی ریز اکسل";
            this.btnExport_Riz_Excel_BForosh.Location = new System.Drawing.Point(678, 428);
            this.btnExport_Riz_Excel_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnExport_Riz_Excel_BForosh.TabIndex = 71;
            this.btnExport_Riz_Excel_BForosh.MouseHover += new System.EventHandler(this.btnExport_Riz_Excel_BForosh_MouseHover);
            // 
            // lblPorsant_Forosh
            // 
            this.lblPorsant_Forosh.Name = "lblPorsant_Forosh";
            this.lblPorsant_Forosh.Location = new System.Drawing.Point(272, 464);
            this.lblPorsant_Forosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_Forosh.TabIndex = 72;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "جمع پورسانت مجری :";
            this.label5.Location = new System.Drawing.Point(424, 467);
            this.label5.Size = new System.Drawing.Size(180, 16);
            this.label5.TabIndex = 73;
            // 
            // lblPorsant_Search_PForosh
            // 
            this.lblPorsant_Search_PForosh.Name = "lblPorsant_Search_PForosh";
            this.lblPorsant_Search_PForosh.Location = new System.Drawing.Point(272, 490);
            this.lblPorsant_Search_PForosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_Search_PForosh.TabIndex = 74;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "جمع پورسانت مجری جستجو شده :";
            this.label7.Location = new System.Drawing.Point(424, 493);
            this.label7.Size = new System.Drawing.Size(180, 16);
            this.label7.TabIndex = 75;
            // 
            // lblPorsant_BForosh
            // 
            this.lblPorsant_BForosh.Name = "lblPorsant_BForosh";
            this.lblPorsant_BForosh.Location = new System.Drawing.Point(272, 464);
            this.lblPorsant_BForosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_BForosh.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "جمع پورسانت مجری :";
            this.label6.Location = new System.Drawing.Point(424, 467);
            this.label6.Size = new System.Drawing.Size(180, 16);
            this.label6.TabIndex = 77;
            // 
            // lblPorsant_Search_BForosh
            // 
            this.lblPorsant_Search_BForosh.Name = "lblPorsant_Search_BForosh";
            this.lblPorsant_Search_BForosh.Location = new System.Drawing.Point(272, 490);
            this.lblPorsant_Search_BForosh.Size = new System.Drawing.Size(150, 22);
            this.lblPorsant_Search_BForosh.TabIndex = 78;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "جمع پورسانت مجری جستجو شده :";
            this.label10.Location = new System.Drawing.Point(424, 493);
            this.label10.Size = new System.Drawing.Size(180, 16);
            this.label10.TabIndex = 79;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "جمع مبلغ فاکتور جستجو شده :";
            this.label12.Location = new System.Drawing.Point(780, 493);
            this.label12.Size = new System.Drawing.Size(160, 16);
            this.label12.TabIndex = 80;
            // 
            // lblTotal_Mablagh_Search_BForosh
            // 
            this.lblTotal_Mablagh_Search_BForosh.Name = "lblTotal_Mablagh_Search_BForosh";
            this.lblTotal_Mablagh_Search_BForosh.Text = "0";
            this.lblTotal_Mablagh_Search_BForosh.Location = new System.Drawing.Point(628, 490);
            this.lblTotal_Mablagh_Search_BForosh.Size = new System.Drawing.Size(150, 22);
            this.lblTotal_Mablagh_Search_BForosh.TabIndex = 81;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "تعداد نتیجه جستجو :";
            this.label16.Location = new System.Drawing.Point(1076, 493);
            this.label16.Size = new System.Drawing.Size(120, 16);
            this.label16.TabIndex = 82;
            // 
            // lblTotal_Search_BForosh
            // 
            this.lblTotal_Search_BForosh.Name = "lblTotal_Search_BForosh";
            this.lblTotal_Search_BForosh.Text = "0";
            this.lblTotal_Search_BForosh.Location = new System.Drawing.Point(964, 490);
            this.lblTotal_Search_BForosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_Search_BForosh.TabIndex = 83;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "جمع کل مبلغ فاکتور :";
            this.label21.Location = new System.Drawing.Point(780, 467);
            this.label21.Size = new System.Drawing.Size(160, 16);
            this.label21.TabIndex = 84;
            // 
            // lblMablagh_BForosh
            // 
            this.lblMablagh_BForosh.Name = "lblMablagh_BForosh";
            this.lblMablagh_BForosh.Location = new System.Drawing.Point(628, 464);
            this.lblMablagh_BForosh.Size = new System.Drawing.Size(150, 22);
            this.lblMablagh_BForosh.TabIndex = 85;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "تعداد کل فاکتور :";
            this.label22.Location = new System.Drawing.Point(1076, 467);
            this.label22.Size = new System.Drawing.Size(120, 16);
            this.label22.TabIndex = 86;
            // 
            // lblTotal_BForosh
            // 
            this.lblTotal_BForosh.Name = "lblTotal_BForosh";
            this.lblTotal_BForosh.Text = "0";
            this.lblTotal_BForosh.Location = new System.Drawing.Point(964, 464);
            this.lblTotal_BForosh.Size = new System.Drawing.Size(110, 22);
            this.lblTotal_BForosh.TabIndex = 87;
            // 
            // btnDel_PForosh
            // 
            this.btnDel_PForosh.Name = "btnDel_PForosh";
            this.btnDel_PForosh.Text = "حذف (Ctrl+D)";
            this.btnDel_PForosh.Location = new System.Drawing.Point(809, 396);
            this.btnDel_PForosh.Size = new System.Drawing.Size(125, 28);
            this.btnDel_PForosh.TabIndex = 88;
            this.btnDel_PForosh.Click += new System.EventHandler(this.btnDel_PForosh_Click);
            // 
            // btnDel_Forosh
            // 
            this.btnDel_Forosh.Name = "btnDel_Forosh";
            this.btnDel_Forosh.Text = "حذف (Ctrl+D)";
            this.btnDel_Forosh.Location = new System.Drawing.Point(809, 396);
            this.btnDel_Forosh.Size = new System.Drawing.Size(125, 28);
            this.btnDel_Forosh.TabIndex = 89;
            this.btnDel_Forosh.Click += new System.EventHandler(this.btnDel_Forosh_Click);
            // 
            // btnDel_BForosh
            // 
            this.btnDel_BForosh.Name = "btnDel_BForosh";
            this.btnDel_BForosh.Text = "حذف (Ctrl+D)";
            this.btnDel_BForosh.Location = new System.Drawing.Point(809, 396);
            this.btnDel_BForosh.Size = new System.Drawing.Size(125, 28);
            this.btnDel_BForosh.TabIndex = 90;
            this.btnDel_BForosh.Click += new System.EventHandler(this.btnDel_BForosh_Click);
            // 
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            // 
            // N_FF_KHed
            // 
            this.N_FF_KHed.Name = "N_FF_KHed";
            this.N_FF_KHed.HeaderText = "شماره فاکتور";
            this.N_FF_KHed.DataPropertyName = "N_FF_KHed";
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرف حساب";
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            // 
            // Dt_FF_KHed
            // 
            this.Dt_FF_KHed.Name = "Dt_FF_KHed";
            this.Dt_FF_KHed.HeaderText = "تاریخ فاکتور";
            this.Dt_FF_KHed.DataPropertyName = "Dt_FF_KHed";
            // 
            // J_FF_KHed
            // 
            this.J_FF_KHed.Name = "J_FF_KHed";
            this.J_FF_KHed.HeaderText = "مبلغ";
            this.J_FF_KHed.DataPropertyName = "J_FF_KHed";
            // 
            // BG_FF_KHed
            // 
            this.BG_FF_KHed.Name = "BG_FF_KHed";
            this.BG_FF_KHed.HeaderText = "مانده";
            this.BG_FF_KHed.DataPropertyName = "BG_FF_KHed";
            // 
            // Name_TarafHesab_Moj
            // 
            this.Name_TarafHesab_Moj.Name = "Name_TarafHesab_Moj";
            this.Name_TarafHesab_Moj.HeaderText = "مجری خدمت";
            this.Name_TarafHesab_Moj.DataPropertyName = "Name_TarafHesab_Moj";
            // 
            // Pors_Mbg
            // 
            this.Pors_Mbg.Name = "Pors_Mbg";
            this.Pors_Mbg.HeaderText = "مبلغ پورسانت مجری";
            this.Pors_Mbg.DataPropertyName = "Pors_Mbg";
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            // 
            // ID_tbl_DA
            // 
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_DA.HeaderText = "شماره دریافت";
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            // 
            // Dc_FF_KHed
            // 
            this.Dc_FF_KHed.Name = "Dc_FF_KHed";
            this.Dc_FF_KHed.HeaderText = "شرح";
            this.Dc_FF_KHed.DataPropertyName = "Dc_FF_KHed";
            // 
            // Username
            // 
            this.Username.Name = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.DataPropertyName = "Username";
            // 
            // IS_PR
            // 
            this.IS_PR.Name = "IS_PR";
            this.IS_PR.HeaderText = "وضعیت چاپ";
            this.IS_PR.DataPropertyName = "IS_PR";
            // 
            // ID_tbl_FF_KHed
            // 
            this.ID_tbl_FF_KHed.Name = "ID_tbl_FF_KHed";
            this.ID_tbl_FF_KHed.HeaderText = "آیدی جدول فاکتور فروش خدمت";
            this.ID_tbl_FF_KHed.DataPropertyName = "ID_tbl_FF_KHed";
            this.ID_tbl_FF_KHed.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // clmRadif_dgPForosh
            // 
            this.clmRadif_dgPForosh.Name = "clmRadif_dgPForosh";
            this.clmRadif_dgPForosh.HeaderText = "ردیف";
            // 
            // N_PFF_KHed
            // 
            this.N_PFF_KHed.Name = "N_PFF_KHed";
            this.N_PFF_KHed.HeaderText = "شماره پیش فاکتور";
            this.N_PFF_KHed.DataPropertyName = "N_PFF_KHed";
            // 
            // Name_TarafHesab_dgPForosh
            // 
            this.Name_TarafHesab_dgPForosh.Name = "Name_TarafHesab_dgPForosh";
            this.Name_TarafHesab_dgPForosh.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgPForosh.DataPropertyName = "Name_TarafHesab_dgPForosh";
            // 
            // Dt_PFF_KHed
            // 
            this.Dt_PFF_KHed.Name = "Dt_PFF_KHed";
            this.Dt_PFF_KHed.HeaderText = "تاریخ پیش فاکتور";
            this.Dt_PFF_KHed.DataPropertyName = "Dt_PFF_KHed";
            // 
            // Tkh_A_PFF_KHed
            // 
            this.Tkh_A_PFF_KHed.Name = "Tkh_A_PFF_KHed";
            this.Tkh_A_PFF_KHed.HeaderText = "تخفیف";
            this.Tkh_A_PFF_KHed.DataPropertyName = "Tkh_A_PFF_KHed";
            // 
            // J_PFF_KHed
            // 
            this.J_PFF_KHed.Name = "J_PFF_KHed";
            this.J_PFF_KHed.HeaderText = "مبلغ";
            this.J_PFF_KHed.DataPropertyName = "J_PFF_KHed";
            // 
            // Name_TarafHesab_Moj_dgPForosh
            // 
            this.Name_TarafHesab_Moj_dgPForosh.Name = "Name_TarafHesab_Moj_dgPForosh";
            this.Name_TarafHesab_Moj_dgPForosh.HeaderText = "مجری خدمت";
            this.Name_TarafHesab_Moj_dgPForosh.DataPropertyName = "Name_TarafHesab_Moj_dgPForosh";
            // 
            // Pors_Mbg_P
            // 
            this.Pors_Mbg_P.Name = "Pors_Mbg_P";
            this.Pors_Mbg_P.HeaderText = "مبلغ پورسانت مجری";
            this.Pors_Mbg_P.DataPropertyName = "Pors_Mbg_P";
            // 
            // N_FF_KHed_dgPForosh
            // 
            this.N_FF_KHed_dgPForosh.Name = "N_FF_KHed_dgPForosh";
            this.N_FF_KHed_dgPForosh.HeaderText = "شماره فاکتور فروش خدمت";
            this.N_FF_KHed_dgPForosh.DataPropertyName = "N_FF_KHed_dgPForosh";
            // 
            // Converted_To_F
            // 
            this.Converted_To_F.Name = "Converted_To_F";
            this.Converted_To_F.HeaderText = "تبدیل به فاکتور فروش";
            this.Converted_To_F.DataPropertyName = "Converted_To_F";
            // 
            // Dc_PFF_KHed
            // 
            this.Dc_PFF_KHed.Name = "Dc_PFF_KHed";
            this.Dc_PFF_KHed.HeaderText = "شرح";
            this.Dc_PFF_KHed.DataPropertyName = "Dc_PFF_KHed";
            // 
            // Username_dgPForosh
            // 
            this.Username_dgPForosh.Name = "Username_dgPForosh";
            this.Username_dgPForosh.HeaderText = "کاربر سیستم";
            this.Username_dgPForosh.DataPropertyName = "Username_dgPForosh";
            // 
            // IS_PR_dgPForosh
            // 
            this.IS_PR_dgPForosh.Name = "IS_PR_dgPForosh";
            this.IS_PR_dgPForosh.HeaderText = "وضعیت چاپ";
            this.IS_PR_dgPForosh.DataPropertyName = "IS_PR_dgPForosh";
            // 
            // ID_tbl_PFF_KHed
            // 
            this.ID_tbl_PFF_KHed.Name = "ID_tbl_PFF_KHed";
            this.ID_tbl_PFF_KHed.HeaderText = "آیدی جدول پیش فاکتور فروش خدمت";
            this.ID_tbl_PFF_KHed.DataPropertyName = "ID_tbl_PFF_KHed";
            this.ID_tbl_PFF_KHed.Visible = false;
            // 
            // ID_tbl_TarafHesab_dgPForosh
            // 
            this.ID_tbl_TarafHesab_dgPForosh.Name = "ID_tbl_TarafHesab_dgPForosh";
            this.ID_tbl_TarafHesab_dgPForosh.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgPForosh.DataPropertyName = "ID_tbl_TarafHesab_dgPForosh";
            this.ID_tbl_TarafHesab_dgPForosh.Visible = false;
            // 
            // clmRadif_dgBForosh
            // 
            this.clmRadif_dgBForosh.Name = "clmRadif_dgBForosh";
            this.clmRadif_dgBForosh.HeaderText = "ردیف";
            // 
            // N_FFB_KHed
            // 
            this.N_FFB_KHed.Name = "N_FFB_KHed";
            this.N_FFB_KHed.HeaderText = "شماره فاکتور";
            this.N_FFB_KHed.DataPropertyName = "N_FFB_KHed";
            // 
            // Name_TarafHesab_dgBForosh
            // 
            this.Name_TarafHesab_dgBForosh.Name = "Name_TarafHesab_dgBForosh";
            this.Name_TarafHesab_dgBForosh.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgBForosh.DataPropertyName = "Name_TarafHesab_dgBForosh";
            // 
            // Dt_FFB_KHed
            // 
            this.Dt_FFB_KHed.Name = "Dt_FFB_KHed";
            this.Dt_FFB_KHed.HeaderText = "تاریخ فاکتور";
            this.Dt_FFB_KHed.DataPropertyName = "Dt_FFB_KHed";
            // 
            // J_FFB_KHed
            // 
            this.J_FFB_KHed.Name = "J_FFB_KHed";
            this.J_FFB_KHed.HeaderText = "مبلغ";
            this.J_FFB_KHed.DataPropertyName = "J_FFB_KHed";
            // 
            // BG_FFB_KHed
            // 
            this.BG_FFB_KHed.Name = "BG_FFB_KHed";
            this.BG_FFB_KHed.HeaderText = "مانده";
            this.BG_FFB_KHed.DataPropertyName = "BG_FFB_KHed";
            // 
            // Name_TarafHesab_Moj_dgBForosh
            // 
            this.Name_TarafHesab_Moj_dgBForosh.Name = "Name_TarafHesab_Moj_dgBForosh";
            this.Name_TarafHesab_Moj_dgBForosh.HeaderText = "مجری خدمت";
            this.Name_TarafHesab_Moj_dgBForosh.DataPropertyName = "Name_TarafHesab_Moj_dgBForosh";
            // 
            // Pors_Mbg_B
            // 
            this.Pors_Mbg_B.Name = "Pors_Mbg_B";
            this.Pors_Mbg_B.HeaderText = "مبلغ پورسانت مجری";
            this.Pors_Mbg_B.DataPropertyName = "Pors_Mbg_B";
            // 
            // ID_tbl_S1_dgBForosh
            // 
            this.ID_tbl_S1_dgBForosh.Name = "ID_tbl_S1_dgBForosh";
            this.ID_tbl_S1_dgBForosh.HeaderText = "عطف سند";
            this.ID_tbl_S1_dgBForosh.DataPropertyName = "ID_tbl_S1_dgBForosh";
            // 
            // ID_tbl_PA
            // 
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "شماره پرداخت";
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            // 
            // Dc_FFB_KHed
            // 
            this.Dc_FFB_KHed.Name = "Dc_FFB_KHed";
            this.Dc_FFB_KHed.HeaderText = "شرح";
            this.Dc_FFB_KHed.DataPropertyName = "Dc_FFB_KHed";
            // 
            // Username_dgBForosh
            // 
            this.Username_dgBForosh.Name = "Username_dgBForosh";
            this.Username_dgBForosh.HeaderText = "کاربر سیستم";
            this.Username_dgBForosh.DataPropertyName = "Username_dgBForosh";
            // 
            // IS_PR_dgBForosh
            // 
            this.IS_PR_dgBForosh.Name = "IS_PR_dgBForosh";
            this.IS_PR_dgBForosh.HeaderText = "وضعیت چاپ";
            this.IS_PR_dgBForosh.DataPropertyName = "IS_PR_dgBForosh";
            // 
            // ID_tbl_FFB_KHed
            // 
            this.ID_tbl_FFB_KHed.Name = "ID_tbl_FFB_KHed";
            this.ID_tbl_FFB_KHed.HeaderText = "آیدی جدول فاکتور برگشت از فروش خدمت";
            this.ID_tbl_FFB_KHed.DataPropertyName = "ID_tbl_FFB_KHed";
            this.ID_tbl_FFB_KHed.Visible = false;
            // 
            // ID_tbl_TarafHesab_dgBForosh
            // 
            this.ID_tbl_TarafHesab_dgBForosh.Name = "ID_tbl_TarafHesab_dgBForosh";
            this.ID_tbl_TarafHesab_dgBForosh.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgBForosh.DataPropertyName = "ID_tbl_TarafHesab_dgBForosh";
            this.ID_tbl_TarafHesab_dgBForosh.Visible = false;
            // 
            // mnuPrint_PF
            // 
            this.mnuPrint_PF.Name = "mnuPrint_PF";
            this.mnuPrint_PF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.p1, this.p2, this.p3, this.p4, this.p5 });
            this.mnuPrint_PF.Text = "چاپ پیش فاکتور";
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Text = "چاپ A4";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Text = "چاپ A5";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "";
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Text = "چاپ A5 - 1";
            this.p4.Click += new System.EventHandler(this.p4_Click);
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "چاپ فیش پرینتر";
            this.p5.Click += new System.EventHandler(this.p5_Click);
            // 
            // mnuPrint_F
            // 
            this.mnuPrint_F.Name = "mnuPrint_F";
            this.mnuPrint_F.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.p_FKhedmat1, this.p_FKhedmat2, this.p_FKhedmat3, this.p_FKhedmat4, this.p_FKhedmat5 });
            this.mnuPrint_F.Text = "چاپ فاکتور";
            // 
            // p_FKhedmat1
            // 
            this.p_FKhedmat1.Name = "p_FKhedmat1";
            this.p_FKhedmat1.Text = "چاپ A4";
            this.p_FKhedmat1.Click += new System.EventHandler(this.p_FKhedmat1_Click);
            // 
            // p_FKhedmat2
            // 
            this.p_FKhedmat2.Name = "p_FKhedmat2";
            this.p_FKhedmat2.Text = "چاپ A4 - 1";
            this.p_FKhedmat2.Click += new System.EventHandler(this.p_FKhedmat2_Click);
            // 
            // p_FKhedmat3
            // 
            this.p_FKhedmat3.Name = "p_FKhedmat3";
            this.p_FKhedmat3.Text = "چاپ A5";
            this.p_FKhedmat3.Click += new System.EventHandler(this.p_FKhedmat3_Click);
            // 
            // p_FKhedmat4
            // 
            this.p_FKhedmat4.Name = "p_FKhedmat4";
            this.p_FKhedmat4.Text = "چاپ A5 - 1";
            this.p_FKhedmat4.Click += new System.EventHandler(this.p_FKhedmat4_Click);
            // 
            // p_FKhedmat5
            // 
            this.p_FKhedmat5.Name = "p_FKhedmat5";
            this.p_FKhedmat5.Text = "چاپ فیش پرینتر";
            this.p_FKhedmat5.Click += new System.EventHandler(this.p_FKhedmat5_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "";
            // 
            // mnuPrint_BF
            // 
            this.mnuPrint_BF.Name = "mnuPrint_BF";
            this.mnuPrint_BF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.p_BFKhedmat1, this.p_BFKhedmat2, this.p_BFKhedmat3, this.p_BFKhedmat4, this.p_BFKhedmat5 });
            this.mnuPrint_BF.Text = "چاپ فاکتور برگشت";
            // 
            // p_BFKhedmat1
            // 
            this.p_BFKhedmat1.Name = "p_BFKhedmat1";
            this.p_BFKhedmat1.Text = "چاپ A4";
            this.p_BFKhedmat1.Click += new System.EventHandler(this.p_BFKhedmat1_Click);
            // 
            // p_BFKhedmat2
            // 
            this.p_BFKhedmat2.Name = "p_BFKhedmat2";
            this.p_BFKhedmat2.Text = "چاپ A4 - 1";
            this.p_BFKhedmat2.Click += new System.EventHandler(this.p_BFKhedmat2_Click);
            // 
            // p_BFKhedmat3
            // 
            this.p_BFKhedmat3.Name = "p_BFKhedmat3";
            this.p_BFKhedmat3.Text = "چاپ A5";
            this.p_BFKhedmat3.Click += new System.EventHandler(this.p_BFKhedmat3_Click);
            // 
            // p_BFKhedmat4
            // 
            this.p_BFKhedmat4.Name = "p_BFKhedmat4";
            this.p_BFKhedmat4.Text = "چاپ A5 - 1";
            this.p_BFKhedmat4.Click += new System.EventHandler(this.p_BFKhedmat4_Click);
            // 
            // p_BFKhedmat5
            // 
            this.p_BFKhedmat5.Name = "p_BFKhedmat5";
            this.p_BFKhedmat5.Text = "چاپ فیش پرینتر";
            this.p_BFKhedmat5.Click += new System.EventHandler(this.p_BFKhedmat5_Click);
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "";
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Text = "چاپ A4 - 1";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "جستجو بر اساس :";
            this.lblSearch.Location = new System.Drawing.Point(1105, 23);
            this.lblSearch.Size = new System.Drawing.Size(95, 16);
            // 
            // menuStrip_PF
            // 
            this.menuStrip_PF.Name = "menuStrip_PF";
            this.menuStrip_PF.Location = new System.Drawing.Point(547, 428);
            this.menuStrip_PF.Size = new System.Drawing.Size(125, 28);
            this.menuStrip_PF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPrint_PF });
            this.menuStrip_PF.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // menuStrip_F
            // 
            this.menuStrip_F.Name = "menuStrip_F";
            this.menuStrip_F.Location = new System.Drawing.Point(547, 428);
            this.menuStrip_F.Size = new System.Drawing.Size(125, 28);
            this.menuStrip_F.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPrint_F });
            this.menuStrip_F.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // menuStrip_BF
            // 
            this.menuStrip_BF.Name = "menuStrip_BF";
            this.menuStrip_BF.Location = new System.Drawing.Point(522, 428);
            this.menuStrip_BF.Size = new System.Drawing.Size(150, 28);
            this.menuStrip_BF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuPrint_BF });
            this.menuStrip_BF.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // frmList_Forosh_Khedmat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1220, 742);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tabControl2);
            this.KeyPreview = true;
            this.Name = "frmList_Forosh_Khedmat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست فاکتور های فروش خدمت";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Forosh_Khedmat_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Forosh_Khedmat_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Forosh_Khedmat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgForosh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBForosh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPForosh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
