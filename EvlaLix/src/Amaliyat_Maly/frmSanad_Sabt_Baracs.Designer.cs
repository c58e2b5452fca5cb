namespace EvlaLix.Amaliyat_Maly
{
    partial class frmSanad_Sabt_Baracs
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vazyat_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(118, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "بروز رسانی";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_S1, this.Number_S1, this.Date_S1, this.Desc_S1, this.Type_S1, this.Vazyat_S1, this.J_S1 });
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ سند";
            this.Date_S1.Name = "Date_S1";
            this.Desc_S1.DataPropertyName = "Desc_S1";
            this.Desc_S1.HeaderText = "شرح سند";
            this.Desc_S1.Name = "Desc_S1";
            this.Type_S1.DataPropertyName = "Type_S1";
            this.Type_S1.HeaderText = "نوع سند";
            this.Type_S1.Name = "Type_S1";
            this.Vazyat_S1.DataPropertyName = "Vazyat_S1";
            this.Vazyat_S1.HeaderText = "وضعیت";
            this.Vazyat_S1.Name = "Vazyat_S1";
            this.J_S1.DataPropertyName = "J_S1";
            this.J_S1.HeaderText = "جمع سند";
            this.J_S1.Name = "J_S1";
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            // 
            // frmSanad_Sabt_Baracs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSanad_Sabt_Baracs";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تبدیل اسناد دائم به موقت";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSanad_Sabt_Baracs_FormClosed);
            this.Load += new System.EventHandler(this.frmSanad_Sabt_Baracs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSanad_Sabt_Baracs_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vazyat_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_S1;
    }
}
