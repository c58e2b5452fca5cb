/*
 * Builds the form's filter panels, five tabbed read-only grids with total boxes beneath them, and
 * wires every event handler.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSoldalin));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkEftetahye = new System.Windows.Forms.CheckBox();
            this.chkSod_Zyani = new System.Windows.Forms.CheckBox();
            this.chkEkhtetamye = new System.Windows.Forms.CheckBox();
            this.chkMoshtary = new System.Windows.Forms.CheckBox();
            this.txtTo_Number_Sanad = new DorlaRex.Cyvivan_TexBoxs();
            this.txtFrom_Number_Sanad = new DorlaRex.Cyvivan_TexBoxs();
            this.chkSanad = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.btnClean = new System.Windows.Forms.Button();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoSefr = new System.Windows.Forms.RadioButton();
            this.rdoBes = new System.Windows.Forms.RadioButton();
            this.rdoBed = new System.Windows.Forms.RadioButton();
            this.rdoBed_Bes = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtBes_Mnd_Group = new System.Windows.Forms.TextBox();
            this.txtBed_Mnd_Group = new System.Windows.Forms.TextBox();
            this.txtBed_Ta_Konon_Group = new System.Windows.Forms.TextBox();
            this.txtBes_Ta_Konon_Group = new System.Windows.Forms.TextBox();
            this.txtBed_Aval_Group = new System.Windows.Forms.TextBox();
            this.txtBes_Aval_Group = new System.Windows.Forms.TextBox();
            this.txtBes_Tey_Dore_Group = new System.Windows.Forms.TextBox();
            this.txtBed_Tey_Dore_Group = new System.Windows.Forms.TextBox();
            this.dgGroup = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Aval_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Aval_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Tey_Dore_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Tey_Dore_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Ta_Konon_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Ta_Konon_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Mnd_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Mnd_dgGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtCode_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.txtBes_Mnd_Koll = new System.Windows.Forms.TextBox();
            this.txtBed_Mnd_Koll = new System.Windows.Forms.TextBox();
            this.txtBed_Ta_Konon_Koll = new System.Windows.Forms.TextBox();
            this.txtBes_Ta_Konon_Koll = new System.Windows.Forms.TextBox();
            this.txtBed_Aval_Koll = new System.Windows.Forms.TextBox();
            this.txtBes_Aval_Koll = new System.Windows.Forms.TextBox();
            this.txtBes_Tey_Dore_Koll = new System.Windows.Forms.TextBox();
            this.txtBed_Tey_Dore_Koll = new System.Windows.Forms.TextBox();
            this.dgKoll = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Aval_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Aval_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Tey_Dore_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Tey_Dore_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Ta_Konon_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Ta_Konon_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Mnd_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Mnd_dgKoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtSearchBes_Mnd_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Mnd_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Ta_Konon_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Ta_Konon_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Tey_Dore_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Tey_Dore_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Aval_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Aval_dgMoein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchCode_Moein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchName_Moein = new DorlaRex.Cyvivan_TexBoxs();
            this.txtBes_Mnd_Moein = new System.Windows.Forms.TextBox();
            this.txtBed_Mnd_Moein = new System.Windows.Forms.TextBox();
            this.txtBed_Ta_Konon_Moein = new System.Windows.Forms.TextBox();
            this.txtBes_Ta_Konon_Moein = new System.Windows.Forms.TextBox();
            this.txtBed_Aval_Moein = new System.Windows.Forms.TextBox();
            this.txtBes_Aval_Moein = new System.Windows.Forms.TextBox();
            this.txtBes_Tey_Dore_Moein = new System.Windows.Forms.TextBox();
            this.txtBed_Tey_Dore_Moein = new System.Windows.Forms.TextBox();
            this.dgMoein = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Aval_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Aval_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Tey_Dore_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Tey_Dore_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Ta_Konon_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Ta_Konon_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Mnd_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Mnd_dgMoein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtSearchBes_Mnd_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Mnd_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Ta_Konon_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Ta_Konon_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Tey_Dore_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Tey_Dore_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBes_Aval_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBed_Aval_dgTafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchCode_Tafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchName_Tafsil = new DorlaRex.Cyvivan_TexBoxs();
            this.txtBes_Mnd_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBed_Mnd_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBed_Ta_Konon_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBes_Ta_Konon_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBed_Aval_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBes_Aval_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBes_Tey_Dore_Tafsil = new System.Windows.Forms.TextBox();
            this.txtBed_Tey_Dore_Tafsil = new System.Windows.Forms.TextBox();
            this.dgTafsil = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Aval_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Aval_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Tey_Dore_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Tey_Dore_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Ta_Konon_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Ta_Konon_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bed_Mnd_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bes_Mnd_dgTafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtSearchDesc_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchDesc_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBestankar_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBedehkar_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchDate_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchNumber_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.dgSanad = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmSanad = new System.Windows.Forms.ToolStripMenuItem();
            this.itmTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vazyat_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bedehkar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bestankar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_N_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_I_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGroup)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKoll)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMoein)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTafsil)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSanad)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(21, 3);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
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
            this.p4,
            this.p5});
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
            this.p1.Size = new System.Drawing.Size(489, 26);
            this.p1.Text = "چاپ 8 ستونی";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(489, 26);
            this.p2.Text = "چاپ 6 ستونی";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(489, 26);
            this.p3.Text = "چاپ 4 ستونی";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(489, 26);
            this.p4.Text = "چاپ 2 ستونی";
            this.p4.Click += new System.EventHandler(this.p4_Click);
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Size = new System.Drawing.Size(489, 26);
            this.p5.Text = "چاپ همه حسابهای معین تفصیل بصورت تجمیعی";
            this.p5.Click += new System.EventHandler(this.p5_Click);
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
            this.toolStripMenuItem9.Size = new System.Drawing.Size(14, 35);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.chkEftetahye);
            this.groupPanel1.Controls.Add(this.chkSod_Zyani);
            this.groupPanel1.Controls.Add(this.chkEkhtetamye);
            this.groupPanel1.Controls.Add(this.chkMoshtary);
            this.groupPanel1.Controls.Add(this.txtTo_Number_Sanad);
            this.groupPanel1.Controls.Add(this.txtFrom_Number_Sanad);
            this.groupPanel1.Controls.Add(this.chkSanad);
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.chkDate);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.cmbUser);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.txtDate2);
            this.groupPanel1.Controls.Add(this.txtDate1);
            this.groupPanel1.Location = new System.Drawing.Point(296, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(926, 97);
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
            this.groupPanel1.TabIndex = 4;
            this.groupPanel1.Text = "جستجو بر اساس";
            // 
            // chkEftetahye
            // 
            this.chkEftetahye.AutoSize = true;
            this.chkEftetahye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkEftetahye.ForeColor = System.Drawing.Color.Black;
            this.chkEftetahye.Location = new System.Drawing.Point(217, 45);
            this.chkEftetahye.Name = "chkEftetahye";
            this.chkEftetahye.Size = new System.Drawing.Size(86, 22);
            this.chkEftetahye.TabIndex = 1125;
            this.chkEftetahye.Text = "افتتاحیه";
            this.chkEftetahye.UseVisualStyleBackColor = true;
            this.chkEftetahye.CheckedChanged += new System.EventHandler(this.chkEftetahye_CheckedChanged);
            // 
            // chkSod_Zyani
            // 
            this.chkSod_Zyani.AutoSize = true;
            this.chkSod_Zyani.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkSod_Zyani.ForeColor = System.Drawing.Color.Black;
            this.chkSod_Zyani.Location = new System.Drawing.Point(101, 45);
            this.chkSod_Zyani.Name = "chkSod_Zyani";
            this.chkSod_Zyani.Size = new System.Drawing.Size(116, 22);
            this.chkSod_Zyani.TabIndex = 1124;
            this.chkSod_Zyani.Text = "سود و زیانی";
            this.chkSod_Zyani.UseVisualStyleBackColor = true;
            this.chkSod_Zyani.CheckedChanged += new System.EventHandler(this.chkSod_Zyani_CheckedChanged);
            // 
            // chkEkhtetamye
            // 
            this.chkEkhtetamye.AutoSize = true;
            this.chkEkhtetamye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkEkhtetamye.ForeColor = System.Drawing.Color.Black;
            this.chkEkhtetamye.Location = new System.Drawing.Point(17, 45);
            this.chkEkhtetamye.Name = "chkEkhtetamye";
            this.chkEkhtetamye.Size = new System.Drawing.Size(87, 22);
            this.chkEkhtetamye.TabIndex = 1123;
            this.chkEkhtetamye.Text = "اختتامیه";
            this.chkEkhtetamye.UseVisualStyleBackColor = true;
            this.chkEkhtetamye.CheckedChanged += new System.EventHandler(this.chkEkhtetamye_CheckedChanged);
            // 
            // chkMoshtary
            // 
            this.chkMoshtary.AutoSize = true;
            this.chkMoshtary.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkMoshtary.ForeColor = System.Drawing.Color.Maroon;
            this.chkMoshtary.Location = new System.Drawing.Point(449, 45);
            this.chkMoshtary.Name = "chkMoshtary";
            this.chkMoshtary.Size = new System.Drawing.Size(568, 23);
            this.chkMoshtary.TabIndex = 1122;
            this.chkMoshtary.Text = "نمایش ریز مشتریان در مرور حساب های فروش و برگشت از فروش در برگه تفصیل";
            this.chkMoshtary.UseVisualStyleBackColor = true;
            // 
            // txtTo_Number_Sanad
            // 
            this.txtTo_Number_Sanad.Enabled = false;
            this.txtTo_Number_Sanad.Location = new System.Drawing.Point(667, 11);
            this.txtTo_Number_Sanad.Name = "txtTo_Number_Sanad";
            this.txtTo_Number_Sanad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTo_Number_Sanad.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTo_Number_Sanad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTo_Number_Sanad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTo_Number_Sanad.Size = new System.Drawing.Size(65, 26);
            this.txtTo_Number_Sanad.TabIndex = 1120;
            this.txtTo_Number_Sanad.Text = "0";
            // 
            // txtFrom_Number_Sanad
            // 
            this.txtFrom_Number_Sanad.Enabled = false;
            this.txtFrom_Number_Sanad.Location = new System.Drawing.Point(779, 11);
            this.txtFrom_Number_Sanad.Name = "txtFrom_Number_Sanad";
            this.txtFrom_Number_Sanad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFrom_Number_Sanad.Cyvivan_TexBoxs_IsDigit = true;
            this.txtFrom_Number_Sanad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtFrom_Number_Sanad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtFrom_Number_Sanad.Size = new System.Drawing.Size(65, 26);
            this.txtFrom_Number_Sanad.TabIndex = 1119;
            this.txtFrom_Number_Sanad.Text = "0";
            // 
            // chkSanad
            // 
            this.chkSanad.AutoSize = true;
            this.chkSanad.ForeColor = System.Drawing.Color.Black;
            this.chkSanad.Location = new System.Drawing.Point(894, 15);
            this.chkSanad.Name = "chkSanad";
            this.chkSanad.Size = new System.Drawing.Size(18, 17);
            this.chkSanad.TabIndex = 4;
            this.chkSanad.UseVisualStyleBackColor = true;
            this.chkSanad.CheckedChanged += new System.EventHandler(this.chkSanad_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(217, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 18);
            this.label6.TabIndex = 1117;
            this.label6.Text = "کابر سیستم :";
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(575, 19);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(18, 17);
            this.chkDate.TabIndex = 7;
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(521, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 3;
            this.label5.Text = "از تاریخ :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(845, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "از سند :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(734, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 18);
            this.label3.TabIndex = 1111;
            this.label3.Text = "تا سند";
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
            this.cmbUser.Location = new System.Drawing.Point(16, 11);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(184, 26);
            this.cmbUser.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(405, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 18);
            this.label9.TabIndex = 1106;
            this.label9.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(332, 16);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(72, 26);
            this.txtDate2.TabIndex = 9;
            // 
            // txtDate1
            // 
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(449, 16);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(72, 26);
            this.txtDate1.TabIndex = 8;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(540, 42);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(18, 17);
            this.chkUser.TabIndex = 2;
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // btnClean
            // 
            this.btnClean.Image = ((System.Drawing.Image)(resources.GetObject("btnClean.Image")));
            this.btnClean.Location = new System.Drawing.Point(21, 103);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(58, 27);
            this.btnClean.TabIndex = 1118;
            this.btnClean.UseVisualStyleBackColor = true;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            this.btnClean.MouseHover += new System.EventHandler(this.btnClean_MouseHover);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rdoSefr);
            this.groupPanel2.Controls.Add(this.rdoBes);
            this.groupPanel2.Controls.Add(this.rdoBed);
            this.groupPanel2.Controls.Add(this.rdoBed_Bes);
            this.groupPanel2.Controls.Add(this.rdoAll);
            this.groupPanel2.Location = new System.Drawing.Point(94, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(196, 97);
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 5;
            this.groupPanel2.Text = "نمایش بر اساس نوع مانده";
            // 
            // rdoSefr
            // 
            this.rdoSefr.AutoSize = true;
            this.rdoSefr.BackColor = System.Drawing.Color.Transparent;
            this.rdoSefr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoSefr.ForeColor = System.Drawing.Color.Black;
            this.rdoSefr.Location = new System.Drawing.Point(7, 41);
            this.rdoSefr.Name = "rdoSefr";
            this.rdoSefr.Size = new System.Drawing.Size(53, 21);
            this.rdoSefr.TabIndex = 4;
            this.rdoSefr.Text = "صفر";
            this.rdoSefr.UseVisualStyleBackColor = false;
            // 
            // rdoBes
            // 
            this.rdoBes.AutoSize = true;
            this.rdoBes.BackColor = System.Drawing.Color.Transparent;
            this.rdoBes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoBes.ForeColor = System.Drawing.Color.Black;
            this.rdoBes.Location = new System.Drawing.Point(61, 41);
            this.rdoBes.Name = "rdoBes";
            this.rdoBes.Size = new System.Drawing.Size(77, 21);
            this.rdoBes.TabIndex = 3;
            this.rdoBes.Text = "بستانکار";
            this.rdoBes.UseVisualStyleBackColor = false;
            // 
            // rdoBed
            // 
            this.rdoBed.AutoSize = true;
            this.rdoBed.BackColor = System.Drawing.Color.Transparent;
            this.rdoBed.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoBed.ForeColor = System.Drawing.Color.Black;
            this.rdoBed.Location = new System.Drawing.Point(129, 41);
            this.rdoBed.Name = "rdoBed";
            this.rdoBed.Size = new System.Drawing.Size(66, 21);
            this.rdoBed.TabIndex = 2;
            this.rdoBed.Text = "بدهکار";
            this.rdoBed.UseVisualStyleBackColor = false;
            // 
            // rdoBed_Bes
            // 
            this.rdoBed_Bes.AutoSize = true;
            this.rdoBed_Bes.BackColor = System.Drawing.Color.Transparent;
            this.rdoBed_Bes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoBed_Bes.ForeColor = System.Drawing.Color.Black;
            this.rdoBed_Bes.Location = new System.Drawing.Point(27, 13);
            this.rdoBed_Bes.Name = "rdoBed_Bes";
            this.rdoBed_Bes.Size = new System.Drawing.Size(119, 21);
            this.rdoBed_Bes.TabIndex = 1;
            this.rdoBed_Bes.Text = "بدهکار/بستانکار";
            this.rdoBed_Bes.UseVisualStyleBackColor = false;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.BackColor = System.Drawing.Color.Transparent;
            this.rdoAll.Checked = true;
            this.rdoAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoAll.ForeColor = System.Drawing.Color.Black;
            this.rdoAll.Location = new System.Drawing.Point(138, 12);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(55, 21);
            this.rdoAll.TabIndex = 0;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "همه";
            this.rdoAll.UseVisualStyleBackColor = false;
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(21, 45);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(58, 27);
            this.btnExport_Excel.TabIndex = 7;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(21, 74);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(58, 27);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 23);
            this.tabControl2.Location = new System.Drawing.Point(0, 142);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1234, 492);
            this.tabControl2.TabIndex = 1121;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.txtBes_Mnd_Group);
            this.tabPage1.Controls.Add(this.txtBed_Mnd_Group);
            this.tabPage1.Controls.Add(this.txtBed_Ta_Konon_Group);
            this.tabPage1.Controls.Add(this.txtBes_Ta_Konon_Group);
            this.tabPage1.Controls.Add(this.txtBed_Aval_Group);
            this.tabPage1.Controls.Add(this.txtBes_Aval_Group);
            this.tabPage1.Controls.Add(this.txtBes_Tey_Dore_Group);
            this.tabPage1.Controls.Add(this.txtBed_Tey_Dore_Group);
            this.tabPage1.Controls.Add(this.dgGroup);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1226, 461);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "        گروه        ";
            // 
            // txtBes_Mnd_Group
            // 
            this.txtBes_Mnd_Group.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Mnd_Group.Location = new System.Drawing.Point(27, 434);
            this.txtBes_Mnd_Group.MaxLength = 14;
            this.txtBes_Mnd_Group.Name = "txtBes_Mnd_Group";
            this.txtBes_Mnd_Group.ReadOnly = true;
            this.txtBes_Mnd_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Mnd_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Mnd_Group.TabIndex = 1128;
            this.txtBes_Mnd_Group.Text = "0";
            this.txtBes_Mnd_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Mnd_Group.TextChanged += new System.EventHandler(this.txtBes_Mnd_Group_TextChanged);
            // 
            // txtBed_Mnd_Group
            // 
            this.txtBed_Mnd_Group.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Mnd_Group.Location = new System.Drawing.Point(142, 434);
            this.txtBed_Mnd_Group.MaxLength = 14;
            this.txtBed_Mnd_Group.Name = "txtBed_Mnd_Group";
            this.txtBed_Mnd_Group.ReadOnly = true;
            this.txtBed_Mnd_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Mnd_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Mnd_Group.TabIndex = 1127;
            this.txtBed_Mnd_Group.Text = "0";
            this.txtBed_Mnd_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Mnd_Group.TextChanged += new System.EventHandler(this.txtBed_Mnd_Group_TextChanged);
            // 
            // txtBed_Ta_Konon_Group
            // 
            this.txtBed_Ta_Konon_Group.Location = new System.Drawing.Point(374, 434);
            this.txtBed_Ta_Konon_Group.MaxLength = 14;
            this.txtBed_Ta_Konon_Group.Name = "txtBed_Ta_Konon_Group";
            this.txtBed_Ta_Konon_Group.ReadOnly = true;
            this.txtBed_Ta_Konon_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Ta_Konon_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Ta_Konon_Group.TabIndex = 1125;
            this.txtBed_Ta_Konon_Group.Text = "0";
            this.txtBed_Ta_Konon_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Ta_Konon_Group.TextChanged += new System.EventHandler(this.txtBed_Ta_Konon_Group_TextChanged);
            // 
            // txtBes_Ta_Konon_Group
            // 
            this.txtBes_Ta_Konon_Group.Location = new System.Drawing.Point(259, 434);
            this.txtBes_Ta_Konon_Group.MaxLength = 14;
            this.txtBes_Ta_Konon_Group.Name = "txtBes_Ta_Konon_Group";
            this.txtBes_Ta_Konon_Group.ReadOnly = true;
            this.txtBes_Ta_Konon_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Ta_Konon_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Ta_Konon_Group.TabIndex = 1126;
            this.txtBes_Ta_Konon_Group.Text = "0";
            this.txtBes_Ta_Konon_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Ta_Konon_Group.TextChanged += new System.EventHandler(this.txtBes_Ta_Konon_Group_TextChanged);
            // 
            // txtBed_Aval_Group
            // 
            this.txtBed_Aval_Group.Location = new System.Drawing.Point(835, 434);
            this.txtBed_Aval_Group.MaxLength = 14;
            this.txtBed_Aval_Group.Name = "txtBed_Aval_Group";
            this.txtBed_Aval_Group.ReadOnly = true;
            this.txtBed_Aval_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Aval_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Aval_Group.TabIndex = 1121;
            this.txtBed_Aval_Group.Text = "0";
            this.txtBed_Aval_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Aval_Group.TextChanged += new System.EventHandler(this.txtBed_Aval_Group_TextChanged);
            // 
            // txtBes_Aval_Group
            // 
            this.txtBes_Aval_Group.Location = new System.Drawing.Point(721, 434);
            this.txtBes_Aval_Group.MaxLength = 14;
            this.txtBes_Aval_Group.Name = "txtBes_Aval_Group";
            this.txtBes_Aval_Group.ReadOnly = true;
            this.txtBes_Aval_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Aval_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Aval_Group.TabIndex = 1122;
            this.txtBes_Aval_Group.Text = "0";
            this.txtBes_Aval_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Aval_Group.TextChanged += new System.EventHandler(this.txtBes_Aval_Group_TextChanged);
            // 
            // txtBes_Tey_Dore_Group
            // 
            this.txtBes_Tey_Dore_Group.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Tey_Dore_Group.Location = new System.Drawing.Point(491, 434);
            this.txtBes_Tey_Dore_Group.MaxLength = 14;
            this.txtBes_Tey_Dore_Group.Name = "txtBes_Tey_Dore_Group";
            this.txtBes_Tey_Dore_Group.ReadOnly = true;
            this.txtBes_Tey_Dore_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Tey_Dore_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Tey_Dore_Group.TabIndex = 1124;
            this.txtBes_Tey_Dore_Group.Text = "0";
            this.txtBes_Tey_Dore_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Tey_Dore_Group.TextChanged += new System.EventHandler(this.txtBes_Tey_Dore_Group_TextChanged);
            // 
            // txtBed_Tey_Dore_Group
            // 
            this.txtBed_Tey_Dore_Group.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Tey_Dore_Group.Location = new System.Drawing.Point(605, 434);
            this.txtBed_Tey_Dore_Group.MaxLength = 14;
            this.txtBed_Tey_Dore_Group.Name = "txtBed_Tey_Dore_Group";
            this.txtBed_Tey_Dore_Group.ReadOnly = true;
            this.txtBed_Tey_Dore_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Tey_Dore_Group.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Tey_Dore_Group.TabIndex = 1123;
            this.txtBed_Tey_Dore_Group.Text = "0";
            this.txtBed_Tey_Dore_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Tey_Dore_Group.TextChanged += new System.EventHandler(this.txtBed_Tey_Dore_Group_TextChanged);
            // 
            // dgGroup
            // 
            this.dgGroup.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgGroup.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgGroup,
            this.Name_Hesab_Sarfasl_dgGroup,
            this.Code_Hesab_Sarfasl_dgGroup,
            this.Bed_Aval_dgGroup,
            this.Bes_Aval_dgGroup,
            this.Bed_Tey_Dore_dgGroup,
            this.Bes_Tey_Dore_dgGroup,
            this.Bed_Ta_Konon_dgGroup,
            this.Bes_Ta_Konon_dgGroup,
            this.Bed_Mnd_dgGroup,
            this.Bes_Mnd_dgGroup});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGroup.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgGroup.Location = new System.Drawing.Point(0, 0);
            this.dgGroup.MultiSelect = false;
            this.dgGroup.Name = "dgGroup";
            this.dgGroup.ReadOnly = true;
            this.dgGroup.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgGroup.RowHeadersVisible = false;
            this.dgGroup.RowHeadersWidth = 51;
            this.dgGroup.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dgGroup.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGroup.Size = new System.Drawing.Size(1226, 431);
            this.dgGroup.StandardTab = true;
            this.dgGroup.TabIndex = 1;
            this.dgGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGroup_CellDoubleClick);
            this.dgGroup.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgGroup_CellFormatting);
            // 
            // clmRadif_dgGroup
            // 
            this.clmRadif_dgGroup.DataPropertyName = "clmRadif_dgGroup";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgGroup.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmRadif_dgGroup.HeaderText = "ردیف";
            this.clmRadif_dgGroup.MinimumWidth = 6;
            this.clmRadif_dgGroup.Name = "clmRadif_dgGroup";
            this.clmRadif_dgGroup.ReadOnly = true;
            this.clmRadif_dgGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgGroup.Width = 40;
            // 
            // Name_Hesab_Sarfasl_dgGroup
            // 
            this.Name_Hesab_Sarfasl_dgGroup.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl_dgGroup.HeaderText = "نام حساب";
            this.Name_Hesab_Sarfasl_dgGroup.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_dgGroup.Name = "Name_Hesab_Sarfasl_dgGroup";
            this.Name_Hesab_Sarfasl_dgGroup.ReadOnly = true;
            this.Name_Hesab_Sarfasl_dgGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_dgGroup.Width = 160;
            // 
            // Code_Hesab_Sarfasl_dgGroup
            // 
            this.Code_Hesab_Sarfasl_dgGroup.DataPropertyName = "Code_Hesab_Sarfasl";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hesab_Sarfasl_dgGroup.DefaultCellStyle = dataGridViewCellStyle5;
            this.Code_Hesab_Sarfasl_dgGroup.HeaderText = "کد حساب";
            this.Code_Hesab_Sarfasl_dgGroup.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_dgGroup.Name = "Code_Hesab_Sarfasl_dgGroup";
            this.Code_Hesab_Sarfasl_dgGroup.ReadOnly = true;
            this.Code_Hesab_Sarfasl_dgGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_dgGroup.Width = 80;
            // 
            // Bed_Aval_dgGroup
            // 
            this.Bed_Aval_dgGroup.DataPropertyName = "Bed_Aval";
            this.Bed_Aval_dgGroup.HeaderText = "بد اول دوره";
            this.Bed_Aval_dgGroup.MinimumWidth = 6;
            this.Bed_Aval_dgGroup.Name = "Bed_Aval_dgGroup";
            this.Bed_Aval_dgGroup.ReadOnly = true;
            this.Bed_Aval_dgGroup.Width = 112;
            // 
            // Bes_Aval_dgGroup
            // 
            this.Bes_Aval_dgGroup.DataPropertyName = "Bes_Aval";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Bes_Aval_dgGroup.DefaultCellStyle = dataGridViewCellStyle6;
            this.Bes_Aval_dgGroup.HeaderText = "بس اول دوره";
            this.Bes_Aval_dgGroup.MaxInputLength = 300;
            this.Bes_Aval_dgGroup.MinimumWidth = 6;
            this.Bes_Aval_dgGroup.Name = "Bes_Aval_dgGroup";
            this.Bes_Aval_dgGroup.ReadOnly = true;
            this.Bes_Aval_dgGroup.Width = 112;
            // 
            // Bed_Tey_Dore_dgGroup
            // 
            this.Bed_Tey_Dore_dgGroup.DataPropertyName = "Bed_Tey_Dore";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.NullValue = null;
            this.Bed_Tey_Dore_dgGroup.DefaultCellStyle = dataGridViewCellStyle7;
            this.Bed_Tey_Dore_dgGroup.HeaderText = "بد طی دوره";
            this.Bed_Tey_Dore_dgGroup.MaxInputLength = 21;
            this.Bed_Tey_Dore_dgGroup.MinimumWidth = 6;
            this.Bed_Tey_Dore_dgGroup.Name = "Bed_Tey_Dore_dgGroup";
            this.Bed_Tey_Dore_dgGroup.ReadOnly = true;
            this.Bed_Tey_Dore_dgGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bed_Tey_Dore_dgGroup.Width = 117;
            // 
            // Bes_Tey_Dore_dgGroup
            // 
            this.Bes_Tey_Dore_dgGroup.DataPropertyName = "Bes_Tey_Dore";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.Bes_Tey_Dore_dgGroup.DefaultCellStyle = dataGridViewCellStyle8;
            this.Bes_Tey_Dore_dgGroup.HeaderText = "بس طی دوره";
            this.Bes_Tey_Dore_dgGroup.MaxInputLength = 21;
            this.Bes_Tey_Dore_dgGroup.MinimumWidth = 6;
            this.Bes_Tey_Dore_dgGroup.Name = "Bes_Tey_Dore_dgGroup";
            this.Bes_Tey_Dore_dgGroup.ReadOnly = true;
            this.Bes_Tey_Dore_dgGroup.Width = 117;
            // 
            // Bed_Ta_Konon_dgGroup
            // 
            this.Bed_Ta_Konon_dgGroup.DataPropertyName = "Bed_Ta_Konon";
            this.Bed_Ta_Konon_dgGroup.HeaderText = "بد تاکنون";
            this.Bed_Ta_Konon_dgGroup.MinimumWidth = 6;
            this.Bed_Ta_Konon_dgGroup.Name = "Bed_Ta_Konon_dgGroup";
            this.Bed_Ta_Konon_dgGroup.ReadOnly = true;
            this.Bed_Ta_Konon_dgGroup.Width = 117;
            // 
            // Bes_Ta_Konon_dgGroup
            // 
            this.Bes_Ta_Konon_dgGroup.DataPropertyName = "Bes_Ta_Konon";
            this.Bes_Ta_Konon_dgGroup.HeaderText = "بس تاکنون";
            this.Bes_Ta_Konon_dgGroup.MinimumWidth = 6;
            this.Bes_Ta_Konon_dgGroup.Name = "Bes_Ta_Konon_dgGroup";
            this.Bes_Ta_Konon_dgGroup.ReadOnly = true;
            this.Bes_Ta_Konon_dgGroup.Width = 117;
            // 
            // Bed_Mnd_dgGroup
            // 
            this.Bed_Mnd_dgGroup.DataPropertyName = "Bed_Mnd";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.Bed_Mnd_dgGroup.DefaultCellStyle = dataGridViewCellStyle9;
            this.Bed_Mnd_dgGroup.HeaderText = "مانده بد";
            this.Bed_Mnd_dgGroup.MinimumWidth = 6;
            this.Bed_Mnd_dgGroup.Name = "Bed_Mnd_dgGroup";
            this.Bed_Mnd_dgGroup.ReadOnly = true;
            this.Bed_Mnd_dgGroup.Width = 117;
            // 
            // Bes_Mnd_dgGroup
            // 
            this.Bes_Mnd_dgGroup.DataPropertyName = "Bes_Mnd";
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.Bes_Mnd_dgGroup.DefaultCellStyle = dataGridViewCellStyle10;
            this.Bes_Mnd_dgGroup.HeaderText = "مانده بس";
            this.Bes_Mnd_dgGroup.MinimumWidth = 6;
            this.Bes_Mnd_dgGroup.Name = "Bes_Mnd_dgGroup";
            this.Bes_Mnd_dgGroup.ReadOnly = true;
            this.Bes_Mnd_dgGroup.Width = 117;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage2.Controls.Add(this.txtCode_Koll);
            this.tabPage2.Controls.Add(this.txtName_Koll);
            this.tabPage2.Controls.Add(this.txtBes_Mnd_Koll);
            this.tabPage2.Controls.Add(this.txtBed_Mnd_Koll);
            this.tabPage2.Controls.Add(this.txtBed_Ta_Konon_Koll);
            this.tabPage2.Controls.Add(this.txtBes_Ta_Konon_Koll);
            this.tabPage2.Controls.Add(this.txtBed_Aval_Koll);
            this.tabPage2.Controls.Add(this.txtBes_Aval_Koll);
            this.tabPage2.Controls.Add(this.txtBes_Tey_Dore_Koll);
            this.tabPage2.Controls.Add(this.txtBed_Tey_Dore_Koll);
            this.tabPage2.Controls.Add(this.dgKoll);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1226, 461);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "        کل        ";
            // 
            // txtCode_Koll
            // 
            this.txtCode_Koll.Location = new System.Drawing.Point(941, 4);
            this.txtCode_Koll.Name = "txtCode_Koll";
            this.txtCode_Koll.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Koll.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Koll.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Koll.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Koll.Size = new System.Drawing.Size(77, 26);
            this.txtCode_Koll.TabIndex = 1142;
            this.txtCode_Koll.TextChanged += new System.EventHandler(this.txtCode_Koll_TextChanged);
            // 
            // txtName_Koll
            // 
            this.txtName_Koll.Location = new System.Drawing.Point(1021, 4);
            this.txtName_Koll.Name = "txtName_Koll";
            this.txtName_Koll.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Koll.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Koll.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Koll.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Koll.Size = new System.Drawing.Size(159, 26);
            this.txtName_Koll.TabIndex = 1141;
            this.txtName_Koll.TextChanged += new System.EventHandler(this.txtName_Koll_TextChanged);
            // 
            // txtBes_Mnd_Koll
            // 
            this.txtBes_Mnd_Koll.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Mnd_Koll.Location = new System.Drawing.Point(5, 434);
            this.txtBes_Mnd_Koll.MaxLength = 14;
            this.txtBes_Mnd_Koll.Name = "txtBes_Mnd_Koll";
            this.txtBes_Mnd_Koll.ReadOnly = true;
            this.txtBes_Mnd_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Mnd_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Mnd_Koll.TabIndex = 1136;
            this.txtBes_Mnd_Koll.Text = "0";
            this.txtBes_Mnd_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Mnd_Koll.TextChanged += new System.EventHandler(this.txtBes_Mnd_Koll_TextChanged);
            // 
            // txtBed_Mnd_Koll
            // 
            this.txtBed_Mnd_Koll.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Mnd_Koll.Location = new System.Drawing.Point(123, 434);
            this.txtBed_Mnd_Koll.MaxLength = 14;
            this.txtBed_Mnd_Koll.Name = "txtBed_Mnd_Koll";
            this.txtBed_Mnd_Koll.ReadOnly = true;
            this.txtBed_Mnd_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Mnd_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Mnd_Koll.TabIndex = 1135;
            this.txtBed_Mnd_Koll.Text = "0";
            this.txtBed_Mnd_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Mnd_Koll.TextChanged += new System.EventHandler(this.txtBed_Mnd_Koll_TextChanged);
            // 
            // txtBed_Ta_Konon_Koll
            // 
            this.txtBed_Ta_Konon_Koll.Location = new System.Drawing.Point(362, 434);
            this.txtBed_Ta_Konon_Koll.MaxLength = 14;
            this.txtBed_Ta_Konon_Koll.Name = "txtBed_Ta_Konon_Koll";
            this.txtBed_Ta_Konon_Koll.ReadOnly = true;
            this.txtBed_Ta_Konon_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Ta_Konon_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Ta_Konon_Koll.TabIndex = 1133;
            this.txtBed_Ta_Konon_Koll.Text = "0";
            this.txtBed_Ta_Konon_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Ta_Konon_Koll.TextChanged += new System.EventHandler(this.txtBed_Ta_Konon_Koll_TextChanged);
            // 
            // txtBes_Ta_Konon_Koll
            // 
            this.txtBes_Ta_Konon_Koll.Location = new System.Drawing.Point(243, 434);
            this.txtBes_Ta_Konon_Koll.MaxLength = 14;
            this.txtBes_Ta_Konon_Koll.Name = "txtBes_Ta_Konon_Koll";
            this.txtBes_Ta_Konon_Koll.ReadOnly = true;
            this.txtBes_Ta_Konon_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Ta_Konon_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Ta_Konon_Koll.TabIndex = 1134;
            this.txtBes_Ta_Konon_Koll.Text = "0";
            this.txtBes_Ta_Konon_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Ta_Konon_Koll.TextChanged += new System.EventHandler(this.txtBes_Ta_Konon_Koll_TextChanged);
            // 
            // txtBed_Aval_Koll
            // 
            this.txtBed_Aval_Koll.Location = new System.Drawing.Point(835, 434);
            this.txtBed_Aval_Koll.MaxLength = 14;
            this.txtBed_Aval_Koll.Name = "txtBed_Aval_Koll";
            this.txtBed_Aval_Koll.ReadOnly = true;
            this.txtBed_Aval_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Aval_Koll.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Aval_Koll.TabIndex = 1129;
            this.txtBed_Aval_Koll.Text = "0";
            this.txtBed_Aval_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Aval_Koll.TextChanged += new System.EventHandler(this.txtBed_Aval_Koll_TextChanged);
            // 
            // txtBes_Aval_Koll
            // 
            this.txtBes_Aval_Koll.Location = new System.Drawing.Point(720, 434);
            this.txtBes_Aval_Koll.MaxLength = 14;
            this.txtBes_Aval_Koll.Name = "txtBes_Aval_Koll";
            this.txtBes_Aval_Koll.ReadOnly = true;
            this.txtBes_Aval_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Aval_Koll.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Aval_Koll.TabIndex = 1130;
            this.txtBes_Aval_Koll.Text = "0";
            this.txtBes_Aval_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Aval_Koll.TextChanged += new System.EventHandler(this.txtBes_Aval_Koll_TextChanged);
            // 
            // txtBes_Tey_Dore_Koll
            // 
            this.txtBes_Tey_Dore_Koll.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Tey_Dore_Koll.Location = new System.Drawing.Point(482, 434);
            this.txtBes_Tey_Dore_Koll.MaxLength = 14;
            this.txtBes_Tey_Dore_Koll.Name = "txtBes_Tey_Dore_Koll";
            this.txtBes_Tey_Dore_Koll.ReadOnly = true;
            this.txtBes_Tey_Dore_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Tey_Dore_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Tey_Dore_Koll.TabIndex = 1132;
            this.txtBes_Tey_Dore_Koll.Text = "0";
            this.txtBes_Tey_Dore_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Tey_Dore_Koll.TextChanged += new System.EventHandler(this.txtBes_Tey_Dore_Koll_TextChanged);
            // 
            // txtBed_Tey_Dore_Koll
            // 
            this.txtBed_Tey_Dore_Koll.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Tey_Dore_Koll.Location = new System.Drawing.Point(600, 434);
            this.txtBed_Tey_Dore_Koll.MaxLength = 14;
            this.txtBed_Tey_Dore_Koll.Name = "txtBed_Tey_Dore_Koll";
            this.txtBed_Tey_Dore_Koll.ReadOnly = true;
            this.txtBed_Tey_Dore_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Tey_Dore_Koll.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Tey_Dore_Koll.TabIndex = 1131;
            this.txtBed_Tey_Dore_Koll.Text = "0";
            this.txtBed_Tey_Dore_Koll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Tey_Dore_Koll.TextChanged += new System.EventHandler(this.txtBed_Tey_Dore_Koll_TextChanged);
            // 
            // dgKoll
            // 
            this.dgKoll.AllowUserToAddRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgKoll.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgKoll.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKoll.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgKoll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKoll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgKoll,
            this.Name_Hesab_Sarfasl_dgKoll,
            this.Code_Hesab_Sarfasl_dgKoll,
            this.Bed_Aval_dgKoll,
            this.Bes_Aval_dgKoll,
            this.Bed_Tey_Dore_dgKoll,
            this.Bes_Tey_Dore_dgKoll,
            this.Bed_Ta_Konon_dgKoll,
            this.Bes_Ta_Konon_dgKoll,
            this.Bed_Mnd_dgKoll,
            this.Bes_Mnd_dgKoll});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKoll.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgKoll.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgKoll.Location = new System.Drawing.Point(2, 29);
            this.dgKoll.MultiSelect = false;
            this.dgKoll.Name = "dgKoll";
            this.dgKoll.ReadOnly = true;
            this.dgKoll.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgKoll.RowHeadersVisible = false;
            this.dgKoll.RowHeadersWidth = 51;
            this.dgKoll.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKoll.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgKoll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKoll.Size = new System.Drawing.Size(1223, 402);
            this.dgKoll.StandardTab = true;
            this.dgKoll.TabIndex = 2;
            this.dgKoll.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKoll_CellDoubleClick);
            this.dgKoll.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKoll_CellFormatting);
            // 
            // clmRadif_dgKoll
            // 
            this.clmRadif_dgKoll.DataPropertyName = "clmRadif_dgKoll";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgKoll.DefaultCellStyle = dataGridViewCellStyle14;
            this.clmRadif_dgKoll.HeaderText = "ردیف";
            this.clmRadif_dgKoll.MinimumWidth = 6;
            this.clmRadif_dgKoll.Name = "clmRadif_dgKoll";
            this.clmRadif_dgKoll.ReadOnly = true;
            this.clmRadif_dgKoll.Width = 40;
            // 
            // Name_Hesab_Sarfasl_dgKoll
            // 
            this.Name_Hesab_Sarfasl_dgKoll.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl_dgKoll.HeaderText = "نام حساب";
            this.Name_Hesab_Sarfasl_dgKoll.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_dgKoll.Name = "Name_Hesab_Sarfasl_dgKoll";
            this.Name_Hesab_Sarfasl_dgKoll.ReadOnly = true;
            this.Name_Hesab_Sarfasl_dgKoll.Width = 160;
            // 
            // Code_Hesab_Sarfasl_dgKoll
            // 
            this.Code_Hesab_Sarfasl_dgKoll.DataPropertyName = "Code_Hesab_Sarfasl";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hesab_Sarfasl_dgKoll.DefaultCellStyle = dataGridViewCellStyle15;
            this.Code_Hesab_Sarfasl_dgKoll.HeaderText = "کد حساب";
            this.Code_Hesab_Sarfasl_dgKoll.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_dgKoll.Name = "Code_Hesab_Sarfasl_dgKoll";
            this.Code_Hesab_Sarfasl_dgKoll.ReadOnly = true;
            this.Code_Hesab_Sarfasl_dgKoll.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_dgKoll.Width = 80;
            // 
            // Bed_Aval_dgKoll
            // 
            this.Bed_Aval_dgKoll.DataPropertyName = "Bed_Aval";
            this.Bed_Aval_dgKoll.HeaderText = "بد اول دوره";
            this.Bed_Aval_dgKoll.MinimumWidth = 6;
            this.Bed_Aval_dgKoll.Name = "Bed_Aval_dgKoll";
            this.Bed_Aval_dgKoll.ReadOnly = true;
            this.Bed_Aval_dgKoll.Width = 112;
            // 
            // Bes_Aval_dgKoll
            // 
            this.Bes_Aval_dgKoll.DataPropertyName = "Bes_Aval";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Bes_Aval_dgKoll.DefaultCellStyle = dataGridViewCellStyle16;
            this.Bes_Aval_dgKoll.HeaderText = "بس اول دوره";
            this.Bes_Aval_dgKoll.MaxInputLength = 300;
            this.Bes_Aval_dgKoll.MinimumWidth = 6;
            this.Bes_Aval_dgKoll.Name = "Bes_Aval_dgKoll";
            this.Bes_Aval_dgKoll.ReadOnly = true;
            this.Bes_Aval_dgKoll.Width = 112;
            // 
            // Bed_Tey_Dore_dgKoll
            // 
            this.Bed_Tey_Dore_dgKoll.DataPropertyName = "Bed_Tey_Dore";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.NullValue = null;
            this.Bed_Tey_Dore_dgKoll.DefaultCellStyle = dataGridViewCellStyle17;
            this.Bed_Tey_Dore_dgKoll.HeaderText = "بد طی دوره";
            this.Bed_Tey_Dore_dgKoll.MaxInputLength = 21;
            this.Bed_Tey_Dore_dgKoll.MinimumWidth = 6;
            this.Bed_Tey_Dore_dgKoll.Name = "Bed_Tey_Dore_dgKoll";
            this.Bed_Tey_Dore_dgKoll.ReadOnly = true;
            this.Bed_Tey_Dore_dgKoll.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bed_Tey_Dore_dgKoll.Width = 117;
            // 
            // Bes_Tey_Dore_dgKoll
            // 
            this.Bes_Tey_Dore_dgKoll.DataPropertyName = "Bes_Tey_Dore";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            this.Bes_Tey_Dore_dgKoll.DefaultCellStyle = dataGridViewCellStyle18;
            this.Bes_Tey_Dore_dgKoll.HeaderText = "بس طی دوره";
            this.Bes_Tey_Dore_dgKoll.MaxInputLength = 21;
            this.Bes_Tey_Dore_dgKoll.MinimumWidth = 6;
            this.Bes_Tey_Dore_dgKoll.Name = "Bes_Tey_Dore_dgKoll";
            this.Bes_Tey_Dore_dgKoll.ReadOnly = true;
            this.Bes_Tey_Dore_dgKoll.Width = 117;
            // 
            // Bed_Ta_Konon_dgKoll
            // 
            this.Bed_Ta_Konon_dgKoll.DataPropertyName = "Bed_Ta_Konon";
            this.Bed_Ta_Konon_dgKoll.HeaderText = "بد تاکنون";
            this.Bed_Ta_Konon_dgKoll.MinimumWidth = 6;
            this.Bed_Ta_Konon_dgKoll.Name = "Bed_Ta_Konon_dgKoll";
            this.Bed_Ta_Konon_dgKoll.ReadOnly = true;
            this.Bed_Ta_Konon_dgKoll.Width = 117;
            // 
            // Bes_Ta_Konon_dgKoll
            // 
            this.Bes_Ta_Konon_dgKoll.DataPropertyName = "Bes_Ta_Konon";
            this.Bes_Ta_Konon_dgKoll.HeaderText = "بس تاکنون";
            this.Bes_Ta_Konon_dgKoll.MinimumWidth = 6;
            this.Bes_Ta_Konon_dgKoll.Name = "Bes_Ta_Konon_dgKoll";
            this.Bes_Ta_Konon_dgKoll.ReadOnly = true;
            this.Bes_Ta_Konon_dgKoll.Width = 117;
            // 
            // Bed_Mnd_dgKoll
            // 
            this.Bed_Mnd_dgKoll.DataPropertyName = "Bed_Mnd";
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            this.Bed_Mnd_dgKoll.DefaultCellStyle = dataGridViewCellStyle19;
            this.Bed_Mnd_dgKoll.HeaderText = "مانده بد";
            this.Bed_Mnd_dgKoll.MinimumWidth = 6;
            this.Bed_Mnd_dgKoll.Name = "Bed_Mnd_dgKoll";
            this.Bed_Mnd_dgKoll.ReadOnly = true;
            this.Bed_Mnd_dgKoll.Width = 117;
            // 
            // Bes_Mnd_dgKoll
            // 
            this.Bes_Mnd_dgKoll.DataPropertyName = "Bes_Mnd";
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            this.Bes_Mnd_dgKoll.DefaultCellStyle = dataGridViewCellStyle20;
            this.Bes_Mnd_dgKoll.HeaderText = "مانده بس";
            this.Bes_Mnd_dgKoll.MinimumWidth = 6;
            this.Bes_Mnd_dgKoll.Name = "Bes_Mnd_dgKoll";
            this.Bes_Mnd_dgKoll.ReadOnly = true;
            this.Bes_Mnd_dgKoll.Width = 117;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtSearchBes_Mnd_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBed_Mnd_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBes_Ta_Konon_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBed_Ta_Konon_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBes_Tey_Dore_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBed_Tey_Dore_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBes_Aval_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchBed_Aval_dgMoein);
            this.tabPage4.Controls.Add(this.txtSearchCode_Moein);
            this.tabPage4.Controls.Add(this.txtSearchName_Moein);
            this.tabPage4.Controls.Add(this.txtBes_Mnd_Moein);
            this.tabPage4.Controls.Add(this.txtBed_Mnd_Moein);
            this.tabPage4.Controls.Add(this.txtBed_Ta_Konon_Moein);
            this.tabPage4.Controls.Add(this.txtBes_Ta_Konon_Moein);
            this.tabPage4.Controls.Add(this.txtBed_Aval_Moein);
            this.tabPage4.Controls.Add(this.txtBes_Aval_Moein);
            this.tabPage4.Controls.Add(this.txtBes_Tey_Dore_Moein);
            this.tabPage4.Controls.Add(this.txtBed_Tey_Dore_Moein);
            this.tabPage4.Controls.Add(this.dgMoein);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1226, 461);
            this.tabPage4.TabIndex = 9;
            this.tabPage4.Text = "        معین        ";
            // 
            // txtSearchBes_Mnd_dgMoein
            // 
            this.txtSearchBes_Mnd_dgMoein.Location = new System.Drawing.Point(15, 4);
            this.txtSearchBes_Mnd_dgMoein.Name = "txtSearchBes_Mnd_dgMoein";
            this.txtSearchBes_Mnd_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Mnd_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Mnd_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Mnd_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Mnd_dgMoein.Size = new System.Drawing.Size(116, 26);
            this.txtSearchBes_Mnd_dgMoein.TabIndex = 1156;
            this.txtSearchBes_Mnd_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBes_Mnd_dgMoein_TextChanged);
            // 
            // txtSearchBed_Mnd_dgMoein
            // 
            this.txtSearchBed_Mnd_dgMoein.Location = new System.Drawing.Point(134, 4);
            this.txtSearchBed_Mnd_dgMoein.Name = "txtSearchBed_Mnd_dgMoein";
            this.txtSearchBed_Mnd_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Mnd_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Mnd_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Mnd_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Mnd_dgMoein.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBed_Mnd_dgMoein.TabIndex = 1155;
            this.txtSearchBed_Mnd_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBed_Mnd_dgMoein_TextChanged);
            // 
            // txtSearchBes_Ta_Konon_dgMoein
            // 
            this.txtSearchBes_Ta_Konon_dgMoein.Location = new System.Drawing.Point(252, 4);
            this.txtSearchBes_Ta_Konon_dgMoein.Name = "txtSearchBes_Ta_Konon_dgMoein";
            this.txtSearchBes_Ta_Konon_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Ta_Konon_dgMoein.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBes_Ta_Konon_dgMoein.TabIndex = 1154;
            this.txtSearchBes_Ta_Konon_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBes_Ta_Konon_dgMoein_TextChanged);
            // 
            // txtSearchBed_Ta_Konon_dgMoein
            // 
            this.txtSearchBed_Ta_Konon_dgMoein.Location = new System.Drawing.Point(369, 4);
            this.txtSearchBed_Ta_Konon_dgMoein.Name = "txtSearchBed_Ta_Konon_dgMoein";
            this.txtSearchBed_Ta_Konon_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Ta_Konon_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Ta_Konon_dgMoein.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBed_Ta_Konon_dgMoein.TabIndex = 1153;
            this.txtSearchBed_Ta_Konon_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBed_Ta_Konon_dgMoein_TextChanged);
            // 
            // txtSearchBes_Tey_Dore_dgMoein
            // 
            this.txtSearchBes_Tey_Dore_dgMoein.Location = new System.Drawing.Point(486, 4);
            this.txtSearchBes_Tey_Dore_dgMoein.Name = "txtSearchBes_Tey_Dore_dgMoein";
            this.txtSearchBes_Tey_Dore_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Tey_Dore_dgMoein.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBes_Tey_Dore_dgMoein.TabIndex = 1152;
            this.txtSearchBes_Tey_Dore_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBes_Tey_Dore_dgMoein_TextChanged);
            // 
            // txtSearchBed_Tey_Dore_dgMoein
            // 
            this.txtSearchBed_Tey_Dore_dgMoein.Location = new System.Drawing.Point(603, 4);
            this.txtSearchBed_Tey_Dore_dgMoein.Name = "txtSearchBed_Tey_Dore_dgMoein";
            this.txtSearchBed_Tey_Dore_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Tey_Dore_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Tey_Dore_dgMoein.Size = new System.Drawing.Size(113, 26);
            this.txtSearchBed_Tey_Dore_dgMoein.TabIndex = 1151;
            this.txtSearchBed_Tey_Dore_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBed_Tey_Dore_dgMoein_TextChanged);
            // 
            // txtSearchBes_Aval_dgMoein
            // 
            this.txtSearchBes_Aval_dgMoein.Location = new System.Drawing.Point(719, 4);
            this.txtSearchBes_Aval_dgMoein.Name = "txtSearchBes_Aval_dgMoein";
            this.txtSearchBes_Aval_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Aval_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Aval_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Aval_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Aval_dgMoein.Size = new System.Drawing.Size(109, 26);
            this.txtSearchBes_Aval_dgMoein.TabIndex = 1150;
            this.txtSearchBes_Aval_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBes_Aval_dgMoein_TextChanged);
            // 
            // txtSearchBed_Aval_dgMoein
            // 
            this.txtSearchBed_Aval_dgMoein.Location = new System.Drawing.Point(832, 4);
            this.txtSearchBed_Aval_dgMoein.Name = "txtSearchBed_Aval_dgMoein";
            this.txtSearchBed_Aval_dgMoein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Aval_dgMoein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Aval_dgMoein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Aval_dgMoein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Aval_dgMoein.Size = new System.Drawing.Size(106, 26);
            this.txtSearchBed_Aval_dgMoein.TabIndex = 1149;
            this.txtSearchBed_Aval_dgMoein.TextChanged += new System.EventHandler(this.txtSearchBed_Aval_dgMoein_TextChanged);
            // 
            // txtSearchCode_Moein
            // 
            this.txtSearchCode_Moein.Location = new System.Drawing.Point(941, 4);
            this.txtSearchCode_Moein.Name = "txtSearchCode_Moein";
            this.txtSearchCode_Moein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchCode_Moein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchCode_Moein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchCode_Moein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchCode_Moein.Size = new System.Drawing.Size(77, 26);
            this.txtSearchCode_Moein.TabIndex = 1138;
            this.txtSearchCode_Moein.TextChanged += new System.EventHandler(this.txtSearchCode_Moein_TextChanged);
            // 
            // txtSearchName_Moein
            // 
            this.txtSearchName_Moein.Location = new System.Drawing.Point(1021, 4);
            this.txtSearchName_Moein.Name = "txtSearchName_Moein";
            this.txtSearchName_Moein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchName_Moein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchName_Moein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchName_Moein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchName_Moein.Size = new System.Drawing.Size(159, 26);
            this.txtSearchName_Moein.TabIndex = 1137;
            this.txtSearchName_Moein.TextChanged += new System.EventHandler(this.txtSearchName_Moein_TextChanged);
            // 
            // txtBes_Mnd_Moein
            // 
            this.txtBes_Mnd_Moein.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Mnd_Moein.Location = new System.Drawing.Point(3, 434);
            this.txtBes_Mnd_Moein.MaxLength = 14;
            this.txtBes_Mnd_Moein.Name = "txtBes_Mnd_Moein";
            this.txtBes_Mnd_Moein.ReadOnly = true;
            this.txtBes_Mnd_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Mnd_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Mnd_Moein.TabIndex = 1136;
            this.txtBes_Mnd_Moein.Text = "0";
            this.txtBes_Mnd_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Mnd_Moein.TextChanged += new System.EventHandler(this.txtBes_Mnd_Moein_TextChanged);
            // 
            // txtBed_Mnd_Moein
            // 
            this.txtBed_Mnd_Moein.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Mnd_Moein.Location = new System.Drawing.Point(122, 434);
            this.txtBed_Mnd_Moein.MaxLength = 14;
            this.txtBed_Mnd_Moein.Name = "txtBed_Mnd_Moein";
            this.txtBed_Mnd_Moein.ReadOnly = true;
            this.txtBed_Mnd_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Mnd_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Mnd_Moein.TabIndex = 1135;
            this.txtBed_Mnd_Moein.Text = "0";
            this.txtBed_Mnd_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Mnd_Moein.TextChanged += new System.EventHandler(this.txtBed_Mnd_Moein_TextChanged);
            // 
            // txtBed_Ta_Konon_Moein
            // 
            this.txtBed_Ta_Konon_Moein.Location = new System.Drawing.Point(361, 434);
            this.txtBed_Ta_Konon_Moein.MaxLength = 14;
            this.txtBed_Ta_Konon_Moein.Name = "txtBed_Ta_Konon_Moein";
            this.txtBed_Ta_Konon_Moein.ReadOnly = true;
            this.txtBed_Ta_Konon_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Ta_Konon_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Ta_Konon_Moein.TabIndex = 1133;
            this.txtBed_Ta_Konon_Moein.Text = "0";
            this.txtBed_Ta_Konon_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Ta_Konon_Moein.TextChanged += new System.EventHandler(this.txtBed_Ta_Konon_Moein_TextChanged);
            // 
            // txtBes_Ta_Konon_Moein
            // 
            this.txtBes_Ta_Konon_Moein.Location = new System.Drawing.Point(242, 434);
            this.txtBes_Ta_Konon_Moein.MaxLength = 14;
            this.txtBes_Ta_Konon_Moein.Name = "txtBes_Ta_Konon_Moein";
            this.txtBes_Ta_Konon_Moein.ReadOnly = true;
            this.txtBes_Ta_Konon_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Ta_Konon_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Ta_Konon_Moein.TabIndex = 1134;
            this.txtBes_Ta_Konon_Moein.Text = "0";
            this.txtBes_Ta_Konon_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Ta_Konon_Moein.TextChanged += new System.EventHandler(this.txtBes_Ta_Konon_Moein_TextChanged);
            // 
            // txtBed_Aval_Moein
            // 
            this.txtBed_Aval_Moein.Location = new System.Drawing.Point(835, 434);
            this.txtBed_Aval_Moein.MaxLength = 14;
            this.txtBed_Aval_Moein.Name = "txtBed_Aval_Moein";
            this.txtBed_Aval_Moein.ReadOnly = true;
            this.txtBed_Aval_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Aval_Moein.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Aval_Moein.TabIndex = 1129;
            this.txtBed_Aval_Moein.Text = "0";
            this.txtBed_Aval_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Aval_Moein.TextChanged += new System.EventHandler(this.txtBed_Aval_Moein_TextChanged);
            // 
            // txtBes_Aval_Moein
            // 
            this.txtBes_Aval_Moein.Location = new System.Drawing.Point(720, 434);
            this.txtBes_Aval_Moein.MaxLength = 14;
            this.txtBes_Aval_Moein.Name = "txtBes_Aval_Moein";
            this.txtBes_Aval_Moein.ReadOnly = true;
            this.txtBes_Aval_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Aval_Moein.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Aval_Moein.TabIndex = 1130;
            this.txtBes_Aval_Moein.Text = "0";
            this.txtBes_Aval_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Aval_Moein.TextChanged += new System.EventHandler(this.txtBes_Aval_Moein_TextChanged);
            // 
            // txtBes_Tey_Dore_Moein
            // 
            this.txtBes_Tey_Dore_Moein.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Tey_Dore_Moein.Location = new System.Drawing.Point(481, 434);
            this.txtBes_Tey_Dore_Moein.MaxLength = 14;
            this.txtBes_Tey_Dore_Moein.Name = "txtBes_Tey_Dore_Moein";
            this.txtBes_Tey_Dore_Moein.ReadOnly = true;
            this.txtBes_Tey_Dore_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Tey_Dore_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Tey_Dore_Moein.TabIndex = 1132;
            this.txtBes_Tey_Dore_Moein.Text = "0";
            this.txtBes_Tey_Dore_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Tey_Dore_Moein.TextChanged += new System.EventHandler(this.txtBes_Tey_Dore_Moein_TextChanged);
            // 
            // txtBed_Tey_Dore_Moein
            // 
            this.txtBed_Tey_Dore_Moein.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Tey_Dore_Moein.Location = new System.Drawing.Point(600, 434);
            this.txtBed_Tey_Dore_Moein.MaxLength = 14;
            this.txtBed_Tey_Dore_Moein.Name = "txtBed_Tey_Dore_Moein";
            this.txtBed_Tey_Dore_Moein.ReadOnly = true;
            this.txtBed_Tey_Dore_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Tey_Dore_Moein.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Tey_Dore_Moein.TabIndex = 1131;
            this.txtBed_Tey_Dore_Moein.Text = "0";
            this.txtBed_Tey_Dore_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Tey_Dore_Moein.TextChanged += new System.EventHandler(this.txtBed_Tey_Dore_Moein_TextChanged);
            // 
            // dgMoein
            // 
            this.dgMoein.AllowUserToAddRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgMoein.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgMoein.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMoein.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgMoein.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMoein.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgMoein,
            this.Name_Hesab_Sarfasl_dgMoein,
            this.Code_Hesab_Sarfasl_dgMoein,
            this.Bed_Aval_dgMoein,
            this.Bes_Aval_dgMoein,
            this.Bed_Tey_Dore_dgMoein,
            this.Bes_Tey_Dore_dgMoein,
            this.Bed_Ta_Konon_dgMoein,
            this.Bes_Ta_Konon_dgMoein,
            this.Bed_Mnd_dgMoein,
            this.Bes_Mnd_dgMoein});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMoein.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgMoein.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMoein.Location = new System.Drawing.Point(2, 29);
            this.dgMoein.MultiSelect = false;
            this.dgMoein.Name = "dgMoein";
            this.dgMoein.ReadOnly = true;
            this.dgMoein.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgMoein.RowHeadersVisible = false;
            this.dgMoein.RowHeadersWidth = 51;
            this.dgMoein.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMoein.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgMoein.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMoein.Size = new System.Drawing.Size(1223, 401);
            this.dgMoein.StandardTab = true;
            this.dgMoein.TabIndex = 3;
            this.dgMoein.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMoein_CellDoubleClick);
            this.dgMoein.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMoein_CellFormatting);
            // 
            // clmRadif_dgMoein
            // 
            this.clmRadif_dgMoein.DataPropertyName = "clmRadif_dgMoein";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgMoein.DefaultCellStyle = dataGridViewCellStyle24;
            this.clmRadif_dgMoein.HeaderText = "ردیف";
            this.clmRadif_dgMoein.MinimumWidth = 6;
            this.clmRadif_dgMoein.Name = "clmRadif_dgMoein";
            this.clmRadif_dgMoein.ReadOnly = true;
            this.clmRadif_dgMoein.Width = 40;
            // 
            // Name_Hesab_Sarfasl_dgMoein
            // 
            this.Name_Hesab_Sarfasl_dgMoein.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl_dgMoein.HeaderText = "نام حساب";
            this.Name_Hesab_Sarfasl_dgMoein.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_dgMoein.Name = "Name_Hesab_Sarfasl_dgMoein";
            this.Name_Hesab_Sarfasl_dgMoein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_dgMoein.Width = 160;
            // 
            // Code_Hesab_Sarfasl_dgMoein
            // 
            this.Code_Hesab_Sarfasl_dgMoein.DataPropertyName = "Code_Hesab_Sarfasl";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hesab_Sarfasl_dgMoein.DefaultCellStyle = dataGridViewCellStyle25;
            this.Code_Hesab_Sarfasl_dgMoein.HeaderText = "کد حساب";
            this.Code_Hesab_Sarfasl_dgMoein.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_dgMoein.Name = "Code_Hesab_Sarfasl_dgMoein";
            this.Code_Hesab_Sarfasl_dgMoein.ReadOnly = true;
            this.Code_Hesab_Sarfasl_dgMoein.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_dgMoein.Width = 80;
            // 
            // Bed_Aval_dgMoein
            // 
            this.Bed_Aval_dgMoein.DataPropertyName = "Bed_Aval";
            this.Bed_Aval_dgMoein.HeaderText = "بد اول دوره";
            this.Bed_Aval_dgMoein.MinimumWidth = 6;
            this.Bed_Aval_dgMoein.Name = "Bed_Aval_dgMoein";
            this.Bed_Aval_dgMoein.ReadOnly = true;
            this.Bed_Aval_dgMoein.Width = 112;
            // 
            // Bes_Aval_dgMoein
            // 
            this.Bes_Aval_dgMoein.DataPropertyName = "Bes_Aval";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Bes_Aval_dgMoein.DefaultCellStyle = dataGridViewCellStyle26;
            this.Bes_Aval_dgMoein.HeaderText = "بس اول دوره";
            this.Bes_Aval_dgMoein.MaxInputLength = 300;
            this.Bes_Aval_dgMoein.MinimumWidth = 6;
            this.Bes_Aval_dgMoein.Name = "Bes_Aval_dgMoein";
            this.Bes_Aval_dgMoein.ReadOnly = true;
            this.Bes_Aval_dgMoein.Width = 112;
            // 
            // Bed_Tey_Dore_dgMoein
            // 
            this.Bed_Tey_Dore_dgMoein.DataPropertyName = "Bed_Tey_Dore";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.NullValue = null;
            this.Bed_Tey_Dore_dgMoein.DefaultCellStyle = dataGridViewCellStyle27;
            this.Bed_Tey_Dore_dgMoein.HeaderText = "بد طی دوره";
            this.Bed_Tey_Dore_dgMoein.MaxInputLength = 21;
            this.Bed_Tey_Dore_dgMoein.MinimumWidth = 6;
            this.Bed_Tey_Dore_dgMoein.Name = "Bed_Tey_Dore_dgMoein";
            this.Bed_Tey_Dore_dgMoein.ReadOnly = true;
            this.Bed_Tey_Dore_dgMoein.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bed_Tey_Dore_dgMoein.Width = 117;
            // 
            // Bes_Tey_Dore_dgMoein
            // 
            this.Bes_Tey_Dore_dgMoein.DataPropertyName = "Bes_Tey_Dore";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.White;
            this.Bes_Tey_Dore_dgMoein.DefaultCellStyle = dataGridViewCellStyle28;
            this.Bes_Tey_Dore_dgMoein.HeaderText = "بس طی دوره";
            this.Bes_Tey_Dore_dgMoein.MaxInputLength = 21;
            this.Bes_Tey_Dore_dgMoein.MinimumWidth = 6;
            this.Bes_Tey_Dore_dgMoein.Name = "Bes_Tey_Dore_dgMoein";
            this.Bes_Tey_Dore_dgMoein.ReadOnly = true;
            this.Bes_Tey_Dore_dgMoein.Width = 117;
            // 
            // Bed_Ta_Konon_dgMoein
            // 
            this.Bed_Ta_Konon_dgMoein.DataPropertyName = "Bed_Ta_Konon";
            this.Bed_Ta_Konon_dgMoein.HeaderText = "بد تاکنون";
            this.Bed_Ta_Konon_dgMoein.MinimumWidth = 6;
            this.Bed_Ta_Konon_dgMoein.Name = "Bed_Ta_Konon_dgMoein";
            this.Bed_Ta_Konon_dgMoein.ReadOnly = true;
            this.Bed_Ta_Konon_dgMoein.Width = 117;
            // 
            // Bes_Ta_Konon_dgMoein
            // 
            this.Bes_Ta_Konon_dgMoein.DataPropertyName = "Bes_Ta_Konon";
            this.Bes_Ta_Konon_dgMoein.HeaderText = "بس تاکنون";
            this.Bes_Ta_Konon_dgMoein.MinimumWidth = 6;
            this.Bes_Ta_Konon_dgMoein.Name = "Bes_Ta_Konon_dgMoein";
            this.Bes_Ta_Konon_dgMoein.ReadOnly = true;
            this.Bes_Ta_Konon_dgMoein.Width = 117;
            // 
            // Bed_Mnd_dgMoein
            // 
            this.Bed_Mnd_dgMoein.DataPropertyName = "Bed_Mnd";
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.White;
            this.Bed_Mnd_dgMoein.DefaultCellStyle = dataGridViewCellStyle29;
            this.Bed_Mnd_dgMoein.HeaderText = "مانده بد";
            this.Bed_Mnd_dgMoein.MinimumWidth = 6;
            this.Bed_Mnd_dgMoein.Name = "Bed_Mnd_dgMoein";
            this.Bed_Mnd_dgMoein.ReadOnly = true;
            this.Bed_Mnd_dgMoein.Width = 117;
            // 
            // Bes_Mnd_dgMoein
            // 
            this.Bes_Mnd_dgMoein.DataPropertyName = "Bes_Mnd";
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.White;
            this.Bes_Mnd_dgMoein.DefaultCellStyle = dataGridViewCellStyle30;
            this.Bes_Mnd_dgMoein.HeaderText = "مانده بس";
            this.Bes_Mnd_dgMoein.MinimumWidth = 6;
            this.Bes_Mnd_dgMoein.Name = "Bes_Mnd_dgMoein";
            this.Bes_Mnd_dgMoein.ReadOnly = true;
            this.Bes_Mnd_dgMoein.Width = 117;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage3.Controls.Add(this.txtSearchBes_Mnd_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBed_Mnd_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBes_Ta_Konon_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBed_Ta_Konon_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBes_Tey_Dore_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBed_Tey_Dore_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBes_Aval_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchBed_Aval_dgTafsil);
            this.tabPage3.Controls.Add(this.txtSearchCode_Tafsil);
            this.tabPage3.Controls.Add(this.txtSearchName_Tafsil);
            this.tabPage3.Controls.Add(this.txtBes_Mnd_Tafsil);
            this.tabPage3.Controls.Add(this.txtBed_Mnd_Tafsil);
            this.tabPage3.Controls.Add(this.txtBed_Ta_Konon_Tafsil);
            this.tabPage3.Controls.Add(this.txtBes_Ta_Konon_Tafsil);
            this.tabPage3.Controls.Add(this.txtBed_Aval_Tafsil);
            this.tabPage3.Controls.Add(this.txtBes_Aval_Tafsil);
            this.tabPage3.Controls.Add(this.txtBes_Tey_Dore_Tafsil);
            this.tabPage3.Controls.Add(this.txtBed_Tey_Dore_Tafsil);
            this.tabPage3.Controls.Add(this.dgTafsil);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1226, 461);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "        تفصیل        ";
            // 
            // txtSearchBes_Mnd_dgTafsil
            // 
            this.txtSearchBes_Mnd_dgTafsil.Location = new System.Drawing.Point(13, 4);
            this.txtSearchBes_Mnd_dgTafsil.Name = "txtSearchBes_Mnd_dgTafsil";
            this.txtSearchBes_Mnd_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Mnd_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Mnd_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Mnd_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Mnd_dgTafsil.Size = new System.Drawing.Size(116, 26);
            this.txtSearchBes_Mnd_dgTafsil.TabIndex = 1148;
            this.txtSearchBes_Mnd_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBes_Mnd_dgTafsil_TextChanged);
            // 
            // txtSearchBed_Mnd_dgTafsil
            // 
            this.txtSearchBed_Mnd_dgTafsil.Location = new System.Drawing.Point(132, 4);
            this.txtSearchBed_Mnd_dgTafsil.Name = "txtSearchBed_Mnd_dgTafsil";
            this.txtSearchBed_Mnd_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Mnd_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Mnd_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Mnd_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Mnd_dgTafsil.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBed_Mnd_dgTafsil.TabIndex = 1147;
            this.txtSearchBed_Mnd_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBed_Mnd_dgTafsil_TextChanged);
            // 
            // txtSearchBes_Ta_Konon_dgTafsil
            // 
            this.txtSearchBes_Ta_Konon_dgTafsil.Location = new System.Drawing.Point(250, 4);
            this.txtSearchBes_Ta_Konon_dgTafsil.Name = "txtSearchBes_Ta_Konon_dgTafsil";
            this.txtSearchBes_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Ta_Konon_dgTafsil.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBes_Ta_Konon_dgTafsil.TabIndex = 1146;
            this.txtSearchBes_Ta_Konon_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBes_Ta_Konon_dgTafsil_TextChanged);
            // 
            // txtSearchBed_Ta_Konon_dgTafsil
            // 
            this.txtSearchBed_Ta_Konon_dgTafsil.Location = new System.Drawing.Point(367, 4);
            this.txtSearchBed_Ta_Konon_dgTafsil.Name = "txtSearchBed_Ta_Konon_dgTafsil";
            this.txtSearchBed_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Ta_Konon_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Ta_Konon_dgTafsil.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBed_Ta_Konon_dgTafsil.TabIndex = 1145;
            this.txtSearchBed_Ta_Konon_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBed_Ta_Konon_dgTafsil_TextChanged);
            // 
            // txtSearchBes_Tey_Dore_dgTafsil
            // 
            this.txtSearchBes_Tey_Dore_dgTafsil.Location = new System.Drawing.Point(484, 4);
            this.txtSearchBes_Tey_Dore_dgTafsil.Name = "txtSearchBes_Tey_Dore_dgTafsil";
            this.txtSearchBes_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Tey_Dore_dgTafsil.Size = new System.Drawing.Size(114, 26);
            this.txtSearchBes_Tey_Dore_dgTafsil.TabIndex = 1144;
            this.txtSearchBes_Tey_Dore_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBes_Tey_Dore_dgTafsil_TextChanged);
            // 
            // txtSearchBed_Tey_Dore_dgTafsil
            // 
            this.txtSearchBed_Tey_Dore_dgTafsil.Location = new System.Drawing.Point(601, 4);
            this.txtSearchBed_Tey_Dore_dgTafsil.Name = "txtSearchBed_Tey_Dore_dgTafsil";
            this.txtSearchBed_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Tey_Dore_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Tey_Dore_dgTafsil.Size = new System.Drawing.Size(113, 26);
            this.txtSearchBed_Tey_Dore_dgTafsil.TabIndex = 1143;
            this.txtSearchBed_Tey_Dore_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBed_Tey_Dore_dgTafsil_TextChanged);
            // 
            // txtSearchBes_Aval_dgTafsil
            // 
            this.txtSearchBes_Aval_dgTafsil.Location = new System.Drawing.Point(717, 4);
            this.txtSearchBes_Aval_dgTafsil.Name = "txtSearchBes_Aval_dgTafsil";
            this.txtSearchBes_Aval_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBes_Aval_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBes_Aval_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBes_Aval_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBes_Aval_dgTafsil.Size = new System.Drawing.Size(109, 26);
            this.txtSearchBes_Aval_dgTafsil.TabIndex = 1142;
            this.txtSearchBes_Aval_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBes_Aval_dgTafsil_TextChanged);
            // 
            // txtSearchBed_Aval_dgTafsil
            // 
            this.txtSearchBed_Aval_dgTafsil.Location = new System.Drawing.Point(829, 4);
            this.txtSearchBed_Aval_dgTafsil.Name = "txtSearchBed_Aval_dgTafsil";
            this.txtSearchBed_Aval_dgTafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBed_Aval_dgTafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBed_Aval_dgTafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBed_Aval_dgTafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBed_Aval_dgTafsil.Size = new System.Drawing.Size(108, 26);
            this.txtSearchBed_Aval_dgTafsil.TabIndex = 1141;
            this.txtSearchBed_Aval_dgTafsil.TextChanged += new System.EventHandler(this.txtSearchBed_Aval_dgTafsil_TextChanged);
            // 
            // txtSearchCode_Tafsil
            // 
            this.txtSearchCode_Tafsil.Location = new System.Drawing.Point(940, 4);
            this.txtSearchCode_Tafsil.Name = "txtSearchCode_Tafsil";
            this.txtSearchCode_Tafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchCode_Tafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchCode_Tafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchCode_Tafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchCode_Tafsil.Size = new System.Drawing.Size(78, 26);
            this.txtSearchCode_Tafsil.TabIndex = 1140;
            this.txtSearchCode_Tafsil.TextChanged += new System.EventHandler(this.txtSearchCode_Tafsil_TextChanged);
            // 
            // txtSearchName_Tafsil
            // 
            this.txtSearchName_Tafsil.Location = new System.Drawing.Point(1021, 4);
            this.txtSearchName_Tafsil.Name = "txtSearchName_Tafsil";
            this.txtSearchName_Tafsil.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchName_Tafsil.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchName_Tafsil.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchName_Tafsil.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchName_Tafsil.Size = new System.Drawing.Size(160, 26);
            this.txtSearchName_Tafsil.TabIndex = 1139;
            this.txtSearchName_Tafsil.TextChanged += new System.EventHandler(this.txtSearchName_Tafsil_TextChanged);
            // 
            // txtBes_Mnd_Tafsil
            // 
            this.txtBes_Mnd_Tafsil.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Mnd_Tafsil.Location = new System.Drawing.Point(5, 434);
            this.txtBes_Mnd_Tafsil.MaxLength = 14;
            this.txtBes_Mnd_Tafsil.Name = "txtBes_Mnd_Tafsil";
            this.txtBes_Mnd_Tafsil.ReadOnly = true;
            this.txtBes_Mnd_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Mnd_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Mnd_Tafsil.TabIndex = 1136;
            this.txtBes_Mnd_Tafsil.Text = "0";
            this.txtBes_Mnd_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Mnd_Tafsil.TextChanged += new System.EventHandler(this.txtBes_Mnd_Tafsil_TextChanged);
            // 
            // txtBed_Mnd_Tafsil
            // 
            this.txtBed_Mnd_Tafsil.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Mnd_Tafsil.Location = new System.Drawing.Point(123, 434);
            this.txtBed_Mnd_Tafsil.MaxLength = 14;
            this.txtBed_Mnd_Tafsil.Name = "txtBed_Mnd_Tafsil";
            this.txtBed_Mnd_Tafsil.ReadOnly = true;
            this.txtBed_Mnd_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Mnd_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Mnd_Tafsil.TabIndex = 1135;
            this.txtBed_Mnd_Tafsil.Text = "0";
            this.txtBed_Mnd_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Mnd_Tafsil.TextChanged += new System.EventHandler(this.txtBed_Mnd_Tafsil_TextChanged);
            // 
            // txtBed_Ta_Konon_Tafsil
            // 
            this.txtBed_Ta_Konon_Tafsil.Location = new System.Drawing.Point(361, 435);
            this.txtBed_Ta_Konon_Tafsil.MaxLength = 14;
            this.txtBed_Ta_Konon_Tafsil.Name = "txtBed_Ta_Konon_Tafsil";
            this.txtBed_Ta_Konon_Tafsil.ReadOnly = true;
            this.txtBed_Ta_Konon_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Ta_Konon_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Ta_Konon_Tafsil.TabIndex = 1133;
            this.txtBed_Ta_Konon_Tafsil.Text = "0";
            this.txtBed_Ta_Konon_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Ta_Konon_Tafsil.TextChanged += new System.EventHandler(this.txtBed_Ta_Konon_Tafsil_TextChanged);
            // 
            // txtBes_Ta_Konon_Tafsil
            // 
            this.txtBes_Ta_Konon_Tafsil.Location = new System.Drawing.Point(242, 434);
            this.txtBes_Ta_Konon_Tafsil.MaxLength = 14;
            this.txtBes_Ta_Konon_Tafsil.Name = "txtBes_Ta_Konon_Tafsil";
            this.txtBes_Ta_Konon_Tafsil.ReadOnly = true;
            this.txtBes_Ta_Konon_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Ta_Konon_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Ta_Konon_Tafsil.TabIndex = 1134;
            this.txtBes_Ta_Konon_Tafsil.Text = "0";
            this.txtBes_Ta_Konon_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Ta_Konon_Tafsil.TextChanged += new System.EventHandler(this.txtBes_Ta_Konon_Tafsil_TextChanged);
            // 
            // txtBed_Aval_Tafsil
            // 
            this.txtBed_Aval_Tafsil.Location = new System.Drawing.Point(835, 434);
            this.txtBed_Aval_Tafsil.MaxLength = 14;
            this.txtBed_Aval_Tafsil.Name = "txtBed_Aval_Tafsil";
            this.txtBed_Aval_Tafsil.ReadOnly = true;
            this.txtBed_Aval_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Aval_Tafsil.Size = new System.Drawing.Size(113, 26);
            this.txtBed_Aval_Tafsil.TabIndex = 1129;
            this.txtBed_Aval_Tafsil.Text = "0";
            this.txtBed_Aval_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Aval_Tafsil.TextChanged += new System.EventHandler(this.txtBed_Aval_Tafsil_TextChanged);
            // 
            // txtBes_Aval_Tafsil
            // 
            this.txtBes_Aval_Tafsil.Location = new System.Drawing.Point(720, 434);
            this.txtBes_Aval_Tafsil.MaxLength = 14;
            this.txtBes_Aval_Tafsil.Name = "txtBes_Aval_Tafsil";
            this.txtBes_Aval_Tafsil.ReadOnly = true;
            this.txtBes_Aval_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Aval_Tafsil.Size = new System.Drawing.Size(113, 26);
            this.txtBes_Aval_Tafsil.TabIndex = 1130;
            this.txtBes_Aval_Tafsil.Text = "0";
            this.txtBes_Aval_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Aval_Tafsil.TextChanged += new System.EventHandler(this.txtBes_Aval_Tafsil_TextChanged);
            // 
            // txtBes_Tey_Dore_Tafsil
            // 
            this.txtBes_Tey_Dore_Tafsil.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBes_Tey_Dore_Tafsil.Location = new System.Drawing.Point(481, 434);
            this.txtBes_Tey_Dore_Tafsil.MaxLength = 14;
            this.txtBes_Tey_Dore_Tafsil.Name = "txtBes_Tey_Dore_Tafsil";
            this.txtBes_Tey_Dore_Tafsil.ReadOnly = true;
            this.txtBes_Tey_Dore_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBes_Tey_Dore_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBes_Tey_Dore_Tafsil.TabIndex = 1132;
            this.txtBes_Tey_Dore_Tafsil.Text = "0";
            this.txtBes_Tey_Dore_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBes_Tey_Dore_Tafsil.TextChanged += new System.EventHandler(this.txtBes_Tey_Dore_Tafsil_TextChanged);
            // 
            // txtBed_Tey_Dore_Tafsil
            // 
            this.txtBed_Tey_Dore_Tafsil.BackColor = System.Drawing.Color.Gainsboro;
            this.txtBed_Tey_Dore_Tafsil.Location = new System.Drawing.Point(600, 435);
            this.txtBed_Tey_Dore_Tafsil.MaxLength = 14;
            this.txtBed_Tey_Dore_Tafsil.Name = "txtBed_Tey_Dore_Tafsil";
            this.txtBed_Tey_Dore_Tafsil.ReadOnly = true;
            this.txtBed_Tey_Dore_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBed_Tey_Dore_Tafsil.Size = new System.Drawing.Size(117, 26);
            this.txtBed_Tey_Dore_Tafsil.TabIndex = 1131;
            this.txtBed_Tey_Dore_Tafsil.Text = "0";
            this.txtBed_Tey_Dore_Tafsil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBed_Tey_Dore_Tafsil.TextChanged += new System.EventHandler(this.txtBed_Tey_Dore_Tafsil_TextChanged);
            // 
            // dgTafsil
            // 
            this.dgTafsil.AllowUserToAddRows = false;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTafsil.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            this.dgTafsil.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTafsil.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dgTafsil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTafsil.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgTafsil,
            this.Name_Hesab_Sarfasl_dgTafsil,
            this.Code_Hesab_Sarfasl_dgTafsil,
            this.Code_HsMt_S2,
            this.Bed_Aval_dgTafsil,
            this.Bes_Aval_dgTafsil,
            this.Bed_Tey_Dore_dgTafsil,
            this.Bes_Tey_Dore_dgTafsil,
            this.Bed_Ta_Konon_dgTafsil,
            this.Bes_Ta_Konon_dgTafsil,
            this.Bed_Mnd_dgTafsil,
            this.Bes_Mnd_dgTafsil});
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTafsil.DefaultCellStyle = dataGridViewCellStyle33;
            this.dgTafsil.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTafsil.Location = new System.Drawing.Point(2, 30);
            this.dgTafsil.MultiSelect = false;
            this.dgTafsil.Name = "dgTafsil";
            this.dgTafsil.ReadOnly = true;
            this.dgTafsil.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTafsil.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dgTafsil.RowHeadersVisible = false;
            this.dgTafsil.RowHeadersWidth = 51;
            this.dgTafsil.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTafsil.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgTafsil.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTafsil.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTafsil.Size = new System.Drawing.Size(1223, 401);
            this.dgTafsil.StandardTab = true;
            this.dgTafsil.TabIndex = 4;
            this.dgTafsil.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTafsil_CellDoubleClick);
            this.dgTafsil.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgTafsil_CellFormatting);
            // 
            // clmRadif_dgTafsil
            // 
            this.clmRadif_dgTafsil.DataPropertyName = "clmRadif_dgTafsil";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgTafsil.DefaultCellStyle = dataGridViewCellStyle35;
            this.clmRadif_dgTafsil.HeaderText = "ردیف";
            this.clmRadif_dgTafsil.MinimumWidth = 4;
            this.clmRadif_dgTafsil.Name = "clmRadif_dgTafsil";
            this.clmRadif_dgTafsil.ReadOnly = true;
            this.clmRadif_dgTafsil.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgTafsil.Width = 42;
            // 
            // Name_Hesab_Sarfasl_dgTafsil
            // 
            this.Name_Hesab_Sarfasl_dgTafsil.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl_dgTafsil.HeaderText = "نام حساب";
            this.Name_Hesab_Sarfasl_dgTafsil.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_dgTafsil.Name = "Name_Hesab_Sarfasl_dgTafsil";
            this.Name_Hesab_Sarfasl_dgTafsil.ReadOnly = true;
            this.Name_Hesab_Sarfasl_dgTafsil.Width = 160;
            // 
            // Code_Hesab_Sarfasl_dgTafsil
            // 
            this.Code_Hesab_Sarfasl_dgTafsil.DataPropertyName = "Code_Hesab_Sarfasl";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hesab_Sarfasl_dgTafsil.DefaultCellStyle = dataGridViewCellStyle36;
            this.Code_Hesab_Sarfasl_dgTafsil.HeaderText = "کد حساب";
            this.Code_Hesab_Sarfasl_dgTafsil.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_dgTafsil.Name = "Code_Hesab_Sarfasl_dgTafsil";
            this.Code_Hesab_Sarfasl_dgTafsil.ReadOnly = true;
            this.Code_Hesab_Sarfasl_dgTafsil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_dgTafsil.Width = 80;
            // 
            // Code_HsMt_S2
            // 
            this.Code_HsMt_S2.DataPropertyName = "Code_HsMt_S2";
            this.Code_HsMt_S2.HeaderText = "کد معین";
            this.Code_HsMt_S2.MinimumWidth = 6;
            this.Code_HsMt_S2.Name = "Code_HsMt_S2";
            this.Code_HsMt_S2.ReadOnly = true;
            this.Code_HsMt_S2.Visible = false;
            this.Code_HsMt_S2.Width = 125;
            // 
            // Bed_Aval_dgTafsil
            // 
            this.Bed_Aval_dgTafsil.DataPropertyName = "Bed_Aval";
            this.Bed_Aval_dgTafsil.HeaderText = "بد اول دوره";
            this.Bed_Aval_dgTafsil.MinimumWidth = 6;
            this.Bed_Aval_dgTafsil.Name = "Bed_Aval_dgTafsil";
            this.Bed_Aval_dgTafsil.ReadOnly = true;
            this.Bed_Aval_dgTafsil.Width = 112;
            // 
            // Bes_Aval_dgTafsil
            // 
            this.Bes_Aval_dgTafsil.DataPropertyName = "Bes_Aval";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Bes_Aval_dgTafsil.DefaultCellStyle = dataGridViewCellStyle37;
            this.Bes_Aval_dgTafsil.HeaderText = "بس اول دوره";
            this.Bes_Aval_dgTafsil.MaxInputLength = 300;
            this.Bes_Aval_dgTafsil.MinimumWidth = 6;
            this.Bes_Aval_dgTafsil.Name = "Bes_Aval_dgTafsil";
            this.Bes_Aval_dgTafsil.ReadOnly = true;
            this.Bes_Aval_dgTafsil.Width = 112;
            // 
            // Bed_Tey_Dore_dgTafsil
            // 
            this.Bed_Tey_Dore_dgTafsil.DataPropertyName = "Bed_Tey_Dore";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.NullValue = null;
            this.Bed_Tey_Dore_dgTafsil.DefaultCellStyle = dataGridViewCellStyle38;
            this.Bed_Tey_Dore_dgTafsil.HeaderText = "بد طی دوره";
            this.Bed_Tey_Dore_dgTafsil.MaxInputLength = 21;
            this.Bed_Tey_Dore_dgTafsil.MinimumWidth = 6;
            this.Bed_Tey_Dore_dgTafsil.Name = "Bed_Tey_Dore_dgTafsil";
            this.Bed_Tey_Dore_dgTafsil.ReadOnly = true;
            this.Bed_Tey_Dore_dgTafsil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Bed_Tey_Dore_dgTafsil.Width = 117;
            // 
            // Bes_Tey_Dore_dgTafsil
            // 
            this.Bes_Tey_Dore_dgTafsil.DataPropertyName = "Bes_Tey_Dore";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.White;
            this.Bes_Tey_Dore_dgTafsil.DefaultCellStyle = dataGridViewCellStyle39;
            this.Bes_Tey_Dore_dgTafsil.HeaderText = "بس طی دوره";
            this.Bes_Tey_Dore_dgTafsil.MaxInputLength = 21;
            this.Bes_Tey_Dore_dgTafsil.MinimumWidth = 6;
            this.Bes_Tey_Dore_dgTafsil.Name = "Bes_Tey_Dore_dgTafsil";
            this.Bes_Tey_Dore_dgTafsil.ReadOnly = true;
            this.Bes_Tey_Dore_dgTafsil.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Bes_Tey_Dore_dgTafsil.Width = 117;
            // 
            // Bed_Ta_Konon_dgTafsil
            // 
            this.Bed_Ta_Konon_dgTafsil.DataPropertyName = "Bed_Ta_Konon";
            this.Bed_Ta_Konon_dgTafsil.HeaderText = "بد تاکنون";
            this.Bed_Ta_Konon_dgTafsil.MinimumWidth = 6;
            this.Bed_Ta_Konon_dgTafsil.Name = "Bed_Ta_Konon_dgTafsil";
            this.Bed_Ta_Konon_dgTafsil.ReadOnly = true;
            this.Bed_Ta_Konon_dgTafsil.Width = 117;
            // 
            // Bes_Ta_Konon_dgTafsil
            // 
            this.Bes_Ta_Konon_dgTafsil.DataPropertyName = "Bes_Ta_Konon";
            this.Bes_Ta_Konon_dgTafsil.HeaderText = "بس تاکنون";
            this.Bes_Ta_Konon_dgTafsil.MinimumWidth = 6;
            this.Bes_Ta_Konon_dgTafsil.Name = "Bes_Ta_Konon_dgTafsil";
            this.Bes_Ta_Konon_dgTafsil.ReadOnly = true;
            this.Bes_Ta_Konon_dgTafsil.Width = 117;
            // 
            // Bed_Mnd_dgTafsil
            // 
            this.Bed_Mnd_dgTafsil.DataPropertyName = "Bed_Mnd";
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.White;
            this.Bed_Mnd_dgTafsil.DefaultCellStyle = dataGridViewCellStyle40;
            this.Bed_Mnd_dgTafsil.HeaderText = "مانده بد";
            this.Bed_Mnd_dgTafsil.MinimumWidth = 6;
            this.Bed_Mnd_dgTafsil.Name = "Bed_Mnd_dgTafsil";
            this.Bed_Mnd_dgTafsil.ReadOnly = true;
            this.Bed_Mnd_dgTafsil.Width = 117;
            // 
            // Bes_Mnd_dgTafsil
            // 
            this.Bes_Mnd_dgTafsil.DataPropertyName = "Bes_Mnd";
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.White;
            this.Bes_Mnd_dgTafsil.DefaultCellStyle = dataGridViewCellStyle41;
            this.Bes_Mnd_dgTafsil.HeaderText = "مانده بس";
            this.Bes_Mnd_dgTafsil.MinimumWidth = 6;
            this.Bes_Mnd_dgTafsil.Name = "Bes_Mnd_dgTafsil";
            this.Bes_Mnd_dgTafsil.ReadOnly = true;
            this.Bes_Mnd_dgTafsil.Width = 117;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage5.Controls.Add(this.txtSearchDesc_S2);
            this.tabPage5.Controls.Add(this.txtSearchDesc_S1);
            this.tabPage5.Controls.Add(this.txtSearchBestankar_S2);
            this.tabPage5.Controls.Add(this.txtSearchBedehkar_S2);
            this.tabPage5.Controls.Add(this.txtSearchDate_S1);
            this.tabPage5.Controls.Add(this.txtSearchID_tbl_S1);
            this.tabPage5.Controls.Add(this.txtSearchNumber_S1);
            this.tabPage5.Controls.Add(this.dgSanad);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1226, 461);
            this.tabPage5.TabIndex = 10;
            this.tabPage5.Text = "     اسناد مرتبط     ";
            // 
            // txtSearchDesc_S2
            // 
            this.txtSearchDesc_S2.Location = new System.Drawing.Point(50, 4);
            this.txtSearchDesc_S2.Name = "txtSearchDesc_S2";
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchDesc_S2.Size = new System.Drawing.Size(215, 26);
            this.txtSearchDesc_S2.TabIndex = 1150;
            this.txtSearchDesc_S2.TextChanged += new System.EventHandler(this.txtSearchDesc_S2_TextChanged);
            // 
            // txtSearchDesc_S1
            // 
            this.txtSearchDesc_S1.Location = new System.Drawing.Point(269, 4);
            this.txtSearchDesc_S1.Name = "txtSearchDesc_S1";
            this.txtSearchDesc_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchDesc_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchDesc_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchDesc_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchDesc_S1.Size = new System.Drawing.Size(217, 26);
            this.txtSearchDesc_S1.TabIndex = 1149;
            this.txtSearchDesc_S1.TextChanged += new System.EventHandler(this.txtSearchDesc_S1_TextChanged);
            // 
            // txtSearchBestankar_S2
            // 
            this.txtSearchBestankar_S2.Location = new System.Drawing.Point(489, 4);
            this.txtSearchBestankar_S2.Name = "txtSearchBestankar_S2";
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBestankar_S2.Size = new System.Drawing.Size(107, 26);
            this.txtSearchBestankar_S2.TabIndex = 1148;
            this.txtSearchBestankar_S2.TextChanged += new System.EventHandler(this.txtSearchBestankar_S2_TextChanged);
            // 
            // txtSearchBedehkar_S2
            // 
            this.txtSearchBedehkar_S2.Location = new System.Drawing.Point(600, 4);
            this.txtSearchBedehkar_S2.Name = "txtSearchBedehkar_S2";
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBedehkar_S2.Size = new System.Drawing.Size(108, 26);
            this.txtSearchBedehkar_S2.TabIndex = 1147;
            this.txtSearchBedehkar_S2.TextChanged += new System.EventHandler(this.txtSearchBedehkar_S2_TextChanged);
            // 
            // txtSearchDate_S1
            // 
            this.txtSearchDate_S1.Location = new System.Drawing.Point(889, 4);
            this.txtSearchDate_S1.Name = "txtSearchDate_S1";
            this.txtSearchDate_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchDate_S1.Size = new System.Drawing.Size(87, 26);
            this.txtSearchDate_S1.TabIndex = 1145;
            this.txtSearchDate_S1.TextChanged += new System.EventHandler(this.txtSearchDate_S1_TextChanged);
            // 
            // txtSearchID_tbl_S1
            // 
            this.txtSearchID_tbl_S1.Location = new System.Drawing.Point(979, 4);
            this.txtSearchID_tbl_S1.Name = "txtSearchID_tbl_S1";
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchID_tbl_S1.Size = new System.Drawing.Size(96, 26);
            this.txtSearchID_tbl_S1.TabIndex = 1144;
            this.txtSearchID_tbl_S1.TextChanged += new System.EventHandler(this.txtSearchID_tbl_S1_TextChanged);
            // 
            // txtSearchNumber_S1
            // 
            this.txtSearchNumber_S1.Location = new System.Drawing.Point(1079, 4);
            this.txtSearchNumber_S1.Name = "txtSearchNumber_S1";
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchNumber_S1.Size = new System.Drawing.Size(94, 26);
            this.txtSearchNumber_S1.TabIndex = 1143;
            this.txtSearchNumber_S1.TextChanged += new System.EventHandler(this.txtSearchNumber_S1_TextChanged);
            // 
            // dgSanad
            // 
            this.dgSanad.AllowUserToAddRows = false;
            this.dgSanad.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle42.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSanad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.dgSanad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSanad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Number_S1,
            this.ID_tbl_S1,
            this.Date_S1,
            this.Type_S1,
            this.Vazyat_S1,
            this.Bedehkar_S2,
            this.Bestankar_S2,
            this.Desc_S1,
            this.Desc_S2,
            this.Username,
            this.Code_Hesab_Sarfasl_Moein,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hesab_Sarfasl,
            this.Name_Hesab_Sarfasl,
            this.Created_By_Tb_N_S2,
            this.Created_By_Tb_I_S2,
            this.Name_tbl_Self_Hesab_S2,
            this.ID_tbl_Self_Hesab_S2});
            this.dgSanad.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSanad.DefaultCellStyle = dataGridViewCellStyle46;
            this.dgSanad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgSanad.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgSanad.Location = new System.Drawing.Point(0, 30);
            this.dgSanad.MultiSelect = false;
            this.dgSanad.Name = "dgSanad";
            this.dgSanad.ReadOnly = true;
            this.dgSanad.RowHeadersVisible = false;
            this.dgSanad.RowHeadersWidth = 51;
            this.dgSanad.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSanad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSanad.Size = new System.Drawing.Size(1226, 431);
            this.dgSanad.TabIndex = 410;
            this.dgSanad.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSanad_CellDoubleClick);
            this.dgSanad.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSanad_CellFormatting);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSanad,
            this.itmTransaction});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(223, 52);
            // 
            // itmSanad
            // 
            this.itmSanad.Name = "itmSanad";
            this.itmSanad.Size = new System.Drawing.Size(222, 24);
            this.itmSanad.Text = "نمایش سند";
            this.itmSanad.Click += new System.EventHandler(this.itmSanad_Click);
            // 
            // itmTransaction
            // 
            this.itmTransaction.Name = "itmTransaction";
            this.itmTransaction.Size = new System.Drawing.Size(222, 24);
            this.itmTransaction.Text = "نمایش عملیات مربوطه";
            this.itmTransaction.Click += new System.EventHandler(this.itmTransaction_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1185, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 18);
            this.label1.TabIndex = 1239;
            this.label1.Text = "فیلتر :";
            // 
            // lblFilter
            // 
            this.lblFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblFilter.ForeColor = System.Drawing.Color.Black;
            this.lblFilter.Location = new System.Drawing.Point(94, 115);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(1087, 17);
            this.lblFilter.TabIndex = 1240;
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.MinimumWidth = 6;
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.MinimumWidth = 6;
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_S1.Width = 95;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "شماره عطف";
            this.ID_tbl_S1.MinimumWidth = 6;
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_S1.Width = 125;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.MinimumWidth = 6;
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            this.Date_S1.Width = 90;
            // 
            // Type_S1
            // 
            this.Type_S1.DataPropertyName = "Type_S1";
            this.Type_S1.HeaderText = "نوع";
            this.Type_S1.MinimumWidth = 6;
            this.Type_S1.Name = "Type_S1";
            this.Type_S1.ReadOnly = true;
            this.Type_S1.Width = 110;
            // 
            // Vazyat_S1
            // 
            this.Vazyat_S1.DataPropertyName = "Vazyat_S1";
            this.Vazyat_S1.HeaderText = "وضعیت";
            this.Vazyat_S1.MinimumWidth = 6;
            this.Vazyat_S1.Name = "Vazyat_S1";
            this.Vazyat_S1.ReadOnly = true;
            this.Vazyat_S1.Width = 70;
            // 
            // Bedehkar_S2
            // 
            this.Bedehkar_S2.DataPropertyName = "Bedehkar_S2";
            this.Bedehkar_S2.HeaderText = "بدهکار";
            this.Bedehkar_S2.MinimumWidth = 6;
            this.Bedehkar_S2.Name = "Bedehkar_S2";
            this.Bedehkar_S2.ReadOnly = true;
            this.Bedehkar_S2.Width = 110;
            // 
            // Bestankar_S2
            // 
            this.Bestankar_S2.DataPropertyName = "Bestankar_S2";
            this.Bestankar_S2.HeaderText = "بستانکار";
            this.Bestankar_S2.MinimumWidth = 6;
            this.Bestankar_S2.Name = "Bestankar_S2";
            this.Bestankar_S2.ReadOnly = true;
            this.Bestankar_S2.Width = 110;
            // 
            // Desc_S1
            // 
            this.Desc_S1.DataPropertyName = "Desc_S1";
            this.Desc_S1.HeaderText = "شرح کلی سند";
            this.Desc_S1.MinimumWidth = 6;
            this.Desc_S1.Name = "Desc_S1";
            this.Desc_S1.ReadOnly = true;
            this.Desc_S1.Width = 220;
            // 
            // Desc_S2
            // 
            this.Desc_S2.DataPropertyName = "Desc_S2";
            this.Desc_S2.HeaderText = "شرح ریز سند";
            this.Desc_S2.MinimumWidth = 6;
            this.Desc_S2.Name = "Desc_S2";
            this.Desc_S2.ReadOnly = true;
            this.Desc_S2.Width = 220;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.MinimumWidth = 6;
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 120;
            // 
            // Code_Hesab_Sarfasl_Moein
            // 
            this.Code_Hesab_Sarfasl_Moein.DataPropertyName = "Code_Hesab_Sarfasl_Moein";
            this.Code_Hesab_Sarfasl_Moein.HeaderText = "کد معین";
            this.Code_Hesab_Sarfasl_Moein.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_Moein.Name = "Code_Hesab_Sarfasl_Moein";
            this.Code_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein.Width = 125;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.Width = 125;
            // 
            // Code_Hesab_Sarfasl
            // 
            this.Code_Hesab_Sarfasl.DataPropertyName = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.HeaderText = "کد تفصیل";
            this.Code_Hesab_Sarfasl.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl.Name = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.ReadOnly = true;
            this.Code_Hesab_Sarfasl.Width = 125;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.Width = 125;
            // 
            // Created_By_Tb_N_S2
            // 
            this.Created_By_Tb_N_S2.DataPropertyName = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.HeaderText = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.MinimumWidth = 6;
            this.Created_By_Tb_N_S2.Name = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.ReadOnly = true;
            this.Created_By_Tb_N_S2.Visible = false;
            this.Created_By_Tb_N_S2.Width = 125;
            // 
            // Created_By_Tb_I_S2
            // 
            this.Created_By_Tb_I_S2.DataPropertyName = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.HeaderText = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.MinimumWidth = 6;
            this.Created_By_Tb_I_S2.Name = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.ReadOnly = true;
            this.Created_By_Tb_I_S2.Visible = false;
            this.Created_By_Tb_I_S2.Width = 125;
            // 
            // Name_tbl_Self_Hesab_S2
            // 
            this.Name_tbl_Self_Hesab_S2.DataPropertyName = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.HeaderText = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.MinimumWidth = 6;
            this.Name_tbl_Self_Hesab_S2.Name = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.ReadOnly = true;
            this.Name_tbl_Self_Hesab_S2.Visible = false;
            this.Name_tbl_Self_Hesab_S2.Width = 125;
            // 
            // ID_tbl_Self_Hesab_S2
            // 
            this.ID_tbl_Self_Hesab_S2.DataPropertyName = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.HeaderText = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.MinimumWidth = 6;
            this.ID_tbl_Self_Hesab_S2.Name = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.ReadOnly = true;
            this.ID_tbl_Self_Hesab_S2.Visible = false;
            this.ID_tbl_Self_Hesab_S2.Width = 125;
            // 
            // frmSoldalin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 634);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.chkUser);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSoldalin";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تراز حساب ها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSoldalin_FormClosed);
            this.Load += new System.EventHandler(this.frmSoldalin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSoldalin_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGroup)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKoll)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMoein)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTafsil)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSanad)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
