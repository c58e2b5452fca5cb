namespace EvlaLix
{
    partial class frm_ShowAzan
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
            this.components = new System.ComponentModel.Container();
            this.lblOwghat_City = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblOwghat_City
            // 
            this.lblOwghat_City.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOwghat_City.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblOwghat_City.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblOwghat_City.Location = new System.Drawing.Point(0, 0);
            this.lblOwghat_City.Name = "lblOwghat_City";
            this.lblOwghat_City.Size = new System.Drawing.Size(260, 70);
            this.lblOwghat_City.TabIndex = 0;
            this.lblOwghat_City.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOwghat_City.Click += new System.EventHandler(this.lblOwghat_City_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frm_ShowAzan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.Controls.Add(this.lblOwghat_City);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm_ShowAzan";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "اوقات شرعی";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblOwghat_City;
        private System.Windows.Forms.Timer timer1;
    }
}
