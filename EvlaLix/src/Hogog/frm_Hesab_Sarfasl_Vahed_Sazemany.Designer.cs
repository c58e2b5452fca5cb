namespace EvlaLix.Hogog
{
    partial class frm_Hesab_Sarfasl_Vahed_Sazemany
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Title_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Key_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(788, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(688, 16);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 1;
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
            this.Title_Hesab,
            this.Cd_Moen,
            this.Nam_Moen,
            this.Cd_Tafsl,
            this.Nam_Tafsl,
            this.Name_tbl_Hesab,
            this.ID_tbl_Hesab,
            this.Key_Hesab});
            this.dg.Location = new System.Drawing.Point(12, 52);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(876, 520);
            this.dg.TabIndex = 2;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // Title_Hesab
            // 
            this.Title_Hesab.DataPropertyName = "Title_Hesab";
            this.Title_Hesab.HeaderText = "حساب";
            this.Title_Hesab.Name = "Title_Hesab";
            this.Title_Hesab.ReadOnly = true;
            this.Title_Hesab.Width = 220;
            // 
            // Cd_Moen
            // 
            this.Cd_Moen.DataPropertyName = "Cd_Moen";
            this.Cd_Moen.HeaderText = "کد معین";
            this.Cd_Moen.Name = "Cd_Moen";
            this.Cd_Moen.ReadOnly = true;
            this.Cd_Moen.Width = 100;
            // 
            // Nam_Moen
            // 
            this.Nam_Moen.DataPropertyName = "Nam_Moen";
            this.Nam_Moen.HeaderText = "نام معین";
            this.Nam_Moen.Name = "Nam_Moen";
            this.Nam_Moen.ReadOnly = true;
            this.Nam_Moen.Width = 190;
            // 
            // Cd_Tafsl
            // 
            this.Cd_Tafsl.DataPropertyName = "Cd_Tafsl";
            this.Cd_Tafsl.HeaderText = "کد تفصیل";
            this.Cd_Tafsl.Name = "Cd_Tafsl";
            this.Cd_Tafsl.ReadOnly = true;
            this.Cd_Tafsl.Width = 100;
            // 
            // Nam_Tafsl
            // 
            this.Nam_Tafsl.DataPropertyName = "Nam_Tafsl";
            this.Nam_Tafsl.HeaderText = "نام تفصیل";
            this.Nam_Tafsl.Name = "Nam_Tafsl";
            this.Nam_Tafsl.ReadOnly = true;
            this.Nam_Tafsl.Width = 190;
            // 
            // Name_tbl_Hesab
            // 
            this.Name_tbl_Hesab.DataPropertyName = "Name_tbl_Hesab";
            this.Name_tbl_Hesab.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab.Name = "Name_tbl_Hesab";
            this.Name_tbl_Hesab.ReadOnly = true;
            this.Name_tbl_Hesab.Visible = false;
            // 
            // ID_tbl_Hesab
            // 
            this.ID_tbl_Hesab.DataPropertyName = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab.Name = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.ReadOnly = true;
            this.ID_tbl_Hesab.Visible = false;
            // 
            // Key_Hesab
            // 
            this.Key_Hesab.DataPropertyName = "Key_Hesab";
            this.Key_Hesab.HeaderText = "کلید حساب";
            this.Key_Hesab.Name = "Key_Hesab";
            this.Key_Hesab.ReadOnly = true;
            this.Key_Hesab.Visible = false;
            // 
            // frm_Hesab_Sarfasl_Vahed_Sazemany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 584);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frm_Hesab_Sarfasl_Vahed_Sazemany";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "حساب های واحد سازمانی";
            this.Load += new System.EventHandler(this.frm_Hesab_Sarfasl_Vahed_Sazemany_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_Hesab_Sarfasl_Vahed_Sazemany_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key_Hesab;
    }
}
