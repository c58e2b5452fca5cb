namespace EvlaLix.Settings
{
    partial class frmBackup_Restore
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
            this.lbltxtTitleBK = new System.Windows.Forms.Label();
            this.txtTitleBK = new System.Windows.Forms.TextBox();
            this.lbltxtPathBK = new System.Windows.Forms.Label();
            this.txtPathBK = new System.Windows.Forms.TextBox();
            this.lbltxtName_FileBK = new System.Windows.Forms.Label();
            this.txtName_FileBK = new System.Windows.Forms.TextBox();
            this.chkOver_WritingBK = new System.Windows.Forms.CheckBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnPath = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbltxtTitleBK
            // 
            this.lbltxtTitleBK.AutoSize = true;
            this.lbltxtTitleBK.Location = new System.Drawing.Point(410, 15);
            this.lbltxtTitleBK.Name = "lbltxtTitleBK";
            this.lbltxtTitleBK.Text = "عنوان :";
            // 
            // txtTitleBK
            // 
            this.txtTitleBK.Location = new System.Drawing.Point(230, 12);
            this.txtTitleBK.Size = new System.Drawing.Size(170, 22);
            this.txtTitleBK.Name = "txtTitleBK";
            this.txtTitleBK.TabIndex = 0;
            // 
            // lbltxtPathBK
            // 
            this.lbltxtPathBK.AutoSize = true;
            this.lbltxtPathBK.Location = new System.Drawing.Point(410, 45);
            this.lbltxtPathBK.Name = "lbltxtPathBK";
            this.lbltxtPathBK.Text = "مسیر :";
            // 
            // txtPathBK
            // 
            this.txtPathBK.Location = new System.Drawing.Point(230, 42);
            this.txtPathBK.Size = new System.Drawing.Size(170, 22);
            this.txtPathBK.Name = "txtPathBK";
            this.txtPathBK.TabIndex = 1;
            // 
            // lbltxtName_FileBK
            // 
            this.lbltxtName_FileBK.AutoSize = true;
            this.lbltxtName_FileBK.Location = new System.Drawing.Point(410, 75);
            this.lbltxtName_FileBK.Name = "lbltxtName_FileBK";
            this.lbltxtName_FileBK.Text = "نام فایل :";
            // 
            // txtName_FileBK
            // 
            this.txtName_FileBK.Location = new System.Drawing.Point(230, 72);
            this.txtName_FileBK.Size = new System.Drawing.Size(170, 22);
            this.txtName_FileBK.Name = "txtName_FileBK";
            this.txtName_FileBK.TabIndex = 2;
            // 
            // chkOver_WritingBK
            // 
            this.chkOver_WritingBK.AutoSize = true;
            this.chkOver_WritingBK.Location = new System.Drawing.Point(230, 102);
            this.chkOver_WritingBK.Text = "بازنویسی روی فایل موجود";
            this.chkOver_WritingBK.UseVisualStyleBackColor = true;
            this.chkOver_WritingBK.Name = "chkOver_WritingBK";
            this.chkOver_WritingBK.TabIndex = 3;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(448, 136);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(95, 28);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "اجرا";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(348, 136);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(95, 28);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "انتخاب مسیر";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(248, 136);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmBackup_Restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 172);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.chkOver_WritingBK);
            this.Controls.Add(this.txtName_FileBK);
            this.Controls.Add(this.lbltxtName_FileBK);
            this.Controls.Add(this.txtPathBK);
            this.Controls.Add(this.lbltxtPathBK);
            this.Controls.Add(this.txtTitleBK);
            this.Controls.Add(this.lbltxtTitleBK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBackup_Restore";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پشتیبان گیری / بازیابی";
            this.Load += new System.EventHandler(this.frmBackup_Restore_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBackup_Restore_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtTitleBK;
        private System.Windows.Forms.TextBox txtTitleBK;
        private System.Windows.Forms.Label lbltxtPathBK;
        private System.Windows.Forms.TextBox txtPathBK;
        private System.Windows.Forms.Label lbltxtName_FileBK;
        private System.Windows.Forms.TextBox txtName_FileBK;
        private System.Windows.Forms.CheckBox chkOver_WritingBK;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Button btnBack;
    }
}
