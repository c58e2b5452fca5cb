namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmDefine_Prices_Forosh_Pro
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPricing = new System.Windows.Forms.TabPage();
            this.grpPricing = new System.Windows.Forms.GroupBox();
            this.lblNumber_Pricing = new System.Windows.Forms.Label();
            this.txtNumber_Pricing = new System.Windows.Forms.TextBox();
            this.lblDate_Pricing = new System.Windows.Forms.Label();
            this.txtDate_Pricing = new System.Windows.Forms.TextBox();
            this.lblGroup_TF = new System.Windows.Forms.Label();
            this.cmbGroup_TF = new System.Windows.Forms.ComboBox();
            this.lblDc_Pricing = new System.Windows.Forms.Label();
            this.txtDc_Pricing = new System.Windows.Forms.TextBox();
            this.txtID_tbl_Pricing = new System.Windows.Forms.TextBox();
            this.grpAglm_Pricing = new System.Windows.Forms.GroupBox();
            this.rdoKala = new System.Windows.Forms.RadioButton();
            this.rdoKhedmat = new System.Windows.Forms.RadioButton();
            this.lblKala_Khedmat = new System.Windows.Forms.Label();
            this.cmbKala_Khedmat = new System.Windows.Forms.ComboBox();
            this.lblType_Price = new System.Windows.Forms.Label();
            this.cmbType_Price = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.dgAglm_Pricing = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Type_tbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Price = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Pricing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave_Pricing = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel_Pricing = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblList_Pricing = new System.Windows.Forms.Label();
            this.dgPricing = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Number_Pricing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Pricing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_Pricing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Pricing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabKala = new System.Windows.Forms.TabPage();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price_Forosh_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price_Forosh_Kala_Farei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPricing.SuspendLayout();
            this.grpPricing.SuspendLayout();
            this.grpAglm_Pricing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglm_Pricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPricing)).BeginInit();
            this.tabKala.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPricing);
            this.tabControl1.Controls.Add(this.tabKala);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 640);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPricing
            // 
            this.tabPricing.Controls.Add(this.grpPricing);
            this.tabPricing.Controls.Add(this.grpAglm_Pricing);
            this.tabPricing.Controls.Add(this.dgAglm_Pricing);
            this.tabPricing.Controls.Add(this.btnSave_Pricing);
            this.tabPricing.Controls.Add(this.btnNew);
            this.tabPricing.Controls.Add(this.btnDel_Pricing);
            this.tabPricing.Controls.Add(this.btnBack);
            this.tabPricing.Controls.Add(this.lblList_Pricing);
            this.tabPricing.Controls.Add(this.dgPricing);
            this.tabPricing.Location = new System.Drawing.Point(4, 23);
            this.tabPricing.Name = "tabPricing";
            this.tabPricing.Size = new System.Drawing.Size(892, 613);
            this.tabPricing.TabIndex = 0;
            this.tabPricing.Text = "لیست قیمت گروه های طرفحساب";
            this.tabPricing.UseVisualStyleBackColor = true;
            // 
            // grpPricing
            // 
            this.grpPricing.Controls.Add(this.lblNumber_Pricing);
            this.grpPricing.Controls.Add(this.txtNumber_Pricing);
            this.grpPricing.Controls.Add(this.lblDate_Pricing);
            this.grpPricing.Controls.Add(this.txtDate_Pricing);
            this.grpPricing.Controls.Add(this.lblGroup_TF);
            this.grpPricing.Controls.Add(this.cmbGroup_TF);
            this.grpPricing.Controls.Add(this.lblDc_Pricing);
            this.grpPricing.Controls.Add(this.txtDc_Pricing);
            this.grpPricing.Controls.Add(this.txtID_tbl_Pricing);
            this.grpPricing.Location = new System.Drawing.Point(8, 6);
            this.grpPricing.Name = "grpPricing";
            this.grpPricing.Size = new System.Drawing.Size(876, 84);
            this.grpPricing.TabIndex = 0;
            this.grpPricing.TabStop = false;
            this.grpPricing.Text = "مشخصات لیست قیمت";
            // 
            // lblNumber_Pricing
            // 
            this.lblNumber_Pricing.AutoSize = true;
            this.lblNumber_Pricing.Location = new System.Drawing.Point(812, 25);
            this.lblNumber_Pricing.Name = "lblNumber_Pricing";
            this.lblNumber_Pricing.Size = new System.Drawing.Size(44, 14);
            this.lblNumber_Pricing.TabIndex = 0;
            this.lblNumber_Pricing.Text = "شماره :";
            // 
            // txtNumber_Pricing
            // 
            this.txtNumber_Pricing.Location = new System.Drawing.Point(712, 22);
            this.txtNumber_Pricing.Name = "txtNumber_Pricing";
            this.txtNumber_Pricing.ReadOnly = true;
            this.txtNumber_Pricing.Size = new System.Drawing.Size(90, 22);
            this.txtNumber_Pricing.TabIndex = 1;
            this.txtNumber_Pricing.TabStop = false;
            // 
            // lblDate_Pricing
            // 
            this.lblDate_Pricing.AutoSize = true;
            this.lblDate_Pricing.Location = new System.Drawing.Point(650, 25);
            this.lblDate_Pricing.Name = "lblDate_Pricing";
            this.lblDate_Pricing.Size = new System.Drawing.Size(40, 14);
            this.lblDate_Pricing.TabIndex = 2;
            this.lblDate_Pricing.Text = "تاریخ :";
            // 
            // txtDate_Pricing
            // 
            this.txtDate_Pricing.Location = new System.Drawing.Point(550, 22);
            this.txtDate_Pricing.Name = "txtDate_Pricing";
            this.txtDate_Pricing.Size = new System.Drawing.Size(90, 22);
            this.txtDate_Pricing.TabIndex = 3;
            // 
            // lblGroup_TF
            // 
            this.lblGroup_TF.AutoSize = true;
            this.lblGroup_TF.Location = new System.Drawing.Point(440, 25);
            this.lblGroup_TF.Name = "lblGroup_TF";
            this.lblGroup_TF.Size = new System.Drawing.Size(90, 14);
            this.lblGroup_TF.TabIndex = 4;
            this.lblGroup_TF.Text = "گروه طرفحساب :";
            // 
            // cmbGroup_TF
            // 
            this.cmbGroup_TF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup_TF.Location = new System.Drawing.Point(220, 22);
            this.cmbGroup_TF.Name = "cmbGroup_TF";
            this.cmbGroup_TF.Size = new System.Drawing.Size(210, 22);
            this.cmbGroup_TF.TabIndex = 5;
            // 
            // lblDc_Pricing
            // 
            this.lblDc_Pricing.AutoSize = true;
            this.lblDc_Pricing.Location = new System.Drawing.Point(812, 55);
            this.lblDc_Pricing.Name = "lblDc_Pricing";
            this.lblDc_Pricing.Size = new System.Drawing.Size(36, 14);
            this.lblDc_Pricing.TabIndex = 6;
            this.lblDc_Pricing.Text = "شرح :";
            // 
            // txtDc_Pricing
            // 
            this.txtDc_Pricing.Location = new System.Drawing.Point(220, 52);
            this.txtDc_Pricing.Name = "txtDc_Pricing";
            this.txtDc_Pricing.Size = new System.Drawing.Size(582, 22);
            this.txtDc_Pricing.TabIndex = 7;
            // 
            // txtID_tbl_Pricing
            // 
            this.txtID_tbl_Pricing.Location = new System.Drawing.Point(10, 22);
            this.txtID_tbl_Pricing.Name = "txtID_tbl_Pricing";
            this.txtID_tbl_Pricing.Size = new System.Drawing.Size(60, 22);
            this.txtID_tbl_Pricing.TabIndex = 8;
            this.txtID_tbl_Pricing.Text = "0";
            this.txtID_tbl_Pricing.Visible = false;
            // 
            // grpAglm_Pricing
            // 
            this.grpAglm_Pricing.Controls.Add(this.rdoKala);
            this.grpAglm_Pricing.Controls.Add(this.rdoKhedmat);
            this.grpAglm_Pricing.Controls.Add(this.lblKala_Khedmat);
            this.grpAglm_Pricing.Controls.Add(this.cmbKala_Khedmat);
            this.grpAglm_Pricing.Controls.Add(this.lblType_Price);
            this.grpAglm_Pricing.Controls.Add(this.cmbType_Price);
            this.grpAglm_Pricing.Controls.Add(this.lblPrice);
            this.grpAglm_Pricing.Controls.Add(this.txtPrice);
            this.grpAglm_Pricing.Controls.Add(this.btnAdd_Row);
            this.grpAglm_Pricing.Controls.Add(this.btnDel_Row);
            this.grpAglm_Pricing.Location = new System.Drawing.Point(8, 94);
            this.grpAglm_Pricing.Name = "grpAglm_Pricing";
            this.grpAglm_Pricing.Size = new System.Drawing.Size(876, 84);
            this.grpAglm_Pricing.TabIndex = 1;
            this.grpAglm_Pricing.TabStop = false;
            this.grpAglm_Pricing.Text = "قیمت کالا / خدمت";
            // 
            // rdoKala
            // 
            this.rdoKala.AutoSize = true;
            this.rdoKala.Checked = true;
            this.rdoKala.Location = new System.Drawing.Point(800, 23);
            this.rdoKala.Name = "rdoKala";
            this.rdoKala.Size = new System.Drawing.Size(48, 18);
            this.rdoKala.TabIndex = 0;
            this.rdoKala.TabStop = true;
            this.rdoKala.Text = "کالا";
            this.rdoKala.UseVisualStyleBackColor = true;
            this.rdoKala.CheckedChanged += new System.EventHandler(this.rdoKala_CheckedChanged);
            // 
            // rdoKhedmat
            // 
            this.rdoKhedmat.AutoSize = true;
            this.rdoKhedmat.Location = new System.Drawing.Point(720, 23);
            this.rdoKhedmat.Name = "rdoKhedmat";
            this.rdoKhedmat.Size = new System.Drawing.Size(60, 18);
            this.rdoKhedmat.TabIndex = 1;
            this.rdoKhedmat.Text = "خدمات";
            this.rdoKhedmat.UseVisualStyleBackColor = true;
            // 
            // lblKala_Khedmat
            // 
            this.lblKala_Khedmat.AutoSize = true;
            this.lblKala_Khedmat.Location = new System.Drawing.Point(620, 25);
            this.lblKala_Khedmat.Name = "lblKala_Khedmat";
            this.lblKala_Khedmat.Size = new System.Drawing.Size(76, 14);
            this.lblKala_Khedmat.TabIndex = 2;
            this.lblKala_Khedmat.Text = "کالا / خدمت :";
            // 
            // cmbKala_Khedmat
            // 
            this.cmbKala_Khedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKala_Khedmat.Location = new System.Drawing.Point(220, 22);
            this.cmbKala_Khedmat.Name = "cmbKala_Khedmat";
            this.cmbKala_Khedmat.Size = new System.Drawing.Size(390, 22);
            this.cmbKala_Khedmat.TabIndex = 3;
            // 
            // lblType_Price
            // 
            this.lblType_Price.AutoSize = true;
            this.lblType_Price.Location = new System.Drawing.Point(800, 55);
            this.lblType_Price.Name = "lblType_Price";
            this.lblType_Price.Size = new System.Drawing.Size(60, 14);
            this.lblType_Price.TabIndex = 4;
            this.lblType_Price.Text = "نوع قیمت :";
            // 
            // cmbType_Price
            // 
            this.cmbType_Price.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Price.Location = new System.Drawing.Point(480, 52);
            this.cmbType_Price.Name = "cmbType_Price";
            this.cmbType_Price.Size = new System.Drawing.Size(310, 22);
            this.cmbType_Price.TabIndex = 5;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(390, 55);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(80, 14);
            this.lblPrice.TabIndex = 6;
            this.lblPrice.Text = "مبلغ / درصد :";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(270, 52);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(110, 22);
            this.txtPrice.TabIndex = 7;
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Location = new System.Drawing.Point(140, 49);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(120, 28);
            this.btnAdd_Row.TabIndex = 8;
            this.btnAdd_Row.Text = "افزودن ردیف";
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Location = new System.Drawing.Point(10, 49);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(120, 28);
            this.btnDel_Row.TabIndex = 9;
            this.btnDel_Row.Text = "حذف ردیف";
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // dgAglm_Pricing
            // 
            this.dgAglm_Pricing.AllowUserToAddRows = false;
            this.dgAglm_Pricing.AllowUserToDeleteRows = false;
            this.dgAglm_Pricing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAglm_Pricing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Type_tbl,
            this.Code_F,
            this.Name_F,
            this.Type_Price,
            this.Price,
            this.ID_tbl_Aglm_Pricing,
            this.ID_tbl_F,
            this.Type_tbl});
            this.dgAglm_Pricing.Location = new System.Drawing.Point(8, 184);
            this.dgAglm_Pricing.MultiSelect = false;
            this.dgAglm_Pricing.Name = "dgAglm_Pricing";
            this.dgAglm_Pricing.RowHeadersVisible = false;
            this.dgAglm_Pricing.Size = new System.Drawing.Size(876, 220);
            this.dgAglm_Pricing.TabIndex = 2;
            // 
            // clmRadif
            // 
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // Name_Type_tbl
            // 
            this.Name_Type_tbl.HeaderText = "نوع";
            this.Name_Type_tbl.Name = "Name_Type_tbl";
            this.Name_Type_tbl.ReadOnly = true;
            this.Name_Type_tbl.Width = 70;
            // 
            // Code_F
            // 
            this.Code_F.HeaderText = "کد";
            this.Code_F.Name = "Code_F";
            this.Code_F.ReadOnly = true;
            this.Code_F.Width = 90;
            // 
            // Name_F
            // 
            this.Name_F.HeaderText = "نام کالا / خدمت";
            this.Name_F.Name = "Name_F";
            this.Name_F.ReadOnly = true;
            this.Name_F.Width = 250;
            // 
            // Type_Price
            // 
            this.Type_Price.HeaderText = "نوع قیمت";
            this.Type_Price.Name = "Type_Price";
            this.Type_Price.Width = 280;
            // 
            // Price
            // 
            this.Price.HeaderText = "مبلغ / درصد";
            this.Price.Name = "Price";
            this.Price.Width = 110;
            // 
            // ID_tbl_Aglm_Pricing
            // 
            this.ID_tbl_Aglm_Pricing.HeaderText = "شناسه ردیف";
            this.ID_tbl_Aglm_Pricing.Name = "ID_tbl_Aglm_Pricing";
            this.ID_tbl_Aglm_Pricing.Visible = false;
            // 
            // ID_tbl_F
            // 
            this.ID_tbl_F.HeaderText = "شناسه کالا / خدمت";
            this.ID_tbl_F.Name = "ID_tbl_F";
            this.ID_tbl_F.Visible = false;
            // 
            // Type_tbl
            // 
            this.Type_tbl.HeaderText = "جدول کالا / خدمت";
            this.Type_tbl.Name = "Type_tbl";
            this.Type_tbl.Visible = false;
            // 
            // btnSave_Pricing
            // 
            this.btnSave_Pricing.Location = new System.Drawing.Point(764, 410);
            this.btnSave_Pricing.Name = "btnSave_Pricing";
            this.btnSave_Pricing.Size = new System.Drawing.Size(120, 28);
            this.btnSave_Pricing.TabIndex = 3;
            this.btnSave_Pricing.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Pricing.UseVisualStyleBackColor = true;
            this.btnSave_Pricing.Click += new System.EventHandler(this.btnSave_Pricing_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(638, 410);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 28);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel_Pricing
            // 
            this.btnDel_Pricing.Location = new System.Drawing.Point(512, 410);
            this.btnDel_Pricing.Name = "btnDel_Pricing";
            this.btnDel_Pricing.Size = new System.Drawing.Size(120, 28);
            this.btnDel_Pricing.TabIndex = 5;
            this.btnDel_Pricing.Text = "حذف لیست قیمت";
            this.btnDel_Pricing.UseVisualStyleBackColor = true;
            this.btnDel_Pricing.Click += new System.EventHandler(this.btnDel_Pricing_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(8, 410);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(120, 28);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblList_Pricing
            // 
            this.lblList_Pricing.AutoSize = true;
            this.lblList_Pricing.Location = new System.Drawing.Point(700, 448);
            this.lblList_Pricing.Name = "lblList_Pricing";
            this.lblList_Pricing.Size = new System.Drawing.Size(184, 14);
            this.lblList_Pricing.TabIndex = 7;
            this.lblList_Pricing.Text = "لیست های قیمت ثبت شده در سال :";
            // 
            // dgPricing
            // 
            this.dgPricing.AllowUserToAddRows = false;
            this.dgPricing.AllowUserToDeleteRows = false;
            this.dgPricing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPricing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number_Pricing,
            this.Date_Pricing,
            this.Name_Group,
            this.Dc_Pricing,
            this.ID_tbl_Pricing});
            this.dgPricing.Location = new System.Drawing.Point(8, 468);
            this.dgPricing.MultiSelect = false;
            this.dgPricing.Name = "dgPricing";
            this.dgPricing.ReadOnly = true;
            this.dgPricing.RowHeadersVisible = false;
            this.dgPricing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPricing.Size = new System.Drawing.Size(876, 136);
            this.dgPricing.TabIndex = 8;
            this.dgPricing.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPricing_CellClick);
            // 
            // Number_Pricing
            // 
            this.Number_Pricing.DataPropertyName = "Number_Pricing";
            this.Number_Pricing.HeaderText = "شماره";
            this.Number_Pricing.Name = "Number_Pricing";
            this.Number_Pricing.ReadOnly = true;
            this.Number_Pricing.Width = 70;
            // 
            // Date_Pricing
            // 
            this.Date_Pricing.DataPropertyName = "Date_Pricing";
            this.Date_Pricing.HeaderText = "تاریخ";
            this.Date_Pricing.Name = "Date_Pricing";
            this.Date_Pricing.ReadOnly = true;
            this.Date_Pricing.Width = 100;
            // 
            // Name_Group
            // 
            this.Name_Group.DataPropertyName = "Name_Group";
            this.Name_Group.HeaderText = "گروه طرفحساب";
            this.Name_Group.Name = "Name_Group";
            this.Name_Group.ReadOnly = true;
            this.Name_Group.Width = 200;
            // 
            // Dc_Pricing
            // 
            this.Dc_Pricing.DataPropertyName = "Dc_Pricing";
            this.Dc_Pricing.HeaderText = "شرح";
            this.Dc_Pricing.Name = "Dc_Pricing";
            this.Dc_Pricing.ReadOnly = true;
            this.Dc_Pricing.Width = 480;
            // 
            // ID_tbl_Pricing
            // 
            this.ID_tbl_Pricing.DataPropertyName = "ID_tbl_Pricing";
            this.ID_tbl_Pricing.HeaderText = "شناسه لیست قیمت";
            this.ID_tbl_Pricing.Name = "ID_tbl_Pricing";
            this.ID_tbl_Pricing.ReadOnly = true;
            this.ID_tbl_Pricing.Visible = false;
            // 
            // tabKala
            // 
            this.tabKala.Controls.Add(this.dg);
            this.tabKala.Controls.Add(this.panel1);
            this.tabKala.Location = new System.Drawing.Point(4, 23);
            this.tabKala.Name = "tabKala";
            this.tabKala.Size = new System.Drawing.Size(892, 613);
            this.tabKala.TabIndex = 1;
            this.tabKala.Text = "قیمت فروش کالاها";
            this.tabKala.UseVisualStyleBackColor = true;
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_Kala,
            this.Name_Kala,
            this.Price_Forosh_Kala,
            this.Price_Forosh_Kala_Farei,
            this.ID_tbl_Kala});
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.Size = new System.Drawing.Size(892, 569);
            this.dg.TabIndex = 1;
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.Width = 100;
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Width = 320;
            // 
            // Price_Forosh_Kala
            // 
            this.Price_Forosh_Kala.DataPropertyName = "Price_Forosh_Kala";
            this.Price_Forosh_Kala.HeaderText = "قیمت فروش";
            this.Price_Forosh_Kala.Name = "Price_Forosh_Kala";
            this.Price_Forosh_Kala.Width = 200;
            // 
            // Price_Forosh_Kala_Farei
            // 
            this.Price_Forosh_Kala_Farei.DataPropertyName = "Price_Forosh_Kala_Farei";
            this.Price_Forosh_Kala_Farei.HeaderText = "قیمت فروش واحد فرعی";
            this.Price_Forosh_Kala_Farei.Name = "Price_Forosh_Kala_Farei";
            this.Price_Forosh_Kala_Farei.Width = 200;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "شناسه کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(784, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(678, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "بروز رسانی (F5)";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // frmDefine_Prices_Forosh_Pro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmDefine_Prices_Forosh_Pro";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعیین قیمت فروش برای تک تک کالاها/خدمات، برای هر گروه از طرفحساب ها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDefine_Prices_Forosh_Pro_FormClosed);
            this.Load += new System.EventHandler(this.frmDefine_Prices_Forosh_Pro_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDefine_Prices_Forosh_Pro_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPricing.ResumeLayout(false);
            this.tabPricing.PerformLayout();
            this.grpPricing.ResumeLayout(false);
            this.grpPricing.PerformLayout();
            this.grpAglm_Pricing.ResumeLayout(false);
            this.grpAglm_Pricing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglm_Pricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPricing)).EndInit();
            this.tabKala.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPricing;
        private System.Windows.Forms.GroupBox grpPricing;
        private System.Windows.Forms.Label lblNumber_Pricing;
        private System.Windows.Forms.TextBox txtNumber_Pricing;
        private System.Windows.Forms.Label lblDate_Pricing;
        private System.Windows.Forms.TextBox txtDate_Pricing;
        private System.Windows.Forms.Label lblGroup_TF;
        private System.Windows.Forms.ComboBox cmbGroup_TF;
        private System.Windows.Forms.Label lblDc_Pricing;
        private System.Windows.Forms.TextBox txtDc_Pricing;
        private System.Windows.Forms.TextBox txtID_tbl_Pricing;
        private System.Windows.Forms.GroupBox grpAglm_Pricing;
        private System.Windows.Forms.RadioButton rdoKala;
        private System.Windows.Forms.RadioButton rdoKhedmat;
        private System.Windows.Forms.Label lblKala_Khedmat;
        private System.Windows.Forms.ComboBox cmbKala_Khedmat;
        private System.Windows.Forms.Label lblType_Price;
        private System.Windows.Forms.ComboBox cmbType_Price;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnDel_Row;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAglm_Pricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Type_tbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_F;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Pricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_tbl;
        private System.Windows.Forms.Button btnSave_Pricing;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDel_Pricing;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblList_Pricing;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Pricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Pricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_Pricing;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Pricing;
        private System.Windows.Forms.TabPage tabKala;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price_Forosh_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price_Forosh_Kala_Farei;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
    }
}
