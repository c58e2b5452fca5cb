/*
 * Builds the form's controls, two editable grids and their event handlers in one setup pass.
 */
using ClassLayer;
using DataLayer;
using DorlaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        /// <summary>
        /// Layout stays suspended and both grids stay in BeginInit until every column and handler
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTolid_Tak_Marhale));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtNumber_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbKhat_Tld = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTedad_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDt_TK_Tld = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDc_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtID_tbl_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbFormol_Tld = new System.Windows.Forms.ComboBox();
            this.rdoHaz1 = new System.Windows.Forms.RadioButton();
            this.txtMblg_Dastmozd_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSarbar_Tld = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTedad_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.txtNumber_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label15 = new System.Windows.Forms.Label();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbName_Kala_Product = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCode_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbAnbar_Product = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar_Mavad = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Gabl_Afzayesh_Kahesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TD_K_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_K_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TD_A_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_A_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala_Ta_Tarikh_Jary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnDel_Haz = new System.Windows.Forms.Button();
            this.btnAdd_Haz = new System.Windows.Forms.Button();
            this.dgHaz = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgHaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Haz_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFi = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMablagh_Bahaye_Tamam_Shode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMblg_Haz = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.rdoHaz2 = new System.Windows.Forms.RadioButton();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnSanad = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.CmbVahed = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtV_Asl_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.txtV_Fare_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTedad1_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label22 = new System.Windows.Forms.Label();
            this.chkMohasebe_Tedad_Mavad = new System.Windows.Forms.CheckBox();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).BeginInit();
            this.panel3.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(14, 210);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 18;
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
            this.p1.Size = new System.Drawing.Size(112, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(112, 22);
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
            // txtNumber_TK_Tld
            // 
            this.txtNumber_TK_Tld.Location = new System.Drawing.Point(177, 35);
            this.txtNumber_TK_Tld.MaxLength = 50;
            this.txtNumber_TK_Tld.Name = "txtNumber_TK_Tld";
            this.txtNumber_TK_Tld.ReadOnly = true;
            this.txtNumber_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_TK_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_TK_Tld.Size = new System.Drawing.Size(165, 22);
            this.txtNumber_TK_Tld.TabIndex = 1;
            this.txtNumber_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumber_TK_Tld_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(343, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 991;
            this.label1.Text = "شماره :";
            // 
            // cmbKhat_Tld
            // 
            this.cmbKhat_Tld.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKhat_Tld.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKhat_Tld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKhat_Tld.ForeColor = System.Drawing.Color.Black;
            this.cmbKhat_Tld.FormattingEnabled = true;
            this.cmbKhat_Tld.Location = new System.Drawing.Point(21, 64);
            this.cmbKhat_Tld.Name = "cmbKhat_Tld";
            this.cmbKhat_Tld.Size = new System.Drawing.Size(321, 22);
            this.cmbKhat_Tld.TabIndex = 3;
            this.cmbKhat_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbKhat_Tld_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(343, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 14);
            this.label13.TabIndex = 1037;
            this.label13.Text = "خط تولید :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(401, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 1036;
            this.label14.Text = "*";
            // 
            // txtTedad_TK_Tld
            // 
            this.txtTedad_TK_Tld.Location = new System.Drawing.Point(423, 185);
            this.txtTedad_TK_Tld.MaxLength = 15;
            this.txtTedad_TK_Tld.Name = "txtTedad_TK_Tld";
            this.txtTedad_TK_Tld.ReadOnly = true;
            this.txtTedad_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_TK_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtTedad_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_TK_Tld.Size = new System.Drawing.Size(158, 22);
            this.txtTedad_TK_Tld.TabIndex = 9;
            this.txtTedad_TK_Tld.Text = "0";
            this.txtTedad_TK_Tld.TextChanged += new System.EventHandler(this.txtTedad_TK_Tld_TextChanged);
            this.txtTedad_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTedad_TK_Tld_KeyDown);
            this.txtTedad_TK_Tld.Leave += new System.EventHandler(this.txtTedad_TK_Tld_Leave);
            // 
            // txtDt_TK_Tld
            // 
            this.txtDt_TK_Tld.ForeColor = System.Drawing.Color.Black;
            this.txtDt_TK_Tld.Location = new System.Drawing.Point(21, 35);
            this.txtDt_TK_Tld.Mask = "####/##/##";
            this.txtDt_TK_Tld.Name = "txtDt_TK_Tld";
            this.txtDt_TK_Tld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_TK_Tld.Size = new System.Drawing.Size(96, 22);
            this.txtDt_TK_Tld.TabIndex = 2;
            this.txtDt_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDt_TK_Tld_KeyDown);
            this.txtDt_TK_Tld.Leave += new System.EventHandler(this.txtDt_TK_Tld_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(343, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 14);
            this.label12.TabIndex = 1033;
            this.label12.Text = "شرح :";
            // 
            // txtDc_TK_Tld
            // 
            this.txtDc_TK_Tld.Location = new System.Drawing.Point(21, 92);
            this.txtDc_TK_Tld.MaxLength = 300;
            this.txtDc_TK_Tld.Name = "txtDc_TK_Tld";
            this.txtDc_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_TK_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_TK_Tld.Size = new System.Drawing.Size(321, 22);
            this.txtDc_TK_Tld.TabIndex = 4;
            this.txtDc_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_TK_Tld_KeyDown);
            this.txtDc_TK_Tld.Leave += new System.EventHandler(this.txtDc_TK_Tld_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(153, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 1031;
            this.label11.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(830, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(118, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 1029;
            this.label6.Text = "تاریخ :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(582, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(205, 14);
            this.label7.TabIndex = 1028;
            this.label7.Text = "تعداد کل با واحد اصلی محصول تولیدی :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtID_tbl_Formol_Tld);
            this.groupPanel1.Controls.Add(this.cmbFormol_Tld);
            this.groupPanel1.Controls.Add(this.rdoHaz1);
            this.groupPanel1.Controls.Add(this.txtMblg_Dastmozd_Tld);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.cmbSarbar_Tld);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.txtTedad_Formol_Tld);
            this.groupPanel1.Controls.Add(this.label24);
            this.groupPanel1.Controls.Add(this.txtNumber_Formol_Tld);
            this.groupPanel1.Controls.Add(this.label15);
            this.groupPanel1.Location = new System.Drawing.Point(423, 8);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(675, 112);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "فرمول تولید و سربار";
            // 
            // txtID_tbl_Formol_Tld
            // 
            this.txtID_tbl_Formol_Tld.Enabled = false;
            this.txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(511, 8);
            this.txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            this.txtID_tbl_Formol_Tld.ReadOnly = true;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Formol_Tld.TabIndex = 984;
            this.txtID_tbl_Formol_Tld.Text = "0";
            this.txtID_tbl_Formol_Tld.Visible = false;
            // 
            // cmbFormol_Tld
            // 
            this.cmbFormol_Tld.FormattingEnabled = true;
            this.cmbFormol_Tld.Location = new System.Drawing.Point(329, 8);
            this.cmbFormol_Tld.Name = "cmbFormol_Tld";
            this.cmbFormol_Tld.Size = new System.Drawing.Size(250, 22);
            this.cmbFormol_Tld.TabIndex = 0;
            this.cmbFormol_Tld.DropDown += new System.EventHandler(this.cmbFormol_Tld_DropDown);
            this.cmbFormol_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFormol_Tld_KeyDown);
            this.cmbFormol_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormol_Tld_KeyPress);
            // 
            // rdoHaz1
            // 
            this.rdoHaz1.AutoSize = true;
            this.rdoHaz1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoHaz1.ForeColor = System.Drawing.Color.Maroon;
            this.rdoHaz1.Location = new System.Drawing.Point(6, 65);
            this.rdoHaz1.Name = "rdoHaz1";
            this.rdoHaz1.Size = new System.Drawing.Size(255, 18);
            this.rdoHaz1.TabIndex = 5;
            this.rdoHaz1.Text = "استفاده از دستمزد و سربار فرمول تولید";
            this.rdoHaz1.UseVisualStyleBackColor = true;
            this.rdoHaz1.CheckedChanged += new System.EventHandler(this.rdoHaz1_CheckedChanged);
            // 
            // txtMblg_Dastmozd_Tld
            // 
            this.txtMblg_Dastmozd_Tld.Location = new System.Drawing.Point(6, 34);
            this.txtMblg_Dastmozd_Tld.MaxLength = 9;
            this.txtMblg_Dastmozd_Tld.Name = "txtMblg_Dastmozd_Tld";
            this.txtMblg_Dastmozd_Tld.ReadOnly = true;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMblg_Dastmozd_Tld.Size = new System.Drawing.Size(168, 22);
            this.txtMblg_Dastmozd_Tld.TabIndex = 3;
            this.txtMblg_Dastmozd_Tld.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(174, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 14);
            this.label10.TabIndex = 982;
            this.label10.Text = "مبلغ دستمزد :";
            // 
            // cmbSarbar_Tld
            // 
            this.cmbSarbar_Tld.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSarbar_Tld.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSarbar_Tld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSarbar_Tld.ForeColor = System.Drawing.Color.Black;
            this.cmbSarbar_Tld.FormattingEnabled = true;
            this.cmbSarbar_Tld.Items.AddRange(new object[] {
            "نرخ 1",
            "نرخ 2",
            "نرخ 3",
            "نرخ 4"});
            this.cmbSarbar_Tld.Location = new System.Drawing.Point(329, 36);
            this.cmbSarbar_Tld.Name = "cmbSarbar_Tld";
            this.cmbSarbar_Tld.Size = new System.Drawing.Size(250, 22);
            this.cmbSarbar_Tld.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(579, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 978;
            this.label5.Text = "نرخ سربار :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(579, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 14);
            this.label2.TabIndex = 968;
            this.label2.Text = "نام فرمول :";
            // 
            // txtTedad_Formol_Tld
            // 
            this.txtTedad_Formol_Tld.Location = new System.Drawing.Point(329, 64);
            this.txtTedad_Formol_Tld.MaxLength = 9;
            this.txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            this.txtTedad_Formol_Tld.ReadOnly = true;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Formol_Tld.Size = new System.Drawing.Size(250, 22);
            this.txtTedad_Formol_Tld.TabIndex = 4;
            this.txtTedad_Formol_Tld.Text = "0";
            this.txtTedad_Formol_Tld.TextChanged += new System.EventHandler(this.txtTedad_Formol_Tld_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(579, 67);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 14);
            this.label24.TabIndex = 961;
            this.label24.Text = "تعداد محصول :";
            // 
            // txtNumber_Formol_Tld
            // 
            this.txtNumber_Formol_Tld.Location = new System.Drawing.Point(6, 6);
            this.txtNumber_Formol_Tld.Name = "txtNumber_Formol_Tld";
            this.txtNumber_Formol_Tld.ReadOnly = true;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Formol_Tld.Size = new System.Drawing.Size(168, 22);
            this.txtNumber_Formol_Tld.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(175, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 14);
            this.label15.TabIndex = 960;
            this.label15.Text = "شماره فرمول :";
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(937, 129);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.ReadOnly = true;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala_Product.TabIndex = 969;
            this.txtID_tbl_Kala_Product.Text = "0";
            this.txtID_tbl_Kala_Product.Visible = false;
            // 
            // cmbName_Kala_Product
            // 
            this.cmbName_Kala_Product.FormattingEnabled = true;
            this.cmbName_Kala_Product.Location = new System.Drawing.Point(777, 129);
            this.cmbName_Kala_Product.Name = "cmbName_Kala_Product";
            this.cmbName_Kala_Product.Size = new System.Drawing.Size(228, 22);
            this.cmbName_Kala_Product.TabIndex = 5;
            this.cmbName_Kala_Product.DropDown += new System.EventHandler(this.cmbName_Kala_Product_DropDown);
            this.cmbName_Kala_Product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_Product_KeyDown);
            this.cmbName_Kala_Product.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_Product_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(1005, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 14);
            this.label3.TabIndex = 957;
            this.label3.Text = "نام محصول :";
            // 
            // txtCode_Kala_Product
            // 
            this.txtCode_Kala_Product.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCode_Kala_Product.Location = new System.Drawing.Point(712, 133);
            this.txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            this.txtCode_Kala_Product.ReadOnly = true;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Kala_Product.Size = new System.Drawing.Size(63, 15);
            this.txtCode_Kala_Product.TabIndex = 2;
            // 
            // cmbAnbar_Product
            // 
            this.cmbAnbar_Product.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAnbar_Product.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAnbar_Product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar_Product.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar_Product.FormattingEnabled = true;
            this.cmbAnbar_Product.Location = new System.Drawing.Point(423, 129);
            this.cmbAnbar_Product.Name = "cmbAnbar_Product";
            this.cmbAnbar_Product.Size = new System.Drawing.Size(196, 22);
            this.cmbAnbar_Product.TabIndex = 6;
            this.cmbAnbar_Product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAnbar_Product_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(690, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 1053;
            this.label4.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(619, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 14);
            this.label16.TabIndex = 1052;
            this.label16.Text = "انبار محصول :";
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
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(2, 259);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1095, 365);
            this.tabControl2.TabIndex = 13;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.btnDel_Row);
            this.tabPage4.Controls.Add(this.btnAdd_Row);
            this.tabPage4.Controls.Add(this.dg);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1087, 336);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "       مواد       ";
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(1008, 6);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Row.TabIndex = 1;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(1039, 6);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(26, 27);
            this.btnAdd_Row.TabIndex = 922;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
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
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Kala_Mavad,
            this.Name_Kala_Mavad,
            this.Name_Anbar_Mavad,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad_Gabl_Afzayesh_Kahesh,
            this.TD_K_M,
            this.D_K_M,
            this.TD_A_M,
            this.D_A_M,
            this.Tedad,
            this.Mnd_Kala_Ta_Tarikh_Jary,
            this.Fi,
            this.Mablagh_Koll,
            this.ID_tbl_Kala_Mavad,
            this.ID_tbl_Anbar_Mavad,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm,
            this.Mogayese_Shode_Ast});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(3, 35);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1081, 298);
            this.dg.TabIndex = 2;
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
            this.clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 35;
            // 
            // Code_Kala_Mavad
            // 
            this.Code_Kala_Mavad.DataPropertyName = "Code_Kala_Mavad";
            this.Code_Kala_Mavad.HeaderText = "کد کالا";
            this.Code_Kala_Mavad.Name = "Code_Kala_Mavad";
            this.Code_Kala_Mavad.ReadOnly = true;
            this.Code_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Kala_Mavad.Width = 80;
            // 
            // Name_Kala_Mavad
            // 
            this.Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.HeaderText = "نام کالا";
            this.Name_Kala_Mavad.Name = "Name_Kala_Mavad";
            this.Name_Kala_Mavad.ReadOnly = true;
            this.Name_Kala_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala_Mavad.Width = 170;
            // 
            // Name_Anbar_Mavad
            // 
            this.Name_Anbar_Mavad.DataPropertyName = "Name_Anbar_Mavad";
            this.Name_Anbar_Mavad.HeaderText = "انبار مواد";
            this.Name_Anbar_Mavad.Name = "Name_Anbar_Mavad";
            this.Name_Anbar_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Anbar_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Name_Anbar_Mavad.Width = 110;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Vahede_Name.Width = 110;
            // 
            // V_Asl
            // 
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.MaxInputLength = 16;
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Asl.Width = 75;
            // 
            // V_Fare
            // 
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.ReadOnly = true;
            this.V_Fare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Fare.Width = 85;
            // 
            // Tedad_Gabl_Afzayesh_Kahesh
            // 
            this.Tedad_Gabl_Afzayesh_Kahesh.DataPropertyName = "Tedad_Gabl_Afzayesh_Kahesh";
            this.Tedad_Gabl_Afzayesh_Kahesh.HeaderText = "تعداد مواد مصرفی قبل(کاهش/افزایش)";
            this.Tedad_Gabl_Afzayesh_Kahesh.MaxInputLength = 16;
            this.Tedad_Gabl_Afzayesh_Kahesh.Name = "Tedad_Gabl_Afzayesh_Kahesh";
            this.Tedad_Gabl_Afzayesh_Kahesh.ReadOnly = true;
            this.Tedad_Gabl_Afzayesh_Kahesh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Tedad_Gabl_Afzayesh_Kahesh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tedad_Gabl_Afzayesh_Kahesh.Width = 120;
            // 
            // TD_K_M
            // 
            this.TD_K_M.DataPropertyName = "TD_K_M";
            this.TD_K_M.HeaderText = "تعداد کاهش مواد";
            this.TD_K_M.Name = "TD_K_M";
            this.TD_K_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // D_K_M
            // 
            this.D_K_M.DataPropertyName = "D_K_M";
            this.D_K_M.HeaderText = "درصد کاهش مواد";
            this.D_K_M.Name = "D_K_M";
            this.D_K_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TD_A_M
            // 
            this.TD_A_M.DataPropertyName = "TD_A_M";
            this.TD_A_M.HeaderText = "تعداد افزایش مواد";
            this.TD_A_M.Name = "TD_A_M";
            this.TD_A_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // D_A_M
            // 
            this.D_A_M.DataPropertyName = "D_A_M";
            this.D_A_M.HeaderText = "درصد افزایش مواد";
            this.D_A_M.Name = "D_A_M";
            this.D_A_M.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد مواد مصرف نهایی";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mnd_Kala_Ta_Tarikh_Jary
            // 
            this.Mnd_Kala_Ta_Tarikh_Jary.DataPropertyName = "Mnd_Kala_Ta_Tarikh_Jary";
            this.Mnd_Kala_Ta_Tarikh_Jary.HeaderText = "مانده مواد تا تاریخ جاری";
            this.Mnd_Kala_Ta_Tarikh_Jary.Name = "Mnd_Kala_Ta_Tarikh_Jary";
            this.Mnd_Kala_Ta_Tarikh_Jary.ReadOnly = true;
            this.Mnd_Kala_Ta_Tarikh_Jary.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fi
            // 
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی";
            this.Fi.Name = "Fi";
            this.Fi.ReadOnly = true;
            this.Fi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mablagh_Koll
            // 
            this.Mablagh_Koll.DataPropertyName = "Mablagh_Koll";
            this.Mablagh_Koll.HeaderText = "مبلغ کل";
            this.Mablagh_Koll.Name = "Mablagh_Koll";
            this.Mablagh_Koll.ReadOnly = true;
            this.Mablagh_Koll.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_Kala_Mavad
            // 
            this.ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            this.ID_tbl_Kala_Mavad.ReadOnly = true;
            this.ID_tbl_Kala_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Kala_Mavad.Visible = false;
            // 
            // ID_tbl_Anbar_Mavad
            // 
            this.ID_tbl_Anbar_Mavad.DataPropertyName = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.HeaderText = "آیدی جدول انبار مواد";
            this.ID_tbl_Anbar_Mavad.Name = "ID_tbl_Anbar_Mavad";
            this.ID_tbl_Anbar_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Anbar_Mavad.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_F_Aglm.Visible = false;
            // 
            // Mogayese_Shode_Ast
            // 
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد";
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mogayese_Shode_Ast.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.btnDel_Haz);
            this.tabPage1.Controls.Add(this.btnAdd_Haz);
            this.tabPage1.Controls.Add(this.dgHaz);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1087, 336);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "      هزینه ها      ";
            // 
            // btnDel_Haz
            // 
            this.btnDel_Haz.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Haz.Image")));
            this.btnDel_Haz.Location = new System.Drawing.Point(1008, 6);
            this.btnDel_Haz.Name = "btnDel_Haz";
            this.btnDel_Haz.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Haz.TabIndex = 925;
            this.btnDel_Haz.UseVisualStyleBackColor = true;
            this.btnDel_Haz.Click += new System.EventHandler(this.btnDel_Haz_Click);
            // 
            // btnAdd_Haz
            // 
            this.btnAdd_Haz.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Haz.Image")));
            this.btnAdd_Haz.Location = new System.Drawing.Point(1039, 6);
            this.btnAdd_Haz.Name = "btnAdd_Haz";
            this.btnAdd_Haz.Size = new System.Drawing.Size(26, 27);
            this.btnAdd_Haz.TabIndex = 924;
            this.btnAdd_Haz.UseVisualStyleBackColor = true;
            this.btnAdd_Haz.Click += new System.EventHandler(this.btnAdd_Haz_Click);
            // 
            // dgHaz
            // 
            this.dgHaz.AllowUserToAddRows = false;
            this.dgHaz.AllowUserToResizeRows = false;
            this.dgHaz.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgHaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgHaz,
            this.Code_HsMt_S2_Bed,
            this.Name_Hesab_Sarfasl_Moein_Bed,
            this.Code_Hst_S2_Bed,
            this.Name_Hesab_Sarfasl_Bed,
            this.Dc_S2_Bed,
            this.Mblg_Bed,
            this.Code_HsMt_S2_Bes,
            this.Name_Hesab_Sarfasl_Moein_Bes,
            this.Code_Hst_S2_Bes,
            this.Name_Hesab_Sarfasl_Bes,
            this.Name_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Self_Hesab_S2_Bed,
            this.Name_tbl_Self_Hesab_S2_Bes,
            this.ID_tbl_Self_Hesab_S2_Bes,
            this.ID_tbl_Aglm_Haz_TK_Tld});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHaz.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgHaz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgHaz.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgHaz.Location = new System.Drawing.Point(0, 36);
            this.dgHaz.MultiSelect = false;
            this.dgHaz.Name = "dgHaz";
            this.dgHaz.RowHeadersVisible = false;
            this.dgHaz.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgHaz.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgHaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgHaz.Size = new System.Drawing.Size(1087, 300);
            this.dgHaz.StandardTab = true;
            this.dgHaz.TabIndex = 5;
            this.dgHaz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_CellDoubleClick);
            this.dgHaz.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_CellEndEdit);
            this.dgHaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHaz_CellFormatting);
            this.dgHaz.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgHaz_EditingControlShowing);
            this.dgHaz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_KeyDown);
            // 
            // clmRadif_dgHaz
            // 
            this.clmRadif_dgHaz.DataPropertyName = "clmRadif_dgHaz";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgHaz.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmRadif_dgHaz.HeaderText = "ردیف";
            this.clmRadif_dgHaz.Name = "clmRadif_dgHaz";
            this.clmRadif_dgHaz.ReadOnly = true;
            this.clmRadif_dgHaz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgHaz.Width = 35;
            // 
            // Code_HsMt_S2_Bed
            // 
            this.Code_HsMt_S2_Bed.DataPropertyName = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.HeaderText = "کد معین(بدهکار)";
            this.Code_HsMt_S2_Bed.Name = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.ReadOnly = true;
            this.Code_HsMt_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bed.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein_Bed
            // 
            this.Name_Hesab_Sarfasl_Moein_Bed.DataPropertyName = "Name_Hesab_Sarfasl_Moein_Bed";
            this.Name_Hesab_Sarfasl_Moein_Bed.HeaderText = "نام معین(بدهکار)";
            this.Name_Hesab_Sarfasl_Moein_Bed.Name = "Name_Hesab_Sarfasl_Moein_Bed";
            this.Name_Hesab_Sarfasl_Moein_Bed.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein_Bed.Width = 150;
            // 
            // Code_Hst_S2_Bed
            // 
            this.Code_Hst_S2_Bed.DataPropertyName = "Code_Hst_S2_Bed";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_Bed.DefaultCellStyle = dataGridViewCellStyle7;
            this.Code_Hst_S2_Bed.HeaderText = "کد تفصیل(بدهکار)";
            this.Code_Hst_S2_Bed.Name = "Code_Hst_S2_Bed";
            this.Code_Hst_S2_Bed.ReadOnly = true;
            this.Code_Hst_S2_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2_Bed.Width = 90;
            // 
            // Name_Hesab_Sarfasl_Bed
            // 
            this.Name_Hesab_Sarfasl_Bed.DataPropertyName = "Name_Hesab_Sarfasl_Bed";
            this.Name_Hesab_Sarfasl_Bed.HeaderText = "نام تفصیل(بدهکار)";
            this.Name_Hesab_Sarfasl_Bed.Name = "Name_Hesab_Sarfasl_Bed";
            this.Name_Hesab_Sarfasl_Bed.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Bed.Width = 175;
            // 
            // Dc_S2_Bed
            // 
            this.Dc_S2_Bed.DataPropertyName = "Dc_S2_Bed";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dc_S2_Bed.DefaultCellStyle = dataGridViewCellStyle8;
            this.Dc_S2_Bed.HeaderText = "توضیح";
            this.Dc_S2_Bed.MaxInputLength = 300;
            this.Dc_S2_Bed.Name = "Dc_S2_Bed";
            this.Dc_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dc_S2_Bed.Width = 250;
            // 
            // Mblg_Bed
            // 
            this.Mblg_Bed.DataPropertyName = "Mblg_Bed";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle9.NullValue = null;
            this.Mblg_Bed.DefaultCellStyle = dataGridViewCellStyle9;
            this.Mblg_Bed.HeaderText = "مبلغ";
            this.Mblg_Bed.MaxInputLength = 20;
            this.Mblg_Bed.Name = "Mblg_Bed";
            this.Mblg_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_Bed.Width = 110;
            // 
            // Code_HsMt_S2_Bes
            // 
            this.Code_HsMt_S2_Bes.DataPropertyName = "Code_HsMt_S2_Bes";
            this.Code_HsMt_S2_Bes.HeaderText = "کد معین(بستانکار)";
            this.Code_HsMt_S2_Bes.Name = "Code_HsMt_S2_Bes";
            this.Code_HsMt_S2_Bes.ReadOnly = true;
            this.Code_HsMt_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bes.Width = 85;
            // 
            // Name_Hesab_Sarfasl_Moein_Bes
            // 
            this.Name_Hesab_Sarfasl_Moein_Bes.DataPropertyName = "Name_Hesab_Sarfasl_Moein_Bes";
            this.Name_Hesab_Sarfasl_Moein_Bes.HeaderText = "نام معین(بستانکار)";
            this.Name_Hesab_Sarfasl_Moein_Bes.Name = "Name_Hesab_Sarfasl_Moein_Bes";
            this.Name_Hesab_Sarfasl_Moein_Bes.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein_Bes.Width = 150;
            // 
            // Code_Hst_S2_Bes
            // 
            this.Code_Hst_S2_Bes.DataPropertyName = "Code_Hst_S2_Bes";
            this.Code_Hst_S2_Bes.HeaderText = "کد تفصیل(بستانکار)";
            this.Code_Hst_S2_Bes.Name = "Code_Hst_S2_Bes";
            this.Code_Hst_S2_Bes.ReadOnly = true;
            this.Code_Hst_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2_Bes.Width = 95;
            // 
            // Name_Hesab_Sarfasl_Bes
            // 
            this.Name_Hesab_Sarfasl_Bes.DataPropertyName = "Name_Hesab_Sarfasl_Bes";
            this.Name_Hesab_Sarfasl_Bes.HeaderText = "نام تفصیل(بستانکار)";
            this.Name_Hesab_Sarfasl_Bes.Name = "Name_Hesab_Sarfasl_Bes";
            this.Name_Hesab_Sarfasl_Bes.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Bes.Width = 175;
            // 
            // Name_tbl_Self_Hesab_S2_Bed
            // 
            this.Name_tbl_Self_Hesab_S2_Bed.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده(بدهکار)";
            this.Name_tbl_Self_Hesab_S2_Bed.Name = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.Name_tbl_Self_Hesab_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bed
            // 
            this.ID_tbl_Self_Hesab_S2_Bed.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده(بدهکار)";
            this.ID_tbl_Self_Hesab_S2_Bed.Name = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.ID_tbl_Self_Hesab_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // Name_tbl_Self_Hesab_S2_Bes
            // 
            this.Name_tbl_Self_Hesab_S2_Bes.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bes";
            this.Name_tbl_Self_Hesab_S2_Bes.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده(بستانکار)";
            this.Name_tbl_Self_Hesab_S2_Bes.Name = "Name_tbl_Self_Hesab_S2_Bes";
            this.Name_tbl_Self_Hesab_S2_Bes.ReadOnly = true;
            this.Name_tbl_Self_Hesab_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bes
            // 
            this.ID_tbl_Self_Hesab_S2_Bes.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bes";
            this.ID_tbl_Self_Hesab_S2_Bes.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده(بستانکار)";
            this.ID_tbl_Self_Hesab_S2_Bes.Name = "ID_tbl_Self_Hesab_S2_Bes";
            this.ID_tbl_Self_Hesab_S2_Bes.ReadOnly = true;
            this.ID_tbl_Self_Hesab_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // ID_tbl_Aglm_Haz_TK_Tld
            // 
            this.ID_tbl_Aglm_Haz_TK_Tld.DataPropertyName = "ID_tbl_Aglm_Haz_TK_Tld";
            this.ID_tbl_Aglm_Haz_TK_Tld.HeaderText = "آیدی جدول ریز هزینه های مربوط به تولید";
            this.ID_tbl_Aglm_Haz_TK_Tld.Name = "ID_tbl_Aglm_Haz_TK_Tld";
            this.ID_tbl_Aglm_Haz_TK_Tld.ReadOnly = true;
            this.ID_tbl_Aglm_Haz_TK_Tld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Aglm_Haz_TK_Tld.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.txtFi);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.txtMablagh_Bahaye_Tamam_Shode);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.txtMblg_Haz);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(6, 627);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1086, 30);
            this.panel3.TabIndex = 1055;
            // 
            // txtFi
            // 
            this.txtFi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtFi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFi.Location = new System.Drawing.Point(41, 8);
            this.txtFi.MaxLength = 200;
            this.txtFi.Name = "txtFi";
            this.txtFi.ReadOnly = true;
            this.txtFi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFi.Size = new System.Drawing.Size(176, 15);
            this.txtFi.TabIndex = 580;
            this.txtFi.Text = "0";
            this.txtFi.TextChanged += new System.EventHandler(this.txtFi_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(220, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 14);
            this.label20.TabIndex = 579;
            this.label20.Text = "بهای تمام شده :";
            // 
            // txtMablagh_Bahaye_Tamam_Shode
            // 
            this.txtMablagh_Bahaye_Tamam_Shode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtMablagh_Bahaye_Tamam_Shode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMablagh_Bahaye_Tamam_Shode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMablagh_Bahaye_Tamam_Shode.Location = new System.Drawing.Point(789, 9);
            this.txtMablagh_Bahaye_Tamam_Shode.MaxLength = 200;
            this.txtMablagh_Bahaye_Tamam_Shode.Name = "txtMablagh_Bahaye_Tamam_Shode";
            this.txtMablagh_Bahaye_Tamam_Shode.ReadOnly = true;
            this.txtMablagh_Bahaye_Tamam_Shode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMablagh_Bahaye_Tamam_Shode.Size = new System.Drawing.Size(176, 15);
            this.txtMablagh_Bahaye_Tamam_Shode.TabIndex = 578;
            this.txtMablagh_Bahaye_Tamam_Shode.Text = "0";
            this.txtMablagh_Bahaye_Tamam_Shode.TextChanged += new System.EventHandler(this.txtMablagh_Bahaye_Tamam_Shode_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(967, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 14);
            this.label9.TabIndex = 577;
            this.label9.Text = "جمع مبلغ کل مواد :";
            // 
            // txtMblg_Haz
            // 
            this.txtMblg_Haz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtMblg_Haz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMblg_Haz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMblg_Haz.Location = new System.Drawing.Point(395, 9);
            this.txtMblg_Haz.MaxLength = 200;
            this.txtMblg_Haz.Name = "txtMblg_Haz";
            this.txtMblg_Haz.ReadOnly = true;
            this.txtMblg_Haz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMblg_Haz.Size = new System.Drawing.Size(176, 15);
            this.txtMblg_Haz.TabIndex = 576;
            this.txtMblg_Haz.Text = "0";
            this.txtMblg_Haz.TextChanged += new System.EventHandler(this.txtMblg_Haz_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(574, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 14);
            this.label17.TabIndex = 531;
            this.label17.Text = "جمع هزینه ها :";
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
            // rdoHaz2
            // 
            this.rdoHaz2.AutoSize = true;
            this.rdoHaz2.Checked = true;
            this.rdoHaz2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoHaz2.ForeColor = System.Drawing.Color.Maroon;
            this.rdoHaz2.Location = new System.Drawing.Point(33, 133);
            this.rdoHaz2.Name = "rdoHaz2";
            this.rdoHaz2.Size = new System.Drawing.Size(309, 18);
            this.rdoHaz2.TabIndex = 6;
            this.rdoHaz2.TabStop = true;
            this.rdoHaz2.Text = "استفاده از هزینه های ثبت شده در اقلام هزینه ها";
            this.rdoHaz2.UseVisualStyleBackColor = true;
            this.rdoHaz2.CheckedChanged += new System.EventHandler(this.rdoHaz2_CheckedChanged);
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(66, 183);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(107, 30);
            this.btnPeyvast.TabIndex = 15;
            this.btnPeyvast.Text = "پیوست (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnSanad
            // 
            this.btnSanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSanad.Image")));
            this.btnSanad.Location = new System.Drawing.Point(177, 219);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 16;
            this.btnSanad.Text = "نمایش سند (F3)";
            this.btnSanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSanad.UseVisualStyleBackColor = true;
            this.btnSanad.Click += new System.EventHandler(this.btnSanad_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(66, 219);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 17;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(177, 183);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 30);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CmbVahed
            // 
            this.CmbVahed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CmbVahed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CmbVahed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbVahed.ForeColor = System.Drawing.Color.Black;
            this.CmbVahed.FormattingEnabled = true;
            this.CmbVahed.Location = new System.Drawing.Point(423, 157);
            this.CmbVahed.Name = "CmbVahed";
            this.CmbVahed.Size = new System.Drawing.Size(514, 22);
            this.CmbVahed.TabIndex = 7;
            this.CmbVahed.SelectedIndexChanged += new System.EventHandler(this.CmbVahed_SelectedIndexChanged);
            this.CmbVahed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbVahed_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(937, 160);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(158, 14);
            this.label18.TabIndex = 1242;
            this.label18.Text = "واحد سنجش محصول تولیدی :";
            // 
            // txtV_Asl_TK_Tld
            // 
            this.txtV_Asl_TK_Tld.Location = new System.Drawing.Point(809, 184);
            this.txtV_Asl_TK_Tld.MaxLength = 15;
            this.txtV_Asl_TK_Tld.Name = "txtV_Asl_TK_Tld";
            this.txtV_Asl_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtV_Asl_TK_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtV_Asl_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtV_Asl_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtV_Asl_TK_Tld.Size = new System.Drawing.Size(128, 22);
            this.txtV_Asl_TK_Tld.TabIndex = 8;
            this.txtV_Asl_TK_Tld.Text = "0";
            this.txtV_Asl_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtV_Asl_TK_Tld_KeyDown);
            this.txtV_Asl_TK_Tld.Leave += new System.EventHandler(this.txtV_Asl_TK_Tld_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(938, 187);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(146, 14);
            this.label19.TabIndex = 1244;
            this.label19.Text = "واحد اصلی محصول تولیدی :";
            // 
            // txtV_Fare_TK_Tld
            // 
            this.txtV_Fare_TK_Tld.Location = new System.Drawing.Point(809, 212);
            this.txtV_Fare_TK_Tld.MaxLength = 15;
            this.txtV_Fare_TK_Tld.Name = "txtV_Fare_TK_Tld";
            this.txtV_Fare_TK_Tld.ReadOnly = true;
            this.txtV_Fare_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtV_Fare_TK_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtV_Fare_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtV_Fare_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtV_Fare_TK_Tld.Size = new System.Drawing.Size(128, 22);
            this.txtV_Fare_TK_Tld.TabIndex = 10;
            this.txtV_Fare_TK_Tld.Text = "0";
            this.txtV_Fare_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtV_Fare_TK_Tld_KeyDown);
            this.txtV_Fare_TK_Tld.Leave += new System.EventHandler(this.txtV_Fare_TK_Tld_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(938, 215);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(147, 14);
            this.label21.TabIndex = 1246;
            this.label21.Text = "واحد فرعی محصول تولیدی :";
            // 
            // txtTedad1_TK_Tld
            // 
            this.txtTedad1_TK_Tld.Location = new System.Drawing.Point(423, 212);
            this.txtTedad1_TK_Tld.MaxLength = 15;
            this.txtTedad1_TK_Tld.Name = "txtTedad1_TK_Tld";
            this.txtTedad1_TK_Tld.ReadOnly = true;
            this.txtTedad1_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad1_TK_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad1_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtTedad1_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad1_TK_Tld.Size = new System.Drawing.Size(158, 22);
            this.txtTedad1_TK_Tld.TabIndex = 11;
            this.txtTedad1_TK_Tld.Text = "0";
            this.txtTedad1_TK_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTedad1_TK_Tld_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(582, 215);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(206, 14);
            this.label22.TabIndex = 1248;
            this.label22.Text = "تعداد کل با واحد فرعی محصول تولیدی :";
            // 
            // chkMohasebe_Tedad_Mavad
            // 
            this.chkMohasebe_Tedad_Mavad.AutoSize = true;
            this.chkMohasebe_Tedad_Mavad.Checked = true;
            this.chkMohasebe_Tedad_Mavad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMohasebe_Tedad_Mavad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkMohasebe_Tedad_Mavad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkMohasebe_Tedad_Mavad.Location = new System.Drawing.Point(587, 240);
            this.chkMohasebe_Tedad_Mavad.Name = "chkMohasebe_Tedad_Mavad";
            this.chkMohasebe_Tedad_Mavad.Size = new System.Drawing.Size(350, 18);
            this.chkMohasebe_Tedad_Mavad.TabIndex = 12;
            this.chkMohasebe_Tedad_Mavad.Text = "محاسبه تعداد مواد مصرفی از روی تعداد محصول تولیدی";
            this.chkMohasebe_Tedad_Mavad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMohasebe_Tedad_Mavad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkMohasebe_Tedad_Mavad.CheckedChanged += new System.EventHandler(this.chkMohasebe_Tedad_Mavad_CheckedChanged);
            this.chkMohasebe_Tedad_Mavad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkMohasebe_Tedad_Mavad_KeyDown);
            // 
            // frmTolid_Tak_Marhale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 667);
            this.Controls.Add(this.chkMohasebe_Tedad_Mavad);
            this.Controls.Add(this.txtTedad1_TK_Tld);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtV_Fare_TK_Tld);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtV_Asl_TK_Tld);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.CmbVahed);
            this.Controls.Add(this.label18);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.rdoHaz2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.cmbAnbar_Product);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtID_tbl_Kala_Product);
            this.Controls.Add(this.cmbName_Kala_Product);
            this.Controls.Add(this.cmbKhat_Tld);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTedad_TK_Tld);
            this.Controls.Add(this.txtDt_TK_Tld);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtDc_TK_Tld);
            this.Controls.Add(this.txtCode_Kala_Product);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtNumber_TK_Tld);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmTolid_Tak_Marhale";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تولید تک مرحله ای";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTolid_Tak_Marhale_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTolid_Tak_Marhale_FormClosed);
            this.Load += new System.EventHandler(this.frmTolid_Tak_Marhale_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTolid_Tak_Marhale_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
