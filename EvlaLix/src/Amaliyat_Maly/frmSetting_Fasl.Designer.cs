namespace EvlaLix.Amaliyat_Maly
{
    partial class frmSetting_Fasl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting_Fasl));
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkSelect_Tamin = new System.Windows.Forms.CheckBox();
            this.cmbTamin = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkSelect_Kharidar = new System.Windows.Forms.CheckBox();
            this.cmbKharidar = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkSelect_Kala = new System.Windows.Forms.CheckBox();
            this.cmbKala = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.dgKharidar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_TarafHesab_dgKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darayi_Kharidar1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Select_dgKharidar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgKala = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darayi_Kala_Khedmat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Select_dgKala = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgTamin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_TarafHesab_dgTamin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgTamin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgTamin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darayi_TaminKonande1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Select_dgTamin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgTamin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKharidar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKala)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTamin)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(855, 65);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.chkSelect_Tamin);
            this.tabControlPanel1.Controls.Add(this.cmbTamin);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(855, 39);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // chkSelect_Tamin
            // 
            this.chkSelect_Tamin.AutoSize = true;
            this.chkSelect_Tamin.ForeColor = System.Drawing.Color.Maroon;
            this.chkSelect_Tamin.Location = new System.Drawing.Point(60, 15);
            this.chkSelect_Tamin.Name = "chkSelect_Tamin";
            this.chkSelect_Tamin.Size = new System.Drawing.Size(15, 14);
            this.chkSelect_Tamin.TabIndex = 418;
            this.chkSelect_Tamin.UseVisualStyleBackColor = false;
            this.chkSelect_Tamin.CheckedChanged += new System.EventHandler(this.chkSelect_Tamin_CheckedChanged);
            // 
            // cmbTamin
            // 
            this.cmbTamin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTamin.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTamin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTamin.ForeColor = System.Drawing.Color.Black;
            this.cmbTamin.FormattingEnabled = true;
            this.cmbTamin.Items.AddRange(new object[] {
            "هیچ کدام",
            "مودی مشمول ثبت نام در نظام مالیاتی",
            "مشمولین حقیقی ماده 81",
            "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند"});
            this.cmbTamin.Location = new System.Drawing.Point(178, 9);
            this.cmbTamin.Name = "cmbTamin";
            this.cmbTamin.Size = new System.Drawing.Size(377, 22);
            this.cmbTamin.TabIndex = 416;
            this.cmbTamin.SelectedIndexChanged += new System.EventHandler(this.cmbTamin_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(558, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(288, 14);
            this.label4.TabIndex = 415;
            this.label4.Text = "تنظیم گروهی تامین کننده بر اساس ردیف های انتخابی :";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "    تامین کنندگان/خرید      ";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.chkSelect_Kharidar);
            this.tabControlPanel2.Controls.Add(this.cmbKharidar);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(855, 39);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // chkSelect_Kharidar
            // 
            this.chkSelect_Kharidar.AutoSize = true;
            this.chkSelect_Kharidar.ForeColor = System.Drawing.Color.Maroon;
            this.chkSelect_Kharidar.Location = new System.Drawing.Point(60, 15);
            this.chkSelect_Kharidar.Name = "chkSelect_Kharidar";
            this.chkSelect_Kharidar.Size = new System.Drawing.Size(15, 14);
            this.chkSelect_Kharidar.TabIndex = 414;
            this.chkSelect_Kharidar.UseVisualStyleBackColor = false;
            this.chkSelect_Kharidar.CheckedChanged += new System.EventHandler(this.chkSelect_Kharidar_CheckedChanged);
            // 
            // cmbKharidar
            // 
            this.cmbKharidar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKharidar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKharidar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKharidar.ForeColor = System.Drawing.Color.Black;
            this.cmbKharidar.FormattingEnabled = true;
            this.cmbKharidar.Items.AddRange(new object[] {
            "هیچ کدام",
            "مودی مشمول ثبت نام در نظام مالیاتی",
            "مشمولین حقیقی ماده 81",
            "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند",
            "مصرف کننده نهایی"});
            this.cmbKharidar.Location = new System.Drawing.Point(178, 9);
            this.cmbKharidar.Name = "cmbKharidar";
            this.cmbKharidar.Size = new System.Drawing.Size(378, 22);
            this.cmbKharidar.TabIndex = 411;
            this.cmbKharidar.SelectedIndexChanged += new System.EventHandler(this.cmbKharidar_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(558, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 14);
            this.label3.TabIndex = 410;
            this.label3.Text = "تنظیم گروهی مشتری بر اساس ردیف های انتخابی :";
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "     مشتریان/فروش     ";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.chkSelect_Kala);
            this.tabControlPanel3.Controls.Add(this.cmbKala);
            this.tabControlPanel3.Controls.Add(this.label1);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(855, 39);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // chkSelect_Kala
            // 
            this.chkSelect_Kala.AutoSize = true;
            this.chkSelect_Kala.ForeColor = System.Drawing.Color.Maroon;
            this.chkSelect_Kala.Location = new System.Drawing.Point(60, 15);
            this.chkSelect_Kala.Name = "chkSelect_Kala";
            this.chkSelect_Kala.Size = new System.Drawing.Size(15, 14);
            this.chkSelect_Kala.TabIndex = 422;
            this.chkSelect_Kala.UseVisualStyleBackColor = false;
            this.chkSelect_Kala.CheckedChanged += new System.EventHandler(this.chkSelect_Kala_CheckedChanged);
            // 
            // cmbKala
            // 
            this.cmbKala.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKala.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKala.ForeColor = System.Drawing.Color.Black;
            this.cmbKala.FormattingEnabled = true;
            this.cmbKala.Items.AddRange(new object[] {
            "دارو",
            "دخانیات",
            "موبایل",
            "لوازم خانگی برقی",
            "قطعات مصرفی و یدکی وسایل نقلیه",
            "فرآورده ها و مشتقات نفتی، گازی و پتروشیمی",
            "طلا اعم از شمش، مسکوکات و مصنوعات زینتی",
            "منسوجات و پوشاک",
            "اسباب بازی",
            "دام زنده، گوشت سفید و قرمز",
            "محصولات اساسی کشاورزی",
            "سایر کالاها و خدمات"});
            this.cmbKala.Location = new System.Drawing.Point(178, 9);
            this.cmbKala.Name = "cmbKala";
            this.cmbKala.Size = new System.Drawing.Size(379, 22);
            this.cmbKala.TabIndex = 420;
            this.cmbKala.SelectedIndexChanged += new System.EventHandler(this.cmbKala_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(558, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(285, 14);
            this.label1.TabIndex = 419;
            this.label1.Text = "تنظیم گروهی کالا/خدمت بر اساس ردیف های انتخابی :";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "      کالاها/خدمات        ";
            // 
            // dgKharidar
            // 
            this.dgKharidar.AllowUserToAddRows = false;
            this.dgKharidar.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKharidar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgKharidar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKharidar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_TarafHesab_dgKharidar,
            this.Name_TarafHesab_dgKharidar,
            this.Type_TarafHesab_dgKharidar,
            this.Darayi_Kharidar1,
            this.Select_dgKharidar,
            this.ID_tbl_TarafHesab_dgKharidar});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKharidar.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgKharidar.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgKharidar.Location = new System.Drawing.Point(3, 64);
            this.dgKharidar.MultiSelect = false;
            this.dgKharidar.Name = "dgKharidar";
            this.dgKharidar.RowHeadersVisible = false;
            this.dgKharidar.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKharidar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKharidar.Size = new System.Drawing.Size(848, 431);
            this.dgKharidar.TabIndex = 416;
            // 
            // Code_TarafHesab_dgKharidar
            // 
            this.Code_TarafHesab_dgKharidar.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgKharidar.Frozen = true;
            this.Code_TarafHesab_dgKharidar.HeaderText = "کد مشتری";
            this.Code_TarafHesab_dgKharidar.Name = "Code_TarafHesab_dgKharidar";
            this.Code_TarafHesab_dgKharidar.ReadOnly = true;
            this.Code_TarafHesab_dgKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgKharidar.Width = 110;
            // 
            // Name_TarafHesab_dgKharidar
            // 
            this.Name_TarafHesab_dgKharidar.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgKharidar.Frozen = true;
            this.Name_TarafHesab_dgKharidar.HeaderText = "نام مشتری";
            this.Name_TarafHesab_dgKharidar.MaxInputLength = 300;
            this.Name_TarafHesab_dgKharidar.Name = "Name_TarafHesab_dgKharidar";
            this.Name_TarafHesab_dgKharidar.ReadOnly = true;
            this.Name_TarafHesab_dgKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgKharidar.Width = 225;
            // 
            // Type_TarafHesab_dgKharidar
            // 
            this.Type_TarafHesab_dgKharidar.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgKharidar.HeaderText = "نوع";
            this.Type_TarafHesab_dgKharidar.Name = "Type_TarafHesab_dgKharidar";
            this.Type_TarafHesab_dgKharidar.ReadOnly = true;
            this.Type_TarafHesab_dgKharidar.Width = 110;
            // 
            // Darayi_Kharidar1
            // 
            this.Darayi_Kharidar1.DataPropertyName = "Darayi_Kharidar1";
            this.Darayi_Kharidar1.HeaderText = "دسته بندی وزارت دارایی سال 96";
            this.Darayi_Kharidar1.Name = "Darayi_Kharidar1";
            this.Darayi_Kharidar1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Darayi_Kharidar1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Darayi_Kharidar1.Width = 295;
            // 
            // Select_dgKharidar
            // 
            this.Select_dgKharidar.DataPropertyName = "Select_dgKharidar";
            this.Select_dgKharidar.HeaderText = "انتخاب جهت تنظیم گروهی";
            this.Select_dgKharidar.Name = "Select_dgKharidar";
            this.Select_dgKharidar.Width = 90;
            // 
            // ID_tbl_TarafHesab_dgKharidar
            // 
            this.ID_tbl_TarafHesab_dgKharidar.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgKharidar.HeaderText = "ایدی طرفحساب مشتری";
            this.ID_tbl_TarafHesab_dgKharidar.Name = "ID_tbl_TarafHesab_dgKharidar";
            this.ID_tbl_TarafHesab_dgKharidar.Visible = false;
            // 
            // dgKala
            // 
            this.dgKala.AllowUserToAddRows = false;
            this.dgKala.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKala.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgKala.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKala.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_Kala_Khedmat,
            this.Name_Kala_Khedmat,
            this.Darayi_Kala_Khedmat,
            this.Select_dgKala,
            this.ID_tbl_Kala_Khedmat,
            this.Type_tbl});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKala.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgKala.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgKala.Location = new System.Drawing.Point(3, 64);
            this.dgKala.MultiSelect = false;
            this.dgKala.Name = "dgKala";
            this.dgKala.RowHeadersVisible = false;
            this.dgKala.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKala.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKala.Size = new System.Drawing.Size(848, 431);
            this.dgKala.TabIndex = 418;
            // 
            // Code_Kala_Khedmat
            // 
            this.Code_Kala_Khedmat.DataPropertyName = "Code_Kala_Khedmat";
            this.Code_Kala_Khedmat.Frozen = true;
            this.Code_Kala_Khedmat.HeaderText = "کد کالا/خدمت";
            this.Code_Kala_Khedmat.Name = "Code_Kala_Khedmat";
            this.Code_Kala_Khedmat.ReadOnly = true;
            this.Code_Kala_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_Kala_Khedmat
            // 
            this.Name_Kala_Khedmat.DataPropertyName = "Name_Kala_Khedmat";
            this.Name_Kala_Khedmat.Frozen = true;
            this.Name_Kala_Khedmat.HeaderText = "نام کالا/خدمت";
            this.Name_Kala_Khedmat.MaxInputLength = 300;
            this.Name_Kala_Khedmat.Name = "Name_Kala_Khedmat";
            this.Name_Kala_Khedmat.ReadOnly = true;
            this.Name_Kala_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala_Khedmat.Width = 290;
            // 
            // Darayi_Kala_Khedmat
            // 
            this.Darayi_Kala_Khedmat.DataPropertyName = "Darayi_Kala_Khedmat";
            this.Darayi_Kala_Khedmat.HeaderText = "دسته بندی وزارت دارایی سال 96";
            this.Darayi_Kala_Khedmat.Name = "Darayi_Kala_Khedmat";
            this.Darayi_Kala_Khedmat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Darayi_Kala_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Darayi_Kala_Khedmat.Width = 350;
            // 
            // Select_dgKala
            // 
            this.Select_dgKala.DataPropertyName = "Select_dgKala";
            this.Select_dgKala.HeaderText = "انتخاب جهت تنظیم گروهی";
            this.Select_dgKala.Name = "Select_dgKala";
            this.Select_dgKala.Width = 90;
            // 
            // ID_tbl_Kala_Khedmat
            // 
            this.ID_tbl_Kala_Khedmat.DataPropertyName = "ID_tbl_Kala_Khedmat";
            this.ID_tbl_Kala_Khedmat.HeaderText = "ایدی کالا/خدمت";
            this.ID_tbl_Kala_Khedmat.Name = "ID_tbl_Kala_Khedmat";
            this.ID_tbl_Kala_Khedmat.Visible = false;
            // 
            // Type_tbl
            // 
            this.Type_tbl.DataPropertyName = "Type_tbl";
            this.Type_tbl.HeaderText = "نوع ردیف کالا یا خدمت";
            this.Type_tbl.Name = "Type_tbl";
            this.Type_tbl.Visible = false;
            // 
            // dgTamin
            // 
            this.dgTamin.AllowUserToAddRows = false;
            this.dgTamin.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTamin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgTamin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTamin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_TarafHesab_dgTamin,
            this.Name_TarafHesab_dgTamin,
            this.Type_TarafHesab_dgTamin,
            this.Darayi_TaminKonande1,
            this.Select_dgTamin,
            this.ID_tbl_TarafHesab_dgTamin});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTamin.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgTamin.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgTamin.Location = new System.Drawing.Point(3, 64);
            this.dgTamin.MultiSelect = false;
            this.dgTamin.Name = "dgTamin";
            this.dgTamin.RowHeadersVisible = false;
            this.dgTamin.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTamin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTamin.Size = new System.Drawing.Size(848, 431);
            this.dgTamin.TabIndex = 420;
            // 
            // Code_TarafHesab_dgTamin
            // 
            this.Code_TarafHesab_dgTamin.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgTamin.Frozen = true;
            this.Code_TarafHesab_dgTamin.HeaderText = "کد تامین کننده";
            this.Code_TarafHesab_dgTamin.Name = "Code_TarafHesab_dgTamin";
            this.Code_TarafHesab_dgTamin.ReadOnly = true;
            this.Code_TarafHesab_dgTamin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgTamin.Width = 110;
            // 
            // Name_TarafHesab_dgTamin
            // 
            this.Name_TarafHesab_dgTamin.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgTamin.Frozen = true;
            this.Name_TarafHesab_dgTamin.HeaderText = "نام تامین کننده";
            this.Name_TarafHesab_dgTamin.MaxInputLength = 300;
            this.Name_TarafHesab_dgTamin.Name = "Name_TarafHesab_dgTamin";
            this.Name_TarafHesab_dgTamin.ReadOnly = true;
            this.Name_TarafHesab_dgTamin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgTamin.Width = 225;
            // 
            // Type_TarafHesab_dgTamin
            // 
            this.Type_TarafHesab_dgTamin.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgTamin.HeaderText = "نوع";
            this.Type_TarafHesab_dgTamin.Name = "Type_TarafHesab_dgTamin";
            this.Type_TarafHesab_dgTamin.ReadOnly = true;
            this.Type_TarafHesab_dgTamin.Width = 110;
            // 
            // Darayi_TaminKonande1
            // 
            this.Darayi_TaminKonande1.DataPropertyName = "Darayi_TaminKonande1";
            this.Darayi_TaminKonande1.HeaderText = "دسته بندی وزارت دارایی سال 96";
            this.Darayi_TaminKonande1.Name = "Darayi_TaminKonande1";
            this.Darayi_TaminKonande1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Darayi_TaminKonande1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Darayi_TaminKonande1.Width = 295;
            // 
            // Select_dgTamin
            // 
            this.Select_dgTamin.DataPropertyName = "Select_dgTamin";
            this.Select_dgTamin.HeaderText = "انتخاب جهت تنظیم گروهی";
            this.Select_dgTamin.Name = "Select_dgTamin";
            this.Select_dgTamin.Width = 90;
            // 
            // ID_tbl_TarafHesab_dgTamin
            // 
            this.ID_tbl_TarafHesab_dgTamin.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgTamin.HeaderText = "ایدی طرفحساب تامین کننده";
            this.ID_tbl_TarafHesab_dgTamin.Name = "ID_tbl_TarafHesab_dgTamin";
            this.ID_tbl_TarafHesab_dgTamin.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(721, 501);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(607, 501);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 28);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(32, 505);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 17);
            this.LState.TabIndex = 578;
            // 
            // frmSetting_Fasl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 536);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dgKharidar);
            this.Controls.Add(this.dgTamin);
            this.Controls.Add(this.dgKala);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSetting_Fasl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات صورت معاملات خرید و فروش فصلی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetting_Fasl_FormClosing);
            this.Load += new System.EventHandler(this.frmSetting_Fasl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSetting_Fasl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKharidar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKala)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTamin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private System.Windows.Forms.CheckBox chkSelect_Tamin;
        private System.Windows.Forms.ComboBox cmbTamin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.CheckBox chkSelect_Kharidar;
        private System.Windows.Forms.ComboBox cmbKharidar;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKharidar;
        private System.Windows.Forms.CheckBox chkSelect_Kala;
        private System.Windows.Forms.ComboBox cmbKala;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKala;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTamin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgKharidar;
        private System.Windows.Forms.DataGridViewComboBoxColumn Darayi_Kharidar1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgTamin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgTamin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgTamin;
        private System.Windows.Forms.DataGridViewComboBoxColumn Darayi_TaminKonande1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgTamin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgTamin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Khedmat;
        private System.Windows.Forms.DataGridViewComboBoxColumn Darayi_Kala_Khedmat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgKala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_tbl;
        private System.Windows.Forms.Label LState;
    }
}
