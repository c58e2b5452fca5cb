namespace EvlaLix.Settings
{
    partial class frmSchedules_Backup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSchedules_Backup));
            this.txtPathBK = new System.Windows.Forms.TextBox();
            this.lblPath_File_BK = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDt_Cr = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rdoEver_Hour = new System.Windows.Forms.RadioButton();
            this.rdoEver_Day = new System.Windows.Forms.RadioButton();
            this.dateTimePicker_Ever_Hour = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_Ever_Day = new System.Windows.Forms.DateTimePicker();
            this.cmbTekrar_Ever_Hour = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtPathBK
            // 
            this.txtPathBK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtPathBK.Location = new System.Drawing.Point(14, 69);
            this.txtPathBK.MaxLength = 500;
            this.txtPathBK.Name = "txtPathBK";
            this.txtPathBK.ReadOnly = true;
            this.txtPathBK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPathBK.Size = new System.Drawing.Size(501, 20);
            this.txtPathBK.TabIndex = 1029;
            // 
            // lblPath_File_BK
            // 
            this.lblPath_File_BK.AutoSize = true;
            this.lblPath_File_BK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPath_File_BK.Location = new System.Drawing.Point(521, 72);
            this.lblPath_File_BK.Name = "lblPath_File_BK";
            this.lblPath_File_BK.Size = new System.Drawing.Size(99, 13);
            this.lblPath_File_BK.TabIndex = 1036;
            this.lblPath_File_BK.Text = "مسیر پشتیبانگیری:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(550, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 14);
            this.label13.TabIndex = 1033;
            this.label13.Text = "تاریخ ایجاد :";
            // 
            // txtDt_Cr
            // 
            this.txtDt_Cr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDt_Cr.Enabled = false;
            this.txtDt_Cr.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.txtDt_Cr.Location = new System.Drawing.Point(415, 23);
            this.txtDt_Cr.Multiline = true;
            this.txtDt_Cr.Name = "txtDt_Cr";
            this.txtDt_Cr.ReadOnly = true;
            this.txtDt_Cr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDt_Cr.Size = new System.Drawing.Size(133, 24);
            this.txtDt_Cr.TabIndex = 1030;
            this.txtDt_Cr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsername.Enabled = false;
            this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.txtUsername.Location = new System.Drawing.Point(15, 28);
            this.txtUsername.MaxLength = 15;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ReadOnly = true;
            this.txtUsername.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUsername.Size = new System.Drawing.Size(133, 15);
            this.txtUsername.TabIndex = 1031;
            this.txtUsername.Text = "Admin";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label16.Location = new System.Drawing.Point(150, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 14);
            this.label16.TabIndex = 1032;
            this.label16.Text = "کاربر سیستم :";
            // 
            // rdoEver_Hour
            // 
            this.rdoEver_Hour.AutoSize = true;
            this.rdoEver_Hour.ForeColor = System.Drawing.Color.Black;
            this.rdoEver_Hour.Location = new System.Drawing.Point(475, 174);
            this.rdoEver_Hour.Name = "rdoEver_Hour";
            this.rdoEver_Hour.Size = new System.Drawing.Size(64, 18);
            this.rdoEver_Hour.TabIndex = 1039;
            this.rdoEver_Hour.Text = "ساعتی";
            this.rdoEver_Hour.UseVisualStyleBackColor = true;
            this.rdoEver_Hour.CheckedChanged += new System.EventHandler(this.rdoEver_Hour_CheckedChanged);
            // 
            // rdoEver_Day
            // 
            this.rdoEver_Day.AutoSize = true;
            this.rdoEver_Day.Checked = true;
            this.rdoEver_Day.ForeColor = System.Drawing.Color.Black;
            this.rdoEver_Day.Location = new System.Drawing.Point(488, 128);
            this.rdoEver_Day.Name = "rdoEver_Day";
            this.rdoEver_Day.Size = new System.Drawing.Size(51, 18);
            this.rdoEver_Day.TabIndex = 1038;
            this.rdoEver_Day.TabStop = true;
            this.rdoEver_Day.Text = "روزانه";
            this.rdoEver_Day.UseVisualStyleBackColor = true;
            this.rdoEver_Day.CheckedChanged += new System.EventHandler(this.rdoEver_Day_CheckedChanged);
            // 
            // dateTimePicker_Ever_Hour
            // 
            this.dateTimePicker_Ever_Hour.CustomFormat = "HH:mm:ss";
            this.dateTimePicker_Ever_Hour.Enabled = false;
            this.dateTimePicker_Ever_Hour.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Ever_Hour.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dateTimePicker_Ever_Hour.Location = new System.Drawing.Point(253, 172);
            this.dateTimePicker_Ever_Hour.Name = "dateTimePicker_Ever_Hour";
            this.dateTimePicker_Ever_Hour.ShowUpDown = true;
            this.dateTimePicker_Ever_Hour.Size = new System.Drawing.Size(208, 22);
            this.dateTimePicker_Ever_Hour.TabIndex = 1040;
            this.dateTimePicker_Ever_Hour.Value = new System.DateTime(2023, 10, 29, 16, 0, 0, 0);
            // 
            // dateTimePicker_Ever_Day
            // 
            this.dateTimePicker_Ever_Day.CustomFormat = "HH:mm:ss";
            this.dateTimePicker_Ever_Day.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Ever_Day.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dateTimePicker_Ever_Day.Location = new System.Drawing.Point(253, 126);
            this.dateTimePicker_Ever_Day.Name = "dateTimePicker_Ever_Day";
            this.dateTimePicker_Ever_Day.ShowUpDown = true;
            this.dateTimePicker_Ever_Day.Size = new System.Drawing.Size(208, 22);
            this.dateTimePicker_Ever_Day.TabIndex = 1041;
            this.dateTimePicker_Ever_Day.Value = new System.DateTime(2023, 10, 29, 16, 0, 0, 0);
            // 
            // cmbTekrar_Ever_Hour
            // 
            this.cmbTekrar_Ever_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTekrar_Ever_Hour.Enabled = false;
            this.cmbTekrar_Ever_Hour.FormattingEnabled = true;
            this.cmbTekrar_Ever_Hour.Items.AddRange(new object[] {
            "تکرار هر ساعت",
            "تکرار هر دقیقه"});
            this.cmbTekrar_Ever_Hour.Location = new System.Drawing.Point(100, 172);
            this.cmbTekrar_Ever_Hour.Name = "cmbTekrar_Ever_Hour";
            this.cmbTekrar_Ever_Hour.Size = new System.Drawing.Size(145, 22);
            this.cmbTekrar_Ever_Hour.TabIndex = 1042;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(352, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 28);
            this.btnSave.TabIndex = 1043;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(231, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 28);
            this.btnCancel.TabIndex = 1044;
            this.btnCancel.Text = "بازگشت (Esc)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(15, 214);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(602, 1);
            this.label20.TabIndex = 1045;
            // 
            // frmSchedules_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 264);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbTekrar_Ever_Hour);
            this.Controls.Add(this.dateTimePicker_Ever_Day);
            this.Controls.Add(this.dateTimePicker_Ever_Hour);
            this.Controls.Add(this.rdoEver_Hour);
            this.Controls.Add(this.rdoEver_Day);
            this.Controls.Add(this.txtPathBK);
            this.Controls.Add(this.lblPath_File_BK);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtDt_Cr);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label16);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmSchedules_Backup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات اتوماتیک پشتیبانگیری";
            this.Load += new System.EventHandler(this.frmSchedules_Backup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSchedules_Backup_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtPathBK;
        private System.Windows.Forms.Label lblPath_File_BK;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDt_Cr;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rdoEver_Hour;
        private System.Windows.Forms.RadioButton rdoEver_Day;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Ever_Hour;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Ever_Day;
        private System.Windows.Forms.ComboBox cmbTekrar_Ever_Hour;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label20;
    }
}
