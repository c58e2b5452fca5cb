namespace EvlaLix.Tolid
{
    partial class frmFormol_Tolid
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDt_Formol_Tld = new System.Windows.Forms.Label();
            this.lblName_Formol_Tld = new System.Windows.Forms.Label();
            this.lblDc_Formol_Tld = new System.Windows.Forms.Label();
            this.lblCode_Kala = new System.Windows.Forms.Label();
            this.lblName_Kala = new System.Windows.Forms.Label();
            this.lblAnbar_Product = new System.Windows.Forms.Label();
            this.lblTedad_Formol_Tld = new System.Windows.Forms.Label();
            this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad = new System.Windows.Forms.Label();
            this.lblSt_Formol_Tld = new System.Windows.Forms.Label();
            this.lblFormol_Tld = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblDg = new System.Windows.Forms.Label();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.cmbAnbar_Product = new System.Windows.Forms.ComboBox();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgFormol_Tld = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.txtCode_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDc_Formol_Tld = new System.Windows.Forms.TextBox();
            this.txtDt_Formol_Tld = new System.Windows.Forms.MaskedTextBox();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.txtTedad_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.btnSave = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_dg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_dg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Formol_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Replace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Afzayesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Kahesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormol_Tld)).BeginInit();
            this.SuspendLayout();
            // btnAdd_Row
            this.btnAdd_Row.Location = new System.Drawing.Point(12, 104);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(120, 28);
            this.btnAdd_Row.Text = "افزودن ردیف";
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // cmbAnbar_Product
            this.cmbAnbar_Product.Location = new System.Drawing.Point(320, 42);
            this.cmbAnbar_Product.Name = "cmbAnbar_Product";
            this.cmbAnbar_Product.Size = new System.Drawing.Size(150, 22);
            // cmbName_Kala
            this.cmbName_Kala.Location = new System.Drawing.Point(550, 42);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(194, 22);
            this.cmbName_Kala.DropDown += new System.EventHandler(this.cmbName_Kala_DropDown);
            // cmbUseReplace_Alarm_Prevent_IS_Less_Mavad
            this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Location = new System.Drawing.Point(630, 72);
            this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Name = "cmbUseReplace_Alarm_Prevent_IS_Less_Mavad";
            this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Size = new System.Drawing.Size(204, 22);
            this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // dg
            this.dg.AutoGenerateColumns = false;
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.ID_tbl_Formol_Tld,
            this.clmDel_dg,
            this.Number_Formol_Tld,
            this.Name_Formol_Tld,
            this.Name_Kala_dg,
            this.Tedad_Formol_Tld});
            this.dg.Location = new System.Drawing.Point(12, 408);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 232);
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // dgFormol_Tld
            this.dgFormol_Tld.AllowUserToAddRows = false;
            this.dgFormol_Tld.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormol_Tld.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_tbl_Kala_Mavad,
            this.Name_Kala_Mavad,
            this.ID_tbl_Anbar_Mavad,
            this.ID_tblVahede_Kala,
            this.ID_tbl_Kala_Replace,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Drsd_Afzayesh,
            this.Drsd_Kahesh});
            this.dgFormol_Tld.Location = new System.Drawing.Point(12, 138);
            this.dgFormol_Tld.Name = "dgFormol_Tld";
            this.dgFormol_Tld.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dgFormol_Tld.Size = new System.Drawing.Size(960, 230);
            // rdoActive
            this.rdoActive.Location = new System.Drawing.Point(490, 72);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(84, 24);
            this.rdoActive.Text = "فعال";
            // rdoPassive
            this.rdoPassive.Location = new System.Drawing.Point(390, 72);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Size = new System.Drawing.Size(94, 24);
            this.rdoPassive.Text = "غیر فعال";
            // txtCode_Kala
            this.txtCode_Kala.Location = new System.Drawing.Point(820, 42);
            this.txtCode_Kala.Name = "txtCode_Kala";
            this.txtCode_Kala.Size = new System.Drawing.Size(84, 22);
            // txtDc_Formol_Tld
            this.txtDc_Formol_Tld.Location = new System.Drawing.Point(220, 12);
            this.txtDc_Formol_Tld.Name = "txtDc_Formol_Tld";
            this.txtDc_Formol_Tld.Size = new System.Drawing.Size(280, 22);
            // txtDt_Formol_Tld
            this.txtDt_Formol_Tld.Location = new System.Drawing.Point(820, 12);
            this.txtDt_Formol_Tld.Name = "txtDt_Formol_Tld";
            this.txtDt_Formol_Tld.Mask = "####/##/##";
            this.txtDt_Formol_Tld.Size = new System.Drawing.Size(84, 22);
            // txtID_tbl_Kala_Product
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(12, 42);
            this.txtID_tbl_Kala_Product.Visible = false;
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(60, 22);
            // txtName_Formol_Tld
            this.txtName_Formol_Tld.Location = new System.Drawing.Point(550, 12);
            this.txtName_Formol_Tld.Name = "txtName_Formol_Tld";
            this.txtName_Formol_Tld.Size = new System.Drawing.Size(194, 22);
            // txtSearch
            this.txtSearch.Location = new System.Drawing.Point(680, 379);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(194, 22);
            // txtTedad_Formol_Tld
            this.txtTedad_Formol_Tld.Location = new System.Drawing.Point(190, 42);
            this.txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            this.txtTedad_Formol_Tld.Size = new System.Drawing.Size(80, 22);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(12, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 28);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            // ID_tbl_Formol_Tld
            this.ID_tbl_Formol_Tld.DataPropertyName = "ID_tbl_Formol_Tld";
            this.ID_tbl_Formol_Tld.HeaderText = "کد جدول فرمول";
            this.ID_tbl_Formol_Tld.Visible = false;
            this.ID_tbl_Formol_Tld.Name = "ID_tbl_Formol_Tld";
            // clmDel_dg
            this.clmDel_dg.DataPropertyName = "clmDel_dg";
            this.clmDel_dg.HeaderText = "حذف";
            this.clmDel_dg.Name = "clmDel_dg";
            // Number_Formol_Tld
            this.Number_Formol_Tld.DataPropertyName = "Number_Formol_Tld";
            this.Number_Formol_Tld.HeaderText = "شماره فرمول";
            this.Number_Formol_Tld.Name = "Number_Formol_Tld";
            // Name_Formol_Tld
            this.Name_Formol_Tld.DataPropertyName = "Name_Formol_Tld";
            this.Name_Formol_Tld.HeaderText = "نام فرمول";
            this.Name_Formol_Tld.Name = "Name_Formol_Tld";
            // Name_Kala_dg
            this.Name_Kala_dg.DataPropertyName = "Name_Kala_dg";
            this.Name_Kala_dg.HeaderText = "نام محصول";
            this.Name_Kala_dg.Name = "Name_Kala_dg";
            // Tedad_Formol_Tld
            this.Tedad_Formol_Tld.DataPropertyName = "Tedad_Formol_Tld";
            this.Tedad_Formol_Tld.HeaderText = "تعداد";
            this.Tedad_Formol_Tld.Name = "Tedad_Formol_Tld";
            // ID_tbl_Kala_Mavad
            this.ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.HeaderText = "آیدی جدول مواد";
            this.ID_tbl_Kala_Mavad.Visible = false;
            this.ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            // Name_Kala_Mavad
            this.Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.HeaderText = "نام مواد";
            this.Name_Kala_Mavad.Name = "Name_Kala_Mavad";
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
            // ID_tbl_Kala_Replace
            this.ID_tbl_Kala_Replace.DataPropertyName = "ID_tbl_Kala_Replace";
            this.ID_tbl_Kala_Replace.HeaderText = "آیدی جدول مواد مشابه";
            this.ID_tbl_Kala_Replace.Visible = false;
            this.ID_tbl_Kala_Replace.Name = "ID_tbl_Kala_Replace";
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            // Drsd_Afzayesh
            this.Drsd_Afzayesh.DataPropertyName = "Drsd_Afzayesh";
            this.Drsd_Afzayesh.HeaderText = "درصد افزایش";
            this.Drsd_Afzayesh.Name = "Drsd_Afzayesh";
            // Drsd_Kahesh
            this.Drsd_Kahesh.DataPropertyName = "Drsd_Kahesh";
            this.Drsd_Kahesh.HeaderText = "درصد کاهش";
            this.Drsd_Kahesh.Name = "Drsd_Kahesh";
            // frmFormol_Tolid
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 652);
            this.lblDt_Formol_Tld.AutoSize = true;
            this.lblDt_Formol_Tld.Location = new System.Drawing.Point(910, 15);
            this.lblDt_Formol_Tld.Name = "lblDt_Formol_Tld";
            this.lblDt_Formol_Tld.Text = "تاریخ :";
            this.lblName_Formol_Tld.AutoSize = true;
            this.lblName_Formol_Tld.Location = new System.Drawing.Point(750, 15);
            this.lblName_Formol_Tld.Name = "lblName_Formol_Tld";
            this.lblName_Formol_Tld.Text = "نام فرمول :";
            this.lblDc_Formol_Tld.AutoSize = true;
            this.lblDc_Formol_Tld.Location = new System.Drawing.Point(505, 15);
            this.lblDc_Formol_Tld.Name = "lblDc_Formol_Tld";
            this.lblDc_Formol_Tld.Text = "شرح :";
            this.lblCode_Kala.AutoSize = true;
            this.lblCode_Kala.Location = new System.Drawing.Point(910, 45);
            this.lblCode_Kala.Name = "lblCode_Kala";
            this.lblCode_Kala.Text = "کد محصول :";
            this.lblName_Kala.AutoSize = true;
            this.lblName_Kala.Location = new System.Drawing.Point(750, 45);
            this.lblName_Kala.Name = "lblName_Kala";
            this.lblName_Kala.Text = "نام محصول :";
            this.lblAnbar_Product.AutoSize = true;
            this.lblAnbar_Product.Location = new System.Drawing.Point(475, 45);
            this.lblAnbar_Product.Name = "lblAnbar_Product";
            this.lblAnbar_Product.Text = "انبار محصول :";
            this.lblTedad_Formol_Tld.AutoSize = true;
            this.lblTedad_Formol_Tld.Location = new System.Drawing.Point(275, 45);
            this.lblTedad_Formol_Tld.Name = "lblTedad_Formol_Tld";
            this.lblTedad_Formol_Tld.Text = "تعداد :";
            this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad.AutoSize = true;
            this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad.Location = new System.Drawing.Point(840, 75);
            this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad.Name = "lblUseReplace_Alarm_Prevent_IS_Less_Mavad";
            this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = "در صورت کمبود مواد :";
            this.lblSt_Formol_Tld.AutoSize = true;
            this.lblSt_Formol_Tld.Location = new System.Drawing.Point(580, 75);
            this.lblSt_Formol_Tld.Name = "lblSt_Formol_Tld";
            this.lblSt_Formol_Tld.Text = "وضعیت :";
            this.lblFormol_Tld.AutoSize = true;
            this.lblFormol_Tld.Location = new System.Drawing.Point(860, 110);
            this.lblFormol_Tld.Name = "lblFormol_Tld";
            this.lblFormol_Tld.Text = "مواد اولیه فرمول :";
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(880, 382);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "جستجو :";
            this.lblDg.AutoSize = true;
            this.lblDg.Location = new System.Drawing.Point(560, 382);
            this.lblDg.Name = "lblDg";
            this.lblDg.Text = "فرمول های تعریف شده";
            this.Controls.Add(this.lblDt_Formol_Tld);
            this.Controls.Add(this.lblName_Formol_Tld);
            this.Controls.Add(this.lblDc_Formol_Tld);
            this.Controls.Add(this.lblCode_Kala);
            this.Controls.Add(this.lblName_Kala);
            this.Controls.Add(this.lblAnbar_Product);
            this.Controls.Add(this.lblTedad_Formol_Tld);
            this.Controls.Add(this.lblUseReplace_Alarm_Prevent_IS_Less_Mavad);
            this.Controls.Add(this.lblSt_Formol_Tld);
            this.Controls.Add(this.lblFormol_Tld);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.lblDg);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.cmbAnbar_Product);
            this.Controls.Add(this.cmbName_Kala);
            this.Controls.Add(this.cmbUseReplace_Alarm_Prevent_IS_Less_Mavad);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dgFormol_Tld);
            this.Controls.Add(this.rdoActive);
            this.Controls.Add(this.rdoPassive);
            this.Controls.Add(this.txtCode_Kala);
            this.Controls.Add(this.txtDc_Formol_Tld);
            this.Controls.Add(this.txtDt_Formol_Tld);
            this.Controls.Add(this.txtID_tbl_Kala_Product);
            this.Controls.Add(this.txtName_Formol_Tld);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.txtTedad_Formol_Tld);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmFormol_Tolid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فرمول تولید";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFormol_Tolid_FormClosing);
            this.Load += new System.EventHandler(this.frmFormol_Tolid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormol_Tld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnSave;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDel_dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Formol_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Replace;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Drsd_Afzayesh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Drsd_Kahesh;
        private System.Windows.Forms.Label lblDt_Formol_Tld;
        private System.Windows.Forms.Label lblName_Formol_Tld;
        private System.Windows.Forms.Label lblDc_Formol_Tld;
        private System.Windows.Forms.Label lblCode_Kala;
        private System.Windows.Forms.Label lblName_Kala;
        private System.Windows.Forms.Label lblAnbar_Product;
        private System.Windows.Forms.Label lblTedad_Formol_Tld;
        private System.Windows.Forms.Label lblUseReplace_Alarm_Prevent_IS_Less_Mavad;
        private System.Windows.Forms.Label lblSt_Formol_Tld;
        private System.Windows.Forms.Label lblFormol_Tld;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblDg;
    }
}
