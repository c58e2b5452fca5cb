namespace EvlaLix.Anbar_Gardany
{
    partial class frmAnbar_Gardany
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnKardeks = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.LState = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDt_C = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSabtSanad_Kasr = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMin_Mojodi = new System.Windows.Forms.TextBox();
            this.lbl2_Search_PKharid = new System.Windows.Forms.Label();
            this.cmboGroup_Kala = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.txtCode_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID_tbl_G_Tee = new System.Windows.Forms.TextBox();
            this.btnSabtSanad_Ezafi = new System.Windows.Forms.Button();
            this.btnDelSanad_Kasr = new System.Windows.Forms.Button();
            this.btnDelSanad_Ezafi = new System.Windows.Forms.Button();
            this.txtID_tbl_Kala = new System.Windows.Forms.TextBox();
            this.cmbKala = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnTag = new System.Windows.Forms.Button();
            this.cmbCheck_Sh_Kala = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sh1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sh2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sh3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diff_Mnd_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Check_Sh_Kala = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm_Anb_G = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // btnKardeks
            this.btnKardeks.Location = new System.Drawing.Point(336, 528);
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Size = new System.Drawing.Size(150, 30);
            this.btnKardeks.Text = "کاردکس";
            this.btnKardeks.Click += new System.EventHandler(this.btnKardeks_Click);
            // btnPeyvast
            this.btnPeyvast.Location = new System.Drawing.Point(174, 528);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(150, 30);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(12, 528);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 30);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // btnNew
            this.btnNew.Location = new System.Drawing.Point(660, 528);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 30);
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // pictureDel
            this.pictureDel.Location = new System.Drawing.Point(12, 528);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.Visible = false;
            // LState
            this.LState.Location = new System.Drawing.Point(12, 570);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(318, 20);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Tag,
            this.Name_Kala,
            this.Code_Kala,
            this.Vahede_Name,
            this.Mnd_Kala,
            this.Sh1,
            this.Sh2,
            this.Sh3,
            this.Diff_Mnd_Kala,
            this.Check_Sh_Kala,
            this.ClmDel,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm_Anb_G});
            this.dg.Location = new System.Drawing.Point(12, 190);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 330);
            // label17
            this.label17.Location = new System.Drawing.Point(960, 16);
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Text = "*";
            // txtDt
            this.txtDt.Location = new System.Drawing.Point(645, 12);
            this.txtDt.Name = "txtDt";
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Size = new System.Drawing.Size(190, 22);
            // label9
            this.label9.Location = new System.Drawing.Point(838, 16);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "تاریخ :";
            // txtDc
            this.txtDc.Location = new System.Drawing.Point(12, 72);
            this.txtDc.Name = "txtDc";
            this.txtDc.Size = new System.Drawing.Size(823, 22);
            // label7
            this.label7.Location = new System.Drawing.Point(838, 76);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "شرح :";
            // label13
            this.label13.Location = new System.Drawing.Point(195, 16);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Text = "تاریخ ایجاد :";
            // txtDt_C
            this.txtDt_C.Location = new System.Drawing.Point(12, 12);
            this.txtDt_C.Name = "txtDt_C";
            this.txtDt_C.Size = new System.Drawing.Size(180, 22);
            // txtUsername
            this.txtUsername.Location = new System.Drawing.Point(12, 42);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(180, 22);
            // label16
            this.label16.Location = new System.Drawing.Point(195, 46);
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Text = "کاربر سیستم :";
            // btnSabtSanad_Kasr
            this.btnSabtSanad_Kasr.Location = new System.Drawing.Point(822, 564);
            this.btnSabtSanad_Kasr.Name = "btnSabtSanad_Kasr";
            this.btnSabtSanad_Kasr.Size = new System.Drawing.Size(150, 30);
            this.btnSabtSanad_Kasr.Text = "ثبت سند کسری انبار";
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(822, 528);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 30);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // txtMin_Mojodi
            this.txtMin_Mojodi.Location = new System.Drawing.Point(12, 127);
            this.txtMin_Mojodi.Name = "txtMin_Mojodi";
            this.txtMin_Mojodi.Size = new System.Drawing.Size(180, 22);
            this.txtMin_Mojodi.Text = "0";
            // lbl2_Search_PKharid
            this.lbl2_Search_PKharid.Location = new System.Drawing.Point(838, 131);
            this.lbl2_Search_PKharid.Name = "lbl2_Search_PKharid";
            this.lbl2_Search_PKharid.AutoSize = true;
            this.lbl2_Search_PKharid.Text = "گروه کالا :";
            // cmboGroup_Kala
            this.cmboGroup_Kala.Location = new System.Drawing.Point(645, 127);
            this.cmboGroup_Kala.Name = "cmboGroup_Kala";
            this.cmboGroup_Kala.Size = new System.Drawing.Size(190, 22);
            this.cmboGroup_Kala.DropDown += new System.EventHandler(this.cmboGroup_Kala_DropDown);
            // label1
            this.label1.Location = new System.Drawing.Point(838, 161);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "مرتب سازی بر اساس :";
            // cmbSort
            this.cmbSort.Location = new System.Drawing.Point(645, 157);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(190, 22);
            this.cmbSort.Items.AddRange(new object[] { "نام انبار" });
            // label3
            this.label3.Location = new System.Drawing.Point(195, 131);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "حداقل موجودی :";
            // txtID_tbl_TarafHesab
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(630, 42);
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // txtCode_TarafHesab
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(325, 42);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(190, 22);
            // cmbTaraf_Hesab
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(645, 42);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(190, 22);
            // label28
            this.label28.Location = new System.Drawing.Point(838, 46);
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Text = "مسئول انبار گردانی :";
            // label2
            this.label2.Location = new System.Drawing.Point(960, 46);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "*";
            // txtID_tbl_G_Tee
            this.txtID_tbl_G_Tee.Location = new System.Drawing.Point(630, 127);
            this.txtID_tbl_G_Tee.Name = "txtID_tbl_G_Tee";
            this.txtID_tbl_G_Tee.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_G_Tee.Text = "0";
            this.txtID_tbl_G_Tee.Visible = false;
            // btnSabtSanad_Ezafi
            this.btnSabtSanad_Ezafi.Location = new System.Drawing.Point(498, 564);
            this.btnSabtSanad_Ezafi.Name = "btnSabtSanad_Ezafi";
            this.btnSabtSanad_Ezafi.Size = new System.Drawing.Size(150, 30);
            this.btnSabtSanad_Ezafi.Text = "ثبت سند اضافی انبار";
            this.btnSabtSanad_Ezafi.Click += new System.EventHandler(this.btnSabtSanad_Ezafi_Click);
            // btnDelSanad_Kasr
            this.btnDelSanad_Kasr.Location = new System.Drawing.Point(660, 564);
            this.btnDelSanad_Kasr.Name = "btnDelSanad_Kasr";
            this.btnDelSanad_Kasr.Size = new System.Drawing.Size(150, 30);
            this.btnDelSanad_Kasr.Text = "حذف سند کسری انبار";
            this.btnDelSanad_Kasr.Click += new System.EventHandler(this.btnDelSanad_Kasr_Click);
            this.btnSabtSanad_Kasr.Click += new System.EventHandler(this.btnSabtSanad_Kasr_Click);
            // btnDelSanad_Ezafi
            this.btnDelSanad_Ezafi.Location = new System.Drawing.Point(336, 564);
            this.btnDelSanad_Ezafi.Name = "btnDelSanad_Ezafi";
            this.btnDelSanad_Ezafi.Size = new System.Drawing.Size(150, 30);
            this.btnDelSanad_Ezafi.Text = "حذف سند اضافی انبار";
            this.btnDelSanad_Ezafi.Click += new System.EventHandler(this.btnDelSanad_Ezafi_Click);
            // txtID_tbl_Kala
            this.txtID_tbl_Kala.Location = new System.Drawing.Point(310, 127);
            this.txtID_tbl_Kala.Name = "txtID_tbl_Kala";
            this.txtID_tbl_Kala.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_Kala.Text = "0";
            this.txtID_tbl_Kala.Visible = false;
            // cmbKala
            this.cmbKala.Location = new System.Drawing.Point(325, 127);
            this.cmbKala.Name = "cmbKala";
            this.cmbKala.Size = new System.Drawing.Size(190, 22);
            // label11
            this.label11.Location = new System.Drawing.Point(518, 131);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "کالا :";
            // label14
            this.label14.Location = new System.Drawing.Point(518, 46);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Text = "کد طرف حساب :";
            // cmbAnbar
            this.cmbAnbar.Location = new System.Drawing.Point(325, 12);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(190, 22);
            this.cmbAnbar.SelectedIndexChanged += new System.EventHandler(this.cmbAnbar_SelectedIndexChanged);
            // label10
            this.label10.Location = new System.Drawing.Point(518, 16);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "انبار :";
            // groupBox3
            this.groupBox3.Location = new System.Drawing.Point(12, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(960, 22);
            this.groupBox3.Text = "جستجو";
            // btnTag
            this.btnTag.Location = new System.Drawing.Point(12, 156);
            this.btnTag.Name = "btnTag";
            this.btnTag.Size = new System.Drawing.Size(180, 26);
            this.btnTag.Text = "صدور شماره تگ";
            this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
            // cmbCheck_Sh_Kala
            this.cmbCheck_Sh_Kala.Location = new System.Drawing.Point(325, 157);
            this.cmbCheck_Sh_Kala.Name = "cmbCheck_Sh_Kala";
            this.cmbCheck_Sh_Kala.Size = new System.Drawing.Size(190, 22);
            this.cmbCheck_Sh_Kala.Items.AddRange(new object[] { "همه کالاها", "کالاهای بررسی شده", "کالاهای بررسی نشده" });
            // label19
            this.label19.Location = new System.Drawing.Point(518, 161);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Text = "ثبت سند برای :";
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(498, 528);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(150, 30);
            this.btnDel.Text = "حذف";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            // Tag
            this.Tag.DataPropertyName = "Tag";
            this.Tag.HeaderText = "شماره تگ";
            this.Tag.Name = "Tag";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            // Vahede_Name
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            // Mnd_Kala
            this.Mnd_Kala.DataPropertyName = "Mnd_Kala";
            this.Mnd_Kala.HeaderText = "مانده کالا";
            this.Mnd_Kala.Name = "Mnd_Kala";
            // Sh1
            this.Sh1.DataPropertyName = "Sh1";
            this.Sh1.HeaderText = "شمارش اول";
            this.Sh1.Name = "Sh1";
            // Sh2
            this.Sh2.DataPropertyName = "Sh2";
            this.Sh2.HeaderText = "شمارش دوم";
            this.Sh2.Name = "Sh2";
            // Sh3
            this.Sh3.DataPropertyName = "Sh3";
            this.Sh3.HeaderText = "شمارش سوم";
            this.Sh3.Name = "Sh3";
            // Diff_Mnd_Kala
            this.Diff_Mnd_Kala.DataPropertyName = "Diff_Mnd_Kala";
            this.Diff_Mnd_Kala.HeaderText = "اختلاف شمارش";
            this.Diff_Mnd_Kala.Name = "Diff_Mnd_Kala";
            // Check_Sh_Kala
            this.Check_Sh_Kala.DataPropertyName = "Check_Sh_Kala";
            this.Check_Sh_Kala.HeaderText = "بررسی شده";
            this.Check_Sh_Kala.Name = "Check_Sh_Kala";
            // ClmDel
            this.ClmDel.DataPropertyName = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            this.ClmDel.Name = "ClmDel";
            // ID_tbl_Kala
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Visible = false;
            // ID_tbl_F_Aglm_Anb_G
            this.ID_tbl_F_Aglm_Anb_G.DataPropertyName = "ID_tbl_F_Aglm_Anb_G";
            this.ID_tbl_F_Aglm_Anb_G.HeaderText = "کد جدول اقلام انبار گردانی";
            this.ID_tbl_F_Aglm_Anb_G.Name = "ID_tbl_F_Aglm_Anb_G";
            this.ID_tbl_F_Aglm_Anb_G.Visible = false;
            // dataGridViewImageColumn1
            this.dataGridViewImageColumn1.DataPropertyName = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // frmAnbar_Gardany
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 606);
            this.Controls.Add(this.btnKardeks);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDc);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDt_C);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btnSabtSanad_Kasr);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMin_Mojodi);
            this.Controls.Add(this.lbl2_Search_PKharid);
            this.Controls.Add(this.cmboGroup_Kala);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.txtCode_TarafHesab);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtID_tbl_G_Tee);
            this.Controls.Add(this.btnSabtSanad_Ezafi);
            this.Controls.Add(this.btnDelSanad_Kasr);
            this.Controls.Add(this.btnDelSanad_Ezafi);
            this.Controls.Add(this.txtID_tbl_Kala);
            this.Controls.Add(this.cmbKala);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnTag);
            this.Controls.Add(this.cmbCheck_Sh_Kala);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnDel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmAnbar_Gardany";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انبارگردانی";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnbar_Gardany_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAnbar_Gardany_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnbar_Gardany_FormClosing);
            this.Load += new System.EventHandler(this.frmAnbar_Gardany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // Choosing another warehouse lists its goods with their stock in it.
        private void cmbAnbar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Show_Kala();
        }
    }
}
