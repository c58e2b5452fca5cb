/*
 * Builds the form's controls: two nested tab controls holding grids, input fields and a print
 * menu, each wired to its event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using DorlaRex;
using EvlaLix;
using ClassLayer;
using RestSharp;
using Newtonsoft.Json;
namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    { 
        /// <summary>
        /// Containers suspend layout and grids call BeginInit before their properties are set, then
        /// resume at the end, so layout runs once rather than per property.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmKala));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p22 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p33 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.p6 = new System.Windows.Forms.ToolStripMenuItem();
            this.p7 = new System.Windows.Forms.ToolStripMenuItem();
            this.p11 = new System.Windows.Forms.ToolStripMenuItem();
            this.p8 = new System.Windows.Forms.ToolStripMenuItem();
            this.p9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.label29 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Moein_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCode_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtID_tbl_Sarfasl = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtid_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtSerach_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.btnCancel_Anbar = new System.Windows.Forms.Button();
            this.btnPrint_List_Anbar = new System.Windows.Forms.Button();
            this.btnAdd_Anbar = new System.Windows.Forms.Button();
            this.dgAnbar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnAdd_VahedKala = new System.Windows.Forms.Button();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TVahede_Asli_Name_Search = new System.Windows.Forms.TextBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblVahede_Code_Moadyan = new System.Windows.Forms.Label();
            this.cmbVahed_Modayan = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.TVahede_Name = new System.Windows.Forms.TextBox();
            this.btnCancel_VahedKala = new System.Windows.Forms.Button();
            this.dgVahede_Kala = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name_Moadyan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Code_Moadyan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TName_Group = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnSave_Group = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.btnDel_Group = new System.Windows.Forms.Button();
            this.TGroupName_Selected = new System.Windows.Forms.TextBox();
            this.btnEdit_Group = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.listGroup = new System.Windows.Forms.ListBox();
            this.treeGroup = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DGKala = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shenase_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Kala = new System.Windows.Forms.Button();
            this.cmbSearch_Kala = new System.Windows.Forms.ComboBox();
            this.TSearch_Kala_Name = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnBarCode_Kala4 = new System.Windows.Forms.Button();
            this.btnBarCode_Kala2 = new System.Windows.Forms.Button();
            this.btnBarCode_Kala3 = new System.Windows.Forms.Button();
            this.btnBarCode_Kala1 = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.TDesc_Shenase_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.label52 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.TShenase_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.TCode_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.TVazn_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtBarCode_Kala4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBarCode_Kala3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBarCode_Kala2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.cmbKala_Selected_Group = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.TMahalle_Garargiry_Kala = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.TTedad_Hadagal_Kala = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo_Passive_Kala = new System.Windows.Forms.RadioButton();
            this.rdo_Active_Kala = new System.Windows.Forms.RadioButton();
            this.label43 = new System.Windows.Forms.Label();
            this.TDescript_Kala = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.TD_E_Kala = new System.Windows.Forms.MaskedTextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.TD_S_Kala = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TFanni_Kala = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TSazande_Kala = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TMakane_Kala = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TModel_Kala = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TTedad_Hadaksar_Kala = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBarCode_Kala1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TName_Kala = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.TMiyangin_Price_Forosh_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.TMiyangin_Price_Kharid_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.TPrice_Forosh_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.TPrice_Kharid_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pic_Alarm_AvalDore = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.TGimat_Fi_Aval_Dore = new DorlaRex.Cyvivan_TexBoxs();
            this.TGimat_Kol_Aval_Dore = new DorlaRex.Cyvivan_TexBoxs();
            this.TTedad_Aval_Dore = new DorlaRex.Cyvivan_TexBoxs();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TDarsad_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.TDarsad_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.chkMoaf_Malyat_Avarez_Forosh = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkMoaf_Malyat_Avarez_Kharid = new System.Windows.Forms.CheckBox();
            this.chkAlw_To_Mnus = new System.Windows.Forms.CheckBox();
            this.chkForosh_Payin_Kharid_Nabashad = new System.Windows.Forms.CheckBox();
            this.chkTakhfif_Satry_Forosh_Nadarad = new System.Windows.Forms.CheckBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbTp_G_F_Kala = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.btnDel_Vahed = new System.Windows.Forms.Button();
            this.btnAdd_Vahed = new System.Windows.Forms.Button();
            this.dgVahed = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Vahede_Name1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Zarib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Is_Fixed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Dc_Zarib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Zarayeb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label67 = new System.Windows.Forms.Label();
            this.cmbVahed_Kala = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnDel_arm2 = new System.Windows.Forms.Button();
            this.pic_Kala = new System.Windows.Forms.PictureBox();
            this.btnAdd_arm2 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.DGAnbar_Mortabet = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSelect_Anbar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Selected_Anbar_Pishfarz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Name_Anbar1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnDel_Jayeze_Row = new System.Windows.Forms.Button();
            this.btnAdd_Jayeze_Row = new System.Windows.Forms.Button();
            this.DGJayeze = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.T_KH_K_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_K_ToJ_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbAnbar_DGJayeze = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ID_tbl_KH_K_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_K_ToJ_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_J_K_DGJayeze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport_Kala_Excel = new System.Windows.Forms.Button();
            this.btnGardesh_Kala = new System.Windows.Forms.Button();
            this.btnSave_Kala = new System.Windows.Forms.Button();
            this.btnDel_Kala = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.p77 = new System.Windows.Forms.ToolStripMenuItem();
            this.p777 = new System.Windows.Forms.ToolStripMenuItem();
            this.p111 = new System.Windows.Forms.ToolStripMenuItem();
            this.p1111 = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnbar)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahede_Kala)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKala)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarm_AvalDore)).BeginInit();
            this.groupPanel3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahed)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Kala)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnbar_Mortabet)).BeginInit();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGJayeze)).BeginInit();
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
            menuStrip2.Location = new System.Drawing.Point(334, 5);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(50, 39);
            menuStrip2.TabIndex = 1239;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p22,
            this.p3,
            this.p33,
            this.p4,
            this.toolStripMenuItem1,
            this.p5,
            this.p6,
            this.toolStripMenuItem2,
            this.p7,
            this.p77,
            this.p777,
            this.p11,
            this.p111,
            this.p1111,
            this.toolStripMenuItem3,
            this.p8,
            this.p9,
            this.p10});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(44, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(528, 22);
            this.p1.Text = "چاپ لیست کالاها";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(528, 22);
            this.p2.Text = "چاپ بارکد اول کالاها بدون قیمت (بصورت تکی)";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p22
            // 
            this.p22.Name = "p22";
            this.p22.Size = new System.Drawing.Size(528, 22);
            this.p22.Text = "چاپ بارکد اول کالاها بدون قیمت (بصورت جفت)";
            this.p22.Click += new System.EventHandler(this.p22_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(528, 22);
            this.p3.Text = "چاپ بارکد اول کالاها با قیمت (بصورت تکی)";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // p33
            // 
            this.p33.Name = "p33";
            this.p33.Size = new System.Drawing.Size(528, 22);
            this.p33.Text = "چاپ بارکد اول کالاها با قیمت (بصورت جفت)";
            this.p33.Click += new System.EventHandler(this.p33_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(528, 22);
            this.p4.Text = "چاپ چهار بارکد هر کالا";
            this.p4.Click += new System.EventHandler(this.p4_Click);
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Size = new System.Drawing.Size(528, 22);
            this.p5.Text = "گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ ناخالص";
            this.p5.Click += new System.EventHandler(this.p5_Click);
            // 
            // p6
            // 
            this.p6.Name = "p6";
            this.p6.Size = new System.Drawing.Size(528, 22);
            this.p6.Text = "گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ بهای تمام شده";
            this.p6.Click += new System.EventHandler(this.p6_Click);
            // 
            // p7
            // 
            this.p7.Name = "p7";
            this.p7.Size = new System.Drawing.Size(528, 22);
            this.p7.Text = "موجودی کالا به تفکیک انبار(تعدادی - ریالی) - همه";
            this.p7.Click += new System.EventHandler(this.p7_Click);
            // 
            // p11
            // 
            this.p11.Name = "p11";
            this.p11.Size = new System.Drawing.Size(528, 22);
            this.p11.Text = "موجودی کالا به تفکیک انبار(تعدادی) - همه";
            this.p11.Click += new System.EventHandler(this.p11_Click);
            // 
            // p8
            // 
            this.p8.Name = "p8";
            this.p8.Size = new System.Drawing.Size(528, 22);
            this.p8.Text = "گزارش ریز وارده های کالا";
            this.p8.Click += new System.EventHandler(this.p8_Click);
            // 
            // p9
            // 
            this.p9.Name = "p9";
            this.p9.Size = new System.Drawing.Size(528, 22);
            this.p9.Text = "گزارش ریز صادره های کالا";
            this.p9.Click += new System.EventHandler(this.p9_Click);
            // 
            // p10
            // 
            this.p10.Name = "p10";
            this.p10.Size = new System.Drawing.Size(528, 22);
            this.p10.Text = "گزارش ریز وارده/صادره های کالا";
            this.p10.Click += new System.EventHandler(this.p10_Click);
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl1.ItemSize = new System.Drawing.Size(87, 24);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 552);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage5.Controls.Add(this.groupPanel5);
            this.tabPage5.Controls.Add(this.groupPanel1);
            this.tabPage5.Controls.Add(this.btnCancel_Anbar);
            this.tabPage5.Controls.Add(this.btnPrint_List_Anbar);
            this.tabPage5.Controls.Add(this.btnAdd_Anbar);
            this.tabPage5.Controls.Add(this.dgAnbar);
            this.tabPage5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabPage5.ForeColor = System.Drawing.Color.Black;
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(768, 520);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "   انبار   ";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.txtCode_TarafHesab);
            this.groupPanel5.Controls.Add(this.label29);
            this.groupPanel5.Controls.Add(this.txtCode_Hesab_Sarfasl_Moein_Anbar);
            this.groupPanel5.Controls.Add(this.txtCode_Anbar);
            this.groupPanel5.Controls.Add(this.txtName_Anbar);
            this.groupPanel5.Controls.Add(this.label28);
            this.groupPanel5.Controls.Add(this.label27);
            this.groupPanel5.Controls.Add(this.label25);
            this.groupPanel5.Controls.Add(this.txtID_tbl_Sarfasl);
            this.groupPanel5.Controls.Add(this.cmbName_Hesab_Sarfasl);
            this.groupPanel5.Controls.Add(this.label26);
            this.groupPanel5.Controls.Add(this.txtid_tbl_TarafHesab);
            this.groupPanel5.Controls.Add(this.label34);
            this.groupPanel5.Controls.Add(this.cmbTaraf_Hesab);
            this.groupPanel5.Controls.Add(this.label50);
            this.groupPanel5.Controls.Add(this.label48);
            this.groupPanel5.Controls.Add(this.label36);
            this.groupPanel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel5.Location = new System.Drawing.Point(162, 18);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(594, 133);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 0;
            this.groupPanel5.Text = "مشخصات انبار";
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(17, 80);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.ReadOnly = true;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(137, 22);
            this.txtCode_TarafHesab.TabIndex = 5;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(155, 84);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(68, 14);
            this.label29.TabIndex = 604;
            this.label29.Text = "کد مسئول :";
            // 
            // txtCode_Hesab_Sarfasl_Moein_Anbar
            // 
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Location = new System.Drawing.Point(17, 47);
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Name = "txtCode_Hesab_Sarfasl_Moein_Anbar";
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.Size = new System.Drawing.Size(137, 22);
            this.txtCode_Hesab_Sarfasl_Moein_Anbar.TabIndex = 3;
            // 
            // txtCode_Anbar
            // 
            this.txtCode_Anbar.Location = new System.Drawing.Point(17, 16);
            this.txtCode_Anbar.Name = "txtCode_Anbar";
            this.txtCode_Anbar.ReadOnly = true;
            this.txtCode_Anbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Anbar.Size = new System.Drawing.Size(137, 22);
            this.txtCode_Anbar.TabIndex = 1;
            // 
            // txtName_Anbar
            // 
            this.txtName_Anbar.Location = new System.Drawing.Point(266, 17);
            this.txtName_Anbar.Name = "txtName_Anbar";
            this.txtName_Anbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_Anbar.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_Anbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_Anbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_Anbar.Size = new System.Drawing.Size(226, 22);
            this.txtName_Anbar.TabIndex = 0;
            this.txtName_Anbar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_Anbar_KeyDown);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(155, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 14);
            this.label28.TabIndex = 599;
            this.label28.Text = "کد انبار :";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(552, 50);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(14, 14);
            this.label27.TabIndex = 598;
            this.label27.Text = "*";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(155, 51);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 14);
            this.label25.TabIndex = 596;
            this.label25.Text = "کد معین :";
            // 
            // txtID_tbl_Sarfasl
            // 
            this.txtID_tbl_Sarfasl.Location = new System.Drawing.Point(344, 48);
            this.txtID_tbl_Sarfasl.MaxLength = 200;
            this.txtID_tbl_Sarfasl.Name = "txtID_tbl_Sarfasl";
            this.txtID_tbl_Sarfasl.ReadOnly = true;
            this.txtID_tbl_Sarfasl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Sarfasl.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Sarfasl.TabIndex = 595;
            this.txtID_tbl_Sarfasl.Text = "0";
            this.txtID_tbl_Sarfasl.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl
            // 
            this.cmbName_Hesab_Sarfasl.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl.Location = new System.Drawing.Point(266, 48);
            this.cmbName_Hesab_Sarfasl.Name = "cmbName_Hesab_Sarfasl";
            this.cmbName_Hesab_Sarfasl.Size = new System.Drawing.Size(226, 22);
            this.cmbName_Hesab_Sarfasl.TabIndex = 2;
            this.cmbName_Hesab_Sarfasl.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_DropDown);
            this.cmbName_Hesab_Sarfasl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_KeyDown);
            this.cmbName_Hesab_Sarfasl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(491, 51);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 14);
            this.label26.TabIndex = 594;
            this.label26.Text = "معین انبار :";
            // 
            // txtid_tbl_TarafHesab
            // 
            this.txtid_tbl_TarafHesab.Location = new System.Drawing.Point(344, 80);
            this.txtid_tbl_TarafHesab.MaxLength = 150;
            this.txtid_tbl_TarafHesab.Name = "txtid_tbl_TarafHesab";
            this.txtid_tbl_TarafHesab.ReadOnly = true;
            this.txtid_tbl_TarafHesab.Size = new System.Drawing.Size(20, 22);
            this.txtid_tbl_TarafHesab.TabIndex = 380;
            this.txtid_tbl_TarafHesab.Text = "0";
            this.txtid_tbl_TarafHesab.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(563, 83);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(14, 14);
            this.label34.TabIndex = 379;
            this.label34.Text = "*";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(266, 80);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(226, 22);
            this.cmbTaraf_Hesab.TabIndex = 4;
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Red;
            this.label50.Location = new System.Drawing.Point(543, 19);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(14, 14);
            this.label50.TabIndex = 377;
            this.label50.Text = "*";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(492, 84);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(73, 14);
            this.label48.TabIndex = 329;
            this.label48.Text = "مسئول انبار :";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(492, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(51, 14);
            this.label36.TabIndex = 327;
            this.label36.Text = "نام انبار :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtSerach_Anbar);
            this.groupPanel1.Location = new System.Drawing.Point(21, 18);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(135, 133);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 5;
            this.groupPanel1.Text = "جستجو با نام انبار";
            // 
            // txtSerach_Anbar
            // 
            this.txtSerach_Anbar.Location = new System.Drawing.Point(16, 43);
            this.txtSerach_Anbar.Name = "txtSerach_Anbar";
            this.txtSerach_Anbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSerach_Anbar.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSerach_Anbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSerach_Anbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSerach_Anbar.Size = new System.Drawing.Size(98, 22);
            this.txtSerach_Anbar.TabIndex = 0;
            this.txtSerach_Anbar.TextChanged += new System.EventHandler(this.txtSerach_Anbar_TextChanged);
            // 
            // btnCancel_Anbar
            // 
            this.btnCancel_Anbar.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Anbar.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel_Anbar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Anbar.Image")));
            this.btnCancel_Anbar.Location = new System.Drawing.Point(526, 159);
            this.btnCancel_Anbar.Name = "btnCancel_Anbar";
            this.btnCancel_Anbar.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Anbar.TabIndex = 2;
            this.btnCancel_Anbar.Text = "جدید (Ctrl+N)";
            this.btnCancel_Anbar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Anbar.UseVisualStyleBackColor = true;
            this.btnCancel_Anbar.Click += new System.EventHandler(this.btnCancel_Anbar_Click);
            // 
            // btnPrint_List_Anbar
            // 
            this.btnPrint_List_Anbar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPrint_List_Anbar.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Anbar.Image")));
            this.btnPrint_List_Anbar.Location = new System.Drawing.Point(491, 160);
            this.btnPrint_List_Anbar.Name = "btnPrint_List_Anbar";
            this.btnPrint_List_Anbar.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List_Anbar.TabIndex = 3;
            this.btnPrint_List_Anbar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Anbar.UseVisualStyleBackColor = true;
            this.btnPrint_List_Anbar.Click += new System.EventHandler(this.btnPrint_List_Anbar_Click);
            this.btnPrint_List_Anbar.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnAdd_Anbar
            // 
            this.btnAdd_Anbar.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Anbar.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnAdd_Anbar.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Anbar.Image")));
            this.btnAdd_Anbar.Location = new System.Drawing.Point(649, 159);
            this.btnAdd_Anbar.Name = "btnAdd_Anbar";
            this.btnAdd_Anbar.Size = new System.Drawing.Size(107, 30);
            this.btnAdd_Anbar.TabIndex = 1;
            this.btnAdd_Anbar.Text = "ثبت  (Ctrl+S)";
            this.btnAdd_Anbar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Anbar.UseVisualStyleBackColor = true;
            this.btnAdd_Anbar.Click += new System.EventHandler(this.btnAdd_Anbar_Click);
            // 
            // dgAnbar
            // 
            this.dgAnbar.AllowUserToAddRows = false;
            this.dgAnbar.AllowUserToResizeRows = false;
            this.dgAnbar.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAnbar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAnbar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAnbar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Anbar,
            this.Name_Anbar,
            this.Name_Hesab_Sarfasl,
            this.Code_Hesab_Sarfasl_Moein_Anbar,
            this.Name_TarafHesab,
            this.clmDel,
            this.ID_tbl_Anbar,
            this.ID_tbl_TarafHesab,
            this.ID_tbl_Sarfasl});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAnbar.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgAnbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgAnbar.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgAnbar.Location = new System.Drawing.Point(0, 195);
            this.dgAnbar.MultiSelect = false;
            this.dgAnbar.Name = "dgAnbar";
            this.dgAnbar.ReadOnly = true;
            this.dgAnbar.RowHeadersVisible = false;
            this.dgAnbar.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAnbar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAnbar.Size = new System.Drawing.Size(768, 325);
            this.dgAnbar.TabIndex = 4;
            this.dgAnbar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAnbar_CellClick);
            this.dgAnbar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgAnbar_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Code_Anbar
            // 
            this.Code_Anbar.DataPropertyName = "Code_Anbar";
            this.Code_Anbar.HeaderText = "کد انبار";
            this.Code_Anbar.Name = "Code_Anbar";
            this.Code_Anbar.ReadOnly = true;
            this.Code_Anbar.Width = 90;
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "نــــــام انبـــــــــار";
            this.Name_Anbar.MaxInputLength = 300;
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.ReadOnly = true;
            this.Name_Anbar.Width = 190;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "معین انبار";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.Width = 180;
            // 
            // Code_Hesab_Sarfasl_Moein_Anbar
            // 
            this.Code_Hesab_Sarfasl_Moein_Anbar.DataPropertyName = "Code_Hesab_Sarfasl_Moein_Anbar";
            this.Code_Hesab_Sarfasl_Moein_Anbar.HeaderText = "کد معین انبار";
            this.Code_Hesab_Sarfasl_Moein_Anbar.Name = "Code_Hesab_Sarfasl_Moein_Anbar";
            this.Code_Hesab_Sarfasl_Moein_Anbar.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_Anbar.Visible = false;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "مسئـــول انبــــــــار";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 210;
            // 
            // clmDel
            // 
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_Anbar
            // 
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.ReadOnly = true;
            this.ID_tbl_Anbar.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "کد جدول مسئول انبار همان طرف حساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // ID_tbl_Sarfasl
            // 
            this.ID_tbl_Sarfasl.DataPropertyName = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.HeaderText = "آیدی حساب معین";
            this.ID_tbl_Sarfasl.Name = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.ReadOnly = true;
            this.ID_tbl_Sarfasl.Visible = false;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage9.Controls.Add(this.btnAdd_VahedKala);
            this.tabPage9.Controls.Add(this.groupPanel4);
            this.tabPage9.Controls.Add(this.groupPanel2);
            this.tabPage9.Controls.Add(this.btnCancel_VahedKala);
            this.tabPage9.Controls.Add(this.dgVahede_Kala);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(768, 520);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = "   واحد سنجش کالا   ";
            // 
            // btnAdd_VahedKala
            // 
            this.btnAdd_VahedKala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAdd_VahedKala.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnAdd_VahedKala.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_VahedKala.Image")));
            this.btnAdd_VahedKala.Location = new System.Drawing.Point(644, 128);
            this.btnAdd_VahedKala.Name = "btnAdd_VahedKala";
            this.btnAdd_VahedKala.Size = new System.Drawing.Size(107, 30);
            this.btnAdd_VahedKala.TabIndex = 2;
            this.btnAdd_VahedKala.Text = "ثبت  (Ctrl+S)";
            this.btnAdd_VahedKala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_VahedKala.UseVisualStyleBackColor = true;
            this.btnAdd_VahedKala.Click += new System.EventHandler(this.btnAdd_VahedKala_Click);
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.TVahede_Asli_Name_Search);
            this.groupPanel4.Location = new System.Drawing.Point(12, 19);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(178, 103);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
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
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 1;
            this.groupPanel4.Text = "جستجو با نام واحد اصلی";
            // 
            // TVahede_Asli_Name_Search
            // 
            this.TVahede_Asli_Name_Search.ForeColor = System.Drawing.Color.Black;
            this.TVahede_Asli_Name_Search.Location = new System.Drawing.Point(21, 24);
            this.TVahede_Asli_Name_Search.MaxLength = 150;
            this.TVahede_Asli_Name_Search.Name = "TVahede_Asli_Name_Search";
            this.TVahede_Asli_Name_Search.Size = new System.Drawing.Size(135, 22);
            this.TVahede_Asli_Name_Search.TabIndex = 0;
            this.TVahede_Asli_Name_Search.TextChanged += new System.EventHandler(this.TVahede_Asli_Name_Search_TextChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.lblVahede_Code_Moadyan);
            this.groupPanel2.Controls.Add(this.cmbVahed_Modayan);
            this.groupPanel2.Controls.Add(this.label51);
            this.groupPanel2.Controls.Add(this.label55);
            this.groupPanel2.Controls.Add(this.label54);
            this.groupPanel2.Controls.Add(this.TVahede_Name);
            this.groupPanel2.Location = new System.Drawing.Point(196, 18);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(555, 104);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 0;
            this.groupPanel2.Text = "واحد";
            // 
            // lblVahede_Code_Moadyan
            // 
            this.lblVahede_Code_Moadyan.ForeColor = System.Drawing.Color.Maroon;
            this.lblVahede_Code_Moadyan.Location = new System.Drawing.Point(25, 52);
            this.lblVahede_Code_Moadyan.Name = "lblVahede_Code_Moadyan";
            this.lblVahede_Code_Moadyan.Size = new System.Drawing.Size(52, 18);
            this.lblVahede_Code_Moadyan.TabIndex = 429;
            this.lblVahede_Code_Moadyan.Tag = "00";
            // 
            // cmbVahed_Modayan
            // 
            this.cmbVahed_Modayan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVahed_Modayan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVahed_Modayan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVahed_Modayan.ForeColor = System.Drawing.Color.Black;
            this.cmbVahed_Modayan.FormattingEnabled = true;
            this.cmbVahed_Modayan.Location = new System.Drawing.Point(82, 49);
            this.cmbVahed_Modayan.Name = "cmbVahed_Modayan";
            this.cmbVahed_Modayan.Size = new System.Drawing.Size(244, 22);
            this.cmbVahed_Modayan.TabIndex = 1;
            this.cmbVahed_Modayan.SelectedIndexChanged += new System.EventHandler(this.cmbVahed_Modayan_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Location = new System.Drawing.Point(326, 52);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(207, 14);
            this.label51.TabIndex = 428;
            this.label51.Text = "واحد سنجش متناظر در سامانه مودیان :";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(354, 14);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(14, 14);
            this.label55.TabIndex = 377;
            this.label55.Text = "*";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(327, 15);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(29, 14);
            this.label54.TabIndex = 304;
            this.label54.Text = "نام :";
            // 
            // TVahede_Name
            // 
            this.TVahede_Name.Location = new System.Drawing.Point(24, 12);
            this.TVahede_Name.MaxLength = 100;
            this.TVahede_Name.Name = "TVahede_Name";
            this.TVahede_Name.Size = new System.Drawing.Size(302, 22);
            this.TVahede_Name.TabIndex = 0;
            // 
            // btnCancel_VahedKala
            // 
            this.btnCancel_VahedKala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_VahedKala.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel_VahedKala.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_VahedKala.Image")));
            this.btnCancel_VahedKala.Location = new System.Drawing.Point(521, 128);
            this.btnCancel_VahedKala.Name = "btnCancel_VahedKala";
            this.btnCancel_VahedKala.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_VahedKala.TabIndex = 3;
            this.btnCancel_VahedKala.Text = "جدید (Ctrl+N)";
            this.btnCancel_VahedKala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_VahedKala.UseVisualStyleBackColor = true;
            this.btnCancel_VahedKala.Click += new System.EventHandler(this.btnCancel_VahedKala_Click);
            // 
            // dgVahede_Kala
            // 
            this.dgVahede_Kala.AllowUserToAddRows = false;
            this.dgVahede_Kala.AllowUserToResizeRows = false;
            this.dgVahede_Kala.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVahede_Kala.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgVahede_Kala.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVahede_Kala.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Vahede_Name,
            this.Vahede_Name_Moadyan,
            this.Vahede_Code_Moadyan,
            this.clmDel1,
            this.ID_tblVahede_Kala});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVahede_Kala.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgVahede_Kala.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgVahede_Kala.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgVahede_Kala.Location = new System.Drawing.Point(0, 162);
            this.dgVahede_Kala.MultiSelect = false;
            this.dgVahede_Kala.Name = "dgVahede_Kala";
            this.dgVahede_Kala.ReadOnly = true;
            this.dgVahede_Kala.RowHeadersVisible = false;
            this.dgVahede_Kala.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVahede_Kala.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVahede_Kala.Size = new System.Drawing.Size(768, 358);
            this.dgVahede_Kala.TabIndex = 4;
            this.dgVahede_Kala.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVahede_Kala_CellClick);
            this.dgVahede_Kala.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVahede_Kala_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ردیف";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "نام واحد سنجش";
            this.Vahede_Name.MaxInputLength = 300;
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.Width = 160;
            // 
            // Vahede_Name_Moadyan
            // 
            this.Vahede_Name_Moadyan.DataPropertyName = "Vahede_Name_Moadyan";
            this.Vahede_Name_Moadyan.HeaderText = "نام واحد سنجش متناظر در سامانه مودیان";
            this.Vahede_Name_Moadyan.Name = "Vahede_Name_Moadyan";
            this.Vahede_Name_Moadyan.ReadOnly = true;
            this.Vahede_Name_Moadyan.Width = 260;
            // 
            // Vahede_Code_Moadyan
            // 
            this.Vahede_Code_Moadyan.DataPropertyName = "Vahede_Code_Moadyan";
            this.Vahede_Code_Moadyan.HeaderText = "کد واحد سنجش متناظر در سامانه مودیان";
            this.Vahede_Code_Moadyan.Name = "Vahede_Code_Moadyan";
            this.Vahede_Code_Moadyan.ReadOnly = true;
            this.Vahede_Code_Moadyan.Width = 250;
            // 
            // clmDel1
            // 
            this.clmDel1.HeaderText = "حذف";
            this.clmDel1.Image = ((System.Drawing.Image)(resources.GetObject("clmDel1.Image")));
            this.clmDel1.Name = "clmDel1";
            this.clmDel1.ReadOnly = true;
            this.clmDel1.Width = 40;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "آیدی جدول واحد کالا";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.ReadOnly = true;
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.listGroup);
            this.tabPage1.Controls.Add(this.treeGroup);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(768, 520);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "   گروه کالا     ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(281, 232);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 14);
            this.label1.TabIndex = 76;
            this.label1.Text = "گروه های همنام / تکراری :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TName_Group);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.btnSave_Group);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBox2.Location = new System.Drawing.Point(19, 141);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(405, 70);
            this.groupBox2.TabIndex = 74;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "پوشه / زونکن جدید";
            // 
            // TName_Group
            // 
            this.TName_Group.Location = new System.Drawing.Point(99, 31);
            this.TName_Group.MaxLength = 100;
            this.TName_Group.Name = "TName_Group";
            this.TName_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TName_Group.Size = new System.Drawing.Size(243, 22);
            this.TName_Group.TabIndex = 1;
            this.TName_Group.TextChanged += new System.EventHandler(this.TName_Group_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(344, 34);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(55, 14);
            this.label22.TabIndex = 60;
            this.label22.Text = "نام گروه :";
            // 
            // btnSave_Group
            // 
            this.btnSave_Group.Enabled = false;
            this.btnSave_Group.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Group.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave_Group.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Group.Image")));
            this.btnSave_Group.Location = new System.Drawing.Point(9, 26);
            this.btnSave_Group.Name = "btnSave_Group";
            this.btnSave_Group.Size = new System.Drawing.Size(84, 31);
            this.btnSave_Group.TabIndex = 2;
            this.btnSave_Group.Text = "افزودن  ";
            this.btnSave_Group.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Group.UseVisualStyleBackColor = true;
            this.btnSave_Group.Click += new System.EventHandler(this.btnSave_Group_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TID_tbl_G_Tee_Selected);
            this.groupBox1.Controls.Add(this.btnDel_Group);
            this.groupBox1.Controls.Add(this.TGroupName_Selected);
            this.groupBox1.Controls.Add(this.btnEdit_Group);
            this.groupBox1.Controls.Add(this.label81);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBox1.Location = new System.Drawing.Point(19, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 105);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات گروه انتخاب شده";
            // 
            // TID_tbl_G_Tee_Selected
            // 
            this.TID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(9, 63);
            this.TID_tbl_G_Tee_Selected.Name = "TID_tbl_G_Tee_Selected";
            this.TID_tbl_G_Tee_Selected.ReadOnly = true;
            this.TID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(18, 22);
            this.TID_tbl_G_Tee_Selected.TabIndex = 75;
            this.TID_tbl_G_Tee_Selected.Visible = false;
            // 
            // btnDel_Group
            // 
            this.btnDel_Group.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel_Group.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel_Group.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Group.Image")));
            this.btnDel_Group.Location = new System.Drawing.Point(168, 63);
            this.btnDel_Group.Name = "btnDel_Group";
            this.btnDel_Group.Size = new System.Drawing.Size(84, 31);
            this.btnDel_Group.TabIndex = 3;
            this.btnDel_Group.Text = "حذف ";
            this.btnDel_Group.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_Group.UseVisualStyleBackColor = true;
            this.btnDel_Group.Click += new System.EventHandler(this.btnDel_Group_Click);
            // 
            // TGroupName_Selected
            // 
            this.TGroupName_Selected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TGroupName_Selected.Location = new System.Drawing.Point(9, 30);
            this.TGroupName_Selected.Name = "TGroupName_Selected";
            this.TGroupName_Selected.ReadOnly = true;
            this.TGroupName_Selected.Size = new System.Drawing.Size(333, 21);
            this.TGroupName_Selected.TabIndex = 1;
            // 
            // btnEdit_Group
            // 
            this.btnEdit_Group.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit_Group.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnEdit_Group.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit_Group.Image")));
            this.btnEdit_Group.Location = new System.Drawing.Point(258, 63);
            this.btnEdit_Group.Name = "btnEdit_Group";
            this.btnEdit_Group.Size = new System.Drawing.Size(84, 31);
            this.btnEdit_Group.TabIndex = 2;
            this.btnEdit_Group.Text = "ویرایش";
            this.btnEdit_Group.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit_Group.UseVisualStyleBackColor = true;
            this.btnEdit_Group.Click += new System.EventHandler(this.btnEdit_Group_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Location = new System.Drawing.Point(344, 32);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(55, 14);
            this.label81.TabIndex = 68;
            this.label81.Text = "نام گروه :";
            // 
            // listGroup
            // 
            this.listGroup.FormattingEnabled = true;
            this.listGroup.ItemHeight = 14;
            this.listGroup.Location = new System.Drawing.Point(19, 258);
            this.listGroup.Name = "listGroup";
            this.listGroup.Size = new System.Drawing.Size(399, 256);
            this.listGroup.TabIndex = 75;
            // 
            // treeGroup
            // 
            this.treeGroup.ItemHeight = 20;
            this.treeGroup.Location = new System.Drawing.Point(430, 13);
            this.treeGroup.Name = "treeGroup";
            this.treeGroup.RightToLeftLayout = true;
            this.treeGroup.Size = new System.Drawing.Size(332, 501);
            this.treeGroup.TabIndex = 1;
            this.treeGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeGroup_AfterSelect);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage2.Controls.Add(menuStrip2);
            this.tabPage2.Controls.Add(this.DGKala);
            this.tabPage2.Controls.Add(this.btnCancel_Kala);
            this.tabPage2.Controls.Add(this.cmbSearch_Kala);
            this.tabPage2.Controls.Add(this.TSearch_Kala_Name);
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.btnExport_Kala_Excel);
            this.tabPage2.Controls.Add(this.btnGardesh_Kala);
            this.tabPage2.Controls.Add(this.btnSave_Kala);
            this.tabPage2.Controls.Add(this.btnDel_Kala);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(768, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "   کالا     ";
            // 
            // DGKala
            // 
            this.DGKala.AllowUserToAddRows = false;
            this.DGKala.AllowUserToResizeRows = false;
            this.DGKala.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKala.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGKala.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGKala.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Kala,
            this.Code_Kala,
            this.Shenase_Kala,
            this.ID_tbl_Kala});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKala.DefaultCellStyle = dataGridViewCellStyle8;
            this.DGKala.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.DGKala.Location = new System.Drawing.Point(0, 15);
            this.DGKala.MultiSelect = false;
            this.DGKala.Name = "DGKala";
            this.DGKala.ReadOnly = true;
            this.DGKala.RowHeadersVisible = false;
            this.DGKala.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGKala.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGKala.Size = new System.Drawing.Size(262, 497);
            this.DGKala.TabIndex = 3;
            this.DGKala.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGKala_CellDoubleClick);
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.MaxInputLength = 300;
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Width = 135;
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.Width = 105;
            // 
            // Shenase_Kala
            // 
            this.Shenase_Kala.DataPropertyName = "Shenase_Kala";
            this.Shenase_Kala.HeaderText = "شناسه مالیاتی";
            this.Shenase_Kala.Name = "Shenase_Kala";
            this.Shenase_Kala.ReadOnly = true;
            this.Shenase_Kala.Width = 120;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.Visible = false;
            // 
            // btnCancel_Kala
            // 
            this.btnCancel_Kala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Kala.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Kala.Image")));
            this.btnCancel_Kala.Location = new System.Drawing.Point(527, 14);
            this.btnCancel_Kala.Name = "btnCancel_Kala";
            this.btnCancel_Kala.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Kala.TabIndex = 1;
            this.btnCancel_Kala.Text = "جدید (Ctrl+N)";
            this.btnCancel_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Kala.UseVisualStyleBackColor = true;
            this.btnCancel_Kala.Click += new System.EventHandler(this.btnCancel_Kala_Click);
            // 
            // cmbSearch_Kala
            // 
            this.cmbSearch_Kala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Kala.FormattingEnabled = true;
            this.cmbSearch_Kala.Items.AddRange(new object[] {
            "جستجو بر اساس نام کالا",
            "جستجو بر اساس بارکد کالا",
            "جستجو بر اساس کد کالا",
            "جستجو بر اساس شناسه مالیاتی کالا",
            "جستجو بر اساس مدل کالا",
            "جستجو بر اساس سازنده کالا",
            "جستجو بر اساس تاریخ ساخت کالا",
            "جستجو بر اساس تاریخ انقضا کالا",
            "جستجو بر اساس گروه کالا",
            "جستجو بر اساس محل قرارگیری",
            "جستجو بر اساس فعال/غیر فعال"});
            this.cmbSearch_Kala.Location = new System.Drawing.Point(551, 51);
            this.cmbSearch_Kala.Name = "cmbSearch_Kala";
            this.cmbSearch_Kala.Size = new System.Drawing.Size(206, 22);
            this.cmbSearch_Kala.TabIndex = 5;
            // 
            // TSearch_Kala_Name
            // 
            this.TSearch_Kala_Name.Location = new System.Drawing.Point(272, 51);
            this.TSearch_Kala_Name.MaxLength = 150;
            this.TSearch_Kala_Name.Name = "TSearch_Kala_Name";
            this.TSearch_Kala_Name.Size = new System.Drawing.Size(277, 22);
            this.TSearch_Kala_Name.TabIndex = 6;
            this.TSearch_Kala_Name.TextChanged += new System.EventHandler(this.TSearch_Kala_Name_TextChanged);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(268, 79);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(489, 437);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage4.Controls.Add(this.btnBarCode_Kala4);
            this.tabPage4.Controls.Add(this.btnBarCode_Kala2);
            this.tabPage4.Controls.Add(this.btnBarCode_Kala3);
            this.tabPage4.Controls.Add(this.btnBarCode_Kala1);
            this.tabPage4.Controls.Add(this.label44);
            this.tabPage4.Controls.Add(this.TDesc_Shenase_Kala);
            this.tabPage4.Controls.Add(this.label52);
            this.tabPage4.Controls.Add(this.label31);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.TShenase_Kala);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.TCode_Kala);
            this.tabPage4.Controls.Add(this.TVazn_Kala);
            this.tabPage4.Controls.Add(this.txtBarCode_Kala4);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.txtBarCode_Kala3);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.txtBarCode_Kala2);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.TSelected_ID_tbl_G_Tee_Selected);
            this.tabPage4.Controls.Add(this.cmbKala_Selected_Group);
            this.tabPage4.Controls.Add(this.label75);
            this.tabPage4.Controls.Add(this.TMahalle_Garargiry_Kala);
            this.tabPage4.Controls.Add(this.label76);
            this.tabPage4.Controls.Add(this.TTedad_Hadagal_Kala);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.groupPanel6);
            this.tabPage4.Controls.Add(this.label43);
            this.tabPage4.Controls.Add(this.TDescript_Kala);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.label64);
            this.tabPage4.Controls.Add(this.TD_E_Kala);
            this.tabPage4.Controls.Add(this.label63);
            this.tabPage4.Controls.Add(this.label65);
            this.tabPage4.Controls.Add(this.label66);
            this.tabPage4.Controls.Add(this.label47);
            this.tabPage4.Controls.Add(this.label46);
            this.tabPage4.Controls.Add(this.label45);
            this.tabPage4.Controls.Add(this.label42);
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.TD_S_Kala);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.TFanni_Kala);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.TSazande_Kala);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.TMakane_Kala);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.TModel_Kala);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.label61);
            this.tabPage4.Controls.Add(this.label59);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.TTedad_Hadaksar_Kala);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.txtBarCode_Kala1);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.TName_Kala);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(481, 408);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = " مشخصات تکمیلی  ";
            // 
            // btnBarCode_Kala4
            // 
            this.btnBarCode_Kala4.Image = ((System.Drawing.Image)(resources.GetObject("btnBarCode_Kala4.Image")));
            this.btnBarCode_Kala4.Location = new System.Drawing.Point(3, 154);
            this.btnBarCode_Kala4.Name = "btnBarCode_Kala4";
            this.btnBarCode_Kala4.Size = new System.Drawing.Size(22, 22);
            this.btnBarCode_Kala4.TabIndex = 445;
            this.btnBarCode_Kala4.UseVisualStyleBackColor = true;
            this.btnBarCode_Kala4.Click += new System.EventHandler(this.btnBarCode_Kala4_Click);
            this.btnBarCode_Kala4.MouseHover += new System.EventHandler(this.btnBarCode_Kala4_MouseHover);
            // 
            // btnBarCode_Kala2
            // 
            this.btnBarCode_Kala2.Image = ((System.Drawing.Image)(resources.GetObject("btnBarCode_Kala2.Image")));
            this.btnBarCode_Kala2.Location = new System.Drawing.Point(3, 131);
            this.btnBarCode_Kala2.Name = "btnBarCode_Kala2";
            this.btnBarCode_Kala2.Size = new System.Drawing.Size(22, 22);
            this.btnBarCode_Kala2.TabIndex = 444;
            this.btnBarCode_Kala2.UseVisualStyleBackColor = true;
            this.btnBarCode_Kala2.Click += new System.EventHandler(this.btnBarCode_Kala2_Click);
            this.btnBarCode_Kala2.MouseHover += new System.EventHandler(this.btnBarCode_Kala2_MouseHover);
            // 
            // btnBarCode_Kala3
            // 
            this.btnBarCode_Kala3.Image = ((System.Drawing.Image)(resources.GetObject("btnBarCode_Kala3.Image")));
            this.btnBarCode_Kala3.Location = new System.Drawing.Point(240, 153);
            this.btnBarCode_Kala3.Name = "btnBarCode_Kala3";
            this.btnBarCode_Kala3.Size = new System.Drawing.Size(22, 22);
            this.btnBarCode_Kala3.TabIndex = 443;
            this.btnBarCode_Kala3.UseVisualStyleBackColor = true;
            this.btnBarCode_Kala3.Click += new System.EventHandler(this.btnBarCode_Kala3_Click);
            this.btnBarCode_Kala3.MouseHover += new System.EventHandler(this.btnBarCode_Kala3_MouseHover);
            // 
            // btnBarCode_Kala1
            // 
            this.btnBarCode_Kala1.Image = ((System.Drawing.Image)(resources.GetObject("btnBarCode_Kala1.Image")));
            this.btnBarCode_Kala1.Location = new System.Drawing.Point(240, 130);
            this.btnBarCode_Kala1.Name = "btnBarCode_Kala1";
            this.btnBarCode_Kala1.Size = new System.Drawing.Size(22, 22);
            this.btnBarCode_Kala1.TabIndex = 442;
            this.btnBarCode_Kala1.UseVisualStyleBackColor = true;
            this.btnBarCode_Kala1.Click += new System.EventHandler(this.btnBarCode_Kala1_Click);
            this.btnBarCode_Kala1.MouseHover += new System.EventHandler(this.btnBarCode_Kala1_MouseHover);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(441, 103);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(13, 13);
            this.label44.TabIndex = 441;
            this.label44.Text = "*";
            // 
            // TDesc_Shenase_Kala
            // 
            this.TDesc_Shenase_Kala.Location = new System.Drawing.Point(24, 101);
            this.TDesc_Shenase_Kala.MaxLength = 500;
            this.TDesc_Shenase_Kala.Name = "TDesc_Shenase_Kala";
            this.TDesc_Shenase_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TDesc_Shenase_Kala.Cyvivan_TexBoxs_IsDigit = false;
            this.TDesc_Shenase_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TDesc_Shenase_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TDesc_Shenase_Kala.Size = new System.Drawing.Size(323, 20);
            this.TDesc_Shenase_Kala.TabIndex = 439;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(350, 104);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(91, 13);
            this.label52.TabIndex = 440;
            this.label52.Text = "شرح مالیاتی کالا :";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(451, 77);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(13, 13);
            this.label31.TabIndex = 438;
            this.label31.Text = "*";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(152, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 13);
            this.label30.TabIndex = 438;
            this.label30.Text = "*";
            // 
            // TShenase_Kala
            // 
            this.TShenase_Kala.Location = new System.Drawing.Point(24, 75);
            this.TShenase_Kala.MaxLength = 200;
            this.TShenase_Kala.Name = "TShenase_Kala";
            this.TShenase_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TShenase_Kala.Cyvivan_TexBoxs_IsDigit = false;
            this.TShenase_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TShenase_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TShenase_Kala.Size = new System.Drawing.Size(323, 20);
            this.TShenase_Kala.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(350, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(103, 13);
            this.label24.TabIndex = 436;
            this.label24.Text = "شناسه مالیاتی کالا :";
            // 
            // TCode_Kala
            // 
            this.TCode_Kala.Location = new System.Drawing.Point(24, 49);
            this.TCode_Kala.Name = "TCode_Kala";
            this.TCode_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TCode_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.TCode_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TCode_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TCode_Kala.Size = new System.Drawing.Size(83, 20);
            this.TCode_Kala.TabIndex = 2;
            // 
            // TVazn_Kala
            // 
            this.TVazn_Kala.Location = new System.Drawing.Point(265, 366);
            this.TVazn_Kala.MaxLength = 2;
            this.TVazn_Kala.Name = "TVazn_Kala";
            this.TVazn_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TVazn_Kala.Cyvivan_TexBoxs_IsDigit = false;
            this.TVazn_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TVazn_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TVazn_Kala.Size = new System.Drawing.Size(107, 20);
            this.TVazn_Kala.TabIndex = 18;
            this.TVazn_Kala.Text = "0";
            // 
            // txtBarCode_Kala4
            // 
            this.txtBarCode_Kala4.ForeColor = System.Drawing.Color.Black;
            this.txtBarCode_Kala4.Location = new System.Drawing.Point(27, 154);
            this.txtBarCode_Kala4.MaxLength = 100;
            this.txtBarCode_Kala4.Name = "txtBarCode_Kala4";
            this.txtBarCode_Kala4.Size = new System.Drawing.Size(133, 20);
            this.txtBarCode_Kala4.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(161, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 431;
            this.label4.Text = "بارکد کالا(4) :";
            // 
            // txtBarCode_Kala3
            // 
            this.txtBarCode_Kala3.ForeColor = System.Drawing.Color.Black;
            this.txtBarCode_Kala3.Location = new System.Drawing.Point(264, 154);
            this.txtBarCode_Kala3.MaxLength = 100;
            this.txtBarCode_Kala3.Name = "txtBarCode_Kala3";
            this.txtBarCode_Kala3.Size = new System.Drawing.Size(124, 20);
            this.txtBarCode_Kala3.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(389, 157);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 13);
            this.label21.TabIndex = 429;
            this.label21.Text = "بارکد کالا(3) :";
            // 
            // txtBarCode_Kala2
            // 
            this.txtBarCode_Kala2.ForeColor = System.Drawing.Color.Black;
            this.txtBarCode_Kala2.Location = new System.Drawing.Point(27, 131);
            this.txtBarCode_Kala2.MaxLength = 100;
            this.txtBarCode_Kala2.Name = "txtBarCode_Kala2";
            this.txtBarCode_Kala2.Size = new System.Drawing.Size(133, 20);
            this.txtBarCode_Kala2.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(161, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 427;
            this.label2.Text = "بارکد کالا(2) :";
            // 
            // TSelected_ID_tbl_G_Tee_Selected
            // 
            this.TSelected_ID_tbl_G_Tee_Selected.ForeColor = System.Drawing.Color.Black;
            this.TSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(216, 21);
            this.TSelected_ID_tbl_G_Tee_Selected.MaxLength = 100;
            this.TSelected_ID_tbl_G_Tee_Selected.Name = "TSelected_ID_tbl_G_Tee_Selected";
            this.TSelected_ID_tbl_G_Tee_Selected.ReadOnly = true;
            this.TSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(14, 20);
            this.TSelected_ID_tbl_G_Tee_Selected.TabIndex = 425;
            this.TSelected_ID_tbl_G_Tee_Selected.Text = "0";
            this.TSelected_ID_tbl_G_Tee_Selected.Visible = false;
            // 
            // cmbKala_Selected_Group
            // 
            this.cmbKala_Selected_Group.FormattingEnabled = true;
            this.cmbKala_Selected_Group.Location = new System.Drawing.Point(24, 20);
            this.cmbKala_Selected_Group.Name = "cmbKala_Selected_Group";
            this.cmbKala_Selected_Group.Size = new System.Drawing.Size(364, 21);
            this.cmbKala_Selected_Group.TabIndex = 0;
            this.cmbKala_Selected_Group.DropDown += new System.EventHandler(this.cmbKala_Selected_Group_DropDown);
            this.cmbKala_Selected_Group.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbKala_Selected_Group_KeyDown);
            this.cmbKala_Selected_Group.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKala_Selected_Group_KeyPress);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(373, 342);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(100, 13);
            this.label75.TabIndex = 423;
            this.label75.Text = "محل قرار گیری کالا :";
            // 
            // TMahalle_Garargiry_Kala
            // 
            this.TMahalle_Garargiry_Kala.ForeColor = System.Drawing.Color.Black;
            this.TMahalle_Garargiry_Kala.Location = new System.Drawing.Point(265, 339);
            this.TMahalle_Garargiry_Kala.MaxLength = 100;
            this.TMahalle_Garargiry_Kala.Name = "TMahalle_Garargiry_Kala";
            this.TMahalle_Garargiry_Kala.Size = new System.Drawing.Size(107, 20);
            this.TMahalle_Garargiry_Kala.TabIndex = 17;
            this.TMahalle_Garargiry_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMahalle_Garargiry_Kala_KeyDown);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Location = new System.Drawing.Point(372, 344);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(0, 13);
            this.label76.TabIndex = 422;
            // 
            // TTedad_Hadagal_Kala
            // 
            this.TTedad_Hadagal_Kala.ForeColor = System.Drawing.Color.Black;
            this.TTedad_Hadagal_Kala.Location = new System.Drawing.Point(264, 184);
            this.TTedad_Hadagal_Kala.MaxLength = 9;
            this.TTedad_Hadagal_Kala.Name = "TTedad_Hadagal_Kala";
            this.TTedad_Hadagal_Kala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TTedad_Hadagal_Kala.ShortcutsEnabled = false;
            this.TTedad_Hadagal_Kala.Size = new System.Drawing.Size(124, 20);
            this.TTedad_Hadagal_Kala.TabIndex = 8;
            this.TTedad_Hadagal_Kala.Text = "0";
            this.TTedad_Hadagal_Kala.Click += new System.EventHandler(this.TTedad_Hadagal_Kala_Click);
            this.TTedad_Hadagal_Kala.TextChanged += new System.EventHandler(this.TTedad_Hadagal_Kala_TextChanged);
            this.TTedad_Hadagal_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTedad_Hadagal_Kala_KeyDown);
            this.TTedad_Hadagal_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TTedad_Hadagal_Kala_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(389, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 420;
            this.label7.Text = "حداقل مقدار :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(110, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 416;
            this.label6.Text = "کد کالا :";
            // 
            // groupPanel6
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.rdo_Passive_Kala);
            this.groupPanel6.Controls.Add(this.rdo_Active_Kala);
            this.groupPanel6.Location = new System.Drawing.Point(22, 335);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(210, 64);
            this.groupPanel6.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 19;
            this.groupPanel6.Text = "وضعیت";
            // 
            // rdo_Passive_Kala
            // 
            this.rdo_Passive_Kala.AutoSize = true;
            this.rdo_Passive_Kala.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Passive_Kala.ForeColor = System.Drawing.Color.Black;
            this.rdo_Passive_Kala.Location = new System.Drawing.Point(20, 13);
            this.rdo_Passive_Kala.Name = "rdo_Passive_Kala";
            this.rdo_Passive_Kala.Size = new System.Drawing.Size(65, 17);
            this.rdo_Passive_Kala.TabIndex = 1;
            this.rdo_Passive_Kala.TabStop = true;
            this.rdo_Passive_Kala.Text = "غیر فعال";
            this.rdo_Passive_Kala.UseVisualStyleBackColor = false;
            // 
            // rdo_Active_Kala
            // 
            this.rdo_Active_Kala.AutoSize = true;
            this.rdo_Active_Kala.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Active_Kala.Checked = true;
            this.rdo_Active_Kala.ForeColor = System.Drawing.Color.Black;
            this.rdo_Active_Kala.Location = new System.Drawing.Point(133, 13);
            this.rdo_Active_Kala.Name = "rdo_Active_Kala";
            this.rdo_Active_Kala.Size = new System.Drawing.Size(46, 17);
            this.rdo_Active_Kala.TabIndex = 0;
            this.rdo_Active_Kala.TabStop = true;
            this.rdo_Active_Kala.Text = "فعال";
            this.rdo_Active_Kala.UseVisualStyleBackColor = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(161, 284);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(54, 13);
            this.label43.TabIndex = 413;
            this.label43.Text = "توضیحات :";
            // 
            // TDescript_Kala
            // 
            this.TDescript_Kala.ForeColor = System.Drawing.Color.Black;
            this.TDescript_Kala.Location = new System.Drawing.Point(24, 281);
            this.TDescript_Kala.MaxLength = 300;
            this.TDescript_Kala.Name = "TDescript_Kala";
            this.TDescript_Kala.Size = new System.Drawing.Size(136, 20);
            this.TDescript_Kala.TabIndex = 15;
            this.TDescript_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDescript_Kala_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(161, 284);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 13);
            this.label11.TabIndex = 412;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(161, 228);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(62, 13);
            this.label64.TabIndex = 410;
            this.label64.Text = "تاریخ انقضا :";
            // 
            // TD_E_Kala
            // 
            this.TD_E_Kala.ForeColor = System.Drawing.Color.Black;
            this.TD_E_Kala.Location = new System.Drawing.Point(24, 225);
            this.TD_E_Kala.Mask = "####/##/##";
            this.TD_E_Kala.Name = "TD_E_Kala";
            this.TD_E_Kala.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TD_E_Kala.Size = new System.Drawing.Size(136, 20);
            this.TD_E_Kala.TabIndex = 11;
            this.TD_E_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TD_E_Kala_KeyDown);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(373, 369);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(48, 13);
            this.label63.TabIndex = 407;
            this.label63.Text = "وزن کالا :";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Location = new System.Drawing.Point(165, 379);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(0, 13);
            this.label65.TabIndex = 16;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(372, 371);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(0, 13);
            this.label66.TabIndex = 403;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(373, 228);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(69, 13);
            this.label47.TabIndex = 400;
            this.label47.Text = "تاریخ ساخت :";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(373, 256);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 13);
            this.label46.TabIndex = 399;
            this.label46.Text = "مکان ساخت :";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(373, 311);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(83, 13);
            this.label45.TabIndex = 398;
            this.label45.Text = "مشخصات فنی :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(373, 284);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(33, 13);
            this.label42.TabIndex = 395;
            this.label42.Text = "مدل :";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(161, 256);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 13);
            this.label37.TabIndex = 394;
            this.label37.Text = "شرکت سازنده :";
            // 
            // TD_S_Kala
            // 
            this.TD_S_Kala.ForeColor = System.Drawing.Color.Black;
            this.TD_S_Kala.Location = new System.Drawing.Point(264, 225);
            this.TD_S_Kala.Mask = "####/##/##";
            this.TD_S_Kala.Name = "TD_S_Kala";
            this.TD_S_Kala.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TD_S_Kala.Size = new System.Drawing.Size(108, 20);
            this.TD_S_Kala.TabIndex = 10;
            this.TD_S_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TD_S_Kala_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(133, 311);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0, 13);
            this.label12.TabIndex = 392;
            // 
            // TFanni_Kala
            // 
            this.TFanni_Kala.ForeColor = System.Drawing.Color.Black;
            this.TFanni_Kala.Location = new System.Drawing.Point(24, 308);
            this.TFanni_Kala.MaxLength = 150;
            this.TFanni_Kala.Name = "TFanni_Kala";
            this.TFanni_Kala.Size = new System.Drawing.Size(348, 20);
            this.TFanni_Kala.TabIndex = 16;
            this.TFanni_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TFanni_Kala_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(373, 311);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 13);
            this.label13.TabIndex = 390;
            // 
            // TSazande_Kala
            // 
            this.TSazande_Kala.ForeColor = System.Drawing.Color.Black;
            this.TSazande_Kala.Location = new System.Drawing.Point(24, 253);
            this.TSazande_Kala.MaxLength = 150;
            this.TSazande_Kala.Name = "TSazande_Kala";
            this.TSazande_Kala.Size = new System.Drawing.Size(136, 20);
            this.TSazande_Kala.TabIndex = 13;
            this.TSazande_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSazande_Kala_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(160, 258);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0, 13);
            this.label14.TabIndex = 388;
            // 
            // TMakane_Kala
            // 
            this.TMakane_Kala.ForeColor = System.Drawing.Color.Black;
            this.TMakane_Kala.Location = new System.Drawing.Point(264, 253);
            this.TMakane_Kala.MaxLength = 150;
            this.TMakane_Kala.Name = "TMakane_Kala";
            this.TMakane_Kala.Size = new System.Drawing.Size(108, 20);
            this.TMakane_Kala.TabIndex = 12;
            this.TMakane_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMakane_Kala_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(373, 256);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 13);
            this.label15.TabIndex = 386;
            // 
            // TModel_Kala
            // 
            this.TModel_Kala.ForeColor = System.Drawing.Color.Black;
            this.TModel_Kala.Location = new System.Drawing.Point(264, 281);
            this.TModel_Kala.MaxLength = 20;
            this.TModel_Kala.Name = "TModel_Kala";
            this.TModel_Kala.Size = new System.Drawing.Size(108, 20);
            this.TModel_Kala.TabIndex = 14;
            this.TModel_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TModel_Kala_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(372, 286);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0, 13);
            this.label16.TabIndex = 384;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(373, 242);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0, 13);
            this.label17.TabIndex = 382;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.Location = new System.Drawing.Point(436, 53);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(13, 13);
            this.label61.TabIndex = 379;
            this.label61.Text = "*";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(442, 23);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(13, 13);
            this.label59.TabIndex = 377;
            this.label59.Text = "*";
            // 
            // label49
            // 
            this.label49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(22, 212);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(450, 1);
            this.label49.TabIndex = 317;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(391, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 295;
            this.label3.Text = "گروه کالا :";
            // 
            // TTedad_Hadaksar_Kala
            // 
            this.TTedad_Hadaksar_Kala.ForeColor = System.Drawing.Color.Black;
            this.TTedad_Hadaksar_Kala.Location = new System.Drawing.Point(24, 184);
            this.TTedad_Hadaksar_Kala.MaxLength = 9;
            this.TTedad_Hadaksar_Kala.Name = "TTedad_Hadaksar_Kala";
            this.TTedad_Hadaksar_Kala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TTedad_Hadaksar_Kala.ShortcutsEnabled = false;
            this.TTedad_Hadaksar_Kala.Size = new System.Drawing.Size(136, 20);
            this.TTedad_Hadaksar_Kala.TabIndex = 9;
            this.TTedad_Hadaksar_Kala.Text = "0";
            this.TTedad_Hadaksar_Kala.Click += new System.EventHandler(this.TTedad_Hadaksar_Kala_Click);
            this.TTedad_Hadaksar_Kala.TextChanged += new System.EventHandler(this.TTedad_Hadaksar_Kala_TextChanged);
            this.TTedad_Hadaksar_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTedad_Hadaksar_Kala_KeyDown);
            this.TTedad_Hadaksar_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TTedad_Hadaksar_Kala_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(161, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 289;
            this.label8.Text = "حداکثر مقدار :";
            // 
            // txtBarCode_Kala1
            // 
            this.txtBarCode_Kala1.ForeColor = System.Drawing.Color.Black;
            this.txtBarCode_Kala1.Location = new System.Drawing.Point(264, 131);
            this.txtBarCode_Kala1.MaxLength = 100;
            this.txtBarCode_Kala1.Name = "txtBarCode_Kala1";
            this.txtBarCode_Kala1.Size = new System.Drawing.Size(124, 20);
            this.txtBarCode_Kala1.TabIndex = 4;
            this.txtBarCode_Kala1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBarCode_Kala_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(389, 134);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 13);
            this.label23.TabIndex = 281;
            this.label23.Text = "بارکد کالا(1) :";
            // 
            // TName_Kala
            // 
            this.TName_Kala.ForeColor = System.Drawing.Color.Black;
            this.TName_Kala.Location = new System.Drawing.Point(165, 47);
            this.TName_Kala.MaxLength = 150;
            this.TName_Kala.Name = "TName_Kala";
            this.TName_Kala.Size = new System.Drawing.Size(223, 20);
            this.TName_Kala.TabIndex = 1;
            this.TName_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Kala_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(391, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 274;
            this.label5.Text = "نام کالا :";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage6.Controls.Add(this.TMiyangin_Price_Forosh_Kala);
            this.tabPage6.Controls.Add(this.TMiyangin_Price_Kharid_Kala);
            this.tabPage6.Controls.Add(this.TPrice_Forosh_Kala);
            this.tabPage6.Controls.Add(this.TPrice_Kharid_Kala);
            this.tabPage6.Controls.Add(this.groupPanel7);
            this.tabPage6.Controls.Add(this.groupPanel3);
            this.tabPage6.Controls.Add(this.chkAlw_To_Mnus);
            this.tabPage6.Controls.Add(this.chkForosh_Payin_Kharid_Nabashad);
            this.tabPage6.Controls.Add(this.chkTakhfif_Satry_Forosh_Nadarad);
            this.tabPage6.Controls.Add(this.label73);
            this.tabPage6.Controls.Add(this.cmbTp_G_F_Kala);
            this.tabPage6.Controls.Add(this.label74);
            this.tabPage6.Controls.Add(this.label32);
            this.tabPage6.Controls.Add(this.label33);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(481, 408);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "  قیمت گذاری  ";
            // 
            // TMiyangin_Price_Forosh_Kala
            // 
            this.TMiyangin_Price_Forosh_Kala.Location = new System.Drawing.Point(21, 157);
            this.TMiyangin_Price_Forosh_Kala.Name = "TMiyangin_Price_Forosh_Kala";
            this.TMiyangin_Price_Forosh_Kala.ReadOnly = true;
            this.TMiyangin_Price_Forosh_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TMiyangin_Price_Forosh_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.TMiyangin_Price_Forosh_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TMiyangin_Price_Forosh_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TMiyangin_Price_Forosh_Kala.Size = new System.Drawing.Size(126, 20);
            this.TMiyangin_Price_Forosh_Kala.TabIndex = 7;
            // 
            // TMiyangin_Price_Kharid_Kala
            // 
            this.TMiyangin_Price_Kharid_Kala.Location = new System.Drawing.Point(246, 157);
            this.TMiyangin_Price_Kharid_Kala.Name = "TMiyangin_Price_Kharid_Kala";
            this.TMiyangin_Price_Kharid_Kala.ReadOnly = true;
            this.TMiyangin_Price_Kharid_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TMiyangin_Price_Kharid_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.TMiyangin_Price_Kharid_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TMiyangin_Price_Kharid_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TMiyangin_Price_Kharid_Kala.Size = new System.Drawing.Size(133, 20);
            this.TMiyangin_Price_Kharid_Kala.TabIndex = 6;
            // 
            // TPrice_Forosh_Kala
            // 
            this.TPrice_Forosh_Kala.Location = new System.Drawing.Point(21, 127);
            this.TPrice_Forosh_Kala.Name = "TPrice_Forosh_Kala";
            this.TPrice_Forosh_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TPrice_Forosh_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.TPrice_Forosh_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TPrice_Forosh_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TPrice_Forosh_Kala.Size = new System.Drawing.Size(126, 20);
            this.TPrice_Forosh_Kala.TabIndex = 5;
            // 
            // TPrice_Kharid_Kala
            // 
            this.TPrice_Kharid_Kala.Location = new System.Drawing.Point(246, 127);
            this.TPrice_Kharid_Kala.Name = "TPrice_Kharid_Kala";
            this.TPrice_Kharid_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TPrice_Kharid_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.TPrice_Kharid_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TPrice_Kharid_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TPrice_Kharid_Kala.Size = new System.Drawing.Size(133, 20);
            this.TPrice_Kharid_Kala.TabIndex = 4;
            // 
            // groupPanel7
            // 
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.pic_Alarm_AvalDore);
            this.groupPanel7.Controls.Add(this.label19);
            this.groupPanel7.Controls.Add(this.cmbAnbar);
            this.groupPanel7.Controls.Add(this.TGimat_Fi_Aval_Dore);
            this.groupPanel7.Controls.Add(this.TGimat_Kol_Aval_Dore);
            this.groupPanel7.Controls.Add(this.TTedad_Aval_Dore);
            this.groupPanel7.Controls.Add(this.label79);
            this.groupPanel7.Controls.Add(this.label78);
            this.groupPanel7.Controls.Add(this.label77);
            this.groupPanel7.Location = new System.Drawing.Point(21, 302);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(450, 92);
            this.groupPanel7.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel7.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 9;
            this.groupPanel7.Text = "اول دوره";
            // 
            // pic_Alarm_AvalDore
            // 
            this.pic_Alarm_AvalDore.Image = ((System.Drawing.Image)(resources.GetObject("pic_Alarm_AvalDore.Image")));
            this.pic_Alarm_AvalDore.Location = new System.Drawing.Point(416, 45);
            this.pic_Alarm_AvalDore.Name = "pic_Alarm_AvalDore";
            this.pic_Alarm_AvalDore.Size = new System.Drawing.Size(20, 20);
            this.pic_Alarm_AvalDore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Alarm_AvalDore.TabIndex = 1039;
            this.pic_Alarm_AvalDore.TabStop = false;
            this.pic_Alarm_AvalDore.MouseHover += new System.EventHandler(this.pic_Alarm_AvalDore_MouseHover);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label19.Location = new System.Drawing.Point(379, 49);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 951;
            this.label19.Text = "انبار :";
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar.FormattingEnabled = true;
            this.cmbAnbar.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbAnbar.Location = new System.Drawing.Point(231, 45);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(146, 21);
            this.cmbAnbar.TabIndex = 2;
            // 
            // TGimat_Fi_Aval_Dore
            // 
            this.TGimat_Fi_Aval_Dore.Location = new System.Drawing.Point(3, 13);
            this.TGimat_Fi_Aval_Dore.Name = "TGimat_Fi_Aval_Dore";
            this.TGimat_Fi_Aval_Dore.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TGimat_Fi_Aval_Dore.Cyvivan_TexBoxs_IsDigit = true;
            this.TGimat_Fi_Aval_Dore.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.TGimat_Fi_Aval_Dore.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TGimat_Fi_Aval_Dore.Size = new System.Drawing.Size(145, 20);
            this.TGimat_Fi_Aval_Dore.TabIndex = 1;
            this.TGimat_Fi_Aval_Dore.Text = "0";
            this.TGimat_Fi_Aval_Dore.Leave += new System.EventHandler(this.TGimat_Fi_Aval_Dore_Leave);
            // 
            // TGimat_Kol_Aval_Dore
            // 
            this.TGimat_Kol_Aval_Dore.Location = new System.Drawing.Point(3, 45);
            this.TGimat_Kol_Aval_Dore.Name = "TGimat_Kol_Aval_Dore";
            this.TGimat_Kol_Aval_Dore.ReadOnly = true;
            this.TGimat_Kol_Aval_Dore.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TGimat_Kol_Aval_Dore.Cyvivan_TexBoxs_IsDigit = true;
            this.TGimat_Kol_Aval_Dore.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TGimat_Kol_Aval_Dore.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.TGimat_Kol_Aval_Dore.Size = new System.Drawing.Size(145, 20);
            this.TGimat_Kol_Aval_Dore.TabIndex = 3;
            this.TGimat_Kol_Aval_Dore.Text = "0";
            // 
            // TTedad_Aval_Dore
            // 
            this.TTedad_Aval_Dore.Location = new System.Drawing.Point(231, 13);
            this.TTedad_Aval_Dore.Name = "TTedad_Aval_Dore";
            this.TTedad_Aval_Dore.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TTedad_Aval_Dore.Cyvivan_TexBoxs_IsDigit = true;
            this.TTedad_Aval_Dore.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.TTedad_Aval_Dore.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TTedad_Aval_Dore.Size = new System.Drawing.Size(146, 20);
            this.TTedad_Aval_Dore.TabIndex = 0;
            this.TTedad_Aval_Dore.Text = "0";
            this.TTedad_Aval_Dore.Leave += new System.EventHandler(this.TTedad_Aval_Dore_Leave);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Location = new System.Drawing.Point(150, 16);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(77, 13);
            this.label79.TabIndex = 401;
            this.label79.Text = "قیمت فی کالا :";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.Location = new System.Drawing.Point(148, 48);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(56, 13);
            this.label78.TabIndex = 400;
            this.label78.Text = "قیمت کل :";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.ForeColor = System.Drawing.Color.Black;
            this.label77.Location = new System.Drawing.Point(377, 16);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(37, 13);
            this.label77.TabIndex = 399;
            this.label77.Text = "تعداد :";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.TDarsad_Avarez);
            this.groupPanel3.Controls.Add(this.TDarsad_Maliyat);
            this.groupPanel3.Controls.Add(this.label9);
            this.groupPanel3.Controls.Add(this.label38);
            this.groupPanel3.Controls.Add(this.label39);
            this.groupPanel3.Controls.Add(this.chkMoaf_Malyat_Avarez_Forosh);
            this.groupPanel3.Controls.Add(this.label10);
            this.groupPanel3.Controls.Add(this.chkMoaf_Malyat_Avarez_Kharid);
            this.groupPanel3.Location = new System.Drawing.Point(21, 195);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(450, 92);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 234, 241);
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
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 8;
            this.groupPanel3.Text = "مالیات / عوارض";
            // 
            // TDarsad_Avarez
            // 
            this.TDarsad_Avarez.Location = new System.Drawing.Point(325, 38);
            this.TDarsad_Avarez.MaxLength = 2;
            this.TDarsad_Avarez.Name = "TDarsad_Avarez";
            this.TDarsad_Avarez.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TDarsad_Avarez.Cyvivan_TexBoxs_IsDigit = true;
            this.TDarsad_Avarez.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.TDarsad_Avarez.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TDarsad_Avarez.Size = new System.Drawing.Size(52, 20);
            this.TDarsad_Avarez.TabIndex = 433;
            this.TDarsad_Avarez.Text = "0";
            // 
            // TDarsad_Maliyat
            // 
            this.TDarsad_Maliyat.Location = new System.Drawing.Point(325, 9);
            this.TDarsad_Maliyat.MaxLength = 2;
            this.TDarsad_Maliyat.Name = "TDarsad_Maliyat";
            this.TDarsad_Maliyat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TDarsad_Maliyat.Cyvivan_TexBoxs_IsDigit = true;
            this.TDarsad_Maliyat.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.TDarsad_Maliyat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TDarsad_Maliyat.Size = new System.Drawing.Size(52, 20);
            this.TDarsad_Maliyat.TabIndex = 432;
            this.TDarsad_Maliyat.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(305, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 396;
            this.label9.Text = "%";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(377, 41);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(46, 13);
            this.label38.TabIndex = 398;
            this.label38.Text = "عوارض :";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(378, 12);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(42, 13);
            this.label39.TabIndex = 429;
            this.label39.Text = "مالیات :";
            // 
            // chkMoaf_Malyat_Avarez_Forosh
            // 
            this.chkMoaf_Malyat_Avarez_Forosh.AutoSize = true;
            this.chkMoaf_Malyat_Avarez_Forosh.Location = new System.Drawing.Point(11, 40);
            this.chkMoaf_Malyat_Avarez_Forosh.Name = "chkMoaf_Malyat_Avarez_Forosh";
            this.chkMoaf_Malyat_Avarez_Forosh.Size = new System.Drawing.Size(166, 17);
            this.chkMoaf_Malyat_Avarez_Forosh.TabIndex = 3;
            this.chkMoaf_Malyat_Avarez_Forosh.Text = "معاف از مالیات و عوارض فروش";
            this.chkMoaf_Malyat_Avarez_Forosh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMoaf_Malyat_Avarez_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(305, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 13);
            this.label10.TabIndex = 431;
            this.label10.Text = "%";
            // 
            // chkMoaf_Malyat_Avarez_Kharid
            // 
            this.chkMoaf_Malyat_Avarez_Kharid.AutoSize = true;
            this.chkMoaf_Malyat_Avarez_Kharid.Location = new System.Drawing.Point(18, 11);
            this.chkMoaf_Malyat_Avarez_Kharid.Name = "chkMoaf_Malyat_Avarez_Kharid";
            this.chkMoaf_Malyat_Avarez_Kharid.Size = new System.Drawing.Size(159, 17);
            this.chkMoaf_Malyat_Avarez_Kharid.TabIndex = 2;
            this.chkMoaf_Malyat_Avarez_Kharid.Text = "معاف از مالیات و عوارض خرید";
            this.chkMoaf_Malyat_Avarez_Kharid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMoaf_Malyat_Avarez_Kharid.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // chkAlw_To_Mnus
            // 
            this.chkAlw_To_Mnus.AutoSize = true;
            this.chkAlw_To_Mnus.ForeColor = System.Drawing.Color.Maroon;
            this.chkAlw_To_Mnus.Location = new System.Drawing.Point(198, 78);
            this.chkAlw_To_Mnus.Name = "chkAlw_To_Mnus";
            this.chkAlw_To_Mnus.Size = new System.Drawing.Size(178, 17);
            this.chkAlw_To_Mnus.TabIndex = 3;
            this.chkAlw_To_Mnus.Text = "مجوز فروش کالا از موجودی منفی";
            this.chkAlw_To_Mnus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAlw_To_Mnus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // chkForosh_Payin_Kharid_Nabashad
            // 
            this.chkForosh_Payin_Kharid_Nabashad.AutoSize = true;
            this.chkForosh_Payin_Kharid_Nabashad.ForeColor = System.Drawing.Color.Maroon;
            this.chkForosh_Payin_Kharid_Nabashad.Location = new System.Drawing.Point(4, 55);
            this.chkForosh_Payin_Kharid_Nabashad.Name = "chkForosh_Payin_Kharid_Nabashad";
            this.chkForosh_Payin_Kharid_Nabashad.Size = new System.Drawing.Size(211, 17);
            this.chkForosh_Payin_Kharid_Nabashad.TabIndex = 2;
            this.chkForosh_Payin_Kharid_Nabashad.Text = "قیمت فروش پایین تر از قیمت خرید نباشد";
            this.chkForosh_Payin_Kharid_Nabashad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkForosh_Payin_Kharid_Nabashad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // chkTakhfif_Satry_Forosh_Nadarad
            // 
            this.chkTakhfif_Satry_Forosh_Nadarad.AutoSize = true;
            this.chkTakhfif_Satry_Forosh_Nadarad.ForeColor = System.Drawing.Color.Maroon;
            this.chkTakhfif_Satry_Forosh_Nadarad.Location = new System.Drawing.Point(228, 55);
            this.chkTakhfif_Satry_Forosh_Nadarad.Name = "chkTakhfif_Satry_Forosh_Nadarad";
            this.chkTakhfif_Satry_Forosh_Nadarad.Size = new System.Drawing.Size(148, 17);
            this.chkTakhfif_Satry_Forosh_Nadarad.TabIndex = 1;
            this.chkTakhfif_Satry_Forosh_Nadarad.Text = "تخفیف سطری فروش ندارد";
            this.chkTakhfif_Satry_Forosh_Nadarad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTakhfif_Satry_Forosh_Nadarad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = System.Drawing.Color.Red;
            this.label73.Location = new System.Drawing.Point(464, 30);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(13, 13);
            this.label73.TabIndex = 426;
            this.label73.Text = "*";
            // 
            // cmbTp_G_F_Kala
            // 
            this.cmbTp_G_F_Kala.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTp_G_F_Kala.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTp_G_F_Kala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTp_G_F_Kala.ForeColor = System.Drawing.Color.Black;
            this.cmbTp_G_F_Kala.FormattingEnabled = true;
            this.cmbTp_G_F_Kala.Items.AddRange(new object[] {
            "میانگین موزون"});
            this.cmbTp_G_F_Kala.Location = new System.Drawing.Point(228, 28);
            this.cmbTp_G_F_Kala.Name = "cmbTp_G_F_Kala";
            this.cmbTp_G_F_Kala.Size = new System.Drawing.Size(148, 21);
            this.cmbTp_G_F_Kala.TabIndex = 0;
            this.cmbTp_G_F_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTp_G_F_Kala_KeyDown);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Location = new System.Drawing.Point(376, 31);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(89, 13);
            this.label74.TabIndex = 422;
            this.label74.Text = "قیمت گذاری کالا :";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(146, 160);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(93, 13);
            this.label32.TabIndex = 395;
            this.label32.Text = "میانگین ق.فروش :";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(378, 160);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(86, 13);
            this.label33.TabIndex = 394;
            this.label33.Text = "میانگین ق.خرید :";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(147, 130);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 13);
            this.label40.TabIndex = 393;
            this.label40.Text = "ق.فروش:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(379, 130);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(49, 13);
            this.label41.TabIndex = 392;
            this.label41.Text = "ق.خرید :";
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage11.Controls.Add(this.btnDel_Vahed);
            this.tabPage11.Controls.Add(this.btnAdd_Vahed);
            this.tabPage11.Controls.Add(this.dgVahed);
            this.tabPage11.Controls.Add(this.label67);
            this.tabPage11.Controls.Add(this.cmbVahed_Kala);
            this.tabPage11.Controls.Add(this.label20);
            this.tabPage11.Location = new System.Drawing.Point(4, 25);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(481, 408);
            this.tabPage11.TabIndex = 6;
            this.tabPage11.Text = " واحد های کالا ";
            // 
            // btnDel_Vahed
            // 
            this.btnDel_Vahed.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Vahed.Image")));
            this.btnDel_Vahed.Location = new System.Drawing.Point(6, 18);
            this.btnDel_Vahed.Name = "btnDel_Vahed";
            this.btnDel_Vahed.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Vahed.TabIndex = 561;
            this.btnDel_Vahed.UseVisualStyleBackColor = true;
            this.btnDel_Vahed.Click += new System.EventHandler(this.btnDel_Vahed_Click);
            // 
            // btnAdd_Vahed
            // 
            this.btnAdd_Vahed.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Vahed.Image")));
            this.btnAdd_Vahed.Location = new System.Drawing.Point(35, 18);
            this.btnAdd_Vahed.Name = "btnAdd_Vahed";
            this.btnAdd_Vahed.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Vahed.TabIndex = 560;
            this.btnAdd_Vahed.UseVisualStyleBackColor = true;
            this.btnAdd_Vahed.Click += new System.EventHandler(this.btnAdd_Vahed_Click);
            // 
            // dgVahed
            // 
            this.dgVahed.AllowUserToAddRows = false;
            this.dgVahed.AllowUserToResizeRows = false;
            this.dgVahed.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVahed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgVahed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVahed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Vahede_Name1,
            this.Zarib,
            this.Is_Fixed,
            this.Dc_Zarib,
            this.ID_tblVahede_Kala1,
            this.ID_tbl_Zarayeb});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVahed.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgVahed.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgVahed.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgVahed.Location = new System.Drawing.Point(0, 51);
            this.dgVahed.MultiSelect = false;
            this.dgVahed.Name = "dgVahed";
            this.dgVahed.RowHeadersVisible = false;
            this.dgVahed.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVahed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVahed.Size = new System.Drawing.Size(481, 357);
            this.dgVahed.TabIndex = 559;
            this.dgVahed.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVahed_CellEndEdit);
            this.dgVahed.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVahed_CellFormatting);
            // 
            // Vahede_Name1
            // 
            this.Vahede_Name1.DataPropertyName = "Vahede_Name1";
            this.Vahede_Name1.HeaderText = "واحد فرعی";
            this.Vahede_Name1.Name = "Vahede_Name1";
            this.Vahede_Name1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Zarib
            // 
            this.Zarib.DataPropertyName = "Zarib";
            this.Zarib.HeaderText = "ضریب";
            this.Zarib.MaxInputLength = 15;
            this.Zarib.Name = "Zarib";
            this.Zarib.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Zarib.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Zarib.Width = 80;
            // 
            // Is_Fixed
            // 
            this.Is_Fixed.DataPropertyName = "Is_Fixed";
            this.Is_Fixed.HeaderText = "نسبت دقیق";
            this.Is_Fixed.Name = "Is_Fixed";
            this.Is_Fixed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Is_Fixed.Width = 60;
            // 
            // Dc_Zarib
            // 
            this.Dc_Zarib.DataPropertyName = "Dc_Zarib";
            this.Dc_Zarib.HeaderText = "شرح";
            this.Dc_Zarib.Name = "Dc_Zarib";
            this.Dc_Zarib.ReadOnly = true;
            this.Dc_Zarib.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Dc_Zarib.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dc_Zarib.Width = 230;
            // 
            // ID_tblVahede_Kala1
            // 
            this.ID_tblVahede_Kala1.DataPropertyName = "ID_tblVahede_Kala1";
            this.ID_tblVahede_Kala1.HeaderText = "کد جدول واحد کالا به عنوان فرعی";
            this.ID_tblVahede_Kala1.Name = "ID_tblVahede_Kala1";
            this.ID_tblVahede_Kala1.ReadOnly = true;
            this.ID_tblVahede_Kala1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tblVahede_Kala1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tblVahede_Kala1.Visible = false;
            // 
            // ID_tbl_Zarayeb
            // 
            this.ID_tbl_Zarayeb.DataPropertyName = "ID_tbl_Zarayeb";
            this.ID_tbl_Zarayeb.HeaderText = "ایدی";
            this.ID_tbl_Zarayeb.Name = "ID_tbl_Zarayeb";
            this.ID_tbl_Zarayeb.Visible = false;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.Color.Red;
            this.label67.Location = new System.Drawing.Point(454, 24);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(13, 13);
            this.label67.TabIndex = 404;
            this.label67.Text = "*";
            // 
            // cmbVahed_Kala
            // 
            this.cmbVahed_Kala.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVahed_Kala.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVahed_Kala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVahed_Kala.ForeColor = System.Drawing.Color.Black;
            this.cmbVahed_Kala.FormattingEnabled = true;
            this.cmbVahed_Kala.Location = new System.Drawing.Point(181, 22);
            this.cmbVahed_Kala.Name = "cmbVahed_Kala";
            this.cmbVahed_Kala.Size = new System.Drawing.Size(185, 21);
            this.cmbVahed_Kala.TabIndex = 402;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(370, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 403;
            this.label20.Text = "واحد اصلی کالا :";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage7.Controls.Add(this.btnDel_arm2);
            this.tabPage7.Controls.Add(this.pic_Kala);
            this.tabPage7.Controls.Add(this.btnAdd_arm2);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(481, 408);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "  عکس  ";
            // 
            // btnDel_arm2
            // 
            this.btnDel_arm2.ForeColor = System.Drawing.Color.Black;
            this.btnDel_arm2.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_arm2.Image")));
            this.btnDel_arm2.Location = new System.Drawing.Point(321, 62);
            this.btnDel_arm2.Name = "btnDel_arm2";
            this.btnDel_arm2.Size = new System.Drawing.Size(140, 31);
            this.btnDel_arm2.TabIndex = 104;
            this.btnDel_arm2.Text = "حذف عکس کالا";
            this.btnDel_arm2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_arm2.UseVisualStyleBackColor = true;
            this.btnDel_arm2.Click += new System.EventHandler(this.btnDel_arm2_Click);
            // 
            // pic_Kala
            // 
            this.pic_Kala.BackColor = System.Drawing.Color.White;
            this.pic_Kala.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Kala.InitialImage = ((System.Drawing.Image)(resources.GetObject("pic_Kala.InitialImage")));
            this.pic_Kala.Location = new System.Drawing.Point(115, 25);
            this.pic_Kala.Name = "pic_Kala";
            this.pic_Kala.Size = new System.Drawing.Size(200, 200);
            this.pic_Kala.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Kala.TabIndex = 105;
            this.pic_Kala.TabStop = false;
            // 
            // btnAdd_arm2
            // 
            this.btnAdd_arm2.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_arm2.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_arm2.Image")));
            this.btnAdd_arm2.Location = new System.Drawing.Point(321, 25);
            this.btnAdd_arm2.Name = "btnAdd_arm2";
            this.btnAdd_arm2.Size = new System.Drawing.Size(140, 31);
            this.btnAdd_arm2.TabIndex = 103;
            this.btnAdd_arm2.Text = "انتخاب عکس کالا";
            this.btnAdd_arm2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_arm2.UseVisualStyleBackColor = true;
            this.btnAdd_arm2.Click += new System.EventHandler(this.btnAdd_arm2_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage8.Controls.Add(this.label35);
            this.tabPage8.Controls.Add(this.DGAnbar_Mortabet);
            this.tabPage8.Controls.Add(this.label18);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(481, 408);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "  انبار های مرتبط ";
            // 
            // label35
            // 
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Image = ((System.Drawing.Image)(resources.GetObject("label35.Image")));
            this.label35.Location = new System.Drawing.Point(451, 9);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(23, 25);
            this.label35.TabIndex = 298;
            // 
            // DGAnbar_Mortabet
            // 
            this.DGAnbar_Mortabet.AllowUserToAddRows = false;
            this.DGAnbar_Mortabet.AllowUserToResizeRows = false;
            this.DGAnbar_Mortabet.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGAnbar_Mortabet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DGAnbar_Mortabet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGAnbar_Mortabet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.clmSelect_Anbar,
            this.Selected_Anbar_Pishfarz,
            this.Name_Anbar1,
            this.ID_tbl_Anbar1});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGAnbar_Mortabet.DefaultCellStyle = dataGridViewCellStyle18;
            this.DGAnbar_Mortabet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGAnbar_Mortabet.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.DGAnbar_Mortabet.Location = new System.Drawing.Point(0, 37);
            this.DGAnbar_Mortabet.MultiSelect = false;
            this.DGAnbar_Mortabet.Name = "DGAnbar_Mortabet";
            this.DGAnbar_Mortabet.RowHeadersVisible = false;
            this.DGAnbar_Mortabet.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGAnbar_Mortabet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGAnbar_Mortabet.Size = new System.Drawing.Size(481, 371);
            this.DGAnbar_Mortabet.TabIndex = 296;
            this.DGAnbar_Mortabet.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGAnbar_Mortabet_CellFormatting);
            // 
            // clmRadif1
            // 
            this.clmRadif1.Frozen = true;
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            this.clmRadif1.Width = 45;
            // 
            // clmSelect_Anbar
            // 
            this.clmSelect_Anbar.Frozen = true;
            this.clmSelect_Anbar.HeaderText = "انتخاب";
            this.clmSelect_Anbar.Name = "clmSelect_Anbar";
            this.clmSelect_Anbar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmSelect_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmSelect_Anbar.Width = 55;
            // 
            // Selected_Anbar_Pishfarz
            // 
            this.Selected_Anbar_Pishfarz.DataPropertyName = "Selected_Anbar_Pishfarz";
            this.Selected_Anbar_Pishfarz.Frozen = true;
            this.Selected_Anbar_Pishfarz.HeaderText = "پیش فرض";
            this.Selected_Anbar_Pishfarz.Name = "Selected_Anbar_Pishfarz";
            this.Selected_Anbar_Pishfarz.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Selected_Anbar_Pishfarz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Selected_Anbar_Pishfarz.Width = 90;
            // 
            // Name_Anbar1
            // 
            this.Name_Anbar1.DataPropertyName = "Name_Anbar";
            this.Name_Anbar1.Frozen = true;
            this.Name_Anbar1.HeaderText = "نــــــام انبـــــــــار";
            this.Name_Anbar1.MaxInputLength = 300;
            this.Name_Anbar1.Name = "Name_Anbar1";
            this.Name_Anbar1.Width = 260;
            // 
            // ID_tbl_Anbar1
            // 
            this.ID_tbl_Anbar1.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar1.Frozen = true;
            this.ID_tbl_Anbar1.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar1.Name = "ID_tbl_Anbar1";
            this.ID_tbl_Anbar1.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(155, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(269, 13);
            this.label18.TabIndex = 297;
            this.label18.Text = "انبار هایی که کالا در آنها قرار خواهد گرفت را انتخاب نمایید.";
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.tabPage10.Controls.Add(this.btnDel_Jayeze_Row);
            this.tabPage10.Controls.Add(this.btnAdd_Jayeze_Row);
            this.tabPage10.Controls.Add(this.DGJayeze);
            this.tabPage10.Location = new System.Drawing.Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(481, 408);
            this.tabPage10.TabIndex = 5;
            this.tabPage10.Text = "  کالای جایزه  ";
            // 
            // btnDel_Jayeze_Row
            // 
            this.btnDel_Jayeze_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Jayeze_Row.Image")));
            this.btnDel_Jayeze_Row.Location = new System.Drawing.Point(418, 10);
            this.btnDel_Jayeze_Row.Name = "btnDel_Jayeze_Row";
            this.btnDel_Jayeze_Row.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Jayeze_Row.TabIndex = 558;
            this.btnDel_Jayeze_Row.UseVisualStyleBackColor = true;
            this.btnDel_Jayeze_Row.Click += new System.EventHandler(this.btnDel_Jayeze_Row_Click);
            // 
            // btnAdd_Jayeze_Row
            // 
            this.btnAdd_Jayeze_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Jayeze_Row.Image")));
            this.btnAdd_Jayeze_Row.Location = new System.Drawing.Point(447, 10);
            this.btnAdd_Jayeze_Row.Name = "btnAdd_Jayeze_Row";
            this.btnAdd_Jayeze_Row.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Jayeze_Row.TabIndex = 557;
            this.btnAdd_Jayeze_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Jayeze_Row.Click += new System.EventHandler(this.btnAdd_Jayeze_Row_Click);
            // 
            // DGJayeze
            // 
            this.DGJayeze.AllowUserToAddRows = false;
            this.DGJayeze.AllowUserToResizeRows = false;
            this.DGJayeze.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGJayeze.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.DGJayeze.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGJayeze.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.T_KH_K_DGJayeze,
            this.Code_Kala_DGJayeze,
            this.Name_Kala_DGJayeze,
            this.T_K_ToJ_DGJayeze,
            this.cmbAnbar_DGJayeze,
            this.ID_tbl_KH_K_DGJayeze,
            this.ID_tbl_K_ToJ_DGJayeze,
            this.ID_tbl_Anbar_DGJayeze,
            this.ID_tbl_J_K_DGJayeze});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGJayeze.DefaultCellStyle = dataGridViewCellStyle24;
            this.DGJayeze.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGJayeze.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.DGJayeze.Location = new System.Drawing.Point(0, 45);
            this.DGJayeze.MultiSelect = false;
            this.DGJayeze.Name = "DGJayeze";
            this.DGJayeze.RowHeadersVisible = false;
            this.DGJayeze.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGJayeze.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGJayeze.Size = new System.Drawing.Size(481, 363);
            this.DGJayeze.TabIndex = 299;
            this.DGJayeze.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGJayeze_CellEndEdit);
            this.DGJayeze.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGJayeze_CellFormatting);
            this.DGJayeze.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGJayeze_KeyDown);
            // 
            // T_KH_K_DGJayeze
            // 
            this.T_KH_K_DGJayeze.DataPropertyName = "T_KH_K_DGJayeze";
            this.T_KH_K_DGJayeze.HeaderText = "تعداد کالا";
            this.T_KH_K_DGJayeze.MaxInputLength = 15;
            this.T_KH_K_DGJayeze.Name = "T_KH_K_DGJayeze";
            this.T_KH_K_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.T_KH_K_DGJayeze.Width = 60;
            // 
            // Code_Kala_DGJayeze
            // 
            this.Code_Kala_DGJayeze.DataPropertyName = "Code_Kala_DGJayeze";
            this.Code_Kala_DGJayeze.HeaderText = "کد کالا";
            this.Code_Kala_DGJayeze.Name = "Code_Kala_DGJayeze";
            this.Code_Kala_DGJayeze.ReadOnly = true;
            this.Code_Kala_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Name_Kala_DGJayeze
            // 
            this.Name_Kala_DGJayeze.DataPropertyName = "Name_Kala_DGJayeze";
            this.Name_Kala_DGJayeze.HeaderText = "نام کالا";
            this.Name_Kala_DGJayeze.Name = "Name_Kala_DGJayeze";
            this.Name_Kala_DGJayeze.ReadOnly = true;
            this.Name_Kala_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Name_Kala_DGJayeze.Width = 150;
            // 
            // T_K_ToJ_DGJayeze
            // 
            this.T_K_ToJ_DGJayeze.DataPropertyName = "T_K_ToJ_DGJayeze";
            this.T_K_ToJ_DGJayeze.HeaderText = "تعداد جایزه";
            this.T_K_ToJ_DGJayeze.MaxInputLength = 15;
            this.T_K_ToJ_DGJayeze.Name = "T_K_ToJ_DGJayeze";
            this.T_K_ToJ_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.T_K_ToJ_DGJayeze.Width = 60;
            // 
            // cmbAnbar_DGJayeze
            // 
            this.cmbAnbar_DGJayeze.DataPropertyName = "cmbAnbar_DGJayeze";
            this.cmbAnbar_DGJayeze.HeaderText = "انبار";
            this.cmbAnbar_DGJayeze.Name = "cmbAnbar_DGJayeze";
            this.cmbAnbar_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cmbAnbar_DGJayeze.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ID_tbl_KH_K_DGJayeze
            // 
            this.ID_tbl_KH_K_DGJayeze.DataPropertyName = "ID_tbl_KH_K_DGJayeze";
            this.ID_tbl_KH_K_DGJayeze.HeaderText = "کد جدول کالای خریداری شده";
            this.ID_tbl_KH_K_DGJayeze.Name = "ID_tbl_KH_K_DGJayeze";
            this.ID_tbl_KH_K_DGJayeze.ReadOnly = true;
            this.ID_tbl_KH_K_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tbl_KH_K_DGJayeze.Visible = false;
            // 
            // ID_tbl_K_ToJ_DGJayeze
            // 
            this.ID_tbl_K_ToJ_DGJayeze.DataPropertyName = "ID_tbl_K_ToJ_DGJayeze";
            this.ID_tbl_K_ToJ_DGJayeze.HeaderText = "کد جدول کالایی که جایزه داده خواهد شد";
            this.ID_tbl_K_ToJ_DGJayeze.Name = "ID_tbl_K_ToJ_DGJayeze";
            this.ID_tbl_K_ToJ_DGJayeze.ReadOnly = true;
            this.ID_tbl_K_ToJ_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tbl_K_ToJ_DGJayeze.Visible = false;
            // 
            // ID_tbl_Anbar_DGJayeze
            // 
            this.ID_tbl_Anbar_DGJayeze.DataPropertyName = "ID_tbl_Anbar_DGJayeze";
            this.ID_tbl_Anbar_DGJayeze.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar_DGJayeze.Name = "ID_tbl_Anbar_DGJayeze";
            this.ID_tbl_Anbar_DGJayeze.ReadOnly = true;
            this.ID_tbl_Anbar_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tbl_Anbar_DGJayeze.Visible = false;
            // 
            // ID_tbl_J_K_DGJayeze
            // 
            this.ID_tbl_J_K_DGJayeze.DataPropertyName = "ID_tbl_J_K_DGJayeze";
            this.ID_tbl_J_K_DGJayeze.HeaderText = "کد جدول تعیین جایزه برای کالاها";
            this.ID_tbl_J_K_DGJayeze.Name = "ID_tbl_J_K_DGJayeze";
            this.ID_tbl_J_K_DGJayeze.ReadOnly = true;
            this.ID_tbl_J_K_DGJayeze.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tbl_J_K_DGJayeze.Visible = false;
            // 
            // btnExport_Kala_Excel
            // 
            this.btnExport_Kala_Excel.Enabled = false;
            this.btnExport_Kala_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Kala_Excel.Image")));
            this.btnExport_Kala_Excel.Location = new System.Drawing.Point(305, 15);
            this.btnExport_Kala_Excel.Name = "btnExport_Kala_Excel";
            this.btnExport_Kala_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Kala_Excel.TabIndex = 7;
            this.btnExport_Kala_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Kala_Excel.Click += new System.EventHandler(this.btnExport_Kala_Excel_Click);
            this.btnExport_Kala_Excel.MouseHover += new System.EventHandler(this.btnExport_Kala_Excel_MouseHover);
            // 
            // btnGardesh_Kala
            // 
            this.btnGardesh_Kala.Enabled = false;
            this.btnGardesh_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Kala.Image")));
            this.btnGardesh_Kala.Location = new System.Drawing.Point(272, 15);
            this.btnGardesh_Kala.Name = "btnGardesh_Kala";
            this.btnGardesh_Kala.Size = new System.Drawing.Size(29, 29);
            this.btnGardesh_Kala.TabIndex = 9;
            this.btnGardesh_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Kala.UseVisualStyleBackColor = true;
            this.btnGardesh_Kala.Click += new System.EventHandler(this.btnGardesh_Kala_Click);
            this.btnGardesh_Kala.MouseHover += new System.EventHandler(this.btnGardesh_Kala_MouseHover);
            // 
            // btnSave_Kala
            // 
            this.btnSave_Kala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Kala.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Kala.Image")));
            this.btnSave_Kala.Location = new System.Drawing.Point(650, 14);
            this.btnSave_Kala.Name = "btnSave_Kala";
            this.btnSave_Kala.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Kala.TabIndex = 0;
            this.btnSave_Kala.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Kala.UseVisualStyleBackColor = true;
            this.btnSave_Kala.Click += new System.EventHandler(this.btnSave_Kala_Click);
            // 
            // btnDel_Kala
            // 
            this.btnDel_Kala.Enabled = false;
            this.btnDel_Kala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel_Kala.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Kala.Image")));
            this.btnDel_Kala.Location = new System.Drawing.Point(428, 15);
            this.btnDel_Kala.Name = "btnDel_Kala";
            this.btnDel_Kala.Size = new System.Drawing.Size(93, 29);
            this.btnDel_Kala.TabIndex = 2;
            this.btnDel_Kala.Text = "حذف";
            this.btnDel_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_Kala.UseVisualStyleBackColor = true;
            this.btnDel_Kala.Click += new System.EventHandler(this.btnDel_Kala_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(525, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(525, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(525, 6);
            // 
            // p77
            // 
            this.p77.Name = "p77";
            this.p77.Size = new System.Drawing.Size(528, 22);
            this.p77.Text = "موجودی کالا به تفکیک انبار(تعدادی - ریالی) - مانده بیشتر از صفر";
            this.p77.Click += new System.EventHandler(this.p77_Click);
            // 
            // p777
            // 
            this.p777.Name = "p777";
            this.p777.Size = new System.Drawing.Size(528, 22);
            this.p777.Text = "موجودی کالا به تفکیک انبار(تعدادی - ریالی) - مانده صفر";
            this.p777.Click += new System.EventHandler(this.p777_Click);
            // 
            // p111
            // 
            this.p111.Name = "p111";
            this.p111.Size = new System.Drawing.Size(528, 22);
            this.p111.Text = "موجودی کالا به تفکیک انبار(تعدادی) - مانده بیشتر از صفر";
            this.p111.Click += new System.EventHandler(this.p111_Click);
            // 
            // p1111
            // 
            this.p1111.Name = "p1111";
            this.p1111.Size = new System.Drawing.Size(528, 22);
            this.p1111.Text = "موجودی کالا به تفکیک انبار(تعدادی) - مانده صفر";
            this.p1111.Click += new System.EventHandler(this.p1111_Click);
            // 
            // fmKala
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 571);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "fmKala";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مدیریت کالا و گروه های کالا";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmKala_FormClosed);
            this.Load += new System.EventHandler(this.fmKala_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmKala_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnbar)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahede_Kala)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKala)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Alarm_AvalDore)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahed)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Kala)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnbar_Mortabet)).EndInit();
            this.tabPage10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGJayeze)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
