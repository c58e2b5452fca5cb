namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBazkh_Morakhasi));
            this.Group_Mah = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo12 = new System.Windows.Forms.RadioButton();
            this.rdo11 = new System.Windows.Forms.RadioButton();
            this.rdo10 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo8 = new System.Windows.Forms.RadioButton();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.rdo9 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo5 = new System.Windows.Forms.RadioButton();
            this.rdo6 = new System.Windows.Forms.RadioButton();
            this.rdo7 = new System.Windows.Forms.RadioButton();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ted_Mande_Morks_Str = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Ted_Mande_Morks_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ted_Morks_Str = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Ted_Morks_Rz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ted_Morks_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sat_Kar_Yek_Rz_Kaml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hog_P_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtN_Bazkh_Morkhs = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgBed_Zkh_Morkhs = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_Moein_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Moein_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Tafsil_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Tafsil_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label10 = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPardakht1 = new System.Windows.Forms.Button();
            this.Group_Mah.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBed_Zkh_Morkhs)).BeginInit();
            this.SuspendLayout();
            // 
            // Group_Mah
            // 
            this.Group_Mah.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Mah.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Mah.Controls.Add(this.rdo12);
            this.Group_Mah.Controls.Add(this.rdo11);
            this.Group_Mah.Controls.Add(this.rdo10);
            this.Group_Mah.Controls.Add(this.rdo1);
            this.Group_Mah.Controls.Add(this.rdo8);
            this.Group_Mah.Controls.Add(this.rdo4);
            this.Group_Mah.Controls.Add(this.rdo9);
            this.Group_Mah.Controls.Add(this.rdo2);
            this.Group_Mah.Controls.Add(this.rdo5);
            this.Group_Mah.Controls.Add(this.rdo6);
            this.Group_Mah.Controls.Add(this.rdo7);
            this.Group_Mah.Controls.Add(this.rdo3);
            this.Group_Mah.Location = new System.Drawing.Point(12, 12);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(958, 63);
            this.Group_Mah.Style.BackColorGradientAngle = 90;
            this.Group_Mah.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderBottomWidth = 1;
            this.Group_Mah.Style.BorderColor = System.Drawing.Color.Maroon;
            this.Group_Mah.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.Group_Mah.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderLeftWidth = 1;
            this.Group_Mah.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderRightWidth = 1;
            this.Group_Mah.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderTopWidth = 1;
            this.Group_Mah.Style.CornerDiameter = 4;
            this.Group_Mah.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Group_Mah.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.Group_Mah.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Group_Mah.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.Group_Mah.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.TabIndex = 2;
            this.Group_Mah.Text = "ماه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(37, 11);
            this.rdo12.Name = "rdo12";
            this.rdo12.Size = new System.Drawing.Size(57, 18);
            this.rdo12.TabIndex = 3;
            this.rdo12.Text = "اسفند";
            this.rdo12.UseVisualStyleBackColor = true;
            this.rdo12.CheckedChanged += new System.EventHandler(this.rdo12_CheckedChanged);
            // 
            // rdo11
            // 
            this.rdo11.AutoSize = true;
            this.rdo11.Location = new System.Drawing.Point(112, 11);
            this.rdo11.Name = "rdo11";
            this.rdo11.Size = new System.Drawing.Size(51, 18);
            this.rdo11.TabIndex = 4;
            this.rdo11.Text = "بهمن";
            this.rdo11.UseVisualStyleBackColor = true;
            this.rdo11.CheckedChanged += new System.EventHandler(this.rdo11_CheckedChanged);
            // 
            // rdo10
            // 
            this.rdo10.AutoSize = true;
            this.rdo10.Location = new System.Drawing.Point(181, 11);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(41, 18);
            this.rdo10.TabIndex = 12;
            this.rdo10.Text = "دی";
            this.rdo10.UseVisualStyleBackColor = true;
            this.rdo10.CheckedChanged += new System.EventHandler(this.rdo10_CheckedChanged);
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(875, 11);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(62, 18);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "فروردین";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // rdo8
            // 
            this.rdo8.AutoSize = true;
            this.rdo8.Location = new System.Drawing.Point(295, 11);
            this.rdo8.Name = "rdo8";
            this.rdo8.Size = new System.Drawing.Size(43, 18);
            this.rdo8.TabIndex = 11;
            this.rdo8.Text = "آبان";
            this.rdo8.UseVisualStyleBackColor = true;
            this.rdo8.CheckedChanged += new System.EventHandler(this.rdo8_CheckedChanged);
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(664, 11);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(37, 18);
            this.rdo4.TabIndex = 12;
            this.rdo4.Text = "تیر";
            this.rdo4.UseVisualStyleBackColor = true;
            this.rdo4.CheckedChanged += new System.EventHandler(this.rdo4_CheckedChanged);
            // 
            // rdo9
            // 
            this.rdo9.AutoSize = true;
            this.rdo9.Location = new System.Drawing.Point(240, 11);
            this.rdo9.Name = "rdo9";
            this.rdo9.Size = new System.Drawing.Size(38, 18);
            this.rdo9.TabIndex = 3;
            this.rdo9.Text = "آذر";
            this.rdo9.UseVisualStyleBackColor = true;
            this.rdo9.CheckedChanged += new System.EventHandler(this.rdo9_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(786, 11);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(76, 18);
            this.rdo2.TabIndex = 11;
            this.rdo2.Text = "اردیبهشت";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // rdo5
            // 
            this.rdo5.AutoSize = true;
            this.rdo5.Location = new System.Drawing.Point(597, 11);
            this.rdo5.Name = "rdo5";
            this.rdo5.Size = new System.Drawing.Size(51, 18);
            this.rdo5.TabIndex = 4;
            this.rdo5.Text = "مرداد";
            this.rdo5.UseVisualStyleBackColor = true;
            this.rdo5.CheckedChanged += new System.EventHandler(this.rdo5_CheckedChanged);
            // 
            // rdo6
            // 
            this.rdo6.AutoSize = true;
            this.rdo6.Location = new System.Drawing.Point(520, 11);
            this.rdo6.Name = "rdo6";
            this.rdo6.Size = new System.Drawing.Size(61, 18);
            this.rdo6.TabIndex = 3;
            this.rdo6.Text = "شهریور";
            this.rdo6.UseVisualStyleBackColor = true;
            this.rdo6.CheckedChanged += new System.EventHandler(this.rdo6_CheckedChanged);
            // 
            // rdo7
            // 
            this.rdo7.AutoSize = true;
            this.rdo7.Location = new System.Drawing.Point(352, 11);
            this.rdo7.Name = "rdo7";
            this.rdo7.Size = new System.Drawing.Size(43, 18);
            this.rdo7.TabIndex = 0;
            this.rdo7.Text = "مهر";
            this.rdo7.UseVisualStyleBackColor = true;
            this.rdo7.CheckedChanged += new System.EventHandler(this.rdo7_CheckedChanged);
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(718, 11);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 3;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToResizeRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.ID_tbl_TarafHesab,
            this.Ted_Mande_Morks_Str,
            this.Ted_Mande_Morks_Sat,
            this.Ted_Morks_Str,
            this.Ted_Morks_Rz,
            this.Ted_Morks_Sat,
            this.Mbg,
            this.selectt,
            this.ID_tbl_Sdr_Hkm,
            this.ID_tbl_Hkm,
            this.ID_tbl_VSzman,
            this.Sat_Kar_Yek_Rz_Kaml,
            this.Hog_P_Sat,
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 222);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1009, 394);
            this.dg.TabIndex = 926;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(45, 198);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 1114;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(12, 88);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(605, 30);
            this.btnRefresh.TabIndex = 1115;
            this.btnRefresh.Text = "بروز رسانی لیست پرسنل";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(202, 182);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(34, 30);
            this.btnExport_Excel.TabIndex = 1113;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(607, 182);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(105, 30);
            this.btnDel.TabIndex = 925;
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(845, 182);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 30);
            this.btnSave.TabIndex = 921;
            this.btnSave.Text = "ذخیره (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(242, 182);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 923;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 45;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 120;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 330;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // Ted_Mande_Morks_Str
            // 
            this.Ted_Mande_Morks_Str.BackColor = System.Drawing.SystemColors.Window;
            this.Ted_Mande_Morks_Str.BackgroundStyle.Class = "DataGridViewBorder";
            this.Ted_Mande_Morks_Str.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Ted_Mande_Morks_Str.Culture = new System.Globalization.CultureInfo("en-US");
            this.Ted_Mande_Morks_Str.DataPropertyName = "Ted_Mande_Morks_Str";
            this.Ted_Mande_Morks_Str.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Ted_Mande_Morks_Str.HeaderText = "مانده مرخصی";
            this.Ted_Mande_Morks_Str.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ted_Mande_Morks_Str.Mask = "###:##:##";
            this.Ted_Mande_Morks_Str.Name = "Ted_Mande_Morks_Str";
            this.Ted_Mande_Morks_Str.PasswordChar = '\0';
            this.Ted_Mande_Morks_Str.ReadOnly = true;
            this.Ted_Mande_Morks_Str.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ted_Mande_Morks_Str.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Ted_Mande_Morks_Str.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ted_Mande_Morks_Str.Text = "   :  :";
            this.Ted_Mande_Morks_Str.Width = 130;
            // 
            // Ted_Mande_Morks_Sat
            // 
            this.Ted_Mande_Morks_Sat.DataPropertyName = "Ted_Mande_Morks_Sat";
            this.Ted_Mande_Morks_Sat.HeaderText = "مانده مرخصی به ساعت";
            this.Ted_Mande_Morks_Sat.Name = "Ted_Mande_Morks_Sat";
            this.Ted_Mande_Morks_Sat.Visible = false;
            // 
            // Ted_Morks_Str
            // 
            this.Ted_Morks_Str.BackColor = System.Drawing.SystemColors.Window;
            this.Ted_Morks_Str.BackgroundStyle.Class = "DataGridViewBorder";
            this.Ted_Morks_Str.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Ted_Morks_Str.Culture = new System.Globalization.CultureInfo("en-US");
            this.Ted_Morks_Str.DataPropertyName = "Ted_Morks_Str";
            this.Ted_Morks_Str.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Ted_Morks_Str.HeaderText = "مقدار بازخرید مرخصی";
            this.Ted_Morks_Str.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ted_Morks_Str.Mask = "###:##:##";
            this.Ted_Morks_Str.Name = "Ted_Morks_Str";
            this.Ted_Morks_Str.PasswordChar = '\0';
            this.Ted_Morks_Str.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ted_Morks_Str.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Ted_Morks_Str.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ted_Morks_Str.Text = "   :  :";
            this.Ted_Morks_Str.Width = 130;
            // 
            // Ted_Morks_Rz
            // 
            this.Ted_Morks_Rz.DataPropertyName = "Ted_Morks_Rz";
            this.Ted_Morks_Rz.HeaderText = " مقدار بازخرید مرخصی به روز";
            this.Ted_Morks_Rz.Name = "Ted_Morks_Rz";
            this.Ted_Morks_Rz.Visible = false;
            // 
            // Ted_Morks_Sat
            // 
            this.Ted_Morks_Sat.DataPropertyName = "Ted_Morks_Sat";
            this.Ted_Morks_Sat.HeaderText = " مقدار بازخرید مرخصی به ساعت";
            this.Ted_Morks_Sat.Name = "Ted_Morks_Sat";
            this.Ted_Morks_Sat.Visible = false;
            // 
            // Mbg
            // 
            this.Mbg.DataPropertyName = "Mbg";
            this.Mbg.HeaderText = "مبلغ بازخرید مرخصی";
            this.Mbg.Name = "Mbg";
            this.Mbg.ReadOnly = true;
            this.Mbg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mbg.Width = 160;
            // 
            // selectt
            // 
            this.selectt.DataPropertyName = "selectt";
            this.selectt.HeaderText = "انتخاب";
            this.selectt.Name = "selectt";
            this.selectt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.selectt.Width = 70;
            // 
            // ID_tbl_Sdr_Hkm
            // 
            this.ID_tbl_Sdr_Hkm.DataPropertyName = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.HeaderText = "آیدی صدور حکم";
            this.ID_tbl_Sdr_Hkm.Name = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.Visible = false;
            // 
            // ID_tbl_Hkm
            // 
            this.ID_tbl_Hkm.DataPropertyName = "ID_tbl_Hkm";
            this.ID_tbl_Hkm.HeaderText = "آیدی حکم";
            this.ID_tbl_Hkm.Name = "ID_tbl_Hkm";
            this.ID_tbl_Hkm.Visible = false;
            // 
            // ID_tbl_VSzman
            // 
            this.ID_tbl_VSzman.DataPropertyName = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.HeaderText = "آیدی واحد سازمان";
            this.ID_tbl_VSzman.Name = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.Visible = false;
            // 
            // Sat_Kar_Yek_Rz_Kaml
            // 
            this.Sat_Kar_Yek_Rz_Kaml.DataPropertyName = "Sat_Kar_Yek_Rz_Kaml";
            this.Sat_Kar_Yek_Rz_Kaml.HeaderText = "ساعت دقیق کاری یک روز در حکم";
            this.Sat_Kar_Yek_Rz_Kaml.Name = "Sat_Kar_Yek_Rz_Kaml";
            this.Sat_Kar_Yek_Rz_Kaml.Visible = false;
            // 
            // Hog_P_Sat
            // 
            this.Hog_P_Sat.DataPropertyName = "Hog_P_Sat";
            this.Hog_P_Sat.HeaderText = "حقوق پایه روزانه";
            this.Hog_P_Sat.Name = "Hog_P_Sat";
            this.Hog_P_Sat.Visible = false;
            // 
            // ID_tbl_Aglm_Zkh_BazKh_Morkhs
            // 
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.DataPropertyName = "ID_tbl_Aglm_Zkh_BazKh_Morkhs";
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.HeaderText = "ایدی اقلام بازخرید مرخصی";
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.Name = "ID_tbl_Aglm_Zkh_BazKh_Morkhs";
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.ReadOnly = true;
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Aglm_Zkh_BazKh_Morkhs.Visible = false;
            // 
            // txtN_Bazkh_Morkhs
            // 
            this.txtN_Bazkh_Morkhs.Location = new System.Drawing.Point(635, 91);
            this.txtN_Bazkh_Morkhs.MaxLength = 21;
            this.txtN_Bazkh_Morkhs.Name = "txtN_Bazkh_Morkhs";
            this.txtN_Bazkh_Morkhs.ReadOnly = true;
            this.txtN_Bazkh_Morkhs.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Bazkh_Morkhs.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Bazkh_Morkhs.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Bazkh_Morkhs.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtN_Bazkh_Morkhs.Size = new System.Drawing.Size(177, 22);
            this.txtN_Bazkh_Morkhs.TabIndex = 1206;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(816, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 14);
            this.label1.TabIndex = 1205;
            this.label1.Text = "شماره بازخرید مرخصی :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(816, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 14);
            this.label6.TabIndex = 1209;
            this.label6.Text = "معین بدهکار دخیره مرخصی :";
            // 
            // dgBed_Zkh_Morkhs
            // 
            this.dgBed_Zkh_Morkhs.AllowUserToAddRows = false;
            this.dgBed_Zkh_Morkhs.AllowUserToResizeRows = false;
            this.dgBed_Zkh_Morkhs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBed_Zkh_Morkhs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBed_Zkh_Morkhs.ColumnHeadersVisible = false;
            this.dgBed_Zkh_Morkhs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_Moein_Zkh_Morkhs,
            this.Name_Moein_Zkh_Morkhs,
            this.Code_Tafsil_Zkh_Morkhs,
            this.Name_Tafsil_Zkh_Morkhs,
            this.Name_tbl_Self_Zkh_Morkhs,
            this.ID_tbl_Self_Zkh_Morkhs});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBed_Zkh_Morkhs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgBed_Zkh_Morkhs.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBed_Zkh_Morkhs.Location = new System.Drawing.Point(12, 130);
            this.dgBed_Zkh_Morkhs.MultiSelect = false;
            this.dgBed_Zkh_Morkhs.Name = "dgBed_Zkh_Morkhs";
            this.dgBed_Zkh_Morkhs.RowHeadersVisible = false;
            this.dgBed_Zkh_Morkhs.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBed_Zkh_Morkhs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBed_Zkh_Morkhs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBed_Zkh_Morkhs.Size = new System.Drawing.Size(800, 22);
            this.dgBed_Zkh_Morkhs.StandardTab = true;
            this.dgBed_Zkh_Morkhs.TabIndex = 1207;
            this.dgBed_Zkh_Morkhs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBed_Zkh_Morkhs_CellDoubleClick);
            this.dgBed_Zkh_Morkhs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBed_Zkh_Morkhs_KeyDown);
            // 
            // Code_Moein_Zkh_Morkhs
            // 
            this.Code_Moein_Zkh_Morkhs.DataPropertyName = "Code_Moein_Zkh_Morkhs";
            this.Code_Moein_Zkh_Morkhs.HeaderText = "کد معین";
            this.Code_Moein_Zkh_Morkhs.Name = "Code_Moein_Zkh_Morkhs";
            this.Code_Moein_Zkh_Morkhs.ReadOnly = true;
            this.Code_Moein_Zkh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_Moein_Zkh_Morkhs
            // 
            this.Name_Moein_Zkh_Morkhs.DataPropertyName = "Name_Moein_Zkh_Morkhs";
            this.Name_Moein_Zkh_Morkhs.HeaderText = "نام معین";
            this.Name_Moein_Zkh_Morkhs.Name = "Name_Moein_Zkh_Morkhs";
            this.Name_Moein_Zkh_Morkhs.ReadOnly = true;
            this.Name_Moein_Zkh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Moein_Zkh_Morkhs.Width = 240;
            // 
            // Code_Tafsil_Zkh_Morkhs
            // 
            this.Code_Tafsil_Zkh_Morkhs.DataPropertyName = "Code_Tafsil_Zkh_Morkhs";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Tafsil_Zkh_Morkhs.DefaultCellStyle = dataGridViewCellStyle4;
            this.Code_Tafsil_Zkh_Morkhs.HeaderText = "کد تفصیل";
            this.Code_Tafsil_Zkh_Morkhs.Name = "Code_Tafsil_Zkh_Morkhs";
            this.Code_Tafsil_Zkh_Morkhs.ReadOnly = true;
            this.Code_Tafsil_Zkh_Morkhs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Tafsil_Zkh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Tafsil_Zkh_Morkhs.Width = 120;
            // 
            // Name_Tafsil_Zkh_Morkhs
            // 
            this.Name_Tafsil_Zkh_Morkhs.DataPropertyName = "Name_Tafsil_Zkh_Morkhs";
            this.Name_Tafsil_Zkh_Morkhs.HeaderText = "نام تفصیل";
            this.Name_Tafsil_Zkh_Morkhs.Name = "Name_Tafsil_Zkh_Morkhs";
            this.Name_Tafsil_Zkh_Morkhs.ReadOnly = true;
            this.Name_Tafsil_Zkh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Tafsil_Zkh_Morkhs.Width = 340;
            // 
            // Name_tbl_Self_Zkh_Morkhs
            // 
            this.Name_tbl_Self_Zkh_Morkhs.DataPropertyName = "Name_tbl_Self_Zkh_Morkhs";
            this.Name_tbl_Self_Zkh_Morkhs.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Zkh_Morkhs.Name = "Name_tbl_Self_Zkh_Morkhs";
            this.Name_tbl_Self_Zkh_Morkhs.Visible = false;
            // 
            // ID_tbl_Self_Zkh_Morkhs
            // 
            this.ID_tbl_Self_Zkh_Morkhs.DataPropertyName = "ID_tbl_Self_Zkh_Morkhs";
            this.ID_tbl_Self_Zkh_Morkhs.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Zkh_Morkhs.Name = "ID_tbl_Self_Zkh_Morkhs";
            this.ID_tbl_Self_Zkh_Morkhs.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(971, 135);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 1208;
            this.label10.Text = "*";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 35;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Enabled = false;
            this.btnView_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView_Sanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnView_Sanad.Image")));
            this.btnView_Sanad.Location = new System.Drawing.Point(469, 182);
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Size = new System.Drawing.Size(132, 30);
            this.btnView_Sanad.TabIndex = 1203;
            this.btnView_Sanad.Text = "مشاهده سند (F7)";
            this.btnView_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnView_Sanad.UseVisualStyleBackColor = true;
            this.btnView_Sanad.Click += new System.EventHandler(this.btnView_Sanad_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(718, 182);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(121, 30);
            this.btnNew.TabIndex = 1210;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPardakht1
            // 
            this.btnPardakht1.Enabled = false;
            this.btnPardakht1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPardakht1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPardakht1.Image = ((System.Drawing.Image)(resources.GetObject("btnPardakht1.Image")));
            this.btnPardakht1.Location = new System.Drawing.Point(355, 182);
            this.btnPardakht1.Name = "btnPardakht1";
            this.btnPardakht1.Size = new System.Drawing.Size(108, 30);
            this.btnPardakht1.TabIndex = 1211;
            this.btnPardakht1.Text = "پرداخت (F6)";
            this.btnPardakht1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPardakht1.UseVisualStyleBackColor = true;
            this.btnPardakht1.Click += new System.EventHandler(this.btnPardakht1_Click);
            // 
            // frmBazkh_Morakhasi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 616);
            this.Controls.Add(this.btnPardakht1);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgBed_Zkh_Morkhs);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtN_Bazkh_Morkhs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnView_Sanad);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.Group_Mah);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBazkh_Morakhasi";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بازخرید مرخصی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBazkh_Morakhasi_FormClosing);
            this.Load += new System.EventHandler(this.frmBazkh_Morakhasi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBazkh_Morakhasi_KeyDown);
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBed_Zkh_Morkhs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel Group_Mah;
        private System.Windows.Forms.RadioButton rdo12;
        private System.Windows.Forms.RadioButton rdo11;
        private System.Windows.Forms.RadioButton rdo10;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo8;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo9;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo5;
        private System.Windows.Forms.RadioButton rdo6;
        private System.Windows.Forms.RadioButton rdo7;
        private System.Windows.Forms.RadioButton rdo3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn Ted_Mande_Morks_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Mande_Morks_Sat;
        private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn Ted_Morks_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Morks_Rz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Morks_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_VSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat_Kar_Yek_Rz_Kaml;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hog_P_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Zkh_BazKh_Morkhs;
        private DorlaRex.Cyvivan_TexBoxs txtN_Bazkh_Morkhs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBed_Zkh_Morkhs;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Moein_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Moein_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Tafsil_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Tafsil_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button btnView_Sanad;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPardakht1;
    }
}
