namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvlaLix.Amaliyat_Maly.frmSanad));
            System.Windows.Forms.MenuStrip menuSmsEmail;
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.TDate_S1 = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TUserName = new System.Windows.Forms.TextBox();
            this.LType_S1 = new System.Windows.Forms.Label();
            this.LCount_S1 = new System.Windows.Forms.Label();
            this.LVazyat_S1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TNumber_AtS1 = new System.Windows.Forms.TextBox();
            this.cmbNumber_S1 = new System.Windows.Forms.ComboBox();
            this.LName_Hesab_Group = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.LName_Hesab_Kol = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.LName_Hesab_Tafsil = new System.Windows.Forms.Label();
            this.LName_Hesab_Moein = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFirstS = new DevComponents.DotNetBar.ButtonX();
            this.btnLast_S = new DevComponents.DotNetBar.ButtonX();
            this.btnBackward = new DevComponents.DotNetBar.ButtonX();
            this.btnForward_s = new DevComponents.DotNetBar.ButtonX();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSoldalin = new System.Windows.Forms.Button();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkCopy_Selected_Rows = new System.Windows.Forms.CheckBox();
            this.btnCopy_Selected_Rows = new System.Windows.Forms.Button();
            this.btnShow_Arz = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnImport_Excel = new System.Windows.Forms.Button();
            this.btnPast = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.TJ_Bestankar_S1 = new System.Windows.Forms.TextBox();
            this.TJ_Bedehkar_S1 = new System.Windows.Forms.TextBox();
            this.btnMortabet_Sanad = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.LDiffrence = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.LState = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.TDate_Create = new System.Windows.Forms.TextBox();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.DGS2 = new Telerik.WinControls.UI.RadGridView();
            this.txtDesc_S1 = new DorlaRex.Cyvivan_TexBoxs();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuSmsEmail = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            menuSmsEmail.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGS2.MasterTemplate)).BeginInit();
            this.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(483, 530);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(50, 39);
            menuStrip2.TabIndex = 1238;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p3,
            this.p4});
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
            this.p1.Size = new System.Drawing.Size(325, 22);
            this.p1.Text = "چاپ سند";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(325, 22);
            this.p2.Text = "چاپ سند به ترتیب معین-تفصیل";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(325, 22);
            this.p3.Text = "چاپ سند به ترتیب کل-معین-تفصیل";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(325, 22);
            this.p4.Text = "چاپ سند به ترتیب گروه-کل-معین-تفصیل";
            this.p4.Click += new System.EventHandler(this.p4_Click);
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
            // menuSmsEmail
            // 
            menuSmsEmail.AutoSize = false;
            menuSmsEmail.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            menuSmsEmail.Dock = System.Windows.Forms.DockStyle.None;
            menuSmsEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuSmsEmail.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuSmsEmail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripComboBox3,
            this.toolStripMenuItem8});
            menuSmsEmail.Location = new System.Drawing.Point(533, 526);
            menuSmsEmail.Name = "menuSmsEmail";
            menuSmsEmail.Padding = new System.Windows.Forms.Padding(0);
            menuSmsEmail.Size = new System.Drawing.Size(66, 42);
            menuSmsEmail.TabIndex = 1058;
            menuSmsEmail.Text = "پیامک-ایمل";
            this.toolTip1.SetToolTip(menuSmsEmail, "پیامک-ایمل");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AutoSize = false;
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SmsBoss,
            this.toolStripSeparator1,
            this.EmailBoss});
            this.toolStripMenuItem3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(60, 50);
            this.toolStripMenuItem3.ToolTipText = "پیامک-ایمل";
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Size = new System.Drawing.Size(307, 22);
            this.SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(304, 6);
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Size = new System.Drawing.Size(307, 22);
            this.EmailBoss.Text = "ارسال سند به ایمیل مدیر عامل شرکت";
            this.EmailBoss.Click += new System.EventHandler(this.EmailBoss_Click);
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            this.toolStripComboBox3.Size = new System.Drawing.Size(121, 42);
            this.toolStripComboBox3.Visible = false;
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(12, 42);
            // 
            // TDate_S1
            // 
            this.TDate_S1.ForeColor = System.Drawing.Color.Black;
            this.TDate_S1.Location = new System.Drawing.Point(672, 12);
            this.TDate_S1.Mask = "####/##/##";
            this.TDate_S1.Name = "TDate_S1";
            this.TDate_S1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_S1.Size = new System.Drawing.Size(98, 22);
            this.TDate_S1.TabIndex = 0;
            this.TDate_S1.Enter += new System.EventHandler(this.TDate_S1_Enter);
            this.TDate_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_S1_KeyDown);
            this.TDate_S1.Leave += new System.EventHandler(this.TDate_S1_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(771, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 14);
            this.label7.TabIndex = 483;
            this.label7.Text = "تاریخ :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(849, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 14);
            this.label5.TabIndex = 482;
            this.label5.Text = "توضیحات :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1126, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 14);
            this.label4.TabIndex = 480;
            this.label4.Text = "شماره سند :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(514, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 14);
            this.label1.TabIndex = 485;
            this.label1.Text = "وضعیت :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(349, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 14);
            this.label2.TabIndex = 486;
            this.label2.Text = "نوع سند :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(348, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 14);
            this.label3.TabIndex = 487;
            this.label3.Text = "تعداد اسناد امروز :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(144, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 14);
            this.label6.TabIndex = 489;
            this.label6.Text = "کاربر صادر کننده :";
            // 
            // TUserName
            // 
            this.TUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TUserName.Location = new System.Drawing.Point(12, 49);
            this.TUserName.MaxLength = 9;
            this.TUserName.Name = "TUserName";
            this.TUserName.ReadOnly = true;
            this.TUserName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TUserName.Size = new System.Drawing.Size(132, 15);
            this.TUserName.TabIndex = 488;
            this.TUserName.Text = "Admin";
            // 
            // LType_S1
            // 
            this.LType_S1.ForeColor = System.Drawing.Color.Maroon;
            this.LType_S1.Location = new System.Drawing.Point(234, 16);
            this.LType_S1.Name = "LType_S1";
            this.LType_S1.Size = new System.Drawing.Size(118, 14);
            this.LType_S1.TabIndex = 490;
            this.LType_S1.Text = "عمومی";
            // 
            // LCount_S1
            // 
            this.LCount_S1.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_S1.Location = new System.Drawing.Point(268, 50);
            this.LCount_S1.Name = "LCount_S1";
            this.LCount_S1.Size = new System.Drawing.Size(81, 14);
            this.LCount_S1.TabIndex = 492;
            this.LCount_S1.Text = "0";
            // 
            // LVazyat_S1
            // 
            this.LVazyat_S1.ForeColor = System.Drawing.Color.Maroon;
            this.LVazyat_S1.Location = new System.Drawing.Point(472, 15);
            this.LVazyat_S1.Name = "LVazyat_S1";
            this.LVazyat_S1.Size = new System.Drawing.Size(45, 14);
            this.LVazyat_S1.TabIndex = 493;
            this.LVazyat_S1.Text = "موقت";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1126, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 14);
            this.label11.TabIndex = 509;
            this.label11.Text = "شماره عطف :";
            // 
            // TNumber_AtS1
            // 
            this.TNumber_AtS1.Location = new System.Drawing.Point(996, 47);
            this.TNumber_AtS1.MaxLength = 9;
            this.TNumber_AtS1.Name = "TNumber_AtS1";
            this.TNumber_AtS1.ReadOnly = true;
            this.TNumber_AtS1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TNumber_AtS1.Size = new System.Drawing.Size(129, 22);
            this.TNumber_AtS1.TabIndex = 11;
            // 
            // cmbNumber_S1
            // 
            this.cmbNumber_S1.FormattingEnabled = true;
            this.cmbNumber_S1.Location = new System.Drawing.Point(996, 13);
            this.cmbNumber_S1.MaxLength = 17;
            this.cmbNumber_S1.Name = "cmbNumber_S1";
            this.cmbNumber_S1.Size = new System.Drawing.Size(129, 22);
            this.cmbNumber_S1.TabIndex = 9;
            this.cmbNumber_S1.DropDown += new System.EventHandler(this.cmbNumber_S1_DropDown);
            this.cmbNumber_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNumber_S1_KeyDown);
            this.cmbNumber_S1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNumber_S1_KeyPress);
            // 
            // LName_Hesab_Group
            // 
            this.LName_Hesab_Group.ForeColor = System.Drawing.Color.Maroon;
            this.LName_Hesab_Group.Location = new System.Drawing.Point(890, 478);
            this.LName_Hesab_Group.Name = "LName_Hesab_Group";
            this.LName_Hesab_Group.Size = new System.Drawing.Size(242, 14);
            this.LName_Hesab_Group.TabIndex = 521;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1128, 478);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 14);
            this.label16.TabIndex = 520;
            this.label16.Text = "حساب گروه :";
            // 
            // LName_Hesab_Kol
            // 
            this.LName_Hesab_Kol.ForeColor = System.Drawing.Color.Maroon;
            this.LName_Hesab_Kol.Location = new System.Drawing.Point(890, 502);
            this.LName_Hesab_Kol.Name = "LName_Hesab_Kol";
            this.LName_Hesab_Kol.Size = new System.Drawing.Size(244, 14);
            this.LName_Hesab_Kol.TabIndex = 523;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1130, 502);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 14);
            this.label18.TabIndex = 522;
            this.label18.Text = "حساب کل :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(779, 502);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 14);
            this.label20.TabIndex = 526;
            this.label20.Text = "حساب تفصیل :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(779, 478);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 14);
            this.label22.TabIndex = 524;
            this.label22.Text = "حساب معین :";
            // 
            // LName_Hesab_Tafsil
            // 
            this.LName_Hesab_Tafsil.ForeColor = System.Drawing.Color.Maroon;
            this.LName_Hesab_Tafsil.Location = new System.Drawing.Point(461, 502);
            this.LName_Hesab_Tafsil.Name = "LName_Hesab_Tafsil";
            this.LName_Hesab_Tafsil.Size = new System.Drawing.Size(318, 14);
            this.LName_Hesab_Tafsil.TabIndex = 528;
            // 
            // LName_Hesab_Moein
            // 
            this.LName_Hesab_Moein.ForeColor = System.Drawing.Color.Maroon;
            this.LName_Hesab_Moein.Location = new System.Drawing.Point(461, 478);
            this.LName_Hesab_Moein.Name = "LName_Hesab_Moein";
            this.LName_Hesab_Moein.Size = new System.Drawing.Size(318, 14);
            this.LName_Hesab_Moein.TabIndex = 527;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFirstS);
            this.panel1.Controls.Add(this.btnLast_S);
            this.panel1.Controls.Add(this.btnBackward);
            this.panel1.Controls.Add(this.btnForward_s);
            this.panel1.Location = new System.Drawing.Point(889, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 30);
            this.panel1.TabIndex = 10;
            // 
            // btnFirstS
            // 
            this.btnFirstS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFirstS.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnFirstS.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstS.Image")));
            this.btnFirstS.Location = new System.Drawing.Point(28, 4);
            this.btnFirstS.Name = "btnFirstS";
            this.btnFirstS.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4, 2, 2, 4);
            this.btnFirstS.Size = new System.Drawing.Size(22, 23);
            this.btnFirstS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFirstS.TabIndex = 2;
            this.btnFirstS.Click += new System.EventHandler(this.btnFirstS_Click);
            this.btnFirstS.MouseHover += new System.EventHandler(this.btnFirstS_MouseHover);
            // 
            // btnLast_S
            // 
            this.btnLast_S.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLast_S.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnLast_S.Image = ((System.Drawing.Image)(resources.GetObject("btnLast_S.Image")));
            this.btnLast_S.Location = new System.Drawing.Point(52, 4);
            this.btnLast_S.Name = "btnLast_S";
            this.btnLast_S.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4, 2, 2, 4);
            this.btnLast_S.Size = new System.Drawing.Size(22, 23);
            this.btnLast_S.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLast_S.TabIndex = 0;
            this.btnLast_S.Click += new System.EventHandler(this.btnLast_S_Click);
            this.btnLast_S.MouseHover += new System.EventHandler(this.btnLast_S_MouseHover);
            // 
            // btnBackward
            // 
            this.btnBackward.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackward.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnBackward.Image = ((System.Drawing.Image)(resources.GetObject("btnBackward.Image")));
            this.btnBackward.Location = new System.Drawing.Point(3, 4);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4, 2, 2, 4);
            this.btnBackward.Size = new System.Drawing.Size(22, 23);
            this.btnBackward.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBackward.TabIndex = 3;
            this.btnBackward.Click += new System.EventHandler(this.btnBackward_Click);
            this.btnBackward.MouseHover += new System.EventHandler(this.btnBackward_MouseHover);
            // 
            // btnForward_s
            // 
            this.btnForward_s.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnForward_s.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnForward_s.Image = ((System.Drawing.Image)(resources.GetObject("btnForward_s.Image")));
            this.btnForward_s.Location = new System.Drawing.Point(75, 4);
            this.btnForward_s.Name = "btnForward_s";
            this.btnForward_s.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(4, 2, 2, 4);
            this.btnForward_s.Size = new System.Drawing.Size(22, 23);
            this.btnForward_s.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnForward_s.TabIndex = 564;
            this.btnForward_s.Click += new System.EventHandler(this.btnForward_s_Click);
            this.btnForward_s.MouseHover += new System.EventHandler(this.btnForward_s_MouseHover);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ForeColor = System.Drawing.Color.Maroon;
            this.label8.Location = new System.Drawing.Point(8, 524);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1215, 1);
            this.label8.TabIndex = 547;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            this.panel3.Controls.Add(this.btnSoldalin);
            this.panel3.Controls.Add(this.labelX4);
            this.panel3.Controls.Add(this.labelX3);
            this.panel3.Controls.Add(this.labelX2);
            this.panel3.Controls.Add(this.labelX1);
            this.panel3.Controls.Add(this.chkCopy_Selected_Rows);
            this.panel3.Controls.Add(this.btnCopy_Selected_Rows);
            this.panel3.Controls.Add(this.btnShow_Arz);
            this.panel3.Controls.Add(this.btnDel_Row);
            this.panel3.Controls.Add(this.btnInsert);
            this.panel3.Controls.Add(this.btnImport_Excel);
            this.panel3.Controls.Add(this.btnPast);
            this.panel3.Controls.Add(this.btnCopy);
            this.panel3.Controls.Add(this.btnAdd_Row);
            this.panel3.Controls.Add(this.TJ_Bestankar_S1);
            this.panel3.Controls.Add(this.TJ_Bedehkar_S1);
            this.panel3.Controls.Add(this.btnMortabet_Sanad);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.LDiffrence);
            this.panel3.Location = new System.Drawing.Point(8, 433);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1215, 37);
            this.panel3.TabIndex = 12;
            // 
            // btnSoldalin
            // 
            this.btnSoldalin.Image = ((System.Drawing.Image)(resources.GetObject("btnSoldalin.Image")));
            this.btnSoldalin.Location = new System.Drawing.Point(5, 3);
            this.btnSoldalin.Name = "btnSoldalin";
            this.btnSoldalin.Size = new System.Drawing.Size(28, 31);
            this.btnSoldalin.TabIndex = 660;
            this.btnSoldalin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSoldalin.UseVisualStyleBackColor = true;
            this.btnSoldalin.Click += new System.EventHandler(this.btnSoldalin_Click);
            this.btnSoldalin.MouseHover += new System.EventHandler(this.btnSoldalin_MouseHover);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX4.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX4.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX4.Location = new System.Drawing.Point(939, 1);
            this.labelX4.Name = "labelX4";
            this.labelX4.SingleLineColor = System.Drawing.Color.Red;
            this.labelX4.Size = new System.Drawing.Size(1, 35);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX4.TabIndex = 652;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX3.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX3.Location = new System.Drawing.Point(1032, 1);
            this.labelX3.Name = "labelX3";
            this.labelX3.SingleLineColor = System.Drawing.Color.Red;
            this.labelX3.Size = new System.Drawing.Size(1, 35);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX3.TabIndex = 652;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(1125, 1);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(1, 35);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 659;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(827, 1);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(1, 35);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 651;
            // 
            // chkCopy_Selected_Rows
            // 
            this.chkCopy_Selected_Rows.Location = new System.Drawing.Point(805, 3);
            this.chkCopy_Selected_Rows.Name = "chkCopy_Selected_Rows";
            this.chkCopy_Selected_Rows.Size = new System.Drawing.Size(16, 31);
            this.chkCopy_Selected_Rows.TabIndex = 8;
            this.chkCopy_Selected_Rows.UseVisualStyleBackColor = true;
            this.chkCopy_Selected_Rows.CheckedChanged += new System.EventHandler(this.chkCopy_Selected_Rows_CheckedChanged);
            this.chkCopy_Selected_Rows.MouseHover += new System.EventHandler(this.chkCopy_Selected_Rows_MouseHover);
            // 
            // btnCopy_Selected_Rows
            // 
            this.btnCopy_Selected_Rows.Enabled = false;
            this.btnCopy_Selected_Rows.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy_Selected_Rows.Image")));
            this.btnCopy_Selected_Rows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Selected_Rows.Location = new System.Drawing.Point(638, 2);
            this.btnCopy_Selected_Rows.Name = "btnCopy_Selected_Rows";
            this.btnCopy_Selected_Rows.Size = new System.Drawing.Size(166, 32);
            this.btnCopy_Selected_Rows.TabIndex = 9;
            this.btnCopy_Selected_Rows.Text = "کپی ردیفهای انتخابی به..";
            this.btnCopy_Selected_Rows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy_Selected_Rows.UseVisualStyleBackColor = true;
            this.btnCopy_Selected_Rows.Click += new System.EventHandler(this.btnCopy_Selected_Rows_Click);
            // 
            // btnShow_Arz
            // 
            this.btnShow_Arz.Image = ((System.Drawing.Image)(resources.GetObject("btnShow_Arz.Image")));
            this.btnShow_Arz.Location = new System.Drawing.Point(850, 3);
            this.btnShow_Arz.Name = "btnShow_Arz";
            this.btnShow_Arz.Size = new System.Drawing.Size(32, 32);
            this.btnShow_Arz.TabIndex = 7;
            this.btnShow_Arz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow_Arz.UseVisualStyleBackColor = true;
            this.btnShow_Arz.Click += new System.EventHandler(this.btnShow_Arz_Click);
            this.btnShow_Arz.MouseHover += new System.EventHandler(this.btnShow_Arz_MouseHover);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(1137, 3);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(32, 32);
            this.btnDel_Row.TabIndex = 1;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            this.btnDel_Row.MouseHover += new System.EventHandler(this.btnDel_Row_MouseHover);
            // 
            // btnInsert
            // 
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.Image")));
            this.btnInsert.Location = new System.Drawing.Point(1078, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(32, 32);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnInsert.MouseHover += new System.EventHandler(this.btnInsert_MouseHover);
            // 
            // btnImport_Excel
            // 
            this.btnImport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Excel.Image")));
            this.btnImport_Excel.Location = new System.Drawing.Point(889, 3);
            this.btnImport_Excel.Name = "btnImport_Excel";
            this.btnImport_Excel.Size = new System.Drawing.Size(32, 32);
            this.btnImport_Excel.TabIndex = 6;
            this.btnImport_Excel.UseVisualStyleBackColor = true;
            this.btnImport_Excel.Click += new System.EventHandler(this.btnImport_Excel_Click);
            this.btnImport_Excel.MouseHover += new System.EventHandler(this.btnImport_Excel_MouseHover);
            // 
            // btnPast
            // 
            this.btnPast.Image = ((System.Drawing.Image)(resources.GetObject("btnPast.Image")));
            this.btnPast.Location = new System.Drawing.Point(950, 3);
            this.btnPast.Name = "btnPast";
            this.btnPast.Size = new System.Drawing.Size(32, 32);
            this.btnPast.TabIndex = 5;
            this.btnPast.UseVisualStyleBackColor = true;
            this.btnPast.Click += new System.EventHandler(this.btnPast_Click);
            this.btnPast.MouseHover += new System.EventHandler(this.btnPast_MouseHover);
            // 
            // btnCopy
            // 
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(984, 3);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(32, 32);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnCopy.MouseHover += new System.EventHandler(this.btnCopy_MouseHover);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(1172, 3);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(32, 32);
            this.btnAdd_Row.TabIndex = 0;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            this.btnAdd_Row.MouseHover += new System.EventHandler(this.btnAdd_Row_MouseHover);
            // 
            // TJ_Bestankar_S1
            // 
            this.TJ_Bestankar_S1.Location = new System.Drawing.Point(166, 4);
            this.TJ_Bestankar_S1.MaxLength = 9;
            this.TJ_Bestankar_S1.Name = "TJ_Bestankar_S1";
            this.TJ_Bestankar_S1.ReadOnly = true;
            this.TJ_Bestankar_S1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TJ_Bestankar_S1.Size = new System.Drawing.Size(114, 22);
            this.TJ_Bestankar_S1.TabIndex = 533;
            this.TJ_Bestankar_S1.Text = "0";
            this.TJ_Bestankar_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TJ_Bestankar_S1.TextChanged += new System.EventHandler(this.TJ_Bestankar_S1_TextChanged);
            // 
            // TJ_Bedehkar_S1
            // 
            this.TJ_Bedehkar_S1.Location = new System.Drawing.Point(281, 4);
            this.TJ_Bedehkar_S1.MaxLength = 9;
            this.TJ_Bedehkar_S1.Name = "TJ_Bedehkar_S1";
            this.TJ_Bedehkar_S1.ReadOnly = true;
            this.TJ_Bedehkar_S1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TJ_Bedehkar_S1.Size = new System.Drawing.Size(116, 22);
            this.TJ_Bedehkar_S1.TabIndex = 532;
            this.TJ_Bedehkar_S1.Text = "0";
            this.TJ_Bedehkar_S1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TJ_Bedehkar_S1.TextChanged += new System.EventHandler(this.TJ_Bedehkar_S1_TextChanged);
            // 
            // btnMortabet_Sanad
            // 
            this.btnMortabet_Sanad.Enabled = false;
            this.btnMortabet_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnMortabet_Sanad.Image")));
            this.btnMortabet_Sanad.Location = new System.Drawing.Point(1043, 3);
            this.btnMortabet_Sanad.Name = "btnMortabet_Sanad";
            this.btnMortabet_Sanad.Size = new System.Drawing.Size(32, 32);
            this.btnMortabet_Sanad.TabIndex = 3;
            this.btnMortabet_Sanad.UseVisualStyleBackColor = true;
            this.btnMortabet_Sanad.Click += new System.EventHandler(this.btnMortabet_Sanad_Click);
            this.btnMortabet_Sanad.MouseHover += new System.EventHandler(this.btnMortabet_Sanad_MouseHover);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(557, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 14);
            this.label9.TabIndex = 531;
            this.label9.Text = "اختلاف :";
            // 
            // LDiffrence
            // 
            this.LDiffrence.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LDiffrence.ForeColor = System.Drawing.Color.Green;
            this.LDiffrence.Location = new System.Drawing.Point(408, 8);
            this.LDiffrence.Name = "LDiffrence";
            this.LDiffrence.Size = new System.Drawing.Size(151, 22);
            this.LDiffrence.TabIndex = 530;
            this.LDiffrence.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(807, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 14);
            this.label19.TabIndex = 558;
            this.label19.Text = "*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(1200, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 14);
            this.label21.TabIndex = 559;
            this.label21.Text = "*";
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.LState.Location = new System.Drawing.Point(31, 533);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 24);
            this.LState.TabIndex = 560;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label24.Location = new System.Drawing.Point(144, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 14);
            this.label24.TabIndex = 596;
            this.label24.Text = "تاریخ ایجاد :";
            // 
            // TDate_Create
            // 
            this.TDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TDate_Create.Enabled = false;
            this.TDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TDate_Create.Location = new System.Drawing.Point(8, 15);
            this.TDate_Create.Multiline = true;
            this.TDate_Create.Name = "TDate_Create";
            this.TDate_Create.ReadOnly = true;
            this.TDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TDate_Create.Size = new System.Drawing.Size(136, 24);
            this.TDate_Create.TabIndex = 595;
            this.TDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(8, 490);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 549;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(962, 537);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(119, 30);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(846, 537);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(110, 30);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "حذف سند(F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1087, 537);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ثبت سند (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(720, 537);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(121, 30);
            this.btnPeyvast.TabIndex = 6;
            this.btnPeyvast.Text = "پیوست سند (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(605, 537);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(110, 30);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // DGS2
            // 
            this.DGS2.BackColor = System.Drawing.SystemColors.Control;
            this.DGS2.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.DGS2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DGS2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DGS2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DGS2.Location = new System.Drawing.Point(8, 74);
            // 
            // 
            // 
            this.DGS2.MasterTemplate.AllowAddNewRow = false;
            this.DGS2.MasterTemplate.AllowDeleteRow = false;
            this.DGS2.MasterTemplate.AutoGenerateColumns = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.HeaderText = "انتخاب جهت کپی به اسناد دیگر";
            gridViewCheckBoxColumn1.IsVisible = false;
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "Copy_Selected_Rows";
            gridViewCheckBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.Width = 150;
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.HeaderText = "ردیف";
            gridViewTextBoxColumn1.Name = "clmRadif_DGS2";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 35;
            gridViewTextBoxColumn2.AllowSort = false;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.HeaderText = "کد معین";
            gridViewTextBoxColumn2.MaxLength = 6;
            gridViewTextBoxColumn2.Name = "Code_HsMt_S2";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 85;
            gridViewTextBoxColumn3.AllowSort = false;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.HeaderText = "نام معین";
            gridViewTextBoxColumn3.Name = "Name_HsMt_S2";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 155;
            gridViewTextBoxColumn4.AllowSort = false;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.HeaderText = "کد تفصیل";
            gridViewTextBoxColumn4.MaxLength = 16;
            gridViewTextBoxColumn4.Name = "Code_Hst_S2";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn5.AllowSort = false;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.HeaderText = "نام تفصیل";
            gridViewTextBoxColumn5.Name = "Name_Hst_S2";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 220;
            gridViewTextBoxColumn6.AllowSort = false;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.HeaderText = "توضیح";
            gridViewTextBoxColumn6.MaxLength = 500;
            gridViewTextBoxColumn6.Name = "Desc_S2";
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 270;
            gridViewDecimalColumn1.AllowSort = false;
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FormatString = "{0:N0}";
            gridViewDecimalColumn1.HeaderText = "بدهکار";
            gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn1.Name = "Bedehkar_S2";
            gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn1.ThousandsSeparator = true;
            gridViewDecimalColumn1.Width = 115;
            gridViewDecimalColumn2.AllowSort = false;
            gridViewDecimalColumn2.DecimalPlaces = 0;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.FormatString = "{0:N0}";
            gridViewDecimalColumn2.HeaderText = "بستانکار";
            gridViewDecimalColumn2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn2.Name = "Bestankar_S2";
            gridViewDecimalColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn2.ThousandsSeparator = true;
            gridViewDecimalColumn2.Width = 115;
            gridViewTextBoxColumn7.AllowSort = false;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.HeaderText = "نام ارز";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "Name_Arz1";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.Width = 100;
            gridViewDecimalColumn3.DecimalPlaces = 5;
            gridViewDecimalColumn3.EnableExpressionEditor = false;
            gridViewDecimalColumn3.FormatString = "{0:N5}";
            gridViewDecimalColumn3.HeaderText = "مبلغ ارز";
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.Name = "Mbg_Arz1";
            gridViewDecimalColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn3.Width = 100;
            gridViewTextBoxColumn8.AllowSort = false;
            gridViewTextBoxColumn8.EnableExpressionEditor = false;
            gridViewTextBoxColumn8.HeaderText = "نام ارز مبنا";
            gridViewTextBoxColumn8.IsVisible = false;
            gridViewTextBoxColumn8.Name = "Name_Arz_Mabna";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.Width = 100;
            gridViewDecimalColumn4.DecimalPlaces = 5;
            gridViewDecimalColumn4.EnableExpressionEditor = false;
            gridViewDecimalColumn4.FormatString = "{0:N5}";
            gridViewDecimalColumn4.HeaderText = "نرخ تبدیل به ارز مبنا";
            gridViewDecimalColumn4.IsVisible = false;
            gridViewDecimalColumn4.Name = "Tmbg";
            gridViewDecimalColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn4.Width = 120;
            gridViewDecimalColumn5.DecimalPlaces = 5;
            gridViewDecimalColumn5.EnableExpressionEditor = false;
            gridViewDecimalColumn5.FormatString = "{0:N5}";
            gridViewDecimalColumn5.HeaderText = "مبلغ ارز مبنا";
            gridViewDecimalColumn5.IsVisible = false;
            gridViewDecimalColumn5.Name = "Mbg_Arz_Mabna";
            gridViewDecimalColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn5.Width = 100;
            gridViewDecimalColumn6.DecimalPlaces = 5;
            gridViewDecimalColumn6.EnableExpressionEditor = false;
            gridViewDecimalColumn6.FormatString = "{0:N5}";
            gridViewDecimalColumn6.HeaderText = "نرخ ارز نهایی به ریال";
            gridViewDecimalColumn6.IsVisible = false;
            gridViewDecimalColumn6.Name = "Mbg_Arz_Riyal";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn6.Width = 120;
            gridViewTextBoxColumn9.AllowSort = false;
            gridViewTextBoxColumn9.EnableExpressionEditor = false;
            gridViewTextBoxColumn9.HeaderText = "آیدی ارز";
            gridViewTextBoxColumn9.IsVisible = false;
            gridViewTextBoxColumn9.Name = "ID_tbl_Arz1";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.Width = 100;
            gridViewTextBoxColumn10.AllowSort = false;
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.HeaderText = "آیدی ارز مبنا";
            gridViewTextBoxColumn10.IsVisible = false;
            gridViewTextBoxColumn10.Name = "ID_tbl_Arz_Mabna";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn10.Width = 100;
            gridViewTextBoxColumn11.AllowSort = false;
            gridViewTextBoxColumn11.EnableExpressionEditor = false;
            gridViewTextBoxColumn11.HeaderText = "فرم ایجاد کننده";
            gridViewTextBoxColumn11.Name = "Create_By_Frm_P_s2";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.Width = 123;
            gridViewTextBoxColumn12.AllowSort = false;
            gridViewTextBoxColumn12.EnableExpressionEditor = false;
            gridViewTextBoxColumn12.HeaderText = "نام جدول پایگاه داده ای که حساب از آن انتخاب شده";
            gridViewTextBoxColumn12.IsVisible = false;
            gridViewTextBoxColumn12.Name = "Name_tbl_Self_Hesab_S2";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn12.Width = 100;
            gridViewTextBoxColumn13.AllowSort = false;
            gridViewTextBoxColumn13.EnableExpressionEditor = false;
            gridViewTextBoxColumn13.HeaderText = "کد(آی دی) جدول پایگاه داده ای که حساب از آن انتخاب شده";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "ID_tbl_Self_Hesab_S2";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.Width = 100;
            gridViewTextBoxColumn14.AllowSort = false;
            gridViewTextBoxColumn14.EnableExpressionEditor = false;
            gridViewTextBoxColumn14.HeaderText = "نام جدول ایجاد کننده ردیف سند";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "Created_By_Tb_N_S2";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn14.Width = 100;
            gridViewTextBoxColumn15.AllowSort = false;
            gridViewTextBoxColumn15.EnableExpressionEditor = false;
            gridViewTextBoxColumn15.HeaderText = "کد(آی دی) جدول ایجاد کننده ردیف سند";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "Created_By_Tb_I_S2";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn15.Width = 100;
            gridViewTextBoxColumn16.AllowSort = false;
            gridViewTextBoxColumn16.EnableExpressionEditor = false;
            gridViewTextBoxColumn16.HeaderText = "Mahiyat_Hesab_Sarfasl_S2";
            gridViewTextBoxColumn16.IsVisible = false;
            gridViewTextBoxColumn16.Name = "Mahiyat_Hesab_Sarfasl_S2";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn16.Width = 100;
            gridViewTextBoxColumn17.AllowSort = false;
            gridViewTextBoxColumn17.EnableExpressionEditor = false;
            gridViewTextBoxColumn17.HeaderText = "ID_tbl_S1";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "ID_tbl_S1";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn17.Width = 100;
            gridViewTextBoxColumn18.AllowSort = false;
            gridViewTextBoxColumn18.EnableExpressionEditor = false;
            gridViewTextBoxColumn18.HeaderText = "ID_tbl_S2";
            gridViewTextBoxColumn18.IsVisible = false;
            gridViewTextBoxColumn18.Name = "ID_tbl_S2";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn18.Width = 100;
            gridViewTextBoxColumn19.AllowSort = false;
            gridViewTextBoxColumn19.EnableExpressionEditor = false;
            gridViewTextBoxColumn19.HeaderText = "چک کردن مانده بانک/صندوق";
            gridViewTextBoxColumn19.IsVisible = false;
            gridViewTextBoxColumn19.Name = "Chek_Mnd_Sandog_Bank";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn19.Width = 100;
            gridViewTextBoxColumn20.AllowSort = false;
            gridViewTextBoxColumn20.EnableExpressionEditor = false;
            gridViewTextBoxColumn20.HeaderText = "مشخص کننده اینکه کاربر میخواهد ردیفی بین ردیفها ایجاد کند یا نه در هنگام ویرایش";
            gridViewTextBoxColumn20.IsVisible = false;
            gridViewTextBoxColumn20.Name = "Insert_Between_Row";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn20.Width = 100;
            this.DGS2.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn3);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn4);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn5);
            this.DGS2.MasterTemplate.Columns.Add(gridViewDecimalColumn6);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn19);
            this.DGS2.MasterTemplate.Columns.Add(gridViewTextBoxColumn20);
            this.DGS2.MasterTemplate.EnableGrouping = false;
            this.DGS2.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.DGS2.MasterTemplate.ShowRowHeaderColumn = false;
            this.DGS2.Name = "DGS2";
            this.DGS2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DGS2.Size = new System.Drawing.Size(1215, 355);
            this.DGS2.TabIndex = 2;
            this.DGS2.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.DGS2_ViewCellFormatting);
            this.DGS2.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.DGS2_CellBeginEdit);
            this.DGS2.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.DGS2_CellEndEdit);
            this.DGS2.ValueChanged += new System.EventHandler(this.DGS2_ValueChanged);
            this.DGS2.CellValidating += new Telerik.WinControls.UI.CellValidatingEventHandler(this.DGS2_CellValidating);
            this.DGS2.CellValidated += new Telerik.WinControls.UI.CellValidatedEventHandler(this.DGS2_CellValidated);
            this.DGS2.CurrentCellChanged += new Telerik.WinControls.UI.CurrentCellChangedEventHandler(this.DGS2_CurrentCellChanged);
            this.DGS2.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.DGS2_CurrentRowChanged);
            this.DGS2.CurrentRowChanging += new Telerik.WinControls.UI.CurrentRowChangingEventHandler(this.DGS2_CurrentRowChanging);
            this.DGS2.CellValuePushed += new Telerik.WinControls.UI.GridViewCellValueEventHandler(this.DGS2_CellValuePushed);
            this.DGS2.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.DGS2_CellClick);
            this.DGS2.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.DGS2_CellDoubleClick);
            this.DGS2.CellMouseMove += new Telerik.WinControls.UI.CellMouseMoveEventHandler(this.DGS2_CellMouseMove);
            this.DGS2.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.DGS2_CellValueChanged);
            this.DGS2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGS2_KeyDown);
            this.DGS2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.DGS2_PreviewKeyDown);
            // 
            // txtDesc_S1
            // 
            this.txtDesc_S1.Location = new System.Drawing.Point(472, 47);
            this.txtDesc_S1.MaxLength = 500;
            this.txtDesc_S1.Name = "txtDesc_S1";
            this.txtDesc_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDesc_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDesc_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDesc_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtDesc_S1.Size = new System.Drawing.Size(376, 22);
            this.txtDesc_S1.TabIndex = 1;
            this.txtDesc_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesc_S1_KeyDown);
            this.txtDesc_S1.Leave += new System.EventHandler(this.txtDesc_S1_Leave);
            // 
            // frmSanad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1229, 571);
            this.Controls.Add(menuSmsEmail);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.txtDesc_S1);
            this.Controls.Add(this.DGS2);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.TDate_Create);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LName_Hesab_Tafsil);
            this.Controls.Add(this.LName_Hesab_Moein);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.LName_Hesab_Kol);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.LName_Hesab_Group);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbNumber_S1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TNumber_AtS1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.LVazyat_S1);
            this.Controls.Add(this.LCount_S1);
            this.Controls.Add(this.LType_S1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TUserName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TDate_S1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSanad";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سند حسابداری";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSanad_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSanad_FormClosed);
            this.Load += new System.EventHandler(this.frmSanad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSanad_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuSmsEmail.ResumeLayout(false);
            menuSmsEmail.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGS2.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGS2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
