namespace EvlaLix.Anbar_Gardany
{
    public partial class frmBaha_Ba_Arzesh_Monsefane : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaha_Ba_Arzesh_Monsefane));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            p1 = new System.Windows.Forms.ToolStripMenuItem();
            p2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            txtTedad_TK_Tld = new DorlaRex.Cyvivan_TexBoxs();
            txtDt_TK_Tld = new System.Windows.Forms.MaskedTextBox();
            label11 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            btnBack = new System.Windows.Forms.Button();
            btnShow_Fi_Kharid_AvalDore = new System.Windows.Forms.Button();
            groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            txtID_tbl_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            cmbFormol_Tld = new System.Windows.Forms.ComboBox();
            txtMblg_Dastmozd_Tld = new DorlaRex.Cyvivan_TexBoxs();
            label10 = new System.Windows.Forms.Label();
            cmbSarbar_Tld = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtTedad_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            label24 = new System.Windows.Forms.Label();
            txtNumber_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            label15 = new System.Windows.Forms.Label();
            txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            cmbName_Kala_Product = new System.Windows.Forms.ComboBox();
            label21 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            txtCode_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage4 = new System.Windows.Forms.TabPage();
            btnDel_Row = new System.Windows.Forms.Button();
            btnAdd_Row = new System.Windows.Forms.Button();
            dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Anbar_Mavad = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mnd_Kala_Ta_Tarikh_Jary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablagh_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            N_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Eftetahye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Datee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Kala_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Anbar_Mavad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage1 = new System.Windows.Forms.TabPage();
            btnDel_Haz = new System.Windows.Forms.Button();
            btnAdd_Haz = new System.Windows.Forms.Button();
            dgHaz = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif_dgHaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_HsMt_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Moein_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_Hst_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Dc_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mblg_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_HsMt_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Moein_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_Hst_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Aglm_Haz_TK_Tld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel3 = new System.Windows.Forms.Panel();
            txtFi = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            txtMablagh_Mavad = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            txtMblg_Haz = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            button8 = new System.Windows.Forms.Button();
            rdoHaz1 = new System.Windows.Forms.RadioButton();
            rdoHaz2 = new System.Windows.Forms.RadioButton();
            btnExport_Excel = new System.Windows.Forms.Button();
            btnShow_Last_Bahaye_TamaShode = new System.Windows.Forms.Button();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            groupPanel1.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dg).BeginInit();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgHaz).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuPrint,
            toolStripComboBox2,
            toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(9, 129);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1240;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            mnuPrint.AutoSize = false;
            mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            p1,
            p2});
            mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            mnuPrint.Image = (System.Drawing.Image)resources.GetObject("mnuPrint.Image");
            mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            mnuPrint.Name = "mnuPrint";
            mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // p1
            // 
            p1.Name = "p1";
            p1.Size = new System.Drawing.Size(180, 22);
            p1.Text = "چاپ 1";
            p1.Click += new System.EventHandler(p1_Click);
            // 
            // p2
            // 
            p2.Name = "p2";
            p2.Size = new System.Drawing.Size(180, 22);
            p2.Text = "چاپ 2";
            p2.Click += new System.EventHandler(p2_Click);
            // 
            // toolStripComboBox2
            // 
            toolStripComboBox2.Name = "toolStripComboBox2";
            toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            // 
            // txtTedad_TK_Tld
            // 
            txtTedad_TK_Tld.Location = new System.Drawing.Point(8, 60);
            txtTedad_TK_Tld.MaxLength = 15;
            txtTedad_TK_Tld.Name = "txtTedad_TK_Tld";
            txtTedad_TK_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtTedad_TK_Tld.Cyvivan_TexBoxs_IsDigit = true;
            txtTedad_TK_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtTedad_TK_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtTedad_TK_Tld.Size = new System.Drawing.Size(82, 22);
            txtTedad_TK_Tld.TabIndex = 4;
            txtTedad_TK_Tld.Text = "0";
            txtTedad_TK_Tld.TextChanged += new System.EventHandler(txtTedad_TK_Tld_TextChanged);
            txtTedad_TK_Tld.Leave += new System.EventHandler(txtTedad_TK_Tld_Leave);
            // 
            // txtDt_TK_Tld
            // 
            txtDt_TK_Tld.ForeColor = System.Drawing.Color.Black;
            txtDt_TK_Tld.Location = new System.Drawing.Point(8, 32);
            txtDt_TK_Tld.Mask = "####/##/##";
            txtDt_TK_Tld.Name = "txtDt_TK_Tld";
            txtDt_TK_Tld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDt_TK_Tld.Size = new System.Drawing.Size(82, 22);
            txtDt_TK_Tld.TabIndex = 8;
            txtDt_TK_Tld.Leave += new System.EventHandler(txtDt_TK_Tld_Leave);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(126, 34);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(14, 14);
            label11.TabIndex = 1031;
            label11.Text = "*";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Red;
            label8.Location = new System.Drawing.Point(206, 64);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(14, 14);
            label8.TabIndex = 4;
            label8.Text = "*";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(91, 34);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(37, 14);
            label6.TabIndex = 1029;
            label6.Text = "تاریخ :";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(91, 63);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(116, 14);
            label7.TabIndex = 1028;
            label7.Text = "تعداد محصول تولیدی :";
            // 
            // btnBack
            // 
            btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnBack.Image = (System.Drawing.Image)resources.GetObject("btnBack.Image");
            btnBack.Location = new System.Drawing.Point(114, 92);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(38, 77);
            btnBack.TabIndex = 14;
            btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += new System.EventHandler(btnBack_Click);
            // 
            // btnShow_Fi_Kharid_AvalDore
            // 
            btnShow_Fi_Kharid_AvalDore.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnShow_Fi_Kharid_AvalDore.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnShow_Fi_Kharid_AvalDore.Location = new System.Drawing.Point(158, 133);
            btnShow_Fi_Kharid_AvalDore.Name = "btnShow_Fi_Kharid_AvalDore";
            btnShow_Fi_Kharid_AvalDore.Size = new System.Drawing.Size(325, 38);
            btnShow_Fi_Kharid_AvalDore.TabIndex = 11;
            btnShow_Fi_Kharid_AvalDore.Text = "محاسبه بهای تمام شده با آخرین مبلغ خرید/مبلغ اول دوره مواد";
            btnShow_Fi_Kharid_AvalDore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnShow_Fi_Kharid_AvalDore.UseVisualStyleBackColor = true;
            btnShow_Fi_Kharid_AvalDore.Click += new System.EventHandler(btnShow_Fi_Kharid_AvalDore_Click);
            // 
            // groupPanel1
            // 
            groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(txtID_tbl_Formol_Tld);
            groupPanel1.Controls.Add(cmbFormol_Tld);
            groupPanel1.Controls.Add(txtMblg_Dastmozd_Tld);
            groupPanel1.Controls.Add(label10);
            groupPanel1.Controls.Add(cmbSarbar_Tld);
            groupPanel1.Controls.Add(label5);
            groupPanel1.Controls.Add(label2);
            groupPanel1.Controls.Add(txtTedad_Formol_Tld);
            groupPanel1.Controls.Add(label24);
            groupPanel1.Controls.Add(txtNumber_Formol_Tld);
            groupPanel1.Controls.Add(label15);
            groupPanel1.Location = new System.Drawing.Point(552, 12);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new System.Drawing.Size(525, 112);
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.TabIndex = 0;
            groupPanel1.Text = "فرمول تولید و سربار";
            // 
            // txtID_tbl_Formol_Tld
            // 
            txtID_tbl_Formol_Tld.Enabled = false;
            txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(362, 8);
            txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            txtID_tbl_Formol_Tld.ReadOnly = true;
            txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(20, 22);
            txtID_tbl_Formol_Tld.TabIndex = 984;
            txtID_tbl_Formol_Tld.Text = "0";
            txtID_tbl_Formol_Tld.Visible = false;
            // 
            // cmbFormol_Tld
            // 
            cmbFormol_Tld.FormattingEnabled = true;
            cmbFormol_Tld.Location = new System.Drawing.Point(241, 8);
            cmbFormol_Tld.Name = "cmbFormol_Tld";
            cmbFormol_Tld.Size = new System.Drawing.Size(189, 22);
            cmbFormol_Tld.TabIndex = 0;
            cmbFormol_Tld.DropDown += new System.EventHandler(cmbFormol_Tld_DropDown);
            cmbFormol_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbFormol_Tld_KeyDown);
            cmbFormol_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbFormol_Tld_KeyPress);
            // 
            // txtMblg_Dastmozd_Tld
            // 
            txtMblg_Dastmozd_Tld.Location = new System.Drawing.Point(3, 37);
            txtMblg_Dastmozd_Tld.MaxLength = 9;
            txtMblg_Dastmozd_Tld.Name = "txtMblg_Dastmozd_Tld";
            txtMblg_Dastmozd_Tld.ReadOnly = true;
            txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit = true;
            txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtMblg_Dastmozd_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            txtMblg_Dastmozd_Tld.Size = new System.Drawing.Size(129, 22);
            txtMblg_Dastmozd_Tld.TabIndex = 3;
            txtMblg_Dastmozd_Tld.Text = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(132, 40);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(80, 14);
            label10.TabIndex = 982;
            label10.Text = "مبلغ دستمزد :";
            // 
            // cmbSarbar_Tld
            // 
            cmbSarbar_Tld.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbSarbar_Tld.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbSarbar_Tld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSarbar_Tld.ForeColor = System.Drawing.Color.Black;
            cmbSarbar_Tld.FormattingEnabled = true;
            cmbSarbar_Tld.Items.AddRange(new object[] {
            "نرخ 1",
            "نرخ 2",
            "نرخ 3",
            "نرخ 4"});
            cmbSarbar_Tld.Location = new System.Drawing.Point(241, 36);
            cmbSarbar_Tld.Name = "cmbSarbar_Tld";
            cmbSarbar_Tld.Size = new System.Drawing.Size(189, 22);
            cmbSarbar_Tld.TabIndex = 2;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(430, 39);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(62, 14);
            label5.TabIndex = 978;
            label5.Text = "نرخ سربار :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(430, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(62, 14);
            label2.TabIndex = 968;
            label2.Text = "نام فرمول :";
            // 
            // txtTedad_Formol_Tld
            // 
            txtTedad_Formol_Tld.Location = new System.Drawing.Point(241, 64);
            txtTedad_Formol_Tld.MaxLength = 9;
            txtTedad_Formol_Tld.Name = "txtTedad_Formol_Tld";
            txtTedad_Formol_Tld.ReadOnly = true;
            txtTedad_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit = true;
            txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtTedad_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtTedad_Formol_Tld.Size = new System.Drawing.Size(189, 22);
            txtTedad_Formol_Tld.TabIndex = 4;
            txtTedad_Formol_Tld.Text = "0";
            txtTedad_Formol_Tld.TextChanged += new System.EventHandler(txtTedad_Formol_Tld_TextChanged);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(430, 67);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(80, 14);
            label24.TabIndex = 961;
            label24.Text = "تعداد محصول :";
            // 
            // txtNumber_Formol_Tld
            // 
            txtNumber_Formol_Tld.Location = new System.Drawing.Point(3, 9);
            txtNumber_Formol_Tld.Name = "txtNumber_Formol_Tld";
            txtNumber_Formol_Tld.ReadOnly = true;
            txtNumber_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtNumber_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtNumber_Formol_Tld.Size = new System.Drawing.Size(129, 22);
            txtNumber_Formol_Tld.TabIndex = 1;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(133, 12);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(81, 14);
            label15.TabIndex = 960;
            label15.Text = "شماره فرمول :";
            // 
            // txtID_tbl_Kala_Product
            // 
            txtID_tbl_Kala_Product.Enabled = false;
            txtID_tbl_Kala_Product.Location = new System.Drawing.Point(385, 32);
            txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            txtID_tbl_Kala_Product.ReadOnly = true;
            txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtID_tbl_Kala_Product.Size = new System.Drawing.Size(20, 22);
            txtID_tbl_Kala_Product.TabIndex = 969;
            txtID_tbl_Kala_Product.Text = "0";
            txtID_tbl_Kala_Product.Visible = false;
            // 
            // cmbName_Kala_Product
            // 
            cmbName_Kala_Product.FormattingEnabled = true;
            cmbName_Kala_Product.Location = new System.Drawing.Point(257, 32);
            cmbName_Kala_Product.Name = "cmbName_Kala_Product";
            cmbName_Kala_Product.Size = new System.Drawing.Size(196, 22);
            cmbName_Kala_Product.TabIndex = 1;
            cmbName_Kala_Product.DropDown += new System.EventHandler(cmbName_Kala_Product_DropDown);
            cmbName_Kala_Product.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbName_Kala_Product_KeyDown);
            cmbName_Kala_Product.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbName_Kala_Product_KeyPress);
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(455, 63);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(68, 14);
            label21.TabIndex = 958;
            label21.Text = "کد محصول :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(453, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(69, 14);
            label3.TabIndex = 957;
            label3.Text = "نام محصول :";
            // 
            // txtCode_Kala_Product
            // 
            txtCode_Kala_Product.Location = new System.Drawing.Point(257, 60);
            txtCode_Kala_Product.Name = "txtCode_Kala_Product";
            txtCode_Kala_Product.ReadOnly = true;
            txtCode_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            txtCode_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtCode_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtCode_Kala_Product.Size = new System.Drawing.Size(197, 22);
            txtCode_Kala_Product.TabIndex = 2;
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 100;
            toolTip1.AutoPopDelay = 3000;
            toolTip1.InitialDelay = 100;
            toolTip1.IsBalloon = true;
            toolTip1.ReshowDelay = 20;
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage4);
            tabControl2.Controls.Add(tabPage1);
            tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            tabControl2.Location = new System.Drawing.Point(2, 172);
            tabControl2.Name = "tabControl2";
            tabControl2.RightToLeftLayout = true;
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(1083, 414);
            tabControl2.TabIndex = 16;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage4.Controls.Add(btnDel_Row);
            tabPage4.Controls.Add(btnAdd_Row);
            tabPage4.Controls.Add(dg);
            tabPage4.Location = new System.Drawing.Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(1075, 385);
            tabPage4.TabIndex = 0;
            tabPage4.Text = "       مواد       ";
            // 
            // btnDel_Row
            // 
            btnDel_Row.Image = (System.Drawing.Image)resources.GetObject("btnDel_Row.Image");
            btnDel_Row.Location = new System.Drawing.Point(1002, 6);
            btnDel_Row.Name = "btnDel_Row";
            btnDel_Row.Size = new System.Drawing.Size(27, 27);
            btnDel_Row.TabIndex = 923;
            btnDel_Row.UseVisualStyleBackColor = true;
            btnDel_Row.Click += new System.EventHandler(btnDel_Row_Click);
            // 
            // btnAdd_Row
            // 
            btnAdd_Row.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Row.Image");
            btnAdd_Row.Location = new System.Drawing.Point(1033, 6);
            btnAdd_Row.Name = "btnAdd_Row";
            btnAdd_Row.Size = new System.Drawing.Size(26, 27);
            btnAdd_Row.TabIndex = 922;
            btnAdd_Row.UseVisualStyleBackColor = true;
            btnAdd_Row.Click += new System.EventHandler(btnAdd_Row_Click);
            // 
            // dg
            // 
            dg.AllowUserToAddRows = false;
            dg.AllowUserToResizeRows = false;
            dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            clmRadif,
            Code_Kala_Mavad,
            Name_Kala_Mavad,
            Name_Anbar_Mavad,
            Vahede_Name,
            V_Asl,
            V_Fare,
            Tedad,
            Mnd_Kala_Ta_Tarikh_Jary,
            Fi,
            Mablagh_Koll,
            N_F,
            Eftetahye,
            Datee,
            ID_tbl_Kala_Mavad,
            ID_tbl_Anbar_Mavad,
            ID_tblVahede_Kala});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dg.DefaultCellStyle = dataGridViewCellStyle1;
            dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            dg.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dg.Location = new System.Drawing.Point(3, 35);
            dg.MultiSelect = false;
            dg.Name = "dg";
            dg.RowHeadersVisible = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dg.RowsDefaultCellStyle = dataGridViewCellStyle12;
            dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dg.Size = new System.Drawing.Size(1069, 347);
            dg.TabIndex = 16;
            dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dg_CellDoubleClick);
            dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dg_CellEndEdit);
            dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dg_CellFormatting);
            dg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(dg_EditingControlShowing);
            dg.KeyDown += new System.Windows.Forms.KeyEventHandler(dg_KeyDown);
            // 
            // clmRadif
            // 
            clmRadif.DataPropertyName = "clmRadif";
            clmRadif.HeaderText = "ردیف";
            clmRadif.Name = "clmRadif";
            clmRadif.ReadOnly = true;
            clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            clmRadif.Width = 35;
            // 
            // Code_Kala_Mavad
            // 
            Code_Kala_Mavad.DataPropertyName = "Code_Kala_Mavad";
            Code_Kala_Mavad.HeaderText = "کد کالا";
            Code_Kala_Mavad.Name = "Code_Kala_Mavad";
            Code_Kala_Mavad.ReadOnly = true;
            Code_Kala_Mavad.Width = 80;
            // 
            // Name_Kala_Mavad
            // 
            Name_Kala_Mavad.DataPropertyName = "Name_Kala_Mavad";
            Name_Kala_Mavad.HeaderText = "نام کالا";
            Name_Kala_Mavad.Name = "Name_Kala_Mavad";
            Name_Kala_Mavad.ReadOnly = true;
            Name_Kala_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Name_Kala_Mavad.Width = 170;
            // 
            // Name_Anbar_Mavad
            // 
            Name_Anbar_Mavad.DataPropertyName = "Name_Anbar_Mavad";
            Name_Anbar_Mavad.HeaderText = "انبار مواد";
            Name_Anbar_Mavad.Name = "Name_Anbar_Mavad";
            Name_Anbar_Mavad.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Name_Anbar_Mavad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            Name_Anbar_Mavad.Width = 110;
            // 
            // Vahede_Name
            // 
            Vahede_Name.DataPropertyName = "Vahede_Name";
            Vahede_Name.HeaderText = "واحد سنجش";
            Vahede_Name.Name = "Vahede_Name";
            Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Vahede_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            Vahede_Name.Width = 90;
            // 
            // V_Asl
            // 
            V_Asl.DataPropertyName = "V_Asl";
            V_Asl.HeaderText = "واحد اصلی";
            V_Asl.MaxInputLength = 16;
            V_Asl.Name = "V_Asl";
            V_Asl.Width = 75;
            // 
            // V_Fare
            // 
            V_Fare.DataPropertyName = "V_Fare";
            V_Fare.HeaderText = "واحد فرعی";
            V_Fare.MaxInputLength = 16;
            V_Fare.Name = "V_Fare";
            V_Fare.ReadOnly = true;
            V_Fare.Width = 85;
            // 
            // Tedad
            // 
            Tedad.DataPropertyName = "Tedad";
            Tedad.HeaderText = "تعداد";
            Tedad.Name = "Tedad";
            Tedad.ReadOnly = true;
            Tedad.Width = 80;
            // 
            // Mnd_Kala_Ta_Tarikh_Jary
            // 
            Mnd_Kala_Ta_Tarikh_Jary.DataPropertyName = "Mnd_Kala_Ta_Tarikh_Jary";
            Mnd_Kala_Ta_Tarikh_Jary.HeaderText = "مانده مواد تا تاریخ جاری";
            Mnd_Kala_Ta_Tarikh_Jary.Name = "Mnd_Kala_Ta_Tarikh_Jary";
            Mnd_Kala_Ta_Tarikh_Jary.ReadOnly = true;
            Mnd_Kala_Ta_Tarikh_Jary.Width = 90;
            // 
            // Fi
            // 
            Fi.DataPropertyName = "Fi";
            Fi.HeaderText = "فی";
            Fi.Name = "Fi";
            Fi.Width = 90;
            // 
            // Mablagh_Koll
            // 
            Mablagh_Koll.DataPropertyName = "Mablagh_Koll";
            Mablagh_Koll.HeaderText = "مبلغ کل";
            Mablagh_Koll.Name = "Mablagh_Koll";
            Mablagh_Koll.ReadOnly = true;
            // 
            // N_F
            // 
            N_F.DataPropertyName = "N_F";
            N_F.HeaderText = "شماره فاکتور خرید";
            N_F.Name = "N_F";
            N_F.ReadOnly = true;
            // 
            // Eftetahye
            // 
            Eftetahye.DataPropertyName = "Eftetahye";
            Eftetahye.HeaderText = "سند افتتاحیه(اول دوره)";
            Eftetahye.Name = "Eftetahye";
            Eftetahye.ReadOnly = true;
            // 
            // Datee
            // 
            Datee.DataPropertyName = "Datee";
            Datee.HeaderText = "تاریخ فاکتور/سند افتتاحیه";
            Datee.Name = "Datee";
            Datee.ReadOnly = true;
            // 
            // ID_tbl_Kala_Mavad
            // 
            ID_tbl_Kala_Mavad.DataPropertyName = "ID_tbl_Kala_Mavad";
            ID_tbl_Kala_Mavad.HeaderText = "آیدی جدول کالا";
            ID_tbl_Kala_Mavad.Name = "ID_tbl_Kala_Mavad";
            ID_tbl_Kala_Mavad.ReadOnly = true;
            ID_tbl_Kala_Mavad.Visible = false;
            // 
            // ID_tbl_Anbar_Mavad
            // 
            ID_tbl_Anbar_Mavad.DataPropertyName = "ID_tbl_Anbar_Mavad";
            ID_tbl_Anbar_Mavad.HeaderText = "آیدی جدول انبار مواد";
            ID_tbl_Anbar_Mavad.Name = "ID_tbl_Anbar_Mavad";
            ID_tbl_Anbar_Mavad.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            ID_tblVahede_Kala.Visible = false;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage1.Controls.Add(btnDel_Haz);
            tabPage1.Controls.Add(btnAdd_Haz);
            tabPage1.Controls.Add(dgHaz);
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(1075, 385);
            tabPage1.TabIndex = 5;
            tabPage1.Text = "      هزینه ها      ";
            // 
            // btnDel_Haz
            // 
            btnDel_Haz.Image = (System.Drawing.Image)resources.GetObject("btnDel_Haz.Image");
            btnDel_Haz.Location = new System.Drawing.Point(1002, 6);
            btnDel_Haz.Name = "btnDel_Haz";
            btnDel_Haz.Size = new System.Drawing.Size(27, 27);
            btnDel_Haz.TabIndex = 925;
            btnDel_Haz.UseVisualStyleBackColor = true;
            btnDel_Haz.Click += new System.EventHandler(btnDel_Haz_Click);
            // 
            // btnAdd_Haz
            // 
            btnAdd_Haz.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Haz.Image");
            btnAdd_Haz.Location = new System.Drawing.Point(1033, 6);
            btnAdd_Haz.Name = "btnAdd_Haz";
            btnAdd_Haz.Size = new System.Drawing.Size(26, 27);
            btnAdd_Haz.TabIndex = 924;
            btnAdd_Haz.UseVisualStyleBackColor = true;
            btnAdd_Haz.Click += new System.EventHandler(btnAdd_Haz_Click);
            // 
            // dgHaz
            // 
            dgHaz.AllowUserToAddRows = false;
            dgHaz.AllowUserToResizeRows = false;
            dgHaz.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgHaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dgHaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgHaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            clmRadif_dgHaz,
            Code_HsMt_S2_Bed,
            Name_Hesab_Sarfasl_Moein_Bed,
            Code_Hst_S2_Bed,
            Name_Hesab_Sarfasl_Bed,
            Dc_S2_Bed,
            Mblg_Bed,
            Code_HsMt_S2_Bes,
            Name_Hesab_Sarfasl_Moein_Bes,
            Code_Hst_S2_Bes,
            Name_Hesab_Sarfasl_Bes,
            Name_tbl_Self_Hesab_S2_Bed,
            ID_tbl_Self_Hesab_S2_Bed,
            Name_tbl_Self_Hesab_S2_Bes,
            ID_tbl_Self_Hesab_S2_Bes,
            ID_tbl_Aglm_Haz_TK_Tld});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgHaz.DefaultCellStyle = dataGridViewCellStyle7;
            dgHaz.Dock = System.Windows.Forms.DockStyle.Bottom;
            dgHaz.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dgHaz.Location = new System.Drawing.Point(0, 36);
            dgHaz.MultiSelect = false;
            dgHaz.Name = "dgHaz";
            dgHaz.RowHeadersVisible = false;
            dgHaz.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgHaz.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dgHaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgHaz.Size = new System.Drawing.Size(1075, 349);
            dgHaz.StandardTab = true;
            dgHaz.TabIndex = 5;
            dgHaz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgHaz_CellDoubleClick);
            dgHaz.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgHaz_CellEndEdit);
            dgHaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dgHaz_CellFormatting);
            dgHaz.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(dgHaz_EditingControlShowing);
            dgHaz.KeyDown += new System.Windows.Forms.KeyEventHandler(dgHaz_KeyDown);
            // 
            // clmRadif_dgHaz
            // 
            clmRadif_dgHaz.DataPropertyName = "clmRadif_dgHaz";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            clmRadif_dgHaz.DefaultCellStyle = dataGridViewCellStyle9;
            clmRadif_dgHaz.HeaderText = "ردیف";
            clmRadif_dgHaz.Name = "clmRadif_dgHaz";
            clmRadif_dgHaz.ReadOnly = true;
            clmRadif_dgHaz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif_dgHaz.Width = 35;
            // 
            // Code_HsMt_S2_Bed
            // 
            Code_HsMt_S2_Bed.DataPropertyName = "Code_HsMt_S2_Bed";
            Code_HsMt_S2_Bed.HeaderText = "کد معین(بدهکار)";
            Code_HsMt_S2_Bed.Name = "Code_HsMt_S2_Bed";
            Code_HsMt_S2_Bed.ReadOnly = true;
            Code_HsMt_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_HsMt_S2_Bed.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein_Bed
            // 
            Name_Hesab_Sarfasl_Moein_Bed.DataPropertyName = "Name_Hesab_Sarfasl_Moein_Bed";
            Name_Hesab_Sarfasl_Moein_Bed.HeaderText = "نام معین(بدهکار)";
            Name_Hesab_Sarfasl_Moein_Bed.Name = "Name_Hesab_Sarfasl_Moein_Bed";
            Name_Hesab_Sarfasl_Moein_Bed.ReadOnly = true;
            Name_Hesab_Sarfasl_Moein_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Moein_Bed.Width = 150;
            // 
            // Code_Hst_S2_Bed
            // 
            Code_Hst_S2_Bed.DataPropertyName = "Code_Hst_S2_Bed";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Code_Hst_S2_Bed.DefaultCellStyle = dataGridViewCellStyle10;
            Code_Hst_S2_Bed.HeaderText = "کد تفصیل(بدهکار)";
            Code_Hst_S2_Bed.Name = "Code_Hst_S2_Bed";
            Code_Hst_S2_Bed.ReadOnly = true;
            Code_Hst_S2_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Code_Hst_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_Hst_S2_Bed.Width = 90;
            // 
            // Name_Hesab_Sarfasl_Bed
            // 
            Name_Hesab_Sarfasl_Bed.DataPropertyName = "Name_Hesab_Sarfasl_Bed";
            Name_Hesab_Sarfasl_Bed.HeaderText = "نام تفصیل(بدهکار)";
            Name_Hesab_Sarfasl_Bed.Name = "Name_Hesab_Sarfasl_Bed";
            Name_Hesab_Sarfasl_Bed.ReadOnly = true;
            Name_Hesab_Sarfasl_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Bed.Width = 175;
            // 
            // Dc_S2_Bed
            // 
            Dc_S2_Bed.DataPropertyName = "Dc_S2_Bed";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Dc_S2_Bed.DefaultCellStyle = dataGridViewCellStyle5;
            Dc_S2_Bed.HeaderText = "توضیح";
            Dc_S2_Bed.MaxInputLength = 300;
            Dc_S2_Bed.Name = "Dc_S2_Bed";
            Dc_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Dc_S2_Bed.Width = 250;
            // 
            // Mblg_Bed
            // 
            Mblg_Bed.DataPropertyName = "Mblg_Bed";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.NullValue = null;
            Mblg_Bed.DefaultCellStyle = dataGridViewCellStyle6;
            Mblg_Bed.HeaderText = "مبلغ";
            Mblg_Bed.MaxInputLength = 20;
            Mblg_Bed.Name = "Mblg_Bed";
            Mblg_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Mblg_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mblg_Bed.Width = 110;
            // 
            // Code_HsMt_S2_Bes
            // 
            Code_HsMt_S2_Bes.DataPropertyName = "Code_HsMt_S2_Bes";
            Code_HsMt_S2_Bes.HeaderText = "کد معین(بستانکار)";
            Code_HsMt_S2_Bes.Name = "Code_HsMt_S2_Bes";
            Code_HsMt_S2_Bes.ReadOnly = true;
            Code_HsMt_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_HsMt_S2_Bes.Width = 85;
            // 
            // Name_Hesab_Sarfasl_Moein_Bes
            // 
            Name_Hesab_Sarfasl_Moein_Bes.DataPropertyName = "Name_Hesab_Sarfasl_Moein_Bes";
            Name_Hesab_Sarfasl_Moein_Bes.HeaderText = "نام معین(بستانکار)";
            Name_Hesab_Sarfasl_Moein_Bes.Name = "Name_Hesab_Sarfasl_Moein_Bes";
            Name_Hesab_Sarfasl_Moein_Bes.ReadOnly = true;
            Name_Hesab_Sarfasl_Moein_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Moein_Bes.Width = 150;
            // 
            // Code_Hst_S2_Bes
            // 
            Code_Hst_S2_Bes.DataPropertyName = "Code_Hst_S2_Bes";
            Code_Hst_S2_Bes.HeaderText = "کد تفصیل(بستانکار)";
            Code_Hst_S2_Bes.Name = "Code_Hst_S2_Bes";
            Code_Hst_S2_Bes.ReadOnly = true;
            Code_Hst_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_Hst_S2_Bes.Width = 95;
            // 
            // Name_Hesab_Sarfasl_Bes
            // 
            Name_Hesab_Sarfasl_Bes.DataPropertyName = "Name_Hesab_Sarfasl_Bes";
            Name_Hesab_Sarfasl_Bes.HeaderText = "نام تفصیل(بستانکار)";
            Name_Hesab_Sarfasl_Bes.Name = "Name_Hesab_Sarfasl_Bes";
            Name_Hesab_Sarfasl_Bes.ReadOnly = true;
            Name_Hesab_Sarfasl_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Bes.Width = 175;
            // 
            // Name_tbl_Self_Hesab_S2_Bed
            // 
            Name_tbl_Self_Hesab_S2_Bed.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bed";
            Name_tbl_Self_Hesab_S2_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده(بدهکار)";
            Name_tbl_Self_Hesab_S2_Bed.Name = "Name_tbl_Self_Hesab_S2_Bed";
            Name_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            Name_tbl_Self_Hesab_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bed
            // 
            ID_tbl_Self_Hesab_S2_Bed.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bed";
            ID_tbl_Self_Hesab_S2_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده(بدهکار)";
            ID_tbl_Self_Hesab_S2_Bed.Name = "ID_tbl_Self_Hesab_S2_Bed";
            ID_tbl_Self_Hesab_S2_Bed.ReadOnly = true;
            ID_tbl_Self_Hesab_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // Name_tbl_Self_Hesab_S2_Bes
            // 
            Name_tbl_Self_Hesab_S2_Bes.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bes";
            Name_tbl_Self_Hesab_S2_Bes.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده(بستانکار)";
            Name_tbl_Self_Hesab_S2_Bes.Name = "Name_tbl_Self_Hesab_S2_Bes";
            Name_tbl_Self_Hesab_S2_Bes.ReadOnly = true;
            Name_tbl_Self_Hesab_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bes
            // 
            ID_tbl_Self_Hesab_S2_Bes.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bes";
            ID_tbl_Self_Hesab_S2_Bes.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده(بستانکار)";
            ID_tbl_Self_Hesab_S2_Bes.Name = "ID_tbl_Self_Hesab_S2_Bes";
            ID_tbl_Self_Hesab_S2_Bes.ReadOnly = true;
            ID_tbl_Self_Hesab_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // ID_tbl_Aglm_Haz_TK_Tld
            // 
            ID_tbl_Aglm_Haz_TK_Tld.DataPropertyName = "ID_tbl_Aglm_Haz_TK_Tld";
            ID_tbl_Aglm_Haz_TK_Tld.HeaderText = "آیدی جدول ریز هزینه های مربوط به تولید";
            ID_tbl_Aglm_Haz_TK_Tld.Name = "ID_tbl_Aglm_Haz_TK_Tld";
            ID_tbl_Aglm_Haz_TK_Tld.ReadOnly = true;
            ID_tbl_Aglm_Haz_TK_Tld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Aglm_Haz_TK_Tld.Visible = false;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            panel3.Controls.Add(txtFi);
            panel3.Controls.Add(label20);
            panel3.Controls.Add(txtMablagh_Mavad);
            panel3.Controls.Add(label9);
            panel3.Controls.Add(txtMblg_Haz);
            panel3.Controls.Add(label17);
            panel3.Controls.Add(button8);
            panel3.Location = new System.Drawing.Point(6, 589);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1075, 30);
            panel3.TabIndex = 1055;
            // 
            // txtFi
            // 
            txtFi.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            txtFi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtFi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            txtFi.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFi.Location = new System.Drawing.Point(41, 8);
            txtFi.MaxLength = 200;
            txtFi.Name = "txtFi";
            txtFi.ReadOnly = true;
            txtFi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtFi.Size = new System.Drawing.Size(176, 15);
            txtFi.TabIndex = 580;
            txtFi.Text = "0";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            label20.ForeColor = System.Drawing.SystemColors.WindowText;
            label20.Location = new System.Drawing.Point(220, 8);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(101, 14);
            label20.TabIndex = 579;
            label20.Text = "بهای تمام شده :";
            // 
            // txtMablagh_Mavad
            // 
            txtMablagh_Mavad.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            txtMablagh_Mavad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMablagh_Mavad.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMablagh_Mavad.Location = new System.Drawing.Point(776, 8);
            txtMablagh_Mavad.MaxLength = 200;
            txtMablagh_Mavad.Name = "txtMablagh_Mavad";
            txtMablagh_Mavad.ReadOnly = true;
            txtMablagh_Mavad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Mavad.Size = new System.Drawing.Size(176, 15);
            txtMablagh_Mavad.TabIndex = 578;
            txtMablagh_Mavad.Text = "0";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.SystemColors.WindowText;
            label9.Location = new System.Drawing.Point(954, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(105, 14);
            label9.TabIndex = 577;
            label9.Text = "جمع مبلغ کل مواد :";
            // 
            // txtMblg_Haz
            // 
            txtMblg_Haz.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            txtMblg_Haz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMblg_Haz.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMblg_Haz.Location = new System.Drawing.Point(406, 8);
            txtMblg_Haz.MaxLength = 200;
            txtMblg_Haz.Name = "txtMblg_Haz";
            txtMblg_Haz.ReadOnly = true;
            txtMblg_Haz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMblg_Haz.Size = new System.Drawing.Size(176, 15);
            txtMblg_Haz.TabIndex = 576;
            txtMblg_Haz.Text = "0";
            txtMblg_Haz.TextChanged += new System.EventHandler(txtMblg_Haz_TextChanged);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = System.Drawing.SystemColors.WindowText;
            label17.Location = new System.Drawing.Point(585, 8);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(84, 14);
            label17.TabIndex = 531;
            label17.Text = "جمع هزینه ها :";
            // 
            // button8
            // 
            button8.BackColor = System.Drawing.Color.Transparent;
            button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button8.FlatAppearance.BorderSize = 0;
            button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button8.Location = new System.Drawing.Point(1078, 4);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(17, 17);
            button8.TabIndex = 540;
            button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button8.UseVisualStyleBackColor = false;
            // 
            // rdoHaz1
            // 
            rdoHaz1.AutoSize = true;
            rdoHaz1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            rdoHaz1.ForeColor = System.Drawing.Color.Maroon;
            rdoHaz1.Location = new System.Drawing.Point(489, 140);
            rdoHaz1.Name = "rdoHaz1";
            rdoHaz1.Size = new System.Drawing.Size(255, 18);
            rdoHaz1.TabIndex = 5;
            rdoHaz1.Text = "استفاده از دستمزد و سربار فرمول تولید";
            rdoHaz1.UseVisualStyleBackColor = true;
            // 
            // rdoHaz2
            // 
            rdoHaz2.AutoSize = true;
            rdoHaz2.Checked = true;
            rdoHaz2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            rdoHaz2.ForeColor = System.Drawing.Color.Maroon;
            rdoHaz2.Location = new System.Drawing.Point(750, 140);
            rdoHaz2.Name = "rdoHaz2";
            rdoHaz2.Size = new System.Drawing.Size(322, 18);
            rdoHaz2.TabIndex = 6;
            rdoHaz2.TabStop = true;
            rdoHaz2.Text = "استفاده از هزینه های ثبت شده در قسمت هزینه ها";
            rdoHaz2.UseVisualStyleBackColor = true;
            // 
            // btnExport_Excel
            // 
            btnExport_Excel.Image = (System.Drawing.Image)resources.GetObject("btnExport_Excel.Image");
            btnExport_Excel.Location = new System.Drawing.Point(70, 91);
            btnExport_Excel.Name = "btnExport_Excel";
            btnExport_Excel.Size = new System.Drawing.Size(38, 77);
            btnExport_Excel.TabIndex = 1056;
            btnExport_Excel.UseVisualStyleBackColor = true;
            btnExport_Excel.Click += new System.EventHandler(btnExport_Excel_Click);
            // 
            // btnShow_Last_Bahaye_TamaShode
            // 
            btnShow_Last_Bahaye_TamaShode.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnShow_Last_Bahaye_TamaShode.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnShow_Last_Bahaye_TamaShode.Location = new System.Drawing.Point(158, 92);
            btnShow_Last_Bahaye_TamaShode.Name = "btnShow_Last_Bahaye_TamaShode";
            btnShow_Last_Bahaye_TamaShode.Size = new System.Drawing.Size(325, 38);
            btnShow_Last_Bahaye_TamaShode.TabIndex = 11;
            btnShow_Last_Bahaye_TamaShode.Text = "محاسبه بهای تمام شده بر اساس میانگین متحرک";
            btnShow_Last_Bahaye_TamaShode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnShow_Last_Bahaye_TamaShode.UseVisualStyleBackColor = true;
            btnShow_Last_Bahaye_TamaShode.Click += new System.EventHandler(btnShow_Last_Bahaye_TamaShode_Click);
            // 
            // frmBaha_Ba_Arzesh_Monsefane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1089, 622);
            Controls.Add(menuStrip2);
            Controls.Add(btnExport_Excel);
            Controls.Add(rdoHaz2);
            Controls.Add(rdoHaz1);
            Controls.Add(panel3);
            Controls.Add(tabControl2);
            Controls.Add(groupPanel1);
            Controls.Add(btnBack);
            Controls.Add(btnShow_Last_Bahaye_TamaShode);
            Controls.Add(btnShow_Fi_Kharid_AvalDore);
            Controls.Add(txtID_tbl_Kala_Product);
            Controls.Add(cmbName_Kala_Product);
            Controls.Add(label21);
            Controls.Add(label3);
            Controls.Add(txtTedad_TK_Tld);
            Controls.Add(txtDt_TK_Tld);
            Controls.Add(txtCode_Kala_Product);
            Controls.Add(label11);
            Controls.Add(label8);
            Controls.Add(label6);
            Controls.Add(label7);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Name = "frmBaha_Ba_Arzesh_Monsefane";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "محاسبه بهای تمام شده به ارزش منصفانه";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmTolid_Tak_Marhale_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmTolid_Tak_Marhale_FormClosed);
            Load += new System.EventHandler(frmTolid_Tak_Marhale_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmTolid_Tak_Marhale_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dg).EndInit();
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgHaz).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
