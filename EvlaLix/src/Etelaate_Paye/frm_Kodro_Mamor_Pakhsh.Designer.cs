namespace EvlaLix.Etelaate_Paye
{
    partial class frm_Kodro_Mamor_Pakhsh
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Kodro_Mamor_Pakhsh));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDesc_Kodro = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_Search = new System.Windows.Forms.ComboBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgKhodro = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nm_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Ranande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SH_P_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Had_Vz_Er_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Had_Haj_Er_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtName_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNationalid_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTell_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddress_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCode_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Pelak_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtVazn_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHadaksar_Vazn_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHadaksar_Hajm_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkControl_VKodro = new System.Windows.Forms.CheckBox();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhodro)).BeginInit();
            this.groupPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(384, 432);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 14);
            this.label12.TabIndex = 462;
            this.label12.Text = "توضیحات :";
            // 
            // txtDesc_Kodro
            // 
            this.txtDesc_Kodro.Location = new System.Drawing.Point(12, 429);
            this.txtDesc_Kodro.MaxLength = 500;
            this.txtDesc_Kodro.Name = "txtDesc_Kodro";
            this.txtDesc_Kodro.Size = new System.Drawing.Size(371, 22);
            this.txtDesc_Kodro.TabIndex = 10;
            this.txtDesc_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesc_Kodro_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(672, 321);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 14);
            this.label14.TabIndex = 459;
            this.label14.Text = "کد خودرو :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(672, 462);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 14);
            this.label5.TabIndex = 455;
            this.label5.Text = "حداکثر حجم ارسال :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(672, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 14);
            this.label4.TabIndex = 454;
            this.label4.Text = "حداکثر وزن ارسال :";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(415, 271);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(121, 29);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbType_Search);
            this.groupPanel1.Controls.Add(this.txtSearch);
            this.groupPanel1.Location = new System.Drawing.Point(12, 321);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(192, 103);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 16;
            this.groupPanel1.Text = "جستجو";
            // 
            // cmbType_Search
            // 
            this.cmbType_Search.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Search.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Search.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Search.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Search.FormattingEnabled = true;
            this.cmbType_Search.Items.AddRange(new object[] {
            "جستجو بر اساس نام خودرو",
            "جستجو بر اساس کد",
            "جستجو بر اساس نام راننده"});
            this.cmbType_Search.Location = new System.Drawing.Point(13, 21);
            this.cmbType_Search.Name = "cmbType_Search";
            this.cmbType_Search.Size = new System.Drawing.Size(160, 22);
            this.cmbType_Search.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.ForeColor = System.Drawing.Color.Black;
            this.txtSearch.Location = new System.Drawing.Point(13, 50);
            this.txtSearch.MaxLength = 150;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(160, 22);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // dgKhodro
            // 
            this.dgKhodro.AllowUserToAddRows = false;
            this.dgKhodro.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKhodro.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgKhodro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKhodro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Nm_Khod,
            this.Name_Ranande,
            this.Cod_Khod,
            this.SH_P_Khod,
            this.Had_Vz_Er_Khod,
            this.Had_Haj_Er_Khod,
            this.clmDel,
            this.ID_tbl_Khod});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKhodro.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgKhodro.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgKhodro.Location = new System.Drawing.Point(12, 12);
            this.dgKhodro.MultiSelect = false;
            this.dgKhodro.Name = "dgKhodro";
            this.dgKhodro.ReadOnly = true;
            this.dgKhodro.RowHeadersVisible = false;
            this.dgKhodro.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKhodro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKhodro.Size = new System.Drawing.Size(761, 252);
            this.dgKhodro.TabIndex = 15;
            this.dgKhodro.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKhodro_CellClick);
            this.dgKhodro.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKhodro_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Nm_Khod
            // 
            this.Nm_Khod.DataPropertyName = "Nm_Khod";
            this.Nm_Khod.HeaderText = "نام خودرو";
            this.Nm_Khod.Name = "Nm_Khod";
            this.Nm_Khod.ReadOnly = true;
            this.Nm_Khod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Nm_Khod.Width = 130;
            // 
            // Name_Ranande
            // 
            this.Name_Ranande.DataPropertyName = "Name_Ranande";
            this.Name_Ranande.HeaderText = "نام راننده";
            this.Name_Ranande.Name = "Name_Ranande";
            this.Name_Ranande.ReadOnly = true;
            this.Name_Ranande.Width = 150;
            // 
            // Cod_Khod
            // 
            this.Cod_Khod.DataPropertyName = "Cod_Khod";
            this.Cod_Khod.HeaderText = "کد";
            this.Cod_Khod.Name = "Cod_Khod";
            this.Cod_Khod.ReadOnly = true;
            this.Cod_Khod.Width = 90;
            // 
            // SH_P_Khod
            // 
            this.SH_P_Khod.DataPropertyName = "SH_P_Khod";
            this.SH_P_Khod.HeaderText = "شماره پلاک";
            this.SH_P_Khod.Name = "SH_P_Khod";
            this.SH_P_Khod.ReadOnly = true;
            // 
            // Had_Vz_Er_Khod
            // 
            this.Had_Vz_Er_Khod.DataPropertyName = "Had_Vz_Er_Khod";
            this.Had_Vz_Er_Khod.HeaderText = "حداکثر وزن ارسالی";
            this.Had_Vz_Er_Khod.Name = "Had_Vz_Er_Khod";
            this.Had_Vz_Er_Khod.ReadOnly = true;
            // 
            // Had_Haj_Er_Khod
            // 
            this.Had_Haj_Er_Khod.DataPropertyName = "Had_Haj_Er_Khod";
            this.Had_Haj_Er_Khod.HeaderText = "حداکثر حجم ارسالی";
            this.Had_Haj_Er_Khod.Name = "Had_Haj_Er_Khod";
            this.Had_Haj_Er_Khod.ReadOnly = true;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_Khod
            // 
            this.ID_tbl_Khod.DataPropertyName = "ID_tbl_Khod";
            this.ID_tbl_Khod.HeaderText = "کد جدول خودرو";
            this.ID_tbl_Khod.MaxInputLength = 200;
            this.ID_tbl_Khod.Name = "ID_tbl_Khod";
            this.ID_tbl_Khod.ReadOnly = true;
            this.ID_tbl_Khod.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(732, 349);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 443;
            this.label28.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(672, 349);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 14);
            this.label2.TabIndex = 439;
            this.label2.Text = "نام خودرو :";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(663, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 29);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(542, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 29);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "جدید (Ctrl+N)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(443, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 465;
            this.label3.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(384, 323);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.TabIndex = 464;
            this.label6.Text = "نام راننده :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(672, 377);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 14);
            this.label7.TabIndex = 467;
            this.label7.Text = "شماره پلاک :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(672, 404);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 14);
            this.label8.TabIndex = 469;
            this.label8.Text = "وزن خودرو :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(747, 376);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 470;
            this.label9.Text = "*";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(12, 308);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(761, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 20;
            // 
            // txtName_Ranande
            // 
            this.txtName_Ranande.Location = new System.Drawing.Point(211, 318);
            this.txtName_Ranande.MaxLength = 300;
            this.txtName_Ranande.Name = "txtName_Ranande";
            this.txtName_Ranande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Ranande.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Ranande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Ranande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtName_Ranande.Size = new System.Drawing.Size(172, 22);
            this.txtName_Ranande.TabIndex = 6;
            this.txtName_Ranande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_Ranande_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(384, 351);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 14);
            this.label1.TabIndex = 464;
            this.label1.Text = "کد ملی راننده :";
            // 
            // txtNationalid_Ranande
            // 
            this.txtNationalid_Ranande.Location = new System.Drawing.Point(211, 346);
            this.txtNationalid_Ranande.MaxLength = 20;
            this.txtNationalid_Ranande.Name = "txtNationalid_Ranande";
            this.txtNationalid_Ranande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNationalid_Ranande.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNationalid_Ranande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNationalid_Ranande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtNationalid_Ranande.Size = new System.Drawing.Size(172, 22);
            this.txtNationalid_Ranande.TabIndex = 7;
            this.txtNationalid_Ranande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNationalid_Ranande_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(384, 378);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 14);
            this.label10.TabIndex = 464;
            this.label10.Text = "تلفن راننده :";
            // 
            // txtTell_Ranande
            // 
            this.txtTell_Ranande.Location = new System.Drawing.Point(211, 373);
            this.txtTell_Ranande.MaxLength = 20;
            this.txtTell_Ranande.Name = "txtTell_Ranande";
            this.txtTell_Ranande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTell_Ranande.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTell_Ranande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTell_Ranande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTell_Ranande.Size = new System.Drawing.Size(172, 22);
            this.txtTell_Ranande.TabIndex = 8;
            this.txtTell_Ranande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTell_Ranande_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(384, 406);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 14);
            this.label11.TabIndex = 464;
            this.label11.Text = "آدرس راننده :";
            // 
            // txtAddress_Ranande
            // 
            this.txtAddress_Ranande.Location = new System.Drawing.Point(211, 401);
            this.txtAddress_Ranande.MaxLength = 500;
            this.txtAddress_Ranande.Name = "txtAddress_Ranande";
            this.txtAddress_Ranande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAddress_Ranande.Cyvivan_TexBoxs_IsDigit = false;
            this.txtAddress_Ranande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtAddress_Ranande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAddress_Ranande.Size = new System.Drawing.Size(172, 22);
            this.txtAddress_Ranande.TabIndex = 9;
            this.txtAddress_Ranande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_Ranande_KeyDown);
            // 
            // txtCode_Kodro
            // 
            this.txtCode_Kodro.Enabled = false;
            this.txtCode_Kodro.Location = new System.Drawing.Point(485, 318);
            this.txtCode_Kodro.MaxLength = 300;
            this.txtCode_Kodro.Name = "txtCode_Kodro";
            this.txtCode_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kodro.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtCode_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtCode_Kodro.TabIndex = 0;
            this.txtCode_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_Kodro_KeyDown);
            // 
            // txtName_Kodro
            // 
            this.txtName_Kodro.Location = new System.Drawing.Point(485, 346);
            this.txtName_Kodro.MaxLength = 300;
            this.txtName_Kodro.Name = "txtName_Kodro";
            this.txtName_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Kodro.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtName_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtName_Kodro.TabIndex = 1;
            this.txtName_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_Kodro_KeyDown);
            // 
            // txtShomare_Pelak_Kodro
            // 
            this.txtShomare_Pelak_Kodro.Location = new System.Drawing.Point(485, 373);
            this.txtShomare_Pelak_Kodro.MaxLength = 300;
            this.txtShomare_Pelak_Kodro.Name = "txtShomare_Pelak_Kodro";
            this.txtShomare_Pelak_Kodro.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtShomare_Pelak_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtShomare_Pelak_Kodro.Cyvivan_TexBoxs_IsDigit = false;
            this.txtShomare_Pelak_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtShomare_Pelak_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtShomare_Pelak_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtShomare_Pelak_Kodro.TabIndex = 2;
            this.txtShomare_Pelak_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtShomare_Pelak_Kodro_KeyDown);
            // 
            // txtVazn_Kodro
            // 
            this.txtVazn_Kodro.Location = new System.Drawing.Point(485, 401);
            this.txtVazn_Kodro.MaxLength = 300;
            this.txtVazn_Kodro.Name = "txtVazn_Kodro";
            this.txtVazn_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtVazn_Kodro.Cyvivan_TexBoxs_IsDigit = true;
            this.txtVazn_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtVazn_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtVazn_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtVazn_Kodro.TabIndex = 3;
            this.txtVazn_Kodro.Text = "0";
            this.txtVazn_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVazn_Kodro_KeyDown);
            // 
            // txtHadaksar_Vazn_Ersal_Kodro
            // 
            this.txtHadaksar_Vazn_Ersal_Kodro.Location = new System.Drawing.Point(485, 430);
            this.txtHadaksar_Vazn_Ersal_Kodro.MaxLength = 300;
            this.txtHadaksar_Vazn_Ersal_Kodro.Name = "txtHadaksar_Vazn_Ersal_Kodro";
            this.txtHadaksar_Vazn_Ersal_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtHadaksar_Vazn_Ersal_Kodro.Cyvivan_TexBoxs_IsDigit = true;
            this.txtHadaksar_Vazn_Ersal_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtHadaksar_Vazn_Ersal_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtHadaksar_Vazn_Ersal_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtHadaksar_Vazn_Ersal_Kodro.TabIndex = 4;
            this.txtHadaksar_Vazn_Ersal_Kodro.Text = "0";
            this.txtHadaksar_Vazn_Ersal_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHadaksar_Vazn_Ersal_Kodro_KeyDown);
            // 
            // txtHadaksar_Hajm_Ersal_Kodro
            // 
            this.txtHadaksar_Hajm_Ersal_Kodro.Location = new System.Drawing.Point(485, 459);
            this.txtHadaksar_Hajm_Ersal_Kodro.MaxLength = 300;
            this.txtHadaksar_Hajm_Ersal_Kodro.Name = "txtHadaksar_Hajm_Ersal_Kodro";
            this.txtHadaksar_Hajm_Ersal_Kodro.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtHadaksar_Hajm_Ersal_Kodro.Cyvivan_TexBoxs_IsDigit = false;
            this.txtHadaksar_Hajm_Ersal_Kodro.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtHadaksar_Hajm_Ersal_Kodro.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtHadaksar_Hajm_Ersal_Kodro.Size = new System.Drawing.Size(183, 22);
            this.txtHadaksar_Hajm_Ersal_Kodro.TabIndex = 5;
            this.txtHadaksar_Hajm_Ersal_Kodro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHadaksar_Hajm_Ersal_Kodro_KeyDown);
            // 
            // groupPanel11
            // 
            this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(12, 469);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(273, 46);
            // 
            // 
            // 
            this.groupPanel11.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel11.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel11.Style.BackColorGradientAngle = 90;
            this.groupPanel11.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderBottomWidth = 1;
            this.groupPanel11.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderLeftWidth = 1;
            this.groupPanel11.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderRightWidth = 1;
            this.groupPanel11.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderTopWidth = 1;
            this.groupPanel11.Style.CornerDiameter = 4;
            this.groupPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel11.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 11;
            this.groupPanel11.Text = "وضعیت";
            // 
            // rdoPassive
            // 
            this.rdoPassive.AutoSize = true;
            this.rdoPassive.BackColor = System.Drawing.Color.Transparent;
            this.rdoPassive.ForeColor = System.Drawing.Color.Black;
            this.rdoPassive.Location = new System.Drawing.Point(28, 5);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Size = new System.Drawing.Size(65, 17);
            this.rdoPassive.TabIndex = 1;
            this.rdoPassive.TabStop = true;
            this.rdoPassive.Text = "غیر فعال";
            this.rdoPassive.UseVisualStyleBackColor = false;
            // 
            // rdoActive
            // 
            this.rdoActive.AutoSize = true;
            this.rdoActive.BackColor = System.Drawing.Color.Transparent;
            this.rdoActive.Checked = true;
            this.rdoActive.ForeColor = System.Drawing.Color.Black;
            this.rdoActive.Location = new System.Drawing.Point(192, 5);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(46, 17);
            this.rdoActive.TabIndex = 0;
            this.rdoActive.TabStop = true;
            this.rdoActive.Text = "فعال";
            this.rdoActive.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(464, 406);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 14);
            this.label13.TabIndex = 17;
            this.label13.Text = "Kg";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(464, 433);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 14);
            this.label15.TabIndex = 18;
            this.label15.Text = "Kg";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(437, 463);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(47, 14);
            this.label16.TabIndex = 19;
            this.label16.Text = "متر مربع";
            // 
            // chkControl_VKodro
            // 
            this.chkControl_VKodro.AutoSize = true;
            this.chkControl_VKodro.ForeColor = System.Drawing.Color.Maroon;
            this.chkControl_VKodro.Location = new System.Drawing.Point(310, 497);
            this.chkControl_VKodro.Name = "chkControl_VKodro";
            this.chkControl_VKodro.Size = new System.Drawing.Size(448, 18);
            this.chkControl_VKodro.TabIndex = 471;
            this.chkControl_VKodro.Text = "کنترل حداکثر وزن ارسال / حداکثر حجم ارسال، هنگام استفاده از این خودرو در ارسال";
            this.chkControl_VKodro.UseVisualStyleBackColor = false;
            // 
            // frm_Kodro_Mamor_Pakhsh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 526);
            this.Controls.Add(this.chkControl_VKodro);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.txtHadaksar_Hajm_Ersal_Kodro);
            this.Controls.Add(this.txtHadaksar_Vazn_Ersal_Kodro);
            this.Controls.Add(this.txtVazn_Kodro);
            this.Controls.Add(this.txtShomare_Pelak_Kodro);
            this.Controls.Add(this.txtName_Kodro);
            this.Controls.Add(this.txtCode_Kodro);
            this.Controls.Add(this.txtAddress_Ranande);
            this.Controls.Add(this.txtTell_Ranande);
            this.Controls.Add(this.txtNationalid_Ranande);
            this.Controls.Add(this.txtName_Ranande);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtDesc_Kodro);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dgKhodro);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frm_Kodro_Mamor_Pakhsh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف خودرو - مامور پخش";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Kodro_Mamor_Pakhsh_FormClosed);
            this.Load += new System.EventHandler(this.frm_Kodro_Mamor_Pakhsh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_Kodro_Mamor_Pakhsh_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhodro)).EndInit();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDesc_Kodro;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.ComboBox cmbType_Search;
        private System.Windows.Forms.TextBox txtSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhodro;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DorlaRex.Cyvivan_TexBoxs txtName_Ranande;
        private System.Windows.Forms.Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtNationalid_Ranande;
        private System.Windows.Forms.Label label10;
        private DorlaRex.Cyvivan_TexBoxs txtTell_Ranande;
        private System.Windows.Forms.Label label11;
        private DorlaRex.Cyvivan_TexBoxs txtAddress_Ranande;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtName_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtShomare_Pelak_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtVazn_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtHadaksar_Vazn_Ersal_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtHadaksar_Hajm_Ersal_Kodro;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nm_Khod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ranande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_Khod;
        private System.Windows.Forms.DataGridViewTextBoxColumn SH_P_Khod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Had_Vz_Er_Khod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Had_Haj_Er_Khod;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khod;
        private System.Windows.Forms.CheckBox chkControl_VKodro;
    }
}
