/*
 * Lays out the form's panels, text boxes, combo boxes and three grids, and wires their events to
 * the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        #region [F | U | E ]
        /// <summary>
        /// Layout is suspended and grids stay in BeginInit until every property is set, then
        /// resumed together.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDaryaft_BronSepari));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtMbg_Dstm2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbAnbar_Product = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbName_Kala_Product = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTedad_DS_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCode_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.dgBes_Haz_Dstm = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bes_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.txtDt_DS_Tld = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNumber_DS_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnSanad = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel = new System.Windows.Forms.Button();
            this.txtDc_DS_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMbg_Dstm1 = new DorlaRex.Cyvivan_TexBoxs();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgBed_Haz_Dstm = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bed_Haz_Dstm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label14 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMbg_Dstm = new DorlaRex.Cyvivan_TexBoxs();
            this.label15 = new System.Windows.Forms.Label();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbName_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_BS_Tld = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbtbl_BS_Tld = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar_Mavad = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBes_Haz_Dstm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBed_Haz_Dstm)).BeginInit();
            this.groupPanel3.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(397, 515);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1246;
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
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtMbg_Dstm2);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.cmbAnbar_Product);
            this.groupPanel1.Controls.Add(this.label16);
            this.groupPanel1.Controls.Add(this.txtID_tbl_Kala_Product);
            this.groupPanel1.Controls.Add(this.cmbName_Kala_Product);
            this.groupPanel1.Controls.Add(this.label21);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.txtTedad_DS_Tld);
            this.groupPanel1.Controls.Add(this.txtCode_Kala_Product);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.rdo2);
            this.groupPanel1.Location = new System.Drawing.Point(12, 129);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(546, 137);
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
            this.groupPanel1.TabIndex = 6;
            this.groupPanel1.Text = "تعیین محصول تولید شده در صورت تبدیل مواد به محصول متفاوت";
            // 
            // txtMbg_Dstm2
            // 
            this.txtMbg_Dstm2.Enabled = false;
            this.txtMbg_Dstm2.Location = new System.Drawing.Point(5, 87);
            this.txtMbg_Dstm2.MaxLength = 22;
            this.txtMbg_Dstm2.Name = "txtMbg_Dstm2";
            this.txtMbg_Dstm2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg_Dstm2.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg_Dstm2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg_Dstm2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg_Dstm2.Size = new System.Drawing.Size(113, 22);
            this.txtMbg_Dstm2.TabIndex = 5;
            this.txtMbg_Dstm2.Text = "0";
            this.txtMbg_Dstm2.Leave += new System.EventHandler(this.txtMbg_Dstm2_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(119, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(241, 14);
            this.label10.TabIndex = 1065;
            this.label10.Text = "مبلغ دستمزد برای هر عدد محصول تولید شده :";
            // 
            // cmbAnbar_Product
            // 
            this.cmbAnbar_Product.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAnbar_Product.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAnbar_Product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar_Product.Enabled = false;
            this.cmbAnbar_Product.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar_Product.FormattingEnabled = true;
            this.cmbAnbar_Product.Location = new System.Drawing.Point(268, 60);
            this.cmbAnbar_Product.Name = "cmbAnbar_Product";
            this.cmbAnbar_Product.Size = new System.Drawing.Size(196, 22);
            this.cmbAnbar_Product.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(464, 62);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 14);
            this.label16.TabIndex = 1063;
            this.label16.Text = "انبار محصول :";
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(396, 32);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.ReadOnly = true;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala_Product.TabIndex = 1061;
            this.txtID_tbl_Kala_Product.Text = "0";
            this.txtID_tbl_Kala_Product.Visible = false;
            // 
            // cmbName_Kala_Product
            // 
            this.cmbName_Kala_Product.Enabled = false;
            this.cmbName_Kala_Product.FormattingEnabled = true;
            this.cmbName_Kala_Product.Location = new System.Drawing.Point(268, 32);
            this.cmbName_Kala_Product.Name = "cmbName_Kala_Product";
            this.cmbName_Kala_Product.Size = new System.Drawing.Size(196, 22);
            this.cmbName_Kala_Product.TabIndex = 1;
            this.cmbName_Kala_Product.DropDown += new System.EventHandler(this.cmbName_Kala_Product_DropDown);
            this.cmbName_Kala_Product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_Product_KeyDown);
            this.cmbName_Kala_Product.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_Product_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(119, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 14);
            this.label21.TabIndex = 1060;
            this.label21.Text = "کد محصول :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(464, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 14);
            this.label5.TabIndex = 1059;
            this.label5.Text = "نام محصول :";
            // 
            // txtTedad_DS_Tld
            // 
            this.txtTedad_DS_Tld.Enabled = false;
            this.txtTedad_DS_Tld.Location = new System.Drawing.Point(5, 60);
            this.txtTedad_DS_Tld.MaxLength = 15;
            this.txtTedad_DS_Tld.Name = "txtTedad_DS_Tld";
            this.txtTedad_DS_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_DS_Tld.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_DS_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_DS_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_DS_Tld.Size = new System.Drawing.Size(113, 22);
            this.txtTedad_DS_Tld.TabIndex = 4;
            this.txtTedad_DS_Tld.Text = "0";
            this.txtTedad_DS_Tld.Leave += new System.EventHandler(this.txtTedad_DS_Tld_Leave);
            // 
            // txtCode_Kala_Product
            // 
            this.txtCode_Kala_Product.Location = new System.Drawing.Point(5, 32);
            this.txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            this.txtCode_Kala_Product.ReadOnly = true;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Kala_Product.Size = new System.Drawing.Size(113, 22);
            this.txtCode_Kala_Product.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(119, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 14);
            this.label9.TabIndex = 1062;
            this.label9.Text = "تعداد محصول تولید شده :";
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo2.ForeColor = System.Drawing.Color.Maroon;
            this.rdo2.Location = new System.Drawing.Point(70, 6);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(394, 18);
            this.rdo2.TabIndex = 0;
            this.rdo2.Text = "تعیین محصول تولید شده در صورت تبدیل مواد به محصول متفاوت";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(401, 73);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(170, 14);
            this.label17.TabIndex = 1244;
            this.label17.Text = "معین بستانکاری هزینه دستمزد :";
            // 
            // dgBes_Haz_Dstm
            // 
            this.dgBes_Haz_Dstm.AllowUserToAddRows = false;
            this.dgBes_Haz_Dstm.AllowUserToResizeRows = false;
            this.dgBes_Haz_Dstm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBes_Haz_Dstm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBes_Haz_Dstm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBes_Haz_Dstm.ColumnHeadersVisible = false;
            this.dgBes_Haz_Dstm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Bes_Haz_Dstm,
            this.Nam_Moen_Bes_Haz_Dstm,
            this.Cd_Tafsl_Bes_Haz_Dstm,
            this.Nam_Tafsl_Bes_Haz_Dstm,
            this.Name_tbl_Hesab_Bes_Haz_Dstm,
            this.ID_tbl_Hesab_Bes_Haz_Dstm});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBes_Haz_Dstm.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgBes_Haz_Dstm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBes_Haz_Dstm.Location = new System.Drawing.Point(12, 70);
            this.dgBes_Haz_Dstm.MultiSelect = false;
            this.dgBes_Haz_Dstm.Name = "dgBes_Haz_Dstm";
            this.dgBes_Haz_Dstm.RowHeadersVisible = false;
            this.dgBes_Haz_Dstm.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBes_Haz_Dstm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBes_Haz_Dstm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBes_Haz_Dstm.Size = new System.Drawing.Size(388, 22);
            this.dgBes_Haz_Dstm.StandardTab = true;
            this.dgBes_Haz_Dstm.TabIndex = 6;
            this.dgBes_Haz_Dstm.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBes_Haz_Dstm_CellDoubleClick);
            this.dgBes_Haz_Dstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBes_Haz_Dstm_KeyDown);
            // 
            // Cd_Moen_Bes_Haz_Dstm
            // 
            this.Cd_Moen_Bes_Haz_Dstm.DataPropertyName = "Cd_Moen_Bes_Haz_Dstm";
            this.Cd_Moen_Bes_Haz_Dstm.HeaderText = "کد معین";
            this.Cd_Moen_Bes_Haz_Dstm.Name = "Cd_Moen_Bes_Haz_Dstm";
            this.Cd_Moen_Bes_Haz_Dstm.ReadOnly = true;
            this.Cd_Moen_Bes_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Bes_Haz_Dstm.Width = 120;
            // 
            // Nam_Moen_Bes_Haz_Dstm
            // 
            this.Nam_Moen_Bes_Haz_Dstm.DataPropertyName = "Nam_Moen_Bes_Haz_Dstm";
            this.Nam_Moen_Bes_Haz_Dstm.HeaderText = "نام معین";
            this.Nam_Moen_Bes_Haz_Dstm.Name = "Nam_Moen_Bes_Haz_Dstm";
            this.Nam_Moen_Bes_Haz_Dstm.ReadOnly = true;
            this.Nam_Moen_Bes_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bes_Haz_Dstm.Width = 260;
            // 
            // Cd_Tafsl_Bes_Haz_Dstm
            // 
            this.Cd_Tafsl_Bes_Haz_Dstm.DataPropertyName = "Cd_Tafsl_Bes_Haz_Dstm";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bes_Haz_Dstm.DefaultCellStyle = dataGridViewCellStyle2;
            this.Cd_Tafsl_Bes_Haz_Dstm.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bes_Haz_Dstm.Name = "Cd_Tafsl_Bes_Haz_Dstm";
            this.Cd_Tafsl_Bes_Haz_Dstm.ReadOnly = true;
            this.Cd_Tafsl_Bes_Haz_Dstm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Bes_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Bes_Haz_Dstm.Visible = false;
            this.Cd_Tafsl_Bes_Haz_Dstm.Width = 140;
            // 
            // Nam_Tafsl_Bes_Haz_Dstm
            // 
            this.Nam_Tafsl_Bes_Haz_Dstm.DataPropertyName = "Nam_Tafsl_Bes_Haz_Dstm";
            this.Nam_Tafsl_Bes_Haz_Dstm.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bes_Haz_Dstm.Name = "Nam_Tafsl_Bes_Haz_Dstm";
            this.Nam_Tafsl_Bes_Haz_Dstm.ReadOnly = true;
            this.Nam_Tafsl_Bes_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bes_Haz_Dstm.Visible = false;
            this.Nam_Tafsl_Bes_Haz_Dstm.Width = 292;
            // 
            // Name_tbl_Hesab_Bes_Haz_Dstm
            // 
            this.Name_tbl_Hesab_Bes_Haz_Dstm.DataPropertyName = "Name_tbl_Hesab_Bes_Haz_Dstm";
            this.Name_tbl_Hesab_Bes_Haz_Dstm.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bes_Haz_Dstm.Name = "Name_tbl_Hesab_Bes_Haz_Dstm";
            this.Name_tbl_Hesab_Bes_Haz_Dstm.Visible = false;
            // 
            // ID_tbl_Hesab_Bes_Haz_Dstm
            // 
            this.ID_tbl_Hesab_Bes_Haz_Dstm.DataPropertyName = "ID_tbl_Hesab_Bes_Haz_Dstm";
            this.ID_tbl_Hesab_Bes_Haz_Dstm.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bes_Haz_Dstm.Name = "ID_tbl_Hesab_Bes_Haz_Dstm";
            this.ID_tbl_Hesab_Bes_Haz_Dstm.Visible = false;
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo1.ForeColor = System.Drawing.Color.Maroon;
            this.rdo1.Location = new System.Drawing.Point(151, 5);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(313, 18);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "خود مواد ارسالی به عنوان محصول برگردانده شود";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // txtDt_DS_Tld
            // 
            this.txtDt_DS_Tld.ForeColor = System.Drawing.Color.Black;
            this.txtDt_DS_Tld.Location = new System.Drawing.Point(12, 12);
            this.txtDt_DS_Tld.Mask = "####/##/##";
            this.txtDt_DS_Tld.Name = "txtDt_DS_Tld";
            this.txtDt_DS_Tld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_DS_Tld.Size = new System.Drawing.Size(117, 22);
            this.txtDt_DS_Tld.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(165, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 1188;
            this.label11.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(130, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 1187;
            this.label6.Text = "تاریخ :";
            // 
            // txtNumber_DS_Tld
            // 
            this.txtNumber_DS_Tld.Location = new System.Drawing.Point(286, 12);
            this.txtNumber_DS_Tld.MaxLength = 50;
            this.txtNumber_DS_Tld.Name = "txtNumber_DS_Tld";
            this.txtNumber_DS_Tld.ReadOnly = true;
            this.txtNumber_DS_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_DS_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_DS_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_DS_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_DS_Tld.Size = new System.Drawing.Size(114, 22);
            this.txtNumber_DS_Tld.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(401, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 1186;
            this.label1.Text = "شماره :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(448, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 1189;
            this.label3.Text = "*";
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(820, 523);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(107, 30);
            this.btnPeyvast.TabIndex = 9;
            this.btnPeyvast.Text = "پیوست (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnSanad
            // 
            this.btnSanad.Enabled = false;
            this.btnSanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSanad.Image")));
            this.btnSanad.Location = new System.Drawing.Point(562, 523);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 11;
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
            this.btnBack.Location = new System.Drawing.Point(449, 523);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 12;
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
            this.btnSave.Location = new System.Drawing.Point(933, 523);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToResizeRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Kala_Mavad,
            this.Name_Kala_Mavad,
            this.Name_Anbar_Mavad,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Tedad1,
            this.Fi1,
            this.Fi,
            this.Mablagh_Koll,
            this.ID_tbl_Kala_Mavad,
            this.ID_tbl_Anbar_Mavad,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm,
            this.Mogayese_Shode_Ast});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle4;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(3, 268);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1061, 247);
            this.dg.TabIndex = 7;
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dg_EditingControlShowing);
            this.dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(691, 523);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(125, 30);
            this.btnDel.TabIndex = 10;
            this.btnDel.Text = "حذف (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtDc_DS_Tld
            // 
            this.txtDc_DS_Tld.Location = new System.Drawing.Point(12, 41);
            this.txtDc_DS_Tld.MaxLength = 400;
            this.txtDc_DS_Tld.Name = "txtDc_DS_Tld";
            this.txtDc_DS_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_DS_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_DS_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_DS_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_DS_Tld.Size = new System.Drawing.Size(388, 22);
            this.txtDc_DS_Tld.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(401, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 14);
            this.label13.TabIndex = 1231;
            this.label13.Text = "شرح :";
            // 
            // txtMbg_Dstm1
            // 
            this.txtMbg_Dstm1.Location = new System.Drawing.Point(5, 30);
            this.txtMbg_Dstm1.MaxLength = 22;
            this.txtMbg_Dstm1.Name = "txtMbg_Dstm1";
            this.txtMbg_Dstm1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg_Dstm1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg_Dstm1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg_Dstm1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg_Dstm1.Size = new System.Drawing.Size(282, 22);
            this.txtMbg_Dstm1.TabIndex = 1;
            this.txtMbg_Dstm1.Text = "0";
            this.txtMbg_Dstm1.Leave += new System.EventHandler(this.txtMbg_Dstm1_Leave);
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.AutoSize = true;
            this.chkHaz_Shekan.Location = new System.Drawing.Point(144, 80);
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Size = new System.Drawing.Size(312, 18);
            this.chkHaz_Shekan.TabIndex = 3;
            this.chkHaz_Shekan.Text = "سرشکن کردن هزینه دستمزد بر روی فی بهای تمام شده";
            this.chkHaz_Shekan.UseVisualStyleBackColor = true;
            this.chkHaz_Shekan.CheckedChanged += new System.EventHandler(this.chkHaz_Shekan_CheckedChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtMbg_Dstm1);
            this.groupPanel2.Controls.Add(this.dgBed_Haz_Dstm);
            this.groupPanel2.Controls.Add(this.label14);
            this.groupPanel2.Controls.Add(this.rdo1);
            this.groupPanel2.Controls.Add(this.label26);
            this.groupPanel2.Controls.Add(this.chkHaz_Shekan);
            this.groupPanel2.Location = new System.Drawing.Point(564, 141);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(501, 123);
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
            this.groupPanel2.Text = "عدم تولید محصول دیگر";
            // 
            // dgBed_Haz_Dstm
            // 
            this.dgBed_Haz_Dstm.AllowUserToAddRows = false;
            this.dgBed_Haz_Dstm.AllowUserToResizeRows = false;
            this.dgBed_Haz_Dstm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBed_Haz_Dstm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBed_Haz_Dstm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBed_Haz_Dstm.ColumnHeadersVisible = false;
            this.dgBed_Haz_Dstm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Bed_Haz_Dstm,
            this.Nam_Moen_Bed_Haz_Dstm,
            this.Cd_Tafsl_Bed_Haz_Dstm,
            this.Nam_Tafsl_Bed_Haz_Dstm,
            this.Name_tbl_Hesab_Bed_Haz_Dstm,
            this.ID_tbl_Hesab_Bed_Haz_Dstm});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBed_Haz_Dstm.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgBed_Haz_Dstm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBed_Haz_Dstm.Location = new System.Drawing.Point(5, 56);
            this.dgBed_Haz_Dstm.MultiSelect = false;
            this.dgBed_Haz_Dstm.Name = "dgBed_Haz_Dstm";
            this.dgBed_Haz_Dstm.RowHeadersVisible = false;
            this.dgBed_Haz_Dstm.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBed_Haz_Dstm.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBed_Haz_Dstm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBed_Haz_Dstm.Size = new System.Drawing.Size(282, 22);
            this.dgBed_Haz_Dstm.StandardTab = true;
            this.dgBed_Haz_Dstm.TabIndex = 2;
            this.dgBed_Haz_Dstm.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBed_Haz_Dstm_CellDoubleClick);
            this.dgBed_Haz_Dstm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBed_Haz_Dstm_KeyDown);
            // 
            // Cd_Moen_Bed_Haz_Dstm
            // 
            this.Cd_Moen_Bed_Haz_Dstm.DataPropertyName = "Cd_Moen_Bed_Haz_Dstm";
            this.Cd_Moen_Bed_Haz_Dstm.HeaderText = "کد معین";
            this.Cd_Moen_Bed_Haz_Dstm.Name = "Cd_Moen_Bed_Haz_Dstm";
            this.Cd_Moen_Bed_Haz_Dstm.ReadOnly = true;
            this.Cd_Moen_Bed_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Bed_Haz_Dstm.Width = 120;
            // 
            // Nam_Moen_Bed_Haz_Dstm
            // 
            this.Nam_Moen_Bed_Haz_Dstm.DataPropertyName = "Nam_Moen_Bed_Haz_Dstm";
            this.Nam_Moen_Bed_Haz_Dstm.HeaderText = "نام معین";
            this.Nam_Moen_Bed_Haz_Dstm.Name = "Nam_Moen_Bed_Haz_Dstm";
            this.Nam_Moen_Bed_Haz_Dstm.ReadOnly = true;
            this.Nam_Moen_Bed_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bed_Haz_Dstm.Visible = false;
            this.Nam_Moen_Bed_Haz_Dstm.Width = 200;
            // 
            // Cd_Tafsl_Bed_Haz_Dstm
            // 
            this.Cd_Tafsl_Bed_Haz_Dstm.DataPropertyName = "Cd_Tafsl_Bed_Haz_Dstm";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bed_Haz_Dstm.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cd_Tafsl_Bed_Haz_Dstm.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bed_Haz_Dstm.Name = "Cd_Tafsl_Bed_Haz_Dstm";
            this.Cd_Tafsl_Bed_Haz_Dstm.ReadOnly = true;
            this.Cd_Tafsl_Bed_Haz_Dstm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Bed_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Bed_Haz_Dstm.Width = 210;
            // 
            // Nam_Tafsl_Bed_Haz_Dstm
            // 
            this.Nam_Tafsl_Bed_Haz_Dstm.DataPropertyName = "Nam_Tafsl_Bed_Haz_Dstm";
            this.Nam_Tafsl_Bed_Haz_Dstm.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bed_Haz_Dstm.Name = "Nam_Tafsl_Bed_Haz_Dstm";
            this.Nam_Tafsl_Bed_Haz_Dstm.ReadOnly = true;
            this.Nam_Tafsl_Bed_Haz_Dstm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bed_Haz_Dstm.Visible = false;
            this.Nam_Tafsl_Bed_Haz_Dstm.Width = 292;
            // 
            // Name_tbl_Hesab_Bed_Haz_Dstm
            // 
            this.Name_tbl_Hesab_Bed_Haz_Dstm.DataPropertyName = "Name_tbl_Hesab_Bed_Haz_Dstm";
            this.Name_tbl_Hesab_Bed_Haz_Dstm.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bed_Haz_Dstm.Name = "Name_tbl_Hesab_Bed_Haz_Dstm";
            this.Name_tbl_Hesab_Bed_Haz_Dstm.Visible = false;
            // 
            // ID_tbl_Hesab_Bed_Haz_Dstm
            // 
            this.ID_tbl_Hesab_Bed_Haz_Dstm.DataPropertyName = "ID_tbl_Hesab_Bed_Haz_Dstm";
            this.ID_tbl_Hesab_Bed_Haz_Dstm.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bed_Haz_Dstm.Name = "ID_tbl_Hesab_Bed_Haz_Dstm";
            this.ID_tbl_Hesab_Bed_Haz_Dstm.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(288, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(187, 14);
            this.label14.TabIndex = 1067;
            this.label14.Text = "مبلغ دستمزد برای کل برون سپاری :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(288, 59);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(171, 14);
            this.label26.TabIndex = 1241;
            this.label26.Text = "حساب بدهکاری هزینه دستمزد :";
            // 
            // txtMbg_Dstm
            // 
            this.txtMbg_Dstm.Location = new System.Drawing.Point(12, 98);
            this.txtMbg_Dstm.MaxLength = 23;
            this.txtMbg_Dstm.Name = "txtMbg_Dstm";
            this.txtMbg_Dstm.ReadOnly = true;
            this.txtMbg_Dstm.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg_Dstm.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg_Dstm.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg_Dstm.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg_Dstm.Size = new System.Drawing.Size(388, 22);
            this.txtMbg_Dstm.TabIndex = 4;
            this.txtMbg_Dstm.Text = "0";
            this.txtMbg_Dstm.Leave += new System.EventHandler(this.txtMbg_Dstm_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(401, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(162, 14);
            this.label15.TabIndex = 1239;
            this.label15.Text = "مبلغ کل دستمزد برون سپاری :";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.txtID_tbl_TarafHesab);
            this.groupPanel3.Controls.Add(this.label8);
            this.groupPanel3.Controls.Add(this.cmbName_TarafHesab);
            this.groupPanel3.Controls.Add(this.label7);
            this.groupPanel3.Controls.Add(this.label2);
            this.groupPanel3.Controls.Add(this.label4);
            this.groupPanel3.Controls.Add(this.txtCode_TarafHesab);
            this.groupPanel3.Controls.Add(this.txtID_tbl_BS_Tld);
            this.groupPanel3.Controls.Add(this.label12);
            this.groupPanel3.Controls.Add(this.cmbtbl_BS_Tld);
            this.groupPanel3.Location = new System.Drawing.Point(587, 13);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(477, 112);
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
            this.groupPanel3.TabIndex = 0;
            this.groupPanel3.Text = "انتخاب برون سپاری ارسال شده";
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(125, 37);
            this.txtID_tbl_TarafHesab.MaxLength = 150;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(14, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 1180;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(253, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(174, 14);
            this.label8.TabIndex = 1234;
            this.label8.Text = "انتخاب برون سپاری ارسال شده :";
            // 
            // cmbName_TarafHesab
            // 
            this.cmbName_TarafHesab.Enabled = false;
            this.cmbName_TarafHesab.FormattingEnabled = true;
            this.cmbName_TarafHesab.Location = new System.Drawing.Point(3, 37);
            this.cmbName_TarafHesab.Name = "cmbName_TarafHesab";
            this.cmbName_TarafHesab.Size = new System.Drawing.Size(248, 22);
            this.cmbName_TarafHesab.TabIndex = 4;
            this.cmbName_TarafHesab.DropDown += new System.EventHandler(this.cmbName_TarafHesab_DropDown);
            this.cmbName_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_TarafHesab_KeyDown);
            this.cmbName_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_TarafHesab_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(253, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 14);
            this.label7.TabIndex = 1190;
            this.label7.Text = "طرفحساب :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(428, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 1235;
            this.label2.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(321, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 1191;
            this.label4.Text = "*";
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(3, 65);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.ReadOnly = true;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(248, 22);
            this.txtCode_TarafHesab.TabIndex = 5;
            // 
            // txtID_tbl_BS_Tld
            // 
            this.txtID_tbl_BS_Tld.Location = new System.Drawing.Point(125, 8);
            this.txtID_tbl_BS_Tld.MaxLength = 150;
            this.txtID_tbl_BS_Tld.Name = "txtID_tbl_BS_Tld";
            this.txtID_tbl_BS_Tld.ReadOnly = true;
            this.txtID_tbl_BS_Tld.Size = new System.Drawing.Size(14, 22);
            this.txtID_tbl_BS_Tld.TabIndex = 1233;
            this.txtID_tbl_BS_Tld.Text = "0";
            this.txtID_tbl_BS_Tld.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(253, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 14);
            this.label12.TabIndex = 1204;
            this.label12.Text = "کد طرفحساب :";
            // 
            // cmbtbl_BS_Tld
            // 
            this.cmbtbl_BS_Tld.FormattingEnabled = true;
            this.cmbtbl_BS_Tld.Location = new System.Drawing.Point(3, 8);
            this.cmbtbl_BS_Tld.Name = "cmbtbl_BS_Tld";
            this.cmbtbl_BS_Tld.Size = new System.Drawing.Size(248, 22);
            this.cmbtbl_BS_Tld.TabIndex = 0;
            this.cmbtbl_BS_Tld.DropDown += new System.EventHandler(this.cmbtbl_BS_Tld_DropDown);
            this.cmbtbl_BS_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbtbl_BS_Tld_KeyDown);
            this.cmbtbl_BS_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbtbl_BS_Tld_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(569, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 14);
            this.label18.TabIndex = 1245;
            this.label18.Text = "*";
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
            this.Name_Anbar_Mavad.ReadOnly = true;
            this.Name_Anbar_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Anbar_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Name_Anbar_Mavad.Width = 110;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Vahede_Name.Width = 110;
            // 
            // V_Asl
            // 
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.MaxInputLength = 16;
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.ReadOnly = true;
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Asl.Width = 70;
            // 
            // V_Fare
            // 
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.ReadOnly = true;
            this.V_Fare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Fare.Width = 75;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "    تعداد کل       واحد اصلی ";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tedad1
            // 
            this.Tedad1.DataPropertyName = "Tedad1";
            this.Tedad1.HeaderText = "    تعداد کل       واحد فرعی ";
            this.Tedad1.Name = "Tedad1";
            this.Tedad1.ReadOnly = true;
            this.Tedad1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fi1
            // 
            this.Fi1.DataPropertyName = "Fi1";
            this.Fi1.HeaderText = "بهای تمام شده قبل از هزینه دستمزد";
            this.Fi1.Name = "Fi1";
            this.Fi1.ReadOnly = true;
            this.Fi1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fi
            // 
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "بهای تمام شده نهایی";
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
            // frmDaryaft_BronSepari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 561);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.txtMbg_Dstm);
            this.Controls.Add(this.dgBes_Haz_Dstm);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.txtDc_DS_Tld);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDt_DS_Tld);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNumber_DS_Tld);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDaryaft_BronSepari";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت برون سپاری";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDaryaft_BronSepari_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDaryaft_BronSepari_FormClosed);
            this.Load += new System.EventHandler(this.frmDaryaft_BronSepari_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDaryaft_BronSepari_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBes_Haz_Dstm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBed_Haz_Dstm)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
