/*
 * Lays out a right-to-left form with one shared search panel above six tabbed record grids, each
 * with its own buttons, totals and print menu.
 */
namespace EvlaLix.Hogog
{
    partial class frmLists
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, grid columns and event hookups that the code of this form uses,
        /// laid out plainly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTotal_Search_Sabt_Karkard = new System.Windows.Forms.Label();
            this.lblMablagh_Sabt_Karkard = new System.Windows.Forms.TextBox();
            this.lblTotal_Sabt_Karkard = new System.Windows.Forms.Label();
            this.btnRefresh_Sabt_Karkard = new System.Windows.Forms.Button();
            this.btnPrint_List_Sabt_Karkard = new System.Windows.Forms.Button();
            this.btnEdit_Sabt_Karkard = new System.Windows.Forms.Button();
            this.btnExport_Excel_Sabt_Karkard = new System.Windows.Forms.Button();
            this.btnNew_Sabt_Karkard = new System.Windows.Forms.Button();
            this.dgSabt_Karkard = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblcmbSearch = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rdoShamel = new System.Windows.Forms.RadioButton();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txtMosavi = new System.Windows.Forms.TextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtShamel = new System.Windows.Forms.TextBox();
            this.rdoBozorgtar_Kochektar = new System.Windows.Forms.RadioButton();
            this.txtBozorgtar = new System.Windows.Forms.TextBox();
            this.rdoMosavi = new System.Windows.Forms.RadioButton();
            this.rdoNaMosavi = new System.Windows.Forms.RadioButton();
            this.txtNaMosavi = new System.Windows.Forms.TextBox();
            this.txtKochektar = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTotal_Mablagh_Search_Sabt_Karkard = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgPayankar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblTotal_Mablagh_Search_Payankar = new System.Windows.Forms.Label();
            this.lblTotal_Search_Payankar = new System.Windows.Forms.Label();
            this.lblMablagh_Payankar = new System.Windows.Forms.TextBox();
            this.lblTotal_Payankar = new System.Windows.Forms.Label();
            this.btnRefresh_Payankar = new System.Windows.Forms.Button();
            this.btnPrint_List_Payankar = new System.Windows.Forms.Button();
            this.btnEdit_Payankar = new System.Windows.Forms.Button();
            this.btnExport_Excel_Payankar = new System.Windows.Forms.Button();
            this.btnNew_Payankar = new System.Windows.Forms.Button();
            this.btnExport_Excel_Riz_Payankar = new System.Windows.Forms.Button();
            this.btnShow_Sanad_Payankar = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnShow_Sanad_Eydi = new System.Windows.Forms.Button();
            this.btnExport_Excel_Riz_Eydi = new System.Windows.Forms.Button();
            this.lblTotal_Mablagh_Search_Eydi = new System.Windows.Forms.Label();
            this.lblTotal_Search_Eydi = new System.Windows.Forms.Label();
            this.lblMablagh_Eydi = new System.Windows.Forms.TextBox();
            this.lblTotal_Eydi = new System.Windows.Forms.Label();
            this.btnRefresh_Eydi = new System.Windows.Forms.Button();
            this.btnPrint_List_Eydi = new System.Windows.Forms.Button();
            this.btnEdit_Eydi = new System.Windows.Forms.Button();
            this.btnExport_Excel_Eydi = new System.Windows.Forms.Button();
            this.btnNew_Eydi = new System.Windows.Forms.Button();
            this.dgEydi = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.dgMoh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnExport_Excel_Riz_Moh = new System.Windows.Forms.Button();
            this.lblTotal_Mablagh_Search_Moh = new System.Windows.Forms.Label();
            this.lblTotal_Search_Moh = new System.Windows.Forms.Label();
            this.lblTotal_Moh = new System.Windows.Forms.Label();
            this.btnRefresh_Moh = new System.Windows.Forms.Button();
            this.btnPrint_List_Moh = new System.Windows.Forms.Button();
            this.btnExport_Excel_Moh = new System.Windows.Forms.Button();
            this.btnShow_Sanad_Moh = new System.Windows.Forms.Button();
            this.btnEdit_Moh = new System.Windows.Forms.Button();
            this.btnNew_Moh = new System.Windows.Forms.Button();
            this.btnDel_Moh = new System.Windows.Forms.Button();
            this.btnDel_Sanad_Moh = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTotal_Mablagh_Search_Mos = new System.Windows.Forms.Label();
            this.lblTotal_Search_Mos = new System.Windows.Forms.Label();
            this.lblMablagh_Mos = new System.Windows.Forms.TextBox();
            this.lblTotal_Mos = new System.Windows.Forms.Label();
            this.btnRefresh_Mos = new System.Windows.Forms.Button();
            this.btnPrint_List_Mos = new System.Windows.Forms.Button();
            this.btnEdit_Mos = new System.Windows.Forms.Button();
            this.btnExport_Excel_Mos = new System.Windows.Forms.Button();
            this.btnNew_Mos = new System.Windows.Forms.Button();
            this.dgMos = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnExport_Excel_Riz_Mos = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.btnDel_Pardakht_Hog = new System.Windows.Forms.Button();
            this.btnEdit_Pardakht_Hog = new System.Windows.Forms.Button();
            this.btnNew_Pardakht_Hog = new System.Windows.Forms.Button();
            this.dgPardakht_Hog = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnExport_Excel_Riz_Pardakht_Hog = new System.Windows.Forms.Button();
            this.lblTotal_Mablagh_Search_Pardakht_Hog = new System.Windows.Forms.Label();
            this.lblTotal_Search_Pardakht_Hog = new System.Windows.Forms.Label();
            this.lblMablagh_Pardakht_Hog = new System.Windows.Forms.TextBox();
            this.lblTotal_Pardakht_Hog = new System.Windows.Forms.Label();
            this.btnRefresh_Pardakht_Hog = new System.Windows.Forms.Button();
            this.btnPrint_List_Pardakht_Hog = new System.Windows.Forms.Button();
            this.btnExport_Excel_Pardakht_Hog = new System.Windows.Forms.Button();
            this.btnDel_Sabt_Karkard = new System.Windows.Forms.Button();
            this.btnDel_Payankar = new System.Windows.Forms.Button();
            this.btnDel_Eydi = new System.Windows.Forms.Button();
            this.btnDel_Mos = new System.Windows.Forms.Button();
            this.clmRadif_dgSabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Sabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgSabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mh_dgSabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgSabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mh_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PA1_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1_dgMos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Ms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Pardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Mhl_Khdmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PA1_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1_dgPardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Pardakht_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport_Excel_Riz_Karkard = new System.Windows.Forms.Button();
            this.clmRadif_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Moh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mh_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1_dgMoh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Moh_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Eyd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mh_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PA1_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1_dgEydi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Eyd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Pyk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mh_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_PayanKar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PA1_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1_dgPayankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Pyk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_payankar1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_payankar2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Eydi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Eydi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Mosaede1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Mosaede2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Mohasebe1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Mohasebe2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Pardakht1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p_Pardakht2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgSabt_Karkard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayankar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEydi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMoh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPardakht_Hog)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoShamel
            // 
            this.rdoShamel.Location = new System.Drawing.Point(943, 56);
            this.rdoShamel.Size = new System.Drawing.Size(95, 24);
            this.rdoShamel.Name = "rdoShamel";
            this.rdoShamel.Text = "شامل";
            this.rdoShamel.TabIndex = 0;
            // 
            // cmbUser
            // 
            this.cmbUser.Location = new System.Drawing.Point(10, 22);
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.TabIndex = 1;
            // 
            // chkUser
            // 
            this.chkUser.Location = new System.Drawing.Point(222, 22);
            this.chkUser.Size = new System.Drawing.Size(70, 24);
            this.chkUser.Name = "chkUser";
            this.chkUser.Text = "کاربر";
            this.chkUser.TabIndex = 2;
            // 
            // txtMosavi
            // 
            this.txtMosavi.Location = new System.Drawing.Point(819, 86);
            this.txtMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtMosavi.Name = "txtMosavi";
            this.txtMosavi.TabIndex = 3;
            // 
            // cmbSearch
            // 
            this.cmbSearch.Location = new System.Drawing.Point(347, 22);
            this.cmbSearch.Size = new System.Drawing.Size(560, 22);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.TabIndex = 4;
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(222, 56);
            this.chkDate.Size = new System.Drawing.Size(70, 24);
            this.chkDate.Name = "chkDate";
            this.chkDate.Text = "تاریخ";
            this.chkDate.TabIndex = 5;
            // 
            // txtDate2
            // 
            this.txtDate2.Location = new System.Drawing.Point(10, 57);
            this.txtDate2.Size = new System.Drawing.Size(79, 22);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.TabIndex = 6;
            // 
            // txtDate1
            // 
            this.txtDate1.Location = new System.Drawing.Point(139, 57);
            this.txtDate1.Size = new System.Drawing.Size(79, 22);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.TabIndex = 7;
            // 
            // txtShamel
            // 
            this.txtShamel.Location = new System.Drawing.Point(819, 57);
            this.txtShamel.Size = new System.Drawing.Size(118, 22);
            this.txtShamel.Name = "txtShamel";
            this.txtShamel.TabIndex = 8;
            // 
            // rdoBozorgtar_Kochektar
            // 
            this.rdoBozorgtar_Kochektar.Location = new System.Drawing.Point(597, 56);
            this.rdoBozorgtar_Kochektar.Size = new System.Drawing.Size(130, 24);
            this.rdoBozorgtar_Kochektar.Name = "rdoBozorgtar_Kochektar";
            this.rdoBozorgtar_Kochektar.Text = "بزرگتر / کوچکتر";
            this.rdoBozorgtar_Kochektar.TabIndex = 9;
            // 
            // txtBozorgtar
            // 
            this.txtBozorgtar.Location = new System.Drawing.Point(473, 57);
            this.txtBozorgtar.Size = new System.Drawing.Size(118, 22);
            this.txtBozorgtar.Name = "txtBozorgtar";
            this.txtBozorgtar.TabIndex = 10;
            // 
            // rdoMosavi
            // 
            this.rdoMosavi.Location = new System.Drawing.Point(943, 85);
            this.rdoMosavi.Size = new System.Drawing.Size(95, 24);
            this.rdoMosavi.Name = "rdoMosavi";
            this.rdoMosavi.Text = "مساوی";
            this.rdoMosavi.TabIndex = 11;
            // 
            // rdoNaMosavi
            // 
            this.rdoNaMosavi.Location = new System.Drawing.Point(597, 85);
            this.rdoNaMosavi.Size = new System.Drawing.Size(130, 24);
            this.rdoNaMosavi.Name = "rdoNaMosavi";
            this.rdoNaMosavi.Text = "نامساوی";
            this.rdoNaMosavi.TabIndex = 12;
            // 
            // txtNaMosavi
            // 
            this.txtNaMosavi.Location = new System.Drawing.Point(473, 86);
            this.txtNaMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtNaMosavi.Name = "txtNaMosavi";
            this.txtNaMosavi.TabIndex = 13;
            // 
            // txtKochektar
            // 
            this.txtKochektar.Location = new System.Drawing.Point(349, 57);
            this.txtKochektar.Size = new System.Drawing.Size(118, 22);
            this.txtKochektar.Name = "txtKochektar";
            this.txtKochektar.TabIndex = 14;
            // 
            // lblTotal_Search_Sabt_Karkard
            // 
            this.lblTotal_Search_Sabt_Karkard.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Sabt_Karkard.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Sabt_Karkard.Name = "lblTotal_Search_Sabt_Karkard";
            this.lblTotal_Search_Sabt_Karkard.TabIndex = 15;
            // 
            // lblMablagh_Sabt_Karkard
            // 
            this.lblMablagh_Sabt_Karkard.Location = new System.Drawing.Point(120, 467);
            this.lblMablagh_Sabt_Karkard.Size = new System.Drawing.Size(175, 22);
            this.lblMablagh_Sabt_Karkard.Name = "lblMablagh_Sabt_Karkard";
            this.lblMablagh_Sabt_Karkard.TabIndex = 16;
            // 
            // lblTotal_Sabt_Karkard
            // 
            this.lblTotal_Sabt_Karkard.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Sabt_Karkard.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Sabt_Karkard.Name = "lblTotal_Sabt_Karkard";
            this.lblTotal_Sabt_Karkard.TabIndex = 17;
            // 
            // btnRefresh_Sabt_Karkard
            // 
            this.btnRefresh_Sabt_Karkard.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Sabt_Karkard.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Sabt_Karkard.Name = "btnRefresh_Sabt_Karkard";
            this.btnRefresh_Sabt_Karkard.Text = "بروز رسانی لیست ثبت کارکرد F5";
            this.btnRefresh_Sabt_Karkard.TabIndex = 18;
            // 
            // btnPrint_List_Sabt_Karkard
            // 
            this.btnPrint_List_Sabt_Karkard.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Sabt_Karkard.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Sabt_Karkard.Name = "btnPrint_List_Sabt_Karkard";
            this.btnPrint_List_Sabt_Karkard.Text = "چاپ لیست ثبت کارکرد Ctrl+P";
            this.btnPrint_List_Sabt_Karkard.TabIndex = 19;
            // 
            // btnEdit_Sabt_Karkard
            // 
            this.btnEdit_Sabt_Karkard.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Sabt_Karkard.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Sabt_Karkard.Name = "btnEdit_Sabt_Karkard";
            this.btnEdit_Sabt_Karkard.Text = "ویرایش (F6)";
            this.btnEdit_Sabt_Karkard.TabIndex = 20;
            // 
            // btnExport_Excel_Sabt_Karkard
            // 
            this.btnExport_Excel_Sabt_Karkard.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Sabt_Karkard.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Sabt_Karkard.Name = "btnExport_Excel_Sabt_Karkard";
            this.btnExport_Excel_Sabt_Karkard.Text = "خروجی اکسل لیست ثبت کارکرد Ctrl+E";
            this.btnExport_Excel_Sabt_Karkard.TabIndex = 21;
            // 
            // btnNew_Sabt_Karkard
            // 
            this.btnNew_Sabt_Karkard.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Sabt_Karkard.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Sabt_Karkard.Name = "btnNew_Sabt_Karkard";
            this.btnNew_Sabt_Karkard.Text = "جدید (Ctrl+N)";
            this.btnNew_Sabt_Karkard.TabIndex = 22;
            // 
            // dgSabt_Karkard
            // 
            this.dgSabt_Karkard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgSabt_Karkard,
            this.N_Sabt_Karkard,
            this.Dt_dgSabt_Karkard,
            this.Mh_dgSabt_Karkard,
            this.Username_dgSabt_Karkard,
            this.ID_tbl_Sabt_Karkard});
            this.dgSabt_Karkard.AllowUserToAddRows = false;
            this.dgSabt_Karkard.RowHeadersVisible = false;
            this.dgSabt_Karkard.Location = new System.Drawing.Point(6, 6);
            this.dgSabt_Karkard.Size = new System.Drawing.Size(1098, 360);
            this.dgSabt_Karkard.Name = "dgSabt_Karkard";
            this.dgSabt_Karkard.TabIndex = 23;
            // 
            // lblTotal_Mablagh_Search_Sabt_Karkard
            // 
            this.lblTotal_Mablagh_Search_Sabt_Karkard.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Sabt_Karkard.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Sabt_Karkard.Name = "lblTotal_Mablagh_Search_Sabt_Karkard";
            this.lblTotal_Mablagh_Search_Sabt_Karkard.TabIndex = 24;
            // 
            // btnDel_Sabt_Karkard
            // 
            this.btnDel_Sabt_Karkard.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Sabt_Karkard.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Sabt_Karkard.Name = "btnDel_Sabt_Karkard";
            this.btnDel_Sabt_Karkard.Text = "حذف (Ctrl+D)";
            this.btnDel_Sabt_Karkard.TabIndex = 25;
            // 
            // btnExport_Excel_Riz_Karkard
            // 
            this.btnExport_Excel_Riz_Karkard.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Karkard.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Karkard.Name = "btnExport_Excel_Riz_Karkard";
            this.btnExport_Excel_Riz_Karkard.Text = "خروجی اکسل با جزئیات برای ثبت کارکرد انتخاب شده";
            this.btnExport_Excel_Riz_Karkard.TabIndex = 26;
            // 
            // dgPayankar
            // 
            this.dgPayankar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgPayankar,
            this.N_Pyk,
            this.Dt_dgPayankar,
            this.Mh_dgPayankar,
            this.Mbg_dgPayankar,
            this.N_PA1_dgPayankar,
            this.Username_dgPayankar,
            this.ID_tbl_S1_dgPayankar,
            this.ID_tbl_PA1_dgPayankar,
            this.ID_tbl_Pyk});
            this.dgPayankar.AllowUserToAddRows = false;
            this.dgPayankar.RowHeadersVisible = false;
            this.dgPayankar.Location = new System.Drawing.Point(6, 6);
            this.dgPayankar.Size = new System.Drawing.Size(1098, 360);
            this.dgPayankar.Name = "dgPayankar";
            this.dgPayankar.TabIndex = 27;
            // 
            // lblTotal_Mablagh_Search_Payankar
            // 
            this.lblTotal_Mablagh_Search_Payankar.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Payankar.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Payankar.Name = "lblTotal_Mablagh_Search_Payankar";
            this.lblTotal_Mablagh_Search_Payankar.TabIndex = 28;
            // 
            // lblTotal_Search_Payankar
            // 
            this.lblTotal_Search_Payankar.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Payankar.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Payankar.Name = "lblTotal_Search_Payankar";
            this.lblTotal_Search_Payankar.TabIndex = 29;
            // 
            // lblMablagh_Payankar
            // 
            this.lblMablagh_Payankar.Location = new System.Drawing.Point(120, 467);
            this.lblMablagh_Payankar.Size = new System.Drawing.Size(175, 22);
            this.lblMablagh_Payankar.Name = "lblMablagh_Payankar";
            this.lblMablagh_Payankar.TabIndex = 30;
            // 
            // lblTotal_Payankar
            // 
            this.lblTotal_Payankar.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Payankar.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Payankar.Name = "lblTotal_Payankar";
            this.lblTotal_Payankar.TabIndex = 31;
            // 
            // btnRefresh_Payankar
            // 
            this.btnRefresh_Payankar.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Payankar.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Payankar.Name = "btnRefresh_Payankar";
            this.btnRefresh_Payankar.Text = "بروز رسانی صفحه F5";
            this.btnRefresh_Payankar.TabIndex = 32;
            // 
            // btnPrint_List_Payankar
            // 
            this.btnPrint_List_Payankar.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Payankar.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Payankar.Name = "btnPrint_List_Payankar";
            this.btnPrint_List_Payankar.Text = "چاپ لیست پایانکار Ctrl+P";
            this.btnPrint_List_Payankar.TabIndex = 33;
            // 
            // btnEdit_Payankar
            // 
            this.btnEdit_Payankar.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Payankar.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Payankar.Name = "btnEdit_Payankar";
            this.btnEdit_Payankar.Text = "ویرایش (F6)";
            this.btnEdit_Payankar.TabIndex = 34;
            // 
            // btnExport_Excel_Payankar
            // 
            this.btnExport_Excel_Payankar.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Payankar.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Payankar.Name = "btnExport_Excel_Payankar";
            this.btnExport_Excel_Payankar.Text = "خروجی اکسل لیست پایانکار Ctrl+E";
            this.btnExport_Excel_Payankar.TabIndex = 35;
            // 
            // btnNew_Payankar
            // 
            this.btnNew_Payankar.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Payankar.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Payankar.Name = "btnNew_Payankar";
            this.btnNew_Payankar.Text = "جدید (Ctrl+N)";
            this.btnNew_Payankar.TabIndex = 36;
            // 
            // btnExport_Excel_Riz_Payankar
            // 
            this.btnExport_Excel_Riz_Payankar.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Payankar.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Payankar.Name = "btnExport_Excel_Riz_Payankar";
            this.btnExport_Excel_Riz_Payankar.Text = "خروجی اکسل با جزئیات برای پایانکار انتخاب شده";
            this.btnExport_Excel_Riz_Payankar.TabIndex = 37;
            // 
            // btnShow_Sanad_Payankar
            // 
            this.btnShow_Sanad_Payankar.Location = new System.Drawing.Point(644, 372);
            this.btnShow_Sanad_Payankar.Size = new System.Drawing.Size(105, 36);
            this.btnShow_Sanad_Payankar.Name = "btnShow_Sanad_Payankar";
            this.btnShow_Sanad_Payankar.Text = "نمایش سند (F7)";
            this.btnShow_Sanad_Payankar.TabIndex = 38;
            // 
            // btnDel_Payankar
            // 
            this.btnDel_Payankar.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Payankar.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Payankar.Name = "btnDel_Payankar";
            this.btnDel_Payankar.Text = "حذف (Ctrl+D)";
            this.btnDel_Payankar.TabIndex = 39;
            // 
            // btnShow_Sanad_Eydi
            // 
            this.btnShow_Sanad_Eydi.Location = new System.Drawing.Point(644, 372);
            this.btnShow_Sanad_Eydi.Size = new System.Drawing.Size(105, 36);
            this.btnShow_Sanad_Eydi.Name = "btnShow_Sanad_Eydi";
            this.btnShow_Sanad_Eydi.Text = "نمایش سند (F7)";
            this.btnShow_Sanad_Eydi.TabIndex = 40;
            // 
            // btnExport_Excel_Riz_Eydi
            // 
            this.btnExport_Excel_Riz_Eydi.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Eydi.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Eydi.Name = "btnExport_Excel_Riz_Eydi";
            this.btnExport_Excel_Riz_Eydi.Text = "خروجی اکسل با جزئیات برای عیدی انتخاب شده";
            this.btnExport_Excel_Riz_Eydi.TabIndex = 41;
            // 
            // lblTotal_Mablagh_Search_Eydi
            // 
            this.lblTotal_Mablagh_Search_Eydi.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Eydi.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Eydi.Name = "lblTotal_Mablagh_Search_Eydi";
            this.lblTotal_Mablagh_Search_Eydi.TabIndex = 42;
            // 
            // lblTotal_Search_Eydi
            // 
            this.lblTotal_Search_Eydi.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Eydi.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Eydi.Name = "lblTotal_Search_Eydi";
            this.lblTotal_Search_Eydi.TabIndex = 43;
            // 
            // lblMablagh_Eydi
            // 
            this.lblMablagh_Eydi.Location = new System.Drawing.Point(120, 467);
            this.lblMablagh_Eydi.Size = new System.Drawing.Size(175, 22);
            this.lblMablagh_Eydi.Name = "lblMablagh_Eydi";
            this.lblMablagh_Eydi.TabIndex = 44;
            // 
            // lblTotal_Eydi
            // 
            this.lblTotal_Eydi.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Eydi.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Eydi.Name = "lblTotal_Eydi";
            this.lblTotal_Eydi.TabIndex = 45;
            // 
            // btnRefresh_Eydi
            // 
            this.btnRefresh_Eydi.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Eydi.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Eydi.Name = "btnRefresh_Eydi";
            this.btnRefresh_Eydi.Text = "بروز رسانی صفحه F5";
            this.btnRefresh_Eydi.TabIndex = 46;
            // 
            // btnPrint_List_Eydi
            // 
            this.btnPrint_List_Eydi.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Eydi.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Eydi.Name = "btnPrint_List_Eydi";
            this.btnPrint_List_Eydi.Text = "چاپ لیست عیدی Ctrl+P";
            this.btnPrint_List_Eydi.TabIndex = 47;
            // 
            // btnEdit_Eydi
            // 
            this.btnEdit_Eydi.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Eydi.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Eydi.Name = "btnEdit_Eydi";
            this.btnEdit_Eydi.Text = "ویرایش (F6)";
            this.btnEdit_Eydi.TabIndex = 48;
            // 
            // btnExport_Excel_Eydi
            // 
            this.btnExport_Excel_Eydi.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Eydi.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Eydi.Name = "btnExport_Excel_Eydi";
            this.btnExport_Excel_Eydi.Text = "خروجی اکسل لیست عیدی Ctrl+E";
            this.btnExport_Excel_Eydi.TabIndex = 49;
            // 
            // btnNew_Eydi
            // 
            this.btnNew_Eydi.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Eydi.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Eydi.Name = "btnNew_Eydi";
            this.btnNew_Eydi.Text = "جدید (Ctrl+N)";
            this.btnNew_Eydi.TabIndex = 50;
            // 
            // dgEydi
            // 
            this.dgEydi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgEydi,
            this.N_Eyd,
            this.Dt_dgEydi,
            this.Mh_dgEydi,
            this.Mbg_dgEydi,
            this.N_PA1_dgEydi,
            this.Username_dgEydi,
            this.ID_tbl_S1_dgEydi,
            this.ID_tbl_PA1_dgEydi,
            this.ID_tbl_Eyd});
            this.dgEydi.AllowUserToAddRows = false;
            this.dgEydi.RowHeadersVisible = false;
            this.dgEydi.Location = new System.Drawing.Point(6, 6);
            this.dgEydi.Size = new System.Drawing.Size(1098, 360);
            this.dgEydi.Name = "dgEydi";
            this.dgEydi.TabIndex = 51;
            // 
            // btnDel_Eydi
            // 
            this.btnDel_Eydi.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Eydi.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Eydi.Name = "btnDel_Eydi";
            this.btnDel_Eydi.Text = "حذف (Ctrl+D)";
            this.btnDel_Eydi.TabIndex = 52;
            // 
            // lblTotal_Mablagh_Search_Mos
            // 
            this.lblTotal_Mablagh_Search_Mos.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Mos.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Mos.Name = "lblTotal_Mablagh_Search_Mos";
            this.lblTotal_Mablagh_Search_Mos.TabIndex = 53;
            // 
            // lblTotal_Search_Mos
            // 
            this.lblTotal_Search_Mos.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Mos.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Mos.Name = "lblTotal_Search_Mos";
            this.lblTotal_Search_Mos.TabIndex = 54;
            // 
            // lblMablagh_Mos
            // 
            this.lblMablagh_Mos.Location = new System.Drawing.Point(120, 467);
            this.lblMablagh_Mos.Size = new System.Drawing.Size(175, 22);
            this.lblMablagh_Mos.Name = "lblMablagh_Mos";
            this.lblMablagh_Mos.TabIndex = 55;
            // 
            // lblTotal_Mos
            // 
            this.lblTotal_Mos.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Mos.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Mos.Name = "lblTotal_Mos";
            this.lblTotal_Mos.TabIndex = 56;
            // 
            // btnRefresh_Mos
            // 
            this.btnRefresh_Mos.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Mos.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Mos.Name = "btnRefresh_Mos";
            this.btnRefresh_Mos.Text = "بروز رسانی صفحه F5";
            this.btnRefresh_Mos.TabIndex = 57;
            // 
            // btnPrint_List_Mos
            // 
            this.btnPrint_List_Mos.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Mos.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Mos.Name = "btnPrint_List_Mos";
            this.btnPrint_List_Mos.Text = "چاپ لیست پرداخت Ctrl+P";
            this.btnPrint_List_Mos.TabIndex = 58;
            // 
            // btnEdit_Mos
            // 
            this.btnEdit_Mos.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Mos.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Mos.Name = "btnEdit_Mos";
            this.btnEdit_Mos.Text = "ویرایش (F6)";
            this.btnEdit_Mos.TabIndex = 59;
            // 
            // btnExport_Excel_Mos
            // 
            this.btnExport_Excel_Mos.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Mos.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Mos.Name = "btnExport_Excel_Mos";
            this.btnExport_Excel_Mos.Text = "خروجی اکسل لیست پرداخت Ctrl+E";
            this.btnExport_Excel_Mos.TabIndex = 60;
            // 
            // btnNew_Mos
            // 
            this.btnNew_Mos.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Mos.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Mos.Name = "btnNew_Mos";
            this.btnNew_Mos.Text = "جدید (Ctrl+N)";
            this.btnNew_Mos.TabIndex = 61;
            // 
            // dgMos
            // 
            this.dgMos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgMos,
            this.N_Ms,
            this.Dt_dgMos,
            this.Mh_dgMos,
            this.Mbg_dgMos,
            this.N_PA1_dgMos,
            this.Username_dgMos,
            this.ID_tbl_PA1_dgMos,
            this.ID_tbl_Ms});
            this.dgMos.AllowUserToAddRows = false;
            this.dgMos.RowHeadersVisible = false;
            this.dgMos.Location = new System.Drawing.Point(6, 6);
            this.dgMos.Size = new System.Drawing.Size(1098, 360);
            this.dgMos.Name = "dgMos";
            this.dgMos.TabIndex = 62;
            // 
            // btnExport_Excel_Riz_Mos
            // 
            this.btnExport_Excel_Riz_Mos.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Mos.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Mos.Name = "btnExport_Excel_Riz_Mos";
            this.btnExport_Excel_Riz_Mos.Text = "خروجی اکسل با جزئیات برای پرداخت انتخاب شده";
            this.btnExport_Excel_Riz_Mos.TabIndex = 63;
            // 
            // btnDel_Mos
            // 
            this.btnDel_Mos.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Mos.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Mos.Name = "btnDel_Mos";
            this.btnDel_Mos.Text = "حذف";
            this.btnDel_Mos.TabIndex = 64;
            // 
            // dgMoh
            // 
            this.dgMoh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgMoh,
            this.N_Moh,
            this.Dt_dgMoh,
            this.Mh_dgMoh,
            this.Username_dgMoh,
            this.ID_tbl_S1_dgMoh,
            this.ID_tbl_PA1_dgMoh,
            this.ID_tbl_Moh_Hog});
            this.dgMoh.AllowUserToAddRows = false;
            this.dgMoh.RowHeadersVisible = false;
            this.dgMoh.Location = new System.Drawing.Point(6, 6);
            this.dgMoh.Size = new System.Drawing.Size(1098, 360);
            this.dgMoh.Name = "dgMoh";
            this.dgMoh.TabIndex = 65;
            // 
            // btnExport_Excel_Riz_Moh
            // 
            this.btnExport_Excel_Riz_Moh.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Moh.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Moh.Name = "btnExport_Excel_Riz_Moh";
            this.btnExport_Excel_Riz_Moh.Text = "خروجی اکسل با جزئیات برای محاسبه حقوق انتخاب شده";
            this.btnExport_Excel_Riz_Moh.TabIndex = 66;
            // 
            // lblTotal_Mablagh_Search_Moh
            // 
            this.lblTotal_Mablagh_Search_Moh.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Moh.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Moh.Name = "lblTotal_Mablagh_Search_Moh";
            this.lblTotal_Mablagh_Search_Moh.TabIndex = 67;
            // 
            // lblTotal_Search_Moh
            // 
            this.lblTotal_Search_Moh.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Moh.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Moh.Name = "lblTotal_Search_Moh";
            this.lblTotal_Search_Moh.TabIndex = 68;
            // 
            // lblTotal_Moh
            // 
            this.lblTotal_Moh.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Moh.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Moh.Name = "lblTotal_Moh";
            this.lblTotal_Moh.TabIndex = 69;
            // 
            // btnRefresh_Moh
            // 
            this.btnRefresh_Moh.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Moh.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Moh.Name = "btnRefresh_Moh";
            this.btnRefresh_Moh.Text = "بروز رسانی صفحه F5";
            this.btnRefresh_Moh.TabIndex = 70;
            // 
            // btnPrint_List_Moh
            // 
            this.btnPrint_List_Moh.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Moh.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Moh.Name = "btnPrint_List_Moh";
            this.btnPrint_List_Moh.Text = "چاپ لیست محاسبه حقوق Ctrl+P";
            this.btnPrint_List_Moh.TabIndex = 71;
            // 
            // btnExport_Excel_Moh
            // 
            this.btnExport_Excel_Moh.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Moh.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Moh.Name = "btnExport_Excel_Moh";
            this.btnExport_Excel_Moh.Text = "خروجی اکسل لیست محاسبه حقوق Ctrl+E";
            this.btnExport_Excel_Moh.TabIndex = 72;
            // 
            // btnShow_Sanad_Moh
            // 
            this.btnShow_Sanad_Moh.Location = new System.Drawing.Point(644, 372);
            this.btnShow_Sanad_Moh.Size = new System.Drawing.Size(105, 36);
            this.btnShow_Sanad_Moh.Name = "btnShow_Sanad_Moh";
            this.btnShow_Sanad_Moh.Text = "نمایش سند (F7)";
            this.btnShow_Sanad_Moh.TabIndex = 73;
            // 
            // btnEdit_Moh
            // 
            this.btnEdit_Moh.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Moh.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Moh.Name = "btnEdit_Moh";
            this.btnEdit_Moh.Text = "ویرایش (F6)";
            this.btnEdit_Moh.TabIndex = 74;
            // 
            // btnNew_Moh
            // 
            this.btnNew_Moh.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Moh.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Moh.Name = "btnNew_Moh";
            this.btnNew_Moh.Text = "جدید (Ctrl+N)";
            this.btnNew_Moh.TabIndex = 75;
            // 
            // btnDel_Moh
            // 
            this.btnDel_Moh.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Moh.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Moh.Name = "btnDel_Moh";
            this.btnDel_Moh.Text = "حذف";
            this.btnDel_Moh.TabIndex = 76;
            // 
            // btnDel_Sanad_Moh
            // 
            this.btnDel_Sanad_Moh.Location = new System.Drawing.Point(539, 372);
            this.btnDel_Sanad_Moh.Size = new System.Drawing.Size(100, 36);
            this.btnDel_Sanad_Moh.Name = "btnDel_Sanad_Moh";
            this.btnDel_Sanad_Moh.Text = "حذف سند";
            this.btnDel_Sanad_Moh.TabIndex = 77;
            // 
            // btnDel_Pardakht_Hog
            // 
            this.btnDel_Pardakht_Hog.Location = new System.Drawing.Point(754, 372);
            this.btnDel_Pardakht_Hog.Size = new System.Drawing.Size(110, 36);
            this.btnDel_Pardakht_Hog.Name = "btnDel_Pardakht_Hog";
            this.btnDel_Pardakht_Hog.Text = "حذف";
            this.btnDel_Pardakht_Hog.TabIndex = 78;
            // 
            // btnEdit_Pardakht_Hog
            // 
            this.btnEdit_Pardakht_Hog.Location = new System.Drawing.Point(869, 372);
            this.btnEdit_Pardakht_Hog.Size = new System.Drawing.Size(105, 36);
            this.btnEdit_Pardakht_Hog.Name = "btnEdit_Pardakht_Hog";
            this.btnEdit_Pardakht_Hog.Text = "ویرایش (F6)";
            this.btnEdit_Pardakht_Hog.TabIndex = 79;
            // 
            // btnNew_Pardakht_Hog
            // 
            this.btnNew_Pardakht_Hog.Location = new System.Drawing.Point(979, 372);
            this.btnNew_Pardakht_Hog.Size = new System.Drawing.Size(125, 36);
            this.btnNew_Pardakht_Hog.Name = "btnNew_Pardakht_Hog";
            this.btnNew_Pardakht_Hog.Text = "جدید (Ctrl+N)";
            this.btnNew_Pardakht_Hog.TabIndex = 80;
            // 
            // dgPardakht_Hog
            // 
            this.dgPardakht_Hog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgPardakht_Hog,
            this.N_Pardakht_Hog,
            this.Dt_dgPardakht_Hog,
            this.Nam_VSzman,
            this.Nam_Mhl_Khdmt,
            this.Mbg_dgPardakht_Hog,
            this.N_PA1_dgPardakht_Hog,
            this.DC,
            this.Username_dgPardakht_Hog,
            this.ID_tbl_PA1_dgPardakht_Hog,
            this.ID_tbl_Pardakht_Hog,
            this.Typ_PayanKar});
            this.dgPardakht_Hog.AllowUserToAddRows = false;
            this.dgPardakht_Hog.RowHeadersVisible = false;
            this.dgPardakht_Hog.Location = new System.Drawing.Point(6, 6);
            this.dgPardakht_Hog.Size = new System.Drawing.Size(1098, 360);
            this.dgPardakht_Hog.Name = "dgPardakht_Hog";
            this.dgPardakht_Hog.TabIndex = 81;
            // 
            // btnExport_Excel_Riz_Pardakht_Hog
            // 
            this.btnExport_Excel_Riz_Pardakht_Hog.Location = new System.Drawing.Point(261, 414);
            this.btnExport_Excel_Riz_Pardakht_Hog.Size = new System.Drawing.Size(330, 36);
            this.btnExport_Excel_Riz_Pardakht_Hog.Name = "btnExport_Excel_Riz_Pardakht_Hog";
            this.btnExport_Excel_Riz_Pardakht_Hog.Text = "خروجی اکسل با جزئیات برای پرداخت انتخاب شده";
            this.btnExport_Excel_Riz_Pardakht_Hog.TabIndex = 82;
            // 
            // lblTotal_Mablagh_Search_Pardakht_Hog
            // 
            this.lblTotal_Mablagh_Search_Pardakht_Hog.Location = new System.Drawing.Point(600, 470);
            this.lblTotal_Mablagh_Search_Pardakht_Hog.Size = new System.Drawing.Size(140, 20);
            this.lblTotal_Mablagh_Search_Pardakht_Hog.Name = "lblTotal_Mablagh_Search_Pardakht_Hog";
            this.lblTotal_Mablagh_Search_Pardakht_Hog.TabIndex = 83;
            // 
            // lblTotal_Search_Pardakht_Hog
            // 
            this.lblTotal_Search_Pardakht_Hog.Location = new System.Drawing.Point(930, 470);
            this.lblTotal_Search_Pardakht_Hog.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Search_Pardakht_Hog.Name = "lblTotal_Search_Pardakht_Hog";
            this.lblTotal_Search_Pardakht_Hog.TabIndex = 84;
            // 
            // lblMablagh_Pardakht_Hog
            // 
            this.lblMablagh_Pardakht_Hog.Location = new System.Drawing.Point(120, 467);
            this.lblMablagh_Pardakht_Hog.Size = new System.Drawing.Size(175, 22);
            this.lblMablagh_Pardakht_Hog.Name = "lblMablagh_Pardakht_Hog";
            this.lblMablagh_Pardakht_Hog.TabIndex = 85;
            // 
            // lblTotal_Pardakht_Hog
            // 
            this.lblTotal_Pardakht_Hog.Location = new System.Drawing.Point(435, 470);
            this.lblTotal_Pardakht_Hog.Size = new System.Drawing.Size(80, 20);
            this.lblTotal_Pardakht_Hog.Name = "lblTotal_Pardakht_Hog";
            this.lblTotal_Pardakht_Hog.TabIndex = 86;
            // 
            // btnRefresh_Pardakht_Hog
            // 
            this.btnRefresh_Pardakht_Hog.Location = new System.Drawing.Point(6, 372);
            this.btnRefresh_Pardakht_Hog.Size = new System.Drawing.Size(170, 36);
            this.btnRefresh_Pardakht_Hog.Name = "btnRefresh_Pardakht_Hog";
            this.btnRefresh_Pardakht_Hog.Text = "بروز رسانی صفحه F5";
            this.btnRefresh_Pardakht_Hog.TabIndex = 87;
            // 
            // btnPrint_List_Pardakht_Hog
            // 
            this.btnPrint_List_Pardakht_Hog.Location = new System.Drawing.Point(181, 372);
            this.btnPrint_List_Pardakht_Hog.Size = new System.Drawing.Size(170, 36);
            this.btnPrint_List_Pardakht_Hog.Name = "btnPrint_List_Pardakht_Hog";
            this.btnPrint_List_Pardakht_Hog.Text = "چاپ لیست پرداخت Ctrl+P";
            this.btnPrint_List_Pardakht_Hog.TabIndex = 88;
            // 
            // btnExport_Excel_Pardakht_Hog
            // 
            this.btnExport_Excel_Pardakht_Hog.Location = new System.Drawing.Point(6, 414);
            this.btnExport_Excel_Pardakht_Hog.Size = new System.Drawing.Size(250, 36);
            this.btnExport_Excel_Pardakht_Hog.Name = "btnExport_Excel_Pardakht_Hog";
            this.btnExport_Excel_Pardakht_Hog.Text = "خروجی اکسل لیست پرداخت Ctrl+E";
            this.btnExport_Excel_Pardakht_Hog.TabIndex = 89;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1015, 472);
            this.label11.Name = "label11";
            this.label11.Text = "تعداد جستجو :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(745, 472);
            this.label3.Name = "label3";
            this.label3.Text = "جمع مبلغ جستجو شده :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(520, 472);
            this.label18.Name = "label18";
            this.label18.Text = "تعداد کل :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(300, 472);
            this.label15.Name = "label15";
            this.label15.Text = "جمع کل مبلغ :";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.lblTotal_Search_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.lblMablagh_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.lblTotal_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnRefresh_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnPrint_List_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnEdit_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnExport_Excel_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnNew_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.dgSabt_Karkard);
            this.tabPage7.Controls.Add(this.lblTotal_Mablagh_Search_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnDel_Sabt_Karkard);
            this.tabPage7.Controls.Add(this.btnExport_Excel_Riz_Karkard);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.label3);
            this.tabPage7.Controls.Add(this.label18);
            this.tabPage7.Controls.Add(this.label15);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "ثبت کارکرد";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.TabIndex = 90;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1015, 472);
            this.label6.Name = "label6";
            this.label6.Text = "تعداد جستجو :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(745, 472);
            this.label4.Name = "label4";
            this.label4.Text = "جمع مبلغ جستجو شده :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(520, 472);
            this.label10.Name = "label10";
            this.label10.Text = "تعداد کل :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 472);
            this.label7.Name = "label7";
            this.label7.Text = "جمع کل مبلغ :";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgPayankar);
            this.tabPage1.Controls.Add(this.lblTotal_Mablagh_Search_Payankar);
            this.tabPage1.Controls.Add(this.lblTotal_Search_Payankar);
            this.tabPage1.Controls.Add(this.lblMablagh_Payankar);
            this.tabPage1.Controls.Add(this.lblTotal_Payankar);
            this.tabPage1.Controls.Add(this.btnRefresh_Payankar);
            this.tabPage1.Controls.Add(this.btnPrint_List_Payankar);
            this.tabPage1.Controls.Add(this.btnEdit_Payankar);
            this.tabPage1.Controls.Add(this.btnExport_Excel_Payankar);
            this.tabPage1.Controls.Add(this.btnNew_Payankar);
            this.tabPage1.Controls.Add(this.btnExport_Excel_Riz_Payankar);
            this.tabPage1.Controls.Add(this.btnShow_Sanad_Payankar);
            this.tabPage1.Controls.Add(this.btnDel_Payankar);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "پایان کار";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.TabIndex = 91;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1015, 472);
            this.label12.Name = "label12";
            this.label12.Text = "تعداد جستجو :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(745, 472);
            this.label5.Name = "label5";
            this.label5.Text = "جمع مبلغ جستجو شده :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(520, 472);
            this.label16.Name = "label16";
            this.label16.Text = "تعداد کل :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(300, 472);
            this.label13.Name = "label13";
            this.label13.Text = "جمع کل مبلغ :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnShow_Sanad_Eydi);
            this.tabPage2.Controls.Add(this.btnExport_Excel_Riz_Eydi);
            this.tabPage2.Controls.Add(this.lblTotal_Mablagh_Search_Eydi);
            this.tabPage2.Controls.Add(this.lblTotal_Search_Eydi);
            this.tabPage2.Controls.Add(this.lblMablagh_Eydi);
            this.tabPage2.Controls.Add(this.lblTotal_Eydi);
            this.tabPage2.Controls.Add(this.btnRefresh_Eydi);
            this.tabPage2.Controls.Add(this.btnPrint_List_Eydi);
            this.tabPage2.Controls.Add(this.btnEdit_Eydi);
            this.tabPage2.Controls.Add(this.btnExport_Excel_Eydi);
            this.tabPage2.Controls.Add(this.btnNew_Eydi);
            this.tabPage2.Controls.Add(this.dgEydi);
            this.tabPage2.Controls.Add(this.btnDel_Eydi);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "عیدی";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.TabIndex = 92;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1015, 472);
            this.label22.Name = "label22";
            this.label22.Text = "تعداد جستجو :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(745, 472);
            this.label14.Name = "label14";
            this.label14.Text = "جمع مبلغ جستجو شده :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(520, 472);
            this.label25.Name = "label25";
            this.label25.Text = "تعداد کل :";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(300, 472);
            this.label23.Name = "label23";
            this.label23.Text = "جمع کل مبلغ :";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lblTotal_Mablagh_Search_Mos);
            this.tabPage4.Controls.Add(this.lblTotal_Search_Mos);
            this.tabPage4.Controls.Add(this.lblMablagh_Mos);
            this.tabPage4.Controls.Add(this.lblTotal_Mos);
            this.tabPage4.Controls.Add(this.btnRefresh_Mos);
            this.tabPage4.Controls.Add(this.btnPrint_List_Mos);
            this.tabPage4.Controls.Add(this.btnEdit_Mos);
            this.tabPage4.Controls.Add(this.btnExport_Excel_Mos);
            this.tabPage4.Controls.Add(this.btnNew_Mos);
            this.tabPage4.Controls.Add(this.dgMos);
            this.tabPage4.Controls.Add(this.btnExport_Excel_Riz_Mos);
            this.tabPage4.Controls.Add(this.btnDel_Mos);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "مساعده";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.TabIndex = 93;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(1015, 472);
            this.label17.Name = "label17";
            this.label17.Text = "تعداد جستجو :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(745, 472);
            this.label8.Name = "label8";
            this.label8.Text = "جمع مبلغ جستجو شده :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(520, 472);
            this.label21.Name = "label21";
            this.label21.Text = "تعداد کل :";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgMoh);
            this.tabPage3.Controls.Add(this.btnExport_Excel_Riz_Moh);
            this.tabPage3.Controls.Add(this.lblTotal_Mablagh_Search_Moh);
            this.tabPage3.Controls.Add(this.lblTotal_Search_Moh);
            this.tabPage3.Controls.Add(this.lblTotal_Moh);
            this.tabPage3.Controls.Add(this.btnRefresh_Moh);
            this.tabPage3.Controls.Add(this.btnPrint_List_Moh);
            this.tabPage3.Controls.Add(this.btnExport_Excel_Moh);
            this.tabPage3.Controls.Add(this.btnShow_Sanad_Moh);
            this.tabPage3.Controls.Add(this.btnEdit_Moh);
            this.tabPage3.Controls.Add(this.btnNew_Moh);
            this.tabPage3.Controls.Add(this.btnDel_Moh);
            this.tabPage3.Controls.Add(this.btnDel_Sanad_Moh);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "محاسبه حقوق";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.TabIndex = 94;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(1015, 472);
            this.label26.Name = "label26";
            this.label26.Text = "تعداد جستجو :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(745, 472);
            this.label20.Name = "label20";
            this.label20.Text = "جمع مبلغ جستجو شده :";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(520, 472);
            this.label29.Name = "label29";
            this.label29.Text = "تعداد کل :";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(300, 472);
            this.label27.Name = "label27";
            this.label27.Text = "جمع کل مبلغ :";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnDel_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.btnEdit_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.btnNew_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.dgPardakht_Hog);
            this.tabPage5.Controls.Add(this.btnExport_Excel_Riz_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.lblTotal_Mablagh_Search_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.lblTotal_Search_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.lblMablagh_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.lblTotal_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.btnRefresh_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.btnPrint_List_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.btnExport_Excel_Pardakht_Hog);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "پرداخت حقوق";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.TabIndex = 95;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(93, 60);
            this.label9.Name = "label9";
            this.label9.Text = "تا تاریخ";
            // 
            // lblcmbSearch
            // 
            this.lblcmbSearch.AutoSize = true;
            this.lblcmbSearch.Location = new System.Drawing.Point(912, 25);
            this.lblcmbSearch.Name = "lblcmbSearch";
            this.lblcmbSearch.Text = "نوع جستجو :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoShamel);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.txtMosavi);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.txtDate2);
            this.groupBox3.Controls.Add(this.txtDate1);
            this.groupBox3.Controls.Add(this.txtShamel);
            this.groupBox3.Controls.Add(this.rdoBozorgtar_Kochektar);
            this.groupBox3.Controls.Add(this.txtBozorgtar);
            this.groupBox3.Controls.Add(this.rdoMosavi);
            this.groupBox3.Controls.Add(this.rdoNaMosavi);
            this.groupBox3.Controls.Add(this.txtNaMosavi);
            this.groupBox3.Controls.Add(this.txtKochektar);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lblcmbSearch);
            this.groupBox3.Location = new System.Drawing.Point(78, 28);
            this.groupBox3.Size = new System.Drawing.Size(1046, 118);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "جستجو";
            this.groupBox3.TabIndex = 96;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(6, 36);
            this.btnSearch.Size = new System.Drawing.Size(66, 100);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TabIndex = 97;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Location = new System.Drawing.Point(6, 150);
            this.tabControl2.Size = new System.Drawing.Size(1118, 544);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.TabIndex = 98;
            // 
            // clmRadif_dgSabt_Karkard
            // 
            this.clmRadif_dgSabt_Karkard.DataPropertyName = "clmRadif";
            this.clmRadif_dgSabt_Karkard.HeaderText = "ردیف";
            this.clmRadif_dgSabt_Karkard.Name = "clmRadif_dgSabt_Karkard";
            // 
            // N_Sabt_Karkard
            // 
            this.N_Sabt_Karkard.DataPropertyName = "N_Sabt_Karkard";
            this.N_Sabt_Karkard.HeaderText = "شماره ثبت کارکرد";
            this.N_Sabt_Karkard.Name = "N_Sabt_Karkard";
            // 
            // Dt_dgSabt_Karkard
            // 
            this.Dt_dgSabt_Karkard.DataPropertyName = "Dt";
            this.Dt_dgSabt_Karkard.HeaderText = "تاریخ";
            this.Dt_dgSabt_Karkard.Name = "Dt_dgSabt_Karkard";
            // 
            // Mh_dgSabt_Karkard
            // 
            this.Mh_dgSabt_Karkard.DataPropertyName = "Mh";
            this.Mh_dgSabt_Karkard.HeaderText = "ماه";
            this.Mh_dgSabt_Karkard.Name = "Mh_dgSabt_Karkard";
            // 
            // Username_dgSabt_Karkard
            // 
            this.Username_dgSabt_Karkard.DataPropertyName = "Username";
            this.Username_dgSabt_Karkard.HeaderText = "کاربر سیستم";
            this.Username_dgSabt_Karkard.Name = "Username_dgSabt_Karkard";
            // 
            // ID_tbl_Sabt_Karkard
            // 
            this.ID_tbl_Sabt_Karkard.DataPropertyName = "ID_tbl_Sabt_Karkard";
            this.ID_tbl_Sabt_Karkard.HeaderText = "آیدی ثبت کارکرد";
            this.ID_tbl_Sabt_Karkard.Name = "ID_tbl_Sabt_Karkard";
            this.ID_tbl_Sabt_Karkard.Visible = false;
            // 
            // clmRadif_dgPayankar
            // 
            this.clmRadif_dgPayankar.DataPropertyName = "clmRadif";
            this.clmRadif_dgPayankar.HeaderText = "ردیف";
            this.clmRadif_dgPayankar.Name = "clmRadif_dgPayankar";
            // 
            // N_Pyk
            // 
            this.N_Pyk.DataPropertyName = "N_Pyk";
            this.N_Pyk.HeaderText = "شماره پایانکار";
            this.N_Pyk.Name = "N_Pyk";
            // 
            // Dt_dgPayankar
            // 
            this.Dt_dgPayankar.DataPropertyName = "Dt";
            this.Dt_dgPayankar.HeaderText = "تاریخ";
            this.Dt_dgPayankar.Name = "Dt_dgPayankar";
            // 
            // Mh_dgPayankar
            // 
            this.Mh_dgPayankar.DataPropertyName = "Mh";
            this.Mh_dgPayankar.HeaderText = "ماه";
            this.Mh_dgPayankar.Name = "Mh_dgPayankar";
            // 
            // Mbg_dgPayankar
            // 
            this.Mbg_dgPayankar.DataPropertyName = "Mbg";
            this.Mbg_dgPayankar.HeaderText = "مبلغ";
            this.Mbg_dgPayankar.Name = "Mbg_dgPayankar";
            // 
            // N_PA1_dgPayankar
            // 
            this.N_PA1_dgPayankar.DataPropertyName = "N_PA1";
            this.N_PA1_dgPayankar.HeaderText = "شماره رسید پرداخت";
            this.N_PA1_dgPayankar.Name = "N_PA1_dgPayankar";
            // 
            // Username_dgPayankar
            // 
            this.Username_dgPayankar.DataPropertyName = "Username";
            this.Username_dgPayankar.HeaderText = "کاربر سیستم";
            this.Username_dgPayankar.Name = "Username_dgPayankar";
            // 
            // ID_tbl_S1_dgPayankar
            // 
            this.ID_tbl_S1_dgPayankar.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1_dgPayankar.HeaderText = "آیدی سند";
            this.ID_tbl_S1_dgPayankar.Name = "ID_tbl_S1_dgPayankar";
            this.ID_tbl_S1_dgPayankar.Visible = false;
            // 
            // ID_tbl_PA1_dgPayankar
            // 
            this.ID_tbl_PA1_dgPayankar.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1_dgPayankar.HeaderText = "آیدی رسید پرداخت";
            this.ID_tbl_PA1_dgPayankar.Name = "ID_tbl_PA1_dgPayankar";
            this.ID_tbl_PA1_dgPayankar.Visible = false;
            // 
            // ID_tbl_Pyk
            // 
            this.ID_tbl_Pyk.DataPropertyName = "ID_tbl_Pyk";
            this.ID_tbl_Pyk.HeaderText = "آیدی پایانکار";
            this.ID_tbl_Pyk.Name = "ID_tbl_Pyk";
            this.ID_tbl_Pyk.Visible = false;
            // 
            // clmRadif_dgEydi
            // 
            this.clmRadif_dgEydi.DataPropertyName = "clmRadif";
            this.clmRadif_dgEydi.HeaderText = "ردیف";
            this.clmRadif_dgEydi.Name = "clmRadif_dgEydi";
            // 
            // N_Eyd
            // 
            this.N_Eyd.DataPropertyName = "N_Eyd";
            this.N_Eyd.HeaderText = "شماره عیدی";
            this.N_Eyd.Name = "N_Eyd";
            // 
            // Dt_dgEydi
            // 
            this.Dt_dgEydi.DataPropertyName = "Dt";
            this.Dt_dgEydi.HeaderText = "تاریخ";
            this.Dt_dgEydi.Name = "Dt_dgEydi";
            // 
            // Mh_dgEydi
            // 
            this.Mh_dgEydi.DataPropertyName = "Mh";
            this.Mh_dgEydi.HeaderText = "ماه";
            this.Mh_dgEydi.Name = "Mh_dgEydi";
            // 
            // Mbg_dgEydi
            // 
            this.Mbg_dgEydi.DataPropertyName = "Mbg";
            this.Mbg_dgEydi.HeaderText = "مبلغ";
            this.Mbg_dgEydi.Name = "Mbg_dgEydi";
            // 
            // N_PA1_dgEydi
            // 
            this.N_PA1_dgEydi.DataPropertyName = "N_PA1";
            this.N_PA1_dgEydi.HeaderText = "شماره رسید پرداخت";
            this.N_PA1_dgEydi.Name = "N_PA1_dgEydi";
            // 
            // Username_dgEydi
            // 
            this.Username_dgEydi.DataPropertyName = "Username";
            this.Username_dgEydi.HeaderText = "کاربر سیستم";
            this.Username_dgEydi.Name = "Username_dgEydi";
            // 
            // ID_tbl_S1_dgEydi
            // 
            this.ID_tbl_S1_dgEydi.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1_dgEydi.HeaderText = "آیدی سند";
            this.ID_tbl_S1_dgEydi.Name = "ID_tbl_S1_dgEydi";
            this.ID_tbl_S1_dgEydi.Visible = false;
            // 
            // ID_tbl_PA1_dgEydi
            // 
            this.ID_tbl_PA1_dgEydi.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1_dgEydi.HeaderText = "آیدی رسید پرداخت";
            this.ID_tbl_PA1_dgEydi.Name = "ID_tbl_PA1_dgEydi";
            this.ID_tbl_PA1_dgEydi.Visible = false;
            // 
            // ID_tbl_Eyd
            // 
            this.ID_tbl_Eyd.DataPropertyName = "ID_tbl_Eyd";
            this.ID_tbl_Eyd.HeaderText = "آیدی عیدی";
            this.ID_tbl_Eyd.Name = "ID_tbl_Eyd";
            this.ID_tbl_Eyd.Visible = false;
            // 
            // clmRadif_dgMoh
            // 
            this.clmRadif_dgMoh.DataPropertyName = "clmRadif";
            this.clmRadif_dgMoh.HeaderText = "ردیف";
            this.clmRadif_dgMoh.Name = "clmRadif_dgMoh";
            // 
            // N_Moh
            // 
            this.N_Moh.DataPropertyName = "N_Moh";
            this.N_Moh.HeaderText = "شماره محاسبه حقوق";
            this.N_Moh.Name = "N_Moh";
            // 
            // Dt_dgMoh
            // 
            this.Dt_dgMoh.DataPropertyName = "Dt";
            this.Dt_dgMoh.HeaderText = "تاریخ";
            this.Dt_dgMoh.Name = "Dt_dgMoh";
            // 
            // Mh_dgMoh
            // 
            this.Mh_dgMoh.DataPropertyName = "Mh";
            this.Mh_dgMoh.HeaderText = "ماه";
            this.Mh_dgMoh.Name = "Mh_dgMoh";
            // 
            // Username_dgMoh
            // 
            this.Username_dgMoh.DataPropertyName = "Username";
            this.Username_dgMoh.HeaderText = "کاربر سیستم";
            this.Username_dgMoh.Name = "Username_dgMoh";
            // 
            // ID_tbl_S1_dgMoh
            // 
            this.ID_tbl_S1_dgMoh.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1_dgMoh.HeaderText = "آیدی سند";
            this.ID_tbl_S1_dgMoh.Name = "ID_tbl_S1_dgMoh";
            this.ID_tbl_S1_dgMoh.Visible = false;
            // 
            // ID_tbl_PA1_dgMoh
            // 
            this.ID_tbl_PA1_dgMoh.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1_dgMoh.HeaderText = "آیدی رسید پرداخت";
            this.ID_tbl_PA1_dgMoh.Name = "ID_tbl_PA1_dgMoh";
            this.ID_tbl_PA1_dgMoh.Visible = false;
            // 
            // ID_tbl_Moh_Hog
            // 
            this.ID_tbl_Moh_Hog.DataPropertyName = "ID_tbl_Moh_Hog";
            this.ID_tbl_Moh_Hog.HeaderText = "آیدی محاسبه حقوق";
            this.ID_tbl_Moh_Hog.Name = "ID_tbl_Moh_Hog";
            this.ID_tbl_Moh_Hog.Visible = false;
            // 
            // clmRadif_dgMos
            // 
            this.clmRadif_dgMos.DataPropertyName = "clmRadif";
            this.clmRadif_dgMos.HeaderText = "ردیف";
            this.clmRadif_dgMos.Name = "clmRadif_dgMos";
            // 
            // N_Ms
            // 
            this.N_Ms.DataPropertyName = "N_Ms";
            this.N_Ms.HeaderText = "شماره مساعده";
            this.N_Ms.Name = "N_Ms";
            // 
            // Dt_dgMos
            // 
            this.Dt_dgMos.DataPropertyName = "Dt";
            this.Dt_dgMos.HeaderText = "تاریخ";
            this.Dt_dgMos.Name = "Dt_dgMos";
            // 
            // Mh_dgMos
            // 
            this.Mh_dgMos.DataPropertyName = "Mh";
            this.Mh_dgMos.HeaderText = "ماه";
            this.Mh_dgMos.Name = "Mh_dgMos";
            // 
            // Mbg_dgMos
            // 
            this.Mbg_dgMos.DataPropertyName = "Mbg";
            this.Mbg_dgMos.HeaderText = "مبلغ";
            this.Mbg_dgMos.Name = "Mbg_dgMos";
            // 
            // N_PA1_dgMos
            // 
            this.N_PA1_dgMos.DataPropertyName = "N_PA1";
            this.N_PA1_dgMos.HeaderText = "شماره رسید پرداخت";
            this.N_PA1_dgMos.Name = "N_PA1_dgMos";
            // 
            // Username_dgMos
            // 
            this.Username_dgMos.DataPropertyName = "Username";
            this.Username_dgMos.HeaderText = "کاربر سیستم";
            this.Username_dgMos.Name = "Username_dgMos";
            // 
            // ID_tbl_PA1_dgMos
            // 
            this.ID_tbl_PA1_dgMos.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1_dgMos.HeaderText = "آیدی رسید پرداخت";
            this.ID_tbl_PA1_dgMos.Name = "ID_tbl_PA1_dgMos";
            this.ID_tbl_PA1_dgMos.Visible = false;
            // 
            // ID_tbl_Ms
            // 
            this.ID_tbl_Ms.DataPropertyName = "ID_tbl_Ms";
            this.ID_tbl_Ms.HeaderText = "آیدی مساعده";
            this.ID_tbl_Ms.Name = "ID_tbl_Ms";
            this.ID_tbl_Ms.Visible = false;
            // 
            // clmRadif_dgPardakht_Hog
            // 
            this.clmRadif_dgPardakht_Hog.DataPropertyName = "clmRadif";
            this.clmRadif_dgPardakht_Hog.HeaderText = "ردیف";
            this.clmRadif_dgPardakht_Hog.Name = "clmRadif_dgPardakht_Hog";
            // 
            // N_Pardakht_Hog
            // 
            this.N_Pardakht_Hog.DataPropertyName = "N_Pardakht_Hog";
            this.N_Pardakht_Hog.HeaderText = "شماره پرداخت";
            this.N_Pardakht_Hog.Name = "N_Pardakht_Hog";
            // 
            // Dt_dgPardakht_Hog
            // 
            this.Dt_dgPardakht_Hog.DataPropertyName = "Dt";
            this.Dt_dgPardakht_Hog.HeaderText = "تاریخ";
            this.Dt_dgPardakht_Hog.Name = "Dt_dgPardakht_Hog";
            // 
            // Nam_VSzman
            // 
            this.Nam_VSzman.DataPropertyName = "Nam_VSzman";
            this.Nam_VSzman.HeaderText = "واحد سازمانی";
            this.Nam_VSzman.Name = "Nam_VSzman";
            // 
            // Nam_Mhl_Khdmt
            // 
            this.Nam_Mhl_Khdmt.DataPropertyName = "Nam_Mhl_Khdmt";
            this.Nam_Mhl_Khdmt.HeaderText = "محل خدمت";
            this.Nam_Mhl_Khdmt.Name = "Nam_Mhl_Khdmt";
            // 
            // Mbg_dgPardakht_Hog
            // 
            this.Mbg_dgPardakht_Hog.DataPropertyName = "Mbg";
            this.Mbg_dgPardakht_Hog.HeaderText = "مبلغ";
            this.Mbg_dgPardakht_Hog.Name = "Mbg_dgPardakht_Hog";
            // 
            // N_PA1_dgPardakht_Hog
            // 
            this.N_PA1_dgPardakht_Hog.DataPropertyName = "N_PA1";
            this.N_PA1_dgPardakht_Hog.HeaderText = "شماره رسید پرداخت";
            this.N_PA1_dgPardakht_Hog.Name = "N_PA1_dgPardakht_Hog";
            // 
            // DC
            // 
            this.DC.DataPropertyName = "DC";
            this.DC.HeaderText = "شرح";
            this.DC.Name = "DC";
            // 
            // Username_dgPardakht_Hog
            // 
            this.Username_dgPardakht_Hog.DataPropertyName = "Username";
            this.Username_dgPardakht_Hog.HeaderText = "کاربر سیستم";
            this.Username_dgPardakht_Hog.Name = "Username_dgPardakht_Hog";
            // 
            // ID_tbl_PA1_dgPardakht_Hog
            // 
            this.ID_tbl_PA1_dgPardakht_Hog.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1_dgPardakht_Hog.HeaderText = "آیدی رسید پرداخت";
            this.ID_tbl_PA1_dgPardakht_Hog.Name = "ID_tbl_PA1_dgPardakht_Hog";
            this.ID_tbl_PA1_dgPardakht_Hog.Visible = false;
            // 
            // ID_tbl_Pardakht_Hog
            // 
            this.ID_tbl_Pardakht_Hog.DataPropertyName = "ID_tbl_Pardakht_Hog";
            this.ID_tbl_Pardakht_Hog.HeaderText = "آیدی پرداخت حقوق";
            this.ID_tbl_Pardakht_Hog.Name = "ID_tbl_Pardakht_Hog";
            this.ID_tbl_Pardakht_Hog.Visible = false;
            // 
            // Typ_PayanKar
            // 
            this.Typ_PayanKar.DataPropertyName = "Typ_PayanKar";
            this.Typ_PayanKar.HeaderText = "نوع پایانکار";
            this.Typ_PayanKar.Name = "Typ_PayanKar";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuPrint, this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem7, this.toolStripMenuItem5});
            this.menuStrip1.Name = "menuStrip1";
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p1, this.p2});
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "چاپ کارکرد";
            this.p1.Name = "p1";
            this.p1.Text = "چاپ A4";
            this.p2.Name = "p2";
            this.p2.Text = "چاپ A5";
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p_payankar1, this.p_payankar2});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "چاپ پایان کار";
            this.p_payankar1.Name = "p_payankar1";
            this.p_payankar1.Text = "چاپ A4";
            this.p_payankar2.Name = "p_payankar2";
            this.p_payankar2.Text = "چاپ A5";
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p_Eydi1, this.p_Eydi2});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "چاپ عیدی";
            this.p_Eydi1.Name = "p_Eydi1";
            this.p_Eydi1.Text = "چاپ A4";
            this.p_Eydi2.Name = "p_Eydi2";
            this.p_Eydi2.Text = "چاپ A5";
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p_Mosaede1, this.p_Mosaede2});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "چاپ مساعده";
            this.p_Mosaede1.Name = "p_Mosaede1";
            this.p_Mosaede1.Text = "چاپ A4";
            this.p_Mosaede2.Name = "p_Mosaede2";
            this.p_Mosaede2.Text = "چاپ A5";
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p_Pardakht1, this.p_Pardakht2});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "چاپ پرداخت حقوق";
            this.p_Pardakht1.Name = "p_Pardakht1";
            this.p_Pardakht1.Text = "چاپ A4";
            this.p_Pardakht2.Name = "p_Pardakht2";
            this.p_Pardakht2.Text = "چاپ A5";
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p_Mohasebe1, this.p_Mohasebe2});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "چاپ محاسبه حقوق";
            this.p_Mohasebe1.Name = "p_Mohasebe1";
            this.p_Mohasebe1.Text = "چاپ A4";
            this.p_Mohasebe2.Name = "p_Mohasebe2";
            this.p_Mohasebe2.Text = "چاپ A5";
            this.Load += new System.EventHandler(this.frmLists_Load);
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnDel_Pardakht_Hog.Click += new System.EventHandler(this.btnDel_Pardakht_Hog_Click);
            this.p_Pardakht1.Click += new System.EventHandler(this.p_Pardakht1_Click);
            this.p_Pardakht2.Click += new System.EventHandler(this.p_Pardakht2_Click);
            this.btnRefresh_Pardakht_Hog.Click += new System.EventHandler(this.btnRefresh_Pardakht_Hog_Click);
            this.btnPrint_List_Pardakht_Hog.Click += new System.EventHandler(this.btnPrint_List_Pardakht_Hog_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLists_KeyDown);
            this.btnExport_Excel_Riz_Karkard.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Karkard_MouseHover);
            this.btnRefresh_Sabt_Karkard.MouseHover += new System.EventHandler(this.btnRefresh_Sabt_Karkard_MouseHover);
            this.btnExport_Excel_Sabt_Karkard.MouseHover += new System.EventHandler(this.btnExport_Excel_Sabt_Karkard_MouseHover);
            this.btnPrint_List_Sabt_Karkard.MouseHover += new System.EventHandler(this.btnPrint_List_Sabt_Karkard_MouseHover);
            this.btnExport_Excel_Riz_Payankar.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Payankar_MouseHover);
            this.btnRefresh_Payankar.MouseHover += new System.EventHandler(this.btnRefresh_Payankar_MouseHover);
            this.btnExport_Excel_Payankar.MouseHover += new System.EventHandler(this.btnExport_Excel_Payankar_MouseHover);
            this.btnPrint_List_Payankar.MouseHover += new System.EventHandler(this.btnPrint_List_Payankar_MouseHover);
            this.btnExport_Excel_Riz_Eydi.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Eydi_MouseHover);
            this.btnRefresh_Eydi.MouseHover += new System.EventHandler(this.btnRefresh_Eydi_MouseHover);
            this.btnExport_Excel_Eydi.MouseHover += new System.EventHandler(this.btnExport_Excel_Eydi_MouseHover);
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            this.dgSabt_Karkard.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSabt_Karkard_CellDoubleClick);
            this.dgSabt_Karkard.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSabt_Karkard_CellFormatting);
            this.btnNew_Sabt_Karkard.Click += new System.EventHandler(this.btnNew_Sabt_Karkard_Click);
            this.btnEdit_Sabt_Karkard.Click += new System.EventHandler(this.btnEdit_Sabt_Karkard_Click);
            this.btnDel_Sabt_Karkard.Click += new System.EventHandler(this.btnDel_Sabt_Karkard_Click);
            this.p1.Click += new System.EventHandler(this.p1_Click);
            this.p2.Click += new System.EventHandler(this.p2_Click);
            this.btnRefresh_Sabt_Karkard.Click += new System.EventHandler(this.btnRefresh_Sabt_Karkard_Click);
            this.btnExport_Excel_Sabt_Karkard.Click += new System.EventHandler(this.btnExport_Excel_Sabt_Karkard_Click);
            this.btnPrint_List_Sabt_Karkard.Click += new System.EventHandler(this.btnPrint_List_Sabt_Karkard_Click);
            this.dgPayankar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPayankar_CellDoubleClick);
            this.dgPayankar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPayankar_CellFormatting);
            this.btnNew_Payankar.Click += new System.EventHandler(this.btnNew_Payankar_Click);
            this.btnEdit_Payankar.Click += new System.EventHandler(this.btnEdit_Payankar_Click);
            this.btnDel_Payankar.Click += new System.EventHandler(this.btnDel_Payankar_Click);
            this.btnShow_Sanad_Payankar.Click += new System.EventHandler(this.btnShow_Sanad_Payankar_Click);
            this.p_payankar1.Click += new System.EventHandler(this.p_payankar1_Click);
            this.p_payankar2.Click += new System.EventHandler(this.p_payankar2_Click);
            this.btnRefresh_Payankar.Click += new System.EventHandler(this.btnRefresh_Payankar_Click);
            this.btnPrint_List_Payankar.Click += new System.EventHandler(this.btnPrint_List_Payankar_Click);
            this.dgEydi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEydi_CellDoubleClick);
            this.dgEydi.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgEydi_CellFormatting);
            this.btnNew_Eydi.Click += new System.EventHandler(this.btnNew_Eydi_Click);
            this.btnEdit_Eydi.Click += new System.EventHandler(this.btnEdit_Eydi_Click);
            this.btnDel_Eydi.Click += new System.EventHandler(this.btnDel_Eydi_Click);
            this.btnShow_Sanad_Eydi.Click += new System.EventHandler(this.btnShow_Sanad_Eydi_Click);
            this.p_Eydi1.Click += new System.EventHandler(this.p_Eydi1_Click);
            this.p_Eydi2.Click += new System.EventHandler(this.p_Eydi2_Click);
            this.btnRefresh_Eydi.Click += new System.EventHandler(this.btnRefresh_Eydi_Click);
            this.btnPrint_List_Eydi.Click += new System.EventHandler(this.btnPrint_List_Eydi_Click);
            this.dgMos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMos_CellDoubleClick);
            this.dgMos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMos_CellFormatting);
            this.btnNew_Mos.Click += new System.EventHandler(this.btnNew_Mos_Click);
            this.btnEdit_Mos.Click += new System.EventHandler(this.btnEdit_Mos_Click);
            this.btnDel_Mos.Click += new System.EventHandler(this.btnDel_Mos_Click);
            this.p_Mosaede1.Click += new System.EventHandler(this.p_Mosaede1_Click);
            this.p_Mosaede2.Click += new System.EventHandler(this.p_Mosaede2_Click);
            this.btnRefresh_Mos.Click += new System.EventHandler(this.btnRefresh_Mos_Click);
            this.btnPrint_List_Mos.Click += new System.EventHandler(this.btnPrint_List_Mos_Click);
            this.btnPrint_List_Moh.Click += new System.EventHandler(this.btnPrint_List_Moh_Click);
            this.dgPardakht_Hog.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPardakht_Hog_CellDoubleClick);
            this.dgPardakht_Hog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPardakht_Hog_CellFormatting);
            this.btnNew_Pardakht_Hog.Click += new System.EventHandler(this.btnNew_Pardakht_Hog_Click);
            this.btnEdit_Pardakht_Hog.Click += new System.EventHandler(this.btnEdit_Pardakht_Hog_Click);
            this.btnPrint_List_Eydi.MouseHover += new System.EventHandler(this.btnPrint_List_Eydi_MouseHover);
            this.btnExport_Excel_Riz_Moh.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Moh_MouseHover);
            this.btnRefresh_Moh.MouseHover += new System.EventHandler(this.btnRefresh_Moh_MouseHover);
            this.btnExport_Excel_Moh.MouseHover += new System.EventHandler(this.btnExport_Excel_Moh_MouseHover);
            this.btnPrint_List_Moh.MouseHover += new System.EventHandler(this.btnPrint_List_Moh_MouseHover);
            this.btnExport_Excel_Riz_Mos.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Mos_MouseHover);
            this.btnRefresh_Mos.MouseHover += new System.EventHandler(this.btnRefresh_Mos_MouseHover);
            this.btnExport_Excel_Mos.MouseHover += new System.EventHandler(this.btnExport_Excel_Mos_MouseHover);
            this.btnPrint_List_Mos.MouseHover += new System.EventHandler(this.btnPrint_List_Mos_MouseHover);
            this.btnExport_Excel_Riz_Pardakht_Hog.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Pardakht_Hog_MouseHover);
            this.btnRefresh_Pardakht_Hog.MouseHover += new System.EventHandler(this.btnRefresh_Pardakht_Hog_MouseHover);
            this.btnExport_Excel_Pardakht_Hog.MouseHover += new System.EventHandler(this.btnExport_Excel_Pardakht_Hog_MouseHover);
            this.btnPrint_List_Pardakht_Hog.MouseHover += new System.EventHandler(this.btnPrint_List_Pardakht_Hog_MouseHover);
            this.rdoShamel.CheckedChanged += new System.EventHandler(this.rdoShamel_CheckedChanged);
            this.rdoMosavi.CheckedChanged += new System.EventHandler(this.rdoMosavi_CheckedChanged);
            this.rdoBozorgtar_Kochektar.CheckedChanged += new System.EventHandler(this.rdoBozorgtar_Kochektar_CheckedChanged);
            this.rdoNaMosavi.CheckedChanged += new System.EventHandler(this.rdoNaMosavi_CheckedChanged);
            this.btnExport_Excel_Payankar.Click += new System.EventHandler(this.btnExport_Excel_Payankar_Click);
            this.btnExport_Excel_Eydi.Click += new System.EventHandler(this.btnExport_Excel_Eydi_Click);
            this.btnExport_Excel_Mos.Click += new System.EventHandler(this.btnExport_Excel_Mos_Click);
            this.btnExport_Excel_Moh.Click += new System.EventHandler(this.btnExport_Excel_Moh_Click);
            this.btnExport_Excel_Pardakht_Hog.Click += new System.EventHandler(this.btnExport_Excel_Pardakht_Hog_Click);
            this.dgMoh.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMoh_CellClick);
            this.dgMoh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMoh_CellDoubleClick);
            this.dgMoh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMoh_CellFormatting);
            this.btnNew_Moh.Click += new System.EventHandler(this.btnNew_Moh_Click);
            this.btnEdit_Moh.Click += new System.EventHandler(this.btnEdit_Moh_Click);
            this.btnDel_Moh.Click += new System.EventHandler(this.btnDel_Moh_Click);
            this.btnShow_Sanad_Moh.Click += new System.EventHandler(this.btnShow_Sanad_Moh_Click);
            this.btnDel_Sanad_Moh.Click += new System.EventHandler(this.btnDel_Sanad_Moh_Click);
            this.p_Mohasebe1.Click += new System.EventHandler(this.p_Mohasebe1_Click);
            this.p_Mohasebe2.Click += new System.EventHandler(this.p_Mohasebe2_Click);
            this.btnRefresh_Moh.Click += new System.EventHandler(this.btnRefresh_Moh_Click);
            // 
            // frmLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1130, 700);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmLists";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "لیست های حقوق و دستمزد";
            ((System.ComponentModel.ISupportInitialize)(this.dgSabt_Karkard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayankar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEydi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMoh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPardakht_Hog)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Also set as the form's MainMenuStrip; each of its six menus offers an A4 and an A5 print
        /// item.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label lblcmbSearch;
    }
}
