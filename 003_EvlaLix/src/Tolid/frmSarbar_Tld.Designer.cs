namespace EvlaLix.Tolid
{
    partial class frmSarbar_Tld
    {
        #region Windows Form Designer generated code
        // GENERATED-H12B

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
            this.btnPeyvast.Location = new System.Drawing.Point(830, 12);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(150, 24);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnCopy
            this.btnCopy.Location = new System.Drawing.Point(630, 12);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(150, 24);
            this.btnCopy.Text = "btnCopy";
            // label14
            this.label14.Location = new System.Drawing.Point(430, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 24);
            // txtNumber_Formol_Tld
            this.txtNumber_Formol_Tld.Location = new System.Drawing.Point(230, 12);
            this.txtNumber_Formol_Tld.Name = "txtNumber_Formol_Tld";
            this.txtNumber_Formol_Tld.Size = new System.Drawing.Size(150, 24);
            // pictureDel
            this.pictureDel.Location = new System.Drawing.Point(830, 42);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_Kala_Product
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(630, 42);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(150, 24);
            // cmbName_Kala
            this.cmbName_Kala.Location = new System.Drawing.Point(430, 42);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(150, 24);
            // label13
            this.label13.Location = new System.Drawing.Point(230, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 24);
            // label11
            this.label11.Location = new System.Drawing.Point(830, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 24);
            // label10
            this.label10.Location = new System.Drawing.Point(630, 72);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 24);
            // label9
            this.label9.Location = new System.Drawing.Point(430, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 24);
            // label8
            this.label8.Location = new System.Drawing.Point(230, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 24);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(830, 102);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 24);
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
            this.dg.Location = new System.Drawing.Point(12, 52);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 240);
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // cmbSearch
            this.cmbSearch.Location = new System.Drawing.Point(630, 102);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(150, 24);
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره فرمول",
            "جستجو بر اساس نام فرمول",
            "جستجو بر اساس نام کالا"});
            // txtSearch
            this.txtSearch.Location = new System.Drawing.Point(430, 102);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 24);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // label5
            this.label5.Location = new System.Drawing.Point(230, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 24);
            // label29
            this.label29.Location = new System.Drawing.Point(830, 132);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 24);
            // groupPanel1
            this.groupPanel1.Location = new System.Drawing.Point(630, 132);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(150, 24);
            // rdoPassive
            this.rdoPassive.Location = new System.Drawing.Point(430, 132);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Size = new System.Drawing.Size(150, 24);
            this.rdoPassive.Text = "rdoPassive";
            // rdoActive
            this.rdoActive.Location = new System.Drawing.Point(230, 132);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(150, 24);
            this.rdoActive.Text = "rdoActive";
            // groupPanel11
            this.groupPanel11.Location = new System.Drawing.Point(830, 162);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(150, 24);
            // labelX2
            this.labelX2.Location = new System.Drawing.Point(630, 162);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(150, 24);
            // txtTedad_Formol_Tld
            this.txtTedad_Formol_Tld.Location = new System.Drawing.Point(430, 162);
            this.txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            this.txtTedad_Formol_Tld.Size = new System.Drawing.Size(150, 24);
            this.txtTedad_Formol_Tld.TextChanged += new System.EventHandler(this.txtTedad_Formol_Tld_TextChanged);
            // label6
            this.label6.Location = new System.Drawing.Point(230, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 24);
            // label7
            this.label7.Location = new System.Drawing.Point(830, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 24);
            // label1
            this.label1.Location = new System.Drawing.Point(630, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 24);
            // txtCode_Kala
            this.txtCode_Kala.Location = new System.Drawing.Point(430, 192);
            this.txtCode_Kala.Name = "txtCode_Kala";
            this.txtCode_Kala.Size = new System.Drawing.Size(150, 24);
            // txtDt_Sarbar_Tld
            this.txtDt_Sarbar_Tld.Location = new System.Drawing.Point(230, 192);
            this.txtDt_Sarbar_Tld.Name = "txtDt_Sarbar_Tld";
            this.txtDt_Sarbar_Tld.Size = new System.Drawing.Size(150, 24);
            // label28
            this.label28.Location = new System.Drawing.Point(830, 222);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 24);
            // btnExport_Excel
            this.btnExport_Excel.Location = new System.Drawing.Point(630, 222);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(150, 24);
            this.btnExport_Excel.Text = "اکسل";
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(430, 222);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 24);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(230, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 24);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // groupPanel2
            this.groupPanel2.Location = new System.Drawing.Point(830, 252);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(150, 24);
            // label3
            this.label3.Location = new System.Drawing.Point(630, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 24);
            // label4
            this.label4.Location = new System.Drawing.Point(430, 252);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 24);
            // txtRate1
            this.txtRate1.Location = new System.Drawing.Point(230, 252);
            this.txtRate1.Name = "txtRate1";
            this.txtRate1.Size = new System.Drawing.Size(150, 24);
            // label12
            this.label12.Location = new System.Drawing.Point(830, 282);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 24);
            // txtRate4
            this.txtRate4.Location = new System.Drawing.Point(630, 282);
            this.txtRate4.Name = "txtRate4";
            this.txtRate4.Size = new System.Drawing.Size(150, 24);
            // label19
            this.label19.Location = new System.Drawing.Point(430, 282);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 24);
            // txtRate3
            this.txtRate3.Location = new System.Drawing.Point(230, 282);
            this.txtRate3.Name = "txtRate3";
            this.txtRate3.Size = new System.Drawing.Size(150, 24);
            // label16
            this.label16.Location = new System.Drawing.Point(830, 312);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 24);
            // txtRate2
            this.txtRate2.Location = new System.Drawing.Point(630, 312);
            this.txtRate2.Name = "txtRate2";
            this.txtRate2.Size = new System.Drawing.Size(150, 24);
            // label15
            this.label15.Location = new System.Drawing.Point(430, 312);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 24);
            // txtMblg_Dastmozd_Tld
            this.txtMblg_Dastmozd_Tld.Location = new System.Drawing.Point(230, 312);
            this.txtMblg_Dastmozd_Tld.Name = "txtMblg_Dastmozd_Tld";
            this.txtMblg_Dastmozd_Tld.Size = new System.Drawing.Size(150, 24);
            // label23
            this.label23.Location = new System.Drawing.Point(830, 342);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 24);
            // cmbFormol_Tld
            this.cmbFormol_Tld.Location = new System.Drawing.Point(630, 342);
            this.cmbFormol_Tld.Name = "cmbFormol_Tld";
            this.cmbFormol_Tld.Size = new System.Drawing.Size(150, 24);
            this.cmbFormol_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFormol_Tld_KeyDown);
            this.cmbFormol_Tld.DropDown += new System.EventHandler(this.cmbFormol_Tld_DropDown);
            this.cmbFormol_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormol_Tld_KeyPress);
            // txtID_tbl_Formol_Tld
            this.txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(430, 342);
            this.txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            this.txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(150, 24);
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
            this.dgHesab_Sarbar.Location = new System.Drawing.Point(12, 342);
            this.dgHesab_Sarbar.Name = "dgHesab_Sarbar";
            this.dgHesab_Sarbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dgHesab_Sarbar.Size = new System.Drawing.Size(960, 240);
            this.dgHesab_Sarbar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_MzyMostr_CellDoubleClick);
            this.dgHesab_Sarbar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_MzyMostr_KeyDown);
            // dataGridViewImageColumn1
            this.dataGridViewImageColumn1.DataPropertyName = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // dataGridViewImageColumn2
            this.dataGridViewImageColumn2.DataPropertyName = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.HeaderText = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "clmRadif";
            this.clmRadif.Name = "clmRadif";
            // ID_tbl_Sarbar_Tld
            this.ID_tbl_Sarbar_Tld.DataPropertyName = "ID_tbl_Sarbar_Tld";
            this.ID_tbl_Sarbar_Tld.HeaderText = "ID_tbl_Sarbar_Tld";
            this.ID_tbl_Sarbar_Tld.Name = "ID_tbl_Sarbar_Tld";
            // Dt_Formol_Tld
            this.Dt_Formol_Tld.DataPropertyName = "Dt_Formol_Tld";
            this.Dt_Formol_Tld.HeaderText = "Dt_Formol_Tld";
            this.Dt_Formol_Tld.Name = "Dt_Formol_Tld";
            // Number_Formol_Tld
            this.Number_Formol_Tld.DataPropertyName = "Number_Formol_Tld";
            this.Number_Formol_Tld.HeaderText = "Number_Formol_Tld";
            this.Number_Formol_Tld.Name = "Number_Formol_Tld";
            // Name_Formol_Tld
            this.Name_Formol_Tld.DataPropertyName = "Name_Formol_Tld";
            this.Name_Formol_Tld.HeaderText = "Name_Formol_Tld";
            this.Name_Formol_Tld.Name = "Name_Formol_Tld";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "Code_Kala";
            this.Code_Kala.Name = "Code_Kala";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "Name_Kala";
            this.Name_Kala.Name = "Name_Kala";
            // Name_Anbar
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "Name_Anbar";
            this.Name_Anbar.Name = "Name_Anbar";
            // clmDel
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "clmDel";
            this.clmDel.Name = "clmDel";
            // ID_tbl_Formol_Tld
            this.ID_tbl_Formol_Tld.DataPropertyName = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.HeaderText = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.Name = "ID_tbl_Formol_Tld";
            // Cd_Moen_Sarbar
            this.Cd_Moen_Sarbar.DataPropertyName = "Cd_Moen_Sarbar";
            this.Cd_Moen_Sarbar.HeaderText = "Cd_Moen_Sarbar";
            this.Cd_Moen_Sarbar.Name = "Cd_Moen_Sarbar";
            // Nam_Moen_Sarbar
            this.Nam_Moen_Sarbar.DataPropertyName = "Nam_Moen_Sarbar";
            this.Nam_Moen_Sarbar.HeaderText = "Nam_Moen_Sarbar";
            this.Nam_Moen_Sarbar.Name = "Nam_Moen_Sarbar";
            // Cd_Tafsl_Sarbar
            this.Cd_Tafsl_Sarbar.DataPropertyName = "Cd_Tafsl_Sarbar";
            this.Cd_Tafsl_Sarbar.HeaderText = "Cd_Tafsl_Sarbar";
            this.Cd_Tafsl_Sarbar.Name = "Cd_Tafsl_Sarbar";
            // Nam_Tafsl_Sarbar
            this.Nam_Tafsl_Sarbar.DataPropertyName = "Nam_Tafsl_Sarbar";
            this.Nam_Tafsl_Sarbar.HeaderText = "Nam_Tafsl_Sarbar";
            this.Nam_Tafsl_Sarbar.Name = "Nam_Tafsl_Sarbar";
            // Name_tbl_Hesab_Sarbar
            this.Name_tbl_Hesab_Sarbar.DataPropertyName = "Name_tbl_Hesab_Sarbar";
            this.Name_tbl_Hesab_Sarbar.HeaderText = "Name_tbl_Hesab_Sarbar";
            this.Name_tbl_Hesab_Sarbar.Name = "Name_tbl_Hesab_Sarbar";
            // ID_tbl_Hesab_Sarbar
            this.ID_tbl_Hesab_Sarbar.DataPropertyName = "ID_tbl_Hesab_Sarbar";
            this.ID_tbl_Hesab_Sarbar.HeaderText = "ID_tbl_Hesab_Sarbar";
            this.ID_tbl_Hesab_Sarbar.Name = "ID_tbl_Hesab_Sarbar";
            // frmSarbar_Tld
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 672);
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
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.cmbSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.rdoPassive);
            this.Controls.Add(this.rdoActive);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtTedad_Formol_Tld);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode_Kala);
            this.Controls.Add(this.txtDt_Sarbar_Tld);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRate1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtRate4);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtRate3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtRate2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtMblg_Dastmozd_Tld);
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
