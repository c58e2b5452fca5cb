namespace EvlaLix.Reports
{
    partial class frmDafaterElektonic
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
            System.Windows.Forms.MenuStrip btnExport_Excel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDafaterElektonic));
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.E1 = new System.Windows.Forms.ToolStripMenuItem();
            this.E2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox4 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtID_M = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl_Moein = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Moein = new System.Windows.Forms.TextBox();
            this.txtID_K = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl_Koll = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Koll = new System.Windows.Forms.TextBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chk13 = new System.Windows.Forms.CheckBox();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.chk11 = new System.Windows.Forms.CheckBox();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.chk14 = new System.Windows.Forms.CheckBox();
            this.chk12 = new System.Windows.Forms.CheckBox();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.chk9 = new System.Windows.Forms.CheckBox();
            this.chk10 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.chk0 = new System.Windows.Forms.CheckBox();
            btnExport_Excel = new System.Windows.Forms.MenuStrip();
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            System.Windows.Forms.MenuStrip menuStrip1 = new System.Windows.Forms.MenuStrip();
            btnExport_Excel.SuspendLayout();
            menuStrip2.SuspendLayout();
            menuStrip1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExport_Excel
            // 
            btnExport_Excel.AutoSize = false;
            btnExport_Excel.BackColor = System.Drawing.Color.Transparent;
            btnExport_Excel.Dock = System.Windows.Forms.DockStyle.None;
            btnExport_Excel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnExport_Excel.ImageScalingSize = new System.Drawing.Size(20, 20);
            btnExport_Excel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripComboBox1,
            this.toolStripMenuItem5});
            btnExport_Excel.Location = new System.Drawing.Point(326, 299);
            btnExport_Excel.Name = "btnExport_Excel";
            btnExport_Excel.Size = new System.Drawing.Size(51, 41);
            btnExport_Excel.TabIndex = 1144;
            btnExport_Excel.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.E1,
            this.E2});
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(42, 40);
            // 
            // E1
            // 
            this.E1.Name = "E1";
            this.E1.Size = new System.Drawing.Size(316, 22);
            this.E1.Text = "خروجی گزارش دفاتر با حساب کل";
            this.E1.Click += new System.EventHandler(this.E1_Click);
            // 
            // E2
            // 
            this.E2.Name = "E2";
            this.E2.Size = new System.Drawing.Size(316, 22);
            this.E2.Text = "خروجی گزارش دفاتر با حساب کل معین";
            this.E2.Click += new System.EventHandler(this.E2_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 37);
            this.toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(12, 37);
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
            menuStrip2.Location = new System.Drawing.Point(377, 299);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1143;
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
            this.mnuPrint.Size = new System.Drawing.Size(42, 40);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(275, 22);
            this.p1.Text = "گزارش دفاتر با حساب کل";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(275, 22);
            this.p2.Text = "گزارش دفاتر با حساب کل و معین";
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
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.BackColor = System.Drawing.Color.Transparent;
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripComboBox4,
            this.toolStripMenuItem7});
            menuStrip1.Location = new System.Drawing.Point(275, 299);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(51, 41);
            menuStrip1.TabIndex = 1146;
            menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AutoSize = false;
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EmailBoss1,
            this.EmailBoss2});
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(42, 40);
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Size = new System.Drawing.Size(316, 22);
            this.EmailBoss1.Text = "خروجی گزارش دفاتر با حساب کل";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // EmailBoss2
            // 
            this.EmailBoss2.Name = "EmailBoss2";
            this.EmailBoss2.Size = new System.Drawing.Size(316, 22);
            this.EmailBoss2.Text = "خروجی گزارش دفاتر با حساب کل معین";
            this.EmailBoss2.Click += new System.EventHandler(this.EmailBoss2_Click);
            // 
            // toolStripComboBox4
            // 
            this.toolStripComboBox4.Name = "toolStripComboBox4";
            this.toolStripComboBox4.Size = new System.Drawing.Size(121, 37);
            this.toolStripComboBox4.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(12, 37);
            // 
            // txtID_M
            // 
            this.txtID_M.Location = new System.Drawing.Point(337, 69);
            this.txtID_M.MaxLength = 200;
            this.txtID_M.Name = "txtID_M";
            this.txtID_M.ReadOnly = true;
            this.txtID_M.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_M.Size = new System.Drawing.Size(15, 22);
            this.txtID_M.TabIndex = 615;
            this.txtID_M.Text = "0";
            this.txtID_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_M.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl_Moein
            // 
            this.cmbName_Hesab_Sarfasl_Moein.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Moein.Location = new System.Drawing.Point(139, 69);
            this.cmbName_Hesab_Sarfasl_Moein.Name = "cmbName_Hesab_Sarfasl_Moein";
            this.cmbName_Hesab_Sarfasl_Moein.Size = new System.Drawing.Size(278, 22);
            this.cmbName_Hesab_Sarfasl_Moein.TabIndex = 613;
            this.cmbName_Hesab_Sarfasl_Moein.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Moein_DropDown);
            this.cmbName_Hesab_Sarfasl_Moein.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Moein_KeyDown);
            this.cmbName_Hesab_Sarfasl_Moein.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Moein_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(421, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 14);
            this.label11.TabIndex = 614;
            this.label11.Text = "حساب معین :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(105, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 14);
            this.label13.TabIndex = 616;
            this.label13.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Moein
            // 
            this.txtCode_Hesab_Sarfasl_Moein.Location = new System.Drawing.Point(15, 69);
            this.txtCode_Hesab_Sarfasl_Moein.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Moein.Name = "txtCode_Hesab_Sarfasl_Moein";
            this.txtCode_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Moein.Size = new System.Drawing.Size(89, 22);
            this.txtCode_Hesab_Sarfasl_Moein.TabIndex = 617;
            // 
            // txtID_K
            // 
            this.txtID_K.Location = new System.Drawing.Point(337, 38);
            this.txtID_K.MaxLength = 200;
            this.txtID_K.Name = "txtID_K";
            this.txtID_K.ReadOnly = true;
            this.txtID_K.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_K.Size = new System.Drawing.Size(15, 22);
            this.txtID_K.TabIndex = 610;
            this.txtID_K.Text = "0";
            this.txtID_K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_K.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl_Koll
            // 
            this.cmbName_Hesab_Sarfasl_Koll.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Koll.Location = new System.Drawing.Point(139, 38);
            this.cmbName_Hesab_Sarfasl_Koll.Name = "cmbName_Hesab_Sarfasl_Koll";
            this.cmbName_Hesab_Sarfasl_Koll.Size = new System.Drawing.Size(278, 22);
            this.cmbName_Hesab_Sarfasl_Koll.TabIndex = 608;
            this.cmbName_Hesab_Sarfasl_Koll.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Koll_DropDown);
            this.cmbName_Hesab_Sarfasl_Koll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Koll_KeyDown);
            this.cmbName_Hesab_Sarfasl_Koll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Koll_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(421, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 14);
            this.label8.TabIndex = 609;
            this.label8.Text = "حساب کل :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(105, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 14);
            this.label10.TabIndex = 611;
            this.label10.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Koll
            // 
            this.txtCode_Hesab_Sarfasl_Koll.Location = new System.Drawing.Point(15, 38);
            this.txtCode_Hesab_Sarfasl_Koll.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Koll.Name = "txtCode_Hesab_Sarfasl_Koll";
            this.txtCode_Hesab_Sarfasl_Koll.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Koll.Size = new System.Drawing.Size(89, 22);
            this.txtCode_Hesab_Sarfasl_Koll.TabIndex = 612;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.chk13);
            this.groupPanel2.Controls.Add(this.chk5);
            this.groupPanel2.Controls.Add(this.chk11);
            this.groupPanel2.Controls.Add(this.chk6);
            this.groupPanel2.Controls.Add(this.chk14);
            this.groupPanel2.Controls.Add(this.chk12);
            this.groupPanel2.Controls.Add(this.chk7);
            this.groupPanel2.Controls.Add(this.chk8);
            this.groupPanel2.Controls.Add(this.chk9);
            this.groupPanel2.Controls.Add(this.chk10);
            this.groupPanel2.Controls.Add(this.chk4);
            this.groupPanel2.Controls.Add(this.chk3);
            this.groupPanel2.Controls.Add(this.chk2);
            this.groupPanel2.Controls.Add(this.chk1);
            this.groupPanel2.Controls.Add(this.chk0);
            this.groupPanel2.Location = new System.Drawing.Point(15, 122);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(498, 163);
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
            this.groupPanel2.TabIndex = 619;
            this.groupPanel2.Text = "انتخاب ماه و نوع اسناد";
            // 
            // chk13
            // 
            this.chk13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk13.AutoSize = true;
            this.chk13.Location = new System.Drawing.Point(298, 110);
            this.chk13.Name = "chk13";
            this.chk13.Size = new System.Drawing.Size(184, 18);
            this.chk13.TabIndex = 17;
            this.chk13.Text = "حساب های موقت سود و زیانی";
            this.chk13.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            this.chk5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk5.AutoSize = true;
            this.chk5.Location = new System.Drawing.Point(105, 37);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(52, 18);
            this.chk5.TabIndex = 16;
            this.chk5.Text = "مرداد";
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // chk11
            // 
            this.chk11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk11.AutoSize = true;
            this.chk11.Location = new System.Drawing.Point(106, 77);
            this.chk11.Name = "chk11";
            this.chk11.Size = new System.Drawing.Size(52, 18);
            this.chk11.TabIndex = 15;
            this.chk11.Text = "بهمن";
            this.chk11.UseVisualStyleBackColor = true;
            // 
            // chk6
            // 
            this.chk6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk6.AutoSize = true;
            this.chk6.Location = new System.Drawing.Point(19, 36);
            this.chk6.Name = "chk6";
            this.chk6.Size = new System.Drawing.Size(62, 18);
            this.chk6.TabIndex = 14;
            this.chk6.Text = "شهریور";
            this.chk6.UseVisualStyleBackColor = true;
            // 
            // chk14
            // 
            this.chk14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk14.AutoSize = true;
            this.chk14.Location = new System.Drawing.Point(129, 110);
            this.chk14.Name = "chk14";
            this.chk14.Size = new System.Drawing.Size(93, 18);
            this.chk14.TabIndex = 13;
            this.chk14.Text = "سند اختتامیه";
            this.chk14.UseVisualStyleBackColor = true;
            // 
            // chk12
            // 
            this.chk12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk12.AutoSize = true;
            this.chk12.Location = new System.Drawing.Point(23, 77);
            this.chk12.Name = "chk12";
            this.chk12.Size = new System.Drawing.Size(58, 18);
            this.chk12.TabIndex = 10;
            this.chk12.Text = "اسفند";
            this.chk12.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            this.chk7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk7.AutoSize = true;
            this.chk7.Location = new System.Drawing.Point(438, 77);
            this.chk7.Name = "chk7";
            this.chk7.Size = new System.Drawing.Size(44, 18);
            this.chk7.TabIndex = 8;
            this.chk7.Text = "مهر";
            this.chk7.UseVisualStyleBackColor = true;
            // 
            // chk8
            // 
            this.chk8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk8.AutoSize = true;
            this.chk8.Location = new System.Drawing.Point(363, 77);
            this.chk8.Name = "chk8";
            this.chk8.Size = new System.Drawing.Size(44, 18);
            this.chk8.TabIndex = 7;
            this.chk8.Text = "آبان";
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // chk9
            // 
            this.chk9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk9.AutoSize = true;
            this.chk9.Location = new System.Drawing.Point(280, 77);
            this.chk9.Name = "chk9";
            this.chk9.Size = new System.Drawing.Size(39, 18);
            this.chk9.TabIndex = 6;
            this.chk9.Text = "آذر";
            this.chk9.UseVisualStyleBackColor = true;
            // 
            // chk10
            // 
            this.chk10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk10.AutoSize = true;
            this.chk10.Location = new System.Drawing.Point(180, 77);
            this.chk10.Name = "chk10";
            this.chk10.Size = new System.Drawing.Size(42, 18);
            this.chk10.TabIndex = 5;
            this.chk10.Text = "دی";
            this.chk10.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            this.chk4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk4.AutoSize = true;
            this.chk4.Location = new System.Drawing.Point(184, 36);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(38, 18);
            this.chk4.TabIndex = 4;
            this.chk4.Text = "تیر";
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            this.chk3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk3.AutoSize = true;
            this.chk3.Location = new System.Drawing.Point(265, 36);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(54, 18);
            this.chk3.TabIndex = 3;
            this.chk3.Text = "خرداد";
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            this.chk2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(330, 36);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(77, 18);
            this.chk2.TabIndex = 2;
            this.chk2.Text = "اردیبهشت";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            this.chk1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(419, 36);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(63, 18);
            this.chk1.TabIndex = 1;
            this.chk1.Text = "فروردین";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // chk0
            // 
            this.chk0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk0.AutoSize = true;
            this.chk0.Location = new System.Drawing.Point(390, 3);
            this.chk0.Name = "chk0";
            this.chk0.Size = new System.Drawing.Size(92, 18);
            this.chk0.TabIndex = 0;
            this.chk0.Text = "سند افتتاحیه";
            this.chk0.UseVisualStyleBackColor = true;
            // 
            // frmDafaterElektonic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 364);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(btnExport_Excel);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.txtID_M);
            this.Controls.Add(this.cmbName_Hesab_Sarfasl_Moein);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtCode_Hesab_Sarfasl_Moein);
            this.Controls.Add(this.txtID_K);
            this.Controls.Add(this.cmbName_Hesab_Sarfasl_Koll);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtCode_Hesab_Sarfasl_Koll);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmDafaterElektonic";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارش دفاتر تجاری الکترونیک";
            this.Load += new System.EventHandler(this.frmDafaterElektonic_Load);
            btnExport_Excel.ResumeLayout(false);
            btnExport_Excel.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtID_M;
        private System.Windows.Forms.ComboBox cmbName_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCode_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.TextBox txtID_K;
        private System.Windows.Forms.ComboBox cmbName_Hesab_Sarfasl_Koll;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCode_Hesab_Sarfasl_Koll;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk11;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.CheckBox chk14;
        private System.Windows.Forms.CheckBox chk12;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.CheckBox chk8;
        private System.Windows.Forms.CheckBox chk9;
        private System.Windows.Forms.CheckBox chk10;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.CheckBox chk0;
        private System.Windows.Forms.CheckBox chk13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem E1;
        private System.Windows.Forms.ToolStripMenuItem E2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem EmailBoss1;
        private System.Windows.Forms.ToolStripMenuItem EmailBoss2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
    }
}
