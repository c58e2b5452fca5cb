/*
 * Builds the decree-issuing form. Inputs and their labels sit in two columns of rows 28 pixels
 * apart. One group panel holds an employee picker grid with search, and two more hold grids of
 * continuing benefits and continuing deductions. The form also gets buttons, a status label and a
 * print menu, and the form's handlers are hooked to control events. Only locations, sizes, texts,
 * fixed combo items and hidden key columns are set here; the data and behaviour come from the
 * handlers.
 */
namespace EvlaLix.Hogog
{
    partial class frmSodor_Ahkam
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, grid columns and event hookups that the code of this form uses,
        /// laid out plainly.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblMblg_PKasr_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PTakh_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PEzaf_Tld_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PKar_Tatil_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PEzaf_Kar_Tatil_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PEzaf_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PMamor_Sat = new System.Windows.Forms.Label();
            this.lblMblg_PMamor_Roz = new System.Windows.Forms.Label();
            this.lblMblg_PGhybt_Roz = new System.Windows.Forms.Label();
            this.lblMblg_PMorkhsi_Roz = new System.Windows.Forms.Label();
            this.lblHog_P_Sat = new System.Windows.Forms.Label();
            this.lblMblgHog_P_Roz = new System.Windows.Forms.Label();
            this.lblType_Zakh_Mablag = new System.Windows.Forms.Label();
            this.lblMbg_M_M = new System.Windows.Forms.Label();
            this.lblMoaf_MMal_Mzy_GMzy = new System.Windows.Forms.Label();
            this.lblMoaf_DMal_Mzy_GMzy = new System.Windows.Forms.Label();
            this.lblD_Moaf = new System.Windows.Forms.Label();
            this.lblD_Mlyat = new System.Windows.Forms.Label();
            this.lblType_Malyat = new System.Windows.Forms.Label();
            this.lblHog_PRoz_Bime = new System.Windows.Forms.Label();
            this.lblType_Bime_Darayi = new System.Windows.Forms.Label();
            this.lblBime = new System.Windows.Forms.Label();
            this.lblType_Vorod_Khoroj = new System.Windows.Forms.Label();
            this.lblPye = new System.Windows.Forms.Label();
            this.lblGrp = new System.Windows.Forms.Label();
            this.lblType_Gard = new System.Windows.Forms.Label();
            this.lblType_Estekhdam = new System.Windows.Forms.Label();
            this.lblMashagel_Sazemany = new System.Windows.Forms.Label();
            this.lblVahedhaye_Sazemany = new System.Windows.Forms.Label();
            this.lblMahaleKhedmat = new System.Windows.Forms.Label();
            this.lblDt_TSdr = new System.Windows.Forms.Label();
            this.lblDt_BSdr = new System.Windows.Forms.Label();
            this.lblDt_ESdr = new System.Windows.Forms.Label();
            this.lblDt_RSdr = new System.Windows.Forms.Label();
            this.lblDt_Sdr = new System.Windows.Forms.Label();
            this.lblCode_TarafHesab = new System.Windows.Forms.Label();
            this.lblHokm = new System.Windows.Forms.Label();
            this.lblN_Sdr_Hkm = new System.Windows.Forms.Label();
            this.txtSearch_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.dgTarafHesab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.cmbSearch_TarafHesab = new System.Windows.Forms.ComboBox();
            this.chkSerach_Tarafhesab = new System.Windows.Forms.CheckBox();
            this.txtCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbHokm = new System.Windows.Forms.ComboBox();
            this.cmbN_Sdr_Hkm = new System.Windows.Forms.ComboBox();
            this.txtDt_Sdr = new System.Windows.Forms.MaskedTextBox();
            this.txtDt_RSdr = new System.Windows.Forms.MaskedTextBox();
            this.txtDt_ESdr = new System.Windows.Forms.MaskedTextBox();
            this.txtDt_TSdr = new System.Windows.Forms.MaskedTextBox();
            this.txtGrp = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPye = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbMahaleKhedmat = new System.Windows.Forms.ComboBox();
            this.cmbVahedhaye_Sazemany = new System.Windows.Forms.ComboBox();
            this.txtDt_BSdr = new System.Windows.Forms.MaskedTextBox();
            this.cmbMashagel_Sazemany = new System.Windows.Forms.ComboBox();
            this.cmbType_Gard = new System.Windows.Forms.ComboBox();
            this.cmbType_Estekhdam = new System.Windows.Forms.ComboBox();
            this.cmbType_Malyat = new System.Windows.Forms.ComboBox();
            this.txtD_Moaf = new DorlaRex.Cyvivan_TexBoxs();
            this.txtD_Mlyat = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbType_Zakh_Mablag = new System.Windows.Forms.ComboBox();
            this.txtZakh_Mablag1 = new DorlaRex.Cyvivan_TexBoxs();
            this.lblType_Zakhire_Mablag = new System.Windows.Forms.Label();
            this.txtZakh_Mablag2 = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSearch_TarafHesab = new System.Windows.Forms.Label();
            this.cmbBime = new System.Windows.Forms.ComboBox();
            this.txtHog_PRoz_Bime = new DorlaRex.Cyvivan_TexBoxs();
            this.chkBime_Mzy = new System.Windows.Forms.CheckBox();
            this.cmbType_Bime_Darayi = new System.Windows.Forms.ComboBox();
            this.cmbType_Vorod_Khoroj = new System.Windows.Forms.ComboBox();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkEzaf_M_B = new System.Windows.Forms.CheckBox();
            this.chkEzaf_T_B = new System.Windows.Forms.CheckBox();
            this.chkEzaf_K_B = new System.Windows.Forms.CheckBox();
            this.chkM_M = new System.Windows.Forms.CheckBox();
            this.chkEzaf_T_M = new System.Windows.Forms.CheckBox();
            this.chkEzaf_K_M = new System.Windows.Forms.CheckBox();
            this.txtMblgHog_P_Roz = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PMorkhsi_Roz = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PGhybt_Roz = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PEzaf_Tld_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PEzaf_Kar_Tatil_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PEzaf_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHog_P_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PMamor_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PKasr_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PTakh_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMblg_PMamor_Roz = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgMazayaye_Mostar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgKosorat_Mostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.Select_TarafHesab = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMbg_M_M = new DorlaRex.Cyvivan_TexBoxs();
            this.rdoMala_Ba_Karkard_Bim = new System.Windows.Forms.RadioButton();
            this.rdoMala_Ba_Karkard = new System.Windows.Forms.RadioButton();
            this.txtMblg_PKar_Tatil_Sat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMoaf_DMal_Mzy_GMzy = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMoaf_MMal_Mzy_GMzy = new DorlaRex.Cyvivan_TexBoxs();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgTarafHesab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_Mostar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_Mostr)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoMala_Ba_Karkard_Bim
            // 
            this.rdoMala_Ba_Karkard_Bim.Location = new System.Drawing.Point(4, 2);
            this.rdoMala_Ba_Karkard_Bim.Size = new System.Drawing.Size(180, 24);
            this.rdoMala_Ba_Karkard_Bim.Name = "rdoMala_Ba_Karkard_Bim";
            this.rdoMala_Ba_Karkard_Bim.Text = "ملاک با کارکرد بیمه";
            this.rdoMala_Ba_Karkard_Bim.TabIndex = 0;
            // 
            // rdoMala_Ba_Karkard
            // 
            this.rdoMala_Ba_Karkard.Location = new System.Drawing.Point(190, 2);
            this.rdoMala_Ba_Karkard.Size = new System.Drawing.Size(175, 24);
            this.rdoMala_Ba_Karkard.Name = "rdoMala_Ba_Karkard";
            this.rdoMala_Ba_Karkard.Text = "ملاک با کارکرد";
            this.rdoMala_Ba_Karkard.TabIndex = 1;
            // 
            // txtSearch_TarafHesab
            // 
            this.txtSearch_TarafHesab.Location = new System.Drawing.Point(95, 2);
            this.txtSearch_TarafHesab.Size = new System.Drawing.Size(110, 22);
            this.txtSearch_TarafHesab.Name = "txtSearch_TarafHesab";
            this.txtSearch_TarafHesab.TabIndex = 2;
            // 
            // dgTarafHesab
            // 
            this.dgTarafHesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select_TarafHesab,
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.ID_tbl_TarafHesab});
            this.dgTarafHesab.AllowUserToAddRows = false;
            this.dgTarafHesab.RowHeadersVisible = false;
            this.dgTarafHesab.Location = new System.Drawing.Point(4, 30);
            this.dgTarafHesab.Size = new System.Drawing.Size(362, 272);
            this.dgTarafHesab.Name = "dgTarafHesab";
            this.dgTarafHesab.TabIndex = 3;
            // 
            // cmbSearch_TarafHesab
            // 
            this.cmbSearch_TarafHesab.Location = new System.Drawing.Point(210, 2);
            this.cmbSearch_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.cmbSearch_TarafHesab.Name = "cmbSearch_TarafHesab";
            this.cmbSearch_TarafHesab.Items.AddRange(new object[] {"نام", "کد", "کد ملی", "نام گروه"});
            this.cmbSearch_TarafHesab.TabIndex = 4;
            // 
            // chkSerach_Tarafhesab
            // 
            this.chkSerach_Tarafhesab.Location = new System.Drawing.Point(4, 1);
            this.chkSerach_Tarafhesab.Size = new System.Drawing.Size(88, 24);
            this.chkSerach_Tarafhesab.Name = "chkSerach_Tarafhesab";
            this.chkSerach_Tarafhesab.Text = "انتخاب همه";
            this.chkSerach_Tarafhesab.TabIndex = 5;
            // 
            // dgKosorat_Mostr
            // 
            this.dgKosorat_Mostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif2,
            this.Nam_KosMostr,
            this.Mbg_KosMostr,
            this.ID_tbl_KosMostr,
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1});
            this.dgKosorat_Mostr.AllowUserToAddRows = false;
            this.dgKosorat_Mostr.RowHeadersVisible = false;
            this.dgKosorat_Mostr.Location = new System.Drawing.Point(4, 2);
            this.dgKosorat_Mostr.Size = new System.Drawing.Size(566, 172);
            this.dgKosorat_Mostr.Name = "dgKosorat_Mostr";
            this.dgKosorat_Mostr.TabIndex = 6;
            // 
            // dgMazayaye_Mostar
            // 
            this.dgMazayaye_Mostar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Nam_MzyMostr,
            this.Mbg_MzyMostr,
            this.ID_tbl_MzyMostr,
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm});
            this.dgMazayaye_Mostar.AllowUserToAddRows = false;
            this.dgMazayaye_Mostar.RowHeadersVisible = false;
            this.dgMazayaye_Mostar.Location = new System.Drawing.Point(4, 2);
            this.dgMazayaye_Mostar.Size = new System.Drawing.Size(566, 172);
            this.dgMazayaye_Mostar.Name = "dgMazayaye_Mostar";
            this.dgMazayaye_Mostar.TabIndex = 7;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.rdoMala_Ba_Karkard_Bim);
            this.groupPanel1.Controls.Add(this.rdoMala_Ba_Karkard);
            this.groupPanel1.Location = new System.Drawing.Point(800, 366);
            this.groupPanel1.Size = new System.Drawing.Size(375, 56);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Text = "ملاک محاسبه مالیات";
            this.groupPanel1.TabIndex = 8;
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(420, 60);
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.TabIndex = 9;
            // 
            // cmbHokm
            // 
            this.cmbHokm.Location = new System.Drawing.Point(20, 32);
            this.cmbHokm.Size = new System.Drawing.Size(140, 22);
            this.cmbHokm.Name = "cmbHokm";
            this.cmbHokm.TabIndex = 10;
            // 
            // cmbN_Sdr_Hkm
            // 
            this.cmbN_Sdr_Hkm.Location = new System.Drawing.Point(420, 32);
            this.cmbN_Sdr_Hkm.Size = new System.Drawing.Size(140, 22);
            this.cmbN_Sdr_Hkm.Name = "cmbN_Sdr_Hkm";
            this.cmbN_Sdr_Hkm.TabIndex = 11;
            // 
            // txtDt_Sdr
            // 
            this.txtDt_Sdr.Location = new System.Drawing.Point(20, 60);
            this.txtDt_Sdr.Size = new System.Drawing.Size(140, 22);
            this.txtDt_Sdr.Name = "txtDt_Sdr";
            this.txtDt_Sdr.Mask = "####/##/##";
            this.txtDt_Sdr.TabIndex = 12;
            // 
            // txtDt_RSdr
            // 
            this.txtDt_RSdr.Location = new System.Drawing.Point(420, 88);
            this.txtDt_RSdr.Size = new System.Drawing.Size(140, 22);
            this.txtDt_RSdr.Name = "txtDt_RSdr";
            this.txtDt_RSdr.Mask = "####/##/##";
            this.txtDt_RSdr.TabIndex = 13;
            // 
            // txtDt_ESdr
            // 
            this.txtDt_ESdr.Location = new System.Drawing.Point(20, 88);
            this.txtDt_ESdr.Size = new System.Drawing.Size(140, 22);
            this.txtDt_ESdr.Name = "txtDt_ESdr";
            this.txtDt_ESdr.Mask = "####/##/##";
            this.txtDt_ESdr.TabIndex = 14;
            // 
            // txtDt_TSdr
            // 
            this.txtDt_TSdr.Location = new System.Drawing.Point(20, 116);
            this.txtDt_TSdr.Size = new System.Drawing.Size(140, 22);
            this.txtDt_TSdr.Name = "txtDt_TSdr";
            this.txtDt_TSdr.Mask = "####/##/##";
            this.txtDt_TSdr.TabIndex = 15;
            // 
            // txtGrp
            // 
            this.txtGrp.Location = new System.Drawing.Point(20, 200);
            this.txtGrp.Size = new System.Drawing.Size(140, 22);
            this.txtGrp.Name = "txtGrp";
            this.txtGrp.TabIndex = 16;
            // 
            // txtPye
            // 
            this.txtPye.Location = new System.Drawing.Point(420, 228);
            this.txtPye.Size = new System.Drawing.Size(140, 22);
            this.txtPye.Name = "txtPye";
            this.txtPye.TabIndex = 17;
            // 
            // cmbMahaleKhedmat
            // 
            this.cmbMahaleKhedmat.Location = new System.Drawing.Point(420, 144);
            this.cmbMahaleKhedmat.Size = new System.Drawing.Size(140, 22);
            this.cmbMahaleKhedmat.Name = "cmbMahaleKhedmat";
            this.cmbMahaleKhedmat.TabIndex = 18;
            // 
            // cmbVahedhaye_Sazemany
            // 
            this.cmbVahedhaye_Sazemany.Location = new System.Drawing.Point(20, 144);
            this.cmbVahedhaye_Sazemany.Size = new System.Drawing.Size(140, 22);
            this.cmbVahedhaye_Sazemany.Name = "cmbVahedhaye_Sazemany";
            this.cmbVahedhaye_Sazemany.TabIndex = 19;
            // 
            // txtDt_BSdr
            // 
            this.txtDt_BSdr.Location = new System.Drawing.Point(420, 116);
            this.txtDt_BSdr.Size = new System.Drawing.Size(140, 22);
            this.txtDt_BSdr.Name = "txtDt_BSdr";
            this.txtDt_BSdr.Mask = "####/##/##";
            this.txtDt_BSdr.TabIndex = 20;
            // 
            // cmbMashagel_Sazemany
            // 
            this.cmbMashagel_Sazemany.Location = new System.Drawing.Point(420, 172);
            this.cmbMashagel_Sazemany.Size = new System.Drawing.Size(140, 22);
            this.cmbMashagel_Sazemany.Name = "cmbMashagel_Sazemany";
            this.cmbMashagel_Sazemany.TabIndex = 21;
            // 
            // cmbType_Gard
            // 
            this.cmbType_Gard.Location = new System.Drawing.Point(420, 200);
            this.cmbType_Gard.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Gard.Name = "cmbType_Gard";
            this.cmbType_Gard.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5"});
            this.cmbType_Gard.TabIndex = 22;
            // 
            // cmbType_Estekhdam
            // 
            this.cmbType_Estekhdam.Location = new System.Drawing.Point(20, 172);
            this.cmbType_Estekhdam.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Estekhdam.Name = "cmbType_Estekhdam";
            this.cmbType_Estekhdam.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5", "کد 6"});
            this.cmbType_Estekhdam.TabIndex = 23;
            // 
            // cmbType_Malyat
            // 
            this.cmbType_Malyat.Location = new System.Drawing.Point(420, 312);
            this.cmbType_Malyat.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Malyat.Name = "cmbType_Malyat";
            this.cmbType_Malyat.Items.AddRange(new object[] {"بدون مالیات", "جدول مالیات", "درصد ثابت"});
            this.cmbType_Malyat.TabIndex = 24;
            // 
            // txtD_Moaf
            // 
            this.txtD_Moaf.Location = new System.Drawing.Point(420, 340);
            this.txtD_Moaf.Size = new System.Drawing.Size(140, 22);
            this.txtD_Moaf.Name = "txtD_Moaf";
            this.txtD_Moaf.TabIndex = 25;
            // 
            // txtD_Mlyat
            // 
            this.txtD_Mlyat.Location = new System.Drawing.Point(20, 312);
            this.txtD_Mlyat.Size = new System.Drawing.Size(140, 22);
            this.txtD_Mlyat.Name = "txtD_Mlyat";
            this.txtD_Mlyat.TabIndex = 26;
            // 
            // cmbType_Zakh_Mablag
            // 
            this.cmbType_Zakh_Mablag.Location = new System.Drawing.Point(420, 396);
            this.cmbType_Zakh_Mablag.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Zakh_Mablag.Name = "cmbType_Zakh_Mablag";
            this.cmbType_Zakh_Mablag.Items.AddRange(new object[] {"بدون مبلغ", "با مبلغ"});
            this.cmbType_Zakh_Mablag.TabIndex = 27;
            // 
            // txtZakh_Mablag1
            // 
            this.txtZakh_Mablag1.Location = new System.Drawing.Point(185, 396);
            this.txtZakh_Mablag1.Size = new System.Drawing.Size(120, 22);
            this.txtZakh_Mablag1.Name = "txtZakh_Mablag1";
            this.txtZakh_Mablag1.TabIndex = 28;
            // 
            // lblType_Zakhire_Mablag
            // 
            this.lblType_Zakhire_Mablag.Location = new System.Drawing.Point(310, 399);
            this.lblType_Zakhire_Mablag.Size = new System.Drawing.Size(100, 20);
            this.lblType_Zakhire_Mablag.Name = "lblType_Zakhire_Mablag";
            this.lblType_Zakhire_Mablag.Text = "مبالغ ذخیره :";
            this.lblType_Zakhire_Mablag.TabIndex = 29;
            // 
            // txtZakh_Mablag2
            // 
            this.txtZakh_Mablag2.Location = new System.Drawing.Point(60, 396);
            this.txtZakh_Mablag2.Size = new System.Drawing.Size(120, 22);
            this.txtZakh_Mablag2.Name = "txtZakh_Mablag2";
            this.txtZakh_Mablag2.TabIndex = 30;
            // 
            // lblSearch_TarafHesab
            // 
            this.lblSearch_TarafHesab.AutoSize = true;
            this.lblSearch_TarafHesab.Location = new System.Drawing.Point(315, 5);
            this.lblSearch_TarafHesab.Name = "lblSearch_TarafHesab";
            this.lblSearch_TarafHesab.Text = "جستجو :";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.txtSearch_TarafHesab);
            this.groupPanel2.Controls.Add(this.dgTarafHesab);
            this.groupPanel2.Controls.Add(this.cmbSearch_TarafHesab);
            this.groupPanel2.Controls.Add(this.chkSerach_Tarafhesab);
            this.groupPanel2.Controls.Add(this.lblSearch_TarafHesab);
            this.groupPanel2.Location = new System.Drawing.Point(800, 30);
            this.groupPanel2.Size = new System.Drawing.Size(375, 330);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Text = "انتخاب پرسنل";
            this.groupPanel2.TabIndex = 31;
            // 
            // cmbBime
            // 
            this.cmbBime.Location = new System.Drawing.Point(420, 256);
            this.cmbBime.Size = new System.Drawing.Size(140, 22);
            this.cmbBime.Name = "cmbBime";
            this.cmbBime.TabIndex = 32;
            // 
            // txtHog_PRoz_Bime
            // 
            this.txtHog_PRoz_Bime.Location = new System.Drawing.Point(420, 284);
            this.txtHog_PRoz_Bime.Size = new System.Drawing.Size(140, 22);
            this.txtHog_PRoz_Bime.Name = "txtHog_PRoz_Bime";
            this.txtHog_PRoz_Bime.TabIndex = 33;
            // 
            // chkBime_Mzy
            // 
            this.chkBime_Mzy.Location = new System.Drawing.Point(20, 283);
            this.chkBime_Mzy.Size = new System.Drawing.Size(380, 24);
            this.chkBime_Mzy.Name = "chkBime_Mzy";
            this.chkBime_Mzy.Text = "پرداخت سهم بیمه کارمند توسط کارفرما";
            this.chkBime_Mzy.TabIndex = 34;
            // 
            // cmbType_Bime_Darayi
            // 
            this.cmbType_Bime_Darayi.Location = new System.Drawing.Point(20, 256);
            this.cmbType_Bime_Darayi.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Bime_Darayi.Name = "cmbType_Bime_Darayi";
            this.cmbType_Bime_Darayi.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5"});
            this.cmbType_Bime_Darayi.TabIndex = 35;
            // 
            // cmbType_Vorod_Khoroj
            // 
            this.cmbType_Vorod_Khoroj.Location = new System.Drawing.Point(20, 228);
            this.cmbType_Vorod_Khoroj.Size = new System.Drawing.Size(140, 22);
            this.cmbType_Vorod_Khoroj.Name = "cmbType_Vorod_Khoroj";
            this.cmbType_Vorod_Khoroj.Items.AddRange(new object[] {"ورود", "خروج"});
            this.cmbType_Vorod_Khoroj.TabIndex = 36;
            // 
            // groupPanel4
            // 
            this.groupPanel4.Controls.Add(this.dgKosorat_Mostr);
            this.groupPanel4.Location = new System.Drawing.Point(6, 606);
            this.groupPanel4.Size = new System.Drawing.Size(581, 200);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Text = "کسورات مستمر";
            this.groupPanel4.TabIndex = 37;
            // 
            // chkEzaf_M_B
            // 
            this.chkEzaf_M_B.Location = new System.Drawing.Point(990, 482);
            this.chkEzaf_M_B.Size = new System.Drawing.Size(180, 24);
            this.chkEzaf_M_B.Name = "chkEzaf_M_B";
            this.chkEzaf_M_B.Text = "ماموریت مشمول بیمه";
            this.chkEzaf_M_B.TabIndex = 38;
            // 
            // chkEzaf_T_B
            // 
            this.chkEzaf_T_B.Location = new System.Drawing.Point(990, 456);
            this.chkEzaf_T_B.Size = new System.Drawing.Size(180, 24);
            this.chkEzaf_T_B.Name = "chkEzaf_T_B";
            this.chkEzaf_T_B.Text = "اضافه تولید مشمول بیمه";
            this.chkEzaf_T_B.TabIndex = 39;
            // 
            // chkEzaf_K_B
            // 
            this.chkEzaf_K_B.Location = new System.Drawing.Point(990, 430);
            this.chkEzaf_K_B.Size = new System.Drawing.Size(180, 24);
            this.chkEzaf_K_B.Name = "chkEzaf_K_B";
            this.chkEzaf_K_B.Text = "اضافه کار مشمول بیمه";
            this.chkEzaf_K_B.TabIndex = 40;
            // 
            // chkM_M
            // 
            this.chkM_M.Location = new System.Drawing.Point(805, 482);
            this.chkM_M.Size = new System.Drawing.Size(180, 24);
            this.chkM_M.Name = "chkM_M";
            this.chkM_M.Text = "ماموریت مشمول مالیات";
            this.chkM_M.TabIndex = 41;
            // 
            // chkEzaf_T_M
            // 
            this.chkEzaf_T_M.Location = new System.Drawing.Point(805, 456);
            this.chkEzaf_T_M.Size = new System.Drawing.Size(180, 24);
            this.chkEzaf_T_M.Name = "chkEzaf_T_M";
            this.chkEzaf_T_M.Text = "اضافه تولید مشمول مالیات";
            this.chkEzaf_T_M.TabIndex = 42;
            // 
            // chkEzaf_K_M
            // 
            this.chkEzaf_K_M.Location = new System.Drawing.Point(805, 430);
            this.chkEzaf_K_M.Size = new System.Drawing.Size(180, 24);
            this.chkEzaf_K_M.Name = "chkEzaf_K_M";
            this.chkEzaf_K_M.Text = "اضافه کار مشمول مالیات";
            this.chkEzaf_K_M.TabIndex = 43;
            // 
            // txtMblgHog_P_Roz
            // 
            this.txtMblgHog_P_Roz.Location = new System.Drawing.Point(420, 424);
            this.txtMblgHog_P_Roz.Size = new System.Drawing.Size(140, 22);
            this.txtMblgHog_P_Roz.Name = "txtMblgHog_P_Roz";
            this.txtMblgHog_P_Roz.TabIndex = 44;
            // 
            // txtMblg_PMorkhsi_Roz
            // 
            this.txtMblg_PMorkhsi_Roz.Location = new System.Drawing.Point(420, 452);
            this.txtMblg_PMorkhsi_Roz.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PMorkhsi_Roz.Name = "txtMblg_PMorkhsi_Roz";
            this.txtMblg_PMorkhsi_Roz.TabIndex = 45;
            // 
            // txtMblg_PGhybt_Roz
            // 
            this.txtMblg_PGhybt_Roz.Location = new System.Drawing.Point(20, 452);
            this.txtMblg_PGhybt_Roz.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PGhybt_Roz.Name = "txtMblg_PGhybt_Roz";
            this.txtMblg_PGhybt_Roz.TabIndex = 46;
            // 
            // txtMblg_PEzaf_Tld_Sat
            // 
            this.txtMblg_PEzaf_Tld_Sat.Location = new System.Drawing.Point(20, 536);
            this.txtMblg_PEzaf_Tld_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PEzaf_Tld_Sat.Name = "txtMblg_PEzaf_Tld_Sat";
            this.txtMblg_PEzaf_Tld_Sat.TabIndex = 47;
            // 
            // txtMblg_PEzaf_Kar_Tatil_Sat
            // 
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Location = new System.Drawing.Point(20, 508);
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Name = "txtMblg_PEzaf_Kar_Tatil_Sat";
            this.txtMblg_PEzaf_Kar_Tatil_Sat.TabIndex = 48;
            // 
            // txtMblg_PEzaf_Sat
            // 
            this.txtMblg_PEzaf_Sat.Location = new System.Drawing.Point(420, 508);
            this.txtMblg_PEzaf_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PEzaf_Sat.Name = "txtMblg_PEzaf_Sat";
            this.txtMblg_PEzaf_Sat.TabIndex = 49;
            // 
            // txtHog_P_Sat
            // 
            this.txtHog_P_Sat.Location = new System.Drawing.Point(20, 424);
            this.txtHog_P_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtHog_P_Sat.Name = "txtHog_P_Sat";
            this.txtHog_P_Sat.TabIndex = 50;
            // 
            // txtMblg_PMamor_Sat
            // 
            this.txtMblg_PMamor_Sat.Location = new System.Drawing.Point(20, 480);
            this.txtMblg_PMamor_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PMamor_Sat.Name = "txtMblg_PMamor_Sat";
            this.txtMblg_PMamor_Sat.TabIndex = 51;
            // 
            // txtMblg_PKasr_Sat
            // 
            this.txtMblg_PKasr_Sat.Location = new System.Drawing.Point(20, 564);
            this.txtMblg_PKasr_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PKasr_Sat.Name = "txtMblg_PKasr_Sat";
            this.txtMblg_PKasr_Sat.TabIndex = 52;
            // 
            // txtMblg_PTakh_Sat
            // 
            this.txtMblg_PTakh_Sat.Location = new System.Drawing.Point(420, 564);
            this.txtMblg_PTakh_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PTakh_Sat.Name = "txtMblg_PTakh_Sat";
            this.txtMblg_PTakh_Sat.TabIndex = 53;
            // 
            // txtMblg_PMamor_Roz
            // 
            this.txtMblg_PMamor_Roz.Location = new System.Drawing.Point(420, 480);
            this.txtMblg_PMamor_Roz.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PMamor_Roz.Name = "txtMblg_PMamor_Roz";
            this.txtMblg_PMamor_Roz.TabIndex = 54;
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.dgMazayaye_Mostar);
            this.groupPanel3.Location = new System.Drawing.Point(594, 606);
            this.groupPanel3.Size = new System.Drawing.Size(581, 200);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Text = "مزایای مستمر";
            this.groupPanel3.TabIndex = 55;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(805, 814);
            this.btnDel.Size = new System.Drawing.Size(120, 32);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TabIndex = 56;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(930, 814);
            this.btnNew.Size = new System.Drawing.Size(120, 32);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TabIndex = 57;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1055, 814);
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ثبت (Ctrl+S)";
            this.btnSave.TabIndex = 58;
            // 
            // LState
            // 
            this.LState.Location = new System.Drawing.Point(6, 820);
            this.LState.Size = new System.Drawing.Size(790, 20);
            this.LState.Name = "LState";
            this.LState.TabIndex = 59;
            // 
            // txtMbg_M_M
            // 
            this.txtMbg_M_M.Location = new System.Drawing.Point(20, 368);
            this.txtMbg_M_M.Size = new System.Drawing.Size(140, 22);
            this.txtMbg_M_M.Name = "txtMbg_M_M";
            this.txtMbg_M_M.TabIndex = 60;
            // 
            // txtMblg_PKar_Tatil_Sat
            // 
            this.txtMblg_PKar_Tatil_Sat.Location = new System.Drawing.Point(420, 536);
            this.txtMblg_PKar_Tatil_Sat.Size = new System.Drawing.Size(140, 22);
            this.txtMblg_PKar_Tatil_Sat.Name = "txtMblg_PKar_Tatil_Sat";
            this.txtMblg_PKar_Tatil_Sat.TabIndex = 61;
            // 
            // txtMoaf_DMal_Mzy_GMzy
            // 
            this.txtMoaf_DMal_Mzy_GMzy.Location = new System.Drawing.Point(20, 340);
            this.txtMoaf_DMal_Mzy_GMzy.Size = new System.Drawing.Size(140, 22);
            this.txtMoaf_DMal_Mzy_GMzy.Name = "txtMoaf_DMal_Mzy_GMzy";
            this.txtMoaf_DMal_Mzy_GMzy.TabIndex = 62;
            // 
            // txtMoaf_MMal_Mzy_GMzy
            // 
            this.txtMoaf_MMal_Mzy_GMzy.Location = new System.Drawing.Point(420, 368);
            this.txtMoaf_MMal_Mzy_GMzy.Size = new System.Drawing.Size(140, 22);
            this.txtMoaf_MMal_Mzy_GMzy.Name = "txtMoaf_MMal_Mzy_GMzy";
            this.txtMoaf_MMal_Mzy_GMzy.TabIndex = 63;
            // 
            // Select_TarafHesab
            // 
            this.Select_TarafHesab.DataPropertyName = "Select_TarafHesab";
            this.Select_TarafHesab.HeaderText = "انتخاب";
            this.Select_TarafHesab.Name = "Select_TarafHesab";
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // Mbg_MzyMostr
            // 
            this.Mbg_MzyMostr.DataPropertyName = "Mbg_MzyMostr";
            this.Mbg_MzyMostr.HeaderText = "مبلغ";
            this.Mbg_MzyMostr.Name = "Mbg_MzyMostr";
            // 
            // ID_tbl_MzyMostr
            // 
            this.ID_tbl_MzyMostr.DataPropertyName = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.HeaderText = "آیدی مزایا";
            this.ID_tbl_MzyMostr.Name = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.Visible = false;
            // 
            // ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
            // 
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.DataPropertyName = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.HeaderText = "آیدی مبلغ مزایای حکم";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Name = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Visible = false;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            // 
            // Nam_MzyMostr
            // 
            this.Nam_MzyMostr.DataPropertyName = "Nam_MzyMostr";
            this.Nam_MzyMostr.HeaderText = "مزایای مستمر";
            this.Nam_MzyMostr.Name = "Nam_MzyMostr";
            // 
            // clmRadif2
            // 
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "ردیف";
            this.clmRadif2.Name = "clmRadif2";
            // 
            // Nam_KosMostr
            // 
            this.Nam_KosMostr.DataPropertyName = "Nam_KosMostr";
            this.Nam_KosMostr.HeaderText = "کسورات مستمر";
            this.Nam_KosMostr.Name = "Nam_KosMostr";
            // 
            // Mbg_KosMostr
            // 
            this.Mbg_KosMostr.DataPropertyName = "Mbg_KosMostr";
            this.Mbg_KosMostr.HeaderText = "مبلغ";
            this.Mbg_KosMostr.Name = "Mbg_KosMostr";
            // 
            // ID_tbl_KosMostr
            // 
            this.ID_tbl_KosMostr.DataPropertyName = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.HeaderText = "آیدی کسورات";
            this.ID_tbl_KosMostr.Name = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.Visible = false;
            // 
            // ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1
            // 
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.DataPropertyName = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.HeaderText = "آیدی مبلغ کسورات حکم";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.Name = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuPrint});
            this.menuStrip1.Name = "menuStrip1";
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p1, this.p2});
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "چاپ";
            this.p1.Name = "p1";
            this.p1.Text = "چاپ حکم A4";
            this.p2.Name = "p2";
            this.p2.Text = "چاپ حکم A5";
            this.Load += new System.EventHandler(this.frmSodor_Ahkam_Load);
            this.cmbHokm.SelectedIndexChanged += new System.EventHandler(this.cmbHokm_SelectedIndexChanged);
            this.dgTarafHesab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTarafHesab_CellClick);
            this.txtSearch_TarafHesab.TextChanged += new System.EventHandler(this.txtSearch_TarafHesab_TextChanged);
            this.chkSerach_Tarafhesab.CheckedChanged += new System.EventHandler(this.chkSerach_Tarafhesab_CheckedChanged);
            this.dgMazayaye_Mostar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMazayaye_Mostar_CellFormatting);
            this.dgMazayaye_Mostar.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMazayaye_Mostar_CellEndEdit);
            this.dgKosorat_Mostr.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKosorat_Mostr_CellFormatting);
            this.dgKosorat_Mostr.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKosorat_Mostr_CellEndEdit);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSodor_Ahkam_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSodor_Ahkam_FormClosing);
            this.txtMblgHog_P_Roz.Leave += new System.EventHandler(this.txtMblgHog_P_Roz_Leave);
            this.txtMblg_PGhybt_Roz.TextChanged += new System.EventHandler(this.txtMblg_PGhybt_Roz_TextChanged);
            this.txtMblg_PMamor_Roz.TextChanged += new System.EventHandler(this.txtMblg_PMamor_Roz_TextChanged);
            this.txtHog_P_Sat.TextChanged += new System.EventHandler(this.txtHog_P_Sat_TextChanged);
            this.txtMblg_PTakh_Sat.TextChanged += new System.EventHandler(this.txtMblg_PTakh_Sat_TextChanged);
            this.txtMblg_PKasr_Sat.TextChanged += new System.EventHandler(this.txtMblg_PKasr_Sat_TextChanged);
            this.txtMblg_PMamor_Sat.TextChanged += new System.EventHandler(this.txtMblg_PMamor_Sat_TextChanged);
            this.txtMblg_PEzaf_Tld_Sat.TextChanged += new System.EventHandler(this.txtMblg_PEzaf_Tld_Sat_TextChanged);
            this.txtMblg_PEzaf_Sat.TextChanged += new System.EventHandler(this.txtMblg_PEzaf_Sat_TextChanged);
            this.txtMblg_PEzaf_Kar_Tatil_Sat.TextChanged += new System.EventHandler(this.txtMblg_PEzaf_Kar_Tatil_Sat_TextChanged);
            this.txtMblg_PKar_Tatil_Sat.TextChanged += new System.EventHandler(this.txtMblg_PKar_Tatil_Sat_TextChanged);
            this.cmbN_Sdr_Hkm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbN_Sdr_Hkm_KeyPress);
            this.p1.Click += new System.EventHandler(this.p1_Click);
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // lblN_Sdr_Hkm
            // 
            this.lblN_Sdr_Hkm.AutoSize = true;
            this.lblN_Sdr_Hkm.Location = new System.Drawing.Point(565, 35);
            this.lblN_Sdr_Hkm.Name = "lblN_Sdr_Hkm";
            this.lblN_Sdr_Hkm.Text = "شماره حکم :";
            // 
            // lblHokm
            // 
            this.lblHokm.AutoSize = true;
            this.lblHokm.Location = new System.Drawing.Point(165, 35);
            this.lblHokm.Name = "lblHokm";
            this.lblHokm.Text = "نوع حکم :";
            // 
            // lblCode_TarafHesab
            // 
            this.lblCode_TarafHesab.AutoSize = true;
            this.lblCode_TarafHesab.Location = new System.Drawing.Point(565, 63);
            this.lblCode_TarafHesab.Name = "lblCode_TarafHesab";
            this.lblCode_TarafHesab.Text = "کد پرسنل :";
            // 
            // lblDt_Sdr
            // 
            this.lblDt_Sdr.AutoSize = true;
            this.lblDt_Sdr.Location = new System.Drawing.Point(165, 63);
            this.lblDt_Sdr.Name = "lblDt_Sdr";
            this.lblDt_Sdr.Text = "تاریخ صدور حکم :";
            // 
            // lblDt_RSdr
            // 
            this.lblDt_RSdr.AutoSize = true;
            this.lblDt_RSdr.Location = new System.Drawing.Point(565, 91);
            this.lblDt_RSdr.Name = "lblDt_RSdr";
            this.lblDt_RSdr.Text = "تاریخ اجرای حکم :";
            // 
            // lblDt_ESdr
            // 
            this.lblDt_ESdr.AutoSize = true;
            this.lblDt_ESdr.Location = new System.Drawing.Point(165, 91);
            this.lblDt_ESdr.Name = "lblDt_ESdr";
            this.lblDt_ESdr.Text = "تاریخ اتمام حکم :";
            // 
            // lblDt_BSdr
            // 
            this.lblDt_BSdr.AutoSize = true;
            this.lblDt_BSdr.Location = new System.Drawing.Point(565, 119);
            this.lblDt_BSdr.Name = "lblDt_BSdr";
            this.lblDt_BSdr.Text = "تاریخ استخدام بیمه :";
            // 
            // lblDt_TSdr
            // 
            this.lblDt_TSdr.AutoSize = true;
            this.lblDt_TSdr.Location = new System.Drawing.Point(165, 119);
            this.lblDt_TSdr.Name = "lblDt_TSdr";
            this.lblDt_TSdr.Text = "تاریخ ترک کار :";
            // 
            // lblMahaleKhedmat
            // 
            this.lblMahaleKhedmat.AutoSize = true;
            this.lblMahaleKhedmat.Location = new System.Drawing.Point(565, 147);
            this.lblMahaleKhedmat.Name = "lblMahaleKhedmat";
            this.lblMahaleKhedmat.Text = "محل خدمت :";
            // 
            // lblVahedhaye_Sazemany
            // 
            this.lblVahedhaye_Sazemany.AutoSize = true;
            this.lblVahedhaye_Sazemany.Location = new System.Drawing.Point(165, 147);
            this.lblVahedhaye_Sazemany.Name = "lblVahedhaye_Sazemany";
            this.lblVahedhaye_Sazemany.Text = "واحد سازمانی :";
            // 
            // lblMashagel_Sazemany
            // 
            this.lblMashagel_Sazemany.AutoSize = true;
            this.lblMashagel_Sazemany.Location = new System.Drawing.Point(565, 175);
            this.lblMashagel_Sazemany.Name = "lblMashagel_Sazemany";
            this.lblMashagel_Sazemany.Text = "شغل سازمانی :";
            // 
            // lblType_Estekhdam
            // 
            this.lblType_Estekhdam.AutoSize = true;
            this.lblType_Estekhdam.Location = new System.Drawing.Point(165, 175);
            this.lblType_Estekhdam.Name = "lblType_Estekhdam";
            this.lblType_Estekhdam.Text = "نوع استخدام :";
            // 
            // lblType_Gard
            // 
            this.lblType_Gard.AutoSize = true;
            this.lblType_Gard.Location = new System.Drawing.Point(565, 203);
            this.lblType_Gard.Name = "lblType_Gard";
            this.lblType_Gard.Text = "نوع قرارداد :";
            // 
            // lblGrp
            // 
            this.lblGrp.AutoSize = true;
            this.lblGrp.Location = new System.Drawing.Point(165, 203);
            this.lblGrp.Name = "lblGrp";
            this.lblGrp.Text = "گروه :";
            // 
            // lblPye
            // 
            this.lblPye.AutoSize = true;
            this.lblPye.Location = new System.Drawing.Point(565, 231);
            this.lblPye.Name = "lblPye";
            this.lblPye.Text = "پایه :";
            // 
            // lblType_Vorod_Khoroj
            // 
            this.lblType_Vorod_Khoroj.AutoSize = true;
            this.lblType_Vorod_Khoroj.Location = new System.Drawing.Point(165, 231);
            this.lblType_Vorod_Khoroj.Name = "lblType_Vorod_Khoroj";
            this.lblType_Vorod_Khoroj.Text = "وضعیت ورود / خروج :";
            // 
            // lblBime
            // 
            this.lblBime.AutoSize = true;
            this.lblBime.Location = new System.Drawing.Point(565, 259);
            this.lblBime.Name = "lblBime";
            this.lblBime.Text = "نوع بیمه :";
            // 
            // lblType_Bime_Darayi
            // 
            this.lblType_Bime_Darayi.AutoSize = true;
            this.lblType_Bime_Darayi.Location = new System.Drawing.Point(165, 259);
            this.lblType_Bime_Darayi.Name = "lblType_Bime_Darayi";
            this.lblType_Bime_Darayi.Text = "نوع بیمه (دارایی) :";
            // 
            // lblHog_PRoz_Bime
            // 
            this.lblHog_PRoz_Bime.AutoSize = true;
            this.lblHog_PRoz_Bime.Location = new System.Drawing.Point(565, 287);
            this.lblHog_PRoz_Bime.Name = "lblHog_PRoz_Bime";
            this.lblHog_PRoz_Bime.Text = "دستمزد روزانه بیمه :";
            // 
            // lblType_Malyat
            // 
            this.lblType_Malyat.AutoSize = true;
            this.lblType_Malyat.Location = new System.Drawing.Point(565, 315);
            this.lblType_Malyat.Name = "lblType_Malyat";
            this.lblType_Malyat.Text = "نوع مالیات :";
            // 
            // lblD_Mlyat
            // 
            this.lblD_Mlyat.AutoSize = true;
            this.lblD_Mlyat.Location = new System.Drawing.Point(165, 315);
            this.lblD_Mlyat.Name = "lblD_Mlyat";
            this.lblD_Mlyat.Text = "درصد مالیات :";
            // 
            // lblD_Moaf
            // 
            this.lblD_Moaf.AutoSize = true;
            this.lblD_Moaf.Location = new System.Drawing.Point(565, 343);
            this.lblD_Moaf.Name = "lblD_Moaf";
            this.lblD_Moaf.Text = "درصد تخفیف مالیات :";
            // 
            // lblMoaf_DMal_Mzy_GMzy
            // 
            this.lblMoaf_DMal_Mzy_GMzy.AutoSize = true;
            this.lblMoaf_DMal_Mzy_GMzy.Location = new System.Drawing.Point(165, 343);
            this.lblMoaf_DMal_Mzy_GMzy.Name = "lblMoaf_DMal_Mzy_GMzy";
            this.lblMoaf_DMal_Mzy_GMzy.Text = "نسبت معافیت مالیاتی مزایا :";
            // 
            // lblMoaf_MMal_Mzy_GMzy
            // 
            this.lblMoaf_MMal_Mzy_GMzy.AutoSize = true;
            this.lblMoaf_MMal_Mzy_GMzy.Location = new System.Drawing.Point(565, 371);
            this.lblMoaf_MMal_Mzy_GMzy.Name = "lblMoaf_MMal_Mzy_GMzy";
            this.lblMoaf_MMal_Mzy_GMzy.Text = "سقف معافیت مالیاتی مزایا :";
            // 
            // lblMbg_M_M
            // 
            this.lblMbg_M_M.AutoSize = true;
            this.lblMbg_M_M.Location = new System.Drawing.Point(165, 371);
            this.lblMbg_M_M.Name = "lblMbg_M_M";
            this.lblMbg_M_M.Text = "سقف ماموریت مشمول مالیات :";
            // 
            // lblType_Zakh_Mablag
            // 
            this.lblType_Zakh_Mablag.AutoSize = true;
            this.lblType_Zakh_Mablag.Location = new System.Drawing.Point(565, 399);
            this.lblType_Zakh_Mablag.Name = "lblType_Zakh_Mablag";
            this.lblType_Zakh_Mablag.Text = "ذخیره سنوات :";
            // 
            // lblMblgHog_P_Roz
            // 
            this.lblMblgHog_P_Roz.AutoSize = true;
            this.lblMblgHog_P_Roz.Location = new System.Drawing.Point(565, 427);
            this.lblMblgHog_P_Roz.Name = "lblMblgHog_P_Roz";
            this.lblMblgHog_P_Roz.Text = "حقوق پایه روزانه :";
            // 
            // lblHog_P_Sat
            // 
            this.lblHog_P_Sat.AutoSize = true;
            this.lblHog_P_Sat.Location = new System.Drawing.Point(165, 427);
            this.lblHog_P_Sat.Name = "lblHog_P_Sat";
            this.lblHog_P_Sat.Text = "حقوق پایه ساعتی :";
            // 
            // lblMblg_PMorkhsi_Roz
            // 
            this.lblMblg_PMorkhsi_Roz.AutoSize = true;
            this.lblMblg_PMorkhsi_Roz.Location = new System.Drawing.Point(565, 455);
            this.lblMblg_PMorkhsi_Roz.Name = "lblMblg_PMorkhsi_Roz";
            this.lblMblg_PMorkhsi_Roz.Text = "مبلغ مرخصی روزانه :";
            // 
            // lblMblg_PGhybt_Roz
            // 
            this.lblMblg_PGhybt_Roz.AutoSize = true;
            this.lblMblg_PGhybt_Roz.Location = new System.Drawing.Point(165, 455);
            this.lblMblg_PGhybt_Roz.Name = "lblMblg_PGhybt_Roz";
            this.lblMblg_PGhybt_Roz.Text = "مبلغ کسر غیبت روزانه :";
            // 
            // lblMblg_PMamor_Roz
            // 
            this.lblMblg_PMamor_Roz.AutoSize = true;
            this.lblMblg_PMamor_Roz.Location = new System.Drawing.Point(565, 483);
            this.lblMblg_PMamor_Roz.Name = "lblMblg_PMamor_Roz";
            this.lblMblg_PMamor_Roz.Text = "مبلغ ماموریت روزانه :";
            // 
            // lblMblg_PMamor_Sat
            // 
            this.lblMblg_PMamor_Sat.AutoSize = true;
            this.lblMblg_PMamor_Sat.Location = new System.Drawing.Point(165, 483);
            this.lblMblg_PMamor_Sat.Name = "lblMblg_PMamor_Sat";
            this.lblMblg_PMamor_Sat.Text = "مبلغ ماموریت ساعتی :";
            // 
            // lblMblg_PEzaf_Sat
            // 
            this.lblMblg_PEzaf_Sat.AutoSize = true;
            this.lblMblg_PEzaf_Sat.Location = new System.Drawing.Point(565, 511);
            this.lblMblg_PEzaf_Sat.Name = "lblMblg_PEzaf_Sat";
            this.lblMblg_PEzaf_Sat.Text = "مبلغ اضافه کار ساعتی :";
            // 
            // lblMblg_PEzaf_Kar_Tatil_Sat
            // 
            this.lblMblg_PEzaf_Kar_Tatil_Sat.AutoSize = true;
            this.lblMblg_PEzaf_Kar_Tatil_Sat.Location = new System.Drawing.Point(165, 511);
            this.lblMblg_PEzaf_Kar_Tatil_Sat.Name = "lblMblg_PEzaf_Kar_Tatil_Sat";
            this.lblMblg_PEzaf_Kar_Tatil_Sat.Text = "مبلغ اضافه کار تعطیل ساعتی :";
            // 
            // lblMblg_PKar_Tatil_Sat
            // 
            this.lblMblg_PKar_Tatil_Sat.AutoSize = true;
            this.lblMblg_PKar_Tatil_Sat.Location = new System.Drawing.Point(565, 539);
            this.lblMblg_PKar_Tatil_Sat.Name = "lblMblg_PKar_Tatil_Sat";
            this.lblMblg_PKar_Tatil_Sat.Text = "مبلغ تعطیل کاری ساعتی :";
            // 
            // lblMblg_PEzaf_Tld_Sat
            // 
            this.lblMblg_PEzaf_Tld_Sat.AutoSize = true;
            this.lblMblg_PEzaf_Tld_Sat.Location = new System.Drawing.Point(165, 539);
            this.lblMblg_PEzaf_Tld_Sat.Name = "lblMblg_PEzaf_Tld_Sat";
            this.lblMblg_PEzaf_Tld_Sat.Text = "مبلغ اضافه تولید ساعتی :";
            // 
            // lblMblg_PTakh_Sat
            // 
            this.lblMblg_PTakh_Sat.AutoSize = true;
            this.lblMblg_PTakh_Sat.Location = new System.Drawing.Point(565, 567);
            this.lblMblg_PTakh_Sat.Name = "lblMblg_PTakh_Sat";
            this.lblMblg_PTakh_Sat.Text = "مبلغ کسر تاخیر ساعتی :";
            // 
            // lblMblg_PKasr_Sat
            // 
            this.lblMblg_PKasr_Sat.AutoSize = true;
            this.lblMblg_PKasr_Sat.Location = new System.Drawing.Point(165, 567);
            this.lblMblg_PKasr_Sat.Name = "lblMblg_PKasr_Sat";
            this.lblMblg_PKasr_Sat.Text = "مبلغ کسر کار ساعتی :";
            // 
            // frmSodor_Ahkam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1180, 852);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.txtCode_TarafHesab);
            this.Controls.Add(this.cmbHokm);
            this.Controls.Add(this.cmbN_Sdr_Hkm);
            this.Controls.Add(this.txtDt_Sdr);
            this.Controls.Add(this.txtDt_RSdr);
            this.Controls.Add(this.txtDt_ESdr);
            this.Controls.Add(this.txtDt_TSdr);
            this.Controls.Add(this.txtGrp);
            this.Controls.Add(this.txtPye);
            this.Controls.Add(this.cmbMahaleKhedmat);
            this.Controls.Add(this.cmbVahedhaye_Sazemany);
            this.Controls.Add(this.txtDt_BSdr);
            this.Controls.Add(this.cmbMashagel_Sazemany);
            this.Controls.Add(this.cmbType_Gard);
            this.Controls.Add(this.cmbType_Estekhdam);
            this.Controls.Add(this.cmbType_Malyat);
            this.Controls.Add(this.txtD_Moaf);
            this.Controls.Add(this.txtD_Mlyat);
            this.Controls.Add(this.cmbType_Zakh_Mablag);
            this.Controls.Add(this.txtZakh_Mablag1);
            this.Controls.Add(this.lblType_Zakhire_Mablag);
            this.Controls.Add(this.txtZakh_Mablag2);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.cmbBime);
            this.Controls.Add(this.txtHog_PRoz_Bime);
            this.Controls.Add(this.chkBime_Mzy);
            this.Controls.Add(this.cmbType_Bime_Darayi);
            this.Controls.Add(this.cmbType_Vorod_Khoroj);
            this.Controls.Add(this.groupPanel4);
            this.Controls.Add(this.chkEzaf_M_B);
            this.Controls.Add(this.chkEzaf_T_B);
            this.Controls.Add(this.chkEzaf_K_B);
            this.Controls.Add(this.chkM_M);
            this.Controls.Add(this.chkEzaf_T_M);
            this.Controls.Add(this.chkEzaf_K_M);
            this.Controls.Add(this.txtMblgHog_P_Roz);
            this.Controls.Add(this.txtMblg_PMorkhsi_Roz);
            this.Controls.Add(this.txtMblg_PGhybt_Roz);
            this.Controls.Add(this.txtMblg_PEzaf_Tld_Sat);
            this.Controls.Add(this.txtMblg_PEzaf_Kar_Tatil_Sat);
            this.Controls.Add(this.txtMblg_PEzaf_Sat);
            this.Controls.Add(this.txtHog_P_Sat);
            this.Controls.Add(this.txtMblg_PMamor_Sat);
            this.Controls.Add(this.txtMblg_PKasr_Sat);
            this.Controls.Add(this.txtMblg_PTakh_Sat);
            this.Controls.Add(this.txtMblg_PMamor_Roz);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.txtMbg_M_M);
            this.Controls.Add(this.txtMblg_PKar_Tatil_Sat);
            this.Controls.Add(this.txtMoaf_DMal_Mzy_GMzy);
            this.Controls.Add(this.txtMoaf_MMal_Mzy_GMzy);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lblN_Sdr_Hkm);
            this.Controls.Add(this.lblHokm);
            this.Controls.Add(this.lblCode_TarafHesab);
            this.Controls.Add(this.lblDt_Sdr);
            this.Controls.Add(this.lblDt_RSdr);
            this.Controls.Add(this.lblDt_ESdr);
            this.Controls.Add(this.lblDt_BSdr);
            this.Controls.Add(this.lblDt_TSdr);
            this.Controls.Add(this.lblMahaleKhedmat);
            this.Controls.Add(this.lblVahedhaye_Sazemany);
            this.Controls.Add(this.lblMashagel_Sazemany);
            this.Controls.Add(this.lblType_Estekhdam);
            this.Controls.Add(this.lblType_Gard);
            this.Controls.Add(this.lblGrp);
            this.Controls.Add(this.lblPye);
            this.Controls.Add(this.lblType_Vorod_Khoroj);
            this.Controls.Add(this.lblBime);
            this.Controls.Add(this.lblType_Bime_Darayi);
            this.Controls.Add(this.lblHog_PRoz_Bime);
            this.Controls.Add(this.lblType_Malyat);
            this.Controls.Add(this.lblD_Mlyat);
            this.Controls.Add(this.lblD_Moaf);
            this.Controls.Add(this.lblMoaf_DMal_Mzy_GMzy);
            this.Controls.Add(this.lblMoaf_MMal_Mzy_GMzy);
            this.Controls.Add(this.lblMbg_M_M);
            this.Controls.Add(this.lblType_Zakh_Mablag);
            this.Controls.Add(this.lblMblgHog_P_Roz);
            this.Controls.Add(this.lblHog_P_Sat);
            this.Controls.Add(this.lblMblg_PMorkhsi_Roz);
            this.Controls.Add(this.lblMblg_PGhybt_Roz);
            this.Controls.Add(this.lblMblg_PMamor_Roz);
            this.Controls.Add(this.lblMblg_PMamor_Sat);
            this.Controls.Add(this.lblMblg_PEzaf_Sat);
            this.Controls.Add(this.lblMblg_PEzaf_Kar_Tatil_Sat);
            this.Controls.Add(this.lblMblg_PKar_Tatil_Sat);
            this.Controls.Add(this.lblMblg_PEzaf_Tld_Sat);
            this.Controls.Add(this.lblMblg_PTakh_Sat);
            this.Controls.Add(this.lblMblg_PKasr_Sat);
            this.MainMenuStrip = this.menuStrip1;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSodor_Ahkam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "صدور حکم پرسنلی";
            ((System.ComponentModel.ISupportInitialize)(this.dgTarafHesab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_Mostar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_Mostr)).EndInit();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Set as the form's MainMenuStrip. Its print item holds the two sub-items p1 and p2, each
        /// with its own click handler.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Each label sits 3 pixels below the top of its input, with the right column at x 565 and
        /// the left at x 165. For example, this one is at y 35, beside cmbN_Sdr_Hkm at y 32.
        /// </summary>
        private System.Windows.Forms.Label lblN_Sdr_Hkm;
        private System.Windows.Forms.Label lblHokm;
        private System.Windows.Forms.Label lblCode_TarafHesab;
        private System.Windows.Forms.Label lblDt_Sdr;
        private System.Windows.Forms.Label lblDt_RSdr;
        private System.Windows.Forms.Label lblDt_ESdr;
        private System.Windows.Forms.Label lblDt_BSdr;
        private System.Windows.Forms.Label lblDt_TSdr;
        private System.Windows.Forms.Label lblMahaleKhedmat;
        private System.Windows.Forms.Label lblVahedhaye_Sazemany;
        private System.Windows.Forms.Label lblMashagel_Sazemany;
        private System.Windows.Forms.Label lblType_Estekhdam;
        private System.Windows.Forms.Label lblType_Gard;
        private System.Windows.Forms.Label lblGrp;
        private System.Windows.Forms.Label lblPye;
        private System.Windows.Forms.Label lblType_Vorod_Khoroj;
        private System.Windows.Forms.Label lblBime;
        private System.Windows.Forms.Label lblType_Bime_Darayi;
        private System.Windows.Forms.Label lblHog_PRoz_Bime;
        private System.Windows.Forms.Label lblType_Malyat;
        private System.Windows.Forms.Label lblD_Mlyat;
        private System.Windows.Forms.Label lblD_Moaf;
        private System.Windows.Forms.Label lblMoaf_DMal_Mzy_GMzy;
        private System.Windows.Forms.Label lblMoaf_MMal_Mzy_GMzy;
        private System.Windows.Forms.Label lblMbg_M_M;
        private System.Windows.Forms.Label lblType_Zakh_Mablag;
        private System.Windows.Forms.Label lblMblgHog_P_Roz;
        private System.Windows.Forms.Label lblHog_P_Sat;
        private System.Windows.Forms.Label lblMblg_PMorkhsi_Roz;
        private System.Windows.Forms.Label lblMblg_PGhybt_Roz;
        private System.Windows.Forms.Label lblMblg_PMamor_Roz;
        private System.Windows.Forms.Label lblMblg_PMamor_Sat;
        private System.Windows.Forms.Label lblMblg_PEzaf_Sat;
        private System.Windows.Forms.Label lblMblg_PEzaf_Kar_Tatil_Sat;
        private System.Windows.Forms.Label lblMblg_PKar_Tatil_Sat;
        private System.Windows.Forms.Label lblMblg_PEzaf_Tld_Sat;
        private System.Windows.Forms.Label lblMblg_PTakh_Sat;
        private System.Windows.Forms.Label lblMblg_PKasr_Sat;
        /// <summary>
        /// Added to groupPanel2 rather than to the form, beside the search box and its combo.
        /// </summary>
        private System.Windows.Forms.Label lblSearch_TarafHesab;
    }
}
