namespace EvlaLix.Tolid
{
    partial class frmDaryaft_Tld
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDaryaft_Tld));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMblg_Dastmozd_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDt_Daryaft_Tld = new System.Windows.Forms.MaskedTextBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtID_tbl_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label17 = new System.Windows.Forms.Label();
            this.txtName_Anbar_Mavad = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTedad_Send_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label8 = new System.Windows.Forms.Label();
            this.txtName_Anbar_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName_Khat_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Send_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbNumber_Send_Tld = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtName_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablag_Sarbar = new DorlaRex.Cyvivan_TexBoxs();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtNumber_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label25 = new System.Windows.Forms.Label();
            this.txtCode_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label26 = new System.Windows.Forms.Label();
            this.txtNumber_Daryaft_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Replace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Replace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDc_Daryaft_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSanad = new System.Windows.Forms.Button();
            this.txtFi = new DorlaRex.Cyvivan_TexBoxs();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTedad_Daryaft_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(108, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 1016;
            this.label15.Text = "شماره عطف سند :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(139, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 14);
            this.label13.TabIndex = 1013;
            this.label13.Text = "خط تولید :";
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(243, 178);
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
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(4, 178);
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
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(340, 178);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 1009;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMblg_Dastmozd_Tld
            // 
            this.txtMblg_Dastmozd_Tld.Location = new System.Drawing.Point(3, 105);
            this.txtMblg_Dastmozd_Tld.MaxLength = 9;
            this.txtMblg_Dastmozd_Tld.Name = "txtMblg_Dastmozd_Tld";
            this.txtMblg_Dastmozd_Tld.ReadOnly = true;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMblg_Dastmozd_Tld.Size = new System.Drawing.Size(135, 22);
            this.txtMblg_Dastmozd_Tld.TabIndex = 981;
            this.txtMblg_Dastmozd_Tld.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(139, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 14);
            this.label10.TabIndex = 982;
            this.label10.Text = "مبلغ دستمزد :";
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.Location = new System.Drawing.Point(4, 46);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(103, 22);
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
            this.txtDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            // txtDt_Daryaft_Tld
            // 
            this.txtDt_Daryaft_Tld.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Daryaft_Tld.Location = new System.Drawing.Point(4, 78);
            this.txtDt_Daryaft_Tld.Mask = "####/##/##";
            this.txtDt_Daryaft_Tld.Name = "txtDt_Daryaft_Tld";
            this.txtDt_Daryaft_Tld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Daryaft_Tld.Size = new System.Drawing.Size(103, 22);
            this.txtDt_Daryaft_Tld.TabIndex = 1002;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtID_tbl_Formol_Tld);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Kala_Product);
            this.groupPanel1.Controls.Add(this.label17);
            this.groupPanel1.Controls.Add(this.txtName_Anbar_Mavad);
            this.groupPanel1.Controls.Add(this.label14);
            this.groupPanel1.Controls.Add(this.txtTedad_Send_Tld);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.txtName_Anbar_Product);
            this.groupPanel1.Controls.Add(this.txtName_Kala_Product);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.txtName_Khat_Tld);
            this.groupPanel1.Controls.Add(this.txtTedad_Formol_Tld);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Send_Tld);
            this.groupPanel1.Controls.Add(this.cmbNumber_Send_Tld);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.txtName_Formol_Tld);
            this.groupPanel1.Controls.Add(this.txtMablag_Sarbar);
            this.groupPanel1.Controls.Add(this.txtMblg_Dastmozd_Tld);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.label16);
            this.groupPanel1.Controls.Add(this.label21);
            this.groupPanel1.Controls.Add(this.label22);
            this.groupPanel1.Controls.Add(this.txtNumber_Formol_Tld);
            this.groupPanel1.Controls.Add(this.label25);
            this.groupPanel1.Controls.Add(this.txtCode_Kala_Product);
            this.groupPanel1.Controls.Add(this.label26);
            this.groupPanel1.Location = new System.Drawing.Point(485, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(549, 225);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1001;
            this.groupPanel1.Text = "انتخاب حواله ارسال به تولید";
            // 
            // txtID_tbl_Formol_Tld
            // 
            this.txtID_tbl_Formol_Tld.Enabled = false;
            this.txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(347, 43);
            this.txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            this.txtID_tbl_Formol_Tld.ReadOnly = true;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Formol_Tld.TabIndex = 1031;
            this.txtID_tbl_Formol_Tld.Text = "0";
            this.txtID_tbl_Formol_Tld.Visible = false;
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(347, 139);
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
            this.label17.Location = new System.Drawing.Point(427, 175);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 13);
            this.label17.TabIndex = 1029;
            this.label17.Text = "مقدار محصول در ارسال :";
            // 
            // txtName_Anbar_Mavad
            // 
            this.txtName_Anbar_Mavad.Location = new System.Drawing.Point(271, 74);
            this.txtName_Anbar_Mavad.Name = "txtName_Anbar_Mavad";
            this.txtName_Anbar_Mavad.ReadOnly = true;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Anbar_Mavad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Anbar_Mavad.Size = new System.Drawing.Size(155, 22);
            this.txtName_Anbar_Mavad.TabIndex = 1028;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(427, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 14);
            this.label14.TabIndex = 1027;
            this.label14.Text = "انبار موارد :";
            // 
            // txtTedad_Send_Tld
            // 
            this.txtTedad_Send_Tld.Location = new System.Drawing.Point(271, 172);
            this.txtTedad_Send_Tld.MaxLength = 9;
            this.txtTedad_Send_Tld.Name = "txtTedad_Send_Tld";
            this.txtTedad_Send_Tld.ReadOnly = true;
            this.txtTedad_Send_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Send_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTedad_Send_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Send_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Send_Tld.Size = new System.Drawing.Size(155, 22);
            this.txtTedad_Send_Tld.TabIndex = 1025;
            this.txtTedad_Send_Tld.Text = "0";
            this.txtTedad_Send_Tld.TextChanged += new System.EventHandler(this.txtTedad_Send_Tld_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(139, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 14);
            this.label8.TabIndex = 1026;
            this.label8.Text = "مقدار محصول در فرمول :";
            // 
            // txtName_Anbar_Product
            // 
            this.txtName_Anbar_Product.Location = new System.Drawing.Point(3, 172);
            this.txtName_Anbar_Product.Name = "txtName_Anbar_Product";
            this.txtName_Anbar_Product.ReadOnly = true;
            this.txtName_Anbar_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Anbar_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Anbar_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Anbar_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Anbar_Product.Size = new System.Drawing.Size(135, 22);
            this.txtName_Anbar_Product.TabIndex = 1024;
            // 
            // txtName_Kala_Product
            // 
            this.txtName_Kala_Product.Location = new System.Drawing.Point(271, 139);
            this.txtName_Kala_Product.Name = "txtName_Kala_Product";
            this.txtName_Kala_Product.ReadOnly = true;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Kala_Product.Size = new System.Drawing.Size(155, 22);
            this.txtName_Kala_Product.TabIndex = 1023;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 14);
            this.label4.TabIndex = 1021;
            this.label4.Text = "انبار محصول :";
            // 
            // txtName_Khat_Tld
            // 
            this.txtName_Khat_Tld.Location = new System.Drawing.Point(3, 8);
            this.txtName_Khat_Tld.Name = "txtName_Khat_Tld";
            this.txtName_Khat_Tld.ReadOnly = true;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Khat_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Khat_Tld.Size = new System.Drawing.Size(135, 22);
            this.txtName_Khat_Tld.TabIndex = 1017;
            // 
            // txtTedad_Formol_Tld
            // 
            this.txtTedad_Formol_Tld.Location = new System.Drawing.Point(3, 74);
            this.txtTedad_Formol_Tld.MaxLength = 9;
            this.txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            this.txtTedad_Formol_Tld.ReadOnly = true;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Formol_Tld.Size = new System.Drawing.Size(135, 22);
            this.txtTedad_Formol_Tld.TabIndex = 1015;
            this.txtTedad_Formol_Tld.Text = "0";
            this.txtTedad_Formol_Tld.TextChanged += new System.EventHandler(this.txtTedad_Formol_Tld_TextChanged);
            // 
            // txtID_tbl_Send_Tld
            // 
            this.txtID_tbl_Send_Tld.Enabled = false;
            this.txtID_tbl_Send_Tld.Location = new System.Drawing.Point(358, 7);
            this.txtID_tbl_Send_Tld.Name = "txtID_tbl_Send_Tld";
            this.txtID_tbl_Send_Tld.ReadOnly = true;
            this.txtID_tbl_Send_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Send_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Send_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Send_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Send_Tld.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Send_Tld.TabIndex = 988;
            this.txtID_tbl_Send_Tld.Text = "0";
            this.txtID_tbl_Send_Tld.Visible = false;
            // 
            // cmbNumber_Send_Tld
            // 
            this.cmbNumber_Send_Tld.FormattingEnabled = true;
            this.cmbNumber_Send_Tld.Location = new System.Drawing.Point(271, 7);
            this.cmbNumber_Send_Tld.Name = "cmbNumber_Send_Tld";
            this.cmbNumber_Send_Tld.Size = new System.Drawing.Size(155, 22);
            this.cmbNumber_Send_Tld.TabIndex = 989;
            this.cmbNumber_Send_Tld.DropDown += new System.EventHandler(this.cmbNumber_Send_Tld_DropDown);
            this.cmbNumber_Send_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNumber_Send_Tld_KeyDown);
            this.cmbNumber_Send_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNumber_Send_Tld_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(427, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 14);
            this.label9.TabIndex = 985;
            this.label9.Text = "ارسال به تولید :";
            // 
            // txtName_Formol_Tld
            // 
            this.txtName_Formol_Tld.Location = new System.Drawing.Point(271, 44);
            this.txtName_Formol_Tld.Name = "txtName_Formol_Tld";
            this.txtName_Formol_Tld.ReadOnly = true;
            this.txtName_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Formol_Tld.Size = new System.Drawing.Size(155, 22);
            this.txtName_Formol_Tld.TabIndex = 984;
            // 
            // txtMablag_Sarbar
            // 
            this.txtMablag_Sarbar.Location = new System.Drawing.Point(271, 106);
            this.txtMablag_Sarbar.Name = "txtMablag_Sarbar";
            this.txtMablag_Sarbar.ReadOnly = true;
            this.txtMablag_Sarbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMablag_Sarbar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMablag_Sarbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMablag_Sarbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMablag_Sarbar.Size = new System.Drawing.Size(155, 22);
            this.txtMablag_Sarbar.TabIndex = 983;
            this.txtMablag_Sarbar.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(427, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 978;
            this.label5.Text = "نرخ سربار :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(427, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 14);
            this.label16.TabIndex = 968;
            this.label16.Text = "نام فرمول :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(139, 142);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 14);
            this.label21.TabIndex = 958;
            this.label21.Text = "کد محصول :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(427, 142);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(69, 14);
            this.label22.TabIndex = 957;
            this.label22.Text = "نام محصول :";
            // 
            // txtNumber_Formol_Tld
            // 
            this.txtNumber_Formol_Tld.Location = new System.Drawing.Point(3, 44);
            this.txtNumber_Formol_Tld.Name = "txtNumber_Formol_Tld";
            this.txtNumber_Formol_Tld.ReadOnly = true;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Formol_Tld.Size = new System.Drawing.Size(135, 22);
            this.txtNumber_Formol_Tld.TabIndex = 920;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(139, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(81, 14);
            this.label25.TabIndex = 960;
            this.label25.Text = "شماره فرمول :";
            // 
            // txtCode_Kala_Product
            // 
            this.txtCode_Kala_Product.Location = new System.Drawing.Point(3, 139);
            this.txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            this.txtCode_Kala_Product.ReadOnly = true;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Kala_Product.Size = new System.Drawing.Size(135, 22);
            this.txtCode_Kala_Product.TabIndex = 959;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(511, 11);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(14, 14);
            this.label26.TabIndex = 956;
            this.label26.Text = "*";
            // 
            // txtNumber_Daryaft_Tld
            // 
            this.txtNumber_Daryaft_Tld.Location = new System.Drawing.Point(234, 47);
            this.txtNumber_Daryaft_Tld.MaxLength = 50;
            this.txtNumber_Daryaft_Tld.Name = "txtNumber_Daryaft_Tld";
            this.txtNumber_Daryaft_Tld.ReadOnly = true;
            this.txtNumber_Daryaft_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Daryaft_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Daryaft_Tld.Size = new System.Drawing.Size(160, 22);
            this.txtNumber_Daryaft_Tld.TabIndex = 1007;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(394, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 993;
            this.label1.Text = "شماره :";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(442, 51);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 992;
            this.label28.Text = "*";
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToResizeRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Kala_Mavad,
            this.Name_Kala_Mavad,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Mnd_Kala,
            this.Name_Kala_Replace,
            this.Mnd_Kala1,
            this.Fi,
            this.Mablagh_Koll,
            this.ID_tbl_Kala_Mavad,
            this.ID_tbl_Kala_Replace,
            this.ID_tbl_Anbar_Mavad,
            this.ID_tblVahede_Kala});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 237);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1046, 350);
            this.dg.TabIndex = 996;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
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
            // Code_Kala_Mavad
            // 
            this.Code_Kala_Mavad.DataPropertyName = "Code_Kala_Mavad";
            this.Code_Kala_Mavad.HeaderText = "کد مواد";
            this.Code_Kala_Mavad.Name = "Code_Kala_Mavad";
            this.Code_Kala_Mavad.ReadOnly = true;
            this.Code_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Kala_Mavad.Width = 80;
            // 
            // Name_Kala_Mavad
            // 
            this.Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.HeaderText = "نام مواد";
            this.Name_Kala_Mavad.Name = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.ReadOnly = true;
            this.Name_Kala_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala_Mavad.Width = 160;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Vahede_Name.Width = 105;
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
            this.V_Asl.Width = 80;
            // 
            // V_Fare
            // 
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.ReadOnly = true;
            this.V_Fare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Fare.Width = 80;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل مصرف";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mnd_Kala
            // 
            this.Mnd_Kala.DataPropertyName = "Mnd_Kala";
            this.Mnd_Kala.HeaderText = "مانده مواد";
            this.Mnd_Kala.Name = "Mnd_Kala";
            this.Mnd_Kala.ReadOnly = true;
            // 
            // Name_Kala_Replace
            // 
            this.Name_Kala_Replace.DataPropertyName = "Name_Kala_Replace";
            this.Name_Kala_Replace.HeaderText = "مواد مشابه";
            this.Name_Kala_Replace.Name = "Name_Kala_Replace";
            this.Name_Kala_Replace.ReadOnly = true;
            this.Name_Kala_Replace.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Name_Kala_Replace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala_Replace.Width = 140;
            // 
            // Mnd_Kala1
            // 
            this.Mnd_Kala1.DataPropertyName = "Mnd_Kala1";
            this.Mnd_Kala1.HeaderText = "مانده مواد مشابه";
            this.Mnd_Kala1.Name = "Mnd_Kala1";
            this.Mnd_Kala1.ReadOnly = true;
            this.Mnd_Kala1.Width = 90;
            // 
            // Fi
            // 
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی بهای تمام شده";
            this.Fi.Name = "Fi";
            this.Fi.ReadOnly = true;
            // 
            // Mablagh_Koll
            // 
            this.Mablagh_Koll.DataPropertyName = "Mablagh_Koll";
            this.Mablagh_Koll.HeaderText = "مبلغ کل";
            this.Mablagh_Koll.Name = "Mablagh_Koll";
            this.Mablagh_Koll.ReadOnly = true;
            this.Mablagh_Koll.Width = 110;
            // 
            // ID_tbl_Kala_Mavad
            // 
            this.ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.HeaderText = "آیدی جدول مواد";
            this.ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.ReadOnly = true;
            this.ID_tbl_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Kala_Mavad.Visible = false;
            // 
            // ID_tbl_Kala_Replace
            // 
            this.ID_tbl_Kala_Replace.DataPropertyName = "ID_tbl_Kala_Replace";
            this.ID_tbl_Kala_Replace.HeaderText = "آیدی جدول مواد مشابه";
            this.ID_tbl_Kala_Replace.Name = "ID_tbl_Kala_Replace";
            this.ID_tbl_Kala_Replace.ReadOnly = true;
            this.ID_tbl_Kala_Replace.Visible = false;
            // 
            // ID_tbl_Anbar_Mavad
            // 
            this.ID_tbl_Anbar_Mavad.DataPropertyName = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.HeaderText = "آیدی انبار";
            this.ID_tbl_Anbar_Mavad.Name = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.ReadOnly = true;
            this.ID_tbl_Anbar_Mavad.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.ReadOnly = true;
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // txtDc_Daryaft_Tld
            // 
            this.txtDc_Daryaft_Tld.Location = new System.Drawing.Point(4, 111);
            this.txtDc_Daryaft_Tld.MaxLength = 300;
            this.txtDc_Daryaft_Tld.Name = "txtDc_Daryaft_Tld";
            this.txtDc_Daryaft_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_Daryaft_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_Daryaft_Tld.Size = new System.Drawing.Size(390, 22);
            this.txtDc_Daryaft_Tld.TabIndex = 999;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(144, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 998;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(394, 114);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 14);
            this.label12.TabIndex = 1000;
            this.label12.Text = "شرح :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(108, 81);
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
            this.cmbAnbar.Location = new System.Drawing.Point(234, 78);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(160, 22);
            this.cmbAnbar.TabIndex = 1020;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(396, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 14);
            this.label7.TabIndex = 1018;
            this.label7.Text = "انبار محصول :";
            // 
            // btnSanad
            // 
            this.btnSanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSanad.Image")));
            this.btnSanad.Location = new System.Drawing.Point(115, 178);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 1021;
            this.btnSanad.Text = "نمایش سند (F3)";
            this.btnSanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSanad.UseVisualStyleBackColor = true;
            this.btnSanad.Click += new System.EventHandler(this.btnSanad_Click);
            // 
            // txtFi
            // 
            this.txtFi.Location = new System.Drawing.Point(4, 143);
            this.txtFi.MaxLength = 300;
            this.txtFi.Name = "txtFi";
            this.txtFi.ReadOnly = true;
            this.txtFi.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFi.Cyvivan_TexBoxs_IsDigit = true;
            this.txtFi.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtFi.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtFi.Size = new System.Drawing.Size(131, 22);
            this.txtFi.TabIndex = 1024;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(136, 146);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 14);
            this.label18.TabIndex = 1025;
            this.label18.Text = "بهای تمام شده :";
            // 
            // txtTedad_Daryaft_Tld
            // 
            this.txtTedad_Daryaft_Tld.Location = new System.Drawing.Point(234, 143);
            this.txtTedad_Daryaft_Tld.MaxLength = 50;
            this.txtTedad_Daryaft_Tld.Name = "txtTedad_Daryaft_Tld";
            this.txtTedad_Daryaft_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_Daryaft_Tld.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtTedad_Daryaft_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Daryaft_Tld.Size = new System.Drawing.Size(160, 22);
            this.txtTedad_Daryaft_Tld.TabIndex = 1028;
            this.txtTedad_Daryaft_Tld.Text = "0";
            this.txtTedad_Daryaft_Tld.TextChanged += new System.EventHandler(this.txtTedad_Daryaft_Tld_TextChanged);
            this.txtTedad_Daryaft_Tld.Leave += new System.EventHandler(this.txtTedad_Daryaft_Tld_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(394, 146);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 14);
            this.label19.TabIndex = 1027;
            this.label19.Text = "تعداد دریافت :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(468, 146);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(14, 14);
            this.label20.TabIndex = 1026;
            this.label20.Text = "*";
            // 
            // frmDaryaft_Tld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 587);
            this.Controls.Add(this.txtTedad_Daryaft_Tld);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtFi);
            this.Controls.Add(this.label18);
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
            this.Controls.Add(this.txtDt_Daryaft_Tld);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.txtNumber_Daryaft_Tld);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.txtDc_Daryaft_Tld);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDaryaft_Tld";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت از تولید";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDaryaft_Tld_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDaryaft_Tld_FormClosed);
            this.Load += new System.EventHandler(this.frmDaryaft_Tld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDaryaft_Tld_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private DorlaRex.Cyvivan_TexBoxs txtMblg_Dastmozd_Tld;
        private System.Windows.Forms.Label label10;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_S1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDate_Create;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDt_Daryaft_Tld;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Formol_Tld;
        private System.Windows.Forms.Label label25;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala_Product;
        private System.Windows.Forms.Label label26;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Daryaft_Tld;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DorlaRex.Cyvivan_TexBoxs txtDc_Daryaft_Tld;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.Label label7;
        private DorlaRex.Cyvivan_TexBoxs txtName_Formol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtMablag_Sarbar;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Send_Tld;
        private System.Windows.Forms.ComboBox cmbNumber_Send_Tld;
        private System.Windows.Forms.Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtName_Khat_Tld;
        private System.Windows.Forms.Label label4;
        private DorlaRex.Cyvivan_TexBoxs txtName_Kala_Product;
        private DorlaRex.Cyvivan_TexBoxs txtName_Anbar_Product;
        private System.Windows.Forms.Button btnSanad;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Send_Tld;
        private System.Windows.Forms.Label label8;
        private DorlaRex.Cyvivan_TexBoxs txtName_Anbar_Mavad;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private DorlaRex.Cyvivan_TexBoxs txtFi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Replace;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Kala1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Koll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Replace;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Daryaft_Tld;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
    }
}
