using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DorlaRex;
namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {

        void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSend_Tld_Sofaresh));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            menuStrip2 = new MenuStrip();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDell_Factor = new System.Windows.Forms.Button();
            this.btnAdd_Factor = new System.Windows.Forms.Button();
            this.dgFactor = new DataGridViewX();
            this.clmRadif_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_STld_Sofaresh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtCode_Anbar = new Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbAnbar_Mavad = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dgMavad = new DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Afzayesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Drsd_Kahesh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Kala_Ta_Tarikh_Jary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spnd_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDel_Mavad = new System.Windows.Forms.Button();
            this.btnAdd_Mavad = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnAdd_Haz = new System.Windows.Forms.Button();
            this.dgHaz = new DataGridViewX();
            this.clmRadif_dgHaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Haz_STld_Sofaresh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trns_F_Old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtNumber_Send_Tld_Sofaresh = new Cyvivan_TexBoxs();
            this.cmbKhat_Tld = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTedad_Send_Tld_Sofaresh = new Cyvivan_TexBoxs();
            this.txtDt_Begin = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDc_Send_Tld_Sofaresh = new Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFi = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMablagh_Bahaye_Tamam_Shode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMblg_Haz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.txtID_tbl_S1 = new Cyvivan_TexBoxs();
            this.label15 = new System.Windows.Forms.Label();
            this.txtID_tbl_Kala_Product = new Cyvivan_TexBoxs();
            this.cmbName_Kala_Product = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCode_Kala_Product = new Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCode_Tld_Prj = new Cyvivan_TexBoxs();
            this.label21 = new System.Windows.Forms.Label();
            this.txtID_tbl_Tld_Prj = new System.Windows.Forms.TextBox();
            this.cmbName_Tld_Prj = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnAdd_Khat_Tld = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnSanad = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtDt_End = new System.Windows.Forms.MaskedTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            menuStrip2.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).BeginInit();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMavad)).BeginInit();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).BeginInit();
            panel3.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(486, 564);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1240;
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
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(10, 138);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(976, 389);
            this.tabControl2.TabIndex = 8;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage2.Controls.Add(this.btnDell_Factor);
            this.tabPage2.Controls.Add(this.btnAdd_Factor);
            this.tabPage2.Controls.Add(this.dgFactor);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(968, 360);
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Text = "       فاکتورها      ";
            // 
            // btnDell_Factor
            // 
            this.btnDell_Factor.Image = ((System.Drawing.Image)(resources.GetObject("btnDell_Factor.Image")));
            this.btnDell_Factor.Location = new System.Drawing.Point(888, 9);
            this.btnDell_Factor.Name = "btnDell_Factor";
            this.btnDell_Factor.Size = new System.Drawing.Size(27, 27);
            this.btnDell_Factor.TabIndex = 883;
            this.btnDell_Factor.UseVisualStyleBackColor = true;
            this.btnDell_Factor.Click += new System.EventHandler(this.btnDell_Factor_Click);
            // 
            // btnAdd_Factor
            // 
            this.btnAdd_Factor.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Factor.Image")));
            this.btnAdd_Factor.Location = new System.Drawing.Point(921, 9);
            this.btnAdd_Factor.Name = "btnAdd_Factor";
            this.btnAdd_Factor.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Factor.TabIndex = 882;
            this.btnAdd_Factor.UseVisualStyleBackColor = true;
            this.btnAdd_Factor.Click += new System.EventHandler(this.btnAdd_Factor_Click);
            // 
            // dgFactor
            // 
            this.dgFactor.AllowUserToAddRows = false;
            this.dgFactor.AllowUserToResizeRows = false;
            this.dgFactor.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFactor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgFactor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFactor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgFactor,
            this.Title_SalMaly,
            this.N_F_Kh,
            this.Name_TarafHesab,
            this.Date_F_Kh,
            this.J_F_Kh,
            this.ID_tbl_S1,
            this.Desc_F_Kh,
            this.J_Hz_F_Kh,
            this.Tkh_A_F_Kh,
            this.Type_Kharid,
            this.Username,
            this.ID_tbl_F_Kh,
            this.ID_tbl_SalMaly_F,
            this.ID_tbl_F_STld_Sofaresh});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFactor.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFactor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgFactor.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgFactor.Location = new System.Drawing.Point(0, 42);
            this.dgFactor.MultiSelect = false;
            this.dgFactor.Name = "dgFactor";
            this.dgFactor.ReadOnly = true;
            this.dgFactor.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgFactor.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgFactor.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgFactor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFactor.Size = new System.Drawing.Size(968, 318);
            this.dgFactor.TabIndex = 881;
            this.dgFactor.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgFactor_CellFormatting);
            this.dgFactor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgFactor_KeyDown);
            // 
            // clmRadif_dgFactor
            // 
            this.clmRadif_dgFactor.DataPropertyName = "clmRadif_dgFactor";
            this.clmRadif_dgFactor.HeaderText = "ردیف";
            this.clmRadif_dgFactor.Name = "clmRadif_dgFactor";
            this.clmRadif_dgFactor.ReadOnly = true;
            this.clmRadif_dgFactor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif_dgFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgFactor.Width = 35;
            // 
            // Title_SalMaly
            // 
            this.Title_SalMaly.DataPropertyName = "Title_SalMaly";
            this.Title_SalMaly.HeaderText = "سال مالی فاکتور";
            this.Title_SalMaly.Name = "Title_SalMaly";
            this.Title_SalMaly.ReadOnly = true;
            this.Title_SalMaly.Width = 90;
            // 
            // N_F_Kh
            // 
            this.N_F_Kh.DataPropertyName = "N_F_Kh";
            this.N_F_Kh.HeaderText = "شماره";
            this.N_F_Kh.Name = "N_F_Kh";
            this.N_F_Kh.ReadOnly = true;
            this.N_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_Kh.Width = 90;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرفحساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 160;
            // 
            // Date_F_Kh
            // 
            this.Date_F_Kh.DataPropertyName = "Date_F_Kh";
            this.Date_F_Kh.HeaderText = "تاریخ";
            this.Date_F_Kh.MaxInputLength = 16;
            this.Date_F_Kh.Name = "Date_F_Kh";
            this.Date_F_Kh.ReadOnly = true;
            this.Date_F_Kh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Date_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date_F_Kh.Width = 90;
            // 
            // J_F_Kh
            // 
            this.J_F_Kh.DataPropertyName = "J_F_Kh";
            this.J_F_Kh.HeaderText = "مبلغ";
            this.J_F_Kh.MaxInputLength = 16;
            this.J_F_Kh.Name = "J_F_Kh";
            this.J_F_Kh.ReadOnly = true;
            this.J_F_Kh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.J_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_Kh.Width = 110;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Width = 90;
            // 
            // Desc_F_Kh
            // 
            this.Desc_F_Kh.DataPropertyName = "Desc_F_Kh";
            this.Desc_F_Kh.HeaderText = "شرح";
            this.Desc_F_Kh.Name = "Desc_F_Kh";
            this.Desc_F_Kh.ReadOnly = true;
            this.Desc_F_Kh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Desc_F_Kh.Width = 150;
            // 
            // J_Hz_F_Kh
            // 
            this.J_Hz_F_Kh.DataPropertyName = "J_Hz_F_Kh";
            this.J_Hz_F_Kh.HeaderText = "جمع هزینه";
            this.J_Hz_F_Kh.Name = "J_Hz_F_Kh";
            this.J_Hz_F_Kh.ReadOnly = true;
            // 
            // Tkh_A_F_Kh
            // 
            this.Tkh_A_F_Kh.DataPropertyName = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh.HeaderText = "جمع تخفیف";
            this.Tkh_A_F_Kh.Name = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh.ReadOnly = true;
            // 
            // Type_Kharid
            // 
            this.Type_Kharid.DataPropertyName = "Type_Kharid";
            this.Type_Kharid.HeaderText = "نوع خرید";
            this.Type_Kharid.Name = "Type_Kharid";
            this.Type_Kharid.ReadOnly = true;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_F_Kh
            // 
            this.ID_tbl_F_Kh.DataPropertyName = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh.HeaderText = "آیدی جدول فاکتور خرید";
            this.ID_tbl_F_Kh.Name = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh.ReadOnly = true;
            this.ID_tbl_F_Kh.Visible = false;
            // 
            // ID_tbl_SalMaly_F
            // 
            this.ID_tbl_SalMaly_F.DataPropertyName = "ID_tbl_SalMaly_F";
            this.ID_tbl_SalMaly_F.HeaderText = "آیدی سال مالی که فاکتور خرید در آن ایجاد شده است";
            this.ID_tbl_SalMaly_F.Name = "ID_tbl_SalMaly_F";
            this.ID_tbl_SalMaly_F.ReadOnly = true;
            this.ID_tbl_SalMaly_F.Visible = false;
            // 
            // ID_tbl_F_STld_Sofaresh
            // 
            this.ID_tbl_F_STld_Sofaresh.DataPropertyName = "ID_tbl_F_STld_Sofaresh";
            this.ID_tbl_F_STld_Sofaresh.HeaderText = "ایدی جدول فاکتورهای مرتبط با ارسال به تولید سفارشی";
            this.ID_tbl_F_STld_Sofaresh.Name = "ID_tbl_F_STld_Sofaresh";
            this.ID_tbl_F_STld_Sofaresh.ReadOnly = true;
            this.ID_tbl_F_STld_Sofaresh.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtCode_Anbar);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.cmbAnbar_Mavad);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.dgMavad);
            this.tabPage4.Controls.Add(this.btnDel_Mavad);
            this.tabPage4.Controls.Add(this.btnAdd_Mavad);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(968, 360);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "       مواد       ";
            // 
            // txtCode_Anbar
            // 
            this.txtCode_Anbar.Location = new System.Drawing.Point(458, 13);
            this.txtCode_Anbar.Name = "txtCode_Anbar";
            this.txtCode_Anbar.ReadOnly = true;
            this.txtCode_Anbar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Anbar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtCode_Anbar.Size = new System.Drawing.Size(97, 22);
            this.txtCode_Anbar.TabIndex = 958;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new System.Drawing.Point(555, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 959;
            this.label10.Text = "کد انبار :";
            // 
            // cmbAnbar_Mavad
            // 
            this.cmbAnbar_Mavad.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAnbar_Mavad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAnbar_Mavad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar_Mavad.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar_Mavad.FormattingEnabled = true;
            this.cmbAnbar_Mavad.Location = new System.Drawing.Point(617, 13);
            this.cmbAnbar_Mavad.Name = "cmbAnbar_Mavad";
            this.cmbAnbar_Mavad.Size = new System.Drawing.Size(171, 22);
            this.cmbAnbar_Mavad.TabIndex = 957;
            this.cmbAnbar_Mavad.SelectedIndexChanged += new System.EventHandler(this.cmbAnbar_Mavad_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(848, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 956;
            this.label9.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(790, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 14);
            this.label16.TabIndex = 955;
            this.label16.Text = "انبار مواد :";
            // 
            // dgMavad
            // 
            this.dgMavad.AllowUserToAddRows = false;
            this.dgMavad.AllowUserToResizeRows = false;
            this.dgMavad.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMavad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgMavad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMavad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Kala,
            this.Code_Kala,
            this.Name_Anbar,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Drsd_Afzayesh,
            this.Drsd_Kahesh,
            this.Mnd_Kala_Ta_Tarikh_Jary,
            this.Fi,
            this.Mablagh,
            this.ID_tbl_Kala,
            this.ID_tbl_Anbar,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm,
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld,
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad,
            this.Spnd_tbl_F});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMavad.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgMavad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgMavad.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMavad.Location = new System.Drawing.Point(3, 42);
            this.dgMavad.MultiSelect = false;
            this.dgMavad.Name = "dgMavad";
            this.dgMavad.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgMavad.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgMavad.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMavad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMavad.Size = new System.Drawing.Size(962, 315);
            this.dgMavad.TabIndex = 878;
            this.dgMavad.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMavad_CellEndEdit);
            this.dgMavad.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMavad_CellFormatting);
            this.dgMavad.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMavad_CellMouseDoubleClick);
            this.dgMavad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMavad_KeyDown);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 35;
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala.Width = 160;
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Kala.Width = 85;
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.ReadOnly = true;
            this.Name_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Anbar.Width = 120;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Vahede_Name.Width = 120;
            // 
            // V_Asl
            // 
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.MaxInputLength = 18;
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Asl.Width = 90;
            // 
            // V_Fare
            // 
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.MaxInputLength = 18;
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Fare.Width = 90;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.MaxInputLength = 18;
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Drsd_Afzayesh
            // 
            this.Drsd_Afzayesh.DataPropertyName = "Drsd_Afzayesh";
            this.Drsd_Afzayesh.HeaderText = "درصد افزایش";
            this.Drsd_Afzayesh.Name = "Drsd_Afzayesh";
            this.Drsd_Afzayesh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Drsd_Afzayesh.Width = 75;
            // 
            // Drsd_Kahesh
            // 
            this.Drsd_Kahesh.DataPropertyName = "Drsd_Kahesh";
            this.Drsd_Kahesh.HeaderText = "درصد کاهش";
            this.Drsd_Kahesh.Name = "Drsd_Kahesh";
            this.Drsd_Kahesh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Drsd_Kahesh.Width = 75;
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
            // Mablagh
            // 
            this.Mablagh.DataPropertyName = "Mablagh";
            this.Mablagh.HeaderText = "مبلغ کل";
            this.Mablagh.Name = "Mablagh";
            this.Mablagh.ReadOnly = true;
            this.Mablagh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablagh.Width = 110;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Kala.Visible = false;
            // 
            // ID_tbl_Anbar
            // 
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "آیدی جدول انبار";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.ReadOnly = true;
            this.ID_tbl_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Anbar.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.ReadOnly = true;
            this.ID_tblVahede_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.ReadOnly = true;
            this.ID_tbl_F_Aglm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_F_Aglm.Visible = false;
            // 
            // ID_tbl_F_Aglm_Ref_Sofa_Tld
            // 
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld.DataPropertyName = "ID_tbl_F_Aglm_Ref_Sofa_Tld";
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld.HeaderText = "کد جدول اقلام مربوط به ردیف های فاکتور خرید";
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld.Name = "ID_tbl_F_Aglm_Ref_Sofa_Tld";
            this.ID_tbl_F_Aglm_Ref_Sofa_Tld.Visible = false;
            // 
            // ID_tbl_Send_Tld_Sofaresh_dgMavad
            // 
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad.DataPropertyName = "ID_tbl_Send_Tld_Sofaresh";
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad.HeaderText = "آیدی جدول ارسال به تولید سفارشی";
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad.Name = "ID_tbl_Send_Tld_Sofaresh_dgMavad";
            this.ID_tbl_Send_Tld_Sofaresh_dgMavad.Visible = false;
            // 
            // Spnd_tbl_F
            // 
            this.Spnd_tbl_F.DataPropertyName = "Spnd_tbl_F";
            this.Spnd_tbl_F.HeaderText = "انتقال یافته از سال مالی قبل";
            this.Spnd_tbl_F.Name = "Spnd_tbl_F";
            this.Spnd_tbl_F.Visible = false;
            // 
            // btnDel_Mavad
            // 
            this.btnDel_Mavad.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Mavad.Image")));
            this.btnDel_Mavad.Location = new System.Drawing.Point(892, 9);
            this.btnDel_Mavad.Name = "btnDel_Mavad";
            this.btnDel_Mavad.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Mavad.TabIndex = 880;
            this.btnDel_Mavad.UseVisualStyleBackColor = true;
            this.btnDel_Mavad.Click += new System.EventHandler(this.btnDel_Mavad_Click);
            // 
            // btnAdd_Mavad
            // 
            this.btnAdd_Mavad.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Mavad.Image")));
            this.btnAdd_Mavad.Location = new System.Drawing.Point(921, 9);
            this.btnAdd_Mavad.Name = "btnAdd_Mavad";
            this.btnAdd_Mavad.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Mavad.TabIndex = 879;
            this.btnAdd_Mavad.UseVisualStyleBackColor = true;
            this.btnAdd_Mavad.Click += new System.EventHandler(this.btnAdd_Mavad_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.btnAdd_Haz);
            this.tabPage1.Controls.Add(this.dgHaz);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(968, 360);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "      هزینه ها      ";
            // 
            // btnAdd_Haz
            // 
            this.btnAdd_Haz.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Haz.Image")));
            this.btnAdd_Haz.Location = new System.Drawing.Point(921, 9);
            this.btnAdd_Haz.Name = "btnAdd_Haz";
            this.btnAdd_Haz.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Haz.TabIndex = 881;
            this.btnAdd_Haz.UseVisualStyleBackColor = true;
            this.btnAdd_Haz.Click += new System.EventHandler(this.btnAdd_Haz_Click);
            // 
            // dgHaz
            // 
            this.dgHaz.AllowUserToAddRows = false;
            this.dgHaz.AllowUserToResizeRows = false;
            this.dgHaz.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgHaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgHaz,
            this.Code_HsMt_S2_Bed,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2_Bed,
            this.Name_Hesab_Sarfasl,
            this.Dc_S2_Bed,
            this.Mblg_Bed,
            this.Name_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Haz_STld_Sofaresh,
            this.Trns_F_Old});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHaz.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgHaz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgHaz.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgHaz.Location = new System.Drawing.Point(0, 42);
            this.dgHaz.MultiSelect = false;
            this.dgHaz.Name = "dgHaz";
            this.dgHaz.ReadOnly = true;
            this.dgHaz.RowHeadersVisible = false;
            this.dgHaz.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgHaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHaz.Size = new System.Drawing.Size(968, 318);
            this.dgHaz.StandardTab = true;
            this.dgHaz.TabIndex = 5;
            this.dgHaz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_CellDoubleClick);
            this.dgHaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHaz_CellFormatting);
            // 
            // clmRadif_dgHaz
            // 
            this.clmRadif_dgHaz.DataPropertyName = "clmRadif_dgHaz";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgHaz.DefaultCellStyle = dataGridViewCellStyle8;
            this.clmRadif_dgHaz.HeaderText = "ردیف";
            this.clmRadif_dgHaz.Name = "clmRadif_dgHaz";
            this.clmRadif_dgHaz.ReadOnly = true;
            this.clmRadif_dgHaz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgHaz.Width = 40;
            // 
            // Code_HsMt_S2_Bed
            // 
            this.Code_HsMt_S2_Bed.DataPropertyName = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.HeaderText = "کد معین";
            this.Code_HsMt_S2_Bed.Name = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.ReadOnly = true;
            this.Code_HsMt_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bed.Width = 85;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein.Width = 150;
            // 
            // Code_Hst_S2_Bed
            // 
            this.Code_Hst_S2_Bed.DataPropertyName = "Code_Hst_S2_Bed";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_Bed.DefaultCellStyle = dataGridViewCellStyle10;
            this.Code_Hst_S2_Bed.HeaderText = "کد تفصیل";
            this.Code_Hst_S2_Bed.Name = "Code_Hst_S2_Bed";
            this.Code_Hst_S2_Bed.ReadOnly = true;
            this.Code_Hst_S2_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 175;
            // 
            // Dc_S2_Bed
            // 
            this.Dc_S2_Bed.DataPropertyName = "Dc_S2_Bed";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dc_S2_Bed.DefaultCellStyle = dataGridViewCellStyle11;
            this.Dc_S2_Bed.HeaderText = "توضیح";
            this.Dc_S2_Bed.MaxInputLength = 300;
            this.Dc_S2_Bed.Name = "Dc_S2_Bed";
            this.Dc_S2_Bed.ReadOnly = true;
            this.Dc_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dc_S2_Bed.Width = 270;
            // 
            // Mblg_Bed
            // 
            this.Mblg_Bed.DataPropertyName = "Mblg_Bed";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle12.NullValue = null;
            this.Mblg_Bed.DefaultCellStyle = dataGridViewCellStyle12;
            this.Mblg_Bed.HeaderText = "مبلغ";
            this.Mblg_Bed.MaxInputLength = 21;
            this.Mblg_Bed.Name = "Mblg_Bed";
            this.Mblg_Bed.ReadOnly = true;
            this.Mblg_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_Bed.Width = 130;
            // 
            // Name_tbl_Self_Hesab_S2_Bed
            // 
            this.Name_tbl_Self_Hesab_S2_Bed.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_Bed.Name = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.Name_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bed
            // 
            this.ID_tbl_Self_Hesab_S2_Bed.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_Bed.Name = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            this.ID_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Haz_STld_Sofaresh
            // 
            this.ID_tbl_Haz_STld_Sofaresh.DataPropertyName = "ID_tbl_Haz_STld_Sofaresh";
            this.ID_tbl_Haz_STld_Sofaresh.HeaderText = "آیدی جدول ریز هزینه های مربوط به ارسال به تولید سفارشی";
            this.ID_tbl_Haz_STld_Sofaresh.Name = "ID_tbl_Haz_STld_Sofaresh";
            this.ID_tbl_Haz_STld_Sofaresh.ReadOnly = true;
            this.ID_tbl_Haz_STld_Sofaresh.Visible = false;
            // 
            // Trns_F_Old
            // 
            this.Trns_F_Old.DataPropertyName = "Trns_F_Old";
            this.Trns_F_Old.HeaderText = "انتقال یافته از سال مالی قبل";
            this.Trns_F_Old.Name = "Trns_F_Old";
            this.Trns_F_Old.ReadOnly = true;
            this.Trns_F_Old.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(156, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 14);
            this.label8.TabIndex = 648;
            this.label8.Text = "تاریخ ایجاد :";
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDate_Create.Enabled = false;
            this.txtDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtDate_Create.Location = new System.Drawing.Point(17, 15);
            this.txtDate_Create.Multiline = true;
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.ReadOnly = true;
            this.txtDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDate_Create.Size = new System.Drawing.Size(138, 24);
            this.txtDate_Create.TabIndex = 647;
            this.txtDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(866, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 14);
            this.label7.TabIndex = 646;
            this.label7.Text = "شماره ارسال :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(156, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 645;
            this.label1.Text = "کاربر سیستم :";
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsername.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtUsername.Location = new System.Drawing.Point(21, 46);
            this.txtUsername.MaxLength = 9;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ReadOnly = true;
            this.txtUsername.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUsername.Size = new System.Drawing.Size(134, 15);
            this.txtUsername.TabIndex = 644;
            // 
            // txtNumber_Send_Tld_Sofaresh
            // 
            this.txtNumber_Send_Tld_Sofaresh.BackColor = System.Drawing.Color.White;
            this.txtNumber_Send_Tld_Sofaresh.Location = new System.Drawing.Point(660, 16);
            this.txtNumber_Send_Tld_Sofaresh.MaxLength = 50;
            this.txtNumber_Send_Tld_Sofaresh.Name = "txtNumber_Send_Tld_Sofaresh";
            this.txtNumber_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Send_Tld_Sofaresh.Size = new System.Drawing.Size(205, 22);
            this.txtNumber_Send_Tld_Sofaresh.TabIndex = 973;
            // 
            // cmbKhat_Tld
            // 
            this.cmbKhat_Tld.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKhat_Tld.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKhat_Tld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKhat_Tld.ForeColor = System.Drawing.Color.Black;
            this.cmbKhat_Tld.FormattingEnabled = true;
            this.cmbKhat_Tld.Location = new System.Drawing.Point(683, 75);
            this.cmbKhat_Tld.Name = "cmbKhat_Tld";
            this.cmbKhat_Tld.Size = new System.Drawing.Size(182, 22);
            this.cmbKhat_Tld.TabIndex = 1000;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(866, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(106, 14);
            this.label13.TabIndex = 999;
            this.label13.Text = "ارسال به خط تولید :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(973, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 998;
            this.label14.Text = "*";
            // 
            // txtTedad_Send_Tld_Sofaresh
            // 
            this.txtTedad_Send_Tld_Sofaresh.BackColor = System.Drawing.Color.White;
            this.txtTedad_Send_Tld_Sofaresh.Location = new System.Drawing.Point(363, 74);
            this.txtTedad_Send_Tld_Sofaresh.MaxLength = 15;
            this.txtTedad_Send_Tld_Sofaresh.Name = "txtTedad_Send_Tld_Sofaresh";
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Send_Tld_Sofaresh.Size = new System.Drawing.Size(155, 22);
            this.txtTedad_Send_Tld_Sofaresh.TabIndex = 997;
            this.txtTedad_Send_Tld_Sofaresh.Text = "1";
            this.txtTedad_Send_Tld_Sofaresh.TextChanged += new System.EventHandler(this.txtTedad_Send_Tld_Sofaresh_TextChanged);
            this.txtTedad_Send_Tld_Sofaresh.Leave += new System.EventHandler(this.txtTedad_Send_Tld_Sofaresh_Leave);
            // 
            // txtDt_Begin
            // 
            this.txtDt_Begin.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Begin.Location = new System.Drawing.Point(169, 76);
            this.txtDt_Begin.Mask = "####/##/##";
            this.txtDt_Begin.Name = "txtDt_Begin";
            this.txtDt_Begin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Begin.Size = new System.Drawing.Size(74, 22);
            this.txtDt_Begin.TabIndex = 996;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(866, 105);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 14);
            this.label12.TabIndex = 995;
            this.label12.Text = "شرح :";
            // 
            // txtDc_Send_Tld_Sofaresh
            // 
            this.txtDc_Send_Tld_Sofaresh.BackColor = System.Drawing.Color.White;
            this.txtDc_Send_Tld_Sofaresh.Location = new System.Drawing.Point(363, 102);
            this.txtDc_Send_Tld_Sofaresh.MaxLength = 300;
            this.txtDc_Send_Tld_Sofaresh.Name = "txtDc_Send_Tld_Sofaresh";
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_Send_Tld_Sofaresh.Size = new System.Drawing.Size(502, 22);
            this.txtDc_Send_Tld_Sofaresh.TabIndex = 994;
            this.txtDc_Send_Tld_Sofaresh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_Send_Tld_Sofaresh_KeyDown);
            this.txtDc_Send_Tld_Sofaresh.Leave += new System.EventHandler(this.txtDc_Send_Tld_Sofaresh_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(310, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 993;
            this.label11.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(633, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 992;
            this.label2.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(244, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 991;
            this.label6.Text = "تاریخ شروع :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(520, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 14);
            this.label3.TabIndex = 990;
            this.label3.Text = "تعداد ارسال به تولید :";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(12, 131);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(975, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 1002;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.txtFi);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.txtMablagh_Bahaye_Tamam_Shode);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.txtMblg_Haz);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(10, 533);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(972, 30);
            this.panel3.TabIndex = 1004;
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
            this.txtMablagh_Bahaye_Tamam_Shode.Location = new System.Drawing.Point(650, 8);
            this.txtMablagh_Bahaye_Tamam_Shode.MaxLength = 200;
            this.txtMablagh_Bahaye_Tamam_Shode.Name = "txtMablagh_Bahaye_Tamam_Shode";
            this.txtMablagh_Bahaye_Tamam_Shode.ReadOnly = true;
            this.txtMablagh_Bahaye_Tamam_Shode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMablagh_Bahaye_Tamam_Shode.Size = new System.Drawing.Size(176, 15);
            this.txtMablagh_Bahaye_Tamam_Shode.TabIndex = 578;
            this.txtMablagh_Bahaye_Tamam_Shode.Text = "0";
            this.txtMablagh_Bahaye_Tamam_Shode.TextChanged += new System.EventHandler(this.txtMablagh_Bahaye_Tamam_Shode_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(828, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 577;
            this.label4.Text = "جمع مبلغ کل مواد :";
            // 
            // txtMblg_Haz
            // 
            this.txtMblg_Haz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtMblg_Haz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMblg_Haz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMblg_Haz.Location = new System.Drawing.Point(346, 8);
            this.txtMblg_Haz.MaxLength = 200;
            this.txtMblg_Haz.Name = "txtMblg_Haz";
            this.txtMblg_Haz.ReadOnly = true;
            this.txtMblg_Haz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMblg_Haz.Size = new System.Drawing.Size(176, 15);
            this.txtMblg_Haz.TabIndex = 576;
            this.txtMblg_Haz.Text = "0";
            this.txtMblg_Haz.TextChanged += new System.EventHandler(this.txtMblg_Haz_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(525, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 14);
            this.label5.TabIndex = 531;
            this.label5.Text = "جمع هزینه ها :";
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
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(40, 570);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 31);
            this.LState.TabIndex = 1009;
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.BackColor = System.Drawing.Color.White;
            this.txtID_tbl_S1.Location = new System.Drawing.Point(14, 102);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(229, 22);
            this.txtID_tbl_S1.TabIndex = 1012;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(244, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 1011;
            this.label15.Text = "شماره عطف سند :";
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.BackColor = System.Drawing.Color.White;
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(440, 16);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.ReadOnly = true;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala_Product.TabIndex = 1018;
            this.txtID_tbl_Kala_Product.Text = "0";
            this.txtID_tbl_Kala_Product.Visible = false;
            // 
            // cmbName_Kala_Product
            // 
            this.cmbName_Kala_Product.FormattingEnabled = true;
            this.cmbName_Kala_Product.Location = new System.Drawing.Point(363, 16);
            this.cmbName_Kala_Product.Name = "cmbName_Kala_Product";
            this.cmbName_Kala_Product.Size = new System.Drawing.Size(155, 22);
            this.cmbName_Kala_Product.TabIndex = 1019;
            this.cmbName_Kala_Product.DropDown += new System.EventHandler(this.cmbName_Kala_Product_DropDown);
            this.cmbName_Kala_Product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_Product_KeyDown);
            this.cmbName_Kala_Product.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_Product_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(584, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 14);
            this.label18.TabIndex = 1016;
            this.label18.Text = "*";
            // 
            // txtCode_Kala_Product
            // 
            this.txtCode_Kala_Product.BackColor = System.Drawing.Color.White;
            this.txtCode_Kala_Product.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCode_Kala_Product.ForeColor = System.Drawing.Color.Maroon;
            this.txtCode_Kala_Product.Location = new System.Drawing.Point(266, 18);
            this.txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            this.txtCode_Kala_Product.ReadOnly = true;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Kala_Product.Size = new System.Drawing.Size(68, 15);
            this.txtCode_Kala_Product.TabIndex = 1015;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(334, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(28, 14);
            this.label19.TabIndex = 1014;
            this.label19.Text = "کد :";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(520, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(69, 14);
            this.label29.TabIndex = 1013;
            this.label29.Text = "نام محصول :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(947, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 14);
            this.label17.TabIndex = 1020;
            this.label17.Text = "*";
            // 
            // txtCode_Tld_Prj
            // 
            this.txtCode_Tld_Prj.BackColor = System.Drawing.Color.White;
            this.txtCode_Tld_Prj.Location = new System.Drawing.Point(363, 45);
            this.txtCode_Tld_Prj.Name = "txtCode_Tld_Prj";
            this.txtCode_Tld_Prj.ReadOnly = true;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Tld_Prj.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Tld_Prj.Size = new System.Drawing.Size(155, 22);
            this.txtCode_Tld_Prj.TabIndex = 1026;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(520, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(99, 14);
            this.label21.TabIndex = 1024;
            this.label21.Text = "کد سرفصل پروژه :";
            // 
            // txtID_tbl_Tld_Prj
            // 
            this.txtID_tbl_Tld_Prj.Location = new System.Drawing.Point(773, 45);
            this.txtID_tbl_Tld_Prj.MaxLength = 200;
            this.txtID_tbl_Tld_Prj.Name = "txtID_tbl_Tld_Prj";
            this.txtID_tbl_Tld_Prj.ReadOnly = true;
            this.txtID_tbl_Tld_Prj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Tld_Prj.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_Tld_Prj.TabIndex = 1023;
            this.txtID_tbl_Tld_Prj.Text = "0";
            this.txtID_tbl_Tld_Prj.Visible = false;
            // 
            // cmbName_Tld_Prj
            // 
            this.cmbName_Tld_Prj.FormattingEnabled = true;
            this.cmbName_Tld_Prj.Location = new System.Drawing.Point(660, 45);
            this.cmbName_Tld_Prj.Name = "cmbName_Tld_Prj";
            this.cmbName_Tld_Prj.Size = new System.Drawing.Size(205, 22);
            this.cmbName_Tld_Prj.TabIndex = 1021;
            this.cmbName_Tld_Prj.DropDown += new System.EventHandler(this.cmbName_Tld_Prj_DropDown);
            this.cmbName_Tld_Prj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Tld_Prj_KeyDown);
            this.cmbName_Tld_Prj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Tld_Prj_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(866, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 14);
            this.label22.TabIndex = 1022;
            this.label22.Text = "نام سرفصل پروژه :";
            // 
            // btnAdd_Khat_Tld
            // 
            this.btnAdd_Khat_Tld.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Khat_Tld.Image")));
            this.btnAdd_Khat_Tld.Location = new System.Drawing.Point(660, 74);
            this.btnAdd_Khat_Tld.Name = "btnAdd_Khat_Tld";
            this.btnAdd_Khat_Tld.Size = new System.Drawing.Size(22, 24);
            this.btnAdd_Khat_Tld.TabIndex = 1027;
            this.btnAdd_Khat_Tld.UseVisualStyleBackColor = true;
            this.btnAdd_Khat_Tld.Click += new System.EventHandler(this.btnAdd_Khat_Tld_Click);
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(778, 571);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(93, 30);
            this.btnPeyvast.TabIndex = 1008;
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
            this.btnSanad.Location = new System.Drawing.Point(649, 571);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 1006;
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
            this.btnBack.Location = new System.Drawing.Point(538, 571);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 1007;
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
            this.btnSave.Location = new System.Drawing.Point(875, 571);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 1005;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtDt_End
            // 
            this.txtDt_End.ForeColor = System.Drawing.Color.Black;
            this.txtDt_End.Location = new System.Drawing.Point(14, 76);
            this.txtDt_End.Mask = "####/##/##";
            this.txtDt_End.Name = "txtDt_End";
            this.txtDt_End.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_End.Size = new System.Drawing.Size(74, 22);
            this.txtDt_End.TabIndex = 1030;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(150, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(0, 14);
            this.label23.TabIndex = 1029;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(89, 79);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 14);
            this.label24.TabIndex = 1028;
            this.label24.Text = "تاریخ پایان :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(966, 48);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(14, 14);
            this.label25.TabIndex = 1031;
            this.label25.Text = "*";
            // 
            // frmSend_Tld_Sofaresh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 610);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtDt_End);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btnAdd_Khat_Tld);
            this.Controls.Add(this.txtCode_Tld_Prj);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtID_tbl_Tld_Prj);
            this.Controls.Add(this.cmbName_Tld_Prj);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtID_tbl_Kala_Product);
            this.Controls.Add(this.cmbName_Kala_Product);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtCode_Kala_Product);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtID_tbl_S1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmbKhat_Tld);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtTedad_Send_Tld_Sofaresh);
            this.Controls.Add(this.txtDt_Begin);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtDc_Send_Tld_Sofaresh);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNumber_Send_Tld_Sofaresh);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.tabControl2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSend_Tld_Sofaresh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال به تولید سفارشی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSend_Tld_Sofaresh_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSend_Tld_Sofaresh_FormClosed);
            this.Load += new System.EventHandler(this.frmSend_Tld_Sofaresh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSend_Tld_Sofaresh_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMavad)).EndInit();
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
