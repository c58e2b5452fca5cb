namespace EvlaLix.Etelaate_Paye
{
    partial class frmChek
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChek));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkShow_All_DCheck = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPrint_Format = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNew_DasteChek = new System.Windows.Forms.Button();
            this.btnSave_DasteChek = new System.Windows.Forms.Button();
            this.btnAdd_Hesab = new System.Windows.Forms.Button();
            this.cmbHesab = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TSerial_Payan = new System.Windows.Forms.TextBox();
            this.btnExport_Excel_DasteChek = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.TSerial_Shoro = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dgChek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Shoro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Payan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_D_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtJam_Mablagh_Chek_D = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoKharj_Check = new System.Windows.Forms.RadioButton();
            this.RdoAll = new System.Windows.Forms.RadioButton();
            this.rdoBatel_Shode = new System.Windows.Forms.RadioButton();
            this.rdoTazmini = new System.Windows.Forms.RadioButton();
            this.rdoPas_Shode = new System.Windows.Forms.RadioButton();
            this.rdoPas_Nashode = new System.Windows.Forms.RadioButton();
            this.rdoEntegali = new System.Windows.Forms.RadioButton();
            this.rdoBargashti = new System.Windows.Forms.RadioButton();
            this.rdoDar_Jarayan = new System.Windows.Forms.RadioButton();
            this.rdoNagdi = new System.Windows.Forms.RadioButton();
            this.btnG_Daryaft_Chek = new System.Windows.Forms.Button();
            this.btnExport_Excel_Daryaft_Chek = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSort_Daryaft_Chek = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSearch_Daryaft_Check = new System.Windows.Forms.Button();
            this.TSearch2_Daryaft_Chek = new System.Windows.Forms.TextBox();
            this.LSearch_Daryaft_Chek = new System.Windows.Forms.Label();
            this.TSearch1_Daryaft_Chek = new System.Windows.Forms.TextBox();
            this.cmbSearch_Daryaft_Chek = new System.Windows.Forms.ComboBox();
            this.btnAdd_Daryaft_Chek = new System.Windows.Forms.Button();
            this.btnEdit_Daryaft_Chek = new System.Windows.Forms.Button();
            this.DGDaryaft_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bank_Banch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtJam_Mablagh_Chek_P = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.RdoAll1 = new System.Windows.Forms.RadioButton();
            this.rdoBatel_Shode1 = new System.Windows.Forms.RadioButton();
            this.rdoTazmini1 = new System.Windows.Forms.RadioButton();
            this.rdoPas_Shode1 = new System.Windows.Forms.RadioButton();
            this.rdoPas_Nashode1 = new System.Windows.Forms.RadioButton();
            this.rdoBargashti1 = new System.Windows.Forms.RadioButton();
            this.rdoNagdi1 = new System.Windows.Forms.RadioButton();
            this.btnAdd_Pardakht_Chek = new System.Windows.Forms.Button();
            this.btnExport_Excel_Pardakht_Chek = new System.Windows.Forms.Button();
            this.btnPrint_List_Pardakht_Chek = new System.Windows.Forms.Button();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSort_Pardakht_Chek = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSearch_Pardakht_Check = new System.Windows.Forms.Button();
            this.TSearch2_Pardakht_Chek = new System.Windows.Forms.TextBox();
            this.LSearch_Pardakht_Chek = new System.Windows.Forms.Label();
            this.TSearch1_Pardakht_Chek = new System.Windows.Forms.TextBox();
            this.cmbSearch_Pardakht_Chek = new System.Windows.Forms.ComboBox();
            this.btnEdit_Pardakht_Chek = new System.Windows.Forms.Button();
            this.DGPardakht_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_Pardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_PA_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_D_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_P_Ch_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtJam_Mablagh_Chek_P1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label12 = new System.Windows.Forms.Label();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.RdoAll2 = new System.Windows.Forms.RadioButton();
            this.rdoBatel_Shode2 = new System.Windows.Forms.RadioButton();
            this.rdoTazmini2 = new System.Windows.Forms.RadioButton();
            this.rdoPas_Shode2 = new System.Windows.Forms.RadioButton();
            this.rdoPas_Nashode2 = new System.Windows.Forms.RadioButton();
            this.rdoBargashti2 = new System.Windows.Forms.RadioButton();
            this.rdoNagdi2 = new System.Windows.Forms.RadioButton();
            this.btnAdd_Pardakht_Chek1 = new System.Windows.Forms.Button();
            this.btnExport_Excel_Pardakht_Chek1 = new System.Windows.Forms.Button();
            this.btnPrint_List_Pardakht_Chek1 = new System.Windows.Forms.Button();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSort_Pardakht_Chek1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSearch_Pardakht_Check1 = new System.Windows.Forms.Button();
            this.TSearch2_Pardakht_Chek1 = new System.Windows.Forms.TextBox();
            this.LSearch_Pardakht_Chek1 = new System.Windows.Forms.Label();
            this.TSearch1_Pardakht_Chek1 = new System.Windows.Forms.TextBox();
            this.cmbSearch_Pardakht_Chek1 = new System.Windows.Forms.ComboBox();
            this.btnEdit_Pardakht_Chek1 = new System.Windows.Forms.Button();
            this.DGPardakht_Chek1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_Pardakht_Chek1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_P_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_D_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_P_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DGSefid_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_PA_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_PA_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_DGSefid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSort_Sefid_Chek = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSearch_Sefid_Check = new System.Windows.Forms.Button();
            this.cmbHesab1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TSearch2_Sefid_Chek = new System.Windows.Forms.TextBox();
            this.LSearch_Sefid_Chek = new System.Windows.Forms.Label();
            this.TSearch1_Sefid_Chek = new System.Windows.Forms.TextBox();
            this.cmbSearch_Sefid_Chek = new System.Windows.Forms.ComboBox();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.DaryaftCheck_p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DaryaftCheck_p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.rdoDaryaftCheck_AvalDore = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgChek)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGDaryaft_Chek)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupPanel7.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek1)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSefid_Chek)).BeginInit();
            this.groupPanel3.SuspendLayout();
            menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(654, 394);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 416;
            this.label28.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(654, 361);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 428;
            this.label6.Text = "*";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 27);
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1079, 585);
            this.tabControl2.TabIndex = 430;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.chkShow_All_DCheck);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.cmbPrint_Format);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.btnNew_DasteChek);
            this.tabPage4.Controls.Add(this.btnSave_DasteChek);
            this.tabPage4.Controls.Add(this.btnAdd_Hesab);
            this.tabPage4.Controls.Add(this.cmbHesab);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.TSerial_Payan);
            this.tabPage4.Controls.Add(this.btnExport_Excel_DasteChek);
            this.tabPage4.Controls.Add(this.btnPrint_List);
            this.tabPage4.Controls.Add(this.TSerial_Shoro);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.dgChek);
            this.tabPage4.Location = new System.Drawing.Point(4, 31);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1071, 550);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "   تعریف دسته چک   ";
            // 
            // chkShow_All_DCheck
            // 
            this.chkShow_All_DCheck.AutoSize = true;
            this.chkShow_All_DCheck.Location = new System.Drawing.Point(216, 20);
            this.chkShow_All_DCheck.Name = "chkShow_All_DCheck";
            this.chkShow_All_DCheck.Size = new System.Drawing.Size(158, 18);
            this.chkShow_All_DCheck.TabIndex = 468;
            this.chkShow_All_DCheck.Text = "نمایش همه دسته چک ها";
            this.chkShow_All_DCheck.UseVisualStyleBackColor = true;
            this.chkShow_All_DCheck.CheckedChanged += new System.EventHandler(this.chkShow_All_DCheck_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(1045, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 467;
            this.label9.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(1045, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 466;
            this.label8.Text = "*";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(6, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1050, 1);
            this.label1.TabIndex = 465;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(694, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 464;
            this.label7.Text = "*";
            // 
            // cmbPrint_Format
            // 
            this.cmbPrint_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrint_Format.FormattingEnabled = true;
            this.cmbPrint_Format.Items.AddRange(new object[] {
            "چاپ نمونه 1",
            "چاپ نمونه 2"});
            this.cmbPrint_Format.Location = new System.Drawing.Point(411, 18);
            this.cmbPrint_Format.Name = "cmbPrint_Format";
            this.cmbPrint_Format.Size = new System.Drawing.Size(215, 22);
            this.cmbPrint_Format.TabIndex = 3;
            this.cmbPrint_Format.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPrint_Format_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(627, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 14);
            this.label5.TabIndex = 462;
            this.label5.Text = "فرمت چاپ :";
            // 
            // btnNew_DasteChek
            // 
            this.btnNew_DasteChek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew_DasteChek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew_DasteChek.Image = ((System.Drawing.Image)(resources.GetObject("btnNew_DasteChek.Image")));
            this.btnNew_DasteChek.Location = new System.Drawing.Point(826, 94);
            this.btnNew_DasteChek.Name = "btnNew_DasteChek";
            this.btnNew_DasteChek.Size = new System.Drawing.Size(117, 29);
            this.btnNew_DasteChek.TabIndex = 6;
            this.btnNew_DasteChek.Text = "جدید (Ctrl+N)";
            this.btnNew_DasteChek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew_DasteChek.UseVisualStyleBackColor = true;
            this.btnNew_DasteChek.Click += new System.EventHandler(this.btnNew_DasteChek_Click);
            // 
            // btnSave_DasteChek
            // 
            this.btnSave_DasteChek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_DasteChek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_DasteChek.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_DasteChek.Image")));
            this.btnSave_DasteChek.Location = new System.Drawing.Point(949, 94);
            this.btnSave_DasteChek.Name = "btnSave_DasteChek";
            this.btnSave_DasteChek.Size = new System.Drawing.Size(107, 30);
            this.btnSave_DasteChek.TabIndex = 5;
            this.btnSave_DasteChek.Text = "ثبت  (Ctrl+S)";
            this.btnSave_DasteChek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_DasteChek.UseVisualStyleBackColor = true;
            this.btnSave_DasteChek.Click += new System.EventHandler(this.btnSave_DasteChek_Click);
            // 
            // btnAdd_Hesab
            // 
            this.btnAdd_Hesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Hesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Hesab.Image")));
            this.btnAdd_Hesab.Location = new System.Drawing.Point(761, 17);
            this.btnAdd_Hesab.Name = "btnAdd_Hesab";
            this.btnAdd_Hesab.Size = new System.Drawing.Size(27, 24);
            this.btnAdd_Hesab.TabIndex = 1;
            this.btnAdd_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Hesab.UseVisualStyleBackColor = true;
            this.btnAdd_Hesab.Click += new System.EventHandler(this.btnAdd_Hesab_Click);
            // 
            // cmbHesab
            // 
            this.cmbHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHesab.FormattingEnabled = true;
            this.cmbHesab.Location = new System.Drawing.Point(790, 18);
            this.cmbHesab.Name = "cmbHesab";
            this.cmbHesab.Size = new System.Drawing.Size(178, 22);
            this.cmbHesab.TabIndex = 0;
            this.cmbHesab.SelectedIndexChanged += new System.EventHandler(this.cmbHesab_SelectedIndexChanged);
            this.cmbHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHesab_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(627, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 14);
            this.label4.TabIndex = 456;
            this.label4.Text = "سریال پایان:";
            // 
            // TSerial_Payan
            // 
            this.TSerial_Payan.Location = new System.Drawing.Point(411, 50);
            this.TSerial_Payan.MaxLength = 9;
            this.TSerial_Payan.Name = "TSerial_Payan";
            this.TSerial_Payan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSerial_Payan.ShortcutsEnabled = false;
            this.TSerial_Payan.Size = new System.Drawing.Size(215, 22);
            this.TSerial_Payan.TabIndex = 4;
            this.TSerial_Payan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSerial_Payan_KeyDown);
            this.TSerial_Payan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TSerial_Payan_KeyPress);
            // 
            // btnExport_Excel_DasteChek
            // 
            this.btnExport_Excel_DasteChek.Enabled = false;
            this.btnExport_Excel_DasteChek.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_DasteChek.Image")));
            this.btnExport_Excel_DasteChek.Location = new System.Drawing.Point(790, 94);
            this.btnExport_Excel_DasteChek.Name = "btnExport_Excel_DasteChek";
            this.btnExport_Excel_DasteChek.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel_DasteChek.TabIndex = 7;
            this.btnExport_Excel_DasteChek.UseVisualStyleBackColor = true;
            this.btnExport_Excel_DasteChek.Click += new System.EventHandler(this.btnExport_Excel_DasteChek_Click);
            this.btnExport_Excel_DasteChek.MouseHover += new System.EventHandler(this.btnExport_Excel_DasteChek_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(758, 94);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(30, 29);
            this.btnPrint_List.TabIndex = 8;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // TSerial_Shoro
            // 
            this.TSerial_Shoro.Location = new System.Drawing.Point(761, 50);
            this.TSerial_Shoro.MaxLength = 9;
            this.TSerial_Shoro.Name = "TSerial_Shoro";
            this.TSerial_Shoro.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSerial_Shoro.ShortcutsEnabled = false;
            this.TSerial_Shoro.Size = new System.Drawing.Size(207, 22);
            this.TSerial_Shoro.TabIndex = 2;
            this.TSerial_Shoro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSerial_Shoro_KeyDown);
            this.TSerial_Shoro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TSerial_Shoro_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(969, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.TabIndex = 449;
            this.label2.Text = "سریال شروع :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(969, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 14);
            this.label3.TabIndex = 450;
            this.label3.Text = "حساب بانکی :";
            // 
            // dgChek
            // 
            this.dgChek.AllowUserToAddRows = false;
            this.dgChek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgChek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgChek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgChek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Number_Hesab,
            this.N_Ch,
            this.S_Shoro,
            this.S_Payan,
            this.clmDel,
            this.ID_tbl_Hesab,
            this.ID_tbl_D_Ch});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgChek.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgChek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgChek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgChek.Location = new System.Drawing.Point(3, 181);
            this.dgChek.MultiSelect = false;
            this.dgChek.Name = "dgChek";
            this.dgChek.ReadOnly = true;
            this.dgChek.RowHeadersVisible = false;
            this.dgChek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgChek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgChek.Size = new System.Drawing.Size(1065, 366);
            this.dgChek.TabIndex = 9;
            this.dgChek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgChek_CellClick);
            this.dgChek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgChek_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // Number_Hesab
            // 
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.HeaderText = "حساب بانکی";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab.Width = 430;
            // 
            // N_Ch
            // 
            this.N_Ch.DataPropertyName = "N_Ch";
            this.N_Ch.HeaderText = "شماره چک";
            this.N_Ch.Name = "N_Ch";
            this.N_Ch.ReadOnly = true;
            this.N_Ch.Width = 130;
            // 
            // S_Shoro
            // 
            this.S_Shoro.DataPropertyName = "S_Shoro";
            this.S_Shoro.HeaderText = "سریال شروع دسته چک";
            this.S_Shoro.Name = "S_Shoro";
            this.S_Shoro.ReadOnly = true;
            this.S_Shoro.Width = 190;
            // 
            // S_Payan
            // 
            this.S_Payan.DataPropertyName = "S_Payan";
            this.S_Payan.HeaderText = "سریال پایان دسته چک";
            this.S_Payan.Name = "S_Payan";
            this.S_Payan.ReadOnly = true;
            this.S_Payan.Width = 190;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 45;
            // 
            // ID_tbl_Hesab
            // 
            this.ID_tbl_Hesab.DataPropertyName = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.HeaderText = "کد جدول حساب بانکی";
            this.ID_tbl_Hesab.MaxInputLength = 200;
            this.ID_tbl_Hesab.Name = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.ReadOnly = true;
            this.ID_tbl_Hesab.Visible = false;
            // 
            // ID_tbl_D_Ch
            // 
            this.ID_tbl_D_Ch.DataPropertyName = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.HeaderText = "کد جدول چک های تعریف شده";
            this.ID_tbl_D_Ch.Name = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.ReadOnly = true;
            this.ID_tbl_D_Ch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_D_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_D_Ch.Visible = false;
            this.ID_tbl_D_Ch.Width = 45;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(menuStrip2);
            this.tabPage6.Controls.Add(this.txtJam_Mablagh_Chek_D);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.groupPanel5);
            this.tabPage6.Controls.Add(this.btnG_Daryaft_Chek);
            this.tabPage6.Controls.Add(this.btnExport_Excel_Daryaft_Chek);
            this.tabPage6.Controls.Add(this.groupPanel1);
            this.tabPage6.Controls.Add(this.btnAdd_Daryaft_Chek);
            this.tabPage6.Controls.Add(this.btnEdit_Daryaft_Chek);
            this.tabPage6.Controls.Add(this.DGDaryaft_Chek);
            this.tabPage6.Location = new System.Drawing.Point(4, 31);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1071, 550);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "   لیست چک های دریافتنی   ";
            // 
            // txtJam_Mablagh_Chek_D
            // 
            this.txtJam_Mablagh_Chek_D.Location = new System.Drawing.Point(254, 510);
            this.txtJam_Mablagh_Chek_D.MaxLength = 21;
            this.txtJam_Mablagh_Chek_D.Name = "txtJam_Mablagh_Chek_D";
            this.txtJam_Mablagh_Chek_D.ReadOnly = true;
            this.txtJam_Mablagh_Chek_D.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJam_Mablagh_Chek_D.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Mablagh_Chek_D.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Mablagh_Chek_D.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Mablagh_Chek_D.Size = new System.Drawing.Size(188, 22);
            this.txtJam_Mablagh_Chek_D.TabIndex = 481;
            this.txtJam_Mablagh_Chek_D.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(443, 513);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 14);
            this.label10.TabIndex = 480;
            this.label10.Text = "جمع مبلغ چک های دریافتنی :";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.rdoDaryaftCheck_AvalDore);
            this.groupPanel5.Controls.Add(this.rdoKharj_Check);
            this.groupPanel5.Controls.Add(this.RdoAll);
            this.groupPanel5.Controls.Add(this.rdoBatel_Shode);
            this.groupPanel5.Controls.Add(this.rdoTazmini);
            this.groupPanel5.Controls.Add(this.rdoPas_Shode);
            this.groupPanel5.Controls.Add(this.rdoPas_Nashode);
            this.groupPanel5.Controls.Add(this.rdoEntegali);
            this.groupPanel5.Controls.Add(this.rdoBargashti);
            this.groupPanel5.Controls.Add(this.rdoDar_Jarayan);
            this.groupPanel5.Controls.Add(this.rdoNagdi);
            this.groupPanel5.Location = new System.Drawing.Point(544, 17);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(519, 110);
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 7;
            this.groupPanel5.Text = "نمایش چک های دریافتی بر اساس وضعیت";
            // 
            // rdoKharj_Check
            // 
            this.rdoKharj_Check.AutoSize = true;
            this.rdoKharj_Check.Location = new System.Drawing.Point(22, 11);
            this.rdoKharj_Check.Name = "rdoKharj_Check";
            this.rdoKharj_Check.Size = new System.Drawing.Size(74, 18);
            this.rdoKharj_Check.TabIndex = 18;
            this.rdoKharj_Check.Text = "خرج شده";
            this.rdoKharj_Check.UseVisualStyleBackColor = true;
            this.rdoKharj_Check.CheckedChanged += new System.EventHandler(this.rdoKharj_Check_CheckedChanged);
            // 
            // RdoAll
            // 
            this.RdoAll.AutoSize = true;
            this.RdoAll.Checked = true;
            this.RdoAll.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.RdoAll.Location = new System.Drawing.Point(41, 41);
            this.RdoAll.Name = "RdoAll";
            this.RdoAll.Size = new System.Drawing.Size(55, 21);
            this.RdoAll.TabIndex = 16;
            this.RdoAll.TabStop = true;
            this.RdoAll.Text = "همه";
            this.RdoAll.UseVisualStyleBackColor = true;
            this.RdoAll.CheckedChanged += new System.EventHandler(this.RdoAll_CheckedChanged);
            // 
            // rdoBatel_Shode
            // 
            this.rdoBatel_Shode.AutoSize = true;
            this.rdoBatel_Shode.Location = new System.Drawing.Point(124, 42);
            this.rdoBatel_Shode.Name = "rdoBatel_Shode";
            this.rdoBatel_Shode.Size = new System.Drawing.Size(78, 18);
            this.rdoBatel_Shode.TabIndex = 14;
            this.rdoBatel_Shode.Text = "باطل شده";
            this.rdoBatel_Shode.UseVisualStyleBackColor = true;
            this.rdoBatel_Shode.CheckedChanged += new System.EventHandler(this.rdoBatel_Shode_CheckedChanged);
            // 
            // rdoTazmini
            // 
            this.rdoTazmini.AutoSize = true;
            this.rdoTazmini.Location = new System.Drawing.Point(228, 42);
            this.rdoTazmini.Name = "rdoTazmini";
            this.rdoTazmini.Size = new System.Drawing.Size(64, 18);
            this.rdoTazmini.TabIndex = 15;
            this.rdoTazmini.Text = "تضمینی";
            this.rdoTazmini.UseVisualStyleBackColor = true;
            this.rdoTazmini.CheckedChanged += new System.EventHandler(this.rdoTazmini_CheckedChanged);
            // 
            // rdoPas_Shode
            // 
            this.rdoPas_Shode.AutoSize = true;
            this.rdoPas_Shode.Location = new System.Drawing.Point(425, 11);
            this.rdoPas_Shode.Name = "rdoPas_Shode";
            this.rdoPas_Shode.Size = new System.Drawing.Size(76, 18);
            this.rdoPas_Shode.TabIndex = 8;
            this.rdoPas_Shode.Text = "پاس شده";
            this.rdoPas_Shode.UseVisualStyleBackColor = true;
            this.rdoPas_Shode.CheckedChanged += new System.EventHandler(this.rdoPas_Shode_CheckedChanged);
            // 
            // rdoPas_Nashode
            // 
            this.rdoPas_Nashode.AutoSize = true;
            this.rdoPas_Nashode.Location = new System.Drawing.Point(421, 42);
            this.rdoPas_Nashode.Name = "rdoPas_Nashode";
            this.rdoPas_Nashode.Size = new System.Drawing.Size(80, 18);
            this.rdoPas_Nashode.TabIndex = 9;
            this.rdoPas_Nashode.Text = "پاس نشده";
            this.rdoPas_Nashode.UseVisualStyleBackColor = true;
            this.rdoPas_Nashode.CheckedChanged += new System.EventHandler(this.rdoPas_Nashode_CheckedChanged);
            // 
            // rdoEntegali
            // 
            this.rdoEntegali.AutoSize = true;
            this.rdoEntegali.Location = new System.Drawing.Point(228, 11);
            this.rdoEntegali.Name = "rdoEntegali";
            this.rdoEntegali.Size = new System.Drawing.Size(60, 18);
            this.rdoEntegali.TabIndex = 13;
            this.rdoEntegali.Text = "انتقالی";
            this.rdoEntegali.UseVisualStyleBackColor = true;
            this.rdoEntegali.CheckedChanged += new System.EventHandler(this.rdoEntegali_CheckedChanged);
            // 
            // rdoBargashti
            // 
            this.rdoBargashti.AutoSize = true;
            this.rdoBargashti.Location = new System.Drawing.Point(124, 11);
            this.rdoBargashti.Name = "rdoBargashti";
            this.rdoBargashti.Size = new System.Drawing.Size(68, 18);
            this.rdoBargashti.TabIndex = 10;
            this.rdoBargashti.Text = "برگشتی";
            this.rdoBargashti.UseVisualStyleBackColor = true;
            this.rdoBargashti.CheckedChanged += new System.EventHandler(this.rdoBargashti_CheckedChanged);
            // 
            // rdoDar_Jarayan
            // 
            this.rdoDar_Jarayan.AutoSize = true;
            this.rdoDar_Jarayan.Location = new System.Drawing.Point(333, 42);
            this.rdoDar_Jarayan.Name = "rdoDar_Jarayan";
            this.rdoDar_Jarayan.Size = new System.Drawing.Size(67, 18);
            this.rdoDar_Jarayan.TabIndex = 12;
            this.rdoDar_Jarayan.Text = "در جریان";
            this.rdoDar_Jarayan.UseVisualStyleBackColor = true;
            this.rdoDar_Jarayan.CheckedChanged += new System.EventHandler(this.rdoDar_Jarayan_CheckedChanged);
            // 
            // rdoNagdi
            // 
            this.rdoNagdi.AutoSize = true;
            this.rdoNagdi.Location = new System.Drawing.Point(318, 11);
            this.rdoNagdi.Name = "rdoNagdi";
            this.rdoNagdi.Size = new System.Drawing.Size(82, 18);
            this.rdoNagdi.TabIndex = 11;
            this.rdoNagdi.Text = "وصول نقدی";
            this.rdoNagdi.UseVisualStyleBackColor = true;
            this.rdoNagdi.CheckedChanged += new System.EventHandler(this.rdoNagdi_CheckedChanged);
            // 
            // btnG_Daryaft_Chek
            // 
            this.btnG_Daryaft_Chek.Enabled = false;
            this.btnG_Daryaft_Chek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnG_Daryaft_Chek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnG_Daryaft_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnG_Daryaft_Chek.Image")));
            this.btnG_Daryaft_Chek.Location = new System.Drawing.Point(726, 506);
            this.btnG_Daryaft_Chek.Name = "btnG_Daryaft_Chek";
            this.btnG_Daryaft_Chek.Size = new System.Drawing.Size(104, 39);
            this.btnG_Daryaft_Chek.TabIndex = 6;
            this.btnG_Daryaft_Chek.Text = "گردش چک";
            this.btnG_Daryaft_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnG_Daryaft_Chek.UseVisualStyleBackColor = true;
            this.btnG_Daryaft_Chek.Click += new System.EventHandler(this.btnG_Daryaft_Chek_Click);
            // 
            // btnExport_Excel_Daryaft_Chek
            // 
            this.btnExport_Excel_Daryaft_Chek.Enabled = false;
            this.btnExport_Excel_Daryaft_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Daryaft_Chek.Image")));
            this.btnExport_Excel_Daryaft_Chek.Location = new System.Drawing.Point(677, 505);
            this.btnExport_Excel_Daryaft_Chek.Name = "btnExport_Excel_Daryaft_Chek";
            this.btnExport_Excel_Daryaft_Chek.Size = new System.Drawing.Size(41, 40);
            this.btnExport_Excel_Daryaft_Chek.TabIndex = 2;
            this.btnExport_Excel_Daryaft_Chek.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Daryaft_Chek.Click += new System.EventHandler(this.btnExport_Excel_Daryaft_Chek_Click);
            this.btnExport_Excel_Daryaft_Chek.MouseHover += new System.EventHandler(this.btnExport_Excel_Daryaft_Chek_MouseHover);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbSort_Daryaft_Chek);
            this.groupPanel1.Controls.Add(this.label17);
            this.groupPanel1.Controls.Add(this.btnSearch_Daryaft_Check);
            this.groupPanel1.Controls.Add(this.TSearch2_Daryaft_Chek);
            this.groupPanel1.Controls.Add(this.LSearch_Daryaft_Chek);
            this.groupPanel1.Controls.Add(this.TSearch1_Daryaft_Chek);
            this.groupPanel1.Controls.Add(this.cmbSearch_Daryaft_Chek);
            this.groupPanel1.Location = new System.Drawing.Point(8, 17);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(530, 110);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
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
            this.groupPanel1.TabIndex = 5;
            // 
            // cmbSort_Daryaft_Chek
            // 
            this.cmbSort_Daryaft_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort_Daryaft_Chek.FormattingEnabled = true;
            this.cmbSort_Daryaft_Chek.Items.AddRange(new object[] {
            "مبلغ",
            "تاریخ دریافت",
            "تاریخ سررسید",
            "شماره دریافت"});
            this.cmbSort_Daryaft_Chek.Location = new System.Drawing.Point(18, 5);
            this.cmbSort_Daryaft_Chek.Name = "cmbSort_Daryaft_Chek";
            this.cmbSort_Daryaft_Chek.Size = new System.Drawing.Size(238, 22);
            this.cmbSort_Daryaft_Chek.TabIndex = 488;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(257, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(124, 14);
            this.label17.TabIndex = 489;
            this.label17.Text = "مرتب سازی بر اساس :";
            // 
            // btnSearch_Daryaft_Check
            // 
            this.btnSearch_Daryaft_Check.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch_Daryaft_Check.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch_Daryaft_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_Daryaft_Check.Image")));
            this.btnSearch_Daryaft_Check.Location = new System.Drawing.Point(289, 69);
            this.btnSearch_Daryaft_Check.Name = "btnSearch_Daryaft_Check";
            this.btnSearch_Daryaft_Check.Size = new System.Drawing.Size(232, 27);
            this.btnSearch_Daryaft_Check.TabIndex = 8;
            this.btnSearch_Daryaft_Check.Text = "جستجو";
            this.btnSearch_Daryaft_Check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch_Daryaft_Check.UseVisualStyleBackColor = true;
            this.btnSearch_Daryaft_Check.Click += new System.EventHandler(this.btnSearch_Daryaft_Check_Click);
            // 
            // TSearch2_Daryaft_Chek
            // 
            this.TSearch2_Daryaft_Chek.Location = new System.Drawing.Point(18, 70);
            this.TSearch2_Daryaft_Chek.MaxLength = 50;
            this.TSearch2_Daryaft_Chek.Name = "TSearch2_Daryaft_Chek";
            this.TSearch2_Daryaft_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch2_Daryaft_Chek.Size = new System.Drawing.Size(238, 22);
            this.TSearch2_Daryaft_Chek.TabIndex = 2;
            // 
            // LSearch_Daryaft_Chek
            // 
            this.LSearch_Daryaft_Chek.AutoSize = true;
            this.LSearch_Daryaft_Chek.Location = new System.Drawing.Point(257, 73);
            this.LSearch_Daryaft_Chek.Name = "LSearch_Daryaft_Chek";
            this.LSearch_Daryaft_Chek.Size = new System.Drawing.Size(22, 14);
            this.LSearch_Daryaft_Chek.TabIndex = 479;
            this.LSearch_Daryaft_Chek.Text = "تا :";
            // 
            // TSearch1_Daryaft_Chek
            // 
            this.TSearch1_Daryaft_Chek.Location = new System.Drawing.Point(18, 35);
            this.TSearch1_Daryaft_Chek.MaxLength = 50;
            this.TSearch1_Daryaft_Chek.Name = "TSearch1_Daryaft_Chek";
            this.TSearch1_Daryaft_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch1_Daryaft_Chek.Size = new System.Drawing.Size(238, 22);
            this.TSearch1_Daryaft_Chek.TabIndex = 1;
            // 
            // cmbSearch_Daryaft_Chek
            // 
            this.cmbSearch_Daryaft_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Daryaft_Chek.FormattingEnabled = true;
            this.cmbSearch_Daryaft_Chek.Items.AddRange(new object[] {
            "جستجو بر اساس وضعیت چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس شرح چک",
            "جستجو بر اساس پرداخت کننده",
            "جستجو بر اساس مبلغ چک",
            "جستجو بر اساس تاریخ دریافت",
            "جستجو بر اساس تاریخ سررسید",
            "جستجو بر اساس کاربر سیستم"});
            this.cmbSearch_Daryaft_Chek.Location = new System.Drawing.Point(262, 35);
            this.cmbSearch_Daryaft_Chek.Name = "cmbSearch_Daryaft_Chek";
            this.cmbSearch_Daryaft_Chek.Size = new System.Drawing.Size(259, 22);
            this.cmbSearch_Daryaft_Chek.TabIndex = 0;
            this.cmbSearch_Daryaft_Chek.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Daryaft_Chek_SelectedIndexChanged);
            // 
            // btnAdd_Daryaft_Chek
            // 
            this.btnAdd_Daryaft_Chek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Daryaft_Chek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAdd_Daryaft_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Daryaft_Chek.Image")));
            this.btnAdd_Daryaft_Chek.Location = new System.Drawing.Point(946, 506);
            this.btnAdd_Daryaft_Chek.Name = "btnAdd_Daryaft_Chek";
            this.btnAdd_Daryaft_Chek.Size = new System.Drawing.Size(117, 39);
            this.btnAdd_Daryaft_Chek.TabIndex = 0;
            this.btnAdd_Daryaft_Chek.Text = "جدید (Ctrl+N)";
            this.btnAdd_Daryaft_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Daryaft_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Daryaft_Chek.Click += new System.EventHandler(this.btnAdd_Daryaft_Chek_Click);
            // 
            // btnEdit_Daryaft_Chek
            // 
            this.btnEdit_Daryaft_Chek.Enabled = false;
            this.btnEdit_Daryaft_Chek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit_Daryaft_Chek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit_Daryaft_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit_Daryaft_Chek.Image")));
            this.btnEdit_Daryaft_Chek.Location = new System.Drawing.Point(836, 506);
            this.btnEdit_Daryaft_Chek.Name = "btnEdit_Daryaft_Chek";
            this.btnEdit_Daryaft_Chek.Size = new System.Drawing.Size(104, 39);
            this.btnEdit_Daryaft_Chek.TabIndex = 1;
            this.btnEdit_Daryaft_Chek.Text = "ویرایش (F6)";
            this.btnEdit_Daryaft_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit_Daryaft_Chek.UseVisualStyleBackColor = true;
            this.btnEdit_Daryaft_Chek.Click += new System.EventHandler(this.btnEdit_Daryaft_Chek_Click);
            // 
            // DGDaryaft_Chek
            // 
            this.DGDaryaft_Chek.AllowUserToAddRows = false;
            this.DGDaryaft_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGDaryaft_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGDaryaft_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGDaryaft_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_Daryaft_Chek,
            this.Name_TarafHesab,
            this.PN,
            this.Shomare_Chek,
            this.Mablagh_Chek,
            this.Dt_D_Chek,
            this.Dt_S_Chek,
            this.L_rdoPersian_V_Ch,
            this.Name_Bank_Banch,
            this.ID_tbl_DA,
            this.Typ_DA,
            this.ID_tbl_Daryaft_Chek});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGDaryaft_Chek.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGDaryaft_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGDaryaft_Chek.Location = new System.Drawing.Point(0, 133);
            this.DGDaryaft_Chek.MultiSelect = false;
            this.DGDaryaft_Chek.Name = "DGDaryaft_Chek";
            this.DGDaryaft_Chek.ReadOnly = true;
            this.DGDaryaft_Chek.RowHeadersVisible = false;
            this.DGDaryaft_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGDaryaft_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGDaryaft_Chek.Size = new System.Drawing.Size(1071, 369);
            this.DGDaryaft_Chek.TabIndex = 4;
            this.DGDaryaft_Chek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDaryaft_Chek_CellDoubleClick);
            this.DGDaryaft_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGDaryaft_Chek_CellFormatting);
            // 
            // clmRadif_Daryaft_Chek
            // 
            this.clmRadif_Daryaft_Chek.DataPropertyName = "clmRadif_Daryaft_Chek";
            this.clmRadif_Daryaft_Chek.HeaderText = "ردیف";
            this.clmRadif_Daryaft_Chek.Name = "clmRadif_Daryaft_Chek";
            this.clmRadif_Daryaft_Chek.ReadOnly = true;
            this.clmRadif_Daryaft_Chek.Width = 45;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "پرداخت کننده";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.Width = 155;
            // 
            // PN
            // 
            this.PN.DataPropertyName = "PN";
            this.PN.HeaderText = "پشت نمره";
            this.PN.Name = "PN";
            this.PN.ReadOnly = true;
            this.PN.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Shomare_Chek
            // 
            this.Shomare_Chek.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek.HeaderText = "شماره چک";
            this.Shomare_Chek.Name = "Shomare_Chek";
            this.Shomare_Chek.ReadOnly = true;
            // 
            // Mablagh_Chek
            // 
            this.Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek.HeaderText = "مبلغ";
            this.Mablagh_Chek.MaxInputLength = 200;
            this.Mablagh_Chek.Name = "Mablagh_Chek";
            this.Mablagh_Chek.ReadOnly = true;
            this.Mablagh_Chek.Width = 130;
            // 
            // Dt_D_Chek
            // 
            this.Dt_D_Chek.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_Chek.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek.Name = "Dt_D_Chek";
            this.Dt_D_Chek.ReadOnly = true;
            this.Dt_D_Chek.Width = 95;
            // 
            // Dt_S_Chek
            // 
            this.Dt_S_Chek.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek.Name = "Dt_S_Chek";
            this.Dt_S_Chek.ReadOnly = true;
            this.Dt_S_Chek.Width = 95;
            // 
            // L_rdoPersian_V_Ch
            // 
            this.L_rdoPersian_V_Ch.DataPropertyName = "L_rdoPersian_V_Ch";
            this.L_rdoPersian_V_Ch.HeaderText = "وضعیت";
            this.L_rdoPersian_V_Ch.Name = "L_rdoPersian_V_Ch";
            this.L_rdoPersian_V_Ch.ReadOnly = true;
            this.L_rdoPersian_V_Ch.Width = 110;
            // 
            // Name_Bank_Banch
            // 
            this.Name_Bank_Banch.DataPropertyName = "Name_Bank_Banch";
            this.Name_Bank_Banch.HeaderText = "بانک - شعبه";
            this.Name_Bank_Banch.Name = "Name_Bank_Banch";
            this.Name_Bank_Banch.ReadOnly = true;
            this.Name_Bank_Banch.Width = 105;
            // 
            // ID_tbl_DA
            // 
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA.HeaderText = "شماره رسید دریافت";
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_DA.ReadOnly = true;
            this.ID_tbl_DA.Width = 105;
            // 
            // Typ_DA
            // 
            this.Typ_DA.DataPropertyName = "Typ_DA";
            this.Typ_DA.HeaderText = "نوع رسید دریافت";
            this.Typ_DA.Name = "Typ_DA";
            this.Typ_DA.ReadOnly = true;
            this.Typ_DA.Visible = false;
            // 
            // ID_tbl_Daryaft_Chek
            // 
            this.ID_tbl_Daryaft_Chek.DataPropertyName = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.HeaderText = "کد جدول چک های دریافتنی";
            this.ID_tbl_Daryaft_Chek.Name = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.ReadOnly = true;
            this.ID_tbl_Daryaft_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Daryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Daryaft_Chek.Visible = false;
            this.ID_tbl_Daryaft_Chek.Width = 45;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage7.Controls.Add(this.txtJam_Mablagh_Chek_P);
            this.tabPage7.Controls.Add(this.label11);
            this.tabPage7.Controls.Add(this.groupPanel6);
            this.tabPage7.Controls.Add(this.btnAdd_Pardakht_Chek);
            this.tabPage7.Controls.Add(this.btnExport_Excel_Pardakht_Chek);
            this.tabPage7.Controls.Add(this.btnPrint_List_Pardakht_Chek);
            this.tabPage7.Controls.Add(this.groupPanel2);
            this.tabPage7.Controls.Add(this.btnEdit_Pardakht_Chek);
            this.tabPage7.Controls.Add(this.DGPardakht_Chek);
            this.tabPage7.Location = new System.Drawing.Point(4, 31);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1071, 550);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "   لیست چک های پرداختنی   ";
            // 
            // txtJam_Mablagh_Chek_P
            // 
            this.txtJam_Mablagh_Chek_P.Location = new System.Drawing.Point(355, 517);
            this.txtJam_Mablagh_Chek_P.MaxLength = 21;
            this.txtJam_Mablagh_Chek_P.Name = "txtJam_Mablagh_Chek_P";
            this.txtJam_Mablagh_Chek_P.ReadOnly = true;
            this.txtJam_Mablagh_Chek_P.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJam_Mablagh_Chek_P.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Mablagh_Chek_P.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Mablagh_Chek_P.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Mablagh_Chek_P.Size = new System.Drawing.Size(188, 22);
            this.txtJam_Mablagh_Chek_P.TabIndex = 483;
            this.txtJam_Mablagh_Chek_P.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(544, 520);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(161, 14);
            this.label11.TabIndex = 482;
            this.label11.Text = "جمع مبلغ چک های پرداختنی :";
            // 
            // groupPanel6
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.RdoAll1);
            this.groupPanel6.Controls.Add(this.rdoBatel_Shode1);
            this.groupPanel6.Controls.Add(this.rdoTazmini1);
            this.groupPanel6.Controls.Add(this.rdoPas_Shode1);
            this.groupPanel6.Controls.Add(this.rdoPas_Nashode1);
            this.groupPanel6.Controls.Add(this.rdoBargashti1);
            this.groupPanel6.Controls.Add(this.rdoNagdi1);
            this.groupPanel6.Location = new System.Drawing.Point(544, 17);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(519, 91);
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 8;
            this.groupPanel6.Text = "نمایش چک های پرداختی بر اساس وضعیت";
            // 
            // RdoAll1
            // 
            this.RdoAll1.AutoSize = true;
            this.RdoAll1.Checked = true;
            this.RdoAll1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.RdoAll1.Location = new System.Drawing.Point(23, 24);
            this.RdoAll1.Name = "RdoAll1";
            this.RdoAll1.Size = new System.Drawing.Size(55, 21);
            this.RdoAll1.TabIndex = 16;
            this.RdoAll1.TabStop = true;
            this.RdoAll1.Text = "همه";
            this.RdoAll1.UseVisualStyleBackColor = true;
            this.RdoAll1.CheckedChanged += new System.EventHandler(this.RdoAll1_CheckedChanged);
            // 
            // rdoBatel_Shode1
            // 
            this.rdoBatel_Shode1.AutoSize = true;
            this.rdoBatel_Shode1.Location = new System.Drawing.Point(124, 40);
            this.rdoBatel_Shode1.Name = "rdoBatel_Shode1";
            this.rdoBatel_Shode1.Size = new System.Drawing.Size(78, 18);
            this.rdoBatel_Shode1.TabIndex = 14;
            this.rdoBatel_Shode1.Text = "باطل شده";
            this.rdoBatel_Shode1.UseVisualStyleBackColor = true;
            this.rdoBatel_Shode1.CheckedChanged += new System.EventHandler(this.rdoBatel_Shode1_CheckedChanged);
            // 
            // rdoTazmini1
            // 
            this.rdoTazmini1.AutoSize = true;
            this.rdoTazmini1.Location = new System.Drawing.Point(292, 40);
            this.rdoTazmini1.Name = "rdoTazmini1";
            this.rdoTazmini1.Size = new System.Drawing.Size(64, 18);
            this.rdoTazmini1.TabIndex = 15;
            this.rdoTazmini1.Text = "تضمینی";
            this.rdoTazmini1.UseVisualStyleBackColor = true;
            this.rdoTazmini1.CheckedChanged += new System.EventHandler(this.rdoTazmini1_CheckedChanged);
            // 
            // rdoPas_Shode1
            // 
            this.rdoPas_Shode1.AutoSize = true;
            this.rdoPas_Shode1.Location = new System.Drawing.Point(425, 12);
            this.rdoPas_Shode1.Name = "rdoPas_Shode1";
            this.rdoPas_Shode1.Size = new System.Drawing.Size(76, 18);
            this.rdoPas_Shode1.TabIndex = 8;
            this.rdoPas_Shode1.Text = "پاس شده";
            this.rdoPas_Shode1.UseVisualStyleBackColor = true;
            this.rdoPas_Shode1.CheckedChanged += new System.EventHandler(this.rdoPas_Shode1_CheckedChanged);
            // 
            // rdoPas_Nashode1
            // 
            this.rdoPas_Nashode1.AutoSize = true;
            this.rdoPas_Nashode1.Location = new System.Drawing.Point(421, 40);
            this.rdoPas_Nashode1.Name = "rdoPas_Nashode1";
            this.rdoPas_Nashode1.Size = new System.Drawing.Size(80, 18);
            this.rdoPas_Nashode1.TabIndex = 9;
            this.rdoPas_Nashode1.Text = "پاس نشده";
            this.rdoPas_Nashode1.UseVisualStyleBackColor = true;
            this.rdoPas_Nashode1.CheckedChanged += new System.EventHandler(this.rdoPas_Nashode1_CheckedChanged);
            // 
            // rdoBargashti1
            // 
            this.rdoBargashti1.AutoSize = true;
            this.rdoBargashti1.Location = new System.Drawing.Point(134, 12);
            this.rdoBargashti1.Name = "rdoBargashti1";
            this.rdoBargashti1.Size = new System.Drawing.Size(68, 18);
            this.rdoBargashti1.TabIndex = 10;
            this.rdoBargashti1.Text = "برگشتی";
            this.rdoBargashti1.UseVisualStyleBackColor = true;
            this.rdoBargashti1.CheckedChanged += new System.EventHandler(this.rdoBargashti1_CheckedChanged);
            // 
            // rdoNagdi1
            // 
            this.rdoNagdi1.AutoSize = true;
            this.rdoNagdi1.Location = new System.Drawing.Point(305, 12);
            this.rdoNagdi1.Name = "rdoNagdi1";
            this.rdoNagdi1.Size = new System.Drawing.Size(51, 18);
            this.rdoNagdi1.TabIndex = 11;
            this.rdoNagdi1.Text = "نقدی";
            this.rdoNagdi1.UseVisualStyleBackColor = true;
            this.rdoNagdi1.CheckedChanged += new System.EventHandler(this.rdoNagdi1_CheckedChanged);
            // 
            // btnAdd_Pardakht_Chek
            // 
            this.btnAdd_Pardakht_Chek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Pardakht_Chek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAdd_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Pardakht_Chek.Image")));
            this.btnAdd_Pardakht_Chek.Location = new System.Drawing.Point(946, 513);
            this.btnAdd_Pardakht_Chek.Name = "btnAdd_Pardakht_Chek";
            this.btnAdd_Pardakht_Chek.Size = new System.Drawing.Size(117, 29);
            this.btnAdd_Pardakht_Chek.TabIndex = 0;
            this.btnAdd_Pardakht_Chek.Text = "جدید (Ctrl+N)";
            this.btnAdd_Pardakht_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Pardakht_Chek.Click += new System.EventHandler(this.btnAdd_Pardakht_Chek_Click);
            // 
            // btnExport_Excel_Pardakht_Chek
            // 
            this.btnExport_Excel_Pardakht_Chek.Enabled = false;
            this.btnExport_Excel_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Pardakht_Chek.Image")));
            this.btnExport_Excel_Pardakht_Chek.Location = new System.Drawing.Point(801, 513);
            this.btnExport_Excel_Pardakht_Chek.Name = "btnExport_Excel_Pardakht_Chek";
            this.btnExport_Excel_Pardakht_Chek.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel_Pardakht_Chek.TabIndex = 2;
            this.btnExport_Excel_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Pardakht_Chek.Click += new System.EventHandler(this.btnExport_Excel_Pardakht_Chek_Click);
            this.btnExport_Excel_Pardakht_Chek.MouseHover += new System.EventHandler(this.btnExport_Excel_Pardakht_Chek_MouseHover);
            // 
            // btnPrint_List_Pardakht_Chek
            // 
            this.btnPrint_List_Pardakht_Chek.Enabled = false;
            this.btnPrint_List_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Pardakht_Chek.Image")));
            this.btnPrint_List_Pardakht_Chek.Location = new System.Drawing.Point(769, 513);
            this.btnPrint_List_Pardakht_Chek.Name = "btnPrint_List_Pardakht_Chek";
            this.btnPrint_List_Pardakht_Chek.Size = new System.Drawing.Size(30, 29);
            this.btnPrint_List_Pardakht_Chek.TabIndex = 3;
            this.btnPrint_List_Pardakht_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnPrint_List_Pardakht_Chek.Click += new System.EventHandler(this.btnPrint_List_Pardakht_Chek_Click);
            this.btnPrint_List_Pardakht_Chek.MouseHover += new System.EventHandler(this.btnPrint_List_Pardakht_Chek_MouseHover);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cmbSort_Pardakht_Chek);
            this.groupPanel2.Controls.Add(this.label16);
            this.groupPanel2.Controls.Add(this.btnSearch_Pardakht_Check);
            this.groupPanel2.Controls.Add(this.TSearch2_Pardakht_Chek);
            this.groupPanel2.Controls.Add(this.LSearch_Pardakht_Chek);
            this.groupPanel2.Controls.Add(this.TSearch1_Pardakht_Chek);
            this.groupPanel2.Controls.Add(this.cmbSearch_Pardakht_Chek);
            this.groupPanel2.Location = new System.Drawing.Point(8, 17);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(530, 91);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 5;
            // 
            // cmbSort_Pardakht_Chek
            // 
            this.cmbSort_Pardakht_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort_Pardakht_Chek.FormattingEnabled = true;
            this.cmbSort_Pardakht_Chek.Items.AddRange(new object[] {
            "شماره چک",
            "مبلغ",
            "تاریخ صدور",
            "تاریخ سررسید",
            "شماره پرداخت"});
            this.cmbSort_Pardakht_Chek.Location = new System.Drawing.Point(18, 3);
            this.cmbSort_Pardakht_Chek.Name = "cmbSort_Pardakht_Chek";
            this.cmbSort_Pardakht_Chek.Size = new System.Drawing.Size(238, 22);
            this.cmbSort_Pardakht_Chek.TabIndex = 490;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(257, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 14);
            this.label16.TabIndex = 491;
            this.label16.Text = "مرتب سازی بر اساس :";
            // 
            // btnSearch_Pardakht_Check
            // 
            this.btnSearch_Pardakht_Check.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch_Pardakht_Check.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch_Pardakht_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_Pardakht_Check.Image")));
            this.btnSearch_Pardakht_Check.Location = new System.Drawing.Point(289, 55);
            this.btnSearch_Pardakht_Check.Name = "btnSearch_Pardakht_Check";
            this.btnSearch_Pardakht_Check.Size = new System.Drawing.Size(232, 27);
            this.btnSearch_Pardakht_Check.TabIndex = 480;
            this.btnSearch_Pardakht_Check.Text = "جستجو";
            this.btnSearch_Pardakht_Check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch_Pardakht_Check.UseVisualStyleBackColor = true;
            this.btnSearch_Pardakht_Check.Click += new System.EventHandler(this.btnSearch_Pardakht_Check_Click);
            // 
            // TSearch2_Pardakht_Chek
            // 
            this.TSearch2_Pardakht_Chek.Location = new System.Drawing.Point(18, 60);
            this.TSearch2_Pardakht_Chek.MaxLength = 50;
            this.TSearch2_Pardakht_Chek.Name = "TSearch2_Pardakht_Chek";
            this.TSearch2_Pardakht_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch2_Pardakht_Chek.Size = new System.Drawing.Size(238, 22);
            this.TSearch2_Pardakht_Chek.TabIndex = 2;
            // 
            // LSearch_Pardakht_Chek
            // 
            this.LSearch_Pardakht_Chek.AutoSize = true;
            this.LSearch_Pardakht_Chek.Location = new System.Drawing.Point(257, 63);
            this.LSearch_Pardakht_Chek.Name = "LSearch_Pardakht_Chek";
            this.LSearch_Pardakht_Chek.Size = new System.Drawing.Size(22, 14);
            this.LSearch_Pardakht_Chek.TabIndex = 479;
            this.LSearch_Pardakht_Chek.Text = "تا :";
            // 
            // TSearch1_Pardakht_Chek
            // 
            this.TSearch1_Pardakht_Chek.Location = new System.Drawing.Point(18, 30);
            this.TSearch1_Pardakht_Chek.MaxLength = 50;
            this.TSearch1_Pardakht_Chek.Name = "TSearch1_Pardakht_Chek";
            this.TSearch1_Pardakht_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch1_Pardakht_Chek.Size = new System.Drawing.Size(238, 22);
            this.TSearch1_Pardakht_Chek.TabIndex = 1;
            // 
            // cmbSearch_Pardakht_Chek
            // 
            this.cmbSearch_Pardakht_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Pardakht_Chek.FormattingEnabled = true;
            this.cmbSearch_Pardakht_Chek.Items.AddRange(new object[] {
            "جستجو بر اساس وضعیت چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس شرح چک",
            "جستجو بر اساس دریافت کننده",
            "جستجو بر اساس مبلغ چک",
            "جستجو بر اساس تاریخ صدور",
            "جستجو بر اساس تاریخ سررسید",
            "جستجو بر اساس شماره رسید پرداخت",
            "جستجو بر اساس کاربر سیستم"});
            this.cmbSearch_Pardakht_Chek.Location = new System.Drawing.Point(262, 30);
            this.cmbSearch_Pardakht_Chek.Name = "cmbSearch_Pardakht_Chek";
            this.cmbSearch_Pardakht_Chek.Size = new System.Drawing.Size(259, 22);
            this.cmbSearch_Pardakht_Chek.TabIndex = 0;
            this.cmbSearch_Pardakht_Chek.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Pardakht_Chek_SelectedIndexChanged);
            // 
            // btnEdit_Pardakht_Chek
            // 
            this.btnEdit_Pardakht_Chek.Enabled = false;
            this.btnEdit_Pardakht_Chek.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit_Pardakht_Chek.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit_Pardakht_Chek.Image")));
            this.btnEdit_Pardakht_Chek.Location = new System.Drawing.Point(837, 513);
            this.btnEdit_Pardakht_Chek.Name = "btnEdit_Pardakht_Chek";
            this.btnEdit_Pardakht_Chek.Size = new System.Drawing.Size(104, 29);
            this.btnEdit_Pardakht_Chek.TabIndex = 1;
            this.btnEdit_Pardakht_Chek.Text = "ویرایش (F6)";
            this.btnEdit_Pardakht_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnEdit_Pardakht_Chek.Click += new System.EventHandler(this.btnEdit_Pardakht_Chek_Click);
            // 
            // DGPardakht_Chek
            // 
            this.DGPardakht_Chek.AllowUserToAddRows = false;
            this.DGPardakht_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGPardakht_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGPardakht_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGPardakht_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_Pardakht_Chek,
            this.Number_Hesab_DGPardakht_Chek,
            this.N_Ch_DGPardakht_Chek,
            this.M_P_Ch_DGPardakht_Chek,
            this.Name_TarafHesab_DGPardakht_Chek,
            this.Date_PA_DGPardakht_Chek,
            this.Dt_S_P_Ch_DGPardakht_Chek,
            this.ID_tbl_PA_DGPardakht_Chek,
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek,
            this.ID_tbl_D_Ch_DGPardakht_Chek,
            this.ID_tbl_P_Ch_DGPardakht_Chek,
            this.Typ_PA});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGPardakht_Chek.DefaultCellStyle = dataGridViewCellStyle6;
            this.DGPardakht_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGPardakht_Chek.Location = new System.Drawing.Point(0, 113);
            this.DGPardakht_Chek.MultiSelect = false;
            this.DGPardakht_Chek.Name = "DGPardakht_Chek";
            this.DGPardakht_Chek.ReadOnly = true;
            this.DGPardakht_Chek.RowHeadersVisible = false;
            this.DGPardakht_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGPardakht_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGPardakht_Chek.Size = new System.Drawing.Size(1071, 394);
            this.DGPardakht_Chek.TabIndex = 4;
            this.DGPardakht_Chek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGPardakht_Chek_CellDoubleClick);
            this.DGPardakht_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGPardakht_Chek_CellFormatting);
            // 
            // clmRadif_Pardakht_Chek
            // 
            this.clmRadif_Pardakht_Chek.DataPropertyName = "clmRadif_Pardakht_Chek";
            this.clmRadif_Pardakht_Chek.HeaderText = "ردیف";
            this.clmRadif_Pardakht_Chek.Name = "clmRadif_Pardakht_Chek";
            this.clmRadif_Pardakht_Chek.ReadOnly = true;
            this.clmRadif_Pardakht_Chek.Width = 45;
            // 
            // Number_Hesab_DGPardakht_Chek
            // 
            this.Number_Hesab_DGPardakht_Chek.DataPropertyName = "Number_Hesab";
            this.Number_Hesab_DGPardakht_Chek.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab_DGPardakht_Chek.Name = "Number_Hesab_DGPardakht_Chek";
            this.Number_Hesab_DGPardakht_Chek.ReadOnly = true;
            this.Number_Hesab_DGPardakht_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab_DGPardakht_Chek.Width = 205;
            // 
            // N_Ch_DGPardakht_Chek
            // 
            this.N_Ch_DGPardakht_Chek.DataPropertyName = "N_Ch";
            this.N_Ch_DGPardakht_Chek.HeaderText = "شماره چک";
            this.N_Ch_DGPardakht_Chek.Name = "N_Ch_DGPardakht_Chek";
            this.N_Ch_DGPardakht_Chek.ReadOnly = true;
            this.N_Ch_DGPardakht_Chek.Width = 115;
            // 
            // M_P_Ch_DGPardakht_Chek
            // 
            this.M_P_Ch_DGPardakht_Chek.DataPropertyName = "M_P_Ch";
            this.M_P_Ch_DGPardakht_Chek.HeaderText = "مبلغ";
            this.M_P_Ch_DGPardakht_Chek.MaxInputLength = 200;
            this.M_P_Ch_DGPardakht_Chek.Name = "M_P_Ch_DGPardakht_Chek";
            this.M_P_Ch_DGPardakht_Chek.ReadOnly = true;
            this.M_P_Ch_DGPardakht_Chek.Width = 125;
            // 
            // Name_TarafHesab_DGPardakht_Chek
            // 
            this.Name_TarafHesab_DGPardakht_Chek.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_DGPardakht_Chek.HeaderText = "دریافت کننده";
            this.Name_TarafHesab_DGPardakht_Chek.Name = "Name_TarafHesab_DGPardakht_Chek";
            this.Name_TarafHesab_DGPardakht_Chek.ReadOnly = true;
            this.Name_TarafHesab_DGPardakht_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_DGPardakht_Chek.Width = 155;
            // 
            // Date_PA_DGPardakht_Chek
            // 
            this.Date_PA_DGPardakht_Chek.DataPropertyName = "Date_PA";
            this.Date_PA_DGPardakht_Chek.HeaderText = "تاریخ صدور";
            this.Date_PA_DGPardakht_Chek.Name = "Date_PA_DGPardakht_Chek";
            this.Date_PA_DGPardakht_Chek.ReadOnly = true;
            this.Date_PA_DGPardakht_Chek.Width = 95;
            // 
            // Dt_S_P_Ch_DGPardakht_Chek
            // 
            this.Dt_S_P_Ch_DGPardakht_Chek.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch_DGPardakht_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch_DGPardakht_Chek.Name = "Dt_S_P_Ch_DGPardakht_Chek";
            this.Dt_S_P_Ch_DGPardakht_Chek.ReadOnly = true;
            this.Dt_S_P_Ch_DGPardakht_Chek.Width = 95;
            // 
            // ID_tbl_PA_DGPardakht_Chek
            // 
            this.ID_tbl_PA_DGPardakht_Chek.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA_DGPardakht_Chek.HeaderText = "شماره رسید پرداخت";
            this.ID_tbl_PA_DGPardakht_Chek.Name = "ID_tbl_PA_DGPardakht_Chek";
            this.ID_tbl_PA_DGPardakht_Chek.ReadOnly = true;
            // 
            // L_rdoPersian_V_P_Ch_DGPardakht_Chek
            // 
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek.DataPropertyName = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek.HeaderText = "وضعیت";
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek.Name = "L_rdoPersian_V_P_Ch_DGPardakht_Chek";
            this.L_rdoPersian_V_P_Ch_DGPardakht_Chek.ReadOnly = true;
            // 
            // ID_tbl_D_Ch_DGPardakht_Chek
            // 
            this.ID_tbl_D_Ch_DGPardakht_Chek.DataPropertyName = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch_DGPardakht_Chek.HeaderText = "آیدی دسته چک";
            this.ID_tbl_D_Ch_DGPardakht_Chek.Name = "ID_tbl_D_Ch_DGPardakht_Chek";
            this.ID_tbl_D_Ch_DGPardakht_Chek.ReadOnly = true;
            this.ID_tbl_D_Ch_DGPardakht_Chek.Visible = false;
            this.ID_tbl_D_Ch_DGPardakht_Chek.Width = 105;
            // 
            // ID_tbl_P_Ch_DGPardakht_Chek
            // 
            this.ID_tbl_P_Ch_DGPardakht_Chek.DataPropertyName = "ID_tbl_P_Ch";
            this.ID_tbl_P_Ch_DGPardakht_Chek.HeaderText = "آیدی جدول چک های پرداختنی";
            this.ID_tbl_P_Ch_DGPardakht_Chek.Name = "ID_tbl_P_Ch_DGPardakht_Chek";
            this.ID_tbl_P_Ch_DGPardakht_Chek.ReadOnly = true;
            this.ID_tbl_P_Ch_DGPardakht_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_P_Ch_DGPardakht_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_P_Ch_DGPardakht_Chek.Visible = false;
            this.ID_tbl_P_Ch_DGPardakht_Chek.Width = 45;
            // 
            // Typ_PA
            // 
            this.Typ_PA.DataPropertyName = "Typ_PA";
            this.Typ_PA.HeaderText = "نوع رسید پرداخت";
            this.Typ_PA.Name = "Typ_PA";
            this.Typ_PA.ReadOnly = true;
            this.Typ_PA.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage2.Controls.Add(this.txtJam_Mablagh_Chek_P1);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.groupPanel7);
            this.tabPage2.Controls.Add(this.btnAdd_Pardakht_Chek1);
            this.tabPage2.Controls.Add(this.btnExport_Excel_Pardakht_Chek1);
            this.tabPage2.Controls.Add(this.btnPrint_List_Pardakht_Chek1);
            this.tabPage2.Controls.Add(this.groupPanel4);
            this.tabPage2.Controls.Add(this.btnEdit_Pardakht_Chek1);
            this.tabPage2.Controls.Add(this.DGPardakht_Chek1);
            this.tabPage2.Location = new System.Drawing.Point(4, 31);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1071, 550);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = " لیست چک های پرداختنی(پرداخت گروهی)  ";
            // 
            // txtJam_Mablagh_Chek_P1
            // 
            this.txtJam_Mablagh_Chek_P1.Location = new System.Drawing.Point(355, 517);
            this.txtJam_Mablagh_Chek_P1.MaxLength = 21;
            this.txtJam_Mablagh_Chek_P1.Name = "txtJam_Mablagh_Chek_P1";
            this.txtJam_Mablagh_Chek_P1.ReadOnly = true;
            this.txtJam_Mablagh_Chek_P1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJam_Mablagh_Chek_P1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJam_Mablagh_Chek_P1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJam_Mablagh_Chek_P1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJam_Mablagh_Chek_P1.Size = new System.Drawing.Size(188, 22);
            this.txtJam_Mablagh_Chek_P1.TabIndex = 485;
            this.txtJam_Mablagh_Chek_P1.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(544, 520);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 14);
            this.label12.TabIndex = 484;
            this.label12.Text = "جمع مبلغ چک های پرداختنی :";
            // 
            // groupPanel7
            // 
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.RdoAll2);
            this.groupPanel7.Controls.Add(this.rdoBatel_Shode2);
            this.groupPanel7.Controls.Add(this.rdoTazmini2);
            this.groupPanel7.Controls.Add(this.rdoPas_Shode2);
            this.groupPanel7.Controls.Add(this.rdoPas_Nashode2);
            this.groupPanel7.Controls.Add(this.rdoBargashti2);
            this.groupPanel7.Controls.Add(this.rdoNagdi2);
            this.groupPanel7.Location = new System.Drawing.Point(544, 17);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(519, 93);
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 12;
            this.groupPanel7.Text = "نمایش چک های پرداختی گروهی بر اساس وضعیت";
            // 
            // RdoAll2
            // 
            this.RdoAll2.AutoSize = true;
            this.RdoAll2.Checked = true;
            this.RdoAll2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.RdoAll2.Location = new System.Drawing.Point(23, 27);
            this.RdoAll2.Name = "RdoAll2";
            this.RdoAll2.Size = new System.Drawing.Size(55, 21);
            this.RdoAll2.TabIndex = 16;
            this.RdoAll2.TabStop = true;
            this.RdoAll2.Text = "همه";
            this.RdoAll2.UseVisualStyleBackColor = true;
            this.RdoAll2.CheckedChanged += new System.EventHandler(this.RdoAll2_CheckedChanged);
            // 
            // rdoBatel_Shode2
            // 
            this.rdoBatel_Shode2.AutoSize = true;
            this.rdoBatel_Shode2.Location = new System.Drawing.Point(124, 42);
            this.rdoBatel_Shode2.Name = "rdoBatel_Shode2";
            this.rdoBatel_Shode2.Size = new System.Drawing.Size(78, 18);
            this.rdoBatel_Shode2.TabIndex = 14;
            this.rdoBatel_Shode2.Text = "باطل شده";
            this.rdoBatel_Shode2.UseVisualStyleBackColor = true;
            this.rdoBatel_Shode2.CheckedChanged += new System.EventHandler(this.rdoBatel_Shode2_CheckedChanged);
            // 
            // rdoTazmini2
            // 
            this.rdoTazmini2.AutoSize = true;
            this.rdoTazmini2.Location = new System.Drawing.Point(292, 42);
            this.rdoTazmini2.Name = "rdoTazmini2";
            this.rdoTazmini2.Size = new System.Drawing.Size(64, 18);
            this.rdoTazmini2.TabIndex = 15;
            this.rdoTazmini2.Text = "تضمینی";
            this.rdoTazmini2.UseVisualStyleBackColor = true;
            this.rdoTazmini2.CheckedChanged += new System.EventHandler(this.rdoTazmini2_CheckedChanged);
            // 
            // rdoPas_Shode2
            // 
            this.rdoPas_Shode2.AutoSize = true;
            this.rdoPas_Shode2.Location = new System.Drawing.Point(425, 13);
            this.rdoPas_Shode2.Name = "rdoPas_Shode2";
            this.rdoPas_Shode2.Size = new System.Drawing.Size(76, 18);
            this.rdoPas_Shode2.TabIndex = 8;
            this.rdoPas_Shode2.Text = "پاس شده";
            this.rdoPas_Shode2.UseVisualStyleBackColor = true;
            this.rdoPas_Shode2.CheckedChanged += new System.EventHandler(this.rdoPas_Shode2_CheckedChanged);
            // 
            // rdoPas_Nashode2
            // 
            this.rdoPas_Nashode2.AutoSize = true;
            this.rdoPas_Nashode2.Location = new System.Drawing.Point(421, 42);
            this.rdoPas_Nashode2.Name = "rdoPas_Nashode2";
            this.rdoPas_Nashode2.Size = new System.Drawing.Size(80, 18);
            this.rdoPas_Nashode2.TabIndex = 9;
            this.rdoPas_Nashode2.Text = "پاس نشده";
            this.rdoPas_Nashode2.UseVisualStyleBackColor = true;
            this.rdoPas_Nashode2.CheckedChanged += new System.EventHandler(this.rdoPas_Nashode2_CheckedChanged);
            // 
            // rdoBargashti2
            // 
            this.rdoBargashti2.AutoSize = true;
            this.rdoBargashti2.Location = new System.Drawing.Point(134, 13);
            this.rdoBargashti2.Name = "rdoBargashti2";
            this.rdoBargashti2.Size = new System.Drawing.Size(68, 18);
            this.rdoBargashti2.TabIndex = 10;
            this.rdoBargashti2.Text = "برگشتی";
            this.rdoBargashti2.UseVisualStyleBackColor = true;
            this.rdoBargashti2.CheckedChanged += new System.EventHandler(this.rdoBargashti2_CheckedChanged);
            // 
            // rdoNagdi2
            // 
            this.rdoNagdi2.AutoSize = true;
            this.rdoNagdi2.Location = new System.Drawing.Point(305, 13);
            this.rdoNagdi2.Name = "rdoNagdi2";
            this.rdoNagdi2.Size = new System.Drawing.Size(51, 18);
            this.rdoNagdi2.TabIndex = 11;
            this.rdoNagdi2.Text = "نقدی";
            this.rdoNagdi2.UseVisualStyleBackColor = true;
            this.rdoNagdi2.CheckedChanged += new System.EventHandler(this.rdoNagdi2_CheckedChanged);
            // 
            // btnAdd_Pardakht_Chek1
            // 
            this.btnAdd_Pardakht_Chek1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Pardakht_Chek1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAdd_Pardakht_Chek1.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Pardakht_Chek1.Image")));
            this.btnAdd_Pardakht_Chek1.Location = new System.Drawing.Point(946, 513);
            this.btnAdd_Pardakht_Chek1.Name = "btnAdd_Pardakht_Chek1";
            this.btnAdd_Pardakht_Chek1.Size = new System.Drawing.Size(117, 29);
            this.btnAdd_Pardakht_Chek1.TabIndex = 6;
            this.btnAdd_Pardakht_Chek1.Text = "جدید (Ctrl+N)";
            this.btnAdd_Pardakht_Chek1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Pardakht_Chek1.UseVisualStyleBackColor = true;
            this.btnAdd_Pardakht_Chek1.Click += new System.EventHandler(this.btnAdd_Pardakht_Chek1_Click);
            // 
            // btnExport_Excel_Pardakht_Chek1
            // 
            this.btnExport_Excel_Pardakht_Chek1.Enabled = false;
            this.btnExport_Excel_Pardakht_Chek1.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Pardakht_Chek1.Image")));
            this.btnExport_Excel_Pardakht_Chek1.Location = new System.Drawing.Point(801, 513);
            this.btnExport_Excel_Pardakht_Chek1.Name = "btnExport_Excel_Pardakht_Chek1";
            this.btnExport_Excel_Pardakht_Chek1.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel_Pardakht_Chek1.TabIndex = 8;
            this.btnExport_Excel_Pardakht_Chek1.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Pardakht_Chek1.Click += new System.EventHandler(this.btnExport_Excel_Pardakht_Chek1_Click);
            this.btnExport_Excel_Pardakht_Chek1.MouseHover += new System.EventHandler(this.btnExport_Excel_Pardakht_Chek1_MouseHover);
            // 
            // btnPrint_List_Pardakht_Chek1
            // 
            this.btnPrint_List_Pardakht_Chek1.Enabled = false;
            this.btnPrint_List_Pardakht_Chek1.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Pardakht_Chek1.Image")));
            this.btnPrint_List_Pardakht_Chek1.Location = new System.Drawing.Point(769, 513);
            this.btnPrint_List_Pardakht_Chek1.Name = "btnPrint_List_Pardakht_Chek1";
            this.btnPrint_List_Pardakht_Chek1.Size = new System.Drawing.Size(30, 29);
            this.btnPrint_List_Pardakht_Chek1.TabIndex = 9;
            this.btnPrint_List_Pardakht_Chek1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Pardakht_Chek1.UseVisualStyleBackColor = true;
            this.btnPrint_List_Pardakht_Chek1.Click += new System.EventHandler(this.btnPrint_List_Pardakht_Chek1_Click);
            this.btnPrint_List_Pardakht_Chek1.MouseHover += new System.EventHandler(this.btnPrint_List_Pardakht_Chek1_MouseHover);
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.cmbSort_Pardakht_Chek1);
            this.groupPanel4.Controls.Add(this.label15);
            this.groupPanel4.Controls.Add(this.btnSearch_Pardakht_Check1);
            this.groupPanel4.Controls.Add(this.TSearch2_Pardakht_Chek1);
            this.groupPanel4.Controls.Add(this.LSearch_Pardakht_Chek1);
            this.groupPanel4.Controls.Add(this.TSearch1_Pardakht_Chek1);
            this.groupPanel4.Controls.Add(this.cmbSearch_Pardakht_Chek1);
            this.groupPanel4.Location = new System.Drawing.Point(8, 17);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(530, 93);
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 11;
            // 
            // cmbSort_Pardakht_Chek1
            // 
            this.cmbSort_Pardakht_Chek1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort_Pardakht_Chek1.FormattingEnabled = true;
            this.cmbSort_Pardakht_Chek1.Items.AddRange(new object[] {
            "شماره چک",
            "مبلغ",
            "تاریخ صدور",
            "تاریخ سررسید",
            "شماره پرداخت"});
            this.cmbSort_Pardakht_Chek1.Location = new System.Drawing.Point(17, 2);
            this.cmbSort_Pardakht_Chek1.Name = "cmbSort_Pardakht_Chek1";
            this.cmbSort_Pardakht_Chek1.Size = new System.Drawing.Size(238, 22);
            this.cmbSort_Pardakht_Chek1.TabIndex = 490;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(256, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 14);
            this.label15.TabIndex = 491;
            this.label15.Text = "مرتب سازی بر اساس :";
            // 
            // btnSearch_Pardakht_Check1
            // 
            this.btnSearch_Pardakht_Check1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch_Pardakht_Check1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch_Pardakht_Check1.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_Pardakht_Check1.Image")));
            this.btnSearch_Pardakht_Check1.Location = new System.Drawing.Point(288, 55);
            this.btnSearch_Pardakht_Check1.Name = "btnSearch_Pardakht_Check1";
            this.btnSearch_Pardakht_Check1.Size = new System.Drawing.Size(232, 27);
            this.btnSearch_Pardakht_Check1.TabIndex = 481;
            this.btnSearch_Pardakht_Check1.Text = "جستجو";
            this.btnSearch_Pardakht_Check1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch_Pardakht_Check1.UseVisualStyleBackColor = true;
            this.btnSearch_Pardakht_Check1.Click += new System.EventHandler(this.btnSearch_Pardakht_Check1_Click);
            // 
            // TSearch2_Pardakht_Chek1
            // 
            this.TSearch2_Pardakht_Chek1.Location = new System.Drawing.Point(17, 60);
            this.TSearch2_Pardakht_Chek1.MaxLength = 50;
            this.TSearch2_Pardakht_Chek1.Name = "TSearch2_Pardakht_Chek1";
            this.TSearch2_Pardakht_Chek1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch2_Pardakht_Chek1.Size = new System.Drawing.Size(238, 22);
            this.TSearch2_Pardakht_Chek1.TabIndex = 2;
            // 
            // LSearch_Pardakht_Chek1
            // 
            this.LSearch_Pardakht_Chek1.AutoSize = true;
            this.LSearch_Pardakht_Chek1.Location = new System.Drawing.Point(256, 63);
            this.LSearch_Pardakht_Chek1.Name = "LSearch_Pardakht_Chek1";
            this.LSearch_Pardakht_Chek1.Size = new System.Drawing.Size(22, 14);
            this.LSearch_Pardakht_Chek1.TabIndex = 479;
            this.LSearch_Pardakht_Chek1.Text = "تا :";
            // 
            // TSearch1_Pardakht_Chek1
            // 
            this.TSearch1_Pardakht_Chek1.Location = new System.Drawing.Point(17, 30);
            this.TSearch1_Pardakht_Chek1.MaxLength = 50;
            this.TSearch1_Pardakht_Chek1.Name = "TSearch1_Pardakht_Chek1";
            this.TSearch1_Pardakht_Chek1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch1_Pardakht_Chek1.Size = new System.Drawing.Size(238, 22);
            this.TSearch1_Pardakht_Chek1.TabIndex = 1;
            // 
            // cmbSearch_Pardakht_Chek1
            // 
            this.cmbSearch_Pardakht_Chek1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Pardakht_Chek1.FormattingEnabled = true;
            this.cmbSearch_Pardakht_Chek1.Items.AddRange(new object[] {
            "جستجو بر اساس وضعیت چک",
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس شرح چک",
            "جستجو بر اساس مبلغ چک",
            "جستجو بر اساس تاریخ صدور",
            "جستجو بر اساس تاریخ سررسید",
            "جستجو بر اساس شماره رسید پرداخت",
            "جستجو بر اساس کاربر سیستم"});
            this.cmbSearch_Pardakht_Chek1.Location = new System.Drawing.Point(261, 30);
            this.cmbSearch_Pardakht_Chek1.Name = "cmbSearch_Pardakht_Chek1";
            this.cmbSearch_Pardakht_Chek1.Size = new System.Drawing.Size(259, 22);
            this.cmbSearch_Pardakht_Chek1.TabIndex = 0;
            this.cmbSearch_Pardakht_Chek1.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Pardakht_Chek1_SelectedIndexChanged);
            // 
            // btnEdit_Pardakht_Chek1
            // 
            this.btnEdit_Pardakht_Chek1.Enabled = false;
            this.btnEdit_Pardakht_Chek1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit_Pardakht_Chek1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit_Pardakht_Chek1.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit_Pardakht_Chek1.Image")));
            this.btnEdit_Pardakht_Chek1.Location = new System.Drawing.Point(837, 513);
            this.btnEdit_Pardakht_Chek1.Name = "btnEdit_Pardakht_Chek1";
            this.btnEdit_Pardakht_Chek1.Size = new System.Drawing.Size(104, 29);
            this.btnEdit_Pardakht_Chek1.TabIndex = 7;
            this.btnEdit_Pardakht_Chek1.Text = "ویرایش (F6)";
            this.btnEdit_Pardakht_Chek1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit_Pardakht_Chek1.UseVisualStyleBackColor = true;
            this.btnEdit_Pardakht_Chek1.Click += new System.EventHandler(this.btnEdit_Pardakht_Chek1_Click);
            // 
            // DGPardakht_Chek1
            // 
            this.DGPardakht_Chek1.AllowUserToAddRows = false;
            this.DGPardakht_Chek1.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGPardakht_Chek1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.DGPardakht_Chek1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGPardakht_Chek1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_Pardakht_Chek1,
            this.Number_Hesab1,
            this.N_Ch1,
            this.M_P_Ch1,
            this.Date_PA1,
            this.Dt_S_P_Ch1,
            this.N_PA1,
            this.L_rdoPersian_V_P_Ch1,
            this.ID_tbl_D_Ch1,
            this.ID_tbl_P_Ch1,
            this.ID_tbl_PA1});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGPardakht_Chek1.DefaultCellStyle = dataGridViewCellStyle10;
            this.DGPardakht_Chek1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGPardakht_Chek1.Location = new System.Drawing.Point(0, 117);
            this.DGPardakht_Chek1.MultiSelect = false;
            this.DGPardakht_Chek1.Name = "DGPardakht_Chek1";
            this.DGPardakht_Chek1.ReadOnly = true;
            this.DGPardakht_Chek1.RowHeadersVisible = false;
            this.DGPardakht_Chek1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGPardakht_Chek1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGPardakht_Chek1.Size = new System.Drawing.Size(1071, 390);
            this.DGPardakht_Chek1.TabIndex = 10;
            this.DGPardakht_Chek1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGPardakht_Chek1_CellDoubleClick);
            this.DGPardakht_Chek1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGPardakht_Chek1_CellFormatting);
            // 
            // clmRadif_Pardakht_Chek1
            // 
            this.clmRadif_Pardakht_Chek1.DataPropertyName = "clmRadif_Pardakht_Chek1";
            this.clmRadif_Pardakht_Chek1.HeaderText = "ردیف";
            this.clmRadif_Pardakht_Chek1.Name = "clmRadif_Pardakht_Chek1";
            this.clmRadif_Pardakht_Chek1.ReadOnly = true;
            this.clmRadif_Pardakht_Chek1.Width = 45;
            // 
            // Number_Hesab1
            // 
            this.Number_Hesab1.DataPropertyName = "Number_Hesab";
            this.Number_Hesab1.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab1.Name = "Number_Hesab1";
            this.Number_Hesab1.ReadOnly = true;
            this.Number_Hesab1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab1.Width = 310;
            // 
            // N_Ch1
            // 
            this.N_Ch1.DataPropertyName = "N_Ch";
            this.N_Ch1.HeaderText = "شماره چک";
            this.N_Ch1.Name = "N_Ch1";
            this.N_Ch1.ReadOnly = true;
            this.N_Ch1.Width = 115;
            // 
            // M_P_Ch1
            // 
            this.M_P_Ch1.DataPropertyName = "M_P_Ch";
            this.M_P_Ch1.HeaderText = "مبلغ";
            this.M_P_Ch1.MaxInputLength = 200;
            this.M_P_Ch1.Name = "M_P_Ch1";
            this.M_P_Ch1.ReadOnly = true;
            this.M_P_Ch1.Width = 125;
            // 
            // Date_PA1
            // 
            this.Date_PA1.DataPropertyName = "Date_PA";
            this.Date_PA1.HeaderText = "تاریخ صدور";
            this.Date_PA1.Name = "Date_PA1";
            this.Date_PA1.ReadOnly = true;
            // 
            // Dt_S_P_Ch1
            // 
            this.Dt_S_P_Ch1.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch1.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch1.Name = "Dt_S_P_Ch1";
            this.Dt_S_P_Ch1.ReadOnly = true;
            // 
            // N_PA1
            // 
            this.N_PA1.DataPropertyName = "N_PA1";
            this.N_PA1.HeaderText = "شماره رسید پرداخت";
            this.N_PA1.Name = "N_PA1";
            this.N_PA1.ReadOnly = true;
            this.N_PA1.Width = 115;
            // 
            // L_rdoPersian_V_P_Ch1
            // 
            this.L_rdoPersian_V_P_Ch1.DataPropertyName = "L_rdoPersian_V_P_Ch";
            this.L_rdoPersian_V_P_Ch1.HeaderText = "وضعیت";
            this.L_rdoPersian_V_P_Ch1.Name = "L_rdoPersian_V_P_Ch1";
            this.L_rdoPersian_V_P_Ch1.ReadOnly = true;
            this.L_rdoPersian_V_P_Ch1.Width = 140;
            // 
            // ID_tbl_D_Ch1
            // 
            this.ID_tbl_D_Ch1.DataPropertyName = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch1.HeaderText = "آیدی دسته چک";
            this.ID_tbl_D_Ch1.Name = "ID_tbl_D_Ch1";
            this.ID_tbl_D_Ch1.ReadOnly = true;
            this.ID_tbl_D_Ch1.Visible = false;
            this.ID_tbl_D_Ch1.Width = 105;
            // 
            // ID_tbl_P_Ch1
            // 
            this.ID_tbl_P_Ch1.DataPropertyName = "ID_tbl_P_Ch1";
            this.ID_tbl_P_Ch1.HeaderText = "آیدی جدول چک های پرداختنی";
            this.ID_tbl_P_Ch1.Name = "ID_tbl_P_Ch1";
            this.ID_tbl_P_Ch1.ReadOnly = true;
            this.ID_tbl_P_Ch1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_P_Ch1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_P_Ch1.Visible = false;
            this.ID_tbl_P_Ch1.Width = 45;
            // 
            // ID_tbl_PA1
            // 
            this.ID_tbl_PA1.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1.HeaderText = "آیدی پرداخت";
            this.ID_tbl_PA1.Name = "ID_tbl_PA1";
            this.ID_tbl_PA1.ReadOnly = true;
            this.ID_tbl_PA1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.DGSefid_Chek);
            this.tabPage1.Controls.Add(this.groupPanel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1071, 550);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "وضعیت چک های سفید";
            // 
            // DGSefid_Chek
            // 
            this.DGSefid_Chek.AllowUserToAddRows = false;
            this.DGSefid_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSefid_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DGSefid_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSefid_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGSefid_Chek,
            this.Number_Hesab_DGSefid_Chek,
            this.N_Ch_DGSefid_Chek,
            this.M_P_Ch_DGSefid_Chek,
            this.Name_TarafHesab_DGSefid_Chek,
            this.Date_PA_DGSefid_Chek,
            this.Dt_S_P_Ch_DGSefid_Chek,
            this.ID_tbl_PA_DGSefid_Chek,
            this.Typ_PA_DGSefid_Chek,
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek,
            this.Username_DGSefid_Chek});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSefid_Chek.DefaultCellStyle = dataGridViewCellStyle16;
            this.DGSefid_Chek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGSefid_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSefid_Chek.Location = new System.Drawing.Point(0, 94);
            this.DGSefid_Chek.MultiSelect = false;
            this.DGSefid_Chek.Name = "DGSefid_Chek";
            this.DGSefid_Chek.ReadOnly = true;
            this.DGSefid_Chek.RowHeadersVisible = false;
            this.DGSefid_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSefid_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGSefid_Chek.Size = new System.Drawing.Size(1071, 456);
            this.DGSefid_Chek.TabIndex = 480;
            this.DGSefid_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGSefid_Chek_CellFormatting);
            this.DGSefid_Chek.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGSefid_Chek_CellMouseDoubleClick);
            // 
            // clmRadif_DGSefid_Chek
            // 
            this.clmRadif_DGSefid_Chek.DataPropertyName = "clmRadif_DGSefid_Chek";
            this.clmRadif_DGSefid_Chek.HeaderText = "ردیف";
            this.clmRadif_DGSefid_Chek.Name = "clmRadif_DGSefid_Chek";
            this.clmRadif_DGSefid_Chek.ReadOnly = true;
            this.clmRadif_DGSefid_Chek.Width = 45;
            // 
            // Number_Hesab_DGSefid_Chek
            // 
            this.Number_Hesab_DGSefid_Chek.DataPropertyName = "Number_Hesab_DGSefid_Chek";
            this.Number_Hesab_DGSefid_Chek.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab_DGSefid_Chek.Name = "Number_Hesab_DGSefid_Chek";
            this.Number_Hesab_DGSefid_Chek.ReadOnly = true;
            this.Number_Hesab_DGSefid_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab_DGSefid_Chek.Width = 205;
            // 
            // N_Ch_DGSefid_Chek
            // 
            this.N_Ch_DGSefid_Chek.DataPropertyName = "N_Ch_DGSefid_Chek";
            this.N_Ch_DGSefid_Chek.HeaderText = "شماره چک";
            this.N_Ch_DGSefid_Chek.Name = "N_Ch_DGSefid_Chek";
            this.N_Ch_DGSefid_Chek.ReadOnly = true;
            this.N_Ch_DGSefid_Chek.Width = 115;
            // 
            // M_P_Ch_DGSefid_Chek
            // 
            this.M_P_Ch_DGSefid_Chek.DataPropertyName = "M_P_Ch_DGSefid_Chek";
            this.M_P_Ch_DGSefid_Chek.HeaderText = "مبلغ";
            this.M_P_Ch_DGSefid_Chek.MaxInputLength = 25;
            this.M_P_Ch_DGSefid_Chek.Name = "M_P_Ch_DGSefid_Chek";
            this.M_P_Ch_DGSefid_Chek.ReadOnly = true;
            this.M_P_Ch_DGSefid_Chek.Width = 125;
            // 
            // Name_TarafHesab_DGSefid_Chek
            // 
            this.Name_TarafHesab_DGSefid_Chek.DataPropertyName = "Name_TarafHesab_DGSefid_Chek";
            this.Name_TarafHesab_DGSefid_Chek.HeaderText = "دریافت کننده";
            this.Name_TarafHesab_DGSefid_Chek.Name = "Name_TarafHesab_DGSefid_Chek";
            this.Name_TarafHesab_DGSefid_Chek.ReadOnly = true;
            this.Name_TarafHesab_DGSefid_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_DGSefid_Chek.Width = 155;
            // 
            // Date_PA_DGSefid_Chek
            // 
            this.Date_PA_DGSefid_Chek.DataPropertyName = "Date_PA_DGSefid_Chek";
            this.Date_PA_DGSefid_Chek.HeaderText = "تاریخ صدور";
            this.Date_PA_DGSefid_Chek.Name = "Date_PA_DGSefid_Chek";
            this.Date_PA_DGSefid_Chek.ReadOnly = true;
            this.Date_PA_DGSefid_Chek.Width = 95;
            // 
            // Dt_S_P_Ch_DGSefid_Chek
            // 
            this.Dt_S_P_Ch_DGSefid_Chek.DataPropertyName = "Dt_S_P_Ch_DGSefid_Chek";
            this.Dt_S_P_Ch_DGSefid_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch_DGSefid_Chek.Name = "Dt_S_P_Ch_DGSefid_Chek";
            this.Dt_S_P_Ch_DGSefid_Chek.ReadOnly = true;
            this.Dt_S_P_Ch_DGSefid_Chek.Width = 95;
            // 
            // ID_tbl_PA_DGSefid_Chek
            // 
            this.ID_tbl_PA_DGSefid_Chek.DataPropertyName = "ID_tbl_PA_DGSefid_Chek";
            this.ID_tbl_PA_DGSefid_Chek.HeaderText = "شماره رسید پرداخت";
            this.ID_tbl_PA_DGSefid_Chek.Name = "ID_tbl_PA_DGSefid_Chek";
            this.ID_tbl_PA_DGSefid_Chek.ReadOnly = true;
            this.ID_tbl_PA_DGSefid_Chek.Width = 105;
            // 
            // Typ_PA_DGSefid_Chek
            // 
            this.Typ_PA_DGSefid_Chek.DataPropertyName = "Typ_PA";
            this.Typ_PA_DGSefid_Chek.HeaderText = "نوع رسید پرداخت";
            this.Typ_PA_DGSefid_Chek.Name = "Typ_PA_DGSefid_Chek";
            this.Typ_PA_DGSefid_Chek.ReadOnly = true;
            this.Typ_PA_DGSefid_Chek.Visible = false;
            // 
            // L_rdoPersian_V_P_Ch_DGSefid_Chek
            // 
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek.DataPropertyName = "L_rdoPersian_V_P_Ch_DGSefid_Chek";
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek.HeaderText = "وضعیت";
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek.Name = "L_rdoPersian_V_P_Ch_DGSefid_Chek";
            this.L_rdoPersian_V_P_Ch_DGSefid_Chek.ReadOnly = true;
            // 
            // Username_DGSefid_Chek
            // 
            this.Username_DGSefid_Chek.DataPropertyName = "Username_DGSefid_Chek";
            this.Username_DGSefid_Chek.HeaderText = "کاربر سیستم";
            this.Username_DGSefid_Chek.Name = "Username_DGSefid_Chek";
            this.Username_DGSefid_Chek.ReadOnly = true;
            this.Username_DGSefid_Chek.Visible = false;
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.cmbSort_Sefid_Chek);
            this.groupPanel3.Controls.Add(this.label14);
            this.groupPanel3.Controls.Add(this.btnSearch_Sefid_Check);
            this.groupPanel3.Controls.Add(this.cmbHesab1);
            this.groupPanel3.Controls.Add(this.label13);
            this.groupPanel3.Controls.Add(this.TSearch2_Sefid_Chek);
            this.groupPanel3.Controls.Add(this.LSearch_Sefid_Chek);
            this.groupPanel3.Controls.Add(this.TSearch1_Sefid_Chek);
            this.groupPanel3.Controls.Add(this.cmbSearch_Sefid_Chek);
            this.groupPanel3.Location = new System.Drawing.Point(8, 14);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(1055, 68);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 479;
            // 
            // cmbSort_Sefid_Chek
            // 
            this.cmbSort_Sefid_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort_Sefid_Chek.FormattingEnabled = true;
            this.cmbSort_Sefid_Chek.Items.AddRange(new object[] {
            "شماره چک",
            "مبلغ",
            "تاریخ صدور",
            "تاریخ سررسید",
            "شماره پرداخت"});
            this.cmbSort_Sefid_Chek.Location = new System.Drawing.Point(623, 31);
            this.cmbSort_Sefid_Chek.Name = "cmbSort_Sefid_Chek";
            this.cmbSort_Sefid_Chek.Size = new System.Drawing.Size(301, 22);
            this.cmbSort_Sefid_Chek.TabIndex = 487;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(925, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 14);
            this.label14.TabIndex = 488;
            this.label14.Text = "مرتب سازی بر اساس :";
            // 
            // btnSearch_Sefid_Check
            // 
            this.btnSearch_Sefid_Check.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch_Sefid_Check.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch_Sefid_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_Sefid_Check.Image")));
            this.btnSearch_Sefid_Check.Location = new System.Drawing.Point(359, 30);
            this.btnSearch_Sefid_Check.Name = "btnSearch_Sefid_Check";
            this.btnSearch_Sefid_Check.Size = new System.Drawing.Size(259, 27);
            this.btnSearch_Sefid_Check.TabIndex = 486;
            this.btnSearch_Sefid_Check.Text = "جستجو";
            this.btnSearch_Sefid_Check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch_Sefid_Check.UseVisualStyleBackColor = true;
            this.btnSearch_Sefid_Check.Click += new System.EventHandler(this.btnSearch_Sefid_Check_Click);
            // 
            // cmbHesab1
            // 
            this.cmbHesab1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHesab1.FormattingEnabled = true;
            this.cmbHesab1.Location = new System.Drawing.Point(623, 3);
            this.cmbHesab1.Name = "cmbHesab1";
            this.cmbHesab1.Size = new System.Drawing.Size(301, 22);
            this.cmbHesab1.TabIndex = 480;
            this.cmbHesab1.SelectedIndexChanged += new System.EventHandler(this.cmbHesab1_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(925, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 14);
            this.label13.TabIndex = 481;
            this.label13.Text = "حساب بانکی :";
            // 
            // TSearch2_Sefid_Chek
            // 
            this.TSearch2_Sefid_Chek.Location = new System.Drawing.Point(13, 4);
            this.TSearch2_Sefid_Chek.MaxLength = 50;
            this.TSearch2_Sefid_Chek.Name = "TSearch2_Sefid_Chek";
            this.TSearch2_Sefid_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch2_Sefid_Chek.Size = new System.Drawing.Size(156, 22);
            this.TSearch2_Sefid_Chek.TabIndex = 1;
            // 
            // LSearch_Sefid_Chek
            // 
            this.LSearch_Sefid_Chek.AutoSize = true;
            this.LSearch_Sefid_Chek.Location = new System.Drawing.Point(171, 7);
            this.LSearch_Sefid_Chek.Name = "LSearch_Sefid_Chek";
            this.LSearch_Sefid_Chek.Size = new System.Drawing.Size(22, 14);
            this.LSearch_Sefid_Chek.TabIndex = 479;
            this.LSearch_Sefid_Chek.Text = "تا :";
            // 
            // TSearch1_Sefid_Chek
            // 
            this.TSearch1_Sefid_Chek.Location = new System.Drawing.Point(197, 4);
            this.TSearch1_Sefid_Chek.MaxLength = 50;
            this.TSearch1_Sefid_Chek.Name = "TSearch1_Sefid_Chek";
            this.TSearch1_Sefid_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSearch1_Sefid_Chek.Size = new System.Drawing.Size(156, 22);
            this.TSearch1_Sefid_Chek.TabIndex = 0;
            // 
            // cmbSearch_Sefid_Chek
            // 
            this.cmbSearch_Sefid_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Sefid_Chek.FormattingEnabled = true;
            this.cmbSearch_Sefid_Chek.Items.AddRange(new object[] {
            "جستجو بر اساس شماره چک",
            "جستجو بر اساس دریافت کننده",
            "جستجو بر اساس تاریخ صدور",
            "جستجو بر اساس تاریخ سررسید",
            "جستجو بر اساس شماره رسید پرداخت",
            "جستجو بر اساس آخرین وضعیت چک",
            "جستجو بر اساس کاربر سیستم"});
            this.cmbSearch_Sefid_Chek.Location = new System.Drawing.Point(359, 4);
            this.cmbSearch_Sefid_Chek.Name = "cmbSearch_Sefid_Chek";
            this.cmbSearch_Sefid_Chek.Size = new System.Drawing.Size(259, 22);
            this.cmbSearch_Sefid_Chek.TabIndex = 2;
            this.cmbSearch_Sefid_Chek.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_Sefid_Chek_SelectedIndexChanged);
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
            menuStrip2.Location = new System.Drawing.Point(625, 504);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 38);
            menuStrip2.TabIndex = 1241;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DaryaftCheck_p1,
            this.DaryaftCheck_p2});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // DaryaftCheck_p1
            // 
            this.DaryaftCheck_p1.Name = "DaryaftCheck_p1";
            this.DaryaftCheck_p1.Size = new System.Drawing.Size(617, 22);
            this.DaryaftCheck_p1.Text = "چاپ لیست جستجو شده";
            this.DaryaftCheck_p1.Click += new System.EventHandler(this.DaryaftCheck_p1_Click);
            // 
            // DaryaftCheck_p2
            // 
            this.DaryaftCheck_p2.Name = "DaryaftCheck_p2";
            this.DaryaftCheck_p2.Size = new System.Drawing.Size(617, 22);
            this.DaryaftCheck_p2.Text = "چاپ لیست چک های طرفحساب(پرداخت کننده) مورد جستجو به تفکیک حالت های چک ها";
            this.DaryaftCheck_p2.Click += new System.EventHandler(this.DaryaftCheck_p2_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 34);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 34);
            // 
            // rdoDaryaftCheck_AvalDore
            // 
            this.rdoDaryaftCheck_AvalDore.AutoSize = true;
            this.rdoDaryaftCheck_AvalDore.Location = new System.Drawing.Point(306, 66);
            this.rdoDaryaftCheck_AvalDore.Name = "rdoDaryaftCheck_AvalDore";
            this.rdoDaryaftCheck_AvalDore.Size = new System.Drawing.Size(195, 18);
            this.rdoDaryaftCheck_AvalDore.TabIndex = 19;
            this.rdoDaryaftCheck_AvalDore.Text = "نمایش چک های دریافتی اول دوره";
            this.rdoDaryaftCheck_AvalDore.UseVisualStyleBackColor = true;
            this.rdoDaryaftCheck_AvalDore.CheckedChanged += new System.EventHandler(this.rdoDaryaftCheck_AvalDore_CheckedChanged);
            // 
            // frmChek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 585);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label28);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChek";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مدیریت چک ها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChek_FormClosed);
            this.Load += new System.EventHandler(this.frmChek_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChek_KeyDown);
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgChek)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGDaryaft_Chek)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel7.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGSefid_Chek)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
