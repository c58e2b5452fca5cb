namespace EvlaLix.Hogog
{
    partial class frmList_Zakhire_BazKharid_Morakhasi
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
            this.clmType_Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNumber_Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTm_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.clmType_Row,
            this.clmID_Row,
            this.clmNumber_Row,
            this.clmMh,
            this.clmDt_C,
            this.clmTm_C});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // clmType_Row
            // 
            this.clmType_Row.DataPropertyName = "Type_Row";
            this.clmType_Row.HeaderText = "نوع";
            this.clmType_Row.Name = "Type_Row";
            // 
            // clmID_Row
            // 
            this.clmID_Row.DataPropertyName = "ID_Row";
            this.clmID_Row.HeaderText = "آیدی";
            this.clmID_Row.Visible = false;
            this.clmID_Row.Name = "ID_Row";
            // 
            // clmNumber_Row
            // 
            this.clmNumber_Row.DataPropertyName = "Number_Row";
            this.clmNumber_Row.HeaderText = "شماره";
            this.clmNumber_Row.Name = "Number_Row";
            // 
            // clmMh
            // 
            this.clmMh.DataPropertyName = "Mh";
            this.clmMh.HeaderText = "ماه";
            this.clmMh.Name = "Mh";
            // 
            // clmDt_C
            // 
            this.clmDt_C.DataPropertyName = "Dt_C";
            this.clmDt_C.HeaderText = "تاریخ ثبت";
            this.clmDt_C.Name = "Dt_C";
            // 
            // clmTm_C
            // 
            this.clmTm_C.DataPropertyName = "Tm_C";
            this.clmTm_C.HeaderText = "ساعت ثبت";
            this.clmTm_C.Name = "Tm_C";
            // 
            // frmList_Zakhire_BazKharid_Morakhasi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Zakhire_BazKharid_Morakhasi";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست ذخیره / بازخرید مرخصی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Zakhire_BazKharid_Morakhasi_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Zakhire_BazKharid_Morakhasi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Zakhire_BazKharid_Morakhasi_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmType_Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNumber_Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt_C;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTm_C;
    }
}
