using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    partial class frmSamane_Moadayan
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
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSamane_Moadayan));
            System.Windows.Forms.MenuStrip menuStrip1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint_Khed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.cmbOlgo = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cmbDel_From_Samane_Forosh = new System.Windows.Forms.ComboBox();
            this.btnSend_To_Ersl_Forosh = new System.Windows.Forms.Button();
            this.cmbSubject_Sorathesab = new System.Windows.Forms.ComboBox();
            this.cmbType_Sorathesab = new System.Windows.Forms.ComboBox();
            this.dgForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_Forosh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.State_Sorathesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Sorathesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Olgo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject_Sorathesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sstid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeSend_MySelf_Sam1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Tasviye1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.N_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_dgForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_dgForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_G1_dgForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_FF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Samane_Moadayan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lblTotal_Mablagh_Search_Forosh = new System.Windows.Forms.Label();
            this.lblTotal_Search_Forosh = new System.Windows.Forms.Label();
            this.lblMablagh_Forosh = new System.Windows.Forms.Label();
            this.lblTotal_Forosh = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.LJam_Kol_S1 = new System.Windows.Forms.Label();
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.btnExport_Excel_Forosh = new System.Windows.Forms.Button();
            this.btnEstelam = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnBack_To_Ersl_Forosh = new System.Windows.Forms.Button();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.cmbOlgo_Khed = new System.Windows.Forms.ComboBox();
            this.btnEdit1 = new System.Windows.Forms.Button();
            this.cmbDel_From_Samane_Forosh_Khed = new System.Windows.Forms.ComboBox();
            this.btnSend_To_Ersl_Forosh_Khed = new System.Windows.Forms.Button();
            this.btnExport_Excel_Forosh_Khed = new System.Windows.Forms.Button();
            this.cmbSubject_Sorathesab_Khed = new System.Windows.Forms.ComboBox();
            this.cmbType_Sorathesab_Khed = new System.Windows.Forms.ComboBox();
            this.dgKhed = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_Forosh_Khed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.State_Sorathesab1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Sorathesab1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inno_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Olgo1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject_Sorathesab1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sstid_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeSend_MySelf_Sam1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Tasviye1_Khed = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.N_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Samane_Moadayan_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal_Mablagh_Search_Forosh_Khed = new System.Windows.Forms.Label();
            this.btnEstelam_Khed = new System.Windows.Forms.Button();
            this.lblTotal_Search_Forosh_Khed = new System.Windows.Forms.Label();
            this.btnSend_Khed = new System.Windows.Forms.Button();
            this.lblMablagh_Forosh_Khed = new System.Windows.Forms.Label();
            this.lblTotal_Forosh_Khed = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBack_To_Ersl_Forosh_Khed = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoNot_Send = new System.Windows.Forms.RadioButton();
            this.rdoSend = new System.Windows.Forms.RadioButton();
            this.rdoDown = new System.Windows.Forms.RadioButton();
            this.rdoEdit = new System.Windows.Forms.RadioButton();
            this.chkSend_Forosh = new System.Windows.Forms.CheckBox();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtKochektar = new System.Windows.Forms.TextBox();
            this.rdoNaMosavi = new System.Windows.Forms.RadioButton();
            this.txtNaMosavi = new System.Windows.Forms.TextBox();
            this.rdoBozorgtar_Kochektar = new System.Windows.Forms.RadioButton();
            this.txtBozorgtar = new System.Windows.Forms.TextBox();
            this.rdoMosavi = new System.Windows.Forms.RadioButton();
            this.rdoShamel = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txtMosavi = new System.Windows.Forms.TextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtShamel = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgForosh)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhed)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(329, 346);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 36);
            menuStrip2.TabIndex = 1263;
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
            this.p1.Size = new System.Drawing.Size(337, 22);
            this.p1.Text = "چاپ لیست فاکتور ها";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(337, 22);
            this.p2.Text = "چاپ جزئیات گردش فاکتور در سامانه مودیان";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 32);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 32);
            // 
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.BackColor = System.Drawing.Color.Transparent;
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint_Khed,
            this.toolStripComboBox1,
            this.toolStripMenuItem4});
            menuStrip1.Location = new System.Drawing.Point(329, 347);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(49, 34);
            menuStrip1.TabIndex = 1280;
            menuStrip1.Text = "menuStrip1";
            // 
            // mnuPrint_Khed
            // 
            this.mnuPrint_Khed.AutoSize = false;
            this.mnuPrint_Khed.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.mnuPrint_Khed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint_Khed.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint_Khed.Image")));
            this.mnuPrint_Khed.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint_Khed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint_Khed.Name = "mnuPrint_Khed";
            this.mnuPrint_Khed.Size = new System.Drawing.Size(43, 42);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(337, 22);
            this.toolStripMenuItem2.Text = "چاپ لیست فاکتور ها";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(337, 22);
            this.toolStripMenuItem3.Text = "چاپ جزئیات گردش فاکتور در سامانه مودیان";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 30);
            this.toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(12, 30);
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 151);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1214, 465);
            this.tabControl1.TabIndex = 486;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.cmbOlgo);
            this.tabControlPanel1.Controls.Add(this.btnEdit);
            this.tabControlPanel1.Controls.Add(this.cmbDel_From_Samane_Forosh);
            this.tabControlPanel1.Controls.Add(this.btnSend_To_Ersl_Forosh);
            this.tabControlPanel1.Controls.Add(menuStrip2);
            this.tabControlPanel1.Controls.Add(this.cmbSubject_Sorathesab);
            this.tabControlPanel1.Controls.Add(this.cmbType_Sorathesab);
            this.tabControlPanel1.Controls.Add(this.dgForosh);
            this.tabControlPanel1.Controls.Add(this.labelX2);
            this.tabControlPanel1.Controls.Add(this.lblTotal_Mablagh_Search_Forosh);
            this.tabControlPanel1.Controls.Add(this.lblTotal_Search_Forosh);
            this.tabControlPanel1.Controls.Add(this.lblMablagh_Forosh);
            this.tabControlPanel1.Controls.Add(this.lblTotal_Forosh);
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.label11);
            this.tabControlPanel1.Controls.Add(this.LJam_Kol_S1);
            this.tabControlPanel1.Controls.Add(this.LLCount_S1);
            this.tabControlPanel1.Controls.Add(this.btnExport_Excel_Forosh);
            this.tabControlPanel1.Controls.Add(this.btnEstelam);
            this.tabControlPanel1.Controls.Add(this.btnSend);
            this.tabControlPanel1.Controls.Add(this.btnBack_To_Ersl_Forosh);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1214, 439);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // cmbOlgo
            // 
            this.cmbOlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOlgo.ForeColor = System.Drawing.Color.Black;
            this.cmbOlgo.FormattingEnabled = true;
            this.cmbOlgo.Items.AddRange(new object[] {
            "الگوی اول : فروش",
            "الگوی دوم : فروش ارز",
            "الگوی سوم : صورتحساب طلا، جواهرو پلاتین",
            "الگوی چهارم : قرارداد پیمانکاری",
            "الگوی پنجم : قبوض خدماتی",
            "الگوی ششم : بلیط هواپیما",
            "الگوی هفتم : صادرات"});
            this.cmbOlgo.Location = new System.Drawing.Point(574, 378);
            this.cmbOlgo.Name = "cmbOlgo";
            this.cmbOlgo.Size = new System.Drawing.Size(629, 22);
            this.cmbOlgo.TabIndex = 1267;
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Location = new System.Drawing.Point(11, 380);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(244, 28);
            this.btnEdit.TabIndex = 1266;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmbDel_From_Samane_Forosh
            // 
            this.cmbDel_From_Samane_Forosh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDel_From_Samane_Forosh.ForeColor = System.Drawing.Color.Black;
            this.cmbDel_From_Samane_Forosh.FormattingEnabled = true;
            this.cmbDel_From_Samane_Forosh.Items.AddRange(new object[] {
            "حذف از لیست ثبت",
            "حذف از لیست ابطال"});
            this.cmbDel_From_Samane_Forosh.Location = new System.Drawing.Point(79, 351);
            this.cmbDel_From_Samane_Forosh.Name = "cmbDel_From_Samane_Forosh";
            this.cmbDel_From_Samane_Forosh.Size = new System.Drawing.Size(176, 22);
            this.cmbDel_From_Samane_Forosh.TabIndex = 1265;
            this.cmbDel_From_Samane_Forosh.Visible = false;
            this.cmbDel_From_Samane_Forosh.SelectedIndexChanged += new System.EventHandler(this.cmbDel_From_Samane_Forosh_SelectedIndexChanged);
            // 
            // btnSend_To_Ersl_Forosh
            // 
            this.btnSend_To_Ersl_Forosh.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSend_To_Ersl_Forosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSend_To_Ersl_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_To_Ersl_Forosh.Image")));
            this.btnSend_To_Ersl_Forosh.Location = new System.Drawing.Point(9, 347);
            this.btnSend_To_Ersl_Forosh.Name = "btnSend_To_Ersl_Forosh";
            this.btnSend_To_Ersl_Forosh.Size = new System.Drawing.Size(30, 30);
            this.btnSend_To_Ersl_Forosh.TabIndex = 1264;
            this.btnSend_To_Ersl_Forosh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend_To_Ersl_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend_To_Ersl_Forosh.UseVisualStyleBackColor = true;
            this.btnSend_To_Ersl_Forosh.Visible = false;
            this.btnSend_To_Ersl_Forosh.Click += new System.EventHandler(this.btnSend_To_Ersl_Forosh_Click);
            this.btnSend_To_Ersl_Forosh.MouseHover += new System.EventHandler(this.btnSend_To_Ersl_Forosh_MouseHover);
            // 
            // cmbSubject_Sorathesab
            // 
            this.cmbSubject_Sorathesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject_Sorathesab.ForeColor = System.Drawing.Color.Black;
            this.cmbSubject_Sorathesab.FormattingEnabled = true;
            this.cmbSubject_Sorathesab.Items.AddRange(new object[] {
            "فاکتورهای انتخاب شده جهت ارسال و ثبت در سامانه",
            "فاکتورهای انتخاب شده جهت اصلاح در سامانه",
            "فاکتورهای انتخاب شده جهت ابطال در سامانه-به تاریخ روز",
            "فاکتورهای انتخاب شده جهت ابطال در سامانه-به تاریخ ارسال شده"});
            this.cmbSubject_Sorathesab.Location = new System.Drawing.Point(574, 349);
            this.cmbSubject_Sorathesab.Name = "cmbSubject_Sorathesab";
            this.cmbSubject_Sorathesab.Size = new System.Drawing.Size(436, 22);
            this.cmbSubject_Sorathesab.TabIndex = 1261;
            // 
            // cmbType_Sorathesab
            // 
            this.cmbType_Sorathesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Sorathesab.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Sorathesab.FormattingEnabled = true;
            this.cmbType_Sorathesab.Items.AddRange(new object[] {
            "نوع صورتحساب : نوع اول",
            "نوع صورتحساب : نوع دوم"});
            this.cmbType_Sorathesab.Location = new System.Drawing.Point(1016, 349);
            this.cmbType_Sorathesab.Name = "cmbType_Sorathesab";
            this.cmbType_Sorathesab.Size = new System.Drawing.Size(187, 22);
            this.cmbType_Sorathesab.TabIndex = 1261;
            // 
            // dgForosh
            // 
            this.dgForosh.AllowUserToAddRows = false;
            this.dgForosh.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgForosh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgForosh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Select_Forosh,
            this.State_Sorathesab1,
            this.Type_Sorathesab1,
            this.inno,
            this.Olgo1,
            this.Subject_Sorathesab1,
            this.Sstid,
            this.TypeSend_MySelf_Sam1,
            this.Type_Tasviye1,
            this.N_F,
            this.Name_TarafHesab,
            this.Dt_F,
            this.J_F,
            this.BG_F,
            this.ID_tbl_S1_dgForosh,
            this.ID_tbl_DA_dgForosh,
            this.ID_tbl_G1_dgForosh,
            this.ID_tbl_Ers,
            this.Name_Arz,
            this.Mbg_Arz,
            this.Dc_F,
            this.Username,
            this.ID_tbl_FF,
            this.ID_tbl_TarafHesab_dgForosh,
            this.ID_tbl_Samane_Moadayan});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgForosh.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgForosh.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgForosh.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgForosh.Location = new System.Drawing.Point(1, 1);
            this.dgForosh.MultiSelect = false;
            this.dgForosh.Name = "dgForosh";
            this.dgForosh.RowHeadersVisible = false;
            this.dgForosh.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgForosh.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgForosh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgForosh.Size = new System.Drawing.Size(1212, 340);
            this.dgForosh.TabIndex = 1258;
            this.dgForosh.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgForosh_CellClick);
            this.dgForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgForosh_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif.Width = 45;
            // 
            // Select_Forosh
            // 
            this.Select_Forosh.DataPropertyName = "Select_Forosh";
            this.Select_Forosh.HeaderText = "انتخاب";
            this.Select_Forosh.Name = "Select_Forosh";
            this.Select_Forosh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Select_Forosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select_Forosh.Width = 40;
            // 
            // State_Sorathesab1
            // 
            this.State_Sorathesab1.DataPropertyName = "State_Sorathesab1";
            this.State_Sorathesab1.HeaderText = "وضعیت صورتحساب";
            this.State_Sorathesab1.Name = "State_Sorathesab1";
            this.State_Sorathesab1.ReadOnly = true;
            this.State_Sorathesab1.Width = 130;
            // 
            // Type_Sorathesab1
            // 
            this.Type_Sorathesab1.DataPropertyName = "Type_Sorathesab1";
            this.Type_Sorathesab1.HeaderText = "نوع صورتحساب";
            this.Type_Sorathesab1.Name = "Type_Sorathesab1";
            this.Type_Sorathesab1.ReadOnly = true;
            this.Type_Sorathesab1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inno
            // 
            this.inno.DataPropertyName = "inno";
            this.inno.HeaderText = "سریال صورتحساب";
            this.inno.Name = "inno";
            this.inno.ReadOnly = true;
            // 
            // Olgo1
            // 
            this.Olgo1.DataPropertyName = "Olgo1";
            this.Olgo1.HeaderText = "الگوی صورتحساب";
            this.Olgo1.Name = "Olgo1";
            this.Olgo1.ReadOnly = true;
            this.Olgo1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Subject_Sorathesab1
            // 
            this.Subject_Sorathesab1.DataPropertyName = "Subject_Sorathesab1";
            this.Subject_Sorathesab1.HeaderText = "موضوع صورتحساب";
            this.Subject_Sorathesab1.Name = "Subject_Sorathesab1";
            this.Subject_Sorathesab1.ReadOnly = true;
            this.Subject_Sorathesab1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Sstid
            // 
            this.Sstid.DataPropertyName = "Sstid";
            this.Sstid.HeaderText = "شماره منحصر به فرد مالیاتی";
            this.Sstid.Name = "Sstid";
            this.Sstid.ReadOnly = true;
            // 
            // TypeSend_MySelf_Sam1
            // 
            this.TypeSend_MySelf_Sam1.DataPropertyName = "TypeSend_MySelf_Sam1";
            this.TypeSend_MySelf_Sam1.HeaderText = "ارسال شده توسط";
            this.TypeSend_MySelf_Sam1.Name = "TypeSend_MySelf_Sam1";
            this.TypeSend_MySelf_Sam1.Width = 150;
            // 
            // Type_Tasviye1
            // 
            this.Type_Tasviye1.DataPropertyName = "Type_Tasviye1";
            this.Type_Tasviye1.HeaderText = "روش تسویه فاکتور";
            this.Type_Tasviye1.Name = "Type_Tasviye1";
            this.Type_Tasviye1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // N_F
            // 
            this.N_F.DataPropertyName = "N_F";
            this.N_F.HeaderText = "شماره فاکتور";
            this.N_F.Name = "N_F";
            this.N_F.ReadOnly = true;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرف حساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            // 
            // Dt_F
            // 
            this.Dt_F.DataPropertyName = "Dt_F";
            this.Dt_F.HeaderText = "تاریخ فاکتور";
            this.Dt_F.Name = "Dt_F";
            this.Dt_F.ReadOnly = true;
            // 
            // J_F
            // 
            this.J_F.DataPropertyName = "J_F";
            this.J_F.HeaderText = "مبلغ";
            this.J_F.Name = "J_F";
            this.J_F.ReadOnly = true;
            // 
            // BG_F
            // 
            this.BG_F.DataPropertyName = "BG_F";
            this.BG_F.HeaderText = "مانده";
            this.BG_F.Name = "BG_F";
            this.BG_F.ReadOnly = true;
            // 
            // ID_tbl_S1_dgForosh
            // 
            this.ID_tbl_S1_dgForosh.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1_dgForosh.HeaderText = "عطف سند";
            this.ID_tbl_S1_dgForosh.Name = "ID_tbl_S1_dgForosh";
            this.ID_tbl_S1_dgForosh.ReadOnly = true;
            // 
            // ID_tbl_DA_dgForosh
            // 
            this.ID_tbl_DA_dgForosh.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA_dgForosh.HeaderText = "شماره دریافت";
            this.ID_tbl_DA_dgForosh.Name = "ID_tbl_DA_dgForosh";
            this.ID_tbl_DA_dgForosh.ReadOnly = true;
            // 
            // ID_tbl_G1_dgForosh
            // 
            this.ID_tbl_G1_dgForosh.DataPropertyName = "ID_tbl_G1";
            this.ID_tbl_G1_dgForosh.HeaderText = "شماره تقسیط";
            this.ID_tbl_G1_dgForosh.Name = "ID_tbl_G1_dgForosh";
            this.ID_tbl_G1_dgForosh.ReadOnly = true;
            // 
            // ID_tbl_Ers
            // 
            this.ID_tbl_Ers.DataPropertyName = "ID_tbl_Ers";
            this.ID_tbl_Ers.HeaderText = "شماره ارسال";
            this.ID_tbl_Ers.Name = "ID_tbl_Ers";
            this.ID_tbl_Ers.ReadOnly = true;
            // 
            // Name_Arz
            // 
            this.Name_Arz.DataPropertyName = "Name_Arz";
            this.Name_Arz.HeaderText = "ارز";
            this.Name_Arz.Name = "Name_Arz";
            this.Name_Arz.ReadOnly = true;
            // 
            // Mbg_Arz
            // 
            this.Mbg_Arz.DataPropertyName = "Mbg_Arz";
            this.Mbg_Arz.HeaderText = "نرخ ارز";
            this.Mbg_Arz.Name = "Mbg_Arz";
            this.Mbg_Arz.ReadOnly = true;
            // 
            // Dc_F
            // 
            this.Dc_F.DataPropertyName = "Dc_F";
            this.Dc_F.HeaderText = "شرح";
            this.Dc_F.Name = "Dc_F";
            this.Dc_F.ReadOnly = true;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            // 
            // ID_tbl_FF
            // 
            this.ID_tbl_FF.DataPropertyName = "ID_tbl_FF";
            this.ID_tbl_FF.HeaderText = "آیدی جدول فاکتور فروش";
            this.ID_tbl_FF.Name = "ID_tbl_FF";
            this.ID_tbl_FF.ReadOnly = true;
            this.ID_tbl_FF.Visible = false;
            // 
            // ID_tbl_TarafHesab_dgForosh
            // 
            this.ID_tbl_TarafHesab_dgForosh.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgForosh.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgForosh.Name = "ID_tbl_TarafHesab_dgForosh";
            this.ID_tbl_TarafHesab_dgForosh.ReadOnly = true;
            this.ID_tbl_TarafHesab_dgForosh.Visible = false;
            // 
            // ID_tbl_Samane_Moadayan
            // 
            this.ID_tbl_Samane_Moadayan.DataPropertyName = "ID_tbl_Samane_Moadayan";
            this.ID_tbl_Samane_Moadayan.HeaderText = "آیدی جدول سامانه مودیان";
            this.ID_tbl_Samane_Moadayan.Name = "ID_tbl_Samane_Moadayan";
            this.ID_tbl_Samane_Moadayan.ReadOnly = true;
            this.ID_tbl_Samane_Moadayan.Visible = false;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(6, 411);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(1197, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 1256;
            // 
            // lblTotal_Mablagh_Search_Forosh
            // 
            this.lblTotal_Mablagh_Search_Forosh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Mablagh_Search_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Mablagh_Search_Forosh.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Mablagh_Search_Forosh.Location = new System.Drawing.Point(666, 417);
            this.lblTotal_Mablagh_Search_Forosh.Name = "lblTotal_Mablagh_Search_Forosh";
            this.lblTotal_Mablagh_Search_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Mablagh_Search_Forosh.Size = new System.Drawing.Size(180, 14);
            this.lblTotal_Mablagh_Search_Forosh.TabIndex = 662;
            this.lblTotal_Mablagh_Search_Forosh.Text = "0";
            // 
            // lblTotal_Search_Forosh
            // 
            this.lblTotal_Search_Forosh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Search_Forosh.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Search_Forosh.Location = new System.Drawing.Point(1012, 417);
            this.lblTotal_Search_Forosh.Name = "lblTotal_Search_Forosh";
            this.lblTotal_Search_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search_Forosh.Size = new System.Drawing.Size(83, 14);
            this.lblTotal_Search_Forosh.TabIndex = 661;
            this.lblTotal_Search_Forosh.Text = "0";
            // 
            // lblMablagh_Forosh
            // 
            this.lblMablagh_Forosh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblMablagh_Forosh.ForeColor = System.Drawing.Color.Black;
            this.lblMablagh_Forosh.Location = new System.Drawing.Point(79, 417);
            this.lblMablagh_Forosh.Name = "lblMablagh_Forosh";
            this.lblMablagh_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_Forosh.Size = new System.Drawing.Size(223, 14);
            this.lblMablagh_Forosh.TabIndex = 659;
            this.lblMablagh_Forosh.Text = "0";
            // 
            // lblTotal_Forosh
            // 
            this.lblTotal_Forosh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Forosh.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Forosh.Location = new System.Drawing.Point(424, 417);
            this.lblTotal_Forosh.Name = "lblTotal_Forosh";
            this.lblTotal_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Forosh.Size = new System.Drawing.Size(148, 14);
            this.lblTotal_Forosh.TabIndex = 659;
            this.lblTotal_Forosh.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(846, 417);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(165, 14);
            this.label7.TabIndex = 1246;
            this.label7.Text = "جمع مبلغ فاکتور جستجو شده :";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(1093, 417);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 1242;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // LJam_Kol_S1
            // 
            this.LJam_Kol_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LJam_Kol_S1.AutoSize = true;
            this.LJam_Kol_S1.BackColor = System.Drawing.Color.Transparent;
            this.LJam_Kol_S1.ForeColor = System.Drawing.Color.Black;
            this.LJam_Kol_S1.Location = new System.Drawing.Point(301, 417);
            this.LJam_Kol_S1.Name = "LJam_Kol_S1";
            this.LJam_Kol_S1.Size = new System.Drawing.Size(113, 14);
            this.LJam_Kol_S1.TabIndex = 1238;
            this.LJam_Kol_S1.Text = "جمع کل مبلغ فاکتور :";
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.Transparent;
            this.LLCount_S1.ForeColor = System.Drawing.Color.Black;
            this.LLCount_S1.Location = new System.Drawing.Point(574, 417);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(91, 14);
            this.LLCount_S1.TabIndex = 1236;
            this.LLCount_S1.Text = "تعداد کل فاکتور :";
            // 
            // btnExport_Excel_Forosh
            // 
            this.btnExport_Excel_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Forosh.Image")));
            this.btnExport_Excel_Forosh.Location = new System.Drawing.Point(291, 346);
            this.btnExport_Excel_Forosh.Name = "btnExport_Excel_Forosh";
            this.btnExport_Excel_Forosh.Size = new System.Drawing.Size(33, 35);
            this.btnExport_Excel_Forosh.TabIndex = 1262;
            this.btnExport_Excel_Forosh.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Forosh.Click += new System.EventHandler(this.btnExport_Excel_Forosh_Click);
            this.btnExport_Excel_Forosh.MouseHover += new System.EventHandler(this.btnExport_Excel_Forosh_MouseHover);
            // 
            // btnEstelam
            // 
            this.btnEstelam.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEstelam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEstelam.Image = ((System.Drawing.Image)(resources.GetObject("btnEstelam.Image")));
            this.btnEstelam.Location = new System.Drawing.Point(381, 377);
            this.btnEstelam.Name = "btnEstelam";
            this.btnEstelam.Size = new System.Drawing.Size(166, 33);
            this.btnEstelam.TabIndex = 1255;
            this.btnEstelam.Text = "استعلام وضعیت فاکتور (F9)";
            this.btnEstelam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEstelam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEstelam.UseVisualStyleBackColor = true;
            this.btnEstelam.Click += new System.EventHandler(this.btnEstelam_Click);
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.Location = new System.Drawing.Point(381, 343);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(166, 33);
            this.btnSend.TabIndex = 1254;
            this.btnSend.Text = "ارسال به سامانه مودیان (F8)";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnBack_To_Ersl_Forosh
            // 
            this.btnBack_To_Ersl_Forosh.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_To_Ersl_Forosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_To_Ersl_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_To_Ersl_Forosh.Image")));
            this.btnBack_To_Ersl_Forosh.Location = new System.Drawing.Point(43, 347);
            this.btnBack_To_Ersl_Forosh.Name = "btnBack_To_Ersl_Forosh";
            this.btnBack_To_Ersl_Forosh.Size = new System.Drawing.Size(30, 30);
            this.btnBack_To_Ersl_Forosh.TabIndex = 1232;
            this.btnBack_To_Ersl_Forosh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_To_Ersl_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack_To_Ersl_Forosh.UseVisualStyleBackColor = true;
            this.btnBack_To_Ersl_Forosh.Visible = false;
            this.btnBack_To_Ersl_Forosh.Click += new System.EventHandler(this.btnBack_To_Ersl_Forosh_Click);
            this.btnBack_To_Ersl_Forosh.MouseHover += new System.EventHandler(this.btnBack_To_Ersl_Forosh_MouseHover);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "     لیست فاکتور های فروش جهت ثبت در سامانه   ";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.cmbOlgo_Khed);
            this.tabControlPanel3.Controls.Add(this.btnEdit1);
            this.tabControlPanel3.Controls.Add(this.cmbDel_From_Samane_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.btnSend_To_Ersl_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(menuStrip1);
            this.tabControlPanel3.Controls.Add(this.btnExport_Excel_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.cmbSubject_Sorathesab_Khed);
            this.tabControlPanel3.Controls.Add(this.cmbType_Sorathesab_Khed);
            this.tabControlPanel3.Controls.Add(this.dgKhed);
            this.tabControlPanel3.Controls.Add(this.lblTotal_Mablagh_Search_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.btnEstelam_Khed);
            this.tabControlPanel3.Controls.Add(this.lblTotal_Search_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.btnSend_Khed);
            this.tabControlPanel3.Controls.Add(this.lblMablagh_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.lblTotal_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.label6);
            this.tabControlPanel3.Controls.Add(this.btnBack_To_Ersl_Forosh_Khed);
            this.tabControlPanel3.Controls.Add(this.label8);
            this.tabControlPanel3.Controls.Add(this.label10);
            this.tabControlPanel3.Controls.Add(this.label12);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1214, 439);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // cmbOlgo_Khed
            // 
            this.cmbOlgo_Khed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOlgo_Khed.ForeColor = System.Drawing.Color.Black;
            this.cmbOlgo_Khed.FormattingEnabled = true;
            this.cmbOlgo_Khed.Items.AddRange(new object[] {
            "الگوی اول : فروش",
            "الگوی دوم : فروش ارز",
            "الگوی سوم : صورتحساب طلا، جواهرو پلاتین",
            "الگوی چهارم : قرارداد پیمانکاری",
            "الگوی پنجم : قبوض خدماتی",
            "الگوی ششم : بلیط هواپیما",
            "الگوی هفتم : صادرات"});
            this.cmbOlgo_Khed.Location = new System.Drawing.Point(574, 377);
            this.cmbOlgo_Khed.Name = "cmbOlgo_Khed";
            this.cmbOlgo_Khed.Size = new System.Drawing.Size(628, 22);
            this.cmbOlgo_Khed.TabIndex = 1284;
            // 
            // btnEdit1
            // 
            this.btnEdit1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit1.Location = new System.Drawing.Point(11, 380);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(244, 28);
            this.btnEdit1.TabIndex = 1283;
            this.btnEdit1.Text = "ویرایش";
            this.btnEdit1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.Visible = false;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // cmbDel_From_Samane_Forosh_Khed
            // 
            this.cmbDel_From_Samane_Forosh_Khed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDel_From_Samane_Forosh_Khed.ForeColor = System.Drawing.Color.Black;
            this.cmbDel_From_Samane_Forosh_Khed.FormattingEnabled = true;
            this.cmbDel_From_Samane_Forosh_Khed.Items.AddRange(new object[] {
            "حذف از لیست ثبت",
            "حذف از لیست ابطال"});
            this.cmbDel_From_Samane_Forosh_Khed.Location = new System.Drawing.Point(79, 351);
            this.cmbDel_From_Samane_Forosh_Khed.Name = "cmbDel_From_Samane_Forosh_Khed";
            this.cmbDel_From_Samane_Forosh_Khed.Size = new System.Drawing.Size(176, 22);
            this.cmbDel_From_Samane_Forosh_Khed.TabIndex = 1282;
            this.cmbDel_From_Samane_Forosh_Khed.Visible = false;
            this.cmbDel_From_Samane_Forosh_Khed.SelectedIndexChanged += new System.EventHandler(this.cmbDel_From_Samane_Forosh_Khed_SelectedIndexChanged);
            // 
            // btnSend_To_Ersl_Forosh_Khed
            // 
            this.btnSend_To_Ersl_Forosh_Khed.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSend_To_Ersl_Forosh_Khed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSend_To_Ersl_Forosh_Khed.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_To_Ersl_Forosh_Khed.Image")));
            this.btnSend_To_Ersl_Forosh_Khed.Location = new System.Drawing.Point(9, 347);
            this.btnSend_To_Ersl_Forosh_Khed.Name = "btnSend_To_Ersl_Forosh_Khed";
            this.btnSend_To_Ersl_Forosh_Khed.Size = new System.Drawing.Size(30, 30);
            this.btnSend_To_Ersl_Forosh_Khed.TabIndex = 1281;
            this.btnSend_To_Ersl_Forosh_Khed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend_To_Ersl_Forosh_Khed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend_To_Ersl_Forosh_Khed.UseVisualStyleBackColor = true;
            this.btnSend_To_Ersl_Forosh_Khed.Visible = false;
            this.btnSend_To_Ersl_Forosh_Khed.Click += new System.EventHandler(this.btnSend_To_Ersl_Forosh_Khed_Click);
            this.btnSend_To_Ersl_Forosh_Khed.MouseHover += new System.EventHandler(this.btnSend_To_Ersl_Forosh_Khed_MouseHover);
            // 
            // btnExport_Excel_Forosh_Khed
            // 
            this.btnExport_Excel_Forosh_Khed.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Forosh_Khed.Image")));
            this.btnExport_Excel_Forosh_Khed.Location = new System.Drawing.Point(291, 347);
            this.btnExport_Excel_Forosh_Khed.Name = "btnExport_Excel_Forosh_Khed";
            this.btnExport_Excel_Forosh_Khed.Size = new System.Drawing.Size(33, 33);
            this.btnExport_Excel_Forosh_Khed.TabIndex = 1279;
            this.btnExport_Excel_Forosh_Khed.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Forosh_Khed.Click += new System.EventHandler(this.btnExport_Excel_Forosh_Khed_Click);
            this.btnExport_Excel_Forosh_Khed.MouseHover += new System.EventHandler(this.btnExport_Excel_Forosh_Khed_MouseHover);
            // 
            // cmbSubject_Sorathesab_Khed
            // 
            this.cmbSubject_Sorathesab_Khed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject_Sorathesab_Khed.ForeColor = System.Drawing.Color.Black;
            this.cmbSubject_Sorathesab_Khed.FormattingEnabled = true;
            this.cmbSubject_Sorathesab_Khed.Items.AddRange(new object[] {
            "فاکتورهای انتخاب شده جهت ارسال و ثبت در سامانه",
            "فاکتورهای انتخاب شده جهت اصلاح در سامانه",
            "فاکتورهای انتخاب شده جهت ابطال در سامانه-به تاریخ روز",
            "فاکتورهای انتخاب شده جهت ابطال در سامانه-به تاریخ ارسال شده"});
            this.cmbSubject_Sorathesab_Khed.Location = new System.Drawing.Point(574, 349);
            this.cmbSubject_Sorathesab_Khed.Name = "cmbSubject_Sorathesab_Khed";
            this.cmbSubject_Sorathesab_Khed.Size = new System.Drawing.Size(436, 22);
            this.cmbSubject_Sorathesab_Khed.TabIndex = 1278;
            // 
            // cmbType_Sorathesab_Khed
            // 
            this.cmbType_Sorathesab_Khed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Sorathesab_Khed.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Sorathesab_Khed.FormattingEnabled = true;
            this.cmbType_Sorathesab_Khed.Items.AddRange(new object[] {
            "نوع صورتحساب : نوع اول",
            "نوع صورتحساب : نوع دوم"});
            this.cmbType_Sorathesab_Khed.Location = new System.Drawing.Point(1015, 349);
            this.cmbType_Sorathesab_Khed.Name = "cmbType_Sorathesab_Khed";
            this.cmbType_Sorathesab_Khed.Size = new System.Drawing.Size(187, 22);
            this.cmbType_Sorathesab_Khed.TabIndex = 1277;
            // 
            // dgKhed
            // 
            this.dgKhed.AllowUserToAddRows = false;
            this.dgKhed.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKhed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgKhed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKhed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_Khed,
            this.Select_Forosh_Khed,
            this.State_Sorathesab1_Khed,
            this.Type_Sorathesab1_Khed,
            this.inno_Khed,
            this.Olgo1_Khed,
            this.Subject_Sorathesab1_Khed,
            this.Sstid_Khed,
            this.TypeSend_MySelf_Sam1_Khed,
            this.Type_Tasviye1_Khed,
            this.N_FF_KHed,
            this.Name_TarafHesab_Khed,
            this.Dt_FF_KHed,
            this.J_FF_KHed,
            this.BG_FF_KHed,
            this.ID_tbl_S1_Khed,
            this.ID_tbl_DA_Khed,
            this.Dc_FF_KHed,
            this.Username_Khed,
            this.ID_tbl_FF_KHed,
            this.ID_tbl_TarafHesab_Khed,
            this.ID_tbl_Samane_Moadayan_Khed});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKhed.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgKhed.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgKhed.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgKhed.Location = new System.Drawing.Point(1, 1);
            this.dgKhed.MultiSelect = false;
            this.dgKhed.Name = "dgKhed";
            this.dgKhed.RowHeadersVisible = false;
            this.dgKhed.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKhed.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgKhed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKhed.Size = new System.Drawing.Size(1212, 340);
            this.dgKhed.TabIndex = 1276;
            this.dgKhed.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKhed_CellFormatting);
            // 
            // clmRadif_Khed
            // 
            this.clmRadif_Khed.DataPropertyName = "clmRadif_Khed";
            this.clmRadif_Khed.HeaderText = "ردیف";
            this.clmRadif_Khed.Name = "clmRadif_Khed";
            this.clmRadif_Khed.ReadOnly = true;
            this.clmRadif_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif_Khed.Width = 45;
            // 
            // Select_Forosh_Khed
            // 
            this.Select_Forosh_Khed.DataPropertyName = "Select_Forosh_Khed";
            this.Select_Forosh_Khed.HeaderText = "انتخاب";
            this.Select_Forosh_Khed.Name = "Select_Forosh_Khed";
            this.Select_Forosh_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Select_Forosh_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select_Forosh_Khed.Width = 40;
            // 
            // State_Sorathesab1_Khed
            // 
            this.State_Sorathesab1_Khed.DataPropertyName = "State_Sorathesab1";
            this.State_Sorathesab1_Khed.HeaderText = "وضعیت صورتحساب";
            this.State_Sorathesab1_Khed.Name = "State_Sorathesab1_Khed";
            this.State_Sorathesab1_Khed.ReadOnly = true;
            this.State_Sorathesab1_Khed.Width = 130;
            // 
            // Type_Sorathesab1_Khed
            // 
            this.Type_Sorathesab1_Khed.DataPropertyName = "Type_Sorathesab1";
            this.Type_Sorathesab1_Khed.HeaderText = "نوع صورتحساب";
            this.Type_Sorathesab1_Khed.Name = "Type_Sorathesab1_Khed";
            this.Type_Sorathesab1_Khed.ReadOnly = true;
            this.Type_Sorathesab1_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inno_Khed
            // 
            this.inno_Khed.DataPropertyName = "inno_Khed";
            this.inno_Khed.HeaderText = "سریال صورتحساب";
            this.inno_Khed.Name = "inno_Khed";
            this.inno_Khed.ReadOnly = true;
            // 
            // Olgo1_Khed
            // 
            this.Olgo1_Khed.DataPropertyName = "Olgo1";
            this.Olgo1_Khed.HeaderText = "الگوی صورتحساب";
            this.Olgo1_Khed.Name = "Olgo1_Khed";
            this.Olgo1_Khed.ReadOnly = true;
            this.Olgo1_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Subject_Sorathesab1_Khed
            // 
            this.Subject_Sorathesab1_Khed.DataPropertyName = "Subject_Sorathesab1";
            this.Subject_Sorathesab1_Khed.HeaderText = "موضوع صورتحساب";
            this.Subject_Sorathesab1_Khed.Name = "Subject_Sorathesab1_Khed";
            this.Subject_Sorathesab1_Khed.ReadOnly = true;
            this.Subject_Sorathesab1_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Sstid_Khed
            // 
            this.Sstid_Khed.DataPropertyName = "Sstid";
            this.Sstid_Khed.HeaderText = "شماره منحصر به فرد مالیاتی";
            this.Sstid_Khed.Name = "Sstid_Khed";
            this.Sstid_Khed.ReadOnly = true;
            // 
            // TypeSend_MySelf_Sam1_Khed
            // 
            this.TypeSend_MySelf_Sam1_Khed.DataPropertyName = "TypeSend_MySelf_Sam1";
            this.TypeSend_MySelf_Sam1_Khed.HeaderText = "ارسال شده توسط";
            this.TypeSend_MySelf_Sam1_Khed.Name = "TypeSend_MySelf_Sam1_Khed";
            this.TypeSend_MySelf_Sam1_Khed.Width = 150;
            // 
            // Type_Tasviye1_Khed
            // 
            this.Type_Tasviye1_Khed.DataPropertyName = "Type_Tasviye1";
            this.Type_Tasviye1_Khed.HeaderText = "روش تسویه فاکتور";
            this.Type_Tasviye1_Khed.Name = "Type_Tasviye1_Khed";
            // 
            // N_FF_KHed
            // 
            this.N_FF_KHed.DataPropertyName = "N_FF_KHed";
            this.N_FF_KHed.HeaderText = "شماره فاکتور";
            this.N_FF_KHed.Name = "N_FF_KHed";
            this.N_FF_KHed.ReadOnly = true;
            // 
            // Name_TarafHesab_Khed
            // 
            this.Name_TarafHesab_Khed.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_Khed.HeaderText = "طرف حساب";
            this.Name_TarafHesab_Khed.Name = "Name_TarafHesab_Khed";
            this.Name_TarafHesab_Khed.ReadOnly = true;
            // 
            // Dt_FF_KHed
            // 
            this.Dt_FF_KHed.DataPropertyName = "Dt_FF_KHed";
            this.Dt_FF_KHed.HeaderText = "تاریخ فاکتور";
            this.Dt_FF_KHed.Name = "Dt_FF_KHed";
            this.Dt_FF_KHed.ReadOnly = true;
            // 
            // J_FF_KHed
            // 
            this.J_FF_KHed.DataPropertyName = "J_FF_KHed";
            this.J_FF_KHed.HeaderText = "مبلغ";
            this.J_FF_KHed.Name = "J_FF_KHed";
            this.J_FF_KHed.ReadOnly = true;
            // 
            // BG_FF_KHed
            // 
            this.BG_FF_KHed.DataPropertyName = "BG_FF_KHed";
            this.BG_FF_KHed.HeaderText = "مانده";
            this.BG_FF_KHed.Name = "BG_FF_KHed";
            this.BG_FF_KHed.ReadOnly = true;
            // 
            // ID_tbl_S1_Khed
            // 
            this.ID_tbl_S1_Khed.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1_Khed.HeaderText = "عطف سند";
            this.ID_tbl_S1_Khed.Name = "ID_tbl_S1_Khed";
            this.ID_tbl_S1_Khed.ReadOnly = true;
            // 
            // ID_tbl_DA_Khed
            // 
            this.ID_tbl_DA_Khed.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA_Khed.HeaderText = "شماره دریافت";
            this.ID_tbl_DA_Khed.Name = "ID_tbl_DA_Khed";
            this.ID_tbl_DA_Khed.ReadOnly = true;
            // 
            // Dc_FF_KHed
            // 
            this.Dc_FF_KHed.DataPropertyName = "Dc_FF_KHed";
            this.Dc_FF_KHed.HeaderText = "شرح";
            this.Dc_FF_KHed.Name = "Dc_FF_KHed";
            this.Dc_FF_KHed.ReadOnly = true;
            // 
            // Username_Khed
            // 
            this.Username_Khed.DataPropertyName = "Username";
            this.Username_Khed.HeaderText = "کاربر سیستم";
            this.Username_Khed.Name = "Username_Khed";
            this.Username_Khed.ReadOnly = true;
            // 
            // ID_tbl_FF_KHed
            // 
            this.ID_tbl_FF_KHed.DataPropertyName = "ID_tbl_FF_KHed";
            this.ID_tbl_FF_KHed.HeaderText = "آیدی جدول فاکتور فروش";
            this.ID_tbl_FF_KHed.Name = "ID_tbl_FF_KHed";
            this.ID_tbl_FF_KHed.ReadOnly = true;
            this.ID_tbl_FF_KHed.Visible = false;
            // 
            // ID_tbl_TarafHesab_Khed
            // 
            this.ID_tbl_TarafHesab_Khed.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_Khed.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_Khed.Name = "ID_tbl_TarafHesab_Khed";
            this.ID_tbl_TarafHesab_Khed.ReadOnly = true;
            this.ID_tbl_TarafHesab_Khed.Visible = false;
            // 
            // ID_tbl_Samane_Moadayan_Khed
            // 
            this.ID_tbl_Samane_Moadayan_Khed.DataPropertyName = "ID_tbl_Samane_Moadayan";
            this.ID_tbl_Samane_Moadayan_Khed.HeaderText = "آیدی جدول سامانه مودیان";
            this.ID_tbl_Samane_Moadayan_Khed.Name = "ID_tbl_Samane_Moadayan_Khed";
            this.ID_tbl_Samane_Moadayan_Khed.ReadOnly = true;
            this.ID_tbl_Samane_Moadayan_Khed.Visible = false;
            // 
            // lblTotal_Mablagh_Search_Forosh_Khed
            // 
            this.lblTotal_Mablagh_Search_Forosh_Khed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Mablagh_Search_Forosh_Khed.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Mablagh_Search_Forosh_Khed.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Mablagh_Search_Forosh_Khed.Location = new System.Drawing.Point(666, 417);
            this.lblTotal_Mablagh_Search_Forosh_Khed.Name = "lblTotal_Mablagh_Search_Forosh_Khed";
            this.lblTotal_Mablagh_Search_Forosh_Khed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Mablagh_Search_Forosh_Khed.Size = new System.Drawing.Size(180, 14);
            this.lblTotal_Mablagh_Search_Forosh_Khed.TabIndex = 1267;
            this.lblTotal_Mablagh_Search_Forosh_Khed.Text = "0";
            // 
            // btnEstelam_Khed
            // 
            this.btnEstelam_Khed.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEstelam_Khed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEstelam_Khed.Image = ((System.Drawing.Image)(resources.GetObject("btnEstelam_Khed.Image")));
            this.btnEstelam_Khed.Location = new System.Drawing.Point(381, 343);
            this.btnEstelam_Khed.Name = "btnEstelam_Khed";
            this.btnEstelam_Khed.Size = new System.Drawing.Size(166, 33);
            this.btnEstelam_Khed.TabIndex = 1275;
            this.btnEstelam_Khed.Text = "استعلام وضعیت فاکتور (F9)";
            this.btnEstelam_Khed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEstelam_Khed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEstelam_Khed.UseVisualStyleBackColor = true;
            this.btnEstelam_Khed.Click += new System.EventHandler(this.btnEstelam_Khed_Click);
            // 
            // lblTotal_Search_Forosh_Khed
            // 
            this.lblTotal_Search_Forosh_Khed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search_Forosh_Khed.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Search_Forosh_Khed.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Search_Forosh_Khed.Location = new System.Drawing.Point(1012, 417);
            this.lblTotal_Search_Forosh_Khed.Name = "lblTotal_Search_Forosh_Khed";
            this.lblTotal_Search_Forosh_Khed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search_Forosh_Khed.Size = new System.Drawing.Size(83, 14);
            this.lblTotal_Search_Forosh_Khed.TabIndex = 1266;
            this.lblTotal_Search_Forosh_Khed.Text = "0";
            // 
            // btnSend_Khed
            // 
            this.btnSend_Khed.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSend_Khed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSend_Khed.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_Khed.Image")));
            this.btnSend_Khed.Location = new System.Drawing.Point(381, 377);
            this.btnSend_Khed.Name = "btnSend_Khed";
            this.btnSend_Khed.Size = new System.Drawing.Size(166, 33);
            this.btnSend_Khed.TabIndex = 1274;
            this.btnSend_Khed.Text = "ارسال به سامانه مودیان (F8)";
            this.btnSend_Khed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend_Khed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend_Khed.UseVisualStyleBackColor = true;
            this.btnSend_Khed.Click += new System.EventHandler(this.btnSend_Khed_Click);
            // 
            // lblMablagh_Forosh_Khed
            // 
            this.lblMablagh_Forosh_Khed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_Forosh_Khed.BackColor = System.Drawing.Color.Transparent;
            this.lblMablagh_Forosh_Khed.ForeColor = System.Drawing.Color.Black;
            this.lblMablagh_Forosh_Khed.Location = new System.Drawing.Point(79, 417);
            this.lblMablagh_Forosh_Khed.Name = "lblMablagh_Forosh_Khed";
            this.lblMablagh_Forosh_Khed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_Forosh_Khed.Size = new System.Drawing.Size(223, 14);
            this.lblMablagh_Forosh_Khed.TabIndex = 1265;
            this.lblMablagh_Forosh_Khed.Text = "0";
            // 
            // lblTotal_Forosh_Khed
            // 
            this.lblTotal_Forosh_Khed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Forosh_Khed.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal_Forosh_Khed.ForeColor = System.Drawing.Color.Black;
            this.lblTotal_Forosh_Khed.Location = new System.Drawing.Point(424, 417);
            this.lblTotal_Forosh_Khed.Name = "lblTotal_Forosh_Khed";
            this.lblTotal_Forosh_Khed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Forosh_Khed.Size = new System.Drawing.Size(148, 14);
            this.lblTotal_Forosh_Khed.TabIndex = 1264;
            this.lblTotal_Forosh_Khed.Text = "0";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(846, 417);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(165, 14);
            this.label6.TabIndex = 1273;
            this.label6.Text = "جمع مبلغ فاکتور جستجو شده :";
            // 
            // btnBack_To_Ersl_Forosh_Khed
            // 
            this.btnBack_To_Ersl_Forosh_Khed.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_To_Ersl_Forosh_Khed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_To_Ersl_Forosh_Khed.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_To_Ersl_Forosh_Khed.Image")));
            this.btnBack_To_Ersl_Forosh_Khed.Location = new System.Drawing.Point(43, 347);
            this.btnBack_To_Ersl_Forosh_Khed.Name = "btnBack_To_Ersl_Forosh_Khed";
            this.btnBack_To_Ersl_Forosh_Khed.Size = new System.Drawing.Size(30, 30);
            this.btnBack_To_Ersl_Forosh_Khed.TabIndex = 1269;
            this.btnBack_To_Ersl_Forosh_Khed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_To_Ersl_Forosh_Khed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack_To_Ersl_Forosh_Khed.UseVisualStyleBackColor = true;
            this.btnBack_To_Ersl_Forosh_Khed.Visible = false;
            this.btnBack_To_Ersl_Forosh_Khed.Click += new System.EventHandler(this.btnBack_To_Ersl_Forosh_Khed_Click);
            this.btnBack_To_Ersl_Forosh_Khed.MouseHover += new System.EventHandler(this.btnBack_To_Ersl_Forosh_Khed_MouseHover);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(1093, 417);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 14);
            this.label8.TabIndex = 1272;
            this.label8.Text = "تعداد نتیجه جستجو :";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(301, 417);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 14);
            this.label10.TabIndex = 1271;
            this.label10.Text = "جمع کل مبلغ فاکتور :";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(574, 417);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 14);
            this.label12.TabIndex = 1270;
            this.label12.Text = "تعداد کل فاکتور :";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "     لیست فاکتور های فروش خدمات جهت ثبت در سامانه   ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupPanel1);
            this.groupBox3.Controls.Add(this.chkSend_Forosh);
            this.groupBox3.Controls.Add(this.rdo2);
            this.groupBox3.Controls.Add(this.rdo1);
            this.groupBox3.Controls.Add(this.btnSearch);
            this.groupBox3.Controls.Add(this.txtKochektar);
            this.groupBox3.Controls.Add(this.rdoNaMosavi);
            this.groupBox3.Controls.Add(this.txtNaMosavi);
            this.groupBox3.Controls.Add(this.rdoBozorgtar_Kochektar);
            this.groupBox3.Controls.Add(this.txtBozorgtar);
            this.groupBox3.Controls.Add(this.rdoMosavi);
            this.groupBox3.Controls.Add(this.rdoShamel);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.txtMosavi);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtDate2);
            this.groupBox3.Controls.Add(this.txtDate1);
            this.groupBox3.Controls.Add(this.txtShamel);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1214, 144);
            this.groupBox3.TabIndex = 1248;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجوی فاکتور";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdoNot_Send);
            this.groupPanel1.Controls.Add(this.rdoSend);
            this.groupPanel1.Controls.Add(this.rdoDown);
            this.groupPanel1.Controls.Add(this.rdoEdit);
            this.groupPanel1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.groupPanel1.Location = new System.Drawing.Point(189, 107);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(747, 32);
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
            this.groupPanel1.TabIndex = 1249;
            // 
            // rdoNot_Send
            // 
            this.rdoNot_Send.AutoSize = true;
            this.rdoNot_Send.BackColor = System.Drawing.Color.Transparent;
            this.rdoNot_Send.Checked = true;
            this.rdoNot_Send.ForeColor = System.Drawing.Color.Maroon;
            this.rdoNot_Send.Location = new System.Drawing.Point(597, 0);
            this.rdoNot_Send.Name = "rdoNot_Send";
            this.rdoNot_Send.Size = new System.Drawing.Size(126, 27);
            this.rdoNot_Send.TabIndex = 670;
            this.rdoNot_Send.TabStop = true;
            this.rdoNot_Send.Text = "فاکتورهای ارسال نشده";
            this.rdoNot_Send.UseVisualStyleBackColor = false;
            this.rdoNot_Send.CheckedChanged += new System.EventHandler(this.rdoNot_Send_CheckedChanged);
            // 
            // rdoSend
            // 
            this.rdoSend.AutoSize = true;
            this.rdoSend.BackColor = System.Drawing.Color.Transparent;
            this.rdoSend.ForeColor = System.Drawing.Color.Maroon;
            this.rdoSend.Location = new System.Drawing.Point(365, 0);
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Size = new System.Drawing.Size(193, 27);
            this.rdoSend.TabIndex = 671;
            this.rdoSend.Text = "فاکتورهای ارسال شده/در حال استعلام";
            this.rdoSend.UseVisualStyleBackColor = false;
            this.rdoSend.CheckedChanged += new System.EventHandler(this.rdoSend_CheckedChanged);
            // 
            // rdoDown
            // 
            this.rdoDown.AutoSize = true;
            this.rdoDown.BackColor = System.Drawing.Color.Transparent;
            this.rdoDown.ForeColor = System.Drawing.Color.Maroon;
            this.rdoDown.Location = new System.Drawing.Point(30, 0);
            this.rdoDown.Name = "rdoDown";
            this.rdoDown.Size = new System.Drawing.Size(120, 27);
            this.rdoDown.TabIndex = 673;
            this.rdoDown.Text = "فاکتورهای ابطال شده";
            this.rdoDown.UseVisualStyleBackColor = false;
            this.rdoDown.CheckedChanged += new System.EventHandler(this.rdoDown_CheckedChanged);
            // 
            // rdoEdit
            // 
            this.rdoEdit.AutoSize = true;
            this.rdoEdit.BackColor = System.Drawing.Color.Transparent;
            this.rdoEdit.ForeColor = System.Drawing.Color.Maroon;
            this.rdoEdit.Location = new System.Drawing.Point(194, 0);
            this.rdoEdit.Name = "rdoEdit";
            this.rdoEdit.Size = new System.Drawing.Size(122, 27);
            this.rdoEdit.TabIndex = 674;
            this.rdoEdit.Text = "فاکتورهای اصلاح شده";
            this.rdoEdit.UseVisualStyleBackColor = false;
            this.rdoEdit.CheckedChanged += new System.EventHandler(this.rdoEdit_CheckedChanged);
            // 
            // chkSend_Forosh
            // 
            this.chkSend_Forosh.AutoSize = true;
            this.chkSend_Forosh.ForeColor = System.Drawing.Color.Black;
            this.chkSend_Forosh.Location = new System.Drawing.Point(1036, 119);
            this.chkSend_Forosh.Name = "chkSend_Forosh";
            this.chkSend_Forosh.Size = new System.Drawing.Size(128, 18);
            this.chkSend_Forosh.TabIndex = 671;
            this.chkSend_Forosh.Text = "انتخاب همه فاکتورها";
            this.chkSend_Forosh.UseVisualStyleBackColor = false;
            this.chkSend_Forosh.CheckedChanged += new System.EventHandler(this.chkSend_Forosh_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.BackColor = System.Drawing.Color.Transparent;
            this.rdo2.ForeColor = System.Drawing.Color.Black;
            this.rdo2.Location = new System.Drawing.Point(791, 65);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(143, 18);
            this.rdo2.TabIndex = 667;
            this.rdo2.Text = "فاکتور های کنترل نشده";
            this.rdo2.UseVisualStyleBackColor = false;
            this.rdo2.Visible = false;
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.BackColor = System.Drawing.Color.Transparent;
            this.rdo1.ForeColor = System.Drawing.Color.Black;
            this.rdo1.Location = new System.Drawing.Point(1002, 65);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(139, 18);
            this.rdo1.TabIndex = 666;
            this.rdo1.Text = "فاکتور های کنترل شده";
            this.rdo1.UseVisualStyleBackColor = false;
            this.rdo1.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(18, 21);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(165, 116);
            this.btnSearch.TabIndex = 665;
            this.btnSearch.Text = "نمایش فاکتورها";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKochektar
            // 
            this.txtKochektar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKochektar.Location = new System.Drawing.Point(511, 54);
            this.txtKochektar.MaxLength = 50;
            this.txtKochektar.Name = "txtKochektar";
            this.txtKochektar.ReadOnly = true;
            this.txtKochektar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKochektar.Size = new System.Drawing.Size(118, 22);
            this.txtKochektar.TabIndex = 664;
            // 
            // rdoNaMosavi
            // 
            this.rdoNaMosavi.AutoSize = true;
            this.rdoNaMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoNaMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoNaMosavi.Location = new System.Drawing.Point(753, 80);
            this.rdoNaMosavi.Name = "rdoNaMosavi";
            this.rdoNaMosavi.Size = new System.Drawing.Size(70, 18);
            this.rdoNaMosavi.TabIndex = 663;
            this.rdoNaMosavi.Text = "نامساوی";
            this.rdoNaMosavi.UseVisualStyleBackColor = false;
            this.rdoNaMosavi.CheckedChanged += new System.EventHandler(this.rdoNaMosavi_CheckedChanged);
            // 
            // txtNaMosavi
            // 
            this.txtNaMosavi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNaMosavi.Location = new System.Drawing.Point(635, 79);
            this.txtNaMosavi.MaxLength = 50;
            this.txtNaMosavi.Name = "txtNaMosavi";
            this.txtNaMosavi.ReadOnly = true;
            this.txtNaMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNaMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtNaMosavi.TabIndex = 662;
            // 
            // rdoBozorgtar_Kochektar
            // 
            this.rdoBozorgtar_Kochektar.AutoSize = true;
            this.rdoBozorgtar_Kochektar.BackColor = System.Drawing.Color.Transparent;
            this.rdoBozorgtar_Kochektar.ForeColor = System.Drawing.Color.Black;
            this.rdoBozorgtar_Kochektar.Location = new System.Drawing.Point(759, 54);
            this.rdoBozorgtar_Kochektar.Name = "rdoBozorgtar_Kochektar";
            this.rdoBozorgtar_Kochektar.Size = new System.Drawing.Size(175, 18);
            this.rdoBozorgtar_Kochektar.TabIndex = 660;
            this.rdoBozorgtar_Kochektar.Text = "بزرگتر مساوی/کوچکتر مساوی";
            this.rdoBozorgtar_Kochektar.UseVisualStyleBackColor = false;
            this.rdoBozorgtar_Kochektar.CheckedChanged += new System.EventHandler(this.rdoBozorgtar_Kochektar_CheckedChanged);
            // 
            // txtBozorgtar
            // 
            this.txtBozorgtar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBozorgtar.ForeColor = System.Drawing.Color.Black;
            this.txtBozorgtar.Location = new System.Drawing.Point(635, 53);
            this.txtBozorgtar.Name = "txtBozorgtar";
            this.txtBozorgtar.ReadOnly = true;
            this.txtBozorgtar.Size = new System.Drawing.Size(118, 22);
            this.txtBozorgtar.TabIndex = 658;
            // 
            // rdoMosavi
            // 
            this.rdoMosavi.AutoSize = true;
            this.rdoMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoMosavi.Location = new System.Drawing.Point(1101, 80);
            this.rdoMosavi.Name = "rdoMosavi";
            this.rdoMosavi.Size = new System.Drawing.Size(63, 18);
            this.rdoMosavi.TabIndex = 657;
            this.rdoMosavi.Text = "مساوی";
            this.rdoMosavi.UseVisualStyleBackColor = false;
            this.rdoMosavi.CheckedChanged += new System.EventHandler(this.rdoMosavi_CheckedChanged);
            // 
            // rdoShamel
            // 
            this.rdoShamel.AutoSize = true;
            this.rdoShamel.BackColor = System.Drawing.Color.Transparent;
            this.rdoShamel.Checked = true;
            this.rdoShamel.ForeColor = System.Drawing.Color.Black;
            this.rdoShamel.Location = new System.Drawing.Point(1101, 51);
            this.rdoShamel.Name = "rdoShamel";
            this.rdoShamel.Size = new System.Drawing.Size(60, 18);
            this.rdoShamel.TabIndex = 656;
            this.rdoShamel.TabStop = true;
            this.rdoShamel.Text = " شامل";
            this.rdoShamel.UseVisualStyleBackColor = false;
            this.rdoShamel.CheckedChanged += new System.EventHandler(this.rdoShamel_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(189, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 1);
            this.label1.TabIndex = 488;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(189, 21);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 485;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(398, 23);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 484;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // txtMosavi
            // 
            this.txtMosavi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMosavi.Location = new System.Drawing.Point(983, 79);
            this.txtMosavi.MaxLength = 50;
            this.txtMosavi.Name = "txtMosavi";
            this.txtMosavi.ReadOnly = true;
            this.txtMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtMosavi.TabIndex = 10;
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(511, 21);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(660, 22);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(413, 57);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(59, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(272, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(189, 55);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(79, 22);
            this.txtDate2.TabIndex = 9;
            // 
            // txtDate1
            // 
            this.txtDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(318, 55);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(79, 22);
            this.txtDate1.TabIndex = 7;
            // 
            // txtShamel
            // 
            this.txtShamel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShamel.ForeColor = System.Drawing.Color.Black;
            this.txtShamel.Location = new System.Drawing.Point(983, 50);
            this.txtShamel.Name = "txtShamel";
            this.txtShamel.Size = new System.Drawing.Size(118, 22);
            this.txtShamel.TabIndex = 1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(9, 589);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(1197, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 1257;
            // 
            // frmSamane_Moadayan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1214, 616);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmSamane_Moadayan";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سامانه مودیان      -       ارسال شده توسط خود مودی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSamane_Moadayan_FormClosed);
            this.Load += new System.EventHandler(this.frmSamane_Moadayan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSamane_Moadayan_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgForosh)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhed)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Button btnBack_To_Ersl_Forosh;
        private System.Windows.Forms.Button btnSend_To_Ersl_Forosh;
        private System.Windows.Forms.ComboBox cmbSubject_Sorathesab;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label LJam_Kol_S1;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoShamel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.TextBox txtMosavi;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.TextBox txtShamel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgForosh;
        private Label lblTotal_Mablagh_Search_Forosh;
        private Label lblTotal_Search_Forosh;
        private Label lblTotal_Forosh;
        private Label lblMablagh_Forosh;
        private ComboBox cmbType_Sorathesab;
        private ComboBox cmbDel_From_Samane_Forosh;
        private Button btnEstelam;
        private RadioButton rdoNot_Send;
        private RadioButton rdoDown;
        private RadioButton rdoEdit;
        private RadioButton rdoSend;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private CheckBox chkSend_Forosh;
        private RadioButton rdo2;
        private RadioButton rdo1;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Button btnExport_Excel_Forosh;
        private ComboBox cmbOlgo;
        private Button btnEdit;
        private DataGridViewCheckBoxColumn Select_Forosh;
        private DataGridViewTextBoxColumn State_Sorathesab1;
        private DataGridViewTextBoxColumn Type_Sorathesab1;
        private DataGridViewTextBoxColumn inno;
        private DataGridViewTextBoxColumn Olgo1;
        private DataGridViewTextBoxColumn Subject_Sorathesab1;
        private DataGridViewTextBoxColumn Sstid;
        private DataGridViewTextBoxColumn TypeSend_MySelf_Sam1;
        private DataGridViewComboBoxColumn Type_Tasviye1;
        private DataGridViewTextBoxColumn N_F;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Dt_F;
        private DataGridViewTextBoxColumn J_F;
        private DataGridViewTextBoxColumn BG_F;
        private DataGridViewTextBoxColumn ID_tbl_S1_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_G1_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_Ers;
        private DataGridViewTextBoxColumn Name_Arz;
        private DataGridViewTextBoxColumn Mbg_Arz;
        private DataGridViewTextBoxColumn Dc_F;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn ID_tbl_FF;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_Samane_Moadayan;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhed;
        private Label lblTotal_Mablagh_Search_Forosh_Khed;
        private Button btnEstelam_Khed;
        private Label lblTotal_Search_Forosh_Khed;
        private Button btnSend_Khed;
        private Label lblMablagh_Forosh_Khed;
        private Label lblTotal_Forosh_Khed;
        private Label label6;
        private Button btnBack_To_Ersl_Forosh_Khed;
        private Label label8;
        private Label label10;
        private Label label12;
        private ComboBox cmbOlgo_Khed;
        private Button btnEdit1;
        private ComboBox cmbDel_From_Samane_Forosh_Khed;
        private Button btnSend_To_Ersl_Forosh_Khed;
        private ToolStripMenuItem mnuPrint_Khed;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripMenuItem toolStripMenuItem4;
        private Button btnExport_Excel_Forosh_Khed;
        private ComboBox cmbSubject_Sorathesab_Khed;
        private ComboBox cmbType_Sorathesab_Khed;
        private DataGridViewCheckBoxColumn Select_Forosh_Khed;
        private DataGridViewTextBoxColumn State_Sorathesab1_Khed;
        private DataGridViewTextBoxColumn Type_Sorathesab1_Khed;
        private DataGridViewTextBoxColumn inno_Khed;
        private DataGridViewTextBoxColumn Olgo1_Khed;
        private DataGridViewTextBoxColumn Subject_Sorathesab1_Khed;
        private DataGridViewTextBoxColumn Sstid_Khed;
        private DataGridViewTextBoxColumn TypeSend_MySelf_Sam1_Khed;
        private DataGridViewComboBoxColumn Type_Tasviye1_Khed;
        private DataGridViewTextBoxColumn N_FF_KHed;
        private DataGridViewTextBoxColumn Name_TarafHesab_Khed;
        private DataGridViewTextBoxColumn Dt_FF_KHed;
        private DataGridViewTextBoxColumn J_FF_KHed;
        private DataGridViewTextBoxColumn BG_FF_KHed;
        private DataGridViewTextBoxColumn ID_tbl_S1_Khed;
        private DataGridViewTextBoxColumn ID_tbl_DA_Khed;
        private DataGridViewTextBoxColumn Dc_FF_KHed;
        private DataGridViewTextBoxColumn Username_Khed;
        private DataGridViewTextBoxColumn ID_tbl_FF_KHed;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Samane_Moadayan_Khed;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn clmRadif_Khed;
    }
}
