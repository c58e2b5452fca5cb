namespace EvlaLix.SmsEmail
{
    partial class frmEmail_New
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
            this.lbltxtEmail_To = new System.Windows.Forms.Label();
            this.txtEmail_To = new System.Windows.Forms.TextBox();
            this.lbltxtEmail_Subject = new System.Windows.Forms.Label();
            this.txtEmail_Subject = new System.Windows.Forms.TextBox();
            this.lbltxtEmail_Matn = new System.Windows.Forms.Label();
            this.txtEmail_Matn = new System.Windows.Forms.TextBox();
            this.lbltxtFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbltxtEmail_To
            // 
            this.lbltxtEmail_To.AutoSize = true;
            this.lbltxtEmail_To.Location = new System.Drawing.Point(410, 15);
            this.lbltxtEmail_To.Name = "lbltxtEmail_To";
            this.lbltxtEmail_To.Text = "گیرنده (ها) :";
            // 
            // txtEmail_To
            // 
            this.txtEmail_To.Location = new System.Drawing.Point(230, 12);
            this.txtEmail_To.Size = new System.Drawing.Size(170, 22);
            this.txtEmail_To.Name = "txtEmail_To";
            this.txtEmail_To.TabIndex = 0;
            // 
            // lbltxtEmail_Subject
            // 
            this.lbltxtEmail_Subject.AutoSize = true;
            this.lbltxtEmail_Subject.Location = new System.Drawing.Point(410, 45);
            this.lbltxtEmail_Subject.Name = "lbltxtEmail_Subject";
            this.lbltxtEmail_Subject.Text = "موضوع :";
            // 
            // txtEmail_Subject
            // 
            this.txtEmail_Subject.Location = new System.Drawing.Point(230, 42);
            this.txtEmail_Subject.Size = new System.Drawing.Size(170, 22);
            this.txtEmail_Subject.Name = "txtEmail_Subject";
            this.txtEmail_Subject.TabIndex = 1;
            // 
            // lbltxtEmail_Matn
            // 
            this.lbltxtEmail_Matn.AutoSize = true;
            this.lbltxtEmail_Matn.Location = new System.Drawing.Point(410, 95);
            this.lbltxtEmail_Matn.Name = "lbltxtEmail_Matn";
            this.lbltxtEmail_Matn.Text = "متن :";
            // 
            // txtEmail_Matn
            // 
            this.txtEmail_Matn.Multiline = true;
            this.txtEmail_Matn.Location = new System.Drawing.Point(12, 72);
            this.txtEmail_Matn.Size = new System.Drawing.Size(390, 60);
            this.txtEmail_Matn.Name = "txtEmail_Matn";
            this.txtEmail_Matn.TabIndex = 2;
            // 
            // lbltxtFile
            // 
            this.lbltxtFile.AutoSize = true;
            this.lbltxtFile.Location = new System.Drawing.Point(410, 143);
            this.lbltxtFile.Name = "lbltxtFile";
            this.lbltxtFile.Text = "فایل پیوست :";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(230, 140);
            this.txtFile.Size = new System.Drawing.Size(170, 22);
            this.txtFile.Name = "txtFile";
            this.txtFile.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(448, 174);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 28);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "ارسال";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(348, 174);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(95, 28);
            this.btnFile.TabIndex = 5;
            this.btnFile.Text = "انتخاب فایل";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(248, 174);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmEmail_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 210);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lbltxtFile);
            this.Controls.Add(this.txtEmail_Matn);
            this.Controls.Add(this.lbltxtEmail_Matn);
            this.Controls.Add(this.txtEmail_Subject);
            this.Controls.Add(this.lbltxtEmail_Subject);
            this.Controls.Add(this.txtEmail_To);
            this.Controls.Add(this.lbltxtEmail_To);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmail_New";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال ایمیل";
            this.Load += new System.EventHandler(this.frmEmail_New_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEmail_New_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtEmail_To;
        private System.Windows.Forms.TextBox txtEmail_To;
        private System.Windows.Forms.Label lbltxtEmail_Subject;
        private System.Windows.Forms.TextBox txtEmail_Subject;
        private System.Windows.Forms.Label lbltxtEmail_Matn;
        private System.Windows.Forms.TextBox txtEmail_Matn;
        private System.Windows.Forms.Label lbltxtFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnBack;
    }
}
