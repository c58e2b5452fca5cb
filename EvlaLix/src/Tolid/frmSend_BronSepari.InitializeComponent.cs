/*
 * Lays out the outsourcing dispatch window right-to-left. The header holds the number, date,
 * contractor and description fields, and below it sits a grid of material rows. The Save button,
 * the Add Row button, the contractor DropDown, the grid's CellEndEdit and the form's Load event
 * are wired to handlers in the other partial files.
 */
namespace EvlaLix.Tolid
{
    partial class frmSend_BronSepari
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnDel = new System.Windows.Forms.Button();
            this.lblNumber_BS_Tld = new System.Windows.Forms.Label();
            this.lblDt_BS_Tld = new System.Windows.Forms.Label();
            this.lblName_TarafHesab = new System.Windows.Forms.Label();
            this.lblDc_BS_Tld = new System.Windows.Forms.Label();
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
            this.btnAdd_Row.Location = new System.Drawing.Point(300, 42);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(100, 28);
            this.btnAdd_Row.Text = "افزودن ردیف";
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(92, 10);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(100, 28);
            this.btnDel.Text = "حذف";
            // btnSanad
            this.btnSanad.Location = new System.Drawing.Point(196, 10);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(100, 28);
            this.btnSanad.Text = "سند";
            // cmbName_TarafHesab
            this.cmbName_TarafHesab.Location = new System.Drawing.Point(410, 12);
            this.cmbName_TarafHesab.Name = "cmbName_TarafHesab";
            this.cmbName_TarafHesab.Size = new System.Drawing.Size(184, 23);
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
            this.dg.Location = new System.Drawing.Point(12, 76);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 314);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // txtDc_BS_Tld
            this.txtDc_BS_Tld.Location = new System.Drawing.Point(410, 42);
            this.txtDc_BS_Tld.Name = "txtDc_BS_Tld";
            this.txtDc_BS_Tld.Size = new System.Drawing.Size(494, 23);
            // txtDt_BS_Tld
            this.txtDt_BS_Tld.Location = new System.Drawing.Point(680, 12);
            this.txtDt_BS_Tld.Name = "txtDt_BS_Tld";
            this.txtDt_BS_Tld.Mask = "####/##/##";
            this.txtDt_BS_Tld.Size = new System.Drawing.Size(84, 23);
            // txtID_tbl_TarafHesab
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(410, 12);
            this.txtID_tbl_TarafHesab.Visible = false;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(40, 23);
            // txtNumber_BS_Tld
            this.txtNumber_BS_Tld.Location = new System.Drawing.Point(820, 12);
            this.txtNumber_BS_Tld.Name = "txtNumber_BS_Tld";
            this.txtNumber_BS_Tld.Size = new System.Drawing.Size(84, 23);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(300, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // Mogayese_Shode_Ast
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "مقایسه شده است";
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            // ID_tbl_Kala_Mavad
            this.ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.HeaderText = "آیدی جدول مواد";
            this.ID_tbl_Kala_Mavad.Visible = false;
            this.ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            // ID_tbl_Anbar_Mavad
            this.ID_tbl_Anbar_Mavad.DataPropertyName = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.HeaderText = "آیدی انبار مواد";
            this.ID_tbl_Anbar_Mavad.Visible = false;
            this.ID_tbl_Anbar_Mavad.Name = "ID_tbl_Anbar_Mavad";
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "آیدی جدول واحد کالا";
            this.ID_tblVahede_Kala.Visible = false;
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            // Fi
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی";
            this.Fi.Name = "Fi";
            // Mablagh_Koll
            this.Mablagh_Koll.DataPropertyName = "Mablagh_Koll";
            this.Mablagh_Koll.HeaderText = "مبلغ کل";
            this.Mablagh_Koll.Name = "Mablagh_Koll";
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "آیدی جدول اقلام";
            this.ID_tbl_F_Aglm.Visible = false;
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            // Vahede_Name
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            // Mnd_Kala_Ta_Tarikh_Jary
            this.Mnd_Kala_Ta_Tarikh_Jary.DataPropertyName = "Mnd_Kala_Ta_Tarikh_Jary";
            this.Mnd_Kala_Ta_Tarikh_Jary.HeaderText = "مانده کالا تا تاریخ جاری";
            this.Mnd_Kala_Ta_Tarikh_Jary.Name = "Mnd_Kala_Ta_Tarikh_Jary";
            // Name_Kala_Mavad
            this.Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.HeaderText = "نام مواد";
            this.Name_Kala_Mavad.Name = "Name_Kala_Mavad";
            // Name_Anbar_Mavad
            this.Name_Anbar_Mavad.DataPropertyName = "Name_Anbar_Mavad";
            this.Name_Anbar_Mavad.HeaderText = "انبار مواد";
            this.Name_Anbar_Mavad.Name = "Name_Anbar_Mavad";
            // frmSend_BronSepari
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 402);
            this.lblNumber_BS_Tld.AutoSize = true;
            this.lblNumber_BS_Tld.Location = new System.Drawing.Point(910, 15);
            this.lblNumber_BS_Tld.Name = "lblNumber_BS_Tld";
            this.lblNumber_BS_Tld.Text = "شماره :";
            this.lblDt_BS_Tld.AutoSize = true;
            this.lblDt_BS_Tld.Location = new System.Drawing.Point(770, 15);
            this.lblDt_BS_Tld.Name = "lblDt_BS_Tld";
            this.lblDt_BS_Tld.Text = "تاریخ :";
            this.lblName_TarafHesab.AutoSize = true;
            this.lblName_TarafHesab.AutoSize = true;
            this.lblName_TarafHesab.Location = new System.Drawing.Point(600, 15);
            this.lblName_TarafHesab.Name = "lblName_TarafHesab";
            this.lblName_TarafHesab.Text = "طرف حساب :";
            this.lblDc_BS_Tld.AutoSize = true;
            this.lblDc_BS_Tld.Location = new System.Drawing.Point(910, 45);
            this.lblDc_BS_Tld.Name = "lblDc_BS_Tld";
            this.lblDc_BS_Tld.Text = "شرح :";
            this.Controls.Add(this.lblNumber_BS_Tld);
            this.Controls.Add(this.lblDt_BS_Tld);
            this.Controls.Add(this.lblName_TarafHesab);
            this.Controls.Add(this.lblDc_BS_Tld);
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

        /// <summary>
        /// Each column's Name is the key the handlers use in dg["Name", i], so renaming a column
        /// breaks those lookups. The hidden ID columns carry the keys that are written on save.
        /// </summary>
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
