namespace EvlaLix.Reports
{
    partial class frmTransaction_Maly_Bzy
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransaction_Maly_Bzy));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnSet_Date2_Maly = new System.Windows.Forms.Button();
            this.btnDel_Date2_Maly = new System.Windows.Forms.Button();
            this.btnSet_Date1_Maly = new System.Windows.Forms.Button();
            this.btnDel_Date1_Maly = new System.Windows.Forms.Button();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtJam_Porsant_Bargasht_Forosh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtJam_Mablagh_Bargasht_Forosh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtJam_Padash_Forosh = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtJam_Porsant_Forosh = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtJam_Mablagh_Forosh = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtJam_Padash_Pish_Forosh = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJam_Porsant_Pish_Forosh = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJam_Mablagh_Pish_Forosh = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtDate2_Maly = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDate1_Maly = new System.Windows.Forms.MaskedTextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dgPShode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_BankBanch_dgPShode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbUser_PShode = new System.Windows.Forms.ComboBox();
            this.chkUser_PShode = new System.Windows.Forms.CheckBox();
            this.txt2_PShode = new System.Windows.Forms.TextBox();
            this.lbl2_Search_PShode = new System.Windows.Forms.Label();
            this.cmbSearch_PShode = new System.Windows.Forms.ComboBox();
            this.txt1_PShode = new System.Windows.Forms.TextBox();
            this.btnRefresh_PShode = new System.Windows.Forms.Button();
            this.btnPrint_List_PShode = new System.Windows.Forms.Button();
            this.btnExport_Excel_PShode = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbUser_PNashode = new System.Windows.Forms.ComboBox();
            this.chkUser_PNashode = new System.Windows.Forms.CheckBox();
            this.txt2_PNashode = new System.Windows.Forms.TextBox();
            this.lbl2_Search_PNashode = new System.Windows.Forms.Label();
            this.cmbSearch_PNashode = new System.Windows.Forms.ComboBox();
            this.txt1_PNashode = new System.Windows.Forms.TextBox();
            this.btnRefresh_PNashode = new System.Windows.Forms.Button();
            this.btnPrint_List_PNashode = new System.Windows.Forms.Button();
            this.btnExport_Excel_PNashode = new System.Windows.Forms.Button();
            this.dgPNashode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_BankBanch_dgPNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgBargashty = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_BankBanch_dgBargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbUser_Bargashty = new System.Windows.Forms.ComboBox();
            this.chkUser_Bargashty = new System.Windows.Forms.CheckBox();
            this.txt2_Bargashty = new System.Windows.Forms.TextBox();
            this.lbl2_Search_Bargashty = new System.Windows.Forms.Label();
            this.cmbSearch_Bargashty = new System.Windows.Forms.ComboBox();
            this.txt1_Bargashty = new System.Windows.Forms.TextBox();
            this.btnRefresh_Bargashty = new System.Windows.Forms.Button();
            this.btnPrint_List_Bargashty = new System.Windows.Forms.Button();
            this.btnExport_Excel_Bargashty = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgPardakht = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgPardakht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_P_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_FBB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbUser_Pardakht = new System.Windows.Forms.ComboBox();
            this.chkUser_Pardakht = new System.Windows.Forms.CheckBox();
            this.txt2_Pardakht = new System.Windows.Forms.TextBox();
            this.lbl2_Search_Pardakht = new System.Windows.Forms.Label();
            this.cmbSearch_Pardakht = new System.Windows.Forms.ComboBox();
            this.txt1_Pardakht = new System.Windows.Forms.TextBox();
            this.btnRefresh_Pardakht = new System.Windows.Forms.Button();
            this.btnPrint_List_Pardakht = new System.Windows.Forms.Button();
            this.btnExport_Excel_Pardakht = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmbGroup_DetailForosh = new System.Windows.Forms.ComboBox();
            this.TSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.cmbKala_Selected_Group = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lblCode_Kala = new System.Windows.Forms.Label();
            this.txtID_tbl_Kala = new System.Windows.Forms.TextBox();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmType_Print_DetilForosh = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnPrint_DetilForosh = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.cmSort_DetilForosh = new System.Windows.Forms.ComboBox();
            this.btnSet_Date1 = new System.Windows.Forms.Button();
            this.btnDel_Date1 = new System.Windows.Forms.Button();
            this.btnSet_Date2 = new System.Windows.Forms.Button();
            this.btnDel_Date2 = new System.Windows.Forms.Button();
            this.lblCode_TarafHesab_DetilForosh = new System.Windows.Forms.Label();
            this.txtID_tbl_TarafHesab_DetilForosh = new System.Windows.Forms.TextBox();
            this.cmbName_TarafHesab_DetilForosh = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo4_DetilForosh = new System.Windows.Forms.RadioButton();
            this.rdo5_DetilForosh = new System.Windows.Forms.RadioButton();
            this.rdo6_DetilForosh = new System.Windows.Forms.RadioButton();
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo1_DetilForosh = new System.Windows.Forms.RadioButton();
            this.rdo2_DetilForosh = new System.Windows.Forms.RadioButton();
            this.rdo3_DetilForosh = new System.Windows.Forms.RadioButton();
            this.cmbUser_DetilForosh = new System.Windows.Forms.ComboBox();
            this.chkGroup_DetailForosh = new System.Windows.Forms.CheckBox();
            this.chkUser_DetilForosh = new System.Windows.Forms.CheckBox();
            this.txtDate2_DetilForosh = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDate1_DetilForosh = new System.Windows.Forms.MaskedTextBox();
            this.txtFull_Address_Bzy = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPShode)).BeginInit();
            this.groupPanel3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPNashode)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBargashty)).BeginInit();
            this.groupPanel6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPardakht)).BeginInit();
            this.groupPanel7.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupPanel9.SuspendLayout();
            this.groupPanel8.SuspendLayout();
            this.SuspendLayout();
            //
            // txtID_tbl_TarafHesab_Bzy
            //
            this.txtID_tbl_TarafHesab_Bzy.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(749, 16);
            this.txtID_tbl_TarafHesab_Bzy.MaxLength = 150;
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.ReadOnly = true;
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 388;
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Visible = false;
            //
            // cmbBazaryab
            //
            this.cmbBazaryab.FormattingEnabled = true;
            this.cmbBazaryab.Location = new System.Drawing.Point(664, 16);
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Size = new System.Drawing.Size(222, 22);
            this.cmbBazaryab.TabIndex = 387;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.TextChanged += new System.EventHandler(this.cmbBazaryab_TextChanged);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(887, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 389;
            this.label2.Text = "بازاریاب :";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.ItemSize = new System.Drawing.Size(87, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1034, 542);
            this.tabControl1.TabIndex = 391;
            //
            // tabPage5
            //
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage5.Controls.Add(this.btnSet_Date2_Maly);
            this.tabPage5.Controls.Add(this.btnDel_Date2_Maly);
            this.tabPage5.Controls.Add(this.btnSet_Date1_Maly);
            this.tabPage5.Controls.Add(this.btnDel_Date1_Maly);
            this.tabPage5.Controls.Add(this.groupPanel4);
            this.tabPage5.Controls.Add(this.groupPanel1);
            this.tabPage5.Controls.Add(this.groupPanel2);
            this.tabPage5.Controls.Add(this.btnRefresh);
            this.tabPage5.Controls.Add(this.txtDate2_Maly);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.txtDate1_Maly);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1026, 510);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "   جزئیات مالی بازاریاب   ";
            //
            // btnSet_Date2_Maly
            //
            this.btnSet_Date2_Maly.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date2_Maly.Image")));
            this.btnSet_Date2_Maly.Location = new System.Drawing.Point(389, 28);
            this.btnSet_Date2_Maly.Name = "btnSet_Date2_Maly";
            this.btnSet_Date2_Maly.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date2_Maly.TabIndex = 1188;
            this.btnSet_Date2_Maly.UseVisualStyleBackColor = true;
            this.btnSet_Date2_Maly.Click += new System.EventHandler(this.btnSet_Date2_Maly_Click);
            //
            // btnDel_Date2_Maly
            //
            this.btnDel_Date2_Maly.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date2_Maly.Image")));
            this.btnDel_Date2_Maly.Location = new System.Drawing.Point(413, 28);
            this.btnDel_Date2_Maly.Name = "btnDel_Date2_Maly";
            this.btnDel_Date2_Maly.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date2_Maly.TabIndex = 1187;
            this.btnDel_Date2_Maly.UseVisualStyleBackColor = true;
            this.btnDel_Date2_Maly.Click += new System.EventHandler(this.btnDel_Date2_Maly_Click);
            //
            // btnSet_Date1_Maly
            //
            this.btnSet_Date1_Maly.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date1_Maly.Image")));
            this.btnSet_Date1_Maly.Location = new System.Drawing.Point(559, 28);
            this.btnSet_Date1_Maly.Name = "btnSet_Date1_Maly";
            this.btnSet_Date1_Maly.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date1_Maly.TabIndex = 1186;
            this.btnSet_Date1_Maly.UseVisualStyleBackColor = true;
            this.btnSet_Date1_Maly.Click += new System.EventHandler(this.btnSet_Date1_Maly_Click);
            //
            // btnDel_Date1_Maly
            //
            this.btnDel_Date1_Maly.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date1_Maly.Image")));
            this.btnDel_Date1_Maly.Location = new System.Drawing.Point(583, 28);
            this.btnDel_Date1_Maly.Name = "btnDel_Date1_Maly";
            this.btnDel_Date1_Maly.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date1_Maly.TabIndex = 1185;
            this.btnDel_Date1_Maly.UseVisualStyleBackColor = true;
            this.btnDel_Date1_Maly.Click += new System.EventHandler(this.btnDel_Date1_Maly_Click);
            //
            // groupPanel4
            //
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.txtJam_Porsant_Bargasht_Forosh);
            this.groupPanel4.Controls.Add(this.label7);
            this.groupPanel4.Controls.Add(this.txtJam_Mablagh_Bargasht_Forosh);
            this.groupPanel4.Controls.Add(this.label8);
            this.groupPanel4.Location = new System.Drawing.Point(64, 361);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(908, 80);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 618;
            this.groupPanel4.Text = "فاکتور برگشت از فروش";
            //
            // txtJam_Porsant_Bargasht_Forosh
            //
            this.txtJam_Porsant_Bargasht_Forosh.Location = new System.Drawing.Point(277, 17);
            this.txtJam_Porsant_Bargasht_Forosh.MaxLength = 150;
            this.txtJam_Porsant_Bargasht_Forosh.Name = "txtJam_Porsant_Bargasht_Forosh";
            this.txtJam_Porsant_Bargasht_Forosh.ReadOnly = true;
            this.txtJam_Porsant_Bargasht_Forosh.Size = new System.Drawing.Size(149, 22);
            this.txtJam_Porsant_Bargasht_Forosh.TabIndex = 606;
            this.txtJam_Porsant_Bargasht_Forosh.TextChanged += new System.EventHandler(this.txtJam_Porsant_Bargasht_Forosh_TextChanged);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(428, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 14);
            this.label7.TabIndex = 607;
            this.label7.Text = "جمع پورسانت :";
            //
            // txtJam_Mablagh_Bargasht_Forosh
            //
            this.txtJam_Mablagh_Bargasht_Forosh.Location = new System.Drawing.Point(541, 17);
            this.txtJam_Mablagh_Bargasht_Forosh.MaxLength = 150;
            this.txtJam_Mablagh_Bargasht_Forosh.Name = "txtJam_Mablagh_Bargasht_Forosh";
            this.txtJam_Mablagh_Bargasht_Forosh.ReadOnly = true;
            this.txtJam_Mablagh_Bargasht_Forosh.Size = new System.Drawing.Size(160, 22);
            this.txtJam_Mablagh_Bargasht_Forosh.TabIndex = 604;
            this.txtJam_Mablagh_Bargasht_Forosh.TextChanged += new System.EventHandler(this.txtJam_Mablagh_Bargasht_Forosh_TextChanged);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(703, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(203, 14);
            this.label8.TabIndex = 605;
            this.label8.Text = "جمع مبلغ فاکتورهای برگشت از فروش :";
            //
            // groupPanel1
            //
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtJam_Padash_Forosh);
            this.groupPanel1.Controls.Add(this.label12);
            this.groupPanel1.Controls.Add(this.txtJam_Porsant_Forosh);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.txtJam_Mablagh_Forosh);
            this.groupPanel1.Controls.Add(this.label14);
            this.groupPanel1.Location = new System.Drawing.Point(64, 227);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(908, 80);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 617;
            this.groupPanel1.Text = "فاکتور فروش";
            //
            // txtJam_Padash_Forosh
            //
            this.txtJam_Padash_Forosh.Location = new System.Drawing.Point(22, 17);
            this.txtJam_Padash_Forosh.MaxLength = 150;
            this.txtJam_Padash_Forosh.Name = "txtJam_Padash_Forosh";
            this.txtJam_Padash_Forosh.ReadOnly = true;
            this.txtJam_Padash_Forosh.Size = new System.Drawing.Size(149, 22);
            this.txtJam_Padash_Forosh.TabIndex = 608;
            this.txtJam_Padash_Forosh.TextChanged += new System.EventHandler(this.txtJam_Padash_Forosh_TextChanged);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(173, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 14);
            this.label12.TabIndex = 609;
            this.label12.Text = "جمع پاداش :";
            //
            // txtJam_Porsant_Forosh
            //
            this.txtJam_Porsant_Forosh.Location = new System.Drawing.Point(277, 17);
            this.txtJam_Porsant_Forosh.MaxLength = 150;
            this.txtJam_Porsant_Forosh.Name = "txtJam_Porsant_Forosh";
            this.txtJam_Porsant_Forosh.ReadOnly = true;
            this.txtJam_Porsant_Forosh.Size = new System.Drawing.Size(149, 22);
            this.txtJam_Porsant_Forosh.TabIndex = 606;
            this.txtJam_Porsant_Forosh.TextChanged += new System.EventHandler(this.txtJam_Porsant_Forosh_TextChanged);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(428, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 14);
            this.label13.TabIndex = 607;
            this.label13.Text = "جمع پورسانت :";
            //
            // txtJam_Mablagh_Forosh
            //
            this.txtJam_Mablagh_Forosh.Location = new System.Drawing.Point(541, 17);
            this.txtJam_Mablagh_Forosh.MaxLength = 150;
            this.txtJam_Mablagh_Forosh.Name = "txtJam_Mablagh_Forosh";
            this.txtJam_Mablagh_Forosh.ReadOnly = true;
            this.txtJam_Mablagh_Forosh.Size = new System.Drawing.Size(160, 22);
            this.txtJam_Mablagh_Forosh.TabIndex = 604;
            this.txtJam_Mablagh_Forosh.TextChanged += new System.EventHandler(this.txtJam_Mablagh_Forosh_TextChanged);
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(703, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 14);
            this.label14.TabIndex = 605;
            this.label14.Text = "جمع مبلغ فاکتورهای فروش :";
            //
            // groupPanel2
            //
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtJam_Padash_Pish_Forosh);
            this.groupPanel2.Controls.Add(this.label5);
            this.groupPanel2.Controls.Add(this.txtJam_Porsant_Pish_Forosh);
            this.groupPanel2.Controls.Add(this.label4);
            this.groupPanel2.Controls.Add(this.txtJam_Mablagh_Pish_Forosh);
            this.groupPanel2.Controls.Add(this.label36);
            this.groupPanel2.Location = new System.Drawing.Point(64, 94);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(908, 80);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 616;
            this.groupPanel2.Text = "پیش فاکتور فروش";
            //
            // txtJam_Padash_Pish_Forosh
            //
            this.txtJam_Padash_Pish_Forosh.Location = new System.Drawing.Point(22, 17);
            this.txtJam_Padash_Pish_Forosh.MaxLength = 150;
            this.txtJam_Padash_Pish_Forosh.Name = "txtJam_Padash_Pish_Forosh";
            this.txtJam_Padash_Pish_Forosh.ReadOnly = true;
            this.txtJam_Padash_Pish_Forosh.Size = new System.Drawing.Size(149, 22);
            this.txtJam_Padash_Pish_Forosh.TabIndex = 608;
            this.txtJam_Padash_Pish_Forosh.TextChanged += new System.EventHandler(this.txtJam_Padash_Pish_Forosh_TextChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
            this.label5.TabIndex = 609;
            this.label5.Text = "جمع پاداش :";
            //
            // txtJam_Porsant_Pish_Forosh
            //
            this.txtJam_Porsant_Pish_Forosh.Location = new System.Drawing.Point(277, 17);
            this.txtJam_Porsant_Pish_Forosh.MaxLength = 150;
            this.txtJam_Porsant_Pish_Forosh.Name = "txtJam_Porsant_Pish_Forosh";
            this.txtJam_Porsant_Pish_Forosh.ReadOnly = true;
            this.txtJam_Porsant_Pish_Forosh.Size = new System.Drawing.Size(149, 22);
            this.txtJam_Porsant_Pish_Forosh.TabIndex = 606;
            this.txtJam_Porsant_Pish_Forosh.TextChanged += new System.EventHandler(this.txtJam_Porsant_Pish_Forosh_TextChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(428, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 14);
            this.label4.TabIndex = 607;
            this.label4.Text = "جمع پورسانت :";
            //
            // txtJam_Mablagh_Pish_Forosh
            //
            this.txtJam_Mablagh_Pish_Forosh.Location = new System.Drawing.Point(541, 17);
            this.txtJam_Mablagh_Pish_Forosh.MaxLength = 150;
            this.txtJam_Mablagh_Pish_Forosh.Name = "txtJam_Mablagh_Pish_Forosh";
            this.txtJam_Mablagh_Pish_Forosh.ReadOnly = true;
            this.txtJam_Mablagh_Pish_Forosh.Size = new System.Drawing.Size(160, 22);
            this.txtJam_Mablagh_Pish_Forosh.TabIndex = 604;
            this.txtJam_Mablagh_Pish_Forosh.TextChanged += new System.EventHandler(this.txtJam_Mablagh_Pish_Forosh_TextChanged);
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(703, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(177, 14);
            this.label36.TabIndex = 605;
            this.label36.Text = "جمع مبلغ پیش فاکتورهای فروش :";
            //
            // btnRefresh
            //
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(344, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 29);
            this.btnRefresh.TabIndex = 599;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            //
            // txtDate2_Maly
            //
            this.txtDate2_Maly.ForeColor = System.Drawing.Color.Black;
            this.txtDate2_Maly.Location = new System.Drawing.Point(438, 29);
            this.txtDate2_Maly.Mask = "####/##/##";
            this.txtDate2_Maly.Name = "txtDate2_Maly";
            this.txtDate2_Maly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2_Maly.Size = new System.Drawing.Size(75, 22);
            this.txtDate2_Maly.TabIndex = 385;
            this.txtDate2_Maly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate2_Maly_KeyDown);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(518, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 384;
            this.label1.Text = "تا :";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(688, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 14);
            this.label3.TabIndex = 383;
            this.label3.Text = " نمایش پورسانت از تاریخ :";
            //
            // txtDate1_Maly
            //
            this.txtDate1_Maly.ForeColor = System.Drawing.Color.Black;
            this.txtDate1_Maly.Location = new System.Drawing.Point(608, 29);
            this.txtDate1_Maly.Mask = "####/##/##";
            this.txtDate1_Maly.Name = "txtDate1_Maly";
            this.txtDate1_Maly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1_Maly.Size = new System.Drawing.Size(75, 22);
            this.txtDate1_Maly.TabIndex = 381;
            this.txtDate1_Maly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate1_Maly_KeyDown);
            //
            // tabPage9
            //
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage9.Controls.Add(this.dgPShode);
            this.tabPage9.Controls.Add(this.groupPanel3);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1026, 510);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = " چک های دریافتنی پاس شده ";
            //
            // dgPShode
            //
            this.dgPShode.AllowUserToAddRows = false;
            this.dgPShode.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPShode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPShode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPShode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgPShode,
            this.Name_TarafHesab_dgPShode,
            this.PN_dgPShode,
            this.Shomare_Chek_dgPShode,
            this.Mablagh_Chek_dgPShode,
            this.Dt_D_dgPShode,
            this.Dt_S_dgPShode,
            this.N_F_dgPShode,
            this.ID_tbl_DA_dgPShode,
            this.Name_BankBanch_dgPShode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPShode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPShode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgPShode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPShode.Location = new System.Drawing.Point(3, 128);
            this.dgPShode.MultiSelect = false;
            this.dgPShode.Name = "dgPShode";
            this.dgPShode.ReadOnly = true;
            this.dgPShode.RowHeadersVisible = false;
            this.dgPShode.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPShode.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgPShode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPShode.Size = new System.Drawing.Size(1020, 379);
            this.dgPShode.TabIndex = 445;
            this.dgPShode.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPShode_CellFormatting);
            //
            // clmRadif_dgPShode
            //
            this.clmRadif_dgPShode.DataPropertyName = "clmRadif_dgPShode";
            this.clmRadif_dgPShode.HeaderText = "ردیف";
            this.clmRadif_dgPShode.Name = "clmRadif_dgPShode";
            this.clmRadif_dgPShode.ReadOnly = true;
            this.clmRadif_dgPShode.Width = 45;
            //
            // Name_TarafHesab_dgPShode
            //
            this.Name_TarafHesab_dgPShode.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgPShode.HeaderText = "طرفحساب";
            this.Name_TarafHesab_dgPShode.Name = "Name_TarafHesab_dgPShode";
            this.Name_TarafHesab_dgPShode.ReadOnly = true;
            this.Name_TarafHesab_dgPShode.Width = 155;
            //
            // PN_dgPShode
            //
            this.PN_dgPShode.DataPropertyName = "PN";
            this.PN_dgPShode.HeaderText = "پشت نمره";
            this.PN_dgPShode.Name = "PN_dgPShode";
            this.PN_dgPShode.ReadOnly = true;
            this.PN_dgPShode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PN_dgPShode.Width = 90;
            //
            // Shomare_Chek_dgPShode
            //
            this.Shomare_Chek_dgPShode.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek_dgPShode.HeaderText = "شماره چک";
            this.Shomare_Chek_dgPShode.Name = "Shomare_Chek_dgPShode";
            this.Shomare_Chek_dgPShode.ReadOnly = true;
            //
            // Mablagh_Chek_dgPShode
            //
            this.Mablagh_Chek_dgPShode.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek_dgPShode.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgPShode.MaxInputLength = 200;
            this.Mablagh_Chek_dgPShode.Name = "Mablagh_Chek_dgPShode";
            this.Mablagh_Chek_dgPShode.ReadOnly = true;
            this.Mablagh_Chek_dgPShode.Width = 120;
            //
            // Dt_D_dgPShode
            //
            this.Dt_D_dgPShode.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_dgPShode.HeaderText = "تاریخ دریافت";
            this.Dt_D_dgPShode.Name = "Dt_D_dgPShode";
            this.Dt_D_dgPShode.ReadOnly = true;
            this.Dt_D_dgPShode.Width = 85;
            //
            // Dt_S_dgPShode
            //
            this.Dt_S_dgPShode.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_dgPShode.HeaderText = "تاریخ سررسید";
            this.Dt_S_dgPShode.Name = "Dt_S_dgPShode";
            this.Dt_S_dgPShode.ReadOnly = true;
            this.Dt_S_dgPShode.Width = 85;
            //
            // N_F_dgPShode
            //
            this.N_F_dgPShode.DataPropertyName = "N_F";
            this.N_F_dgPShode.HeaderText = "شماره فاکتور";
            this.N_F_dgPShode.Name = "N_F_dgPShode";
            this.N_F_dgPShode.ReadOnly = true;
            //
            // ID_tbl_DA_dgPShode
            //
            this.ID_tbl_DA_dgPShode.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA_dgPShode.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgPShode.Name = "ID_tbl_DA_dgPShode";
            this.ID_tbl_DA_dgPShode.ReadOnly = true;
            //
            // Name_BankBanch_dgPShode
            //
            this.Name_BankBanch_dgPShode.DataPropertyName = "Name_BankBanch";
            this.Name_BankBanch_dgPShode.HeaderText = "بانک - شعبه";
            this.Name_BankBanch_dgPShode.Name = "Name_BankBanch_dgPShode";
            this.Name_BankBanch_dgPShode.ReadOnly = true;
            this.Name_BankBanch_dgPShode.Width = 140;
            //
            // groupPanel3
            //
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.label11);
            this.groupPanel3.Controls.Add(this.cmbUser_PShode);
            this.groupPanel3.Controls.Add(this.chkUser_PShode);
            this.groupPanel3.Controls.Add(this.txt2_PShode);
            this.groupPanel3.Controls.Add(this.lbl2_Search_PShode);
            this.groupPanel3.Controls.Add(this.cmbSearch_PShode);
            this.groupPanel3.Controls.Add(this.txt1_PShode);
            this.groupPanel3.Controls.Add(this.btnRefresh_PShode);
            this.groupPanel3.Controls.Add(this.btnPrint_List_PShode);
            this.groupPanel3.Controls.Add(this.btnExport_Excel_PShode);
            this.groupPanel3.Location = new System.Drawing.Point(9, 13);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(999, 100);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 442;
            this.groupPanel3.Text = "جستجو";
            //
            // label11
            //
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(1, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(283, 1);
            this.label11.TabIndex = 561;
            //
            // cmbUser_PShode
            //
            this.cmbUser_PShode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser_PShode.Enabled = false;
            this.cmbUser_PShode.ForeColor = System.Drawing.Color.Black;
            this.cmbUser_PShode.FormattingEnabled = true;
            this.cmbUser_PShode.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser_PShode.Location = new System.Drawing.Point(18, 2);
            this.cmbUser_PShode.Name = "cmbUser_PShode";
            this.cmbUser_PShode.Size = new System.Drawing.Size(208, 22);
            this.cmbUser_PShode.TabIndex = 560;
            this.cmbUser_PShode.SelectedIndexChanged += new System.EventHandler(this.cmbUser_PShode_SelectedIndexChanged);
            //
            // chkUser_PShode
            //
            this.chkUser_PShode.AutoSize = true;
            this.chkUser_PShode.ForeColor = System.Drawing.Color.Black;
            this.chkUser_PShode.Location = new System.Drawing.Point(227, 4);
            this.chkUser_PShode.Name = "chkUser_PShode";
            this.chkUser_PShode.Size = new System.Drawing.Size(74, 18);
            this.chkUser_PShode.TabIndex = 559;
            this.chkUser_PShode.Text = "نام کاربر :";
            this.chkUser_PShode.UseVisualStyleBackColor = true;
            this.chkUser_PShode.CheckedChanged += new System.EventHandler(this.chkUser_PShode_CheckedChanged);
            //
            // txt2_PShode
            //
            this.txt2_PShode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2_PShode.Location = new System.Drawing.Point(516, 41);
            this.txt2_PShode.MaxLength = 50;
            this.txt2_PShode.Name = "txt2_PShode";
            this.txt2_PShode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2_PShode.Size = new System.Drawing.Size(180, 22);
            this.txt2_PShode.TabIndex = 482;
            this.txt2_PShode.Visible = false;
            this.txt2_PShode.TextChanged += new System.EventHandler(this.txt2_PShode_TextChanged);
            //
            // lbl2_Search_PShode
            //
            this.lbl2_Search_PShode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search_PShode.AutoSize = true;
            this.lbl2_Search_PShode.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search_PShode.Location = new System.Drawing.Point(697, 44);
            this.lbl2_Search_PShode.Name = "lbl2_Search_PShode";
            this.lbl2_Search_PShode.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search_PShode.TabIndex = 483;
            this.lbl2_Search_PShode.Text = "تا :";
            this.lbl2_Search_PShode.Visible = false;
            //
            // cmbSearch_PShode
            //
            this.cmbSearch_PShode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch_PShode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_PShode.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_PShode.FormattingEnabled = true;
            this.cmbSearch_PShode.Items.AddRange(new object[] {
            "جستجو بر اساس طرف حساب چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس نام بانک و شعبه",
            "جستجو بر اساس شماره فاکتور",
            "جستجو بر اساس شماره رسید دریافت",
            "جستجو بر اساس مبلغ دریافت چک",
            "جستجو بر اساس تاریخ دریافت چک",
            "جستجو بر اساس تاریخ سررسید چک"});
            this.cmbSearch_PShode.Location = new System.Drawing.Point(516, 13);
            this.cmbSearch_PShode.Name = "cmbSearch_PShode";
            this.cmbSearch_PShode.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch_PShode.TabIndex = 480;
            this.cmbSearch_PShode.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_PShode_SelectedIndexChanged);
            //
            // txt1_PShode
            //
            this.txt1_PShode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt1_PShode.ForeColor = System.Drawing.Color.Black;
            this.txt1_PShode.Location = new System.Drawing.Point(728, 41);
            this.txt1_PShode.Name = "txt1_PShode";
            this.txt1_PShode.Size = new System.Drawing.Size(180, 22);
            this.txt1_PShode.TabIndex = 481;
            this.txt1_PShode.TextChanged += new System.EventHandler(this.txt1_PShode_TextChanged);
            //
            // btnRefresh_PShode
            //
            this.btnRefresh_PShode.Enabled = false;
            this.btnRefresh_PShode.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_PShode.Image")));
            this.btnRefresh_PShode.Location = new System.Drawing.Point(84, 36);
            this.btnRefresh_PShode.Name = "btnRefresh_PShode";
            this.btnRefresh_PShode.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh_PShode.TabIndex = 554;
            this.btnRefresh_PShode.UseVisualStyleBackColor = true;
            this.btnRefresh_PShode.Click += new System.EventHandler(this.btnRefresh_PShode_Click);
            //
            // btnPrint_List_PShode
            //
            this.btnPrint_List_PShode.Enabled = false;
            this.btnPrint_List_PShode.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_PShode.Image")));
            this.btnPrint_List_PShode.Location = new System.Drawing.Point(18, 36);
            this.btnPrint_List_PShode.Name = "btnPrint_List_PShode";
            this.btnPrint_List_PShode.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List_PShode.TabIndex = 552;
            this.btnPrint_List_PShode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_PShode.UseVisualStyleBackColor = true;
            this.btnPrint_List_PShode.Click += new System.EventHandler(this.btnPrint_List_PShode_Click);
            //
            // btnExport_Excel_PShode
            //
            this.btnExport_Excel_PShode.Enabled = false;
            this.btnExport_Excel_PShode.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_PShode.Image")));
            this.btnExport_Excel_PShode.Location = new System.Drawing.Point(51, 36);
            this.btnExport_Excel_PShode.Name = "btnExport_Excel_PShode";
            this.btnExport_Excel_PShode.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel_PShode.TabIndex = 553;
            this.btnExport_Excel_PShode.UseVisualStyleBackColor = true;
            this.btnExport_Excel_PShode.Click += new System.EventHandler(this.btnExport_Excel_PShode_Click);
            //
            // tabPage1
            //
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage1.Controls.Add(this.groupPanel5);
            this.tabPage1.Controls.Add(this.dgPNashode);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1026, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " چک های دریافتنی پاس نشده ";
            //
            // groupPanel5
            //
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.label9);
            this.groupPanel5.Controls.Add(this.cmbUser_PNashode);
            this.groupPanel5.Controls.Add(this.chkUser_PNashode);
            this.groupPanel5.Controls.Add(this.txt2_PNashode);
            this.groupPanel5.Controls.Add(this.lbl2_Search_PNashode);
            this.groupPanel5.Controls.Add(this.cmbSearch_PNashode);
            this.groupPanel5.Controls.Add(this.txt1_PNashode);
            this.groupPanel5.Controls.Add(this.btnRefresh_PNashode);
            this.groupPanel5.Controls.Add(this.btnPrint_List_PNashode);
            this.groupPanel5.Controls.Add(this.btnExport_Excel_PNashode);
            this.groupPanel5.Location = new System.Drawing.Point(8, 13);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(999, 100);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 441;
            this.groupPanel5.Text = "جستجو";
            //
            // label9
            //
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(1, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(283, 1);
            this.label9.TabIndex = 561;
            //
            // cmbUser_PNashode
            //
            this.cmbUser_PNashode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser_PNashode.Enabled = false;
            this.cmbUser_PNashode.ForeColor = System.Drawing.Color.Black;
            this.cmbUser_PNashode.FormattingEnabled = true;
            this.cmbUser_PNashode.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser_PNashode.Location = new System.Drawing.Point(18, 2);
            this.cmbUser_PNashode.Name = "cmbUser_PNashode";
            this.cmbUser_PNashode.Size = new System.Drawing.Size(208, 22);
            this.cmbUser_PNashode.TabIndex = 560;
            this.cmbUser_PNashode.SelectedIndexChanged += new System.EventHandler(this.cmbUser_PNashode_SelectedIndexChanged);
            //
            // chkUser_PNashode
            //
            this.chkUser_PNashode.AutoSize = true;
            this.chkUser_PNashode.ForeColor = System.Drawing.Color.Black;
            this.chkUser_PNashode.Location = new System.Drawing.Point(227, 4);
            this.chkUser_PNashode.Name = "chkUser_PNashode";
            this.chkUser_PNashode.Size = new System.Drawing.Size(74, 18);
            this.chkUser_PNashode.TabIndex = 559;
            this.chkUser_PNashode.Text = "نام کاربر :";
            this.chkUser_PNashode.UseVisualStyleBackColor = true;
            this.chkUser_PNashode.CheckedChanged += new System.EventHandler(this.chkUser_PNashode_CheckedChanged);
            //
            // txt2_PNashode
            //
            this.txt2_PNashode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2_PNashode.Location = new System.Drawing.Point(517, 41);
            this.txt2_PNashode.MaxLength = 50;
            this.txt2_PNashode.Name = "txt2_PNashode";
            this.txt2_PNashode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2_PNashode.Size = new System.Drawing.Size(180, 22);
            this.txt2_PNashode.TabIndex = 482;
            this.txt2_PNashode.Visible = false;
            this.txt2_PNashode.TextChanged += new System.EventHandler(this.txt2_PNashode_TextChanged);
            //
            // lbl2_Search_PNashode
            //
            this.lbl2_Search_PNashode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search_PNashode.AutoSize = true;
            this.lbl2_Search_PNashode.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search_PNashode.Location = new System.Drawing.Point(698, 44);
            this.lbl2_Search_PNashode.Name = "lbl2_Search_PNashode";
            this.lbl2_Search_PNashode.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search_PNashode.TabIndex = 483;
            this.lbl2_Search_PNashode.Text = "تا :";
            this.lbl2_Search_PNashode.Visible = false;
            //
            // cmbSearch_PNashode
            //
            this.cmbSearch_PNashode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch_PNashode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_PNashode.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_PNashode.FormattingEnabled = true;
            this.cmbSearch_PNashode.Items.AddRange(new object[] {
            "جستجو بر اساس طرف حساب چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس نام بانک و شعبه",
            "جستجو بر اساس شماره فاکتور",
            "جستجو بر اساس شماره رسید دریافت",
            "جستجو بر اساس مبلغ دریافت چک",
            "جستجو بر اساس تاریخ دریافت چک",
            "جستجو بر اساس تاریخ سررسید چک"});
            this.cmbSearch_PNashode.Location = new System.Drawing.Point(517, 13);
            this.cmbSearch_PNashode.Name = "cmbSearch_PNashode";
            this.cmbSearch_PNashode.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch_PNashode.TabIndex = 480;
            this.cmbSearch_PNashode.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_PNashode_SelectedIndexChanged);
            //
            // txt1_PNashode
            //
            this.txt1_PNashode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt1_PNashode.ForeColor = System.Drawing.Color.Black;
            this.txt1_PNashode.Location = new System.Drawing.Point(729, 41);
            this.txt1_PNashode.Name = "txt1_PNashode";
            this.txt1_PNashode.Size = new System.Drawing.Size(180, 22);
            this.txt1_PNashode.TabIndex = 481;
            this.txt1_PNashode.TextChanged += new System.EventHandler(this.txt1_PNashode_TextChanged);
            //
            // btnRefresh_PNashode
            //
            this.btnRefresh_PNashode.Enabled = false;
            this.btnRefresh_PNashode.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_PNashode.Image")));
            this.btnRefresh_PNashode.Location = new System.Drawing.Point(84, 36);
            this.btnRefresh_PNashode.Name = "btnRefresh_PNashode";
            this.btnRefresh_PNashode.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh_PNashode.TabIndex = 554;
            this.btnRefresh_PNashode.UseVisualStyleBackColor = true;
            this.btnRefresh_PNashode.Click += new System.EventHandler(this.btnRefresh_PNashode_Click);
            //
            // btnPrint_List_PNashode
            //
            this.btnPrint_List_PNashode.Enabled = false;
            this.btnPrint_List_PNashode.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_PNashode.Image")));
            this.btnPrint_List_PNashode.Location = new System.Drawing.Point(18, 36);
            this.btnPrint_List_PNashode.Name = "btnPrint_List_PNashode";
            this.btnPrint_List_PNashode.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List_PNashode.TabIndex = 552;
            this.btnPrint_List_PNashode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_PNashode.UseVisualStyleBackColor = true;
            this.btnPrint_List_PNashode.Click += new System.EventHandler(this.btnPrint_List_PNashode_Click);
            //
            // btnExport_Excel_PNashode
            //
            this.btnExport_Excel_PNashode.Enabled = false;
            this.btnExport_Excel_PNashode.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_PNashode.Image")));
            this.btnExport_Excel_PNashode.Location = new System.Drawing.Point(51, 36);
            this.btnExport_Excel_PNashode.Name = "btnExport_Excel_PNashode";
            this.btnExport_Excel_PNashode.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel_PNashode.TabIndex = 553;
            this.btnExport_Excel_PNashode.UseVisualStyleBackColor = true;
            this.btnExport_Excel_PNashode.Click += new System.EventHandler(this.btnExport_Excel_PNashode_Click);
            //
            // dgPNashode
            //
            this.dgPNashode.AllowUserToAddRows = false;
            this.dgPNashode.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPNashode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgPNashode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPNashode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgPNashode,
            this.Name_TarafHesab_dgPNashode,
            this.PN_dgPNashode,
            this.Shomare_Chek_dgPNashode,
            this.Mablagh_Chek_dgPNashode,
            this.Dt_D_dgPNashode,
            this.Dt_S_dgPNashode,
            this.N_F_dgPNashode,
            this.ID_tbl_DA_dgPNashode,
            this.Name_BankBanch_dgPNashode});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPNashode.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgPNashode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgPNashode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPNashode.Location = new System.Drawing.Point(3, 128);
            this.dgPNashode.MultiSelect = false;
            this.dgPNashode.Name = "dgPNashode";
            this.dgPNashode.ReadOnly = true;
            this.dgPNashode.RowHeadersVisible = false;
            this.dgPNashode.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPNashode.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgPNashode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPNashode.Size = new System.Drawing.Size(1020, 379);
            this.dgPNashode.TabIndex = 440;
            this.dgPNashode.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPNashode_CellFormatting);
            //
            // clmRadif_dgPNashode
            //
            this.clmRadif_dgPNashode.DataPropertyName = "clmRadif_dgPNashode";
            this.clmRadif_dgPNashode.HeaderText = "ردیف";
            this.clmRadif_dgPNashode.Name = "clmRadif_dgPNashode";
            this.clmRadif_dgPNashode.ReadOnly = true;
            this.clmRadif_dgPNashode.Width = 45;
            //
            // Name_TarafHesab_dgPNashode
            //
            this.Name_TarafHesab_dgPNashode.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgPNashode.HeaderText = "طرفحساب";
            this.Name_TarafHesab_dgPNashode.Name = "Name_TarafHesab_dgPNashode";
            this.Name_TarafHesab_dgPNashode.ReadOnly = true;
            this.Name_TarafHesab_dgPNashode.Width = 155;
            //
            // PN_dgPNashode
            //
            this.PN_dgPNashode.DataPropertyName = "PN";
            this.PN_dgPNashode.HeaderText = "پشت نمره";
            this.PN_dgPNashode.Name = "PN_dgPNashode";
            this.PN_dgPNashode.ReadOnly = true;
            this.PN_dgPNashode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PN_dgPNashode.Width = 90;
            //
            // Shomare_Chek_dgPNashode
            //
            this.Shomare_Chek_dgPNashode.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek_dgPNashode.HeaderText = "شماره چک";
            this.Shomare_Chek_dgPNashode.Name = "Shomare_Chek_dgPNashode";
            this.Shomare_Chek_dgPNashode.ReadOnly = true;
            //
            // Mablagh_Chek_dgPNashode
            //
            this.Mablagh_Chek_dgPNashode.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek_dgPNashode.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgPNashode.MaxInputLength = 200;
            this.Mablagh_Chek_dgPNashode.Name = "Mablagh_Chek_dgPNashode";
            this.Mablagh_Chek_dgPNashode.ReadOnly = true;
            this.Mablagh_Chek_dgPNashode.Width = 120;
            //
            // Dt_D_dgPNashode
            //
            this.Dt_D_dgPNashode.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_dgPNashode.HeaderText = "تاریخ دریافت";
            this.Dt_D_dgPNashode.Name = "Dt_D_dgPNashode";
            this.Dt_D_dgPNashode.ReadOnly = true;
            this.Dt_D_dgPNashode.Width = 85;
            //
            // Dt_S_dgPNashode
            //
            this.Dt_S_dgPNashode.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_dgPNashode.HeaderText = "تاریخ سررسید";
            this.Dt_S_dgPNashode.Name = "Dt_S_dgPNashode";
            this.Dt_S_dgPNashode.ReadOnly = true;
            this.Dt_S_dgPNashode.Width = 85;
            //
            // N_F_dgPNashode
            //
            this.N_F_dgPNashode.DataPropertyName = "N_F";
            this.N_F_dgPNashode.HeaderText = "شماره فاکتور";
            this.N_F_dgPNashode.Name = "N_F_dgPNashode";
            this.N_F_dgPNashode.ReadOnly = true;
            //
            // ID_tbl_DA_dgPNashode
            //
            this.ID_tbl_DA_dgPNashode.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA_dgPNashode.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgPNashode.Name = "ID_tbl_DA_dgPNashode";
            this.ID_tbl_DA_dgPNashode.ReadOnly = true;
            //
            // Name_BankBanch_dgPNashode
            //
            this.Name_BankBanch_dgPNashode.DataPropertyName = "Name_BankBanch";
            this.Name_BankBanch_dgPNashode.HeaderText = "بانک - شعبه";
            this.Name_BankBanch_dgPNashode.Name = "Name_BankBanch_dgPNashode";
            this.Name_BankBanch_dgPNashode.ReadOnly = true;
            this.Name_BankBanch_dgPNashode.Width = 140;
            //
            // tabPage2
            //
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage2.Controls.Add(this.dgBargashty);
            this.tabPage2.Controls.Add(this.groupPanel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1026, 510);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " چک های دریافتنی برگشتی ";
            //
            // dgBargashty
            //
            this.dgBargashty.AllowUserToAddRows = false;
            this.dgBargashty.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBargashty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgBargashty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBargashty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgBargashty,
            this.Name_TarafHesab_dgBargashty,
            this.PN_dgBargashty,
            this.Shomare_Chek_dgBargashty,
            this.Mablagh_Chek_dgBargashty,
            this.Dt_D_dgBargashty,
            this.Dt_S_dgBargashty,
            this.N_F_dgBargashty,
            this.ID_tbl_DA_dgBargashty,
            this.Name_BankBanch_dgBargashty});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBargashty.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgBargashty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgBargashty.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBargashty.Location = new System.Drawing.Point(3, 128);
            this.dgBargashty.MultiSelect = false;
            this.dgBargashty.Name = "dgBargashty";
            this.dgBargashty.ReadOnly = true;
            this.dgBargashty.RowHeadersVisible = false;
            this.dgBargashty.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBargashty.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgBargashty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBargashty.Size = new System.Drawing.Size(1020, 379);
            this.dgBargashty.TabIndex = 444;
            this.dgBargashty.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBargashty_CellFormatting);
            //
            // clmRadif_dgBargashty
            //
            this.clmRadif_dgBargashty.DataPropertyName = "clmRadif_dgBargashty";
            this.clmRadif_dgBargashty.HeaderText = "ردیف";
            this.clmRadif_dgBargashty.Name = "clmRadif_dgBargashty";
            this.clmRadif_dgBargashty.ReadOnly = true;
            this.clmRadif_dgBargashty.Width = 45;
            //
            // Name_TarafHesab_dgBargashty
            //
            this.Name_TarafHesab_dgBargashty.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgBargashty.HeaderText = "طرفحساب";
            this.Name_TarafHesab_dgBargashty.Name = "Name_TarafHesab_dgBargashty";
            this.Name_TarafHesab_dgBargashty.ReadOnly = true;
            this.Name_TarafHesab_dgBargashty.Width = 155;
            //
            // PN_dgBargashty
            //
            this.PN_dgBargashty.DataPropertyName = "PN";
            this.PN_dgBargashty.HeaderText = "پشت نمره";
            this.PN_dgBargashty.Name = "PN_dgBargashty";
            this.PN_dgBargashty.ReadOnly = true;
            this.PN_dgBargashty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PN_dgBargashty.Width = 90;
            //
            // Shomare_Chek_dgBargashty
            //
            this.Shomare_Chek_dgBargashty.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek_dgBargashty.HeaderText = "شماره چک";
            this.Shomare_Chek_dgBargashty.Name = "Shomare_Chek_dgBargashty";
            this.Shomare_Chek_dgBargashty.ReadOnly = true;
            //
            // Mablagh_Chek_dgBargashty
            //
            this.Mablagh_Chek_dgBargashty.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek_dgBargashty.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgBargashty.MaxInputLength = 200;
            this.Mablagh_Chek_dgBargashty.Name = "Mablagh_Chek_dgBargashty";
            this.Mablagh_Chek_dgBargashty.ReadOnly = true;
            this.Mablagh_Chek_dgBargashty.Width = 120;
            //
            // Dt_D_dgBargashty
            //
            this.Dt_D_dgBargashty.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_dgBargashty.HeaderText = "تاریخ دریافت";
            this.Dt_D_dgBargashty.Name = "Dt_D_dgBargashty";
            this.Dt_D_dgBargashty.ReadOnly = true;
            this.Dt_D_dgBargashty.Width = 85;
            //
            // Dt_S_dgBargashty
            //
            this.Dt_S_dgBargashty.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_dgBargashty.HeaderText = "تاریخ سررسید";
            this.Dt_S_dgBargashty.Name = "Dt_S_dgBargashty";
            this.Dt_S_dgBargashty.ReadOnly = true;
            this.Dt_S_dgBargashty.Width = 85;
            //
            // N_F_dgBargashty
            //
            this.N_F_dgBargashty.DataPropertyName = "N_F";
            this.N_F_dgBargashty.HeaderText = "شماره فاکتور";
            this.N_F_dgBargashty.Name = "N_F_dgBargashty";
            this.N_F_dgBargashty.ReadOnly = true;
            //
            // ID_tbl_DA_dgBargashty
            //
            this.ID_tbl_DA_dgBargashty.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA_dgBargashty.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgBargashty.Name = "ID_tbl_DA_dgBargashty";
            this.ID_tbl_DA_dgBargashty.ReadOnly = true;
            //
            // Name_BankBanch_dgBargashty
            //
            this.Name_BankBanch_dgBargashty.DataPropertyName = "Name_BankBanch";
            this.Name_BankBanch_dgBargashty.HeaderText = "بانک - شعبه";
            this.Name_BankBanch_dgBargashty.Name = "Name_BankBanch_dgBargashty";
            this.Name_BankBanch_dgBargashty.ReadOnly = true;
            this.Name_BankBanch_dgBargashty.Width = 140;
            //
            // groupPanel6
            //
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.label17);
            this.groupPanel6.Controls.Add(this.cmbUser_Bargashty);
            this.groupPanel6.Controls.Add(this.chkUser_Bargashty);
            this.groupPanel6.Controls.Add(this.txt2_Bargashty);
            this.groupPanel6.Controls.Add(this.lbl2_Search_Bargashty);
            this.groupPanel6.Controls.Add(this.cmbSearch_Bargashty);
            this.groupPanel6.Controls.Add(this.txt1_Bargashty);
            this.groupPanel6.Controls.Add(this.btnRefresh_Bargashty);
            this.groupPanel6.Controls.Add(this.btnPrint_List_Bargashty);
            this.groupPanel6.Controls.Add(this.btnExport_Excel_Bargashty);
            this.groupPanel6.Location = new System.Drawing.Point(8, 13);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(999, 100);
            this.groupPanel6.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel6.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 443;
            this.groupPanel6.Text = "جستجو";
            //
            // label17
            //
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(1, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(283, 1);
            this.label17.TabIndex = 561;
            //
            // cmbUser_Bargashty
            //
            this.cmbUser_Bargashty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser_Bargashty.Enabled = false;
            this.cmbUser_Bargashty.ForeColor = System.Drawing.Color.Black;
            this.cmbUser_Bargashty.FormattingEnabled = true;
            this.cmbUser_Bargashty.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser_Bargashty.Location = new System.Drawing.Point(18, 2);
            this.cmbUser_Bargashty.Name = "cmbUser_Bargashty";
            this.cmbUser_Bargashty.Size = new System.Drawing.Size(208, 22);
            this.cmbUser_Bargashty.TabIndex = 560;
            this.cmbUser_Bargashty.SelectedIndexChanged += new System.EventHandler(this.cmbUser_Bargashty_SelectedIndexChanged);
            //
            // chkUser_Bargashty
            //
            this.chkUser_Bargashty.AutoSize = true;
            this.chkUser_Bargashty.ForeColor = System.Drawing.Color.Black;
            this.chkUser_Bargashty.Location = new System.Drawing.Point(227, 4);
            this.chkUser_Bargashty.Name = "chkUser_Bargashty";
            this.chkUser_Bargashty.Size = new System.Drawing.Size(74, 18);
            this.chkUser_Bargashty.TabIndex = 559;
            this.chkUser_Bargashty.Text = "نام کاربر :";
            this.chkUser_Bargashty.UseVisualStyleBackColor = true;
            this.chkUser_Bargashty.CheckedChanged += new System.EventHandler(this.chkUser_Bargashty_CheckedChanged);
            //
            // txt2_Bargashty
            //
            this.txt2_Bargashty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2_Bargashty.Location = new System.Drawing.Point(517, 41);
            this.txt2_Bargashty.MaxLength = 50;
            this.txt2_Bargashty.Name = "txt2_Bargashty";
            this.txt2_Bargashty.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2_Bargashty.Size = new System.Drawing.Size(180, 22);
            this.txt2_Bargashty.TabIndex = 482;
            this.txt2_Bargashty.Visible = false;
            this.txt2_Bargashty.TextChanged += new System.EventHandler(this.txt2_Bargashty_TextChanged);
            //
            // lbl2_Search_Bargashty
            //
            this.lbl2_Search_Bargashty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search_Bargashty.AutoSize = true;
            this.lbl2_Search_Bargashty.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search_Bargashty.Location = new System.Drawing.Point(698, 44);
            this.lbl2_Search_Bargashty.Name = "lbl2_Search_Bargashty";
            this.lbl2_Search_Bargashty.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search_Bargashty.TabIndex = 483;
            this.lbl2_Search_Bargashty.Text = "تا :";
            this.lbl2_Search_Bargashty.Visible = false;
            //
            // cmbSearch_Bargashty
            //
            this.cmbSearch_Bargashty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch_Bargashty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Bargashty.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Bargashty.FormattingEnabled = true;
            this.cmbSearch_Bargashty.Items.AddRange(new object[] {
            "جستجو بر اساس طرف حساب چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس نام بانک و شعبه",
            "جستجو بر اساس شماره فاکتور",
            "جستجو بر اساس شماره رسید دریافت",
            "جستجو بر اساس مبلغ دریافت چک",
            "جستجو بر اساس تاریخ دریافت چک",
            "جستجو بر اساس تاریخ سررسید چک"});
            this.cmbSearch_Bargashty.Location = new System.Drawing.Point(517, 13);
            this.cmbSearch_Bargashty.Name = "cmbSearch_Bargashty";
            this.cmbSearch_Bargashty.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch_Bargashty.TabIndex = 480;
            this.cmbSearch_Bargashty.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Bargashty_SelectedIndexChanged);
            //
            // txt1_Bargashty
            //
            this.txt1_Bargashty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt1_Bargashty.ForeColor = System.Drawing.Color.Black;
            this.txt1_Bargashty.Location = new System.Drawing.Point(729, 41);
            this.txt1_Bargashty.Name = "txt1_Bargashty";
            this.txt1_Bargashty.Size = new System.Drawing.Size(180, 22);
            this.txt1_Bargashty.TabIndex = 481;
            this.txt1_Bargashty.TextChanged += new System.EventHandler(this.txt1_Bargashty_TextChanged);
            //
            // btnRefresh_Bargashty
            //
            this.btnRefresh_Bargashty.Enabled = false;
            this.btnRefresh_Bargashty.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_Bargashty.Image")));
            this.btnRefresh_Bargashty.Location = new System.Drawing.Point(84, 36);
            this.btnRefresh_Bargashty.Name = "btnRefresh_Bargashty";
            this.btnRefresh_Bargashty.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh_Bargashty.TabIndex = 554;
            this.btnRefresh_Bargashty.UseVisualStyleBackColor = true;
            this.btnRefresh_Bargashty.Click += new System.EventHandler(this.btnRefresh_Bargashty_Click);
            //
            // btnPrint_List_Bargashty
            //
            this.btnPrint_List_Bargashty.Enabled = false;
            this.btnPrint_List_Bargashty.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Bargashty.Image")));
            this.btnPrint_List_Bargashty.Location = new System.Drawing.Point(18, 36);
            this.btnPrint_List_Bargashty.Name = "btnPrint_List_Bargashty";
            this.btnPrint_List_Bargashty.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List_Bargashty.TabIndex = 552;
            this.btnPrint_List_Bargashty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Bargashty.UseVisualStyleBackColor = true;
            this.btnPrint_List_Bargashty.Click += new System.EventHandler(this.btnPrint_List_Bargashty_Click);
            //
            // btnExport_Excel_Bargashty
            //
            this.btnExport_Excel_Bargashty.Enabled = false;
            this.btnExport_Excel_Bargashty.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Bargashty.Image")));
            this.btnExport_Excel_Bargashty.Location = new System.Drawing.Point(51, 36);
            this.btnExport_Excel_Bargashty.Name = "btnExport_Excel_Bargashty";
            this.btnExport_Excel_Bargashty.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel_Bargashty.TabIndex = 553;
            this.btnExport_Excel_Bargashty.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Bargashty.Click += new System.EventHandler(this.btnExport_Excel_Bargashty_Click);
            //
            // tabPage3
            //
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage3.Controls.Add(this.dgPardakht);
            this.tabPage3.Controls.Add(this.groupPanel7);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1026, 510);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "  چک های پرداختی توسط بازاریاب  ";
            //
            // dgPardakht
            //
            this.dgPardakht.AllowUserToAddRows = false;
            this.dgPardakht.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPardakht.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgPardakht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPardakht.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgPardakht,
            this.Name_TarafHesab,
            this.Number_Hesab,
            this.N_Ch,
            this.M_P_Ch,
            this.Dt_P_P_Ch,
            this.Dt_S_P_Ch,
            this.L_rdoPersian_V_P_Ch,
            this.N_FBB,
            this.ID_tbl_PA});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPardakht.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgPardakht.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgPardakht.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPardakht.Location = new System.Drawing.Point(3, 128);
            this.dgPardakht.MultiSelect = false;
            this.dgPardakht.Name = "dgPardakht";
            this.dgPardakht.ReadOnly = true;
            this.dgPardakht.RowHeadersVisible = false;
            this.dgPardakht.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPardakht.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgPardakht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPardakht.Size = new System.Drawing.Size(1020, 379);
            this.dgPardakht.TabIndex = 480;
            this.dgPardakht.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPardakht_CellFormatting);
            //
            // clmRadif_dgPardakht
            //
            this.clmRadif_dgPardakht.DataPropertyName = "clmRadif_dgPardakht";
            this.clmRadif_dgPardakht.HeaderText = "ردیف";
            this.clmRadif_dgPardakht.Name = "clmRadif_dgPardakht";
            this.clmRadif_dgPardakht.ReadOnly = true;
            this.clmRadif_dgPardakht.Width = 45;
            //
            // Name_TarafHesab
            //
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرفحساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            //
            // Number_Hesab
            //
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab.Width = 215;
            //
            // N_Ch
            //
            this.N_Ch.DataPropertyName = "N_Ch";
            this.N_Ch.HeaderText = "شماره چک";
            this.N_Ch.Name = "N_Ch";
            this.N_Ch.ReadOnly = true;
            this.N_Ch.Width = 90;
            //
            // M_P_Ch
            //
            this.M_P_Ch.DataPropertyName = "M_P_Ch";
            this.M_P_Ch.HeaderText = "مبلغ";
            this.M_P_Ch.MaxInputLength = 200;
            this.M_P_Ch.Name = "M_P_Ch";
            this.M_P_Ch.ReadOnly = true;
            //
            // Dt_P_P_Ch
            //
            this.Dt_P_P_Ch.DataPropertyName = "Dt_P_P_Ch";
            this.Dt_P_P_Ch.HeaderText = "تاریخ صدور";
            this.Dt_P_P_Ch.Name = "Dt_P_P_Ch";
            this.Dt_P_P_Ch.ReadOnly = true;
            this.Dt_P_P_Ch.Width = 85;
            //
            // Dt_S_P_Ch
            //
            this.Dt_S_P_Ch.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch.Name = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.ReadOnly = true;
            this.Dt_S_P_Ch.Width = 85;
            //
            // L_rdoPersian_V_P_Ch
            //
            this.L_rdoPersian_V_P_Ch.DataPropertyName = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch.HeaderText = "وضعیت";
            this.L_rdoPersian_V_P_Ch.Name = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch.ReadOnly = true;
            this.L_rdoPersian_V_P_Ch.Width = 90;
            //
            // N_FBB
            //
            this.N_FBB.DataPropertyName = "N_FBB";
            this.N_FBB.HeaderText = "شماره فاکتور";
            this.N_FBB.Name = "N_FBB";
            this.N_FBB.ReadOnly = true;
            this.N_FBB.Width = 90;
            //
            // ID_tbl_PA
            //
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "شماره رسید پرداخت";
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_PA.ReadOnly = true;
            this.ID_tbl_PA.Width = 105;
            //
            // groupPanel7
            //
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.label6);
            this.groupPanel7.Controls.Add(this.cmbUser_Pardakht);
            this.groupPanel7.Controls.Add(this.chkUser_Pardakht);
            this.groupPanel7.Controls.Add(this.txt2_Pardakht);
            this.groupPanel7.Controls.Add(this.lbl2_Search_Pardakht);
            this.groupPanel7.Controls.Add(this.cmbSearch_Pardakht);
            this.groupPanel7.Controls.Add(this.txt1_Pardakht);
            this.groupPanel7.Controls.Add(this.btnRefresh_Pardakht);
            this.groupPanel7.Controls.Add(this.btnPrint_List_Pardakht);
            this.groupPanel7.Controls.Add(this.btnExport_Excel_Pardakht);
            this.groupPanel7.Location = new System.Drawing.Point(8, 13);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(999, 100);
            this.groupPanel7.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel7.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 445;
            this.groupPanel7.Text = "جستجو";
            //
            // label6
            //
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(1, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(283, 1);
            this.label6.TabIndex = 561;
            //
            // cmbUser_Pardakht
            //
            this.cmbUser_Pardakht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser_Pardakht.Enabled = false;
            this.cmbUser_Pardakht.ForeColor = System.Drawing.Color.Black;
            this.cmbUser_Pardakht.FormattingEnabled = true;
            this.cmbUser_Pardakht.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser_Pardakht.Location = new System.Drawing.Point(18, 2);
            this.cmbUser_Pardakht.Name = "cmbUser_Pardakht";
            this.cmbUser_Pardakht.Size = new System.Drawing.Size(208, 22);
            this.cmbUser_Pardakht.TabIndex = 560;
            this.cmbUser_Pardakht.SelectedIndexChanged += new System.EventHandler(this.cmbUser_Pardakht_SelectedIndexChanged);
            //
            // chkUser_Pardakht
            //
            this.chkUser_Pardakht.AutoSize = true;
            this.chkUser_Pardakht.ForeColor = System.Drawing.Color.Black;
            this.chkUser_Pardakht.Location = new System.Drawing.Point(227, 4);
            this.chkUser_Pardakht.Name = "chkUser_Pardakht";
            this.chkUser_Pardakht.Size = new System.Drawing.Size(74, 18);
            this.chkUser_Pardakht.TabIndex = 559;
            this.chkUser_Pardakht.Text = "نام کاربر :";
            this.chkUser_Pardakht.UseVisualStyleBackColor = true;
            this.chkUser_Pardakht.CheckedChanged += new System.EventHandler(this.chkUser_Pardakht_CheckedChanged);
            //
            // txt2_Pardakht
            //
            this.txt2_Pardakht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2_Pardakht.Location = new System.Drawing.Point(517, 41);
            this.txt2_Pardakht.MaxLength = 50;
            this.txt2_Pardakht.Name = "txt2_Pardakht";
            this.txt2_Pardakht.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2_Pardakht.Size = new System.Drawing.Size(180, 22);
            this.txt2_Pardakht.TabIndex = 482;
            this.txt2_Pardakht.Visible = false;
            this.txt2_Pardakht.TextChanged += new System.EventHandler(this.txt2_Pardakht_TextChanged);
            //
            // lbl2_Search_Pardakht
            //
            this.lbl2_Search_Pardakht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search_Pardakht.AutoSize = true;
            this.lbl2_Search_Pardakht.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search_Pardakht.Location = new System.Drawing.Point(698, 44);
            this.lbl2_Search_Pardakht.Name = "lbl2_Search_Pardakht";
            this.lbl2_Search_Pardakht.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search_Pardakht.TabIndex = 483;
            this.lbl2_Search_Pardakht.Text = "تا :";
            this.lbl2_Search_Pardakht.Visible = false;
            //
            // cmbSearch_Pardakht
            //
            this.cmbSearch_Pardakht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch_Pardakht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Pardakht.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Pardakht.FormattingEnabled = true;
            this.cmbSearch_Pardakht.Items.AddRange(new object[] {
            "جستجو بر اساس طرف حساب چک",
            "جستجو بر اساس مشخصات",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس شماره فاکتور",
            "جستجو بر اساس شماره رسید پرداخت",
            "جستجو بر اساس مبلغ پرداخت چک",
            "جستجو بر اساس تاریخ پرداخت چک",
            "جستجو بر اساس سررسید چک"});
            this.cmbSearch_Pardakht.Location = new System.Drawing.Point(517, 13);
            this.cmbSearch_Pardakht.Name = "cmbSearch_Pardakht";
            this.cmbSearch_Pardakht.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch_Pardakht.TabIndex = 480;
            this.cmbSearch_Pardakht.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Pardakht_SelectedIndexChanged);
            //
            // txt1_Pardakht
            //
            this.txt1_Pardakht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt1_Pardakht.ForeColor = System.Drawing.Color.Black;
            this.txt1_Pardakht.Location = new System.Drawing.Point(729, 41);
            this.txt1_Pardakht.Name = "txt1_Pardakht";
            this.txt1_Pardakht.Size = new System.Drawing.Size(180, 22);
            this.txt1_Pardakht.TabIndex = 481;
            this.txt1_Pardakht.TextChanged += new System.EventHandler(this.txt1_Pardakht_TextChanged);
            //
            // btnRefresh_Pardakht
            //
            this.btnRefresh_Pardakht.Enabled = false;
            this.btnRefresh_Pardakht.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_Pardakht.Image")));
            this.btnRefresh_Pardakht.Location = new System.Drawing.Point(84, 36);
            this.btnRefresh_Pardakht.Name = "btnRefresh_Pardakht";
            this.btnRefresh_Pardakht.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh_Pardakht.TabIndex = 554;
            this.btnRefresh_Pardakht.UseVisualStyleBackColor = true;
            this.btnRefresh_Pardakht.Click += new System.EventHandler(this.btnRefresh_Pardakht_Click);
            //
            // btnPrint_List_Pardakht
            //
            this.btnPrint_List_Pardakht.Enabled = false;
            this.btnPrint_List_Pardakht.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Pardakht.Image")));
            this.btnPrint_List_Pardakht.Location = new System.Drawing.Point(18, 36);
            this.btnPrint_List_Pardakht.Name = "btnPrint_List_Pardakht";
            this.btnPrint_List_Pardakht.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List_Pardakht.TabIndex = 552;
            this.btnPrint_List_Pardakht.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Pardakht.UseVisualStyleBackColor = true;
            this.btnPrint_List_Pardakht.Click += new System.EventHandler(this.btnPrint_List_Pardakht_Click);
            //
            // btnExport_Excel_Pardakht
            //
            this.btnExport_Excel_Pardakht.Enabled = false;
            this.btnExport_Excel_Pardakht.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Pardakht.Image")));
            this.btnExport_Excel_Pardakht.Location = new System.Drawing.Point(51, 36);
            this.btnExport_Excel_Pardakht.Name = "btnExport_Excel_Pardakht";
            this.btnExport_Excel_Pardakht.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel_Pardakht.TabIndex = 553;
            this.btnExport_Excel_Pardakht.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Pardakht.Click += new System.EventHandler(this.btnExport_Excel_Pardakht_Click);
            //
            // tabPage4
            //
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage4.Controls.Add(this.cmbGroup_DetailForosh);
            this.tabPage4.Controls.Add(this.TSelected_ID_tbl_G_Tee_Selected);
            this.tabPage4.Controls.Add(this.cmbKala_Selected_Group);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.lblCode_Kala);
            this.tabPage4.Controls.Add(this.txtID_tbl_Kala);
            this.tabPage4.Controls.Add(this.cmbName_Kala);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.cmType_Print_DetilForosh);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.btnPrint_DetilForosh);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.cmSort_DetilForosh);
            this.tabPage4.Controls.Add(this.btnSet_Date1);
            this.tabPage4.Controls.Add(this.btnDel_Date1);
            this.tabPage4.Controls.Add(this.btnSet_Date2);
            this.tabPage4.Controls.Add(this.btnDel_Date2);
            this.tabPage4.Controls.Add(this.lblCode_TarafHesab_DetilForosh);
            this.tabPage4.Controls.Add(this.txtID_tbl_TarafHesab_DetilForosh);
            this.tabPage4.Controls.Add(this.cmbName_TarafHesab_DetilForosh);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.groupPanel9);
            this.tabPage4.Controls.Add(this.groupPanel8);
            this.tabPage4.Controls.Add(this.cmbUser_DetilForosh);
            this.tabPage4.Controls.Add(this.chkGroup_DetailForosh);
            this.tabPage4.Controls.Add(this.chkUser_DetilForosh);
            this.tabPage4.Controls.Add(this.txtDate2_DetilForosh);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.txtDate1_DetilForosh);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1026, 510);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "  جزئیات فروش بازاریاب  ";
            //
            // cmbGroup_DetailForosh
            //
            this.cmbGroup_DetailForosh.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup_DetailForosh.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup_DetailForosh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup_DetailForosh.Enabled = false;
            this.cmbGroup_DetailForosh.ForeColor = System.Drawing.Color.Black;
            this.cmbGroup_DetailForosh.FormattingEnabled = true;
            this.cmbGroup_DetailForosh.Location = new System.Drawing.Point(408, 246);
            this.cmbGroup_DetailForosh.Name = "cmbGroup_DetailForosh";
            this.cmbGroup_DetailForosh.Size = new System.Drawing.Size(395, 22);
            this.cmbGroup_DetailForosh.TabIndex = 1200;
            //
            // TSelected_ID_tbl_G_Tee_Selected
            //
            this.TSelected_ID_tbl_G_Tee_Selected.ForeColor = System.Drawing.Color.Black;
            this.TSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(708, 312);
            this.TSelected_ID_tbl_G_Tee_Selected.MaxLength = 100;
            this.TSelected_ID_tbl_G_Tee_Selected.Name = "TSelected_ID_tbl_G_Tee_Selected";
            this.TSelected_ID_tbl_G_Tee_Selected.ReadOnly = true;
            this.TSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(20, 22);
            this.TSelected_ID_tbl_G_Tee_Selected.TabIndex = 1197;
            this.TSelected_ID_tbl_G_Tee_Selected.Text = "0";
            this.TSelected_ID_tbl_G_Tee_Selected.Visible = false;
            //
            // cmbKala_Selected_Group
            //
            this.cmbKala_Selected_Group.FormattingEnabled = true;
            this.cmbKala_Selected_Group.Location = new System.Drawing.Point(408, 312);
            this.cmbKala_Selected_Group.Name = "cmbKala_Selected_Group";
            this.cmbKala_Selected_Group.Size = new System.Drawing.Size(395, 22);
            this.cmbKala_Selected_Group.TabIndex = 1194;
            this.cmbKala_Selected_Group.DropDown += new System.EventHandler(this.cmbKala_Selected_Group_DropDown);
            this.cmbKala_Selected_Group.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbKala_Selected_Group_KeyDown);
            this.cmbKala_Selected_Group.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKala_Selected_Group_KeyPress);
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(806, 316);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(58, 14);
            this.label21.TabIndex = 1195;
            this.label21.Text = "گروه کالا :";
            //
            // lblCode_Kala
            //
            this.lblCode_Kala.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblCode_Kala.Location = new System.Drawing.Point(305, 283);
            this.lblCode_Kala.Name = "lblCode_Kala";
            this.lblCode_Kala.Size = new System.Drawing.Size(100, 21);
            this.lblCode_Kala.TabIndex = 1193;
            //
            // txtID_tbl_Kala
            //
            this.txtID_tbl_Kala.Location = new System.Drawing.Point(708, 280);
            this.txtID_tbl_Kala.MaxLength = 200;
            this.txtID_tbl_Kala.Name = "txtID_tbl_Kala";
            this.txtID_tbl_Kala.ReadOnly = true;
            this.txtID_tbl_Kala.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala.TabIndex = 1192;
            this.txtID_tbl_Kala.Text = "0";
            this.txtID_tbl_Kala.Visible = false;
            //
            // cmbName_Kala
            //
            this.cmbName_Kala.FormattingEnabled = true;
            this.cmbName_Kala.Location = new System.Drawing.Point(408, 280);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(395, 22);
            this.cmbName_Kala.TabIndex = 1190;
            this.cmbName_Kala.DropDown += new System.EventHandler(this.cmbName_Kala_DropDown);
            this.cmbName_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_KeyDown);
            this.cmbName_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_KeyPress);
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(809, 283);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 14);
            this.label20.TabIndex = 1191;
            this.label20.Text = "نام کالا :";
            //
            // cmType_Print_DetilForosh
            //
            this.cmType_Print_DetilForosh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmType_Print_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.cmType_Print_DetilForosh.FormattingEnabled = true;
            this.cmType_Print_DetilForosh.Items.AddRange(new object[] {
            "گزارش ریز فروش بر اساس بازاریاب انتخاب شده",
            "گزارش تجمیعی فروش بر اساس بازاریاب انتخاب شده",
            "گزارش تجمیعی فروش بر اساس همه بازاریاب ها"});
            this.cmType_Print_DetilForosh.Location = new System.Drawing.Point(445, 411);
            this.cmType_Print_DetilForosh.Name = "cmType_Print_DetilForosh";
            this.cmType_Print_DetilForosh.Size = new System.Drawing.Size(358, 22);
            this.cmType_Print_DetilForosh.TabIndex = 1189;
            this.cmType_Print_DetilForosh.SelectedIndexChanged += new System.EventHandler(this.cmType_Print_DetilForosh_SelectedIndexChanged);
            //
            // label19
            //
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(409, 397);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(510, 1);
            this.label19.TabIndex = 1188;
            //
            // btnPrint_DetilForosh
            //
            this.btnPrint_DetilForosh.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_DetilForosh.Image")));
            this.btnPrint_DetilForosh.Location = new System.Drawing.Point(408, 411);
            this.btnPrint_DetilForosh.Name = "btnPrint_DetilForosh";
            this.btnPrint_DetilForosh.Size = new System.Drawing.Size(31, 30);
            this.btnPrint_DetilForosh.TabIndex = 1187;
            this.btnPrint_DetilForosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_DetilForosh.UseVisualStyleBackColor = true;
            this.btnPrint_DetilForosh.Click += new System.EventHandler(this.btnPrint_DetilForosh_Click);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(809, 352);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 14);
            this.label18.TabIndex = 1186;
            this.label18.Text = "مرتب سازی :";
            //
            // cmSort_DetilForosh
            //
            this.cmSort_DetilForosh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmSort_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.cmSort_DetilForosh.FormattingEnabled = true;
            this.cmSort_DetilForosh.Items.AddRange(new object[] {
            "مرتب سازی بر اساس ثبت فاکتورها در سیستم",
            "مرتب سازی بر اساس شماره فاکتور",
            "مرتب سازی بر اساس تاریخ فاکتور"});
            this.cmSort_DetilForosh.Location = new System.Drawing.Point(408, 349);
            this.cmSort_DetilForosh.Name = "cmSort_DetilForosh";
            this.cmSort_DetilForosh.Size = new System.Drawing.Size(395, 22);
            this.cmSort_DetilForosh.TabIndex = 1185;
            //
            // btnSet_Date1
            //
            this.btnSet_Date1.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date1.Image")));
            this.btnSet_Date1.Location = new System.Drawing.Point(635, 33);
            this.btnSet_Date1.Name = "btnSet_Date1";
            this.btnSet_Date1.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date1.TabIndex = 1184;
            this.btnSet_Date1.UseVisualStyleBackColor = true;
            this.btnSet_Date1.Click += new System.EventHandler(this.btnSet_Date1_Click);
            //
            // btnDel_Date1
            //
            this.btnDel_Date1.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date1.Image")));
            this.btnDel_Date1.Location = new System.Drawing.Point(659, 33);
            this.btnDel_Date1.Name = "btnDel_Date1";
            this.btnDel_Date1.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date1.TabIndex = 1183;
            this.btnDel_Date1.UseVisualStyleBackColor = true;
            this.btnDel_Date1.Click += new System.EventHandler(this.btnDel_Date1_Click);
            //
            // btnSet_Date2
            //
            this.btnSet_Date2.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date2.Image")));
            this.btnSet_Date2.Location = new System.Drawing.Point(408, 32);
            this.btnSet_Date2.Name = "btnSet_Date2";
            this.btnSet_Date2.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date2.TabIndex = 1182;
            this.btnSet_Date2.UseVisualStyleBackColor = true;
            this.btnSet_Date2.Click += new System.EventHandler(this.btnSet_Date2_Click);
            //
            // btnDel_Date2
            //
            this.btnDel_Date2.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date2.Image")));
            this.btnDel_Date2.Location = new System.Drawing.Point(432, 32);
            this.btnDel_Date2.Name = "btnDel_Date2";
            this.btnDel_Date2.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date2.TabIndex = 1181;
            this.btnDel_Date2.UseVisualStyleBackColor = true;
            this.btnDel_Date2.Click += new System.EventHandler(this.btnDel_Date2_Click);
            //
            // lblCode_TarafHesab_DetilForosh
            //
            this.lblCode_TarafHesab_DetilForosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblCode_TarafHesab_DetilForosh.Location = new System.Drawing.Point(305, 215);
            this.lblCode_TarafHesab_DetilForosh.Name = "lblCode_TarafHesab_DetilForosh";
            this.lblCode_TarafHesab_DetilForosh.Size = new System.Drawing.Size(100, 21);
            this.lblCode_TarafHesab_DetilForosh.TabIndex = 1180;
            //
            // txtID_tbl_TarafHesab_DetilForosh
            //
            this.txtID_tbl_TarafHesab_DetilForosh.Location = new System.Drawing.Point(708, 213);
            this.txtID_tbl_TarafHesab_DetilForosh.MaxLength = 150;
            this.txtID_tbl_TarafHesab_DetilForosh.Name = "txtID_tbl_TarafHesab_DetilForosh";
            this.txtID_tbl_TarafHesab_DetilForosh.ReadOnly = true;
            this.txtID_tbl_TarafHesab_DetilForosh.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_TarafHesab_DetilForosh.TabIndex = 1179;
            this.txtID_tbl_TarafHesab_DetilForosh.Text = "0";
            this.txtID_tbl_TarafHesab_DetilForosh.Visible = false;
            //
            // cmbName_TarafHesab_DetilForosh
            //
            this.cmbName_TarafHesab_DetilForosh.FormattingEnabled = true;
            this.cmbName_TarafHesab_DetilForosh.Location = new System.Drawing.Point(408, 213);
            this.cmbName_TarafHesab_DetilForosh.Name = "cmbName_TarafHesab_DetilForosh";
            this.cmbName_TarafHesab_DetilForosh.Size = new System.Drawing.Size(395, 22);
            this.cmbName_TarafHesab_DetilForosh.TabIndex = 1178;
            this.cmbName_TarafHesab_DetilForosh.DropDown += new System.EventHandler(this.cmbName_TarafHesab_DetilForosh_DropDown);
            this.cmbName_TarafHesab_DetilForosh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_TarafHesab_DetilForosh_KeyDown);
            this.cmbName_TarafHesab_DetilForosh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_TarafHesab_DetilForosh_KeyPress);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(809, 216);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 14);
            this.label16.TabIndex = 844;
            this.label16.Text = "طرفحساب فاکتور :";
            //
            // groupPanel9
            //
            this.groupPanel9.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel9.Controls.Add(this.rdo4_DetilForosh);
            this.groupPanel9.Controls.Add(this.rdo5_DetilForosh);
            this.groupPanel9.Controls.Add(this.rdo6_DetilForosh);
            this.groupPanel9.Location = new System.Drawing.Point(408, 157);
            this.groupPanel9.Name = "groupPanel9";
            this.groupPanel9.Size = new System.Drawing.Size(395, 42);
            this.groupPanel9.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel9.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel9.Style.BackColorGradientAngle = 90;
            this.groupPanel9.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderBottomWidth = 1;
            this.groupPanel9.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel9.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel9.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderLeftWidth = 1;
            this.groupPanel9.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderRightWidth = 1;
            this.groupPanel9.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderTopWidth = 1;
            this.groupPanel9.Style.CornerDiameter = 4;
            this.groupPanel9.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel9.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel9.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel9.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel9.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel9.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel9.TabIndex = 564;
            //
            // rdo4_DetilForosh
            //
            this.rdo4_DetilForosh.AutoSize = true;
            this.rdo4_DetilForosh.Checked = true;
            this.rdo4_DetilForosh.Location = new System.Drawing.Point(292, 10);
            this.rdo4_DetilForosh.Name = "rdo4_DetilForosh";
            this.rdo4_DetilForosh.Size = new System.Drawing.Size(91, 18);
            this.rdo4_DetilForosh.TabIndex = 391;
            this.rdo4_DetilForosh.TabStop = true;
            this.rdo4_DetilForosh.Text = "همه فاکتورها";
            this.rdo4_DetilForosh.UseVisualStyleBackColor = true;
            //
            // rdo5_DetilForosh
            //
            this.rdo5_DetilForosh.AutoSize = true;
            this.rdo5_DetilForosh.Location = new System.Drawing.Point(150, 10);
            this.rdo5_DetilForosh.Name = "rdo5_DetilForosh";
            this.rdo5_DetilForosh.Size = new System.Drawing.Size(139, 18);
            this.rdo5_DetilForosh.TabIndex = 392;
            this.rdo5_DetilForosh.Text = "فاکتورهای تسویه شده";
            this.rdo5_DetilForosh.UseVisualStyleBackColor = true;
            //
            // rdo6_DetilForosh
            //
            this.rdo6_DetilForosh.AutoSize = true;
            this.rdo6_DetilForosh.Location = new System.Drawing.Point(3, 10);
            this.rdo6_DetilForosh.Name = "rdo6_DetilForosh";
            this.rdo6_DetilForosh.Size = new System.Drawing.Size(143, 18);
            this.rdo6_DetilForosh.TabIndex = 393;
            this.rdo6_DetilForosh.Text = "فاکتورهای تسویه نشده";
            this.rdo6_DetilForosh.UseVisualStyleBackColor = true;
            //
            // groupPanel8
            //
            this.groupPanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel8.Controls.Add(this.rdo1_DetilForosh);
            this.groupPanel8.Controls.Add(this.rdo2_DetilForosh);
            this.groupPanel8.Controls.Add(this.rdo3_DetilForosh);
            this.groupPanel8.Location = new System.Drawing.Point(408, 66);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Size = new System.Drawing.Size(395, 42);
            this.groupPanel8.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel8.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel8.Style.BackColorGradientAngle = 90;
            this.groupPanel8.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderBottomWidth = 1;
            this.groupPanel8.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel8.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel8.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderLeftWidth = 1;
            this.groupPanel8.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderRightWidth = 1;
            this.groupPanel8.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderTopWidth = 1;
            this.groupPanel8.Style.CornerDiameter = 4;
            this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel8.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.groupPanel8.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.TabIndex = 563;
            //
            // rdo1_DetilForosh
            //
            this.rdo1_DetilForosh.AutoSize = true;
            this.rdo1_DetilForosh.Checked = true;
            this.rdo1_DetilForosh.Location = new System.Drawing.Point(292, 10);
            this.rdo1_DetilForosh.Name = "rdo1_DetilForosh";
            this.rdo1_DetilForosh.Size = new System.Drawing.Size(91, 18);
            this.rdo1_DetilForosh.TabIndex = 391;
            this.rdo1_DetilForosh.TabStop = true;
            this.rdo1_DetilForosh.Text = "همه فاکتورها";
            this.rdo1_DetilForosh.UseVisualStyleBackColor = true;
            //
            // rdo2_DetilForosh
            //
            this.rdo2_DetilForosh.AutoSize = true;
            this.rdo2_DetilForosh.Location = new System.Drawing.Point(154, 10);
            this.rdo2_DetilForosh.Name = "rdo2_DetilForosh";
            this.rdo2_DetilForosh.Size = new System.Drawing.Size(135, 18);
            this.rdo2_DetilForosh.TabIndex = 392;
            this.rdo2_DetilForosh.Text = "فاکتورهای کنترل شده";
            this.rdo2_DetilForosh.UseVisualStyleBackColor = true;
            //
            // rdo3_DetilForosh
            //
            this.rdo3_DetilForosh.AutoSize = true;
            this.rdo3_DetilForosh.Location = new System.Drawing.Point(3, 10);
            this.rdo3_DetilForosh.Name = "rdo3_DetilForosh";
            this.rdo3_DetilForosh.Size = new System.Drawing.Size(139, 18);
            this.rdo3_DetilForosh.TabIndex = 393;
            this.rdo3_DetilForosh.Text = "فاکتورهای کنترل نشده";
            this.rdo3_DetilForosh.UseVisualStyleBackColor = true;
            //
            // cmbUser_DetilForosh
            //
            this.cmbUser_DetilForosh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser_DetilForosh.Enabled = false;
            this.cmbUser_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.cmbUser_DetilForosh.FormattingEnabled = true;
            this.cmbUser_DetilForosh.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser_DetilForosh.Location = new System.Drawing.Point(408, 122);
            this.cmbUser_DetilForosh.Name = "cmbUser_DetilForosh";
            this.cmbUser_DetilForosh.Size = new System.Drawing.Size(395, 22);
            this.cmbUser_DetilForosh.TabIndex = 562;
            //
            // chkGroup_DetailForosh
            //
            this.chkGroup_DetailForosh.AutoSize = true;
            this.chkGroup_DetailForosh.ForeColor = System.Drawing.Color.Black;
            this.chkGroup_DetailForosh.Location = new System.Drawing.Point(806, 248);
            this.chkGroup_DetailForosh.Name = "chkGroup_DetailForosh";
            this.chkGroup_DetailForosh.Size = new System.Drawing.Size(113, 18);
            this.chkGroup_DetailForosh.TabIndex = 561;
            this.chkGroup_DetailForosh.Text = "گروه طرفحساب :";
            this.chkGroup_DetailForosh.UseVisualStyleBackColor = true;
            this.chkGroup_DetailForosh.CheckedChanged += new System.EventHandler(this.chkGroup_DetailForosh_CheckedChanged);
            //
            // chkUser_DetilForosh
            //
            this.chkUser_DetilForosh.AutoSize = true;
            this.chkUser_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.chkUser_DetilForosh.Location = new System.Drawing.Point(806, 124);
            this.chkUser_DetilForosh.Name = "chkUser_DetilForosh";
            this.chkUser_DetilForosh.Size = new System.Drawing.Size(101, 18);
            this.chkUser_DetilForosh.TabIndex = 561;
            this.chkUser_DetilForosh.Text = "کاربر سیستم :";
            this.chkUser_DetilForosh.UseVisualStyleBackColor = true;
            this.chkUser_DetilForosh.CheckedChanged += new System.EventHandler(this.chkUser_DetilForosh_CheckedChanged);
            //
            // txtDate2_DetilForosh
            //
            this.txtDate2_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.txtDate2_DetilForosh.Location = new System.Drawing.Point(457, 33);
            this.txtDate2_DetilForosh.Mask = "####/##/##";
            this.txtDate2_DetilForosh.Name = "txtDate2_DetilForosh";
            this.txtDate2_DetilForosh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2_DetilForosh.Size = new System.Drawing.Size(103, 22);
            this.txtDate2_DetilForosh.TabIndex = 389;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(562, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 14);
            this.label10.TabIndex = 388;
            this.label10.Text = "تا تاریخ :";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(809, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 14);
            this.label15.TabIndex = 387;
            this.label15.Text = " از تاریخ :";
            //
            // txtDate1_DetilForosh
            //
            this.txtDate1_DetilForosh.ForeColor = System.Drawing.Color.Black;
            this.txtDate1_DetilForosh.Location = new System.Drawing.Point(683, 33);
            this.txtDate1_DetilForosh.Mask = "####/##/##";
            this.txtDate1_DetilForosh.Name = "txtDate1_DetilForosh";
            this.txtDate1_DetilForosh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1_DetilForosh.Size = new System.Drawing.Size(120, 22);
            this.txtDate1_DetilForosh.TabIndex = 386;
            //
            // txtFull_Address_Bzy
            //
            this.txtFull_Address_Bzy.BackColor = System.Drawing.SystemColors.Control;
            this.txtFull_Address_Bzy.Location = new System.Drawing.Point(4, 16);
            this.txtFull_Address_Bzy.MaxLength = 1000;
            this.txtFull_Address_Bzy.Name = "txtFull_Address_Bzy";
            this.txtFull_Address_Bzy.ReadOnly = true;
            this.txtFull_Address_Bzy.Size = new System.Drawing.Size(654, 22);
            this.txtFull_Address_Bzy.TabIndex = 605;
            //
            // frmTransaction_Maly_Bzy
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 602);
            this.Controls.Add(this.txtFull_Address_Bzy);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransaction_Maly_Bzy";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ریز عملیات مالی بازاریاب";
            this.Load += new System.EventHandler(this.frmTransaction_Maly_Bzy_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPShode)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPNashode)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBargashty)).EndInit();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPardakht)).EndInit();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel7.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupPanel9.ResumeLayout(false);
            this.groupPanel9.PerformLayout();
            this.groupPanel8.ResumeLayout(false);
            this.groupPanel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
