namespace EvlaLix.Etelaate_Paye
{
    partial class frmTankhah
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTankhah));
            this.dgTankhah = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aval_Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aval_Type_Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_D_Tnakhah_Gardan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_P_Tnakhah_Gardan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Mnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Tankhah = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSearch_Name_Tankhah = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.TCode_Hesab_Sarfasl_Moein_Tankhah = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TName_Hesab_Sarfasl_Moein_Tankhah = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtID_tbl_Sarfasl = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgTankhah)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.groupPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgTankhah
            // 
            this.dgTankhah.AllowUserToAddRows = false;
            this.dgTankhah.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTankhah.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgTankhah.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTankhah.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah,
            this.Name_TarafHesab,
            this.Aval_Mnd,
            this.Aval_Type_Mnd,
            this.J_D_Tnakhah_Gardan,
            this.J_P_Tnakhah_Gardan,
            this.Mnd,
            this.Type_Mnd,
            this.clmDel,
            this.ID_tbl_Tankhah,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTankhah.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgTankhah.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTankhah.Location = new System.Drawing.Point(12, 12);
            this.dgTankhah.MultiSelect = false;
            this.dgTankhah.Name = "dgTankhah";
            this.dgTankhah.ReadOnly = true;
            this.dgTankhah.RowHeadersVisible = false;
            this.dgTankhah.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTankhah.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgTankhah.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTankhah.Size = new System.Drawing.Size(727, 295);
            this.dgTankhah.TabIndex = 9;
            this.dgTankhah.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTankhah_CellClick);
            this.dgTankhah.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgTankhah_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Tankhah
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Tankhah";
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.Name = "Code_Hesab_Sarfasl_Tafsil_Tankhah";
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_Tafsil_Tankhah.Width = 105;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام تنخواه گردان";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.Width = 180;
            // 
            // Aval_Mnd
            // 
            this.Aval_Mnd.DataPropertyName = "Aval_Mnd";
            this.Aval_Mnd.HeaderText = "موجودی اول دوره";
            this.Aval_Mnd.MaxInputLength = 300;
            this.Aval_Mnd.Name = "Aval_Mnd";
            this.Aval_Mnd.ReadOnly = true;
            this.Aval_Mnd.Width = 105;
            // 
            // Aval_Type_Mnd
            // 
            this.Aval_Type_Mnd.DataPropertyName = "Aval_Type_Mnd";
            this.Aval_Type_Mnd.HeaderText = "ماهیت اول دوره";
            this.Aval_Type_Mnd.Name = "Aval_Type_Mnd";
            this.Aval_Type_Mnd.ReadOnly = true;
            this.Aval_Type_Mnd.Width = 80;
            // 
            // J_D_Tnakhah_Gardan
            // 
            this.J_D_Tnakhah_Gardan.DataPropertyName = "J_D_Tnakhah_Gardan";
            this.J_D_Tnakhah_Gardan.HeaderText = "جمع دریافتی";
            this.J_D_Tnakhah_Gardan.Name = "J_D_Tnakhah_Gardan";
            this.J_D_Tnakhah_Gardan.ReadOnly = true;
            this.J_D_Tnakhah_Gardan.Width = 105;
            // 
            // J_P_Tnakhah_Gardan
            // 
            this.J_P_Tnakhah_Gardan.DataPropertyName = "J_P_Tnakhah_Gardan";
            this.J_P_Tnakhah_Gardan.HeaderText = "جمع پرداختی";
            this.J_P_Tnakhah_Gardan.Name = "J_P_Tnakhah_Gardan";
            this.J_P_Tnakhah_Gardan.ReadOnly = true;
            this.J_P_Tnakhah_Gardan.Width = 105;
            // 
            // Mnd
            // 
            this.Mnd.DataPropertyName = "Mnd";
            this.Mnd.HeaderText = "مانده";
            this.Mnd.Name = "Mnd";
            this.Mnd.ReadOnly = true;
            this.Mnd.Width = 105;
            // 
            // Type_Mnd
            // 
            this.Type_Mnd.DataPropertyName = "Type_Mnd";
            this.Type_Mnd.HeaderText = "ماهیت طی دوره";
            this.Type_Mnd.Name = "Type_Mnd";
            this.Type_Mnd.ReadOnly = true;
            this.Type_Mnd.Width = 80;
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
            // ID_tbl_Tankhah
            // 
            this.ID_tbl_Tankhah.DataPropertyName = "ID_tbl_Tankhah";
            this.ID_tbl_Tankhah.HeaderText = "کد جدول تنخواه گردان";
            this.ID_tbl_Tankhah.MaxInputLength = 200;
            this.ID_tbl_Tankhah.Name = "ID_tbl_Tankhah";
            this.ID_tbl_Tankhah.ReadOnly = true;
            this.ID_tbl_Tankhah.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "کد جدول طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(730, 424);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 394;
            this.label28.Text = "*";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(74, 314);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 5;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(632, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 29);
            this.btnSave.TabIndex = 2;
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
            this.btnNew.Location = new System.Drawing.Point(514, 313);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 29);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 314);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(29, 29);
            this.btnGardesh_Hesab.TabIndex = 7;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(43, 314);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List.TabIndex = 6;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // TCode_Hesab_Sarfasl_Tafsil_Tankhah
            // 
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.Location = new System.Drawing.Point(440, 391);
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.MaxLength = 150;
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.Name = "TCode_Hesab_Sarfasl_Tafsil_Tankhah";
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.ReadOnly = true;
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.Size = new System.Drawing.Size(196, 22);
            this.TCode_Hesab_Sarfasl_Tafsil_Tankhah.TabIndex = 388;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(637, 424);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 14);
            this.label2.TabIndex = 386;
            this.label2.Text = "نام تنخواه گردان :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(637, 396);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 387;
            this.label3.Text = "کد سرفصل :";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(440, 419);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(196, 22);
            this.cmbTaraf_Hesab.TabIndex = 0;
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.TextChanged += new System.EventHandler(this.cmbTaraf_Hesab_TextChanged);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSearch_Name_Tankhah);
            this.groupPanel1.Location = new System.Drawing.Point(12, 361);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(154, 80);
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
            this.groupPanel1.TabIndex = 8;
            this.groupPanel1.Text = "جستجو با نام تنخواه گردان";
            // 
            // TSearch_Name_Tankhah
            // 
            this.TSearch_Name_Tankhah.ForeColor = System.Drawing.Color.Black;
            this.TSearch_Name_Tankhah.Location = new System.Drawing.Point(14, 12);
            this.TSearch_Name_Tankhah.MaxLength = 150;
            this.TSearch_Name_Tankhah.Name = "TSearch_Name_Tankhah";
            this.TSearch_Name_Tankhah.Size = new System.Drawing.Size(119, 22);
            this.TSearch_Name_Tankhah.TabIndex = 0;
            this.TSearch_Name_Tankhah.TextChanged += new System.EventHandler(this.TSearch_Name_Tankhah_TextChanged);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(402, 313);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // TCode_Hesab_Sarfasl_Moein_Tankhah
            // 
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.ForeColor = System.Drawing.Color.Black;
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.Location = new System.Drawing.Point(182, 361);
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.MaxLength = 300;
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.Name = "TCode_Hesab_Sarfasl_Moein_Tankhah";
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.ReadOnly = true;
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.Size = new System.Drawing.Size(167, 22);
            this.TCode_Hesab_Sarfasl_Moein_Tankhah.TabIndex = 429;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(637, 364);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(105, 14);
            this.label29.TabIndex = 428;
            this.label29.Text = "معین تنخواه گردان :";
            // 
            // TName_Hesab_Sarfasl_Moein_Tankhah
            // 
            this.TName_Hesab_Sarfasl_Moein_Tankhah.ForeColor = System.Drawing.Color.Black;
            this.TName_Hesab_Sarfasl_Moein_Tankhah.Location = new System.Drawing.Point(440, 361);
            this.TName_Hesab_Sarfasl_Moein_Tankhah.MaxLength = 300;
            this.TName_Hesab_Sarfasl_Moein_Tankhah.Name = "TName_Hesab_Sarfasl_Moein_Tankhah";
            this.TName_Hesab_Sarfasl_Moein_Tankhah.ReadOnly = true;
            this.TName_Hesab_Sarfasl_Moein_Tankhah.Size = new System.Drawing.Size(196, 22);
            this.TName_Hesab_Sarfasl_Moein_Tankhah.TabIndex = 432;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(349, 364);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 14);
            this.label5.TabIndex = 433;
            this.label5.Text = "کد معین :";
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(490, 419);
            this.txtID_tbl_TarafHesab.MaxLength = 150;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 319;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // groupPanel11
            // 
            this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(182, 391);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(192, 50);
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
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 1;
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
            this.labelX2.Size = new System.Drawing.Size(725, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 841;
            // 
            // txtID_tbl_Sarfasl
            // 
            this.txtID_tbl_Sarfasl.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_Sarfasl.Location = new System.Drawing.Point(490, 361);
            this.txtID_tbl_Sarfasl.MaxLength = 300;
            this.txtID_tbl_Sarfasl.Name = "txtID_tbl_Sarfasl";
            this.txtID_tbl_Sarfasl.ReadOnly = true;
            this.txtID_tbl_Sarfasl.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Sarfasl.TabIndex = 844;
            this.txtID_tbl_Sarfasl.Text = "0";
            this.txtID_tbl_Sarfasl.Visible = false;
            // 
            // frmTankhah
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 448);
            this.Controls.Add(this.txtID_tbl_Sarfasl);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TName_Hesab_Sarfasl_Moein_Tankhah);
            this.Controls.Add(this.TCode_Hesab_Sarfasl_Moein_Tankhah);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.dgTankhah);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.TCode_Hesab_Sarfasl_Tafsil_Tankhah);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTankhah";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف تنخواه گردان";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTankhah_FormClosed);
            this.Load += new System.EventHandler(this.frmTankhah_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTankhah_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgTankhah)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTankhah;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Tafsil_Tankhah;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TSearch_Name_Tankhah;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Moein_Tankhah;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox TName_Hesab_Sarfasl_Moein_Tankhah;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Tankhah;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Type_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_D_Tnakhah_Gardan;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_P_Tnakhah_Gardan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Mnd;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Tankhah;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl;

    }
}
