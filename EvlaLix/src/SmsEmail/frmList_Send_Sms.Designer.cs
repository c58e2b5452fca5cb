namespace EvlaLix.SmsEmail
{
    partial class frmList_Send_Sms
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
            this.clmID_tbl_SendSms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMatn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTm = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_SendSms,
            this.clmID_tbl_Users,
            this.clmID_tbl_WebService,
            this.clmMatn,
            this.clmDt,
            this.clmTm});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // clmID_tbl_SendSms
            // 
            this.clmID_tbl_SendSms.DataPropertyName = "ID_tbl_SendSms";
            this.clmID_tbl_SendSms.HeaderText = "آیدی پیامک";
            this.clmID_tbl_SendSms.Visible = false;
            this.clmID_tbl_SendSms.Name = "ID_tbl_SendSms";
            // 
            // clmID_tbl_Users
            // 
            this.clmID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.clmID_tbl_Users.HeaderText = "کد جدول کاربر";
            this.clmID_tbl_Users.Visible = false;
            this.clmID_tbl_Users.Name = "ID_tbl_Users";
            // 
            // clmID_tbl_WebService
            // 
            this.clmID_tbl_WebService.DataPropertyName = "ID_tbl_WebService";
            this.clmID_tbl_WebService.HeaderText = "آیدی وب سرویس";
            this.clmID_tbl_WebService.Visible = false;
            this.clmID_tbl_WebService.Name = "ID_tbl_WebService";
            // 
            // clmMatn
            // 
            this.clmMatn.DataPropertyName = "Matn";
            this.clmMatn.HeaderText = "متن پیامک";
            this.clmMatn.Name = "Matn";
            // 
            // clmDt
            // 
            this.clmDt.DataPropertyName = "Dt";
            this.clmDt.HeaderText = "تاریخ";
            this.clmDt.Name = "Dt";
            // 
            // clmTm
            // 
            this.clmTm.DataPropertyName = "Tm";
            this.clmTm.HeaderText = "ساعت";
            this.clmTm.Name = "Tm";
            // 
            // frmList_Send_Sms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Send_Sms";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست پیامک های ارسال شده";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Send_Sms_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Send_Sms_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Send_Sms_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_SendSms;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMatn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTm;
    }
}
