namespace EvlaLix.Hogog
{
    partial class frmMazaya_Kosorat_Gheyr_Mostamar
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMazaya_Kosorat_Gheyr_Mostamar));
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtMblg_Kos_GMostar = new System.Windows.Forms.TextBox();
            this.txtMblg_Mzy_GMostar = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtN_Ghyr_Mzy_Kos_Rialy = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.Group_Search = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoMohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoNo_Mohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoAll_TarafHesab = new System.Windows.Forms.RadioButton();
            this.txtN_Ghyr_Mzy_Kos_Rialy1 = new DorlaRex.Cyvivan_TexBoxs();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.Group_Mah.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Group_Search.SuspendLayout();
            this.SuspendLayout();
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
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(12, 210);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(793, 241);
            this.dg.TabIndex = 606;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dg_EditingControlShowing);
            this.dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 40;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 200;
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
            // ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
            // 
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy.DataPropertyName = "ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy.HeaderText = "ایدی ریز ثبت کارکرد";
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy.Name = "ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
            this.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(397, 493);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(132, 31);
            this.btnCopy.TabIndex = 607;
            this.btnCopy.Text = "کپی از شماره";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(89, 77);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(32, 31);
            this.btnDel_Row.TabIndex = 1050;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            this.btnDel_Row.MouseHover += new System.EventHandler(this.btnDel_Row_MouseHover);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(127, 78);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(32, 31);
            this.btnAdd_Row.TabIndex = 1049;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            this.btnAdd_Row.MouseHover += new System.EventHandler(this.btnAdd_Row_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(704, 493);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 31);
            this.btnSave.TabIndex = 1113;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(560, 493);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(138, 31);
            this.btnDel.TabIndex = 1115;
            this.btnDel.Text = "حذف کلی (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnDel.MouseHover += new System.EventHandler(this.btnDel_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(200, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 14);
            this.label1.TabIndex = 1118;
            this.label1.Text = "جمع کسورات غیر مستمر :";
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
            this.Group_Mah.Location = new System.Drawing.Point(234, 12);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(571, 89);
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
            this.Group_Mah.TabIndex = 1120;
            this.Group_Mah.Text = "ماه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(28, 38);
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
            this.rdo11.Location = new System.Drawing.Point(115, 38);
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
            this.rdo10.Location = new System.Drawing.Point(198, 38);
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
            this.rdo1.Location = new System.Drawing.Point(483, 9);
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
            this.rdo8.Location = new System.Drawing.Point(419, 38);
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
            this.rdo4.Location = new System.Drawing.Point(202, 9);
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
            this.rdo9.Location = new System.Drawing.Point(323, 38);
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
            this.rdo2.Location = new System.Drawing.Point(386, 9);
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
            this.rdo5.Location = new System.Drawing.Point(115, 9);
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
            this.rdo6.Location = new System.Drawing.Point(24, 9);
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
            this.rdo7.Location = new System.Drawing.Point(502, 38);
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
            this.rdo3.Location = new System.Drawing.Point(308, 9);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 3;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.txtMblg_Kos_GMostar);
            this.panel3.Controls.Add(this.txtMblg_Mzy_GMostar);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(12, 457);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(793, 30);
            this.panel3.TabIndex = 1156;
            // 
            // txtMblg_Kos_GMostar
            // 
            this.txtMblg_Kos_GMostar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtMblg_Kos_GMostar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMblg_Kos_GMostar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMblg_Kos_GMostar.Location = new System.Drawing.Point(16, 9);
            this.txtMblg_Kos_GMostar.MaxLength = 200;
            this.txtMblg_Kos_GMostar.Name = "txtMblg_Kos_GMostar";
            this.txtMblg_Kos_GMostar.ReadOnly = true;
            this.txtMblg_Kos_GMostar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMblg_Kos_GMostar.Size = new System.Drawing.Size(178, 15);
            this.txtMblg_Kos_GMostar.TabIndex = 578;
            this.txtMblg_Kos_GMostar.Text = "0";
            // 
            // txtMblg_Mzy_GMostar
            // 
            this.txtMblg_Mzy_GMostar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtMblg_Mzy_GMostar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMblg_Mzy_GMostar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMblg_Mzy_GMostar.Location = new System.Drawing.Point(449, 9);
            this.txtMblg_Mzy_GMostar.MaxLength = 200;
            this.txtMblg_Mzy_GMostar.Name = "txtMblg_Mzy_GMostar";
            this.txtMblg_Mzy_GMostar.ReadOnly = true;
            this.txtMblg_Mzy_GMostar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMblg_Mzy_GMostar.Size = new System.Drawing.Size(196, 15);
            this.txtMblg_Mzy_GMostar.TabIndex = 576;
            this.txtMblg_Mzy_GMostar.Text = "0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label44.Location = new System.Drawing.Point(650, 9);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(131, 14);
            this.label44.TabIndex = 1116;
            this.label44.Text = "جمع مزایای غیر مستمر :";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(1078, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 540;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(12, 493);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(123, 31);
            this.btnBack.TabIndex = 1157;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // txtN_Ghyr_Mzy_Kos_Rialy
            // 
            this.txtN_Ghyr_Mzy_Kos_Rialy.Location = new System.Drawing.Point(12, 21);
            this.txtN_Ghyr_Mzy_Kos_Rialy.MaxLength = 21;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Name = "txtN_Ghyr_Mzy_Kos_Rialy";
            this.txtN_Ghyr_Mzy_Kos_Rialy.ReadOnly = true;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtN_Ghyr_Mzy_Kos_Rialy.Size = new System.Drawing.Size(147, 22);
            this.txtN_Ghyr_Mzy_Kos_Rialy.TabIndex = 1163;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(198, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 1162;
            this.label11.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(160, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 1161;
            this.label6.Text = "تاریخ :";
            // 
            // txtDt
            // 
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(12, 49);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(147, 22);
            this.txtDt.TabIndex = 1158;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 14);
            this.label2.TabIndex = 1160;
            this.label2.Text = "شماره  :";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(214, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 1159;
            this.label28.Text = "*";
            // 
            // Group_Search
            // 
            this.Group_Search.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Search.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Search.Controls.Add(this.rdoMohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoNo_Mohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoAll_TarafHesab);
            this.Group_Search.Location = new System.Drawing.Point(12, 108);
            this.Group_Search.Name = "Group_Search";
            this.Group_Search.Size = new System.Drawing.Size(793, 97);
            this.Group_Search.Style.BackColorGradientAngle = 90;
            this.Group_Search.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderBottomWidth = 1;
            this.Group_Search.Style.BorderColor = System.Drawing.Color.Maroon;
            this.Group_Search.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.Group_Search.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderLeftWidth = 1;
            this.Group_Search.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderRightWidth = 1;
            this.Group_Search.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderTopWidth = 1;
            this.Group_Search.Style.CornerDiameter = 4;
            this.Group_Search.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Group_Search.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.Group_Search.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Group_Search.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.Group_Search.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Search.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Search.TabIndex = 1164;
            this.Group_Search.Text = "نمایش پرسنل";
            // 
            // rdoMohasebe_TarafHesab
            // 
            this.rdoMohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMohasebe_TarafHesab.AutoSize = true;
            this.rdoMohasebe_TarafHesab.Location = new System.Drawing.Point(100, 53);
            this.rdoMohasebe_TarafHesab.Name = "rdoMohasebe_TarafHesab";
            this.rdoMohasebe_TarafHesab.Size = new System.Drawing.Size(668, 18);
            this.rdoMohasebe_TarafHesab.TabIndex = 2;
            this.rdoMohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت بازخرید مرخصی(پرسنل هایی که مزایا/کسورات برای ماه انتخاب شده، ثبت شده است)";
            this.rdoMohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoMohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoMohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoNo_Mohasebe_TarafHesab
            // 
            this.rdoNo_Mohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoNo_Mohasebe_TarafHesab.AutoSize = true;
            this.rdoNo_Mohasebe_TarafHesab.Checked = true;
            this.rdoNo_Mohasebe_TarafHesab.Location = new System.Drawing.Point(92, 5);
            this.rdoNo_Mohasebe_TarafHesab.Name = "rdoNo_Mohasebe_TarafHesab";
            this.rdoNo_Mohasebe_TarafHesab.Size = new System.Drawing.Size(676, 18);
            this.rdoNo_Mohasebe_TarafHesab.TabIndex = 1;
            this.rdoNo_Mohasebe_TarafHesab.TabStop = true;
            this.rdoNo_Mohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت بازخرید مرخصی (پرسنل هایی که مزایا/کسورات برای ماه انتخاب شده، ثبت نشده است)";
            this.rdoNo_Mohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoNo_Mohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoNo_Mohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoAll_TarafHesab
            // 
            this.rdoAll_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAll_TarafHesab.AutoSize = true;
            this.rdoAll_TarafHesab.Location = new System.Drawing.Point(343, 29);
            this.rdoAll_TarafHesab.Name = "rdoAll_TarafHesab";
            this.rdoAll_TarafHesab.Size = new System.Drawing.Size(425, 18);
            this.rdoAll_TarafHesab.TabIndex = 0;
            this.rdoAll_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت بازخرید مرخصی، برای ماه انتخاب شده";
            this.rdoAll_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoAll_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoAll_TarafHesab_CheckedChanged);
            // 
            // txtN_Ghyr_Mzy_Kos_Rialy1
            // 
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Location = new System.Drawing.Point(325, 497);
            this.txtN_Ghyr_Mzy_Kos_Rialy1.MaxLength = 21;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Name = "txtN_Ghyr_Mzy_Kos_Rialy1";
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Size = new System.Drawing.Size(70, 22);
            this.txtN_Ghyr_Mzy_Kos_Rialy1.TabIndex = 1165;
            this.txtN_Ghyr_Mzy_Kos_Rialy1.Text = "0";
            // 
            // frmMazaya_Kosorat_Gheyr_Mostamar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 529);
            this.Controls.Add(this.txtN_Ghyr_Mzy_Kos_Rialy1);
            this.Controls.Add(this.Group_Search);
            this.Controls.Add(this.txtN_Ghyr_Mzy_Kos_Rialy);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Group_Mah);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMazaya_Kosorat_Gheyr_Mostamar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMazaya_Kosorat_Gheyr_Mostamar_FormClosing);
            this.Load += new System.EventHandler(this.frmMazaya_Kosorat_Gheyr_Mostamar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMazaya_Kosorat_Gheyr_Mostamar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.Group_Search.ResumeLayout(false);
            this.Group_Search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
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
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtMblg_Kos_GMostar;
        private System.Windows.Forms.TextBox txtMblg_Mzy_GMostar;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btnBack;
        private DorlaRex.Cyvivan_TexBoxs txtN_Ghyr_Mzy_Kos_Rialy;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox txtDt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label28;
        private DevComponents.DotNetBar.Controls.GroupPanel Group_Search;
        private System.Windows.Forms.RadioButton rdoMohasebe_TarafHesab;
        private System.Windows.Forms.RadioButton rdoNo_Mohasebe_TarafHesab;
        private System.Windows.Forms.RadioButton rdoAll_TarafHesab;
        private DorlaRex.Cyvivan_TexBoxs txtN_Ghyr_Mzy_Kos_Rialy1;
    }
}
