namespace EvlaLix.Hogog
{
    partial class frmZarib_Jarime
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
            this.clmID_tbl_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNam_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Kar_Tatil_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Kar_Tatil_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Tld_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ksr_Kr_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Morkhs_Bed_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ghibt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ghibt_Mohas_Bim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Mamor_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Mamor_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.clmID_tbl_Hkm,
            this.clmNam_Hkm,
            this.clmZar_Ezaf_Sat,
            this.clmZar_Ezaf_Kar_Tatil_Sat,
            this.clmZar_Kar_Tatil_Sat,
            this.clmZar_Ezaf_Tld_Sat,
            this.clmZar_Ksr_Kr_Sat,
            this.clmZar_Morkhs_Bed_Hog,
            this.clmZar_Ghibt,
            this.clmZar_Ghibt_Mohas_Bim,
            this.clmZar_Mamor_Roz,
            this.clmZar_Mamor_Sat});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            // 
            // clmID_tbl_Hkm
            // 
            this.clmID_tbl_Hkm.DataPropertyName = "ID_tbl_Hkm";
            this.clmID_tbl_Hkm.HeaderText = "آیدی حکم";
            this.clmID_tbl_Hkm.Visible = false;
            this.clmID_tbl_Hkm.Name = "ID_tbl_Hkm";
            // 
            // clmNam_Hkm
            // 
            this.clmNam_Hkm.DataPropertyName = "Nam_Hkm";
            this.clmNam_Hkm.HeaderText = "نوع حکم";
            this.clmNam_Hkm.Name = "Nam_Hkm";
            // 
            // clmZar_Ezaf_Sat
            // 
            this.clmZar_Ezaf_Sat.DataPropertyName = "Zar_Ezaf_Sat";
            this.clmZar_Ezaf_Sat.HeaderText = "ضریب اضافه کار ساعتی";
            this.clmZar_Ezaf_Sat.Name = "Zar_Ezaf_Sat";
            // 
            // clmZar_Ezaf_Kar_Tatil_Sat
            // 
            this.clmZar_Ezaf_Kar_Tatil_Sat.DataPropertyName = "Zar_Ezaf_Kar_Tatil_Sat";
            this.clmZar_Ezaf_Kar_Tatil_Sat.HeaderText = "ضریب اضافه کار تعطیل ساعتی";
            this.clmZar_Ezaf_Kar_Tatil_Sat.Name = "Zar_Ezaf_Kar_Tatil_Sat";
            // 
            // clmZar_Kar_Tatil_Sat
            // 
            this.clmZar_Kar_Tatil_Sat.DataPropertyName = "Zar_Kar_Tatil_Sat";
            this.clmZar_Kar_Tatil_Sat.HeaderText = "ضریب تعطیل کاری ساعتی";
            this.clmZar_Kar_Tatil_Sat.Name = "Zar_Kar_Tatil_Sat";
            // 
            // clmZar_Ezaf_Tld_Sat
            // 
            this.clmZar_Ezaf_Tld_Sat.DataPropertyName = "Zar_Ezaf_Tld_Sat";
            this.clmZar_Ezaf_Tld_Sat.HeaderText = "ضریب اضافه تولید ساعتی";
            this.clmZar_Ezaf_Tld_Sat.Name = "Zar_Ezaf_Tld_Sat";
            // 
            // clmZar_Ksr_Kr_Sat
            // 
            this.clmZar_Ksr_Kr_Sat.DataPropertyName = "Zar_Ksr_Kr_Sat";
            this.clmZar_Ksr_Kr_Sat.HeaderText = "ضریب کسر کار ساعتی";
            this.clmZar_Ksr_Kr_Sat.Name = "Zar_Ksr_Kr_Sat";
            // 
            // clmZar_Morkhs_Bed_Hog
            // 
            this.clmZar_Morkhs_Bed_Hog.DataPropertyName = "Zar_Morkhs_Bed_Hog";
            this.clmZar_Morkhs_Bed_Hog.HeaderText = "ضریب مرخصی بدون حقوق";
            this.clmZar_Morkhs_Bed_Hog.Name = "Zar_Morkhs_Bed_Hog";
            // 
            // clmZar_Ghibt
            // 
            this.clmZar_Ghibt.DataPropertyName = "Zar_Ghibt";
            this.clmZar_Ghibt.HeaderText = "ضریب غیبت";
            this.clmZar_Ghibt.Name = "Zar_Ghibt";
            // 
            // clmZar_Ghibt_Mohas_Bim
            // 
            this.clmZar_Ghibt_Mohas_Bim.DataPropertyName = "Zar_Ghibt_Mohas_Bim";
            this.clmZar_Ghibt_Mohas_Bim.HeaderText = "ضریب غیبت در محاسبه بیمه";
            this.clmZar_Ghibt_Mohas_Bim.Name = "Zar_Ghibt_Mohas_Bim";
            // 
            // clmZar_Mamor_Roz
            // 
            this.clmZar_Mamor_Roz.DataPropertyName = "Zar_Mamor_Roz";
            this.clmZar_Mamor_Roz.HeaderText = "ضریب ماموریت روزانه";
            this.clmZar_Mamor_Roz.Name = "Zar_Mamor_Roz";
            // 
            // clmZar_Mamor_Sat
            // 
            this.clmZar_Mamor_Sat.DataPropertyName = "Zar_Mamor_Sat";
            this.clmZar_Mamor_Sat.HeaderText = "ضریب ماموریت ساعتی";
            this.clmZar_Mamor_Sat.Name = "Zar_Mamor_Sat";
            // 
            // frmZarib_Jarime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmZarib_Jarime";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ضریب جریمه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmZarib_Jarime_FormClosed);
            this.Load += new System.EventHandler(this.frmZarib_Jarime_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmZarib_Jarime_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNam_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Kar_Tatil_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Kar_Tatil_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Tld_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ksr_Kr_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Morkhs_Bed_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ghibt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ghibt_Mohas_Bim;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Mamor_Roz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Mamor_Sat;
    }
}
