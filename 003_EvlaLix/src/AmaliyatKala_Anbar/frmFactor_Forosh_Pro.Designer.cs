namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmFactor_Forosh_Pro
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
            this.label6 = new System.Windows.Forms.Label();
            this.DgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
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
            this.btnNew = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.LblMain_Group = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.LblCount_Kol_Mablagh3 = new System.Windows.Forms.Label();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.LblTakhfif_Nagdi_Darsad_Factor = new System.Windows.Forms.Label();
            this.LblTakhfif_Radif_Darsad_Kala = new System.Windows.Forms.Label();
            this.btnGest = new System.Windows.Forms.Button();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnNagd = new System.Windows.Forms.Button();
            this.txtKala_Selected_Group = new System.Windows.Forms.TextBox();
            this.btnSelect_GroupKala = new System.Windows.Forms.Button();
            this.txtSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnClean_Refresh_Search_Kala = new System.Windows.Forms.Button();
            this.txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rdoForosh_Khareji = new System.Windows.Forms.RadioButton();
            this.rdoForosh_Dakheli = new System.Windows.Forms.RadioButton();
            this.LblAvarez = new System.Windows.Forms.Label();
            this.LblMaliyat = new System.Windows.Forms.Label();
            this.LblTakhfif_Radif_Megdar_Kala = new System.Windows.Forms.Label();
            this.LblTakhfif_Nagdi_Megdar_Factor = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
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
            this.txtShomare_Rasid_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.btnErsal = new System.Windows.Forms.Button();
            this.BtnKart_Khan = new System.Windows.Forms.Button();
            this.btnDaryaft = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.LblPf_F = new System.Windows.Forms.Label();
            this.lblPorsant_Bzy = new System.Windows.Forms.Label();
            this.txtNumber_PishFactor = new DorlaRex.Cyvivan_TexBoxs();
            this.btnSuspend = new System.Windows.Forms.Button();
            this.txtAtf_Sanad = new DorlaRex.Cyvivan_TexBoxs();
            this.LblMablagh_Khales_Radif = new System.Windows.Forms.Label();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.Name_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            this.cmbName_Arz = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCode_Arz = new System.Windows.Forms.Label();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p6 = new System.Windows.Forms.ToolStripMenuItem();
            this.p8 = new System.Windows.Forms.ToolStripMenuItem();
            this.p9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.p7 = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.chkIsHavale = new System.Windows.Forms.CheckBox();
            this.btnDel_Row_DarAmad = new System.Windows.Forms.Button();
            this.btnAdd_Row_DarAmad = new System.Windows.Forms.Button();
            this.TBagimande = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHazine_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJam_Takhfifat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPf_F = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            this.label34 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.cmbtbl_Comp_Barbari = new System.Windows.Forms.ComboBox();
            this.cmbtbl_Khod = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtDt_Barname = new System.Windows.Forms.MaskedTextBox();
            this.txtAddress_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTell_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNationalid_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Taraf_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.txtN_Barname = new DorlaRex.Cyvivan_TexBoxs();
            this.dgHaml_Barname = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel_Haml_Barname = new System.Windows.Forms.Button();
            this.btnAdd_Haml_Barname = new System.Windows.Forms.Button();
            this.timPicker_Tm_Barname = new System.Windows.Forms.DateTimePicker();
            this.txtVz_Khales = new DorlaRex.Cyvivan_TexBoxs();
            this.label57 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.btnNew_Haml_Barname = new System.Windows.Forms.Button();
            this.btnPrint_Haml_Barname = new System.Windows.Forms.Button();
            this.p11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.txtMbg_Maliyat_DarAmad = new System.Windows.Forms.Label();
            this.txtMbg_DarAmad = new System.Windows.Forms.Label();
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.p12 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbtbl_Partner_Branch = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVz_Por = new DorlaRex.Cyvivan_TexBoxs();
            this.label30 = new System.Windows.Forms.Label();
            this.txtVz_Khali = new DorlaRex.Cyvivan_TexBoxs();
            this.label18 = new System.Windows.Forms.Label();
            this.txtVz_MgK = new DorlaRex.Cyvivan_TexBoxs();
            this.label65 = new System.Windows.Forms.Label();
            this.txtVz_DsK = new DorlaRex.Cyvivan_TexBoxs();
            this.label63 = new System.Windows.Forms.Label();
            this.txtVz_Tozin = new DorlaRex.Cyvivan_TexBoxs();
            this.label62 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgDarAmadKeraye = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtDc_Barname = new System.Windows.Forms.RichTextBox();
            this.dgBahKeraye = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label50 = new System.Windows.Forms.Label();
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
            this.Cd_Moen_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgDarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txtMbg_Bahaye_DarAmad_Barname = new System.Windows.Forms.Label();
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname = new System.Windows.Forms.Label();
            this.txtMbg_Maliyat_DarAmad_Barname = new System.Windows.Forms.Label();
            this.txtMbg_DarAmad_Barname = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSayer_DarAmad = new DorlaRex.Cyvivan_TexBoxs();
            this.label36 = new System.Windows.Forms.Label();
            this.dgDarAmadBim = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label51 = new System.Windows.Forms.Label();
            this.Cd_Moen_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgDarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.label54 = new System.Windows.Forms.Label();
            this.dgBahBascol = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgDarAmadBascol = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label69 = new System.Windows.Forms.Label();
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
            this.Cd_Moen_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgDarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label70 = new System.Windows.Forms.Label();
            this.dgBahSayer = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgDarAmadSayer = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label71 = new System.Windows.Forms.Label();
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
            this.Cd_Moen_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_dgDarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSayer_Vojoh = new System.Windows.Forms.Button();
            this.p13 = new System.Windows.Forms.ToolStripMenuItem();
            this.p14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailCustomer1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label72 = new System.Windows.Forms.Label();
            this.timPicker_Tm_Barname1 = new System.Windows.Forms.DateTimePicker();
            this.Nam_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nm_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Barname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Barname1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.Cd_Moen_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmadKeraye = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.Cd_Moen_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmadBim = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.Cd_Moen_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmadBascol = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.Cd_Moen_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Maliyat_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Maliyat_DarAmadSayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.BtnTakhfifat = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.LblTakhfif_Radif_Darsad_Kala2 = new System.Windows.Forms.Label();
            this.LblTakhfif_Radif_Megdar_Kala2 = new System.Windows.Forms.Label();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.label20 = new System.Windows.Forms.Label();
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
            this.jj = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MO_Az_FO_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Bah_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.txtDesc_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.DGDarAmad = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label25 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.DGHazine = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.txtMaliyat_Hazine_ByCustomer = new System.Windows.Forms.Label();
            this.txtHazine_ByCustomer = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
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
            this.txtHazine_ByCompany = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaliyat_Hazine_ByCompany = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadKeraye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadBim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadBascol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadSayer)).BeginInit();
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
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            this.cmbTarafHesab_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Factor_KeyDown);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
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
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(698, 8);
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.TabIndex = 5;
            // 
            // DgFactor
            // 
            this.DgFactor.Name = "DgFactor";
            this.DgFactor.AllowUserToAddRows = false;
            this.DgFactor.Location = new System.Drawing.Point(8, 36);
            this.DgFactor.Size = new System.Drawing.Size(600, 200);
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
                this.jj,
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
            // 
            // chkSave_TarafHesab
            // 
            this.chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(614, 36);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.chkSave_TarafHesab.TabIndex = 7;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(720, 36);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 8;
            // 
            // toolTip1
            // 
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(866, 36);
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(8, 242);
            this.panel3.Size = new System.Drawing.Size(600, 200);
            this.panel3.TabIndex = 10;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(614, 242);
            this.button8.Size = new System.Drawing.Size(100, 22);
            this.button8.TabIndex = 11;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت نسیه (F2)";
            this.btnSave_Nesye.Location = new System.Drawing.Point(720, 242);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 22);
            this.btnSave_Nesye.TabIndex = 12;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(826, 242);
            this.btnBack.Size = new System.Drawing.Size(100, 22);
            this.btnBack.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(932, 242);
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.TabIndex = 14;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(1058, 242);
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.TabIndex = 15;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Location = new System.Drawing.Point(8, 448);
            this.btnPeyvast.Size = new System.Drawing.Size(100, 22);
            this.btnPeyvast.TabIndex = 16;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید (F5)";
            this.btnNew.Location = new System.Drawing.Point(114, 448);
            this.btnNew.Size = new System.Drawing.Size(100, 22);
            this.btnNew.TabIndex = 17;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(220, 448);
            this.LState.Size = new System.Drawing.Size(120, 22);
            this.LState.TabIndex = 18;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(346, 448);
            this.label28.Size = new System.Drawing.Size(120, 22);
            this.label28.TabIndex = 19;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(472, 448);
            this.label29.Size = new System.Drawing.Size(120, 22);
            this.label29.TabIndex = 20;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(598, 448);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor.TabIndex = 21;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Location = new System.Drawing.Point(8, 476);
            this.groupPanel1.Size = new System.Drawing.Size(600, 200);
            this.groupPanel1.TabIndex = 22;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(614, 476);
            this.btnAdd.Size = new System.Drawing.Size(100, 22);
            this.btnAdd.TabIndex = 23;
            // 
            // LblMain_Group
            // 
            this.LblMain_Group.Name = "LblMain_Group";
            this.LblMain_Group.Location = new System.Drawing.Point(720, 476);
            this.LblMain_Group.Size = new System.Drawing.Size(120, 22);
            this.LblMain_Group.TabIndex = 24;
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(846, 476);
            this.labelX1.Size = new System.Drawing.Size(120, 22);
            this.labelX1.TabIndex = 25;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Location = new System.Drawing.Point(972, 476);
            this.chkFactor_Controled.Size = new System.Drawing.Size(100, 22);
            this.chkFactor_Controled.TabIndex = 26;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Location = new System.Drawing.Point(8, 682);
            this.groupPanel2.Size = new System.Drawing.Size(600, 200);
            this.groupPanel2.TabIndex = 27;
            // 
            // LblCount_Kol_Mablagh3
            // 
            this.LblCount_Kol_Mablagh3.Name = "LblCount_Kol_Mablagh3";
            this.LblCount_Kol_Mablagh3.Location = new System.Drawing.Point(614, 682);
            this.LblCount_Kol_Mablagh3.Size = new System.Drawing.Size(120, 22);
            this.LblCount_Kol_Mablagh3.TabIndex = 28;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(740, 682);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 29;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(886, 682);
            this.label32.Size = new System.Drawing.Size(120, 22);
            this.label32.TabIndex = 30;
            // 
            // LblTakhfif_Nagdi_Darsad_Factor
            // 
            this.LblTakhfif_Nagdi_Darsad_Factor.Name = "LblTakhfif_Nagdi_Darsad_Factor";
            this.LblTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(1012, 682);
            this.LblTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Nagdi_Darsad_Factor.TabIndex = 31;
            // 
            // LblTakhfif_Radif_Darsad_Kala
            // 
            this.LblTakhfif_Radif_Darsad_Kala.Name = "LblTakhfif_Radif_Darsad_Kala";
            this.LblTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(8, 888);
            this.LblTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Radif_Darsad_Kala.TabIndex = 32;
            // 
            // btnGest
            // 
            this.btnGest.Name = "btnGest";
            this.btnGest.Location = new System.Drawing.Point(134, 888);
            this.btnGest.Size = new System.Drawing.Size(100, 22);
            this.btnGest.TabIndex = 33;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Location = new System.Drawing.Point(240, 888);
            this.btnView_Sanad.Size = new System.Drawing.Size(100, 22);
            this.btnView_Sanad.TabIndex = 34;
            // 
            // btnNagd
            // 
            this.btnNagd.Name = "btnNagd";
            this.btnNagd.Location = new System.Drawing.Point(346, 888);
            this.btnNagd.Size = new System.Drawing.Size(100, 22);
            this.btnNagd.TabIndex = 35;
            // 
            // txtKala_Selected_Group
            // 
            this.txtKala_Selected_Group.Name = "txtKala_Selected_Group";
            this.txtKala_Selected_Group.Location = new System.Drawing.Point(452, 888);
            this.txtKala_Selected_Group.Size = new System.Drawing.Size(140, 22);
            this.txtKala_Selected_Group.TabIndex = 36;
            // 
            // btnSelect_GroupKala
            // 
            this.btnSelect_GroupKala.Name = "btnSelect_GroupKala";
            this.btnSelect_GroupKala.Location = new System.Drawing.Point(598, 888);
            this.btnSelect_GroupKala.Size = new System.Drawing.Size(100, 22);
            this.btnSelect_GroupKala.TabIndex = 37;
            // 
            // txtSelected_ID_tbl_G_Tee_Selected
            // 
            this.txtSelected_ID_tbl_G_Tee_Selected.Name = "txtSelected_ID_tbl_G_Tee_Selected";
            this.txtSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(704, 888);
            this.txtSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(140, 22);
            this.txtSelected_ID_tbl_G_Tee_Selected.TabIndex = 38;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(8, 916);
            this.DGSearch.Size = new System.Drawing.Size(600, 200);
            this.DGSearch.TabIndex = 39;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Name_Kala_DGSearch,
                this.Code_Kala_DGSearch,
                this.ID_tbl_Kala_DGSearch});
            // 
            // btnClean_Refresh_Search_Kala
            // 
            this.btnClean_Refresh_Search_Kala.Name = "btnClean_Refresh_Search_Kala";
            this.btnClean_Refresh_Search_Kala.Location = new System.Drawing.Point(614, 916);
            this.btnClean_Refresh_Search_Kala.Size = new System.Drawing.Size(100, 22);
            this.btnClean_Refresh_Search_Kala.TabIndex = 40;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(720, 916);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 41;
            // 
            // rdoForosh_Khareji
            // 
            this.rdoForosh_Khareji.Name = "rdoForosh_Khareji";
            this.rdoForosh_Khareji.Location = new System.Drawing.Point(866, 916);
            this.rdoForosh_Khareji.Size = new System.Drawing.Size(100, 22);
            this.rdoForosh_Khareji.TabIndex = 42;
            // 
            // rdoForosh_Dakheli
            // 
            this.rdoForosh_Dakheli.Name = "rdoForosh_Dakheli";
            this.rdoForosh_Dakheli.Location = new System.Drawing.Point(972, 916);
            this.rdoForosh_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoForosh_Dakheli.TabIndex = 43;
            // 
            // LblAvarez
            // 
            this.LblAvarez.Name = "LblAvarez";
            this.LblAvarez.Location = new System.Drawing.Point(1078, 916);
            this.LblAvarez.Size = new System.Drawing.Size(120, 22);
            this.LblAvarez.TabIndex = 44;
            // 
            // LblMaliyat
            // 
            this.LblMaliyat.Name = "LblMaliyat";
            this.LblMaliyat.Location = new System.Drawing.Point(8, 1122);
            this.LblMaliyat.Size = new System.Drawing.Size(120, 22);
            this.LblMaliyat.TabIndex = 45;
            // 
            // LblTakhfif_Radif_Megdar_Kala
            // 
            this.LblTakhfif_Radif_Megdar_Kala.Name = "LblTakhfif_Radif_Megdar_Kala";
            this.LblTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(134, 1122);
            this.LblTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Radif_Megdar_Kala.TabIndex = 46;
            // 
            // LblTakhfif_Nagdi_Megdar_Factor
            // 
            this.LblTakhfif_Nagdi_Megdar_Factor.Name = "LblTakhfif_Nagdi_Megdar_Factor";
            this.LblTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(260, 1122);
            this.LblTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Nagdi_Megdar_Factor.TabIndex = 47;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(386, 1122);
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.TabIndex = 48;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(512, 1122);
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.TabIndex = 49;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(638, 1122);
            this.label38.Size = new System.Drawing.Size(120, 22);
            this.label38.TabIndex = 50;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(764, 1122);
            this.label22.Size = new System.Drawing.Size(120, 22);
            this.label22.TabIndex = 51;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(890, 1122);
            this.label35.Size = new System.Drawing.Size(120, 22);
            this.label35.TabIndex = 52;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(1016, 1122);
            this.label37.Size = new System.Drawing.Size(120, 22);
            this.label37.TabIndex = 53;
            // 
            // txtTedad_Sofaresh
            // 
            this.txtTedad_Sofaresh.Name = "txtTedad_Sofaresh";
            this.txtTedad_Sofaresh.Location = new System.Drawing.Point(8, 1150);
            this.txtTedad_Sofaresh.Size = new System.Drawing.Size(140, 22);
            this.txtTedad_Sofaresh.TabIndex = 54;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(154, 1150);
            this.label39.Size = new System.Drawing.Size(120, 22);
            this.label39.TabIndex = 55;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(280, 1150);
            this.label13.Size = new System.Drawing.Size(120, 22);
            this.label13.TabIndex = 56;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(406, 1150);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 57;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(552, 1150);
            this.T4.Size = new System.Drawing.Size(140, 22);
            this.T4.TabIndex = 58;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Location = new System.Drawing.Point(698, 1150);
            this.L4.Size = new System.Drawing.Size(120, 22);
            this.L4.TabIndex = 59;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(824, 1150);
            this.T3.Size = new System.Drawing.Size(140, 22);
            this.T3.TabIndex = 60;
            // 
            // L3
            // 
            this.L3.Name = "L3";
            this.L3.Location = new System.Drawing.Point(970, 1150);
            this.L3.Size = new System.Drawing.Size(120, 22);
            this.L3.TabIndex = 61;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(8, 1178);
            this.T2.Size = new System.Drawing.Size(140, 22);
            this.T2.TabIndex = 62;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Location = new System.Drawing.Point(154, 1178);
            this.L2.Size = new System.Drawing.Size(120, 22);
            this.L2.TabIndex = 63;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(280, 1178);
            this.T7.Size = new System.Drawing.Size(140, 22);
            this.T7.TabIndex = 64;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Location = new System.Drawing.Point(426, 1178);
            this.L7.Size = new System.Drawing.Size(120, 22);
            this.L7.TabIndex = 65;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(552, 1178);
            this.T6.Size = new System.Drawing.Size(140, 22);
            this.T6.TabIndex = 66;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Location = new System.Drawing.Point(698, 1178);
            this.L6.Size = new System.Drawing.Size(120, 22);
            this.L6.TabIndex = 67;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(824, 1178);
            this.T5.Size = new System.Drawing.Size(140, 22);
            this.T5.TabIndex = 68;
            // 
            // L5
            // 
            this.L5.Name = "L5";
            this.L5.Location = new System.Drawing.Point(970, 1178);
            this.L5.Size = new System.Drawing.Size(120, 22);
            this.L5.TabIndex = 69;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(8, 1206);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 70;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(154, 1206);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 71;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(300, 1206);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 72;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(446, 1206);
            this.txtAvarez.Size = new System.Drawing.Size(140, 22);
            this.txtAvarez.TabIndex = 73;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(592, 1206);
            this.txtMaliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMaliyat.TabIndex = 74;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Text = "0";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(738, 1206);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Asli.TabIndex = 75;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(884, 1206);
            this.txtSearch.Size = new System.Drawing.Size(140, 22);
            this.txtSearch.TabIndex = 76;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(1030, 1206);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 77;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(8, 1234);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Sofaresh.TabIndex = 78;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(154, 1234);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 79;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(300, 1234);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 80;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Text = "0";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(446, 1234);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Farei.TabIndex = 81;
            // 
            // btnErsal
            // 
            this.btnErsal.Name = "btnErsal";
            this.btnErsal.Location = new System.Drawing.Point(592, 1234);
            this.btnErsal.Size = new System.Drawing.Size(100, 22);
            this.btnErsal.TabIndex = 82;
            // 
            // BtnKart_Khan
            // 
            this.BtnKart_Khan.Name = "BtnKart_Khan";
            this.BtnKart_Khan.Location = new System.Drawing.Point(698, 1234);
            this.BtnKart_Khan.Size = new System.Drawing.Size(100, 22);
            this.BtnKart_Khan.TabIndex = 83;
            // 
            // btnDaryaft
            // 
            this.btnDaryaft.Name = "btnDaryaft";
            this.btnDaryaft.Location = new System.Drawing.Point(804, 1234);
            this.btnDaryaft.Size = new System.Drawing.Size(100, 22);
            this.btnDaryaft.TabIndex = 84;
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(910, 1234);
            this.label27.Size = new System.Drawing.Size(120, 22);
            this.label27.TabIndex = 85;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(1036, 1234);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 86;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(8, 1262);
            this.cmbBazaryab.Size = new System.Drawing.Size(140, 22);
            this.cmbBazaryab.TabIndex = 87;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            this.cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab_KeyPress);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(154, 1262);
            this.label40.Size = new System.Drawing.Size(120, 22);
            this.label40.TabIndex = 88;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(280, 1262);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(100, 22);
            this.chkHaz_Shekan.TabIndex = 89;
            // 
            // LblPf_F
            // 
            this.LblPf_F.Name = "LblPf_F";
            this.LblPf_F.Location = new System.Drawing.Point(386, 1262);
            this.LblPf_F.Size = new System.Drawing.Size(120, 22);
            this.LblPf_F.TabIndex = 90;
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(512, 1262);
            this.lblPorsant_Bzy.Size = new System.Drawing.Size(120, 22);
            this.lblPorsant_Bzy.TabIndex = 91;
            // 
            // txtNumber_PishFactor
            // 
            this.txtNumber_PishFactor.Name = "txtNumber_PishFactor";
            this.txtNumber_PishFactor.Location = new System.Drawing.Point(638, 1262);
            this.txtNumber_PishFactor.Size = new System.Drawing.Size(140, 22);
            this.txtNumber_PishFactor.TabIndex = 92;
            // 
            // btnSuspend
            // 
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Text = "تعلیق (F6)";
            this.btnSuspend.Location = new System.Drawing.Point(784, 1262);
            this.btnSuspend.Size = new System.Drawing.Size(100, 22);
            this.btnSuspend.TabIndex = 93;
            // 
            // txtAtf_Sanad
            // 
            this.txtAtf_Sanad.Name = "txtAtf_Sanad";
            this.txtAtf_Sanad.Location = new System.Drawing.Point(890, 1262);
            this.txtAtf_Sanad.Size = new System.Drawing.Size(140, 22);
            this.txtAtf_Sanad.TabIndex = 94;
            // 
            // LblMablagh_Khales_Radif
            // 
            this.LblMablagh_Khales_Radif.Name = "LblMablagh_Khales_Radif";
            this.LblMablagh_Khales_Radif.Location = new System.Drawing.Point(1036, 1262);
            this.LblMablagh_Khales_Radif.Size = new System.Drawing.Size(120, 22);
            this.LblMablagh_Khales_Radif.TabIndex = 95;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(8, 1290);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(140, 22);
            this.cmbTyp_Haz.TabIndex = 96;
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
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(154, 1290);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_Arz.TabIndex = 97;
            // 
            // cmbName_Arz
            // 
            this.cmbName_Arz.Name = "cmbName_Arz";
            this.cmbName_Arz.Location = new System.Drawing.Point(300, 1290);
            this.cmbName_Arz.Size = new System.Drawing.Size(140, 22);
            this.cmbName_Arz.TabIndex = 98;
            this.cmbName_Arz.DropDown += new System.EventHandler(this.cmbName_Arz_DropDown);
            this.cmbName_Arz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Arz_KeyDown);
            this.cmbName_Arz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Arz_KeyPress);
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(446, 1290);
            this.label48.Size = new System.Drawing.Size(120, 22);
            this.label48.TabIndex = 99;
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Text = "0";
            this.txtMbg_Arz.Location = new System.Drawing.Point(572, 1290);
            this.txtMbg_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtMbg_Arz.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(718, 1290);
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 101;
            // 
            // lblCode_Arz
            // 
            this.lblCode_Arz.Name = "lblCode_Arz";
            this.lblCode_Arz.Location = new System.Drawing.Point(844, 1290);
            this.lblCode_Arz.Size = new System.Drawing.Size(120, 22);
            this.lblCode_Arz.TabIndex = 102;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Location = new System.Drawing.Point(970, 1290);
            this.chkArz.Size = new System.Drawing.Size(100, 22);
            this.chkArz.TabIndex = 103;
            this.chkArz.CheckedChanged += new System.EventHandler(this.chkArz_CheckedChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "dataGridViewImageColumn1";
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
            // p6
            // 
            this.p6.Name = "p6";
            this.p6.Text = "p6";
            // 
            // p8
            // 
            this.p8.Name = "p8";
            this.p8.Text = "p8";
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
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "toolStripMenuItem9";
            // 
            // p7
            // 
            this.p7.Name = "p7";
            this.p7.Text = "p7";
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(1076, 1290);
            this.label16.Size = new System.Drawing.Size(120, 22);
            this.label16.TabIndex = 104;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(8, 1318);
            this.txtUsername.Size = new System.Drawing.Size(140, 22);
            this.txtUsername.TabIndex = 105;
            // 
            // chkIsHavale
            // 
            this.chkIsHavale.Name = "chkIsHavale";
            this.chkIsHavale.Location = new System.Drawing.Point(154, 1318);
            this.chkIsHavale.Size = new System.Drawing.Size(100, 22);
            this.chkIsHavale.TabIndex = 106;
            // 
            // btnDel_Row_DarAmad
            // 
            this.btnDel_Row_DarAmad.Name = "btnDel_Row_DarAmad";
            this.btnDel_Row_DarAmad.Location = new System.Drawing.Point(260, 1318);
            this.btnDel_Row_DarAmad.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Row_DarAmad.TabIndex = 107;
            this.btnDel_Row_DarAmad.Click += new System.EventHandler(this.btnDel_Row_DarAmad_Click);
            // 
            // btnAdd_Row_DarAmad
            // 
            this.btnAdd_Row_DarAmad.Name = "btnAdd_Row_DarAmad";
            this.btnAdd_Row_DarAmad.Location = new System.Drawing.Point(366, 1318);
            this.btnAdd_Row_DarAmad.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Row_DarAmad.TabIndex = 108;
            this.btnAdd_Row_DarAmad.Click += new System.EventHandler(this.btnAdd_Row_DarAmad_Click);
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Text = "0";
            this.TBagimande.Location = new System.Drawing.Point(472, 1318);
            this.TBagimande.Size = new System.Drawing.Size(140, 22);
            this.TBagimande.TabIndex = 109;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Text = "0";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(618, 1318);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 110;
            // 
            // txtHazine_Factor
            // 
            this.txtHazine_Factor.Name = "txtHazine_Factor";
            this.txtHazine_Factor.Text = "0";
            this.txtHazine_Factor.Location = new System.Drawing.Point(764, 1318);
            this.txtHazine_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtHazine_Factor.TabIndex = 111;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Text = "0";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(910, 1318);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Maliyat.TabIndex = 112;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Text = "0";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(1056, 1318);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Avarez.TabIndex = 113;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Text = "0";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(8, 1346);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Koll.TabIndex = 114;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(154, 1346);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Takhfifat.TabIndex = 115;
            // 
            // txtPf_F
            // 
            this.txtPf_F.Name = "txtPf_F";
            this.txtPf_F.Location = new System.Drawing.Point(300, 1346);
            this.txtPf_F.Size = new System.Drawing.Size(140, 22);
            this.txtPf_F.TabIndex = 116;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(446, 1346);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtPorsant_Bzy.TabIndex = 117;
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(592, 1346);
            this.label34.Size = new System.Drawing.Size(120, 22);
            this.label34.TabIndex = 118;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Location = new System.Drawing.Point(718, 1346);
            this.label43.Size = new System.Drawing.Size(120, 22);
            this.label43.TabIndex = 119;
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(844, 1346);
            this.label42.Size = new System.Drawing.Size(120, 22);
            this.label42.TabIndex = 120;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(970, 1346);
            this.label41.Size = new System.Drawing.Size(120, 22);
            this.label41.TabIndex = 121;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(8, 1374);
            this.label44.Size = new System.Drawing.Size(120, 22);
            this.label44.TabIndex = 122;
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(134, 1374);
            this.label53.Size = new System.Drawing.Size(120, 22);
            this.label53.TabIndex = 123;
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(260, 1374);
            this.label45.Size = new System.Drawing.Size(120, 22);
            this.label45.TabIndex = 124;
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(386, 1374);
            this.label46.Size = new System.Drawing.Size(120, 22);
            this.label46.TabIndex = 125;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(512, 1374);
            this.label47.Size = new System.Drawing.Size(120, 22);
            this.label47.TabIndex = 126;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(638, 1374);
            this.label49.Size = new System.Drawing.Size(120, 22);
            this.label49.TabIndex = 127;
            // 
            // cmbtbl_Comp_Barbari
            // 
            this.cmbtbl_Comp_Barbari.Name = "cmbtbl_Comp_Barbari";
            this.cmbtbl_Comp_Barbari.Location = new System.Drawing.Point(764, 1374);
            this.cmbtbl_Comp_Barbari.Size = new System.Drawing.Size(140, 22);
            this.cmbtbl_Comp_Barbari.TabIndex = 128;
            // 
            // cmbtbl_Khod
            // 
            this.cmbtbl_Khod.Name = "cmbtbl_Khod";
            this.cmbtbl_Khod.Location = new System.Drawing.Point(910, 1374);
            this.cmbtbl_Khod.Size = new System.Drawing.Size(140, 22);
            this.cmbtbl_Khod.TabIndex = 129;
            this.cmbtbl_Khod.SelectedIndexChanged += new System.EventHandler(this.cmbtbl_Khod_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Location = new System.Drawing.Point(1056, 1374);
            this.label56.Size = new System.Drawing.Size(120, 22);
            this.label56.TabIndex = 130;
            // 
            // txtDt_Barname
            // 
            this.txtDt_Barname.Name = "txtDt_Barname";
            this.txtDt_Barname.Location = new System.Drawing.Point(8, 1402);
            this.txtDt_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtDt_Barname.TabIndex = 131;
            // 
            // txtAddress_Taraf_Barname
            // 
            this.txtAddress_Taraf_Barname.Name = "txtAddress_Taraf_Barname";
            this.txtAddress_Taraf_Barname.Location = new System.Drawing.Point(154, 1402);
            this.txtAddress_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtAddress_Taraf_Barname.TabIndex = 132;
            // 
            // txtTell_Taraf_Barname
            // 
            this.txtTell_Taraf_Barname.Name = "txtTell_Taraf_Barname";
            this.txtTell_Taraf_Barname.Location = new System.Drawing.Point(300, 1402);
            this.txtTell_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtTell_Taraf_Barname.TabIndex = 133;
            // 
            // txtNationalid_Taraf_Barname
            // 
            this.txtNationalid_Taraf_Barname.Name = "txtNationalid_Taraf_Barname";
            this.txtNationalid_Taraf_Barname.Location = new System.Drawing.Point(446, 1402);
            this.txtNationalid_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtNationalid_Taraf_Barname.TabIndex = 134;
            // 
            // txtNam_Taraf_Barname
            // 
            this.txtNam_Taraf_Barname.Name = "txtNam_Taraf_Barname";
            this.txtNam_Taraf_Barname.Location = new System.Drawing.Point(592, 1402);
            this.txtNam_Taraf_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtNam_Taraf_Barname.TabIndex = 135;
            // 
            // txtN_Barname
            // 
            this.txtN_Barname.Name = "txtN_Barname";
            this.txtN_Barname.Location = new System.Drawing.Point(738, 1402);
            this.txtN_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtN_Barname.TabIndex = 136;
            // 
            // dgHaml_Barname
            // 
            this.dgHaml_Barname.Name = "dgHaml_Barname";
            this.dgHaml_Barname.AllowUserToAddRows = false;
            this.dgHaml_Barname.Location = new System.Drawing.Point(8, 1430);
            this.dgHaml_Barname.Size = new System.Drawing.Size(600, 200);
            this.dgHaml_Barname.TabIndex = 137;
            this.dgHaml_Barname.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Nam_Comp_Barbari,
                this.Nm_Khod,
                this.N_Barname,
                this.Dt_Barname,
                this.Tm_Barname,
                this.Tm_Barname1,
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
                this.Cd_Moen_DarAmadKeraye,
                this.Nam_Moen_DarAmadKeraye,
                this.Cd_Tafsl_DarAmadKeraye,
                this.Nam_Tafsl_DarAmadKeraye,
                this.Name_tbl_Hesab_DarAmadKeraye,
                this.ID_tbl_Hesab_DarAmadKeraye,
                this.Mbg_DarAmadKeraye,
                this.Mbg_Maliyat_DarAmadKeraye,
                this.Darsad_Maliyat_DarAmadKeraye,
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
                this.Cd_Moen_DarAmadBim,
                this.Nam_Moen_DarAmadBim,
                this.Cd_Tafsl_DarAmadBim,
                this.Nam_Tafsl_DarAmadBim,
                this.Name_tbl_Hesab_DarAmadBim,
                this.ID_tbl_Hesab_DarAmadBim,
                this.Mbg_DarAmadBim,
                this.Mbg_Maliyat_DarAmadBim,
                this.Darsad_Maliyat_DarAmadBim,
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
                this.Cd_Moen_DarAmadBascol,
                this.Nam_Moen_DarAmadBascol,
                this.Cd_Tafsl_DarAmadBascol,
                this.Nam_Tafsl_DarAmadBascol,
                this.Name_tbl_Hesab_DarAmadBascol,
                this.ID_tbl_Hesab_DarAmadBascol,
                this.Mbg_DarAmadBascol,
                this.Mbg_Maliyat_DarAmadBascol,
                this.Darsad_Maliyat_DarAmadBascol,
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
                this.Cd_Moen_DarAmadSayer,
                this.Nam_Moen_DarAmadSayer,
                this.Cd_Tafsl_DarAmadSayer,
                this.Nam_Tafsl_DarAmadSayer,
                this.Name_tbl_Hesab_DarAmadSayer,
                this.ID_tbl_Hesab_DarAmadSayer,
                this.Mbg_DarAmadSayer,
                this.Mbg_Maliyat_DarAmadSayer,
                this.Darsad_Maliyat_DarAmadSayer,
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
            // btnDel_Haml_Barname
            // 
            this.btnDel_Haml_Barname.Name = "btnDel_Haml_Barname";
            this.btnDel_Haml_Barname.Location = new System.Drawing.Point(614, 1430);
            this.btnDel_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Haml_Barname.TabIndex = 138;
            // 
            // btnAdd_Haml_Barname
            // 
            this.btnAdd_Haml_Barname.Name = "btnAdd_Haml_Barname";
            this.btnAdd_Haml_Barname.Location = new System.Drawing.Point(720, 1430);
            this.btnAdd_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Haml_Barname.TabIndex = 139;
            this.btnAdd_Haml_Barname.Click += new System.EventHandler(this.btnAdd_Haml_Barname_Click);
            // 
            // timPicker_Tm_Barname
            // 
            this.timPicker_Tm_Barname.Name = "timPicker_Tm_Barname";
            this.timPicker_Tm_Barname.Location = new System.Drawing.Point(826, 1430);
            this.timPicker_Tm_Barname.Size = new System.Drawing.Size(140, 22);
            this.timPicker_Tm_Barname.TabIndex = 140;
            // 
            // txtVz_Khales
            // 
            this.txtVz_Khales.Name = "txtVz_Khales";
            this.txtVz_Khales.Text = "0";
            this.txtVz_Khales.Location = new System.Drawing.Point(972, 1430);
            this.txtVz_Khales.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Khales.TabIndex = 141;
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Location = new System.Drawing.Point(8, 1636);
            this.label57.Size = new System.Drawing.Size(120, 22);
            this.label57.TabIndex = 142;
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Location = new System.Drawing.Point(134, 1636);
            this.label61.Size = new System.Drawing.Size(120, 22);
            this.label61.TabIndex = 143;
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Location = new System.Drawing.Point(260, 1636);
            this.label60.Size = new System.Drawing.Size(120, 22);
            this.label60.TabIndex = 144;
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Location = new System.Drawing.Point(386, 1636);
            this.label59.Size = new System.Drawing.Size(120, 22);
            this.label59.TabIndex = 145;
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Location = new System.Drawing.Point(512, 1636);
            this.label58.Size = new System.Drawing.Size(120, 22);
            this.label58.TabIndex = 146;
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Location = new System.Drawing.Point(638, 1636);
            this.label64.Size = new System.Drawing.Size(120, 22);
            this.label64.TabIndex = 147;
            // 
            // btnNew_Haml_Barname
            // 
            this.btnNew_Haml_Barname.Name = "btnNew_Haml_Barname";
            this.btnNew_Haml_Barname.Location = new System.Drawing.Point(764, 1636);
            this.btnNew_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnNew_Haml_Barname.TabIndex = 148;
            this.btnNew_Haml_Barname.Click += new System.EventHandler(this.btnNew_Haml_Barname_Click);
            // 
            // btnPrint_Haml_Barname
            // 
            this.btnPrint_Haml_Barname.Name = "btnPrint_Haml_Barname";
            this.btnPrint_Haml_Barname.Location = new System.Drawing.Point(870, 1636);
            this.btnPrint_Haml_Barname.Size = new System.Drawing.Size(100, 22);
            this.btnPrint_Haml_Barname.TabIndex = 149;
            // 
            // p11
            // 
            this.p11.Name = "p11";
            this.p11.Text = "p11";
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Location = new System.Drawing.Point(8, 1664);
            this.tabControl2.Size = new System.Drawing.Size(600, 200);
            this.tabControl2.TabIndex = 150;
            this.tabControl2.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl2_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Location = new System.Drawing.Point(614, 1664);
            this.tabControlPanel1.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel1.TabIndex = 151;
            // 
            // tabItem1
            // 
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Location = new System.Drawing.Point(760, 1664);
            this.tabControlPanel3.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel3.TabIndex = 152;
            // 
            // tabItem3
            // 
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Location = new System.Drawing.Point(906, 1664);
            this.tabControlPanel4.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel4.TabIndex = 153;
            // 
            // tabItem4
            // 
            // 
            // txtMbg_Maliyat_DarAmad
            // 
            this.txtMbg_Maliyat_DarAmad.Name = "txtMbg_Maliyat_DarAmad";
            this.txtMbg_Maliyat_DarAmad.Text = "0";
            this.txtMbg_Maliyat_DarAmad.Location = new System.Drawing.Point(1052, 1664);
            this.txtMbg_Maliyat_DarAmad.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Maliyat_DarAmad.TabIndex = 154;
            // 
            // txtMbg_DarAmad
            // 
            this.txtMbg_DarAmad.Name = "txtMbg_DarAmad";
            this.txtMbg_DarAmad.Text = "0";
            this.txtMbg_DarAmad.Location = new System.Drawing.Point(8, 1870);
            this.txtMbg_DarAmad.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_DarAmad.TabIndex = 155;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(134, 1870);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 156;
            // 
            // p12
            // 
            this.p12.Name = "p12";
            this.p12.Text = "p12";
            // 
            // cmbtbl_Partner_Branch
            // 
            this.cmbtbl_Partner_Branch.Name = "cmbtbl_Partner_Branch";
            this.cmbtbl_Partner_Branch.Location = new System.Drawing.Point(260, 1870);
            this.cmbtbl_Partner_Branch.Size = new System.Drawing.Size(140, 22);
            this.cmbtbl_Partner_Branch.TabIndex = 157;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(406, 1870);
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 158;
            // 
            // txtVz_Por
            // 
            this.txtVz_Por.Name = "txtVz_Por";
            this.txtVz_Por.Location = new System.Drawing.Point(532, 1870);
            this.txtVz_Por.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Por.TabIndex = 159;
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(678, 1870);
            this.label30.Size = new System.Drawing.Size(120, 22);
            this.label30.TabIndex = 160;
            // 
            // txtVz_Khali
            // 
            this.txtVz_Khali.Name = "txtVz_Khali";
            this.txtVz_Khali.Location = new System.Drawing.Point(804, 1870);
            this.txtVz_Khali.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Khali.TabIndex = 161;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(950, 1870);
            this.label18.Size = new System.Drawing.Size(120, 22);
            this.label18.TabIndex = 162;
            // 
            // txtVz_MgK
            // 
            this.txtVz_MgK.Name = "txtVz_MgK";
            this.txtVz_MgK.Location = new System.Drawing.Point(8, 1898);
            this.txtVz_MgK.Size = new System.Drawing.Size(140, 22);
            this.txtVz_MgK.TabIndex = 163;
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Location = new System.Drawing.Point(154, 1898);
            this.label65.Size = new System.Drawing.Size(120, 22);
            this.label65.TabIndex = 164;
            // 
            // txtVz_DsK
            // 
            this.txtVz_DsK.Name = "txtVz_DsK";
            this.txtVz_DsK.Location = new System.Drawing.Point(280, 1898);
            this.txtVz_DsK.Size = new System.Drawing.Size(140, 22);
            this.txtVz_DsK.TabIndex = 165;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Location = new System.Drawing.Point(426, 1898);
            this.label63.Size = new System.Drawing.Size(120, 22);
            this.label63.TabIndex = 166;
            // 
            // txtVz_Tozin
            // 
            this.txtVz_Tozin.Name = "txtVz_Tozin";
            this.txtVz_Tozin.Text = "0";
            this.txtVz_Tozin.Location = new System.Drawing.Point(552, 1898);
            this.txtVz_Tozin.Size = new System.Drawing.Size(140, 22);
            this.txtVz_Tozin.TabIndex = 167;
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Location = new System.Drawing.Point(698, 1898);
            this.label62.Size = new System.Drawing.Size(120, 22);
            this.label62.TabIndex = 168;
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Location = new System.Drawing.Point(824, 1898);
            this.button2.Size = new System.Drawing.Size(100, 22);
            this.button2.TabIndex = 169;
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Location = new System.Drawing.Point(930, 1898);
            this.button1.Size = new System.Drawing.Size(100, 22);
            this.button1.TabIndex = 170;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.Location = new System.Drawing.Point(8, 1926);
            this.dataGridViewX1.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewX1.TabIndex = 171;
            // 
            // dgDarAmadKeraye
            // 
            this.dgDarAmadKeraye.Name = "dgDarAmadKeraye";
            this.dgDarAmadKeraye.AllowUserToAddRows = false;
            this.dgDarAmadKeraye.Location = new System.Drawing.Point(8, 2132);
            this.dgDarAmadKeraye.Size = new System.Drawing.Size(600, 200);
            this.dgDarAmadKeraye.TabIndex = 172;
            this.dgDarAmadKeraye.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgDarAmadKeraye,
                this.Nam_Moen_dgDarAmadKeraye,
                this.Cd_Tafsl_dgDarAmadKeraye,
                this.Nam_Tafsl_dgDarAmadKeraye,
                this.Name_tbl_Hesab_dgDarAmadKeraye,
                this.ID_tbl_Hesab_dgDarAmadKeraye,
                this.Mbg_dgDarAmadKeraye,
                this.Mbg_Maliyat_dgDarAmadKeraye,
                this.Darsad_Maliyat_dgDarAmadKeraye});
            this.dgDarAmadKeraye.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDarAmadKeraye_CellEndEdit);
            // 
            // txtDc_Barname
            // 
            this.txtDc_Barname.Name = "txtDc_Barname";
            this.txtDc_Barname.Location = new System.Drawing.Point(614, 2132);
            this.txtDc_Barname.Size = new System.Drawing.Size(140, 22);
            this.txtDc_Barname.TabIndex = 173;
            // 
            // dgBahKeraye
            // 
            this.dgBahKeraye.Name = "dgBahKeraye";
            this.dgBahKeraye.AllowUserToAddRows = false;
            this.dgBahKeraye.Location = new System.Drawing.Point(8, 2338);
            this.dgBahKeraye.Size = new System.Drawing.Size(600, 200);
            this.dgBahKeraye.TabIndex = 174;
            this.dgBahKeraye.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewImageColumn1,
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
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(614, 2338);
            this.label50.Size = new System.Drawing.Size(120, 22);
            this.label50.TabIndex = 175;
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
            // Cd_Moen_dgDarAmadKeraye
            // 
            this.Cd_Moen_dgDarAmadKeraye.Name = "Cd_Moen_dgDarAmadKeraye";
            this.Cd_Moen_dgDarAmadKeraye.HeaderText = "Cd_Moen_dgDarAmadKeraye";
            this.Cd_Moen_dgDarAmadKeraye.DataPropertyName = "Cd_Moen_dgDarAmadKeraye";
            // 
            // Nam_Moen_dgDarAmadKeraye
            // 
            this.Nam_Moen_dgDarAmadKeraye.Name = "Nam_Moen_dgDarAmadKeraye";
            this.Nam_Moen_dgDarAmadKeraye.HeaderText = "Nam_Moen_dgDarAmadKeraye";
            this.Nam_Moen_dgDarAmadKeraye.DataPropertyName = "Nam_Moen_dgDarAmadKeraye";
            // 
            // Cd_Tafsl_dgDarAmadKeraye
            // 
            this.Cd_Tafsl_dgDarAmadKeraye.Name = "Cd_Tafsl_dgDarAmadKeraye";
            this.Cd_Tafsl_dgDarAmadKeraye.HeaderText = "Cd_Tafsl_dgDarAmadKeraye";
            this.Cd_Tafsl_dgDarAmadKeraye.DataPropertyName = "Cd_Tafsl_dgDarAmadKeraye";
            // 
            // Nam_Tafsl_dgDarAmadKeraye
            // 
            this.Nam_Tafsl_dgDarAmadKeraye.Name = "Nam_Tafsl_dgDarAmadKeraye";
            this.Nam_Tafsl_dgDarAmadKeraye.HeaderText = "Nam_Tafsl_dgDarAmadKeraye";
            this.Nam_Tafsl_dgDarAmadKeraye.DataPropertyName = "Nam_Tafsl_dgDarAmadKeraye";
            // 
            // Name_tbl_Hesab_dgDarAmadKeraye
            // 
            this.Name_tbl_Hesab_dgDarAmadKeraye.Name = "Name_tbl_Hesab_dgDarAmadKeraye";
            this.Name_tbl_Hesab_dgDarAmadKeraye.HeaderText = "Name_tbl_Hesab_dgDarAmadKeraye";
            this.Name_tbl_Hesab_dgDarAmadKeraye.DataPropertyName = "Name_tbl_Hesab_dgDarAmadKeraye";
            // 
            // ID_tbl_Hesab_dgDarAmadKeraye
            // 
            this.ID_tbl_Hesab_dgDarAmadKeraye.Name = "ID_tbl_Hesab_dgDarAmadKeraye";
            this.ID_tbl_Hesab_dgDarAmadKeraye.HeaderText = "ID_tbl_Hesab_dgDarAmadKeraye";
            this.ID_tbl_Hesab_dgDarAmadKeraye.DataPropertyName = "ID_tbl_Hesab_dgDarAmadKeraye";
            // 
            // Mbg_dgDarAmadKeraye
            // 
            this.Mbg_dgDarAmadKeraye.Name = "Mbg_dgDarAmadKeraye";
            this.Mbg_dgDarAmadKeraye.HeaderText = "Mbg_dgDarAmadKeraye";
            this.Mbg_dgDarAmadKeraye.DataPropertyName = "Mbg_dgDarAmadKeraye";
            // 
            // Mbg_Maliyat_dgDarAmadKeraye
            // 
            this.Mbg_Maliyat_dgDarAmadKeraye.Name = "Mbg_Maliyat_dgDarAmadKeraye";
            this.Mbg_Maliyat_dgDarAmadKeraye.HeaderText = "Mbg_Maliyat_dgDarAmadKeraye";
            this.Mbg_Maliyat_dgDarAmadKeraye.DataPropertyName = "Mbg_Maliyat_dgDarAmadKeraye";
            // 
            // Darsad_Maliyat_dgDarAmadKeraye
            // 
            this.Darsad_Maliyat_dgDarAmadKeraye.Name = "Darsad_Maliyat_dgDarAmadKeraye";
            this.Darsad_Maliyat_dgDarAmadKeraye.HeaderText = "Darsad_Maliyat_dgDarAmadKeraye";
            this.Darsad_Maliyat_dgDarAmadKeraye.DataPropertyName = "Darsad_Maliyat_dgDarAmadKeraye";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.HeaderText = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.DataPropertyName = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.HeaderText = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.DataPropertyName = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.HeaderText = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.DataPropertyName = "dataGridViewTextBoxColumn14";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.HeaderText = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.DataPropertyName = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.HeaderText = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.DataPropertyName = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.HeaderText = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.DataPropertyName = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.HeaderText = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.DataPropertyName = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.HeaderText = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.DataPropertyName = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.HeaderText = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.DataPropertyName = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.HeaderText = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.DataPropertyName = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.HeaderText = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.DataPropertyName = "dataGridViewTextBoxColumn22";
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
            // txtMbg_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Bahaye_DarAmad_Barname.Name = "txtMbg_Bahaye_DarAmad_Barname";
            this.txtMbg_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(740, 2338);
            this.txtMbg_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Bahaye_DarAmad_Barname.TabIndex = 176;
            // 
            // txtMbg_Maliyat_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Name = "txtMbg_Maliyat_Bahaye_DarAmad_Barname";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = "0";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(866, 2338);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.TabIndex = 177;
            // 
            // txtMbg_Maliyat_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_DarAmad_Barname.Name = "txtMbg_Maliyat_DarAmad_Barname";
            this.txtMbg_Maliyat_DarAmad_Barname.Text = "0";
            this.txtMbg_Maliyat_DarAmad_Barname.Location = new System.Drawing.Point(992, 2338);
            this.txtMbg_Maliyat_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_Maliyat_DarAmad_Barname.TabIndex = 178;
            // 
            // txtMbg_DarAmad_Barname
            // 
            this.txtMbg_DarAmad_Barname.Name = "txtMbg_DarAmad_Barname";
            this.txtMbg_DarAmad_Barname.Text = "0";
            this.txtMbg_DarAmad_Barname.Location = new System.Drawing.Point(8, 2544);
            this.txtMbg_DarAmad_Barname.Size = new System.Drawing.Size(120, 22);
            this.txtMbg_DarAmad_Barname.TabIndex = 179;
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Location = new System.Drawing.Point(134, 2544);
            this.label55.Size = new System.Drawing.Size(120, 22);
            this.label55.TabIndex = 180;
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Location = new System.Drawing.Point(260, 2544);
            this.label66.Size = new System.Drawing.Size(120, 22);
            this.label66.TabIndex = 181;
            // 
            // label67
            // 
            this.label67.Name = "label67";
            this.label67.Location = new System.Drawing.Point(386, 2544);
            this.label67.Size = new System.Drawing.Size(120, 22);
            this.label67.TabIndex = 182;
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Location = new System.Drawing.Point(512, 2544);
            this.label68.Size = new System.Drawing.Size(120, 22);
            this.label68.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(638, 2544);
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 184;
            // 
            // txtSayer_DarAmad
            // 
            this.txtSayer_DarAmad.Name = "txtSayer_DarAmad";
            this.txtSayer_DarAmad.Location = new System.Drawing.Point(764, 2544);
            this.txtSayer_DarAmad.Size = new System.Drawing.Size(140, 22);
            this.txtSayer_DarAmad.TabIndex = 185;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(910, 2544);
            this.label36.Size = new System.Drawing.Size(120, 22);
            this.label36.TabIndex = 186;
            // 
            // dgDarAmadBim
            // 
            this.dgDarAmadBim.Name = "dgDarAmadBim";
            this.dgDarAmadBim.AllowUserToAddRows = false;
            this.dgDarAmadBim.Location = new System.Drawing.Point(8, 2572);
            this.dgDarAmadBim.Size = new System.Drawing.Size(600, 200);
            this.dgDarAmadBim.TabIndex = 187;
            this.dgDarAmadBim.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn12,
                this.dataGridViewTextBoxColumn13,
                this.dataGridViewTextBoxColumn14,
                this.dataGridViewTextBoxColumn15,
                this.dataGridViewTextBoxColumn16,
                this.dataGridViewTextBoxColumn17,
                this.dataGridViewTextBoxColumn18,
                this.dataGridViewTextBoxColumn19,
                this.dataGridViewTextBoxColumn20,
                this.dataGridViewTextBoxColumn21,
                this.dataGridViewTextBoxColumn22,
                this.dataGridViewCheckBoxColumn1,
                this.dataGridViewCheckBoxColumn2,
                this.Cd_Moen_dgDarAmadBim,
                this.Nam_Moen_dgDarAmadBim,
                this.Cd_Tafsl_dgDarAmadBim,
                this.Nam_Tafsl_dgDarAmadBim,
                this.Name_tbl_Hesab_dgDarAmadBim,
                this.ID_tbl_Hesab_dgDarAmadBim,
                this.Mbg_dgDarAmadBim,
                this.Mbg_Maliyat_dgDarAmadBim,
                this.Darsad_Maliyat_dgDarAmadBim});
            this.dgDarAmadBim.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDarAmadBim_CellEndEdit);
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(614, 2572);
            this.label51.Size = new System.Drawing.Size(120, 22);
            this.label51.TabIndex = 188;
            // 
            // Cd_Moen_dgDarAmadBim
            // 
            this.Cd_Moen_dgDarAmadBim.Name = "Cd_Moen_dgDarAmadBim";
            this.Cd_Moen_dgDarAmadBim.HeaderText = "Cd_Moen_dgDarAmadBim";
            this.Cd_Moen_dgDarAmadBim.DataPropertyName = "Cd_Moen_dgDarAmadBim";
            // 
            // Nam_Moen_dgDarAmadBim
            // 
            this.Nam_Moen_dgDarAmadBim.Name = "Nam_Moen_dgDarAmadBim";
            this.Nam_Moen_dgDarAmadBim.HeaderText = "Nam_Moen_dgDarAmadBim";
            this.Nam_Moen_dgDarAmadBim.DataPropertyName = "Nam_Moen_dgDarAmadBim";
            // 
            // Cd_Tafsl_dgDarAmadBim
            // 
            this.Cd_Tafsl_dgDarAmadBim.Name = "Cd_Tafsl_dgDarAmadBim";
            this.Cd_Tafsl_dgDarAmadBim.HeaderText = "Cd_Tafsl_dgDarAmadBim";
            this.Cd_Tafsl_dgDarAmadBim.DataPropertyName = "Cd_Tafsl_dgDarAmadBim";
            // 
            // Nam_Tafsl_dgDarAmadBim
            // 
            this.Nam_Tafsl_dgDarAmadBim.Name = "Nam_Tafsl_dgDarAmadBim";
            this.Nam_Tafsl_dgDarAmadBim.HeaderText = "Nam_Tafsl_dgDarAmadBim";
            this.Nam_Tafsl_dgDarAmadBim.DataPropertyName = "Nam_Tafsl_dgDarAmadBim";
            // 
            // Name_tbl_Hesab_dgDarAmadBim
            // 
            this.Name_tbl_Hesab_dgDarAmadBim.Name = "Name_tbl_Hesab_dgDarAmadBim";
            this.Name_tbl_Hesab_dgDarAmadBim.HeaderText = "Name_tbl_Hesab_dgDarAmadBim";
            this.Name_tbl_Hesab_dgDarAmadBim.DataPropertyName = "Name_tbl_Hesab_dgDarAmadBim";
            // 
            // ID_tbl_Hesab_dgDarAmadBim
            // 
            this.ID_tbl_Hesab_dgDarAmadBim.Name = "ID_tbl_Hesab_dgDarAmadBim";
            this.ID_tbl_Hesab_dgDarAmadBim.HeaderText = "ID_tbl_Hesab_dgDarAmadBim";
            this.ID_tbl_Hesab_dgDarAmadBim.DataPropertyName = "ID_tbl_Hesab_dgDarAmadBim";
            // 
            // Mbg_dgDarAmadBim
            // 
            this.Mbg_dgDarAmadBim.Name = "Mbg_dgDarAmadBim";
            this.Mbg_dgDarAmadBim.HeaderText = "Mbg_dgDarAmadBim";
            this.Mbg_dgDarAmadBim.DataPropertyName = "Mbg_dgDarAmadBim";
            // 
            // Mbg_Maliyat_dgDarAmadBim
            // 
            this.Mbg_Maliyat_dgDarAmadBim.Name = "Mbg_Maliyat_dgDarAmadBim";
            this.Mbg_Maliyat_dgDarAmadBim.HeaderText = "Mbg_Maliyat_dgDarAmadBim";
            this.Mbg_Maliyat_dgDarAmadBim.DataPropertyName = "Mbg_Maliyat_dgDarAmadBim";
            // 
            // Darsad_Maliyat_dgDarAmadBim
            // 
            this.Darsad_Maliyat_dgDarAmadBim.Name = "Darsad_Maliyat_dgDarAmadBim";
            this.Darsad_Maliyat_dgDarAmadBim.HeaderText = "Darsad_Maliyat_dgDarAmadBim";
            this.Darsad_Maliyat_dgDarAmadBim.DataPropertyName = "Darsad_Maliyat_dgDarAmadBim";
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(740, 2572);
            this.label52.Size = new System.Drawing.Size(120, 22);
            this.label52.TabIndex = 189;
            // 
            // dgBahBim
            // 
            this.dgBahBim.Name = "dgBahBim";
            this.dgBahBim.AllowUserToAddRows = false;
            this.dgBahBim.Location = new System.Drawing.Point(8, 2778);
            this.dgBahBim.Size = new System.Drawing.Size(600, 200);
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
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Location = new System.Drawing.Point(614, 2778);
            this.label54.Size = new System.Drawing.Size(120, 22);
            this.label54.TabIndex = 191;
            // 
            // dgBahBascol
            // 
            this.dgBahBascol.Name = "dgBahBascol";
            this.dgBahBascol.AllowUserToAddRows = false;
            this.dgBahBascol.Location = new System.Drawing.Point(8, 2984);
            this.dgBahBascol.Size = new System.Drawing.Size(600, 200);
            this.dgBahBascol.TabIndex = 192;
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
            // dgDarAmadBascol
            // 
            this.dgDarAmadBascol.Name = "dgDarAmadBascol";
            this.dgDarAmadBascol.AllowUserToAddRows = false;
            this.dgDarAmadBascol.Location = new System.Drawing.Point(8, 3190);
            this.dgDarAmadBascol.Size = new System.Drawing.Size(600, 200);
            this.dgDarAmadBascol.TabIndex = 193;
            this.dgDarAmadBascol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgDarAmadBascol,
                this.Nam_Moen_dgDarAmadBascol,
                this.Cd_Tafsl_dgDarAmadBascol,
                this.Nam_Tafsl_dgDarAmadBascol,
                this.Name_tbl_Hesab_dgDarAmadBascol,
                this.ID_tbl_Hesab_dgDarAmadBascol,
                this.Mbg_dgDarAmadBascol,
                this.Mbg_Maliyat_dgDarAmadBascol,
                this.Darsad_Maliyat_dgDarAmadBascol});
            this.dgDarAmadBascol.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDarAmadBascol_CellEndEdit);
            // 
            // label69
            // 
            this.label69.Name = "label69";
            this.label69.Location = new System.Drawing.Point(614, 3190);
            this.label69.Size = new System.Drawing.Size(120, 22);
            this.label69.TabIndex = 194;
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
            // Cd_Moen_dgDarAmadBascol
            // 
            this.Cd_Moen_dgDarAmadBascol.Name = "Cd_Moen_dgDarAmadBascol";
            this.Cd_Moen_dgDarAmadBascol.HeaderText = "Cd_Moen_dgDarAmadBascol";
            this.Cd_Moen_dgDarAmadBascol.DataPropertyName = "Cd_Moen_dgDarAmadBascol";
            // 
            // Nam_Moen_dgDarAmadBascol
            // 
            this.Nam_Moen_dgDarAmadBascol.Name = "Nam_Moen_dgDarAmadBascol";
            this.Nam_Moen_dgDarAmadBascol.HeaderText = "Nam_Moen_dgDarAmadBascol";
            this.Nam_Moen_dgDarAmadBascol.DataPropertyName = "Nam_Moen_dgDarAmadBascol";
            // 
            // Cd_Tafsl_dgDarAmadBascol
            // 
            this.Cd_Tafsl_dgDarAmadBascol.Name = "Cd_Tafsl_dgDarAmadBascol";
            this.Cd_Tafsl_dgDarAmadBascol.HeaderText = "Cd_Tafsl_dgDarAmadBascol";
            this.Cd_Tafsl_dgDarAmadBascol.DataPropertyName = "Cd_Tafsl_dgDarAmadBascol";
            // 
            // Nam_Tafsl_dgDarAmadBascol
            // 
            this.Nam_Tafsl_dgDarAmadBascol.Name = "Nam_Tafsl_dgDarAmadBascol";
            this.Nam_Tafsl_dgDarAmadBascol.HeaderText = "Nam_Tafsl_dgDarAmadBascol";
            this.Nam_Tafsl_dgDarAmadBascol.DataPropertyName = "Nam_Tafsl_dgDarAmadBascol";
            // 
            // Name_tbl_Hesab_dgDarAmadBascol
            // 
            this.Name_tbl_Hesab_dgDarAmadBascol.Name = "Name_tbl_Hesab_dgDarAmadBascol";
            this.Name_tbl_Hesab_dgDarAmadBascol.HeaderText = "Name_tbl_Hesab_dgDarAmadBascol";
            this.Name_tbl_Hesab_dgDarAmadBascol.DataPropertyName = "Name_tbl_Hesab_dgDarAmadBascol";
            // 
            // ID_tbl_Hesab_dgDarAmadBascol
            // 
            this.ID_tbl_Hesab_dgDarAmadBascol.Name = "ID_tbl_Hesab_dgDarAmadBascol";
            this.ID_tbl_Hesab_dgDarAmadBascol.HeaderText = "ID_tbl_Hesab_dgDarAmadBascol";
            this.ID_tbl_Hesab_dgDarAmadBascol.DataPropertyName = "ID_tbl_Hesab_dgDarAmadBascol";
            // 
            // Mbg_dgDarAmadBascol
            // 
            this.Mbg_dgDarAmadBascol.Name = "Mbg_dgDarAmadBascol";
            this.Mbg_dgDarAmadBascol.HeaderText = "Mbg_dgDarAmadBascol";
            this.Mbg_dgDarAmadBascol.DataPropertyName = "Mbg_dgDarAmadBascol";
            // 
            // Mbg_Maliyat_dgDarAmadBascol
            // 
            this.Mbg_Maliyat_dgDarAmadBascol.Name = "Mbg_Maliyat_dgDarAmadBascol";
            this.Mbg_Maliyat_dgDarAmadBascol.HeaderText = "Mbg_Maliyat_dgDarAmadBascol";
            this.Mbg_Maliyat_dgDarAmadBascol.DataPropertyName = "Mbg_Maliyat_dgDarAmadBascol";
            // 
            // Darsad_Maliyat_dgDarAmadBascol
            // 
            this.Darsad_Maliyat_dgDarAmadBascol.Name = "Darsad_Maliyat_dgDarAmadBascol";
            this.Darsad_Maliyat_dgDarAmadBascol.HeaderText = "Darsad_Maliyat_dgDarAmadBascol";
            this.Darsad_Maliyat_dgDarAmadBascol.DataPropertyName = "Darsad_Maliyat_dgDarAmadBascol";
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Location = new System.Drawing.Point(740, 3190);
            this.label70.Size = new System.Drawing.Size(120, 22);
            this.label70.TabIndex = 195;
            // 
            // dgBahSayer
            // 
            this.dgBahSayer.Name = "dgBahSayer";
            this.dgBahSayer.AllowUserToAddRows = false;
            this.dgBahSayer.Location = new System.Drawing.Point(8, 3396);
            this.dgBahSayer.Size = new System.Drawing.Size(600, 200);
            this.dgBahSayer.TabIndex = 196;
            this.dgBahSayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            // dgDarAmadSayer
            // 
            this.dgDarAmadSayer.Name = "dgDarAmadSayer";
            this.dgDarAmadSayer.AllowUserToAddRows = false;
            this.dgDarAmadSayer.Location = new System.Drawing.Point(8, 3602);
            this.dgDarAmadSayer.Size = new System.Drawing.Size(600, 200);
            this.dgDarAmadSayer.TabIndex = 197;
            this.dgDarAmadSayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Cd_Moen_dgDarAmadSayer,
                this.Nam_Moen_dgDarAmadSayer,
                this.Cd_Tafsl_dgDarAmadSayer,
                this.Nam_Tafsl_dgDarAmadSayer,
                this.Name_tbl_Hesab_dgDarAmadSayer,
                this.ID_tbl_Hesab_dgDarAmadSayer,
                this.Mbg_dgDarAmadSayer,
                this.Mbg_Maliyat_dgDarAmadSayer,
                this.Darsad_Maliyat_dgDarAmadSayer});
            this.dgDarAmadSayer.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDarAmadSayer_CellEndEdit);
            // 
            // label71
            // 
            this.label71.Name = "label71";
            this.label71.Location = new System.Drawing.Point(614, 3602);
            this.label71.Size = new System.Drawing.Size(120, 22);
            this.label71.TabIndex = 198;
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
            // Cd_Moen_dgDarAmadSayer
            // 
            this.Cd_Moen_dgDarAmadSayer.Name = "Cd_Moen_dgDarAmadSayer";
            this.Cd_Moen_dgDarAmadSayer.HeaderText = "Cd_Moen_dgDarAmadSayer";
            this.Cd_Moen_dgDarAmadSayer.DataPropertyName = "Cd_Moen_dgDarAmadSayer";
            // 
            // Nam_Moen_dgDarAmadSayer
            // 
            this.Nam_Moen_dgDarAmadSayer.Name = "Nam_Moen_dgDarAmadSayer";
            this.Nam_Moen_dgDarAmadSayer.HeaderText = "Nam_Moen_dgDarAmadSayer";
            this.Nam_Moen_dgDarAmadSayer.DataPropertyName = "Nam_Moen_dgDarAmadSayer";
            // 
            // Cd_Tafsl_dgDarAmadSayer
            // 
            this.Cd_Tafsl_dgDarAmadSayer.Name = "Cd_Tafsl_dgDarAmadSayer";
            this.Cd_Tafsl_dgDarAmadSayer.HeaderText = "Cd_Tafsl_dgDarAmadSayer";
            this.Cd_Tafsl_dgDarAmadSayer.DataPropertyName = "Cd_Tafsl_dgDarAmadSayer";
            // 
            // Nam_Tafsl_dgDarAmadSayer
            // 
            this.Nam_Tafsl_dgDarAmadSayer.Name = "Nam_Tafsl_dgDarAmadSayer";
            this.Nam_Tafsl_dgDarAmadSayer.HeaderText = "Nam_Tafsl_dgDarAmadSayer";
            this.Nam_Tafsl_dgDarAmadSayer.DataPropertyName = "Nam_Tafsl_dgDarAmadSayer";
            // 
            // Name_tbl_Hesab_dgDarAmadSayer
            // 
            this.Name_tbl_Hesab_dgDarAmadSayer.Name = "Name_tbl_Hesab_dgDarAmadSayer";
            this.Name_tbl_Hesab_dgDarAmadSayer.HeaderText = "Name_tbl_Hesab_dgDarAmadSayer";
            this.Name_tbl_Hesab_dgDarAmadSayer.DataPropertyName = "Name_tbl_Hesab_dgDarAmadSayer";
            // 
            // ID_tbl_Hesab_dgDarAmadSayer
            // 
            this.ID_tbl_Hesab_dgDarAmadSayer.Name = "ID_tbl_Hesab_dgDarAmadSayer";
            this.ID_tbl_Hesab_dgDarAmadSayer.HeaderText = "ID_tbl_Hesab_dgDarAmadSayer";
            this.ID_tbl_Hesab_dgDarAmadSayer.DataPropertyName = "ID_tbl_Hesab_dgDarAmadSayer";
            // 
            // Mbg_dgDarAmadSayer
            // 
            this.Mbg_dgDarAmadSayer.Name = "Mbg_dgDarAmadSayer";
            this.Mbg_dgDarAmadSayer.HeaderText = "Mbg_dgDarAmadSayer";
            this.Mbg_dgDarAmadSayer.DataPropertyName = "Mbg_dgDarAmadSayer";
            // 
            // Mbg_Maliyat_dgDarAmadSayer
            // 
            this.Mbg_Maliyat_dgDarAmadSayer.Name = "Mbg_Maliyat_dgDarAmadSayer";
            this.Mbg_Maliyat_dgDarAmadSayer.HeaderText = "Mbg_Maliyat_dgDarAmadSayer";
            this.Mbg_Maliyat_dgDarAmadSayer.DataPropertyName = "Mbg_Maliyat_dgDarAmadSayer";
            // 
            // Darsad_Maliyat_dgDarAmadSayer
            // 
            this.Darsad_Maliyat_dgDarAmadSayer.Name = "Darsad_Maliyat_dgDarAmadSayer";
            this.Darsad_Maliyat_dgDarAmadSayer.HeaderText = "Darsad_Maliyat_dgDarAmadSayer";
            this.Darsad_Maliyat_dgDarAmadSayer.DataPropertyName = "Darsad_Maliyat_dgDarAmadSayer";
            // 
            // btnSayer_Vojoh
            // 
            this.btnSayer_Vojoh.Name = "btnSayer_Vojoh";
            this.btnSayer_Vojoh.Location = new System.Drawing.Point(740, 3602);
            this.btnSayer_Vojoh.Size = new System.Drawing.Size(100, 22);
            this.btnSayer_Vojoh.TabIndex = 199;
            // 
            // p13
            // 
            this.p13.Name = "p13";
            this.p13.Text = "p13";
            // 
            // p14
            // 
            this.p14.Name = "p14";
            this.p14.Text = "p14";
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
            this.SmsCustomer.Click += new System.EventHandler(this.SmsCustomer_Click);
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
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Text = "EmailBoss";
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
            // EmailCustomer1
            // 
            this.EmailCustomer1.Name = "EmailCustomer1";
            this.EmailCustomer1.Text = "EmailCustomer1";
            this.EmailCustomer1.Click += new System.EventHandler(this.EmailCustomer1_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Text = "EmailBoss1";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Location = new System.Drawing.Point(846, 3602);
            this.label72.Size = new System.Drawing.Size(120, 22);
            this.label72.TabIndex = 200;
            // 
            // timPicker_Tm_Barname1
            // 
            this.timPicker_Tm_Barname1.Name = "timPicker_Tm_Barname1";
            this.timPicker_Tm_Barname1.Location = new System.Drawing.Point(972, 3602);
            this.timPicker_Tm_Barname1.Size = new System.Drawing.Size(140, 22);
            this.timPicker_Tm_Barname1.TabIndex = 201;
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
            // Tm_Barname1
            // 
            this.Tm_Barname1.Name = "Tm_Barname1";
            this.Tm_Barname1.HeaderText = "Tm_Barname1";
            this.Tm_Barname1.DataPropertyName = "Tm_Barname1";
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
            // Cd_Moen_DarAmadKeraye
            // 
            this.Cd_Moen_DarAmadKeraye.Name = "Cd_Moen_DarAmadKeraye";
            this.Cd_Moen_DarAmadKeraye.HeaderText = "Cd_Moen_DarAmadKeraye";
            this.Cd_Moen_DarAmadKeraye.DataPropertyName = "Cd_Moen_DarAmadKeraye";
            // 
            // Nam_Moen_DarAmadKeraye
            // 
            this.Nam_Moen_DarAmadKeraye.Name = "Nam_Moen_DarAmadKeraye";
            this.Nam_Moen_DarAmadKeraye.HeaderText = "Nam_Moen_DarAmadKeraye";
            this.Nam_Moen_DarAmadKeraye.DataPropertyName = "Nam_Moen_DarAmadKeraye";
            // 
            // Cd_Tafsl_DarAmadKeraye
            // 
            this.Cd_Tafsl_DarAmadKeraye.Name = "Cd_Tafsl_DarAmadKeraye";
            this.Cd_Tafsl_DarAmadKeraye.HeaderText = "Cd_Tafsl_DarAmadKeraye";
            this.Cd_Tafsl_DarAmadKeraye.DataPropertyName = "Cd_Tafsl_DarAmadKeraye";
            // 
            // Nam_Tafsl_DarAmadKeraye
            // 
            this.Nam_Tafsl_DarAmadKeraye.Name = "Nam_Tafsl_DarAmadKeraye";
            this.Nam_Tafsl_DarAmadKeraye.HeaderText = "Nam_Tafsl_DarAmadKeraye";
            this.Nam_Tafsl_DarAmadKeraye.DataPropertyName = "Nam_Tafsl_DarAmadKeraye";
            // 
            // Name_tbl_Hesab_DarAmadKeraye
            // 
            this.Name_tbl_Hesab_DarAmadKeraye.Name = "Name_tbl_Hesab_DarAmadKeraye";
            this.Name_tbl_Hesab_DarAmadKeraye.HeaderText = "Name_tbl_Hesab_DarAmadKeraye";
            this.Name_tbl_Hesab_DarAmadKeraye.DataPropertyName = "Name_tbl_Hesab_DarAmadKeraye";
            // 
            // ID_tbl_Hesab_DarAmadKeraye
            // 
            this.ID_tbl_Hesab_DarAmadKeraye.Name = "ID_tbl_Hesab_DarAmadKeraye";
            this.ID_tbl_Hesab_DarAmadKeraye.HeaderText = "ID_tbl_Hesab_DarAmadKeraye";
            this.ID_tbl_Hesab_DarAmadKeraye.DataPropertyName = "ID_tbl_Hesab_DarAmadKeraye";
            // 
            // Mbg_DarAmadKeraye
            // 
            this.Mbg_DarAmadKeraye.Name = "Mbg_DarAmadKeraye";
            this.Mbg_DarAmadKeraye.HeaderText = "Mbg_DarAmadKeraye";
            this.Mbg_DarAmadKeraye.DataPropertyName = "Mbg_DarAmadKeraye";
            // 
            // Mbg_Maliyat_DarAmadKeraye
            // 
            this.Mbg_Maliyat_DarAmadKeraye.Name = "Mbg_Maliyat_DarAmadKeraye";
            this.Mbg_Maliyat_DarAmadKeraye.HeaderText = "Mbg_Maliyat_DarAmadKeraye";
            this.Mbg_Maliyat_DarAmadKeraye.DataPropertyName = "Mbg_Maliyat_DarAmadKeraye";
            // 
            // Darsad_Maliyat_DarAmadKeraye
            // 
            this.Darsad_Maliyat_DarAmadKeraye.Name = "Darsad_Maliyat_DarAmadKeraye";
            this.Darsad_Maliyat_DarAmadKeraye.HeaderText = "Darsad_Maliyat_DarAmadKeraye";
            this.Darsad_Maliyat_DarAmadKeraye.DataPropertyName = "Darsad_Maliyat_DarAmadKeraye";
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
            // Cd_Moen_DarAmadBim
            // 
            this.Cd_Moen_DarAmadBim.Name = "Cd_Moen_DarAmadBim";
            this.Cd_Moen_DarAmadBim.HeaderText = "Cd_Moen_DarAmadBim";
            this.Cd_Moen_DarAmadBim.DataPropertyName = "Cd_Moen_DarAmadBim";
            // 
            // Nam_Moen_DarAmadBim
            // 
            this.Nam_Moen_DarAmadBim.Name = "Nam_Moen_DarAmadBim";
            this.Nam_Moen_DarAmadBim.HeaderText = "Nam_Moen_DarAmadBim";
            this.Nam_Moen_DarAmadBim.DataPropertyName = "Nam_Moen_DarAmadBim";
            // 
            // Cd_Tafsl_DarAmadBim
            // 
            this.Cd_Tafsl_DarAmadBim.Name = "Cd_Tafsl_DarAmadBim";
            this.Cd_Tafsl_DarAmadBim.HeaderText = "Cd_Tafsl_DarAmadBim";
            this.Cd_Tafsl_DarAmadBim.DataPropertyName = "Cd_Tafsl_DarAmadBim";
            // 
            // Nam_Tafsl_DarAmadBim
            // 
            this.Nam_Tafsl_DarAmadBim.Name = "Nam_Tafsl_DarAmadBim";
            this.Nam_Tafsl_DarAmadBim.HeaderText = "Nam_Tafsl_DarAmadBim";
            this.Nam_Tafsl_DarAmadBim.DataPropertyName = "Nam_Tafsl_DarAmadBim";
            // 
            // Name_tbl_Hesab_DarAmadBim
            // 
            this.Name_tbl_Hesab_DarAmadBim.Name = "Name_tbl_Hesab_DarAmadBim";
            this.Name_tbl_Hesab_DarAmadBim.HeaderText = "Name_tbl_Hesab_DarAmadBim";
            this.Name_tbl_Hesab_DarAmadBim.DataPropertyName = "Name_tbl_Hesab_DarAmadBim";
            // 
            // ID_tbl_Hesab_DarAmadBim
            // 
            this.ID_tbl_Hesab_DarAmadBim.Name = "ID_tbl_Hesab_DarAmadBim";
            this.ID_tbl_Hesab_DarAmadBim.HeaderText = "ID_tbl_Hesab_DarAmadBim";
            this.ID_tbl_Hesab_DarAmadBim.DataPropertyName = "ID_tbl_Hesab_DarAmadBim";
            // 
            // Mbg_DarAmadBim
            // 
            this.Mbg_DarAmadBim.Name = "Mbg_DarAmadBim";
            this.Mbg_DarAmadBim.HeaderText = "Mbg_DarAmadBim";
            this.Mbg_DarAmadBim.DataPropertyName = "Mbg_DarAmadBim";
            // 
            // Mbg_Maliyat_DarAmadBim
            // 
            this.Mbg_Maliyat_DarAmadBim.Name = "Mbg_Maliyat_DarAmadBim";
            this.Mbg_Maliyat_DarAmadBim.HeaderText = "Mbg_Maliyat_DarAmadBim";
            this.Mbg_Maliyat_DarAmadBim.DataPropertyName = "Mbg_Maliyat_DarAmadBim";
            // 
            // Darsad_Maliyat_DarAmadBim
            // 
            this.Darsad_Maliyat_DarAmadBim.Name = "Darsad_Maliyat_DarAmadBim";
            this.Darsad_Maliyat_DarAmadBim.HeaderText = "Darsad_Maliyat_DarAmadBim";
            this.Darsad_Maliyat_DarAmadBim.DataPropertyName = "Darsad_Maliyat_DarAmadBim";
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
            // Cd_Moen_DarAmadBascol
            // 
            this.Cd_Moen_DarAmadBascol.Name = "Cd_Moen_DarAmadBascol";
            this.Cd_Moen_DarAmadBascol.HeaderText = "Cd_Moen_DarAmadBascol";
            this.Cd_Moen_DarAmadBascol.DataPropertyName = "Cd_Moen_DarAmadBascol";
            // 
            // Nam_Moen_DarAmadBascol
            // 
            this.Nam_Moen_DarAmadBascol.Name = "Nam_Moen_DarAmadBascol";
            this.Nam_Moen_DarAmadBascol.HeaderText = "Nam_Moen_DarAmadBascol";
            this.Nam_Moen_DarAmadBascol.DataPropertyName = "Nam_Moen_DarAmadBascol";
            // 
            // Cd_Tafsl_DarAmadBascol
            // 
            this.Cd_Tafsl_DarAmadBascol.Name = "Cd_Tafsl_DarAmadBascol";
            this.Cd_Tafsl_DarAmadBascol.HeaderText = "Cd_Tafsl_DarAmadBascol";
            this.Cd_Tafsl_DarAmadBascol.DataPropertyName = "Cd_Tafsl_DarAmadBascol";
            // 
            // Nam_Tafsl_DarAmadBascol
            // 
            this.Nam_Tafsl_DarAmadBascol.Name = "Nam_Tafsl_DarAmadBascol";
            this.Nam_Tafsl_DarAmadBascol.HeaderText = "Nam_Tafsl_DarAmadBascol";
            this.Nam_Tafsl_DarAmadBascol.DataPropertyName = "Nam_Tafsl_DarAmadBascol";
            // 
            // Name_tbl_Hesab_DarAmadBascol
            // 
            this.Name_tbl_Hesab_DarAmadBascol.Name = "Name_tbl_Hesab_DarAmadBascol";
            this.Name_tbl_Hesab_DarAmadBascol.HeaderText = "Name_tbl_Hesab_DarAmadBascol";
            this.Name_tbl_Hesab_DarAmadBascol.DataPropertyName = "Name_tbl_Hesab_DarAmadBascol";
            // 
            // ID_tbl_Hesab_DarAmadBascol
            // 
            this.ID_tbl_Hesab_DarAmadBascol.Name = "ID_tbl_Hesab_DarAmadBascol";
            this.ID_tbl_Hesab_DarAmadBascol.HeaderText = "ID_tbl_Hesab_DarAmadBascol";
            this.ID_tbl_Hesab_DarAmadBascol.DataPropertyName = "ID_tbl_Hesab_DarAmadBascol";
            // 
            // Mbg_DarAmadBascol
            // 
            this.Mbg_DarAmadBascol.Name = "Mbg_DarAmadBascol";
            this.Mbg_DarAmadBascol.HeaderText = "Mbg_DarAmadBascol";
            this.Mbg_DarAmadBascol.DataPropertyName = "Mbg_DarAmadBascol";
            // 
            // Mbg_Maliyat_DarAmadBascol
            // 
            this.Mbg_Maliyat_DarAmadBascol.Name = "Mbg_Maliyat_DarAmadBascol";
            this.Mbg_Maliyat_DarAmadBascol.HeaderText = "Mbg_Maliyat_DarAmadBascol";
            this.Mbg_Maliyat_DarAmadBascol.DataPropertyName = "Mbg_Maliyat_DarAmadBascol";
            // 
            // Darsad_Maliyat_DarAmadBascol
            // 
            this.Darsad_Maliyat_DarAmadBascol.Name = "Darsad_Maliyat_DarAmadBascol";
            this.Darsad_Maliyat_DarAmadBascol.HeaderText = "Darsad_Maliyat_DarAmadBascol";
            this.Darsad_Maliyat_DarAmadBascol.DataPropertyName = "Darsad_Maliyat_DarAmadBascol";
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
            // Cd_Moen_DarAmadSayer
            // 
            this.Cd_Moen_DarAmadSayer.Name = "Cd_Moen_DarAmadSayer";
            this.Cd_Moen_DarAmadSayer.HeaderText = "Cd_Moen_DarAmadSayer";
            this.Cd_Moen_DarAmadSayer.DataPropertyName = "Cd_Moen_DarAmadSayer";
            // 
            // Nam_Moen_DarAmadSayer
            // 
            this.Nam_Moen_DarAmadSayer.Name = "Nam_Moen_DarAmadSayer";
            this.Nam_Moen_DarAmadSayer.HeaderText = "Nam_Moen_DarAmadSayer";
            this.Nam_Moen_DarAmadSayer.DataPropertyName = "Nam_Moen_DarAmadSayer";
            // 
            // Cd_Tafsl_DarAmadSayer
            // 
            this.Cd_Tafsl_DarAmadSayer.Name = "Cd_Tafsl_DarAmadSayer";
            this.Cd_Tafsl_DarAmadSayer.HeaderText = "Cd_Tafsl_DarAmadSayer";
            this.Cd_Tafsl_DarAmadSayer.DataPropertyName = "Cd_Tafsl_DarAmadSayer";
            // 
            // Nam_Tafsl_DarAmadSayer
            // 
            this.Nam_Tafsl_DarAmadSayer.Name = "Nam_Tafsl_DarAmadSayer";
            this.Nam_Tafsl_DarAmadSayer.HeaderText = "Nam_Tafsl_DarAmadSayer";
            this.Nam_Tafsl_DarAmadSayer.DataPropertyName = "Nam_Tafsl_DarAmadSayer";
            // 
            // Name_tbl_Hesab_DarAmadSayer
            // 
            this.Name_tbl_Hesab_DarAmadSayer.Name = "Name_tbl_Hesab_DarAmadSayer";
            this.Name_tbl_Hesab_DarAmadSayer.HeaderText = "Name_tbl_Hesab_DarAmadSayer";
            this.Name_tbl_Hesab_DarAmadSayer.DataPropertyName = "Name_tbl_Hesab_DarAmadSayer";
            // 
            // ID_tbl_Hesab_DarAmadSayer
            // 
            this.ID_tbl_Hesab_DarAmadSayer.Name = "ID_tbl_Hesab_DarAmadSayer";
            this.ID_tbl_Hesab_DarAmadSayer.HeaderText = "ID_tbl_Hesab_DarAmadSayer";
            this.ID_tbl_Hesab_DarAmadSayer.DataPropertyName = "ID_tbl_Hesab_DarAmadSayer";
            // 
            // Mbg_DarAmadSayer
            // 
            this.Mbg_DarAmadSayer.Name = "Mbg_DarAmadSayer";
            this.Mbg_DarAmadSayer.HeaderText = "Mbg_DarAmadSayer";
            this.Mbg_DarAmadSayer.DataPropertyName = "Mbg_DarAmadSayer";
            // 
            // Mbg_Maliyat_DarAmadSayer
            // 
            this.Mbg_Maliyat_DarAmadSayer.Name = "Mbg_Maliyat_DarAmadSayer";
            this.Mbg_Maliyat_DarAmadSayer.HeaderText = "Mbg_Maliyat_DarAmadSayer";
            this.Mbg_Maliyat_DarAmadSayer.DataPropertyName = "Mbg_Maliyat_DarAmadSayer";
            // 
            // Darsad_Maliyat_DarAmadSayer
            // 
            this.Darsad_Maliyat_DarAmadSayer.Name = "Darsad_Maliyat_DarAmadSayer";
            this.Darsad_Maliyat_DarAmadSayer.HeaderText = "Darsad_Maliyat_DarAmadSayer";
            this.Darsad_Maliyat_DarAmadSayer.DataPropertyName = "Darsad_Maliyat_DarAmadSayer";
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
            // BtnTakhfifat
            // 
            this.BtnTakhfifat.Name = "BtnTakhfifat";
            this.BtnTakhfifat.Location = new System.Drawing.Point(8, 3808);
            this.BtnTakhfifat.Size = new System.Drawing.Size(100, 22);
            this.BtnTakhfifat.TabIndex = 202;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(114, 3808);
            this.label14.Size = new System.Drawing.Size(120, 22);
            this.label14.TabIndex = 203;
            // 
            // LblTakhfif_Radif_Darsad_Kala2
            // 
            this.LblTakhfif_Radif_Darsad_Kala2.Name = "LblTakhfif_Radif_Darsad_Kala2";
            this.LblTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(240, 3808);
            this.LblTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Radif_Darsad_Kala2.TabIndex = 204;
            // 
            // LblTakhfif_Radif_Megdar_Kala2
            // 
            this.LblTakhfif_Radif_Megdar_Kala2.Name = "LblTakhfif_Radif_Megdar_Kala2";
            this.LblTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(366, 3808);
            this.LblTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(120, 22);
            this.LblTakhfif_Radif_Megdar_Kala2.TabIndex = 205;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(492, 3808);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 206;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(638, 3808);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 207;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(784, 3808);
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.TabIndex = 208;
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
            // Takhfif_Radif_Megdar_Kala2
            // 
            this.Takhfif_Radif_Megdar_Kala2.Name = "Takhfif_Radif_Megdar_Kala2";
            this.Takhfif_Radif_Megdar_Kala2.HeaderText = "Takhfif_Radif_Megdar_Kala2";
            this.Takhfif_Radif_Megdar_Kala2.DataPropertyName = "Takhfif_Radif_Megdar_Kala2";
            // 
            // Takhfif_Radif_Darsad_Kala2
            // 
            this.Takhfif_Radif_Darsad_Kala2.Name = "Takhfif_Radif_Darsad_Kala2";
            this.Takhfif_Radif_Darsad_Kala2.HeaderText = "Takhfif_Radif_Darsad_Kala2";
            this.Takhfif_Radif_Darsad_Kala2.DataPropertyName = "Takhfif_Radif_Darsad_Kala2";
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
            // jj
            // 
            this.jj.Name = "jj";
            this.jj.HeaderText = "jj";
            this.jj.DataPropertyName = "jj";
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
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "p5";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Location = new System.Drawing.Point(910, 3808);
            this.tabControlPanel5.Size = new System.Drawing.Size(140, 22);
            this.tabControlPanel5.TabIndex = 209;
            // 
            // tabItem5
            // 
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(1056, 3808);
            this.txtDesc_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDesc_Factor.TabIndex = 210;
            // 
            // DGDarAmad
            // 
            this.DGDarAmad.Name = "DGDarAmad";
            this.DGDarAmad.AllowUserToAddRows = false;
            this.DGDarAmad.Location = new System.Drawing.Point(8, 3836);
            this.DGDarAmad.Size = new System.Drawing.Size(600, 200);
            this.DGDarAmad.TabIndex = 211;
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
                this.ID_tbl_Hesab_DarAmad_Bes,
                this.Desc_DarAmad,
                this.ID_tbl_DarAmad_Factor});
            this.DGDarAmad.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDarAmad_CellDoubleClick);
            this.DGDarAmad.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGDarAmad_EditingControlShowing);
            this.DGDarAmad.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDarAmad_CellEndEdit);
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(614, 3836);
            this.label25.Size = new System.Drawing.Size(120, 22);
            this.label25.TabIndex = 212;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(740, 3836);
            this.label17.Size = new System.Drawing.Size(120, 22);
            this.label17.TabIndex = 213;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new System.Drawing.Point(866, 3836);
            this.pictureBox1.Size = new System.Drawing.Size(140, 22);
            this.pictureBox1.TabIndex = 214;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(1012, 3836);
            this.label26.Size = new System.Drawing.Size(120, 22);
            this.label26.TabIndex = 215;
            // 
            // DGHazine
            // 
            this.DGHazine.Name = "DGHazine";
            this.DGHazine.AllowUserToAddRows = false;
            this.DGHazine.Location = new System.Drawing.Point(8, 4042);
            this.DGHazine.Size = new System.Drawing.Size(600, 200);
            this.DGHazine.TabIndex = 216;
            this.DGHazine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Location = new System.Drawing.Point(614, 4042);
            this.btnDel_Row.Size = new System.Drawing.Size(100, 22);
            this.btnDel_Row.TabIndex = 217;
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Location = new System.Drawing.Point(720, 4042);
            this.btnAdd_Row.Size = new System.Drawing.Size(100, 22);
            this.btnAdd_Row.TabIndex = 218;
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(826, 4042);
            this.label33.Size = new System.Drawing.Size(120, 22);
            this.label33.TabIndex = 219;
            // 
            // txtMaliyat_Hazine_ByCustomer
            // 
            this.txtMaliyat_Hazine_ByCustomer.Name = "txtMaliyat_Hazine_ByCustomer";
            this.txtMaliyat_Hazine_ByCustomer.Text = "0";
            this.txtMaliyat_Hazine_ByCustomer.Location = new System.Drawing.Point(952, 4042);
            this.txtMaliyat_Hazine_ByCustomer.Size = new System.Drawing.Size(120, 22);
            this.txtMaliyat_Hazine_ByCustomer.TabIndex = 220;
            // 
            // txtHazine_ByCustomer
            // 
            this.txtHazine_ByCustomer.Name = "txtHazine_ByCustomer";
            this.txtHazine_ByCustomer.Text = "0";
            this.txtHazine_ByCustomer.Location = new System.Drawing.Point(1078, 4042);
            this.txtHazine_ByCustomer.Size = new System.Drawing.Size(120, 22);
            this.txtHazine_ByCustomer.TabIndex = 221;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(8, 4248);
            this.label24.Size = new System.Drawing.Size(120, 22);
            this.label24.TabIndex = 222;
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
            // txtHazine_ByCompany
            // 
            this.txtHazine_ByCompany.Name = "txtHazine_ByCompany";
            this.txtHazine_ByCompany.Location = new System.Drawing.Point(134, 4248);
            this.txtHazine_ByCompany.Size = new System.Drawing.Size(120, 22);
            this.txtHazine_ByCompany.TabIndex = 223;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(260, 4248);
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.TabIndex = 224;
            // 
            // txtMaliyat_Hazine_ByCompany
            // 
            this.txtMaliyat_Hazine_ByCompany.Name = "txtMaliyat_Hazine_ByCompany";
            this.txtMaliyat_Hazine_ByCompany.Location = new System.Drawing.Point(386, 4248);
            this.txtMaliyat_Hazine_ByCompany.Size = new System.Drawing.Size(120, 22);
            this.txtMaliyat_Hazine_ByCompany.TabIndex = 225;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(512, 4248);
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.TabIndex = 226;
            // 
            // frmFactor_Forosh_Pro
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
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DgFactor);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.LblMain_Group);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.LblCount_Kol_Mablagh3);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.LblTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.LblTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.btnGest);
            this.Controls.Add(this.btnView_Sanad);
            this.Controls.Add(this.btnNagd);
            this.Controls.Add(this.txtKala_Selected_Group);
            this.Controls.Add(this.btnSelect_GroupKala);
            this.Controls.Add(this.txtSelected_ID_tbl_G_Tee_Selected);
            this.Controls.Add(this.DGSearch);
            this.Controls.Add(this.btnClean_Refresh_Search_Kala);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.rdoForosh_Khareji);
            this.Controls.Add(this.rdoForosh_Dakheli);
            this.Controls.Add(this.LblAvarez);
            this.Controls.Add(this.LblMaliyat);
            this.Controls.Add(this.LblTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.LblTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label37);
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
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.btnErsal);
            this.Controls.Add(this.BtnKart_Khan);
            this.Controls.Add(this.btnDaryaft);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.LblPf_F);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtNumber_PishFactor);
            this.Controls.Add(this.btnSuspend);
            this.Controls.Add(this.txtAtf_Sanad);
            this.Controls.Add(this.LblMablagh_Khales_Radif);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.cmbName_Arz);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCode_Arz);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.chkIsHavale);
            this.Controls.Add(this.btnDel_Row_DarAmad);
            this.Controls.Add(this.btnAdd_Row_DarAmad);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.txtHazine_Factor);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.txtPf_F);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.cmbtbl_Comp_Barbari);
            this.Controls.Add(this.cmbtbl_Khod);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.txtDt_Barname);
            this.Controls.Add(this.txtAddress_Taraf_Barname);
            this.Controls.Add(this.txtTell_Taraf_Barname);
            this.Controls.Add(this.txtNationalid_Taraf_Barname);
            this.Controls.Add(this.txtNam_Taraf_Barname);
            this.Controls.Add(this.txtN_Barname);
            this.Controls.Add(this.dgHaml_Barname);
            this.Controls.Add(this.btnDel_Haml_Barname);
            this.Controls.Add(this.btnAdd_Haml_Barname);
            this.Controls.Add(this.timPicker_Tm_Barname);
            this.Controls.Add(this.txtVz_Khales);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.btnNew_Haml_Barname);
            this.Controls.Add(this.btnPrint_Haml_Barname);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControlPanel1);
            this.Controls.Add(this.tabControlPanel3);
            this.Controls.Add(this.tabControlPanel4);
            this.Controls.Add(this.txtMbg_Maliyat_DarAmad);
            this.Controls.Add(this.txtMbg_DarAmad);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.cmbtbl_Partner_Branch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtVz_Por);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtVz_Khali);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtVz_MgK);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.txtVz_DsK);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.txtVz_Tozin);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.dgDarAmadKeraye);
            this.Controls.Add(this.txtDc_Barname);
            this.Controls.Add(this.dgBahKeraye);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.txtMbg_Bahaye_DarAmad_Barname);
            this.Controls.Add(this.txtMbg_Maliyat_Bahaye_DarAmad_Barname);
            this.Controls.Add(this.txtMbg_Maliyat_DarAmad_Barname);
            this.Controls.Add(this.txtMbg_DarAmad_Barname);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.label67);
            this.Controls.Add(this.label68);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSayer_DarAmad);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.dgDarAmadBim);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.dgBahBim);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.dgBahBascol);
            this.Controls.Add(this.dgDarAmadBascol);
            this.Controls.Add(this.label69);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.dgBahSayer);
            this.Controls.Add(this.dgDarAmadSayer);
            this.Controls.Add(this.label71);
            this.Controls.Add(this.btnSayer_Vojoh);
            this.Controls.Add(this.label72);
            this.Controls.Add(this.timPicker_Tm_Barname1);
            this.Controls.Add(this.BtnTakhfifat);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.LblTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.LblTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tabControlPanel5);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.DGDarAmad);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.DGHazine);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.txtMaliyat_Hazine_ByCustomer);
            this.Controls.Add(this.txtHazine_ByCustomer);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtHazine_ByCompany);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMaliyat_Hazine_ByCompany);
            this.Controls.Add(this.label12);
            this.KeyPreview = true;
            this.Name = "frmFactor_Forosh_Pro";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاکتور فروش پیشرفته";
            this.Load += new System.EventHandler(this.frmFactor_Forosh_Pro_Load);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            ((System.ComponentModel.ISupportInitialize)(this.DgFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaml_Barname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadKeraye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahKeraye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadBim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahBascol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadBascol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBahSayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmadSayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGDarAmad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHazine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
