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
            this.rdoMala_Ba_Karkard_Bim.Location = new System.Drawing.Point(6, 22);
            this.rdoMala_Ba_Karkard_Bim.Size = new System.Drawing.Size(170, 24);
            this.rdoMala_Ba_Karkard_Bim.Name = "rdoMala_Ba_Karkard_Bim";
            this.rdoMala_Ba_Karkard_Bim.Text = "ملاک با کارکرد بیمه";
            this.rdoMala_Ba_Karkard_Bim.TabIndex = 0;
            // 
            // rdoMala_Ba_Karkard
            // 
            this.rdoMala_Ba_Karkard.Location = new System.Drawing.Point(182, 22);
            this.rdoMala_Ba_Karkard.Size = new System.Drawing.Size(170, 24);
            this.rdoMala_Ba_Karkard.Name = "rdoMala_Ba_Karkard";
            this.rdoMala_Ba_Karkard.Text = "ملاک با کارکرد";
            this.rdoMala_Ba_Karkard.TabIndex = 1;
            // 
            // txtSearch_TarafHesab
            // 
            this.txtSearch_TarafHesab.Location = new System.Drawing.Point(6, 22);
            this.txtSearch_TarafHesab.Size = new System.Drawing.Size(150, 24);
            this.txtSearch_TarafHesab.Name = "txtSearch_TarafHesab";
            this.txtSearch_TarafHesab.TabIndex = 2;
            // 
            // dgTarafHesab
            // 
            this.dgTarafHesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select_TarafHesab,
            this.Code_TarafHesab,
            this.ID_tbl_TarafHesab});
            this.dgTarafHesab.AllowUserToAddRows = false;
            this.dgTarafHesab.RowHeadersVisible = false;
            this.dgTarafHesab.Location = new System.Drawing.Point(6, 52);
            this.dgTarafHesab.Size = new System.Drawing.Size(368, 220);
            this.dgTarafHesab.Name = "dgTarafHesab";
            this.dgTarafHesab.TabIndex = 3;
            // 
            // cmbSearch_TarafHesab
            // 
            this.cmbSearch_TarafHesab.Location = new System.Drawing.Point(6, 278);
            this.cmbSearch_TarafHesab.Size = new System.Drawing.Size(150, 24);
            this.cmbSearch_TarafHesab.Name = "cmbSearch_TarafHesab";
            this.cmbSearch_TarafHesab.Items.AddRange(new object[] {"نام", "کد", "کد ملی", "نام گروه"});
            this.cmbSearch_TarafHesab.TabIndex = 4;
            // 
            // chkSerach_Tarafhesab
            // 
            this.chkSerach_Tarafhesab.Location = new System.Drawing.Point(162, 278);
            this.chkSerach_Tarafhesab.Size = new System.Drawing.Size(170, 24);
            this.chkSerach_Tarafhesab.Name = "chkSerach_Tarafhesab";
            this.chkSerach_Tarafhesab.Text = "chkSerach_Tarafhesab";
            this.chkSerach_Tarafhesab.TabIndex = 5;
            // 
            // dgKosorat_Mostr
            // 
            this.dgKosorat_Mostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_TarafHesab,
            this.clmRadif1,
            this.Nam_MzyMostr,
            this.clmRadif2,
            this.Nam_KosMostr,
            this.Mbg_KosMostr,
            this.ID_tbl_KosMostr,
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1});
            this.dgKosorat_Mostr.AllowUserToAddRows = false;
            this.dgKosorat_Mostr.RowHeadersVisible = false;
            this.dgKosorat_Mostr.Location = new System.Drawing.Point(6, 22);
            this.dgKosorat_Mostr.Size = new System.Drawing.Size(368, 220);
            this.dgKosorat_Mostr.Name = "dgKosorat_Mostr";
            this.dgKosorat_Mostr.TabIndex = 6;
            // 
            // dgMazayaye_Mostar
            // 
            this.dgMazayaye_Mostar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mbg_MzyMostr,
            this.ID_tbl_MzyMostr,
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm});
            this.dgMazayaye_Mostar.AllowUserToAddRows = false;
            this.dgMazayaye_Mostar.RowHeadersVisible = false;
            this.dgMazayaye_Mostar.Location = new System.Drawing.Point(6, 22);
            this.dgMazayaye_Mostar.Size = new System.Drawing.Size(368, 220);
            this.dgMazayaye_Mostar.Name = "dgMazayaye_Mostar";
            this.dgMazayaye_Mostar.TabIndex = 7;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.rdoMala_Ba_Karkard_Bim);
            this.groupPanel1.Controls.Add(this.rdoMala_Ba_Karkard);
            this.groupPanel1.Location = new System.Drawing.Point(6, 30);
            this.groupPanel1.Size = new System.Drawing.Size(358, 52);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Text = "";
            this.groupPanel1.TabIndex = 8;
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(370, 30);
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(150, 24);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.TabIndex = 9;
            // 
            // cmbHokm
            // 
            this.cmbHokm.Location = new System.Drawing.Point(526, 30);
            this.cmbHokm.Size = new System.Drawing.Size(150, 24);
            this.cmbHokm.Name = "cmbHokm";
            this.cmbHokm.TabIndex = 10;
            // 
            // cmbN_Sdr_Hkm
            // 
            this.cmbN_Sdr_Hkm.Location = new System.Drawing.Point(682, 30);
            this.cmbN_Sdr_Hkm.Size = new System.Drawing.Size(150, 24);
            this.cmbN_Sdr_Hkm.Name = "cmbN_Sdr_Hkm";
            this.cmbN_Sdr_Hkm.TabIndex = 11;
            // 
            // txtDt_Sdr
            // 
            this.txtDt_Sdr.Location = new System.Drawing.Point(6, 88);
            this.txtDt_Sdr.Size = new System.Drawing.Size(150, 24);
            this.txtDt_Sdr.Name = "txtDt_Sdr";
            this.txtDt_Sdr.TabIndex = 12;
            // 
            // txtDt_RSdr
            // 
            this.txtDt_RSdr.Location = new System.Drawing.Point(162, 88);
            this.txtDt_RSdr.Size = new System.Drawing.Size(150, 24);
            this.txtDt_RSdr.Name = "txtDt_RSdr";
            this.txtDt_RSdr.TabIndex = 13;
            // 
            // txtDt_ESdr
            // 
            this.txtDt_ESdr.Location = new System.Drawing.Point(318, 88);
            this.txtDt_ESdr.Size = new System.Drawing.Size(150, 24);
            this.txtDt_ESdr.Name = "txtDt_ESdr";
            this.txtDt_ESdr.TabIndex = 14;
            // 
            // txtDt_TSdr
            // 
            this.txtDt_TSdr.Location = new System.Drawing.Point(474, 88);
            this.txtDt_TSdr.Size = new System.Drawing.Size(150, 24);
            this.txtDt_TSdr.Name = "txtDt_TSdr";
            this.txtDt_TSdr.TabIndex = 15;
            // 
            // txtGrp
            // 
            this.txtGrp.Location = new System.Drawing.Point(630, 88);
            this.txtGrp.Size = new System.Drawing.Size(150, 24);
            this.txtGrp.Name = "txtGrp";
            this.txtGrp.TabIndex = 16;
            // 
            // txtPye
            // 
            this.txtPye.Location = new System.Drawing.Point(6, 118);
            this.txtPye.Size = new System.Drawing.Size(150, 24);
            this.txtPye.Name = "txtPye";
            this.txtPye.TabIndex = 17;
            // 
            // cmbMahaleKhedmat
            // 
            this.cmbMahaleKhedmat.Location = new System.Drawing.Point(162, 118);
            this.cmbMahaleKhedmat.Size = new System.Drawing.Size(150, 24);
            this.cmbMahaleKhedmat.Name = "cmbMahaleKhedmat";
            this.cmbMahaleKhedmat.TabIndex = 18;
            // 
            // cmbVahedhaye_Sazemany
            // 
            this.cmbVahedhaye_Sazemany.Location = new System.Drawing.Point(318, 118);
            this.cmbVahedhaye_Sazemany.Size = new System.Drawing.Size(150, 24);
            this.cmbVahedhaye_Sazemany.Name = "cmbVahedhaye_Sazemany";
            this.cmbVahedhaye_Sazemany.TabIndex = 19;
            // 
            // txtDt_BSdr
            // 
            this.txtDt_BSdr.Location = new System.Drawing.Point(474, 118);
            this.txtDt_BSdr.Size = new System.Drawing.Size(150, 24);
            this.txtDt_BSdr.Name = "txtDt_BSdr";
            this.txtDt_BSdr.TabIndex = 20;
            // 
            // cmbMashagel_Sazemany
            // 
            this.cmbMashagel_Sazemany.Location = new System.Drawing.Point(630, 118);
            this.cmbMashagel_Sazemany.Size = new System.Drawing.Size(150, 24);
            this.cmbMashagel_Sazemany.Name = "cmbMashagel_Sazemany";
            this.cmbMashagel_Sazemany.TabIndex = 21;
            // 
            // cmbType_Gard
            // 
            this.cmbType_Gard.Location = new System.Drawing.Point(6, 148);
            this.cmbType_Gard.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Gard.Name = "cmbType_Gard";
            this.cmbType_Gard.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5"});
            this.cmbType_Gard.TabIndex = 22;
            // 
            // cmbType_Estekhdam
            // 
            this.cmbType_Estekhdam.Location = new System.Drawing.Point(162, 148);
            this.cmbType_Estekhdam.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Estekhdam.Name = "cmbType_Estekhdam";
            this.cmbType_Estekhdam.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5", "کد 6"});
            this.cmbType_Estekhdam.TabIndex = 23;
            // 
            // cmbType_Malyat
            // 
            this.cmbType_Malyat.Location = new System.Drawing.Point(318, 148);
            this.cmbType_Malyat.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Malyat.Name = "cmbType_Malyat";
            this.cmbType_Malyat.Items.AddRange(new object[] {"بدون مالیات", "جدول مالیات", "درصد ثابت"});
            this.cmbType_Malyat.TabIndex = 24;
            // 
            // txtD_Moaf
            // 
            this.txtD_Moaf.Location = new System.Drawing.Point(474, 148);
            this.txtD_Moaf.Size = new System.Drawing.Size(150, 24);
            this.txtD_Moaf.Name = "txtD_Moaf";
            this.txtD_Moaf.TabIndex = 25;
            // 
            // txtD_Mlyat
            // 
            this.txtD_Mlyat.Location = new System.Drawing.Point(630, 148);
            this.txtD_Mlyat.Size = new System.Drawing.Size(150, 24);
            this.txtD_Mlyat.Name = "txtD_Mlyat";
            this.txtD_Mlyat.TabIndex = 26;
            // 
            // cmbType_Zakh_Mablag
            // 
            this.cmbType_Zakh_Mablag.Location = new System.Drawing.Point(6, 178);
            this.cmbType_Zakh_Mablag.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Zakh_Mablag.Name = "cmbType_Zakh_Mablag";
            this.cmbType_Zakh_Mablag.Items.AddRange(new object[] {"بدون مبلغ", "با مبلغ"});
            this.cmbType_Zakh_Mablag.TabIndex = 27;
            // 
            // txtZakh_Mablag1
            // 
            this.txtZakh_Mablag1.Location = new System.Drawing.Point(162, 178);
            this.txtZakh_Mablag1.Size = new System.Drawing.Size(150, 24);
            this.txtZakh_Mablag1.Name = "txtZakh_Mablag1";
            this.txtZakh_Mablag1.TabIndex = 28;
            // 
            // lblType_Zakhire_Mablag
            // 
            this.lblType_Zakhire_Mablag.Location = new System.Drawing.Point(318, 178);
            this.lblType_Zakhire_Mablag.Size = new System.Drawing.Size(150, 20);
            this.lblType_Zakhire_Mablag.Name = "lblType_Zakhire_Mablag";
            this.lblType_Zakhire_Mablag.TabIndex = 29;
            // 
            // txtZakh_Mablag2
            // 
            this.txtZakh_Mablag2.Location = new System.Drawing.Point(474, 178);
            this.txtZakh_Mablag2.Size = new System.Drawing.Size(150, 24);
            this.txtZakh_Mablag2.Name = "txtZakh_Mablag2";
            this.txtZakh_Mablag2.TabIndex = 30;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.txtSearch_TarafHesab);
            this.groupPanel2.Controls.Add(this.dgTarafHesab);
            this.groupPanel2.Controls.Add(this.cmbSearch_TarafHesab);
            this.groupPanel2.Controls.Add(this.chkSerach_Tarafhesab);
            this.groupPanel2.Location = new System.Drawing.Point(6, 208);
            this.groupPanel2.Size = new System.Drawing.Size(380, 308);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Text = "";
            this.groupPanel2.TabIndex = 31;
            // 
            // cmbBime
            // 
            this.cmbBime.Location = new System.Drawing.Point(392, 208);
            this.cmbBime.Size = new System.Drawing.Size(150, 24);
            this.cmbBime.Name = "cmbBime";
            this.cmbBime.TabIndex = 32;
            // 
            // txtHog_PRoz_Bime
            // 
            this.txtHog_PRoz_Bime.Location = new System.Drawing.Point(548, 208);
            this.txtHog_PRoz_Bime.Size = new System.Drawing.Size(150, 24);
            this.txtHog_PRoz_Bime.Name = "txtHog_PRoz_Bime";
            this.txtHog_PRoz_Bime.TabIndex = 33;
            // 
            // chkBime_Mzy
            // 
            this.chkBime_Mzy.Location = new System.Drawing.Point(704, 208);
            this.chkBime_Mzy.Size = new System.Drawing.Size(170, 24);
            this.chkBime_Mzy.Name = "chkBime_Mzy";
            this.chkBime_Mzy.Text = "chkBime_Mzy";
            this.chkBime_Mzy.TabIndex = 34;
            // 
            // cmbType_Bime_Darayi
            // 
            this.cmbType_Bime_Darayi.Location = new System.Drawing.Point(6, 522);
            this.cmbType_Bime_Darayi.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Bime_Darayi.Name = "cmbType_Bime_Darayi";
            this.cmbType_Bime_Darayi.Items.AddRange(new object[] {"کد 1", "کد 2", "کد 3", "کد 4", "کد 5"});
            this.cmbType_Bime_Darayi.TabIndex = 35;
            // 
            // cmbType_Vorod_Khoroj
            // 
            this.cmbType_Vorod_Khoroj.Location = new System.Drawing.Point(162, 522);
            this.cmbType_Vorod_Khoroj.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Vorod_Khoroj.Name = "cmbType_Vorod_Khoroj";
            this.cmbType_Vorod_Khoroj.Items.AddRange(new object[] {"ورود", "خروج"});
            this.cmbType_Vorod_Khoroj.TabIndex = 36;
            // 
            // groupPanel4
            // 
            this.groupPanel4.Controls.Add(this.dgKosorat_Mostr);
            this.groupPanel4.Location = new System.Drawing.Point(318, 522);
            this.groupPanel4.Size = new System.Drawing.Size(380, 248);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Text = "";
            this.groupPanel4.TabIndex = 37;
            // 
            // chkEzaf_M_B
            // 
            this.chkEzaf_M_B.Location = new System.Drawing.Point(704, 522);
            this.chkEzaf_M_B.Size = new System.Drawing.Size(170, 24);
            this.chkEzaf_M_B.Name = "chkEzaf_M_B";
            this.chkEzaf_M_B.Text = "chkEzaf_M_B";
            this.chkEzaf_M_B.TabIndex = 38;
            // 
            // chkEzaf_T_B
            // 
            this.chkEzaf_T_B.Location = new System.Drawing.Point(6, 776);
            this.chkEzaf_T_B.Size = new System.Drawing.Size(170, 24);
            this.chkEzaf_T_B.Name = "chkEzaf_T_B";
            this.chkEzaf_T_B.Text = "chkEzaf_T_B";
            this.chkEzaf_T_B.TabIndex = 39;
            // 
            // chkEzaf_K_B
            // 
            this.chkEzaf_K_B.Location = new System.Drawing.Point(182, 776);
            this.chkEzaf_K_B.Size = new System.Drawing.Size(170, 24);
            this.chkEzaf_K_B.Name = "chkEzaf_K_B";
            this.chkEzaf_K_B.Text = "chkEzaf_K_B";
            this.chkEzaf_K_B.TabIndex = 40;
            // 
            // chkM_M
            // 
            this.chkM_M.Location = new System.Drawing.Point(358, 776);
            this.chkM_M.Size = new System.Drawing.Size(170, 24);
            this.chkM_M.Name = "chkM_M";
            this.chkM_M.Text = "chkM_M";
            this.chkM_M.TabIndex = 41;
            // 
            // chkEzaf_T_M
            // 
            this.chkEzaf_T_M.Location = new System.Drawing.Point(534, 776);
            this.chkEzaf_T_M.Size = new System.Drawing.Size(170, 24);
            this.chkEzaf_T_M.Name = "chkEzaf_T_M";
            this.chkEzaf_T_M.Text = "chkEzaf_T_M";
            this.chkEzaf_T_M.TabIndex = 42;
            // 
            // chkEzaf_K_M
            // 
            this.chkEzaf_K_M.Location = new System.Drawing.Point(710, 776);
            this.chkEzaf_K_M.Size = new System.Drawing.Size(170, 24);
            this.chkEzaf_K_M.Name = "chkEzaf_K_M";
            this.chkEzaf_K_M.Text = "chkEzaf_K_M";
            this.chkEzaf_K_M.TabIndex = 43;
            // 
            // txtMblgHog_P_Roz
            // 
            this.txtMblgHog_P_Roz.Location = new System.Drawing.Point(6, 806);
            this.txtMblgHog_P_Roz.Size = new System.Drawing.Size(150, 24);
            this.txtMblgHog_P_Roz.Name = "txtMblgHog_P_Roz";
            this.txtMblgHog_P_Roz.TabIndex = 44;
            // 
            // txtMblg_PMorkhsi_Roz
            // 
            this.txtMblg_PMorkhsi_Roz.Location = new System.Drawing.Point(162, 806);
            this.txtMblg_PMorkhsi_Roz.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PMorkhsi_Roz.Name = "txtMblg_PMorkhsi_Roz";
            this.txtMblg_PMorkhsi_Roz.TabIndex = 45;
            // 
            // txtMblg_PGhybt_Roz
            // 
            this.txtMblg_PGhybt_Roz.Location = new System.Drawing.Point(318, 806);
            this.txtMblg_PGhybt_Roz.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PGhybt_Roz.Name = "txtMblg_PGhybt_Roz";
            this.txtMblg_PGhybt_Roz.TabIndex = 46;
            // 
            // txtMblg_PEzaf_Tld_Sat
            // 
            this.txtMblg_PEzaf_Tld_Sat.Location = new System.Drawing.Point(474, 806);
            this.txtMblg_PEzaf_Tld_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PEzaf_Tld_Sat.Name = "txtMblg_PEzaf_Tld_Sat";
            this.txtMblg_PEzaf_Tld_Sat.TabIndex = 47;
            // 
            // txtMblg_PEzaf_Kar_Tatil_Sat
            // 
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Location = new System.Drawing.Point(630, 806);
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PEzaf_Kar_Tatil_Sat.Name = "txtMblg_PEzaf_Kar_Tatil_Sat";
            this.txtMblg_PEzaf_Kar_Tatil_Sat.TabIndex = 48;
            // 
            // txtMblg_PEzaf_Sat
            // 
            this.txtMblg_PEzaf_Sat.Location = new System.Drawing.Point(6, 836);
            this.txtMblg_PEzaf_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PEzaf_Sat.Name = "txtMblg_PEzaf_Sat";
            this.txtMblg_PEzaf_Sat.TabIndex = 49;
            // 
            // txtHog_P_Sat
            // 
            this.txtHog_P_Sat.Location = new System.Drawing.Point(162, 836);
            this.txtHog_P_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtHog_P_Sat.Name = "txtHog_P_Sat";
            this.txtHog_P_Sat.TabIndex = 50;
            // 
            // txtMblg_PMamor_Sat
            // 
            this.txtMblg_PMamor_Sat.Location = new System.Drawing.Point(318, 836);
            this.txtMblg_PMamor_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PMamor_Sat.Name = "txtMblg_PMamor_Sat";
            this.txtMblg_PMamor_Sat.TabIndex = 51;
            // 
            // txtMblg_PKasr_Sat
            // 
            this.txtMblg_PKasr_Sat.Location = new System.Drawing.Point(474, 836);
            this.txtMblg_PKasr_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PKasr_Sat.Name = "txtMblg_PKasr_Sat";
            this.txtMblg_PKasr_Sat.TabIndex = 52;
            // 
            // txtMblg_PTakh_Sat
            // 
            this.txtMblg_PTakh_Sat.Location = new System.Drawing.Point(630, 836);
            this.txtMblg_PTakh_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PTakh_Sat.Name = "txtMblg_PTakh_Sat";
            this.txtMblg_PTakh_Sat.TabIndex = 53;
            // 
            // txtMblg_PMamor_Roz
            // 
            this.txtMblg_PMamor_Roz.Location = new System.Drawing.Point(6, 866);
            this.txtMblg_PMamor_Roz.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PMamor_Roz.Name = "txtMblg_PMamor_Roz";
            this.txtMblg_PMamor_Roz.TabIndex = 54;
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.dgMazayaye_Mostar);
            this.groupPanel3.Location = new System.Drawing.Point(162, 866);
            this.groupPanel3.Size = new System.Drawing.Size(380, 248);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Text = "";
            this.groupPanel3.TabIndex = 55;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(548, 866);
            this.btnDel.Size = new System.Drawing.Size(130, 30);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "btnDel";
            this.btnDel.TabIndex = 56;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(684, 866);
            this.btnNew.Size = new System.Drawing.Size(130, 30);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "btnNew";
            this.btnNew.TabIndex = 57;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(6, 1120);
            this.btnSave.Size = new System.Drawing.Size(130, 30);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "btnSave";
            this.btnSave.TabIndex = 58;
            // 
            // LState
            // 
            this.LState.Location = new System.Drawing.Point(142, 1120);
            this.LState.Size = new System.Drawing.Size(150, 20);
            this.LState.Name = "LState";
            this.LState.TabIndex = 59;
            // 
            // txtMbg_M_M
            // 
            this.txtMbg_M_M.Location = new System.Drawing.Point(298, 1120);
            this.txtMbg_M_M.Size = new System.Drawing.Size(150, 24);
            this.txtMbg_M_M.Name = "txtMbg_M_M";
            this.txtMbg_M_M.TabIndex = 60;
            // 
            // txtMblg_PKar_Tatil_Sat
            // 
            this.txtMblg_PKar_Tatil_Sat.Location = new System.Drawing.Point(454, 1120);
            this.txtMblg_PKar_Tatil_Sat.Size = new System.Drawing.Size(150, 24);
            this.txtMblg_PKar_Tatil_Sat.Name = "txtMblg_PKar_Tatil_Sat";
            this.txtMblg_PKar_Tatil_Sat.TabIndex = 61;
            // 
            // txtMoaf_DMal_Mzy_GMzy
            // 
            this.txtMoaf_DMal_Mzy_GMzy.Location = new System.Drawing.Point(610, 1120);
            this.txtMoaf_DMal_Mzy_GMzy.Size = new System.Drawing.Size(150, 24);
            this.txtMoaf_DMal_Mzy_GMzy.Name = "txtMoaf_DMal_Mzy_GMzy";
            this.txtMoaf_DMal_Mzy_GMzy.TabIndex = 62;
            // 
            // txtMoaf_MMal_Mzy_GMzy
            // 
            this.txtMoaf_MMal_Mzy_GMzy.Location = new System.Drawing.Point(6, 1156);
            this.txtMoaf_MMal_Mzy_GMzy.Size = new System.Drawing.Size(150, 24);
            this.txtMoaf_MMal_Mzy_GMzy.Name = "txtMoaf_MMal_Mzy_GMzy";
            this.txtMoaf_MMal_Mzy_GMzy.TabIndex = 63;
            // 
            // Select_TarafHesab
            // 
            this.Select_TarafHesab.DataPropertyName = "Select_TarafHesab";
            this.Select_TarafHesab.HeaderText = "Select_TarafHesab";
            this.Select_TarafHesab.Name = "Select_TarafHesab";
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "Code_TarafHesab";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // Mbg_MzyMostr
            // 
            this.Mbg_MzyMostr.DataPropertyName = "Mbg_MzyMostr";
            this.Mbg_MzyMostr.HeaderText = "Mbg_MzyMostr";
            this.Mbg_MzyMostr.Name = "Mbg_MzyMostr";
            // 
            // ID_tbl_MzyMostr
            // 
            this.ID_tbl_MzyMostr.DataPropertyName = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.HeaderText = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.Name = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.Visible = false;
            // 
            // ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
            // 
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.DataPropertyName = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.HeaderText = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Name = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Visible = false;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "Name_TarafHesab";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "clmRadif1";
            this.clmRadif1.Name = "clmRadif1";
            // 
            // Nam_MzyMostr
            // 
            this.Nam_MzyMostr.DataPropertyName = "Nam_MzyMostr";
            this.Nam_MzyMostr.HeaderText = "Nam_MzyMostr";
            this.Nam_MzyMostr.Name = "Nam_MzyMostr";
            // 
            // clmRadif2
            // 
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "clmRadif2";
            this.clmRadif2.Name = "clmRadif2";
            // 
            // Nam_KosMostr
            // 
            this.Nam_KosMostr.DataPropertyName = "Nam_KosMostr";
            this.Nam_KosMostr.HeaderText = "Nam_KosMostr";
            this.Nam_KosMostr.Name = "Nam_KosMostr";
            // 
            // Mbg_KosMostr
            // 
            this.Mbg_KosMostr.DataPropertyName = "Mbg_KosMostr";
            this.Mbg_KosMostr.HeaderText = "Mbg_KosMostr";
            this.Mbg_KosMostr.Name = "Mbg_KosMostr";
            // 
            // ID_tbl_KosMostr
            // 
            this.ID_tbl_KosMostr.DataPropertyName = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.HeaderText = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.Name = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.Visible = false;
            // 
            // ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1
            // 
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.DataPropertyName = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1";
            this.ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1.HeaderText = "ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1";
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
            // frmSodor_Ahkam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(900, 700);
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
            this.MainMenuStrip = this.menuStrip1;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSodor_Ahkam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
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

        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
