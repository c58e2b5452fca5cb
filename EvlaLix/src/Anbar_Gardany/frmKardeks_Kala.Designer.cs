namespace EvlaLix.Anbar_Gardany
{
    partial class frmKardeks_Kala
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbltxtName_Kala = new System.Windows.Forms.Label();
            this.txtName_Kala = new System.Windows.Forms.TextBox();
            this.lblcmbAnbar = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.btnSelect_Kala = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Type_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Ba_Haz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Sadere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Sadere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Megdar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtName_Kala
            // 
            this.lbltxtName_Kala.AutoSize = true;
            this.lbltxtName_Kala.Location = new System.Drawing.Point(710, 15);
            this.lbltxtName_Kala.Name = "lbltxtName_Kala";
            this.lbltxtName_Kala.Text = "کالا";
            // 
            // txtName_Kala
            // 
            this.txtName_Kala.Location = new System.Drawing.Point(530, 12);
            this.txtName_Kala.Size = new System.Drawing.Size(170, 22);
            this.txtName_Kala.Name = "txtName_Kala";
            this.txtName_Kala.TabIndex = 0;
            // 
            // lblcmbAnbar
            // 
            this.lblcmbAnbar.AutoSize = true;
            this.lblcmbAnbar.Location = new System.Drawing.Point(710, 45);
            this.lblcmbAnbar.Name = "lblcmbAnbar";
            this.lblcmbAnbar.Text = "انبار";
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.Location = new System.Drawing.Point(530, 42);
            this.cmbAnbar.Size = new System.Drawing.Size(170, 22);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.TabIndex = 1;
            this.cmbAnbar.SelectionChangeCommitted += new System.EventHandler(this.cmbAnbar_SelectionChangeCommitted);
            // 
            // btnSelect_Kala
            // 
            this.btnSelect_Kala.Location = new System.Drawing.Point(748, 76);
            this.btnSelect_Kala.Name = "btnSelect_Kala";
            this.btnSelect_Kala.Size = new System.Drawing.Size(95, 28);
            this.btnSelect_Kala.TabIndex = 2;
            this.btnSelect_Kala.Text = "انتخاب کالا";
            this.btnSelect_Kala.UseVisualStyleBackColor = true;
            this.btnSelect_Kala.Click += new System.EventHandler(this.btnSelect_Kala_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(648, 76);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(95, 28);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "نمایش";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(548, 76);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.AutoGenerateColumns = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type_tbl_F,
            this.ID_tbl_F,
            this.Name_Anbar,
            this.Tedad,
            this.Fi_Ba_Haz,
            this.Tedad_Sadere,
            this.Mablagh_Sadere,
            this.Mnd_Megdar,
            this.Mnd_Mablagh,
            this.ID_tbl_F_Aglm});
            this.dg.Location = new System.Drawing.Point(12, 112);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(836, 400);
            this.dg.TabIndex = 5;
            // 
            // Type_tbl_F
            // 
            this.Type_tbl_F.DataPropertyName = "Type_tbl_F";
            this.Type_tbl_F.HeaderText = "نوع سند";
            this.Type_tbl_F.Name = "Type_tbl_F";
            this.Type_tbl_F.ReadOnly = true;
            this.Type_tbl_F.Width = 130;
            // 
            // ID_tbl_F
            // 
            this.ID_tbl_F.DataPropertyName = "ID_tbl_F";
            this.ID_tbl_F.HeaderText = "شماره سند";
            this.ID_tbl_F.Name = "ID_tbl_F";
            this.ID_tbl_F.ReadOnly = true;
            this.ID_tbl_F.Width = 90;
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.ReadOnly = true;
            this.Name_Anbar.Width = 120;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "مقدار وارده";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.Width = 90;
            // 
            // Fi_Ba_Haz
            // 
            this.Fi_Ba_Haz.DataPropertyName = "Fi_Ba_Haz";
            this.Fi_Ba_Haz.HeaderText = "فی وارده";
            this.Fi_Ba_Haz.Name = "Fi_Ba_Haz";
            this.Fi_Ba_Haz.ReadOnly = true;
            this.Fi_Ba_Haz.Width = 100;
            // 
            // Tedad_Sadere
            // 
            this.Tedad_Sadere.DataPropertyName = "Tedad_Sadere";
            this.Tedad_Sadere.HeaderText = "مقدار صادره";
            this.Tedad_Sadere.Name = "Tedad_Sadere";
            this.Tedad_Sadere.ReadOnly = true;
            this.Tedad_Sadere.Width = 90;
            // 
            // Mablagh_Sadere
            // 
            this.Mablagh_Sadere.DataPropertyName = "Mablagh_Sadere";
            this.Mablagh_Sadere.HeaderText = "مبلغ صادره";
            this.Mablagh_Sadere.Name = "Mablagh_Sadere";
            this.Mablagh_Sadere.ReadOnly = true;
            this.Mablagh_Sadere.Width = 100;
            // 
            // Mnd_Megdar
            // 
            this.Mnd_Megdar.DataPropertyName = "Mnd_Megdar";
            this.Mnd_Megdar.HeaderText = "مانده مقدار";
            this.Mnd_Megdar.Name = "Mnd_Megdar";
            this.Mnd_Megdar.ReadOnly = true;
            this.Mnd_Megdar.Width = 90;
            // 
            // Mnd_Mablagh
            // 
            this.Mnd_Mablagh.DataPropertyName = "Mnd_Mablagh";
            this.Mnd_Mablagh.HeaderText = "مانده مبلغ";
            this.Mnd_Mablagh.Name = "Mnd_Mablagh";
            this.Mnd_Mablagh.ReadOnly = true;
            this.Mnd_Mablagh.Width = 100;
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "ID";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.ReadOnly = true;
            this.ID_tbl_F_Aglm.Visible = false;
            // 
            // frmKardeks_Kala
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 524);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSelect_Kala);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.lblcmbAnbar);
            this.Controls.Add(this.txtName_Kala);
            this.Controls.Add(this.lbltxtName_Kala);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmKardeks_Kala";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "کاردکس کالا";
            this.Load += new System.EventHandler(this.frmKardeks_Kala_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKardeks_Kala_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtName_Kala;
        private System.Windows.Forms.TextBox txtName_Kala;
        private System.Windows.Forms.Label lblcmbAnbar;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.Button btnSelect_Kala;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_tbl_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_Ba_Haz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Sadere;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Sadere;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Megdar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Mablagh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
    }
}
