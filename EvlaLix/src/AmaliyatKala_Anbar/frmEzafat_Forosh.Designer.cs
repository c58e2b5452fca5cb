namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmEzafat_Forosh
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtType_Factor = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNumber_Factor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMablagh_Factor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DGHazine = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtMbg_DarAmad = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMbg_Maliyat_DarAmad = new DorlaRex.Cyvivan_TexBoxs();
            this.btnDel_Row_Hazine = new System.Windows.Forms.Button();
            this.btnAdd_Row_Hazine = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMbg_Maliyat_Bahaye_DarAmad = new DorlaRex.Cyvivan_TexBoxs();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMbg_Bahaye_DarAmad = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_Bahaye_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).BeginInit();
            this.SuspendLayout();
            // 
            // txtType_Factor
            // 
            this.txtType_Factor.Name = "txtType_Factor";
            this.txtType_Factor.Location = new System.Drawing.Point(762, 12);
            this.txtType_Factor.Size = new System.Drawing.Size(170, 22);
            this.txtType_Factor.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "نوع فاکتور :";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(934, 15);
            this.label16.TabIndex = 1;
            // 
            // txtNumber_Factor
            // 
            this.txtNumber_Factor.Name = "txtNumber_Factor";
            this.txtNumber_Factor.Location = new System.Drawing.Point(567, 12);
            this.txtNumber_Factor.Size = new System.Drawing.Size(100, 22);
            this.txtNumber_Factor.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "شماره فاکتور :";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(669, 15);
            this.label1.TabIndex = 3;
            // 
            // txtMablagh_Factor
            // 
            this.txtMablagh_Factor.Name = "txtMablagh_Factor";
            this.txtMablagh_Factor.Location = new System.Drawing.Point(352, 12);
            this.txtMablagh_Factor.Size = new System.Drawing.Size(130, 22);
            this.txtMablagh_Factor.TabIndex = 4;
            this.txtMablagh_Factor.TextChanged += new System.EventHandler(this.txtMablagh_Factor_TextChanged);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "مبلغ فاکتور :";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(484, 15);
            this.label2.TabIndex = 5;
            // 
            // DGHazine
            // 
            this.DGHazine.Name = "DGHazine";
            this.DGHazine.Location = new System.Drawing.Point(10, 44);
            this.DGHazine.Size = new System.Drawing.Size(980, 270);
            this.DGHazine.TabIndex = 6;
            this.DGHazine.AllowUserToAddRows = false;
            this.DGHazine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.Cd_Moen_DarAmad,
                this.Nam_Moen_DarAmad,
                this.Cd_Tafsl_DarAmad,
                this.Nam_Tafsl_DarAmad,
                this.Name_tbl_Hesab_DarAmad,
                this.ID_tbl_Hesab_DarAmad,
                this.Mbg_DarAmad,
                this.Mbg_Maliyat_DarAmad,
                this.Darsad_Maliyat_DarAmad,
                this.P_User,
                this.P_Sh,
                this.Cd_Moen_Bahaye_DarAmad,
                this.Nam_Moen_Bahaye_DarAmad,
                this.Cd_Tafsl_Bahaye_DarAmad,
                this.Nam_Tafsl_Bahaye_DarAmad,
                this.Name_tbl_Hesab_Bahaye_DarAmad,
                this.ID_tbl_Hesab_Bahaye_DarAmad,
                this.Mbg_Bahaye_DarAmad,
                this.Mbg_Maliyat_Bahaye_DarAmad,
                this.Darsad_Maliyat_Bahaye_DarAmad,
                this.Name_TarafHesab_Bahaye_DarAmad,
                this.ID_tbl_TarafHesab_Bahaye_DarAmad});
            this.DGHazine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellDoubleClick);
            this.DGHazine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGHazine_KeyDown);
            this.DGHazine.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellEndEdit);
            this.DGHazine.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGHazine_CellFormatting);
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Visible = false;
            this.LLCount_S1.Location = new System.Drawing.Point(614, 36);
            this.LLCount_S1.Size = new System.Drawing.Size(120, 22);
            this.LLCount_S1.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Visible = false;
            this.pictureBox1.Location = new System.Drawing.Point(740, 36);
            this.pictureBox1.Size = new System.Drawing.Size(140, 22);
            this.pictureBox1.TabIndex = 8;
            // 
            // txtMbg_DarAmad
            // 
            this.txtMbg_DarAmad.Name = "txtMbg_DarAmad";
            this.txtMbg_DarAmad.Location = new System.Drawing.Point(801, 360);
            this.txtMbg_DarAmad.Size = new System.Drawing.Size(130, 22);
            this.txtMbg_DarAmad.TabIndex = 9;
            this.txtMbg_DarAmad.TextChanged += new System.EventHandler(this.txtMbg_DarAmad_TextChanged);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "جمع درآمد :";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(933, 363);
            this.label3.TabIndex = 10;
            // 
            // txtMbg_Maliyat_DarAmad
            // 
            this.txtMbg_Maliyat_DarAmad.Name = "txtMbg_Maliyat_DarAmad";
            this.txtMbg_Maliyat_DarAmad.Location = new System.Drawing.Point(579, 360);
            this.txtMbg_Maliyat_DarAmad.Size = new System.Drawing.Size(130, 22);
            this.txtMbg_Maliyat_DarAmad.TabIndex = 11;
            this.txtMbg_Maliyat_DarAmad.TextChanged += new System.EventHandler(this.txtMbg_Maliyat_DarAmad_TextChanged);
            // 
            // btnDel_Row_Hazine
            // 
            this.btnDel_Row_Hazine.Name = "btnDel_Row_Hazine";
            this.btnDel_Row_Hazine.Text = "حذف ردیف";
            this.btnDel_Row_Hazine.Location = new System.Drawing.Point(784, 320);
            this.btnDel_Row_Hazine.Size = new System.Drawing.Size(100, 28);
            this.btnDel_Row_Hazine.TabIndex = 12;
            // 
            // btnAdd_Row_Hazine
            // 
            this.btnAdd_Row_Hazine.Name = "btnAdd_Row_Hazine";
            this.btnAdd_Row_Hazine.Text = "ردیف جدید";
            this.btnAdd_Row_Hazine.Location = new System.Drawing.Point(890, 320);
            this.btnAdd_Row_Hazine.Size = new System.Drawing.Size(100, 28);
            this.btnAdd_Row_Hazine.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "مالیات درآمد :";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(711, 363);
            this.label4.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Visible = false;
            this.label5.Location = new System.Drawing.Point(492, 242);
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 15;
            // 
            // txtMbg_Maliyat_Bahaye_DarAmad
            // 
            this.txtMbg_Maliyat_Bahaye_DarAmad.Name = "txtMbg_Maliyat_Bahaye_DarAmad";
            this.txtMbg_Maliyat_Bahaye_DarAmad.Location = new System.Drawing.Point(555, 388);
            this.txtMbg_Maliyat_Bahaye_DarAmad.Size = new System.Drawing.Size(130, 22);
            this.txtMbg_Maliyat_Bahaye_DarAmad.TabIndex = 16;
            this.txtMbg_Maliyat_Bahaye_DarAmad.TextChanged += new System.EventHandler(this.txtMbg_Maliyat_Bahaye_DarAmad_TextChanged);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "مالیات بهای درآمد :";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(687, 391);
            this.label6.TabIndex = 17;
            // 
            // txtMbg_Bahaye_DarAmad
            // 
            this.txtMbg_Bahaye_DarAmad.Name = "txtMbg_Bahaye_DarAmad";
            this.txtMbg_Bahaye_DarAmad.Location = new System.Drawing.Point(800, 388);
            this.txtMbg_Bahaye_DarAmad.Size = new System.Drawing.Size(130, 22);
            this.txtMbg_Bahaye_DarAmad.TabIndex = 18;
            this.txtMbg_Bahaye_DarAmad.TextChanged += new System.EventHandler(this.txtMbg_Bahaye_DarAmad_TextChanged);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "بهای درآمد :";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(932, 391);
            this.label7.TabIndex = 19;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Visible = false;
            this.pictureBox2.Location = new System.Drawing.Point(8, 270);
            this.pictureBox2.Size = new System.Drawing.Size(140, 22);
            this.pictureBox2.TabIndex = 20;
            // 
            // toolTip1
            // 
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ثبت (Ctrl+S)";
            this.btnSave.Location = new System.Drawing.Point(870, 430);
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 21;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(10, 422);
            this.labelX1.Size = new System.Drawing.Size(980, 1);
            this.labelX1.TabIndex = 22;
            // 
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            // 
            // Cd_Moen_DarAmad
            // 
            this.Cd_Moen_DarAmad.Name = "Cd_Moen_DarAmad";
            this.Cd_Moen_DarAmad.HeaderText = "کد معین درآمد";
            this.Cd_Moen_DarAmad.DataPropertyName = "Cd_Moen_DarAmad";
            // 
            // Nam_Moen_DarAmad
            // 
            this.Nam_Moen_DarAmad.Name = "Nam_Moen_DarAmad";
            this.Nam_Moen_DarAmad.HeaderText = "نام معین درآمد";
            this.Nam_Moen_DarAmad.DataPropertyName = "Nam_Moen_DarAmad";
            // 
            // Cd_Tafsl_DarAmad
            // 
            this.Cd_Tafsl_DarAmad.Name = "Cd_Tafsl_DarAmad";
            this.Cd_Tafsl_DarAmad.HeaderText = "کد تفصیل درآمد";
            this.Cd_Tafsl_DarAmad.DataPropertyName = "Cd_Tafsl_DarAmad";
            // 
            // Nam_Tafsl_DarAmad
            // 
            this.Nam_Tafsl_DarAmad.Name = "Nam_Tafsl_DarAmad";
            this.Nam_Tafsl_DarAmad.HeaderText = "نام تفصیل درآمد";
            this.Nam_Tafsl_DarAmad.DataPropertyName = "Nam_Tafsl_DarAmad";
            // 
            // Name_tbl_Hesab_DarAmad
            // 
            this.Name_tbl_Hesab_DarAmad.Name = "Name_tbl_Hesab_DarAmad";
            this.Name_tbl_Hesab_DarAmad.Visible = false;
            this.Name_tbl_Hesab_DarAmad.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmad.DataPropertyName = "Name_tbl_Hesab_DarAmad";
            // 
            // ID_tbl_Hesab_DarAmad
            // 
            this.ID_tbl_Hesab_DarAmad.Name = "ID_tbl_Hesab_DarAmad";
            this.ID_tbl_Hesab_DarAmad.Visible = false;
            this.ID_tbl_Hesab_DarAmad.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmad.DataPropertyName = "ID_tbl_Hesab_DarAmad";
            // 
            // Mbg_DarAmad
            // 
            this.Mbg_DarAmad.Name = "Mbg_DarAmad";
            this.Mbg_DarAmad.HeaderText = "مبلغ درآمد";
            this.Mbg_DarAmad.DataPropertyName = "Mbg_DarAmad";
            // 
            // Mbg_Maliyat_DarAmad
            // 
            this.Mbg_Maliyat_DarAmad.Name = "Mbg_Maliyat_DarAmad";
            this.Mbg_Maliyat_DarAmad.HeaderText = "مبلغ مالیات درآمد";
            this.Mbg_Maliyat_DarAmad.DataPropertyName = "Mbg_Maliyat_DarAmad";
            // 
            // Darsad_Maliyat_DarAmad
            // 
            this.Darsad_Maliyat_DarAmad.Name = "Darsad_Maliyat_DarAmad";
            this.Darsad_Maliyat_DarAmad.HeaderText = "درصد مالیات درآمد";
            this.Darsad_Maliyat_DarAmad.DataPropertyName = "Darsad_Maliyat_DarAmad";
            // 
            // P_User
            // 
            this.P_User.Name = "P_User";
            this.P_User.HeaderText = "پرداخت توسط مشتری";
            this.P_User.DataPropertyName = "P_User";
            // 
            // P_Sh
            // 
            this.P_Sh.Name = "P_Sh";
            this.P_Sh.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh.DataPropertyName = "P_Sh";
            // 
            // Cd_Moen_Bahaye_DarAmad
            // 
            this.Cd_Moen_Bahaye_DarAmad.Name = "Cd_Moen_Bahaye_DarAmad";
            this.Cd_Moen_Bahaye_DarAmad.HeaderText = "کد معین بهای درآمد";
            this.Cd_Moen_Bahaye_DarAmad.DataPropertyName = "Cd_Moen_Bahaye_DarAmad";
            // 
            // Nam_Moen_Bahaye_DarAmad
            // 
            this.Nam_Moen_Bahaye_DarAmad.Name = "Nam_Moen_Bahaye_DarAmad";
            this.Nam_Moen_Bahaye_DarAmad.HeaderText = "نام معین بهای درآمد";
            this.Nam_Moen_Bahaye_DarAmad.DataPropertyName = "Nam_Moen_Bahaye_DarAmad";
            // 
            // Cd_Tafsl_Bahaye_DarAmad
            // 
            this.Cd_Tafsl_Bahaye_DarAmad.Name = "Cd_Tafsl_Bahaye_DarAmad";
            this.Cd_Tafsl_Bahaye_DarAmad.HeaderText = "کد تفصیل بهای درآمد";
            this.Cd_Tafsl_Bahaye_DarAmad.DataPropertyName = "Cd_Tafsl_Bahaye_DarAmad";
            // 
            // Nam_Tafsl_Bahaye_DarAmad
            // 
            this.Nam_Tafsl_Bahaye_DarAmad.Name = "Nam_Tafsl_Bahaye_DarAmad";
            this.Nam_Tafsl_Bahaye_DarAmad.HeaderText = "نام تفصیل بهای درآمد";
            this.Nam_Tafsl_Bahaye_DarAmad.DataPropertyName = "Nam_Tafsl_Bahaye_DarAmad";
            // 
            // Name_tbl_Hesab_Bahaye_DarAmad
            // 
            this.Name_tbl_Hesab_Bahaye_DarAmad.Name = "Name_tbl_Hesab_Bahaye_DarAmad";
            this.Name_tbl_Hesab_Bahaye_DarAmad.Visible = false;
            this.Name_tbl_Hesab_Bahaye_DarAmad.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bahaye_DarAmad.DataPropertyName = "Name_tbl_Hesab_Bahaye_DarAmad";
            // 
            // ID_tbl_Hesab_Bahaye_DarAmad
            // 
            this.ID_tbl_Hesab_Bahaye_DarAmad.Name = "ID_tbl_Hesab_Bahaye_DarAmad";
            this.ID_tbl_Hesab_Bahaye_DarAmad.Visible = false;
            this.ID_tbl_Hesab_Bahaye_DarAmad.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bahaye_DarAmad.DataPropertyName = "ID_tbl_Hesab_Bahaye_DarAmad";
            // 
            // Mbg_Bahaye_DarAmad
            // 
            this.Mbg_Bahaye_DarAmad.Name = "Mbg_Bahaye_DarAmad";
            this.Mbg_Bahaye_DarAmad.HeaderText = "مبلغ بهای درآمد";
            this.Mbg_Bahaye_DarAmad.DataPropertyName = "Mbg_Bahaye_DarAmad";
            // 
            // Mbg_Maliyat_Bahaye_DarAmad
            // 
            this.Mbg_Maliyat_Bahaye_DarAmad.Name = "Mbg_Maliyat_Bahaye_DarAmad";
            this.Mbg_Maliyat_Bahaye_DarAmad.HeaderText = "مبلغ مالیات بهای درآمد";
            this.Mbg_Maliyat_Bahaye_DarAmad.DataPropertyName = "Mbg_Maliyat_Bahaye_DarAmad";
            // 
            // Darsad_Maliyat_Bahaye_DarAmad
            // 
            this.Darsad_Maliyat_Bahaye_DarAmad.Name = "Darsad_Maliyat_Bahaye_DarAmad";
            this.Darsad_Maliyat_Bahaye_DarAmad.HeaderText = "درصد مالیات بهای درآمد";
            this.Darsad_Maliyat_Bahaye_DarAmad.DataPropertyName = "Darsad_Maliyat_Bahaye_DarAmad";
            // 
            // Name_TarafHesab_Bahaye_DarAmad
            // 
            this.Name_TarafHesab_Bahaye_DarAmad.Name = "Name_TarafHesab_Bahaye_DarAmad";
            this.Name_TarafHesab_Bahaye_DarAmad.HeaderText = "طرف حساب";
            this.Name_TarafHesab_Bahaye_DarAmad.DataPropertyName = "Name_TarafHesab_Bahaye_DarAmad";
            // 
            // ID_tbl_TarafHesab_Bahaye_DarAmad
            // 
            this.ID_tbl_TarafHesab_Bahaye_DarAmad.Name = "ID_tbl_TarafHesab_Bahaye_DarAmad";
            this.ID_tbl_TarafHesab_Bahaye_DarAmad.Visible = false;
            this.ID_tbl_TarafHesab_Bahaye_DarAmad.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_Bahaye_DarAmad.DataPropertyName = "ID_tbl_TarafHesab_Bahaye_DarAmad";
            // 
            // frmEzafat_Forosh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 470);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtType_Factor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNumber_Factor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMablagh_Factor);
            this.Controls.Add(this.DGHazine);
            this.Controls.Add(this.btnAdd_Row_Hazine);
            this.Controls.Add(this.btnDel_Row_Hazine);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMbg_DarAmad);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMbg_Maliyat_DarAmad);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMbg_Bahaye_DarAmad);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMbg_Maliyat_Bahaye_DarAmad);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox2);
            this.KeyPreview = true;
            this.Name = "frmEzafat_Forosh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اضافات فروش";
            this.Load += new System.EventHandler(this.frmEzafat_Forosh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEzafat_Forosh_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEzafat_Forosh_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
