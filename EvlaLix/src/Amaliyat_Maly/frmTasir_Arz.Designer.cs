namespace EvlaLix.Amaliyat_Maly
{
    partial class frmTasir_Arz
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
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ID_tbl_TArz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Arz1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Arz2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tmbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 0;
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_TArz, this.ID_tbl_Arz1, this.ID_tbl_Arz2, this.Tmbg, this.Dt, this.DC, this.ID_tbl_Users, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_TArz.DataPropertyName = "ID_tbl_TArz";
            this.ID_tbl_TArz.HeaderText = "شماره";
            this.ID_tbl_TArz.Name = "ID_tbl_TArz";
            this.ID_tbl_Arz1.DataPropertyName = "ID_tbl_Arz1";
            this.ID_tbl_Arz1.HeaderText = "آیدی ارز اول";
            this.ID_tbl_Arz1.Name = "ID_tbl_Arz1";
            this.ID_tbl_Arz1.Visible = false;
            this.ID_tbl_Arz2.DataPropertyName = "ID_tbl_Arz2";
            this.ID_tbl_Arz2.HeaderText = "آیدی ارز دوم";
            this.ID_tbl_Arz2.Name = "ID_tbl_Arz2";
            this.ID_tbl_Arz2.Visible = false;
            this.Tmbg.DataPropertyName = "Tmbg";
            this.Tmbg.HeaderText = "مبلغ تسعیر";
            this.Tmbg.Name = "Tmbg";
            this.Dt.DataPropertyName = "Dt";
            this.Dt.HeaderText = "تاریخ";
            this.Dt.Name = "Dt";
            this.DC.DataPropertyName = "DC";
            this.DC.HeaderText = "شرح";
            this.DC.Name = "DC";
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
            // 
            // frmTasir_Arz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmTasir_Arz";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صدور سند تسعیر ارز";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTasir_Arz_FormClosed);
            this.Load += new System.EventHandler(this.frmTasir_Arz_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTasir_Arz_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TArz;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Arz1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Arz2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tmbg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
