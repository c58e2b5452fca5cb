namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmDetail_TarafHesab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetail_TarafHesab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbType_TarafHesab = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Mande_AvalDore_Karmand = new System.Windows.Forms.ComboBox();
            this.txtMande_AvalDore_Karmand = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbType_Mande_AvalDore_Kharidar = new System.Windows.Forms.ComboBox();
            this.txtMande_AvalDore_Kharidar = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbType_Mande_AvalDore_TaminKonande = new System.Windows.Forms.ComboBox();
            this.txtMande_AvalDore_TaminKonande = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Mnd_TarafHesab = new System.Windows.Forms.ComboBox();
            this.txtMnd_TarafHesab = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Mnd_TaminKonande = new System.Windows.Forms.ComboBox();
            this.txtMnd_TaminKonande = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Mnd_Karmand = new System.Windows.Forms.ComboBox();
            this.txtMnd_Karmand = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Mnd_Kharidar = new System.Windows.Forms.ComboBox();
            this.txtMnd_Kharidar = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtJam_BForosh_Khedmat = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtJam_Forosh_Khedmat = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtJam_Daryaft_Az_Sherkat = new System.Windows.Forms.TextBox();
            this.txtjam_BForosh = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtJam_Pardakht_Be_Sherkat = new System.Windows.Forms.TextBox();
            this.txtjam_BKharid = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtJam_Forosh = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtJam_Kharid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTell_Home_TarafHesab = new System.Windows.Forms.TextBox();
            this.txtChelPhone_TarafHesab = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCode_HesabSarfasl = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtAddress_Kar_TarafHesab = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSagf_Chech_Shakhs_TarafHesab = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSagf_Chech_Digaran_TarafHesab = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCodeEgtesad_TarafHesab = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkKarmand = new System.Windows.Forms.CheckBox();
            this.chkKharidar = new System.Windows.Forms.CheckBox();
            this.chkTamin = new System.Windows.Forms.CheckBox();
            this.chkBzy = new System.Windows.Forms.CheckBox();
            this.txtAddress_Home_TarafHesab = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtName_TarafHesab = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pictureShow = new System.Windows.Forms.PictureBox();
            this.DG_TarafHesab_Files = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extention_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Byte_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmShow = new System.Windows.Forms.DataGridViewImageColumn();
            this.tab1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgD_Chek_PNashode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bank_Banch_dgD_Chek_PNashode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgD_Chek_PNashodea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgD_Chek_Pshode = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bank_Banch_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgD_Chek_Pshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgD_Chek_Bargashty = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bank_Banch_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgD_Chek_Bargashty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgP_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgP_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_P_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPage1.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_TarafHesab_Files)).BeginInit();
            this.tab1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_PNashode)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_Pshode)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_Bargashty)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgP_Chek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(669, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 14);
            this.label26.TabIndex = 288;
            this.label26.Text = "نوع :";
            // 
            // cmbType_TarafHesab
            // 
            this.cmbType_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_TarafHesab.Enabled = false;
            this.cmbType_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbType_TarafHesab.FormattingEnabled = true;
            this.cmbType_TarafHesab.Items.AddRange(new object[] {
            "شخصی حقیقی",
            "حقوقی"});
            this.cmbType_TarafHesab.Location = new System.Drawing.Point(506, 30);
            this.cmbType_TarafHesab.Name = "cmbType_TarafHesab";
            this.cmbType_TarafHesab.Size = new System.Drawing.Size(163, 22);
            this.cmbType_TarafHesab.TabIndex = 289;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage1.Controls.Add(this.groupPanel6);
            this.tabPage1.Controls.Add(this.groupPanel1);
            this.tabPage1.Controls.Add(this.groupPanel4);
            this.tabPage1.Controls.Add(this.groupPanel5);
            this.tabPage1.Controls.Add(this.groupPanel3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabPage1.Size = new System.Drawing.Size(908, 400);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " تراکنش مالی ";
            // 
            // groupPanel6
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.cmbType_Mande_AvalDore_Karmand);
            this.groupPanel6.Controls.Add(this.txtMande_AvalDore_Karmand);
            this.groupPanel6.Controls.Add(this.label15);
            this.groupPanel6.Controls.Add(this.cmbType_Mande_AvalDore_Kharidar);
            this.groupPanel6.Controls.Add(this.txtMande_AvalDore_Kharidar);
            this.groupPanel6.Controls.Add(this.label14);
            this.groupPanel6.Controls.Add(this.cmbType_Mande_AvalDore_TaminKonande);
            this.groupPanel6.Controls.Add(this.txtMande_AvalDore_TaminKonande);
            this.groupPanel6.Controls.Add(this.label12);
            this.groupPanel6.Location = new System.Drawing.Point(444, 277);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(456, 113);
            this.groupPanel6.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 298;
            this.groupPanel6.Text = "اول دوره";
            // 
            // cmbType_Mande_AvalDore_Karmand
            // 
            this.cmbType_Mande_AvalDore_Karmand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_Karmand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_Karmand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_Karmand.Enabled = false;
            this.cmbType_Mande_AvalDore_Karmand.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_Karmand.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_Karmand.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_Karmand.Location = new System.Drawing.Point(6, 62);
            this.cmbType_Mande_AvalDore_Karmand.Name = "cmbType_Mande_AvalDore_Karmand";
            this.cmbType_Mande_AvalDore_Karmand.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mande_AvalDore_Karmand.TabIndex = 316;
            // 
            // txtMande_AvalDore_Karmand
            // 
            this.txtMande_AvalDore_Karmand.ForeColor = System.Drawing.Color.Black;
            this.txtMande_AvalDore_Karmand.Location = new System.Drawing.Point(111, 62);
            this.txtMande_AvalDore_Karmand.MaxLength = 23;
            this.txtMande_AvalDore_Karmand.Name = "txtMande_AvalDore_Karmand";
            this.txtMande_AvalDore_Karmand.ReadOnly = true;
            this.txtMande_AvalDore_Karmand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMande_AvalDore_Karmand.Size = new System.Drawing.Size(173, 22);
            this.txtMande_AvalDore_Karmand.TabIndex = 315;
            this.txtMande_AvalDore_Karmand.Text = "0";
            this.txtMande_AvalDore_Karmand.TextChanged += new System.EventHandler(this.txtMande_AvalDore_Karmand_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(284, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(161, 14);
            this.label15.TabIndex = 314;
            this.label15.Text = "مانده اول دوره کارمند/بازاریاب :";
            // 
            // cmbType_Mande_AvalDore_Kharidar
            // 
            this.cmbType_Mande_AvalDore_Kharidar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_Kharidar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_Kharidar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_Kharidar.Enabled = false;
            this.cmbType_Mande_AvalDore_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_Kharidar.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_Kharidar.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_Kharidar.Location = new System.Drawing.Point(6, 6);
            this.cmbType_Mande_AvalDore_Kharidar.Name = "cmbType_Mande_AvalDore_Kharidar";
            this.cmbType_Mande_AvalDore_Kharidar.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mande_AvalDore_Kharidar.TabIndex = 313;
            // 
            // txtMande_AvalDore_Kharidar
            // 
            this.txtMande_AvalDore_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.txtMande_AvalDore_Kharidar.Location = new System.Drawing.Point(111, 6);
            this.txtMande_AvalDore_Kharidar.MaxLength = 23;
            this.txtMande_AvalDore_Kharidar.Name = "txtMande_AvalDore_Kharidar";
            this.txtMande_AvalDore_Kharidar.ReadOnly = true;
            this.txtMande_AvalDore_Kharidar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMande_AvalDore_Kharidar.Size = new System.Drawing.Size(173, 22);
            this.txtMande_AvalDore_Kharidar.TabIndex = 312;
            this.txtMande_AvalDore_Kharidar.Text = "0";
            this.txtMande_AvalDore_Kharidar.TextChanged += new System.EventHandler(this.txtMande_AvalDore_Kharidar_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(284, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(128, 14);
            this.label14.TabIndex = 311;
            this.label14.Text = "مانده اول دوره مشتری :";
            // 
            // cmbType_Mande_AvalDore_TaminKonande
            // 
            this.cmbType_Mande_AvalDore_TaminKonande.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_TaminKonande.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_TaminKonande.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
            this.cmbType_Mande_AvalDore_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_TaminKonande.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_TaminKonande.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_TaminKonande.Location = new System.Drawing.Point(6, 34);
            this.cmbType_Mande_AvalDore_TaminKonande.Name = "cmbType_Mande_AvalDore_TaminKonande";
            this.cmbType_Mande_AvalDore_TaminKonande.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mande_AvalDore_TaminKonande.TabIndex = 310;
            // 
            // txtMande_AvalDore_TaminKonande
            // 
            this.txtMande_AvalDore_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.txtMande_AvalDore_TaminKonande.Location = new System.Drawing.Point(111, 34);
            this.txtMande_AvalDore_TaminKonande.MaxLength = 23;
            this.txtMande_AvalDore_TaminKonande.Name = "txtMande_AvalDore_TaminKonande";
            this.txtMande_AvalDore_TaminKonande.ReadOnly = true;
            this.txtMande_AvalDore_TaminKonande.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMande_AvalDore_TaminKonande.Size = new System.Drawing.Size(173, 22);
            this.txtMande_AvalDore_TaminKonande.TabIndex = 309;
            this.txtMande_AvalDore_TaminKonande.Text = "0";
            this.txtMande_AvalDore_TaminKonande.TextChanged += new System.EventHandler(this.txtMande_AvalDore_TaminKonande_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(284, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(147, 14);
            this.label12.TabIndex = 308;
            this.label12.Text = "مانده اول دوره تامین کننده :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbType_Mnd_TarafHesab);
            this.groupPanel1.Controls.Add(this.txtMnd_TarafHesab);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Location = new System.Drawing.Point(25, 308);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(413, 84);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 298;
            this.groupPanel1.Text = "مانده نهایی طرفحساب در حالت کلی";
            // 
            // cmbType_Mnd_TarafHesab
            // 
            this.cmbType_Mnd_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mnd_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mnd_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mnd_TarafHesab.Enabled = false;
            this.cmbType_Mnd_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mnd_TarafHesab.FormattingEnabled = true;
            this.cmbType_Mnd_TarafHesab.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mnd_TarafHesab.Location = new System.Drawing.Point(3, 17);
            this.cmbType_Mnd_TarafHesab.Name = "cmbType_Mnd_TarafHesab";
            this.cmbType_Mnd_TarafHesab.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mnd_TarafHesab.TabIndex = 301;
            // 
            // txtMnd_TarafHesab
            // 
            this.txtMnd_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtMnd_TarafHesab.Location = new System.Drawing.Point(108, 17);
            this.txtMnd_TarafHesab.MaxLength = 23;
            this.txtMnd_TarafHesab.Name = "txtMnd_TarafHesab";
            this.txtMnd_TarafHesab.ReadOnly = true;
            this.txtMnd_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMnd_TarafHesab.Size = new System.Drawing.Size(251, 22);
            this.txtMnd_TarafHesab.TabIndex = 300;
            this.txtMnd_TarafHesab.Text = "0";
            this.txtMnd_TarafHesab.TextChanged += new System.EventHandler(this.txtMnd_TarafHesab_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(359, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 299;
            this.label9.Text = "مانده :";
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.cmbType_Mnd_TaminKonande);
            this.groupPanel4.Controls.Add(this.txtMnd_TaminKonande);
            this.groupPanel4.Controls.Add(this.label6);
            this.groupPanel4.Location = new System.Drawing.Point(25, 118);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(413, 84);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 297;
            this.groupPanel4.Text = "مانده نهایی تامین کننده";
            // 
            // cmbType_Mnd_TaminKonande
            // 
            this.cmbType_Mnd_TaminKonande.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mnd_TaminKonande.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mnd_TaminKonande.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mnd_TaminKonande.Enabled = false;
            this.cmbType_Mnd_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mnd_TaminKonande.FormattingEnabled = true;
            this.cmbType_Mnd_TaminKonande.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mnd_TaminKonande.Location = new System.Drawing.Point(3, 17);
            this.cmbType_Mnd_TaminKonande.Name = "cmbType_Mnd_TaminKonande";
            this.cmbType_Mnd_TaminKonande.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mnd_TaminKonande.TabIndex = 301;
            // 
            // txtMnd_TaminKonande
            // 
            this.txtMnd_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.txtMnd_TaminKonande.Location = new System.Drawing.Point(108, 17);
            this.txtMnd_TaminKonande.MaxLength = 23;
            this.txtMnd_TaminKonande.Name = "txtMnd_TaminKonande";
            this.txtMnd_TaminKonande.ReadOnly = true;
            this.txtMnd_TaminKonande.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMnd_TaminKonande.Size = new System.Drawing.Size(251, 22);
            this.txtMnd_TaminKonande.TabIndex = 300;
            this.txtMnd_TaminKonande.Text = "0";
            this.txtMnd_TaminKonande.TextChanged += new System.EventHandler(this.txtMnd_TaminKonande_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(359, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 14);
            this.label6.TabIndex = 299;
            this.label6.Text = "مانده :";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.cmbType_Mnd_Karmand);
            this.groupPanel5.Controls.Add(this.txtMnd_Karmand);
            this.groupPanel5.Controls.Add(this.label2);
            this.groupPanel5.Location = new System.Drawing.Point(25, 211);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(413, 84);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 296;
            this.groupPanel5.Text = "مانده نهایی کارمند /  بازاریاب";
            // 
            // cmbType_Mnd_Karmand
            // 
            this.cmbType_Mnd_Karmand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mnd_Karmand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mnd_Karmand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mnd_Karmand.Enabled = false;
            this.cmbType_Mnd_Karmand.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mnd_Karmand.FormattingEnabled = true;
            this.cmbType_Mnd_Karmand.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mnd_Karmand.Location = new System.Drawing.Point(3, 17);
            this.cmbType_Mnd_Karmand.Name = "cmbType_Mnd_Karmand";
            this.cmbType_Mnd_Karmand.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mnd_Karmand.TabIndex = 301;
            // 
            // txtMnd_Karmand
            // 
            this.txtMnd_Karmand.ForeColor = System.Drawing.Color.Black;
            this.txtMnd_Karmand.Location = new System.Drawing.Point(108, 17);
            this.txtMnd_Karmand.MaxLength = 23;
            this.txtMnd_Karmand.Name = "txtMnd_Karmand";
            this.txtMnd_Karmand.ReadOnly = true;
            this.txtMnd_Karmand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMnd_Karmand.Size = new System.Drawing.Size(251, 22);
            this.txtMnd_Karmand.TabIndex = 300;
            this.txtMnd_Karmand.Text = "0";
            this.txtMnd_Karmand.TextChanged += new System.EventHandler(this.txtMnd_Karmand_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(359, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 14);
            this.label2.TabIndex = 299;
            this.label2.Text = "مانده :";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.cmbType_Mnd_Kharidar);
            this.groupPanel3.Controls.Add(this.txtMnd_Kharidar);
            this.groupPanel3.Controls.Add(this.label17);
            this.groupPanel3.Location = new System.Drawing.Point(25, 23);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(413, 84);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 294;
            this.groupPanel3.Text = "مانده نهایی مشتری";
            // 
            // cmbType_Mnd_Kharidar
            // 
            this.cmbType_Mnd_Kharidar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mnd_Kharidar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mnd_Kharidar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mnd_Kharidar.Enabled = false;
            this.cmbType_Mnd_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mnd_Kharidar.FormattingEnabled = true;
            this.cmbType_Mnd_Kharidar.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mnd_Kharidar.Location = new System.Drawing.Point(3, 17);
            this.cmbType_Mnd_Kharidar.Name = "cmbType_Mnd_Kharidar";
            this.cmbType_Mnd_Kharidar.Size = new System.Drawing.Size(99, 22);
            this.cmbType_Mnd_Kharidar.TabIndex = 301;
            // 
            // txtMnd_Kharidar
            // 
            this.txtMnd_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.txtMnd_Kharidar.Location = new System.Drawing.Point(108, 17);
            this.txtMnd_Kharidar.MaxLength = 23;
            this.txtMnd_Kharidar.Name = "txtMnd_Kharidar";
            this.txtMnd_Kharidar.ReadOnly = true;
            this.txtMnd_Kharidar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMnd_Kharidar.Size = new System.Drawing.Size(251, 22);
            this.txtMnd_Kharidar.TabIndex = 300;
            this.txtMnd_Kharidar.Text = "0";
            this.txtMnd_Kharidar.TextChanged += new System.EventHandler(this.txtMnd_Kharidar_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(359, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 14);
            this.label17.TabIndex = 299;
            this.label17.Text = "مانده :";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtJam_BForosh_Khedmat);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.txtJam_Forosh_Khedmat);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.txtJam_Daryaft_Az_Sherkat);
            this.groupBox5.Controls.Add(this.txtjam_BForosh);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.txtJam_Pardakht_Be_Sherkat);
            this.groupBox5.Controls.Add(this.txtjam_BKharid);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.txtJam_Forosh);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.txtJam_Kharid);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox5.Location = new System.Drawing.Point(520, 14);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(336, 251);
            this.groupBox5.TabIndex = 270;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "جمع خرید/فروش";
            // 
            // txtJam_BForosh_Khedmat
            // 
            this.txtJam_BForosh_Khedmat.ForeColor = System.Drawing.Color.Black;
            this.txtJam_BForosh_Khedmat.Location = new System.Drawing.Point(6, 161);
            this.txtJam_BForosh_Khedmat.MaxLength = 15;
            this.txtJam_BForosh_Khedmat.Name = "txtJam_BForosh_Khedmat";
            this.txtJam_BForosh_Khedmat.ReadOnly = true;
            this.txtJam_BForosh_Khedmat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_BForosh_Khedmat.Size = new System.Drawing.Size(136, 22);
            this.txtJam_BForosh_Khedmat.TabIndex = 276;
            this.txtJam_BForosh_Khedmat.Text = "0";
            this.txtJam_BForosh_Khedmat.TextChanged += new System.EventHandler(this.txtJam_BForosh_Khedmat_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(143, 164);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(191, 14);
            this.label24.TabIndex = 275;
            this.label24.Text = "جمع برگشت خرید خدمت از شرکت :";
            // 
            // txtJam_Forosh_Khedmat
            // 
            this.txtJam_Forosh_Khedmat.ForeColor = System.Drawing.Color.Black;
            this.txtJam_Forosh_Khedmat.Location = new System.Drawing.Point(6, 133);
            this.txtJam_Forosh_Khedmat.MaxLength = 15;
            this.txtJam_Forosh_Khedmat.Name = "txtJam_Forosh_Khedmat";
            this.txtJam_Forosh_Khedmat.ReadOnly = true;
            this.txtJam_Forosh_Khedmat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_Forosh_Khedmat.Size = new System.Drawing.Size(136, 22);
            this.txtJam_Forosh_Khedmat.TabIndex = 274;
            this.txtJam_Forosh_Khedmat.Text = "0";
            this.txtJam_Forosh_Khedmat.TextChanged += new System.EventHandler(this.txtJam_Forosh_Khedmat_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(143, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(149, 14);
            this.label23.TabIndex = 273;
            this.label23.Text = "جمع خرید خدمت از شرکت :";
            // 
            // txtJam_Daryaft_Az_Sherkat
            // 
            this.txtJam_Daryaft_Az_Sherkat.ForeColor = System.Drawing.Color.Black;
            this.txtJam_Daryaft_Az_Sherkat.Location = new System.Drawing.Point(6, 193);
            this.txtJam_Daryaft_Az_Sherkat.MaxLength = 15;
            this.txtJam_Daryaft_Az_Sherkat.Name = "txtJam_Daryaft_Az_Sherkat";
            this.txtJam_Daryaft_Az_Sherkat.ReadOnly = true;
            this.txtJam_Daryaft_Az_Sherkat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_Daryaft_Az_Sherkat.Size = new System.Drawing.Size(199, 22);
            this.txtJam_Daryaft_Az_Sherkat.TabIndex = 267;
            this.txtJam_Daryaft_Az_Sherkat.Text = "0";
            this.txtJam_Daryaft_Az_Sherkat.TextChanged += new System.EventHandler(this.txtJam_Daryaft_Az_Sherkat_TextChanged);
            // 
            // txtjam_BForosh
            // 
            this.txtjam_BForosh.ForeColor = System.Drawing.Color.Black;
            this.txtjam_BForosh.Location = new System.Drawing.Point(6, 77);
            this.txtjam_BForosh.MaxLength = 15;
            this.txtjam_BForosh.Name = "txtjam_BForosh";
            this.txtjam_BForosh.ReadOnly = true;
            this.txtjam_BForosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtjam_BForosh.Size = new System.Drawing.Size(199, 22);
            this.txtjam_BForosh.TabIndex = 271;
            this.txtjam_BForosh.Text = "0";
            this.txtjam_BForosh.TextChanged += new System.EventHandler(this.txtjam_BForosh_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(205, 196);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 14);
            this.label10.TabIndex = 268;
            this.label10.Text = "جمع دریافتی از شرکت :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(206, 108);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 14);
            this.label22.TabIndex = 272;
            this.label22.Text = "جمع برگشت از فروش :";
            // 
            // txtJam_Pardakht_Be_Sherkat
            // 
            this.txtJam_Pardakht_Be_Sherkat.ForeColor = System.Drawing.Color.Black;
            this.txtJam_Pardakht_Be_Sherkat.Location = new System.Drawing.Point(6, 221);
            this.txtJam_Pardakht_Be_Sherkat.MaxLength = 15;
            this.txtJam_Pardakht_Be_Sherkat.Name = "txtJam_Pardakht_Be_Sherkat";
            this.txtJam_Pardakht_Be_Sherkat.ReadOnly = true;
            this.txtJam_Pardakht_Be_Sherkat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_Pardakht_Be_Sherkat.Size = new System.Drawing.Size(199, 22);
            this.txtJam_Pardakht_Be_Sherkat.TabIndex = 271;
            this.txtJam_Pardakht_Be_Sherkat.Text = "0";
            this.txtJam_Pardakht_Be_Sherkat.TextChanged += new System.EventHandler(this.txtJam_Pardakht_Be_Sherkat_TextChanged);
            // 
            // txtjam_BKharid
            // 
            this.txtjam_BKharid.ForeColor = System.Drawing.Color.Black;
            this.txtjam_BKharid.Location = new System.Drawing.Point(6, 105);
            this.txtjam_BKharid.MaxLength = 15;
            this.txtjam_BKharid.Name = "txtjam_BKharid";
            this.txtjam_BKharid.ReadOnly = true;
            this.txtjam_BKharid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtjam_BKharid.Size = new System.Drawing.Size(199, 22);
            this.txtjam_BKharid.TabIndex = 269;
            this.txtjam_BKharid.Text = "0";
            this.txtjam_BKharid.TextChanged += new System.EventHandler(this.txtjam_BKharid_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(205, 224);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(134, 14);
            this.label11.TabIndex = 272;
            this.label11.Text = "جمع پرداختی به شرکت :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(206, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 14);
            this.label13.TabIndex = 270;
            this.label13.Text = "جمع برگشت از خرید :";
            // 
            // txtJam_Forosh
            // 
            this.txtJam_Forosh.ForeColor = System.Drawing.Color.Black;
            this.txtJam_Forosh.Location = new System.Drawing.Point(6, 21);
            this.txtJam_Forosh.MaxLength = 15;
            this.txtJam_Forosh.Name = "txtJam_Forosh";
            this.txtJam_Forosh.ReadOnly = true;
            this.txtJam_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_Forosh.Size = new System.Drawing.Size(199, 22);
            this.txtJam_Forosh.TabIndex = 266;
            this.txtJam_Forosh.Text = "0";
            this.txtJam_Forosh.TextChanged += new System.EventHandler(this.txtJam_Forosh_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(206, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 14);
            this.label16.TabIndex = 266;
            this.label16.Text = "جمع فروش به شرکت :";
            // 
            // txtJam_Kharid
            // 
            this.txtJam_Kharid.ForeColor = System.Drawing.Color.Black;
            this.txtJam_Kharid.Location = new System.Drawing.Point(6, 49);
            this.txtJam_Kharid.MaxLength = 15;
            this.txtJam_Kharid.Name = "txtJam_Kharid";
            this.txtJam_Kharid.ReadOnly = true;
            this.txtJam_Kharid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtJam_Kharid.Size = new System.Drawing.Size(199, 22);
            this.txtJam_Kharid.TabIndex = 268;
            this.txtJam_Kharid.Text = "0";
            this.txtJam_Kharid.TextChanged += new System.EventHandler(this.txtJam_Kharid_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(206, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 14);
            this.label1.TabIndex = 267;
            this.label1.Text = "جمع خرید از شرکت :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(354, 89);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 280;
            this.label19.Text = "تلفن خانه :";
            // 
            // txtTell_Home_TarafHesab
            // 
            this.txtTell_Home_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtTell_Home_TarafHesab.Location = new System.Drawing.Point(190, 86);
            this.txtTell_Home_TarafHesab.MaxLength = 20;
            this.txtTell_Home_TarafHesab.Name = "txtTell_Home_TarafHesab";
            this.txtTell_Home_TarafHesab.ReadOnly = true;
            this.txtTell_Home_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTell_Home_TarafHesab.Size = new System.Drawing.Size(163, 22);
            this.txtTell_Home_TarafHesab.TabIndex = 279;
            // 
            // txtChelPhone_TarafHesab
            // 
            this.txtChelPhone_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtChelPhone_TarafHesab.Location = new System.Drawing.Point(190, 58);
            this.txtChelPhone_TarafHesab.MaxLength = 20;
            this.txtChelPhone_TarafHesab.Name = "txtChelPhone_TarafHesab";
            this.txtChelPhone_TarafHesab.ReadOnly = true;
            this.txtChelPhone_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtChelPhone_TarafHesab.Size = new System.Drawing.Size(163, 22);
            this.txtChelPhone_TarafHesab.TabIndex = 277;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(355, 62);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 14);
            this.label20.TabIndex = 278;
            this.label20.Text = "تلفن همراه :";
            // 
            // txtCode_HesabSarfasl
            // 
            this.txtCode_HesabSarfasl.ForeColor = System.Drawing.Color.Black;
            this.txtCode_HesabSarfasl.Location = new System.Drawing.Point(506, 58);
            this.txtCode_HesabSarfasl.MaxLength = 15;
            this.txtCode_HesabSarfasl.Name = "txtCode_HesabSarfasl";
            this.txtCode_HesabSarfasl.ReadOnly = true;
            this.txtCode_HesabSarfasl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_HesabSarfasl.Size = new System.Drawing.Size(163, 22);
            this.txtCode_HesabSarfasl.TabIndex = 275;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(671, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 14);
            this.label18.TabIndex = 276;
            this.label18.Text = "کد طرف حساب :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(354, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 14);
            this.label3.TabIndex = 270;
            this.label3.Text = "نام و نام خانوادگی :";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage2.Controls.Add(this.txtAddress_Kar_TarafHesab);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.txtSagf_Chech_Shakhs_TarafHesab);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtSagf_Chech_Digaran_TarafHesab);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtCodeEgtesad_TarafHesab);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.groupPanel2);
            this.tabPage2.Controls.Add(this.txtAddress_Home_TarafHesab);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.cmbType_TarafHesab);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.txtTell_Home_TarafHesab);
            this.tabPage2.Controls.Add(this.txtChelPhone_TarafHesab);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.txtCode_HesabSarfasl);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.txtName_TarafHesab);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(908, 400);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " مشخصات شخصی ";
            // 
            // txtAddress_Kar_TarafHesab
            // 
            this.txtAddress_Kar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtAddress_Kar_TarafHesab.Location = new System.Drawing.Point(190, 144);
            this.txtAddress_Kar_TarafHesab.MaxLength = 300;
            this.txtAddress_Kar_TarafHesab.Name = "txtAddress_Kar_TarafHesab";
            this.txtAddress_Kar_TarafHesab.ReadOnly = true;
            this.txtAddress_Kar_TarafHesab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress_Kar_TarafHesab.Size = new System.Drawing.Size(479, 22);
            this.txtAddress_Kar_TarafHesab.TabIndex = 323;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(669, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 324;
            this.label4.Text = "آدرس محل کار:";
            // 
            // txtSagf_Chech_Shakhs_TarafHesab
            // 
            this.txtSagf_Chech_Shakhs_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtSagf_Chech_Shakhs_TarafHesab.Location = new System.Drawing.Point(332, 172);
            this.txtSagf_Chech_Shakhs_TarafHesab.MaxLength = 23;
            this.txtSagf_Chech_Shakhs_TarafHesab.Name = "txtSagf_Chech_Shakhs_TarafHesab";
            this.txtSagf_Chech_Shakhs_TarafHesab.ReadOnly = true;
            this.txtSagf_Chech_Shakhs_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSagf_Chech_Shakhs_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.txtSagf_Chech_Shakhs_TarafHesab.TabIndex = 319;
            this.txtSagf_Chech_Shakhs_TarafHesab.Text = "0";
            this.txtSagf_Chech_Shakhs_TarafHesab.TextChanged += new System.EventHandler(this.txtSagf_Chech_Shakhs_TarafHesab_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(500, 175);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(161, 14);
            this.label7.TabIndex = 320;
            this.label7.Text = "سقف اعتبار نقدی طرفحساب :";
            // 
            // txtSagf_Chech_Digaran_TarafHesab
            // 
            this.txtSagf_Chech_Digaran_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtSagf_Chech_Digaran_TarafHesab.Location = new System.Drawing.Point(332, 203);
            this.txtSagf_Chech_Digaran_TarafHesab.MaxLength = 23;
            this.txtSagf_Chech_Digaran_TarafHesab.Name = "txtSagf_Chech_Digaran_TarafHesab";
            this.txtSagf_Chech_Digaran_TarafHesab.ReadOnly = true;
            this.txtSagf_Chech_Digaran_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSagf_Chech_Digaran_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.txtSagf_Chech_Digaran_TarafHesab.TabIndex = 321;
            this.txtSagf_Chech_Digaran_TarafHesab.Text = "0";
            this.txtSagf_Chech_Digaran_TarafHesab.TextChanged += new System.EventHandler(this.txtSagf_Chech_Digaran_TarafHesab_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(500, 206);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(174, 14);
            this.label8.TabIndex = 322;
            this.label8.Text = "سقف اعتبار اسنادی طرفحساب :";
            // 
            // txtCodeEgtesad_TarafHesab
            // 
            this.txtCodeEgtesad_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtCodeEgtesad_TarafHesab.Location = new System.Drawing.Point(506, 86);
            this.txtCodeEgtesad_TarafHesab.MaxLength = 20;
            this.txtCodeEgtesad_TarafHesab.Name = "txtCodeEgtesad_TarafHesab";
            this.txtCodeEgtesad_TarafHesab.ReadOnly = true;
            this.txtCodeEgtesad_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeEgtesad_TarafHesab.Size = new System.Drawing.Size(163, 22);
            this.txtCodeEgtesad_TarafHesab.TabIndex = 293;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(671, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 14);
            this.label5.TabIndex = 294;
            this.label5.Text = "کد اقتصادی :";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.chkKarmand);
            this.groupPanel2.Controls.Add(this.chkKharidar);
            this.groupPanel2.Controls.Add(this.chkTamin);
            this.groupPanel2.Controls.Add(this.chkBzy);
            this.groupPanel2.Location = new System.Drawing.Point(289, 258);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(328, 123);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 292;
            this.groupPanel2.Text = "نوع";
            // 
            // chkKarmand
            // 
            this.chkKarmand.AutoSize = true;
            this.chkKarmand.Enabled = false;
            this.chkKarmand.ForeColor = System.Drawing.Color.Black;
            this.chkKarmand.Location = new System.Drawing.Point(203, 54);
            this.chkKarmand.Name = "chkKarmand";
            this.chkKarmand.Size = new System.Drawing.Size(57, 18);
            this.chkKarmand.TabIndex = 310;
            this.chkKarmand.Text = "کارمند";
            this.chkKarmand.UseVisualStyleBackColor = true;
            // 
            // chkKharidar
            // 
            this.chkKharidar.AutoSize = true;
            this.chkKharidar.Enabled = false;
            this.chkKharidar.ForeColor = System.Drawing.Color.Black;
            this.chkKharidar.Location = new System.Drawing.Point(59, 54);
            this.chkKharidar.Name = "chkKharidar";
            this.chkKharidar.Size = new System.Drawing.Size(64, 18);
            this.chkKharidar.TabIndex = 306;
            this.chkKharidar.Text = "مشتری";
            this.chkKharidar.UseVisualStyleBackColor = true;
            // 
            // chkTamin
            // 
            this.chkTamin.AutoSize = true;
            this.chkTamin.Enabled = false;
            this.chkTamin.ForeColor = System.Drawing.Color.Black;
            this.chkTamin.Location = new System.Drawing.Point(40, 18);
            this.chkTamin.Name = "chkTamin";
            this.chkTamin.Size = new System.Drawing.Size(83, 18);
            this.chkTamin.TabIndex = 305;
            this.chkTamin.Text = "تامین کننده";
            this.chkTamin.UseVisualStyleBackColor = true;
            // 
            // chkBzy
            // 
            this.chkBzy.AutoSize = true;
            this.chkBzy.Enabled = false;
            this.chkBzy.ForeColor = System.Drawing.Color.Black;
            this.chkBzy.Location = new System.Drawing.Point(203, 18);
            this.chkBzy.Name = "chkBzy";
            this.chkBzy.Size = new System.Drawing.Size(61, 18);
            this.chkBzy.TabIndex = 298;
            this.chkBzy.Text = "بازاریاب";
            this.chkBzy.UseVisualStyleBackColor = true;
            // 
            // txtAddress_Home_TarafHesab
            // 
            this.txtAddress_Home_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtAddress_Home_TarafHesab.Location = new System.Drawing.Point(190, 116);
            this.txtAddress_Home_TarafHesab.MaxLength = 300;
            this.txtAddress_Home_TarafHesab.Name = "txtAddress_Home_TarafHesab";
            this.txtAddress_Home_TarafHesab.ReadOnly = true;
            this.txtAddress_Home_TarafHesab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress_Home_TarafHesab.Size = new System.Drawing.Size(479, 22);
            this.txtAddress_Home_TarafHesab.TabIndex = 290;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(669, 119);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 14);
            this.label21.TabIndex = 291;
            this.label21.Text = "آدرس منزل :";
            // 
            // txtName_TarafHesab
            // 
            this.txtName_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtName_TarafHesab.Location = new System.Drawing.Point(190, 30);
            this.txtName_TarafHesab.MaxLength = 15;
            this.txtName_TarafHesab.Name = "txtName_TarafHesab";
            this.txtName_TarafHesab.ReadOnly = true;
            this.txtName_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtName_TarafHesab.Size = new System.Drawing.Size(163, 22);
            this.txtName_TarafHesab.TabIndex = 269;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.pictureShow);
            this.tabPage3.Controls.Add(this.DG_TarafHesab_Files);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(908, 400);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " فایل ها ";
            // 
            // pictureShow
            // 
            this.pictureShow.Image = ((System.Drawing.Image)(resources.GetObject("pictureShow.Image")));
            this.pictureShow.Location = new System.Drawing.Point(27, 114);
            this.pictureShow.Name = "pictureShow";
            this.pictureShow.Size = new System.Drawing.Size(16, 16);
            this.pictureShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureShow.TabIndex = 401;
            this.pictureShow.TabStop = false;
            this.pictureShow.Visible = false;
            // 
            // DG_TarafHesab_Files
            // 
            this.DG_TarafHesab_Files.AllowUserToAddRows = false;
            this.DG_TarafHesab_Files.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG_TarafHesab_Files.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG_TarafHesab_Files.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_TarafHesab_Files.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Desc_Files_TarafHesab,
            this.Extention_Files_TarafHesab,
            this.Byte_Files_TarafHesab,
            this.ID_tbl_Files_TarafHesab,
            this.clmShow});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG_TarafHesab_Files.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG_TarafHesab_Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_TarafHesab_Files.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.DG_TarafHesab_Files.Location = new System.Drawing.Point(3, 3);
            this.DG_TarafHesab_Files.MultiSelect = false;
            this.DG_TarafHesab_Files.Name = "DG_TarafHesab_Files";
            this.DG_TarafHesab_Files.ReadOnly = true;
            this.DG_TarafHesab_Files.RowHeadersVisible = false;
            this.DG_TarafHesab_Files.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DG_TarafHesab_Files.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_TarafHesab_Files.Size = new System.Drawing.Size(902, 394);
            this.DG_TarafHesab_Files.TabIndex = 402;
            this.DG_TarafHesab_Files.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_TarafHesab_Files_CellClick);
            this.DG_TarafHesab_Files.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_TarafHesab_Files_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // Desc_Files_TarafHesab
            // 
            this.Desc_Files_TarafHesab.DataPropertyName = "Desc_Files_TarafHesab";
            this.Desc_Files_TarafHesab.HeaderText = "توضیحات فـــــایل";
            this.Desc_Files_TarafHesab.Name = "Desc_Files_TarafHesab";
            this.Desc_Files_TarafHesab.ReadOnly = true;
            this.Desc_Files_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Desc_Files_TarafHesab.Width = 795;
            // 
            // Extention_Files_TarafHesab
            // 
            this.Extention_Files_TarafHesab.DataPropertyName = "Extention_Files_TarafHesab";
            this.Extention_Files_TarafHesab.HeaderText = "پسوند فایل طرفحساب";
            this.Extention_Files_TarafHesab.Name = "Extention_Files_TarafHesab";
            this.Extention_Files_TarafHesab.ReadOnly = true;
            this.Extention_Files_TarafHesab.Visible = false;
            // 
            // Byte_Files_TarafHesab
            // 
            this.Byte_Files_TarafHesab.DataPropertyName = "Byte_Files_TarafHesab";
            this.Byte_Files_TarafHesab.HeaderText = "فایل طرفحساب";
            this.Byte_Files_TarafHesab.Name = "Byte_Files_TarafHesab";
            this.Byte_Files_TarafHesab.ReadOnly = true;
            this.Byte_Files_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Byte_Files_TarafHesab.Visible = false;
            this.Byte_Files_TarafHesab.Width = 180;
            // 
            // ID_tbl_Files_TarafHesab
            // 
            this.ID_tbl_Files_TarafHesab.DataPropertyName = "ID_tbl_Files_TarafHesab";
            this.ID_tbl_Files_TarafHesab.HeaderText = "کد جدول فایل های طرف حساب";
            this.ID_tbl_Files_TarafHesab.Name = "ID_tbl_Files_TarafHesab";
            this.ID_tbl_Files_TarafHesab.ReadOnly = true;
            this.ID_tbl_Files_TarafHesab.Visible = false;
            this.ID_tbl_Files_TarafHesab.Width = 130;
            // 
            // clmShow
            // 
            this.clmShow.DataPropertyName = "clmShow";
            this.clmShow.HeaderText = "نمایش";
            this.clmShow.Image = ((System.Drawing.Image)(resources.GetObject("clmShow.Image")));
            this.clmShow.Name = "clmShow";
            this.clmShow.ReadOnly = true;
            this.clmShow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmShow.Width = 55;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.tabPage2);
            this.tab1.Controls.Add(this.tabPage3);
            this.tab1.Controls.Add(this.tabPage1);
            this.tab1.Controls.Add(this.tabPage4);
            this.tab1.Controls.Add(this.tabPage5);
            this.tab1.Controls.Add(this.tabPage6);
            this.tab1.Controls.Add(this.tabPage7);
            this.tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab1.Location = new System.Drawing.Point(0, 0);
            this.tab1.Name = "tab1";
            this.tab1.RightToLeftLayout = true;
            this.tab1.SelectedIndex = 0;
            this.tab1.Size = new System.Drawing.Size(916, 427);
            this.tab1.TabIndex = 14;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage4.Controls.Add(this.dgD_Chek_PNashode);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(908, 400);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = " چک های دریافتی پاس نشده ";
            // 
            // dgD_Chek_PNashode
            // 
            this.dgD_Chek_PNashode.AllowUserToAddRows = false;
            this.dgD_Chek_PNashode.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgD_Chek_PNashode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgD_Chek_PNashode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgD_Chek_PNashode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgD_Chek_PNashode,
            this.PN_dgD_Chek_PNashode,
            this.Shomare_Chek_dgD_Chek_PNashode,
            this.Mablagh_Chek_dgD_Chek_PNashode,
            this.Dt_D_Chek_dgD_Chek_PNashode,
            this.Dt_S_Chek_dgD_Chek_PNashode,
            this.Name_Bank_Banch_dgD_Chek_PNashode,
            this.ID_tbl_DA_dgD_Chek_PNashodea});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgD_Chek_PNashode.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgD_Chek_PNashode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgD_Chek_PNashode.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgD_Chek_PNashode.Location = new System.Drawing.Point(0, 19);
            this.dgD_Chek_PNashode.MultiSelect = false;
            this.dgD_Chek_PNashode.Name = "dgD_Chek_PNashode";
            this.dgD_Chek_PNashode.ReadOnly = true;
            this.dgD_Chek_PNashode.RowHeadersVisible = false;
            this.dgD_Chek_PNashode.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgD_Chek_PNashode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgD_Chek_PNashode.Size = new System.Drawing.Size(908, 381);
            this.dgD_Chek_PNashode.TabIndex = 439;
            this.dgD_Chek_PNashode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgD_Chek_PNashode_CellDoubleClick);
            this.dgD_Chek_PNashode.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgD_Chek_PNashode_CellFormatting);
            // 
            // clmRadif_dgD_Chek_PNashode
            // 
            this.clmRadif_dgD_Chek_PNashode.DataPropertyName = "clmRadif_dgD_Chek_PNashode";
            this.clmRadif_dgD_Chek_PNashode.HeaderText = "ردیف";
            this.clmRadif_dgD_Chek_PNashode.Name = "clmRadif_dgD_Chek_PNashode";
            this.clmRadif_dgD_Chek_PNashode.ReadOnly = true;
            this.clmRadif_dgD_Chek_PNashode.Width = 45;
            // 
            // PN_dgD_Chek_PNashode
            // 
            this.PN_dgD_Chek_PNashode.DataPropertyName = "PN_dgD_Chek_PNashode";
            this.PN_dgD_Chek_PNashode.HeaderText = "پشت نمره";
            this.PN_dgD_Chek_PNashode.Name = "PN_dgD_Chek_PNashode";
            this.PN_dgD_Chek_PNashode.ReadOnly = true;
            this.PN_dgD_Chek_PNashode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Shomare_Chek_dgD_Chek_PNashode
            // 
            this.Shomare_Chek_dgD_Chek_PNashode.DataPropertyName = "Shomare_Chek_dgD_Chek_PNashode";
            this.Shomare_Chek_dgD_Chek_PNashode.HeaderText = "شماره چک";
            this.Shomare_Chek_dgD_Chek_PNashode.Name = "Shomare_Chek_dgD_Chek_PNashode";
            this.Shomare_Chek_dgD_Chek_PNashode.ReadOnly = true;
            this.Shomare_Chek_dgD_Chek_PNashode.Width = 120;
            // 
            // Mablagh_Chek_dgD_Chek_PNashode
            // 
            this.Mablagh_Chek_dgD_Chek_PNashode.DataPropertyName = "Mablagh_Chek_dgD_Chek_PNashode";
            this.Mablagh_Chek_dgD_Chek_PNashode.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgD_Chek_PNashode.MaxInputLength = 200;
            this.Mablagh_Chek_dgD_Chek_PNashode.Name = "Mablagh_Chek_dgD_Chek_PNashode";
            this.Mablagh_Chek_dgD_Chek_PNashode.ReadOnly = true;
            this.Mablagh_Chek_dgD_Chek_PNashode.Width = 130;
            // 
            // Dt_D_Chek_dgD_Chek_PNashode
            // 
            this.Dt_D_Chek_dgD_Chek_PNashode.DataPropertyName = "Dt_D_Chek_dgD_Chek_PNashode";
            this.Dt_D_Chek_dgD_Chek_PNashode.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek_dgD_Chek_PNashode.Name = "Dt_D_Chek_dgD_Chek_PNashode";
            this.Dt_D_Chek_dgD_Chek_PNashode.ReadOnly = true;
            // 
            // Dt_S_Chek_dgD_Chek_PNashode
            // 
            this.Dt_S_Chek_dgD_Chek_PNashode.DataPropertyName = "Dt_S_Chek_dgD_Chek_PNashode";
            this.Dt_S_Chek_dgD_Chek_PNashode.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek_dgD_Chek_PNashode.Name = "Dt_S_Chek_dgD_Chek_PNashode";
            this.Dt_S_Chek_dgD_Chek_PNashode.ReadOnly = true;
            // 
            // Name_Bank_Banch_dgD_Chek_PNashode
            // 
            this.Name_Bank_Banch_dgD_Chek_PNashode.DataPropertyName = "Name_Bank_Banch_dgD_Chek_PNashode";
            this.Name_Bank_Banch_dgD_Chek_PNashode.HeaderText = "بانک - شعبه";
            this.Name_Bank_Banch_dgD_Chek_PNashode.Name = "Name_Bank_Banch_dgD_Chek_PNashode";
            this.Name_Bank_Banch_dgD_Chek_PNashode.ReadOnly = true;
            this.Name_Bank_Banch_dgD_Chek_PNashode.Width = 170;
            // 
            // ID_tbl_DA_dgD_Chek_PNashodea
            // 
            this.ID_tbl_DA_dgD_Chek_PNashodea.DataPropertyName = "ID_tbl_DA_dgD_Chek_PNashodea";
            this.ID_tbl_DA_dgD_Chek_PNashodea.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgD_Chek_PNashodea.Name = "ID_tbl_DA_dgD_Chek_PNashodea";
            this.ID_tbl_DA_dgD_Chek_PNashodea.ReadOnly = true;
            this.ID_tbl_DA_dgD_Chek_PNashodea.Width = 120;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage5.Controls.Add(this.dgD_Chek_Pshode);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(908, 400);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = " چک های دریافتی پاس شده ";
            // 
            // dgD_Chek_Pshode
            // 
            this.dgD_Chek_Pshode.AllowUserToAddRows = false;
            this.dgD_Chek_Pshode.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgD_Chek_Pshode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgD_Chek_Pshode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgD_Chek_Pshode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgD_Chek_Pshode,
            this.PN_dgD_Chek_Pshode,
            this.Shomare_Chek_dgD_Chek_Pshode,
            this.Mablagh_Chek_dgD_Chek_Pshode,
            this.Dt_D_Chek_dgD_Chek_Pshode,
            this.Dt_S_Chek_dgD_Chek_Pshode,
            this.Name_Bank_Banch_dgD_Chek_Pshode,
            this.ID_tbl_DA_dgD_Chek_Pshode});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgD_Chek_Pshode.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgD_Chek_Pshode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgD_Chek_Pshode.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgD_Chek_Pshode.Location = new System.Drawing.Point(0, 19);
            this.dgD_Chek_Pshode.MultiSelect = false;
            this.dgD_Chek_Pshode.Name = "dgD_Chek_Pshode";
            this.dgD_Chek_Pshode.ReadOnly = true;
            this.dgD_Chek_Pshode.RowHeadersVisible = false;
            this.dgD_Chek_Pshode.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgD_Chek_Pshode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgD_Chek_Pshode.Size = new System.Drawing.Size(908, 381);
            this.dgD_Chek_Pshode.TabIndex = 440;
            this.dgD_Chek_Pshode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgD_Chek_Pshode_CellDoubleClick);
            this.dgD_Chek_Pshode.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgD_Chek_Pshode_CellFormatting);
            // 
            // clmRadif_dgD_Chek_Pshode
            // 
            this.clmRadif_dgD_Chek_Pshode.DataPropertyName = "clmRadif_dgD_Chek_Pshode";
            this.clmRadif_dgD_Chek_Pshode.HeaderText = "ردیف";
            this.clmRadif_dgD_Chek_Pshode.Name = "clmRadif_dgD_Chek_Pshode";
            this.clmRadif_dgD_Chek_Pshode.ReadOnly = true;
            this.clmRadif_dgD_Chek_Pshode.Width = 45;
            // 
            // PN_dgD_Chek_Pshode
            // 
            this.PN_dgD_Chek_Pshode.DataPropertyName = "PN_dgD_Chek_Pshode";
            this.PN_dgD_Chek_Pshode.HeaderText = "پشت نمره";
            this.PN_dgD_Chek_Pshode.Name = "PN_dgD_Chek_Pshode";
            this.PN_dgD_Chek_Pshode.ReadOnly = true;
            this.PN_dgD_Chek_Pshode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Shomare_Chek_dgD_Chek_Pshode
            // 
            this.Shomare_Chek_dgD_Chek_Pshode.DataPropertyName = "Shomare_Chek_dgD_Chek_Pshode";
            this.Shomare_Chek_dgD_Chek_Pshode.HeaderText = "شماره چک";
            this.Shomare_Chek_dgD_Chek_Pshode.Name = "Shomare_Chek_dgD_Chek_Pshode";
            this.Shomare_Chek_dgD_Chek_Pshode.ReadOnly = true;
            this.Shomare_Chek_dgD_Chek_Pshode.Width = 120;
            // 
            // Mablagh_Chek_dgD_Chek_Pshode
            // 
            this.Mablagh_Chek_dgD_Chek_Pshode.DataPropertyName = "Mablagh_Chek_dgD_Chek_Pshode";
            this.Mablagh_Chek_dgD_Chek_Pshode.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgD_Chek_Pshode.MaxInputLength = 200;
            this.Mablagh_Chek_dgD_Chek_Pshode.Name = "Mablagh_Chek_dgD_Chek_Pshode";
            this.Mablagh_Chek_dgD_Chek_Pshode.ReadOnly = true;
            this.Mablagh_Chek_dgD_Chek_Pshode.Width = 130;
            // 
            // Dt_D_Chek_dgD_Chek_Pshode
            // 
            this.Dt_D_Chek_dgD_Chek_Pshode.DataPropertyName = "Dt_D_Chek_dgD_Chek_Pshode";
            this.Dt_D_Chek_dgD_Chek_Pshode.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek_dgD_Chek_Pshode.Name = "Dt_D_Chek_dgD_Chek_Pshode";
            this.Dt_D_Chek_dgD_Chek_Pshode.ReadOnly = true;
            // 
            // Dt_S_Chek_dgD_Chek_Pshode
            // 
            this.Dt_S_Chek_dgD_Chek_Pshode.DataPropertyName = "Dt_S_Chek_dgD_Chek_Pshode";
            this.Dt_S_Chek_dgD_Chek_Pshode.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek_dgD_Chek_Pshode.Name = "Dt_S_Chek_dgD_Chek_Pshode";
            this.Dt_S_Chek_dgD_Chek_Pshode.ReadOnly = true;
            // 
            // Name_Bank_Banch_dgD_Chek_Pshode
            // 
            this.Name_Bank_Banch_dgD_Chek_Pshode.DataPropertyName = "Name_Bank_Banch_dgD_Chek_Pshode";
            this.Name_Bank_Banch_dgD_Chek_Pshode.HeaderText = "بانک - شعبه";
            this.Name_Bank_Banch_dgD_Chek_Pshode.Name = "Name_Bank_Banch_dgD_Chek_Pshode";
            this.Name_Bank_Banch_dgD_Chek_Pshode.ReadOnly = true;
            this.Name_Bank_Banch_dgD_Chek_Pshode.Width = 170;
            // 
            // ID_tbl_DA_dgD_Chek_Pshode
            // 
            this.ID_tbl_DA_dgD_Chek_Pshode.DataPropertyName = "ID_tbl_DA_dgD_Chek_Pshode";
            this.ID_tbl_DA_dgD_Chek_Pshode.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgD_Chek_Pshode.Name = "ID_tbl_DA_dgD_Chek_Pshode";
            this.ID_tbl_DA_dgD_Chek_Pshode.ReadOnly = true;
            this.ID_tbl_DA_dgD_Chek_Pshode.Width = 120;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage6.Controls.Add(this.dgD_Chek_Bargashty);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(908, 400);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = " چک های برگشتی ";
            // 
            // dgD_Chek_Bargashty
            // 
            this.dgD_Chek_Bargashty.AllowUserToAddRows = false;
            this.dgD_Chek_Bargashty.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgD_Chek_Bargashty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgD_Chek_Bargashty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgD_Chek_Bargashty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgD_Chek_Bargashty,
            this.PN_dgD_Chek_Bargashty,
            this.Shomare_Chek_dgD_Chek_Bargashty,
            this.Mablagh_Chek_dgD_Chek_Bargashty,
            this.Dt_D_Chek_dgD_Chek_Bargashty,
            this.Dt_S_Chek_dgD_Chek_Bargashty,
            this.Name_Bank_Banch_dgD_Chek_Bargashty,
            this.ID_tbl_DA_dgD_Chek_Bargashty});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgD_Chek_Bargashty.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgD_Chek_Bargashty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgD_Chek_Bargashty.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgD_Chek_Bargashty.Location = new System.Drawing.Point(0, 22);
            this.dgD_Chek_Bargashty.MultiSelect = false;
            this.dgD_Chek_Bargashty.Name = "dgD_Chek_Bargashty";
            this.dgD_Chek_Bargashty.ReadOnly = true;
            this.dgD_Chek_Bargashty.RowHeadersVisible = false;
            this.dgD_Chek_Bargashty.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgD_Chek_Bargashty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgD_Chek_Bargashty.Size = new System.Drawing.Size(908, 378);
            this.dgD_Chek_Bargashty.TabIndex = 441;
            this.dgD_Chek_Bargashty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgD_Chek_Bargashty_CellDoubleClick);
            this.dgD_Chek_Bargashty.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgD_Chek_Bargashty_CellFormatting);
            // 
            // clmRadif_dgD_Chek_Bargashty
            // 
            this.clmRadif_dgD_Chek_Bargashty.DataPropertyName = "clmRadif_dgD_Chek_Bargashty";
            this.clmRadif_dgD_Chek_Bargashty.HeaderText = "ردیف";
            this.clmRadif_dgD_Chek_Bargashty.Name = "clmRadif_dgD_Chek_Bargashty";
            this.clmRadif_dgD_Chek_Bargashty.ReadOnly = true;
            this.clmRadif_dgD_Chek_Bargashty.Width = 45;
            // 
            // PN_dgD_Chek_Bargashty
            // 
            this.PN_dgD_Chek_Bargashty.DataPropertyName = "PN_dgD_Chek_Bargashty";
            this.PN_dgD_Chek_Bargashty.HeaderText = "پشت نمره";
            this.PN_dgD_Chek_Bargashty.Name = "PN_dgD_Chek_Bargashty";
            this.PN_dgD_Chek_Bargashty.ReadOnly = true;
            this.PN_dgD_Chek_Bargashty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Shomare_Chek_dgD_Chek_Bargashty
            // 
            this.Shomare_Chek_dgD_Chek_Bargashty.DataPropertyName = "Shomare_Chek_dgD_Chek_Bargashty";
            this.Shomare_Chek_dgD_Chek_Bargashty.HeaderText = "شماره چک";
            this.Shomare_Chek_dgD_Chek_Bargashty.Name = "Shomare_Chek_dgD_Chek_Bargashty";
            this.Shomare_Chek_dgD_Chek_Bargashty.ReadOnly = true;
            this.Shomare_Chek_dgD_Chek_Bargashty.Width = 120;
            // 
            // Mablagh_Chek_dgD_Chek_Bargashty
            // 
            this.Mablagh_Chek_dgD_Chek_Bargashty.DataPropertyName = "Mablagh_Chek_dgD_Chek_Bargashty";
            this.Mablagh_Chek_dgD_Chek_Bargashty.HeaderText = "مبلغ";
            this.Mablagh_Chek_dgD_Chek_Bargashty.MaxInputLength = 200;
            this.Mablagh_Chek_dgD_Chek_Bargashty.Name = "Mablagh_Chek_dgD_Chek_Bargashty";
            this.Mablagh_Chek_dgD_Chek_Bargashty.ReadOnly = true;
            this.Mablagh_Chek_dgD_Chek_Bargashty.Width = 130;
            // 
            // Dt_D_Chek_dgD_Chek_Bargashty
            // 
            this.Dt_D_Chek_dgD_Chek_Bargashty.DataPropertyName = "Dt_D_Chek_dgD_Chek_Bargashty";
            this.Dt_D_Chek_dgD_Chek_Bargashty.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek_dgD_Chek_Bargashty.Name = "Dt_D_Chek_dgD_Chek_Bargashty";
            this.Dt_D_Chek_dgD_Chek_Bargashty.ReadOnly = true;
            // 
            // Dt_S_Chek_dgD_Chek_Bargashty
            // 
            this.Dt_S_Chek_dgD_Chek_Bargashty.DataPropertyName = "Dt_S_Chek_dgD_Chek_Bargashty";
            this.Dt_S_Chek_dgD_Chek_Bargashty.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek_dgD_Chek_Bargashty.Name = "Dt_S_Chek_dgD_Chek_Bargashty";
            this.Dt_S_Chek_dgD_Chek_Bargashty.ReadOnly = true;
            // 
            // Name_Bank_Banch_dgD_Chek_Bargashty
            // 
            this.Name_Bank_Banch_dgD_Chek_Bargashty.DataPropertyName = "Name_Bank_Banch_dgD_Chek_Bargashty";
            this.Name_Bank_Banch_dgD_Chek_Bargashty.HeaderText = "بانک - شعبه";
            this.Name_Bank_Banch_dgD_Chek_Bargashty.Name = "Name_Bank_Banch_dgD_Chek_Bargashty";
            this.Name_Bank_Banch_dgD_Chek_Bargashty.ReadOnly = true;
            this.Name_Bank_Banch_dgD_Chek_Bargashty.Width = 170;
            // 
            // ID_tbl_DA_dgD_Chek_Bargashty
            // 
            this.ID_tbl_DA_dgD_Chek_Bargashty.DataPropertyName = "ID_tbl_DA_dgD_Chek_Bargashty";
            this.ID_tbl_DA_dgD_Chek_Bargashty.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA_dgD_Chek_Bargashty.Name = "ID_tbl_DA_dgD_Chek_Bargashty";
            this.ID_tbl_DA_dgD_Chek_Bargashty.ReadOnly = true;
            this.ID_tbl_DA_dgD_Chek_Bargashty.Width = 120;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage7.Controls.Add(this.dgP_Chek);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(908, 400);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = " چک های پرداختی به طرفحساب ";
            // 
            // dgP_Chek
            // 
            this.dgP_Chek.AllowUserToAddRows = false;
            this.dgP_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgP_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgP_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgP_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgP_Chek,
            this.Number_Hesab,
            this.N_Ch,
            this.M_P_Ch,
            this.Dt_P_P_Ch,
            this.Dt_S_P_Ch,
            this.ID_tbl_PA,
            this.L_rdoPersian_V_P_Ch});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgP_Chek.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgP_Chek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgP_Chek.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgP_Chek.Location = new System.Drawing.Point(0, 17);
            this.dgP_Chek.MultiSelect = false;
            this.dgP_Chek.Name = "dgP_Chek";
            this.dgP_Chek.ReadOnly = true;
            this.dgP_Chek.RowHeadersVisible = false;
            this.dgP_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgP_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgP_Chek.Size = new System.Drawing.Size(908, 383);
            this.dgP_Chek.TabIndex = 479;
            this.dgP_Chek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgP_Chek_CellDoubleClick);
            this.dgP_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgP_Chek_CellFormatting);
            // 
            // clmRadif_dgP_Chek
            // 
            this.clmRadif_dgP_Chek.DataPropertyName = "clmRadif_dgP_Chek";
            this.clmRadif_dgP_Chek.HeaderText = "ردیف";
            this.clmRadif_dgP_Chek.Name = "clmRadif_dgP_Chek";
            this.clmRadif_dgP_Chek.ReadOnly = true;
            this.clmRadif_dgP_Chek.Width = 45;
            // 
            // Number_Hesab
            // 
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab.Width = 225;
            // 
            // N_Ch
            // 
            this.N_Ch.DataPropertyName = "N_Ch";
            this.N_Ch.HeaderText = "شماره چک";
            this.N_Ch.Name = "N_Ch";
            this.N_Ch.ReadOnly = true;
            this.N_Ch.Width = 110;
            // 
            // M_P_Ch
            // 
            this.M_P_Ch.DataPropertyName = "M_P_Ch";
            this.M_P_Ch.HeaderText = "مبلغ";
            this.M_P_Ch.MaxInputLength = 200;
            this.M_P_Ch.Name = "M_P_Ch";
            this.M_P_Ch.ReadOnly = true;
            this.M_P_Ch.Width = 110;
            // 
            // Dt_P_P_Ch
            // 
            this.Dt_P_P_Ch.DataPropertyName = "Dt_P_P_Ch";
            this.Dt_P_P_Ch.HeaderText = "تاریخ صدور";
            this.Dt_P_P_Ch.Name = "Dt_P_P_Ch";
            this.Dt_P_P_Ch.ReadOnly = true;
            this.Dt_P_P_Ch.Width = 95;
            // 
            // Dt_S_P_Ch
            // 
            this.Dt_S_P_Ch.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch.Name = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.ReadOnly = true;
            this.Dt_S_P_Ch.Width = 95;
            // 
            // ID_tbl_PA
            // 
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "شماره رسید پرداخت";
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_PA.ReadOnly = true;
            this.ID_tbl_PA.Width = 105;
            // 
            // L_rdoPersian_V_P_Ch
            // 
            this.L_rdoPersian_V_P_Ch.DataPropertyName = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch.HeaderText = "وضعیت";
            this.L_rdoPersian_V_P_Ch.Name = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(438, 187);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 418;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // frmDetail_TarafHesab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 427);
            this.Controls.Add(this.tab1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDetail_TarafHesab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارشات تفصیلی طرفحساب ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDetail_TarafHesab_FormClosing);
            this.Load += new System.EventHandler(this.frmDetail_TarafHesab_Load);
            this.tabPage1.ResumeLayout(false);
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_TarafHesab_Files)).EndInit();
            this.tab1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_PNashode)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_Pshode)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgD_Chek_Bargashty)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgP_Chek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbType_TarafHesab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtJam_Daryaft_Az_Sherkat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtJam_Kharid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTell_Home_TarafHesab;
        private System.Windows.Forms.TextBox txtChelPhone_TarafHesab;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCode_HesabSarfasl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tab1;
        private System.Windows.Forms.TextBox txtAddress_Home_TarafHesab;
        private System.Windows.Forms.Label label21;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.CheckBox chkKharidar;
        private System.Windows.Forms.CheckBox chkTamin;
        private System.Windows.Forms.CheckBox chkBzy;
        private System.Windows.Forms.CheckBox chkKarmand;
        private System.Windows.Forms.PictureBox pictureShow;
        private DevComponents.DotNetBar.Controls.DataGridViewX DG_TarafHesab_Files;
        private System.Windows.Forms.TextBox txtCodeEgtesad_TarafHesab;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox txtName_TarafHesab;
        private System.Windows.Forms.TextBox txtJam_Pardakht_Be_Sherkat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtJam_Forosh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_Files_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Extention_Files_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Byte_Files_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Files_TarafHesab;
        private System.Windows.Forms.DataGridViewImageColumn clmShow;
        private System.Windows.Forms.TextBox txtSagf_Chech_Shakhs_TarafHesab;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSagf_Chech_Digaran_TarafHesab;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.ComboBox cmbType_Mnd_Kharidar;
        private System.Windows.Forms.TextBox txtMnd_Kharidar;
        private System.Windows.Forms.Label label17;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.ComboBox cmbType_Mnd_Karmand;
        private System.Windows.Forms.TextBox txtMnd_Karmand;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.ComboBox cmbType_Mnd_TarafHesab;
        private System.Windows.Forms.TextBox txtMnd_TarafHesab;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.ComboBox cmbType_Mnd_TaminKonande;
        private System.Windows.Forms.TextBox txtMnd_TaminKonande;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.ComboBox cmbType_Mande_AvalDore_Karmand;
        private System.Windows.Forms.TextBox txtMande_AvalDore_Karmand;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbType_Mande_AvalDore_Kharidar;
        private System.Windows.Forms.TextBox txtMande_AvalDore_Kharidar;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbType_Mande_AvalDore_TaminKonande;
        private System.Windows.Forms.TextBox txtMande_AvalDore_TaminKonande;
        private System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgD_Chek_PNashode;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgP_Chek;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgD_Chek_Pshode;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PN_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_D_Chek_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_Chek_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank_Banch_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA_dgD_Chek_Pshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn PN_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_D_Chek_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_Chek_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank_Banch_dgD_Chek_Bargashty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA_dgD_Chek_Bargashty;
        private System.Windows.Forms.TextBox txtAddress_Kar_TarafHesab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgP_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_P_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_rdoPersian_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PN_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_D_Chek_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_Chek_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank_Banch_dgD_Chek_PNashode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA_dgD_Chek_PNashodea;
        private System.Windows.Forms.TextBox txtjam_BForosh;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtjam_BKharid;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtJam_BForosh_Khedmat;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtJam_Forosh_Khedmat;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
