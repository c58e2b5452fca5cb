namespace EvlaLix.Hogog
{
    partial class frmReport_Hog
    {
        /// <summary>
        /// مورد نیاز برای طراح - متغیر
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// پاکسازی تمام منابع مورد استفاده
        /// </summary>
        /// <param name="disposing">اگر درست است، منابع مدیریت یک باید حذف شوند. غلط در غیر این صورت</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates components, which owns the tooltip and tab items built
            // with it; disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, so child controls are disposed even when components is null.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// متد مورد نیاز برای پشتیبانی از طراح - این متد را با ویرایشگر کد تغییر ندهید
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_Hog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Group_Mah = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkSelect_Mah = new System.Windows.Forms.CheckBox();
            this.chk10 = new System.Windows.Forms.CheckBox();
            this.chk12 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk11 = new System.Windows.Forms.CheckBox();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.chk9 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSearch_TarafHesab = new System.Windows.Forms.ComboBox();
            this.btnSearch_TarafHesab = new System.Windows.Forms.Button();
            this.txtName_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.btnRefresh_TarafHesab = new System.Windows.Forms.Button();
            this.chkSelectt = new System.Windows.Forms.CheckBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Bime_Karmand_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Es = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Pay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_Mal1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkPrint_Pyk_Fish = new System.Windows.Forms.CheckBox();
            this.chkPrint_Eydi_Fish = new System.Windows.Forms.CheckBox();
            this.cmbMahaleKhedmat = new System.Windows.Forms.ComboBox();
            this.chkMahaleKhedmat = new System.Windows.Forms.CheckBox();
            this.cmbVahedhaye_Sazemany = new System.Windows.Forms.ComboBox();
            this.chkVahedhaye_Sazemany = new System.Windows.Forms.CheckBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.rdoMazaya_Ba_Name = new System.Windows.Forms.RadioButton();
            this.rdoMazaya_Ba_Mh = new System.Windows.Forms.RadioButton();
            this.cmbtbl_MzyMostr = new System.Windows.Forms.ComboBox();
            this.chktbl_MzyMostr = new System.Windows.Forms.CheckBox();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.rdoGMazaya_Ba_Name = new System.Windows.Forms.RadioButton();
            this.rdoGMazaya_Ba_Mh = new System.Windows.Forms.RadioButton();
            this.cmbtbl_GMzyMostr = new System.Windows.Forms.ComboBox();
            this.chktbl_GMzyMostr = new System.Windows.Forms.CheckBox();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.rdoKosorat_Ba_Name = new System.Windows.Forms.RadioButton();
            this.rdoKosorat_Ba_Mh = new System.Windows.Forms.RadioButton();
            this.cmbtbl_KosMostr = new System.Windows.Forms.ComboBox();
            this.chktbl_KosMostr = new System.Windows.Forms.CheckBox();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.rdoGKosorat_Ba_Name = new System.Windows.Forms.RadioButton();
            this.rdoGKosorat_Ba_Mh = new System.Windows.Forms.RadioButton();
            this.cmbtbl_GKosMostr = new System.Windows.Forms.ComboBox();
            this.chktbl_GKosMostr = new System.Windows.Forms.CheckBox();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.rdoKarkard_Tjm = new System.Windows.Forms.RadioButton();
            this.rdoKarkard_Riz = new System.Windows.Forms.RadioButton();
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnReport = new System.Windows.Forms.Button();
            this.btnNemodar = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Group_Mah.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // Group_Mah
            // 
            this.Group_Mah.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Mah.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Mah.Controls.Add(this.chkSelect_Mah);
            this.Group_Mah.Controls.Add(this.chk10);
            this.Group_Mah.Controls.Add(this.chk12);
            this.Group_Mah.Controls.Add(this.chk4);
            this.Group_Mah.Controls.Add(this.chk8);
            this.Group_Mah.Controls.Add(this.chk6);
            this.Group_Mah.Controls.Add(this.chk2);
            this.Group_Mah.Controls.Add(this.chk11);
            this.Group_Mah.Controls.Add(this.chk5);
            this.Group_Mah.Controls.Add(this.chk9);
            this.Group_Mah.Controls.Add(this.chk3);
            this.Group_Mah.Controls.Add(this.chk7);
            this.Group_Mah.Controls.Add(this.chk1);
            this.Group_Mah.Location = new System.Drawing.Point(12, 6);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(847, 60);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.Group_Mah.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.Group_Mah.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.TabIndex = 0;
            this.Group_Mah.Text = "ماه";
            // 
            // chkSelect_Mah
            // 
            this.chkSelect_Mah.AutoSize = true;
            this.chkSelect_Mah.Location = new System.Drawing.Point(751, 8);
            this.chkSelect_Mah.Name = "chkSelect_Mah";
            this.chkSelect_Mah.Size = new System.Drawing.Size(84, 18);
            this.chkSelect_Mah.TabIndex = 1;
            this.chkSelect_Mah.Text = "همه ماه ها";
            this.chkSelect_Mah.UseVisualStyleBackColor = true;
            this.chkSelect_Mah.CheckedChanged += new System.EventHandler(this.chkSelect_Mah_CheckedChanged);
            this.chkSelect_Mah.MouseHover += new System.EventHandler(this.chkSelect_Mah_MouseHover);
            // 
            // chk10
            // 
            this.chk10.AutoSize = true;
            this.chk10.Location = new System.Drawing.Point(300, 18);
            this.chk10.Name = "chk10";
            this.chk10.Size = new System.Drawing.Size(42, 18);
            this.chk10.TabIndex = 0;
            this.chk10.Text = "دی";
            this.chk10.UseVisualStyleBackColor = true;
            // 
            // chk12
            // 
            this.chk12.AutoSize = true;
            this.chk12.Location = new System.Drawing.Point(46, 18);
            this.chk12.Name = "chk12";
            this.chk12.Size = new System.Drawing.Size(58, 18);
            this.chk12.TabIndex = 0;
            this.chk12.Text = "اسفند";
            this.chk12.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            this.chk4.AutoSize = true;
            this.chk4.Location = new System.Drawing.Point(304, -1);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(38, 18);
            this.chk4.TabIndex = 0;
            this.chk4.Text = "تیر";
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // chk8
            // 
            this.chk8.AutoSize = true;
            this.chk8.Location = new System.Drawing.Point(581, 18);
            this.chk8.Name = "chk8";
            this.chk8.Size = new System.Drawing.Size(44, 18);
            this.chk8.TabIndex = 0;
            this.chk8.Text = "آبان";
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // chk6
            // 
            this.chk6.AutoSize = true;
            this.chk6.Location = new System.Drawing.Point(42, -1);
            this.chk6.Name = "chk6";
            this.chk6.Size = new System.Drawing.Size(62, 18);
            this.chk6.TabIndex = 0;
            this.chk6.Text = "شهریور";
            this.chk6.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(548, -1);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(77, 18);
            this.chk2.TabIndex = 0;
            this.chk2.Text = "اردیبهشت";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk11
            // 
            this.chk11.AutoSize = true;
            this.chk11.Location = new System.Drawing.Point(182, 18);
            this.chk11.Name = "chk11";
            this.chk11.Size = new System.Drawing.Size(52, 18);
            this.chk11.TabIndex = 0;
            this.chk11.Text = "بهمن";
            this.chk11.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            this.chk5.AutoSize = true;
            this.chk5.Location = new System.Drawing.Point(182, -1);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(52, 18);
            this.chk5.TabIndex = 0;
            this.chk5.Text = "مرداد";
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // chk9
            // 
            this.chk9.AutoSize = true;
            this.chk9.Location = new System.Drawing.Point(473, 18);
            this.chk9.Name = "chk9";
            this.chk9.Size = new System.Drawing.Size(39, 18);
            this.chk9.TabIndex = 0;
            this.chk9.Text = "آذر";
            this.chk9.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            this.chk3.AutoSize = true;
            this.chk3.Location = new System.Drawing.Point(458, -1);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(54, 18);
            this.chk3.TabIndex = 0;
            this.chk3.Text = "خرداد";
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            this.chk7.AutoSize = true;
            this.chk7.Location = new System.Drawing.Point(682, 18);
            this.chk7.Name = "chk7";
            this.chk7.Size = new System.Drawing.Size(44, 18);
            this.chk7.TabIndex = 0;
            this.chk7.Text = "مهر";
            this.chk7.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(663, -1);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(63, 18);
            this.chk1.TabIndex = 0;
            this.chk1.Text = "فروردین";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbSearch_TarafHesab);
            this.groupPanel1.Controls.Add(this.btnSearch_TarafHesab);
            this.groupPanel1.Controls.Add(this.txtName_TarafHesab);
            this.groupPanel1.Controls.Add(this.btnRefresh_TarafHesab);
            this.groupPanel1.Controls.Add(this.chkSelectt);
            this.groupPanel1.Controls.Add(this.dg);
            this.groupPanel1.Location = new System.Drawing.Point(12, 72);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(847, 218);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.Text = "پرسنل";
            // 
            // cmbSearch_TarafHesab
            // 
            this.cmbSearch_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_TarafHesab.FormattingEnabled = true;
            this.cmbSearch_TarafHesab.Items.AddRange(new object[] {
            "جستجو بر اساس نام طرفحساب",
            "جستجو بر اساس کد طرفحساب"});
            this.cmbSearch_TarafHesab.Location = new System.Drawing.Point(334, 1);
            this.cmbSearch_TarafHesab.Name = "cmbSearch_TarafHesab";
            this.cmbSearch_TarafHesab.Size = new System.Drawing.Size(215, 22);
            this.cmbSearch_TarafHesab.TabIndex = 1191;
            // 
            // btnSearch_TarafHesab
            // 
            this.btnSearch_TarafHesab.Location = new System.Drawing.Point(46, -1);
            this.btnSearch_TarafHesab.Name = "btnSearch_TarafHesab";
            this.btnSearch_TarafHesab.Size = new System.Drawing.Size(58, 25);
            this.btnSearch_TarafHesab.TabIndex = 2;
            this.btnSearch_TarafHesab.Text = "جستجو";
            this.btnSearch_TarafHesab.UseVisualStyleBackColor = true;
            this.btnSearch_TarafHesab.Click += new System.EventHandler(this.btnSearch_TarafHesab_Click);
            // 
            // txtName_TarafHesab
            // 
            this.txtName_TarafHesab.Location = new System.Drawing.Point(110, 1);
            this.txtName_TarafHesab.MaxLength = 300;
            this.txtName_TarafHesab.Name = "txtName_TarafHesab";
            this.txtName_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_TarafHesab.Size = new System.Drawing.Size(221, 22);
            this.txtName_TarafHesab.TabIndex = 1;
            // 
            // btnRefresh_TarafHesab
            // 
            this.btnRefresh_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_TarafHesab.Image")));
            this.btnRefresh_TarafHesab.Location = new System.Drawing.Point(10, -1);
            this.btnRefresh_TarafHesab.Name = "btnRefresh_TarafHesab";
            this.btnRefresh_TarafHesab.Size = new System.Drawing.Size(32, 25);
            this.btnRefresh_TarafHesab.TabIndex = 3;
            this.btnRefresh_TarafHesab.UseVisualStyleBackColor = true;
            this.btnRefresh_TarafHesab.Click += new System.EventHandler(this.btnRefresh_TarafHesab_Click);
            // 
            // chkSelectt
            // 
            this.chkSelectt.AutoSize = true;
            this.chkSelectt.Location = new System.Drawing.Point(771, 4);
            this.chkSelectt.Name = "chkSelectt";
            this.chkSelectt.Size = new System.Drawing.Size(15, 14);
            this.chkSelectt.TabIndex = 0;
            this.chkSelectt.UseVisualStyleBackColor = true;
            this.chkSelectt.CheckedChanged += new System.EventHandler(this.chkSelectt_CheckedChanged);
            this.chkSelectt.MouseHover += new System.EventHandler(this.chkSelectt_MouseHover);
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
            this.Number_Bime_Karmand_TarafHesab,
            this.Dt_Es,
            this.Dt_Pay,
            this.Typ_Mal1,
            this.ID_tbl_TarafHesab});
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
            this.dg.Location = new System.Drawing.Point(0, 25);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(841, 170);
            this.dg.TabIndex = 4;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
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
            this.Code_TarafHesab.Width = 85;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 170;
            // 
            // CodeMelli_TarafHesab
            // 
            this.CodeMelli_TarafHesab.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.HeaderText = "کد ملی";
            this.CodeMelli_TarafHesab.Name = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.Width = 90;
            // 
            // Number_Bime_Karmand_TarafHesab
            // 
            this.Number_Bime_Karmand_TarafHesab.DataPropertyName = "Number_Bime_Karmand_TarafHesab";
            this.Number_Bime_Karmand_TarafHesab.HeaderText = "شماره بیمه";
            this.Number_Bime_Karmand_TarafHesab.Name = "Number_Bime_Karmand_TarafHesab";
            this.Number_Bime_Karmand_TarafHesab.ReadOnly = true;
            // 
            // Dt_Es
            // 
            this.Dt_Es.DataPropertyName = "Dt_Es";
            this.Dt_Es.HeaderText = "تاریخ استخدام";
            this.Dt_Es.Name = "Dt_Es";
            this.Dt_Es.ReadOnly = true;
            this.Dt_Es.Width = 105;
            // 
            // Dt_Pay
            // 
            this.Dt_Pay.DataPropertyName = "Dt_Pay";
            this.Dt_Pay.HeaderText = "تاریخ پایانکار";
            this.Dt_Pay.Name = "Dt_Pay";
            this.Dt_Pay.ReadOnly = true;
            this.Dt_Pay.Width = 90;
            // 
            // Typ_Mal1
            // 
            this.Typ_Mal1.DataPropertyName = "Typ_Mal1";
            this.Typ_Mal1.HeaderText = "معافیت دارایی";
            this.Typ_Mal1.Name = "Typ_Mal1";
            this.Typ_Mal1.Width = 110;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel6);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(12, 296);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(847, 274);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Tabs.Add(this.tabItem5);
            this.tabControl1.Tabs.Add(this.tabItem6);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.chkPrint_Pyk_Fish);
            this.tabControlPanel1.Controls.Add(this.chkPrint_Eydi_Fish);
            this.tabControlPanel1.Controls.Add(this.cmbMahaleKhedmat);
            this.tabControlPanel1.Controls.Add(this.chkMahaleKhedmat);
            this.tabControlPanel1.Controls.Add(this.cmbVahedhaye_Sazemany);
            this.tabControlPanel1.Controls.Add(this.chkVahedhaye_Sazemany);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // chkPrint_Pyk_Fish
            // 
            this.chkPrint_Pyk_Fish.AutoSize = true;
            this.chkPrint_Pyk_Fish.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint_Pyk_Fish.Location = new System.Drawing.Point(710, 139);
            this.chkPrint_Pyk_Fish.Name = "chkPrint_Pyk_Fish";
            this.chkPrint_Pyk_Fish.Size = new System.Drawing.Size(83, 18);
            this.chkPrint_Pyk_Fish.TabIndex = 1162;
            this.chkPrint_Pyk_Fish.Text = "چاپ پایانکار";
            this.chkPrint_Pyk_Fish.UseVisualStyleBackColor = false;
            // 
            // chkPrint_Eydi_Fish
            // 
            this.chkPrint_Eydi_Fish.AutoSize = true;
            this.chkPrint_Eydi_Fish.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint_Eydi_Fish.Location = new System.Drawing.Point(713, 109);
            this.chkPrint_Eydi_Fish.Name = "chkPrint_Eydi_Fish";
            this.chkPrint_Eydi_Fish.Size = new System.Drawing.Size(80, 18);
            this.chkPrint_Eydi_Fish.TabIndex = 1161;
            this.chkPrint_Eydi_Fish.Text = "چاپ عیدی";
            this.chkPrint_Eydi_Fish.UseVisualStyleBackColor = false;
            // 
            // cmbMahaleKhedmat
            // 
            this.cmbMahaleKhedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMahaleKhedmat.Enabled = false;
            this.cmbMahaleKhedmat.FormattingEnabled = true;
            this.cmbMahaleKhedmat.Location = new System.Drawing.Point(458, 67);
            this.cmbMahaleKhedmat.Name = "cmbMahaleKhedmat";
            this.cmbMahaleKhedmat.Size = new System.Drawing.Size(223, 22);
            this.cmbMahaleKhedmat.TabIndex = 1157;
            // 
            // chkMahaleKhedmat
            // 
            this.chkMahaleKhedmat.AutoSize = true;
            this.chkMahaleKhedmat.BackColor = System.Drawing.Color.Transparent;
            this.chkMahaleKhedmat.Location = new System.Drawing.Point(700, 69);
            this.chkMahaleKhedmat.Name = "chkMahaleKhedmat";
            this.chkMahaleKhedmat.Size = new System.Drawing.Size(93, 18);
            this.chkMahaleKhedmat.TabIndex = 1158;
            this.chkMahaleKhedmat.Text = "محل خدمت :";
            this.chkMahaleKhedmat.UseVisualStyleBackColor = false;
            this.chkMahaleKhedmat.CheckedChanged += new System.EventHandler(this.chkMahaleKhedmat_CheckedChanged);
            // 
            // cmbVahedhaye_Sazemany
            // 
            this.cmbVahedhaye_Sazemany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVahedhaye_Sazemany.Enabled = false;
            this.cmbVahedhaye_Sazemany.FormattingEnabled = true;
            this.cmbVahedhaye_Sazemany.Location = new System.Drawing.Point(458, 33);
            this.cmbVahedhaye_Sazemany.Name = "cmbVahedhaye_Sazemany";
            this.cmbVahedhaye_Sazemany.Size = new System.Drawing.Size(223, 22);
            this.cmbVahedhaye_Sazemany.TabIndex = 1160;
            // 
            // chkVahedhaye_Sazemany
            // 
            this.chkVahedhaye_Sazemany.AutoSize = true;
            this.chkVahedhaye_Sazemany.BackColor = System.Drawing.Color.Transparent;
            this.chkVahedhaye_Sazemany.Location = new System.Drawing.Point(687, 35);
            this.chkVahedhaye_Sazemany.Name = "chkVahedhaye_Sazemany";
            this.chkVahedhaye_Sazemany.Size = new System.Drawing.Size(106, 18);
            this.chkVahedhaye_Sazemany.TabIndex = 1159;
            this.chkVahedhaye_Sazemany.Text = "واحد سازمانی :";
            this.chkVahedhaye_Sazemany.UseVisualStyleBackColor = false;
            this.chkVahedhaye_Sazemany.CheckedChanged += new System.EventHandler(this.chkVahedhaye_Sazemany_CheckedChanged);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "  فیش حقوقی   ";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.rdoMazaya_Ba_Name);
            this.tabControlPanel3.Controls.Add(this.rdoMazaya_Ba_Mh);
            this.tabControlPanel3.Controls.Add(this.cmbtbl_MzyMostr);
            this.tabControlPanel3.Controls.Add(this.chktbl_MzyMostr);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // rdoMazaya_Ba_Name
            // 
            this.rdoMazaya_Ba_Name.AutoSize = true;
            this.rdoMazaya_Ba_Name.BackColor = System.Drawing.Color.Transparent;
            this.rdoMazaya_Ba_Name.Location = new System.Drawing.Point(566, 115);
            this.rdoMazaya_Ba_Name.Name = "rdoMazaya_Ba_Name";
            this.rdoMazaya_Ba_Name.Size = new System.Drawing.Size(223, 18);
            this.rdoMazaya_Ba_Name.TabIndex = 1164;
            this.rdoMazaya_Ba_Name.Text = "چاپ لیست مزایای مستمر به تفکیک نام";
            this.rdoMazaya_Ba_Name.UseVisualStyleBackColor = false;
            // 
            // rdoMazaya_Ba_Mh
            // 
            this.rdoMazaya_Ba_Mh.AutoSize = true;
            this.rdoMazaya_Ba_Mh.BackColor = System.Drawing.Color.Transparent;
            this.rdoMazaya_Ba_Mh.Checked = true;
            this.rdoMazaya_Ba_Mh.Location = new System.Drawing.Point(564, 80);
            this.rdoMazaya_Ba_Mh.Name = "rdoMazaya_Ba_Mh";
            this.rdoMazaya_Ba_Mh.Size = new System.Drawing.Size(225, 18);
            this.rdoMazaya_Ba_Mh.TabIndex = 1163;
            this.rdoMazaya_Ba_Mh.TabStop = true;
            this.rdoMazaya_Ba_Mh.Text = "چاپ لیست مزایای مستمر به تفکیک ماه";
            this.rdoMazaya_Ba_Mh.UseVisualStyleBackColor = false;            
            // 
            // cmbtbl_MzyMostr
            // 
            this.cmbtbl_MzyMostr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtbl_MzyMostr.Enabled = false;
            this.cmbtbl_MzyMostr.FormattingEnabled = true;
            this.cmbtbl_MzyMostr.Location = new System.Drawing.Point(458, 33);
            this.cmbtbl_MzyMostr.Name = "cmbtbl_MzyMostr";
            this.cmbtbl_MzyMostr.Size = new System.Drawing.Size(223, 22);
            this.cmbtbl_MzyMostr.TabIndex = 1162;
            // 
            // chktbl_MzyMostr
            // 
            this.chktbl_MzyMostr.AutoSize = true;
            this.chktbl_MzyMostr.BackColor = System.Drawing.Color.Transparent;
            this.chktbl_MzyMostr.Location = new System.Drawing.Point(685, 35);
            this.chktbl_MzyMostr.Name = "chktbl_MzyMostr";
            this.chktbl_MzyMostr.Size = new System.Drawing.Size(104, 18);
            this.chktbl_MzyMostr.TabIndex = 1161;
            this.chktbl_MzyMostr.Text = "مزایای مستمر :";
            this.chktbl_MzyMostr.UseVisualStyleBackColor = false;
            this.chktbl_MzyMostr.CheckedChanged += new System.EventHandler(this.chktbl_MzyMostr_CheckedChanged);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = " لیست مزایای مستمر ";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.rdoGMazaya_Ba_Name);
            this.tabControlPanel2.Controls.Add(this.rdoGMazaya_Ba_Mh);
            this.tabControlPanel2.Controls.Add(this.cmbtbl_GMzyMostr);
            this.tabControlPanel2.Controls.Add(this.chktbl_GMzyMostr);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // rdoGMazaya_Ba_Name
            // 
            this.rdoGMazaya_Ba_Name.AutoSize = true;
            this.rdoGMazaya_Ba_Name.BackColor = System.Drawing.Color.Transparent;
            this.rdoGMazaya_Ba_Name.Location = new System.Drawing.Point(568, 122);
            this.rdoGMazaya_Ba_Name.Name = "rdoGMazaya_Ba_Name";
            this.rdoGMazaya_Ba_Name.Size = new System.Drawing.Size(243, 18);
            this.rdoGMazaya_Ba_Name.TabIndex = 1166;
            this.rdoGMazaya_Ba_Name.Text = "چاپ لیست مزایای غیر مستمر به تفکیک نام";
            this.rdoGMazaya_Ba_Name.UseVisualStyleBackColor = false;
            // 
            // rdoGMazaya_Ba_Mh
            // 
            this.rdoGMazaya_Ba_Mh.AutoSize = true;
            this.rdoGMazaya_Ba_Mh.BackColor = System.Drawing.Color.Transparent;
            this.rdoGMazaya_Ba_Mh.Checked = true;
            this.rdoGMazaya_Ba_Mh.Location = new System.Drawing.Point(566, 84);
            this.rdoGMazaya_Ba_Mh.Name = "rdoGMazaya_Ba_Mh";
            this.rdoGMazaya_Ba_Mh.Size = new System.Drawing.Size(245, 18);
            this.rdoGMazaya_Ba_Mh.TabIndex = 1165;
            this.rdoGMazaya_Ba_Mh.TabStop = true;
            this.rdoGMazaya_Ba_Mh.Text = "چاپ لیست مزایای غیر مستمر به تفکیک ماه";
            this.rdoGMazaya_Ba_Mh.UseVisualStyleBackColor = false;           
            // 
            // cmbtbl_GMzyMostr
            // 
            this.cmbtbl_GMzyMostr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtbl_GMzyMostr.Enabled = false;
            this.cmbtbl_GMzyMostr.FormattingEnabled = true;
            this.cmbtbl_GMzyMostr.Location = new System.Drawing.Point(458, 33);
            this.cmbtbl_GMzyMostr.Name = "cmbtbl_GMzyMostr";
            this.cmbtbl_GMzyMostr.Size = new System.Drawing.Size(223, 22);
            this.cmbtbl_GMzyMostr.TabIndex = 1164;
            // 
            // chktbl_GMzyMostr
            // 
            this.chktbl_GMzyMostr.AutoSize = true;
            this.chktbl_GMzyMostr.BackColor = System.Drawing.Color.Transparent;
            this.chktbl_GMzyMostr.Location = new System.Drawing.Point(687, 35);
            this.chktbl_GMzyMostr.Name = "chktbl_GMzyMostr";
            this.chktbl_GMzyMostr.Size = new System.Drawing.Size(124, 18);
            this.chktbl_GMzyMostr.TabIndex = 1163;
            this.chktbl_GMzyMostr.Text = "مزایای غیر مستمر :";
            this.chktbl_GMzyMostr.UseVisualStyleBackColor = false;
            this.chktbl_GMzyMostr.CheckedChanged += new System.EventHandler(this.chktbl_GMzyMostr_CheckedChanged);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = " لیست مزایای غیر مستمر ";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.rdoKosorat_Ba_Name);
            this.tabControlPanel4.Controls.Add(this.rdoKosorat_Ba_Mh);
            this.tabControlPanel4.Controls.Add(this.cmbtbl_KosMostr);
            this.tabControlPanel4.Controls.Add(this.chktbl_KosMostr);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // rdoKosorat_Ba_Name
            // 
            this.rdoKosorat_Ba_Name.AutoSize = true;
            this.rdoKosorat_Ba_Name.BackColor = System.Drawing.Color.Transparent;
            this.rdoKosorat_Ba_Name.Location = new System.Drawing.Point(568, 123);
            this.rdoKosorat_Ba_Name.Name = "rdoKosorat_Ba_Name";
            this.rdoKosorat_Ba_Name.Size = new System.Drawing.Size(233, 18);
            this.rdoKosorat_Ba_Name.TabIndex = 1168;
            this.rdoKosorat_Ba_Name.Text = "چاپ لیست کسورات مستمر به تفکیک نام";
            this.rdoKosorat_Ba_Name.UseVisualStyleBackColor = false;
            // 
            // rdoKosorat_Ba_Mh
            // 
            this.rdoKosorat_Ba_Mh.AutoSize = true;
            this.rdoKosorat_Ba_Mh.BackColor = System.Drawing.Color.Transparent;
            this.rdoKosorat_Ba_Mh.Checked = true;
            this.rdoKosorat_Ba_Mh.Location = new System.Drawing.Point(566, 85);
            this.rdoKosorat_Ba_Mh.Name = "rdoKosorat_Ba_Mh";
            this.rdoKosorat_Ba_Mh.Size = new System.Drawing.Size(235, 18);
            this.rdoKosorat_Ba_Mh.TabIndex = 1167;
            this.rdoKosorat_Ba_Mh.TabStop = true;
            this.rdoKosorat_Ba_Mh.Text = "چاپ لیست کسورات مستمر به تفکیک ماه";
            this.rdoKosorat_Ba_Mh.UseVisualStyleBackColor = false;            
            // 
            // cmbtbl_KosMostr
            // 
            this.cmbtbl_KosMostr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtbl_KosMostr.Enabled = false;
            this.cmbtbl_KosMostr.FormattingEnabled = true;
            this.cmbtbl_KosMostr.Location = new System.Drawing.Point(458, 33);
            this.cmbtbl_KosMostr.Name = "cmbtbl_KosMostr";
            this.cmbtbl_KosMostr.Size = new System.Drawing.Size(223, 22);
            this.cmbtbl_KosMostr.TabIndex = 1166;
            // 
            // chktbl_KosMostr
            // 
            this.chktbl_KosMostr.AutoSize = true;
            this.chktbl_KosMostr.BackColor = System.Drawing.Color.Transparent;
            this.chktbl_KosMostr.Location = new System.Drawing.Point(687, 35);
            this.chktbl_KosMostr.Name = "chktbl_KosMostr";
            this.chktbl_KosMostr.Size = new System.Drawing.Size(114, 18);
            this.chktbl_KosMostr.TabIndex = 1165;
            this.chktbl_KosMostr.Text = "کسورات مستمر :";
            this.chktbl_KosMostr.UseVisualStyleBackColor = false;
            this.chktbl_KosMostr.CheckedChanged += new System.EventHandler(this.chktbl_KosMostr_CheckedChanged);
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = " لیست کسورات مستمر ";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.rdoGKosorat_Ba_Name);
            this.tabControlPanel5.Controls.Add(this.rdoGKosorat_Ba_Mh);
            this.tabControlPanel5.Controls.Add(this.cmbtbl_GKosMostr);
            this.tabControlPanel5.Controls.Add(this.chktbl_GKosMostr);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItem5;
            // 
            // rdoGKosorat_Ba_Name
            // 
            this.rdoGKosorat_Ba_Name.AutoSize = true;
            this.rdoGKosorat_Ba_Name.BackColor = System.Drawing.Color.Transparent;
            this.rdoGKosorat_Ba_Name.Location = new System.Drawing.Point(568, 129);
            this.rdoGKosorat_Ba_Name.Name = "rdoGKosorat_Ba_Name";
            this.rdoGKosorat_Ba_Name.Size = new System.Drawing.Size(253, 18);
            this.rdoGKosorat_Ba_Name.TabIndex = 1170;
            this.rdoGKosorat_Ba_Name.Text = "چاپ لیست کسورات غیر مستمر به تفکیک نام";
            this.rdoGKosorat_Ba_Name.UseVisualStyleBackColor = false;
            // 
            // rdoGKosorat_Ba_Mh
            // 
            this.rdoGKosorat_Ba_Mh.AutoSize = true;
            this.rdoGKosorat_Ba_Mh.BackColor = System.Drawing.Color.Transparent;
            this.rdoGKosorat_Ba_Mh.Checked = true;
            this.rdoGKosorat_Ba_Mh.Location = new System.Drawing.Point(566, 91);
            this.rdoGKosorat_Ba_Mh.Name = "rdoGKosorat_Ba_Mh";
            this.rdoGKosorat_Ba_Mh.Size = new System.Drawing.Size(255, 18);
            this.rdoGKosorat_Ba_Mh.TabIndex = 1169;
            this.rdoGKosorat_Ba_Mh.TabStop = true;
            this.rdoGKosorat_Ba_Mh.Text = "چاپ لیست کسورات غیر مستمر به تفکیک ماه";
            this.rdoGKosorat_Ba_Mh.UseVisualStyleBackColor = false;
            // 
            // cmbtbl_GKosMostr
            // 
            this.cmbtbl_GKosMostr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtbl_GKosMostr.Enabled = false;
            this.cmbtbl_GKosMostr.FormattingEnabled = true;
            this.cmbtbl_GKosMostr.Location = new System.Drawing.Point(458, 33);
            this.cmbtbl_GKosMostr.Name = "cmbtbl_GKosMostr";
            this.cmbtbl_GKosMostr.Size = new System.Drawing.Size(223, 22);
            this.cmbtbl_GKosMostr.TabIndex = 1166;
            // 
            // chktbl_GKosMostr
            // 
            this.chktbl_GKosMostr.AutoSize = true;
            this.chktbl_GKosMostr.BackColor = System.Drawing.Color.Transparent;
            this.chktbl_GKosMostr.Location = new System.Drawing.Point(687, 35);
            this.chktbl_GKosMostr.Name = "chktbl_GKosMostr";
            this.chktbl_GKosMostr.Size = new System.Drawing.Size(134, 18);
            this.chktbl_GKosMostr.TabIndex = 1165;
            this.chktbl_GKosMostr.Text = "کسورات غیر مستمر :";
            this.chktbl_GKosMostr.UseVisualStyleBackColor = false;
            this.chktbl_GKosMostr.CheckedChanged += new System.EventHandler(this.chktbl_GKosMostr_CheckedChanged);
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = " لیست کسورات غیر مستمر ";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Controls.Add(this.rdoKarkard_Tjm);
            this.tabControlPanel6.Controls.Add(this.rdoKarkard_Riz);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(847, 248);
            // 
            // 
            // 
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 6;
            this.tabControlPanel6.TabItem = this.tabItem6;
            // 
            // rdoKarkard_Tjm
            // 
            this.rdoKarkard_Tjm.AutoSize = true;
            this.rdoKarkard_Tjm.BackColor = System.Drawing.Color.Transparent;
            this.rdoKarkard_Tjm.Location = new System.Drawing.Point(572, 84);
            this.rdoKarkard_Tjm.Name = "rdoKarkard_Tjm";
            this.rdoKarkard_Tjm.Size = new System.Drawing.Size(198, 18);
            this.rdoKarkard_Tjm.TabIndex = 1172;
            this.rdoKarkard_Tjm.Text = "چاپ کارکرد پرسنل بصورت تجمیعی";
            this.rdoKarkard_Tjm.UseVisualStyleBackColor = false;            
            // 
            // rdoKarkard_Riz
            // 
            this.rdoKarkard_Riz.AutoSize = true;
            this.rdoKarkard_Riz.BackColor = System.Drawing.Color.Transparent;
            this.rdoKarkard_Riz.Checked = true;
            this.rdoKarkard_Riz.Location = new System.Drawing.Point(564, 42);
            this.rdoKarkard_Riz.Name = "rdoKarkard_Riz";
            this.rdoKarkard_Riz.Size = new System.Drawing.Size(206, 18);
            this.rdoKarkard_Riz.TabIndex = 1171;
            this.rdoKarkard_Riz.TabStop = true;
            this.rdoKarkard_Riz.Text = "چاپ کارکرد پرسنل بصورت ریز ماهانه";
            this.rdoKarkard_Riz.UseVisualStyleBackColor = false;            
            // 
            // tabItem6
            // 
            this.tabItem6.AttachedControl = this.tabControlPanel6;
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = " کارکرد پرسنل ";
            // 
            // btnReport
            // 
            this.btnReport.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.Image")));
            this.btnReport.Location = new System.Drawing.Point(865, 13);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(71, 81);
            this.btnReport.TabIndex = 2;
            this.btnReport.Text = "گزارش";
            this.btnReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnNemodar
            // 
            this.btnNemodar.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNemodar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNemodar.Image = ((System.Drawing.Image)(resources.GetObject("btnNemodar.Image")));
            this.btnNemodar.Location = new System.Drawing.Point(865, 100);
            this.btnNemodar.Name = "btnNemodar";
            this.btnNemodar.Size = new System.Drawing.Size(71, 75);
            this.btnNemodar.TabIndex = 3;
            this.btnNemodar.Text = "نمودار";
            this.btnNemodar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNemodar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNemodar.UseVisualStyleBackColor = true;
            // 
            // btnInfo
            // 
            this.btnInfo.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new System.Drawing.Point(865, 181);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(71, 75);
            this.btnInfo.TabIndex = 4;
            this.btnInfo.Text = "راهنما";
            this.btnInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInfo.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(865, 262);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(71, 75);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "خروج";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // frmReport_Hog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 575);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnNemodar);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.Group_Mah);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReport_Hog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارشات حقوق و دستمزد";
            this.Load += new System.EventHandler(this.frmReport_Hog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_Hog_KeyDown);
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.tabControlPanel6.ResumeLayout(false);
            this.tabControlPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The number in each name chk1 to chk12 is the month value Selectttt writes into the
        /// filter. A box's name, not its position or text, decides which month it selects.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel Group_Mah;
        private System.Windows.Forms.CheckBox chk10;
        private System.Windows.Forms.CheckBox chk12;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk8;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk11;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk9;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.CheckBox chk1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// Selectttt and chkSelectt_CheckedChanged read the Selectt and ID_tbl_TarafHesab columns
        /// by name. dg_CellFormatting writes into column 0, so clmRadif must stay first.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.CheckBox chkSelectt;
        /// <summary>
        /// btnReport_Click switches on SelectedTabIndex, which follows the order of Tabs.Add rather
        /// than the tabItem numbers.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnNemodar;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnRefresh_TarafHesab;
        private System.Windows.Forms.Button btnSearch_TarafHesab;
        private DorlaRex.Cyvivan_TexBoxs txtName_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Bime_Karmand_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Es;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Pay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_Mal1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        /// <summary>
        /// Item order is the search mode: 0 is name, 1 is code.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSearch_TarafHesab;
        private System.Windows.Forms.ComboBox cmbMahaleKhedmat;
        private System.Windows.Forms.CheckBox chkMahaleKhedmat;
        private System.Windows.Forms.CheckBox chkVahedhaye_Sazemany;
        private System.Windows.Forms.ComboBox cmbVahedhaye_Sazemany;
        private System.Windows.Forms.CheckBox chkSelect_Mah;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbtbl_MzyMostr;
        private System.Windows.Forms.CheckBox chktbl_MzyMostr;        
        private System.Windows.Forms.ComboBox cmbtbl_GMzyMostr;
        private System.Windows.Forms.CheckBox chktbl_GMzyMostr;        
        private System.Windows.Forms.ComboBox cmbtbl_GKosMostr;
        private System.Windows.Forms.CheckBox chktbl_GKosMostr;        
        private System.Windows.Forms.ComboBox cmbtbl_KosMostr;
        private System.Windows.Forms.CheckBox chktbl_KosMostr;
        private System.Windows.Forms.RadioButton rdoMazaya_Ba_Name; 
        private System.Windows.Forms.RadioButton rdoMazaya_Ba_Mh;
        private System.Windows.Forms.RadioButton rdoGKosorat_Ba_Name; 
        private System.Windows.Forms.RadioButton rdoGKosorat_Ba_Mh;        
        private System.Windows.Forms.RadioButton rdoKosorat_Ba_Name; 
        private System.Windows.Forms.RadioButton rdoKosorat_Ba_Mh;        
        private System.Windows.Forms.RadioButton rdoGMazaya_Ba_Name; 
        private System.Windows.Forms.RadioButton rdoGMazaya_Ba_Mh;
        private System.Windows.Forms.CheckBox chkPrint_Pyk_Fish;
        /// <summary>
        /// Read only by tbl_Fish_Query. When unchecked, that slip type gets an Mh=0 fragment.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Eydi_Fish;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private System.Windows.Forms.RadioButton rdoKarkard_Tjm;
        private System.Windows.Forms.RadioButton rdoKarkard_Riz;
        private DevComponents.DotNetBar.TabItem tabItem6;
    }
}
