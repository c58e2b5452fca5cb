namespace EvlaLix.Settings
{
    partial class frmChange_Password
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtOld_Password = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNew_Password = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRepeat_Password = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(230, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "رمز عبور فعلی :";
            // 
            // txtOld_Password
            // 
            this.txtOld_Password.Location = new System.Drawing.Point(20, 20);
            this.txtOld_Password.Name = "txtOld_Password";
            this.txtOld_Password.PasswordChar = '*';
            this.txtOld_Password.Size = new System.Drawing.Size(200, 22);
            this.txtOld_Password.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "رمز عبور جدید :";
            // 
            // txtNew_Password
            // 
            this.txtNew_Password.Location = new System.Drawing.Point(20, 52);
            this.txtNew_Password.Name = "txtNew_Password";
            this.txtNew_Password.PasswordChar = '*';
            this.txtNew_Password.Size = new System.Drawing.Size(200, 22);
            this.txtNew_Password.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "تکرار رمز عبور جدید :";
            // 
            // txtRepeat_Password
            // 
            this.txtRepeat_Password.Location = new System.Drawing.Point(20, 84);
            this.txtRepeat_Password.Name = "txtRepeat_Password";
            this.txtRepeat_Password.PasswordChar = '*';
            this.txtRepeat_Password.Size = new System.Drawing.Size(200, 22);
            this.txtRepeat_Password.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 118);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmChange_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOld_Password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNew_Password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRepeat_Password);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChange_Password";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تغییر رمز عبور";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChange_Password_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChange_Password_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOld_Password;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNew_Password;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRepeat_Password;
        private System.Windows.Forms.Button btnSave;
    }
}
