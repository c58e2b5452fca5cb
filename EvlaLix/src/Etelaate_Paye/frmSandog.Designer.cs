namespace EvlaLix.Etelaate_Paye
{
    partial class frmSandog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSandog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName_Sandog = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TDate_Create_Sandog = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.dgSandog = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aval_Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_D_To_Sndg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_P_Frm_Sndg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateCreate_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSearch_Name_Sandog = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtCode_Hesab_Sarfasl_Moein_Sandog = new System.Windows.Forms.TextBox();
            this.txtName_Hesab_Sarfasl_Moein_Sandog = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkAlw_To_Mnus = new System.Windows.Forms.CheckBox();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtMojodi_AvalDore_Sandog = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Sarfasl = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgSandog)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.groupPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(567, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 5;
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
            this.btnCancel.Location = new System.Drawing.Point(447, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "جدید (Ctrl+N)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 314);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(29, 29);
            this.btnGardesh_Hesab.TabIndex = 10;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(44, 314);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List.TabIndex = 9;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // txtCode_Hesab_Sarfasl_Tafsil_Sandog
            // 
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.Location = new System.Drawing.Point(217, 393);
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.MaxLength = 150;
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.Name = "txtCode_Hesab_Sarfasl_Tafsil_Sandog";
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.Size = new System.Drawing.Size(117, 22);
            this.txtCode_Hesab_Sarfasl_Tafsil_Sandog.TabIndex = 128;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(577, 396);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 126;
            this.label2.Text = "نام صندوق :";
            // 
            // txtName_Sandog
            // 
            this.txtName_Sandog.Location = new System.Drawing.Point(408, 393);
            this.txtName_Sandog.MaxLength = 150;
            this.txtName_Sandog.Name = "txtName_Sandog";
            this.txtName_Sandog.Size = new System.Drawing.Size(168, 22);
            this.txtName_Sandog.TabIndex = 0;
            this.txtName_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Sandog_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(334, 396);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 127;
            this.label3.Text = "کد سرفصل :";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(76, 314);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 8;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(644, 393);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 377;
            this.label28.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(577, 425);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 379;
            this.label4.Text = "موجودی اول دوره :";
            // 
            // TDate_Create_Sandog
            // 
            this.TDate_Create_Sandog.ForeColor = System.Drawing.Color.Black;
            this.TDate_Create_Sandog.Location = new System.Drawing.Point(217, 421);
            this.TDate_Create_Sandog.Mask = "####/##/##";
            this.TDate_Create_Sandog.Name = "TDate_Create_Sandog";
            this.TDate_Create_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Create_Sandog.Size = new System.Drawing.Size(117, 22);
            this.TDate_Create_Sandog.TabIndex = 3;
            this.TDate_Create_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_Create_Sandog_KeyDown);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(334, 425);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 14);
            this.label48.TabIndex = 380;
            this.label48.Text = "تاریخ افتتاح :";
            // 
            // dgSandog
            // 
            this.dgSandog.AllowUserToAddRows = false;
            this.dgSandog.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSandog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSandog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSandog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Hesab_Sarfasl_Tafsil_Sandog,
            this.Name_Sandog,
            this.Aval_Mnd,
            this.J_D_To_Sndg,
            this.J_P_Frm_Sndg,
            this.Mnd,
            this.DateCreate_Sandog,
            this.clmDel,
            this.ID_tbl_Sandog});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSandog.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgSandog.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgSandog.Location = new System.Drawing.Point(12, 12);
            this.dgSandog.MultiSelect = false;
            this.dgSandog.Name = "dgSandog";
            this.dgSandog.ReadOnly = true;
            this.dgSandog.RowHeadersVisible = false;
            this.dgSandog.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSandog.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgSandog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSandog.Size = new System.Drawing.Size(662, 295);
            this.dgSandog.TabIndex = 12;
            this.dgSandog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSandog_CellClick);
            this.dgSandog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSandog_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Sandog
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Sandog";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Name = "Code_Hesab_Sarfasl_Tafsil_Sandog";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Width = 105;
            // 
            // Name_Sandog
            // 
            this.Name_Sandog.DataPropertyName = "Name_Sandog";
            this.Name_Sandog.HeaderText = "نام صندوق";
            this.Name_Sandog.Name = "Name_Sandog";
            this.Name_Sandog.ReadOnly = true;
            this.Name_Sandog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Sandog.Width = 170;
            // 
            // Aval_Mnd
            // 
            this.Aval_Mnd.DataPropertyName = "Aval_Mnd";
            this.Aval_Mnd.HeaderText = "موجودی اول دوره/اولین سال مالی";
            this.Aval_Mnd.Name = "Aval_Mnd";
            this.Aval_Mnd.ReadOnly = true;
            this.Aval_Mnd.Width = 105;
            // 
            // J_D_To_Sndg
            // 
            this.J_D_To_Sndg.DataPropertyName = "J_D_To_Sndg";
            this.J_D_To_Sndg.HeaderText = "جمع دریافتی";
            this.J_D_To_Sndg.Name = "J_D_To_Sndg";
            this.J_D_To_Sndg.ReadOnly = true;
            this.J_D_To_Sndg.Width = 105;
            // 
            // J_P_Frm_Sndg
            // 
            this.J_P_Frm_Sndg.DataPropertyName = "J_P_Frm_Sndg";
            this.J_P_Frm_Sndg.HeaderText = "جمع پرداختی";
            this.J_P_Frm_Sndg.Name = "J_P_Frm_Sndg";
            this.J_P_Frm_Sndg.ReadOnly = true;
            this.J_P_Frm_Sndg.Width = 105;
            // 
            // Mnd
            // 
            this.Mnd.DataPropertyName = "Mnd";
            this.Mnd.HeaderText = "مانده";
            this.Mnd.Name = "Mnd";
            this.Mnd.ReadOnly = true;
            this.Mnd.Width = 105;
            // 
            // DateCreate_Sandog
            // 
            this.DateCreate_Sandog.DataPropertyName = "DateCreate_Sandog";
            this.DateCreate_Sandog.HeaderText = "تاریخ ایجاد";
            this.DateCreate_Sandog.MaxInputLength = 300;
            this.DateCreate_Sandog.Name = "DateCreate_Sandog";
            this.DateCreate_Sandog.ReadOnly = true;
            this.DateCreate_Sandog.Width = 90;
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
            this.clmDel.Width = 45;
            // 
            // ID_tbl_Sandog
            // 
            this.ID_tbl_Sandog.DataPropertyName = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.HeaderText = "کد جدول صندوق";
            this.ID_tbl_Sandog.MaxInputLength = 200;
            this.ID_tbl_Sandog.Name = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.ReadOnly = true;
            this.ID_tbl_Sandog.Visible = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSearch_Name_Sandog);
            this.groupPanel1.Location = new System.Drawing.Point(9, 428);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(192, 57);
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
            this.groupPanel1.TabIndex = 11;
            this.groupPanel1.Text = "جستجو با نام صندوق";
            // 
            // TSearch_Name_Sandog
            // 
            this.TSearch_Name_Sandog.ForeColor = System.Drawing.Color.Black;
            this.TSearch_Name_Sandog.Location = new System.Drawing.Point(32, 7);
            this.TSearch_Name_Sandog.MaxLength = 150;
            this.TSearch_Name_Sandog.Name = "TSearch_Name_Sandog";
            this.TSearch_Name_Sandog.Size = new System.Drawing.Size(119, 22);
            this.TSearch_Name_Sandog.TabIndex = 0;
            this.TSearch_Name_Sandog.TextChanged += new System.EventHandler(this.TSearch_Name_Sandog_TextChanged);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(335, 313);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtCode_Hesab_Sarfasl_Moein_Sandog
            // 
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.ForeColor = System.Drawing.Color.Black;
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.Location = new System.Drawing.Point(218, 365);
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.MaxLength = 300;
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.Name = "txtCode_Hesab_Sarfasl_Moein_Sandog";
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.Size = new System.Drawing.Size(116, 22);
            this.txtCode_Hesab_Sarfasl_Moein_Sandog.TabIndex = 387;
            // 
            // txtName_Hesab_Sarfasl_Moein_Sandog
            // 
            this.txtName_Hesab_Sarfasl_Moein_Sandog.ForeColor = System.Drawing.Color.Black;
            this.txtName_Hesab_Sarfasl_Moein_Sandog.Location = new System.Drawing.Point(408, 365);
            this.txtName_Hesab_Sarfasl_Moein_Sandog.MaxLength = 300;
            this.txtName_Hesab_Sarfasl_Moein_Sandog.Name = "txtName_Hesab_Sarfasl_Moein_Sandog";
            this.txtName_Hesab_Sarfasl_Moein_Sandog.ReadOnly = true;
            this.txtName_Hesab_Sarfasl_Moein_Sandog.Size = new System.Drawing.Size(168, 22);
            this.txtName_Hesab_Sarfasl_Moein_Sandog.TabIndex = 385;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(576, 368);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(79, 14);
            this.label29.TabIndex = 386;
            this.label29.Text = "معین صندوق :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(334, 368);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 14);
            this.label5.TabIndex = 388;
            this.label5.Text = "کد معین :";
            // 
            // chkAlw_To_Mnus
            // 
            this.chkAlw_To_Mnus.AutoSize = true;
            this.chkAlw_To_Mnus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkAlw_To_Mnus.ForeColor = System.Drawing.Color.Black;
            this.chkAlw_To_Mnus.Location = new System.Drawing.Point(344, 457);
            this.chkAlw_To_Mnus.Name = "chkAlw_To_Mnus";
            this.chkAlw_To_Mnus.Size = new System.Drawing.Size(232, 18);
            this.chkAlw_To_Mnus.TabIndex = 2;
            this.chkAlw_To_Mnus.Text = "اجازه موجودی منفی به صندوق داده شود";
            this.chkAlw_To_Mnus.UseVisualStyleBackColor = true;
            // 
            // groupPanel11
            // 
            this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(9, 364);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(192, 46);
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
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 4;
            this.groupPanel11.Text = "وضعیت";
            // 
            // rdoPassive
            // 
            this.rdoPassive.AutoSize = true;
            this.rdoPassive.BackColor = System.Drawing.Color.Transparent;
            this.rdoPassive.ForeColor = System.Drawing.Color.Black;
            this.rdoPassive.Location = new System.Drawing.Point(12, 3);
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
            this.rdoActive.Location = new System.Drawing.Point(102, 3);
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
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(12, 351);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(656, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 841;
            // 
            // txtMojodi_AvalDore_Sandog
            // 
            this.txtMojodi_AvalDore_Sandog.Location = new System.Drawing.Point(408, 422);
            this.txtMojodi_AvalDore_Sandog.MaxLength = 21;
            this.txtMojodi_AvalDore_Sandog.Name = "txtMojodi_AvalDore_Sandog";
            this.txtMojodi_AvalDore_Sandog.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMojodi_AvalDore_Sandog.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMojodi_AvalDore_Sandog.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMojodi_AvalDore_Sandog.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMojodi_AvalDore_Sandog.Size = new System.Drawing.Size(168, 22);
            this.txtMojodi_AvalDore_Sandog.TabIndex = 842;
            this.txtMojodi_AvalDore_Sandog.Text = "0";
            this.txtMojodi_AvalDore_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMojodi_AvalDore_Sandog_KeyDown);
            // 
            // txtID_tbl_Sarfasl
            // 
            this.txtID_tbl_Sarfasl.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_Sarfasl.Location = new System.Drawing.Point(486, 365);
            this.txtID_tbl_Sarfasl.MaxLength = 300;
            this.txtID_tbl_Sarfasl.Name = "txtID_tbl_Sarfasl";
            this.txtID_tbl_Sarfasl.ReadOnly = true;
            this.txtID_tbl_Sarfasl.Size = new System.Drawing.Size(18, 22);
            this.txtID_tbl_Sarfasl.TabIndex = 843;
            this.txtID_tbl_Sarfasl.Text = "0";
            this.txtID_tbl_Sarfasl.Visible = false;
            // 
            // frmSandog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 494);
            this.Controls.Add(this.txtID_tbl_Sarfasl);
            this.Controls.Add(this.txtMojodi_AvalDore_Sandog);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.chkAlw_To_Mnus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCode_Hesab_Sarfasl_Moein_Sandog);
            this.Controls.Add(this.txtName_Hesab_Sarfasl_Moein_Sandog);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dgSandog);
            this.Controls.Add(this.TDate_Create_Sandog);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.txtCode_Hesab_Sarfasl_Tafsil_Sandog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName_Sandog);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSandog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف صندوق";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSandog_FormClosed);
            this.Load += new System.EventHandler(this.frmSandog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSandog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgSandog)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.TextBox txtCode_Hesab_Sarfasl_Tafsil_Sandog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtName_Sandog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox TDate_Create_Sandog;
        private System.Windows.Forms.Label label48;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSandog;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TSearch_Name_Sandog;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtCode_Hesab_Sarfasl_Moein_Sandog;
        private System.Windows.Forms.TextBox txtName_Hesab_Sarfasl_Moein_Sandog;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkAlw_To_Mnus;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_D_To_Sndg;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_P_Frm_Sndg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateCreate_Sandog;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sandog;
        private DorlaRex.Cyvivan_TexBoxs txtMojodi_AvalDore_Sandog;
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl;
    }
}
