namespace EvlaLix.Amaliyat_Maly
{
    partial class frmCombination_Sanad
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCombination_Sanad));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtNumber2 = new System.Windows.Forms.TextBox();
            this.txtNumber1 = new System.Windows.Forms.TextBox();
            this.lblNumber2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkNumber = new System.Windows.Forms.CheckBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.DGS1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Create_By_Frm_P_s2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vazyat_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.ForeColor = System.Drawing.Color.Black;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "ترکیب اسناد حسابداری",
            "ترکیب اسناد فاکتورهای خرید",
            "ترکیب اسناد فاکتورهای فروش"});
            this.cmbType.Location = new System.Drawing.Point(211, 23);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(284, 22);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(496, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 653;
            this.label3.Text = "نوع ترکیب :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(557, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 655;
            this.label6.Text = "*";
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(496, 62);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(67, 18);
            this.chkDate.TabIndex = 1;
            this.chkDate.Text = "از تاریخ :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // lblDate2
            // 
            this.lblDate2.AutoSize = true;
            this.lblDate2.ForeColor = System.Drawing.Color.Black;
            this.lblDate2.Location = new System.Drawing.Point(320, 63);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(48, 14);
            this.lblDate2.TabIndex = 902;
            this.lblDate2.Text = "تا تاریخ :";
            // 
            // txtDate2
            // 
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(211, 61);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(106, 22);
            this.txtDate2.TabIndex = 3;
            // 
            // txtDate1
            // 
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(389, 60);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(106, 22);
            this.txtDate1.TabIndex = 2;
            // 
            // txtNumber2
            // 
            this.txtNumber2.Enabled = false;
            this.txtNumber2.Location = new System.Drawing.Point(211, 95);
            this.txtNumber2.MaxLength = 14;
            this.txtNumber2.Name = "txtNumber2";
            this.txtNumber2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumber2.Size = new System.Drawing.Size(106, 22);
            this.txtNumber2.TabIndex = 6;
            this.txtNumber2.Text = "0";
            // 
            // txtNumber1
            // 
            this.txtNumber1.Enabled = false;
            this.txtNumber1.Location = new System.Drawing.Point(389, 94);
            this.txtNumber1.MaxLength = 14;
            this.txtNumber1.Name = "txtNumber1";
            this.txtNumber1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumber1.Size = new System.Drawing.Size(106, 22);
            this.txtNumber1.TabIndex = 5;
            this.txtNumber1.Text = "0";
            // 
            // lblNumber2
            // 
            this.lblNumber2.AutoSize = true;
            this.lblNumber2.ForeColor = System.Drawing.Color.Black;
            this.lblNumber2.Location = new System.Drawing.Point(320, 98);
            this.lblNumber2.Name = "lblNumber2";
            this.lblNumber2.Size = new System.Drawing.Size(49, 14);
            this.lblNumber2.TabIndex = 1116;
            this.lblNumber2.Text = "تا سند :";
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
            this.cmbUser.Location = new System.Drawing.Point(211, 127);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(284, 22);
            this.cmbUser.TabIndex = 8;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(496, 129);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(101, 18);
            this.chkUser.TabIndex = 7;
            this.chkUser.Text = "کاربر سیستم :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkNumber
            // 
            this.chkNumber.AutoSize = true;
            this.chkNumber.ForeColor = System.Drawing.Color.Black;
            this.chkNumber.Location = new System.Drawing.Point(495, 97);
            this.chkNumber.Name = "chkNumber";
            this.chkNumber.Size = new System.Drawing.Size(105, 18);
            this.chkNumber.TabIndex = 4;
            this.chkNumber.Text = "از شماره سند :";
            this.chkNumber.UseVisualStyleBackColor = true;
            this.chkNumber.CheckedChanged += new System.EventHandler(this.chkNumber_CheckedChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labelX2.Location = new System.Drawing.Point(3, 166);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(651, 2);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.labelX2.TabIndex = 1120;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(344, 174);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(151, 30);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "ترکیب سند (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(211, 174);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(127, 30);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnShow
            // 
            this.btnShow.Image = ((System.Drawing.Image)(resources.GetObject("btnShow.Image")));
            this.btnShow.Location = new System.Drawing.Point(12, 23);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(175, 129);
            this.btnShow.TabIndex = 9;
            this.btnShow.Text = "نمایش اسناد بر اساس فیلترهای جستجو";
            this.btnShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // DGS1
            // 
            this.DGS1.AllowUserToAddRows = false;
            this.DGS1.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGS1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGS1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGS1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.ID_tbl_S1,
            this.Number_S1,
            this.Date_S1,
            this.Create_By_Frm_P_s2,
            this.Vazyat_S1,
            this.J_S1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGS1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGS1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGS1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGS1.Location = new System.Drawing.Point(0, 218);
            this.DGS1.MultiSelect = false;
            this.DGS1.Name = "DGS1";
            this.DGS1.ReadOnly = true;
            this.DGS1.RowHeadersVisible = false;
            this.DGS1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGS1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGS1.Size = new System.Drawing.Size(662, 241);
            this.DGS1.TabIndex = 12;
            this.DGS1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGS1_CellDoubleClick);
            this.DGS1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGS1_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_S1.Width = 80;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            this.Date_S1.Width = 90;
            // 
            // Create_By_Frm_P_s2
            // 
            this.Create_By_Frm_P_s2.DataPropertyName = "Create_By_Frm_P_s2";
            this.Create_By_Frm_P_s2.HeaderText = "ایجاد شده توسط";
            this.Create_By_Frm_P_s2.Name = "Create_By_Frm_P_s2";
            this.Create_By_Frm_P_s2.ReadOnly = true;
            this.Create_By_Frm_P_s2.Width = 150;
            // 
            // Vazyat_S1
            // 
            this.Vazyat_S1.DataPropertyName = "Vazyat_S1";
            this.Vazyat_S1.HeaderText = "وضعیت";
            this.Vazyat_S1.Name = "Vazyat_S1";
            this.Vazyat_S1.ReadOnly = true;
            this.Vazyat_S1.Width = 70;
            // 
            // J_S1
            // 
            this.J_S1.DataPropertyName = "J_S1";
            this.J_S1.HeaderText = "مبلغ";
            this.J_S1.Name = "J_S1";
            this.J_S1.ReadOnly = true;
            this.J_S1.Width = 120;
            // 
            // frmCombination_Sanad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 459);
            this.Controls.Add(this.DGS1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.chkNumber);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.txtNumber2);
            this.Controls.Add(this.txtNumber1);
            this.Controls.Add(this.lblNumber2);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.lblDate2);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbType);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCombination_Sanad";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فرم ترکیب اسناد";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCombination_Sanad_FormClosed);
            this.Load += new System.EventHandler(this.frmCombination_Sanad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCombination_Sanad_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.TextBox txtNumber2;
        private System.Windows.Forms.TextBox txtNumber1;
        private System.Windows.Forms.Label lblNumber2;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.CheckBox chkNumber;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnShow;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Create_By_Frm_P_s2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vazyat_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_S1;
    }
}
