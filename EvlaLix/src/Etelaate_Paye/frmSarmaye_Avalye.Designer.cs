namespace EvlaLix.Etelaate_Paye
{
    partial class frmSarmaye_Avalye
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSarmaye_Avalye));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label5 = new System.Windows.Forms.Label();
            this.TCode_Hesab_Sarfasl_Moein_SA = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.TSearch_Name_SA = new System.Windows.Forms.TextBox();
            this.TName_Hesab_Sarfasl_Moein_SA = new System.Windows.Forms.TextBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dgSA = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Taraf_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aval_Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_P_Sarmaye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_D_Sarmaye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_Sod_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.TCode_Hesab_Sarfasl_Tafsil_SA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDarsad_Sod_SarmayeGozar = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtid_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.txtMojodi_SA = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Sarfasl = new System.Windows.Forms.TextBox();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSA)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(347, 366);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 14);
            this.label5.TabIndex = 453;
            this.label5.Text = "کد معین :";
            // 
            // TCode_Hesab_Sarfasl_Moein_SA
            // 
            this.TCode_Hesab_Sarfasl_Moein_SA.ForeColor = System.Drawing.Color.Black;
            this.TCode_Hesab_Sarfasl_Moein_SA.Location = new System.Drawing.Point(201, 363);
            this.TCode_Hesab_Sarfasl_Moein_SA.MaxLength = 300;
            this.TCode_Hesab_Sarfasl_Moein_SA.Name = "TCode_Hesab_Sarfasl_Moein_SA";
            this.TCode_Hesab_Sarfasl_Moein_SA.ReadOnly = true;
            this.TCode_Hesab_Sarfasl_Moein_SA.Size = new System.Drawing.Size(146, 22);
            this.TCode_Hesab_Sarfasl_Moein_SA.TabIndex = 451;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(646, 364);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(81, 14);
            this.label29.TabIndex = 450;
            this.label29.Text = "معین سرمایه :";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(422, 316);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // TSearch_Name_SA
            // 
            this.TSearch_Name_SA.ForeColor = System.Drawing.Color.Black;
            this.TSearch_Name_SA.Location = new System.Drawing.Point(11, 12);
            this.TSearch_Name_SA.MaxLength = 150;
            this.TSearch_Name_SA.Name = "TSearch_Name_SA";
            this.TSearch_Name_SA.Size = new System.Drawing.Size(135, 22);
            this.TSearch_Name_SA.TabIndex = 0;
            this.TSearch_Name_SA.TextChanged += new System.EventHandler(this.TSearch_Name_SA_TextChanged);
            // 
            // TName_Hesab_Sarfasl_Moein_SA
            // 
            this.TName_Hesab_Sarfasl_Moein_SA.ForeColor = System.Drawing.Color.Black;
            this.TName_Hesab_Sarfasl_Moein_SA.Location = new System.Drawing.Point(472, 361);
            this.TName_Hesab_Sarfasl_Moein_SA.MaxLength = 300;
            this.TName_Hesab_Sarfasl_Moein_SA.Name = "TName_Hesab_Sarfasl_Moein_SA";
            this.TName_Hesab_Sarfasl_Moein_SA.ReadOnly = true;
            this.TName_Hesab_Sarfasl_Moein_SA.Size = new System.Drawing.Size(173, 22);
            this.TName_Hesab_Sarfasl_Moein_SA.TabIndex = 452;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSearch_Name_SA);
            this.groupPanel1.Location = new System.Drawing.Point(12, 361);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(161, 80);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 9;
            this.groupPanel1.Text = "جستجو با نام صاحب سرمایه";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(472, 424);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(173, 22);
            this.cmbTaraf_Hesab.TabIndex = 0;
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(347, 400);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 14);
            this.label4.TabIndex = 448;
            this.label4.Text = "مبلغ سرمایه اول دوره :";
            // 
            // dgSA
            // 
            this.dgSA.AllowUserToAddRows = false;
            this.dgSA.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Hesab_Sarfasl_Tafsil_SA,
            this.N_Taraf_SA,
            this.Aval_Mnd,
            this.J_P_Sarmaye,
            this.J_D_Sarmaye,
            this.Mnd,
            this.D_Sod_SA,
            this.clmDel,
            this.ID_tbl_SA,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSA.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgSA.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgSA.Location = new System.Drawing.Point(12, 12);
            this.dgSA.MultiSelect = false;
            this.dgSA.Name = "dgSA";
            this.dgSA.ReadOnly = true;
            this.dgSA.RowHeadersVisible = false;
            this.dgSA.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSA.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgSA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSA.Size = new System.Drawing.Size(748, 295);
            this.dgSA.TabIndex = 10;
            this.dgSA.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSA_CellClick);
            this.dgSA.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSA_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Code_Hesab_Sarfasl_Tafsil_SA
            // 
            this.Code_Hesab_Sarfasl_Tafsil_SA.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_SA";
            this.Code_Hesab_Sarfasl_Tafsil_SA.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_SA.Name = "Code_Hesab_Sarfasl_Tafsil_SA";
            this.Code_Hesab_Sarfasl_Tafsil_SA.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_SA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // N_Taraf_SA
            // 
            this.N_Taraf_SA.DataPropertyName = "N_Taraf_SA";
            this.N_Taraf_SA.HeaderText = "نام صاحب سرمایه";
            this.N_Taraf_SA.Name = "N_Taraf_SA";
            this.N_Taraf_SA.ReadOnly = true;
            this.N_Taraf_SA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.N_Taraf_SA.Width = 170;
            // 
            // Aval_Mnd
            // 
            this.Aval_Mnd.DataPropertyName = "Aval_Mnd";
            this.Aval_Mnd.HeaderText = "سرمایه اول دوره";
            this.Aval_Mnd.Name = "Aval_Mnd";
            this.Aval_Mnd.ReadOnly = true;
            this.Aval_Mnd.Width = 105;
            // 
            // J_P_Sarmaye
            // 
            this.J_P_Sarmaye.DataPropertyName = "J_P_Sarmaye";
            this.J_P_Sarmaye.HeaderText = "جمع برداشت از سرمایه";
            this.J_P_Sarmaye.Name = "J_P_Sarmaye";
            this.J_P_Sarmaye.ReadOnly = true;
            this.J_P_Sarmaye.Width = 105;
            // 
            // J_D_Sarmaye
            // 
            this.J_D_Sarmaye.DataPropertyName = "J_D_Sarmaye";
            this.J_D_Sarmaye.HeaderText = "جمع اضافه کردن به سرمایه";
            this.J_D_Sarmaye.Name = "J_D_Sarmaye";
            this.J_D_Sarmaye.ReadOnly = true;
            this.J_D_Sarmaye.Width = 105;
            // 
            // Mnd
            // 
            this.Mnd.DataPropertyName = "Mnd";
            this.Mnd.HeaderText = "سرمایه نهایی";
            this.Mnd.Name = "Mnd";
            this.Mnd.ReadOnly = true;
            this.Mnd.Width = 105;
            // 
            // D_Sod_SA
            // 
            this.D_Sod_SA.DataPropertyName = "D_Sod_SA";
            this.D_Sod_SA.HeaderText = "درصد سود سهام شرکاء";
            this.D_Sod_SA.Name = "D_Sod_SA";
            this.D_Sod_SA.ReadOnly = true;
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
            // ID_tbl_SA
            // 
            this.ID_tbl_SA.DataPropertyName = "ID_tbl_SA";
            this.ID_tbl_SA.HeaderText = "کد جدول سرمایه";
            this.ID_tbl_SA.MaxInputLength = 200;
            this.ID_tbl_SA.Name = "ID_tbl_SA";
            this.ID_tbl_SA.ReadOnly = true;
            this.ID_tbl_SA.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "کد جدول طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 314);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(29, 29);
            this.btnGardesh_Hesab.TabIndex = 8;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(751, 429);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 446;
            this.label28.Text = "*";
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(43, 314);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List.TabIndex = 7;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // TCode_Hesab_Sarfasl_Tafsil_SA
            // 
            this.TCode_Hesab_Sarfasl_Tafsil_SA.Location = new System.Drawing.Point(472, 393);
            this.TCode_Hesab_Sarfasl_Tafsil_SA.MaxLength = 150;
            this.TCode_Hesab_Sarfasl_Tafsil_SA.Name = "TCode_Hesab_Sarfasl_Tafsil_SA";
            this.TCode_Hesab_Sarfasl_Tafsil_SA.ReadOnly = true;
            this.TCode_Hesab_Sarfasl_Tafsil_SA.Size = new System.Drawing.Size(173, 22);
            this.TCode_Hesab_Sarfasl_Tafsil_SA.TabIndex = 442;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(646, 429);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 14);
            this.label2.TabIndex = 440;
            this.label2.Text = "نام صاحب سرمایه :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(646, 398);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 441;
            this.label3.Text = "کد تفصیل :";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(74, 314);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 6;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(653, 315);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(534, 315);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 29);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 431);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 14);
            this.label6.TabIndex = 455;
            this.label6.Text = "درصد سود سهام :";
            // 
            // txtDarsad_Sod_SarmayeGozar
            // 
            this.txtDarsad_Sod_SarmayeGozar.Location = new System.Drawing.Point(220, 426);
            this.txtDarsad_Sod_SarmayeGozar.MaxLength = 2;
            this.txtDarsad_Sod_SarmayeGozar.Name = "txtDarsad_Sod_SarmayeGozar";
            this.txtDarsad_Sod_SarmayeGozar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDarsad_Sod_SarmayeGozar.ShortcutsEnabled = false;
            this.txtDarsad_Sod_SarmayeGozar.Size = new System.Drawing.Size(57, 22);
            this.txtDarsad_Sod_SarmayeGozar.TabIndex = 2;
            this.txtDarsad_Sod_SarmayeGozar.Text = "0";
            this.txtDarsad_Sod_SarmayeGozar.TextChanged += new System.EventHandler(this.txtDarsad_Sod_SarmayeGozar_TextChanged);
            this.txtDarsad_Sod_SarmayeGozar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDarsad_Sod_SarmayeGozar_KeyDown);
            this.txtDarsad_Sod_SarmayeGozar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDarsad_Sod_SarmayeGozar_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(199, 430);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 14);
            this.label7.TabIndex = 456;
            this.label7.Text = "%";
            // 
            // labelX2
            // 
            // 
            // 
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
            this.labelX2.Location = new System.Drawing.Point(14, 350);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(745, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 841;
            // 
            // txtid_tbl_TarafHesab
            // 
            this.txtid_tbl_TarafHesab.Location = new System.Drawing.Point(555, 425);
            this.txtid_tbl_TarafHesab.MaxLength = 150;
            this.txtid_tbl_TarafHesab.Name = "txtid_tbl_TarafHesab";
            this.txtid_tbl_TarafHesab.ReadOnly = true;
            this.txtid_tbl_TarafHesab.Size = new System.Drawing.Size(20, 22);
            this.txtid_tbl_TarafHesab.TabIndex = 842;
            this.txtid_tbl_TarafHesab.Text = "0";
            this.txtid_tbl_TarafHesab.Visible = false;
            // 
            // txtMojodi_SA
            // 
            this.txtMojodi_SA.Location = new System.Drawing.Point(201, 397);
            this.txtMojodi_SA.MaxLength = 21;
            this.txtMojodi_SA.Name = "txtMojodi_SA";
            this.txtMojodi_SA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMojodi_SA.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMojodi_SA.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMojodi_SA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMojodi_SA.Size = new System.Drawing.Size(146, 22);
            this.txtMojodi_SA.TabIndex = 843;
            this.txtMojodi_SA.Text = "0";
            this.txtMojodi_SA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMojodi_SA_KeyDown);
            // 
            // txtID_tbl_Sarfasl
            // 
            this.txtID_tbl_Sarfasl.Location = new System.Drawing.Point(555, 361);
            this.txtID_tbl_Sarfasl.MaxLength = 200;
            this.txtID_tbl_Sarfasl.Name = "txtID_tbl_Sarfasl";
            this.txtID_tbl_Sarfasl.ReadOnly = true;
            this.txtID_tbl_Sarfasl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Sarfasl.Size = new System.Drawing.Size(18, 22);
            this.txtID_tbl_Sarfasl.TabIndex = 844;
            this.txtID_tbl_Sarfasl.Text = "0";
            this.txtID_tbl_Sarfasl.Visible = false;
            // 
            // frmSarmaye_Avalye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 455);
            this.Controls.Add(this.txtID_tbl_Sarfasl);
            this.Controls.Add(this.txtMojodi_SA);
            this.Controls.Add(this.txtid_tbl_TarafHesab);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDarsad_Sod_SarmayeGozar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TCode_Hesab_Sarfasl_Moein_SA);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.TName_Hesab_Sarfasl_Moein_SA);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgSA);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.TCode_Hesab_Sarfasl_Tafsil_SA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSarmaye_Avalye";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سرمایه اولیه / صاحبان سرمایه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSarmaye_Avalye_FormClosed);
            this.Load += new System.EventHandler(this.frmSarmaye_Avalye_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSarmaye_Avalye_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
