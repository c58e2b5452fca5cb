using System;

namespace EvlaLix.Tolid
{
    partial class frmDaryaft_Tld_Sofaresh_Sofaresh
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDaryaft_Tld_Sofaresh_Sofaresh));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMblg_Haz = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDt_Daryaft_Tld_Sofaresh = new System.Windows.Forms.MaskedTextBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtID_tbl_Tld_Prj = new System.Windows.Forms.TextBox();
            this.txtCode_Tld_Prj = new DorlaRex.Cyvivan_TexBoxs();
            this.label18 = new System.Windows.Forms.Label();
            this.txtName_Tld_Prj = new DorlaRex.Cyvivan_TexBoxs();
            this.label16 = new System.Windows.Forms.Label();
            this.txtID_tbl_Anbar_Mavad = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDt_Send_Tld_Sofaresh = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDc_Send_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.label5 = new System.Windows.Forms.Label();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label17 = new System.Windows.Forms.Label();
            this.txtName_Anbar_Mavad = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTedad_Send_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCode_Anbar_Mavad = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName_Khat_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Send_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbNumber_Send_Tld_Sofaresh = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCode_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label26 = new System.Windows.Forms.Label();
            this.txtNumber_Daryaft_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDc_Daryaft_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSanad = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_STld_Sofaresh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgMavad = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Afzayesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Kahesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Sadere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Sadere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LState = new System.Windows.Forms.Label();
            this.txtFi = new DorlaRex.Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.dgHaz = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgHaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Haz_STld_Sofaresh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMavad)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).BeginInit();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(101, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 1016;
            this.label15.Text = "شماره عطف سند :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(145, 167);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 14);
            this.label13.TabIndex = 1013;
            this.label13.Text = "خط تولید :";
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(243, 185);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(93, 30);
            this.btnPeyvast.TabIndex = 1011;
            this.btnPeyvast.Text = "پیوست (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(4, 185);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 1010;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(340, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 1009;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMblg_Haz
            // 
            this.txtMblg_Haz.Location = new System.Drawing.Point(248, 100);
            this.txtMblg_Haz.MaxLength = 9;
            this.txtMblg_Haz.Name = "txtMblg_Haz";
            this.txtMblg_Haz.ReadOnly = true;
            this.txtMblg_Haz.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMblg_Haz.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMblg_Haz.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMblg_Haz.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMblg_Haz.Size = new System.Drawing.Size(164, 22);
            this.txtMblg_Haz.TabIndex = 981;
            this.txtMblg_Haz.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(413, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 14);
            this.label10.TabIndex = 982;
            this.label10.Text = "جمع هزینه ها :";
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.Location = new System.Drawing.Point(4, 59);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(96, 22);
            this.txtID_tbl_S1.TabIndex = 1017;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(323, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 1005;
            this.label2.Text = "تاریخ ایجاد :";
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDate_Create.Enabled = false;
            this.txtDate_Create.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.txtDate_Create.Location = new System.Drawing.Point(190, 10);
            this.txtDate_Create.Multiline = true;
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.ReadOnly = true;
            this.txtDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDate_Create.Size = new System.Drawing.Size(133, 24);
            this.txtDate_Create.TabIndex = 1003;
            this.txtDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsername.Enabled = false;
            this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.txtUsername.Location = new System.Drawing.Point(-1, 9);
            this.txtUsername.MaxLength = 15;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ReadOnly = true;
            this.txtUsername.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUsername.Size = new System.Drawing.Size(110, 15);
            this.txtUsername.TabIndex = 1004;
            this.txtUsername.Text = "Admin";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(108, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 14);
            this.label3.TabIndex = 1006;
            this.label3.Text = "کاربر سیستم :";
            // 
            // txtDt_Daryaft_Tld_Sofaresh
            // 
            this.txtDt_Daryaft_Tld_Sofaresh.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Daryaft_Tld_Sofaresh.Location = new System.Drawing.Point(4, 91);
            this.txtDt_Daryaft_Tld_Sofaresh.Mask = "####/##/##";
            this.txtDt_Daryaft_Tld_Sofaresh.Name = "txtDt_Daryaft_Tld_Sofaresh";
            this.txtDt_Daryaft_Tld_Sofaresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Daryaft_Tld_Sofaresh.Size = new System.Drawing.Size(96, 22);
            this.txtDt_Daryaft_Tld_Sofaresh.TabIndex = 1002;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtID_tbl_Tld_Prj);
            this.groupPanel1.Controls.Add(this.txtCode_Tld_Prj);
            this.groupPanel1.Controls.Add(this.label18);
            this.groupPanel1.Controls.Add(this.txtName_Tld_Prj);
            this.groupPanel1.Controls.Add(this.label16);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Anbar_Mavad);
            this.groupPanel1.Controls.Add(this.txtDt_Send_Tld_Sofaresh);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.txtDc_Send_Tld_Sofaresh);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Kala_Product);
            this.groupPanel1.Controls.Add(this.label17);
            this.groupPanel1.Controls.Add(this.txtName_Anbar_Mavad);
            this.groupPanel1.Controls.Add(this.label14);
            this.groupPanel1.Controls.Add(this.txtTedad_Send_Tld_Sofaresh);
            this.groupPanel1.Controls.Add(this.txtCode_Anbar_Mavad);
            this.groupPanel1.Controls.Add(this.txtName_Kala_Product);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.txtName_Khat_Tld);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Send_Tld_Sofaresh);
            this.groupPanel1.Controls.Add(this.cmbNumber_Send_Tld_Sofaresh);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.txtMblg_Haz);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.label21);
            this.groupPanel1.Controls.Add(this.label22);
            this.groupPanel1.Controls.Add(this.txtCode_Kala_Product);
            this.groupPanel1.Controls.Add(this.label26);
            this.groupPanel1.Location = new System.Drawing.Point(465, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(569, 219);
            // 
            // 
            // 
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1001;
            this.groupPanel1.Text = "انتخاب حواله ارسال به تولید";
            // 
            // txtID_tbl_Tld_Prj
            // 
            this.txtID_tbl_Tld_Prj.Location = new System.Drawing.Point(333, 132);
            this.txtID_tbl_Tld_Prj.MaxLength = 200;
            this.txtID_tbl_Tld_Prj.Name = "txtID_tbl_Tld_Prj";
            this.txtID_tbl_Tld_Prj.ReadOnly = true;
            this.txtID_tbl_Tld_Prj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Tld_Prj.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Tld_Prj.TabIndex = 1040;
            this.txtID_tbl_Tld_Prj.Text = "0";
            this.txtID_tbl_Tld_Prj.Visible = false;
            // 
            // txtCode_Tld_Prj
            // 
            this.txtCode_Tld_Prj.Location = new System.Drawing.Point(3, 132);
            this.txtCode_Tld_Prj.Name = "txtCode_Tld_Prj";
            this.txtCode_Tld_Prj.ReadOnly = true;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Tld_Prj.Size = new System.Drawing.Size(141, 22);
            this.txtCode_Tld_Prj.TabIndex = 1039;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(145, 135);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(99, 14);
            this.label18.TabIndex = 1038;
            this.label18.Text = "کد سرفصل پروژه :";
            // 
            // txtName_Tld_Prj
            // 
            this.txtName_Tld_Prj.Location = new System.Drawing.Point(248, 132);
            this.txtName_Tld_Prj.Name = "txtName_Tld_Prj";
            this.txtName_Tld_Prj.ReadOnly = true;
            this.txtName_Tld_Prj.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Tld_Prj.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Tld_Prj.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Tld_Prj.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Tld_Prj.Size = new System.Drawing.Size(164, 22);
            this.txtName_Tld_Prj.TabIndex = 1037;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(413, 135);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 14);
            this.label16.TabIndex = 1036;
            this.label16.Text = "نام سرفصل پروژه :";
            // 
            // txtID_tbl_Anbar_Mavad
            // 
            this.txtID_tbl_Anbar_Mavad.Enabled = false;
            this.txtID_tbl_Anbar_Mavad.Location = new System.Drawing.Point(333, 38);
            this.txtID_tbl_Anbar_Mavad.Name = "txtID_tbl_Anbar_Mavad";
            this.txtID_tbl_Anbar_Mavad.ReadOnly = true;
            this.txtID_tbl_Anbar_Mavad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Anbar_Mavad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Anbar_Mavad.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Anbar_Mavad.TabIndex = 1035;
            this.txtID_tbl_Anbar_Mavad.Text = "0";
            this.txtID_tbl_Anbar_Mavad.Visible = false;
            // 
            // txtDt_Send_Tld_Sofaresh
            // 
            this.txtDt_Send_Tld_Sofaresh.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Send_Tld_Sofaresh.Location = new System.Drawing.Point(3, 100);
            this.txtDt_Send_Tld_Sofaresh.Mask = "####/##/##";
            this.txtDt_Send_Tld_Sofaresh.Name = "txtDt_Send_Tld_Sofaresh";
            this.txtDt_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtDt_Send_Tld_Sofaresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Send_Tld_Sofaresh.Size = new System.Drawing.Size(141, 22);
            this.txtDt_Send_Tld_Sofaresh.TabIndex = 1034;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(145, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 14);
            this.label8.TabIndex = 1033;
            this.label8.Text = "تاریخ :";
            // 
            // txtDc_Send_Tld_Sofaresh
            // 
            this.txtDc_Send_Tld_Sofaresh.Location = new System.Drawing.Point(248, 164);
            this.txtDc_Send_Tld_Sofaresh.Name = "txtDc_Send_Tld_Sofaresh";
            this.txtDc_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_Send_Tld_Sofaresh.Size = new System.Drawing.Size(164, 22);
            this.txtDc_Send_Tld_Sofaresh.TabIndex = 1032;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(413, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 14);
            this.label5.TabIndex = 1031;
            this.label5.Text = "شرح :";
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(333, 69);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.ReadOnly = true;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala_Product.TabIndex = 1030;
            this.txtID_tbl_Kala_Product.Text = "0";
            this.txtID_tbl_Kala_Product.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(145, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 1029;
            this.label17.Text = "تعداد ارسال :";
            // 
            // txtName_Anbar_Mavad
            // 
            this.txtName_Anbar_Mavad.Location = new System.Drawing.Point(248, 38);
            this.txtName_Anbar_Mavad.Name = "txtName_Anbar_Mavad";
            this.txtName_Anbar_Mavad.ReadOnly = true;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Anbar_Mavad.Size = new System.Drawing.Size(164, 22);
            this.txtName_Anbar_Mavad.TabIndex = 1028;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(413, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 14);
            this.label14.TabIndex = 1027;
            this.label14.Text = "انبار موارد :";
            // 
            // txtTedad_Send_Tld_Sofaresh
            // 
            this.txtTedad_Send_Tld_Sofaresh.Location = new System.Drawing.Point(3, 7);
            this.txtTedad_Send_Tld_Sofaresh.MaxLength = 9;
            this.txtTedad_Send_Tld_Sofaresh.Name = "txtTedad_Send_Tld_Sofaresh";
            this.txtTedad_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Send_Tld_Sofaresh.Size = new System.Drawing.Size(141, 22);
            this.txtTedad_Send_Tld_Sofaresh.TabIndex = 1025;
            this.txtTedad_Send_Tld_Sofaresh.Text = "0";
            this.txtTedad_Send_Tld_Sofaresh.TextChanged += new System.EventHandler(this.txtTedad_Send_Tld_Sofaresh_TextChanged);
            // 
            // txtCode_Anbar_Mavad
            // 
            this.txtCode_Anbar_Mavad.Location = new System.Drawing.Point(3, 38);
            this.txtCode_Anbar_Mavad.Name = "txtCode_Anbar_Mavad";
            this.txtCode_Anbar_Mavad.ReadOnly = true;
            this.txtCode_Anbar_Mavad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Anbar_Mavad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Anbar_Mavad.Size = new System.Drawing.Size(141, 22);
            this.txtCode_Anbar_Mavad.TabIndex = 1024;
            // 
            // txtName_Kala_Product
            // 
            this.txtName_Kala_Product.Location = new System.Drawing.Point(248, 69);
            this.txtName_Kala_Product.Name = "txtName_Kala_Product";
            this.txtName_Kala_Product.ReadOnly = true;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Kala_Product.Size = new System.Drawing.Size(164, 22);
            this.txtName_Kala_Product.TabIndex = 1023;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 14);
            this.label4.TabIndex = 1021;
            this.label4.Text = " کد انبار مواد :";
            // 
            // txtName_Khat_Tld
            // 
            this.txtName_Khat_Tld.Location = new System.Drawing.Point(3, 164);
            this.txtName_Khat_Tld.Name = "txtName_Khat_Tld";
            this.txtName_Khat_Tld.ReadOnly = true;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Khat_Tld.Size = new System.Drawing.Size(141, 22);
            this.txtName_Khat_Tld.TabIndex = 1017;
            // 
            // txtID_tbl_Send_Tld_Sofaresh
            // 
            this.txtID_tbl_Send_Tld_Sofaresh.Enabled = false;
            this.txtID_tbl_Send_Tld_Sofaresh.Location = new System.Drawing.Point(333, 7);
            this.txtID_tbl_Send_Tld_Sofaresh.Name = "txtID_tbl_Send_Tld_Sofaresh";
            this.txtID_tbl_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtID_tbl_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Send_Tld_Sofaresh.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Send_Tld_Sofaresh.TabIndex = 988;
            this.txtID_tbl_Send_Tld_Sofaresh.Text = "0";
            this.txtID_tbl_Send_Tld_Sofaresh.Visible = false;
            // 
            // cmbNumber_Send_Tld_Sofaresh
            // 
            this.cmbNumber_Send_Tld_Sofaresh.FormattingEnabled = true;
            this.cmbNumber_Send_Tld_Sofaresh.Location = new System.Drawing.Point(248, 7);
            this.cmbNumber_Send_Tld_Sofaresh.Name = "cmbNumber_Send_Tld_Sofaresh";
            this.cmbNumber_Send_Tld_Sofaresh.Size = new System.Drawing.Size(164, 22);
            this.cmbNumber_Send_Tld_Sofaresh.TabIndex = 989;
            this.cmbNumber_Send_Tld_Sofaresh.DropDown += new System.EventHandler(this.cmbNumber_Send_Tld_DropDown);
            this.cmbNumber_Send_Tld_Sofaresh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNumber_Send_Tld_KeyDown);
            this.cmbNumber_Send_Tld_Sofaresh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNumber_Send_Tld_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(413, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 14);
            this.label9.TabIndex = 985;
            this.label9.Text = "ارسال به تولید سفارشی :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(145, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 14);
            this.label21.TabIndex = 958;
            this.label21.Text = "کد محصول :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(413, 72);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(69, 14);
            this.label22.TabIndex = 957;
            this.label22.Text = "نام محصول :";
            // 
            // txtCode_Kala_Product
            // 
            this.txtCode_Kala_Product.Location = new System.Drawing.Point(3, 69);
            this.txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            this.txtCode_Kala_Product.ReadOnly = true;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Kala_Product.Size = new System.Drawing.Size(141, 22);
            this.txtCode_Kala_Product.TabIndex = 959;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(550, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(14, 14);
            this.label26.TabIndex = 956;
            this.label26.Text = "*";
            // 
            // txtNumber_Daryaft_Tld_Sofaresh
            // 
            this.txtNumber_Daryaft_Tld_Sofaresh.Location = new System.Drawing.Point(219, 60);
            this.txtNumber_Daryaft_Tld_Sofaresh.MaxLength = 50;
            this.txtNumber_Daryaft_Tld_Sofaresh.Name = "txtNumber_Daryaft_Tld_Sofaresh";
            this.txtNumber_Daryaft_Tld_Sofaresh.ReadOnly = true;
            this.txtNumber_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Daryaft_Tld_Sofaresh.Size = new System.Drawing.Size(150, 22);
            this.txtNumber_Daryaft_Tld_Sofaresh.TabIndex = 1007;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(370, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 993;
            this.label1.Text = "شماره :";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(418, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 992;
            this.label28.Text = "*";
            // 
            // txtDc_Daryaft_Tld_Sofaresh
            // 
            this.txtDc_Daryaft_Tld_Sofaresh.BackColor = System.Drawing.Color.LightYellow;
            this.txtDc_Daryaft_Tld_Sofaresh.Location = new System.Drawing.Point(4, 123);
            this.txtDc_Daryaft_Tld_Sofaresh.MaxLength = 300;
            this.txtDc_Daryaft_Tld_Sofaresh.Name = "txtDc_Daryaft_Tld_Sofaresh";
            this.txtDc_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_Daryaft_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_Daryaft_Tld_Sofaresh.Size = new System.Drawing.Size(365, 22);
            this.txtDc_Daryaft_Tld_Sofaresh.TabIndex = 999;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(137, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 998;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(370, 126);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 14);
            this.label12.TabIndex = 1000;
            this.label12.Text = "شرح :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(101, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 995;
            this.label6.Text = "تاریخ :";
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAnbar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar.FormattingEnabled = true;
            this.cmbAnbar.Location = new System.Drawing.Point(219, 91);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(150, 22);
            this.cmbAnbar.TabIndex = 1020;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(372, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 14);
            this.label7.TabIndex = 1018;
            this.label7.Text = "انبار محصول :";
            // 
            // btnSanad
            // 
            this.btnSanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.btnSanad.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSanad.Image")));
            this.btnSanad.Location = new System.Drawing.Point(115, 185);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 1021;
            this.btnSanad.Text = "نمایش سند (F3)";
            this.btnSanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSanad.UseVisualStyleBackColor = true;
            this.btnSanad.Click += new System.EventHandler(this.btnSanad_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(0, 249);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1046, 400);
            this.tabControl2.TabIndex = 1022;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgFactor);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1038, 371);
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Text = "       فاکتورها     ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgFactor
            // 
            this.dgFactor.AllowUserToAddRows = false;
            this.dgFactor.AllowUserToResizeRows = false;
            this.dgFactor.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFactor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgFactor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFactor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgFactor,
            this.Title_SalMaly,
            this.N_F_Kh,
            this.Name_TarafHesab,
            this.Date_F_Kh,
            this.J_F_Kh,
            this.ID_tbl_S1,
            this.Desc_F_Kh,
            this.J_Hz_F_Kh,
            this.Tkh_A_F_Kh,
            this.Type_Kharid,
            this.Username,
            this.ID_tbl_F_Kh,
            this.ID_tbl_SalMaly_F,
            this.ID_tbl_F_STld_Sofaresh});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFactor.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFactor.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgFactor.Location = new System.Drawing.Point(0, 0);
            this.dgFactor.MultiSelect = false;
            this.dgFactor.Name = "dgFactor";
            this.dgFactor.ReadOnly = true;
            this.dgFactor.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgFactor.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgFactor.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgFactor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFactor.Size = new System.Drawing.Size(1038, 371);
            this.dgFactor.TabIndex = 882;
            this.dgFactor.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgFactor_CellFormatting);
            // 
            // clmRadif_dgFactor
            // 
            this.clmRadif_dgFactor.DataPropertyName = "clmRadif_dgFactor";
            this.clmRadif_dgFactor.HeaderText = "ردیف";
            this.clmRadif_dgFactor.Name = "clmRadif_dgFactor";
            this.clmRadif_dgFactor.ReadOnly = true;
            this.clmRadif_dgFactor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif_dgFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgFactor.Width = 35;
            // 
            // Title_SalMaly
            // 
            this.Title_SalMaly.DataPropertyName = "Title_SalMaly";
            this.Title_SalMaly.HeaderText = "سال مالی فاکتور";
            this.Title_SalMaly.Name = "Title_SalMaly";
            this.Title_SalMaly.ReadOnly = true;
            this.Title_SalMaly.Width = 90;
            // 
            // N_F_Kh
            // 
            this.N_F_Kh.DataPropertyName = "N_F_Kh";
            this.N_F_Kh.HeaderText = "شماره";
            this.N_F_Kh.Name = "N_F_Kh";
            this.N_F_Kh.ReadOnly = true;
            this.N_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_Kh.Width = 90;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرفحساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 160;
            // 
            // Date_F_Kh
            // 
            this.Date_F_Kh.DataPropertyName = "Date_F_Kh";
            this.Date_F_Kh.HeaderText = "تاریخ";
            this.Date_F_Kh.MaxInputLength = 16;
            this.Date_F_Kh.Name = "Date_F_Kh";
            this.Date_F_Kh.ReadOnly = true;
            this.Date_F_Kh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Date_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date_F_Kh.Width = 90;
            // 
            // J_F_Kh
            // 
            this.J_F_Kh.DataPropertyName = "J_F_Kh";
            this.J_F_Kh.HeaderText = "مبلغ";
            this.J_F_Kh.MaxInputLength = 16;
            this.J_F_Kh.Name = "J_F_Kh";
            this.J_F_Kh.ReadOnly = true;
            this.J_F_Kh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.J_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_Kh.Width = 110;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Width = 90;
            // 
            // Desc_F_Kh
            // 
            this.Desc_F_Kh.DataPropertyName = "Desc_F_Kh";
            this.Desc_F_Kh.HeaderText = "شرح";
            this.Desc_F_Kh.Name = "Desc_F_Kh";
            this.Desc_F_Kh.ReadOnly = true;
            this.Desc_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Desc_F_Kh.Width = 150;
            // 
            // J_Hz_F_Kh
            // 
            this.J_Hz_F_Kh.DataPropertyName = "J_Hz_F_Kh";
            this.J_Hz_F_Kh.HeaderText = "جمع هزینه";
            this.J_Hz_F_Kh.Name = "J_Hz_F_Kh";
            this.J_Hz_F_Kh.ReadOnly = true;
            // 
            // Tkh_A_F_Kh
            // 
            this.Tkh_A_F_Kh.DataPropertyName = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh.HeaderText = "جمع تخفیف";
            this.Tkh_A_F_Kh.Name = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh.ReadOnly = true;
            // 
            // Type_Kharid
            // 
            this.Type_Kharid.DataPropertyName = "Type_Kharid";
            this.Type_Kharid.HeaderText = "نوع خرید";
            this.Type_Kharid.Name = "Type_Kharid";
            this.Type_Kharid.ReadOnly = true;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_F_Kh
            // 
            this.ID_tbl_F_Kh.DataPropertyName = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh.HeaderText = "آیدی جدول فاکتور خرید";
            this.ID_tbl_F_Kh.Name = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh.ReadOnly = true;
            this.ID_tbl_F_Kh.Visible = false;
            // 
            // ID_tbl_SalMaly_F
            // 
            this.ID_tbl_SalMaly_F.DataPropertyName = "ID_tbl_SalMaly_F";
            this.ID_tbl_SalMaly_F.HeaderText = "آیدی سال مالی که فاکتور خرید در آن ایجاد شده است";
            this.ID_tbl_SalMaly_F.Name = "ID_tbl_SalMaly_F";
            this.ID_tbl_SalMaly_F.ReadOnly = true;
            this.ID_tbl_SalMaly_F.Visible = false;
            // 
            // ID_tbl_F_STld_Sofaresh
            // 
            this.ID_tbl_F_STld_Sofaresh.DataPropertyName = "ID_tbl_F_STld_Sofaresh";
            this.ID_tbl_F_STld_Sofaresh.HeaderText = "ایدی جدول فاکتورهای مرتبط با ارسال به تولید سفارشی";
            this.ID_tbl_F_STld_Sofaresh.Name = "ID_tbl_F_STld_Sofaresh";
            this.ID_tbl_F_STld_Sofaresh.ReadOnly = true;
            this.ID_tbl_F_STld_Sofaresh.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.dgMavad);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1038, 371);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "        مواد       ";
            // 
            // dgMavad
            // 
            this.dgMavad.AllowUserToAddRows = false;
            this.dgMavad.AllowUserToResizeRows = false;
            this.dgMavad.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMavad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgMavad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMavad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Kala,
            this.Code_Kala,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Drsd_Afzayesh,
            this.Drsd_Kahesh,
            this.Mnd_Kala,
            this.Fi_Sadere,
            this.Mablagh_Sadere,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMavad.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgMavad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMavad.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMavad.Location = new System.Drawing.Point(3, 3);
            this.dgMavad.MultiSelect = false;
            this.dgMavad.Name = "dgMavad";
            this.dgMavad.ReadOnly = true;
            this.dgMavad.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgMavad.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgMavad.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMavad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMavad.Size = new System.Drawing.Size(1032, 365);
            this.dgMavad.TabIndex = 878;
            this.dgMavad.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMavad_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 35;
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala.Width = 160;
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Kala.Width = 85;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Vahede_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Vahede_Name.Width = 120;
            // 
            // V_Asl
            // 
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.MaxInputLength = 16;
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.ReadOnly = true;
            this.V_Asl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Asl.Width = 85;
            // 
            // V_Fare
            // 
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.ReadOnly = true;
            this.V_Fare.Width = 90;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.MaxInputLength = 16;
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tedad.Width = 105;
            // 
            // Drsd_Afzayesh
            // 
            this.Drsd_Afzayesh.DataPropertyName = "Drsd_Afzayesh";
            this.Drsd_Afzayesh.HeaderText = "درصد افزایش";
            this.Drsd_Afzayesh.Name = "Drsd_Afzayesh";
            this.Drsd_Afzayesh.ReadOnly = true;
            this.Drsd_Afzayesh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Drsd_Afzayesh.Width = 75;
            // 
            // Drsd_Kahesh
            // 
            this.Drsd_Kahesh.DataPropertyName = "Drsd_Kahesh";
            this.Drsd_Kahesh.HeaderText = "درصد کاهش";
            this.Drsd_Kahesh.Name = "Drsd_Kahesh";
            this.Drsd_Kahesh.ReadOnly = true;
            this.Drsd_Kahesh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Drsd_Kahesh.Width = 75;
            // 
            // Mnd_Kala
            // 
            this.Mnd_Kala.DataPropertyName = "Mnd_Kala";
            this.Mnd_Kala.HeaderText = "مانده مواد";
            this.Mnd_Kala.Name = "Mnd_Kala";
            this.Mnd_Kala.ReadOnly = true;
            this.Mnd_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fi_Sadere
            // 
            this.Fi_Sadere.DataPropertyName = "Fi_Sadere";
            this.Fi_Sadere.HeaderText = "فی";
            this.Fi_Sadere.Name = "Fi_Sadere";
            this.Fi_Sadere.ReadOnly = true;
            this.Fi_Sadere.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mablagh_Sadere
            // 
            this.Mablagh_Sadere.DataPropertyName = "Mablagh_Sadere";
            this.Mablagh_Sadere.HeaderText = "مبلغ کل";
            this.Mablagh_Sadere.Name = "Mablagh_Sadere";
            this.Mablagh_Sadere.ReadOnly = true;
            this.Mablagh_Sadere.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablagh_Sadere.Width = 110;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Kala.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.ReadOnly = true;
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.ReadOnly = true;
            this.ID_tbl_F_Aglm.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.dgHaz);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1038, 371);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "      هزینه ها      ";
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 13F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(87, 218);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 31);
            this.LState.TabIndex = 1023;
            // 
            // txtFi
            // 
            this.txtFi.Location = new System.Drawing.Point(4, 151);
            this.txtFi.MaxLength = 300;
            this.txtFi.Name = "txtFi";
            this.txtFi.ReadOnly = true;
            this.txtFi.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFi.Cyvivan_TexBoxs_IsDigit = true;
            this.txtFi.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtFi.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtFi.Size = new System.Drawing.Size(332, 22);
            this.txtFi.TabIndex = 1026;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(337, 154);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(126, 14);
            this.label19.TabIndex = 1027;
            this.label19.Text = "فی تمام شده محصول :";
            // 
            // dgHaz
            // 
            this.dgHaz.AllowUserToAddRows = false;
            this.dgHaz.AllowUserToResizeRows = false;
            this.dgHaz.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgHaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgHaz,
            this.Code_HsMt_S2_Bed,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2_Bed,
            this.Name_Hesab_Sarfasl,
            this.Dc_S2_Bed,
            this.Mblg_Bed,
            this.Name_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Haz_STld_Sofaresh});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHaz.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgHaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHaz.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgHaz.Location = new System.Drawing.Point(0, 0);
            this.dgHaz.MultiSelect = false;
            this.dgHaz.Name = "dgHaz";
            this.dgHaz.ReadOnly = true;
            this.dgHaz.RowHeadersVisible = false;
            this.dgHaz.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgHaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHaz.Size = new System.Drawing.Size(1038, 371);
            this.dgHaz.StandardTab = true;
            this.dgHaz.TabIndex = 6;
            this.dgHaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHaz_CellFormatting);
            // 
            // clmRadif_dgHaz
            // 
            this.clmRadif_dgHaz.DataPropertyName = "clmRadif_dgHaz";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgHaz.DefaultCellStyle = dataGridViewCellStyle8;
            this.clmRadif_dgHaz.HeaderText = "ردیف";
            this.clmRadif_dgHaz.Name = "clmRadif_dgHaz";
            this.clmRadif_dgHaz.ReadOnly = true;
            this.clmRadif_dgHaz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgHaz.Width = 40;
            // 
            // Code_HsMt_S2_Bed
            // 
            this.Code_HsMt_S2_Bed.DataPropertyName = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.HeaderText = "کد معین";
            this.Code_HsMt_S2_Bed.Name = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.ReadOnly = true;
            this.Code_HsMt_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bed.Width = 90;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein.Width = 150;
            // 
            // Code_Hst_S2_Bed
            // 
            this.Code_Hst_S2_Bed.DataPropertyName = "Code_Hst_S2_Bed";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_Bed.DefaultCellStyle = dataGridViewCellStyle9;
            this.Code_Hst_S2_Bed.HeaderText = "کد تفصیل";
            this.Code_Hst_S2_Bed.Name = "Code_Hst_S2_Bed";
            this.Code_Hst_S2_Bed.ReadOnly = true;
            this.Code_Hst_S2_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 200;
            // 
            // Dc_S2_Bed
            // 
            this.Dc_S2_Bed.DataPropertyName = "Dc_S2_Bed";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dc_S2_Bed.DefaultCellStyle = dataGridViewCellStyle11;
            this.Dc_S2_Bed.HeaderText = "توضیح";
            this.Dc_S2_Bed.MaxInputLength = 300;
            this.Dc_S2_Bed.Name = "Dc_S2_Bed";
            this.Dc_S2_Bed.ReadOnly = true;
            this.Dc_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dc_S2_Bed.Width = 300;
            // 
            // Mblg_Bed
            // 
            this.Mblg_Bed.DataPropertyName = "Mblg_Bed";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle12.NullValue = null;
            this.Mblg_Bed.DefaultCellStyle = dataGridViewCellStyle12;
            this.Mblg_Bed.HeaderText = "مبلغ";
            this.Mblg_Bed.MaxInputLength = 21;
            this.Mblg_Bed.Name = "Mblg_Bed";
            this.Mblg_Bed.ReadOnly = true;
            this.Mblg_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_Bed.Width = 135;
            // 
            // Name_tbl_Self_Hesab_S2_Bed
            // 
            this.Name_tbl_Self_Hesab_S2_Bed.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_Bed.Name = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.Name_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bed
            // 
            this.ID_tbl_Self_Hesab_S2_Bed.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_Bed.Name = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.ID_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Haz_STld_Sofaresh
            // 
            this.ID_tbl_Haz_STld_Sofaresh.DataPropertyName = "ID_tbl_Haz_STld_Sofaresh";
            this.ID_tbl_Haz_STld_Sofaresh.HeaderText = "آیدی جدول ریز هزینه های مربوط به ارسال به تولید سفارشی";
            this.ID_tbl_Haz_STld_Sofaresh.Name = "ID_tbl_Haz_STld_Sofaresh";
            this.ID_tbl_Haz_STld_Sofaresh.ReadOnly = true;
            this.ID_tbl_Haz_STld_Sofaresh.Visible = false;
            // 
            // frmDaryaft_Tld_Sofaresh_Sofaresh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 649);
            this.Controls.Add(this.txtFi);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtID_tbl_S1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDt_Daryaft_Tld_Sofaresh);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.txtNumber_Daryaft_Tld_Sofaresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtDc_Daryaft_Tld_Sofaresh);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDaryaft_Tld_Sofaresh_Sofaresh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت از تولید سفارشی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDaryaft_Tld_Sofaresh_Sofaresh_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDaryaft_Tld_Sofaresh_Sofaresh_FormClosed);
            this.Load += new System.EventHandler(this.frmDaryaft_Tld_Sofaresh_Sofaresh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDaryaft_Tld_Sofaresh_Sofaresh_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMavad)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
