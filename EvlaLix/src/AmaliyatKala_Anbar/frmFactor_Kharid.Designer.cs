namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmFactor_Kharid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label5 = new System.Windows.Forms.Label();
            this.chkSave_TarafHesab = new System.Windows.Forms.CheckBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.btnSave_Nesye = new System.Windows.Forms.Button();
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
            this.label27 = new System.Windows.Forms.Label();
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
            this.btnSuspend = new System.Windows.Forms.Button();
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
            this.rdoKharid_Varedaty = new System.Windows.Forms.RadioButton();
            this.rdoKharid_Dakheli = new System.Windows.Forms.RadioButton();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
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
            this.txtSearch = new DorlaRex.Cyvivan_TexBoxs();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtDesc_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAtf_Sanad = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Factor_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Rasid_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.Name_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCode_Arz = new System.Windows.Forms.Label();
            this.txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbName_Arz = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtMAm_Megdar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMAm_Darsad = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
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
            this.DGHazine = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblDGHazine = new System.Windows.Forms.Label();
            this.txtM_Avarez_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtM_Maliyat_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAll_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAll_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtD_Maliyat_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtD_Avarez_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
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
            this.p11 = new System.Windows.Forms.ToolStripMenuItem();
            this.p12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnTakhfifat = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.btnSayer_Vojoh = new System.Windows.Forms.Button();
            this.LblTakhfif_Radif_Darsad_Kala2 = new System.Windows.Forms.Label();
            this.LblTakhfif_Radif_Megdar_Kala2 = new System.Windows.Forms.Label();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label6 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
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
            this.Takhfif_Radif_Megdar_Kala2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhfif_Radif_Darsad_Kala2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.MO_Az_KH_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_DGHazine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bed_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_User_Haz_Fact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.P_Sh_Haz_Fact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Cd_Moen_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bes_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_Maliyat_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Maliyat_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.D_Avarez_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Avarez_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Haz_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Mask = "####/##/##";
            this.txtDate_Factor.Location = new System.Drawing.Point(371, 34);
            this.txtDate_Factor.Size = new System.Drawing.Size(110, 20);
            this.txtDate_Factor.TabIndex = 0;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(770, 8);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(170, 21);
            this.cmbTarafHesab_Factor.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "تاریخ :";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(483, 37);
            this.label15.Size = new System.Drawing.Size(31, 17);
            this.label15.TabIndex = 2;
            // 
            // pictureDel
            // 
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Location = new System.Drawing.Point(7, 372);
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.TabIndex = 3;
            this.pictureDel.Visible = false;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "طرف حساب :";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(942, 11);
            this.label3.Size = new System.Drawing.Size(69, 17);
            this.label3.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "شرح :";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(979, 71);
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 5;
            // 
            // DgFactor
            // 
            this.DgFactor.Name = "DgFactor";
            this.DgFactor.AllowUserToAddRows = false;
            this.DgFactor.Location = new System.Drawing.Point(8, 122);
            this.DgFactor.Size = new System.Drawing.Size(1014, 240);
            this.DgFactor.TabIndex = 6;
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
                this.Takhfif_Radif_Megdar_Kala2,
                this.Takhfif_Radif_Darsad_Kala2,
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
                this.MO_Az_KH_Kala,
                this.ID_tbl_F_Aglm,
                this.Mogayese_Shode_Ast});
            this.DgFactor.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgFactor_CellEndEdit);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "کد طرف حساب :";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(928, 37);
            this.label5.Size = new System.Drawing.Size(83, 17);
            this.label5.TabIndex = 7;
            // 
            // chkSave_TarafHesab
            // 
            this.chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            this.chkSave_TarafHesab.Text = "ذخیره";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(699, 8);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(59, 22);
            this.chkSave_TarafHesab.TabIndex = 8;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(835, 8);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(12, 20);
            this.txtID_tbl_TarafHesab.TabIndex = 9;
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // toolTip1
            // 
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "شماره فاکتور :";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(445, 11);
            this.label4.Size = new System.Drawing.Size(69, 17);
            this.label4.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnSave_Nesye);
            this.panel3.Controls.Add(this.btnSuspend);
            this.panel3.Controls.Add(this.btnNagd);
            this.panel3.Controls.Add(this.btnPardakht);
            this.panel3.Controls.Add(this.btnGest);
            this.panel3.Controls.Add(this.btnView_Sanad);
            this.panel3.Controls.Add(this.btnKardeks);
            this.panel3.Controls.Add(this.btnPeyvast);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(340, 528);
            this.panel3.Size = new System.Drawing.Size(952, 50);
            this.panel3.TabIndex = 11;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Text = "بدون کاربرد";
            this.button8.Location = new System.Drawing.Point(1170, 4);
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 12;
            this.button8.Visible = false;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت";
            this.btnSave_Nesye.Location = new System.Drawing.Point(774, 5);
            this.btnSave_Nesye.Size = new System.Drawing.Size(84, 38);
            this.btnSave_Nesye.TabIndex = 13;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(36, 5);
            this.btnBack.Size = new System.Drawing.Size(80, 38);
            this.btnBack.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "شماره رسید انبار :";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(429, 97);
            this.label10.Size = new System.Drawing.Size(85, 17);
            this.label10.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Text = "شماره سفارش :";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(436, 71);
            this.label23.Size = new System.Drawing.Size(78, 17);
            this.label23.TabIndex = 16;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Location = new System.Drawing.Point(122, 5);
            this.btnPeyvast.Size = new System.Drawing.Size(80, 38);
            this.btnPeyvast.TabIndex = 17;
            // 
            // btnKardeks
            // 
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Text = "کاردکس کالا";
            this.btnKardeks.Location = new System.Drawing.Point(208, 5);
            this.btnKardeks.Size = new System.Drawing.Size(90, 38);
            this.btnKardeks.TabIndex = 18;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Location = new System.Drawing.Point(864, 5);
            this.btnNew.Size = new System.Drawing.Size(84, 38);
            this.btnNew.TabIndex = 19;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(340, 476);
            this.LState.Size = new System.Drawing.Size(300, 20);
            this.LState.TabIndex = 20;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "تاریخ ایجاد :";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(195, 11);
            this.label24.Size = new System.Drawing.Size(55, 17);
            this.label24.TabIndex = 21;
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.Location = new System.Drawing.Point(43, 8);
            this.txtDate_Create.Size = new System.Drawing.Size(150, 20);
            this.txtDate_Create.TabIndex = 22;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Text = "*";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(516, 37);
            this.label28.Size = new System.Drawing.Size(9, 17);
            this.label28.TabIndex = 23;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Text = "*";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(516, 11);
            this.label29.Size = new System.Drawing.Size(9, 17);
            this.label29.TabIndex = 24;
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Text = "*";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(1013, 11);
            this.label30.Size = new System.Drawing.Size(9, 17);
            this.label30.TabIndex = 25;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(31, 34);
            this.txtUsername.Size = new System.Drawing.Size(150, 20);
            this.txtUsername.TabIndex = 26;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "کاربر سیستم :";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(183, 37);
            this.label16.Size = new System.Drawing.Size(67, 17);
            this.label16.TabIndex = 27;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(333, 8);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(110, 21);
            this.cmbNumber_Factor.TabIndex = 28;
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Text = "ش.فاکتور طرف حساب :";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(135, 71);
            this.label27.Size = new System.Drawing.Size(115, 17);
            this.label27.TabIndex = 29;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Controls.Add(this.LblMain_Group);
            this.groupPanel1.Controls.Add(this.txtKala_Selected_Group);
            this.groupPanel1.Controls.Add(this.btnSelect_GroupKala);
            this.groupPanel1.Controls.Add(this.btnClean_Refresh_Search_Kala);
            this.groupPanel1.Controls.Add(this.lblSearch);
            this.groupPanel1.Controls.Add(this.txtSearch);
            this.groupPanel1.Controls.Add(this.btnAdd);
            this.groupPanel1.Controls.Add(this.DGSearch);
            this.groupPanel1.Controls.Add(this.txtSelected_ID_tbl_G_Tee_Selected);
            this.groupPanel1.Controls.Add(this.L4);
            this.groupPanel1.Controls.Add(this.T1);
            this.groupPanel1.Controls.Add(this.L2);
            this.groupPanel1.Controls.Add(this.T2);
            this.groupPanel1.Controls.Add(this.L3);
            this.groupPanel1.Controls.Add(this.T3);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.T4);
            this.groupPanel1.Controls.Add(this.L5);
            this.groupPanel1.Controls.Add(this.T5);
            this.groupPanel1.Controls.Add(this.label39);
            this.groupPanel1.Controls.Add(this.txtTedad_Sofaresh);
            this.groupPanel1.Controls.Add(this.L6);
            this.groupPanel1.Controls.Add(this.T6);
            this.groupPanel1.Controls.Add(this.L7);
            this.groupPanel1.Controls.Add(this.T7);
            this.groupPanel1.Text = "جستجو";
            this.groupPanel1.Location = new System.Drawing.Point(1030, 8);
            this.groupPanel1.Size = new System.Drawing.Size(262, 518);
            this.groupPanel1.TabIndex = 30;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(4, 78);
            this.btnAdd.Size = new System.Drawing.Size(246, 24);
            this.btnAdd.TabIndex = 31;
            // 
            // LblMain_Group
            // 
            this.LblMain_Group.Name = "LblMain_Group";
            this.LblMain_Group.Text = "گروه :";
            this.LblMain_Group.AutoSize = true;
            this.LblMain_Group.Location = new System.Drawing.Point(220, 5);
            this.LblMain_Group.Size = new System.Drawing.Size(32, 17);
            this.LblMain_Group.TabIndex = 32;
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(8, 62);
            this.labelX1.Size = new System.Drawing.Size(1014, 1);
            this.labelX1.TabIndex = 33;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Text = "فاکتور کنترل شد";
            this.chkFactor_Controled.Location = new System.Drawing.Point(645, 422);
            this.chkFactor_Controled.Size = new System.Drawing.Size(105, 22);
            this.chkFactor_Controled.TabIndex = 34;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Controls.Add(this.txtMablagh_Koll);
            this.groupPanel2.Controls.Add(this.label38);
            this.groupPanel2.Controls.Add(this.txtJam_Takhfifat);
            this.groupPanel2.Controls.Add(this.label8);
            this.groupPanel2.Controls.Add(this.txtHazine_Factor);
            this.groupPanel2.Controls.Add(this.label21);
            this.groupPanel2.Controls.Add(this.TMablagh_Maliyat);
            this.groupPanel2.Controls.Add(this.label22);
            this.groupPanel2.Controls.Add(this.TMablagh_Avarez);
            this.groupPanel2.Controls.Add(this.label36);
            this.groupPanel2.Controls.Add(this.TCount_Kol_Mablagh2);
            this.groupPanel2.Controls.Add(this.label35);
            this.groupPanel2.Controls.Add(this.TBagimande);
            this.groupPanel2.Controls.Add(this.label37);
            this.groupPanel2.Location = new System.Drawing.Point(8, 422);
            this.groupPanel2.Size = new System.Drawing.Size(306, 157);
            this.groupPanel2.TabIndex = 35;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(4, 107);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(200, 20);
            this.TCount_Kol_Mablagh2.TabIndex = 36;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Location = new System.Drawing.Point(4, 128);
            this.TBagimande.Size = new System.Drawing.Size(200, 20);
            this.TBagimande.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "جمع فاکتور(به حروف) :";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(914, 503);
            this.label20.Size = new System.Drawing.Size(108, 17);
            this.label20.TabIndex = 38;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(340, 500);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(572, 20);
            this.TCount_Kol_Mablagh3.TabIndex = 39;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Text = "شماره عطف سند :";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(160, 97);
            this.label32.Size = new System.Drawing.Size(90, 17);
            this.label32.TabIndex = 40;
            // 
            // txtHazine_Factor
            // 
            this.txtHazine_Factor.Name = "txtHazine_Factor";
            this.txtHazine_Factor.Location = new System.Drawing.Point(4, 44);
            this.txtHazine_Factor.Size = new System.Drawing.Size(200, 20);
            this.txtHazine_Factor.TabIndex = 41;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Text = "تخفیف نقدی(%) :";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(937, 425);
            this.label11.Size = new System.Drawing.Size(85, 17);
            this.label11.TabIndex = 42;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Text = "تخفیف 1 ردیف(%) :";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(927, 371);
            this.label26.Size = new System.Drawing.Size(95, 17);
            this.label26.TabIndex = 43;
            // 
            // btnGest
            // 
            this.btnGest.Name = "btnGest";
            this.btnGest.Text = "تقسیط";
            this.btnGest.Location = new System.Drawing.Point(400, 5);
            this.btnGest.Size = new System.Drawing.Size(80, 38);
            this.btnGest.TabIndex = 44;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Text = "مشاهده سند";
            this.btnView_Sanad.Location = new System.Drawing.Point(304, 5);
            this.btnView_Sanad.Size = new System.Drawing.Size(90, 38);
            this.btnView_Sanad.TabIndex = 45;
            // 
            // btnPardakht
            // 
            this.btnPardakht.Name = "btnPardakht";
            this.btnPardakht.Text = "پرداخت فاکتور";
            this.btnPardakht.Location = new System.Drawing.Point(486, 5);
            this.btnPardakht.Size = new System.Drawing.Size(96, 38);
            this.btnPardakht.TabIndex = 46;
            // 
            // btnSuspend
            // 
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Text = "تعلیق";
            this.btnSuspend.Location = new System.Drawing.Point(684, 5);
            this.btnSuspend.Size = new System.Drawing.Size(84, 38);
            this.btnSuspend.TabIndex = 47;
            // 
            // btnNagd
            // 
            this.btnNagd.Name = "btnNagd";
            this.btnNagd.Text = "پرداخت نقدی";
            this.btnNagd.Location = new System.Drawing.Point(588, 5);
            this.btnNagd.Size = new System.Drawing.Size(90, 38);
            this.btnNagd.TabIndex = 48;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(4, 86);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(200, 20);
            this.TMablagh_Avarez.TabIndex = 49;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(4, 65);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(200, 20);
            this.TMablagh_Maliyat.TabIndex = 50;
            // 
            // txtKala_Selected_Group
            // 
            this.txtKala_Selected_Group.Name = "txtKala_Selected_Group";
            this.txtKala_Selected_Group.Location = new System.Drawing.Point(4, 2);
            this.txtKala_Selected_Group.Size = new System.Drawing.Size(213, 20);
            this.txtKala_Selected_Group.TabIndex = 51;
            // 
            // btnSelect_GroupKala
            // 
            this.btnSelect_GroupKala.Name = "btnSelect_GroupKala";
            this.btnSelect_GroupKala.Text = "انتخاب گروه";
            this.btnSelect_GroupKala.Location = new System.Drawing.Point(129, 26);
            this.btnSelect_GroupKala.Size = new System.Drawing.Size(121, 24);
            this.btnSelect_GroupKala.TabIndex = 52;
            // 
            // txtSelected_ID_tbl_G_Tee_Selected
            // 
            this.txtSelected_ID_tbl_G_Tee_Selected.Name = "txtSelected_ID_tbl_G_Tee_Selected";
            this.txtSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(12, 33);
            this.txtSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(12, 22);
            this.txtSelected_ID_tbl_G_Tee_Selected.TabIndex = 53;
            this.txtSelected_ID_tbl_G_Tee_Selected.Visible = false;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(4, 106);
            this.DGSearch.Size = new System.Drawing.Size(246, 196);
            this.DGSearch.TabIndex = 54;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Name_Kala_DGSearch,
                this.Code_Kala_DGSearch,
                this.ID_tbl_Kala_DGSearch});
            // 
            // btnClean_Refresh_Search_Kala
            // 
            this.btnClean_Refresh_Search_Kala.Name = "btnClean_Refresh_Search_Kala";
            this.btnClean_Refresh_Search_Kala.Text = "پاک کردن جستجو";
            this.btnClean_Refresh_Search_Kala.Location = new System.Drawing.Point(4, 26);
            this.btnClean_Refresh_Search_Kala.Size = new System.Drawing.Size(121, 24);
            this.btnClean_Refresh_Search_Kala.TabIndex = 55;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "گروه :";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(792, 37);
            this.label18.Size = new System.Drawing.Size(32, 17);
            this.label18.TabIndex = 56;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(836, 34);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(90, 20);
            this.txtDev_Code_TarafHesab.TabIndex = 57;
            // 
            // txtDev_Group_TarafHesab
            // 
            this.txtDev_Group_TarafHesab.Name = "txtDev_Group_TarafHesab";
            this.txtDev_Group_TarafHesab.Location = new System.Drawing.Point(699, 34);
            this.txtDev_Group_TarafHesab.Size = new System.Drawing.Size(91, 20);
            this.txtDev_Group_TarafHesab.TabIndex = 58;
            // 
            // rdoKharid_Varedaty
            // 
            this.rdoKharid_Varedaty.Name = "rdoKharid_Varedaty";
            this.rdoKharid_Varedaty.Text = "خرید وارداتی";
            this.rdoKharid_Varedaty.Location = new System.Drawing.Point(537, 34);
            this.rdoKharid_Varedaty.Size = new System.Drawing.Size(150, 22);
            this.rdoKharid_Varedaty.TabIndex = 59;
            // 
            // rdoKharid_Dakheli
            // 
            this.rdoKharid_Dakheli.Name = "rdoKharid_Dakheli";
            this.rdoKharid_Dakheli.Text = "خرید داخلی";
            this.rdoKharid_Dakheli.Location = new System.Drawing.Point(537, 8);
            this.rdoKharid_Dakheli.Size = new System.Drawing.Size(150, 22);
            this.rdoKharid_Dakheli.TabIndex = 60;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Text = "سرشکن کردن هزینه ها بر روی فی بهای تمام شده";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(377, 422);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(256, 22);
            this.chkHaz_Shekan.TabIndex = 61;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Text = "عوارض ردیف(%) :";
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(524, 397);
            this.label31.Size = new System.Drawing.Size(89, 17);
            this.label31.TabIndex = 62;
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Text = "مالیات ردیف(%) :";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(667, 397);
            this.label33.Size = new System.Drawing.Size(83, 17);
            this.label33.TabIndex = 63;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "مبلغ :";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(844, 371);
            this.label12.Size = new System.Drawing.Size(29, 17);
            this.label12.TabIndex = 64;
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Text = "مبلغ :";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(854, 425);
            this.label25.Size = new System.Drawing.Size(29, 17);
            this.label25.TabIndex = 65;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(4, 2);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(200, 20);
            this.txtMablagh_Koll.TabIndex = 66;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "جمع تخفیفات :";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(208, 26);
            this.label8.Size = new System.Drawing.Size(70, 17);
            this.label8.TabIndex = 67;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "جمع هزینه ها :";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(208, 47);
            this.label21.Size = new System.Drawing.Size(68, 17);
            this.label21.TabIndex = 68;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Text = "مبلغ کل :";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(208, 5);
            this.label38.Size = new System.Drawing.Size(45, 17);
            this.label38.TabIndex = 69;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Text = "عوارض :";
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(208, 89);
            this.label36.Size = new System.Drawing.Size(44, 17);
            this.label36.TabIndex = 70;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "مالیات :";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(208, 68);
            this.label22.Size = new System.Drawing.Size(38, 17);
            this.label22.TabIndex = 71;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Text = "جمع فاکتور :";
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(208, 110);
            this.label35.Size = new System.Drawing.Size(59, 17);
            this.label35.TabIndex = 72;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Text = "باقیمانده فاکتور :";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(208, 131);
            this.label37.Size = new System.Drawing.Size(78, 17);
            this.label37.TabIndex = 73;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(4, 23);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(200, 20);
            this.txtJam_Takhfifat.TabIndex = 74;
            // 
            // txtTedad_Sofaresh
            // 
            this.txtTedad_Sofaresh.Name = "txtTedad_Sofaresh";
            this.txtTedad_Sofaresh.Location = new System.Drawing.Point(4, 423);
            this.txtTedad_Sofaresh.Size = new System.Drawing.Size(174, 20);
            this.txtTedad_Sofaresh.TabIndex = 75;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Text = "تعداد سفارش :";
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(181, 426);
            this.label39.Size = new System.Drawing.Size(71, 17);
            this.label39.TabIndex = 76;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "موجودی انبار انتخابی :";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(149, 380);
            this.label13.Size = new System.Drawing.Size(103, 17);
            this.label13.TabIndex = 77;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(4, 308);
            this.T1.Size = new System.Drawing.Size(205, 20);
            this.T1.TabIndex = 78;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(4, 377);
            this.T4.Size = new System.Drawing.Size(142, 20);
            this.T4.TabIndex = 79;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Text = "نام کالا :";
            this.L4.AutoSize = true;
            this.L4.Location = new System.Drawing.Point(212, 311);
            this.L4.Size = new System.Drawing.Size(40, 17);
            this.L4.TabIndex = 80;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(4, 354);
            this.T3.Size = new System.Drawing.Size(176, 20);
            this.T3.TabIndex = 81;
            // 
            // L3
            // 
            this.L3.Name = "L3";
            this.L3.Text = "حداکثر مقدار :";
            this.L3.AutoSize = true;
            this.L3.Location = new System.Drawing.Point(183, 357);
            this.L3.Size = new System.Drawing.Size(69, 17);
            this.L3.TabIndex = 82;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(4, 331);
            this.T2.Size = new System.Drawing.Size(177, 20);
            this.T2.TabIndex = 83;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Text = "حداقل مقدار :";
            this.L2.AutoSize = true;
            this.L2.Location = new System.Drawing.Point(184, 334);
            this.L2.Size = new System.Drawing.Size(68, 17);
            this.L2.TabIndex = 84;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(4, 469);
            this.T7.Size = new System.Drawing.Size(185, 20);
            this.T7.TabIndex = 85;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Text = "قیمت خرید :";
            this.L7.AutoSize = true;
            this.L7.Location = new System.Drawing.Point(192, 472);
            this.L7.Size = new System.Drawing.Size(60, 17);
            this.L7.TabIndex = 86;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(4, 446);
            this.T6.Size = new System.Drawing.Size(178, 20);
            this.T6.TabIndex = 87;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Text = "قیمت فروش :";
            this.L6.AutoSize = true;
            this.L6.Location = new System.Drawing.Point(185, 449);
            this.L6.Size = new System.Drawing.Size(67, 17);
            this.L6.TabIndex = 88;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(4, 400);
            this.T5.Size = new System.Drawing.Size(167, 20);
            this.T5.TabIndex = 89;
            // 
            // L5
            // 
            this.L5.Name = "L5";
            this.L5.Text = "موجودی انبارها :";
            this.L5.AutoSize = true;
            this.L5.Location = new System.Drawing.Point(174, 403);
            this.L5.Size = new System.Drawing.Size(78, 17);
            this.L5.TabIndex = 90;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(895, 422);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(40, 20);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 91;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(752, 368);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(90, 20);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 92;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(885, 368);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(40, 20);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 93;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(482, 394);
            this.txtAvarez.Size = new System.Drawing.Size(40, 20);
            this.txtAvarez.TabIndex = 94;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(625, 394);
            this.txtMaliyat.Size = new System.Drawing.Size(40, 20);
            this.txtMaliyat.TabIndex = 95;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(4, 54);
            this.txtSearch.Size = new System.Drawing.Size(202, 20);
            this.txtSearch.TabIndex = 96;
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.AutoSize = true;
            this.lblSearch.Text = "جستجو :";
            this.lblSearch.TabIndex = 300;
            this.lblSearch.Size = new System.Drawing.Size(43, 17);
            this.lblSearch.Location = new System.Drawing.Point(209, 57);
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(717, 68);
            this.txtDesc_Factor.Size = new System.Drawing.Size(260, 20);
            this.txtDesc_Factor.TabIndex = 97;
            // 
            // txtAtf_Sanad
            // 
            this.txtAtf_Sanad.Name = "txtAtf_Sanad";
            this.txtAtf_Sanad.Location = new System.Drawing.Point(28, 94);
            this.txtAtf_Sanad.Size = new System.Drawing.Size(130, 20);
            this.txtAtf_Sanad.TabIndex = 98;
            // 
            // txtShomare_Factor_TarafHesab
            // 
            this.txtShomare_Factor_TarafHesab.Name = "txtShomare_Factor_TarafHesab";
            this.txtShomare_Factor_TarafHesab.Location = new System.Drawing.Point(3, 68);
            this.txtShomare_Factor_TarafHesab.Size = new System.Drawing.Size(130, 20);
            this.txtShomare_Factor_TarafHesab.TabIndex = 99;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(317, 94);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(110, 20);
            this.txtShomare_Rasid_Anbar.TabIndex = 100;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(324, 68);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(110, 20);
            this.txtShomare_Sofaresh.TabIndex = 101;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(762, 422);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(90, 20);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 102;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(74, 368);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(110, 20);
            this.txtMablagh_Khales_Radif.TabIndex = 103;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "مبلغ ناخالص :";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(186, 371);
            this.label14.Size = new System.Drawing.Size(64, 17);
            this.label14.TabIndex = 104;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(755, 94);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(160, 21);
            this.cmbTyp_Haz.TabIndex = 105;
            // 
            // Name_Kala_DGSearch
            // 
            this.Name_Kala_DGSearch.Name = "Name_Kala_DGSearch";
            this.Name_Kala_DGSearch.HeaderText = "نام کالا";
            this.Name_Kala_DGSearch.DataPropertyName = "Name_Kala_DGSearch";
            // 
            // Code_Kala_DGSearch
            // 
            this.Code_Kala_DGSearch.Name = "Code_Kala_DGSearch";
            this.Code_Kala_DGSearch.HeaderText = "کد";
            this.Code_Kala_DGSearch.DataPropertyName = "Code_Kala_DGSearch";
            // 
            // ID_tbl_Kala_DGSearch
            // 
            this.ID_tbl_Kala_DGSearch.Name = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala_DGSearch.DataPropertyName = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.Visible = false;
            // 
            // lblCode_Arz
            // 
            this.lblCode_Arz.Name = "lblCode_Arz";
            this.lblCode_Arz.Location = new System.Drawing.Point(687, 448);
            this.lblCode_Arz.Size = new System.Drawing.Size(52, 17);
            this.lblCode_Arz.TabIndex = 106;
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(547, 452);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Arz.TabIndex = 107;
            this.txtID_tbl_Arz.Visible = false;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Text = "فاکتور ارزی";
            this.chkArz.Location = new System.Drawing.Point(938, 448);
            this.chkArz.Size = new System.Drawing.Size(84, 22);
            this.chkArz.TabIndex = 108;
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Location = new System.Drawing.Point(521, 448);
            this.txtMbg_Arz.Size = new System.Drawing.Size(110, 20);
            this.txtMbg_Arz.TabIndex = 109;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "نرخ ارز :";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(633, 451);
            this.label1.Size = new System.Drawing.Size(42, 17);
            this.label1.TabIndex = 110;
            // 
            // cmbName_Arz
            // 
            this.cmbName_Arz.Name = "cmbName_Arz";
            this.cmbName_Arz.Location = new System.Drawing.Point(751, 448);
            this.cmbName_Arz.Size = new System.Drawing.Size(150, 21);
            this.cmbName_Arz.TabIndex = 111;
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Text = "ارز :";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(903, 451);
            this.label48.Size = new System.Drawing.Size(23, 17);
            this.label48.TabIndex = 112;
            // 
            // txtMAm_Megdar
            // 
            this.txtMAm_Megdar.Name = "txtMAm_Megdar";
            this.txtMAm_Megdar.Location = new System.Drawing.Point(673, 474);
            this.txtMAm_Megdar.Size = new System.Drawing.Size(110, 20);
            this.txtMAm_Megdar.TabIndex = 113;
            // 
            // txtMAm_Darsad
            // 
            this.txtMAm_Darsad.Name = "txtMAm_Darsad";
            this.txtMAm_Darsad.Location = new System.Drawing.Point(826, 474);
            this.txtMAm_Darsad.Size = new System.Drawing.Size(40, 20);
            this.txtMAm_Darsad.TabIndex = 114;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "مبلغ :";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(785, 477);
            this.label9.Size = new System.Drawing.Size(29, 17);
            this.label9.TabIndex = 115;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "پیش پرداخت مالیات عملکرد(%) :";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(868, 477);
            this.label17.Size = new System.Drawing.Size(154, 17);
            this.label17.TabIndex = 116;
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "چاپ";
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Text = "چاپ A4";
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Text = "چاپ A4 - 1";
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Text = "چاپ A5";
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Text = "چاپ A5 - 1";
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "چاپ A5 عمودی";
            // 
            // p6
            // 
            this.p6.Name = "p6";
            this.p6.Text = "چاپ A4 ارزی";
            // 
            // p7
            // 
            this.p7.Name = "p7";
            this.p7.Text = "چاپ A5 ارزی";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "";
            // 
            // p8
            // 
            this.p8.Name = "p8";
            this.p8.Text = "چاپ A4 ارزی و ریالی";
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Location = new System.Drawing.Point(8, 600);
            this.tabControl2.Size = new System.Drawing.Size(1284, 294);
            this.tabControl2.TabIndex = 117;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Controls.Add(this.label46);
            this.tabControlPanel1.Controls.Add(this.label47);
            this.tabControlPanel1.Controls.Add(this.cmbtbl_Comp_Barbari);
            this.tabControlPanel1.Controls.Add(this.label64);
            this.tabControlPanel1.Controls.Add(this.label49);
            this.tabControlPanel1.Controls.Add(this.cmbtbl_Khod);
            this.tabControlPanel1.Controls.Add(this.label53);
            this.tabControlPanel1.Controls.Add(this.label56);
            this.tabControlPanel1.Controls.Add(this.txtN_Barname);
            this.tabControlPanel1.Controls.Add(this.label61);
            this.tabControlPanel1.Controls.Add(this.label57);
            this.tabControlPanel1.Controls.Add(this.txtDt_Barname);
            this.tabControlPanel1.Controls.Add(this.label60);
            this.tabControlPanel1.Controls.Add(this.timPicker_Tm_Barname);
            this.tabControlPanel1.Controls.Add(this.label58);
            this.tabControlPanel1.Controls.Add(this.label59);
            this.tabControlPanel1.Controls.Add(this.txtNam_Taraf_Barname);
            this.tabControlPanel1.Controls.Add(this.label72);
            this.tabControlPanel1.Controls.Add(this.txtNationalid_Taraf_Barname);
            this.tabControlPanel1.Controls.Add(this.label73);
            this.tabControlPanel1.Controls.Add(this.txtTell_Taraf_Barname);
            this.tabControlPanel1.Controls.Add(this.label74);
            this.tabControlPanel1.Controls.Add(this.txtAddress_Taraf_Barname);
            this.tabControlPanel1.Controls.Add(this.label77);
            this.tabControlPanel1.Controls.Add(this.txtDc_Barname);
            this.tabControlPanel1.Controls.Add(this.label45);
            this.tabControlPanel1.Controls.Add(this.txtVz_Khali);
            this.tabControlPanel1.Controls.Add(this.label44);
            this.tabControlPanel1.Controls.Add(this.txtVz_Por);
            this.tabControlPanel1.Controls.Add(this.label62);
            this.tabControlPanel1.Controls.Add(this.txtVz_Tozin);
            this.tabControlPanel1.Controls.Add(this.label63);
            this.tabControlPanel1.Controls.Add(this.txtVz_DsK);
            this.tabControlPanel1.Controls.Add(this.label65);
            this.tabControlPanel1.Controls.Add(this.txtVz_MgK);
            this.tabControlPanel1.Controls.Add(this.label76);
            this.tabControlPanel1.Controls.Add(this.txtVz_Khales);
            this.tabControlPanel1.Controls.Add(this.btnAdd_Haml_Barname);
            this.tabControlPanel1.Controls.Add(this.btnNew_Haml_Barname);
            this.tabControlPanel1.Controls.Add(this.btnDel_Haml_Barname);
            this.tabControlPanel1.Controls.Add(this.btnPrint_Haml_Barname);
            this.tabControlPanel1.Controls.Add(this.label66);
            this.tabControlPanel1.Controls.Add(this.txtMbg_Bahaye_DarAmad_Barname);
            this.tabControlPanel1.Controls.Add(this.label68);
            this.tabControlPanel1.Controls.Add(this.txtMbg_Maliyat_Bahaye_DarAmad_Barname);
            this.tabControlPanel1.Controls.Add(this.dgHaml_Barname);
            this.tabControlPanel1.Controls.Add(this.dataGridViewX1);
            this.tabControlPanel1.Controls.Add(this.button2);
            this.tabControlPanel1.Controls.Add(this.button1);
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Size = new System.Drawing.Size(1284, 268);
            this.tabControlPanel1.TabIndex = 118;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Visible = false;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "بارنامه";
            // 
            // txtMbg_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Bahaye_DarAmad_Barname.Name = "txtMbg_Bahaye_DarAmad_Barname";
            this.txtMbg_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(290, 78);
            this.txtMbg_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(90, 17);
            this.txtMbg_Bahaye_DarAmad_Barname.TabIndex = 119;
            // 
            // txtMbg_Maliyat_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Name = "txtMbg_Maliyat_Bahaye_DarAmad_Barname";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(259, 102);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(90, 17);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.TabIndex = 120;
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Text = "بهای بارنامه ها :";
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(382, 81);
            this.label66.Size = new System.Drawing.Size(74, 17);
            this.label66.TabIndex = 121;
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Text = "مالیات بهای بارنامه ها :";
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(351, 105);
            this.label68.Size = new System.Drawing.Size(105, 17);
            this.label68.TabIndex = 122;
            // 
            // txtDc_Barname
            // 
            this.txtDc_Barname.Name = "txtDc_Barname";
            this.txtDc_Barname.Location = new System.Drawing.Point(741, 110);
            this.txtDc_Barname.Size = new System.Drawing.Size(170, 46);
            this.txtDc_Barname.TabIndex = 123;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.Location = new System.Drawing.Point(8, 8);
            this.dataGridViewX1.Size = new System.Drawing.Size(100, 60);
            this.dataGridViewX1.TabIndex = 124;
            this.dataGridViewX1.Visible = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.HeaderText = "کد معین";
            this.dataGridViewTextBoxColumn23.DataPropertyName = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.Visible = false;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.HeaderText = "نام معین";
            this.dataGridViewTextBoxColumn24.DataPropertyName = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Visible = false;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.HeaderText = "کد تفصیل";
            this.dataGridViewTextBoxColumn25.DataPropertyName = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.Visible = false;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.HeaderText = "نام تفصیل";
            this.dataGridViewTextBoxColumn26.DataPropertyName = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Visible = false;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.HeaderText = "نام جدول حساب";
            this.dataGridViewTextBoxColumn27.DataPropertyName = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.Visible = false;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.HeaderText = "آیدی جدول حساب";
            this.dataGridViewTextBoxColumn28.DataPropertyName = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.Visible = false;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.HeaderText = "مبلغ";
            this.dataGridViewTextBoxColumn29.DataPropertyName = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.Visible = false;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.HeaderText = "مبلغ مالیات";
            this.dataGridViewTextBoxColumn30.DataPropertyName = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Visible = false;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.HeaderText = "درصد مالیات";
            this.dataGridViewTextBoxColumn31.DataPropertyName = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.Visible = false;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.HeaderText = "طرف حساب";
            this.dataGridViewTextBoxColumn32.DataPropertyName = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.Visible = false;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.HeaderText = "آیدی جدول طرفحساب";
            this.dataGridViewTextBoxColumn33.DataPropertyName = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.HeaderText = "به عهده فروشنده";
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Visible = false;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.HeaderText = "به عهده شرکت";
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Visible = false;
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Text = "افزودن ردیف";
            this.button2.Location = new System.Drawing.Point(8, 70);
            this.button2.Size = new System.Drawing.Size(100, 24);
            this.button2.TabIndex = 125;
            this.button2.Visible = false;
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "حذف ردیف";
            this.button1.Location = new System.Drawing.Point(8, 96);
            this.button1.Size = new System.Drawing.Size(100, 24);
            this.button1.TabIndex = 126;
            this.button1.Visible = false;
            // 
            // txtVz_MgK
            // 
            this.txtVz_MgK.Name = "txtVz_MgK";
            this.txtVz_MgK.Location = new System.Drawing.Point(493, 110);
            this.txtVz_MgK.Size = new System.Drawing.Size(110, 20);
            this.txtVz_MgK.TabIndex = 127;
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Text = "مقدار کسر وزن :";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(605, 113);
            this.label65.Size = new System.Drawing.Size(81, 17);
            this.label65.TabIndex = 128;
            // 
            // txtVz_DsK
            // 
            this.txtVz_DsK.Name = "txtVz_DsK";
            this.txtVz_DsK.Location = new System.Drawing.Point(494, 84);
            this.txtVz_DsK.Size = new System.Drawing.Size(110, 20);
            this.txtVz_DsK.TabIndex = 129;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Text = "درصد کسر وزن :";
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(606, 87);
            this.label63.Size = new System.Drawing.Size(80, 17);
            this.label63.TabIndex = 130;
            // 
            // txtVz_Tozin
            // 
            this.txtVz_Tozin.Name = "txtVz_Tozin";
            this.txtVz_Tozin.Location = new System.Drawing.Point(518, 58);
            this.txtVz_Tozin.Size = new System.Drawing.Size(110, 20);
            this.txtVz_Tozin.TabIndex = 131;
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Text = "وزن توزین :";
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(630, 61);
            this.label62.Size = new System.Drawing.Size(56, 17);
            this.label62.TabIndex = 132;
            // 
            // txtVz_Por
            // 
            this.txtVz_Por.Name = "txtVz_Por";
            this.txtVz_Por.Location = new System.Drawing.Point(534, 32);
            this.txtVz_Por.Size = new System.Drawing.Size(110, 20);
            this.txtVz_Por.TabIndex = 133;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Text = "وزن پر :";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(646, 35);
            this.label44.Size = new System.Drawing.Size(40, 17);
            this.label44.TabIndex = 134;
            // 
            // txtVz_Khali
            // 
            this.txtVz_Khali.Name = "txtVz_Khali";
            this.txtVz_Khali.Location = new System.Drawing.Point(521, 6);
            this.txtVz_Khali.Size = new System.Drawing.Size(110, 20);
            this.txtVz_Khali.TabIndex = 135;
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Text = "وزن خالی :";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(633, 9);
            this.label45.Size = new System.Drawing.Size(53, 17);
            this.label45.TabIndex = 136;
            // 
            // dgHaml_Barname
            // 
            this.dgHaml_Barname.Name = "dgHaml_Barname";
            this.dgHaml_Barname.AllowUserToAddRows = false;
            this.dgHaml_Barname.Location = new System.Drawing.Point(8, 164);
            this.dgHaml_Barname.Size = new System.Drawing.Size(1268, 98);
            this.dgHaml_Barname.TabIndex = 137;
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
            this.btnPrint_Haml_Barname.Text = "چاپ بارنامه";
            this.btnPrint_Haml_Barname.Location = new System.Drawing.Point(210, 38);
            this.btnPrint_Haml_Barname.Size = new System.Drawing.Size(120, 26);
            this.btnPrint_Haml_Barname.TabIndex = 138;
            // 
            // cmbtbl_Comp_Barbari
            // 
            this.cmbtbl_Comp_Barbari.Name = "cmbtbl_Comp_Barbari";
            this.cmbtbl_Comp_Barbari.Location = new System.Drawing.Point(1020, 6);
            this.cmbtbl_Comp_Barbari.Size = new System.Drawing.Size(170, 21);
            this.cmbtbl_Comp_Barbari.TabIndex = 139;
            // 
            // btnNew_Haml_Barname
            // 
            this.btnNew_Haml_Barname.Name = "btnNew_Haml_Barname";
            this.btnNew_Haml_Barname.Text = "بارنامه جدید";
            this.btnNew_Haml_Barname.Location = new System.Drawing.Point(210, 6);
            this.btnNew_Haml_Barname.Size = new System.Drawing.Size(120, 26);
            this.btnNew_Haml_Barname.TabIndex = 140;
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Text = "*";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(1267, 9);
            this.label46.Size = new System.Drawing.Size(9, 17);
            this.label46.TabIndex = 141;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Text = "شرکت باربری :";
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(1192, 9);
            this.label47.Size = new System.Drawing.Size(73, 17);
            this.label47.TabIndex = 142;
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Text = "*";
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(1267, 35);
            this.label64.Size = new System.Drawing.Size(9, 17);
            this.label64.TabIndex = 143;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Text = "خودرو :";
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(1227, 35);
            this.label49.Size = new System.Drawing.Size(38, 17);
            this.label49.TabIndex = 144;
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Text = "*";
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(1267, 61);
            this.label53.Size = new System.Drawing.Size(9, 17);
            this.label53.TabIndex = 145;
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Text = "شماره بارنامه :";
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(1194, 61);
            this.label56.Size = new System.Drawing.Size(71, 17);
            this.label56.TabIndex = 146;
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Text = "*";
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(1267, 87);
            this.label61.Size = new System.Drawing.Size(9, 17);
            this.label61.TabIndex = 147;
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Text = "تاریخ بارنامه :";
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(1202, 87);
            this.label57.Size = new System.Drawing.Size(63, 17);
            this.label57.TabIndex = 148;
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Text = "ساعت بارنامه :";
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(1195, 113);
            this.label60.Size = new System.Drawing.Size(72, 17);
            this.label60.TabIndex = 149;
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Text = "*";
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(977, 9);
            this.label58.Size = new System.Drawing.Size(9, 17);
            this.label58.TabIndex = 150;
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Text = "نام طرف بارنامه :";
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(891, 9);
            this.label59.Size = new System.Drawing.Size(84, 17);
            this.label59.TabIndex = 151;
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Text = "شناسه ملی :";
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(915, 35);
            this.label72.Size = new System.Drawing.Size(62, 17);
            this.label72.TabIndex = 152;
            // 
            // label73
            // 
            this.label73.Name = "label73";
            this.label73.Text = "تلفن :";
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(946, 61);
            this.label73.Size = new System.Drawing.Size(31, 17);
            this.label73.TabIndex = 153;
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.Text = "آدرس :";
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(941, 87);
            this.label74.Size = new System.Drawing.Size(36, 17);
            this.label74.TabIndex = 154;
            // 
            // txtVz_Khales
            // 
            this.txtVz_Khales.Name = "txtVz_Khales";
            this.txtVz_Khales.Location = new System.Drawing.Point(517, 136);
            this.txtVz_Khales.Size = new System.Drawing.Size(110, 20);
            this.txtVz_Khales.TabIndex = 155;
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.Text = "وزن خالص :";
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(629, 139);
            this.label76.Size = new System.Drawing.Size(57, 17);
            this.label76.TabIndex = 156;
            // 
            // timPicker_Tm_Barname
            // 
            this.timPicker_Tm_Barname.Name = "timPicker_Tm_Barname";
            this.timPicker_Tm_Barname.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timPicker_Tm_Barname.CustomFormat = "HH:mm";
            this.timPicker_Tm_Barname.ShowUpDown = true;
            this.timPicker_Tm_Barname.Location = new System.Drawing.Point(1023, 110);
            this.timPicker_Tm_Barname.Size = new System.Drawing.Size(170, 20);
            this.timPicker_Tm_Barname.TabIndex = 157;
            // 
            // btnDel_Haml_Barname
            // 
            this.btnDel_Haml_Barname.Name = "btnDel_Haml_Barname";
            this.btnDel_Haml_Barname.Text = "حذف بارنامه";
            this.btnDel_Haml_Barname.Location = new System.Drawing.Point(336, 38);
            this.btnDel_Haml_Barname.Size = new System.Drawing.Size(120, 26);
            this.btnDel_Haml_Barname.TabIndex = 158;
            // 
            // btnAdd_Haml_Barname
            // 
            this.btnAdd_Haml_Barname.Name = "btnAdd_Haml_Barname";
            this.btnAdd_Haml_Barname.Text = "افزودن بارنامه";
            this.btnAdd_Haml_Barname.Location = new System.Drawing.Point(336, 6);
            this.btnAdd_Haml_Barname.Size = new System.Drawing.Size(120, 26);
            this.btnAdd_Haml_Barname.TabIndex = 159;
            this.btnAdd_Haml_Barname.Click += new System.EventHandler(this.btnAdd_Haml_Barname_Click);
            // 
            // label77
            // 
            this.label77.Name = "label77";
            this.label77.Text = "شرح بارنامه :";
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(913, 113);
            this.label77.Size = new System.Drawing.Size(64, 17);
            this.label77.TabIndex = 160;
            // 
            // cmbtbl_Khod
            // 
            this.cmbtbl_Khod.Name = "cmbtbl_Khod";
            this.cmbtbl_Khod.Location = new System.Drawing.Point(1055, 32);
            this.cmbtbl_Khod.Size = new System.Drawing.Size(170, 21);
            this.cmbtbl_Khod.TabIndex = 161;
            // 
            // txtDt_Barname
            // 
            this.txtDt_Barname.Name = "txtDt_Barname";
            this.txtDt_Barname.Mask = "####/##/##";
            this.txtDt_Barname.Location = new System.Drawing.Point(1030, 84);
            this.txtDt_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtDt_Barname.TabIndex = 162;
            // 
            // txtN_Barname
            // 
            this.txtN_Barname.Name = "txtN_Barname";
            this.txtN_Barname.Location = new System.Drawing.Point(1022, 58);
            this.txtN_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtN_Barname.TabIndex = 163;
            // 
            // txtNam_Taraf_Barname
            // 
            this.txtNam_Taraf_Barname.Name = "txtNam_Taraf_Barname";
            this.txtNam_Taraf_Barname.Location = new System.Drawing.Point(719, 6);
            this.txtNam_Taraf_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtNam_Taraf_Barname.TabIndex = 164;
            // 
            // txtNationalid_Taraf_Barname
            // 
            this.txtNationalid_Taraf_Barname.Name = "txtNationalid_Taraf_Barname";
            this.txtNationalid_Taraf_Barname.Location = new System.Drawing.Point(743, 32);
            this.txtNationalid_Taraf_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtNationalid_Taraf_Barname.TabIndex = 165;
            // 
            // txtAddress_Taraf_Barname
            // 
            this.txtAddress_Taraf_Barname.Name = "txtAddress_Taraf_Barname";
            this.txtAddress_Taraf_Barname.Location = new System.Drawing.Point(769, 84);
            this.txtAddress_Taraf_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtAddress_Taraf_Barname.TabIndex = 166;
            // 
            // txtTell_Taraf_Barname
            // 
            this.txtTell_Taraf_Barname.Name = "txtTell_Taraf_Barname";
            this.txtTell_Taraf_Barname.Location = new System.Drawing.Point(774, 58);
            this.txtTell_Taraf_Barname.Size = new System.Drawing.Size(170, 20);
            this.txtTell_Taraf_Barname.TabIndex = 167;
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Controls.Add(this.label50);
            this.tabControlPanel3.Controls.Add(this.dgBahKeraye);
            this.tabControlPanel3.Controls.Add(this.label54);
            this.tabControlPanel3.Controls.Add(this.dgBahBascol);
            this.tabControlPanel3.Controls.Add(this.label52);
            this.tabControlPanel3.Controls.Add(this.dgBahBim);
            this.tabControlPanel3.Controls.Add(this.label70);
            this.tabControlPanel3.Controls.Add(this.dgBahSayer);
            this.tabControlPanel3.Controls.Add(this.lblDGHazine);
            this.tabControlPanel3.Controls.Add(this.DGHazine);
            this.tabControlPanel3.Controls.Add(this.label19);
            this.tabControlPanel3.Controls.Add(this.txtM_Maliyat_Radif);
            this.tabControlPanel3.Controls.Add(this.label41);
            this.tabControlPanel3.Controls.Add(this.txtD_Maliyat_Radif);
            this.tabControlPanel3.Controls.Add(this.label7);
            this.tabControlPanel3.Controls.Add(this.txtM_Avarez_Radif);
            this.tabControlPanel3.Controls.Add(this.label42);
            this.tabControlPanel3.Controls.Add(this.txtD_Avarez_Radif);
            this.tabControlPanel3.Controls.Add(this.label34);
            this.tabControlPanel3.Controls.Add(this.txtAll_Maliyat);
            this.tabControlPanel3.Controls.Add(this.label40);
            this.tabControlPanel3.Controls.Add(this.txtAll_Avarez);
            this.tabControlPanel3.Controls.Add(this.btnAdd_Row);
            this.tabControlPanel3.Controls.Add(this.btnDel_Row);
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Size = new System.Drawing.Size(1284, 268);
            this.tabControlPanel3.TabIndex = 168;
            this.tabControlPanel3.TabItem = this.tabItem3;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Visible = false;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "هزینه های فاکتور و بهای تمام شده بارنامه";
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(686, 398);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(63, 13);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 169;
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Visible = false;
            // 
            // DGHazine
            // 
            this.DGHazine.Name = "DGHazine";
            this.DGHazine.AllowUserToAddRows = false;
            this.DGHazine.Location = new System.Drawing.Point(8, 22);
            this.DGHazine.Size = new System.Drawing.Size(630, 128);
            this.DGHazine.TabIndex = 170;
            this.DGHazine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif_DGHazine,
                this.Cd_Moen_Bed_Haz_Fact,
                this.Nam_Moen_Bed_Haz_Fact,
                this.Cd_Tafsl_Bed_Haz_Fact,
                this.Nam_Tafsl_Bed_Haz_Fact,
                this.Name_tbl_Hesab_Bed_Haz_Fact,
                this.ID_tbl_Hesab_Bed_Haz_Fact,
                this.M_Haz_Fact,
                this.P_User_Haz_Fact,
                this.P_Sh_Haz_Fact,
                this.Cd_Moen_Bes_Haz_Fact,
                this.Nam_Moen_Bes_Haz_Fact,
                this.Cd_Tafsl_Bes_Haz_Fact,
                this.Nam_Tafsl_Bes_Haz_Fact,
                this.Name_tbl_Hesab_Bes_Haz_Fact,
                this.ID_tbl_Hesab_Bes_Haz_Fact,
                this.D_Maliyat_Radif,
                this.M_Maliyat_Radif,
                this.D_Avarez_Radif,
                this.M_Avarez_Radif,
                this.Desc_Haz_Fact});
            this.DGHazine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellDoubleClick);
            this.DGHazine.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellEndEdit);
            // 
            // lblDGHazine
            // 
            this.lblDGHazine.Name = "lblDGHazine";
            this.lblDGHazine.AutoSize = true;
            this.lblDGHazine.Text = "هزینه های فاکتور";
            this.lblDGHazine.TabIndex = 301;
            this.lblDGHazine.Size = new System.Drawing.Size(79, 17);
            this.lblDGHazine.Location = new System.Drawing.Point(559, 4);
            // 
            // txtM_Avarez_Radif
            // 
            this.txtM_Avarez_Radif.Name = "txtM_Avarez_Radif";
            this.txtM_Avarez_Radif.Location = new System.Drawing.Point(433, 180);
            this.txtM_Avarez_Radif.Size = new System.Drawing.Size(110, 20);
            this.txtM_Avarez_Radif.TabIndex = 171;
            // 
            // txtM_Maliyat_Radif
            // 
            this.txtM_Maliyat_Radif.Name = "txtM_Maliyat_Radif";
            this.txtM_Maliyat_Radif.Location = new System.Drawing.Point(439, 156);
            this.txtM_Maliyat_Radif.Size = new System.Drawing.Size(110, 20);
            this.txtM_Maliyat_Radif.TabIndex = 172;
            // 
            // txtAll_Avarez
            // 
            this.txtAll_Avarez.Name = "txtAll_Avarez";
            this.txtAll_Avarez.Location = new System.Drawing.Point(198, 204);
            this.txtAll_Avarez.Size = new System.Drawing.Size(110, 20);
            this.txtAll_Avarez.TabIndex = 173;
            // 
            // txtAll_Maliyat
            // 
            this.txtAll_Maliyat.Name = "txtAll_Maliyat";
            this.txtAll_Maliyat.Location = new System.Drawing.Point(427, 204);
            this.txtAll_Maliyat.Size = new System.Drawing.Size(110, 20);
            this.txtAll_Maliyat.TabIndex = 174;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "مبلغ عوارض ردیف :";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(545, 183);
            this.label7.Size = new System.Drawing.Size(93, 17);
            this.label7.TabIndex = 175;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "مبلغ مالیات ردیف :";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(551, 159);
            this.label19.Size = new System.Drawing.Size(87, 17);
            this.label19.TabIndex = 176;
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Text = "جمع مالیات هزینه ها :";
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(539, 207);
            this.label34.Size = new System.Drawing.Size(99, 17);
            this.label34.TabIndex = 177;
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Text = "جمع عوارض هزینه ها :";
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(310, 207);
            this.label40.Size = new System.Drawing.Size(105, 17);
            this.label40.TabIndex = 178;
            // 
            // txtD_Maliyat_Radif
            // 
            this.txtD_Maliyat_Radif.Name = "txtD_Maliyat_Radif";
            this.txtD_Maliyat_Radif.Location = new System.Drawing.Point(272, 156);
            this.txtD_Maliyat_Radif.Size = new System.Drawing.Size(60, 20);
            this.txtD_Maliyat_Radif.TabIndex = 179;
            // 
            // txtD_Avarez_Radif
            // 
            this.txtD_Avarez_Radif.Name = "txtD_Avarez_Radif";
            this.txtD_Avarez_Radif.Location = new System.Drawing.Point(260, 180);
            this.txtD_Avarez_Radif.Size = new System.Drawing.Size(60, 20);
            this.txtD_Avarez_Radif.TabIndex = 180;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Text = "درصد مالیات ردیف :";
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(334, 159);
            this.label41.Size = new System.Drawing.Size(93, 17);
            this.label41.TabIndex = 181;
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Text = "درصد عوارض ردیف :";
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(322, 183);
            this.label42.Size = new System.Drawing.Size(99, 17);
            this.label42.TabIndex = 182;
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Text = "حذف ردیف";
            this.btnDel_Row.Location = new System.Drawing.Point(412, 232);
            this.btnDel_Row.Size = new System.Drawing.Size(110, 26);
            this.btnDel_Row.TabIndex = 183;
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Text = "افزودن ردیف";
            this.btnAdd_Row.Location = new System.Drawing.Point(528, 232);
            this.btnAdd_Row.Size = new System.Drawing.Size(110, 26);
            this.btnAdd_Row.TabIndex = 184;
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Text = "هزینه (بهای تمام شده) سایر";
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(828, 138);
            this.label70.Size = new System.Drawing.Size(129, 17);
            this.label70.TabIndex = 185;
            // 
            // dgBahSayer
            // 
            this.dgBahSayer.Name = "dgBahSayer";
            this.dgBahSayer.Location = new System.Drawing.Point(646, 156);
            this.dgBahSayer.Size = new System.Drawing.Size(311, 106);
            this.dgBahSayer.TabIndex = 186;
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
            this.Cd_Moen_dgBahSayer.HeaderText = "کد معین";
            this.Cd_Moen_dgBahSayer.DataPropertyName = "Cd_Moen_dgBahSayer";
            // 
            // Nam_Moen_dgBahSayer
            // 
            this.Nam_Moen_dgBahSayer.Name = "Nam_Moen_dgBahSayer";
            this.Nam_Moen_dgBahSayer.HeaderText = "نام معین";
            this.Nam_Moen_dgBahSayer.DataPropertyName = "Nam_Moen_dgBahSayer";
            // 
            // Cd_Tafsl_dgBahSayer
            // 
            this.Cd_Tafsl_dgBahSayer.Name = "Cd_Tafsl_dgBahSayer";
            this.Cd_Tafsl_dgBahSayer.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgBahSayer.DataPropertyName = "Cd_Tafsl_dgBahSayer";
            // 
            // Nam_Tafsl_dgBahSayer
            // 
            this.Nam_Tafsl_dgBahSayer.Name = "Nam_Tafsl_dgBahSayer";
            this.Nam_Tafsl_dgBahSayer.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgBahSayer.DataPropertyName = "Nam_Tafsl_dgBahSayer";
            // 
            // Name_tbl_Hesab_dgBahSayer
            // 
            this.Name_tbl_Hesab_dgBahSayer.Name = "Name_tbl_Hesab_dgBahSayer";
            this.Name_tbl_Hesab_dgBahSayer.HeaderText = "نام جدول حساب";
            this.Name_tbl_Hesab_dgBahSayer.DataPropertyName = "Name_tbl_Hesab_dgBahSayer";
            this.Name_tbl_Hesab_dgBahSayer.Visible = false;
            // 
            // ID_tbl_Hesab_dgBahSayer
            // 
            this.ID_tbl_Hesab_dgBahSayer.Name = "ID_tbl_Hesab_dgBahSayer";
            this.ID_tbl_Hesab_dgBahSayer.HeaderText = "آیدی جدول حساب";
            this.ID_tbl_Hesab_dgBahSayer.DataPropertyName = "ID_tbl_Hesab_dgBahSayer";
            this.ID_tbl_Hesab_dgBahSayer.Visible = false;
            // 
            // Mbg_dgBahSayer
            // 
            this.Mbg_dgBahSayer.Name = "Mbg_dgBahSayer";
            this.Mbg_dgBahSayer.HeaderText = "مبلغ";
            this.Mbg_dgBahSayer.DataPropertyName = "Mbg_dgBahSayer";
            // 
            // Mbg_Maliyat_dgBahSayer
            // 
            this.Mbg_Maliyat_dgBahSayer.Name = "Mbg_Maliyat_dgBahSayer";
            this.Mbg_Maliyat_dgBahSayer.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgBahSayer.DataPropertyName = "Mbg_Maliyat_dgBahSayer";
            // 
            // Darsad_Maliyat_dgBahSayer
            // 
            this.Darsad_Maliyat_dgBahSayer.Name = "Darsad_Maliyat_dgBahSayer";
            this.Darsad_Maliyat_dgBahSayer.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgBahSayer.DataPropertyName = "Darsad_Maliyat_dgBahSayer";
            // 
            // Name_TarafHesab_dgBahSayer
            // 
            this.Name_TarafHesab_dgBahSayer.Name = "Name_TarafHesab_dgBahSayer";
            this.Name_TarafHesab_dgBahSayer.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgBahSayer.DataPropertyName = "Name_TarafHesab_dgBahSayer";
            // 
            // ID_tbl_TarafHesab_dgBahSayer
            // 
            this.ID_tbl_TarafHesab_dgBahSayer.Name = "ID_tbl_TarafHesab_dgBahSayer";
            this.ID_tbl_TarafHesab_dgBahSayer.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgBahSayer.DataPropertyName = "ID_tbl_TarafHesab_dgBahSayer";
            this.ID_tbl_TarafHesab_dgBahSayer.Visible = false;
            // 
            // P_User_dgBahSayer
            // 
            this.P_User_dgBahSayer.Name = "P_User_dgBahSayer";
            this.P_User_dgBahSayer.HeaderText = "به عهده فروشنده";
            this.P_User_dgBahSayer.DataPropertyName = "P_User_dgBahSayer";
            // 
            // P_Sh_dgBahSayer
            // 
            this.P_Sh_dgBahSayer.Name = "P_Sh_dgBahSayer";
            this.P_Sh_dgBahSayer.HeaderText = "به عهده شرکت";
            this.P_Sh_dgBahSayer.DataPropertyName = "P_Sh_dgBahSayer";
            // 
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Text = "هزینه (بهای تمام شده) باسکول";
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(815, 4);
            this.label54.Size = new System.Drawing.Size(142, 17);
            this.label54.TabIndex = 187;
            // 
            // dgBahBascol
            // 
            this.dgBahBascol.Name = "dgBahBascol";
            this.dgBahBascol.Location = new System.Drawing.Point(646, 22);
            this.dgBahBascol.Size = new System.Drawing.Size(311, 106);
            this.dgBahBascol.TabIndex = 188;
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
            this.Cd_Moen_dgBahBascol.HeaderText = "کد معین";
            this.Cd_Moen_dgBahBascol.DataPropertyName = "Cd_Moen_dgBahBascol";
            // 
            // Nam_Moen_dgBahBascol
            // 
            this.Nam_Moen_dgBahBascol.Name = "Nam_Moen_dgBahBascol";
            this.Nam_Moen_dgBahBascol.HeaderText = "نام معین";
            this.Nam_Moen_dgBahBascol.DataPropertyName = "Nam_Moen_dgBahBascol";
            // 
            // Cd_Tafsl_dgBahBascol
            // 
            this.Cd_Tafsl_dgBahBascol.Name = "Cd_Tafsl_dgBahBascol";
            this.Cd_Tafsl_dgBahBascol.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgBahBascol.DataPropertyName = "Cd_Tafsl_dgBahBascol";
            // 
            // Nam_Tafsl_dgBahBascol
            // 
            this.Nam_Tafsl_dgBahBascol.Name = "Nam_Tafsl_dgBahBascol";
            this.Nam_Tafsl_dgBahBascol.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgBahBascol.DataPropertyName = "Nam_Tafsl_dgBahBascol";
            // 
            // Name_tbl_Hesab_dgBahBascol
            // 
            this.Name_tbl_Hesab_dgBahBascol.Name = "Name_tbl_Hesab_dgBahBascol";
            this.Name_tbl_Hesab_dgBahBascol.HeaderText = "نام جدول حساب";
            this.Name_tbl_Hesab_dgBahBascol.DataPropertyName = "Name_tbl_Hesab_dgBahBascol";
            this.Name_tbl_Hesab_dgBahBascol.Visible = false;
            // 
            // ID_tbl_Hesab_dgBahBascol
            // 
            this.ID_tbl_Hesab_dgBahBascol.Name = "ID_tbl_Hesab_dgBahBascol";
            this.ID_tbl_Hesab_dgBahBascol.HeaderText = "آیدی جدول حساب";
            this.ID_tbl_Hesab_dgBahBascol.DataPropertyName = "ID_tbl_Hesab_dgBahBascol";
            this.ID_tbl_Hesab_dgBahBascol.Visible = false;
            // 
            // Mbg_dgBahBascol
            // 
            this.Mbg_dgBahBascol.Name = "Mbg_dgBahBascol";
            this.Mbg_dgBahBascol.HeaderText = "مبلغ";
            this.Mbg_dgBahBascol.DataPropertyName = "Mbg_dgBahBascol";
            // 
            // Mbg_Maliyat_dgBahBascol
            // 
            this.Mbg_Maliyat_dgBahBascol.Name = "Mbg_Maliyat_dgBahBascol";
            this.Mbg_Maliyat_dgBahBascol.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgBahBascol.DataPropertyName = "Mbg_Maliyat_dgBahBascol";
            // 
            // Darsad_Maliyat_dgBahBascol
            // 
            this.Darsad_Maliyat_dgBahBascol.Name = "Darsad_Maliyat_dgBahBascol";
            this.Darsad_Maliyat_dgBahBascol.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgBahBascol.DataPropertyName = "Darsad_Maliyat_dgBahBascol";
            // 
            // Name_TarafHesab_dgBahBascol
            // 
            this.Name_TarafHesab_dgBahBascol.Name = "Name_TarafHesab_dgBahBascol";
            this.Name_TarafHesab_dgBahBascol.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgBahBascol.DataPropertyName = "Name_TarafHesab_dgBahBascol";
            // 
            // ID_tbl_TarafHesab_dgBahBascol
            // 
            this.ID_tbl_TarafHesab_dgBahBascol.Name = "ID_tbl_TarafHesab_dgBahBascol";
            this.ID_tbl_TarafHesab_dgBahBascol.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgBahBascol.DataPropertyName = "ID_tbl_TarafHesab_dgBahBascol";
            this.ID_tbl_TarafHesab_dgBahBascol.Visible = false;
            // 
            // P_User_dgBahBascol
            // 
            this.P_User_dgBahBascol.Name = "P_User_dgBahBascol";
            this.P_User_dgBahBascol.HeaderText = "به عهده فروشنده";
            this.P_User_dgBahBascol.DataPropertyName = "P_User_dgBahBascol";
            // 
            // P_Sh_dgBahBascol
            // 
            this.P_Sh_dgBahBascol.Name = "P_Sh_dgBahBascol";
            this.P_Sh_dgBahBascol.HeaderText = "به عهده شرکت";
            this.P_Sh_dgBahBascol.DataPropertyName = "P_Sh_dgBahBascol";
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Text = "هزینه (بهای تمام شده) بیمه";
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1151, 138);
            this.label52.Size = new System.Drawing.Size(125, 17);
            this.label52.TabIndex = 189;
            // 
            // dgBahBim
            // 
            this.dgBahBim.Name = "dgBahBim";
            this.dgBahBim.Location = new System.Drawing.Point(965, 156);
            this.dgBahBim.Size = new System.Drawing.Size(311, 106);
            this.dgBahBim.TabIndex = 190;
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
            this.Cd_Moen_dgBahBim.HeaderText = "کد معین";
            this.Cd_Moen_dgBahBim.DataPropertyName = "Cd_Moen_dgBahBim";
            // 
            // Nam_Moen_dgBahBim
            // 
            this.Nam_Moen_dgBahBim.Name = "Nam_Moen_dgBahBim";
            this.Nam_Moen_dgBahBim.HeaderText = "نام معین";
            this.Nam_Moen_dgBahBim.DataPropertyName = "Nam_Moen_dgBahBim";
            // 
            // Cd_Tafsl_dgBahBim
            // 
            this.Cd_Tafsl_dgBahBim.Name = "Cd_Tafsl_dgBahBim";
            this.Cd_Tafsl_dgBahBim.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgBahBim.DataPropertyName = "Cd_Tafsl_dgBahBim";
            // 
            // Nam_Tafsl_dgBahBim
            // 
            this.Nam_Tafsl_dgBahBim.Name = "Nam_Tafsl_dgBahBim";
            this.Nam_Tafsl_dgBahBim.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgBahBim.DataPropertyName = "Nam_Tafsl_dgBahBim";
            // 
            // Name_tbl_Hesab_dgBahBim
            // 
            this.Name_tbl_Hesab_dgBahBim.Name = "Name_tbl_Hesab_dgBahBim";
            this.Name_tbl_Hesab_dgBahBim.HeaderText = "نام جدول حساب";
            this.Name_tbl_Hesab_dgBahBim.DataPropertyName = "Name_tbl_Hesab_dgBahBim";
            this.Name_tbl_Hesab_dgBahBim.Visible = false;
            // 
            // ID_tbl_Hesab_dgBahBim
            // 
            this.ID_tbl_Hesab_dgBahBim.Name = "ID_tbl_Hesab_dgBahBim";
            this.ID_tbl_Hesab_dgBahBim.HeaderText = "آیدی جدول حساب";
            this.ID_tbl_Hesab_dgBahBim.DataPropertyName = "ID_tbl_Hesab_dgBahBim";
            this.ID_tbl_Hesab_dgBahBim.Visible = false;
            // 
            // Mbg_dgBahBim
            // 
            this.Mbg_dgBahBim.Name = "Mbg_dgBahBim";
            this.Mbg_dgBahBim.HeaderText = "مبلغ";
            this.Mbg_dgBahBim.DataPropertyName = "Mbg_dgBahBim";
            // 
            // Mbg_Maliyat_dgBahBim
            // 
            this.Mbg_Maliyat_dgBahBim.Name = "Mbg_Maliyat_dgBahBim";
            this.Mbg_Maliyat_dgBahBim.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgBahBim.DataPropertyName = "Mbg_Maliyat_dgBahBim";
            // 
            // Darsad_Maliyat_dgBahBim
            // 
            this.Darsad_Maliyat_dgBahBim.Name = "Darsad_Maliyat_dgBahBim";
            this.Darsad_Maliyat_dgBahBim.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgBahBim.DataPropertyName = "Darsad_Maliyat_dgBahBim";
            // 
            // Name_TarafHesab_dgBahBim
            // 
            this.Name_TarafHesab_dgBahBim.Name = "Name_TarafHesab_dgBahBim";
            this.Name_TarafHesab_dgBahBim.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgBahBim.DataPropertyName = "Name_TarafHesab_dgBahBim";
            // 
            // ID_tbl_TarafHesab_dgBahBim
            // 
            this.ID_tbl_TarafHesab_dgBahBim.Name = "ID_tbl_TarafHesab_dgBahBim";
            this.ID_tbl_TarafHesab_dgBahBim.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgBahBim.DataPropertyName = "ID_tbl_TarafHesab_dgBahBim";
            this.ID_tbl_TarafHesab_dgBahBim.Visible = false;
            // 
            // P_User_dgBahBim
            // 
            this.P_User_dgBahBim.Name = "P_User_dgBahBim";
            this.P_User_dgBahBim.HeaderText = "به عهده فروشنده";
            this.P_User_dgBahBim.DataPropertyName = "P_User_dgBahBim";
            // 
            // P_Sh_dgBahBim
            // 
            this.P_Sh_dgBahBim.Name = "P_Sh_dgBahBim";
            this.P_Sh_dgBahBim.HeaderText = "به عهده شرکت";
            this.P_Sh_dgBahBim.DataPropertyName = "P_Sh_dgBahBim";
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Text = "هزینه (بهای تمام شده) کرایه";
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(1146, 4);
            this.label50.Size = new System.Drawing.Size(130, 17);
            this.label50.TabIndex = 191;
            // 
            // dgBahKeraye
            // 
            this.dgBahKeraye.Name = "dgBahKeraye";
            this.dgBahKeraye.Location = new System.Drawing.Point(965, 22);
            this.dgBahKeraye.Size = new System.Drawing.Size(311, 106);
            this.dgBahKeraye.TabIndex = 192;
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
            this.Cd_Moen_dgBahKeraye.HeaderText = "کد معین";
            this.Cd_Moen_dgBahKeraye.DataPropertyName = "Cd_Moen_dgBahKeraye";
            // 
            // Nam_Moen_dgBahKeraye
            // 
            this.Nam_Moen_dgBahKeraye.Name = "Nam_Moen_dgBahKeraye";
            this.Nam_Moen_dgBahKeraye.HeaderText = "نام معین";
            this.Nam_Moen_dgBahKeraye.DataPropertyName = "Nam_Moen_dgBahKeraye";
            // 
            // Cd_Tafsl_dgBahKeraye
            // 
            this.Cd_Tafsl_dgBahKeraye.Name = "Cd_Tafsl_dgBahKeraye";
            this.Cd_Tafsl_dgBahKeraye.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgBahKeraye.DataPropertyName = "Cd_Tafsl_dgBahKeraye";
            // 
            // Nam_Tafsl_dgBahKeraye
            // 
            this.Nam_Tafsl_dgBahKeraye.Name = "Nam_Tafsl_dgBahKeraye";
            this.Nam_Tafsl_dgBahKeraye.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgBahKeraye.DataPropertyName = "Nam_Tafsl_dgBahKeraye";
            // 
            // Name_tbl_Hesab_dgBahKeraye
            // 
            this.Name_tbl_Hesab_dgBahKeraye.Name = "Name_tbl_Hesab_dgBahKeraye";
            this.Name_tbl_Hesab_dgBahKeraye.HeaderText = "نام جدول حساب";
            this.Name_tbl_Hesab_dgBahKeraye.DataPropertyName = "Name_tbl_Hesab_dgBahKeraye";
            this.Name_tbl_Hesab_dgBahKeraye.Visible = false;
            // 
            // ID_tbl_Hesab_dgBahKeraye
            // 
            this.ID_tbl_Hesab_dgBahKeraye.Name = "ID_tbl_Hesab_dgBahKeraye";
            this.ID_tbl_Hesab_dgBahKeraye.HeaderText = "آیدی جدول حساب";
            this.ID_tbl_Hesab_dgBahKeraye.DataPropertyName = "ID_tbl_Hesab_dgBahKeraye";
            this.ID_tbl_Hesab_dgBahKeraye.Visible = false;
            // 
            // Mbg_dgBahKeraye
            // 
            this.Mbg_dgBahKeraye.Name = "Mbg_dgBahKeraye";
            this.Mbg_dgBahKeraye.HeaderText = "مبلغ";
            this.Mbg_dgBahKeraye.DataPropertyName = "Mbg_dgBahKeraye";
            // 
            // Mbg_Maliyat_dgBahKeraye
            // 
            this.Mbg_Maliyat_dgBahKeraye.Name = "Mbg_Maliyat_dgBahKeraye";
            this.Mbg_Maliyat_dgBahKeraye.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgBahKeraye.DataPropertyName = "Mbg_Maliyat_dgBahKeraye";
            // 
            // Darsad_Maliyat_dgBahKeraye
            // 
            this.Darsad_Maliyat_dgBahKeraye.Name = "Darsad_Maliyat_dgBahKeraye";
            this.Darsad_Maliyat_dgBahKeraye.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgBahKeraye.DataPropertyName = "Darsad_Maliyat_dgBahKeraye";
            // 
            // Name_TarafHesab_dgBahKeraye
            // 
            this.Name_TarafHesab_dgBahKeraye.Name = "Name_TarafHesab_dgBahKeraye";
            this.Name_TarafHesab_dgBahKeraye.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgBahKeraye.DataPropertyName = "Name_TarafHesab_dgBahKeraye";
            // 
            // ID_tbl_TarafHesab_dgBahKeraye
            // 
            this.ID_tbl_TarafHesab_dgBahKeraye.Name = "ID_tbl_TarafHesab_dgBahKeraye";
            this.ID_tbl_TarafHesab_dgBahKeraye.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab_dgBahKeraye.DataPropertyName = "ID_tbl_TarafHesab_dgBahKeraye";
            this.ID_tbl_TarafHesab_dgBahKeraye.Visible = false;
            // 
            // P_User_dgBahKeraye
            // 
            this.P_User_dgBahKeraye.Name = "P_User_dgBahKeraye";
            this.P_User_dgBahKeraye.HeaderText = "به عهده فروشنده";
            this.P_User_dgBahKeraye.DataPropertyName = "P_User_dgBahKeraye";
            // 
            // P_Sh_dgBahKeraye
            // 
            this.P_Sh_dgBahKeraye.Name = "P_Sh_dgBahKeraye";
            this.P_Sh_dgBahKeraye.HeaderText = "به عهده شرکت";
            this.P_Sh_dgBahKeraye.DataPropertyName = "P_Sh_dgBahKeraye";
            // 
            // p9
            // 
            this.p9.Name = "p9";
            this.p9.Text = "چاپ بارنامه 1";
            // 
            // p10
            // 
            this.p10.Name = "p10";
            this.p10.Text = "چاپ بارنامه 2";
            // 
            // Nam_Comp_Barbari
            // 
            this.Nam_Comp_Barbari.Name = "Nam_Comp_Barbari";
            this.Nam_Comp_Barbari.HeaderText = "نام شرکت باربری";
            this.Nam_Comp_Barbari.DataPropertyName = "Nam_Comp_Barbari";
            // 
            // Nm_Khod
            // 
            this.Nm_Khod.Name = "Nm_Khod";
            this.Nm_Khod.HeaderText = "نام خودرو";
            this.Nm_Khod.DataPropertyName = "Nm_Khod";
            // 
            // N_Barname
            // 
            this.N_Barname.Name = "N_Barname";
            this.N_Barname.HeaderText = "شماره بارنامه";
            this.N_Barname.DataPropertyName = "N_Barname";
            // 
            // Dt_Barname
            // 
            this.Dt_Barname.Name = "Dt_Barname";
            this.Dt_Barname.HeaderText = "تاریخ بارنامه";
            this.Dt_Barname.DataPropertyName = "Dt_Barname";
            // 
            // Tm_Barname
            // 
            this.Tm_Barname.Name = "Tm_Barname";
            this.Tm_Barname.HeaderText = "ساعت بارنامه";
            this.Tm_Barname.DataPropertyName = "Tm_Barname";
            // 
            // Dc_Barname
            // 
            this.Dc_Barname.Name = "Dc_Barname";
            this.Dc_Barname.HeaderText = "شرح بارنامه";
            this.Dc_Barname.DataPropertyName = "Dc_Barname";
            // 
            // Nam_Taraf_Barname
            // 
            this.Nam_Taraf_Barname.Name = "Nam_Taraf_Barname";
            this.Nam_Taraf_Barname.HeaderText = "نام طرف بارنامه";
            this.Nam_Taraf_Barname.DataPropertyName = "Nam_Taraf_Barname";
            // 
            // Nationalid_Taraf_Barname
            // 
            this.Nationalid_Taraf_Barname.Name = "Nationalid_Taraf_Barname";
            this.Nationalid_Taraf_Barname.HeaderText = "شناسه ملی";
            this.Nationalid_Taraf_Barname.DataPropertyName = "Nationalid_Taraf_Barname";
            // 
            // Tell_Taraf_Barname
            // 
            this.Tell_Taraf_Barname.Name = "Tell_Taraf_Barname";
            this.Tell_Taraf_Barname.HeaderText = "تلفن";
            this.Tell_Taraf_Barname.DataPropertyName = "Tell_Taraf_Barname";
            // 
            // Address_Taraf_Barname
            // 
            this.Address_Taraf_Barname.Name = "Address_Taraf_Barname";
            this.Address_Taraf_Barname.HeaderText = "آدرس";
            this.Address_Taraf_Barname.DataPropertyName = "Address_Taraf_Barname";
            // 
            // Vz_Khali
            // 
            this.Vz_Khali.Name = "Vz_Khali";
            this.Vz_Khali.HeaderText = "وزن خالی";
            this.Vz_Khali.DataPropertyName = "Vz_Khali";
            // 
            // Vz_Por
            // 
            this.Vz_Por.Name = "Vz_Por";
            this.Vz_Por.HeaderText = "وزن پر";
            this.Vz_Por.DataPropertyName = "Vz_Por";
            // 
            // Vz_Tozin
            // 
            this.Vz_Tozin.Name = "Vz_Tozin";
            this.Vz_Tozin.HeaderText = "وزن توزین";
            this.Vz_Tozin.DataPropertyName = "Vz_Tozin";
            // 
            // Vz_DsK
            // 
            this.Vz_DsK.Name = "Vz_DsK";
            this.Vz_DsK.HeaderText = "درصد کسر وزن";
            this.Vz_DsK.DataPropertyName = "Vz_DsK";
            // 
            // Vz_MgK
            // 
            this.Vz_MgK.Name = "Vz_MgK";
            this.Vz_MgK.HeaderText = "مقدار کسر وزن";
            this.Vz_MgK.DataPropertyName = "Vz_MgK";
            // 
            // Vz_Khales
            // 
            this.Vz_Khales.Name = "Vz_Khales";
            this.Vz_Khales.HeaderText = "وزن خالص";
            this.Vz_Khales.DataPropertyName = "Vz_Khales";
            // 
            // ID_tbl_Comp_Barbari
            // 
            this.ID_tbl_Comp_Barbari.Name = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.HeaderText = "آیدی شرکت باربری";
            this.ID_tbl_Comp_Barbari.DataPropertyName = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.Visible = false;
            // 
            // ID_tbl_Khod
            // 
            this.ID_tbl_Khod.Name = "ID_tbl_Khod";
            this.ID_tbl_Khod.HeaderText = "کد جدول خودرو";
            this.ID_tbl_Khod.DataPropertyName = "ID_tbl_Khod";
            this.ID_tbl_Khod.Visible = false;
            // 
            // ID_tbl_Barname
            // 
            this.ID_tbl_Barname.Name = "ID_tbl_Barname";
            this.ID_tbl_Barname.HeaderText = "آیدی جدول بارنامه";
            this.ID_tbl_Barname.DataPropertyName = "ID_tbl_Barname";
            this.ID_tbl_Barname.Visible = false;
            // 
            // Cd_Moen_BahKeraye
            // 
            this.Cd_Moen_BahKeraye.Name = "Cd_Moen_BahKeraye";
            this.Cd_Moen_BahKeraye.HeaderText = "کد معین کرایه";
            this.Cd_Moen_BahKeraye.DataPropertyName = "Cd_Moen_BahKeraye";
            // 
            // Nam_Moen_BahKeraye
            // 
            this.Nam_Moen_BahKeraye.Name = "Nam_Moen_BahKeraye";
            this.Nam_Moen_BahKeraye.HeaderText = "نام معین کرایه";
            this.Nam_Moen_BahKeraye.DataPropertyName = "Nam_Moen_BahKeraye";
            // 
            // Cd_Tafsl_BahKeraye
            // 
            this.Cd_Tafsl_BahKeraye.Name = "Cd_Tafsl_BahKeraye";
            this.Cd_Tafsl_BahKeraye.HeaderText = "کد تفصیل کرایه";
            this.Cd_Tafsl_BahKeraye.DataPropertyName = "Cd_Tafsl_BahKeraye";
            // 
            // Nam_Tafsl_BahKeraye
            // 
            this.Nam_Tafsl_BahKeraye.Name = "Nam_Tafsl_BahKeraye";
            this.Nam_Tafsl_BahKeraye.HeaderText = "نام تفصیل کرایه";
            this.Nam_Tafsl_BahKeraye.DataPropertyName = "Nam_Tafsl_BahKeraye";
            // 
            // Name_tbl_Hesab_BahKeraye
            // 
            this.Name_tbl_Hesab_BahKeraye.Name = "Name_tbl_Hesab_BahKeraye";
            this.Name_tbl_Hesab_BahKeraye.HeaderText = "نام جدول حساب کرایه";
            this.Name_tbl_Hesab_BahKeraye.DataPropertyName = "Name_tbl_Hesab_BahKeraye";
            this.Name_tbl_Hesab_BahKeraye.Visible = false;
            // 
            // ID_tbl_Hesab_BahKeraye
            // 
            this.ID_tbl_Hesab_BahKeraye.Name = "ID_tbl_Hesab_BahKeraye";
            this.ID_tbl_Hesab_BahKeraye.HeaderText = "آیدی جدول حساب کرایه";
            this.ID_tbl_Hesab_BahKeraye.DataPropertyName = "ID_tbl_Hesab_BahKeraye";
            this.ID_tbl_Hesab_BahKeraye.Visible = false;
            // 
            // Mbg_BahKeraye
            // 
            this.Mbg_BahKeraye.Name = "Mbg_BahKeraye";
            this.Mbg_BahKeraye.HeaderText = "مبلغ کرایه";
            this.Mbg_BahKeraye.DataPropertyName = "Mbg_BahKeraye";
            // 
            // Mbg_Maliyat_BahKeraye
            // 
            this.Mbg_Maliyat_BahKeraye.Name = "Mbg_Maliyat_BahKeraye";
            this.Mbg_Maliyat_BahKeraye.HeaderText = "مبلغ مالیات کرایه";
            this.Mbg_Maliyat_BahKeraye.DataPropertyName = "Mbg_Maliyat_BahKeraye";
            // 
            // Darsad_Maliyat_BahKeraye
            // 
            this.Darsad_Maliyat_BahKeraye.Name = "Darsad_Maliyat_BahKeraye";
            this.Darsad_Maliyat_BahKeraye.HeaderText = "درصد مالیات کرایه";
            this.Darsad_Maliyat_BahKeraye.DataPropertyName = "Darsad_Maliyat_BahKeraye";
            // 
            // Name_TarafHesab_BahKeraye
            // 
            this.Name_TarafHesab_BahKeraye.Name = "Name_TarafHesab_BahKeraye";
            this.Name_TarafHesab_BahKeraye.HeaderText = "طرف حساب کرایه";
            this.Name_TarafHesab_BahKeraye.DataPropertyName = "Name_TarafHesab_BahKeraye";
            // 
            // ID_tbl_TarafHesab_BahKeraye
            // 
            this.ID_tbl_TarafHesab_BahKeraye.Name = "ID_tbl_TarafHesab_BahKeraye";
            this.ID_tbl_TarafHesab_BahKeraye.HeaderText = "آیدی جدول طرفحساب کرایه";
            this.ID_tbl_TarafHesab_BahKeraye.DataPropertyName = "ID_tbl_TarafHesab_BahKeraye";
            this.ID_tbl_TarafHesab_BahKeraye.Visible = false;
            // 
            // P_User_BahKeraye
            // 
            this.P_User_BahKeraye.Name = "P_User_BahKeraye";
            this.P_User_BahKeraye.HeaderText = "به عهده فروشنده کرایه";
            this.P_User_BahKeraye.DataPropertyName = "P_User_BahKeraye";
            // 
            // P_Sh_BahKeraye
            // 
            this.P_Sh_BahKeraye.Name = "P_Sh_BahKeraye";
            this.P_Sh_BahKeraye.HeaderText = "به عهده شرکت کرایه";
            this.P_Sh_BahKeraye.DataPropertyName = "P_Sh_BahKeraye";
            // 
            // Cd_Moen_BahBim
            // 
            this.Cd_Moen_BahBim.Name = "Cd_Moen_BahBim";
            this.Cd_Moen_BahBim.HeaderText = "کد معین بیمه";
            this.Cd_Moen_BahBim.DataPropertyName = "Cd_Moen_BahBim";
            // 
            // Nam_Moen_BahBim
            // 
            this.Nam_Moen_BahBim.Name = "Nam_Moen_BahBim";
            this.Nam_Moen_BahBim.HeaderText = "نام معین بیمه";
            this.Nam_Moen_BahBim.DataPropertyName = "Nam_Moen_BahBim";
            // 
            // Cd_Tafsl_BahBim
            // 
            this.Cd_Tafsl_BahBim.Name = "Cd_Tafsl_BahBim";
            this.Cd_Tafsl_BahBim.HeaderText = "کد تفصیل بیمه";
            this.Cd_Tafsl_BahBim.DataPropertyName = "Cd_Tafsl_BahBim";
            // 
            // Nam_Tafsl_BahBim
            // 
            this.Nam_Tafsl_BahBim.Name = "Nam_Tafsl_BahBim";
            this.Nam_Tafsl_BahBim.HeaderText = "نام تفصیل بیمه";
            this.Nam_Tafsl_BahBim.DataPropertyName = "Nam_Tafsl_BahBim";
            // 
            // Name_tbl_Hesab_BahBim
            // 
            this.Name_tbl_Hesab_BahBim.Name = "Name_tbl_Hesab_BahBim";
            this.Name_tbl_Hesab_BahBim.HeaderText = "نام جدول حساب بیمه";
            this.Name_tbl_Hesab_BahBim.DataPropertyName = "Name_tbl_Hesab_BahBim";
            this.Name_tbl_Hesab_BahBim.Visible = false;
            // 
            // ID_tbl_Hesab_BahBim
            // 
            this.ID_tbl_Hesab_BahBim.Name = "ID_tbl_Hesab_BahBim";
            this.ID_tbl_Hesab_BahBim.HeaderText = "آیدی جدول حساب بیمه";
            this.ID_tbl_Hesab_BahBim.DataPropertyName = "ID_tbl_Hesab_BahBim";
            this.ID_tbl_Hesab_BahBim.Visible = false;
            // 
            // Mbg_BahBim
            // 
            this.Mbg_BahBim.Name = "Mbg_BahBim";
            this.Mbg_BahBim.HeaderText = "مبلغ بیمه";
            this.Mbg_BahBim.DataPropertyName = "Mbg_BahBim";
            // 
            // Mbg_Maliyat_BahBim
            // 
            this.Mbg_Maliyat_BahBim.Name = "Mbg_Maliyat_BahBim";
            this.Mbg_Maliyat_BahBim.HeaderText = "مبلغ مالیات بیمه";
            this.Mbg_Maliyat_BahBim.DataPropertyName = "Mbg_Maliyat_BahBim";
            // 
            // Darsad_Maliyat_BahBim
            // 
            this.Darsad_Maliyat_BahBim.Name = "Darsad_Maliyat_BahBim";
            this.Darsad_Maliyat_BahBim.HeaderText = "درصد مالیات بیمه";
            this.Darsad_Maliyat_BahBim.DataPropertyName = "Darsad_Maliyat_BahBim";
            // 
            // Name_TarafHesab_BahBim
            // 
            this.Name_TarafHesab_BahBim.Name = "Name_TarafHesab_BahBim";
            this.Name_TarafHesab_BahBim.HeaderText = "طرف حساب بیمه";
            this.Name_TarafHesab_BahBim.DataPropertyName = "Name_TarafHesab_BahBim";
            // 
            // ID_tbl_TarafHesab_BahBim
            // 
            this.ID_tbl_TarafHesab_BahBim.Name = "ID_tbl_TarafHesab_BahBim";
            this.ID_tbl_TarafHesab_BahBim.HeaderText = "آیدی جدول طرفحساب بیمه";
            this.ID_tbl_TarafHesab_BahBim.DataPropertyName = "ID_tbl_TarafHesab_BahBim";
            this.ID_tbl_TarafHesab_BahBim.Visible = false;
            // 
            // P_User_BahBim
            // 
            this.P_User_BahBim.Name = "P_User_BahBim";
            this.P_User_BahBim.HeaderText = "به عهده فروشنده بیمه";
            this.P_User_BahBim.DataPropertyName = "P_User_BahBim";
            // 
            // P_Sh_BahBim
            // 
            this.P_Sh_BahBim.Name = "P_Sh_BahBim";
            this.P_Sh_BahBim.HeaderText = "به عهده شرکت بیمه";
            this.P_Sh_BahBim.DataPropertyName = "P_Sh_BahBim";
            // 
            // Cd_Moen_BahBascol
            // 
            this.Cd_Moen_BahBascol.Name = "Cd_Moen_BahBascol";
            this.Cd_Moen_BahBascol.HeaderText = "کد معین باسکول";
            this.Cd_Moen_BahBascol.DataPropertyName = "Cd_Moen_BahBascol";
            // 
            // Nam_Moen_BahBascol
            // 
            this.Nam_Moen_BahBascol.Name = "Nam_Moen_BahBascol";
            this.Nam_Moen_BahBascol.HeaderText = "نام معین باسکول";
            this.Nam_Moen_BahBascol.DataPropertyName = "Nam_Moen_BahBascol";
            // 
            // Cd_Tafsl_BahBascol
            // 
            this.Cd_Tafsl_BahBascol.Name = "Cd_Tafsl_BahBascol";
            this.Cd_Tafsl_BahBascol.HeaderText = "کد تفصیل باسکول";
            this.Cd_Tafsl_BahBascol.DataPropertyName = "Cd_Tafsl_BahBascol";
            // 
            // Nam_Tafsl_BahBascol
            // 
            this.Nam_Tafsl_BahBascol.Name = "Nam_Tafsl_BahBascol";
            this.Nam_Tafsl_BahBascol.HeaderText = "نام تفصیل باسکول";
            this.Nam_Tafsl_BahBascol.DataPropertyName = "Nam_Tafsl_BahBascol";
            // 
            // Name_tbl_Hesab_BahBascol
            // 
            this.Name_tbl_Hesab_BahBascol.Name = "Name_tbl_Hesab_BahBascol";
            this.Name_tbl_Hesab_BahBascol.HeaderText = "نام جدول حساب باسکول";
            this.Name_tbl_Hesab_BahBascol.DataPropertyName = "Name_tbl_Hesab_BahBascol";
            this.Name_tbl_Hesab_BahBascol.Visible = false;
            // 
            // ID_tbl_Hesab_BahBascol
            // 
            this.ID_tbl_Hesab_BahBascol.Name = "ID_tbl_Hesab_BahBascol";
            this.ID_tbl_Hesab_BahBascol.HeaderText = "آیدی جدول حساب باسکول";
            this.ID_tbl_Hesab_BahBascol.DataPropertyName = "ID_tbl_Hesab_BahBascol";
            this.ID_tbl_Hesab_BahBascol.Visible = false;
            // 
            // Mbg_BahBascol
            // 
            this.Mbg_BahBascol.Name = "Mbg_BahBascol";
            this.Mbg_BahBascol.HeaderText = "مبلغ باسکول";
            this.Mbg_BahBascol.DataPropertyName = "Mbg_BahBascol";
            // 
            // Mbg_Maliyat_BahBascol
            // 
            this.Mbg_Maliyat_BahBascol.Name = "Mbg_Maliyat_BahBascol";
            this.Mbg_Maliyat_BahBascol.HeaderText = "مبلغ مالیات باسکول";
            this.Mbg_Maliyat_BahBascol.DataPropertyName = "Mbg_Maliyat_BahBascol";
            // 
            // Darsad_Maliyat_BahBascol
            // 
            this.Darsad_Maliyat_BahBascol.Name = "Darsad_Maliyat_BahBascol";
            this.Darsad_Maliyat_BahBascol.HeaderText = "درصد مالیات باسکول";
            this.Darsad_Maliyat_BahBascol.DataPropertyName = "Darsad_Maliyat_BahBascol";
            // 
            // Name_TarafHesab_BahBascol
            // 
            this.Name_TarafHesab_BahBascol.Name = "Name_TarafHesab_BahBascol";
            this.Name_TarafHesab_BahBascol.HeaderText = "طرف حساب باسکول";
            this.Name_TarafHesab_BahBascol.DataPropertyName = "Name_TarafHesab_BahBascol";
            // 
            // ID_tbl_TarafHesab_BahBascol
            // 
            this.ID_tbl_TarafHesab_BahBascol.Name = "ID_tbl_TarafHesab_BahBascol";
            this.ID_tbl_TarafHesab_BahBascol.HeaderText = "آیدی جدول طرفحساب باسکول";
            this.ID_tbl_TarafHesab_BahBascol.DataPropertyName = "ID_tbl_TarafHesab_BahBascol";
            this.ID_tbl_TarafHesab_BahBascol.Visible = false;
            // 
            // P_User_BahBascol
            // 
            this.P_User_BahBascol.Name = "P_User_BahBascol";
            this.P_User_BahBascol.HeaderText = "به عهده فروشنده باسکول";
            this.P_User_BahBascol.DataPropertyName = "P_User_BahBascol";
            // 
            // P_Sh_BahBascol
            // 
            this.P_Sh_BahBascol.Name = "P_Sh_BahBascol";
            this.P_Sh_BahBascol.HeaderText = "به عهده شرکت باسکول";
            this.P_Sh_BahBascol.DataPropertyName = "P_Sh_BahBascol";
            // 
            // Cd_Moen_BahSayer
            // 
            this.Cd_Moen_BahSayer.Name = "Cd_Moen_BahSayer";
            this.Cd_Moen_BahSayer.HeaderText = "کد معین سایر";
            this.Cd_Moen_BahSayer.DataPropertyName = "Cd_Moen_BahSayer";
            // 
            // Nam_Moen_BahSayer
            // 
            this.Nam_Moen_BahSayer.Name = "Nam_Moen_BahSayer";
            this.Nam_Moen_BahSayer.HeaderText = "نام معین سایر";
            this.Nam_Moen_BahSayer.DataPropertyName = "Nam_Moen_BahSayer";
            // 
            // Cd_Tafsl_BahSayer
            // 
            this.Cd_Tafsl_BahSayer.Name = "Cd_Tafsl_BahSayer";
            this.Cd_Tafsl_BahSayer.HeaderText = "کد تفصیل سایر";
            this.Cd_Tafsl_BahSayer.DataPropertyName = "Cd_Tafsl_BahSayer";
            // 
            // Nam_Tafsl_BahSayer
            // 
            this.Nam_Tafsl_BahSayer.Name = "Nam_Tafsl_BahSayer";
            this.Nam_Tafsl_BahSayer.HeaderText = "نام تفصیل سایر";
            this.Nam_Tafsl_BahSayer.DataPropertyName = "Nam_Tafsl_BahSayer";
            // 
            // Name_tbl_Hesab_BahSayer
            // 
            this.Name_tbl_Hesab_BahSayer.Name = "Name_tbl_Hesab_BahSayer";
            this.Name_tbl_Hesab_BahSayer.HeaderText = "نام جدول حساب سایر";
            this.Name_tbl_Hesab_BahSayer.DataPropertyName = "Name_tbl_Hesab_BahSayer";
            this.Name_tbl_Hesab_BahSayer.Visible = false;
            // 
            // ID_tbl_Hesab_BahSayer
            // 
            this.ID_tbl_Hesab_BahSayer.Name = "ID_tbl_Hesab_BahSayer";
            this.ID_tbl_Hesab_BahSayer.HeaderText = "آیدی جدول حساب سایر";
            this.ID_tbl_Hesab_BahSayer.DataPropertyName = "ID_tbl_Hesab_BahSayer";
            this.ID_tbl_Hesab_BahSayer.Visible = false;
            // 
            // Mbg_BahSayer
            // 
            this.Mbg_BahSayer.Name = "Mbg_BahSayer";
            this.Mbg_BahSayer.HeaderText = "مبلغ سایر";
            this.Mbg_BahSayer.DataPropertyName = "Mbg_BahSayer";
            // 
            // Mbg_Maliyat_BahSayer
            // 
            this.Mbg_Maliyat_BahSayer.Name = "Mbg_Maliyat_BahSayer";
            this.Mbg_Maliyat_BahSayer.HeaderText = "مبلغ مالیات سایر";
            this.Mbg_Maliyat_BahSayer.DataPropertyName = "Mbg_Maliyat_BahSayer";
            // 
            // Darsad_Maliyat_BahSayer
            // 
            this.Darsad_Maliyat_BahSayer.Name = "Darsad_Maliyat_BahSayer";
            this.Darsad_Maliyat_BahSayer.HeaderText = "درصد مالیات سایر";
            this.Darsad_Maliyat_BahSayer.DataPropertyName = "Darsad_Maliyat_BahSayer";
            // 
            // Name_TarafHesab_BahSayer
            // 
            this.Name_TarafHesab_BahSayer.Name = "Name_TarafHesab_BahSayer";
            this.Name_TarafHesab_BahSayer.HeaderText = "طرف حساب سایر";
            this.Name_TarafHesab_BahSayer.DataPropertyName = "Name_TarafHesab_BahSayer";
            // 
            // ID_tbl_TarafHesab_BahSayer
            // 
            this.ID_tbl_TarafHesab_BahSayer.Name = "ID_tbl_TarafHesab_BahSayer";
            this.ID_tbl_TarafHesab_BahSayer.HeaderText = "آیدی جدول طرفحساب سایر";
            this.ID_tbl_TarafHesab_BahSayer.DataPropertyName = "ID_tbl_TarafHesab_BahSayer";
            this.ID_tbl_TarafHesab_BahSayer.Visible = false;
            // 
            // P_User_BahSayer
            // 
            this.P_User_BahSayer.Name = "P_User_BahSayer";
            this.P_User_BahSayer.HeaderText = "به عهده فروشنده سایر";
            this.P_User_BahSayer.DataPropertyName = "P_User_BahSayer";
            // 
            // P_Sh_BahSayer
            // 
            this.P_Sh_BahSayer.Name = "P_Sh_BahSayer";
            this.P_Sh_BahSayer.HeaderText = "به عهده شرکت سایر";
            this.P_Sh_BahSayer.DataPropertyName = "P_Sh_BahSayer";
            // 
            // p11
            // 
            this.p11.Name = "p11";
            this.p11.Text = "چاپ تعدادی رسید انبار A5";
            // 
            // p12
            // 
            this.p12.Name = "p12";
            this.p12.Text = "چاپ تعدادی رسید انبار A4";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "پیامک-ایمیل";
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Text = "ارسال فاکتور A5 به ایمیل مدیر عامل شرکت";
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Text = "ارسال فاکتور A4 به ایمیل مدیر عامل شرکت";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "";
            // 
            // BtnTakhfifat
            // 
            this.BtnTakhfifat.Name = "BtnTakhfifat";
            this.BtnTakhfifat.Text = "تخفیفات";
            this.BtnTakhfifat.Location = new System.Drawing.Point(378, 368);
            this.BtnTakhfifat.Size = new System.Drawing.Size(80, 22);
            this.BtnTakhfifat.TabIndex = 193;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Text = "نوع سرشکن هزینه :";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(917, 97);
            this.label43.Size = new System.Drawing.Size(94, 17);
            this.label43.TabIndex = 194;
            // 
            // btnSayer_Vojoh
            // 
            this.btnSayer_Vojoh.Name = "btnSayer_Vojoh";
            this.btnSayer_Vojoh.Text = "سایر وجوه";
            this.btnSayer_Vojoh.Location = new System.Drawing.Point(390, 394);
            this.btnSayer_Vojoh.Size = new System.Drawing.Size(80, 22);
            this.btnSayer_Vojoh.TabIndex = 195;
            // 
            // LblTakhfif_Radif_Darsad_Kala2
            // 
            this.LblTakhfif_Radif_Darsad_Kala2.Name = "LblTakhfif_Radif_Darsad_Kala2";
            this.LblTakhfif_Radif_Darsad_Kala2.Text = "تخفیف 2 ردیف(%) :";
            this.LblTakhfif_Radif_Darsad_Kala2.AutoSize = true;
            this.LblTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(645, 371);
            this.LblTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(95, 17);
            this.LblTakhfif_Radif_Darsad_Kala2.TabIndex = 196;
            // 
            // LblTakhfif_Radif_Megdar_Kala2
            // 
            this.LblTakhfif_Radif_Megdar_Kala2.Name = "LblTakhfif_Radif_Megdar_Kala2";
            this.LblTakhfif_Radif_Megdar_Kala2.Text = "مبلغ :";
            this.LblTakhfif_Radif_Megdar_Kala2.AutoSize = true;
            this.LblTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(562, 371);
            this.LblTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(29, 17);
            this.LblTakhfif_Radif_Megdar_Kala2.TabIndex = 197;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(470, 368);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(90, 20);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 198;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(603, 368);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(40, 20);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 199;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "تعداد :";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(990, 397);
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 200;
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Text = "تعداد فرعی :";
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(839, 397);
            this.label51.Size = new System.Drawing.Size(62, 17);
            this.label51.TabIndex = 201;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(762, 394);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(75, 20);
            this.txtKol_Tedad_Farei.TabIndex = 202;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(913, 394);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(75, 20);
            this.txtKol_Tedad_Asli.TabIndex = 203;
            // 
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            // 
            // Name_Kala
            // 
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.DataPropertyName = "Name_Kala";
            // 
            // Code_Kala
            // 
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.DataPropertyName = "Code_Kala";
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            // 
            // V_Asl
            // 
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.DataPropertyName = "V_Asl";
            // 
            // V_Fare
            // 
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.DataPropertyName = "V_Fare";
            // 
            // Tedad
            // 
            this.Tedad.Name = "Tedad";
            this.Tedad.HeaderText = "تعداد کل اصلی";
            this.Tedad.DataPropertyName = "Tedad";
            // 
            // Tedad1
            // 
            this.Tedad1.Name = "Tedad1";
            this.Tedad1.HeaderText = "تعداد کل فرعی";
            this.Tedad1.DataPropertyName = "Tedad1";
            // 
            // Fi_Bed_Haz
            // 
            this.Fi_Bed_Haz.Name = "Fi_Bed_Haz";
            this.Fi_Bed_Haz.HeaderText = "فی خالص";
            this.Fi_Bed_Haz.DataPropertyName = "Fi_Bed_Haz";
            // 
            // Fi_Ba_Takh
            // 
            this.Fi_Ba_Takh.Name = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.HeaderText = "فی تخفیف";
            this.Fi_Ba_Takh.DataPropertyName = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.Visible = false;
            // 
            // Fi_Ba_Haz
            // 
            this.Fi_Ba_Haz.Name = "Fi_Ba_Haz";
            this.Fi_Ba_Haz.HeaderText = "فی ناخالص";
            this.Fi_Ba_Haz.DataPropertyName = "Fi_Ba_Haz";
            // 
            // Mablagh_Kol_Radif
            // 
            this.Mablagh_Kol_Radif.Name = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.HeaderText = "مبلغ کل";
            this.Mablagh_Kol_Radif.DataPropertyName = "Mablagh_Kol_Radif";
            // 
            // Takhfif_Radif_Megdar_Kala
            // 
            this.Takhfif_Radif_Megdar_Kala.Name = "Takhfif_Radif_Megdar_Kala";
            this.Takhfif_Radif_Megdar_Kala.HeaderText = "تخفیف (مقدار)";
            this.Takhfif_Radif_Megdar_Kala.DataPropertyName = "Takhfif_Radif_Megdar_Kala";
            this.Takhfif_Radif_Megdar_Kala.Visible = false;
            // 
            // Takhfif_Radif_Darsad_Kala
            // 
            this.Takhfif_Radif_Darsad_Kala.Name = "Takhfif_Radif_Darsad_Kala";
            this.Takhfif_Radif_Darsad_Kala.HeaderText = "تخفیف (درصد)";
            this.Takhfif_Radif_Darsad_Kala.DataPropertyName = "Takhfif_Radif_Darsad_Kala";
            this.Takhfif_Radif_Darsad_Kala.Visible = false;
            // 
            // Takhfif_Radif_Megdar_Kala2
            // 
            this.Takhfif_Radif_Megdar_Kala2.Name = "Takhfif_Radif_Megdar_Kala2";
            this.Takhfif_Radif_Megdar_Kala2.HeaderText = "تخفیف 2 (مقدار)";
            this.Takhfif_Radif_Megdar_Kala2.DataPropertyName = "Takhfif_Radif_Megdar_Kala2";
            this.Takhfif_Radif_Megdar_Kala2.Visible = false;
            // 
            // Takhfif_Radif_Darsad_Kala2
            // 
            this.Takhfif_Radif_Darsad_Kala2.Name = "Takhfif_Radif_Darsad_Kala2";
            this.Takhfif_Radif_Darsad_Kala2.HeaderText = "تخفیف 2 (درصد)";
            this.Takhfif_Radif_Darsad_Kala2.DataPropertyName = "Takhfif_Radif_Darsad_Kala2";
            this.Takhfif_Radif_Darsad_Kala2.Visible = false;
            // 
            // M_P_AZ_TK_Haz
            // 
            this.M_P_AZ_TK_Haz.Name = "M_P_AZ_TK_Haz";
            this.M_P_AZ_TK_Haz.HeaderText = "مبلغ پس ار تخفیف و جمع هزینه سرشکن شده";
            this.M_P_AZ_TK_Haz.DataPropertyName = "M_P_AZ_TK_Haz";
            this.M_P_AZ_TK_Haz.Visible = false;
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            this.Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.HeaderText = "مبلغ پس از تخفیف";
            this.Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.Visible = false;
            // 
            // M_AV_Radf_K
            // 
            this.M_AV_Radf_K.Name = "M_AV_Radf_K";
            this.M_AV_Radf_K.HeaderText = "مالیات عوارض هر ردیف از کالا ";
            this.M_AV_Radf_K.DataPropertyName = "M_AV_Radf_K";
            this.M_AV_Radf_K.Visible = false;
            // 
            // Mablagh_Khales_Radif
            // 
            this.Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.HeaderText = "مبلغ ناخالص";
            this.Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            // 
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            // 
            // ID_tbl_Anbar
            // 
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "آیدی جدول انبار";
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Visible = false;
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Visible = false;
            // 
            // MA_Radf_K
            // 
            this.MA_Radf_K.Name = "MA_Radf_K";
            this.MA_Radf_K.HeaderText = "درصد مالیات کالادر ردیف جاری";
            this.MA_Radf_K.DataPropertyName = "MA_Radf_K";
            this.MA_Radf_K.Visible = false;
            // 
            // AV_Radf_K
            // 
            this.AV_Radf_K.Name = "AV_Radf_K";
            this.AV_Radf_K.HeaderText = "درصد عوارض کالادر ردیف جاری";
            this.AV_Radf_K.DataPropertyName = "AV_Radf_K";
            this.AV_Radf_K.Visible = false;
            // 
            // MO_Az_KH_Kala
            // 
            this.MO_Az_KH_Kala.Name = "MO_Az_KH_Kala";
            this.MO_Az_KH_Kala.HeaderText = "کالا معاف از مالیات و عوارض خرید";
            this.MO_Az_KH_Kala.DataPropertyName = "MO_Az_KH_Kala";
            this.MO_Az_KH_Kala.Visible = false;
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام فاکتور";
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Visible = false;
            // 
            // Mogayese_Shode_Ast
            // 
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد";
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.Visible = false;
            // 
            // clmRadif_DGHazine
            // 
            this.clmRadif_DGHazine.Name = "clmRadif_DGHazine";
            this.clmRadif_DGHazine.HeaderText = "ردیف";
            // 
            // Cd_Moen_Bed_Haz_Fact
            // 
            this.Cd_Moen_Bed_Haz_Fact.Name = "Cd_Moen_Bed_Haz_Fact";
            this.Cd_Moen_Bed_Haz_Fact.HeaderText = "کد معین(بدهکار)";
            this.Cd_Moen_Bed_Haz_Fact.DataPropertyName = "Cd_Moen_Bed_Haz_Fact";
            // 
            // Nam_Moen_Bed_Haz_Fact
            // 
            this.Nam_Moen_Bed_Haz_Fact.Name = "Nam_Moen_Bed_Haz_Fact";
            this.Nam_Moen_Bed_Haz_Fact.HeaderText = "نام معین(بدهکار)";
            this.Nam_Moen_Bed_Haz_Fact.DataPropertyName = "Nam_Moen_Bed_Haz_Fact";
            // 
            // Cd_Tafsl_Bed_Haz_Fact
            // 
            this.Cd_Tafsl_Bed_Haz_Fact.Name = "Cd_Tafsl_Bed_Haz_Fact";
            this.Cd_Tafsl_Bed_Haz_Fact.HeaderText = "کد تفصیل(بدهکار)";
            this.Cd_Tafsl_Bed_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bed_Haz_Fact";
            // 
            // Nam_Tafsl_Bed_Haz_Fact
            // 
            this.Nam_Tafsl_Bed_Haz_Fact.Name = "Nam_Tafsl_Bed_Haz_Fact";
            this.Nam_Tafsl_Bed_Haz_Fact.HeaderText = "نام تفصیل(بدهکار)";
            this.Nam_Tafsl_Bed_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bed_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bed_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bed_Haz_Fact.Name = "Name_tbl_Hesab_Bed_Haz_Fact";
            this.Name_tbl_Hesab_Bed_Haz_Fact.HeaderText = "نام جدول حساب(بدهکار)";
            this.Name_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bed_Haz_Fact";
            this.Name_tbl_Hesab_Bed_Haz_Fact.Visible = false;
            // 
            // ID_tbl_Hesab_Bed_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bed_Haz_Fact.Name = "ID_tbl_Hesab_Bed_Haz_Fact";
            this.ID_tbl_Hesab_Bed_Haz_Fact.HeaderText = "آیدی جدول حساب(بدهکار)";
            this.ID_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bed_Haz_Fact";
            this.ID_tbl_Hesab_Bed_Haz_Fact.Visible = false;
            // 
            // M_Haz_Fact
            // 
            this.M_Haz_Fact.Name = "M_Haz_Fact";
            this.M_Haz_Fact.HeaderText = "مبلغ هزینه";
            this.M_Haz_Fact.DataPropertyName = "M_Haz_Fact";
            // 
            // P_User_Haz_Fact
            // 
            this.P_User_Haz_Fact.Name = "P_User_Haz_Fact";
            this.P_User_Haz_Fact.HeaderText = "به عهده فروشنده";
            this.P_User_Haz_Fact.DataPropertyName = "P_User_Haz_Fact";
            // 
            // P_Sh_Haz_Fact
            // 
            this.P_Sh_Haz_Fact.Name = "P_Sh_Haz_Fact";
            this.P_Sh_Haz_Fact.HeaderText = "به عهده شرکت";
            this.P_Sh_Haz_Fact.DataPropertyName = "P_Sh_Haz_Fact";
            // 
            // Cd_Moen_Bes_Haz_Fact
            // 
            this.Cd_Moen_Bes_Haz_Fact.Name = "Cd_Moen_Bes_Haz_Fact";
            this.Cd_Moen_Bes_Haz_Fact.HeaderText = "کد معین(بستانکار)";
            this.Cd_Moen_Bes_Haz_Fact.DataPropertyName = "Cd_Moen_Bes_Haz_Fact";
            // 
            // Nam_Moen_Bes_Haz_Fact
            // 
            this.Nam_Moen_Bes_Haz_Fact.Name = "Nam_Moen_Bes_Haz_Fact";
            this.Nam_Moen_Bes_Haz_Fact.HeaderText = "نام معین(بستانکار)";
            this.Nam_Moen_Bes_Haz_Fact.DataPropertyName = "Nam_Moen_Bes_Haz_Fact";
            // 
            // Cd_Tafsl_Bes_Haz_Fact
            // 
            this.Cd_Tafsl_Bes_Haz_Fact.Name = "Cd_Tafsl_Bes_Haz_Fact";
            this.Cd_Tafsl_Bes_Haz_Fact.HeaderText = "کد تفصیل(بستانکار)";
            this.Cd_Tafsl_Bes_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bes_Haz_Fact";
            // 
            // Nam_Tafsl_Bes_Haz_Fact
            // 
            this.Nam_Tafsl_Bes_Haz_Fact.Name = "Nam_Tafsl_Bes_Haz_Fact";
            this.Nam_Tafsl_Bes_Haz_Fact.HeaderText = "نام تفصیل(بستانکار)";
            this.Nam_Tafsl_Bes_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bes_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bes_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bes_Haz_Fact.Name = "Name_tbl_Hesab_Bes_Haz_Fact";
            this.Name_tbl_Hesab_Bes_Haz_Fact.HeaderText = "نام جدول حساب(بستانکار)";
            this.Name_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bes_Haz_Fact";
            this.Name_tbl_Hesab_Bes_Haz_Fact.Visible = false;
            // 
            // ID_tbl_Hesab_Bes_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bes_Haz_Fact.Name = "ID_tbl_Hesab_Bes_Haz_Fact";
            this.ID_tbl_Hesab_Bes_Haz_Fact.HeaderText = "آیدی جدول حساب(بستانکار)";
            this.ID_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bes_Haz_Fact";
            this.ID_tbl_Hesab_Bes_Haz_Fact.Visible = false;
            // 
            // D_Maliyat_Radif
            // 
            this.D_Maliyat_Radif.Name = "D_Maliyat_Radif";
            this.D_Maliyat_Radif.HeaderText = "درصد مالیات";
            this.D_Maliyat_Radif.DataPropertyName = "D_Maliyat_Radif";
            // 
            // M_Maliyat_Radif
            // 
            this.M_Maliyat_Radif.Name = "M_Maliyat_Radif";
            this.M_Maliyat_Radif.HeaderText = "مبلغ مالیات";
            this.M_Maliyat_Radif.DataPropertyName = "M_Maliyat_Radif";
            // 
            // D_Avarez_Radif
            // 
            this.D_Avarez_Radif.Name = "D_Avarez_Radif";
            this.D_Avarez_Radif.HeaderText = "درصد عوارض";
            this.D_Avarez_Radif.DataPropertyName = "D_Avarez_Radif";
            // 
            // M_Avarez_Radif
            // 
            this.M_Avarez_Radif.Name = "M_Avarez_Radif";
            this.M_Avarez_Radif.HeaderText = "مبلغ عوارض";
            this.M_Avarez_Radif.DataPropertyName = "M_Avarez_Radif";
            // 
            // Desc_Haz_Fact
            // 
            this.Desc_Haz_Fact.Name = "Desc_Haz_Fact";
            this.Desc_Haz_Fact.HeaderText = "شرح هزینه";
            this.Desc_Haz_Fact.DataPropertyName = "Desc_Haz_Fact";
            // 
            // frmFactor_Kharid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1300, 900);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DgFactor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.txtDev_Group_TarafHesab);
            this.Controls.Add(this.rdoKharid_Varedaty);
            this.Controls.Add(this.rdoKharid_Dakheli);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.txtAtf_Sanad);
            this.Controls.Add(this.txtShomare_Factor_TarafHesab);
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.lblCode_Arz);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbName_Arz);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txtMAm_Megdar);
            this.Controls.Add(this.txtMAm_Darsad);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.BtnTakhfifat);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.btnSayer_Vojoh);
            this.Controls.Add(this.LblTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.LblTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.txtKol_Tedad_Asli);
            this.KeyPreview = true;
            this.Name = "frmFactor_Kharid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاکتور خرید / رسید انبار";
            this.Load += new System.EventHandler(this.frmFactor_Kharid_Load);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            this.btnNagd.Click += new System.EventHandler(this.btnNagd_Click);
            this.btnPardakht.Click += new System.EventHandler(this.btnPardakht_Click);
            this.btnGest.Click += new System.EventHandler(this.btnGest_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnView_Sanad.Click += new System.EventHandler(this.btnView_Sanad_Click);
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            this.btnNew_Haml_Barname.Click += new System.EventHandler(this.btnNew_Haml_Barname_Click);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
