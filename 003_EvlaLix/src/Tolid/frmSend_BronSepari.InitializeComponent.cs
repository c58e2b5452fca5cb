namespace EvlaLix.Tolid
{
    partial class frmSend_BronSepari
    {
        #region Windows Form Designer generated code
        // GENERATED-H12B

        private void InitializeComponent()
        {
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSanad = new System.Windows.Forms.Button();
            this.cmbName_TarafHesab = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtDc_BS_Tld = new System.Windows.Forms.TextBox();
            this.txtDt_BS_Tld = new System.Windows.Forms.MaskedTextBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.txtNumber_BS_Tld = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala_Ta_Tarikh_Jary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // btnAdd_Row: a material row for a good picked in the goods picker
            this.btnAdd_Row.Location = new System.Drawing.Point(12, 300);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(150, 24);
            this.btnAdd_Row.Text = "افزودن ردیف";
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(830, 12);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(150, 24);
            this.btnDel.Text = "حذف";
            // btnSanad
            this.btnSanad.Location = new System.Drawing.Point(630, 12);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(150, 24);
            this.btnSanad.Text = "سند";
            // cmbName_TarafHesab
            this.cmbName_TarafHesab.Location = new System.Drawing.Point(430, 12);
            this.cmbName_TarafHesab.Name = "cmbName_TarafHesab";
            this.cmbName_TarafHesab.Size = new System.Drawing.Size(150, 24);
            this.cmbName_TarafHesab.DropDown += new System.EventHandler(this.cmbName_TarafHesab_DropDown);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mogayese_Shode_Ast,
            this.ID_tbl_Kala_Mavad,
            this.ID_tbl_Anbar_Mavad,
            this.ID_tblVahede_Kala,
            this.V_Asl,
            this.V_Fare,
            this.Fi,
            this.Mablagh_Koll,
            this.ID_tbl_F_Aglm,
            this.Vahede_Name,
            this.Tedad,
            this.Mnd_Kala_Ta_Tarikh_Jary,
            this.Name_Kala_Mavad,
            this.Name_Anbar_Mavad});
            this.dg.Location = new System.Drawing.Point(12, 52);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 240);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // txtDc_BS_Tld
            this.txtDc_BS_Tld.Location = new System.Drawing.Point(230, 12);
            this.txtDc_BS_Tld.Name = "txtDc_BS_Tld";
            this.txtDc_BS_Tld.Size = new System.Drawing.Size(150, 24);
            // txtDt_BS_Tld
            this.txtDt_BS_Tld.Location = new System.Drawing.Point(830, 42);
            this.txtDt_BS_Tld.Name = "txtDt_BS_Tld";
            this.txtDt_BS_Tld.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_TarafHesab
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(630, 42);
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(150, 24);
            // txtNumber_BS_Tld
            this.txtNumber_BS_Tld.Location = new System.Drawing.Point(430, 42);
            this.txtNumber_BS_Tld.Name = "txtNumber_BS_Tld";
            this.txtNumber_BS_Tld.Size = new System.Drawing.Size(150, 24);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(230, 42);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 24);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // Mogayese_Shode_Ast
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            // ID_tbl_Kala_Mavad
            this.ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.HeaderText = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            // ID_tbl_Anbar_Mavad
            this.ID_tbl_Anbar_Mavad.DataPropertyName = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.HeaderText = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.Name = "ID_tbl_Anbar_Mavad";
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "V_Asl";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "V_Fare";
            this.V_Fare.Name = "V_Fare";
            // Fi
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "Fi";
            this.Fi.Name = "Fi";
            // Mablagh_Koll
            this.Mablagh_Koll.DataPropertyName = "Mablagh_Koll";
            this.Mablagh_Koll.HeaderText = "Mablagh_Koll";
            this.Mablagh_Koll.Name = "Mablagh_Koll";
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            // Vahede_Name
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "Vahede_Name";
            this.Vahede_Name.Name = "Vahede_Name";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "Tedad";
            this.Tedad.Name = "Tedad";
            // Mnd_Kala_Ta_Tarikh_Jary
            this.Mnd_Kala_Ta_Tarikh_Jary.DataPropertyName = "Mnd_Kala_Ta_Tarikh_Jary";
            this.Mnd_Kala_Ta_Tarikh_Jary.HeaderText = "Mnd_Kala_Ta_Tarikh_Jary";
            this.Mnd_Kala_Ta_Tarikh_Jary.Name = "Mnd_Kala_Ta_Tarikh_Jary";
            // Name_Kala_Mavad
            this.Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.HeaderText = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.Name = "Name_Kala_Mavad";
            // Name_Anbar_Mavad
            this.Name_Anbar_Mavad.DataPropertyName = "Name_Anbar_Mavad";
            this.Name_Anbar_Mavad.HeaderText = "Name_Anbar_Mavad";
            this.Name_Anbar_Mavad.Name = "Name_Anbar_Mavad";
            // frmSend_BronSepari
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 402);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.cmbName_TarafHesab);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.txtDc_BS_Tld);
            this.Controls.Add(this.txtDt_BS_Tld);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.txtNumber_BS_Tld);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd_Row);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSend_BronSepari";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال برون سپاری";
            this.Load += new System.EventHandler(this.frmSend_BronSepari_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAdd_Row;

        private System.Windows.Forms.DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Koll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar_Mavad;
    }
}
