namespace EvlaLix.Settings
{
    partial class frmUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.btn_DownloadUpdateFrontEndFiles = new System.Windows.Forms.Button();
            this.btn_DownloadUpdateBackEndFiles = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_DownloadUpdateFrontEndFiles
            // 
            this.btn_DownloadUpdateFrontEndFiles.Font = new System.Drawing.Font("B Yekan", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_DownloadUpdateFrontEndFiles.ForeColor = System.Drawing.Color.Black;
            this.btn_DownloadUpdateFrontEndFiles.Image = ((System.Drawing.Image)(resources.GetObject("btn_DownloadUpdateFrontEndFiles.Image")));
            this.btn_DownloadUpdateFrontEndFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_DownloadUpdateFrontEndFiles.Location = new System.Drawing.Point(8, 178);
            this.btn_DownloadUpdateFrontEndFiles.Name = "btn_DownloadUpdateFrontEndFiles";
            this.btn_DownloadUpdateFrontEndFiles.Size = new System.Drawing.Size(638, 155);
            this.btn_DownloadUpdateFrontEndFiles.TabIndex = 1;
            this.btn_DownloadUpdateFrontEndFiles.Text = "  2 - دانلود نسخه جدید نرم افزار                                ظاهر نرم افزار";
            this.btn_DownloadUpdateFrontEndFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_DownloadUpdateFrontEndFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_DownloadUpdateFrontEndFiles.UseVisualStyleBackColor = true;
            this.btn_DownloadUpdateFrontEndFiles.Click += new System.EventHandler(this.btn_DownloadUpdateFrontEndFiles_Click);
            // 
            // btn_DownloadUpdateBackEndFiles
            // 
            this.btn_DownloadUpdateBackEndFiles.Font = new System.Drawing.Font("B Yekan", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_DownloadUpdateBackEndFiles.ForeColor = System.Drawing.Color.Black;
            this.btn_DownloadUpdateBackEndFiles.Image = ((System.Drawing.Image)(resources.GetObject("btn_DownloadUpdateBackEndFiles.Image")));
            this.btn_DownloadUpdateBackEndFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_DownloadUpdateBackEndFiles.Location = new System.Drawing.Point(8, 17);
            this.btn_DownloadUpdateBackEndFiles.Name = "btn_DownloadUpdateBackEndFiles";
            this.btn_DownloadUpdateBackEndFiles.Size = new System.Drawing.Size(638, 155);
            this.btn_DownloadUpdateBackEndFiles.TabIndex = 0;
            this.btn_DownloadUpdateBackEndFiles.Text = "  1 - دانلود نسخه جدید نرم افزار                                دیتا نرم افزار";
            this.btn_DownloadUpdateBackEndFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_DownloadUpdateBackEndFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_DownloadUpdateBackEndFiles.UseVisualStyleBackColor = true;
            this.btn_DownloadUpdateBackEndFiles.Click += new System.EventHandler(this.btn_DownloadUpdateBackEndFiles_Click);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 351);
            this.Controls.Add(this.btn_DownloadUpdateBackEndFiles);
            this.Controls.Add(this.btn_DownloadUpdateFrontEndFiles);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نرم افزار یکپارچه حسابداری سایسان";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUpdate_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_DownloadUpdateFrontEndFiles;
        private System.Windows.Forms.Button btn_DownloadUpdateBackEndFiles;
    }
}
