using DevComponents.DotNetBar.Controls;
using DorlaRex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        // Controls
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        /// <summary>
        /// Added to the print strip but set hidden.
        /// </summary>
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem SmsCustomer, SmsCustomer1, SmsBoss;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem EmailCustomer, EmailBoss;
        /// <summary>
        /// Added to the SMS and e-mail strip but set hidden.
        /// </summary>
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripMenuItem toolStripMenuItem16;

        /// <summary>
        /// menuStrip2 and menuSms are locals here, so other code of the form can reach their items
        /// but not the strips themselves.
        /// </summary>
        private void InitializeComponent()
        {
            MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGest));
            MenuStrip menuSms;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.mnuPrint = new ToolStripMenuItem();
            this.p1 = new ToolStripMenuItem();
            this.p2 = new ToolStripMenuItem();
            this.toolStripComboBox2 = new ToolStripComboBox();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.SmsCustomer = new ToolStripMenuItem();
            this.SmsBoss = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.EmailCustomer = new ToolStripMenuItem();
            this.EmailBoss = new ToolStripMenuItem();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripMenuItem16 = new ToolStripMenuItem();
            this.groupPanel1 = new GroupPanel();
            this.dg2 = new DataGridViewX();
            this.Cd_Moen_Bahre = new DataGridViewTextBoxColumn();
            this.Nam_Moen_Bahre = new DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bahre = new DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bahre = new DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bahre = new DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bahre = new DataGridViewTextBoxColumn();
            this.dg1 = new DataGridViewX();
            this.Cd_Moen_DirKard = new DataGridViewTextBoxColumn();
            this.Nam_Moen_DirKard = new DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DirKard = new DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DirKard = new DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DirKard = new DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DirKard = new DataGridViewTextBoxColumn();
            this.txtN_G = new TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtID_TarafHesab_Zamen = new TextBox();
            this.cmbTaraf_Hesab_Zamen = new ComboBox();
            this.label30 = new Label();
            this.txtCode_TarafHesab_Zamen = new TextBox();
            this.label31 = new Label();
            this.txtID_TarafHesab = new TextBox();
            this.label18 = new Label();
            this.label27 = new Label();
            this.cmbTaraf_Hesab = new ComboBox();
            this.label28 = new Label();
            this.lblTaraf_Hesab_Vam_Girande = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.btnDel_Gests = new Button();
            this.btnijad_Gest = new Button();
            this.label9 = new Label();
            this.cmbType_Bahre_Gest = new ComboBox();
            this.label6 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label5 = new Label();
            this.label15 = new Label();
            this.txtDate_Start_Gest = new MaskedTextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label23 = new Label();
            this.label22 = new Label();
            this.label13 = new Label();
            this.txtDesc = new TextBox();
            this.txtID_Mored = new TextBox();
            this.cmbMored = new ComboBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.cmbType = new ComboBox();
            this.label14 = new Label();
            this.label17 = new Label();
            this.label19 = new Label();
            this.txtCode_TarafHesab = new TextBox();
            this.label4 = new Label();
            this.dgGest = new DataGridViewX();
            this.clmRadif = new DataGridViewTextBoxColumn();
            this.Date_S_G2 = new DataGridViewTextBoxColumn();
            this.M_G2 = new DataGridViewTextBoxColumn();
            this.M_B_G2 = new DataGridViewTextBoxColumn();
            this.M_J_G2 = new DataGridViewTextBoxColumn();
            this.M_GT_G2 = new DataGridViewTextBoxColumn();
            this.State_Farsi_T_G2 = new DataGridViewTextBoxColumn();
            this.State_T_G2 = new DataGridViewTextBoxColumn();
            this.Date_T_G2 = new DataGridViewTextBoxColumn();
            this.Dirkard_G2 = new DataGridViewTextBoxColumn();
            this.Desc_G2 = new DataGridViewTextBoxColumn();
            this.ID_tbl_G2 = new DataGridViewTextBoxColumn();
            this.ID_tbl_D_P_A = new DataGridViewTextBoxColumn();
            this.btnDel = new Button();
            this.btnSave = new Button();
            this.btnBack = new Button();
            this.btnDaryaft_Gest = new Button();
            this.LState = new Label();
            this.txtJam_Malagh_Gest = new Cyvivan_TexBoxs();
            this.txtJam_Malagh_Bahre = new Cyvivan_TexBoxs();
            this.txtJam_Malagh_Gabel_Tasviye = new Cyvivan_TexBoxs();
            this.txtJam_Malagh_Jarime = new Cyvivan_TexBoxs();
            this.SmsCustomer1 = new ToolStripMenuItem();
            this.txtModat_Gest = new Cyvivan_TexBoxs();
            this.txtTedad_Gest = new Cyvivan_TexBoxs();
            this.txtDarsad_Bahre_Gest = new Cyvivan_TexBoxs();
            this.txtJarime_Gest = new Cyvivan_TexBoxs();
            this.txtMablagh = new Cyvivan_TexBoxs();
            menuStrip2 = new MenuStrip();
            menuSms = new MenuStrip();
            menuStrip2.SuspendLayout();
            menuSms.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = Color.Transparent;
            menuStrip2.Dock = DockStyle.None;
            menuStrip2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new Size(20, 20);
            menuStrip2.Items.AddRange(new ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip2.Location = new Point(412, 593);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new Size(49, 39);
            menuStrip2.TabIndex = 6;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new ToolStripItem[] {
            this.p1,
            this.p2});
            this.mnuPrint.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new Size(43, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new Size(112, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new Size(112, 22);
            this.p2.Text = "چاپ 2";
            this.p2.Click += new EventHandler(this.p2_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new Size(12, 35);
            // 
            // menuSms
            // 
            menuSms.AutoSize = false;
            menuSms.BackColor = Color.FromArgb(231, 234, 249);
            menuSms.Dock = DockStyle.None;
            menuSms.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            menuSms.ImageScalingSize = new Size(20, 20);
            menuSms.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripComboBox1,
            this.toolStripMenuItem16});
            menuSms.Location = new Point(331, 587);
            menuSms.Name = "menuSms";
            menuSms.Size = new Size(66, 47);
            menuSms.TabIndex = 1242;
            menuSms.Text = "پیامک - ایمیل";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.SmsCustomer1,
            this.SmsCustomer,
            this.SmsBoss,
            this.toolStripMenuItem2,
            this.EmailCustomer,
            this.EmailBoss});
            this.toolStripMenuItem1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Image = ((Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = ContentAlignment.BottomCenter;
            this.toolStripMenuItem1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(60, 50);
            this.toolStripMenuItem1.ToolTipText = "پیامک - ایمیل";
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Size = new Size(434, 22);
            this.SmsCustomer.Text = "ارسال پیامک به مشتری تشکر از پرداخت قسط";
            this.SmsCustomer.Click += new EventHandler(this.SmsCustomer_Click);
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Size = new Size(434, 22);
            this.SmsBoss.Text = "ارسال پیامک اطلاع رسانی موعد قسط به مدیر عامل شرکت";
            this.SmsBoss.Click += new EventHandler(this.SmsBoss_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(431, 6);
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Size = new Size(434, 22);
            this.EmailCustomer.Text = "ارسال ایمیل به مشتری";
            this.EmailCustomer.Click += new EventHandler(this.EmailCustomer_Click);
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Size = new Size(434, 22);
            this.EmailBoss.Text = "ارسال ایمیل به مدیر عامل شرکت";
            this.EmailBoss.Click += new EventHandler(this.EmailBoss_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new Size(121, 43);
            this.toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new Size(12, 43);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtMablagh);
            this.groupPanel1.Controls.Add(this.txtJarime_Gest);
            this.groupPanel1.Controls.Add(this.txtDarsad_Bahre_Gest);
            this.groupPanel1.Controls.Add(this.txtTedad_Gest);
            this.groupPanel1.Controls.Add(this.txtModat_Gest);
            this.groupPanel1.Controls.Add(this.dg2);
            this.groupPanel1.Controls.Add(this.dg1);
            this.groupPanel1.Controls.Add(this.txtN_G);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.txtID_TarafHesab_Zamen);
            this.groupPanel1.Controls.Add(this.cmbTaraf_Hesab_Zamen);
            this.groupPanel1.Controls.Add(this.label30);
            this.groupPanel1.Controls.Add(this.txtCode_TarafHesab_Zamen);
            this.groupPanel1.Controls.Add(this.label31);
            this.groupPanel1.Controls.Add(this.txtID_TarafHesab);
            this.groupPanel1.Controls.Add(this.label18);
            this.groupPanel1.Controls.Add(this.label27);
            this.groupPanel1.Controls.Add(this.cmbTaraf_Hesab);
            this.groupPanel1.Controls.Add(this.label28);
            this.groupPanel1.Controls.Add(this.lblTaraf_Hesab_Vam_Girande);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.btnDel_Gests);
            this.groupPanel1.Controls.Add(this.btnijad_Gest);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.cmbType_Bahre_Gest);
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.label12);
            this.groupPanel1.Controls.Add(this.label11);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.label15);
            this.groupPanel1.Controls.Add(this.txtDate_Start_Gest);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label23);
            this.groupPanel1.Controls.Add(this.label22);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.txtDesc);
            this.groupPanel1.Controls.Add(this.txtID_Mored);
            this.groupPanel1.Controls.Add(this.cmbMored);
            this.groupPanel1.Controls.Add(this.label20);
            this.groupPanel1.Controls.Add(this.label21);
            this.groupPanel1.Controls.Add(this.cmbType);
            this.groupPanel1.Controls.Add(this.label14);
            this.groupPanel1.Controls.Add(this.label17);
            this.groupPanel1.Controls.Add(this.label19);
            this.groupPanel1.Controls.Add(this.txtCode_TarafHesab);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Location = new Point(17, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(953, 239);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = SystemColors.ControlDarkDark;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel1.Style.TextColor = Color.DarkBlue;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "تعیین اطلاعات قسط";
            // 
            // dg2
            // 
            this.dg2.AllowUserToAddRows = false;
            this.dg2.AllowUserToResizeRows = false;
            this.dg2.BackgroundColor = SystemColors.Window;
            this.dg2.BorderStyle = BorderStyle.Fixed3D;
            this.dg2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg2.ColumnHeadersVisible = false;
            this.dg2.Columns.AddRange(new DataGridViewColumn[] {
            this.Cd_Moen_Bahre,
            this.Nam_Moen_Bahre,
            this.Cd_Tafsl_Bahre,
            this.Nam_Tafsl_Bahre,
            this.Name_tbl_Hesab_Bahre,
            this.ID_tbl_Hesab_Bahre});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.Beige;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dg2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dg2.GridColor = Color.FromArgb(208, 215, 229);
            this.dg2.Location = new Point(88, 189);
            this.dg2.MultiSelect = false;
            this.dg2.Name = "dg2";
            this.dg2.RowHeadersVisible = false;
            this.dg2.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg2.ScrollBars = ScrollBars.None;
            this.dg2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dg2.Size = new Size(763, 22);
            this.dg2.StandardTab = true;
            this.dg2.TabIndex = 12;
            this.dg2.CellDoubleClick += new DataGridViewCellEventHandler(this.dg2_CellDoubleClick);
            this.dg2.KeyDown += new KeyEventHandler(this.dg2_KeyDown);
            // 
            // Cd_Moen_Bahre
            // 
            this.Cd_Moen_Bahre.DataPropertyName = "Cd_Moen_Bahre";
            this.Cd_Moen_Bahre.HeaderText = "کد معین";
            this.Cd_Moen_Bahre.Name = "Cd_Moen_Bahre";
            this.Cd_Moen_Bahre.ReadOnly = true;
            this.Cd_Moen_Bahre.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Bahre.Width = 80;
            // 
            // Nam_Moen_Bahre
            // 
            this.Nam_Moen_Bahre.DataPropertyName = "Nam_Moen_Bahre";
            this.Nam_Moen_Bahre.HeaderText = "نام معین";
            this.Nam_Moen_Bahre.Name = "Nam_Moen_Bahre";
            this.Nam_Moen_Bahre.ReadOnly = true;
            this.Nam_Moen_Bahre.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bahre.Width = 260;
            // 
            // Cd_Tafsl_Bahre
            // 
            this.Cd_Tafsl_Bahre.DataPropertyName = "Cd_Tafsl_Bahre";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bahre.DefaultCellStyle = dataGridViewCellStyle2;
            this.Cd_Tafsl_Bahre.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bahre.Name = "Cd_Tafsl_Bahre";
            this.Cd_Tafsl_Bahre.ReadOnly = true;
            this.Cd_Tafsl_Bahre.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Bahre.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Bahre
            // 
            this.Nam_Tafsl_Bahre.DataPropertyName = "Nam_Tafsl_Bahre";
            this.Nam_Tafsl_Bahre.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bahre.Name = "Nam_Tafsl_Bahre";
            this.Nam_Tafsl_Bahre.ReadOnly = true;
            this.Nam_Tafsl_Bahre.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bahre.Width = 330;
            // 
            // Name_tbl_Hesab_Bahre
            // 
            this.Name_tbl_Hesab_Bahre.DataPropertyName = "Name_tbl_Hesab_Bahre";
            this.Name_tbl_Hesab_Bahre.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bahre.Name = "Name_tbl_Hesab_Bahre";
            this.Name_tbl_Hesab_Bahre.Visible = false;
            // 
            // ID_tbl_Hesab_Bahre
            // 
            this.ID_tbl_Hesab_Bahre.DataPropertyName = "ID_tbl_Hesab_Bahre";
            this.ID_tbl_Hesab_Bahre.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bahre.Name = "ID_tbl_Hesab_Bahre";
            this.ID_tbl_Hesab_Bahre.Visible = false;
            // 
            // dg1
            // 
            this.dg1.AllowUserToAddRows = false;
            this.dg1.AllowUserToResizeRows = false;
            this.dg1.BackgroundColor = SystemColors.Window;
            this.dg1.BorderStyle = BorderStyle.Fixed3D;
            this.dg1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.ColumnHeadersVisible = false;
            this.dg1.Columns.AddRange(new DataGridViewColumn[] {
            this.Cd_Moen_DirKard,
            this.Nam_Moen_DirKard,
            this.Cd_Tafsl_DirKard,
            this.Nam_Tafsl_DirKard,
            this.Name_tbl_Hesab_DirKard,
            this.ID_tbl_Hesab_DirKard});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dg1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dg1.GridColor = Color.FromArgb(208, 215, 229);
            this.dg1.Location = new Point(88, 163);
            this.dg1.MultiSelect = false;
            this.dg1.Name = "dg1";
            this.dg1.RowHeadersVisible = false;
            this.dg1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg1.ScrollBars = ScrollBars.None;
            this.dg1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dg1.Size = new Size(763, 22);
            this.dg1.StandardTab = true;
            this.dg1.TabIndex = 11;
            this.dg1.CellDoubleClick += new DataGridViewCellEventHandler(this.dg1_CellDoubleClick);
            this.dg1.KeyDown += new KeyEventHandler(this.dg1_KeyDown);
            // 
            // Cd_Moen_DirKard
            // 
            this.Cd_Moen_DirKard.DataPropertyName = "Cd_Moen_DirKard";
            this.Cd_Moen_DirKard.HeaderText = "کد معین";
            this.Cd_Moen_DirKard.Name = "Cd_Moen_DirKard";
            this.Cd_Moen_DirKard.ReadOnly = true;
            this.Cd_Moen_DirKard.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_DirKard.Width = 80;
            // 
            // Nam_Moen_DirKard
            // 
            this.Nam_Moen_DirKard.DataPropertyName = "Nam_Moen_DirKard";
            this.Nam_Moen_DirKard.HeaderText = "نام معین";
            this.Nam_Moen_DirKard.Name = "Nam_Moen_DirKard";
            this.Nam_Moen_DirKard.ReadOnly = true;
            this.Nam_Moen_DirKard.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_DirKard.Width = 260;
            // 
            // Cd_Tafsl_DirKard
            // 
            this.Cd_Tafsl_DirKard.DataPropertyName = "Cd_Tafsl_DirKard";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_DirKard.DefaultCellStyle = dataGridViewCellStyle4;
            this.Cd_Tafsl_DirKard.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_DirKard.Name = "Cd_Tafsl_DirKard";
            this.Cd_Tafsl_DirKard.ReadOnly = true;
            this.Cd_Tafsl_DirKard.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_DirKard.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_DirKard
            // 
            this.Nam_Tafsl_DirKard.DataPropertyName = "Nam_Tafsl_DirKard";
            this.Nam_Tafsl_DirKard.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_DirKard.Name = "Nam_Tafsl_DirKard";
            this.Nam_Tafsl_DirKard.ReadOnly = true;
            this.Nam_Tafsl_DirKard.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_DirKard.Width = 330;
            // 
            // Name_tbl_Hesab_DirKard
            // 
            this.Name_tbl_Hesab_DirKard.DataPropertyName = "Name_tbl_Hesab_DirKard";
            this.Name_tbl_Hesab_DirKard.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DirKard.Name = "Name_tbl_Hesab_DirKard";
            this.Name_tbl_Hesab_DirKard.Visible = false;
            // 
            // ID_tbl_Hesab_DirKard
            // 
            this.ID_tbl_Hesab_DirKard.DataPropertyName = "ID_tbl_Hesab_DirKard";
            this.ID_tbl_Hesab_DirKard.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DirKard.Name = "ID_tbl_Hesab_DirKard";
            this.ID_tbl_Hesab_DirKard.Visible = false;
            // 
            // txtN_G
            // 
            this.txtN_G.BorderStyle = BorderStyle.None;
            this.txtN_G.Enabled = false;
            this.txtN_G.Font = new Font("Tahoma", 8F);
            this.txtN_G.ForeColor = Color.FromArgb(0, 64, 64);
            this.txtN_G.Location = new Point(4, 72);
            this.txtN_G.MaxLength = 15;
            this.txtN_G.Name = "txtN_G";
            this.txtN_G.ReadOnly = true;
            this.txtN_G.RightToLeft = RightToLeft.Yes;
            this.txtN_G.Size = new Size(118, 13);
            this.txtN_G.TabIndex = 899;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new Point(3, 3);
            this.labelX2.Location = new Point(6, 96);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = Color.Red;
            this.labelX2.Size = new Size(926, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 898;
            // 
            // txtID_TarafHesab_Zamen
            // 
            this.txtID_TarafHesab_Zamen.Font = new Font("Tahoma", 8F);
            this.txtID_TarafHesab_Zamen.ForeColor = Color.Black;
            this.txtID_TarafHesab_Zamen.Location = new Point(417, 44);
            this.txtID_TarafHesab_Zamen.MaxLength = 150;
            this.txtID_TarafHesab_Zamen.Name = "txtID_TarafHesab_Zamen";
            this.txtID_TarafHesab_Zamen.ReadOnly = true;
            this.txtID_TarafHesab_Zamen.RightToLeft = RightToLeft.Yes;
            this.txtID_TarafHesab_Zamen.Size = new Size(10, 20);
            this.txtID_TarafHesab_Zamen.TabIndex = 699;
            this.txtID_TarafHesab_Zamen.Text = "0";
            this.txtID_TarafHesab_Zamen.Visible = false;
            // 
            // cmbTaraf_Hesab_Zamen
            // 
            this.cmbTaraf_Hesab_Zamen.Font = new Font("Tahoma", 8F);
            this.cmbTaraf_Hesab_Zamen.FormattingEnabled = true;
            this.cmbTaraf_Hesab_Zamen.Location = new Point(218, 43);
            this.cmbTaraf_Hesab_Zamen.Name = "cmbTaraf_Hesab_Zamen";
            this.cmbTaraf_Hesab_Zamen.Size = new Size(318, 21);
            this.cmbTaraf_Hesab_Zamen.TabIndex = 3;
            this.cmbTaraf_Hesab_Zamen.DropDown += new EventHandler(this.cmbTaraf_Hesab_Zamen_DropDown);
            this.cmbTaraf_Hesab_Zamen.KeyDown += new KeyEventHandler(this.cmbTaraf_Hesab_Zamen_KeyDown);
            this.cmbTaraf_Hesab_Zamen.KeyPress += new KeyPressEventHandler(this.cmbTaraf_Hesab_Zamen_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Tahoma", 8F);
            this.label30.ImeMode = ImeMode.NoControl;
            this.label30.Location = new Point(536, 45);
            this.label30.Name = "label30";
            this.label30.Size = new Size(40, 13);
            this.label30.TabIndex = 703;
            this.label30.Text = "ضامن :";
            // 
            // txtCode_TarafHesab_Zamen
            // 
            this.txtCode_TarafHesab_Zamen.Font = new Font("Tahoma", 8F);
            this.txtCode_TarafHesab_Zamen.Location = new Point(4, 43);
            this.txtCode_TarafHesab_Zamen.MaxLength = 50;
            this.txtCode_TarafHesab_Zamen.Name = "txtCode_TarafHesab_Zamen";
            this.txtCode_TarafHesab_Zamen.ReadOnly = true;
            this.txtCode_TarafHesab_Zamen.RightToLeft = RightToLeft.Yes;
            this.txtCode_TarafHesab_Zamen.Size = new Size(114, 20);
            this.txtCode_TarafHesab_Zamen.TabIndex = 700;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Tahoma", 8F);
            this.label31.ImeMode = ImeMode.NoControl;
            this.label31.Location = new Point(124, 46);
            this.label31.Name = "label31";
            this.label31.Size = new Size(84, 13);
            this.label31.TabIndex = 701;
            this.label31.Text = "کد طرف حساب :";
            // 
            // txtID_TarafHesab
            // 
            this.txtID_TarafHesab.Font = new Font("Tahoma", 8F);
            this.txtID_TarafHesab.ForeColor = Color.Black;
            this.txtID_TarafHesab.Location = new Point(417, 11);
            this.txtID_TarafHesab.MaxLength = 150;
            this.txtID_TarafHesab.Name = "txtID_TarafHesab";
            this.txtID_TarafHesab.ReadOnly = true;
            this.txtID_TarafHesab.RightToLeft = RightToLeft.Yes;
            this.txtID_TarafHesab.Size = new Size(10, 20);
            this.txtID_TarafHesab.TabIndex = 305;
            this.txtID_TarafHesab.Text = "0";
            this.txtID_TarafHesab.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.ImeMode = ImeMode.NoControl;
            this.label18.Location = new Point(226, 112);
            this.label18.Name = "label18";
            this.label18.Size = new Size(19, 14);
            this.label18.TabIndex = 12;
            this.label18.Text = "%";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = Color.Black;
            this.label27.ImeMode = ImeMode.NoControl;
            this.label27.Location = new Point(275, 112);
            this.label27.Name = "label27";
            this.label27.Size = new Size(65, 14);
            this.label27.TabIndex = 10;
            this.label27.Text = "نرخ دیرکرد :";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.Font = new Font("Tahoma", 8F);
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new Point(218, 10);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new Size(318, 21);
            this.cmbTaraf_Hesab.TabIndex = 1;
            this.cmbTaraf_Hesab.DropDown += new EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.KeyDown += new KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Tahoma", 8F);
            this.label28.ForeColor = Color.Red;
            this.label28.ImeMode = ImeMode.NoControl;
            this.label28.Location = new Point(628, 11);
            this.label28.Name = "label28";
            this.label28.Size = new Size(13, 13);
            this.label28.TabIndex = 694;
            this.label28.Text = "*";
            // 
            // lblTaraf_Hesab_Vam_Girande
            // 
            this.lblTaraf_Hesab_Vam_Girande.AutoSize = true;
            this.lblTaraf_Hesab_Vam_Girande.Font = new Font("Tahoma", 8F);
            this.lblTaraf_Hesab_Vam_Girande.ImeMode = ImeMode.NoControl;
            this.lblTaraf_Hesab_Vam_Girande.Location = new Point(536, 12);
            this.lblTaraf_Hesab_Vam_Girande.Name = "lblTaraf_Hesab_Vam_Girande";
            this.lblTaraf_Hesab_Vam_Girande.Size = new Size(91, 13);
            this.lblTaraf_Hesab_Vam_Girande.TabIndex = 693;
            this.lblTaraf_Hesab_Vam_Girande.Text = "طرفحساب فاکتور :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 8F);
            this.label8.ForeColor = Color.Red;
            this.label8.ImeMode = ImeMode.NoControl;
            this.label8.Location = new Point(918, 71);
            this.label8.Name = "label8";
            this.label8.Size = new Size(13, 13);
            this.label8.TabIndex = 691;
            this.label8.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8F);
            this.label3.ForeColor = Color.Black;
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new Point(856, 71);
            this.label3.Name = "label3";
            this.label3.Size = new Size(62, 13);
            this.label3.TabIndex = 690;
            this.label3.Text = "مبلغ قسط :";
            // 
            // btnDel_Gests
            // 
            this.btnDel_Gests.ForeColor = Color.Black;
            this.btnDel_Gests.ImeMode = ImeMode.NoControl;
            this.btnDel_Gests.Location = new Point(6, 189);
            this.btnDel_Gests.Name = "btnDel_Gests";
            this.btnDel_Gests.Size = new Size(76, 24);
            this.btnDel_Gests.TabIndex = 14;
            this.btnDel_Gests.Text = "حذف";
            this.btnDel_Gests.UseVisualStyleBackColor = true;
            this.btnDel_Gests.Click += new EventHandler(this.btnDel_Gests_Click);
            // 
            // btnijad_Gest
            // 
            this.btnijad_Gest.ForeColor = Color.Black;
            this.btnijad_Gest.ImeMode = ImeMode.NoControl;
            this.btnijad_Gest.Location = new Point(6, 161);
            this.btnijad_Gest.Name = "btnijad_Gest";
            this.btnijad_Gest.Size = new Size(76, 24);
            this.btnijad_Gest.TabIndex = 13;
            this.btnijad_Gest.Text = "قسط بندی ";
            this.btnijad_Gest.UseVisualStyleBackColor = true;
            this.btnijad_Gest.Click += new EventHandler(this.btnijad_Gest_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.ImeMode = ImeMode.NoControl;
            this.label9.Location = new Point(385, 113);
            this.label9.Name = "label9";
            this.label9.Size = new Size(19, 14);
            this.label9.TabIndex = 9;
            this.label9.Text = "%";
            // 
            // cmbType_Bahre_Gest
            // 
            this.cmbType_Bahre_Gest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType_Bahre_Gest.ForeColor = Color.Black;
            this.cmbType_Bahre_Gest.FormattingEnabled = true;
            this.cmbType_Bahre_Gest.Items.AddRange(new object[] {
            "ماهیانه",
            "سالیانه"});
            this.cmbType_Bahre_Gest.Location = new Point(436, 109);
            this.cmbType_Bahre_Gest.Name = "cmbType_Bahre_Gest";
            this.cmbType_Bahre_Gest.Size = new Size(100, 22);
            this.cmbType_Bahre_Gest.TabIndex = 6;
            this.cmbType_Bahre_Gest.KeyDown += new KeyEventHandler(this.cmbType_Bahre_Gest_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.ImeMode = ImeMode.NoControl;
            this.label6.Location = new Point(537, 113);
            this.label6.Name = "label6";
            this.label6.Size = new Size(55, 14);
            this.label6.TabIndex = 684;
            this.label6.Text = "نرخ بهره :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Red;
            this.label12.ImeMode = ImeMode.NoControl;
            this.label12.Location = new Point(194, 112);
            this.label12.Name = "label12";
            this.label12.Size = new Size(14, 14);
            this.label12.TabIndex = 682;
            this.label12.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Red;
            this.label11.ImeMode = ImeMode.NoControl;
            this.label11.Location = new Point(931, 137);
            this.label11.Name = "label11";
            this.label11.Size = new Size(14, 14);
            this.label11.TabIndex = 681;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Red;
            this.label10.ImeMode = ImeMode.NoControl;
            this.label10.Location = new Point(923, 112);
            this.label10.Name = "label10";
            this.label10.Size = new Size(14, 14);
            this.label10.TabIndex = 680;
            this.label10.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.ImeMode = ImeMode.NoControl;
            this.label5.Location = new Point(856, 138);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 14);
            this.label5.TabIndex = 677;
            this.label5.Text = "تعداد اقساط :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.ImeMode = ImeMode.NoControl;
            this.label15.Location = new Point(124, 112);
            this.label15.Name = "label15";
            this.label15.Size = new Size(70, 14);
            this.label15.TabIndex = 675;
            this.label15.Text = "تاریخ شروع :";
            // 
            // txtDate_Start_Gest
            // 
            this.txtDate_Start_Gest.ForeColor = Color.Black;
            this.txtDate_Start_Gest.Location = new Point(4, 108);
            this.txtDate_Start_Gest.Mask = "####/##/##";
            this.txtDate_Start_Gest.Name = "txtDate_Start_Gest";
            this.txtDate_Start_Gest.RightToLeft = RightToLeft.No;
            this.txtDate_Start_Gest.Size = new Size(114, 22);
            this.txtDate_Start_Gest.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(650, 112);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 14);
            this.label2.TabIndex = 673;
            this.label2.Text = "روز";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(856, 112);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 14);
            this.label1.TabIndex = 672;
            this.label1.Text = "مدت قسط :";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ImeMode = ImeMode.NoControl;
            this.label23.Location = new Point(855, 167);
            this.label23.Name = "label23";
            this.label23.Size = new Size(85, 14);
            this.label23.TabIndex = 662;
            this.label23.Text = "حساب دیرکرد :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ImeMode = ImeMode.NoControl;
            this.label22.Location = new Point(856, 194);
            this.label22.Name = "label22";
            this.label22.Size = new Size(75, 14);
            this.label22.TabIndex = 660;
            this.label22.Text = "حساب بهره :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Tahoma", 8F);
            this.label13.ForeColor = Color.Black;
            this.label13.ImeMode = ImeMode.NoControl;
            this.label13.Location = new Point(539, 71);
            this.label13.Name = "label13";
            this.label13.Size = new Size(37, 13);
            this.label13.TabIndex = 658;
            this.label13.Text = "شرح :";
            // 
            // txtDesc
            // 
            this.txtDesc.Font = new Font("Tahoma", 8F);
            this.txtDesc.ForeColor = Color.Black;
            this.txtDesc.Location = new Point(218, 68);
            this.txtDesc.MaxLength = 300;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.RightToLeft = RightToLeft.Yes;
            this.txtDesc.Size = new Size(318, 20);
            this.txtDesc.TabIndex = 5;
            this.txtDesc.KeyDown += new KeyEventHandler(this.txtDesc_KeyDown);
            // 
            // txtID_Mored
            // 
            this.txtID_Mored.Font = new Font("Tahoma", 8F);
            this.txtID_Mored.ForeColor = Color.Black;
            this.txtID_Mored.Location = new Point(783, 40);
            this.txtID_Mored.MaxLength = 150;
            this.txtID_Mored.Name = "txtID_Mored";
            this.txtID_Mored.ReadOnly = true;
            this.txtID_Mored.RightToLeft = RightToLeft.Yes;
            this.txtID_Mored.Size = new Size(11, 20);
            this.txtID_Mored.TabIndex = 648;
            this.txtID_Mored.Visible = false;
            // 
            // cmbMored
            // 
            this.cmbMored.Font = new Font("Tahoma", 8F);
            this.cmbMored.FormattingEnabled = true;
            this.cmbMored.Items.AddRange(new object[] {
            "وام کارمندی",
            "فاکتور خرید",
            "فاکتور فروش"});
            this.cmbMored.Location = new Point(673, 39);
            this.cmbMored.Name = "cmbMored";
            this.cmbMored.Size = new Size(183, 21);
            this.cmbMored.TabIndex = 2;
            this.cmbMored.DropDown += new EventHandler(this.cmbMored_DropDown);
            this.cmbMored.KeyDown += new KeyEventHandler(this.cmbMored_KeyDown);
            this.cmbMored.KeyPress += new KeyPressEventHandler(this.cmbMored_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Tahoma", 8F);
            this.label20.ForeColor = Color.Red;
            this.label20.ImeMode = ImeMode.NoControl;
            this.label20.Location = new Point(928, 41);
            this.label20.Name = "label20";
            this.label20.Size = new Size(13, 13);
            this.label20.TabIndex = 653;
            this.label20.Text = "*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Tahoma", 8F);
            this.label21.ImeMode = ImeMode.NoControl;
            this.label21.Location = new Point(856, 42);
            this.label21.Name = "label21";
            this.label21.Size = new Size(71, 13);
            this.label21.TabIndex = 652;
            this.label21.Text = "کد نوع قسط :";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Font = new Font("Tahoma", 8F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "وام کارمندی",
            "فاکتور خرید",
            "فاکتور برگشت از خرید",
            "فاکتور فروش",
            "فاکتور برگشت از فروش",
            "قسط بندی بدهکاری طرفحساب"});
            this.cmbType.Location = new Point(673, 8);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(183, 21);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbType.KeyDown += new KeyEventHandler(this.cmbType_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Tahoma", 8F);
            this.label14.ForeColor = Color.Red;
            this.label14.ImeMode = ImeMode.NoControl;
            this.label14.Location = new Point(882, 10);
            this.label14.Name = "label14";
            this.label14.Size = new Size(13, 13);
            this.label14.TabIndex = 647;
            this.label14.Text = "*";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Tahoma", 8F);
            this.label17.ImeMode = ImeMode.NoControl;
            this.label17.Location = new Point(856, 11);
            this.label17.Name = "label17";
            this.label17.Size = new Size(29, 13);
            this.label17.TabIndex = 646;
            this.label17.Text = "نوع :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Tahoma", 8F);
            this.label19.ForeColor = Color.FromArgb(0, 64, 64);
            this.label19.ImeMode = ImeMode.NoControl;
            this.label19.Location = new Point(124, 71);
            this.label19.Name = "label19";
            this.label19.Size = new Size(72, 13);
            this.label19.TabIndex = 635;
            this.label19.Text = "شماره قسط :";
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Font = new Font("Tahoma", 8F);
            this.txtCode_TarafHesab.Location = new Point(4, 10);
            this.txtCode_TarafHesab.MaxLength = 50;
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.ReadOnly = true;
            this.txtCode_TarafHesab.RightToLeft = RightToLeft.Yes;
            this.txtCode_TarafHesab.Size = new Size(114, 20);
            this.txtCode_TarafHesab.TabIndex = 600;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8F);
            this.label4.Location = new Point(124, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 13);
            this.label4.TabIndex = 601;
            this.label4.Text = "کد طرف حساب :";
            // 
            // dgGest
            // 
            this.dgGest.AllowUserToAddRows = false;
            this.dgGest.AllowUserToResizeRows = false;
            this.dgGest.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgGest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgGest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGest.Columns.AddRange(new DataGridViewColumn[] {
            this.clmRadif,
            this.Date_S_G2,
            this.M_G2,
            this.M_B_G2,
            this.M_J_G2,
            this.M_GT_G2,
            this.State_Farsi_T_G2,
            this.State_T_G2,
            this.Date_T_G2,
            this.Dirkard_G2,
            this.Desc_G2,
            this.ID_tbl_G2,
            this.ID_tbl_D_P_A});
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgGest.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgGest.GridColor = Color.FromArgb(208, 215, 229);
            this.dgGest.Location = new Point(13, 262);
            this.dgGest.MultiSelect = false;
            this.dgGest.Name = "dgGest";
            this.dgGest.RowHeadersVisible = false;
            this.dgGest.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgGest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgGest.Size = new Size(953, 305);
            this.dgGest.TabIndex = 1;
            this.dgGest.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgGest_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 40;
            // 
            // Date_S_G2
            // 
            this.Date_S_G2.DataPropertyName = "Date_S_G2";
            this.Date_S_G2.HeaderText = "تاریخ سررسید";
            this.Date_S_G2.Name = "Date_S_G2";
            this.Date_S_G2.ReadOnly = true;
            this.Date_S_G2.Resizable = DataGridViewTriState.True;
            this.Date_S_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Date_S_G2.Width = 90;
            // 
            // M_G2
            // 
            this.M_G2.DataPropertyName = "M_G2";
            this.M_G2.HeaderText = "مبلغ قسط";
            this.M_G2.Name = "M_G2";
            this.M_G2.ReadOnly = true;
            this.M_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.M_G2.Width = 110;
            // 
            // M_B_G2
            // 
            this.M_B_G2.DataPropertyName = "M_B_G2";
            this.M_B_G2.HeaderText = "مبلغ بهره";
            this.M_B_G2.MaxInputLength = 16;
            this.M_B_G2.Name = "M_B_G2";
            this.M_B_G2.ReadOnly = true;
            this.M_B_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // M_J_G2
            // 
            this.M_J_G2.DataPropertyName = "M_J_G2";
            this.M_J_G2.HeaderText = "مبلغ جریمه";
            this.M_J_G2.MaxInputLength = 16;
            this.M_J_G2.Name = "M_J_G2";
            this.M_J_G2.ReadOnly = true;
            this.M_J_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // M_GT_G2
            // 
            this.M_GT_G2.DataPropertyName = "M_GT_G2";
            this.M_GT_G2.HeaderText = "مبلغ قابل تسویه";
            this.M_GT_G2.Name = "M_GT_G2";
            this.M_GT_G2.ReadOnly = true;
            this.M_GT_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.M_GT_G2.Width = 120;
            // 
            // State_Farsi_T_G2
            // 
            this.State_Farsi_T_G2.DataPropertyName = "State_Farsi_T_G2";
            this.State_Farsi_T_G2.HeaderText = "وضعیت تسویه";
            this.State_Farsi_T_G2.MaxInputLength = 23;
            this.State_Farsi_T_G2.Name = "State_Farsi_T_G2";
            this.State_Farsi_T_G2.ReadOnly = true;
            this.State_Farsi_T_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.State_Farsi_T_G2.Width = 130;
            // 
            // State_T_G2
            // 
            this.State_T_G2.DataPropertyName = "State_T_G2";
            this.State_T_G2.HeaderText = "تسویه شده یا نه";
            this.State_T_G2.Name = "State_T_G2";
            this.State_T_G2.ReadOnly = true;
            this.State_T_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.State_T_G2.Visible = false;
            // 
            // Date_T_G2
            // 
            this.Date_T_G2.DataPropertyName = "Date_T_G2";
            this.Date_T_G2.HeaderText = "تاریخ تسویه";
            this.Date_T_G2.MaxInputLength = 23;
            this.Date_T_G2.Name = "Date_T_G2";
            this.Date_T_G2.ReadOnly = true;
            this.Date_T_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Date_T_G2.Width = 90;
            // 
            // Dirkard_G2
            // 
            this.Dirkard_G2.DataPropertyName = "Dirkard_G2";
            this.Dirkard_G2.HeaderText = "دیر کرد";
            this.Dirkard_G2.Name = "Dirkard_G2";
            this.Dirkard_G2.ReadOnly = true;
            this.Dirkard_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Dirkard_G2.Width = 68;
            // 
            // Desc_G2
            // 
            this.Desc_G2.DataPropertyName = "Desc_G2";
            this.Desc_G2.HeaderText = "شرح";
            this.Desc_G2.Name = "Desc_G2";
            this.Desc_G2.ReadOnly = true;
            this.Desc_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_G2
            // 
            this.ID_tbl_G2.DataPropertyName = "ID_tbl_G2";
            this.ID_tbl_G2.HeaderText = "کد جدول ریز اقساط";
            this.ID_tbl_G2.Name = "ID_tbl_G2";
            this.ID_tbl_G2.ReadOnly = true;
            this.ID_tbl_G2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_G2.Visible = false;
            // 
            // ID_tbl_D_P_A
            // 
            this.ID_tbl_D_P_A.DataPropertyName = "ID_tbl_D_P_A";
            this.ID_tbl_D_P_A.HeaderText = "کد رسید پرداخت -دریافت";
            this.ID_tbl_D_P_A.Name = "ID_tbl_D_P_A";
            this.ID_tbl_D_P_A.ReadOnly = true;
            this.ID_tbl_D_P_A.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_D_P_A.Visible = false;
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnDel.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnDel.Image = ((Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new Point(583, 601);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(104, 30);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnSave.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(853, 600);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(114, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = " ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnBack.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new Point(464, 601);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(115, 30);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnDaryaft_Gest
            // 
            this.btnDaryaft_Gest.Enabled = false;
            this.btnDaryaft_Gest.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnDaryaft_Gest.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnDaryaft_Gest.Image = ((Image)(resources.GetObject("btnDaryaft_Gest.Image")));
            this.btnDaryaft_Gest.ImeMode = ImeMode.NoControl;
            this.btnDaryaft_Gest.Location = new Point(693, 601);
            this.btnDaryaft_Gest.Name = "btnDaryaft_Gest";
            this.btnDaryaft_Gest.Size = new Size(154, 30);
            this.btnDaryaft_Gest.TabIndex = 3;
            this.btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
            this.btnDaryaft_Gest.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDaryaft_Gest.UseVisualStyleBackColor = true;
            this.btnDaryaft_Gest.Click += new EventHandler(this.btnDaryaft_Gest_Click);
            // 
            // LState
            // 
            this.LState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LState.AutoSize = true;
            this.LState.Font = new Font("2  Koodak", 13F, FontStyle.Bold);
            this.LState.ForeColor = Color.Navy;
            this.LState.Location = new Point(35, 583);
            this.LState.Name = "LState";
            this.LState.Size = new Size(0, 31);
            this.LState.TabIndex = 616;
            // 
            // txtJam_Malagh_Gest
            // 
            this.txtJam_Malagh_Gest.Location = new Point(724, 570);
            this.txtJam_Malagh_Gest.Name = "txtJam_Malagh_Gest";
            this.txtJam_Malagh_Gest.ReadOnly = true;
            this.txtJam_Malagh_Gest.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtJam_Malagh_Gest.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Malagh_Gest.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Malagh_Gest.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Malagh_Gest.Size = new Size(113, 22);
            this.txtJam_Malagh_Gest.TabIndex = 976;
            this.txtJam_Malagh_Gest.Text = "0";
            this.txtJam_Malagh_Gest.TextAlign = HorizontalAlignment.Center;
            // 
            // txtJam_Malagh_Bahre
            // 
            this.txtJam_Malagh_Bahre.Location = new Point(626, 570);
            this.txtJam_Malagh_Bahre.Name = "txtJam_Malagh_Bahre";
            this.txtJam_Malagh_Bahre.ReadOnly = true;
            this.txtJam_Malagh_Bahre.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtJam_Malagh_Bahre.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Malagh_Bahre.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Malagh_Bahre.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Malagh_Bahre.Size = new Size(95, 22);
            this.txtJam_Malagh_Bahre.TabIndex = 977;
            this.txtJam_Malagh_Bahre.Text = "0";
            this.txtJam_Malagh_Bahre.TextAlign = HorizontalAlignment.Center;
            // 
            // txtJam_Malagh_Gabel_Tasviye
            // 
            this.txtJam_Malagh_Gabel_Tasviye.Location = new Point(405, 571);
            this.txtJam_Malagh_Gabel_Tasviye.Name = "txtJam_Malagh_Gabel_Tasviye";
            this.txtJam_Malagh_Gabel_Tasviye.ReadOnly = true;
            this.txtJam_Malagh_Gabel_Tasviye.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtJam_Malagh_Gabel_Tasviye.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Malagh_Gabel_Tasviye.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Malagh_Gabel_Tasviye.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Malagh_Gabel_Tasviye.Size = new Size(118, 22);
            this.txtJam_Malagh_Gabel_Tasviye.TabIndex = 978;
            this.txtJam_Malagh_Gabel_Tasviye.Text = "0";
            this.txtJam_Malagh_Gabel_Tasviye.TextAlign = HorizontalAlignment.Center;
            // 
            // txtJam_Malagh_Jarime
            // 
            this.txtJam_Malagh_Jarime.Location = new Point(526, 571);
            this.txtJam_Malagh_Jarime.Name = "txtJam_Malagh_Jarime";
            this.txtJam_Malagh_Jarime.ReadOnly = true;
            this.txtJam_Malagh_Jarime.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtJam_Malagh_Jarime.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Malagh_Jarime.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Malagh_Jarime.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Malagh_Jarime.Size = new Size(98, 22);
            this.txtJam_Malagh_Jarime.TabIndex = 979;
            this.txtJam_Malagh_Jarime.Text = "0";
            this.txtJam_Malagh_Jarime.TextAlign = HorizontalAlignment.Center;
            // 
            // SmsCustomer1
            // 
            this.SmsCustomer1.Name = "SmsCustomer1";
            this.SmsCustomer1.Size = new Size(434, 22);
            this.SmsCustomer1.Text = "ارسال پیامک اطلاع رسانی موعد قسط به مشتری";
            this.SmsCustomer1.Click += new EventHandler(this.SmsCustomer1_Click);
            // 
            // txtModat_Gest
            // 
            this.txtModat_Gest.Location = new Point(673, 108);
            this.txtModat_Gest.MaxLength = 22;
            this.txtModat_Gest.Name = "txtModat_Gest";
            this.txtModat_Gest.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtModat_Gest.Cyvivan_TexBoxs_IsDigit = true;
            this.txtModat_Gest.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtModat_Gest.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtModat_Gest.Size = new Size(177, 22);
            this.txtModat_Gest.TabIndex = 900;
            this.txtModat_Gest.Text = "0";
            this.txtModat_Gest.KeyDown += new KeyEventHandler(this.txtModat_Gest_KeyDown);
            // 
            // txtTedad_Gest
            // 
            this.txtTedad_Gest.Location = new Point(673, 135);
            this.txtTedad_Gest.MaxLength = 22;
            this.txtTedad_Gest.Name = "txtTedad_Gest";
            this.txtTedad_Gest.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtTedad_Gest.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_Gest.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Gest.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Gest.Size = new Size(177, 22);
            this.txtTedad_Gest.TabIndex = 901;
            this.txtTedad_Gest.Text = "0";
            this.txtTedad_Gest.KeyDown += new KeyEventHandler(this.txtTedad_Gest_KeyDown);
            // 
            // txtDarsad_Bahre_Gest
            // 
            this.txtDarsad_Bahre_Gest.Location = new Point(404, 109);
            this.txtDarsad_Bahre_Gest.MaxLength = 22;
            this.txtDarsad_Bahre_Gest.Name = "txtDarsad_Bahre_Gest";
            this.txtDarsad_Bahre_Gest.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtDarsad_Bahre_Gest.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDarsad_Bahre_Gest.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDarsad_Bahre_Gest.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDarsad_Bahre_Gest.Size = new Size(29, 22);
            this.txtDarsad_Bahre_Gest.TabIndex = 902;
            this.txtDarsad_Bahre_Gest.Text = "0";
            this.txtDarsad_Bahre_Gest.KeyDown += new KeyEventHandler(this.txtDarsad_Bahre_Gest_KeyDown);
            // 
            // txtJarime_Gest
            // 
            this.txtJarime_Gest.Location = new Point(244, 108);
            this.txtJarime_Gest.MaxLength = 22;
            this.txtJarime_Gest.Name = "txtJarime_Gest";
            this.txtJarime_Gest.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtJarime_Gest.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJarime_Gest.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJarime_Gest.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtJarime_Gest.Size = new Size(31, 22);
            this.txtJarime_Gest.TabIndex = 903;
            this.txtJarime_Gest.Text = "0";
            this.txtJarime_Gest.KeyDown += new KeyEventHandler(this.txtJarime_Gest_KeyDown);
            // 
            // txtMablagh
            // 
            this.txtMablagh.Location = new Point(673, 67);
            this.txtMablagh.MaxLength = 22;
            this.txtMablagh.Name = "txtMablagh";
            this.txtMablagh.Cyvivan_TexBoxs_FocusColor = Color.LightYellow;
            this.txtMablagh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMablagh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMablagh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtMablagh.Size = new Size(183, 22);
            this.txtMablagh.TabIndex = 904;
            this.txtMablagh.Text = "0";
            this.txtMablagh.KeyDown += new KeyEventHandler(this.txtMablagh_KeyDown);
            // 
            // frmGest
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(977, 636);
            this.Controls.Add(menuSms);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.txtJam_Malagh_Jarime);
            this.Controls.Add(this.txtJam_Malagh_Gabel_Tasviye);
            this.Controls.Add(this.txtJam_Malagh_Bahre);
            this.Controls.Add(this.txtJam_Malagh_Gest);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnDaryaft_Gest);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dgGest);
            this.Controls.Add(this.groupPanel1);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGest";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تـقـسیـط";
            this.FormClosing += new FormClosingEventHandler(this.frmGest_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmGest_FormClosed);
            this.Load += new EventHandler(this.frmGest_Load);
            this.KeyDown += new KeyEventHandler(this.frmGest_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuSms.ResumeLayout(false);
            menuSms.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
