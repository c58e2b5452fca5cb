namespace EvlaLix.Hogog
{
    partial class frmSanavat_Salyane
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
            this.clmID_tbl_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmN_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmName_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt_Sdr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmType_Zakh_Mablag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZakh_Mablag1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZakh_Mablag2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_Sdr_Hkm,
            this.clmN_Sdr_Hkm,
            this.clmID_tbl_TarafHesab,
            this.clmName_TarafHesab,
            this.clmDt_Sdr,
            this.clmType_Zakh_Mablag,
            this.clmZakh_Mablag1,
            this.clmZakh_Mablag2});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            // 
            // clmID_tbl_Sdr_Hkm
            // 
            this.clmID_tbl_Sdr_Hkm.DataPropertyName = "ID_tbl_Sdr_Hkm";
            this.clmID_tbl_Sdr_Hkm.HeaderText = "آیدی صدور حکم";
            this.clmID_tbl_Sdr_Hkm.Visible = false;
            this.clmID_tbl_Sdr_Hkm.Name = "ID_tbl_Sdr_Hkm";
            // 
            // clmN_Sdr_Hkm
            // 
            this.clmN_Sdr_Hkm.DataPropertyName = "N_Sdr_Hkm";
            this.clmN_Sdr_Hkm.HeaderText = "شماره حکم";
            this.clmN_Sdr_Hkm.Name = "N_Sdr_Hkm";
            // 
            // clmID_tbl_TarafHesab
            // 
            this.clmID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.clmID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.clmID_tbl_TarafHesab.Visible = false;
            this.clmID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            // 
            // clmName_TarafHesab
            // 
            this.clmName_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.clmName_TarafHesab.HeaderText = "نام پرسنل";
            this.clmName_TarafHesab.Name = "Name_TarafHesab";
            // 
            // clmDt_Sdr
            // 
            this.clmDt_Sdr.DataPropertyName = "Dt_Sdr";
            this.clmDt_Sdr.HeaderText = "تاریخ صدور";
            this.clmDt_Sdr.Name = "Dt_Sdr";
            // 
            // clmType_Zakh_Mablag
            // 
            this.clmType_Zakh_Mablag.DataPropertyName = "Type_Zakh_Mablag";
            this.clmType_Zakh_Mablag.HeaderText = "نوع ذخیره سنوات";
            this.clmType_Zakh_Mablag.Name = "Type_Zakh_Mablag";
            // 
            // clmZakh_Mablag1
            // 
            this.clmZakh_Mablag1.DataPropertyName = "Zakh_Mablag1";
            this.clmZakh_Mablag1.HeaderText = "مبلغ ذخیره سنوات 1";
            this.clmZakh_Mablag1.Name = "Zakh_Mablag1";
            // 
            // clmZakh_Mablag2
            // 
            this.clmZakh_Mablag2.DataPropertyName = "Zakh_Mablag2";
            this.clmZakh_Mablag2.HeaderText = "مبلغ ذخیره سنوات 2";
            this.clmZakh_Mablag2.Name = "Zakh_Mablag2";
            // 
            // frmSanavat_Salyane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSanavat_Salyane";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ذخیره سنوات سالیانه پرسنل";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSanavat_Salyane_FormClosed);
            this.Load += new System.EventHandler(this.frmSanavat_Salyane_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSanavat_Salyane_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmN_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmName_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt_Sdr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmType_Zakh_Mablag;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZakh_Mablag1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZakh_Mablag2;
    }
}
