namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmBargasht_AZ_Forosh
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.DgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label5 = new System.Windows.Forms.Label();
            this.chkSave_TarafHesab = new System.Windows.Forms.CheckBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.btnSave_Nesye = new System.Windows.Forms.Button();
            this.btnDetail_TarafHesab = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnKardeks = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.LblMain_Group = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TCount_Kol_Mablagh2 = new System.Windows.Forms.TextBox();
            this.TBagimande = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHazine_Factor = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.btnGest = new System.Windows.Forms.Button();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnPardakht = new System.Windows.Forms.Button();
            this.btnNagd = new System.Windows.Forms.Button();
            this.TMablagh_Avarez = new System.Windows.Forms.TextBox();
            this.TMablagh_Maliyat = new System.Windows.Forms.TextBox();
            this.txtKala_Selected_Group = new System.Windows.Forms.TextBox();
            this.btnSelect_GroupKala = new System.Windows.Forms.Button();
            this.txtSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnClean_Refresh_Search_Kala = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDev_Group_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdoBargasht_Forosh_Khareji = new System.Windows.Forms.RadioButton();
            this.rdoBargasht_Forosh_Dakheli = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtMablagh_Koll = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtJam_Takhfifat = new System.Windows.Forms.TextBox();
            this.txtTedad_Sofaresh = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.T1 = new System.Windows.Forms.TextBox();
            this.T4 = new System.Windows.Forms.TextBox();
            this.L4 = new System.Windows.Forms.Label();
            this.T3 = new System.Windows.Forms.TextBox();
            this.L3 = new System.Windows.Forms.Label();
            this.T2 = new System.Windows.Forms.TextBox();
            this.L2 = new System.Windows.Forms.Label();
            this.T7 = new System.Windows.Forms.TextBox();
            this.L7 = new System.Windows.Forms.Label();
            this.T6 = new System.Windows.Forms.TextBox();
            this.L6 = new System.Windows.Forms.Label();
            this.T5 = new System.Windows.Forms.TextBox();
            this.L5 = new System.Windows.Forms.Label();
            this.txtTakhfif_Nagdi_Darsad_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMaliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearch = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDesc_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAtf_Sanad = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Rasid_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.Name_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.p6 = new System.Windows.Forms.ToolStripMenuItem();
            this.p7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.txtMbg_Bahaye_DarAmad_Barname = new System.Windows.Forms.Label();
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.txtDc_Barname = new System.Windows.Forms.RichTextBox();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtVz_MgK = new DorlaRex.Cyvivan_TexBoxs();
            this.label65 = new System.Windows.Forms.Label();
            this.txtVz_DsK = new DorlaRex.Cyvivan_TexBoxs();
            this.label63 = new System.Windows.Forms.Label();
            this.txtVz_Tozin = new DorlaRex.Cyvivan_TexBoxs();
            this.label62 = new System.Windows.Forms.Label();
            this.txtVz_Por = new DorlaRex.Cyvivan_TexBoxs();
            this.label44 = new System.Windows.Forms.Label();
            this.txtVz_Khali = new DorlaRex.Cyvivan_TexBoxs();
            this.label45 = new System.Windows.Forms.Label();
            this.dgHaml_Barname = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnPrint_Haml_Barname = new System.Windows.Forms.Button();
            this.cmbtbl_Comp_Barbari = new System.Windows.Forms.ComboBox();
            this.btnNew_Haml_Barname = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.txtVz_Khales = new DorlaRex.Cyvivan_TexBoxs();
            this.label76 = new System.Windows.Forms.Label();
            this.timPicker_Tm_Barname = new System.Windows.Forms.DateTimePicker();
            this.btnDel_Haml_Barname = new System.Windows.Forms.Button();
            this.btnAdd_Haml_Barname = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.cmbtbl_Khod = new System.Windows.Forms.ComboBox();
            this.txtDt_Barname = new System.Windows.Forms.MaskedTextBox();
            this.txtN_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNationalid_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAddress_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTell_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.dgBahSayer = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgBahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_dgBahSayer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_dgBahSayer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label54 = new System.Windows.Forms.Label();
            this.dgBahBascol = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgBahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_dgBahBascol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_dgBahBascol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label52 = new System.Windows.Forms.Label();
            this.dgBahBim = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgBahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_dgBahBim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_dgBahBim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label50 = new System.Windows.Forms.Label();
            this.dgBahKeraye = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_dgBahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_dgBahKeraye = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_dgBahKeraye = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.p9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p10 = new System.Windows.Forms.ToolStripMenuItem();
            this.Nam_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nm_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Taraf_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nationalid_Taraf_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell_Taraf_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Taraf_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_Khali = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_Por = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_Tozin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_DsK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_MgK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vz_Khales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_BahKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_BahKeraye = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_BahKeraye = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_BahBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_BahBim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_BahBim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_BahBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_BahBascol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_BahBascol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_BahSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_BahSayer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_BahSayer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtID_tbl_FF = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbNumber_Factor_Forosh = new System.Windows.Forms.ComboBox();
            this.lblPorsant_Bzy = new System.Windows.Forms.Label();
            this.txtPorsant_Bzy = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Bed_Haz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Ba_Takh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Ba_Haz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Kol_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhfif_Radif_Megdar_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhfif_Radif_Darsad_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_AZ_TK_Haz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_PasAz_Takhfif_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Khales_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MO_Az_FO_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Bah_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailCustomer1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.DGDarAmad = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DgDarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmad_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmad1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmad_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_DarAmad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DarAmad_Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMbg_Maliyat_DarAmad = new System.Windows.Forms.Label();
            this.txtMbg_DarAmad = new System.Windows.Forms.Label();
            this.btnDel_Row_DarAmad = new System.Windows.Forms.Button();
            this.btnAdd_Row_DarAmad = new System.Windows.Forms.Button();
            this.txtHazine_ByCompany = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMaliyat_Hazine_ByCompany = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtHazine_ByCustomer = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtMaliyat_Hazine_ByCustomer = new System.Windows.Forms.Label();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.DGHazine = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGHazine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_Haz_Fact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_Haz_Fact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Maliyat_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_Maliyat_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkIsHavale = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGDarAmad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Location = new System.Drawing.Point(8, 8);
            this.txtDate_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDate_Factor.TabIndex = 0;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(154, 8);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbTarafHesab_Factor.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(300, 8);
            this.label15.Size = new System.Drawing.Size(120, 22);
            this.label15.TabIndex = 2;
            // 
            // pictureDel
            // 
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Location = new System.Drawing.Point(426, 8);
            this.pictureDel.Size = new System.Drawing.Size(140, 22);
            this.pictureDel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(572, 8);
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(698, 8);
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(824, 8);
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.TabIndex = 6;
            // 
            // DgFactor
            // 
            this.DgFactor.Name = "DgFactor";
            this.DgFactor.AllowUserToAddRows = false;
            this.DgFactor.Location = new System.Drawing.Point(8, 36);
            this.DgFactor.Size = new System.Drawing.Size(600, 200);
            this.DgFactor.TabIndex = 7;
            this.DgFactor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.Name_Kala,
                this.Code_Kala,
                this.Name_Anbar,
                this.Vahede_Name,
                this.V_Asl,
                this.V_Fare,
                this.Tedad,
                this.Tedad1,
                this.Fi_Bed_Haz,
                this.Fi_Ba_Takh,
                this.Fi_Ba_Haz,
                this.Mablagh_Kol_Radif,
                this.Takhfif_Radif_Megdar_Kala,
                this.Takhfif_Radif_Darsad_Kala,
                this.M_P_AZ_TK_Haz,
                this.Mablagh_PasAz_Takhfif_Radif,
                this.M_AV_Radf_K,
                this.Mablagh_Khales_Radif,
                this.ClmDel,
                this.ID_tbl_Anbar,
                this.ID_tbl_Kala,
                this.ID_tblVahede_Kala,
                this.MA_Radf_K,
                this.AV_Radf_K,
                this.MO_Az_FO_Kala,
                this.ID_tbl_F_Aglm,
                this.Mablagh_Bah_Radif,
                this.Mogayese_Shode_Ast});
            this.DgFactor.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgFactor_CellEndEdit);
            this.DgFactor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgFactor_CellClick);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(614, 36);
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 8;
            // 
            // chkSave_TarafHesab
            // 
            this.chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(740, 36);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.chkSave_TarafHesab.TabIndex = 9;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(846, 36);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 10;
            // 
            // toolTip1
            // 
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(992, 36);
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(8, 242);
            this.panel3.Size = new System.Drawing.Size(600, 200);
            this.panel3.TabIndex = 12;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(614, 242);
            this.button8.Size = new System.Drawing.Size(100, 22);
            this.button8.TabIndex = 13;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت (F2)";
            this.btnSave_Nesye.Location = new System.Drawing.Point(720, 242);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 22);
            this.btnSave_Nesye.TabIndex = 14;
            // 
            // btnDetail_TarafHesab
            // 
            this.btnDetail_TarafHesab.Name = "btnDetail_TarafHesab";
            this.btnDetail_TarafHesab.Location = new System.Drawing.Point(826, 242);
            this.btnDetail_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.btnDetail_TarafHesab.TabIndex = 15;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(932, 242);
            this.btnBack.Size = new System.Drawing.Size(100, 22);
            this.btnBack.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(1038, 242);
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.TabIndex = 17;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(8, 448);
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.TabIndex = 18;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Location = new System.Drawing.Point(134, 448);
            this.btnPeyvast.Size = new System.Drawing.Size(100, 22);
            this.btnPeyvast.TabIndex = 19;
            // 
            // btnKardeks
            // 
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Location = new System.Drawing.Point(240, 448);
            this.btnKardeks.Size = new System.Drawing.Size(100, 22);
            this.btnKardeks.TabIndex = 20;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید (F5)";
            this.btnNew.Location = new System.Drawing.Point(346, 448);
            this.btnNew.Size = new System.Drawing.Size(100, 22);
            this.btnNew.TabIndex = 21;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(452, 448);
            this.LState.Size = new System.Drawing.Size(120, 22);
            this.LState.TabIndex = 22;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(578, 448);
            this.label24.Size = new System.Drawing.Size(120, 22);
            this.label24.TabIndex = 23;
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.Location = new System.Drawing.Point(704, 448);
            this.txtDate_Create.Size = new System.Drawing.Size(140, 22);
            this.txtDate_Create.TabIndex = 24;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(850, 448);
            this.label28.Size = new System.Drawing.Size(120, 22);
            this.label28.TabIndex = 25;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(976, 448);
            this.label29.Size = new System.Drawing.Size(120, 22);
            this.label29.TabIndex = 26;
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(8, 476);
            this.label30.Size = new System.Drawing.Size(120, 22);
            this.label30.TabIndex = 27;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(134, 476);
            this.txtUsername.Size = new System.Drawing.Size(140, 22);
            this.txtUsername.TabIndex = 28;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(280, 476);
            this.label16.Size = new System.Drawing.Size(120, 22);
            this.label16.TabIndex = 29;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(406, 476);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor.TabIndex = 30;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Location = new System.Drawing.Point(552, 476);
            this.groupPanel1.Size = new System.Drawing.Size(600, 200);
            this.groupPanel1.TabIndex = 31;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(8, 682);
            this.btnAdd.Size = new System.Drawing.Size(100, 22);
            this.btnAdd.TabIndex = 32;
            // 
            // LblMain_Group
            // 
            this.LblMain_Group.Name = "LblMain_Group";
            this.LblMain_Group.Location = new System.Drawing.Point(114, 682);
            this.LblMain_Group.Size = new System.Drawing.Size(120, 22);
            this.LblMain_Group.TabIndex = 33;
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(240, 682);
            this.labelX1.Size = new System.Drawing.Size(120, 22);
            this.labelX1.TabIndex = 34;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Location = new System.Drawing.Point(366, 682);
            this.chkFactor_Controled.Size = new System.Drawing.Size(100, 22);
            this.chkFactor_Controled.TabIndex = 35;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Location = new System.Drawing.Point(472, 682);
            this.groupPanel2.Size = new System.Drawing.Size(600, 200);
            this.groupPanel2.TabIndex = 36;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Text = "0";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(8, 888);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 37;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Text = "0";
            this.TBagimande.Location = new System.Drawing.Point(154, 888);
            this.TBagimande.Size = new System.Drawing.Size(140, 22);
            this.TBagimande.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(300, 888);
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.TabIndex = 39;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(426, 888);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 40;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(572, 888);
            this.label32.Size = new System.Drawing.Size(120, 22);
            this.label32.TabIndex = 41;
            // 
            // txtHazine_Factor
            // 
            this.txtHazine_Factor.Name = "txtHazine_Factor";
            this.txtHazine_Factor.Text = "0";
            this.txtHazine_Factor.Location = new System.Drawing.Point(698, 888);
            this.txtHazine_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtHazine_Factor.TabIndex = 42;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(844, 888);
            this.label11.Size = new System.Drawing.Size(120, 22);
            this.label11.TabIndex = 43;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(970, 888);
            this.label26.Size = new System.Drawing.Size(120, 22);
            this.label26.TabIndex = 44;
            // 
            // btnGest
            // 
            this.btnGest.Name = "btnGest";
            this.btnGest.Location = new System.Drawing.Point(1096, 888);
            this.btnGest.Size = new System.Drawing.Size(100, 22);
            this.btnGest.TabIndex = 45;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Location = new System.Drawing.Point(8, 916);
            this.btnView_Sanad.Size = new System.Drawing.Size(100, 22);
            this.btnView_Sanad.TabIndex = 46;
            // 
            // btnPardakht
            // 
            this.btnPardakht.Name = "btnPardakht";
            this.btnPardakht.Location = new System.Drawing.Point(114, 916);
            this.btnPardakht.Size = new System.Drawing.Size(100, 22);
            this.btnPardakht.TabIndex = 47;
            // 
            // btnNagd
            // 
            this.btnNagd.Name = "btnNagd";
            this.btnNagd.Location = new System.Drawing.Point(220, 916);
            this.btnNagd.Size = new System.Drawing.Size(100, 22);
            this.btnNagd.TabIndex = 48;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Text = "0";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(326, 916);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Avarez.TabIndex = 49;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Text = "0";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(472, 916);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Maliyat.TabIndex = 50;
            // 
            // txtKala_Selected_Group
            // 
            this.txtKala_Selected_Group.Name = "txtKala_Selected_Group";
            this.txtKala_Selected_Group.Location = new System.Drawing.Point(618, 916);
            this.txtKala_Selected_Group.Size = new System.Drawing.Size(140, 22);
            this.txtKala_Selected_Group.TabIndex = 51;
            // 
            // btnSelect_GroupKala
            // 
            this.btnSelect_GroupKala.Name = "btnSelect_GroupKala";
            this.btnSelect_GroupKala.Location = new System.Drawing.Point(764, 916);
            this.btnSelect_GroupKala.Size = new System.Drawing.Size(100, 22);
            this.btnSelect_GroupKala.TabIndex = 52;
            // 
            // txtSelected_ID_tbl_G_Tee_Selected
            // 
            this.txtSelected_ID_tbl_G_Tee_Selected.Name = "txtSelected_ID_tbl_G_Tee_Selected";
            this.txtSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(870, 916);
            this.txtSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(140, 22);
            this.txtSelected_ID_tbl_G_Tee_Selected.TabIndex = 53;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(8, 944);
            this.DGSearch.Size = new System.Drawing.Size(600, 200);
            this.DGSearch.TabIndex = 54;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Name_Kala_DGSearch,
                this.Code_Kala_DGSearch,
                this.ID_tbl_Kala_DGSearch});
            // 
            // btnClean_Refresh_Search_Kala
            // 
            this.btnClean_Refresh_Search_Kala.Name = "btnClean_Refresh_Search_Kala";
            this.btnClean_Refresh_Search_Kala.Location = new System.Drawing.Point(614, 944);
            this.btnClean_Refresh_Search_Kala.Size = new System.Drawing.Size(100, 22);
            this.btnClean_Refresh_Search_Kala.TabIndex = 55;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(720, 944);
            this.label18.Size = new System.Drawing.Size(120, 22);
            this.label18.TabIndex = 56;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(846, 944);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 57;
            // 
            // txtDev_Group_TarafHesab
            // 
            this.txtDev_Group_TarafHesab.Name = "txtDev_Group_TarafHesab";
            this.txtDev_Group_TarafHesab.Location = new System.Drawing.Point(992, 944);
            this.txtDev_Group_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Group_TarafHesab.TabIndex = 58;
            // 
            // rdoBargasht_Forosh_Khareji
            // 
            this.rdoBargasht_Forosh_Khareji.Name = "rdoBargasht_Forosh_Khareji";
            this.rdoBargasht_Forosh_Khareji.Location = new System.Drawing.Point(8, 1150);
            this.rdoBargasht_Forosh_Khareji.Size = new System.Drawing.Size(100, 22);
            this.rdoBargasht_Forosh_Khareji.TabIndex = 59;
            // 
            // rdoBargasht_Forosh_Dakheli
            // 
            this.rdoBargasht_Forosh_Dakheli.Name = "rdoBargasht_Forosh_Dakheli";
            this.rdoBargasht_Forosh_Dakheli.Location = new System.Drawing.Point(114, 1150);
            this.rdoBargasht_Forosh_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoBargasht_Forosh_Dakheli.TabIndex = 60;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(220, 1150);
            this.label31.Size = new System.Drawing.Size(120, 22);
            this.label31.TabIndex = 61;
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(346, 1150);
            this.label33.Size = new System.Drawing.Size(120, 22);
            this.label33.TabIndex = 62;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(472, 1150);
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.TabIndex = 63;
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(598, 1150);
            this.label25.Size = new System.Drawing.Size(120, 22);
            this.label25.TabIndex = 64;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Text = "0";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(724, 1150);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Koll.TabIndex = 65;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(870, 1150);
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.TabIndex = 66;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(996, 1150);
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.TabIndex = 67;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(8, 1178);
            this.label38.Size = new System.Drawing.Size(120, 22);
            this.label38.TabIndex = 68;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(134, 1178);
            this.label36.Size = new System.Drawing.Size(120, 22);
            this.label36.TabIndex = 69;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(260, 1178);
            this.label22.Size = new System.Drawing.Size(120, 22);
            this.label22.TabIndex = 70;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(386, 1178);
            this.label35.Size = new System.Drawing.Size(120, 22);
            this.label35.TabIndex = 71;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(512, 1178);
            this.label37.Size = new System.Drawing.Size(120, 22);
            this.label37.TabIndex = 72;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(638, 1178);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Takhfifat.TabIndex = 73;
            // 
            // txtTedad_Sofaresh
            // 
            this.txtTedad_Sofaresh.Name = "txtTedad_Sofaresh";
            this.txtTedad_Sofaresh.Location = new System.Drawing.Point(784, 1178);
            this.txtTedad_Sofaresh.Size = new System.Drawing.Size(140, 22);
            this.txtTedad_Sofaresh.TabIndex = 74;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(930, 1178);
            this.label39.Size = new System.Drawing.Size(120, 22);
            this.label39.TabIndex = 75;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(1056, 1178);
            this.label13.Size = new System.Drawing.Size(120, 22);
            this.label13.TabIndex = 76;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(8, 1206);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 77;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(154, 1206);
            this.T4.Size = new System.Drawing.Size(140, 22);
            this.T4.TabIndex = 78;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Location = new System.Drawing.Point(300, 1206);
            this.L4.Size = new System.Drawing.Size(120, 22);
            this.L4.TabIndex = 79;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(426, 1206);
            this.T3.Size = new System.Drawing.Size(140, 22);
            this.T3.TabIndex = 80;
            // 
            // L3
            // 
            this.L3.Name = "L3";
            this.L3.Location = new System.Drawing.Point(572, 1206);
            this.L3.Size = new System.Drawing.Size(120, 22);
            this.L3.TabIndex = 81;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(698, 1206);
            this.T2.Size = new System.Drawing.Size(140, 22);
            this.T2.TabIndex = 82;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Location = new System.Drawing.Point(844, 1206);
            this.L2.Size = new System.Drawing.Size(120, 22);
            this.L2.TabIndex = 83;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(970, 1206);
            this.T7.Size = new System.Drawing.Size(140, 22);
            this.T7.TabIndex = 84;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Location = new System.Drawing.Point(8, 1234);
            this.L7.Size = new System.Drawing.Size(120, 22);
            this.L7.TabIndex = 85;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(134, 1234);
            this.T6.Size = new System.Drawing.Size(140, 22);
            this.T6.TabIndex = 86;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Location = new System.Drawing.Point(280, 1234);
            this.L6.Size = new System.Drawing.Size(120, 22);
            this.L6.TabIndex = 87;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(406, 1234);
            this.T5.Size = new System.Drawing.Size(140, 22);
            this.T5.TabIndex = 88;
            // 
            // L5
            // 
            this.L5.Name = "L5";
            this.L5.Location = new System.Drawing.Point(552, 1234);
            this.L5.Size = new System.Drawing.Size(120, 22);
            this.L5.TabIndex = 89;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(678, 1234);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 90;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(824, 1234);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 91;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(970, 1234);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 92;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(8, 1262);
            this.txtAvarez.Size = new System.Drawing.Size(140, 22);
            this.txtAvarez.TabIndex = 93;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(154, 1262);
            this.txtMaliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMaliyat.TabIndex = 94;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Text = "0";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(300, 1262);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Asli.TabIndex = 95;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(446, 1262);
            this.txtSearch.Size = new System.Drawing.Size(140, 22);
            this.txtSearch.TabIndex = 96;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(592, 1262);
            this.txtDesc_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDesc_Factor.TabIndex = 97;
            // 
            // txtAtf_Sanad
            // 
            this.txtAtf_Sanad.Name = "txtAtf_Sanad";
            this.txtAtf_Sanad.Location = new System.Drawing.Point(738, 1262);
            this.txtAtf_Sanad.Size = new System.Drawing.Size(140, 22);
            this.txtAtf_Sanad.TabIndex = 98;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(884, 1262);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 99;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(1030, 1262);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Sofaresh.TabIndex = 100;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(8, 1290);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 101;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Text = "0";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(154, 1290);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 102;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Text = "0";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(300, 1290);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Farei.TabIndex = 103;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(446, 1290);
            this.label14.Size = new System.Drawing.Size(120, 22);
            this.label14.TabIndex = 104;
            // 
            // Name_Kala_DGSearch
            // 
            this.Name_Kala_DGSearch.Name = "Name_Kala_DGSearch";
            this.Name_Kala_DGSearch.HeaderText = "Name_Kala_DGSearch";
            this.Name_Kala_DGSearch.DataPropertyName = "Name_Kala_DGSearch";
            // 
            // Code_Kala_DGSearch
            // 
            this.Code_Kala_DGSearch.Name = "Code_Kala_DGSearch";
            this.Code_Kala_DGSearch.HeaderText = "Code_Kala_DGSearch";
            this.Code_Kala_DGSearch.DataPropertyName = "Code_Kala_DGSearch";
            // 
            // ID_tbl_Kala_DGSearch
            // 
            this.ID_tbl_Kala_DGSearch.Name = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.HeaderText = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.DataPropertyName = "ID_tbl_Kala_DGSearch";
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "mnuPrint";
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Text = "p1";
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Text = "p2";
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Text = "p3";
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Text = "p4";
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "p5";
            // 
            // p6
            // 
            this.p6.Name = "p6";
            this.p6.Text = "p6";
            // 
            // p7
            // 
            this.p7.Name = "p7";
            this.p7.Text = "p7";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "toolStripMenuItem9";
            // 
            // p8
            // 
            this.p8.Name = "p8";
            this.p8.Text = "p8";
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Location = new System.Drawing.Point(572, 1290);
            this.tabControl2.Size = new System.Drawing.Size(600, 200);
            this.tabControl2.TabIndex = 105;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Location = new System.Drawing.Point(8, 1496);
            this.tabControlPanel1.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel1.TabIndex = 106;
            // 
            // tabItem1
            // 
            // 
            // txtMbg_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Bahaye_DarAmad_Barname.Name = "txtMbg_Bahaye_DarAmad_Barname";
            this.txtMbg_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(154, 1496);
            this.txtMbg_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Bahaye_DarAmad_Barname.TabIndex = 107;
            // 
            // txtMbg_Maliyat_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Name = "txtMbg_Maliyat_Bahaye_DarAmad_Barname";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = "0";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(280, 1496);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.TabIndex = 108;
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Location = new System.Drawing.Point(406, 1496);
            this.label66.Size = new System.Drawing.Size(120, 22);
            this.label66.TabIndex = 109;
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Location = new System.Drawing.Point(532, 1496);
            this.label68.Size = new System.Drawing.Size(120, 22);
            this.label68.TabIndex = 110;
            // 
            // txtDc_Barname
            // 
            this.txtDc_Barname.Name = "txtDc_Barname";
            this.txtDc_Barname.Location = new System.Drawing.Point(658, 1496);
            this.txtDc_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtDc_Barname.TabIndex = 111;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.Location = new System.Drawing.Point(8, 1524);
            this.dataGridViewX1.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewX1.TabIndex = 112;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.HeaderText = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.DataPropertyName = "dataGridViewTextBoxColumn23";
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.HeaderText = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.DataPropertyName = "dataGridViewTextBoxColumn24";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.HeaderText = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.DataPropertyName = "dataGridViewTextBoxColumn25";
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.HeaderText = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.DataPropertyName = "dataGridViewTextBoxColumn26";
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.HeaderText = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.DataPropertyName = "dataGridViewTextBoxColumn27";
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.HeaderText = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.DataPropertyName = "dataGridViewTextBoxColumn28";
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.HeaderText = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.DataPropertyName = "dataGridViewTextBoxColumn29";
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.HeaderText = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.DataPropertyName = "dataGridViewTextBoxColumn30";
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.HeaderText = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.DataPropertyName = "dataGridViewTextBoxColumn31";
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.HeaderText = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.DataPropertyName = "dataGridViewTextBoxColumn32";
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.HeaderText = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.DataPropertyName = "dataGridViewTextBoxColumn33";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.HeaderText = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.HeaderText = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "dataGridViewCheckBoxColumn2";
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Location = new System.Drawing.Point(614, 1524);
            this.button2.Size = new System.Drawing.Size(100, 22);
            this.button2.TabIndex = 113;
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Location = new System.Drawing.Point(720, 1524);
            this.button1.Size = new System.Drawing.Size(100, 22);
            this.button1.TabIndex = 114;
            // 
            // txtVz_MgK
            // 
            this.txtVz_MgK.Name = "txtVz_MgK";
            this.txtVz_MgK.Location = new System.Drawing.Point(826, 1524);
            this.txtVz_MgK.Size = new System.Drawing.Size(140, 22);
            this.txtVz_MgK.TabIndex = 115;
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Location = new System.Drawing.Point(972, 1524);
            this.label65.Size = new System.Drawing.Size(120, 22);
            this.label65.TabIndex = 116;
            // 
            // txtVz_DsK
            // 
            this.txtVz_DsK.Name = "txtVz_DsK";
            this.txtVz_DsK.Location = new System.Drawing.Point(8, 1730);
            this.txtVz_DsK.Size = new System.Drawing.Size(140, 22);
            this.txtVz_DsK.TabIndex = 117;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Location = new System.Drawing.Point(154, 1730);
            this.label63.Size = new System.Drawing.Size(120, 22);
            this.label63.TabIndex = 118;
            // 
            // txtVz_Tozin
            // 
            this.txtVz_Tozin.Name = "txtVz_Tozin";
            this.txtVz_Tozin.Text = "0";
            this.txtVz_Tozin.Location = new System.Drawing.Point(280, 1730);
            this.txtVz_Tozin.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Tozin.TabIndex = 119;
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Location = new System.Drawing.Point(426, 1730);
            this.label62.Size = new System.Drawing.Size(120, 22);
            this.label62.TabIndex = 120;
            // 
            // txtVz_Por
            // 
            this.txtVz_Por.Name = "txtVz_Por";
            this.txtVz_Por.Location = new System.Drawing.Point(552, 1730);
            this.txtVz_Por.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Por.TabIndex = 121;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(698, 1730);
            this.label44.Size = new System.Drawing.Size(120, 22);
            this.label44.TabIndex = 122;
            // 
            // txtVz_Khali
            // 
            this.txtVz_Khali.Name = "txtVz_Khali";
            this.txtVz_Khali.Location = new System.Drawing.Point(824, 1730);
            this.txtVz_Khali.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Khali.TabIndex = 123;
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(970, 1730);
            this.label45.Size = new System.Drawing.Size(120, 22);
            this.label45.TabIndex = 124;
            // 
            // dgHaml_Barname
            // 
            this.dgHaml_Barname.Name = "dgHaml_Barname";
            this.dgHaml_Barname.AllowUserToAddRows = false;
            this.dgHaml_Barname.Location = new System.Drawing.Point(8, 1758);
            this.dgHaml_Barname.Size = new System.Drawing.Size(600, 200);
            this.dgHaml_Barname.TabIndex = 125;
            this.dgHaml_Barname.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Nam_Comp_Barbari,
                this.Nm_Khod,
                this.N_Barname,
                this.Dt_Barname,
                this.Tm_Barname,
                this.Dc_Barname,
                this.Nam_Taraf_Barname,
                this.Nationalid_Taraf_Barname,
                this.Tell_Taraf_Barname,
                this.Address_Taraf_Barname,
                this.Vz_Khali,
                this.Vz_Por,
                this.Vz_Tozin,
                this.Vz_DsK,
                this.Vz_MgK,
                this.Vz_Khales,
                this.ID_tbl_Comp_Barbari,
                this.ID_tbl_Khod,
                this.ID_tbl_Barname,
                this.Cd_Moen_BahKeraye,
                this.Nam_Moen_BahKeraye,
                this.Cd_Tafsl_BahKeraye,
                this.Nam_Tafsl_BahKeraye,
                this.Name_tbl_Hesab_BahKeraye,
                this.ID_tbl_Hesab_BahKeraye,
                this.Mbg_BahKeraye,
                this.Mbg_Maliyat_BahKeraye,
                this.Darsad_Maliyat_BahKeraye,
                this.Name_TarafHesab_BahKeraye,
                this.ID_tbl_TarafHesab_BahKeraye,
                this.P_User_BahKeraye,
                this.P_Sh_BahKeraye,
                this.Cd_Moen_BahBim,
                this.Nam_Moen_BahBim,
                this.Cd_Tafsl_BahBim,
                this.Nam_Tafsl_BahBim,
                this.Name_tbl_Hesab_BahBim,
                this.ID_tbl_Hesab_BahBim,
                this.Mbg_BahBim,
                this.Mbg_Maliyat_BahBim,
                this.Darsad_Maliyat_BahBim,
                this.Name_TarafHesab_BahBim,
                this.ID_tbl_TarafHesab_BahBim,
                this.P_User_BahBim,
                this.P_Sh_BahBim,
                this.Cd_Moen_BahBascol,
                this.Nam_Moen_BahBascol,
                this.Cd_Tafsl_BahBascol,
                this.Nam_Tafsl_BahBascol,
                this.Name_tbl_Hesab_BahBascol,
                this.ID_tbl_Hesab_BahBascol,
                this.Mbg_BahBascol,
                this.Mbg_Maliyat_BahBascol,
                this.Darsad_Maliyat_BahBascol,
                this.Name_TarafHesab_BahBascol,
                this.ID_tbl_TarafHesab_BahBascol,
                this.P_User_BahBascol,
                this.P_Sh_BahBascol,
                this.Cd_Moen_BahSayer,
                this.Nam_Moen_BahSayer,
                this.Cd_Tafsl_BahSayer,
                this.Nam_Tafsl_BahSayer,
                this.Name_tbl_Hesab_BahSayer,
                this.ID_tbl_Hesab_BahSayer,
                this.Mbg_BahSayer,
                this.Mbg_Maliyat_BahSayer,
                this.Darsad_Maliyat_BahSayer,
                this.Name_TarafHesab_BahSayer,
                this.ID_tbl_TarafHesab_BahSayer,
                this.P_User_BahSayer,
                this.P_Sh_BahSayer});
            // 
            // btnPrint_Haml_Barname
            // 
            this.btnPrint_Haml_Barname.Name = "btnPrint_Haml_Barname";
            this.btnPrint_Haml_Barname.Location = new System.Drawing.Point(614, 1758);
            this.btnPrint_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnPrint_Haml_Barname.TabIndex = 126;
            // 
            // cmbtbl_Comp_Barbari
            // 
            this.cmbtbl_Comp_Barbari.Name = "cmbtbl_Comp_Barbari";
            this.cmbtbl_Comp_Barbari.Location = new System.Drawing.Point(720, 1758);
            this.cmbtbl_Comp_Barbari.Size = new System.Drawing.Size(140, 22);
            this.cmbtbl_Comp_Barbari.TabIndex = 127;
            // 
            // btnNew_Haml_Barname
            // 
            this.btnNew_Haml_Barname.Name = "btnNew_Haml_Barname";
            this.btnNew_Haml_Barname.Location = new System.Drawing.Point(866, 1758);
            this.btnNew_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnNew_Haml_Barname.TabIndex = 128;
            this.btnNew_Haml_Barname.Click += new System.EventHandler(this.btnNew_Haml_Barname_Click);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(972, 1758);
            this.label46.Size = new System.Drawing.Size(120, 22);
            this.label46.TabIndex = 129;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(8, 1964);
            this.label47.Size = new System.Drawing.Size(120, 22);
            this.label47.TabIndex = 130;
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Location = new System.Drawing.Point(134, 1964);
            this.label64.Size = new System.Drawing.Size(120, 22);
            this.label64.TabIndex = 131;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(260, 1964);
            this.label49.Size = new System.Drawing.Size(120, 22);
            this.label49.TabIndex = 132;
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(386, 1964);
            this.label53.Size = new System.Drawing.Size(120, 22);
            this.label53.TabIndex = 133;
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Location = new System.Drawing.Point(512, 1964);
            this.label56.Size = new System.Drawing.Size(120, 22);
            this.label56.TabIndex = 134;
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Location = new System.Drawing.Point(638, 1964);
            this.label61.Size = new System.Drawing.Size(120, 22);
            this.label61.TabIndex = 135;
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Location = new System.Drawing.Point(764, 1964);
            this.label57.Size = new System.Drawing.Size(120, 22);
            this.label57.TabIndex = 136;
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Location = new System.Drawing.Point(890, 1964);
            this.label60.Size = new System.Drawing.Size(120, 22);
            this.label60.TabIndex = 137;
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Location = new System.Drawing.Point(1016, 1964);
            this.label58.Size = new System.Drawing.Size(120, 22);
            this.label58.TabIndex = 138;
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Location = new System.Drawing.Point(8, 1992);
            this.label59.Size = new System.Drawing.Size(120, 22);
            this.label59.TabIndex = 139;
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Location = new System.Drawing.Point(134, 1992);
            this.label72.Size = new System.Drawing.Size(120, 22);
            this.label72.TabIndex = 140;
            // 
            // label73
            // 
            this.label73.Name = "label73";
            this.label73.Location = new System.Drawing.Point(260, 1992);
            this.label73.Size = new System.Drawing.Size(120, 22);
            this.label73.TabIndex = 141;
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.Location = new System.Drawing.Point(386, 1992);
            this.label74.Size = new System.Drawing.Size(120, 22);
            this.label74.TabIndex = 142;
            // 
            // txtVz_Khales
            // 
            this.txtVz_Khales.Name = "txtVz_Khales";
            this.txtVz_Khales.Text = "0";
            this.txtVz_Khales.Location = new System.Drawing.Point(512, 1992);
            this.txtVz_Khales.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Khales.TabIndex = 143;
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.Location = new System.Drawing.Point(658, 1992);
            this.label76.Size = new System.Drawing.Size(120, 22);
            this.label76.TabIndex = 144;
            // 
            // timPicker_Tm_Barname
            // 
            this.timPicker_Tm_Barname.Name = "timPicker_Tm_Barname";
            this.timPicker_Tm_Barname.Location = new System.Drawing.Point(784, 1992);
            this.timPicker_Tm_Barname.Size = new System.Drawing.Size(140, 22);
            this.timPicker_Tm_Barname.TabIndex = 145;
            // 
            // btnDel_Haml_Barname
            // 
            this.btnDel_Haml_Barname.Name = "btnDel_Haml_Barname";
            this.btnDel_Haml_Barname.Location = new System.Drawing.Point(930, 1992);
            this.btnDel_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Haml_Barname.TabIndex = 146;
            // 
            // btnAdd_Haml_Barname
            // 
            this.btnAdd_Haml_Barname.Name = "btnAdd_Haml_Barname";
            this.btnAdd_Haml_Barname.Location = new System.Drawing.Point(1036, 1992);
            this.btnAdd_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Haml_Barname.TabIndex = 147;
            this.btnAdd_Haml_Barname.Click += new System.EventHandler(this.btnAdd_Haml_Barname_Click);
            // 
            // label77
            // 
            this.label77.Name = "label77";
            this.label77.Location = new System.Drawing.Point(8, 2020);
            this.label77.Size = new System.Drawing.Size(120, 22);
            this.label77.TabIndex = 148;
            // 
            // cmbtbl_Khod
            // 
            this.cmbtbl_Khod.Name = "cmbtbl_Khod";
            this.cmbtbl_Khod.Location = new System.Drawing.Point(134, 2020);
            this.cmbtbl_Khod.Size = new System.Drawing.Size(140, 22);
            this.cmbtbl_Khod.TabIndex = 149;
            // 
            // txtDt_Barname
            // 
            this.txtDt_Barname.Name = "txtDt_Barname";
            this.txtDt_Barname.Location = new System.Drawing.Point(280, 2020);
            this.txtDt_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtDt_Barname.TabIndex = 150;
            // 
            // txtN_Barname
            // 
            this.txtN_Barname.Name = "txtN_Barname";
            this.txtN_Barname.Location = new System.Drawing.Point(426, 2020);
            this.txtN_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtN_Barname.TabIndex = 151;
            // 
            // txtNam_Taraf_Barname
            // 
            this.txtNam_Taraf_Barname.Name = "txtNam_Taraf_Barname";
            this.txtNam_Taraf_Barname.Location = new System.Drawing.Point(572, 2020);
            this.txtNam_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtNam_Taraf_Barname.TabIndex = 152;
            // 
            // txtNationalid_Taraf_Barname
            // 
            this.txtNationalid_Taraf_Barname.Name = "txtNationalid_Taraf_Barname";
            this.txtNationalid_Taraf_Barname.Location = new System.Drawing.Point(718, 2020);
            this.txtNationalid_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtNationalid_Taraf_Barname.TabIndex = 153;
            // 
            // txtAddress_Taraf_Barname
            // 
            this.txtAddress_Taraf_Barname.Name = "txtAddress_Taraf_Barname";
            this.txtAddress_Taraf_Barname.Location = new System.Drawing.Point(864, 2020);
            this.txtAddress_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtAddress_Taraf_Barname.TabIndex = 154;
            // 
            // txtTell_Taraf_Barname
            // 
            this.txtTell_Taraf_Barname.Name = "txtTell_Taraf_Barname";
            this.txtTell_Taraf_Barname.Location = new System.Drawing.Point(1010, 2020);
            this.txtTell_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtTell_Taraf_Barname.TabIndex = 155;
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Location = new System.Drawing.Point(8, 2048);
            this.tabControlPanel3.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel3.TabIndex = 156;
            // 
            // tabItem3
            // 
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(154, 2048);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 157;
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Location = new System.Drawing.Point(280, 2048);
            this.label70.Size = new System.Drawing.Size(120, 22);
            this.label70.TabIndex = 158;
            // 
            // dgBahSayer
            // 
            this.dgBahSayer.Name = "dgBahSayer";
            this.dgBahSayer.AllowUserToAddRows = false;
            this.dgBahSayer.Location = new System.Drawing.Point(406, 2048);
            this.dgBahSayer.Size = new System.Drawing.Size(600, 200);
            this.dgBahSayer.TabIndex = 159;
            this.dgBahSayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn23,
                this.dataGridViewTextBoxColumn24,
                this.dataGridViewTextBoxColumn25,
                this.dataGridViewTextBoxColumn26,
                this.dataGridViewTextBoxColumn27,
                this.dataGridViewTextBoxColumn28,
                this.dataGridViewTextBoxColumn29,
                this.dataGridViewTextBoxColumn30,
                this.dataGridViewTextBoxColumn31,
                this.dataGridViewTextBoxColumn32,
                this.dataGridViewTextBoxColumn33,
                this.dataGridViewCheckBoxColumn1,
                this.dataGridViewCheckBoxColumn2,
                this.Cd_Moen_dgBahSayer,
                this.Nam_Moen_dgBahSayer,
                this.Cd_Tafsl_dgBahSayer,
                this.Nam_Tafsl_dgBahSayer,
                this.Name_tbl_Hesab_dgBahSayer,
                this.ID_tbl_Hesab_dgBahSayer,
                this.Mbg_dgBahSayer,
                this.Mbg_Maliyat_dgBahSayer,
                this.Darsad_Maliyat_dgBahSayer,
                this.Name_TarafHesab_dgBahSayer,
                this.ID_tbl_TarafHesab_dgBahSayer,
                this.P_User_dgBahSayer,
                this.P_Sh_dgBahSayer});
            // 
            // Cd_Moen_dgBahSayer
            // 
            this.Cd_Moen_dgBahSayer.Name = "Cd_Moen_dgBahSayer";
            this.Cd_Moen_dgBahSayer.HeaderText = "Cd_Moen_dgBahSayer";
            this.Cd_Moen_dgBahSayer.DataPropertyName = "Cd_Moen_dgBahSayer";
            // 
            // Nam_Moen_dgBahSayer
            // 
            this.Nam_Moen_dgBahSayer.Name = "Nam_Moen_dgBahSayer";
            this.Nam_Moen_dgBahSayer.HeaderText = "Nam_Moen_dgBahSayer";
            this.Nam_Moen_dgBahSayer.DataPropertyName = "Nam_Moen_dgBahSayer";
            // 
            // Cd_Tafsl_dgBahSayer
            // 
            this.Cd_Tafsl_dgBahSayer.Name = "Cd_Tafsl_dgBahSayer";
            this.Cd_Tafsl_dgBahSayer.HeaderText = "Cd_Tafsl_dgBahSayer";
            this.Cd_Tafsl_dgBahSayer.DataPropertyName = "Cd_Tafsl_dgBahSayer";
            // 
            // Nam_Tafsl_dgBahSayer
            // 
            this.Nam_Tafsl_dgBahSayer.Name = "Nam_Tafsl_dgBahSayer";
            this.Nam_Tafsl_dgBahSayer.HeaderText = "Nam_Tafsl_dgBahSayer";
            this.Nam_Tafsl_dgBahSayer.DataPropertyName = "Nam_Tafsl_dgBahSayer";
            // 
            // Name_tbl_Hesab_dgBahSayer
            // 
            this.Name_tbl_Hesab_dgBahSayer.Name = "Name_tbl_Hesab_dgBahSayer";
            this.Name_tbl_Hesab_dgBahSayer.HeaderText = "Name_tbl_Hesab_dgBahSayer";
            this.Name_tbl_Hesab_dgBahSayer.DataPropertyName = "Name_tbl_Hesab_dgBahSayer";
            // 
            // ID_tbl_Hesab_dgBahSayer
            // 
            this.ID_tbl_Hesab_dgBahSayer.Name = "ID_tbl_Hesab_dgBahSayer";
            this.ID_tbl_Hesab_dgBahSayer.HeaderText = "ID_tbl_Hesab_dgBahSayer";
            this.ID_tbl_Hesab_dgBahSayer.DataPropertyName = "ID_tbl_Hesab_dgBahSayer";
            // 
            // Mbg_dgBahSayer
            // 
            this.Mbg_dgBahSayer.Name = "Mbg_dgBahSayer";
            this.Mbg_dgBahSayer.HeaderText = "Mbg_dgBahSayer";
            this.Mbg_dgBahSayer.DataPropertyName = "Mbg_dgBahSayer";
            // 
            // Mbg_Maliyat_dgBahSayer
            // 
            this.Mbg_Maliyat_dgBahSayer.Name = "Mbg_Maliyat_dgBahSayer";
            this.Mbg_Maliyat_dgBahSayer.HeaderText = "Mbg_Maliyat_dgBahSayer";
            this.Mbg_Maliyat_dgBahSayer.DataPropertyName = "Mbg_Maliyat_dgBahSayer";
            // 
            // Darsad_Maliyat_dgBahSayer
            // 
            this.Darsad_Maliyat_dgBahSayer.Name = "Darsad_Maliyat_dgBahSayer";
            this.Darsad_Maliyat_dgBahSayer.HeaderText = "Darsad_Maliyat_dgBahSayer";
            this.Darsad_Maliyat_dgBahSayer.DataPropertyName = "Darsad_Maliyat_dgBahSayer";
            // 
            // Name_TarafHesab_dgBahSayer
            // 
            this.Name_TarafHesab_dgBahSayer.Name = "Name_TarafHesab_dgBahSayer";
            this.Name_TarafHesab_dgBahSayer.HeaderText = "Name_TarafHesab_dgBahSayer";
            this.Name_TarafHesab_dgBahSayer.DataPropertyName = "Name_TarafHesab_dgBahSayer";
            // 
            // ID_tbl_TarafHesab_dgBahSayer
            // 
            this.ID_tbl_TarafHesab_dgBahSayer.Name = "ID_tbl_TarafHesab_dgBahSayer";
            this.ID_tbl_TarafHesab_dgBahSayer.HeaderText = "ID_tbl_TarafHesab_dgBahSayer";
            this.ID_tbl_TarafHesab_dgBahSayer.DataPropertyName = "ID_tbl_TarafHesab_dgBahSayer";
            // 
            // P_User_dgBahSayer
            // 
            this.P_User_dgBahSayer.Name = "P_User_dgBahSayer";
            this.P_User_dgBahSayer.HeaderText = "P_User_dgBahSayer";
            this.P_User_dgBahSayer.DataPropertyName = "P_User_dgBahSayer";
            // 
            // P_Sh_dgBahSayer
            // 
            this.P_Sh_dgBahSayer.Name = "P_Sh_dgBahSayer";
            this.P_Sh_dgBahSayer.HeaderText = "P_Sh_dgBahSayer";
            this.P_Sh_dgBahSayer.DataPropertyName = "P_Sh_dgBahSayer";
            // 
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Location = new System.Drawing.Point(1012, 2048);
            this.label54.Size = new System.Drawing.Size(120, 22);
            this.label54.TabIndex = 160;
            // 
            // dgBahBascol
            // 
            this.dgBahBascol.Name = "dgBahBascol";
            this.dgBahBascol.AllowUserToAddRows = false;
            this.dgBahBascol.Location = new System.Drawing.Point(8, 2254);
            this.dgBahBascol.Size = new System.Drawing.Size(600, 200);
            this.dgBahBascol.TabIndex = 161;
            this.dgBahBascol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgBahBascol,
                this.Nam_Moen_dgBahBascol,
                this.Cd_Tafsl_dgBahBascol,
                this.Nam_Tafsl_dgBahBascol,
                this.Name_tbl_Hesab_dgBahBascol,
                this.ID_tbl_Hesab_dgBahBascol,
                this.Mbg_dgBahBascol,
                this.Mbg_Maliyat_dgBahBascol,
                this.Darsad_Maliyat_dgBahBascol,
                this.Name_TarafHesab_dgBahBascol,
                this.ID_tbl_TarafHesab_dgBahBascol,
                this.P_User_dgBahBascol,
                this.P_Sh_dgBahBascol});
            // 
            // Cd_Moen_dgBahBascol
            // 
            this.Cd_Moen_dgBahBascol.Name = "Cd_Moen_dgBahBascol";
            this.Cd_Moen_dgBahBascol.HeaderText = "Cd_Moen_dgBahBascol";
            this.Cd_Moen_dgBahBascol.DataPropertyName = "Cd_Moen_dgBahBascol";
            // 
            // Nam_Moen_dgBahBascol
            // 
            this.Nam_Moen_dgBahBascol.Name = "Nam_Moen_dgBahBascol";
            this.Nam_Moen_dgBahBascol.HeaderText = "Nam_Moen_dgBahBascol";
            this.Nam_Moen_dgBahBascol.DataPropertyName = "Nam_Moen_dgBahBascol";
            // 
            // Cd_Tafsl_dgBahBascol
            // 
            this.Cd_Tafsl_dgBahBascol.Name = "Cd_Tafsl_dgBahBascol";
            this.Cd_Tafsl_dgBahBascol.HeaderText = "Cd_Tafsl_dgBahBascol";
            this.Cd_Tafsl_dgBahBascol.DataPropertyName = "Cd_Tafsl_dgBahBascol";
            // 
            // Nam_Tafsl_dgBahBascol
            // 
            this.Nam_Tafsl_dgBahBascol.Name = "Nam_Tafsl_dgBahBascol";
            this.Nam_Tafsl_dgBahBascol.HeaderText = "Nam_Tafsl_dgBahBascol";
            this.Nam_Tafsl_dgBahBascol.DataPropertyName = "Nam_Tafsl_dgBahBascol";
            // 
            // Name_tbl_Hesab_dgBahBascol
            // 
            this.Name_tbl_Hesab_dgBahBascol.Name = "Name_tbl_Hesab_dgBahBascol";
            this.Name_tbl_Hesab_dgBahBascol.HeaderText = "Name_tbl_Hesab_dgBahBascol";
            this.Name_tbl_Hesab_dgBahBascol.DataPropertyName = "Name_tbl_Hesab_dgBahBascol";
            // 
            // ID_tbl_Hesab_dgBahBascol
            // 
            this.ID_tbl_Hesab_dgBahBascol.Name = "ID_tbl_Hesab_dgBahBascol";
            this.ID_tbl_Hesab_dgBahBascol.HeaderText = "ID_tbl_Hesab_dgBahBascol";
            this.ID_tbl_Hesab_dgBahBascol.DataPropertyName = "ID_tbl_Hesab_dgBahBascol";
            // 
            // Mbg_dgBahBascol
            // 
            this.Mbg_dgBahBascol.Name = "Mbg_dgBahBascol";
            this.Mbg_dgBahBascol.HeaderText = "Mbg_dgBahBascol";
            this.Mbg_dgBahBascol.DataPropertyName = "Mbg_dgBahBascol";
            // 
            // Mbg_Maliyat_dgBahBascol
            // 
            this.Mbg_Maliyat_dgBahBascol.Name = "Mbg_Maliyat_dgBahBascol";
            this.Mbg_Maliyat_dgBahBascol.HeaderText = "Mbg_Maliyat_dgBahBascol";
            this.Mbg_Maliyat_dgBahBascol.DataPropertyName = "Mbg_Maliyat_dgBahBascol";
            // 
            // Darsad_Maliyat_dgBahBascol
            // 
            this.Darsad_Maliyat_dgBahBascol.Name = "Darsad_Maliyat_dgBahBascol";
            this.Darsad_Maliyat_dgBahBascol.HeaderText = "Darsad_Maliyat_dgBahBascol";
            this.Darsad_Maliyat_dgBahBascol.DataPropertyName = "Darsad_Maliyat_dgBahBascol";
            // 
            // Name_TarafHesab_dgBahBascol
            // 
            this.Name_TarafHesab_dgBahBascol.Name = "Name_TarafHesab_dgBahBascol";
            this.Name_TarafHesab_dgBahBascol.HeaderText = "Name_TarafHesab_dgBahBascol";
            this.Name_TarafHesab_dgBahBascol.DataPropertyName = "Name_TarafHesab_dgBahBascol";
            // 
            // ID_tbl_TarafHesab_dgBahBascol
            // 
            this.ID_tbl_TarafHesab_dgBahBascol.Name = "ID_tbl_TarafHesab_dgBahBascol";
            this.ID_tbl_TarafHesab_dgBahBascol.HeaderText = "ID_tbl_TarafHesab_dgBahBascol";
            this.ID_tbl_TarafHesab_dgBahBascol.DataPropertyName = "ID_tbl_TarafHesab_dgBahBascol";
            // 
            // P_User_dgBahBascol
            // 
            this.P_User_dgBahBascol.Name = "P_User_dgBahBascol";
            this.P_User_dgBahBascol.HeaderText = "P_User_dgBahBascol";
            this.P_User_dgBahBascol.DataPropertyName = "P_User_dgBahBascol";
            // 
            // P_Sh_dgBahBascol
            // 
            this.P_Sh_dgBahBascol.Name = "P_Sh_dgBahBascol";
            this.P_Sh_dgBahBascol.HeaderText = "P_Sh_dgBahBascol";
            this.P_Sh_dgBahBascol.DataPropertyName = "P_Sh_dgBahBascol";
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(614, 2254);
            this.label52.Size = new System.Drawing.Size(120, 22);
            this.label52.TabIndex = 162;
            // 
            // dgBahBim
            // 
            this.dgBahBim.Name = "dgBahBim";
            this.dgBahBim.AllowUserToAddRows = false;
            this.dgBahBim.Location = new System.Drawing.Point(8, 2460);
            this.dgBahBim.Size = new System.Drawing.Size(600, 200);
            this.dgBahBim.TabIndex = 163;
            this.dgBahBim.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgBahBim,
                this.Nam_Moen_dgBahBim,
                this.Cd_Tafsl_dgBahBim,
                this.Nam_Tafsl_dgBahBim,
                this.Name_tbl_Hesab_dgBahBim,
                this.ID_tbl_Hesab_dgBahBim,
                this.Mbg_dgBahBim,
                this.Mbg_Maliyat_dgBahBim,
                this.Darsad_Maliyat_dgBahBim,
                this.Name_TarafHesab_dgBahBim,
                this.ID_tbl_TarafHesab_dgBahBim,
                this.P_User_dgBahBim,
                this.P_Sh_dgBahBim});
            // 
            // Cd_Moen_dgBahBim
            // 
            this.Cd_Moen_dgBahBim.Name = "Cd_Moen_dgBahBim";
            this.Cd_Moen_dgBahBim.HeaderText = "Cd_Moen_dgBahBim";
            this.Cd_Moen_dgBahBim.DataPropertyName = "Cd_Moen_dgBahBim";
            // 
            // Nam_Moen_dgBahBim
            // 
            this.Nam_Moen_dgBahBim.Name = "Nam_Moen_dgBahBim";
            this.Nam_Moen_dgBahBim.HeaderText = "Nam_Moen_dgBahBim";
            this.Nam_Moen_dgBahBim.DataPropertyName = "Nam_Moen_dgBahBim";
            // 
            // Cd_Tafsl_dgBahBim
            // 
            this.Cd_Tafsl_dgBahBim.Name = "Cd_Tafsl_dgBahBim";
            this.Cd_Tafsl_dgBahBim.HeaderText = "Cd_Tafsl_dgBahBim";
            this.Cd_Tafsl_dgBahBim.DataPropertyName = "Cd_Tafsl_dgBahBim";
            // 
            // Nam_Tafsl_dgBahBim
            // 
            this.Nam_Tafsl_dgBahBim.Name = "Nam_Tafsl_dgBahBim";
            this.Nam_Tafsl_dgBahBim.HeaderText = "Nam_Tafsl_dgBahBim";
            this.Nam_Tafsl_dgBahBim.DataPropertyName = "Nam_Tafsl_dgBahBim";
            // 
            // Name_tbl_Hesab_dgBahBim
            // 
            this.Name_tbl_Hesab_dgBahBim.Name = "Name_tbl_Hesab_dgBahBim";
            this.Name_tbl_Hesab_dgBahBim.HeaderText = "Name_tbl_Hesab_dgBahBim";
            this.Name_tbl_Hesab_dgBahBim.DataPropertyName = "Name_tbl_Hesab_dgBahBim";
            // 
            // ID_tbl_Hesab_dgBahBim
            // 
            this.ID_tbl_Hesab_dgBahBim.Name = "ID_tbl_Hesab_dgBahBim";
            this.ID_tbl_Hesab_dgBahBim.HeaderText = "ID_tbl_Hesab_dgBahBim";
            this.ID_tbl_Hesab_dgBahBim.DataPropertyName = "ID_tbl_Hesab_dgBahBim";
            // 
            // Mbg_dgBahBim
            // 
            this.Mbg_dgBahBim.Name = "Mbg_dgBahBim";
            this.Mbg_dgBahBim.HeaderText = "Mbg_dgBahBim";
            this.Mbg_dgBahBim.DataPropertyName = "Mbg_dgBahBim";
            // 
            // Mbg_Maliyat_dgBahBim
            // 
            this.Mbg_Maliyat_dgBahBim.Name = "Mbg_Maliyat_dgBahBim";
            this.Mbg_Maliyat_dgBahBim.HeaderText = "Mbg_Maliyat_dgBahBim";
            this.Mbg_Maliyat_dgBahBim.DataPropertyName = "Mbg_Maliyat_dgBahBim";
            // 
            // Darsad_Maliyat_dgBahBim
            // 
            this.Darsad_Maliyat_dgBahBim.Name = "Darsad_Maliyat_dgBahBim";
            this.Darsad_Maliyat_dgBahBim.HeaderText = "Darsad_Maliyat_dgBahBim";
            this.Darsad_Maliyat_dgBahBim.DataPropertyName = "Darsad_Maliyat_dgBahBim";
            // 
            // Name_TarafHesab_dgBahBim
            // 
            this.Name_TarafHesab_dgBahBim.Name = "Name_TarafHesab_dgBahBim";
            this.Name_TarafHesab_dgBahBim.HeaderText = "Name_TarafHesab_dgBahBim";
            this.Name_TarafHesab_dgBahBim.DataPropertyName = "Name_TarafHesab_dgBahBim";
            // 
            // ID_tbl_TarafHesab_dgBahBim
            // 
            this.ID_tbl_TarafHesab_dgBahBim.Name = "ID_tbl_TarafHesab_dgBahBim";
            this.ID_tbl_TarafHesab_dgBahBim.HeaderText = "ID_tbl_TarafHesab_dgBahBim";
            this.ID_tbl_TarafHesab_dgBahBim.DataPropertyName = "ID_tbl_TarafHesab_dgBahBim";
            // 
            // P_User_dgBahBim
            // 
            this.P_User_dgBahBim.Name = "P_User_dgBahBim";
            this.P_User_dgBahBim.HeaderText = "P_User_dgBahBim";
            this.P_User_dgBahBim.DataPropertyName = "P_User_dgBahBim";
            // 
            // P_Sh_dgBahBim
            // 
            this.P_Sh_dgBahBim.Name = "P_Sh_dgBahBim";
            this.P_Sh_dgBahBim.HeaderText = "P_Sh_dgBahBim";
            this.P_Sh_dgBahBim.DataPropertyName = "P_Sh_dgBahBim";
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(614, 2460);
            this.label50.Size = new System.Drawing.Size(120, 22);
            this.label50.TabIndex = 164;
            // 
            // dgBahKeraye
            // 
            this.dgBahKeraye.Name = "dgBahKeraye";
            this.dgBahKeraye.AllowUserToAddRows = false;
            this.dgBahKeraye.Location = new System.Drawing.Point(8, 2666);
            this.dgBahKeraye.Size = new System.Drawing.Size(600, 200);
            this.dgBahKeraye.TabIndex = 165;
            this.dgBahKeraye.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgBahKeraye,
                this.Nam_Moen_dgBahKeraye,
                this.Cd_Tafsl_dgBahKeraye,
                this.Nam_Tafsl_dgBahKeraye,
                this.Name_tbl_Hesab_dgBahKeraye,
                this.ID_tbl_Hesab_dgBahKeraye,
                this.Mbg_dgBahKeraye,
                this.Mbg_Maliyat_dgBahKeraye,
                this.Darsad_Maliyat_dgBahKeraye,
                this.Name_TarafHesab_dgBahKeraye,
                this.ID_tbl_TarafHesab_dgBahKeraye,
                this.P_User_dgBahKeraye,
                this.P_Sh_dgBahKeraye});
            // 
            // Cd_Moen_dgBahKeraye
            // 
            this.Cd_Moen_dgBahKeraye.Name = "Cd_Moen_dgBahKeraye";
            this.Cd_Moen_dgBahKeraye.HeaderText = "Cd_Moen_dgBahKeraye";
            this.Cd_Moen_dgBahKeraye.DataPropertyName = "Cd_Moen_dgBahKeraye";
            // 
            // Nam_Moen_dgBahKeraye
            // 
            this.Nam_Moen_dgBahKeraye.Name = "Nam_Moen_dgBahKeraye";
            this.Nam_Moen_dgBahKeraye.HeaderText = "Nam_Moen_dgBahKeraye";
            this.Nam_Moen_dgBahKeraye.DataPropertyName = "Nam_Moen_dgBahKeraye";
            // 
            // Cd_Tafsl_dgBahKeraye
            // 
            this.Cd_Tafsl_dgBahKeraye.Name = "Cd_Tafsl_dgBahKeraye";
            this.Cd_Tafsl_dgBahKeraye.HeaderText = "Cd_Tafsl_dgBahKeraye";
            this.Cd_Tafsl_dgBahKeraye.DataPropertyName = "Cd_Tafsl_dgBahKeraye";
            // 
            // Nam_Tafsl_dgBahKeraye
            // 
            this.Nam_Tafsl_dgBahKeraye.Name = "Nam_Tafsl_dgBahKeraye";
            this.Nam_Tafsl_dgBahKeraye.HeaderText = "Nam_Tafsl_dgBahKeraye";
            this.Nam_Tafsl_dgBahKeraye.DataPropertyName = "Nam_Tafsl_dgBahKeraye";
            // 
            // Name_tbl_Hesab_dgBahKeraye
            // 
            this.Name_tbl_Hesab_dgBahKeraye.Name = "Name_tbl_Hesab_dgBahKeraye";
            this.Name_tbl_Hesab_dgBahKeraye.HeaderText = "Name_tbl_Hesab_dgBahKeraye";
            this.Name_tbl_Hesab_dgBahKeraye.DataPropertyName = "Name_tbl_Hesab_dgBahKeraye";
            // 
            // ID_tbl_Hesab_dgBahKeraye
            // 
            this.ID_tbl_Hesab_dgBahKeraye.Name = "ID_tbl_Hesab_dgBahKeraye";
            this.ID_tbl_Hesab_dgBahKeraye.HeaderText = "ID_tbl_Hesab_dgBahKeraye";
            this.ID_tbl_Hesab_dgBahKeraye.DataPropertyName = "ID_tbl_Hesab_dgBahKeraye";
            // 
            // Mbg_dgBahKeraye
            // 
            this.Mbg_dgBahKeraye.Name = "Mbg_dgBahKeraye";
            this.Mbg_dgBahKeraye.HeaderText = "Mbg_dgBahKeraye";
            this.Mbg_dgBahKeraye.DataPropertyName = "Mbg_dgBahKeraye";
            // 
            // Mbg_Maliyat_dgBahKeraye
            // 
            this.Mbg_Maliyat_dgBahKeraye.Name = "Mbg_Maliyat_dgBahKeraye";
            this.Mbg_Maliyat_dgBahKeraye.HeaderText = "Mbg_Maliyat_dgBahKeraye";
            this.Mbg_Maliyat_dgBahKeraye.DataPropertyName = "Mbg_Maliyat_dgBahKeraye";
            // 
            // Darsad_Maliyat_dgBahKeraye
            // 
            this.Darsad_Maliyat_dgBahKeraye.Name = "Darsad_Maliyat_dgBahKeraye";
            this.Darsad_Maliyat_dgBahKeraye.HeaderText = "Darsad_Maliyat_dgBahKeraye";
            this.Darsad_Maliyat_dgBahKeraye.DataPropertyName = "Darsad_Maliyat_dgBahKeraye";
            // 
            // Name_TarafHesab_dgBahKeraye
            // 
            this.Name_TarafHesab_dgBahKeraye.Name = "Name_TarafHesab_dgBahKeraye";
            this.Name_TarafHesab_dgBahKeraye.HeaderText = "Name_TarafHesab_dgBahKeraye";
            this.Name_TarafHesab_dgBahKeraye.DataPropertyName = "Name_TarafHesab_dgBahKeraye";
            // 
            // ID_tbl_TarafHesab_dgBahKeraye
            // 
            this.ID_tbl_TarafHesab_dgBahKeraye.Name = "ID_tbl_TarafHesab_dgBahKeraye";
            this.ID_tbl_TarafHesab_dgBahKeraye.HeaderText = "ID_tbl_TarafHesab_dgBahKeraye";
            this.ID_tbl_TarafHesab_dgBahKeraye.DataPropertyName = "ID_tbl_TarafHesab_dgBahKeraye";
            // 
            // P_User_dgBahKeraye
            // 
            this.P_User_dgBahKeraye.Name = "P_User_dgBahKeraye";
            this.P_User_dgBahKeraye.HeaderText = "P_User_dgBahKeraye";
            this.P_User_dgBahKeraye.DataPropertyName = "P_User_dgBahKeraye";
            // 
            // P_Sh_dgBahKeraye
            // 
            this.P_Sh_dgBahKeraye.Name = "P_Sh_dgBahKeraye";
            this.P_Sh_dgBahKeraye.HeaderText = "P_Sh_dgBahKeraye";
            this.P_Sh_dgBahKeraye.DataPropertyName = "P_Sh_dgBahKeraye";
            // 
            // p9
            // 
            this.p9.Name = "p9";
            this.p9.Text = "p9";
            // 
            // p10
            // 
            this.p10.Name = "p10";
            this.p10.Text = "p10";
            // 
            // Nam_Comp_Barbari
            // 
            this.Nam_Comp_Barbari.Name = "Nam_Comp_Barbari";
            this.Nam_Comp_Barbari.HeaderText = "Nam_Comp_Barbari";
            this.Nam_Comp_Barbari.DataPropertyName = "Nam_Comp_Barbari";
            // 
            // Nm_Khod
            // 
            this.Nm_Khod.Name = "Nm_Khod";
            this.Nm_Khod.HeaderText = "Nm_Khod";
            this.Nm_Khod.DataPropertyName = "Nm_Khod";
            // 
            // N_Barname
            // 
            this.N_Barname.Name = "N_Barname";
            this.N_Barname.HeaderText = "N_Barname";
            this.N_Barname.DataPropertyName = "N_Barname";
            // 
            // Dt_Barname
            // 
            this.Dt_Barname.Name = "Dt_Barname";
            this.Dt_Barname.HeaderText = "Dt_Barname";
            this.Dt_Barname.DataPropertyName = "Dt_Barname";
            // 
            // Tm_Barname
            // 
            this.Tm_Barname.Name = "Tm_Barname";
            this.Tm_Barname.HeaderText = "Tm_Barname";
            this.Tm_Barname.DataPropertyName = "Tm_Barname";
            // 
            // Dc_Barname
            // 
            this.Dc_Barname.Name = "Dc_Barname";
            this.Dc_Barname.HeaderText = "Dc_Barname";
            this.Dc_Barname.DataPropertyName = "Dc_Barname";
            // 
            // Nam_Taraf_Barname
            // 
            this.Nam_Taraf_Barname.Name = "Nam_Taraf_Barname";
            this.Nam_Taraf_Barname.HeaderText = "Nam_Taraf_Barname";
            this.Nam_Taraf_Barname.DataPropertyName = "Nam_Taraf_Barname";
            // 
            // Nationalid_Taraf_Barname
            // 
            this.Nationalid_Taraf_Barname.Name = "Nationalid_Taraf_Barname";
            this.Nationalid_Taraf_Barname.HeaderText = "Nationalid_Taraf_Barname";
            this.Nationalid_Taraf_Barname.DataPropertyName = "Nationalid_Taraf_Barname";
            // 
            // Tell_Taraf_Barname
            // 
            this.Tell_Taraf_Barname.Name = "Tell_Taraf_Barname";
            this.Tell_Taraf_Barname.HeaderText = "Tell_Taraf_Barname";
            this.Tell_Taraf_Barname.DataPropertyName = "Tell_Taraf_Barname";
            // 
            // Address_Taraf_Barname
            // 
            this.Address_Taraf_Barname.Name = "Address_Taraf_Barname";
            this.Address_Taraf_Barname.HeaderText = "Address_Taraf_Barname";
            this.Address_Taraf_Barname.DataPropertyName = "Address_Taraf_Barname";
            // 
            // Vz_Khali
            // 
            this.Vz_Khali.Name = "Vz_Khali";
            this.Vz_Khali.HeaderText = "Vz_Khali";
            this.Vz_Khali.DataPropertyName = "Vz_Khali";
            // 
            // Vz_Por
            // 
            this.Vz_Por.Name = "Vz_Por";
            this.Vz_Por.HeaderText = "Vz_Por";
            this.Vz_Por.DataPropertyName = "Vz_Por";
            // 
            // Vz_Tozin
            // 
            this.Vz_Tozin.Name = "Vz_Tozin";
            this.Vz_Tozin.HeaderText = "Vz_Tozin";
            this.Vz_Tozin.DataPropertyName = "Vz_Tozin";
            // 
            // Vz_DsK
            // 
            this.Vz_DsK.Name = "Vz_DsK";
            this.Vz_DsK.HeaderText = "Vz_DsK";
            this.Vz_DsK.DataPropertyName = "Vz_DsK";
            // 
            // Vz_MgK
            // 
            this.Vz_MgK.Name = "Vz_MgK";
            this.Vz_MgK.HeaderText = "Vz_MgK";
            this.Vz_MgK.DataPropertyName = "Vz_MgK";
            // 
            // Vz_Khales
            // 
            this.Vz_Khales.Name = "Vz_Khales";
            this.Vz_Khales.HeaderText = "Vz_Khales";
            this.Vz_Khales.DataPropertyName = "Vz_Khales";
            // 
            // ID_tbl_Comp_Barbari
            // 
            this.ID_tbl_Comp_Barbari.Name = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.HeaderText = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.DataPropertyName = "ID_tbl_Comp_Barbari";
            // 
            // ID_tbl_Khod
            // 
            this.ID_tbl_Khod.Name = "ID_tbl_Khod";
            this.ID_tbl_Khod.HeaderText = "ID_tbl_Khod";
            this.ID_tbl_Khod.DataPropertyName = "ID_tbl_Khod";
            // 
            // ID_tbl_Barname
            // 
            this.ID_tbl_Barname.Name = "ID_tbl_Barname";
            this.ID_tbl_Barname.HeaderText = "ID_tbl_Barname";
            this.ID_tbl_Barname.DataPropertyName = "ID_tbl_Barname";
            // 
            // Cd_Moen_BahKeraye
            // 
            this.Cd_Moen_BahKeraye.Name = "Cd_Moen_BahKeraye";
            this.Cd_Moen_BahKeraye.HeaderText = "Cd_Moen_BahKeraye";
            this.Cd_Moen_BahKeraye.DataPropertyName = "Cd_Moen_BahKeraye";
            // 
            // Nam_Moen_BahKeraye
            // 
            this.Nam_Moen_BahKeraye.Name = "Nam_Moen_BahKeraye";
            this.Nam_Moen_BahKeraye.HeaderText = "Nam_Moen_BahKeraye";
            this.Nam_Moen_BahKeraye.DataPropertyName = "Nam_Moen_BahKeraye";
            // 
            // Cd_Tafsl_BahKeraye
            // 
            this.Cd_Tafsl_BahKeraye.Name = "Cd_Tafsl_BahKeraye";
            this.Cd_Tafsl_BahKeraye.HeaderText = "Cd_Tafsl_BahKeraye";
            this.Cd_Tafsl_BahKeraye.DataPropertyName = "Cd_Tafsl_BahKeraye";
            // 
            // Nam_Tafsl_BahKeraye
            // 
            this.Nam_Tafsl_BahKeraye.Name = "Nam_Tafsl_BahKeraye";
            this.Nam_Tafsl_BahKeraye.HeaderText = "Nam_Tafsl_BahKeraye";
            this.Nam_Tafsl_BahKeraye.DataPropertyName = "Nam_Tafsl_BahKeraye";
            // 
            // Name_tbl_Hesab_BahKeraye
            // 
            this.Name_tbl_Hesab_BahKeraye.Name = "Name_tbl_Hesab_BahKeraye";
            this.Name_tbl_Hesab_BahKeraye.HeaderText = "Name_tbl_Hesab_BahKeraye";
            this.Name_tbl_Hesab_BahKeraye.DataPropertyName = "Name_tbl_Hesab_BahKeraye";
            // 
            // ID_tbl_Hesab_BahKeraye
            // 
            this.ID_tbl_Hesab_BahKeraye.Name = "ID_tbl_Hesab_BahKeraye";
            this.ID_tbl_Hesab_BahKeraye.HeaderText = "ID_tbl_Hesab_BahKeraye";
            this.ID_tbl_Hesab_BahKeraye.DataPropertyName = "ID_tbl_Hesab_BahKeraye";
            // 
            // Mbg_BahKeraye
            // 
            this.Mbg_BahKeraye.Name = "Mbg_BahKeraye";
            this.Mbg_BahKeraye.HeaderText = "Mbg_BahKeraye";
            this.Mbg_BahKeraye.DataPropertyName = "Mbg_BahKeraye";
            // 
            // Mbg_Maliyat_BahKeraye
            // 
            this.Mbg_Maliyat_BahKeraye.Name = "Mbg_Maliyat_BahKeraye";
            this.Mbg_Maliyat_BahKeraye.HeaderText = "Mbg_Maliyat_BahKeraye";
            this.Mbg_Maliyat_BahKeraye.DataPropertyName = "Mbg_Maliyat_BahKeraye";
            // 
            // Darsad_Maliyat_BahKeraye
            // 
            this.Darsad_Maliyat_BahKeraye.Name = "Darsad_Maliyat_BahKeraye";
            this.Darsad_Maliyat_BahKeraye.HeaderText = "Darsad_Maliyat_BahKeraye";
            this.Darsad_Maliyat_BahKeraye.DataPropertyName = "Darsad_Maliyat_BahKeraye";
            // 
            // Name_TarafHesab_BahKeraye
            // 
            this.Name_TarafHesab_BahKeraye.Name = "Name_TarafHesab_BahKeraye";
            this.Name_TarafHesab_BahKeraye.HeaderText = "Name_TarafHesab_BahKeraye";
            this.Name_TarafHesab_BahKeraye.DataPropertyName = "Name_TarafHesab_BahKeraye";
            // 
            // ID_tbl_TarafHesab_BahKeraye
            // 
            this.ID_tbl_TarafHesab_BahKeraye.Name = "ID_tbl_TarafHesab_BahKeraye";
            this.ID_tbl_TarafHesab_BahKeraye.HeaderText = "ID_tbl_TarafHesab_BahKeraye";
            this.ID_tbl_TarafHesab_BahKeraye.DataPropertyName = "ID_tbl_TarafHesab_BahKeraye";
            // 
            // P_User_BahKeraye
            // 
            this.P_User_BahKeraye.Name = "P_User_BahKeraye";
            this.P_User_BahKeraye.HeaderText = "P_User_BahKeraye";
            this.P_User_BahKeraye.DataPropertyName = "P_User_BahKeraye";
            // 
            // P_Sh_BahKeraye
            // 
            this.P_Sh_BahKeraye.Name = "P_Sh_BahKeraye";
            this.P_Sh_BahKeraye.HeaderText = "P_Sh_BahKeraye";
            this.P_Sh_BahKeraye.DataPropertyName = "P_Sh_BahKeraye";
            // 
            // Cd_Moen_BahBim
            // 
            this.Cd_Moen_BahBim.Name = "Cd_Moen_BahBim";
            this.Cd_Moen_BahBim.HeaderText = "Cd_Moen_BahBim";
            this.Cd_Moen_BahBim.DataPropertyName = "Cd_Moen_BahBim";
            // 
            // Nam_Moen_BahBim
            // 
            this.Nam_Moen_BahBim.Name = "Nam_Moen_BahBim";
            this.Nam_Moen_BahBim.HeaderText = "Nam_Moen_BahBim";
            this.Nam_Moen_BahBim.DataPropertyName = "Nam_Moen_BahBim";
            // 
            // Cd_Tafsl_BahBim
            // 
            this.Cd_Tafsl_BahBim.Name = "Cd_Tafsl_BahBim";
            this.Cd_Tafsl_BahBim.HeaderText = "Cd_Tafsl_BahBim";
            this.Cd_Tafsl_BahBim.DataPropertyName = "Cd_Tafsl_BahBim";
            // 
            // Nam_Tafsl_BahBim
            // 
            this.Nam_Tafsl_BahBim.Name = "Nam_Tafsl_BahBim";
            this.Nam_Tafsl_BahBim.HeaderText = "Nam_Tafsl_BahBim";
            this.Nam_Tafsl_BahBim.DataPropertyName = "Nam_Tafsl_BahBim";
            // 
            // Name_tbl_Hesab_BahBim
            // 
            this.Name_tbl_Hesab_BahBim.Name = "Name_tbl_Hesab_BahBim";
            this.Name_tbl_Hesab_BahBim.HeaderText = "Name_tbl_Hesab_BahBim";
            this.Name_tbl_Hesab_BahBim.DataPropertyName = "Name_tbl_Hesab_BahBim";
            // 
            // ID_tbl_Hesab_BahBim
            // 
            this.ID_tbl_Hesab_BahBim.Name = "ID_tbl_Hesab_BahBim";
            this.ID_tbl_Hesab_BahBim.HeaderText = "ID_tbl_Hesab_BahBim";
            this.ID_tbl_Hesab_BahBim.DataPropertyName = "ID_tbl_Hesab_BahBim";
            // 
            // Mbg_BahBim
            // 
            this.Mbg_BahBim.Name = "Mbg_BahBim";
            this.Mbg_BahBim.HeaderText = "Mbg_BahBim";
            this.Mbg_BahBim.DataPropertyName = "Mbg_BahBim";
            // 
            // Mbg_Maliyat_BahBim
            // 
            this.Mbg_Maliyat_BahBim.Name = "Mbg_Maliyat_BahBim";
            this.Mbg_Maliyat_BahBim.HeaderText = "Mbg_Maliyat_BahBim";
            this.Mbg_Maliyat_BahBim.DataPropertyName = "Mbg_Maliyat_BahBim";
            // 
            // Darsad_Maliyat_BahBim
            // 
            this.Darsad_Maliyat_BahBim.Name = "Darsad_Maliyat_BahBim";
            this.Darsad_Maliyat_BahBim.HeaderText = "Darsad_Maliyat_BahBim";
            this.Darsad_Maliyat_BahBim.DataPropertyName = "Darsad_Maliyat_BahBim";
            // 
            // Name_TarafHesab_BahBim
            // 
            this.Name_TarafHesab_BahBim.Name = "Name_TarafHesab_BahBim";
            this.Name_TarafHesab_BahBim.HeaderText = "Name_TarafHesab_BahBim";
            this.Name_TarafHesab_BahBim.DataPropertyName = "Name_TarafHesab_BahBim";
            // 
            // ID_tbl_TarafHesab_BahBim
            // 
            this.ID_tbl_TarafHesab_BahBim.Name = "ID_tbl_TarafHesab_BahBim";
            this.ID_tbl_TarafHesab_BahBim.HeaderText = "ID_tbl_TarafHesab_BahBim";
            this.ID_tbl_TarafHesab_BahBim.DataPropertyName = "ID_tbl_TarafHesab_BahBim";
            // 
            // P_User_BahBim
            // 
            this.P_User_BahBim.Name = "P_User_BahBim";
            this.P_User_BahBim.HeaderText = "P_User_BahBim";
            this.P_User_BahBim.DataPropertyName = "P_User_BahBim";
            // 
            // P_Sh_BahBim
            // 
            this.P_Sh_BahBim.Name = "P_Sh_BahBim";
            this.P_Sh_BahBim.HeaderText = "P_Sh_BahBim";
            this.P_Sh_BahBim.DataPropertyName = "P_Sh_BahBim";
            // 
            // Cd_Moen_BahBascol
            // 
            this.Cd_Moen_BahBascol.Name = "Cd_Moen_BahBascol";
            this.Cd_Moen_BahBascol.HeaderText = "Cd_Moen_BahBascol";
            this.Cd_Moen_BahBascol.DataPropertyName = "Cd_Moen_BahBascol";
            // 
            // Nam_Moen_BahBascol
            // 
            this.Nam_Moen_BahBascol.Name = "Nam_Moen_BahBascol";
            this.Nam_Moen_BahBascol.HeaderText = "Nam_Moen_BahBascol";
            this.Nam_Moen_BahBascol.DataPropertyName = "Nam_Moen_BahBascol";
            // 
            // Cd_Tafsl_BahBascol
            // 
            this.Cd_Tafsl_BahBascol.Name = "Cd_Tafsl_BahBascol";
            this.Cd_Tafsl_BahBascol.HeaderText = "Cd_Tafsl_BahBascol";
            this.Cd_Tafsl_BahBascol.DataPropertyName = "Cd_Tafsl_BahBascol";
            // 
            // Nam_Tafsl_BahBascol
            // 
            this.Nam_Tafsl_BahBascol.Name = "Nam_Tafsl_BahBascol";
            this.Nam_Tafsl_BahBascol.HeaderText = "Nam_Tafsl_BahBascol";
            this.Nam_Tafsl_BahBascol.DataPropertyName = "Nam_Tafsl_BahBascol";
            // 
            // Name_tbl_Hesab_BahBascol
            // 
            this.Name_tbl_Hesab_BahBascol.Name = "Name_tbl_Hesab_BahBascol";
            this.Name_tbl_Hesab_BahBascol.HeaderText = "Name_tbl_Hesab_BahBascol";
            this.Name_tbl_Hesab_BahBascol.DataPropertyName = "Name_tbl_Hesab_BahBascol";
            // 
            // ID_tbl_Hesab_BahBascol
            // 
            this.ID_tbl_Hesab_BahBascol.Name = "ID_tbl_Hesab_BahBascol";
            this.ID_tbl_Hesab_BahBascol.HeaderText = "ID_tbl_Hesab_BahBascol";
            this.ID_tbl_Hesab_BahBascol.DataPropertyName = "ID_tbl_Hesab_BahBascol";
            // 
            // Mbg_BahBascol
            // 
            this.Mbg_BahBascol.Name = "Mbg_BahBascol";
            this.Mbg_BahBascol.HeaderText = "Mbg_BahBascol";
            this.Mbg_BahBascol.DataPropertyName = "Mbg_BahBascol";
            // 
            // Mbg_Maliyat_BahBascol
            // 
            this.Mbg_Maliyat_BahBascol.Name = "Mbg_Maliyat_BahBascol";
            this.Mbg_Maliyat_BahBascol.HeaderText = "Mbg_Maliyat_BahBascol";
            this.Mbg_Maliyat_BahBascol.DataPropertyName = "Mbg_Maliyat_BahBascol";
            // 
            // Darsad_Maliyat_BahBascol
            // 
            this.Darsad_Maliyat_BahBascol.Name = "Darsad_Maliyat_BahBascol";
            this.Darsad_Maliyat_BahBascol.HeaderText = "Darsad_Maliyat_BahBascol";
            this.Darsad_Maliyat_BahBascol.DataPropertyName = "Darsad_Maliyat_BahBascol";
            // 
            // Name_TarafHesab_BahBascol
            // 
            this.Name_TarafHesab_BahBascol.Name = "Name_TarafHesab_BahBascol";
            this.Name_TarafHesab_BahBascol.HeaderText = "Name_TarafHesab_BahBascol";
            this.Name_TarafHesab_BahBascol.DataPropertyName = "Name_TarafHesab_BahBascol";
            // 
            // ID_tbl_TarafHesab_BahBascol
            // 
            this.ID_tbl_TarafHesab_BahBascol.Name = "ID_tbl_TarafHesab_BahBascol";
            this.ID_tbl_TarafHesab_BahBascol.HeaderText = "ID_tbl_TarafHesab_BahBascol";
            this.ID_tbl_TarafHesab_BahBascol.DataPropertyName = "ID_tbl_TarafHesab_BahBascol";
            // 
            // P_User_BahBascol
            // 
            this.P_User_BahBascol.Name = "P_User_BahBascol";
            this.P_User_BahBascol.HeaderText = "P_User_BahBascol";
            this.P_User_BahBascol.DataPropertyName = "P_User_BahBascol";
            // 
            // P_Sh_BahBascol
            // 
            this.P_Sh_BahBascol.Name = "P_Sh_BahBascol";
            this.P_Sh_BahBascol.HeaderText = "P_Sh_BahBascol";
            this.P_Sh_BahBascol.DataPropertyName = "P_Sh_BahBascol";
            // 
            // Cd_Moen_BahSayer
            // 
            this.Cd_Moen_BahSayer.Name = "Cd_Moen_BahSayer";
            this.Cd_Moen_BahSayer.HeaderText = "Cd_Moen_BahSayer";
            this.Cd_Moen_BahSayer.DataPropertyName = "Cd_Moen_BahSayer";
            // 
            // Nam_Moen_BahSayer
            // 
            this.Nam_Moen_BahSayer.Name = "Nam_Moen_BahSayer";
            this.Nam_Moen_BahSayer.HeaderText = "Nam_Moen_BahSayer";
            this.Nam_Moen_BahSayer.DataPropertyName = "Nam_Moen_BahSayer";
            // 
            // Cd_Tafsl_BahSayer
            // 
            this.Cd_Tafsl_BahSayer.Name = "Cd_Tafsl_BahSayer";
            this.Cd_Tafsl_BahSayer.HeaderText = "Cd_Tafsl_BahSayer";
            this.Cd_Tafsl_BahSayer.DataPropertyName = "Cd_Tafsl_BahSayer";
            // 
            // Nam_Tafsl_BahSayer
            // 
            this.Nam_Tafsl_BahSayer.Name = "Nam_Tafsl_BahSayer";
            this.Nam_Tafsl_BahSayer.HeaderText = "Nam_Tafsl_BahSayer";
            this.Nam_Tafsl_BahSayer.DataPropertyName = "Nam_Tafsl_BahSayer";
            // 
            // Name_tbl_Hesab_BahSayer
            // 
            this.Name_tbl_Hesab_BahSayer.Name = "Name_tbl_Hesab_BahSayer";
            this.Name_tbl_Hesab_BahSayer.HeaderText = "Name_tbl_Hesab_BahSayer";
            this.Name_tbl_Hesab_BahSayer.DataPropertyName = "Name_tbl_Hesab_BahSayer";
            // 
            // ID_tbl_Hesab_BahSayer
            // 
            this.ID_tbl_Hesab_BahSayer.Name = "ID_tbl_Hesab_BahSayer";
            this.ID_tbl_Hesab_BahSayer.HeaderText = "ID_tbl_Hesab_BahSayer";
            this.ID_tbl_Hesab_BahSayer.DataPropertyName = "ID_tbl_Hesab_BahSayer";
            // 
            // Mbg_BahSayer
            // 
            this.Mbg_BahSayer.Name = "Mbg_BahSayer";
            this.Mbg_BahSayer.HeaderText = "Mbg_BahSayer";
            this.Mbg_BahSayer.DataPropertyName = "Mbg_BahSayer";
            // 
            // Mbg_Maliyat_BahSayer
            // 
            this.Mbg_Maliyat_BahSayer.Name = "Mbg_Maliyat_BahSayer";
            this.Mbg_Maliyat_BahSayer.HeaderText = "Mbg_Maliyat_BahSayer";
            this.Mbg_Maliyat_BahSayer.DataPropertyName = "Mbg_Maliyat_BahSayer";
            // 
            // Darsad_Maliyat_BahSayer
            // 
            this.Darsad_Maliyat_BahSayer.Name = "Darsad_Maliyat_BahSayer";
            this.Darsad_Maliyat_BahSayer.HeaderText = "Darsad_Maliyat_BahSayer";
            this.Darsad_Maliyat_BahSayer.DataPropertyName = "Darsad_Maliyat_BahSayer";
            // 
            // Name_TarafHesab_BahSayer
            // 
            this.Name_TarafHesab_BahSayer.Name = "Name_TarafHesab_BahSayer";
            this.Name_TarafHesab_BahSayer.HeaderText = "Name_TarafHesab_BahSayer";
            this.Name_TarafHesab_BahSayer.DataPropertyName = "Name_TarafHesab_BahSayer";
            // 
            // ID_tbl_TarafHesab_BahSayer
            // 
            this.ID_tbl_TarafHesab_BahSayer.Name = "ID_tbl_TarafHesab_BahSayer";
            this.ID_tbl_TarafHesab_BahSayer.HeaderText = "ID_tbl_TarafHesab_BahSayer";
            this.ID_tbl_TarafHesab_BahSayer.DataPropertyName = "ID_tbl_TarafHesab_BahSayer";
            // 
            // P_User_BahSayer
            // 
            this.P_User_BahSayer.Name = "P_User_BahSayer";
            this.P_User_BahSayer.HeaderText = "P_User_BahSayer";
            this.P_User_BahSayer.DataPropertyName = "P_User_BahSayer";
            // 
            // P_Sh_BahSayer
            // 
            this.P_Sh_BahSayer.Name = "P_Sh_BahSayer";
            this.P_Sh_BahSayer.HeaderText = "P_Sh_BahSayer";
            this.P_Sh_BahSayer.DataPropertyName = "P_Sh_BahSayer";
            // 
            // txtID_tbl_FF
            // 
            this.txtID_tbl_FF.Name = "txtID_tbl_FF";
            this.txtID_tbl_FF.Text = "0";
            this.txtID_tbl_FF.Location = new System.Drawing.Point(614, 2666);
            this.txtID_tbl_FF.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_FF.TabIndex = 166;
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(760, 2666);
            this.label27.Size = new System.Drawing.Size(120, 22);
            this.label27.TabIndex = 167;
            // 
            // cmbNumber_Factor_Forosh
            // 
            this.cmbNumber_Factor_Forosh.Name = "cmbNumber_Factor_Forosh";
            this.cmbNumber_Factor_Forosh.Location = new System.Drawing.Point(886, 2666);
            this.cmbNumber_Factor_Forosh.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor_Forosh.TabIndex = 168;
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(1032, 2666);
            this.lblPorsant_Bzy.Size = new System.Drawing.Size(120, 22);
            this.lblPorsant_Bzy.TabIndex = 169;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(8, 2872);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtPorsant_Bzy.TabIndex = 170;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(154, 2872);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 171;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(300, 2872);
            this.cmbBazaryab.Size = new System.Drawing.Size(140, 22);
            this.cmbBazaryab.TabIndex = 172;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(446, 2872);
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 173;
            // 
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "clmRadif";
            // 
            // Name_Kala
            // 
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.HeaderText = "Name_Kala";
            this.Name_Kala.DataPropertyName = "Name_Kala";
            // 
            // Code_Kala
            // 
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.HeaderText = "Code_Kala";
            this.Code_Kala.DataPropertyName = "Code_Kala";
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.HeaderText = "Name_Anbar";
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.HeaderText = "Vahede_Name";
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            // 
            // V_Asl
            // 
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.HeaderText = "V_Asl";
            this.V_Asl.DataPropertyName = "V_Asl";
            // 
            // V_Fare
            // 
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.HeaderText = "V_Fare";
            this.V_Fare.DataPropertyName = "V_Fare";
            // 
            // Tedad
            // 
            this.Tedad.Name = "Tedad";
            this.Tedad.HeaderText = "Tedad";
            this.Tedad.DataPropertyName = "Tedad";
            // 
            // Tedad1
            // 
            this.Tedad1.Name = "Tedad1";
            this.Tedad1.HeaderText = "Tedad1";
            this.Tedad1.DataPropertyName = "Tedad1";
            // 
            // Fi_Bed_Haz
            // 
            this.Fi_Bed_Haz.Name = "Fi_Bed_Haz";
            this.Fi_Bed_Haz.HeaderText = "Fi_Bed_Haz";
            this.Fi_Bed_Haz.DataPropertyName = "Fi_Bed_Haz";
            // 
            // Fi_Ba_Takh
            // 
            this.Fi_Ba_Takh.Name = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.HeaderText = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.DataPropertyName = "Fi_Ba_Takh";
            // 
            // Fi_Ba_Haz
            // 
            this.Fi_Ba_Haz.Name = "Fi_Ba_Haz";
            this.Fi_Ba_Haz.HeaderText = "Fi_Ba_Haz";
            this.Fi_Ba_Haz.DataPropertyName = "Fi_Ba_Haz";
            // 
            // Mablagh_Kol_Radif
            // 
            this.Mablagh_Kol_Radif.Name = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.HeaderText = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.DataPropertyName = "Mablagh_Kol_Radif";
            // 
            // Takhfif_Radif_Megdar_Kala
            // 
            this.Takhfif_Radif_Megdar_Kala.Name = "Takhfif_Radif_Megdar_Kala";
            this.Takhfif_Radif_Megdar_Kala.HeaderText = "Takhfif_Radif_Megdar_Kala";
            this.Takhfif_Radif_Megdar_Kala.DataPropertyName = "Takhfif_Radif_Megdar_Kala";
            // 
            // Takhfif_Radif_Darsad_Kala
            // 
            this.Takhfif_Radif_Darsad_Kala.Name = "Takhfif_Radif_Darsad_Kala";
            this.Takhfif_Radif_Darsad_Kala.HeaderText = "Takhfif_Radif_Darsad_Kala";
            this.Takhfif_Radif_Darsad_Kala.DataPropertyName = "Takhfif_Radif_Darsad_Kala";
            // 
            // M_P_AZ_TK_Haz
            // 
            this.M_P_AZ_TK_Haz.Name = "M_P_AZ_TK_Haz";
            this.M_P_AZ_TK_Haz.HeaderText = "M_P_AZ_TK_Haz";
            this.M_P_AZ_TK_Haz.DataPropertyName = "M_P_AZ_TK_Haz";
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            this.Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.HeaderText = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            // 
            // M_AV_Radf_K
            // 
            this.M_AV_Radf_K.Name = "M_AV_Radf_K";
            this.M_AV_Radf_K.HeaderText = "M_AV_Radf_K";
            this.M_AV_Radf_K.DataPropertyName = "M_AV_Radf_K";
            // 
            // Mablagh_Khales_Radif
            // 
            this.Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.HeaderText = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            // 
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "ClmDel";
            // 
            // ID_tbl_Anbar
            // 
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "ID_tbl_Kala";
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            // 
            // MA_Radf_K
            // 
            this.MA_Radf_K.Name = "MA_Radf_K";
            this.MA_Radf_K.HeaderText = "MA_Radf_K";
            this.MA_Radf_K.DataPropertyName = "MA_Radf_K";
            // 
            // AV_Radf_K
            // 
            this.AV_Radf_K.Name = "AV_Radf_K";
            this.AV_Radf_K.HeaderText = "AV_Radf_K";
            this.AV_Radf_K.DataPropertyName = "AV_Radf_K";
            // 
            // MO_Az_FO_Kala
            // 
            this.MO_Az_FO_Kala.Name = "MO_Az_FO_Kala";
            this.MO_Az_FO_Kala.HeaderText = "MO_Az_FO_Kala";
            this.MO_Az_FO_Kala.DataPropertyName = "MO_Az_FO_Kala";
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            // 
            // Mablagh_Bah_Radif
            // 
            this.Mablagh_Bah_Radif.Name = "Mablagh_Bah_Radif";
            this.Mablagh_Bah_Radif.HeaderText = "Mablagh_Bah_Radif";
            this.Mablagh_Bah_Radif.DataPropertyName = "Mablagh_Bah_Radif";
            // 
            // Mogayese_Shode_Ast
            // 
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Text = "SmsCustomer";
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Text = "SmsBoss";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Text = "EmailCustomer";
            // 
            // EmailCustomer1
            // 
            this.EmailCustomer1.Name = "EmailCustomer1";
            this.EmailCustomer1.Text = "EmailCustomer1";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Text = "EmailBoss";
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Text = "EmailBoss1";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "toolStripMenuItem8";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Location = new System.Drawing.Point(572, 2872);
            this.tabControlPanel4.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel4.TabIndex = 174;
            // 
            // tabItem4
            // 
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new System.Drawing.Point(718, 2872);
            this.pictureBox1.Size = new System.Drawing.Size(140, 22);
            this.pictureBox1.TabIndex = 175;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(864, 2872);
            this.label7.Size = new System.Drawing.Size(120, 22);
            this.label7.TabIndex = 176;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(990, 2872);
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.TabIndex = 177;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(8, 2900);
            this.label17.Size = new System.Drawing.Size(120, 22);
            this.label17.TabIndex = 178;
            // 
            // DGDarAmad
            // 
            this.DGDarAmad.Name = "DGDarAmad";
            this.DGDarAmad.AllowUserToAddRows = false;
            this.DGDarAmad.Location = new System.Drawing.Point(134, 2900);
            this.DGDarAmad.Size = new System.Drawing.Size(600, 200);
            this.DGDarAmad.TabIndex = 179;
            this.DGDarAmad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif_DgDarAmad,
                this.chkPrint,
                this.Cd_Moen_DarAmad_Bed,
                this.Nam_Moen_DarAmad_Bed,
                this.Cd_Tafsl_DarAmad_Bed,
                this.Nam_Tafsl_DarAmad_Bed,
                this.Name_tbl_Hesab_DarAmad_Bed,
                this.ID_tbl_Hesab_DarAmad_Bed,
                this.Mbg_DarAmad1,
                this.Mbg_Maliyat_DarAmad1,
                this.Darsad_Maliyat_DarAmad1,
                this.Cd_Moen_DarAmad_Bes,
                this.Nam_Moen_DarAmad_Bes,
                this.Cd_Tafsl_DarAmad_Bes,
                this.Nam_Tafsl_DarAmad_Bes,
                this.Name_tbl_Hesab_DarAmad_Bes,
                this.ID_tbl_Hesab_DarAmad_Bes});
            this.DGDarAmad.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGDarAmad_EditingControlShowing);
            this.DGDarAmad.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDarAmad_CellDoubleClick);
            this.DGDarAmad.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDarAmad_CellEndEdit);
            // 
            // clmRadif_DgDarAmad
            // 
            this.clmRadif_DgDarAmad.Name = "clmRadif_DgDarAmad";
            this.clmRadif_DgDarAmad.HeaderText = "clmRadif_DgDarAmad";
            // 
            // chkPrint
            // 
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.HeaderText = "chkPrint";
            this.chkPrint.DataPropertyName = "chkPrint";
            // 
            // Cd_Moen_DarAmad_Bed
            // 
            this.Cd_Moen_DarAmad_Bed.Name = "Cd_Moen_DarAmad_Bed";
            this.Cd_Moen_DarAmad_Bed.HeaderText = "Cd_Moen_DarAmad_Bed";
            this.Cd_Moen_DarAmad_Bed.DataPropertyName = "Cd_Moen_DarAmad_Bed";
            // 
            // Nam_Moen_DarAmad_Bed
            // 
            this.Nam_Moen_DarAmad_Bed.Name = "Nam_Moen_DarAmad_Bed";
            this.Nam_Moen_DarAmad_Bed.HeaderText = "Nam_Moen_DarAmad_Bed";
            this.Nam_Moen_DarAmad_Bed.DataPropertyName = "Nam_Moen_DarAmad_Bed";
            // 
            // Cd_Tafsl_DarAmad_Bed
            // 
            this.Cd_Tafsl_DarAmad_Bed.Name = "Cd_Tafsl_DarAmad_Bed";
            this.Cd_Tafsl_DarAmad_Bed.HeaderText = "Cd_Tafsl_DarAmad_Bed";
            this.Cd_Tafsl_DarAmad_Bed.DataPropertyName = "Cd_Tafsl_DarAmad_Bed";
            // 
            // Nam_Tafsl_DarAmad_Bed
            // 
            this.Nam_Tafsl_DarAmad_Bed.Name = "Nam_Tafsl_DarAmad_Bed";
            this.Nam_Tafsl_DarAmad_Bed.HeaderText = "Nam_Tafsl_DarAmad_Bed";
            this.Nam_Tafsl_DarAmad_Bed.DataPropertyName = "Nam_Tafsl_DarAmad_Bed";
            // 
            // Name_tbl_Hesab_DarAmad_Bed
            // 
            this.Name_tbl_Hesab_DarAmad_Bed.Name = "Name_tbl_Hesab_DarAmad_Bed";
            this.Name_tbl_Hesab_DarAmad_Bed.HeaderText = "Name_tbl_Hesab_DarAmad_Bed";
            this.Name_tbl_Hesab_DarAmad_Bed.DataPropertyName = "Name_tbl_Hesab_DarAmad_Bed";
            // 
            // ID_tbl_Hesab_DarAmad_Bed
            // 
            this.ID_tbl_Hesab_DarAmad_Bed.Name = "ID_tbl_Hesab_DarAmad_Bed";
            this.ID_tbl_Hesab_DarAmad_Bed.HeaderText = "ID_tbl_Hesab_DarAmad_Bed";
            this.ID_tbl_Hesab_DarAmad_Bed.DataPropertyName = "ID_tbl_Hesab_DarAmad_Bed";
            // 
            // Mbg_DarAmad1
            // 
            this.Mbg_DarAmad1.Name = "Mbg_DarAmad1";
            this.Mbg_DarAmad1.HeaderText = "Mbg_DarAmad1";
            this.Mbg_DarAmad1.DataPropertyName = "Mbg_DarAmad1";
            // 
            // Mbg_Maliyat_DarAmad1
            // 
            this.Mbg_Maliyat_DarAmad1.Name = "Mbg_Maliyat_DarAmad1";
            this.Mbg_Maliyat_DarAmad1.HeaderText = "Mbg_Maliyat_DarAmad1";
            this.Mbg_Maliyat_DarAmad1.DataPropertyName = "Mbg_Maliyat_DarAmad1";
            // 
            // Darsad_Maliyat_DarAmad1
            // 
            this.Darsad_Maliyat_DarAmad1.Name = "Darsad_Maliyat_DarAmad1";
            this.Darsad_Maliyat_DarAmad1.HeaderText = "Darsad_Maliyat_DarAmad1";
            this.Darsad_Maliyat_DarAmad1.DataPropertyName = "Darsad_Maliyat_DarAmad1";
            // 
            // Cd_Moen_DarAmad_Bes
            // 
            this.Cd_Moen_DarAmad_Bes.Name = "Cd_Moen_DarAmad_Bes";
            this.Cd_Moen_DarAmad_Bes.HeaderText = "Cd_Moen_DarAmad_Bes";
            this.Cd_Moen_DarAmad_Bes.DataPropertyName = "Cd_Moen_DarAmad_Bes";
            // 
            // Nam_Moen_DarAmad_Bes
            // 
            this.Nam_Moen_DarAmad_Bes.Name = "Nam_Moen_DarAmad_Bes";
            this.Nam_Moen_DarAmad_Bes.HeaderText = "Nam_Moen_DarAmad_Bes";
            this.Nam_Moen_DarAmad_Bes.DataPropertyName = "Nam_Moen_DarAmad_Bes";
            // 
            // Cd_Tafsl_DarAmad_Bes
            // 
            this.Cd_Tafsl_DarAmad_Bes.Name = "Cd_Tafsl_DarAmad_Bes";
            this.Cd_Tafsl_DarAmad_Bes.HeaderText = "Cd_Tafsl_DarAmad_Bes";
            this.Cd_Tafsl_DarAmad_Bes.DataPropertyName = "Cd_Tafsl_DarAmad_Bes";
            // 
            // Nam_Tafsl_DarAmad_Bes
            // 
            this.Nam_Tafsl_DarAmad_Bes.Name = "Nam_Tafsl_DarAmad_Bes";
            this.Nam_Tafsl_DarAmad_Bes.HeaderText = "Nam_Tafsl_DarAmad_Bes";
            this.Nam_Tafsl_DarAmad_Bes.DataPropertyName = "Nam_Tafsl_DarAmad_Bes";
            // 
            // Name_tbl_Hesab_DarAmad_Bes
            // 
            this.Name_tbl_Hesab_DarAmad_Bes.Name = "Name_tbl_Hesab_DarAmad_Bes";
            this.Name_tbl_Hesab_DarAmad_Bes.HeaderText = "Name_tbl_Hesab_DarAmad_Bes";
            this.Name_tbl_Hesab_DarAmad_Bes.DataPropertyName = "Name_tbl_Hesab_DarAmad_Bes";
            // 
            // ID_tbl_Hesab_DarAmad_Bes
            // 
            this.ID_tbl_Hesab_DarAmad_Bes.Name = "ID_tbl_Hesab_DarAmad_Bes";
            this.ID_tbl_Hesab_DarAmad_Bes.HeaderText = "ID_tbl_Hesab_DarAmad_Bes";
            this.ID_tbl_Hesab_DarAmad_Bes.DataPropertyName = "ID_tbl_Hesab_DarAmad_Bes";
            // 
            // Desc_DarAmad
            // 
            this.Desc_DarAmad.Name = "Desc_DarAmad";
            this.Desc_DarAmad.HeaderText = "Desc_DarAmad";
            this.Desc_DarAmad.DataPropertyName = "Desc_DarAmad";
            // 
            // ID_tbl_DarAmad_Factor
            // 
            this.ID_tbl_DarAmad_Factor.Name = "ID_tbl_DarAmad_Factor";
            this.ID_tbl_DarAmad_Factor.HeaderText = "ID_tbl_DarAmad_Factor";
            this.ID_tbl_DarAmad_Factor.DataPropertyName = "ID_tbl_DarAmad_Factor";
            // 
            // txtMbg_Maliyat_DarAmad
            // 
            this.txtMbg_Maliyat_DarAmad.Name = "txtMbg_Maliyat_DarAmad";
            this.txtMbg_Maliyat_DarAmad.Location = new System.Drawing.Point(740, 2900);
            this.txtMbg_Maliyat_DarAmad.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Maliyat_DarAmad.TabIndex = 180;
            // 
            // txtMbg_DarAmad
            // 
            this.txtMbg_DarAmad.Name = "txtMbg_DarAmad";
            this.txtMbg_DarAmad.Location = new System.Drawing.Point(866, 2900);
            this.txtMbg_DarAmad.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_DarAmad.TabIndex = 181;
            // 
            // btnDel_Row_DarAmad
            // 
            this.btnDel_Row_DarAmad.Name = "btnDel_Row_DarAmad";
            this.btnDel_Row_DarAmad.Location = new System.Drawing.Point(992, 2900);
            this.btnDel_Row_DarAmad.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Row_DarAmad.TabIndex = 182;
            this.btnDel_Row_DarAmad.Click += new System.EventHandler(this.btnDel_Row_DarAmad_Click);
            // 
            // btnAdd_Row_DarAmad
            // 
            this.btnAdd_Row_DarAmad.Name = "btnAdd_Row_DarAmad";
            this.btnAdd_Row_DarAmad.Location = new System.Drawing.Point(1098, 2900);
            this.btnAdd_Row_DarAmad.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Row_DarAmad.TabIndex = 183;
            this.btnAdd_Row_DarAmad.Click += new System.EventHandler(this.btnAdd_Row_DarAmad_Click);
            // 
            // txtHazine_ByCompany
            // 
            this.txtHazine_ByCompany.Name = "txtHazine_ByCompany";
            this.txtHazine_ByCompany.Location = new System.Drawing.Point(8, 3106);
            this.txtHazine_ByCompany.Size = new System.Drawing.Size(120, 22);
            this.txtHazine_ByCompany.TabIndex = 184;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(134, 3106);
            this.label19.Size = new System.Drawing.Size(120, 22);
            this.label19.TabIndex = 185;
            // 
            // txtMaliyat_Hazine_ByCompany
            // 
            this.txtMaliyat_Hazine_ByCompany.Name = "txtMaliyat_Hazine_ByCompany";
            this.txtMaliyat_Hazine_ByCompany.Text = "0";
            this.txtMaliyat_Hazine_ByCompany.Location = new System.Drawing.Point(260, 3106);
            this.txtMaliyat_Hazine_ByCompany.Size = new System.Drawing.Size(120, 22);
            this.txtMaliyat_Hazine_ByCompany.TabIndex = 186;
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(386, 3106);
            this.label34.Size = new System.Drawing.Size(120, 22);
            this.label34.TabIndex = 187;
            // 
            // txtHazine_ByCustomer
            // 
            this.txtHazine_ByCustomer.Name = "txtHazine_ByCustomer";
            this.txtHazine_ByCustomer.Text = "0";
            this.txtHazine_ByCustomer.Location = new System.Drawing.Point(512, 3106);
            this.txtHazine_ByCustomer.Size = new System.Drawing.Size(120, 22);
            this.txtHazine_ByCustomer.TabIndex = 188;
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(638, 3106);
            this.label40.Size = new System.Drawing.Size(120, 22);
            this.label40.TabIndex = 189;
            // 
            // txtMaliyat_Hazine_ByCustomer
            // 
            this.txtMaliyat_Hazine_ByCustomer.Name = "txtMaliyat_Hazine_ByCustomer";
            this.txtMaliyat_Hazine_ByCustomer.Location = new System.Drawing.Point(764, 3106);
            this.txtMaliyat_Hazine_ByCustomer.Size = new System.Drawing.Size(120, 22);
            this.txtMaliyat_Hazine_ByCustomer.TabIndex = 190;
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Location = new System.Drawing.Point(890, 3106);
            this.btnDel_Row.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Row.TabIndex = 191;
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Location = new System.Drawing.Point(996, 3106);
            this.btnAdd_Row.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Row.TabIndex = 192;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(8, 3134);
            this.label41.Size = new System.Drawing.Size(120, 22);
            this.label41.TabIndex = 193;
            // 
            // DGHazine
            // 
            this.DGHazine.Name = "DGHazine";
            this.DGHazine.AllowUserToAddRows = false;
            this.DGHazine.Location = new System.Drawing.Point(134, 3134);
            this.DGHazine.Size = new System.Drawing.Size(600, 200);
            this.DGHazine.TabIndex = 194;
            this.DGHazine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Desc_DarAmad,
                this.ID_tbl_DarAmad_Factor,
                this.clmRadif_DGHazine,
                this.P_User_Haz_Fact,
                this.P_Sh_Haz_Fact,
                this.Cd_Moen_Bed_Haz_Fact,
                this.Nam_Moen_Bed_Haz_Fact,
                this.Cd_Tafsl_Bed_Haz_Fact,
                this.Nam_Tafsl_Bed_Haz_Fact,
                this.Name_tbl_Hesab_Bed_Haz_Fact,
                this.ID_tbl_Hesab_Bed_Haz_Fact,
                this.M_Haz_Fact,
                this.M_Maliyat_Radif,
                this.D_Maliyat_Radif,
                this.Cd_Moen_Bes_Haz_Fact,
                this.Nam_Moen_Bes_Haz_Fact,
                this.Cd_Tafsl_Bes_Haz_Fact,
                this.Nam_Tafsl_Bes_Haz_Fact,
                this.Name_tbl_Hesab_Bes_Haz_Fact,
                this.ID_tbl_Hesab_Bes_Haz_Fact,
                this.Desc_Haz_Fact,
                this.ID_tbl_Haz_Fact});
            this.DGHazine.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellEndEdit);
            this.DGHazine.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGHazine_CellFormatting);
            this.DGHazine.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGHazine_EditingControlShowing);
            this.DGHazine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellDoubleClick);
            // 
            // clmRadif_DGHazine
            // 
            this.clmRadif_DGHazine.Name = "clmRadif_DGHazine";
            this.clmRadif_DGHazine.HeaderText = "clmRadif_DGHazine";
            // 
            // P_User_Haz_Fact
            // 
            this.P_User_Haz_Fact.Name = "P_User_Haz_Fact";
            this.P_User_Haz_Fact.HeaderText = "P_User_Haz_Fact";
            this.P_User_Haz_Fact.DataPropertyName = "P_User_Haz_Fact";
            // 
            // P_Sh_Haz_Fact
            // 
            this.P_Sh_Haz_Fact.Name = "P_Sh_Haz_Fact";
            this.P_Sh_Haz_Fact.HeaderText = "P_Sh_Haz_Fact";
            this.P_Sh_Haz_Fact.DataPropertyName = "P_Sh_Haz_Fact";
            // 
            // Cd_Moen_Bed_Haz_Fact
            // 
            this.Cd_Moen_Bed_Haz_Fact.Name = "Cd_Moen_Bed_Haz_Fact";
            this.Cd_Moen_Bed_Haz_Fact.HeaderText = "Cd_Moen_Bed_Haz_Fact";
            this.Cd_Moen_Bed_Haz_Fact.DataPropertyName = "Cd_Moen_Bed_Haz_Fact";
            // 
            // Nam_Moen_Bed_Haz_Fact
            // 
            this.Nam_Moen_Bed_Haz_Fact.Name = "Nam_Moen_Bed_Haz_Fact";
            this.Nam_Moen_Bed_Haz_Fact.HeaderText = "Nam_Moen_Bed_Haz_Fact";
            this.Nam_Moen_Bed_Haz_Fact.DataPropertyName = "Nam_Moen_Bed_Haz_Fact";
            // 
            // Cd_Tafsl_Bed_Haz_Fact
            // 
            this.Cd_Tafsl_Bed_Haz_Fact.Name = "Cd_Tafsl_Bed_Haz_Fact";
            this.Cd_Tafsl_Bed_Haz_Fact.HeaderText = "Cd_Tafsl_Bed_Haz_Fact";
            this.Cd_Tafsl_Bed_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bed_Haz_Fact";
            // 
            // Nam_Tafsl_Bed_Haz_Fact
            // 
            this.Nam_Tafsl_Bed_Haz_Fact.Name = "Nam_Tafsl_Bed_Haz_Fact";
            this.Nam_Tafsl_Bed_Haz_Fact.HeaderText = "Nam_Tafsl_Bed_Haz_Fact";
            this.Nam_Tafsl_Bed_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bed_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bed_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bed_Haz_Fact.Name = "Name_tbl_Hesab_Bed_Haz_Fact";
            this.Name_tbl_Hesab_Bed_Haz_Fact.HeaderText = "Name_tbl_Hesab_Bed_Haz_Fact";
            this.Name_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bed_Haz_Fact";
            // 
            // ID_tbl_Hesab_Bed_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bed_Haz_Fact.Name = "ID_tbl_Hesab_Bed_Haz_Fact";
            this.ID_tbl_Hesab_Bed_Haz_Fact.HeaderText = "ID_tbl_Hesab_Bed_Haz_Fact";
            this.ID_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bed_Haz_Fact";
            // 
            // M_Haz_Fact
            // 
            this.M_Haz_Fact.Name = "M_Haz_Fact";
            this.M_Haz_Fact.HeaderText = "M_Haz_Fact";
            this.M_Haz_Fact.DataPropertyName = "M_Haz_Fact";
            // 
            // M_Maliyat_Radif
            // 
            this.M_Maliyat_Radif.Name = "M_Maliyat_Radif";
            this.M_Maliyat_Radif.HeaderText = "M_Maliyat_Radif";
            this.M_Maliyat_Radif.DataPropertyName = "M_Maliyat_Radif";
            // 
            // D_Maliyat_Radif
            // 
            this.D_Maliyat_Radif.Name = "D_Maliyat_Radif";
            this.D_Maliyat_Radif.HeaderText = "D_Maliyat_Radif";
            this.D_Maliyat_Radif.DataPropertyName = "D_Maliyat_Radif";
            // 
            // Cd_Moen_Bes_Haz_Fact
            // 
            this.Cd_Moen_Bes_Haz_Fact.Name = "Cd_Moen_Bes_Haz_Fact";
            this.Cd_Moen_Bes_Haz_Fact.HeaderText = "Cd_Moen_Bes_Haz_Fact";
            this.Cd_Moen_Bes_Haz_Fact.DataPropertyName = "Cd_Moen_Bes_Haz_Fact";
            // 
            // Nam_Moen_Bes_Haz_Fact
            // 
            this.Nam_Moen_Bes_Haz_Fact.Name = "Nam_Moen_Bes_Haz_Fact";
            this.Nam_Moen_Bes_Haz_Fact.HeaderText = "Nam_Moen_Bes_Haz_Fact";
            this.Nam_Moen_Bes_Haz_Fact.DataPropertyName = "Nam_Moen_Bes_Haz_Fact";
            // 
            // Cd_Tafsl_Bes_Haz_Fact
            // 
            this.Cd_Tafsl_Bes_Haz_Fact.Name = "Cd_Tafsl_Bes_Haz_Fact";
            this.Cd_Tafsl_Bes_Haz_Fact.HeaderText = "Cd_Tafsl_Bes_Haz_Fact";
            this.Cd_Tafsl_Bes_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bes_Haz_Fact";
            // 
            // Nam_Tafsl_Bes_Haz_Fact
            // 
            this.Nam_Tafsl_Bes_Haz_Fact.Name = "Nam_Tafsl_Bes_Haz_Fact";
            this.Nam_Tafsl_Bes_Haz_Fact.HeaderText = "Nam_Tafsl_Bes_Haz_Fact";
            this.Nam_Tafsl_Bes_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bes_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bes_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bes_Haz_Fact.Name = "Name_tbl_Hesab_Bes_Haz_Fact";
            this.Name_tbl_Hesab_Bes_Haz_Fact.HeaderText = "Name_tbl_Hesab_Bes_Haz_Fact";
            this.Name_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bes_Haz_Fact";
            // 
            // ID_tbl_Hesab_Bes_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bes_Haz_Fact.Name = "ID_tbl_Hesab_Bes_Haz_Fact";
            this.ID_tbl_Hesab_Bes_Haz_Fact.HeaderText = "ID_tbl_Hesab_Bes_Haz_Fact";
            this.ID_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bes_Haz_Fact";
            // 
            // Desc_Haz_Fact
            // 
            this.Desc_Haz_Fact.Name = "Desc_Haz_Fact";
            this.Desc_Haz_Fact.HeaderText = "Desc_Haz_Fact";
            this.Desc_Haz_Fact.DataPropertyName = "Desc_Haz_Fact";
            // 
            // ID_tbl_Haz_Fact
            // 
            this.ID_tbl_Haz_Fact.Name = "ID_tbl_Haz_Fact";
            this.ID_tbl_Haz_Fact.HeaderText = "ID_tbl_Haz_Fact";
            this.ID_tbl_Haz_Fact.DataPropertyName = "ID_tbl_Haz_Fact";
            // 
            // chkIsHavale
            // 
            this.chkIsHavale.Name = "chkIsHavale";
            this.chkIsHavale.Location = new System.Drawing.Point(740, 3134);
            this.chkIsHavale.Size = new System.Drawing.Size(100, 22);
            this.chkIsHavale.TabIndex = 195;
            // 
            // frmBargasht_AZ_Forosh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1220, 760);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DgFactor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.btnDetail_TarafHesab);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnKardeks);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.LblMain_Group);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtHazine_Factor);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.btnGest);
            this.Controls.Add(this.btnView_Sanad);
            this.Controls.Add(this.btnPardakht);
            this.Controls.Add(this.btnNagd);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.txtKala_Selected_Group);
            this.Controls.Add(this.btnSelect_GroupKala);
            this.Controls.Add(this.txtSelected_ID_tbl_G_Tee_Selected);
            this.Controls.Add(this.DGSearch);
            this.Controls.Add(this.btnClean_Refresh_Search_Kala);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.txtDev_Group_TarafHesab);
            this.Controls.Add(this.rdoBargasht_Forosh_Khareji);
            this.Controls.Add(this.rdoBargasht_Forosh_Dakheli);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.txtTedad_Sofaresh);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.T4);
            this.Controls.Add(this.L4);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.L3);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.L2);
            this.Controls.Add(this.T7);
            this.Controls.Add(this.L7);
            this.Controls.Add(this.T6);
            this.Controls.Add(this.L6);
            this.Controls.Add(this.T5);
            this.Controls.Add(this.L5);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtKol_Tedad_Asli);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.txtAtf_Sanad);
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControlPanel1);
            this.Controls.Add(this.txtMbg_Bahaye_DarAmad_Barname);
            this.Controls.Add(this.txtMbg_Maliyat_Bahaye_DarAmad_Barname);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.label68);
            this.Controls.Add(this.txtDc_Barname);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtVz_MgK);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.txtVz_DsK);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.txtVz_Tozin);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.txtVz_Por);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.txtVz_Khali);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.dgHaml_Barname);
            this.Controls.Add(this.btnPrint_Haml_Barname);
            this.Controls.Add(this.cmbtbl_Comp_Barbari);
            this.Controls.Add(this.btnNew_Haml_Barname);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label72);
            this.Controls.Add(this.label73);
            this.Controls.Add(this.label74);
            this.Controls.Add(this.txtVz_Khales);
            this.Controls.Add(this.label76);
            this.Controls.Add(this.timPicker_Tm_Barname);
            this.Controls.Add(this.btnDel_Haml_Barname);
            this.Controls.Add(this.btnAdd_Haml_Barname);
            this.Controls.Add(this.label77);
            this.Controls.Add(this.cmbtbl_Khod);
            this.Controls.Add(this.txtDt_Barname);
            this.Controls.Add(this.txtN_Barname);
            this.Controls.Add(this.txtNam_Taraf_Barname);
            this.Controls.Add(this.txtNationalid_Taraf_Barname);
            this.Controls.Add(this.txtAddress_Taraf_Barname);
            this.Controls.Add(this.txtTell_Taraf_Barname);
            this.Controls.Add(this.tabControlPanel3);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.dgBahSayer);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.dgBahBascol);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.dgBahBim);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.dgBahKeraye);
            this.Controls.Add(this.txtID_tbl_FF);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbNumber_Factor_Forosh);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControlPanel4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.DGDarAmad);
            this.Controls.Add(this.txtMbg_Maliyat_DarAmad);
            this.Controls.Add(this.txtMbg_DarAmad);
            this.Controls.Add(this.btnDel_Row_DarAmad);
            this.Controls.Add(this.btnAdd_Row_DarAmad);
            this.Controls.Add(this.txtHazine_ByCompany);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtMaliyat_Hazine_ByCompany);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtHazine_ByCustomer);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.txtMaliyat_Hazine_ByCustomer);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.DGHazine);
            this.Controls.Add(this.chkIsHavale);
            this.KeyPreview = true;
            this.Name = "frmBargasht_AZ_Forosh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "برگشت از فروش";
            this.Load += new System.EventHandler(this.frmBargasht_AZ_Forosh_Load);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGDarAmad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
