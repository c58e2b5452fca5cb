namespace EvlaLix.Etelaate_Paye
{

    public partial class frmTabdil_Arz
    {
        // Fields
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSandog;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DorlaRex.Cyvivan_TexBoxs txtDC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtDt;
        private System.Windows.Forms.Label label8;
        private DorlaRex.Cyvivan_TexBoxs txtTmbg;
        private System.Windows.Forms.Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Arz2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtID_tbl_Arz2;
        private System.Windows.Forms.ComboBox cmbName_Arz2;
        private System.Windows.Forms.Label label11;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Arz1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtID_tbl_Arz1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cmbName_Arz1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Arz1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Arz1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Arz2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Arz2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tmbg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dg;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TArz;
        private System.ComponentModel.IContainer components = null;

        // Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(frmTabdil_Arz));
            System.Windows.Forms.DataGridViewCellStyle style = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle style2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.dgSandog = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Arz1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Arz1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Arz2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Arz2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tmbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_dg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_TArz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBack = new System.Windows.Forms.Button();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtDC = new DorlaRex.Cyvivan_TexBoxs();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTmbg = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCode_Arz2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtID_tbl_Arz2 = new System.Windows.Forms.TextBox();
            this.cmbName_Arz2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCode_Arz1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label29 = new System.Windows.Forms.Label();
            this.txtID_tbl_Arz1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbName_Arz1 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgSandog)).BeginInit();

            this.SuspendLayout();

            btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0x00, 0x00);
            btnSave.Image =(System.Drawing.Image)manager.GetObject("btnSave.Image");
            btnSave.Location = new System.Drawing.Point(0x2d7, 0x13a);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(0x6b, 30);
            btnSave.TabIndex = 5;
            btnSave.Text = "ثبت  (Ctrl+S)";
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            
            btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0x00, 0x00);
            btnCancel.Image=(System.Drawing.Image)manager.GetObject("btnCancel.Image");
            btnCancel.Location = new System.Drawing.Point(607, 314);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(0x74, 0x1d);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "جدید (Ctrl+N)";
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            
            toolTip1.AutomaticDelay = 100;
            toolTip1.AutoPopDelay = 0xbb8;
            toolTip1.InitialDelay = 100;
            toolTip1.IsBalloon = true;
            toolTip1.ReshowDelay = 20;
            
            btnExport_Excel.Enabled = false;
            btnExport_Excel.Image =(System.Drawing.Image)manager.GetObject("btnExport_Excel.Image");
            btnExport_Excel.Location = new System.Drawing.Point(12, 314);
            btnExport_Excel.Name = "btnExport_Excel";
            btnExport_Excel.Size = new System.Drawing.Size(0x1d, 0x1d);
            btnExport_Excel.TabIndex = 8;
            btnExport_Excel.UseVisualStyleBackColor = true;
            btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            
            this.dgSandog.AllowUserToAddRows = false;
            this.dgSandog.BackgroundColor = System.Drawing.SystemColors.Window;
            style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = System.Drawing.SystemColors.Control;
            style.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0xb2);
            style.ForeColor = System.Drawing.SystemColors.WindowText;
            style.Padding = new System.Windows.Forms.Padding(2);
            style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSandog.ColumnHeadersDefaultCellStyle = style;
            this.dgSandog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSandog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clmRadif, this.Name_Arz1, this.Code_Arz1, this.Name_Arz2, this.Code_Arz2, this.Tmbg, this.Dt_dg, this.clmDel, this.ID_tbl_TArz });
            
            style2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = System.Drawing.SystemColors.Window;
            style2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0xb2);
            style2.ForeColor = System.Drawing.SystemColors.ControlText;
            style2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            style2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSandog.DefaultCellStyle = style2;
            this.dgSandog.GridColor = System.Drawing.Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dgSandog.Location = new System.Drawing.Point(12, 12);
            this.dgSandog.MultiSelect = false;
            this.dgSandog.Name = "dgSandog";
            this.dgSandog.ReadOnly = true;
            this.dgSandog.RowHeadersVisible = false;
            this.dgSandog.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSandog.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgSandog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSandog.Size = new System.Drawing.Size(822, 0x127);
            this.dgSandog.TabIndex = 9;
            this.dgSandog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSandog_CellClick);
            this.dgSandog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSandog_CellFormatting);

            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;

            this.Name_Arz1.DataPropertyName = "Name_Arz1";
            this.Name_Arz1.HeaderText = "ارز";
            this.Name_Arz1.Name = "Name_Arz1";
            this.Name_Arz1.ReadOnly = true;
            this.Name_Arz1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Arz1.Width = 160;

            this.Code_Arz1.DataPropertyName = "Code_Arz1";
            this.Code_Arz1.HeaderText = "کد ایزو";
            this.Code_Arz1.Name = "Code_Arz1";
            this.Code_Arz1.ReadOnly = true;

            this.Name_Arz2.DataPropertyName = "Name_Arz2";
            this.Name_Arz2.HeaderText = "ارز مبنا";
            this.Name_Arz2.Name = "Name_Arz2";
            this.Name_Arz2.ReadOnly = true;
            this.Name_Arz2.Width = 160;

            this.Code_Arz2.DataPropertyName = "Code_Arz2";
            this.Code_Arz2.HeaderText = "کد ایزو مبنا";
            this.Code_Arz2.Name = "Code_Arz2";
            this.Code_Arz2.ReadOnly = true;

            this.Tmbg.DataPropertyName = "Tmbg";
            this.Tmbg.HeaderText = "نسبت تبدیل";
            this.Tmbg.Name = "Tmbg";
            this.Tmbg.ReadOnly = true;
            this.Tmbg.Width = 0x69;
            
            this.Dt_dg.DataPropertyName = "Dt";
            this.Dt_dg.HeaderText = "تاریخ";
            this.Dt_dg.Name = "Dt_dg";
            this.Dt_dg.ReadOnly = true;
            
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image=(System.Drawing.Image)manager.GetObject("clmDel.Image");
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable =System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 40;
            
            this.ID_tbl_TArz.DataPropertyName = "ID_tbl_TArz";
            this.ID_tbl_TArz.HeaderText = "کد جدول";
            this.ID_tbl_TArz.MaxInputLength = 200;
            this.ID_tbl_TArz.Name = "ID_tbl_TArz";
            this.ID_tbl_TArz.ReadOnly = true;
            this.ID_tbl_TArz.Visible = false;
            
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0x00, 0x00);
            this.btnBack.Image=(System.Drawing.Image)manager.GetObject("btnBack.Image");
            this.btnBack.Location = new System.Drawing.Point(0x1ef, 0x13a);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(0x6c, 0x1d);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);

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
            this.labelX2.Location = new System.Drawing.Point(12, 0x15f);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(0x334, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 0x349;

            this.txtDC.Location = new System.Drawing.Point(12, 0x1cd);
            this.txtDC.MaxLength = 400;
            this.txtDC.Name = "txtDC";
            this.txtDC.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDC.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDC.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDC.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDC.Size = new System.Drawing.Size(0x2d8, 0x16);
            this.txtDC.TabIndex = 4;
            this.txtDC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDC_KeyDown);
            
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(742, 0x1d1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x27, 14);
            this.label7.TabIndex = 0x364;
            this.label7.Text = "شرح :";

            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(12, 0x1ae);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(190, 0x16);
            this.txtDt.TabIndex = 3;
            this.txtDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDt_KeyDown);
            
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(0xca, 0x1b2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x25, 14);
            this.label8.TabIndex = 866;
            this.label8.Text = "تاریخ :";

            this.txtTmbg.Location = new System.Drawing.Point(0x128, 0x1ae);
            this.txtTmbg.MaxLength = 0x16;
            this.txtTmbg.Name = "txtTmbg";
            this.txtTmbg.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTmbg.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTmbg.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtTmbg.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTmbg.Size = new System.Drawing.Size(0x1bc, 0x16);
            this.txtTmbg.TabIndex = 2;
            this.txtTmbg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTmbg_KeyDown);
            
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(742, 0x1b2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x4c, 14);
            this.label9.TabIndex = 864;
            this.label9.Text = "نسبت تبدیل :";
            
            this.txtCode_Arz2.Location = new System.Drawing.Point(12, 0x18f);
            this.txtCode_Arz2.Name = "txtCode_Arz2";
            this.txtCode_Arz2.ReadOnly = true;
            this.txtCode_Arz2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Arz2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Arz2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Arz2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Arz2.Size = new System.Drawing.Size(190, 0x16);
            this.txtCode_Arz2.TabIndex = 11;
            
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(0xcc, 0x193);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x30, 14);
            this.label10.TabIndex = 862;
            this.label10.Text = "کد ایزو :";
            
            this.txtID_tbl_Arz2.Location = new System.Drawing.Point(580, 0x18e);
            this.txtID_tbl_Arz2.MaxLength = 150;
            this.txtID_tbl_Arz2.Name = "txtID_tbl_Arz2";
            this.txtID_tbl_Arz2.ReadOnly = true;
            this.txtID_tbl_Arz2.Size = new System.Drawing.Size(20, 0x16);
            this.txtID_tbl_Arz2.TabIndex = 0x35d;
            this.txtID_tbl_Arz2.Text = "0";
            this.txtID_tbl_Arz2.Visible = false;
            
            this.cmbName_Arz2.FormattingEnabled = true;
            this.cmbName_Arz2.Location = new System.Drawing.Point(0x128, 0x18e);
            this.cmbName_Arz2.Name = "cmbName_Arz2";
            this.cmbName_Arz2.Size = new System.Drawing.Size(0x1bc, 0x16);
            this.cmbName_Arz2.TabIndex =1;
            this.cmbName_Arz2.DropDown += new System.EventHandler(this.cmbName_Arz2_DropDown);
            this.cmbName_Arz2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Arz2_KeyDown);
            this.cmbName_Arz2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Arz2_KeyPress);
            
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(740, 0x192);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x2f, 14);
            this.label11.TabIndex = 0x35c;
            this.label11.Text = "ارز پایه :";

            this.txtCode_Arz1.Location = new System.Drawing.Point(12, 0x16d);
            this.txtCode_Arz1.Name = "txtCode_Arz1";
            this.txtCode_Arz1.ReadOnly = true;
            this.txtCode_Arz1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Arz1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Arz1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Arz1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Arz1.Size = new System.Drawing.Size(190, 0x16);
            this.txtCode_Arz1.TabIndex = 10;
            
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(0xcc, 0x171);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(0x30, 14);
            this.label29.TabIndex = 857;
            this.label29.Text = "کد ایزو :";
            
            this.txtID_tbl_Arz1.Location = new System.Drawing.Point(580, 0x16e);
            this.txtID_tbl_Arz1.MaxLength = 150;
            this.txtID_tbl_Arz1.Name = "txtID_tbl_Arz1";
            this.txtID_tbl_Arz1.ReadOnly = true;
            this.txtID_tbl_Arz1.Size = new System.Drawing.Size(20, 0x16);
            this.txtID_tbl_Arz1.TabIndex = 856;
            this.txtID_tbl_Arz1.Text = "0";
            this.txtID_tbl_Arz1.Visible = false;
            
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(818, 0x1b2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            this.label12.TabIndex = 855;
            this.label12.Text = "*";
            
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(787, 0x191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 14);
            this.label13.TabIndex = 854;
            this.label13.Text = "*";
            
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(766, 0x170);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(14, 14);
            this.label34.TabIndex = 853;
            this.label34.Text = "*";
            
            this.cmbName_Arz1.FormattingEnabled = true;
            this.cmbName_Arz1.Location = new System.Drawing.Point(0x128, 0x16e);
            this.cmbName_Arz1.Name = "cmbName_Arz1";
            this.cmbName_Arz1.Size = new System.Drawing.Size(0x1bc, 0x16);
            this.cmbName_Arz1.TabIndex = 0;
            this.cmbName_Arz1.DropDown += new System.EventHandler(this.cmbName_Arz1_DropDown);
            this.cmbName_Arz1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Arz1_KeyDown);
            this.cmbName_Arz1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Arz1_KeyPress);
           
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(740, 370);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(0x1a, 14);
            this.label48.TabIndex = 852;
            this.label48.Text = "ارز :";
            
            
            
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x349, 0x1ed);

            this.Controls.Add(this.txtDC);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTmbg);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCode_Arz2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtID_tbl_Arz2);
            this.Controls.Add(this.cmbName_Arz2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCode_Arz1);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtID_tbl_Arz1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.cmbName_Arz1);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dgSandog);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0xb2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTabdil_Arz";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف ارز";
            this.Load += new System.EventHandler(this.frmTabdil_Arz_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTabdil_Arz_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgSandog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
 }
