namespace EvlaLix.Hogog
{
    partial class frmDisk_Malyat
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisk_Malyat));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMahaleKhedmat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath_File_BK = new System.Windows.Forms.Label();
            this.chkMalyat_Manfi = new System.Windows.Forms.CheckBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_Roz_Bim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hog_PRoz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Dastmozd_Mahane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Mazayaye_Mahane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkSelectt = new System.Windows.Forms.CheckBox();
            this.btnShow_Persenel = new System.Windows.Forms.Button();
            this.btnSelect_Path = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBanch_Bank = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Hesab_Check = new DorlaRex.Cyvivan_TexBoxs();
            this.label50 = new System.Windows.Forms.Label();
            this.txtDt_Check = new System.Windows.Forms.MaskedTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSerial_Check = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbType_Pardakht = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCodeMeli_Emza1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSemat_Emza1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFamily_Emza1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.txtName_Emza1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label8 = new System.Windows.Forms.Label();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtCodeMeli_Emza2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSemat_Emza2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label23 = new System.Windows.Forms.Label();
            this.txtFamily_Emza2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.txtName_Emza2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label26 = new System.Windows.Forms.Label();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdo12);
            this.groupPanel1.Controls.Add(this.rdo11);
            this.groupPanel1.Controls.Add(this.rdo10);
            this.groupPanel1.Controls.Add(this.rdo1);
            this.groupPanel1.Controls.Add(this.rdo8);
            this.groupPanel1.Controls.Add(this.rdo4);
            this.groupPanel1.Controls.Add(this.rdo9);
            this.groupPanel1.Controls.Add(this.rdo2);
            this.groupPanel1.Controls.Add(this.rdo5);
            this.groupPanel1.Controls.Add(this.rdo6);
            this.groupPanel1.Controls.Add(this.rdo7);
            this.groupPanel1.Controls.Add(this.rdo3);
            this.groupPanel1.Location = new System.Drawing.Point(381, 11);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(571, 75);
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
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "ماه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(16, 27);
            this.rdo12.Name = "rdo12";
            this.rdo12.Size = new System.Drawing.Size(57, 18);
            this.rdo12.TabIndex = 11;
            this.rdo12.Text = "اسفند";
            this.rdo12.UseVisualStyleBackColor = true;
            this.rdo12.CheckedChanged += new System.EventHandler(this.rdo12_CheckedChanged);
            // 
            // rdo11
            // 
            this.rdo11.AutoSize = true;
            this.rdo11.Location = new System.Drawing.Point(109, 27);
            this.rdo11.Name = "rdo11";
            this.rdo11.Size = new System.Drawing.Size(51, 18);
            this.rdo11.TabIndex = 10;
            this.rdo11.Text = "بهمن";
            this.rdo11.UseVisualStyleBackColor = true;
            this.rdo11.CheckedChanged += new System.EventHandler(this.rdo11_CheckedChanged);
            // 
            // rdo10
            // 
            this.rdo10.AutoSize = true;
            this.rdo10.Location = new System.Drawing.Point(199, 27);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(41, 18);
            this.rdo10.TabIndex = 9;
            this.rdo10.Text = "دی";
            this.rdo10.UseVisualStyleBackColor = true;
            this.rdo10.CheckedChanged += new System.EventHandler(this.rdo10_CheckedChanged);
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(494, 5);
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
            this.rdo8.Location = new System.Drawing.Point(424, 26);
            this.rdo8.Name = "rdo8";
            this.rdo8.Size = new System.Drawing.Size(43, 18);
            this.rdo8.TabIndex = 7;
            this.rdo8.Text = "آبان";
            this.rdo8.UseVisualStyleBackColor = true;
            this.rdo8.CheckedChanged += new System.EventHandler(this.rdo8_CheckedChanged);
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(203, 6);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(37, 18);
            this.rdo4.TabIndex = 3;
            this.rdo4.Text = "تیر";
            this.rdo4.UseVisualStyleBackColor = true;
            this.rdo4.CheckedChanged += new System.EventHandler(this.rdo4_CheckedChanged);
            // 
            // rdo9
            // 
            this.rdo9.AutoSize = true;
            this.rdo9.Location = new System.Drawing.Point(323, 26);
            this.rdo9.Name = "rdo9";
            this.rdo9.Size = new System.Drawing.Size(38, 18);
            this.rdo9.TabIndex = 8;
            this.rdo9.Text = "آذر";
            this.rdo9.UseVisualStyleBackColor = true;
            this.rdo9.CheckedChanged += new System.EventHandler(this.rdo9_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(391, 5);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(76, 18);
            this.rdo2.TabIndex = 1;
            this.rdo2.Text = "اردیبهشت";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // rdo5
            // 
            this.rdo5.AutoSize = true;
            this.rdo5.Location = new System.Drawing.Point(109, 6);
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
            this.rdo6.Location = new System.Drawing.Point(12, 6);
            this.rdo6.Name = "rdo6";
            this.rdo6.Size = new System.Drawing.Size(61, 18);
            this.rdo6.TabIndex = 5;
            this.rdo6.Text = "شهریور";
            this.rdo6.UseVisualStyleBackColor = true;
            this.rdo6.CheckedChanged += new System.EventHandler(this.rdo6_CheckedChanged);
            // 
            // rdo7
            // 
            this.rdo7.AutoSize = true;
            this.rdo7.Location = new System.Drawing.Point(513, 26);
            this.rdo7.Name = "rdo7";
            this.rdo7.Size = new System.Drawing.Size(43, 18);
            this.rdo7.TabIndex = 6;
            this.rdo7.Text = "مهر";
            this.rdo7.UseVisualStyleBackColor = true;
            this.rdo7.CheckedChanged += new System.EventHandler(this.rdo7_CheckedChanged);
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(308, 5);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 2;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(618, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1153;
            this.label2.Text = "محل خدمت :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(691, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 1152;
            this.label3.Text = "*";
            // 
            // cmbMahaleKhedmat
            // 
            this.cmbMahaleKhedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMahaleKhedmat.FormattingEnabled = true;
            this.cmbMahaleKhedmat.Location = new System.Drawing.Point(381, 95);
            this.cmbMahaleKhedmat.Name = "cmbMahaleKhedmat";
            this.cmbMahaleKhedmat.Size = new System.Drawing.Size(236, 22);
            this.cmbMahaleKhedmat.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(619, 517);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 1161;
            this.label5.Text = "*";
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtPath.Location = new System.Drawing.Point(39, 515);
            this.txtPath.MaxLength = 500;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPath.Size = new System.Drawing.Size(541, 20);
            this.txtPath.TabIndex = 8;
            // 
            // lblPath_File_BK
            // 
            this.lblPath_File_BK.AutoSize = true;
            this.lblPath_File_BK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPath_File_BK.Location = new System.Drawing.Point(580, 518);
            this.lblPath_File_BK.Name = "lblPath_File_BK";
            this.lblPath_File_BK.Size = new System.Drawing.Size(41, 13);
            this.lblPath_File_BK.TabIndex = 1160;
            this.lblPath_File_BK.Text = "مسیر :";
            // 
            // chkMalyat_Manfi
            // 
            this.chkMalyat_Manfi.AutoSize = true;
            this.chkMalyat_Manfi.Location = new System.Drawing.Point(455, 123);
            this.chkMalyat_Manfi.Name = "chkMalyat_Manfi";
            this.chkMalyat_Manfi.Size = new System.Drawing.Size(162, 18);
            this.chkMalyat_Manfi.TabIndex = 4;
            this.chkMalyat_Manfi.Text = "درج مالیات منفی در دیسک";
            this.chkMalyat_Manfi.UseVisualStyleBackColor = true;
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
            this.Selectt,
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.CodeMelli_TarafHesab,
            this.Nam_MshSzman,
            this.Cod_MshSzman,
            this.Karkard_Roz_Bim,
            this.Hog_PRoz_Bime,
            this.Mblg_Dastmozd_Mahane,
            this.Mblg_Mazayaye_Mahane,
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol,
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dg.Location = new System.Drawing.Point(12, 270);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(940, 234);
            this.dg.TabIndex = 10;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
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
            // Selectt
            // 
            this.Selectt.DataPropertyName = "Selectt";
            this.Selectt.HeaderText = "انتخاب";
            this.Selectt.Name = "Selectt";
            this.Selectt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Selectt.Width = 40;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 75;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 140;
            // 
            // CodeMelli_TarafHesab
            // 
            this.CodeMelli_TarafHesab.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.HeaderText = "کد ملی\r\n";
            this.CodeMelli_TarafHesab.Name = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.ReadOnly = true;
            this.CodeMelli_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab.Width = 80;
            // 
            // Nam_MshSzman
            // 
            this.Nam_MshSzman.DataPropertyName = "Nam_MshSzman";
            this.Nam_MshSzman.HeaderText = "نام شغل";
            this.Nam_MshSzman.Name = "Nam_MshSzman";
            this.Nam_MshSzman.ReadOnly = true;
            this.Nam_MshSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_MshSzman.Width = 90;
            // 
            // Cod_MshSzman
            // 
            this.Cod_MshSzman.DataPropertyName = "Cod_MshSzman";
            this.Cod_MshSzman.HeaderText = "کد شغلی\r\n";
            this.Cod_MshSzman.Name = "Cod_MshSzman";
            this.Cod_MshSzman.ReadOnly = true;
            this.Cod_MshSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cod_MshSzman.Width = 80;
            // 
            // Karkard_Roz_Bim
            // 
            this.Karkard_Roz_Bim.DataPropertyName = "Karkard_Roz_Bim";
            this.Karkard_Roz_Bim.HeaderText = "تعداد روزهای کارکرد\r\n";
            this.Karkard_Roz_Bim.Name = "Karkard_Roz_Bim";
            this.Karkard_Roz_Bim.ReadOnly = true;
            this.Karkard_Roz_Bim.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Hog_PRoz_Bime
            // 
            this.Hog_PRoz_Bime.DataPropertyName = "Hog_PRoz_Bime";
            this.Hog_PRoz_Bime.HeaderText = "دستمزد روزانه\r\n";
            this.Hog_PRoz_Bime.Name = "Hog_PRoz_Bime";
            this.Hog_PRoz_Bime.ReadOnly = true;
            this.Hog_PRoz_Bime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mblg_Dastmozd_Mahane
            // 
            this.Mblg_Dastmozd_Mahane.DataPropertyName = "Mblg_Dastmozd_Mahane";
            this.Mblg_Dastmozd_Mahane.HeaderText = "دستمزد ماهانه\r\n";
            this.Mblg_Dastmozd_Mahane.MaxInputLength = 21;
            this.Mblg_Dastmozd_Mahane.Name = "Mblg_Dastmozd_Mahane";
            this.Mblg_Dastmozd_Mahane.ReadOnly = true;
            this.Mblg_Dastmozd_Mahane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mblg_Mazayaye_Mahane
            // 
            this.Mblg_Mazayaye_Mahane.DataPropertyName = "Mblg_Mazayaye_Mahane";
            this.Mblg_Mazayaye_Mahane.HeaderText = "مزایای ماهانه\r\n";
            this.Mblg_Mazayaye_Mahane.Name = "Mblg_Mazayaye_Mahane";
            this.Mblg_Mazayaye_Mahane.ReadOnly = true;
            this.Mblg_Mazayaye_Mahane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol
            // 
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.DataPropertyName = "Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol";
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.HeaderText = "جمع دستمزد و مزایای ماهانه مشمول\r\n";
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.Name = "Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol";
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.ReadOnly = true;
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol.Width = 130;
            // 
            // Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol
            // 
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol.DataPropertyName = "Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol";
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol.HeaderText = "جمع کل دستمزد و مزایای ماهانه\r\n";
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol.Name = "Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol";
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol.ReadOnly = true;
            this.Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // chkSelectt
            // 
            this.chkSelectt.AutoSize = true;
            this.chkSelectt.Location = new System.Drawing.Point(886, 516);
            this.chkSelectt.Name = "chkSelectt";
            this.chkSelectt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSelectt.Size = new System.Drawing.Size(58, 18);
            this.chkSelectt.TabIndex = 14;
            this.chkSelectt.Text = "انتخاب";
            this.chkSelectt.UseVisualStyleBackColor = true;
            this.chkSelectt.CheckedChanged += new System.EventHandler(this.chkSelectt_CheckedChanged);
            // 
            // btnShow_Persenel
            // 
            this.btnShow_Persenel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnShow_Persenel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnShow_Persenel.Image = ((System.Drawing.Image)(resources.GetObject("btnShow_Persenel.Image")));
            this.btnShow_Persenel.Location = new System.Drawing.Point(638, 508);
            this.btnShow_Persenel.Name = "btnShow_Persenel";
            this.btnShow_Persenel.Size = new System.Drawing.Size(240, 36);
            this.btnShow_Persenel.TabIndex = 7;
            this.btnShow_Persenel.Text = "نمایش لیست پرسنل  (F5)";
            this.btnShow_Persenel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow_Persenel.UseVisualStyleBackColor = true;
            this.btnShow_Persenel.Click += new System.EventHandler(this.btnShow_Persenel_Click);
            // 
            // btnSelect_Path
            // 
            this.btnSelect_Path.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Path.Image")));
            this.btnSelect_Path.Location = new System.Drawing.Point(12, 514);
            this.btnSelect_Path.Name = "btnSelect_Path";
            this.btnSelect_Path.Size = new System.Drawing.Size(24, 22);
            this.btnSelect_Path.TabIndex = 9;
            this.btnSelect_Path.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Path.UseVisualStyleBackColor = true;
            this.btnSelect_Path.Click += new System.EventHandler(this.btnSelect_Path_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(552, 549);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 35);
            this.btnBack.TabIndex = 13;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(638, 552);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(240, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "ایجاد دیسکت مالیات  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(934, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 1195;
            this.label6.Text = "*";
            // 
            // txtDt
            // 
            this.txtDt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(722, 95);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(74, 22);
            this.txtDt.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(797, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(134, 14);
            this.label15.TabIndex = 1194;
            this.label15.Text = "تاریخ ثبت در دفتر روزنامه :";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtBanch_Bank);
            this.groupPanel2.Controls.Add(this.txtShomare_Hesab_Check);
            this.groupPanel2.Controls.Add(this.label50);
            this.groupPanel2.Controls.Add(this.txtDt_Check);
            this.groupPanel2.Controls.Add(this.label25);
            this.groupPanel2.Controls.Add(this.label1);
            this.groupPanel2.Controls.Add(this.txtSerial_Check);
            this.groupPanel2.Controls.Add(this.cmbBank);
            this.groupPanel2.Controls.Add(this.label7);
            this.groupPanel2.Controls.Add(this.label22);
            this.groupPanel2.Controls.Add(this.cmbType_Pardakht);
            this.groupPanel2.Controls.Add(this.label4);
            this.groupPanel2.Location = new System.Drawing.Point(381, 149);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(571, 112);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.Maroon;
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
            this.groupPanel2.TabIndex = 5;
            this.groupPanel2.Text = "پرداخت";
            // 
            // txtBanch_Bank
            // 
            this.txtBanch_Bank.Enabled = false;
            this.txtBanch_Bank.Location = new System.Drawing.Point(280, 60);
            this.txtBanch_Bank.MaxLength = 12;
            this.txtBanch_Bank.Name = "txtBanch_Bank";
            this.txtBanch_Bank.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtBanch_Bank.Cyvivan_TexBoxs_IsDigit = false;
            this.txtBanch_Bank.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtBanch_Bank.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtBanch_Bank.Size = new System.Drawing.Size(201, 22);
            this.txtBanch_Bank.TabIndex = 1205;
            // 
            // txtShomare_Hesab_Check
            // 
            this.txtShomare_Hesab_Check.Enabled = false;
            this.txtShomare_Hesab_Check.Location = new System.Drawing.Point(3, 60);
            this.txtShomare_Hesab_Check.MaxLength = 12;
            this.txtShomare_Hesab_Check.Name = "txtShomare_Hesab_Check";
            this.txtShomare_Hesab_Check.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtShomare_Hesab_Check.Cyvivan_TexBoxs_IsDigit = false;
            this.txtShomare_Hesab_Check.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtShomare_Hesab_Check.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtShomare_Hesab_Check.Size = new System.Drawing.Size(134, 22);
            this.txtShomare_Hesab_Check.TabIndex = 1204;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(481, 63);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(44, 14);
            this.label50.TabIndex = 1203;
            this.label50.Text = "شعبه :";
            // 
            // txtDt_Check
            // 
            this.txtDt_Check.Enabled = false;
            this.txtDt_Check.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtDt_Check.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Check.Location = new System.Drawing.Point(3, 31);
            this.txtDt_Check.Mask = "####/##/##";
            this.txtDt_Check.Name = "txtDt_Check";
            this.txtDt_Check.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Check.Size = new System.Drawing.Size(134, 22);
            this.txtDt_Check.TabIndex = 1195;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(139, 63);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(87, 14);
            this.label25.TabIndex = 1202;
            this.label25.Text = "شماره حساب :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(138, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 14);
            this.label1.TabIndex = 1196;
            this.label1.Text = "تاریخ چک :";
            // 
            // txtSerial_Check
            // 
            this.txtSerial_Check.Enabled = false;
            this.txtSerial_Check.Location = new System.Drawing.Point(3, 3);
            this.txtSerial_Check.MaxLength = 12;
            this.txtSerial_Check.Name = "txtSerial_Check";
            this.txtSerial_Check.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSerial_Check.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSerial_Check.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSerial_Check.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSerial_Check.Size = new System.Drawing.Size(134, 22);
            this.txtSerial_Check.TabIndex = 1158;
            // 
            // cmbBank
            // 
            this.cmbBank.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank.Enabled = false;
            this.cmbBank.ForeColor = System.Drawing.Color.Black;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Items.AddRange(new object[] {
            "بانک انصار",
            "بانک توسعه تعاون",
            "بانک مرکزی ایران",
            "بانک شهر",
            "بانک دی",
            "بانک توسعه صادرات ایران",
            "بانک اقتصاد نوین",
            "بانک قرض الحسنه مهر ایران",
            "بانک حکمت ایرانیان",
            "بانک صنعت و معدن",
            "بانک کارآفرین",
            "بانک کشاورزی",
            "بانک مسکن",
            "بانک ملت",
            "بانک ملی ایران",
            "بانک پارسیان",
            "بانک پاسارگاد",
            "پست بانک",
            "بانک رفاه کارگران",
            "بانک صادرات",
            "بانک سامان",
            "بانک سرمایه",
            "بانک سپه",
            "بانک سینا",
            "بانک تات",
            "بانک تجارت",
            "بانک گردشگری",
            "بانک رسالت"});
            this.cmbBank.Location = new System.Drawing.Point(280, 31);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(201, 22);
            this.cmbBank.TabIndex = 1197;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(139, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 14);
            this.label7.TabIndex = 1157;
            this.label7.Text = "شماره سریال چک :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(481, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 14);
            this.label22.TabIndex = 1201;
            this.label22.Text = "بانک :";
            // 
            // cmbType_Pardakht
            // 
            this.cmbType_Pardakht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Pardakht.FormattingEnabled = true;
            this.cmbType_Pardakht.Items.AddRange(new object[] {
            "چک شخصی",
            "پرداخت با کارت اعتباری",
            "انتقال بانکی",
            "سفته",
            "چک تضمین",
            "نقدی",
            "واریز خزانه",
            "ارائه لیست بدون پرداخت مالیات"});
            this.cmbType_Pardakht.Location = new System.Drawing.Point(280, 3);
            this.cmbType_Pardakht.Name = "cmbType_Pardakht";
            this.cmbType_Pardakht.Size = new System.Drawing.Size(201, 22);
            this.cmbType_Pardakht.TabIndex = 1156;
            this.cmbType_Pardakht.SelectedIndexChanged += new System.EventHandler(this.cmbType_Pardakht_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(482, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 1155;
            this.label4.Text = "نحوه پرداخت :";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.label16);
            this.groupPanel3.Controls.Add(this.label14);
            this.groupPanel3.Controls.Add(this.label13);
            this.groupPanel3.Controls.Add(this.label12);
            this.groupPanel3.Controls.Add(this.txtCodeMeli_Emza1);
            this.groupPanel3.Controls.Add(this.label11);
            this.groupPanel3.Controls.Add(this.txtSemat_Emza1);
            this.groupPanel3.Controls.Add(this.label10);
            this.groupPanel3.Controls.Add(this.txtFamily_Emza1);
            this.groupPanel3.Controls.Add(this.label9);
            this.groupPanel3.Controls.Add(this.txtName_Emza1);
            this.groupPanel3.Controls.Add(this.label8);
            this.groupPanel3.Location = new System.Drawing.Point(15, 11);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(346, 122);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 1;
            this.groupPanel3.Text = "امضا کننده اول";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(329, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 1199;
            this.label16.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(306, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 1198;
            this.label14.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(295, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 1197;
            this.label13.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(279, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 13);
            this.label12.TabIndex = 1196;
            this.label12.Text = "*";
            // 
            // txtCodeMeli_Emza1
            // 
            this.txtCodeMeli_Emza1.Location = new System.Drawing.Point(12, 76);
            this.txtCodeMeli_Emza1.MaxLength = 10;
            this.txtCodeMeli_Emza1.Name = "txtCodeMeli_Emza1";
            this.txtCodeMeli_Emza1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCodeMeli_Emza1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtCodeMeli_Emza1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCodeMeli_Emza1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCodeMeli_Emza1.Size = new System.Drawing.Size(236, 22);
            this.txtCodeMeli_Emza1.TabIndex = 1166;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(250, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 1165;
            this.label11.Text = "کد ملی :";
            // 
            // txtSemat_Emza1
            // 
            this.txtSemat_Emza1.Location = new System.Drawing.Point(12, 52);
            this.txtSemat_Emza1.MaxLength = 30;
            this.txtSemat_Emza1.Name = "txtSemat_Emza1";
            this.txtSemat_Emza1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSemat_Emza1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSemat_Emza1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSemat_Emza1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSemat_Emza1.Size = new System.Drawing.Size(236, 22);
            this.txtSemat_Emza1.TabIndex = 1164;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(250, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 14);
            this.label10.TabIndex = 1163;
            this.label10.Text = "سمت :";
            // 
            // txtFamily_Emza1
            // 
            this.txtFamily_Emza1.Location = new System.Drawing.Point(12, 28);
            this.txtFamily_Emza1.MaxLength = 50;
            this.txtFamily_Emza1.Name = "txtFamily_Emza1";
            this.txtFamily_Emza1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFamily_Emza1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtFamily_Emza1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtFamily_Emza1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtFamily_Emza1.Size = new System.Drawing.Size(236, 22);
            this.txtFamily_Emza1.TabIndex = 1162;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(250, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 1161;
            this.label9.Text = "نام خانوادگی :";
            // 
            // txtName_Emza1
            // 
            this.txtName_Emza1.Location = new System.Drawing.Point(12, 4);
            this.txtName_Emza1.MaxLength = 15;
            this.txtName_Emza1.Name = "txtName_Emza1";
            this.txtName_Emza1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Emza1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Emza1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Emza1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Emza1.Size = new System.Drawing.Size(236, 22);
            this.txtName_Emza1.TabIndex = 1160;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(250, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 14);
            this.label8.TabIndex = 1159;
            this.label8.Text = "نام :";
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.txtCodeMeli_Emza2);
            this.groupPanel4.Controls.Add(this.label21);
            this.groupPanel4.Controls.Add(this.txtSemat_Emza2);
            this.groupPanel4.Controls.Add(this.label23);
            this.groupPanel4.Controls.Add(this.txtFamily_Emza2);
            this.groupPanel4.Controls.Add(this.label24);
            this.groupPanel4.Controls.Add(this.txtName_Emza2);
            this.groupPanel4.Controls.Add(this.label26);
            this.groupPanel4.Location = new System.Drawing.Point(15, 139);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(346, 122);
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 6;
            this.groupPanel4.Text = "امضا کننده دوم";
            // 
            // txtCodeMeli_Emza2
            // 
            this.txtCodeMeli_Emza2.Location = new System.Drawing.Point(12, 76);
            this.txtCodeMeli_Emza2.MaxLength = 10;
            this.txtCodeMeli_Emza2.Name = "txtCodeMeli_Emza2";
            this.txtCodeMeli_Emza2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCodeMeli_Emza2.Cyvivan_TexBoxs_IsDigit = true;
            this.txtCodeMeli_Emza2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCodeMeli_Emza2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCodeMeli_Emza2.Size = new System.Drawing.Size(236, 22);
            this.txtCodeMeli_Emza2.TabIndex = 1166;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(250, 79);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 14);
            this.label21.TabIndex = 1165;
            this.label21.Text = "کد ملی :";
            // 
            // txtSemat_Emza2
            // 
            this.txtSemat_Emza2.Location = new System.Drawing.Point(12, 52);
            this.txtSemat_Emza2.MaxLength = 30;
            this.txtSemat_Emza2.Name = "txtSemat_Emza2";
            this.txtSemat_Emza2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSemat_Emza2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSemat_Emza2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSemat_Emza2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSemat_Emza2.Size = new System.Drawing.Size(236, 22);
            this.txtSemat_Emza2.TabIndex = 1164;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(250, 55);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 14);
            this.label23.TabIndex = 1163;
            this.label23.Text = "سمت :";
            // 
            // txtFamily_Emza2
            // 
            this.txtFamily_Emza2.Location = new System.Drawing.Point(12, 28);
            this.txtFamily_Emza2.MaxLength = 50;
            this.txtFamily_Emza2.Name = "txtFamily_Emza2";
            this.txtFamily_Emza2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFamily_Emza2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtFamily_Emza2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtFamily_Emza2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtFamily_Emza2.Size = new System.Drawing.Size(236, 22);
            this.txtFamily_Emza2.TabIndex = 1162;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(250, 31);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 14);
            this.label24.TabIndex = 1161;
            this.label24.Text = "نام خانوادگی :";
            // 
            // txtName_Emza2
            // 
            this.txtName_Emza2.Location = new System.Drawing.Point(12, 4);
            this.txtName_Emza2.MaxLength = 15;
            this.txtName_Emza2.Name = "txtName_Emza2";
            this.txtName_Emza2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Emza2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Emza2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Emza2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Emza2.Size = new System.Drawing.Size(236, 22);
            this.txtName_Emza2.TabIndex = 1160;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(250, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 14);
            this.label26.TabIndex = 1159;
            this.label26.Text = "نام :";
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(583, 544);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1240;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(180, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(180, 22);
            this.p2.Text = "چاپ 2";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            // 
            // frmDisk_Malyat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 591);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.groupPanel4);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.chkSelectt);
            this.Controls.Add(this.btnShow_Persenel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.chkMalyat_Manfi);
            this.Controls.Add(this.btnSelect_Path);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath_File_BK);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbMahaleKhedmat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDisk_Malyat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تهیه دیسکت مالیات بر حقوق";
            this.Load += new System.EventHandler(this.frmDisk_Malyat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDisk_Malyat_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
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
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMahaleKhedmat;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSelect_Path;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath_File_BK;
        private System.Windows.Forms.CheckBox chkMalyat_Manfi;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnShow_Persenel;
        private System.Windows.Forms.CheckBox chkSelectt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox txtDt;
        private System.Windows.Forms.Label label15;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.ComboBox cmbType_Pardakht;
        private System.Windows.Forms.Label label4;
        private DorlaRex.Cyvivan_TexBoxs txtSerial_Check;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtDt_Check;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label label22;
        private DorlaRex.Cyvivan_TexBoxs txtShomare_Hesab_Check;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DorlaRex.Cyvivan_TexBoxs txtFamily_Emza1;
        private System.Windows.Forms.Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtName_Emza1;
        private System.Windows.Forms.Label label8;
        private DorlaRex.Cyvivan_TexBoxs txtSemat_Emza1;
        private System.Windows.Forms.Label label10;
        private DorlaRex.Cyvivan_TexBoxs txtCodeMeli_Emza1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DorlaRex.Cyvivan_TexBoxs txtCodeMeli_Emza2;
        private System.Windows.Forms.Label label21;
        private DorlaRex.Cyvivan_TexBoxs txtSemat_Emza2;
        private System.Windows.Forms.Label label23;
        private DorlaRex.Cyvivan_TexBoxs txtFamily_Emza2;
        private System.Windows.Forms.Label label24;
        private DorlaRex.Cyvivan_TexBoxs txtName_Emza2;
        private System.Windows.Forms.Label label26;
        private DorlaRex.Cyvivan_TexBoxs txtBanch_Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_MshSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_MshSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Karkard_Roz_Bim;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hog_PRoz_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Dastmozd_Mahane;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Mazayaye_Mahane;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
    }
}
