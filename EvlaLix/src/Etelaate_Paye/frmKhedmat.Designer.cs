namespace EvlaLix.Etelaate_Paye
{
    partial class frmKhedmat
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKhedmat));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSearch_Name_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbType_Search_Khedmat = new System.Windows.Forms.ComboBox();
            this.dgKhedmat = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cde_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shenase_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_K_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_F_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.TDarsad_Malyat_Takhfifi = new System.Windows.Forms.TextBox();
            this.chkIS_Avarez_Malyat = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TAvarez_Khedmat = new System.Windows.Forms.TextBox();
            this.TMaliyat_Khedmat = new System.Windows.Forms.TextBox();
            this.cmbVahed_Kala = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnVahed_Kala = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label31 = new System.Windows.Forms.Label();
            this.TShenase_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.TName_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.TCode_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.TDesc_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.TPrice_Kharid_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.TPrice_Forosh_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.label44 = new System.Windows.Forms.Label();
            this.TDesc_Shenase_Khedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.label52 = new System.Windows.Forms.Label();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhedmat)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.groupPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(314, 280);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 13;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSearch_Name_Khedmat);
            this.groupPanel1.Controls.Add(this.cmbType_Search_Khedmat);
            this.groupPanel1.Location = new System.Drawing.Point(12, 421);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(192, 103);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 19;
            this.groupPanel1.Text = "جستجو";
            // 
            // TSearch_Name_Khedmat
            // 
            this.TSearch_Name_Khedmat.Location = new System.Drawing.Point(13, 45);
            this.TSearch_Name_Khedmat.MaxLength = 50;
            this.TSearch_Name_Khedmat.Name = "TSearch_Name_Khedmat";
            this.TSearch_Name_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TSearch_Name_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TSearch_Name_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TSearch_Name_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TSearch_Name_Khedmat.Size = new System.Drawing.Size(160, 22);
            this.TSearch_Name_Khedmat.TabIndex = 1;
            this.TSearch_Name_Khedmat.TextChanged += new System.EventHandler(this.TSearch_Name_Khedmat_TextChanged);
            // 
            // cmbType_Search_Khedmat
            // 
            this.cmbType_Search_Khedmat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Search_Khedmat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Search_Khedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Search_Khedmat.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Search_Khedmat.FormattingEnabled = true;
            this.cmbType_Search_Khedmat.Items.AddRange(new object[] {
            "جستجو بر اساس نام خدمت",
            "جستجو بر اساس کد",
            "جستجو بر اساس شناسه مالیاتی",
            "جستجو بر اساس قیمت خرید",
            "جستجو بر اساس قیمت فروش"});
            this.cmbType_Search_Khedmat.Location = new System.Drawing.Point(13, 6);
            this.cmbType_Search_Khedmat.Name = "cmbType_Search_Khedmat";
            this.cmbType_Search_Khedmat.Size = new System.Drawing.Size(160, 22);
            this.cmbType_Search_Khedmat.TabIndex = 0;
            // 
            // dgKhedmat
            // 
            this.dgKhedmat.AllowUserToAddRows = false;
            this.dgKhedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKhedmat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgKhedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKhedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Khedmat,
            this.Cde_Khedmat,
            this.Shenase_Khedmat,
            this.P_K_Khedmat,
            this.P_F_Khedmat,
            this.Vahede_Name,
            this.ID_tbl_Khedmat});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKhedmat.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgKhedmat.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgKhedmat.Location = new System.Drawing.Point(12, 12);
            this.dgKhedmat.MultiSelect = false;
            this.dgKhedmat.Name = "dgKhedmat";
            this.dgKhedmat.ReadOnly = true;
            this.dgKhedmat.RowHeadersVisible = false;
            this.dgKhedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKhedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKhedmat.Size = new System.Drawing.Size(761, 263);
            this.dgKhedmat.TabIndex = 17;
            this.dgKhedmat.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKhedmat_CellClick);
            this.dgKhedmat.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKhedmat_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Name_Khedmat
            // 
            this.Name_Khedmat.DataPropertyName = "Name_Khedmat";
            this.Name_Khedmat.HeaderText = "نام خدمت";
            this.Name_Khedmat.Name = "Name_Khedmat";
            this.Name_Khedmat.ReadOnly = true;
            this.Name_Khedmat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Khedmat.Width = 190;
            // 
            // Cde_Khedmat
            // 
            this.Cde_Khedmat.DataPropertyName = "Cde_Khedmat";
            this.Cde_Khedmat.HeaderText = "کد";
            this.Cde_Khedmat.Name = "Cde_Khedmat";
            this.Cde_Khedmat.ReadOnly = true;
            this.Cde_Khedmat.Width = 80;
            // 
            // Shenase_Khedmat
            // 
            this.Shenase_Khedmat.DataPropertyName = "Shenase_Khedmat";
            this.Shenase_Khedmat.HeaderText = "شناسه مالیاتی";
            this.Shenase_Khedmat.Name = "Shenase_Khedmat";
            this.Shenase_Khedmat.ReadOnly = true;
            this.Shenase_Khedmat.Width = 140;
            // 
            // P_K_Khedmat
            // 
            this.P_K_Khedmat.DataPropertyName = "P_K_Khedmat";
            this.P_K_Khedmat.HeaderText = "قیمت خرید";
            this.P_K_Khedmat.Name = "P_K_Khedmat";
            this.P_K_Khedmat.ReadOnly = true;
            // 
            // P_F_Khedmat
            // 
            this.P_F_Khedmat.DataPropertyName = "P_F_Khedmat";
            this.P_F_Khedmat.HeaderText = "قیمت فروش";
            this.P_F_Khedmat.Name = "P_F_Khedmat";
            this.P_F_Khedmat.ReadOnly = true;
            this.P_F_Khedmat.Width = 110;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.Width = 85;
            // 
            // ID_tbl_Khedmat
            // 
            this.ID_tbl_Khedmat.DataPropertyName = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.HeaderText = "کد جدول خدمت";
            this.ID_tbl_Khedmat.MaxInputLength = 200;
            this.ID_tbl_Khedmat.Name = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.ReadOnly = true;
            this.ID_tbl_Khedmat.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(707, 333);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 395;
            this.label28.Text = "*";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(79, 280);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel.TabIndex = 14;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 280);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(32, 29);
            this.btnGardesh_Hesab.TabIndex = 16;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(45, 280);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(32, 29);
            this.btnPrint_List.TabIndex = 15;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(644, 333);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 387;
            this.label2.Text = "نام خدمت :";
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
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(665, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 29);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(546, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 29);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "جدید (Ctrl+N)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.label16);
            this.groupPanel2.Controls.Add(this.TDarsad_Malyat_Takhfifi);
            this.groupPanel2.Controls.Add(this.chkIS_Avarez_Malyat);
            this.groupPanel2.Controls.Add(this.label10);
            this.groupPanel2.Controls.Add(this.label9);
            this.groupPanel2.Controls.Add(this.label8);
            this.groupPanel2.Controls.Add(this.label7);
            this.groupPanel2.Controls.Add(this.TAvarez_Khedmat);
            this.groupPanel2.Controls.Add(this.TMaliyat_Khedmat);
            this.groupPanel2.Location = new System.Drawing.Point(210, 486);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(571, 38);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(238, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 14);
            this.label16.TabIndex = 414;
            this.label16.Text = "درصد مالیات تخفیفی :";
            // 
            // TDarsad_Malyat_Takhfifi
            // 
            this.TDarsad_Malyat_Takhfifi.ForeColor = System.Drawing.Color.Black;
            this.TDarsad_Malyat_Takhfifi.Location = new System.Drawing.Point(209, 6);
            this.TDarsad_Malyat_Takhfifi.MaxLength = 2;
            this.TDarsad_Malyat_Takhfifi.Name = "TDarsad_Malyat_Takhfifi";
            this.TDarsad_Malyat_Takhfifi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDarsad_Malyat_Takhfifi.ShortcutsEnabled = false;
            this.TDarsad_Malyat_Takhfifi.Size = new System.Drawing.Size(29, 22);
            this.TDarsad_Malyat_Takhfifi.TabIndex = 1;
            this.TDarsad_Malyat_Takhfifi.Text = "0";
            this.TDarsad_Malyat_Takhfifi.TextChanged += new System.EventHandler(this.TDarsad_Malyat_Takhfifi_TextChanged);
            this.TDarsad_Malyat_Takhfifi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDarsad_Malyat_Takhfifi_KeyDown);
            this.TDarsad_Malyat_Takhfifi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TDarsad_Malyat_Takhfifi_KeyPress);
            // 
            // chkIS_Avarez_Malyat
            // 
            this.chkIS_Avarez_Malyat.AutoSize = true;
            this.chkIS_Avarez_Malyat.ForeColor = System.Drawing.Color.Maroon;
            this.chkIS_Avarez_Malyat.Location = new System.Drawing.Point(373, 8);
            this.chkIS_Avarez_Malyat.Name = "chkIS_Avarez_Malyat";
            this.chkIS_Avarez_Malyat.Size = new System.Drawing.Size(190, 18);
            this.chkIS_Avarez_Malyat.TabIndex = 0;
            this.chkIS_Avarez_Malyat.Text = "شامل عوارض و مالیات می باشد";
            this.chkIS_Avarez_Malyat.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(-3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 14);
            this.label10.TabIndex = 412;
            this.label10.Text = "%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(101, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 14);
            this.label9.TabIndex = 411;
            this.label9.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(47, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 14);
            this.label8.TabIndex = 410;
            this.label8.Text = "مالیات :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(149, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 409;
            this.label7.Text = "عوارض :";
            // 
            // TAvarez_Khedmat
            // 
            this.TAvarez_Khedmat.ForeColor = System.Drawing.Color.Black;
            this.TAvarez_Khedmat.Location = new System.Drawing.Point(120, 6);
            this.TAvarez_Khedmat.MaxLength = 2;
            this.TAvarez_Khedmat.Name = "TAvarez_Khedmat";
            this.TAvarez_Khedmat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TAvarez_Khedmat.ShortcutsEnabled = false;
            this.TAvarez_Khedmat.Size = new System.Drawing.Size(29, 22);
            this.TAvarez_Khedmat.TabIndex = 2;
            this.TAvarez_Khedmat.Text = "0";
            this.TAvarez_Khedmat.TextChanged += new System.EventHandler(this.TAvarez_Khedmat_TextChanged);
            this.TAvarez_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TAvarez_Khedmat_KeyDown);
            this.TAvarez_Khedmat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TAvarez_Khedmat_KeyPress);
            // 
            // TMaliyat_Khedmat
            // 
            this.TMaliyat_Khedmat.ForeColor = System.Drawing.Color.Black;
            this.TMaliyat_Khedmat.Location = new System.Drawing.Point(17, 6);
            this.TMaliyat_Khedmat.MaxLength = 2;
            this.TMaliyat_Khedmat.Name = "TMaliyat_Khedmat";
            this.TMaliyat_Khedmat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TMaliyat_Khedmat.ShortcutsEnabled = false;
            this.TMaliyat_Khedmat.Size = new System.Drawing.Size(29, 22);
            this.TMaliyat_Khedmat.TabIndex = 3;
            this.TMaliyat_Khedmat.Text = "0";
            this.TMaliyat_Khedmat.TextChanged += new System.EventHandler(this.TMaliyat_Khedmat_TextChanged);
            this.TMaliyat_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMaliyat_Khedmat_KeyDown);
            this.TMaliyat_Khedmat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMaliyat_Khedmat_KeyPress);
            // 
            // cmbVahed_Kala
            // 
            this.cmbVahed_Kala.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVahed_Kala.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVahed_Kala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVahed_Kala.ForeColor = System.Drawing.Color.Black;
            this.cmbVahed_Kala.FormattingEnabled = true;
            this.cmbVahed_Kala.Location = new System.Drawing.Point(238, 391);
            this.cmbVahed_Kala.Name = "cmbVahed_Kala";
            this.cmbVahed_Kala.Size = new System.Drawing.Size(116, 22);
            this.cmbVahed_Kala.TabIndex = 5;
            this.cmbVahed_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVahed_Kala_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(355, 394);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 14);
            this.label20.TabIndex = 410;
            this.label20.Text = "واحد خدمت :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(426, 395);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 14);
            this.label13.TabIndex = 414;
            this.label13.Text = "*";
            // 
            // btnVahed_Kala
            // 
            this.btnVahed_Kala.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnVahed_Kala.ForeColor = System.Drawing.Color.Black;
            this.btnVahed_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnVahed_Kala.Image")));
            this.btnVahed_Kala.Location = new System.Drawing.Point(218, 390);
            this.btnVahed_Kala.Name = "btnVahed_Kala";
            this.btnVahed_Kala.Size = new System.Drawing.Size(18, 24);
            this.btnVahed_Kala.TabIndex = 6;
            this.btnVahed_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVahed_Kala.UseVisualStyleBackColor = true;
            this.btnVahed_Kala.Click += new System.EventHandler(this.btnVahed_Kala_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(350, 362);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 14);
            this.label5.TabIndex = 423;
            this.label5.Text = "قیمت فروش :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(350, 334);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 14);
            this.label4.TabIndex = 422;
            this.label4.Text = "قیمت خرید :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(644, 362);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 14);
            this.label14.TabIndex = 429;
            this.label14.Text = "کد خدمت :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(646, 458);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 14);
            this.label12.TabIndex = 432;
            this.label12.Text = "توضیحات :";
            // 
            // groupPanel11
            // 
            this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(12, 330);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(192, 78);
            this.groupPanel11.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel11.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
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
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 18;
            this.groupPanel11.Text = "وضعیت";
            // 
            // rdoPassive
            // 
            this.rdoPassive.AutoSize = true;
            this.rdoPassive.BackColor = System.Drawing.Color.Transparent;
            this.rdoPassive.ForeColor = System.Drawing.Color.Black;
            this.rdoPassive.Location = new System.Drawing.Point(13, 15);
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
            this.rdoActive.Location = new System.Drawing.Point(105, 15);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(46, 17);
            this.rdoActive.TabIndex = 0;
            this.rdoActive.TabStop = true;
            this.rdoActive.Text = "فعال";
            this.rdoActive.UseVisualStyleBackColor = false;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(12, 317);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(761, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 840;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(771, 391);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(14, 14);
            this.label31.TabIndex = 843;
            this.label31.Text = "*";
            // 
            // TShenase_Khedmat
            // 
            this.TShenase_Khedmat.Location = new System.Drawing.Point(444, 391);
            this.TShenase_Khedmat.MaxLength = 200;
            this.TShenase_Khedmat.Name = "TShenase_Khedmat";
            this.TShenase_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TShenase_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TShenase_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TShenase_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TShenase_Khedmat.Size = new System.Drawing.Size(199, 22);
            this.TShenase_Khedmat.TabIndex = 4;
            this.TShenase_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TShenase_Khedmat_KeyDown);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(644, 394);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(130, 14);
            this.label24.TabIndex = 842;
            this.label24.Text = "شناسه مالیاتی خدمت :";
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(426, 280);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(116, 29);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "حذف (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // TName_Khedmat
            // 
            this.TName_Khedmat.Location = new System.Drawing.Point(444, 330);
            this.TName_Khedmat.MaxLength = 50;
            this.TName_Khedmat.Name = "TName_Khedmat";
            this.TName_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TName_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TName_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TName_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TName_Khedmat.Size = new System.Drawing.Size(199, 22);
            this.TName_Khedmat.TabIndex = 0;
            this.TName_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Khedmat_KeyDown);
            // 
            // TCode_Khedmat
            // 
            this.TCode_Khedmat.Location = new System.Drawing.Point(444, 359);
            this.TCode_Khedmat.MaxLength = 50;
            this.TCode_Khedmat.Name = "TCode_Khedmat";
            this.TCode_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TCode_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TCode_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TCode_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TCode_Khedmat.Size = new System.Drawing.Size(199, 22);
            this.TCode_Khedmat.TabIndex = 2;
            // 
            // TDesc_Khedmat
            // 
            this.TDesc_Khedmat.Location = new System.Drawing.Point(219, 455);
            this.TDesc_Khedmat.MaxLength = 50;
            this.TDesc_Khedmat.Name = "TDesc_Khedmat";
            this.TDesc_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TDesc_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TDesc_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TDesc_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TDesc_Khedmat.Size = new System.Drawing.Size(424, 22);
            this.TDesc_Khedmat.TabIndex = 8;
            this.TDesc_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDesc_Khedmat_KeyDown);
            // 
            // TPrice_Kharid_Khedmat
            // 
            this.TPrice_Kharid_Khedmat.Location = new System.Drawing.Point(219, 330);
            this.TPrice_Kharid_Khedmat.MaxLength = 50;
            this.TPrice_Kharid_Khedmat.Name = "TPrice_Kharid_Khedmat";
            this.TPrice_Kharid_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TPrice_Kharid_Khedmat.Cyvivan_TexBoxs_IsDigit = true;
            this.TPrice_Kharid_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TPrice_Kharid_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TPrice_Kharid_Khedmat.Size = new System.Drawing.Size(130, 22);
            this.TPrice_Kharid_Khedmat.TabIndex = 1;
            this.TPrice_Kharid_Khedmat.Text = "0";
            this.TPrice_Kharid_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPrice_Kharid_Khedmat_KeyDown);
            // 
            // TPrice_Forosh_Khedmat
            // 
            this.TPrice_Forosh_Khedmat.Location = new System.Drawing.Point(219, 359);
            this.TPrice_Forosh_Khedmat.MaxLength = 50;
            this.TPrice_Forosh_Khedmat.Name = "TPrice_Forosh_Khedmat";
            this.TPrice_Forosh_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TPrice_Forosh_Khedmat.Cyvivan_TexBoxs_IsDigit = true;
            this.TPrice_Forosh_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TPrice_Forosh_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TPrice_Forosh_Khedmat.Size = new System.Drawing.Size(130, 22);
            this.TPrice_Forosh_Khedmat.TabIndex = 3;
            this.TPrice_Forosh_Khedmat.Text = "0";
            this.TPrice_Forosh_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPrice_Forosh_Khedmat_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(759, 423);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 14);
            this.label44.TabIndex = 1240;
            this.label44.Text = "*";
            // 
            // TDesc_Shenase_Khedmat
            // 
            this.TDesc_Shenase_Khedmat.Location = new System.Drawing.Point(219, 421);
            this.TDesc_Shenase_Khedmat.MaxLength = 500;
            this.TDesc_Shenase_Khedmat.Name = "TDesc_Shenase_Khedmat";
            this.TDesc_Shenase_Khedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TDesc_Shenase_Khedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.TDesc_Shenase_Khedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TDesc_Shenase_Khedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TDesc_Shenase_Khedmat.Size = new System.Drawing.Size(424, 22);
            this.TDesc_Shenase_Khedmat.TabIndex = 7;
            this.TDesc_Shenase_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDesc_Shenase_Khedmat_KeyDown);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(646, 424);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(115, 14);
            this.label52.TabIndex = 1239;
            this.label52.Text = "شرح مالیاتی خدمت :";
            // 
            // frmKhedmat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 532);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.TDesc_Shenase_Khedmat);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.TPrice_Forosh_Khedmat);
            this.Controls.Add(this.TPrice_Kharid_Khedmat);
            this.Controls.Add(this.TCode_Khedmat);
            this.Controls.Add(this.TName_Khedmat);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.TDesc_Khedmat);
            this.Controls.Add(this.TShenase_Khedmat);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnVahed_Kala);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbVahed_Kala);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dgKhedmat);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmKhedmat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مدیرت خدمت";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmKhedmat_FormClosed);
            this.Load += new System.EventHandler(this.frmKhedmat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKhedmat_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhedmat)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhedmat;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TAvarez_Khedmat;
        private System.Windows.Forms.TextBox TMaliyat_Khedmat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkIS_Avarez_Malyat;
        private System.Windows.Forms.ComboBox cmbVahed_Kala;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbType_Search_Khedmat;
        private System.Windows.Forms.Button btnVahed_Kala;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TDarsad_Malyat_Takhfifi;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label label31;
        private DorlaRex.Cyvivan_TexBoxs TShenase_Khedmat;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cde_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shenase_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_K_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_F_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TName_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TCode_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TDesc_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TPrice_Kharid_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TPrice_Forosh_Khedmat;
        private DorlaRex.Cyvivan_TexBoxs TSearch_Name_Khedmat;
        private System.Windows.Forms.Label label44;
        private DorlaRex.Cyvivan_TexBoxs TDesc_Shenase_Khedmat;
        private System.Windows.Forms.Label label52;
    }
}
