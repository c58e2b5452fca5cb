namespace EvlaLix.Tolid
{
    partial class frmSarbar_Tld
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNumber_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.txtSearch = new DorlaRex.Cyvivan_TexBoxs();
            this.label5 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtTedad_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtDt_Sarbar_Tld = new System.Windows.Forms.MaskedTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRate1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRate4 = new DorlaRex.Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.txtRate3 = new DorlaRex.Cyvivan_TexBoxs();
            this.label16 = new System.Windows.Forms.Label();
            this.txtRate2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMblg_Dastmozd_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label23 = new System.Windows.Forms.Label();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sarbar_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbFormol_Tld = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.dgHesab_Sarbar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHesab_Sarbar)).BeginInit();
            this.SuspendLayout();
            // btnPeyvast
            this.btnPeyvast.Location = new System.Drawing.Point(96, 42);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(80, 28);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnCopy
            this.btnCopy.Location = new System.Drawing.Point(96, 74);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 28);
            this.btnCopy.Text = "کپی از شماره";
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(596, 15);
            this.label14.Text = "شماره فرمول :";
            this.label14.Name = "label14";
            // txtNumber_Formol_Tld
            this.txtNumber_Formol_Tld.Location = new System.Drawing.Point(490, 12);
            this.txtNumber_Formol_Tld.Name = "txtNumber_Formol_Tld";
            this.txtNumber_Formol_Tld.Size = new System.Drawing.Size(100, 23);
            // pictureDel
            this.pictureDel.Location = new System.Drawing.Point(12, 640);
            this.pictureDel.Visible = false;
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(20, 20);
            // txtID_tbl_Kala_Product
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(690, 42);
            this.txtID_tbl_Kala_Product.Visible = false;
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(40, 23);
            // cmbName_Kala
            this.cmbName_Kala.Location = new System.Drawing.Point(690, 42);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(200, 23);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(896, 45);
            this.label13.Text = "نام کالا :";
            this.label13.Name = "label13";
            // label11
            this.label11.AutoSize = true;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(190, 212);
            this.label11.Text = "برای انتخاب حساب، روی کد یا نام آن در جدول دوبار کلیک کنید";
            this.label11.Name = "label11";
            // label10
            this.label10.AutoSize = true;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(970, 138);
            this.label10.Text = "*";
            this.label10.Name = "label10";
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(176, 15);
            this.label9.Text = "*";
            this.label9.Name = "label9";
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(546, 7);
            this.label8.Text = "*";
            this.label8.Name = "label8";
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(12, 74);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 28);
            this.btnBack.Text = "بازگشت";
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.ID_tbl_Sarbar_Tld,
            this.Dt_Formol_Tld,
            this.Number_Formol_Tld,
            this.Name_Formol_Tld,
            this.Code_Kala,
            this.Name_Kala,
            this.Name_Anbar,
            this.clmDel,
            this.ID_tbl_Formol_Tld});
            this.dg.Location = new System.Drawing.Point(12, 316);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 344);
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // cmbSearch
            this.cmbSearch.Location = new System.Drawing.Point(650, 4);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(200, 23);
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره فرمول",
            "جستجو بر اساس نام فرمول",
            "جستجو بر اساس نام کالا"});
            // txtSearch
            this.txtSearch.Location = new System.Drawing.Point(370, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 23);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(856, 7);
            this.label5.Text = "جستجو بر اساس :";
            this.label5.Name = "label5";
            // label29
            this.label29.AutoSize = true;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(820, 296);
            this.label29.Text = "سربارهای ثبت شده :";
            this.label29.Name = "label29";
            // groupPanel1
            this.groupPanel1.Location = new System.Drawing.Point(12, 134);
            this.groupPanel1.Text = "وضعیت";
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(172, 56);
            // rdoPassive
            this.rdoPassive.Location = new System.Drawing.Point(4, 4);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Size = new System.Drawing.Size(78, 24);
            this.rdoPassive.Text = "غیر فعال";
            // rdoActive
            this.rdoActive.Location = new System.Drawing.Point(84, 4);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(80, 24);
            this.rdoActive.Text = "فعال";
            // groupPanel11
            this.groupPanel11.Location = new System.Drawing.Point(12, 234);
            this.groupPanel11.Text = "جستجو";
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(960, 54);
            // labelX2
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(296, 45);
            this.labelX2.Text = "تعداد :";
            this.labelX2.Name = "labelX2";
            // txtTedad_Formol_Tld
            this.txtTedad_Formol_Tld.Location = new System.Drawing.Point(190, 42);
            this.txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            this.txtTedad_Formol_Tld.Size = new System.Drawing.Size(100, 23);
            this.txtTedad_Formol_Tld.TextChanged += new System.EventHandler(this.txtTedad_Formol_Tld_TextChanged);
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(575, 7);
            this.label6.Text = "عبارت جستجو :";
            this.label6.Name = "label6";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(676, 15);
            this.label7.Text = "*";
            this.label7.Name = "label7";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(596, 45);
            this.label1.Text = "کد کالا :";
            this.label1.Name = "label1";
            // txtCode_Kala
            this.txtCode_Kala.Location = new System.Drawing.Point(490, 42);
            this.txtCode_Kala.Name = "txtCode_Kala";
            this.txtCode_Kala.Size = new System.Drawing.Size(100, 23);
            // txtDt_Sarbar_Tld
            this.txtDt_Sarbar_Tld.Location = new System.Drawing.Point(190, 12);
            this.txtDt_Sarbar_Tld.Name = "txtDt_Sarbar_Tld";
            this.txtDt_Sarbar_Tld.Mask = "####/##/##";
            this.txtDt_Sarbar_Tld.Size = new System.Drawing.Size(100, 23);
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(296, 15);
            this.label28.Text = "تاریخ :";
            this.label28.Name = "label28";
            // btnExport_Excel
            this.btnExport_Excel.Location = new System.Drawing.Point(12, 42);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(80, 28);
            this.btnExport_Excel.Text = "اکسل";
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(96, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(12, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // groupPanel2
            this.groupPanel2.Location = new System.Drawing.Point(190, 74);
            this.groupPanel2.Text = "مبلغ و نرخ های سربار";
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(782, 54);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(500, 7);
            this.label3.Text = "نرخ 1 :";
            this.label3.Name = "label3";
            // label4
            this.label4.AutoSize = true;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(896, 138);
            this.label4.Text = "حساب سربار :";
            this.label4.Name = "label4";
            // txtRate1
            this.txtRate1.Location = new System.Drawing.Point(420, 4);
            this.txtRate1.Name = "txtRate1";
            this.txtRate1.Size = new System.Drawing.Size(74, 23);
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(125, 7);
            this.label12.Text = "نرخ 4 :";
            this.label12.Name = "label12";
            // txtRate4
            this.txtRate4.Location = new System.Drawing.Point(45, 4);
            this.txtRate4.Name = "txtRate4";
            this.txtRate4.Size = new System.Drawing.Size(74, 23);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(250, 7);
            this.label19.Text = "نرخ 3 :";
            this.label19.Name = "label19";
            // txtRate3
            this.txtRate3.Location = new System.Drawing.Point(170, 4);
            this.txtRate3.Name = "txtRate3";
            this.txtRate3.Size = new System.Drawing.Size(74, 23);
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(375, 7);
            this.label16.Text = "نرخ 2 :";
            this.label16.Name = "label16";
            // txtRate2
            this.txtRate2.Location = new System.Drawing.Point(295, 4);
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Size = new System.Drawing.Size(74, 23);
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(700, 7);
            this.label15.Text = "مبلغ سربار :";
            this.label15.Name = "label15";
            // txtMblg_Dastmozd_Tld
            this.txtMblg_Dastmozd_Tld.Location = new System.Drawing.Point(560, 4);
            this.txtMblg_Dastmozd_Tld.Name = "txtMblg_Dastmozd_Tld";
            this.txtMblg_Dastmozd_Tld.Size = new System.Drawing.Size(134, 23);
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(896, 15);
            this.label23.Text = "فرمول تولید :";
            this.label23.Name = "label23";
            // cmbFormol_Tld
            this.cmbFormol_Tld.Location = new System.Drawing.Point(690, 12);
            this.cmbFormol_Tld.Name = "cmbFormol_Tld";
            this.cmbFormol_Tld.Size = new System.Drawing.Size(200, 23);
            this.cmbFormol_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFormol_Tld_KeyDown);
            this.cmbFormol_Tld.DropDown += new System.EventHandler(this.cmbFormol_Tld_DropDown);
            this.cmbFormol_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormol_Tld_KeyPress);
            // txtID_tbl_Formol_Tld
            this.txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(690, 12);
            this.txtID_tbl_Formol_Tld.Visible = false;
            this.txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            this.txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(40, 23);
            // dgHesab_Sarbar
            this.dgHesab_Sarbar.AllowUserToAddRows = false;
            this.dgHesab_Sarbar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHesab_Sarbar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Sarbar,
            this.Nam_Moen_Sarbar,
            this.Cd_Tafsl_Sarbar,
            this.Nam_Tafsl_Sarbar,
            this.Name_tbl_Hesab_Sarbar,
            this.ID_tbl_Hesab_Sarbar});
            this.dgHesab_Sarbar.Location = new System.Drawing.Point(190, 134);
            this.dgHesab_Sarbar.Name = "dgHesab_Sarbar";
            this.dgHesab_Sarbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dgHesab_Sarbar.Size = new System.Drawing.Size(700, 72);
            this.dgHesab_Sarbar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_MzyMostr_CellDoubleClick);
            this.dgHesab_Sarbar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_MzyMostr_KeyDown);
            // dataGridViewImageColumn1
            this.dataGridViewImageColumn1.DataPropertyName = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // dataGridViewImageColumn2
            this.dataGridViewImageColumn2.DataPropertyName = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.HeaderText = "حذف";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            // ID_tbl_Sarbar_Tld
            this.ID_tbl_Sarbar_Tld.DataPropertyName = "ID_tbl_Sarbar_Tld";
            this.ID_tbl_Sarbar_Tld.HeaderText = "کد جدول سربار";
            this.ID_tbl_Sarbar_Tld.Visible = false;
            this.ID_tbl_Sarbar_Tld.Name = "ID_tbl_Sarbar_Tld";
            // Dt_Formol_Tld
            this.Dt_Formol_Tld.DataPropertyName = "Dt_Formol_Tld";
            this.Dt_Formol_Tld.HeaderText = "تاریخ";
            this.Dt_Formol_Tld.Name = "Dt_Formol_Tld";
            // Number_Formol_Tld
            this.Number_Formol_Tld.DataPropertyName = "Number_Formol_Tld";
            this.Number_Formol_Tld.HeaderText = "شماره فرمول";
            this.Number_Formol_Tld.Name = "Number_Formol_Tld";
            // Name_Formol_Tld
            this.Name_Formol_Tld.DataPropertyName = "Name_Formol_Tld";
            this.Name_Formol_Tld.HeaderText = "نام فرمول";
            this.Name_Formol_Tld.Name = "Name_Formol_Tld";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // Name_Anbar
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
            // clmDel
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Name = "clmDel";
            // ID_tbl_Formol_Tld
            this.ID_tbl_Formol_Tld.DataPropertyName = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.HeaderText = "کد جدول فرمول";
            this.ID_tbl_Formol_Tld.Visible = false;
            this.ID_tbl_Formol_Tld.Name = "ID_tbl_Formol_Tld";
            // Cd_Moen_Sarbar
            this.Cd_Moen_Sarbar.DataPropertyName = "Cd_Moen_Sarbar";
            this.Cd_Moen_Sarbar.HeaderText = "کد معین";
            this.Cd_Moen_Sarbar.Name = "Cd_Moen_Sarbar";
            // Nam_Moen_Sarbar
            this.Nam_Moen_Sarbar.DataPropertyName = "Nam_Moen_Sarbar";
            this.Nam_Moen_Sarbar.HeaderText = "نام معین";
            this.Nam_Moen_Sarbar.Name = "Nam_Moen_Sarbar";
            // Cd_Tafsl_Sarbar
            this.Cd_Tafsl_Sarbar.DataPropertyName = "Cd_Tafsl_Sarbar";
            this.Cd_Tafsl_Sarbar.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Sarbar.Name = "Cd_Tafsl_Sarbar";
            // Nam_Tafsl_Sarbar
            this.Nam_Tafsl_Sarbar.DataPropertyName = "Nam_Tafsl_Sarbar";
            this.Nam_Tafsl_Sarbar.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Sarbar.Name = "Nam_Tafsl_Sarbar";
            // Name_tbl_Hesab_Sarbar
            this.Name_tbl_Hesab_Sarbar.DataPropertyName = "Name_tbl_Hesab_Sarbar";
            this.Name_tbl_Hesab_Sarbar.HeaderText = "جدول حساب";
            this.Name_tbl_Hesab_Sarbar.Visible = false;
            this.Name_tbl_Hesab_Sarbar.Name = "Name_tbl_Hesab_Sarbar";
            // ID_tbl_Hesab_Sarbar
            this.ID_tbl_Hesab_Sarbar.DataPropertyName = "ID_tbl_Hesab_Sarbar";
            this.ID_tbl_Hesab_Sarbar.HeaderText = "آیدی حساب";
            this.ID_tbl_Hesab_Sarbar.Visible = false;
            this.ID_tbl_Hesab_Sarbar.Name = "ID_tbl_Hesab_Sarbar";
            // frmSarbar_Tld
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 672);
            this.groupPanel2.Controls.Add(this.label15);
            this.groupPanel2.Controls.Add(this.txtMblg_Dastmozd_Tld);
            this.groupPanel2.Controls.Add(this.label8);
            this.groupPanel2.Controls.Add(this.label3);
            this.groupPanel2.Controls.Add(this.txtRate1);
            this.groupPanel2.Controls.Add(this.label16);
            this.groupPanel2.Controls.Add(this.txtRate2);
            this.groupPanel2.Controls.Add(this.label19);
            this.groupPanel2.Controls.Add(this.txtRate3);
            this.groupPanel2.Controls.Add(this.label12);
            this.groupPanel2.Controls.Add(this.txtRate4);
            this.groupPanel1.Controls.Add(this.rdoActive);
            this.groupPanel1.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.label5);
            this.groupPanel11.Controls.Add(this.cmbSearch);
            this.groupPanel11.Controls.Add(this.label6);
            this.groupPanel11.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtNumber_Formol_Tld);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.txtID_tbl_Kala_Product);
            this.Controls.Add(this.cmbName_Kala);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtTedad_Formol_Tld);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode_Kala);
            this.Controls.Add(this.txtDt_Sarbar_Tld);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmbFormol_Tld);
            this.Controls.Add(this.txtID_tbl_Formol_Tld);
            this.Controls.Add(this.dgHesab_Sarbar);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSarbar_Tld";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سربار تولید";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSarbar_Tld_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSarbar_Tld_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSarbar_Tld_FormClosing);
            this.Load += new System.EventHandler(this.frmSarbar_Tld_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHesab_Sarbar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
