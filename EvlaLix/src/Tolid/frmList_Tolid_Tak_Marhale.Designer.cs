namespace EvlaLix.Tolid
{
    partial class frmList_Tolid_Tak_Marhale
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
            this.ID_tbl_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablag_Sarbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Dastmozd_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoHaz1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rdoHaz2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_Khat_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala_Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad1_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkMohasebe_Tedad_Mavad = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_C_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_C_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_TK_Tld, this.Number_TK_Tld, this.ID_tbl_Formol_Tld, this.Mablag_Sarbar, this.Mblg_Dastmozd_Tld, this.rdoHaz1, this.rdoHaz2, this.ID_tbl_Khat_Tld, this.ID_tbl_Kala_Product, this.ID_tbl_Anbar_Product, this.ID_tblVahede_Kala_Product, this.V_Asl_TK_Tld, this.V_Fare_TK_Tld, this.Tedad_TK_Tld, this.Tedad1_TK_Tld, this.chkMohasebe_Tedad_Mavad, this.ID_tbl_S1, this.Dt_TK_Tld, this.Dc_TK_Tld, this.Dt_C_TK_Tld, this.Tm_C_TK_Tld, this.ID_tbl_SalMaly, this.ID_tbl_Users, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_TK_Tld.DataPropertyName = "ID_tbl_TK_Tld";
            this.ID_tbl_TK_Tld.HeaderText = "آیدی تولید";
            this.ID_tbl_TK_Tld.Name = "ID_tbl_TK_Tld";
            this.ID_tbl_TK_Tld.Visible = false;
            this.Number_TK_Tld.DataPropertyName = "Number_TK_Tld";
            this.Number_TK_Tld.HeaderText = "شماره تولید";
            this.Number_TK_Tld.Name = "Number_TK_Tld";
            this.ID_tbl_Formol_Tld.DataPropertyName = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.HeaderText = "آیدی فرمول";
            this.ID_tbl_Formol_Tld.Name = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.Visible = false;
            this.Mablag_Sarbar.DataPropertyName = "Mablag_Sarbar";
            this.Mablag_Sarbar.HeaderText = "مبلغ سربار";
            this.Mablag_Sarbar.Name = "Mablag_Sarbar";
            this.Mblg_Dastmozd_Tld.DataPropertyName = "Mblg_Dastmozd_Tld";
            this.Mblg_Dastmozd_Tld.HeaderText = "مبلغ دستمزد";
            this.Mblg_Dastmozd_Tld.Name = "Mblg_Dastmozd_Tld";
            this.rdoHaz1.DataPropertyName = "rdoHaz1";
            this.rdoHaz1.HeaderText = "دستمزد و سربار فرمول";
            this.rdoHaz1.Name = "rdoHaz1";
            this.rdoHaz2.DataPropertyName = "rdoHaz2";
            this.rdoHaz2.HeaderText = "هزینه های ثبت شده";
            this.rdoHaz2.Name = "rdoHaz2";
            this.ID_tbl_Khat_Tld.DataPropertyName = "ID_tbl_Khat_Tld";
            this.ID_tbl_Khat_Tld.HeaderText = "آیدی خط تولید";
            this.ID_tbl_Khat_Tld.Name = "ID_tbl_Khat_Tld";
            this.ID_tbl_Khat_Tld.Visible = false;
            this.ID_tbl_Kala_Product.DataPropertyName = "ID_tbl_Kala_Product";
            this.ID_tbl_Kala_Product.HeaderText = "آیدی محصول";
            this.ID_tbl_Kala_Product.Name = "ID_tbl_Kala_Product";
            this.ID_tbl_Kala_Product.Visible = false;
            this.ID_tbl_Anbar_Product.DataPropertyName = "ID_tbl_Anbar_Product";
            this.ID_tbl_Anbar_Product.HeaderText = "آیدی انبار محصول";
            this.ID_tbl_Anbar_Product.Name = "ID_tbl_Anbar_Product";
            this.ID_tbl_Anbar_Product.Visible = false;
            this.ID_tblVahede_Kala_Product.DataPropertyName = "ID_tblVahede_Kala_Product";
            this.ID_tblVahede_Kala_Product.HeaderText = "آیدی واحد محصول";
            this.ID_tblVahede_Kala_Product.Name = "ID_tblVahede_Kala_Product";
            this.ID_tblVahede_Kala_Product.Visible = false;
            this.V_Asl_TK_Tld.DataPropertyName = "V_Asl_TK_Tld";
            this.V_Asl_TK_Tld.HeaderText = "واحد اصلی";
            this.V_Asl_TK_Tld.Name = "V_Asl_TK_Tld";
            this.V_Fare_TK_Tld.DataPropertyName = "V_Fare_TK_Tld";
            this.V_Fare_TK_Tld.HeaderText = "واحد فرعی";
            this.V_Fare_TK_Tld.Name = "V_Fare_TK_Tld";
            this.Tedad_TK_Tld.DataPropertyName = "Tedad_TK_Tld";
            this.Tedad_TK_Tld.HeaderText = "تعداد";
            this.Tedad_TK_Tld.Name = "Tedad_TK_Tld";
            this.Tedad1_TK_Tld.DataPropertyName = "Tedad1_TK_Tld";
            this.Tedad1_TK_Tld.HeaderText = "تعداد کل";
            this.Tedad1_TK_Tld.Name = "Tedad1_TK_Tld";
            this.chkMohasebe_Tedad_Mavad.DataPropertyName = "chkMohasebe_Tedad_Mavad";
            this.chkMohasebe_Tedad_Mavad.HeaderText = "محاسبه مواد از تعداد محصول";
            this.chkMohasebe_Tedad_Mavad.Name = "chkMohasebe_Tedad_Mavad";
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.Dt_TK_Tld.DataPropertyName = "Dt_TK_Tld";
            this.Dt_TK_Tld.HeaderText = "تاریخ";
            this.Dt_TK_Tld.Name = "Dt_TK_Tld";
            this.Dc_TK_Tld.DataPropertyName = "Dc_TK_Tld";
            this.Dc_TK_Tld.HeaderText = "شرح";
            this.Dc_TK_Tld.Name = "Dc_TK_Tld";
            this.Dt_C_TK_Tld.DataPropertyName = "Dt_C_TK_Tld";
            this.Dt_C_TK_Tld.HeaderText = "تاریخ ایجاد";
            this.Dt_C_TK_Tld.Name = "Dt_C_TK_Tld";
            this.Tm_C_TK_Tld.DataPropertyName = "Tm_C_TK_Tld";
            this.Tm_C_TK_Tld.HeaderText = "ساعت ایجاد";
            this.Tm_C_TK_Tld.Name = "Tm_C_TK_Tld";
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
            // frmList_Tolid_Tak_Marhale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Tolid_Tak_Marhale";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست تولید تک مرحله ای";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Tolid_Tak_Marhale_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Tolid_Tak_Marhale_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Tolid_Tak_Marhale_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablag_Sarbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Dastmozd_Tld;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rdoHaz1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rdoHaz2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khat_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Product;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Product;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala_Product;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad1_TK_Tld;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkMohasebe_Tedad_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_C_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_C_TK_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
