namespace EvlaLix.Anbar_Gardany
{
    partial class frmBahaye_Tamam_Shode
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
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Avl_Td_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Avl_Fi_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Avl_Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vorod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vorod_Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Forosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bahaye_Tamam_Shode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mojodi_Payan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Mojodi_Payan = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_Kala, this.Code_Kala, this.Name_Kala, this.Avl_Td_Kala, this.Avl_Fi_Kala, this.Avl_Mablagh, this.Vorod, this.Vorod_Mablagh, this.Forosh, this.Bahaye_Tamam_Shode, this.Mojodi_Payan, this.Mablagh_Mojodi_Payan });
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Avl_Td_Kala.DataPropertyName = "Avl_Td_Kala";
            this.Avl_Td_Kala.HeaderText = "تعدادی اول دوره";
            this.Avl_Td_Kala.Name = "Avl_Td_Kala";
            this.Avl_Fi_Kala.DataPropertyName = "Avl_Fi_Kala";
            this.Avl_Fi_Kala.HeaderText = "فی اول دوره";
            this.Avl_Fi_Kala.Name = "Avl_Fi_Kala";
            this.Avl_Mablagh.DataPropertyName = "Avl_Mablagh";
            this.Avl_Mablagh.HeaderText = "مبلغی اول دوره";
            this.Avl_Mablagh.Name = "Avl_Mablagh";
            this.Vorod.DataPropertyName = "Vorod";
            this.Vorod.HeaderText = "تعدادی وارده";
            this.Vorod.Name = "Vorod";
            this.Vorod_Mablagh.DataPropertyName = "Vorod_Mablagh";
            this.Vorod_Mablagh.HeaderText = "مبلغی وارده";
            this.Vorod_Mablagh.Name = "Vorod_Mablagh";
            this.Forosh.DataPropertyName = "Forosh";
            this.Forosh.HeaderText = "تعدادی فروش رفته";
            this.Forosh.Name = "Forosh";
            this.Bahaye_Tamam_Shode.DataPropertyName = "Bahaye_Tamam_Shode";
            this.Bahaye_Tamam_Shode.HeaderText = "بهای تمام شده کالای فروش رفته";
            this.Bahaye_Tamam_Shode.Name = "Bahaye_Tamam_Shode";
            this.Mojodi_Payan.DataPropertyName = "Mojodi_Payan";
            this.Mojodi_Payan.HeaderText = "موجودی پایان دوره";
            this.Mojodi_Payan.Name = "Mojodi_Payan";
            this.Mablagh_Mojodi_Payan.DataPropertyName = "Mablagh_Mojodi_Payan";
            this.Mablagh_Mojodi_Payan.HeaderText = "مبلغ موجودی پایان دوره";
            this.Mablagh_Mojodi_Payan.Name = "Mablagh_Mojodi_Payan";
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            // 
            // frmBahaye_Tamam_Shode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmBahaye_Tamam_Shode";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جدول بهای تمام شده کالای فروش رفته و موجودی پایان دوره";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBahaye_Tamam_Shode_FormClosed);
            this.Load += new System.EventHandler(this.frmBahaye_Tamam_Shode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBahaye_Tamam_Shode_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Avl_Td_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Avl_Fi_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Avl_Mablagh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vorod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vorod_Mablagh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Forosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bahaye_Tamam_Shode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mojodi_Payan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Mojodi_Payan;
    }
}
