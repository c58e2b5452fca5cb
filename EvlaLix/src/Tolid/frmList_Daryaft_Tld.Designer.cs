namespace EvlaLix.Tolid
{
    partial class frmList_Daryaft_Tld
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
            this.ID_tbl_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Send_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_C_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_C_Daryaft_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_Daryaft_Tld, this.Number_Daryaft_Tld, this.ID_tbl_Send_Tld, this.Tedad_Daryaft_Tld, this.Dt_Daryaft_Tld, this.Dc_Daryaft_Tld, this.ID_tbl_Anbar, this.ID_tbl_S1, this.Dt_C_Daryaft_Tld, this.Tm_C_Daryaft_Tld, this.ID_tbl_SalMaly, this.ID_tbl_Users, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_Daryaft_Tld.DataPropertyName = "ID_tbl_Daryaft_Tld";
            this.ID_tbl_Daryaft_Tld.HeaderText = "آیدی دریافت";
            this.ID_tbl_Daryaft_Tld.Name = "ID_tbl_Daryaft_Tld";
            this.ID_tbl_Daryaft_Tld.Visible = false;
            this.Number_Daryaft_Tld.DataPropertyName = "Number_Daryaft_Tld";
            this.Number_Daryaft_Tld.HeaderText = "شماره دریافت";
            this.Number_Daryaft_Tld.Name = "Number_Daryaft_Tld";
            this.ID_tbl_Send_Tld.DataPropertyName = "ID_tbl_Send_Tld";
            this.ID_tbl_Send_Tld.HeaderText = "آیدی ارسال";
            this.ID_tbl_Send_Tld.Name = "ID_tbl_Send_Tld";
            this.ID_tbl_Send_Tld.Visible = false;
            this.Tedad_Daryaft_Tld.DataPropertyName = "Tedad_Daryaft_Tld";
            this.Tedad_Daryaft_Tld.HeaderText = "تعداد";
            this.Tedad_Daryaft_Tld.Name = "Tedad_Daryaft_Tld";
            this.Dt_Daryaft_Tld.DataPropertyName = "Dt_Daryaft_Tld";
            this.Dt_Daryaft_Tld.HeaderText = "تاریخ";
            this.Dt_Daryaft_Tld.Name = "Dt_Daryaft_Tld";
            this.Dc_Daryaft_Tld.DataPropertyName = "Dc_Daryaft_Tld";
            this.Dc_Daryaft_Tld.HeaderText = "شرح";
            this.Dc_Daryaft_Tld.Name = "Dc_Daryaft_Tld";
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "آیدی انبار";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Visible = false;
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.Dt_C_Daryaft_Tld.DataPropertyName = "Dt_C_Daryaft_Tld";
            this.Dt_C_Daryaft_Tld.HeaderText = "تاریخ ایجاد";
            this.Dt_C_Daryaft_Tld.Name = "Dt_C_Daryaft_Tld";
            this.Tm_C_Daryaft_Tld.DataPropertyName = "Tm_C_Daryaft_Tld";
            this.Tm_C_Daryaft_Tld.HeaderText = "ساعت ایجاد";
            this.Tm_C_Daryaft_Tld.Name = "Tm_C_Daryaft_Tld";
            this.ID_tbl_SalMaly.DataPropertyName = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.HeaderText = "آیدی سال مالی";
            this.ID_tbl_SalMaly.Name = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.Visible = false;
            this.ID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.ID_tbl_Users.HeaderText = "آیدی کاربر";
            this.ID_tbl_Users.Name = "ID_tbl_Users";
            this.ID_tbl_Users.Visible = false;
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
            // frmList_Daryaft_Tld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Daryaft_Tld";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست دریافت از تولید";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Daryaft_Tld_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Daryaft_Tld_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Daryaft_Tld_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Send_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_C_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_C_Daryaft_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
