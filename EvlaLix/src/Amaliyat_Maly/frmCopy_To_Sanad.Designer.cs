namespace EvlaLix.Amaliyat_Maly
{
    partial class frmCopy_To_Sanad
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCopy_To_Sanad));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtKochektar = new System.Windows.Forms.TextBox();
            this.rdoNaMosavi = new System.Windows.Forms.RadioButton();
            this.txtNaMosavi = new System.Windows.Forms.TextBox();
            this.rdoBozorgtar_Kochektar = new System.Windows.Forms.RadioButton();
            this.txtBozorgtar = new System.Windows.Forms.TextBox();
            this.rdoMosavi = new System.Windows.Forms.RadioButton();
            this.rdoShamel = new System.Windows.Forms.RadioButton();
            this.txtMosavi = new System.Windows.Forms.TextBox();
            this.txtShamel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copy_Selected_Sanad = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vazyat_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.chkSelected_Asnad = new System.Windows.Forms.CheckBox();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtKochektar);
            this.groupBox1.Controls.Add(this.rdoNaMosavi);
            this.groupBox1.Controls.Add(this.txtNaMosavi);
            this.groupBox1.Controls.Add(this.rdoBozorgtar_Kochektar);
            this.groupBox1.Controls.Add(this.txtBozorgtar);
            this.groupBox1.Controls.Add(this.rdoMosavi);
            this.groupBox1.Controls.Add(this.rdoShamel);
            this.groupBox1.Controls.Add(this.txtMosavi);
            this.groupBox1.Controls.Add(this.txtShamel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Controls.Add(this.chkUser);
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtDate2);
            this.groupBox1.Controls.Add(this.txtDate1);
            this.groupBox1.Controls.Add(this.cmbSearch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(870, 118);
            this.groupBox1.TabIndex = 406;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجوی سند";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSearch.ForeColor = System.Drawing.Color.Maroon;
            this.btnSearch.Location = new System.Drawing.Point(14, 82);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(283, 30);
            this.btnSearch.TabIndex = 677;
            this.btnSearch.Text = "نمایش اسناد";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKochektar
            // 
            this.txtKochektar.Location = new System.Drawing.Point(341, 64);
            this.txtKochektar.MaxLength = 50;
            this.txtKochektar.Name = "txtKochektar";
            this.txtKochektar.ReadOnly = true;
            this.txtKochektar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKochektar.Size = new System.Drawing.Size(88, 22);
            this.txtKochektar.TabIndex = 676;
            // 
            // rdoNaMosavi
            // 
            this.rdoNaMosavi.AutoSize = true;
            this.rdoNaMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoNaMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoNaMosavi.Location = new System.Drawing.Point(519, 91);
            this.rdoNaMosavi.Name = "rdoNaMosavi";
            this.rdoNaMosavi.Size = new System.Drawing.Size(70, 18);
            this.rdoNaMosavi.TabIndex = 675;
            this.rdoNaMosavi.Text = "نامساوی";
            this.rdoNaMosavi.UseVisualStyleBackColor = false;
            // 
            // txtNaMosavi
            // 
            this.txtNaMosavi.Location = new System.Drawing.Point(431, 90);
            this.txtNaMosavi.MaxLength = 50;
            this.txtNaMosavi.Name = "txtNaMosavi";
            this.txtNaMosavi.ReadOnly = true;
            this.txtNaMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNaMosavi.Size = new System.Drawing.Size(88, 22);
            this.txtNaMosavi.TabIndex = 674;
            // 
            // rdoBozorgtar_Kochektar
            // 
            this.rdoBozorgtar_Kochektar.AutoSize = true;
            this.rdoBozorgtar_Kochektar.BackColor = System.Drawing.Color.Transparent;
            this.rdoBozorgtar_Kochektar.ForeColor = System.Drawing.Color.Black;
            this.rdoBozorgtar_Kochektar.Location = new System.Drawing.Point(519, 65);
            this.rdoBozorgtar_Kochektar.Name = "rdoBozorgtar_Kochektar";
            this.rdoBozorgtar_Kochektar.Size = new System.Drawing.Size(175, 18);
            this.rdoBozorgtar_Kochektar.TabIndex = 673;
            this.rdoBozorgtar_Kochektar.Text = "بزرگتر مساوی/کوچکتر مساوی";
            this.rdoBozorgtar_Kochektar.UseVisualStyleBackColor = false;
            // 
            // txtBozorgtar
            // 
            this.txtBozorgtar.ForeColor = System.Drawing.Color.Black;
            this.txtBozorgtar.Location = new System.Drawing.Point(431, 64);
            this.txtBozorgtar.Name = "txtBozorgtar";
            this.txtBozorgtar.ReadOnly = true;
            this.txtBozorgtar.Size = new System.Drawing.Size(88, 22);
            this.txtBozorgtar.TabIndex = 672;
            // 
            // rdoMosavi
            // 
            this.rdoMosavi.AutoSize = true;
            this.rdoMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoMosavi.Location = new System.Drawing.Point(794, 91);
            this.rdoMosavi.Name = "rdoMosavi";
            this.rdoMosavi.Size = new System.Drawing.Size(63, 18);
            this.rdoMosavi.TabIndex = 671;
            this.rdoMosavi.Text = "مساوی";
            this.rdoMosavi.UseVisualStyleBackColor = false;
            // 
            // rdoShamel
            // 
            this.rdoShamel.AutoSize = true;
            this.rdoShamel.BackColor = System.Drawing.Color.Transparent;
            this.rdoShamel.Checked = true;
            this.rdoShamel.ForeColor = System.Drawing.Color.Black;
            this.rdoShamel.Location = new System.Drawing.Point(797, 62);
            this.rdoShamel.Name = "rdoShamel";
            this.rdoShamel.Size = new System.Drawing.Size(60, 18);
            this.rdoShamel.TabIndex = 670;
            this.rdoShamel.TabStop = true;
            this.rdoShamel.Text = " شامل";
            this.rdoShamel.UseVisualStyleBackColor = false;
            // 
            // txtMosavi
            // 
            this.txtMosavi.Location = new System.Drawing.Point(700, 90);
            this.txtMosavi.MaxLength = 50;
            this.txtMosavi.Name = "txtMosavi";
            this.txtMosavi.ReadOnly = true;
            this.txtMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMosavi.Size = new System.Drawing.Size(88, 22);
            this.txtMosavi.TabIndex = 669;
            // 
            // txtShamel
            // 
            this.txtShamel.ForeColor = System.Drawing.Color.Black;
            this.txtShamel.Location = new System.Drawing.Point(700, 61);
            this.txtShamel.Name = "txtShamel";
            this.txtShamel.Size = new System.Drawing.Size(88, 22);
            this.txtShamel.TabIndex = 668;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 1);
            this.label1.TabIndex = 495;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(14, 20);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 494;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(223, 22);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 493;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(239, 58);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(59, 18);
            this.chkDate.TabIndex = 489;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(98, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 491;
            this.label9.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(14, 56);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(80, 22);
            this.txtDate2.TabIndex = 492;
            // 
            // txtDate1
            // 
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(144, 56);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(79, 22);
            this.txtDate1.TabIndex = 490;
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره سند",
            "جستجو بر اساس شماره عطف سند",
            "جستجو بر اساس شرح کلی سند",
            "جستجو بر اساس نوع سند",
            "جستجو بر اساس وضعیت سند"});
            this.cmbSearch.Location = new System.Drawing.Point(340, 24);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(517, 22);
            this.cmbSearch.TabIndex = 0;
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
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
            this.Copy_Selected_Sanad,
            this.Number_S1,
            this.ID_tbl_S1,
            this.Date_S1,
            this.Type_S1,
            this.Vazyat_S1,
            this.Desc_S1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(8, 124);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(855, 280);
            this.dg.TabIndex = 410;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Copy_Selected_Sanad
            // 
            this.Copy_Selected_Sanad.DataPropertyName = "Copy_Selected_Sanad";
            this.Copy_Selected_Sanad.HeaderText = "انتخاب اسناد";
            this.Copy_Selected_Sanad.Name = "Copy_Selected_Sanad";
            this.Copy_Selected_Sanad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Copy_Selected_Sanad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "شماره عطف";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            // 
            // Type_S1
            // 
            this.Type_S1.DataPropertyName = "Type_S1";
            this.Type_S1.HeaderText = "نوع";
            this.Type_S1.Name = "Type_S1";
            this.Type_S1.ReadOnly = true;
            this.Type_S1.Width = 120;
            // 
            // Vazyat_S1
            // 
            this.Vazyat_S1.DataPropertyName = "Vazyat_S1";
            this.Vazyat_S1.HeaderText = "وضعیت";
            this.Vazyat_S1.Name = "Vazyat_S1";
            this.Vazyat_S1.ReadOnly = true;
            this.Vazyat_S1.Width = 80;
            // 
            // Desc_S1
            // 
            this.Desc_S1.DataPropertyName = "Desc_S1";
            this.Desc_S1.HeaderText = "شرح";
            this.Desc_S1.Name = "Desc_S1";
            this.Desc_S1.ReadOnly = true;
            this.Desc_S1.Width = 205;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(564, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(166, 36);
            this.btnSave.TabIndex = 411;
            this.btnSave.Text = "ثبت به صورت کپی";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(8, 410);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(114, 36);
            this.btnBack.TabIndex = 412;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // chkSelected_Asnad
            // 
            this.chkSelected_Asnad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkSelected_Asnad.ForeColor = System.Drawing.Color.Maroon;
            this.chkSelected_Asnad.Location = new System.Drawing.Point(732, 410);
            this.chkSelected_Asnad.Name = "chkSelected_Asnad";
            this.chkSelected_Asnad.Size = new System.Drawing.Size(129, 31);
            this.chkSelected_Asnad.TabIndex = 659;
            this.chkSelected_Asnad.Text = "انتخاب همه اسناد";
            this.chkSelected_Asnad.UseVisualStyleBackColor = true;
            this.chkSelected_Asnad.CheckedChanged += new System.EventHandler(this.chkSelected_Asnad_CheckedChanged);
            // 
            // btnSave1
            // 
            this.btnSave1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave1.Image = ((System.Drawing.Image)(resources.GetObject("btnSave1.Image")));
            this.btnSave1.Location = new System.Drawing.Point(309, 410);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(164, 36);
            this.btnSave1.TabIndex = 1243;
            this.btnSave1.Text = "ثبت به عنوان سند جدید";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Visible = false;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // txtDate
            // 
            this.txtDate.ForeColor = System.Drawing.Color.Black;
            this.txtDate.Location = new System.Drawing.Point(187, 418);
            this.txtDate.Mask = "####/##/##";
            this.txtDate.Name = "txtDate";
            this.txtDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate.Size = new System.Drawing.Size(82, 22);
            this.txtDate.TabIndex = 1244;
            this.txtDate.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(271, 422);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 14);
            this.lblDate.TabIndex = 1245;
            this.lblDate.Text = "تاریخ :";
            this.lblDate.Visible = false;
            // 
            // frmCopy_To_Sanad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 453);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnSave1);
            this.Controls.Add(this.chkSelected_Asnad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCopy_To_Sanad";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "کپی کردن ردیفهای انتخاب شده به سند های انتخابی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCopy_To_Sanad_FormClosed);
            this.Load += new System.EventHandler(this.frmCopy_To_Sanad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCopy_To_Sanad_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoShamel;
        private System.Windows.Forms.TextBox txtMosavi;
        private System.Windows.Forms.TextBox txtShamel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.ComboBox cmbSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.CheckBox chkSelected_Asnad;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Copy_Selected_Sanad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vazyat_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.MaskedTextBox txtDate;
        private System.Windows.Forms.Label lblDate;
    }
}
