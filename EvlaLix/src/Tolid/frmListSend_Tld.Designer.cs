namespace EvlaLix.Tolid
{
    partial class frmListSend_Tld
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
            this.ID_tbl_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sarbar_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablag_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khat_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_C_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_C_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trns_F_Old = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Mbg_Old_Bah = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Users_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_Send_Tld, this.Number_Send_Tld, this.ID_tbl_Formol_Tld, this.ID_tbl_Sarbar_Tld, this.Mablag_Sarbar, this.ID_tbl_S1, this.ID_tbl_Khat_Tld, this.Dt_Send_Tld, this.Dc_Send_Tld, this.Tedad_Send_Tld, this.Dt_C_Send_Tld, this.Tm_C_Send_Tld, this.ID_tbl_SalMaly, this.ID_tbl_Users, this.Trns_F_Old, this.Mbg_Old_Bah, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_Send_Tld.DataPropertyName = "ID_tbl_Send_Tld";
            this.ID_tbl_Send_Tld.HeaderText = "آیدی ارسال";
            this.ID_tbl_Send_Tld.Name = "ID_tbl_Send_Tld";
            this.ID_tbl_Send_Tld.Visible = false;
            this.Number_Send_Tld.DataPropertyName = "Number_Send_Tld";
            this.Number_Send_Tld.HeaderText = "شماره ارسال";
            this.Number_Send_Tld.Name = "Number_Send_Tld";
            this.ID_tbl_Formol_Tld.DataPropertyName = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.HeaderText = "آیدی فرمول";
            this.ID_tbl_Formol_Tld.Name = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.Visible = false;
            this.ID_tbl_Sarbar_Tld.DataPropertyName = "ID_tbl_Sarbar_Tld";
            this.ID_tbl_Sarbar_Tld.HeaderText = "آیدی سربار";
            this.ID_tbl_Sarbar_Tld.Name = "ID_tbl_Sarbar_Tld";
            this.ID_tbl_Sarbar_Tld.Visible = false;
            this.Mablag_Sarbar.DataPropertyName = "Mablag_Sarbar";
            this.Mablag_Sarbar.HeaderText = "نرخ سربار";
            this.Mablag_Sarbar.Name = "Mablag_Sarbar";
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_Khat_Tld.DataPropertyName = "ID_tbl_Khat_Tld";
            this.ID_tbl_Khat_Tld.HeaderText = "آیدی خط تولید";
            this.ID_tbl_Khat_Tld.Name = "ID_tbl_Khat_Tld";
            this.ID_tbl_Khat_Tld.Visible = false;
            this.Dt_Send_Tld.DataPropertyName = "Dt_Send_Tld";
            this.Dt_Send_Tld.HeaderText = "تاریخ";
            this.Dt_Send_Tld.Name = "Dt_Send_Tld";
            this.Dc_Send_Tld.DataPropertyName = "Dc_Send_Tld";
            this.Dc_Send_Tld.HeaderText = "شرح";
            this.Dc_Send_Tld.Name = "Dc_Send_Tld";
            this.Tedad_Send_Tld.DataPropertyName = "Tedad_Send_Tld";
            this.Tedad_Send_Tld.HeaderText = "تعداد";
            this.Tedad_Send_Tld.Name = "Tedad_Send_Tld";
            this.Dt_C_Send_Tld.DataPropertyName = "Dt_C_Send_Tld";
            this.Dt_C_Send_Tld.HeaderText = "تاریخ ایجاد";
            this.Dt_C_Send_Tld.Name = "Dt_C_Send_Tld";
            this.Tm_C_Send_Tld.DataPropertyName = "Tm_C_Send_Tld";
            this.Tm_C_Send_Tld.HeaderText = "ساعت ایجاد";
            this.Tm_C_Send_Tld.Name = "Tm_C_Send_Tld";
            this.ID_tbl_SalMaly.DataPropertyName = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.HeaderText = "آیدی سال مالی";
            this.ID_tbl_SalMaly.Name = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.Visible = false;
            this.ID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.ID_tbl_Users.HeaderText = "آیدی کاربر";
            this.ID_tbl_Users.Name = "ID_tbl_Users";
            this.ID_tbl_Users.Visible = false;
            this.Trns_F_Old.DataPropertyName = "Trns_F_Old";
            this.Trns_F_Old.HeaderText = "انتقال از سال قبل";
            this.Trns_F_Old.Name = "Trns_F_Old";
            this.Trns_F_Old.Visible = false;
            this.Mbg_Old_Bah.DataPropertyName = "Mbg_Old_Bah";
            this.Mbg_Old_Bah.HeaderText = "بهای سال قبل";
            this.Mbg_Old_Bah.Name = "Mbg_Old_Bah";
            this.Mbg_Old_Bah.Visible = false;
            this.Dt_Up.DataPropertyName = "Dt_Up";
            this.Dt_Up.HeaderText = "تاریخ ویرایش";
            this.Dt_Up.Name = "Dt_Up";
            this.Dt_Up.Visible = false;
            this.Tm_Up.DataPropertyName = "Tm_Up";
            this.Tm_Up.HeaderText = "ساعت ویرایش";
            this.Tm_Up.Name = "Tm_Up";
            this.Tm_Up.Visible = false;
            this.ID_tbl_Users_Up.DataPropertyName = "ID_tbl_Users_Up";
            this.ID_tbl_Users_Up.HeaderText = "آیدی کاربر ویرایش";
            this.ID_tbl_Users_Up.Name = "ID_tbl_Users_Up";
            this.ID_tbl_Users_Up.Visible = false;
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // frmListSend_Tld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmListSend_Tld";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست ارسال به تولید";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmListSend_Tld_FormClosed);
            this.Load += new System.EventHandler(this.frmListSend_Tld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListSend_Tld_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sarbar_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablag_Sarbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khat_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_C_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_C_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Trns_F_Old;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Old_Bah;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
