namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmBargasht_AZ_Kharid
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
            this.lbltxtN_BB = new System.Windows.Forms.Label();
            this.txtN_BB = new System.Windows.Forms.TextBox();
            this.lbltxtDte_BB = new System.Windows.Forms.Label();
            this.txtDte_BB = new System.Windows.Forms.TextBox();
            this.lbltxtName_TarafHesab = new System.Windows.Forms.Label();
            this.txtName_TarafHesab = new System.Windows.Forms.TextBox();
            this.lblcmbAnbar = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.lbltxtDsc_BB = new System.Windows.Forms.Label();
            this.txtDsc_BB = new System.Windows.Forms.TextBox();
            this.lbltxtJ_F_BB = new System.Windows.Forms.Label();
            this.txtJ_F_BB = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnTarafHesab = new System.Windows.Forms.Button();
            this.btnAdd_Kala = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtN_BB
            // 
            this.lbltxtN_BB.AutoSize = true;
            this.lbltxtN_BB.Location = new System.Drawing.Point(610, 15);
            this.lbltxtN_BB.Name = "lbltxtN_BB";
            this.lbltxtN_BB.Text = "شماره فاکتور";
            // 
            // txtN_BB
            // 
            this.txtN_BB.Location = new System.Drawing.Point(430, 12);
            this.txtN_BB.Size = new System.Drawing.Size(170, 22);
            this.txtN_BB.Name = "txtN_BB";
            this.txtN_BB.TabIndex = 0;
            // 
            // lbltxtDte_BB
            // 
            this.lbltxtDte_BB.AutoSize = true;
            this.lbltxtDte_BB.Location = new System.Drawing.Point(610, 45);
            this.lbltxtDte_BB.Name = "lbltxtDte_BB";
            this.lbltxtDte_BB.Text = "تاریخ";
            // 
            // txtDte_BB
            // 
            this.txtDte_BB.Location = new System.Drawing.Point(430, 42);
            this.txtDte_BB.Size = new System.Drawing.Size(170, 22);
            this.txtDte_BB.Name = "txtDte_BB";
            this.txtDte_BB.TabIndex = 1;
            // 
            // lbltxtName_TarafHesab
            // 
            this.lbltxtName_TarafHesab.AutoSize = true;
            this.lbltxtName_TarafHesab.Location = new System.Drawing.Point(610, 75);
            this.lbltxtName_TarafHesab.Name = "lbltxtName_TarafHesab";
            this.lbltxtName_TarafHesab.Text = "تامین کننده";
            // 
            // txtName_TarafHesab
            // 
            this.txtName_TarafHesab.Location = new System.Drawing.Point(430, 72);
            this.txtName_TarafHesab.Size = new System.Drawing.Size(170, 22);
            this.txtName_TarafHesab.Name = "txtName_TarafHesab";
            this.txtName_TarafHesab.TabIndex = 2;
            // 
            // lblcmbAnbar
            // 
            this.lblcmbAnbar.AutoSize = true;
            this.lblcmbAnbar.Location = new System.Drawing.Point(610, 105);
            this.lblcmbAnbar.Name = "lblcmbAnbar";
            this.lblcmbAnbar.Text = "انبار";
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.Location = new System.Drawing.Point(430, 102);
            this.cmbAnbar.Size = new System.Drawing.Size(170, 22);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.TabIndex = 3;
            // 
            // lbltxtDsc_BB
            // 
            this.lbltxtDsc_BB.AutoSize = true;
            this.lbltxtDsc_BB.Location = new System.Drawing.Point(610, 135);
            this.lbltxtDsc_BB.Name = "lbltxtDsc_BB";
            this.lbltxtDsc_BB.Text = "شرح";
            // 
            // txtDsc_BB
            // 
            this.txtDsc_BB.Location = new System.Drawing.Point(430, 132);
            this.txtDsc_BB.Size = new System.Drawing.Size(170, 22);
            this.txtDsc_BB.Name = "txtDsc_BB";
            this.txtDsc_BB.TabIndex = 4;
            // 
            // lbltxtJ_F_BB
            // 
            this.lbltxtJ_F_BB.AutoSize = true;
            this.lbltxtJ_F_BB.Location = new System.Drawing.Point(610, 165);
            this.lbltxtJ_F_BB.Name = "lbltxtJ_F_BB";
            this.lbltxtJ_F_BB.Text = "جمع فاکتور";
            // 
            // txtJ_F_BB
            // 
            this.txtJ_F_BB.Location = new System.Drawing.Point(430, 162);
            this.txtJ_F_BB.Size = new System.Drawing.Size(170, 22);
            this.txtJ_F_BB.Name = "txtJ_F_BB";
            this.txtJ_F_BB.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(648, 196);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(548, 196);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(95, 28);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "حذف فاکتور";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnTarafHesab
            // 
            this.btnTarafHesab.Location = new System.Drawing.Point(448, 196);
            this.btnTarafHesab.Name = "btnTarafHesab";
            this.btnTarafHesab.Size = new System.Drawing.Size(95, 28);
            this.btnTarafHesab.TabIndex = 8;
            this.btnTarafHesab.Text = "انتخاب تامین کننده";
            this.btnTarafHesab.UseVisualStyleBackColor = true;
            this.btnTarafHesab.Click += new System.EventHandler(this.btnTarafHesab_Click);
            // 
            // btnAdd_Kala
            // 
            this.btnAdd_Kala.Location = new System.Drawing.Point(348, 196);
            this.btnAdd_Kala.Name = "btnAdd_Kala";
            this.btnAdd_Kala.Size = new System.Drawing.Size(95, 28);
            this.btnAdd_Kala.TabIndex = 9;
            this.btnAdd_Kala.Text = "افزودن کالا";
            this.btnAdd_Kala.UseVisualStyleBackColor = true;
            this.btnAdd_Kala.Click += new System.EventHandler(this.btnAdd_Kala_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Location = new System.Drawing.Point(248, 196);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(95, 28);
            this.btnDel_Row.TabIndex = 10;
            this.btnDel_Row.Text = "حذف ردیف";
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(148, 196);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 11;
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
            this.Code_Kala,
            this.Name_Kala,
            this.Tedad,
            this.Fi,
            this.Mablagh,
            this.ID_tbl_Kala});
            this.dg.Location = new System.Drawing.Point(12, 232);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(736, 220);
            this.dg.TabIndex = 12;
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.Width = 110;
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Width = 260;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "مقدار";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.Width = 100;
            // 
            // Fi
            // 
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی";
            this.Fi.Name = "Fi";
            this.Fi.ReadOnly = true;
            this.Fi.Width = 110;
            // 
            // Mablagh
            // 
            this.Mablagh.DataPropertyName = "Mablagh";
            this.Mablagh.HeaderText = "مبلغ";
            this.Mablagh.Name = "Mablagh";
            this.Mablagh.ReadOnly = true;
            this.Mablagh.Width = 120;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "ID";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.Visible = false;
            // 
            // frmBargasht_AZ_Kharid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 464);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnTarafHesab);
            this.Controls.Add(this.btnAdd_Kala);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtJ_F_BB);
            this.Controls.Add(this.lbltxtJ_F_BB);
            this.Controls.Add(this.txtDsc_BB);
            this.Controls.Add(this.lbltxtDsc_BB);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.lblcmbAnbar);
            this.Controls.Add(this.txtName_TarafHesab);
            this.Controls.Add(this.lbltxtName_TarafHesab);
            this.Controls.Add(this.txtDte_BB);
            this.Controls.Add(this.lbltxtDte_BB);
            this.Controls.Add(this.txtN_BB);
            this.Controls.Add(this.lbltxtN_BB);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBargasht_AZ_Kharid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاکتور برگشت از خرید";
            this.Load += new System.EventHandler(this.frmBargasht_AZ_Kharid_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBargasht_AZ_Kharid_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtN_BB;
        private System.Windows.Forms.TextBox txtN_BB;
        private System.Windows.Forms.Label lbltxtDte_BB;
        private System.Windows.Forms.TextBox txtDte_BB;
        private System.Windows.Forms.Label lbltxtName_TarafHesab;
        private System.Windows.Forms.TextBox txtName_TarafHesab;
        private System.Windows.Forms.Label lblcmbAnbar;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.Label lbltxtDsc_BB;
        private System.Windows.Forms.TextBox txtDsc_BB;
        private System.Windows.Forms.Label lbltxtJ_F_BB;
        private System.Windows.Forms.TextBox txtJ_F_BB;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnTarafHesab;
        private System.Windows.Forms.Button btnAdd_Kala;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
    }
}
