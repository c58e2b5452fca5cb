namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class Factor_Zayeat_List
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
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ID_tbl_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JM_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JAv_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "جدید";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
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
            this.dg.ReadOnly = true;
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.AutoGenerateColumns = false;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_Z, this.N_Z, this.Dt_Z, this.J_Z, this.JM_Z, this.JAv_Z, this.BG_Z, this.Dc_Z, this.ID_tbl_S1 });
            this.ID_tbl_Z.DataPropertyName = "ID_tbl_Z";
            this.ID_tbl_Z.HeaderText = "آیدی جدول فاکتور ضایعات";
            this.ID_tbl_Z.Name = "ID_tbl_Z";
            this.ID_tbl_Z.Visible = false;
            this.N_Z.DataPropertyName = "N_Z";
            this.N_Z.HeaderText = "شماره فاکتور";
            this.N_Z.Name = "N_Z";
            this.Dt_Z.DataPropertyName = "Dt_Z";
            this.Dt_Z.HeaderText = "تاریخ فاکتور";
            this.Dt_Z.Name = "Dt_Z";
            this.J_Z.DataPropertyName = "J_Z";
            this.J_Z.HeaderText = "مبلغ";
            this.J_Z.Name = "J_Z";
            this.JM_Z.DataPropertyName = "JM_Z";
            this.JM_Z.HeaderText = "مالیات";
            this.JM_Z.Name = "JM_Z";
            this.JAv_Z.DataPropertyName = "JAv_Z";
            this.JAv_Z.HeaderText = "عوارض";
            this.JAv_Z.Name = "JAv_Z";
            this.BG_Z.DataPropertyName = "BG_Z";
            this.BG_Z.HeaderText = "مانده";
            this.BG_Z.Name = "BG_Z";
            this.Dc_Z.DataPropertyName = "Dc_Z";
            this.Dc_Z.HeaderText = "شرح";
            this.Dc_Z.Name = "Dc_Z";
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // Factor_Zayeat_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "Factor_Zayeat_List";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست فاکتور های ضایعات";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Factor_Zayeat_List_FormClosed);
            this.Load += new System.EventHandler(this.Factor_Zayeat_List_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Factor_Zayeat_List_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn JM_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn JAv_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn BG_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_Z;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
    }
}
