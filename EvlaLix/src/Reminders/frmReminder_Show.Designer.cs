namespace EvlaLix.Reminders
{
    partial class frmReminder_Show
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReminder_Show));
            this.LRepeat_Desc = new System.Windows.Forms.Label();
            this.LDescript = new System.Windows.Forms.Label();
            this.LTitle = new System.Windows.Forms.Label();
            this.LTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TR_Minute = new System.Windows.Forms.NumericUpDown();
            this.btnDelay = new System.Windows.Forms.Button();
            this.TReminder_id = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LTime_Delay = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TR_Minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LRepeat_Desc
            // 
            this.LRepeat_Desc.BackColor = System.Drawing.Color.Transparent;
            this.LRepeat_Desc.ForeColor = System.Drawing.Color.SlateBlue;
            this.LRepeat_Desc.Location = new System.Drawing.Point(145, 11);
            this.LRepeat_Desc.Name = "LRepeat_Desc";
            this.LRepeat_Desc.Size = new System.Drawing.Size(186, 20);
            this.LRepeat_Desc.TabIndex = 4;
            this.LRepeat_Desc.Text = "هر هفته :  سه شنبه";
            // 
            // LDescript
            // 
            this.LDescript.BackColor = System.Drawing.Color.Transparent;
            this.LDescript.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LDescript.Location = new System.Drawing.Point(56, 73);
            this.LDescript.Name = "LDescript";
            this.LDescript.Size = new System.Drawing.Size(275, 49);
            this.LDescript.TabIndex = 5;
            this.LDescript.Text = "شرح 1\r\nشرح 2\r\nشرح 3";
            // 
            // LTitle
            // 
            this.LTitle.BackColor = System.Drawing.Color.Transparent;
            this.LTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LTitle.ForeColor = System.Drawing.Color.Crimson;
            this.LTitle.Location = new System.Drawing.Point(9, 42);
            this.LTitle.Name = "LTitle";
            this.LTitle.Size = new System.Drawing.Size(322, 20);
            this.LTitle.TabIndex = 6;
            this.LTitle.Text = "عنوان";
            // 
            // LTime
            // 
            this.LTime.BackColor = System.Drawing.Color.Transparent;
            this.LTime.ForeColor = System.Drawing.Color.SlateBlue;
            this.LTime.Location = new System.Drawing.Point(9, 9);
            this.LTime.Name = "LTime";
            this.LTime.Size = new System.Drawing.Size(126, 20);
            this.LTime.TabIndex = 7;
            this.LTime.Text = "ساعت :  11:50";
            this.LTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(351, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 68;
            this.label1.Text = "دقیقه";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(445, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 14);
            this.label13.TabIndex = 66;
            this.label13.Text = "تاخیر";
            // 
            // TR_Minute
            // 
            this.TR_Minute.Location = new System.Drawing.Point(388, 10);
            this.TR_Minute.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.TR_Minute.Name = "TR_Minute";
            this.TR_Minute.Size = new System.Drawing.Size(55, 22);
            this.TR_Minute.TabIndex = 0;
            this.TR_Minute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TR_Minute.ValueChanged += new System.EventHandler(this.TR_Minute_ValueChanged);
            this.TR_Minute.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TR_Minute_KeyUp);
            // 
            // btnDelay
            // 
            this.btnDelay.Enabled = false;
            this.btnDelay.ForeColor = System.Drawing.Color.Black;
            this.btnDelay.Image = ((System.Drawing.Image)(resources.GetObject("btnDelay.Image")));
            this.btnDelay.Location = new System.Drawing.Point(351, 39);
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Size = new System.Drawing.Size(122, 32);
            this.btnDelay.TabIndex = 1;
            this.btnDelay.Text = "ثبت تاخیر ";
            this.btnDelay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelay.UseVisualStyleBackColor = true;
            this.btnDelay.Click += new System.EventHandler(this.btnDelay_Click);
            // 
            // TReminder_id
            // 
            this.TReminder_id.BackColor = System.Drawing.Color.Transparent;
            this.TReminder_id.Location = new System.Drawing.Point(247, 286);
            this.TReminder_id.Name = "TReminder_id";
            this.TReminder_id.Size = new System.Drawing.Size(111, 20);
            this.TReminder_id.TabIndex = 9;
            this.TReminder_id.Text = "کد جدول یادآور";
            this.TReminder_id.Visible = false;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(341, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 115);
            this.label2.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(351, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 1);
            this.label4.TabIndex = 71;
            // 
            // btnEdit
            // 
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(351, 90);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(122, 32);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "ویرایش یادآور ";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 74);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // LTime_Delay
            // 
            this.LTime_Delay.BackColor = System.Drawing.Color.Transparent;
            this.LTime_Delay.Location = new System.Drawing.Point(198, 322);
            this.LTime_Delay.Name = "LTime_Delay";
            this.LTime_Delay.Size = new System.Drawing.Size(160, 20);
            this.LTime_Delay.TabIndex = 74;
            this.LTime_Delay.Text = "ساعت یاد آور برای ثبت تاخیر";
            this.LTime_Delay.Visible = false;
            // 
            // frmReminder_Show
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(481, 131);
            this.Controls.Add(this.LTime_Delay);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TR_Minute);
            this.Controls.Add(this.btnDelay);
            this.Controls.Add(this.TReminder_id);
            this.Controls.Add(this.LTime);
            this.Controls.Add(this.LTitle);
            this.Controls.Add(this.LDescript);
            this.Controls.Add(this.LRepeat_Desc);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(497, 170);
            this.MinimumSize = new System.Drawing.Size(497, 170);
            this.Name = "frmReminder_Show";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.Text = "سررسید یادآور";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReminder_Show_FormClosed);
            this.Load += new System.EventHandler(this.frmReminder_Show_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReminder_Show_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.TR_Minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label LRepeat_Desc;
        public System.Windows.Forms.Label LDescript;
        public System.Windows.Forms.Label LTitle;
        public System.Windows.Forms.Label LTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown TR_Minute;
        private System.Windows.Forms.Button btnDelay;
        public System.Windows.Forms.Label TReminder_id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label LTime_Delay;
    }
}
