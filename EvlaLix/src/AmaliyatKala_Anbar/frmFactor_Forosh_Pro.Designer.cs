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
            this.lblDesc_Factor = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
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
            this.txtDate_Factor.Mask = "####/##/##";
            this.txtDate_Factor.Location = new System.Drawing.Point(188, 10);
            this.txtDate_Factor.Size = new System.Drawing.Size(90, 22);
            this.txtDate_Factor.TabIndex = 0;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(733, 10);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(190, 21);
            this.cmbTarafHesab_Factor.TabIndex = 1;
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            this.cmbTarafHesab_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Factor_KeyDown);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "تاریخ :";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(280, 13);
            this.label15.TabIndex = 2;
            // 
            // pictureDel
            // 
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Visible = false;
            this.pictureDel.Location = new System.Drawing.Point(426, 8);
            this.pictureDel.Size = new System.Drawing.Size(140, 22);
            this.pictureDel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "طرف حساب :";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(925, 13);
            this.label3.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "تعداد :";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(953, 381);
            this.label6.TabIndex = 5;
            // 
            // DgFactor
            // 
            this.DgFactor.Name = "DgFactor";
            this.DgFactor.AllowUserToAddRows = false;
            this.DgFactor.Location = new System.Drawing.Point(4, 4);
            this.DgFactor.Size = new System.Drawing.Size(981, 340);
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
            this.chkSave_TarafHesab.Text = "ذخیره";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(668, 10);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(60, 22);
            this.chkSave_TarafHesab.TabIndex = 7;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Visible = false;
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
            this.label4.Text = "شماره فاکتور :";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 13);
            this.label4.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnSave_Nesye);
            this.panel3.Controls.Add(this.btnSuspend);
            this.panel3.Controls.Add(this.btnNagd);
            this.panel3.Controls.Add(this.BtnKart_Khan);
            this.panel3.Controls.Add(this.btnDaryaft);
            this.panel3.Controls.Add(this.btnGest);
            this.panel3.Controls.Add(this.btnView_Sanad);
            this.panel3.Controls.Add(this.btnErsal);
            this.panel3.Controls.Add(this.btnPeyvast);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Location = new System.Drawing.Point(360, 710);
            this.panel3.Size = new System.Drawing.Size(875, 72);
            this.panel3.TabIndex = 10;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Text = "...";
            this.button8.Visible = false;
            this.button8.Location = new System.Drawing.Point(614, 242);
            this.button8.Size = new System.Drawing.Size(100, 22);
            this.button8.TabIndex = 11;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت نسیه (F2)";
            this.btnSave_Nesye.Location = new System.Drawing.Point(675, 2);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 32);
            this.btnSave_Nesye.TabIndex = 12;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(437, 38);
            this.btnBack.Size = new System.Drawing.Size(90, 32);
            this.btnBack.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "شماره رسید انبار :";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(529, 71);
            this.label10.TabIndex = 14;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Text = "شماره سفارش :";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(708, 71);
            this.label23.TabIndex = 15;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Location = new System.Drawing.Point(533, 38);
            this.btnPeyvast.Size = new System.Drawing.Size(80, 32);
            this.btnPeyvast.TabIndex = 16;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید (F5)";
            this.btnNew.Location = new System.Drawing.Point(781, 2);
            this.btnNew.Size = new System.Drawing.Size(90, 32);
            this.btnNew.TabIndex = 17;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(360, 684);
            this.LState.Size = new System.Drawing.Size(640, 20);
            this.LState.TabIndex = 18;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Text = "*";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(313, 13);
            this.label28.TabIndex = 19;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Text = "*";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(996, 13);
            this.label29.TabIndex = 20;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(334, 10);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(80, 21);
            this.cmbNumber_Factor.TabIndex = 21;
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
            this.groupPanel1.Controls.Add(this.L2);
            this.groupPanel1.Controls.Add(this.T1);
            this.groupPanel1.Controls.Add(this.L3);
            this.groupPanel1.Controls.Add(this.T2);
            this.groupPanel1.Controls.Add(this.L4);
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
            this.groupPanel1.Location = new System.Drawing.Point(1015, 10);
            this.groupPanel1.Size = new System.Drawing.Size(220, 654);
            this.groupPanel1.TabIndex = 22;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(4, 84);
            this.btnAdd.Size = new System.Drawing.Size(100, 26);
            this.btnAdd.TabIndex = 23;
            // 
            // LblMain_Group
            // 
            this.LblMain_Group.Name = "LblMain_Group";
            this.LblMain_Group.Text = "گروه :";
            this.LblMain_Group.AutoSize = true;
            this.LblMain_Group.Location = new System.Drawing.Point(180, 3);
            this.LblMain_Group.TabIndex = 24;
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(360, 706);
            this.labelX1.Size = new System.Drawing.Size(875, 1);
            this.labelX1.TabIndex = 25;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Text = "فاکتور کنترل شد";
            this.chkFactor_Controled.Location = new System.Drawing.Point(442, 596);
            this.chkFactor_Controled.Size = new System.Drawing.Size(125, 22);
            this.chkFactor_Controled.TabIndex = 26;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Controls.Add(this.label38);
            this.groupPanel2.Controls.Add(this.txtMablagh_Koll);
            this.groupPanel2.Controls.Add(this.label8);
            this.groupPanel2.Controls.Add(this.txtJam_Takhfifat);
            this.groupPanel2.Controls.Add(this.label36);
            this.groupPanel2.Controls.Add(this.txtSayer_DarAmad);
            this.groupPanel2.Controls.Add(this.label21);
            this.groupPanel2.Controls.Add(this.txtHazine_Factor);
            this.groupPanel2.Controls.Add(this.label22);
            this.groupPanel2.Controls.Add(this.TMablagh_Maliyat);
            this.groupPanel2.Controls.Add(this.TMablagh_Avarez);
            this.groupPanel2.Controls.Add(this.label35);
            this.groupPanel2.Controls.Add(this.TCount_Kol_Mablagh2);
            this.groupPanel2.Controls.Add(this.label37);
            this.groupPanel2.Controls.Add(this.TBagimande);
            this.groupPanel2.Text = "جمع ها";
            this.groupPanel2.Location = new System.Drawing.Point(10, 590);
            this.groupPanel2.Size = new System.Drawing.Size(340, 192);
            this.groupPanel2.TabIndex = 27;
            // 
            // LblCount_Kol_Mablagh3
            // 
            this.LblCount_Kol_Mablagh3.Name = "LblCount_Kol_Mablagh3";
            this.LblCount_Kol_Mablagh3.Text = "جمع فاکتور(به حروف) :";
            this.LblCount_Kol_Mablagh3.AutoSize = true;
            this.LblCount_Kol_Mablagh3.Location = new System.Drawing.Point(897, 655);
            this.LblCount_Kol_Mablagh3.TabIndex = 28;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(375, 652);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(520, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 29;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Text = "شماره عطف سند :";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(175, 71);
            this.label32.TabIndex = 30;
            // 
            // LblTakhfif_Nagdi_Darsad_Factor
            // 
            this.LblTakhfif_Nagdi_Darsad_Factor.Name = "LblTakhfif_Nagdi_Darsad_Factor";
            this.LblTakhfif_Nagdi_Darsad_Factor.Text = "تخفیف نقدی(%) :";
            this.LblTakhfif_Nagdi_Darsad_Factor.AutoSize = true;
            this.LblTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(920, 599);
            this.LblTakhfif_Nagdi_Darsad_Factor.TabIndex = 31;
            // 
            // LblTakhfif_Radif_Darsad_Kala
            // 
            this.LblTakhfif_Radif_Darsad_Kala.Name = "LblTakhfif_Radif_Darsad_Kala";
            this.LblTakhfif_Radif_Darsad_Kala.Text = "تخفیف ردیف(%) :";
            this.LblTakhfif_Radif_Darsad_Kala.AutoSize = true;
            this.LblTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(900, 353);
            this.LblTakhfif_Radif_Darsad_Kala.TabIndex = 32;
            // 
            // btnGest
            // 
            this.btnGest.Name = "btnGest";
            this.btnGest.Text = "تقسیط";
            this.btnGest.Location = new System.Drawing.Point(791, 38);
            this.btnGest.Size = new System.Drawing.Size(80, 32);
            this.btnGest.TabIndex = 33;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Text = "سند";
            this.btnView_Sanad.Location = new System.Drawing.Point(705, 38);
            this.btnView_Sanad.Size = new System.Drawing.Size(80, 32);
            this.btnView_Sanad.TabIndex = 34;
            // 
            // btnNagd
            // 
            this.btnNagd.Name = "btnNagd";
            this.btnNagd.Text = "دریافت نقدی";
            this.btnNagd.Location = new System.Drawing.Point(473, 2);
            this.btnNagd.Size = new System.Drawing.Size(100, 32);
            this.btnNagd.TabIndex = 35;
            // 
            // txtKala_Selected_Group
            // 
            this.txtKala_Selected_Group.Name = "txtKala_Selected_Group";
            this.txtKala_Selected_Group.Location = new System.Drawing.Point(4, 0);
            this.txtKala_Selected_Group.Size = new System.Drawing.Size(170, 22);
            this.txtKala_Selected_Group.TabIndex = 36;
            // 
            // btnSelect_GroupKala
            // 
            this.btnSelect_GroupKala.Name = "btnSelect_GroupKala";
            this.btnSelect_GroupKala.Text = "انتخاب گروه";
            this.btnSelect_GroupKala.Location = new System.Drawing.Point(110, 26);
            this.btnSelect_GroupKala.Size = new System.Drawing.Size(100, 26);
            this.btnSelect_GroupKala.TabIndex = 37;
            // 
            // txtSelected_ID_tbl_G_Tee_Selected
            // 
            this.txtSelected_ID_tbl_G_Tee_Selected.Name = "txtSelected_ID_tbl_G_Tee_Selected";
            this.txtSelected_ID_tbl_G_Tee_Selected.Visible = false;
            this.txtSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(704, 888);
            this.txtSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(140, 22);
            this.txtSelected_ID_tbl_G_Tee_Selected.TabIndex = 38;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(4, 114);
            this.DGSearch.Size = new System.Drawing.Size(206, 280);
            this.DGSearch.TabIndex = 39;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Name_Kala_DGSearch,
                this.Code_Kala_DGSearch,
                this.ID_tbl_Kala_DGSearch});
            // 
            // btnClean_Refresh_Search_Kala
            // 
            this.btnClean_Refresh_Search_Kala.Name = "btnClean_Refresh_Search_Kala";
            this.btnClean_Refresh_Search_Kala.Text = "پاک کردن";
            this.btnClean_Refresh_Search_Kala.Location = new System.Drawing.Point(4, 26);
            this.btnClean_Refresh_Search_Kala.Size = new System.Drawing.Size(100, 26);
            this.btnClean_Refresh_Search_Kala.TabIndex = 40;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(497, 10);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(80, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 41;
            // 
            // rdoForosh_Khareji
            // 
            this.rdoForosh_Khareji.Name = "rdoForosh_Khareji";
            this.rdoForosh_Khareji.Text = "فروش خارجی";
            this.rdoForosh_Khareji.Location = new System.Drawing.Point(800, 40);
            this.rdoForosh_Khareji.Size = new System.Drawing.Size(100, 22);
            this.rdoForosh_Khareji.TabIndex = 42;
            // 
            // rdoForosh_Dakheli
            // 
            this.rdoForosh_Dakheli.Name = "rdoForosh_Dakheli";
            this.rdoForosh_Dakheli.Text = "فروش داخلی";
            this.rdoForosh_Dakheli.Location = new System.Drawing.Point(905, 40);
            this.rdoForosh_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoForosh_Dakheli.TabIndex = 43;
            // 
            // LblAvarez
            // 
            this.LblAvarez.Name = "LblAvarez";
            this.LblAvarez.Text = "عوارض ردیف(%) :";
            this.LblAvarez.AutoSize = true;
            this.LblAvarez.Location = new System.Drawing.Point(185, 353);
            this.LblAvarez.TabIndex = 44;
            // 
            // LblMaliyat
            // 
            this.LblMaliyat.Name = "LblMaliyat";
            this.LblMaliyat.Text = "مالیات ردیف(%) :";
            this.LblMaliyat.AutoSize = true;
            this.LblMaliyat.Location = new System.Drawing.Point(332, 353);
            this.LblMaliyat.TabIndex = 45;
            // 
            // LblTakhfif_Radif_Megdar_Kala
            // 
            this.LblTakhfif_Radif_Megdar_Kala.Name = "LblTakhfif_Radif_Megdar_Kala";
            this.LblTakhfif_Radif_Megdar_Kala.Text = "مبلغ :";
            this.LblTakhfif_Radif_Megdar_Kala.AutoSize = true;
            this.LblTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(813, 353);
            this.LblTakhfif_Radif_Megdar_Kala.TabIndex = 46;
            // 
            // LblTakhfif_Nagdi_Megdar_Factor
            // 
            this.LblTakhfif_Nagdi_Megdar_Factor.Name = "LblTakhfif_Nagdi_Megdar_Factor";
            this.LblTakhfif_Nagdi_Megdar_Factor.Text = "مبلغ :";
            this.LblTakhfif_Nagdi_Megdar_Factor.AutoSize = true;
            this.LblTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(829, 599);
            this.LblTakhfif_Nagdi_Megdar_Factor.TabIndex = 47;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "جمع تخفیفات :";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(262, 29);
            this.label8.TabIndex = 48;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "جمع هزینه ها :";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(264, 77);
            this.label21.TabIndex = 49;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Text = "مبلغ کل :";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(287, 5);
            this.label38.TabIndex = 50;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "مالیات _ عوارض :";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(248, 101);
            this.label22.TabIndex = 51;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Text = "جمع فاکتور :";
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(273, 125);
            this.label35.TabIndex = 52;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Text = "باقیمانده فاکتور :";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(254, 149);
            this.label37.TabIndex = 53;
            // 
            // txtTedad_Sofaresh
            // 
            this.txtTedad_Sofaresh.Name = "txtTedad_Sofaresh";
            this.txtTedad_Sofaresh.Location = new System.Drawing.Point(19, 540);
            this.txtTedad_Sofaresh.Size = new System.Drawing.Size(120, 22);
            this.txtTedad_Sofaresh.TabIndex = 54;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Text = "تعداد سفارش :";
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(141, 543);
            this.label39.TabIndex = 55;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "موجودی انبار اتنخابی :";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(109, 487);
            this.label13.TabIndex = 56;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(12, 400);
            this.T1.Size = new System.Drawing.Size(130, 22);
            this.T1.TabIndex = 57;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(12, 484);
            this.T4.Size = new System.Drawing.Size(95, 22);
            this.T4.TabIndex = 58;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Text = "موجودی انبار پیش فرض :";
            this.L4.AutoSize = true;
            this.L4.Location = new System.Drawing.Point(93, 459);
            this.L4.TabIndex = 59;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(6, 456);
            this.T3.Size = new System.Drawing.Size(85, 22);
            this.T3.TabIndex = 60;
            // 
            // L3
            // 
            this.L3.Name = "L3";
            this.L3.Text = "حداکثر مقدار :";
            this.L3.AutoSize = true;
            this.L3.Location = new System.Drawing.Point(143, 431);
            this.L3.TabIndex = 61;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(11, 428);
            this.T2.Size = new System.Drawing.Size(130, 22);
            this.T2.TabIndex = 62;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Text = "حداقل مقدار :";
            this.L2.AutoSize = true;
            this.L2.Location = new System.Drawing.Point(144, 403);
            this.L2.TabIndex = 63;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(24, 596);
            this.T7.Size = new System.Drawing.Size(120, 22);
            this.T7.TabIndex = 64;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Text = "آ.قیمت خرید :";
            this.L7.AutoSize = true;
            this.L7.Location = new System.Drawing.Point(146, 599);
            this.L7.TabIndex = 65;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(17, 568);
            this.T6.Size = new System.Drawing.Size(120, 22);
            this.T6.TabIndex = 66;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Text = "آ.قیمت فروش :";
            this.L6.AutoSize = true;
            this.L6.Location = new System.Drawing.Point(139, 571);
            this.L6.TabIndex = 67;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(17, 512);
            this.T5.Size = new System.Drawing.Size(115, 22);
            this.T5.TabIndex = 68;
            // 
            // L5
            // 
            this.L5.Name = "L5";
            this.L5.Text = "موجودی انبارها :";
            this.L5.AutoSize = true;
            this.L5.Location = new System.Drawing.Point(134, 515);
            this.L5.TabIndex = 69;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(878, 596);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 70;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(721, 350);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 71;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(858, 350);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 72;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(143, 350);
            this.txtAvarez.Size = new System.Drawing.Size(40, 22);
            this.txtAvarez.TabIndex = 73;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(290, 350);
            this.txtMaliyat.Size = new System.Drawing.Size(40, 22);
            this.txtMaliyat.TabIndex = 74;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Text = "0";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(871, 378);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Asli.TabIndex = 75;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(10, 56);
            this.txtSearch.Size = new System.Drawing.Size(160, 22);
            this.txtSearch.TabIndex = 76;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(447, 68);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(80, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 77;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(626, 68);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(80, 22);
            this.txtShomare_Sofaresh.TabIndex = 78;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(727, 596);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(100, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 79;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(595, 378);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(110, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 80;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Text = "0";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(787, 378);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Farei.TabIndex = 81;
            // 
            // btnErsal
            // 
            this.btnErsal.Name = "btnErsal";
            this.btnErsal.Text = "ارسال";
            this.btnErsal.Location = new System.Drawing.Point(619, 38);
            this.btnErsal.Size = new System.Drawing.Size(80, 32);
            this.btnErsal.TabIndex = 82;
            // 
            // BtnKart_Khan
            // 
            this.BtnKart_Khan.Name = "BtnKart_Khan";
            this.BtnKart_Khan.Text = "دریافت کارتخوان";
            this.BtnKart_Khan.Location = new System.Drawing.Point(357, 2);
            this.BtnKart_Khan.Size = new System.Drawing.Size(110, 32);
            this.BtnKart_Khan.TabIndex = 83;
            // 
            // btnDaryaft
            // 
            this.btnDaryaft.Name = "btnDaryaft";
            this.btnDaryaft.Text = "دریافت فاکتور";
            this.btnDaryaft.Location = new System.Drawing.Point(251, 2);
            this.btnDaryaft.Size = new System.Drawing.Size(100, 32);
            this.btnDaryaft.TabIndex = 84;
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Text = "ش.پیش فاکتور :";
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(359, 71);
            this.label27.TabIndex = 85;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Visible = false;
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(1036, 1234);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 86;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(798, 68);
            this.cmbBazaryab.Size = new System.Drawing.Size(160, 21);
            this.cmbBazaryab.TabIndex = 87;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            this.cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab_KeyPress);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Text = "بازاریاب :";
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(960, 71);
            this.label40.TabIndex = 88;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Text = "سرشکن کردن هزینه ها";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(363, 333);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(170, 22);
            this.chkHaz_Shekan.TabIndex = 89;
            // 
            // LblPf_F
            // 
            this.LblPf_F.Name = "LblPf_F";
            this.LblPf_F.Text = "سود فاکتور :";
            this.LblPf_F.AutoSize = true;
            this.LblPf_F.Location = new System.Drawing.Point(945, 627);
            this.LblPf_F.TabIndex = 90;
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Text = "پورسانت بازاریاب :";
            this.lblPorsant_Bzy.AutoSize = true;
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(701, 627);
            this.lblPorsant_Bzy.TabIndex = 91;
            // 
            // txtNumber_PishFactor
            // 
            this.txtNumber_PishFactor.Name = "txtNumber_PishFactor";
            this.txtNumber_PishFactor.Location = new System.Drawing.Point(277, 68);
            this.txtNumber_PishFactor.Size = new System.Drawing.Size(80, 22);
            this.txtNumber_PishFactor.TabIndex = 92;
            // 
            // btnSuspend
            // 
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Text = "تعلیق (F6)";
            this.btnSuspend.Location = new System.Drawing.Point(579, 2);
            this.btnSuspend.Size = new System.Drawing.Size(90, 32);
            this.btnSuspend.TabIndex = 93;
            // 
            // txtAtf_Sanad
            // 
            this.txtAtf_Sanad.Name = "txtAtf_Sanad";
            this.txtAtf_Sanad.Location = new System.Drawing.Point(93, 68);
            this.txtAtf_Sanad.Size = new System.Drawing.Size(80, 22);
            this.txtAtf_Sanad.TabIndex = 94;
            // 
            // LblMablagh_Khales_Radif
            // 
            this.LblMablagh_Khales_Radif.Name = "LblMablagh_Khales_Radif";
            this.LblMablagh_Khales_Radif.Text = "مبلغ ناخالص :";
            this.LblMablagh_Khales_Radif.AutoSize = true;
            this.LblMablagh_Khales_Radif.Location = new System.Drawing.Point(707, 381);
            this.LblMablagh_Khales_Radif.TabIndex = 95;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(543, 333);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(120, 21);
            this.cmbTyp_Haz.TabIndex = 96;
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
            this.ID_tbl_Kala_DGSearch.Visible = false;
            this.ID_tbl_Kala_DGSearch.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala_DGSearch.DataPropertyName = "ID_tbl_Kala_DGSearch";
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Visible = false;
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(154, 1290);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_Arz.TabIndex = 97;
            // 
            // cmbName_Arz
            // 
            this.cmbName_Arz.Name = "cmbName_Arz";
            this.cmbName_Arz.Location = new System.Drawing.Point(585, 40);
            this.cmbName_Arz.Size = new System.Drawing.Size(120, 21);
            this.cmbName_Arz.TabIndex = 98;
            this.cmbName_Arz.DropDown += new System.EventHandler(this.cmbName_Arz_DropDown);
            this.cmbName_Arz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Arz_KeyDown);
            this.cmbName_Arz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Arz_KeyPress);
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Text = "ارز :";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(707, 43);
            this.label48.TabIndex = 99;
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Text = "0";
            this.txtMbg_Arz.Location = new System.Drawing.Point(395, 40);
            this.txtMbg_Arz.Size = new System.Drawing.Size(90, 22);
            this.txtMbg_Arz.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "نرخ ارز :";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(487, 43);
            this.label1.TabIndex = 101;
            // 
            // lblCode_Arz
            // 
            this.lblCode_Arz.Name = "lblCode_Arz";
            this.lblCode_Arz.Location = new System.Drawing.Point(537, 43);
            this.lblCode_Arz.Size = new System.Drawing.Size(44, 17);
            this.lblCode_Arz.TabIndex = 102;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Text = "ارزی";
            this.chkArz.Location = new System.Drawing.Point(735, 40);
            this.chkArz.Size = new System.Drawing.Size(60, 22);
            this.chkArz.TabIndex = 103;
            this.chkArz.CheckedChanged += new System.EventHandler(this.chkArz_CheckedChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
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
            // p6
            // 
            this.p6.Name = "p6";
            this.p6.Text = "چاپ فیش پرینتر";
            // 
            // p8
            // 
            this.p8.Name = "p8";
            this.p8.Text = "چاپ A5 ارزی";
            // 
            // p9
            // 
            this.p9.Name = "p9";
            this.p9.Text = "چاپ A4 ارزی و ریالی";
            // 
            // p10
            // 
            this.p10.Name = "p10";
            this.p10.Text = "چاپ حواله خروج تعدادی A4";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "چاپ ارزی";
            // 
            // p7
            // 
            this.p7.Name = "p7";
            this.p7.Text = "چاپ A4 ارزی";
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "کاربر سیستم :";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(380, 99);
            this.label16.TabIndex = 104;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(268, 96);
            this.txtUsername.Size = new System.Drawing.Size(110, 22);
            this.txtUsername.TabIndex = 105;
            // 
            // chkIsHavale
            // 
            this.chkIsHavale.Name = "chkIsHavale";
            this.chkIsHavale.Text = "صدور حواله خروج";
            this.chkIsHavale.Location = new System.Drawing.Point(577, 596);
            this.chkIsHavale.Size = new System.Drawing.Size(130, 22);
            this.chkIsHavale.TabIndex = 106;
            // 
            // btnDel_Row_DarAmad
            // 
            this.btnDel_Row_DarAmad.Name = "btnDel_Row_DarAmad";
            this.btnDel_Row_DarAmad.Text = "حذف ردیف";
            this.btnDel_Row_DarAmad.Location = new System.Drawing.Point(779, 350);
            this.btnDel_Row_DarAmad.Size = new System.Drawing.Size(100, 28);
            this.btnDel_Row_DarAmad.TabIndex = 107;
            this.btnDel_Row_DarAmad.Click += new System.EventHandler(this.btnDel_Row_DarAmad_Click);
            // 
            // btnAdd_Row_DarAmad
            // 
            this.btnAdd_Row_DarAmad.Name = "btnAdd_Row_DarAmad";
            this.btnAdd_Row_DarAmad.Text = "ردیف جدید";
            this.btnAdd_Row_DarAmad.Location = new System.Drawing.Point(885, 350);
            this.btnAdd_Row_DarAmad.Size = new System.Drawing.Size(100, 28);
            this.btnAdd_Row_DarAmad.TabIndex = 108;
            this.btnAdd_Row_DarAmad.Click += new System.EventHandler(this.btnAdd_Row_DarAmad_Click);
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Text = "0";
            this.TBagimande.Location = new System.Drawing.Point(8, 146);
            this.TBagimande.Size = new System.Drawing.Size(220, 22);
            this.TBagimande.TabIndex = 109;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Text = "0";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(8, 122);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(220, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 110;
            // 
            // txtHazine_Factor
            // 
            this.txtHazine_Factor.Name = "txtHazine_Factor";
            this.txtHazine_Factor.Text = "0";
            this.txtHazine_Factor.Location = new System.Drawing.Point(8, 74);
            this.txtHazine_Factor.Size = new System.Drawing.Size(220, 22);
            this.txtHazine_Factor.TabIndex = 111;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Text = "0";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(118, 98);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(110, 22);
            this.TMablagh_Maliyat.TabIndex = 112;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Text = "0";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(8, 98);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(106, 22);
            this.TMablagh_Avarez.TabIndex = 113;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Text = "0";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(8, 2);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(220, 22);
            this.txtMablagh_Koll.TabIndex = 114;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(8, 26);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(220, 22);
            this.txtJam_Takhfifat.TabIndex = 115;
            // 
            // txtPf_F
            // 
            this.txtPf_F.Name = "txtPf_F";
            this.txtPf_F.Location = new System.Drawing.Point(813, 624);
            this.txtPf_F.Size = new System.Drawing.Size(130, 22);
            this.txtPf_F.TabIndex = 116;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(569, 624);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(130, 22);
            this.txtPorsant_Bzy.TabIndex = 117;
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Text = "شرکت باربری :";
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(901, 9);
            this.label34.TabIndex = 118;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Text = "خودرو :";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(686, 9);
            this.label43.TabIndex = 119;
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Text = "شماره بارنامه :";
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(438, 9);
            this.label42.TabIndex = 120;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Text = "تاریخ بارنامه :";
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(258, 9);
            this.label41.TabIndex = 121;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Text = "ساعت خالی :";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(909, 37);
            this.label44.TabIndex = 122;
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Text = "نام گیرنده :";
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(599, 37);
            this.label53.TabIndex = 123;
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Text = "کد ملی :";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(390, 37);
            this.label45.TabIndex = 124;
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Text = "تلفن :";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(243, 37);
            this.label46.TabIndex = 125;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Text = "آدرس :";
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(949, 65);
            this.label47.TabIndex = 126;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Text = "شرح بارنامه :";
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(449, 65);
            this.label49.TabIndex = 127;
            // 
            // cmbtbl_Comp_Barbari
            // 
            this.cmbtbl_Comp_Barbari.Name = "cmbtbl_Comp_Barbari";
            this.cmbtbl_Comp_Barbari.Location = new System.Drawing.Point(749, 6);
            this.cmbtbl_Comp_Barbari.Size = new System.Drawing.Size(150, 21);
            this.cmbtbl_Comp_Barbari.TabIndex = 128;
            // 
            // cmbtbl_Khod
            // 
            this.cmbtbl_Khod.Name = "cmbtbl_Khod";
            this.cmbtbl_Khod.Location = new System.Drawing.Point(534, 6);
            this.cmbtbl_Khod.Size = new System.Drawing.Size(150, 21);
            this.cmbtbl_Khod.TabIndex = 129;
            this.cmbtbl_Khod.SelectedIndexChanged += new System.EventHandler(this.cmbtbl_Khod_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.Name = "label56";
            this.label56.Text = "*";
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(976, 37);
            this.label56.TabIndex = 130;
            // 
            // txtDt_Barname
            // 
            this.txtDt_Barname.Name = "txtDt_Barname";
            this.txtDt_Barname.Mask = "####/##/##";
            this.txtDt_Barname.Location = new System.Drawing.Point(166, 6);
            this.txtDt_Barname.Size = new System.Drawing.Size(90, 22);
            this.txtDt_Barname.TabIndex = 131;
            // 
            // txtAddress_Taraf_Barname
            // 
            this.txtAddress_Taraf_Barname.Name = "txtAddress_Taraf_Barname";
            this.txtAddress_Taraf_Barname.Location = new System.Drawing.Point(527, 62);
            this.txtAddress_Taraf_Barname.Size = new System.Drawing.Size(420, 22);
            this.txtAddress_Taraf_Barname.TabIndex = 132;
            // 
            // txtTell_Taraf_Barname
            // 
            this.txtTell_Taraf_Barname.Name = "txtTell_Taraf_Barname";
            this.txtTell_Taraf_Barname.Location = new System.Drawing.Point(141, 34);
            this.txtTell_Taraf_Barname.Size = new System.Drawing.Size(100, 22);
            this.txtTell_Taraf_Barname.TabIndex = 133;
            // 
            // txtNationalid_Taraf_Barname
            // 
            this.txtNationalid_Taraf_Barname.Name = "txtNationalid_Taraf_Barname";
            this.txtNationalid_Taraf_Barname.Location = new System.Drawing.Point(288, 34);
            this.txtNationalid_Taraf_Barname.Size = new System.Drawing.Size(100, 22);
            this.txtNationalid_Taraf_Barname.TabIndex = 134;
            // 
            // txtNam_Taraf_Barname
            // 
            this.txtNam_Taraf_Barname.Name = "txtNam_Taraf_Barname";
            this.txtNam_Taraf_Barname.Location = new System.Drawing.Point(447, 34);
            this.txtNam_Taraf_Barname.Size = new System.Drawing.Size(150, 22);
            this.txtNam_Taraf_Barname.TabIndex = 135;
            // 
            // txtN_Barname
            // 
            this.txtN_Barname.Name = "txtN_Barname";
            this.txtN_Barname.Location = new System.Drawing.Point(346, 6);
            this.txtN_Barname.Size = new System.Drawing.Size(90, 22);
            this.txtN_Barname.TabIndex = 136;
            // 
            // dgHaml_Barname
            // 
            this.dgHaml_Barname.Name = "dgHaml_Barname";
            this.dgHaml_Barname.AllowUserToAddRows = false;
            this.dgHaml_Barname.Location = new System.Drawing.Point(4, 358);
            this.dgHaml_Barname.Size = new System.Drawing.Size(981, 72);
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
            this.btnDel_Haml_Barname.Text = "حذف بارنامه";
            this.btnDel_Haml_Barname.Location = new System.Drawing.Point(643, 324);
            this.btnDel_Haml_Barname.Size = new System.Drawing.Size(110, 28);
            this.btnDel_Haml_Barname.TabIndex = 138;
            // 
            // btnAdd_Haml_Barname
            // 
            this.btnAdd_Haml_Barname.Name = "btnAdd_Haml_Barname";
            this.btnAdd_Haml_Barname.Text = "افزودن بارنامه";
            this.btnAdd_Haml_Barname.Location = new System.Drawing.Point(759, 324);
            this.btnAdd_Haml_Barname.Size = new System.Drawing.Size(110, 28);
            this.btnAdd_Haml_Barname.TabIndex = 139;
            this.btnAdd_Haml_Barname.Click += new System.EventHandler(this.btnAdd_Haml_Barname_Click);
            // 
            // timPicker_Tm_Barname
            // 
            this.timPicker_Tm_Barname.Name = "timPicker_Tm_Barname";
            this.timPicker_Tm_Barname.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timPicker_Tm_Barname.CustomFormat = "HH:mm";
            this.timPicker_Tm_Barname.ShowUpDown = true;
            this.timPicker_Tm_Barname.Location = new System.Drawing.Point(827, 34);
            this.timPicker_Tm_Barname.Size = new System.Drawing.Size(80, 22);
            this.timPicker_Tm_Barname.TabIndex = 140;
            // 
            // txtVz_Khales
            // 
            this.txtVz_Khales.Name = "txtVz_Khales";
            this.txtVz_Khales.Text = "0";
            this.txtVz_Khales.Location = new System.Drawing.Point(86, 90);
            this.txtVz_Khales.Size = new System.Drawing.Size(80, 22);
            this.txtVz_Khales.TabIndex = 141;
            // 
            // label57
            // 
            this.label57.Name = "label57";
            this.label57.Text = "وزن خالص :";
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(168, 93);
            this.label57.TabIndex = 142;
            // 
            // label61
            // 
            this.label61.Name = "label61";
            this.label61.Text = "*";
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(656, 37);
            this.label61.TabIndex = 143;
            // 
            // label60
            // 
            this.label60.Name = "label60";
            this.label60.Text = "*";
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(323, 9);
            this.label60.TabIndex = 144;
            // 
            // label59
            // 
            this.label59.Name = "label59";
            this.label59.Text = "*";
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(511, 9);
            this.label59.TabIndex = 145;
            // 
            // label58
            // 
            this.label58.Name = "label58";
            this.label58.Text = "*";
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(976, 9);
            this.label58.TabIndex = 146;
            // 
            // label64
            // 
            this.label64.Name = "label64";
            this.label64.Text = "*";
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(726, 9);
            this.label64.TabIndex = 147;
            // 
            // btnNew_Haml_Barname
            // 
            this.btnNew_Haml_Barname.Name = "btnNew_Haml_Barname";
            this.btnNew_Haml_Barname.Text = "بارنامه جدید";
            this.btnNew_Haml_Barname.Location = new System.Drawing.Point(875, 324);
            this.btnNew_Haml_Barname.Size = new System.Drawing.Size(110, 28);
            this.btnNew_Haml_Barname.TabIndex = 148;
            this.btnNew_Haml_Barname.Click += new System.EventHandler(this.btnNew_Haml_Barname_Click);
            // 
            // btnPrint_Haml_Barname
            // 
            this.btnPrint_Haml_Barname.Name = "btnPrint_Haml_Barname";
            this.btnPrint_Haml_Barname.Text = "چاپ بارنامه";
            this.btnPrint_Haml_Barname.Location = new System.Drawing.Point(527, 324);
            this.btnPrint_Haml_Barname.Size = new System.Drawing.Size(110, 28);
            this.btnPrint_Haml_Barname.TabIndex = 149;
            // 
            // p11
            // 
            this.p11.Name = "p11";
            this.p11.Text = "چاپ حواله خروج تعدادی A5";
            // 
            // tabControl2
            // 
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Tabs.Add(this.tabItem4);
            this.tabControl2.Tabs.Add(this.tabItem5);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel4);
            this.tabControl2.Controls.Add(this.tabControlPanel5);
            this.tabControl2.Location = new System.Drawing.Point(10, 124);
            this.tabControl2.Size = new System.Drawing.Size(995, 460);
            this.tabControl2.TabIndex = 150;
            this.tabControl2.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl2_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.tabControlPanel1.Controls.Add(this.DgFactor);
            this.tabControlPanel1.Controls.Add(this.LblTakhfif_Radif_Darsad_Kala);
            this.tabControlPanel1.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.tabControlPanel1.Controls.Add(this.LblTakhfif_Radif_Megdar_Kala);
            this.tabControlPanel1.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.tabControlPanel1.Controls.Add(this.LblTakhfif_Radif_Darsad_Kala2);
            this.tabControlPanel1.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.tabControlPanel1.Controls.Add(this.LblTakhfif_Radif_Megdar_Kala2);
            this.tabControlPanel1.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.tabControlPanel1.Controls.Add(this.LblMaliyat);
            this.tabControlPanel1.Controls.Add(this.txtMaliyat);
            this.tabControlPanel1.Controls.Add(this.LblAvarez);
            this.tabControlPanel1.Controls.Add(this.txtAvarez);
            this.tabControlPanel1.Controls.Add(this.label6);
            this.tabControlPanel1.Controls.Add(this.txtKol_Tedad_Asli);
            this.tabControlPanel1.Controls.Add(this.txtKol_Tedad_Farei);
            this.tabControlPanel1.Controls.Add(this.LblMablagh_Khales_Radif);
            this.tabControlPanel1.Controls.Add(this.txtMablagh_Khales_Radif);
            this.tabControlPanel1.Controls.Add(this.label20);
            this.tabControlPanel1.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.tabControlPanel1.Controls.Add(this.BtnTakhfifat);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Size = new System.Drawing.Size(995, 514);
            this.tabControlPanel1.TabIndex = 151;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "اقلام فاکتور";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.TabItem = this.tabItem3;
            this.tabControlPanel3.Controls.Add(this.DGHazine);
            this.tabControlPanel3.Controls.Add(this.btnAdd_Row);
            this.tabControlPanel3.Controls.Add(this.btnDel_Row);
            this.tabControlPanel3.Controls.Add(this.label26);
            this.tabControlPanel3.Controls.Add(this.cmbTyp_Haz);
            this.tabControlPanel3.Controls.Add(this.chkHaz_Shekan);
            this.tabControlPanel3.Controls.Add(this.label33);
            this.tabControlPanel3.Controls.Add(this.txtHazine_ByCustomer);
            this.tabControlPanel3.Controls.Add(this.label24);
            this.tabControlPanel3.Controls.Add(this.txtMaliyat_Hazine_ByCustomer);
            this.tabControlPanel3.Controls.Add(this.label9);
            this.tabControlPanel3.Controls.Add(this.txtHazine_ByCompany);
            this.tabControlPanel3.Controls.Add(this.label12);
            this.tabControlPanel3.Controls.Add(this.txtMaliyat_Hazine_ByCompany);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Size = new System.Drawing.Size(995, 514);
            this.tabControlPanel3.TabIndex = 152;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "هزینه ها";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.TabItem = this.tabItem4;
            this.tabControlPanel4.Controls.Add(this.label58);
            this.tabControlPanel4.Controls.Add(this.label34);
            this.tabControlPanel4.Controls.Add(this.cmbtbl_Comp_Barbari);
            this.tabControlPanel4.Controls.Add(this.label64);
            this.tabControlPanel4.Controls.Add(this.label43);
            this.tabControlPanel4.Controls.Add(this.cmbtbl_Khod);
            this.tabControlPanel4.Controls.Add(this.label59);
            this.tabControlPanel4.Controls.Add(this.label42);
            this.tabControlPanel4.Controls.Add(this.txtN_Barname);
            this.tabControlPanel4.Controls.Add(this.label60);
            this.tabControlPanel4.Controls.Add(this.label41);
            this.tabControlPanel4.Controls.Add(this.txtDt_Barname);
            this.tabControlPanel4.Controls.Add(this.label56);
            this.tabControlPanel4.Controls.Add(this.label44);
            this.tabControlPanel4.Controls.Add(this.timPicker_Tm_Barname);
            this.tabControlPanel4.Controls.Add(this.label72);
            this.tabControlPanel4.Controls.Add(this.timPicker_Tm_Barname1);
            this.tabControlPanel4.Controls.Add(this.label61);
            this.tabControlPanel4.Controls.Add(this.label53);
            this.tabControlPanel4.Controls.Add(this.txtNam_Taraf_Barname);
            this.tabControlPanel4.Controls.Add(this.label45);
            this.tabControlPanel4.Controls.Add(this.txtNationalid_Taraf_Barname);
            this.tabControlPanel4.Controls.Add(this.label46);
            this.tabControlPanel4.Controls.Add(this.txtTell_Taraf_Barname);
            this.tabControlPanel4.Controls.Add(this.label47);
            this.tabControlPanel4.Controls.Add(this.txtAddress_Taraf_Barname);
            this.tabControlPanel4.Controls.Add(this.label49);
            this.tabControlPanel4.Controls.Add(this.txtDc_Barname);
            this.tabControlPanel4.Controls.Add(this.label18);
            this.tabControlPanel4.Controls.Add(this.txtVz_Khali);
            this.tabControlPanel4.Controls.Add(this.label30);
            this.tabControlPanel4.Controls.Add(this.txtVz_Por);
            this.tabControlPanel4.Controls.Add(this.label62);
            this.tabControlPanel4.Controls.Add(this.txtVz_Tozin);
            this.tabControlPanel4.Controls.Add(this.label63);
            this.tabControlPanel4.Controls.Add(this.txtVz_DsK);
            this.tabControlPanel4.Controls.Add(this.label65);
            this.tabControlPanel4.Controls.Add(this.txtVz_MgK);
            this.tabControlPanel4.Controls.Add(this.label57);
            this.tabControlPanel4.Controls.Add(this.txtVz_Khales);
            this.tabControlPanel4.Controls.Add(this.label2);
            this.tabControlPanel4.Controls.Add(this.dgDarAmadKeraye);
            this.tabControlPanel4.Controls.Add(this.label50);
            this.tabControlPanel4.Controls.Add(this.dgBahKeraye);
            this.tabControlPanel4.Controls.Add(this.label51);
            this.tabControlPanel4.Controls.Add(this.dgDarAmadBim);
            this.tabControlPanel4.Controls.Add(this.label54);
            this.tabControlPanel4.Controls.Add(this.dgBahBim);
            this.tabControlPanel4.Controls.Add(this.label69);
            this.tabControlPanel4.Controls.Add(this.dgDarAmadBascol);
            this.tabControlPanel4.Controls.Add(this.label70);
            this.tabControlPanel4.Controls.Add(this.dgBahBascol);
            this.tabControlPanel4.Controls.Add(this.label52);
            this.tabControlPanel4.Controls.Add(this.dgDarAmadSayer);
            this.tabControlPanel4.Controls.Add(this.label71);
            this.tabControlPanel4.Controls.Add(this.dgBahSayer);
            this.tabControlPanel4.Controls.Add(this.label55);
            this.tabControlPanel4.Controls.Add(this.txtMbg_DarAmad_Barname);
            this.tabControlPanel4.Controls.Add(this.label66);
            this.tabControlPanel4.Controls.Add(this.txtMbg_Maliyat_DarAmad_Barname);
            this.tabControlPanel4.Controls.Add(this.label67);
            this.tabControlPanel4.Controls.Add(this.txtMbg_Bahaye_DarAmad_Barname);
            this.tabControlPanel4.Controls.Add(this.label68);
            this.tabControlPanel4.Controls.Add(this.txtMbg_Maliyat_Bahaye_DarAmad_Barname);
            this.tabControlPanel4.Controls.Add(this.btnNew_Haml_Barname);
            this.tabControlPanel4.Controls.Add(this.btnAdd_Haml_Barname);
            this.tabControlPanel4.Controls.Add(this.btnDel_Haml_Barname);
            this.tabControlPanel4.Controls.Add(this.btnPrint_Haml_Barname);
            this.tabControlPanel4.Controls.Add(this.btnSayer_Vojoh);
            this.tabControlPanel4.Controls.Add(this.dgHaml_Barname);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Size = new System.Drawing.Size(995, 514);
            this.tabControlPanel4.TabIndex = 153;
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "بارنامه";
            // 
            // txtMbg_Maliyat_DarAmad
            // 
            this.txtMbg_Maliyat_DarAmad.Name = "txtMbg_Maliyat_DarAmad";
            this.txtMbg_Maliyat_DarAmad.Text = "0";
            this.txtMbg_Maliyat_DarAmad.Location = new System.Drawing.Point(370, 356);
            this.txtMbg_Maliyat_DarAmad.Size = new System.Drawing.Size(110, 17);
            this.txtMbg_Maliyat_DarAmad.TabIndex = 154;
            // 
            // txtMbg_DarAmad
            // 
            this.txtMbg_DarAmad.Name = "txtMbg_DarAmad";
            this.txtMbg_DarAmad.Text = "0";
            this.txtMbg_DarAmad.Location = new System.Drawing.Point(587, 356);
            this.txtMbg_DarAmad.Size = new System.Drawing.Size(110, 17);
            this.txtMbg_DarAmad.TabIndex = 155;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(359, 382);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(100, 17);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 156;
            // 
            // p12
            // 
            this.p12.Name = "p12";
            this.p12.Text = "چاپ 12";
            // 
            // cmbtbl_Partner_Branch
            // 
            this.cmbtbl_Partner_Branch.Name = "cmbtbl_Partner_Branch";
            this.cmbtbl_Partner_Branch.Location = new System.Drawing.Point(198, 40);
            this.cmbtbl_Partner_Branch.Size = new System.Drawing.Size(150, 21);
            this.cmbtbl_Partner_Branch.TabIndex = 157;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "شعبه :";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(350, 43);
            this.label5.TabIndex = 158;
            // 
            // txtVz_Por
            // 
            this.txtVz_Por.Name = "txtVz_Por";
            this.txtVz_Por.Location = new System.Drawing.Point(714, 90);
            this.txtVz_Por.Size = new System.Drawing.Size(80, 22);
            this.txtVz_Por.TabIndex = 159;
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Text = "وزن پر :";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(796, 93);
            this.label30.TabIndex = 160;
            // 
            // txtVz_Khali
            // 
            this.txtVz_Khali.Name = "txtVz_Khali";
            this.txtVz_Khali.Location = new System.Drawing.Point(850, 90);
            this.txtVz_Khali.Size = new System.Drawing.Size(80, 22);
            this.txtVz_Khali.TabIndex = 161;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "وزن خالی :";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(932, 93);
            this.label18.TabIndex = 162;
            // 
            // txtVz_MgK
            // 
            this.txtVz_MgK.Name = "txtVz_MgK";
            this.txtVz_MgK.Location = new System.Drawing.Point(239, 90);
            this.txtVz_MgK.Size = new System.Drawing.Size(80, 22);
            this.txtVz_MgK.TabIndex = 163;
            // 
            // label65
            // 
            this.label65.Name = "label65";
            this.label65.Text = "مقدار کسر وزن :";
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(321, 93);
            this.label65.TabIndex = 164;
            // 
            // txtVz_DsK
            // 
            this.txtVz_DsK.Name = "txtVz_DsK";
            this.txtVz_DsK.Location = new System.Drawing.Point(416, 90);
            this.txtVz_DsK.Size = new System.Drawing.Size(50, 22);
            this.txtVz_DsK.TabIndex = 165;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Text = "درصد کسر وزن :";
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(468, 93);
            this.label63.TabIndex = 166;
            // 
            // txtVz_Tozin
            // 
            this.txtVz_Tozin.Name = "txtVz_Tozin";
            this.txtVz_Tozin.Text = "0";
            this.txtVz_Tozin.Location = new System.Drawing.Point(562, 90);
            this.txtVz_Tozin.Size = new System.Drawing.Size(80, 22);
            this.txtVz_Tozin.TabIndex = 167;
            // 
            // label62
            // 
            this.label62.Name = "label62";
            this.label62.Text = "وزن توزین :";
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(644, 93);
            this.label62.TabIndex = 168;
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Text = "...";
            this.button2.Visible = false;
            this.button2.Location = new System.Drawing.Point(824, 1898);
            this.button2.Size = new System.Drawing.Size(100, 22);
            this.button2.TabIndex = 169;
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "...";
            this.button1.Visible = false;
            this.button1.Location = new System.Drawing.Point(930, 1898);
            this.button1.Size = new System.Drawing.Size(100, 22);
            this.button1.TabIndex = 170;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.Visible = false;
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.Location = new System.Drawing.Point(8, 1926);
            this.dataGridViewX1.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewX1.TabIndex = 171;
            // 
            // dgDarAmadKeraye
            // 
            this.dgDarAmadKeraye.Name = "dgDarAmadKeraye";
            this.dgDarAmadKeraye.AllowUserToAddRows = false;
            this.dgDarAmadKeraye.Location = new System.Drawing.Point(745, 138);
            this.dgDarAmadKeraye.Size = new System.Drawing.Size(240, 64);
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
            this.txtDc_Barname.Location = new System.Drawing.Point(117, 62);
            this.txtDc_Barname.Size = new System.Drawing.Size(330, 22);
            this.txtDc_Barname.TabIndex = 173;
            // 
            // dgBahKeraye
            // 
            this.dgBahKeraye.Name = "dgBahKeraye";
            this.dgBahKeraye.AllowUserToAddRows = false;
            this.dgBahKeraye.Location = new System.Drawing.Point(745, 226);
            this.dgBahKeraye.Size = new System.Drawing.Size(240, 64);
            this.dgBahKeraye.TabIndex = 174;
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
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Text = "بهای کرایه";
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(936, 208);
            this.label50.TabIndex = 175;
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
            this.Name_tbl_Hesab_dgBahKeraye.Visible = false;
            this.Name_tbl_Hesab_dgBahKeraye.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgBahKeraye.DataPropertyName = "Name_tbl_Hesab_dgBahKeraye";
            // 
            // ID_tbl_Hesab_dgBahKeraye
            // 
            this.ID_tbl_Hesab_dgBahKeraye.Name = "ID_tbl_Hesab_dgBahKeraye";
            this.ID_tbl_Hesab_dgBahKeraye.Visible = false;
            this.ID_tbl_Hesab_dgBahKeraye.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgBahKeraye.DataPropertyName = "ID_tbl_Hesab_dgBahKeraye";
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
            this.ID_tbl_TarafHesab_dgBahKeraye.Visible = false;
            this.ID_tbl_TarafHesab_dgBahKeraye.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_dgBahKeraye.DataPropertyName = "ID_tbl_TarafHesab_dgBahKeraye";
            // 
            // P_User_dgBahKeraye
            // 
            this.P_User_dgBahKeraye.Name = "P_User_dgBahKeraye";
            this.P_User_dgBahKeraye.HeaderText = "پرداخت توسط مشتری";
            this.P_User_dgBahKeraye.DataPropertyName = "P_User_dgBahKeraye";
            // 
            // P_Sh_dgBahKeraye
            // 
            this.P_Sh_dgBahKeraye.Name = "P_Sh_dgBahKeraye";
            this.P_Sh_dgBahKeraye.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_dgBahKeraye.DataPropertyName = "P_Sh_dgBahKeraye";
            // 
            // Cd_Moen_dgDarAmadKeraye
            // 
            this.Cd_Moen_dgDarAmadKeraye.Name = "Cd_Moen_dgDarAmadKeraye";
            this.Cd_Moen_dgDarAmadKeraye.HeaderText = "کد معین";
            this.Cd_Moen_dgDarAmadKeraye.DataPropertyName = "Cd_Moen_dgDarAmadKeraye";
            // 
            // Nam_Moen_dgDarAmadKeraye
            // 
            this.Nam_Moen_dgDarAmadKeraye.Name = "Nam_Moen_dgDarAmadKeraye";
            this.Nam_Moen_dgDarAmadKeraye.HeaderText = "نام معین";
            this.Nam_Moen_dgDarAmadKeraye.DataPropertyName = "Nam_Moen_dgDarAmadKeraye";
            // 
            // Cd_Tafsl_dgDarAmadKeraye
            // 
            this.Cd_Tafsl_dgDarAmadKeraye.Name = "Cd_Tafsl_dgDarAmadKeraye";
            this.Cd_Tafsl_dgDarAmadKeraye.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgDarAmadKeraye.DataPropertyName = "Cd_Tafsl_dgDarAmadKeraye";
            // 
            // Nam_Tafsl_dgDarAmadKeraye
            // 
            this.Nam_Tafsl_dgDarAmadKeraye.Name = "Nam_Tafsl_dgDarAmadKeraye";
            this.Nam_Tafsl_dgDarAmadKeraye.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgDarAmadKeraye.DataPropertyName = "Nam_Tafsl_dgDarAmadKeraye";
            // 
            // Name_tbl_Hesab_dgDarAmadKeraye
            // 
            this.Name_tbl_Hesab_dgDarAmadKeraye.Name = "Name_tbl_Hesab_dgDarAmadKeraye";
            this.Name_tbl_Hesab_dgDarAmadKeraye.Visible = false;
            this.Name_tbl_Hesab_dgDarAmadKeraye.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgDarAmadKeraye.DataPropertyName = "Name_tbl_Hesab_dgDarAmadKeraye";
            // 
            // ID_tbl_Hesab_dgDarAmadKeraye
            // 
            this.ID_tbl_Hesab_dgDarAmadKeraye.Name = "ID_tbl_Hesab_dgDarAmadKeraye";
            this.ID_tbl_Hesab_dgDarAmadKeraye.Visible = false;
            this.ID_tbl_Hesab_dgDarAmadKeraye.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgDarAmadKeraye.DataPropertyName = "ID_tbl_Hesab_dgDarAmadKeraye";
            // 
            // Mbg_dgDarAmadKeraye
            // 
            this.Mbg_dgDarAmadKeraye.Name = "Mbg_dgDarAmadKeraye";
            this.Mbg_dgDarAmadKeraye.HeaderText = "مبلغ";
            this.Mbg_dgDarAmadKeraye.DataPropertyName = "Mbg_dgDarAmadKeraye";
            // 
            // Mbg_Maliyat_dgDarAmadKeraye
            // 
            this.Mbg_Maliyat_dgDarAmadKeraye.Name = "Mbg_Maliyat_dgDarAmadKeraye";
            this.Mbg_Maliyat_dgDarAmadKeraye.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgDarAmadKeraye.DataPropertyName = "Mbg_Maliyat_dgDarAmadKeraye";
            // 
            // Darsad_Maliyat_dgDarAmadKeraye
            // 
            this.Darsad_Maliyat_dgDarAmadKeraye.Name = "Darsad_Maliyat_dgDarAmadKeraye";
            this.Darsad_Maliyat_dgDarAmadKeraye.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgDarAmadKeraye.DataPropertyName = "Darsad_Maliyat_dgDarAmadKeraye";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Visible = false;
            this.dataGridViewTextBoxColumn12.HeaderText = "کد معین";
            this.dataGridViewTextBoxColumn12.DataPropertyName = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Visible = false;
            this.dataGridViewTextBoxColumn13.HeaderText = "نام معین";
            this.dataGridViewTextBoxColumn13.DataPropertyName = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Visible = false;
            this.dataGridViewTextBoxColumn14.HeaderText = "کد تفصیل";
            this.dataGridViewTextBoxColumn14.DataPropertyName = "dataGridViewTextBoxColumn14";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Visible = false;
            this.dataGridViewTextBoxColumn15.HeaderText = "نام تفصیل";
            this.dataGridViewTextBoxColumn15.DataPropertyName = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Visible = false;
            this.dataGridViewTextBoxColumn16.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.dataGridViewTextBoxColumn16.DataPropertyName = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Visible = false;
            this.dataGridViewTextBoxColumn17.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.dataGridViewTextBoxColumn17.DataPropertyName = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Visible = false;
            this.dataGridViewTextBoxColumn18.HeaderText = "مبلغ";
            this.dataGridViewTextBoxColumn18.DataPropertyName = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.Visible = false;
            this.dataGridViewTextBoxColumn19.HeaderText = "مبلغ مالیات";
            this.dataGridViewTextBoxColumn19.DataPropertyName = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Visible = false;
            this.dataGridViewTextBoxColumn20.HeaderText = "درصد مالیات";
            this.dataGridViewTextBoxColumn20.DataPropertyName = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.Visible = false;
            this.dataGridViewTextBoxColumn21.HeaderText = "طرف حساب";
            this.dataGridViewTextBoxColumn21.DataPropertyName = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.Visible = false;
            this.dataGridViewTextBoxColumn22.HeaderText = "آیدی طرفحساب";
            this.dataGridViewTextBoxColumn22.DataPropertyName = "dataGridViewTextBoxColumn22";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Visible = false;
            this.dataGridViewCheckBoxColumn1.HeaderText = "پرداخت توسط مشتری";
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Visible = false;
            this.dataGridViewCheckBoxColumn2.HeaderText = "پرداخت توسط شرکت";
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "dataGridViewCheckBoxColumn2";
            // 
            // txtMbg_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Bahaye_DarAmad_Barname.Name = "txtMbg_Bahaye_DarAmad_Barname";
            this.txtMbg_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(368, 300);
            this.txtMbg_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(100, 17);
            this.txtMbg_Bahaye_DarAmad_Barname.TabIndex = 176;
            // 
            // txtMbg_Maliyat_Bahaye_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Name = "txtMbg_Maliyat_Bahaye_DarAmad_Barname";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = "0";
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Location = new System.Drawing.Point(153, 300);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.Size = new System.Drawing.Size(100, 17);
            this.txtMbg_Maliyat_Bahaye_DarAmad_Barname.TabIndex = 177;
            // 
            // txtMbg_Maliyat_DarAmad_Barname
            // 
            this.txtMbg_Maliyat_DarAmad_Barname.Name = "txtMbg_Maliyat_DarAmad_Barname";
            this.txtMbg_Maliyat_DarAmad_Barname.Text = "0";
            this.txtMbg_Maliyat_DarAmad_Barname.Location = new System.Drawing.Point(574, 300);
            this.txtMbg_Maliyat_DarAmad_Barname.Size = new System.Drawing.Size(100, 17);
            this.txtMbg_Maliyat_DarAmad_Barname.TabIndex = 178;
            // 
            // txtMbg_DarAmad_Barname
            // 
            this.txtMbg_DarAmad_Barname.Name = "txtMbg_DarAmad_Barname";
            this.txtMbg_DarAmad_Barname.Text = "0";
            this.txtMbg_DarAmad_Barname.Location = new System.Drawing.Point(794, 300);
            this.txtMbg_DarAmad_Barname.Size = new System.Drawing.Size(100, 17);
            this.txtMbg_DarAmad_Barname.TabIndex = 179;
            // 
            // label55
            // 
            this.label55.Name = "label55";
            this.label55.Text = "جمع درآمد بارنامه :";
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(896, 301);
            this.label55.TabIndex = 180;
            // 
            // label66
            // 
            this.label66.Name = "label66";
            this.label66.Text = "مالیات درآمد بارنامه :";
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(676, 301);
            this.label66.TabIndex = 181;
            // 
            // label67
            // 
            this.label67.Name = "label67";
            this.label67.Text = "جمع بهای بارنامه :";
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(470, 301);
            this.label67.TabIndex = 182;
            // 
            // label68
            // 
            this.label68.Name = "label68";
            this.label68.Text = "مالیات بهای بارنامه :";
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(255, 301);
            this.label68.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "درآمد کرایه";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(931, 120);
            this.label2.TabIndex = 184;
            // 
            // txtSayer_DarAmad
            // 
            this.txtSayer_DarAmad.Name = "txtSayer_DarAmad";
            this.txtSayer_DarAmad.Location = new System.Drawing.Point(8, 50);
            this.txtSayer_DarAmad.Size = new System.Drawing.Size(220, 22);
            this.txtSayer_DarAmad.TabIndex = 185;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Text = "سایر درآمدها :";
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(264, 53);
            this.label36.TabIndex = 186;
            // 
            // dgDarAmadBim
            // 
            this.dgDarAmadBim.Name = "dgDarAmadBim";
            this.dgDarAmadBim.AllowUserToAddRows = false;
            this.dgDarAmadBim.Location = new System.Drawing.Point(498, 138);
            this.dgDarAmadBim.Size = new System.Drawing.Size(240, 64);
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
            this.label51.Text = "درآمد بیمه";
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(689, 120);
            this.label51.TabIndex = 188;
            // 
            // Cd_Moen_dgDarAmadBim
            // 
            this.Cd_Moen_dgDarAmadBim.Name = "Cd_Moen_dgDarAmadBim";
            this.Cd_Moen_dgDarAmadBim.HeaderText = "کد معین";
            this.Cd_Moen_dgDarAmadBim.DataPropertyName = "Cd_Moen_dgDarAmadBim";
            // 
            // Nam_Moen_dgDarAmadBim
            // 
            this.Nam_Moen_dgDarAmadBim.Name = "Nam_Moen_dgDarAmadBim";
            this.Nam_Moen_dgDarAmadBim.HeaderText = "نام معین";
            this.Nam_Moen_dgDarAmadBim.DataPropertyName = "Nam_Moen_dgDarAmadBim";
            // 
            // Cd_Tafsl_dgDarAmadBim
            // 
            this.Cd_Tafsl_dgDarAmadBim.Name = "Cd_Tafsl_dgDarAmadBim";
            this.Cd_Tafsl_dgDarAmadBim.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgDarAmadBim.DataPropertyName = "Cd_Tafsl_dgDarAmadBim";
            // 
            // Nam_Tafsl_dgDarAmadBim
            // 
            this.Nam_Tafsl_dgDarAmadBim.Name = "Nam_Tafsl_dgDarAmadBim";
            this.Nam_Tafsl_dgDarAmadBim.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgDarAmadBim.DataPropertyName = "Nam_Tafsl_dgDarAmadBim";
            // 
            // Name_tbl_Hesab_dgDarAmadBim
            // 
            this.Name_tbl_Hesab_dgDarAmadBim.Name = "Name_tbl_Hesab_dgDarAmadBim";
            this.Name_tbl_Hesab_dgDarAmadBim.Visible = false;
            this.Name_tbl_Hesab_dgDarAmadBim.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgDarAmadBim.DataPropertyName = "Name_tbl_Hesab_dgDarAmadBim";
            // 
            // ID_tbl_Hesab_dgDarAmadBim
            // 
            this.ID_tbl_Hesab_dgDarAmadBim.Name = "ID_tbl_Hesab_dgDarAmadBim";
            this.ID_tbl_Hesab_dgDarAmadBim.Visible = false;
            this.ID_tbl_Hesab_dgDarAmadBim.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgDarAmadBim.DataPropertyName = "ID_tbl_Hesab_dgDarAmadBim";
            // 
            // Mbg_dgDarAmadBim
            // 
            this.Mbg_dgDarAmadBim.Name = "Mbg_dgDarAmadBim";
            this.Mbg_dgDarAmadBim.HeaderText = "مبلغ";
            this.Mbg_dgDarAmadBim.DataPropertyName = "Mbg_dgDarAmadBim";
            // 
            // Mbg_Maliyat_dgDarAmadBim
            // 
            this.Mbg_Maliyat_dgDarAmadBim.Name = "Mbg_Maliyat_dgDarAmadBim";
            this.Mbg_Maliyat_dgDarAmadBim.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgDarAmadBim.DataPropertyName = "Mbg_Maliyat_dgDarAmadBim";
            // 
            // Darsad_Maliyat_dgDarAmadBim
            // 
            this.Darsad_Maliyat_dgDarAmadBim.Name = "Darsad_Maliyat_dgDarAmadBim";
            this.Darsad_Maliyat_dgDarAmadBim.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgDarAmadBim.DataPropertyName = "Darsad_Maliyat_dgDarAmadBim";
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Text = "درآمد سایر وجوه";
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(165, 120);
            this.label52.TabIndex = 189;
            // 
            // dgBahBim
            // 
            this.dgBahBim.Name = "dgBahBim";
            this.dgBahBim.AllowUserToAddRows = false;
            this.dgBahBim.Location = new System.Drawing.Point(498, 226);
            this.dgBahBim.Size = new System.Drawing.Size(240, 64);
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
            this.Name_tbl_Hesab_dgBahBim.Visible = false;
            this.Name_tbl_Hesab_dgBahBim.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgBahBim.DataPropertyName = "Name_tbl_Hesab_dgBahBim";
            // 
            // ID_tbl_Hesab_dgBahBim
            // 
            this.ID_tbl_Hesab_dgBahBim.Name = "ID_tbl_Hesab_dgBahBim";
            this.ID_tbl_Hesab_dgBahBim.Visible = false;
            this.ID_tbl_Hesab_dgBahBim.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgBahBim.DataPropertyName = "ID_tbl_Hesab_dgBahBim";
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
            this.ID_tbl_TarafHesab_dgBahBim.Visible = false;
            this.ID_tbl_TarafHesab_dgBahBim.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_dgBahBim.DataPropertyName = "ID_tbl_TarafHesab_dgBahBim";
            // 
            // P_User_dgBahBim
            // 
            this.P_User_dgBahBim.Name = "P_User_dgBahBim";
            this.P_User_dgBahBim.HeaderText = "پرداخت توسط مشتری";
            this.P_User_dgBahBim.DataPropertyName = "P_User_dgBahBim";
            // 
            // P_Sh_dgBahBim
            // 
            this.P_Sh_dgBahBim.Name = "P_Sh_dgBahBim";
            this.P_Sh_dgBahBim.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_dgBahBim.DataPropertyName = "P_Sh_dgBahBim";
            // 
            // label54
            // 
            this.label54.Name = "label54";
            this.label54.Text = "بهای بیمه";
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(694, 208);
            this.label54.TabIndex = 191;
            // 
            // dgBahBascol
            // 
            this.dgBahBascol.Name = "dgBahBascol";
            this.dgBahBascol.AllowUserToAddRows = false;
            this.dgBahBascol.Location = new System.Drawing.Point(251, 226);
            this.dgBahBascol.Size = new System.Drawing.Size(240, 64);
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
            this.dgDarAmadBascol.Location = new System.Drawing.Point(251, 138);
            this.dgDarAmadBascol.Size = new System.Drawing.Size(240, 64);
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
            this.label69.Text = "درآمد باسکول";
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(425, 120);
            this.label69.TabIndex = 194;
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
            this.Name_tbl_Hesab_dgBahBascol.Visible = false;
            this.Name_tbl_Hesab_dgBahBascol.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgBahBascol.DataPropertyName = "Name_tbl_Hesab_dgBahBascol";
            // 
            // ID_tbl_Hesab_dgBahBascol
            // 
            this.ID_tbl_Hesab_dgBahBascol.Name = "ID_tbl_Hesab_dgBahBascol";
            this.ID_tbl_Hesab_dgBahBascol.Visible = false;
            this.ID_tbl_Hesab_dgBahBascol.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgBahBascol.DataPropertyName = "ID_tbl_Hesab_dgBahBascol";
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
            this.ID_tbl_TarafHesab_dgBahBascol.Visible = false;
            this.ID_tbl_TarafHesab_dgBahBascol.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_dgBahBascol.DataPropertyName = "ID_tbl_TarafHesab_dgBahBascol";
            // 
            // P_User_dgBahBascol
            // 
            this.P_User_dgBahBascol.Name = "P_User_dgBahBascol";
            this.P_User_dgBahBascol.HeaderText = "پرداخت توسط مشتری";
            this.P_User_dgBahBascol.DataPropertyName = "P_User_dgBahBascol";
            // 
            // P_Sh_dgBahBascol
            // 
            this.P_Sh_dgBahBascol.Name = "P_Sh_dgBahBascol";
            this.P_Sh_dgBahBascol.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_dgBahBascol.DataPropertyName = "P_Sh_dgBahBascol";
            // 
            // Cd_Moen_dgDarAmadBascol
            // 
            this.Cd_Moen_dgDarAmadBascol.Name = "Cd_Moen_dgDarAmadBascol";
            this.Cd_Moen_dgDarAmadBascol.HeaderText = "کد معین";
            this.Cd_Moen_dgDarAmadBascol.DataPropertyName = "Cd_Moen_dgDarAmadBascol";
            // 
            // Nam_Moen_dgDarAmadBascol
            // 
            this.Nam_Moen_dgDarAmadBascol.Name = "Nam_Moen_dgDarAmadBascol";
            this.Nam_Moen_dgDarAmadBascol.HeaderText = "نام معین";
            this.Nam_Moen_dgDarAmadBascol.DataPropertyName = "Nam_Moen_dgDarAmadBascol";
            // 
            // Cd_Tafsl_dgDarAmadBascol
            // 
            this.Cd_Tafsl_dgDarAmadBascol.Name = "Cd_Tafsl_dgDarAmadBascol";
            this.Cd_Tafsl_dgDarAmadBascol.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgDarAmadBascol.DataPropertyName = "Cd_Tafsl_dgDarAmadBascol";
            // 
            // Nam_Tafsl_dgDarAmadBascol
            // 
            this.Nam_Tafsl_dgDarAmadBascol.Name = "Nam_Tafsl_dgDarAmadBascol";
            this.Nam_Tafsl_dgDarAmadBascol.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgDarAmadBascol.DataPropertyName = "Nam_Tafsl_dgDarAmadBascol";
            // 
            // Name_tbl_Hesab_dgDarAmadBascol
            // 
            this.Name_tbl_Hesab_dgDarAmadBascol.Name = "Name_tbl_Hesab_dgDarAmadBascol";
            this.Name_tbl_Hesab_dgDarAmadBascol.Visible = false;
            this.Name_tbl_Hesab_dgDarAmadBascol.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgDarAmadBascol.DataPropertyName = "Name_tbl_Hesab_dgDarAmadBascol";
            // 
            // ID_tbl_Hesab_dgDarAmadBascol
            // 
            this.ID_tbl_Hesab_dgDarAmadBascol.Name = "ID_tbl_Hesab_dgDarAmadBascol";
            this.ID_tbl_Hesab_dgDarAmadBascol.Visible = false;
            this.ID_tbl_Hesab_dgDarAmadBascol.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgDarAmadBascol.DataPropertyName = "ID_tbl_Hesab_dgDarAmadBascol";
            // 
            // Mbg_dgDarAmadBascol
            // 
            this.Mbg_dgDarAmadBascol.Name = "Mbg_dgDarAmadBascol";
            this.Mbg_dgDarAmadBascol.HeaderText = "مبلغ";
            this.Mbg_dgDarAmadBascol.DataPropertyName = "Mbg_dgDarAmadBascol";
            // 
            // Mbg_Maliyat_dgDarAmadBascol
            // 
            this.Mbg_Maliyat_dgDarAmadBascol.Name = "Mbg_Maliyat_dgDarAmadBascol";
            this.Mbg_Maliyat_dgDarAmadBascol.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgDarAmadBascol.DataPropertyName = "Mbg_Maliyat_dgDarAmadBascol";
            // 
            // Darsad_Maliyat_dgDarAmadBascol
            // 
            this.Darsad_Maliyat_dgDarAmadBascol.Name = "Darsad_Maliyat_dgDarAmadBascol";
            this.Darsad_Maliyat_dgDarAmadBascol.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgDarAmadBascol.DataPropertyName = "Darsad_Maliyat_dgDarAmadBascol";
            // 
            // label70
            // 
            this.label70.Name = "label70";
            this.label70.Text = "بهای باسکول";
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(430, 208);
            this.label70.TabIndex = 195;
            // 
            // dgBahSayer
            // 
            this.dgBahSayer.Name = "dgBahSayer";
            this.dgBahSayer.AllowUserToAddRows = false;
            this.dgBahSayer.Location = new System.Drawing.Point(4, 226);
            this.dgBahSayer.Size = new System.Drawing.Size(240, 64);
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
            this.dgDarAmadSayer.Location = new System.Drawing.Point(4, 138);
            this.dgDarAmadSayer.Size = new System.Drawing.Size(240, 64);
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
            this.label71.Text = "بهای سایر وجوه";
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(170, 208);
            this.label71.TabIndex = 198;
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
            this.Name_tbl_Hesab_dgBahSayer.Visible = false;
            this.Name_tbl_Hesab_dgBahSayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgBahSayer.DataPropertyName = "Name_tbl_Hesab_dgBahSayer";
            // 
            // ID_tbl_Hesab_dgBahSayer
            // 
            this.ID_tbl_Hesab_dgBahSayer.Name = "ID_tbl_Hesab_dgBahSayer";
            this.ID_tbl_Hesab_dgBahSayer.Visible = false;
            this.ID_tbl_Hesab_dgBahSayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgBahSayer.DataPropertyName = "ID_tbl_Hesab_dgBahSayer";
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
            this.ID_tbl_TarafHesab_dgBahSayer.Visible = false;
            this.ID_tbl_TarafHesab_dgBahSayer.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_dgBahSayer.DataPropertyName = "ID_tbl_TarafHesab_dgBahSayer";
            // 
            // P_User_dgBahSayer
            // 
            this.P_User_dgBahSayer.Name = "P_User_dgBahSayer";
            this.P_User_dgBahSayer.HeaderText = "پرداخت توسط مشتری";
            this.P_User_dgBahSayer.DataPropertyName = "P_User_dgBahSayer";
            // 
            // P_Sh_dgBahSayer
            // 
            this.P_Sh_dgBahSayer.Name = "P_Sh_dgBahSayer";
            this.P_Sh_dgBahSayer.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_dgBahSayer.DataPropertyName = "P_Sh_dgBahSayer";
            // 
            // Cd_Moen_dgDarAmadSayer
            // 
            this.Cd_Moen_dgDarAmadSayer.Name = "Cd_Moen_dgDarAmadSayer";
            this.Cd_Moen_dgDarAmadSayer.HeaderText = "کد معین";
            this.Cd_Moen_dgDarAmadSayer.DataPropertyName = "Cd_Moen_dgDarAmadSayer";
            // 
            // Nam_Moen_dgDarAmadSayer
            // 
            this.Nam_Moen_dgDarAmadSayer.Name = "Nam_Moen_dgDarAmadSayer";
            this.Nam_Moen_dgDarAmadSayer.HeaderText = "نام معین";
            this.Nam_Moen_dgDarAmadSayer.DataPropertyName = "Nam_Moen_dgDarAmadSayer";
            // 
            // Cd_Tafsl_dgDarAmadSayer
            // 
            this.Cd_Tafsl_dgDarAmadSayer.Name = "Cd_Tafsl_dgDarAmadSayer";
            this.Cd_Tafsl_dgDarAmadSayer.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_dgDarAmadSayer.DataPropertyName = "Cd_Tafsl_dgDarAmadSayer";
            // 
            // Nam_Tafsl_dgDarAmadSayer
            // 
            this.Nam_Tafsl_dgDarAmadSayer.Name = "Nam_Tafsl_dgDarAmadSayer";
            this.Nam_Tafsl_dgDarAmadSayer.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_dgDarAmadSayer.DataPropertyName = "Nam_Tafsl_dgDarAmadSayer";
            // 
            // Name_tbl_Hesab_dgDarAmadSayer
            // 
            this.Name_tbl_Hesab_dgDarAmadSayer.Name = "Name_tbl_Hesab_dgDarAmadSayer";
            this.Name_tbl_Hesab_dgDarAmadSayer.Visible = false;
            this.Name_tbl_Hesab_dgDarAmadSayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_dgDarAmadSayer.DataPropertyName = "Name_tbl_Hesab_dgDarAmadSayer";
            // 
            // ID_tbl_Hesab_dgDarAmadSayer
            // 
            this.ID_tbl_Hesab_dgDarAmadSayer.Name = "ID_tbl_Hesab_dgDarAmadSayer";
            this.ID_tbl_Hesab_dgDarAmadSayer.Visible = false;
            this.ID_tbl_Hesab_dgDarAmadSayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_dgDarAmadSayer.DataPropertyName = "ID_tbl_Hesab_dgDarAmadSayer";
            // 
            // Mbg_dgDarAmadSayer
            // 
            this.Mbg_dgDarAmadSayer.Name = "Mbg_dgDarAmadSayer";
            this.Mbg_dgDarAmadSayer.HeaderText = "مبلغ";
            this.Mbg_dgDarAmadSayer.DataPropertyName = "Mbg_dgDarAmadSayer";
            // 
            // Mbg_Maliyat_dgDarAmadSayer
            // 
            this.Mbg_Maliyat_dgDarAmadSayer.Name = "Mbg_Maliyat_dgDarAmadSayer";
            this.Mbg_Maliyat_dgDarAmadSayer.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_dgDarAmadSayer.DataPropertyName = "Mbg_Maliyat_dgDarAmadSayer";
            // 
            // Darsad_Maliyat_dgDarAmadSayer
            // 
            this.Darsad_Maliyat_dgDarAmadSayer.Name = "Darsad_Maliyat_dgDarAmadSayer";
            this.Darsad_Maliyat_dgDarAmadSayer.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_dgDarAmadSayer.DataPropertyName = "Darsad_Maliyat_dgDarAmadSayer";
            // 
            // btnSayer_Vojoh
            // 
            this.btnSayer_Vojoh.Name = "btnSayer_Vojoh";
            this.btnSayer_Vojoh.Text = "سایر وجوه";
            this.btnSayer_Vojoh.Location = new System.Drawing.Point(411, 324);
            this.btnSayer_Vojoh.Size = new System.Drawing.Size(110, 28);
            this.btnSayer_Vojoh.TabIndex = 199;
            // 
            // p13
            // 
            this.p13.Name = "p13";
            this.p13.Text = "چاپ 13";
            // 
            // p14
            // 
            this.p14.Name = "p14";
            this.p14.Text = "چاپ 14";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "پیامک و ایمیل";
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Text = "ارسال پیامک به مشتری";
            this.SmsCustomer.Click += new System.EventHandler(this.SmsCustomer_Click);
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Text = "ارسال فاکتور A5 به ایمیل مشتری";
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Text = "ارسال فاکتور A5 به ایمیل مدیر عامل شرکت";
            // 
            // toolStripComboBox3
            // 
            this.toolStripComboBox3.Name = "toolStripComboBox3";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "ارسال فاکتور A4 به ایمیل";
            // 
            // EmailCustomer1
            // 
            this.EmailCustomer1.Name = "EmailCustomer1";
            this.EmailCustomer1.Text = "ارسال فاکتور A4 به ایمیل مشتری";
            this.EmailCustomer1.Click += new System.EventHandler(this.EmailCustomer1_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Text = "ارسال فاکتور A4 به ایمیل مدیر عامل شرکت";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Text = "ساعت پر :";
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(761, 37);
            this.label72.TabIndex = 200;
            // 
            // timPicker_Tm_Barname1
            // 
            this.timPicker_Tm_Barname1.Name = "timPicker_Tm_Barname1";
            this.timPicker_Tm_Barname1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timPicker_Tm_Barname1.CustomFormat = "HH:mm";
            this.timPicker_Tm_Barname1.ShowUpDown = true;
            this.timPicker_Tm_Barname1.Location = new System.Drawing.Point(679, 34);
            this.timPicker_Tm_Barname1.Size = new System.Drawing.Size(80, 22);
            this.timPicker_Tm_Barname1.TabIndex = 201;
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
            this.Tm_Barname.HeaderText = "ساعت خالی";
            this.Tm_Barname.DataPropertyName = "Tm_Barname";
            // 
            // Tm_Barname1
            // 
            this.Tm_Barname1.Name = "Tm_Barname1";
            this.Tm_Barname1.HeaderText = "ساعت پر";
            this.Tm_Barname1.DataPropertyName = "Tm_Barname1";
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
            this.Nam_Taraf_Barname.HeaderText = "نام گیرنده";
            this.Nam_Taraf_Barname.DataPropertyName = "Nam_Taraf_Barname";
            // 
            // Nationalid_Taraf_Barname
            // 
            this.Nationalid_Taraf_Barname.Name = "Nationalid_Taraf_Barname";
            this.Nationalid_Taraf_Barname.HeaderText = "کد ملی";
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
            this.ID_tbl_Comp_Barbari.Visible = false;
            this.ID_tbl_Comp_Barbari.HeaderText = "آیدی شرکت باربری";
            this.ID_tbl_Comp_Barbari.DataPropertyName = "ID_tbl_Comp_Barbari";
            // 
            // ID_tbl_Khod
            // 
            this.ID_tbl_Khod.Name = "ID_tbl_Khod";
            this.ID_tbl_Khod.Visible = false;
            this.ID_tbl_Khod.HeaderText = "کد جدول خودرو";
            this.ID_tbl_Khod.DataPropertyName = "ID_tbl_Khod";
            // 
            // ID_tbl_Barname
            // 
            this.ID_tbl_Barname.Name = "ID_tbl_Barname";
            this.ID_tbl_Barname.Visible = false;
            this.ID_tbl_Barname.HeaderText = "آیدی جدول بارنامه";
            this.ID_tbl_Barname.DataPropertyName = "ID_tbl_Barname";
            // 
            // Cd_Moen_DarAmadKeraye
            // 
            this.Cd_Moen_DarAmadKeraye.Name = "Cd_Moen_DarAmadKeraye";
            this.Cd_Moen_DarAmadKeraye.HeaderText = "کد معین درآمد کرایه";
            this.Cd_Moen_DarAmadKeraye.DataPropertyName = "Cd_Moen_DarAmadKeraye";
            // 
            // Nam_Moen_DarAmadKeraye
            // 
            this.Nam_Moen_DarAmadKeraye.Name = "Nam_Moen_DarAmadKeraye";
            this.Nam_Moen_DarAmadKeraye.HeaderText = "نام معین درآمد کرایه";
            this.Nam_Moen_DarAmadKeraye.DataPropertyName = "Nam_Moen_DarAmadKeraye";
            // 
            // Cd_Tafsl_DarAmadKeraye
            // 
            this.Cd_Tafsl_DarAmadKeraye.Name = "Cd_Tafsl_DarAmadKeraye";
            this.Cd_Tafsl_DarAmadKeraye.HeaderText = "کد تفصیل درآمد کرایه";
            this.Cd_Tafsl_DarAmadKeraye.DataPropertyName = "Cd_Tafsl_DarAmadKeraye";
            // 
            // Nam_Tafsl_DarAmadKeraye
            // 
            this.Nam_Tafsl_DarAmadKeraye.Name = "Nam_Tafsl_DarAmadKeraye";
            this.Nam_Tafsl_DarAmadKeraye.HeaderText = "نام تفصیل درآمد کرایه";
            this.Nam_Tafsl_DarAmadKeraye.DataPropertyName = "Nam_Tafsl_DarAmadKeraye";
            // 
            // Name_tbl_Hesab_DarAmadKeraye
            // 
            this.Name_tbl_Hesab_DarAmadKeraye.Name = "Name_tbl_Hesab_DarAmadKeraye";
            this.Name_tbl_Hesab_DarAmadKeraye.Visible = false;
            this.Name_tbl_Hesab_DarAmadKeraye.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmadKeraye.DataPropertyName = "Name_tbl_Hesab_DarAmadKeraye";
            // 
            // ID_tbl_Hesab_DarAmadKeraye
            // 
            this.ID_tbl_Hesab_DarAmadKeraye.Name = "ID_tbl_Hesab_DarAmadKeraye";
            this.ID_tbl_Hesab_DarAmadKeraye.Visible = false;
            this.ID_tbl_Hesab_DarAmadKeraye.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmadKeraye.DataPropertyName = "ID_tbl_Hesab_DarAmadKeraye";
            // 
            // Mbg_DarAmadKeraye
            // 
            this.Mbg_DarAmadKeraye.Name = "Mbg_DarAmadKeraye";
            this.Mbg_DarAmadKeraye.HeaderText = "مبلغ درآمد کرایه";
            this.Mbg_DarAmadKeraye.DataPropertyName = "Mbg_DarAmadKeraye";
            // 
            // Mbg_Maliyat_DarAmadKeraye
            // 
            this.Mbg_Maliyat_DarAmadKeraye.Name = "Mbg_Maliyat_DarAmadKeraye";
            this.Mbg_Maliyat_DarAmadKeraye.HeaderText = "مبلغ مالیات درآمد کرایه";
            this.Mbg_Maliyat_DarAmadKeraye.DataPropertyName = "Mbg_Maliyat_DarAmadKeraye";
            // 
            // Darsad_Maliyat_DarAmadKeraye
            // 
            this.Darsad_Maliyat_DarAmadKeraye.Name = "Darsad_Maliyat_DarAmadKeraye";
            this.Darsad_Maliyat_DarAmadKeraye.HeaderText = "درصد مالیات درآمد کرایه";
            this.Darsad_Maliyat_DarAmadKeraye.DataPropertyName = "Darsad_Maliyat_DarAmadKeraye";
            // 
            // Cd_Moen_BahKeraye
            // 
            this.Cd_Moen_BahKeraye.Name = "Cd_Moen_BahKeraye";
            this.Cd_Moen_BahKeraye.HeaderText = "کد معین بهای کرایه";
            this.Cd_Moen_BahKeraye.DataPropertyName = "Cd_Moen_BahKeraye";
            // 
            // Nam_Moen_BahKeraye
            // 
            this.Nam_Moen_BahKeraye.Name = "Nam_Moen_BahKeraye";
            this.Nam_Moen_BahKeraye.HeaderText = "نام معین بهای کرایه";
            this.Nam_Moen_BahKeraye.DataPropertyName = "Nam_Moen_BahKeraye";
            // 
            // Cd_Tafsl_BahKeraye
            // 
            this.Cd_Tafsl_BahKeraye.Name = "Cd_Tafsl_BahKeraye";
            this.Cd_Tafsl_BahKeraye.HeaderText = "کد تفصیل بهای کرایه";
            this.Cd_Tafsl_BahKeraye.DataPropertyName = "Cd_Tafsl_BahKeraye";
            // 
            // Nam_Tafsl_BahKeraye
            // 
            this.Nam_Tafsl_BahKeraye.Name = "Nam_Tafsl_BahKeraye";
            this.Nam_Tafsl_BahKeraye.HeaderText = "نام تفصیل بهای کرایه";
            this.Nam_Tafsl_BahKeraye.DataPropertyName = "Nam_Tafsl_BahKeraye";
            // 
            // Name_tbl_Hesab_BahKeraye
            // 
            this.Name_tbl_Hesab_BahKeraye.Name = "Name_tbl_Hesab_BahKeraye";
            this.Name_tbl_Hesab_BahKeraye.Visible = false;
            this.Name_tbl_Hesab_BahKeraye.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BahKeraye.DataPropertyName = "Name_tbl_Hesab_BahKeraye";
            // 
            // ID_tbl_Hesab_BahKeraye
            // 
            this.ID_tbl_Hesab_BahKeraye.Name = "ID_tbl_Hesab_BahKeraye";
            this.ID_tbl_Hesab_BahKeraye.Visible = false;
            this.ID_tbl_Hesab_BahKeraye.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BahKeraye.DataPropertyName = "ID_tbl_Hesab_BahKeraye";
            // 
            // Mbg_BahKeraye
            // 
            this.Mbg_BahKeraye.Name = "Mbg_BahKeraye";
            this.Mbg_BahKeraye.HeaderText = "مبلغ بهای کرایه";
            this.Mbg_BahKeraye.DataPropertyName = "Mbg_BahKeraye";
            // 
            // Mbg_Maliyat_BahKeraye
            // 
            this.Mbg_Maliyat_BahKeraye.Name = "Mbg_Maliyat_BahKeraye";
            this.Mbg_Maliyat_BahKeraye.HeaderText = "مبلغ مالیات بهای کرایه";
            this.Mbg_Maliyat_BahKeraye.DataPropertyName = "Mbg_Maliyat_BahKeraye";
            // 
            // Darsad_Maliyat_BahKeraye
            // 
            this.Darsad_Maliyat_BahKeraye.Name = "Darsad_Maliyat_BahKeraye";
            this.Darsad_Maliyat_BahKeraye.HeaderText = "درصد مالیات بهای کرایه";
            this.Darsad_Maliyat_BahKeraye.DataPropertyName = "Darsad_Maliyat_BahKeraye";
            // 
            // Name_TarafHesab_BahKeraye
            // 
            this.Name_TarafHesab_BahKeraye.Name = "Name_TarafHesab_BahKeraye";
            this.Name_TarafHesab_BahKeraye.HeaderText = "طرف حساب";
            this.Name_TarafHesab_BahKeraye.DataPropertyName = "Name_TarafHesab_BahKeraye";
            // 
            // ID_tbl_TarafHesab_BahKeraye
            // 
            this.ID_tbl_TarafHesab_BahKeraye.Name = "ID_tbl_TarafHesab_BahKeraye";
            this.ID_tbl_TarafHesab_BahKeraye.Visible = false;
            this.ID_tbl_TarafHesab_BahKeraye.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_BahKeraye.DataPropertyName = "ID_tbl_TarafHesab_BahKeraye";
            // 
            // P_User_BahKeraye
            // 
            this.P_User_BahKeraye.Name = "P_User_BahKeraye";
            this.P_User_BahKeraye.HeaderText = "پرداخت توسط مشتری";
            this.P_User_BahKeraye.DataPropertyName = "P_User_BahKeraye";
            // 
            // P_Sh_BahKeraye
            // 
            this.P_Sh_BahKeraye.Name = "P_Sh_BahKeraye";
            this.P_Sh_BahKeraye.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_BahKeraye.DataPropertyName = "P_Sh_BahKeraye";
            // 
            // Cd_Moen_DarAmadBim
            // 
            this.Cd_Moen_DarAmadBim.Name = "Cd_Moen_DarAmadBim";
            this.Cd_Moen_DarAmadBim.HeaderText = "کد معین درآمد بیمه";
            this.Cd_Moen_DarAmadBim.DataPropertyName = "Cd_Moen_DarAmadBim";
            // 
            // Nam_Moen_DarAmadBim
            // 
            this.Nam_Moen_DarAmadBim.Name = "Nam_Moen_DarAmadBim";
            this.Nam_Moen_DarAmadBim.HeaderText = "نام معین درآمد بیمه";
            this.Nam_Moen_DarAmadBim.DataPropertyName = "Nam_Moen_DarAmadBim";
            // 
            // Cd_Tafsl_DarAmadBim
            // 
            this.Cd_Tafsl_DarAmadBim.Name = "Cd_Tafsl_DarAmadBim";
            this.Cd_Tafsl_DarAmadBim.HeaderText = "کد تفصیل درآمد بیمه";
            this.Cd_Tafsl_DarAmadBim.DataPropertyName = "Cd_Tafsl_DarAmadBim";
            // 
            // Nam_Tafsl_DarAmadBim
            // 
            this.Nam_Tafsl_DarAmadBim.Name = "Nam_Tafsl_DarAmadBim";
            this.Nam_Tafsl_DarAmadBim.HeaderText = "نام تفصیل درآمد بیمه";
            this.Nam_Tafsl_DarAmadBim.DataPropertyName = "Nam_Tafsl_DarAmadBim";
            // 
            // Name_tbl_Hesab_DarAmadBim
            // 
            this.Name_tbl_Hesab_DarAmadBim.Name = "Name_tbl_Hesab_DarAmadBim";
            this.Name_tbl_Hesab_DarAmadBim.Visible = false;
            this.Name_tbl_Hesab_DarAmadBim.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmadBim.DataPropertyName = "Name_tbl_Hesab_DarAmadBim";
            // 
            // ID_tbl_Hesab_DarAmadBim
            // 
            this.ID_tbl_Hesab_DarAmadBim.Name = "ID_tbl_Hesab_DarAmadBim";
            this.ID_tbl_Hesab_DarAmadBim.Visible = false;
            this.ID_tbl_Hesab_DarAmadBim.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmadBim.DataPropertyName = "ID_tbl_Hesab_DarAmadBim";
            // 
            // Mbg_DarAmadBim
            // 
            this.Mbg_DarAmadBim.Name = "Mbg_DarAmadBim";
            this.Mbg_DarAmadBim.HeaderText = "مبلغ درآمد بیمه";
            this.Mbg_DarAmadBim.DataPropertyName = "Mbg_DarAmadBim";
            // 
            // Mbg_Maliyat_DarAmadBim
            // 
            this.Mbg_Maliyat_DarAmadBim.Name = "Mbg_Maliyat_DarAmadBim";
            this.Mbg_Maliyat_DarAmadBim.HeaderText = "مبلغ مالیات درآمد بیمه";
            this.Mbg_Maliyat_DarAmadBim.DataPropertyName = "Mbg_Maliyat_DarAmadBim";
            // 
            // Darsad_Maliyat_DarAmadBim
            // 
            this.Darsad_Maliyat_DarAmadBim.Name = "Darsad_Maliyat_DarAmadBim";
            this.Darsad_Maliyat_DarAmadBim.HeaderText = "درصد مالیات درآمد بیمه";
            this.Darsad_Maliyat_DarAmadBim.DataPropertyName = "Darsad_Maliyat_DarAmadBim";
            // 
            // Cd_Moen_BahBim
            // 
            this.Cd_Moen_BahBim.Name = "Cd_Moen_BahBim";
            this.Cd_Moen_BahBim.HeaderText = "کد معین بهای بیمه";
            this.Cd_Moen_BahBim.DataPropertyName = "Cd_Moen_BahBim";
            // 
            // Nam_Moen_BahBim
            // 
            this.Nam_Moen_BahBim.Name = "Nam_Moen_BahBim";
            this.Nam_Moen_BahBim.HeaderText = "نام معین بهای بیمه";
            this.Nam_Moen_BahBim.DataPropertyName = "Nam_Moen_BahBim";
            // 
            // Cd_Tafsl_BahBim
            // 
            this.Cd_Tafsl_BahBim.Name = "Cd_Tafsl_BahBim";
            this.Cd_Tafsl_BahBim.HeaderText = "کد تفصیل بهای بیمه";
            this.Cd_Tafsl_BahBim.DataPropertyName = "Cd_Tafsl_BahBim";
            // 
            // Nam_Tafsl_BahBim
            // 
            this.Nam_Tafsl_BahBim.Name = "Nam_Tafsl_BahBim";
            this.Nam_Tafsl_BahBim.HeaderText = "نام تفصیل بهای بیمه";
            this.Nam_Tafsl_BahBim.DataPropertyName = "Nam_Tafsl_BahBim";
            // 
            // Name_tbl_Hesab_BahBim
            // 
            this.Name_tbl_Hesab_BahBim.Name = "Name_tbl_Hesab_BahBim";
            this.Name_tbl_Hesab_BahBim.Visible = false;
            this.Name_tbl_Hesab_BahBim.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BahBim.DataPropertyName = "Name_tbl_Hesab_BahBim";
            // 
            // ID_tbl_Hesab_BahBim
            // 
            this.ID_tbl_Hesab_BahBim.Name = "ID_tbl_Hesab_BahBim";
            this.ID_tbl_Hesab_BahBim.Visible = false;
            this.ID_tbl_Hesab_BahBim.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BahBim.DataPropertyName = "ID_tbl_Hesab_BahBim";
            // 
            // Mbg_BahBim
            // 
            this.Mbg_BahBim.Name = "Mbg_BahBim";
            this.Mbg_BahBim.HeaderText = "مبلغ بهای بیمه";
            this.Mbg_BahBim.DataPropertyName = "Mbg_BahBim";
            // 
            // Mbg_Maliyat_BahBim
            // 
            this.Mbg_Maliyat_BahBim.Name = "Mbg_Maliyat_BahBim";
            this.Mbg_Maliyat_BahBim.HeaderText = "مبلغ مالیات بهای بیمه";
            this.Mbg_Maliyat_BahBim.DataPropertyName = "Mbg_Maliyat_BahBim";
            // 
            // Darsad_Maliyat_BahBim
            // 
            this.Darsad_Maliyat_BahBim.Name = "Darsad_Maliyat_BahBim";
            this.Darsad_Maliyat_BahBim.HeaderText = "درصد مالیات بهای بیمه";
            this.Darsad_Maliyat_BahBim.DataPropertyName = "Darsad_Maliyat_BahBim";
            // 
            // Name_TarafHesab_BahBim
            // 
            this.Name_TarafHesab_BahBim.Name = "Name_TarafHesab_BahBim";
            this.Name_TarafHesab_BahBim.HeaderText = "طرف حساب";
            this.Name_TarafHesab_BahBim.DataPropertyName = "Name_TarafHesab_BahBim";
            // 
            // ID_tbl_TarafHesab_BahBim
            // 
            this.ID_tbl_TarafHesab_BahBim.Name = "ID_tbl_TarafHesab_BahBim";
            this.ID_tbl_TarafHesab_BahBim.Visible = false;
            this.ID_tbl_TarafHesab_BahBim.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_BahBim.DataPropertyName = "ID_tbl_TarafHesab_BahBim";
            // 
            // P_User_BahBim
            // 
            this.P_User_BahBim.Name = "P_User_BahBim";
            this.P_User_BahBim.HeaderText = "پرداخت توسط مشتری";
            this.P_User_BahBim.DataPropertyName = "P_User_BahBim";
            // 
            // P_Sh_BahBim
            // 
            this.P_Sh_BahBim.Name = "P_Sh_BahBim";
            this.P_Sh_BahBim.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_BahBim.DataPropertyName = "P_Sh_BahBim";
            // 
            // Cd_Moen_DarAmadBascol
            // 
            this.Cd_Moen_DarAmadBascol.Name = "Cd_Moen_DarAmadBascol";
            this.Cd_Moen_DarAmadBascol.HeaderText = "کد معین درآمد باسکول";
            this.Cd_Moen_DarAmadBascol.DataPropertyName = "Cd_Moen_DarAmadBascol";
            // 
            // Nam_Moen_DarAmadBascol
            // 
            this.Nam_Moen_DarAmadBascol.Name = "Nam_Moen_DarAmadBascol";
            this.Nam_Moen_DarAmadBascol.HeaderText = "نام معین درآمد باسکول";
            this.Nam_Moen_DarAmadBascol.DataPropertyName = "Nam_Moen_DarAmadBascol";
            // 
            // Cd_Tafsl_DarAmadBascol
            // 
            this.Cd_Tafsl_DarAmadBascol.Name = "Cd_Tafsl_DarAmadBascol";
            this.Cd_Tafsl_DarAmadBascol.HeaderText = "کد تفصیل درآمد باسکول";
            this.Cd_Tafsl_DarAmadBascol.DataPropertyName = "Cd_Tafsl_DarAmadBascol";
            // 
            // Nam_Tafsl_DarAmadBascol
            // 
            this.Nam_Tafsl_DarAmadBascol.Name = "Nam_Tafsl_DarAmadBascol";
            this.Nam_Tafsl_DarAmadBascol.HeaderText = "نام تفصیل درآمد باسکول";
            this.Nam_Tafsl_DarAmadBascol.DataPropertyName = "Nam_Tafsl_DarAmadBascol";
            // 
            // Name_tbl_Hesab_DarAmadBascol
            // 
            this.Name_tbl_Hesab_DarAmadBascol.Name = "Name_tbl_Hesab_DarAmadBascol";
            this.Name_tbl_Hesab_DarAmadBascol.Visible = false;
            this.Name_tbl_Hesab_DarAmadBascol.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmadBascol.DataPropertyName = "Name_tbl_Hesab_DarAmadBascol";
            // 
            // ID_tbl_Hesab_DarAmadBascol
            // 
            this.ID_tbl_Hesab_DarAmadBascol.Name = "ID_tbl_Hesab_DarAmadBascol";
            this.ID_tbl_Hesab_DarAmadBascol.Visible = false;
            this.ID_tbl_Hesab_DarAmadBascol.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmadBascol.DataPropertyName = "ID_tbl_Hesab_DarAmadBascol";
            // 
            // Mbg_DarAmadBascol
            // 
            this.Mbg_DarAmadBascol.Name = "Mbg_DarAmadBascol";
            this.Mbg_DarAmadBascol.HeaderText = "مبلغ درآمد باسکول";
            this.Mbg_DarAmadBascol.DataPropertyName = "Mbg_DarAmadBascol";
            // 
            // Mbg_Maliyat_DarAmadBascol
            // 
            this.Mbg_Maliyat_DarAmadBascol.Name = "Mbg_Maliyat_DarAmadBascol";
            this.Mbg_Maliyat_DarAmadBascol.HeaderText = "مبلغ مالیات درآمد باسکول";
            this.Mbg_Maliyat_DarAmadBascol.DataPropertyName = "Mbg_Maliyat_DarAmadBascol";
            // 
            // Darsad_Maliyat_DarAmadBascol
            // 
            this.Darsad_Maliyat_DarAmadBascol.Name = "Darsad_Maliyat_DarAmadBascol";
            this.Darsad_Maliyat_DarAmadBascol.HeaderText = "درصد مالیات درآمد باسکول";
            this.Darsad_Maliyat_DarAmadBascol.DataPropertyName = "Darsad_Maliyat_DarAmadBascol";
            // 
            // Cd_Moen_BahBascol
            // 
            this.Cd_Moen_BahBascol.Name = "Cd_Moen_BahBascol";
            this.Cd_Moen_BahBascol.HeaderText = "کد معین بهای باسکول";
            this.Cd_Moen_BahBascol.DataPropertyName = "Cd_Moen_BahBascol";
            // 
            // Nam_Moen_BahBascol
            // 
            this.Nam_Moen_BahBascol.Name = "Nam_Moen_BahBascol";
            this.Nam_Moen_BahBascol.HeaderText = "نام معین بهای باسکول";
            this.Nam_Moen_BahBascol.DataPropertyName = "Nam_Moen_BahBascol";
            // 
            // Cd_Tafsl_BahBascol
            // 
            this.Cd_Tafsl_BahBascol.Name = "Cd_Tafsl_BahBascol";
            this.Cd_Tafsl_BahBascol.HeaderText = "کد تفصیل بهای باسکول";
            this.Cd_Tafsl_BahBascol.DataPropertyName = "Cd_Tafsl_BahBascol";
            // 
            // Nam_Tafsl_BahBascol
            // 
            this.Nam_Tafsl_BahBascol.Name = "Nam_Tafsl_BahBascol";
            this.Nam_Tafsl_BahBascol.HeaderText = "نام تفصیل بهای باسکول";
            this.Nam_Tafsl_BahBascol.DataPropertyName = "Nam_Tafsl_BahBascol";
            // 
            // Name_tbl_Hesab_BahBascol
            // 
            this.Name_tbl_Hesab_BahBascol.Name = "Name_tbl_Hesab_BahBascol";
            this.Name_tbl_Hesab_BahBascol.Visible = false;
            this.Name_tbl_Hesab_BahBascol.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BahBascol.DataPropertyName = "Name_tbl_Hesab_BahBascol";
            // 
            // ID_tbl_Hesab_BahBascol
            // 
            this.ID_tbl_Hesab_BahBascol.Name = "ID_tbl_Hesab_BahBascol";
            this.ID_tbl_Hesab_BahBascol.Visible = false;
            this.ID_tbl_Hesab_BahBascol.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BahBascol.DataPropertyName = "ID_tbl_Hesab_BahBascol";
            // 
            // Mbg_BahBascol
            // 
            this.Mbg_BahBascol.Name = "Mbg_BahBascol";
            this.Mbg_BahBascol.HeaderText = "مبلغ بهای باسکول";
            this.Mbg_BahBascol.DataPropertyName = "Mbg_BahBascol";
            // 
            // Mbg_Maliyat_BahBascol
            // 
            this.Mbg_Maliyat_BahBascol.Name = "Mbg_Maliyat_BahBascol";
            this.Mbg_Maliyat_BahBascol.HeaderText = "مبلغ مالیات بهای باسکول";
            this.Mbg_Maliyat_BahBascol.DataPropertyName = "Mbg_Maliyat_BahBascol";
            // 
            // Darsad_Maliyat_BahBascol
            // 
            this.Darsad_Maliyat_BahBascol.Name = "Darsad_Maliyat_BahBascol";
            this.Darsad_Maliyat_BahBascol.HeaderText = "درصد مالیات بهای باسکول";
            this.Darsad_Maliyat_BahBascol.DataPropertyName = "Darsad_Maliyat_BahBascol";
            // 
            // Name_TarafHesab_BahBascol
            // 
            this.Name_TarafHesab_BahBascol.Name = "Name_TarafHesab_BahBascol";
            this.Name_TarafHesab_BahBascol.HeaderText = "طرف حساب";
            this.Name_TarafHesab_BahBascol.DataPropertyName = "Name_TarafHesab_BahBascol";
            // 
            // ID_tbl_TarafHesab_BahBascol
            // 
            this.ID_tbl_TarafHesab_BahBascol.Name = "ID_tbl_TarafHesab_BahBascol";
            this.ID_tbl_TarafHesab_BahBascol.Visible = false;
            this.ID_tbl_TarafHesab_BahBascol.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_BahBascol.DataPropertyName = "ID_tbl_TarafHesab_BahBascol";
            // 
            // P_User_BahBascol
            // 
            this.P_User_BahBascol.Name = "P_User_BahBascol";
            this.P_User_BahBascol.HeaderText = "پرداخت توسط مشتری";
            this.P_User_BahBascol.DataPropertyName = "P_User_BahBascol";
            // 
            // P_Sh_BahBascol
            // 
            this.P_Sh_BahBascol.Name = "P_Sh_BahBascol";
            this.P_Sh_BahBascol.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_BahBascol.DataPropertyName = "P_Sh_BahBascol";
            // 
            // Cd_Moen_DarAmadSayer
            // 
            this.Cd_Moen_DarAmadSayer.Name = "Cd_Moen_DarAmadSayer";
            this.Cd_Moen_DarAmadSayer.HeaderText = "کد معین درآمد سایر وجوه";
            this.Cd_Moen_DarAmadSayer.DataPropertyName = "Cd_Moen_DarAmadSayer";
            // 
            // Nam_Moen_DarAmadSayer
            // 
            this.Nam_Moen_DarAmadSayer.Name = "Nam_Moen_DarAmadSayer";
            this.Nam_Moen_DarAmadSayer.HeaderText = "نام معین درآمد سایر وجوه";
            this.Nam_Moen_DarAmadSayer.DataPropertyName = "Nam_Moen_DarAmadSayer";
            // 
            // Cd_Tafsl_DarAmadSayer
            // 
            this.Cd_Tafsl_DarAmadSayer.Name = "Cd_Tafsl_DarAmadSayer";
            this.Cd_Tafsl_DarAmadSayer.HeaderText = "کد تفصیل درآمد سایر وجوه";
            this.Cd_Tafsl_DarAmadSayer.DataPropertyName = "Cd_Tafsl_DarAmadSayer";
            // 
            // Nam_Tafsl_DarAmadSayer
            // 
            this.Nam_Tafsl_DarAmadSayer.Name = "Nam_Tafsl_DarAmadSayer";
            this.Nam_Tafsl_DarAmadSayer.HeaderText = "نام تفصیل درآمد سایر وجوه";
            this.Nam_Tafsl_DarAmadSayer.DataPropertyName = "Nam_Tafsl_DarAmadSayer";
            // 
            // Name_tbl_Hesab_DarAmadSayer
            // 
            this.Name_tbl_Hesab_DarAmadSayer.Name = "Name_tbl_Hesab_DarAmadSayer";
            this.Name_tbl_Hesab_DarAmadSayer.Visible = false;
            this.Name_tbl_Hesab_DarAmadSayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmadSayer.DataPropertyName = "Name_tbl_Hesab_DarAmadSayer";
            // 
            // ID_tbl_Hesab_DarAmadSayer
            // 
            this.ID_tbl_Hesab_DarAmadSayer.Name = "ID_tbl_Hesab_DarAmadSayer";
            this.ID_tbl_Hesab_DarAmadSayer.Visible = false;
            this.ID_tbl_Hesab_DarAmadSayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmadSayer.DataPropertyName = "ID_tbl_Hesab_DarAmadSayer";
            // 
            // Mbg_DarAmadSayer
            // 
            this.Mbg_DarAmadSayer.Name = "Mbg_DarAmadSayer";
            this.Mbg_DarAmadSayer.HeaderText = "مبلغ درآمد سایر وجوه";
            this.Mbg_DarAmadSayer.DataPropertyName = "Mbg_DarAmadSayer";
            // 
            // Mbg_Maliyat_DarAmadSayer
            // 
            this.Mbg_Maliyat_DarAmadSayer.Name = "Mbg_Maliyat_DarAmadSayer";
            this.Mbg_Maliyat_DarAmadSayer.HeaderText = "مبلغ مالیات درآمد سایر وجوه";
            this.Mbg_Maliyat_DarAmadSayer.DataPropertyName = "Mbg_Maliyat_DarAmadSayer";
            // 
            // Darsad_Maliyat_DarAmadSayer
            // 
            this.Darsad_Maliyat_DarAmadSayer.Name = "Darsad_Maliyat_DarAmadSayer";
            this.Darsad_Maliyat_DarAmadSayer.HeaderText = "درصد مالیات درآمد سایر وجوه";
            this.Darsad_Maliyat_DarAmadSayer.DataPropertyName = "Darsad_Maliyat_DarAmadSayer";
            // 
            // Cd_Moen_BahSayer
            // 
            this.Cd_Moen_BahSayer.Name = "Cd_Moen_BahSayer";
            this.Cd_Moen_BahSayer.HeaderText = "کد معین بهای سایر وجوه";
            this.Cd_Moen_BahSayer.DataPropertyName = "Cd_Moen_BahSayer";
            // 
            // Nam_Moen_BahSayer
            // 
            this.Nam_Moen_BahSayer.Name = "Nam_Moen_BahSayer";
            this.Nam_Moen_BahSayer.HeaderText = "نام معین بهای سایر وجوه";
            this.Nam_Moen_BahSayer.DataPropertyName = "Nam_Moen_BahSayer";
            // 
            // Cd_Tafsl_BahSayer
            // 
            this.Cd_Tafsl_BahSayer.Name = "Cd_Tafsl_BahSayer";
            this.Cd_Tafsl_BahSayer.HeaderText = "کد تفصیل بهای سایر وجوه";
            this.Cd_Tafsl_BahSayer.DataPropertyName = "Cd_Tafsl_BahSayer";
            // 
            // Nam_Tafsl_BahSayer
            // 
            this.Nam_Tafsl_BahSayer.Name = "Nam_Tafsl_BahSayer";
            this.Nam_Tafsl_BahSayer.HeaderText = "نام تفصیل بهای سایر وجوه";
            this.Nam_Tafsl_BahSayer.DataPropertyName = "Nam_Tafsl_BahSayer";
            // 
            // Name_tbl_Hesab_BahSayer
            // 
            this.Name_tbl_Hesab_BahSayer.Name = "Name_tbl_Hesab_BahSayer";
            this.Name_tbl_Hesab_BahSayer.Visible = false;
            this.Name_tbl_Hesab_BahSayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BahSayer.DataPropertyName = "Name_tbl_Hesab_BahSayer";
            // 
            // ID_tbl_Hesab_BahSayer
            // 
            this.ID_tbl_Hesab_BahSayer.Name = "ID_tbl_Hesab_BahSayer";
            this.ID_tbl_Hesab_BahSayer.Visible = false;
            this.ID_tbl_Hesab_BahSayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BahSayer.DataPropertyName = "ID_tbl_Hesab_BahSayer";
            // 
            // Mbg_BahSayer
            // 
            this.Mbg_BahSayer.Name = "Mbg_BahSayer";
            this.Mbg_BahSayer.HeaderText = "مبلغ بهای سایر وجوه";
            this.Mbg_BahSayer.DataPropertyName = "Mbg_BahSayer";
            // 
            // Mbg_Maliyat_BahSayer
            // 
            this.Mbg_Maliyat_BahSayer.Name = "Mbg_Maliyat_BahSayer";
            this.Mbg_Maliyat_BahSayer.HeaderText = "مبلغ مالیات بهای سایر وجوه";
            this.Mbg_Maliyat_BahSayer.DataPropertyName = "Mbg_Maliyat_BahSayer";
            // 
            // Darsad_Maliyat_BahSayer
            // 
            this.Darsad_Maliyat_BahSayer.Name = "Darsad_Maliyat_BahSayer";
            this.Darsad_Maliyat_BahSayer.HeaderText = "درصد مالیات بهای سایر وجوه";
            this.Darsad_Maliyat_BahSayer.DataPropertyName = "Darsad_Maliyat_BahSayer";
            // 
            // Name_TarafHesab_BahSayer
            // 
            this.Name_TarafHesab_BahSayer.Name = "Name_TarafHesab_BahSayer";
            this.Name_TarafHesab_BahSayer.HeaderText = "طرف حساب";
            this.Name_TarafHesab_BahSayer.DataPropertyName = "Name_TarafHesab_BahSayer";
            // 
            // ID_tbl_TarafHesab_BahSayer
            // 
            this.ID_tbl_TarafHesab_BahSayer.Name = "ID_tbl_TarafHesab_BahSayer";
            this.ID_tbl_TarafHesab_BahSayer.Visible = false;
            this.ID_tbl_TarafHesab_BahSayer.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab_BahSayer.DataPropertyName = "ID_tbl_TarafHesab_BahSayer";
            // 
            // P_User_BahSayer
            // 
            this.P_User_BahSayer.Name = "P_User_BahSayer";
            this.P_User_BahSayer.HeaderText = "پرداخت توسط مشتری";
            this.P_User_BahSayer.DataPropertyName = "P_User_BahSayer";
            // 
            // P_Sh_BahSayer
            // 
            this.P_Sh_BahSayer.Name = "P_Sh_BahSayer";
            this.P_Sh_BahSayer.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_BahSayer.DataPropertyName = "P_Sh_BahSayer";
            // 
            // BtnTakhfifat
            // 
            this.BtnTakhfifat.Name = "BtnTakhfifat";
            this.BtnTakhfifat.Text = "تخفیفات";
            this.BtnTakhfifat.Location = new System.Drawing.Point(4, 376);
            this.BtnTakhfifat.Size = new System.Drawing.Size(100, 28);
            this.BtnTakhfifat.TabIndex = 202;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "کد طرف حساب :";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(579, 13);
            this.label14.TabIndex = 203;
            // 
            // LblTakhfif_Radif_Darsad_Kala2
            // 
            this.LblTakhfif_Radif_Darsad_Kala2.Name = "LblTakhfif_Radif_Darsad_Kala2";
            this.LblTakhfif_Radif_Darsad_Kala2.Text = "تخفیف 2 ردیف(%) :";
            this.LblTakhfif_Radif_Darsad_Kala2.AutoSize = true;
            this.LblTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(610, 353);
            this.LblTakhfif_Radif_Darsad_Kala2.TabIndex = 204;
            // 
            // LblTakhfif_Radif_Megdar_Kala2
            // 
            this.LblTakhfif_Radif_Megdar_Kala2.Name = "LblTakhfif_Radif_Megdar_Kala2";
            this.LblTakhfif_Radif_Megdar_Kala2.Text = "مبلغ :";
            this.LblTakhfif_Radif_Megdar_Kala2.AutoSize = true;
            this.LblTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(523, 353);
            this.LblTakhfif_Radif_Megdar_Kala2.TabIndex = 205;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(431, 350);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 206;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(568, 350);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 207;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "تخفیف کل ردیف ها :";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(484, 382);
            this.label20.TabIndex = 208;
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
            this.Tedad.HeaderText = "تعداد کل واحد اصلی";
            this.Tedad.DataPropertyName = "Tedad";
            // 
            // Tedad1
            // 
            this.Tedad1.Name = "Tedad1";
            this.Tedad1.HeaderText = "تعداد کل واحد فرعی";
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
            // 
            // Takhfif_Radif_Darsad_Kala
            // 
            this.Takhfif_Radif_Darsad_Kala.Name = "Takhfif_Radif_Darsad_Kala";
            this.Takhfif_Radif_Darsad_Kala.HeaderText = "تخفیف (درصد)";
            this.Takhfif_Radif_Darsad_Kala.DataPropertyName = "Takhfif_Radif_Darsad_Kala";
            // 
            // Takhfif_Radif_Megdar_Kala2
            // 
            this.Takhfif_Radif_Megdar_Kala2.Name = "Takhfif_Radif_Megdar_Kala2";
            this.Takhfif_Radif_Megdar_Kala2.HeaderText = "تخفیف 2 (مقدار)";
            this.Takhfif_Radif_Megdar_Kala2.DataPropertyName = "Takhfif_Radif_Megdar_Kala2";
            // 
            // Takhfif_Radif_Darsad_Kala2
            // 
            this.Takhfif_Radif_Darsad_Kala2.Name = "Takhfif_Radif_Darsad_Kala2";
            this.Takhfif_Radif_Darsad_Kala2.HeaderText = "تخفیف 2 (درصد)";
            this.Takhfif_Radif_Darsad_Kala2.DataPropertyName = "Takhfif_Radif_Darsad_Kala2";
            // 
            // M_P_AZ_TK_Haz
            // 
            this.M_P_AZ_TK_Haz.Name = "M_P_AZ_TK_Haz";
            this.M_P_AZ_TK_Haz.HeaderText = "مبلغ پس از تخفیف و جمع هزینه سرشکن شده";
            this.M_P_AZ_TK_Haz.DataPropertyName = "M_P_AZ_TK_Haz";
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            this.Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.HeaderText = "مبلغ پس از تخفیف";
            this.Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            // 
            // M_AV_Radf_K
            // 
            this.M_AV_Radf_K.Name = "M_AV_Radf_K";
            this.M_AV_Radf_K.HeaderText = "مالیات عوارض هر ردیف از کالا";
            this.M_AV_Radf_K.DataPropertyName = "M_AV_Radf_K";
            // 
            // Mablagh_Khales_Radif
            // 
            this.Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.HeaderText = "مبلغ ناخالص";
            this.Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            // 
            // jj
            // 
            this.jj.Name = "jj";
            this.jj.HeaderText = "جایزه جنسی";
            this.jj.DataPropertyName = "jj";
            // 
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            // 
            // ID_tbl_Anbar
            // 
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Visible = false;
            this.ID_tbl_Anbar.HeaderText = "آیدی جدول انبار";
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Visible = false;
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            // 
            // MA_Radf_K
            // 
            this.MA_Radf_K.Name = "MA_Radf_K";
            this.MA_Radf_K.HeaderText = "درصد مالیات کالادر ردیف جاری";
            this.MA_Radf_K.DataPropertyName = "MA_Radf_K";
            // 
            // AV_Radf_K
            // 
            this.AV_Radf_K.Name = "AV_Radf_K";
            this.AV_Radf_K.HeaderText = "درصد عوارض کالادر ردیف جاری";
            this.AV_Radf_K.DataPropertyName = "AV_Radf_K";
            // 
            // MO_Az_FO_Kala
            // 
            this.MO_Az_FO_Kala.Name = "MO_Az_FO_Kala";
            this.MO_Az_FO_Kala.HeaderText = "کالا معاف از مالیات و عوارض فروش";
            this.MO_Az_FO_Kala.DataPropertyName = "MO_Az_FO_Kala";
            // 
            // ID_tbl_F_Aglm
            // 
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Visible = false;
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام فاکتور";
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            // 
            // Mablagh_Bah_Radif
            // 
            this.Mablagh_Bah_Radif.Name = "Mablagh_Bah_Radif";
            this.Mablagh_Bah_Radif.Visible = false;
            this.Mablagh_Bah_Radif.HeaderText = "مبلغ بهای تمام شده ردیف";
            this.Mablagh_Bah_Radif.DataPropertyName = "Mablagh_Bah_Radif";
            // 
            // Mogayese_Shode_Ast
            // 
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.Visible = false;
            this.Mogayese_Shode_Ast.HeaderText = "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد";
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            // 
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "چاپ A5 عمودی";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.TabItem = this.tabItem5;
            this.tabControlPanel5.Controls.Add(this.DGDarAmad);
            this.tabControlPanel5.Controls.Add(this.btnAdd_Row_DarAmad);
            this.tabControlPanel5.Controls.Add(this.btnDel_Row_DarAmad);
            this.tabControlPanel5.Controls.Add(this.label25);
            this.tabControlPanel5.Controls.Add(this.txtMbg_DarAmad);
            this.tabControlPanel5.Controls.Add(this.label17);
            this.tabControlPanel5.Controls.Add(this.txtMbg_Maliyat_DarAmad);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Size = new System.Drawing.Size(995, 514);
            this.tabControlPanel5.TabIndex = 209;
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "درآمدها";
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(471, 96);
            this.txtDesc_Factor.Size = new System.Drawing.Size(500, 22);
            this.txtDesc_Factor.TabIndex = 210;
            // 
            // DGDarAmad
            // 
            this.DGDarAmad.Name = "DGDarAmad";
            this.DGDarAmad.AllowUserToAddRows = false;
            this.DGDarAmad.Location = new System.Drawing.Point(4, 4);
            this.DGDarAmad.Size = new System.Drawing.Size(981, 340);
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
            this.label25.Text = "جمع درآمدها :";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(699, 357);
            this.label25.TabIndex = 212;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "مالیات درآمدها :";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(482, 357);
            this.label17.TabIndex = 213;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Visible = false;
            this.pictureBox1.Location = new System.Drawing.Point(866, 3836);
            this.pictureBox1.Size = new System.Drawing.Size(140, 22);
            this.pictureBox1.TabIndex = 214;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Text = "نحوه سرشکن هزینه :";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(665, 336);
            this.label26.TabIndex = 215;
            // 
            // DGHazine
            // 
            this.DGHazine.Name = "DGHazine";
            this.DGHazine.AllowUserToAddRows = false;
            this.DGHazine.Location = new System.Drawing.Point(4, 4);
            this.DGHazine.Size = new System.Drawing.Size(981, 320);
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
            this.DGHazine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGHazine_CellDoubleClick);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Text = "حذف ردیف";
            this.btnDel_Row.Location = new System.Drawing.Point(779, 330);
            this.btnDel_Row.Size = new System.Drawing.Size(100, 28);
            this.btnDel_Row.TabIndex = 217;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Text = "ردیف جدید";
            this.btnAdd_Row.Location = new System.Drawing.Point(885, 330);
            this.btnAdd_Row.Size = new System.Drawing.Size(100, 28);
            this.btnAdd_Row.TabIndex = 218;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Text = "هزینه های پرداختی توسط مشتری :";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(823, 369);
            this.label33.TabIndex = 219;
            // 
            // txtMaliyat_Hazine_ByCustomer
            // 
            this.txtMaliyat_Hazine_ByCustomer.Name = "txtMaliyat_Hazine_ByCustomer";
            this.txtMaliyat_Hazine_ByCustomer.Text = "0";
            this.txtMaliyat_Hazine_ByCustomer.Location = new System.Drawing.Point(531, 368);
            this.txtMaliyat_Hazine_ByCustomer.Size = new System.Drawing.Size(110, 17);
            this.txtMaliyat_Hazine_ByCustomer.TabIndex = 220;
            // 
            // txtHazine_ByCustomer
            // 
            this.txtHazine_ByCustomer.Name = "txtHazine_ByCustomer";
            this.txtHazine_ByCustomer.Text = "0";
            this.txtHazine_ByCustomer.Location = new System.Drawing.Point(711, 368);
            this.txtHazine_ByCustomer.Size = new System.Drawing.Size(110, 17);
            this.txtHazine_ByCustomer.TabIndex = 221;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "مالیات :";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(643, 369);
            this.label24.TabIndex = 222;
            // 
            // clmRadif_DgDarAmad
            // 
            this.clmRadif_DgDarAmad.Name = "clmRadif_DgDarAmad";
            this.clmRadif_DgDarAmad.HeaderText = "ردیف";
            // 
            // chkPrint
            // 
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.HeaderText = "چاپ";
            this.chkPrint.DataPropertyName = "chkPrint";
            // 
            // Cd_Moen_DarAmad_Bed
            // 
            this.Cd_Moen_DarAmad_Bed.Name = "Cd_Moen_DarAmad_Bed";
            this.Cd_Moen_DarAmad_Bed.HeaderText = "کد معین بدهکار";
            this.Cd_Moen_DarAmad_Bed.DataPropertyName = "Cd_Moen_DarAmad_Bed";
            // 
            // Nam_Moen_DarAmad_Bed
            // 
            this.Nam_Moen_DarAmad_Bed.Name = "Nam_Moen_DarAmad_Bed";
            this.Nam_Moen_DarAmad_Bed.HeaderText = "نام معین بدهکار";
            this.Nam_Moen_DarAmad_Bed.DataPropertyName = "Nam_Moen_DarAmad_Bed";
            // 
            // Cd_Tafsl_DarAmad_Bed
            // 
            this.Cd_Tafsl_DarAmad_Bed.Name = "Cd_Tafsl_DarAmad_Bed";
            this.Cd_Tafsl_DarAmad_Bed.HeaderText = "کد تفصیل بدهکار";
            this.Cd_Tafsl_DarAmad_Bed.DataPropertyName = "Cd_Tafsl_DarAmad_Bed";
            // 
            // Nam_Tafsl_DarAmad_Bed
            // 
            this.Nam_Tafsl_DarAmad_Bed.Name = "Nam_Tafsl_DarAmad_Bed";
            this.Nam_Tafsl_DarAmad_Bed.HeaderText = "نام تفصیل بدهکار";
            this.Nam_Tafsl_DarAmad_Bed.DataPropertyName = "Nam_Tafsl_DarAmad_Bed";
            // 
            // Name_tbl_Hesab_DarAmad_Bed
            // 
            this.Name_tbl_Hesab_DarAmad_Bed.Name = "Name_tbl_Hesab_DarAmad_Bed";
            this.Name_tbl_Hesab_DarAmad_Bed.Visible = false;
            this.Name_tbl_Hesab_DarAmad_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmad_Bed.DataPropertyName = "Name_tbl_Hesab_DarAmad_Bed";
            // 
            // ID_tbl_Hesab_DarAmad_Bed
            // 
            this.ID_tbl_Hesab_DarAmad_Bed.Name = "ID_tbl_Hesab_DarAmad_Bed";
            this.ID_tbl_Hesab_DarAmad_Bed.Visible = false;
            this.ID_tbl_Hesab_DarAmad_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmad_Bed.DataPropertyName = "ID_tbl_Hesab_DarAmad_Bed";
            // 
            // Mbg_DarAmad1
            // 
            this.Mbg_DarAmad1.Name = "Mbg_DarAmad1";
            this.Mbg_DarAmad1.HeaderText = "مبلغ درآمد";
            this.Mbg_DarAmad1.DataPropertyName = "Mbg_DarAmad1";
            // 
            // Mbg_Maliyat_DarAmad1
            // 
            this.Mbg_Maliyat_DarAmad1.Name = "Mbg_Maliyat_DarAmad1";
            this.Mbg_Maliyat_DarAmad1.HeaderText = "مبلغ مالیات";
            this.Mbg_Maliyat_DarAmad1.DataPropertyName = "Mbg_Maliyat_DarAmad1";
            // 
            // Darsad_Maliyat_DarAmad1
            // 
            this.Darsad_Maliyat_DarAmad1.Name = "Darsad_Maliyat_DarAmad1";
            this.Darsad_Maliyat_DarAmad1.HeaderText = "درصد مالیات";
            this.Darsad_Maliyat_DarAmad1.DataPropertyName = "Darsad_Maliyat_DarAmad1";
            // 
            // Cd_Moen_DarAmad_Bes
            // 
            this.Cd_Moen_DarAmad_Bes.Name = "Cd_Moen_DarAmad_Bes";
            this.Cd_Moen_DarAmad_Bes.HeaderText = "کد معین بستانکار";
            this.Cd_Moen_DarAmad_Bes.DataPropertyName = "Cd_Moen_DarAmad_Bes";
            // 
            // Nam_Moen_DarAmad_Bes
            // 
            this.Nam_Moen_DarAmad_Bes.Name = "Nam_Moen_DarAmad_Bes";
            this.Nam_Moen_DarAmad_Bes.HeaderText = "نام معین بستانکار";
            this.Nam_Moen_DarAmad_Bes.DataPropertyName = "Nam_Moen_DarAmad_Bes";
            // 
            // Cd_Tafsl_DarAmad_Bes
            // 
            this.Cd_Tafsl_DarAmad_Bes.Name = "Cd_Tafsl_DarAmad_Bes";
            this.Cd_Tafsl_DarAmad_Bes.HeaderText = "کد تفصیل بستانکار";
            this.Cd_Tafsl_DarAmad_Bes.DataPropertyName = "Cd_Tafsl_DarAmad_Bes";
            // 
            // Nam_Tafsl_DarAmad_Bes
            // 
            this.Nam_Tafsl_DarAmad_Bes.Name = "Nam_Tafsl_DarAmad_Bes";
            this.Nam_Tafsl_DarAmad_Bes.HeaderText = "نام تفصیل بستانکار";
            this.Nam_Tafsl_DarAmad_Bes.DataPropertyName = "Nam_Tafsl_DarAmad_Bes";
            // 
            // Name_tbl_Hesab_DarAmad_Bes
            // 
            this.Name_tbl_Hesab_DarAmad_Bes.Name = "Name_tbl_Hesab_DarAmad_Bes";
            this.Name_tbl_Hesab_DarAmad_Bes.Visible = false;
            this.Name_tbl_Hesab_DarAmad_Bes.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DarAmad_Bes.DataPropertyName = "Name_tbl_Hesab_DarAmad_Bes";
            // 
            // ID_tbl_Hesab_DarAmad_Bes
            // 
            this.ID_tbl_Hesab_DarAmad_Bes.Name = "ID_tbl_Hesab_DarAmad_Bes";
            this.ID_tbl_Hesab_DarAmad_Bes.Visible = false;
            this.ID_tbl_Hesab_DarAmad_Bes.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DarAmad_Bes.DataPropertyName = "ID_tbl_Hesab_DarAmad_Bes";
            // 
            // Desc_DarAmad
            // 
            this.Desc_DarAmad.Name = "Desc_DarAmad";
            this.Desc_DarAmad.HeaderText = "شرح";
            this.Desc_DarAmad.DataPropertyName = "Desc_DarAmad";
            // 
            // ID_tbl_DarAmad_Factor
            // 
            this.ID_tbl_DarAmad_Factor.Name = "ID_tbl_DarAmad_Factor";
            this.ID_tbl_DarAmad_Factor.Visible = false;
            this.ID_tbl_DarAmad_Factor.HeaderText = "آیدی جدول درآمد فاکتور";
            this.ID_tbl_DarAmad_Factor.DataPropertyName = "ID_tbl_DarAmad_Factor";
            // 
            // clmRadif_DGHazine
            // 
            this.clmRadif_DGHazine.Name = "clmRadif_DGHazine";
            this.clmRadif_DGHazine.HeaderText = "ردیف";
            // 
            // P_User_Haz_Fact
            // 
            this.P_User_Haz_Fact.Name = "P_User_Haz_Fact";
            this.P_User_Haz_Fact.HeaderText = "پرداخت توسط مشتری";
            this.P_User_Haz_Fact.DataPropertyName = "P_User_Haz_Fact";
            // 
            // P_Sh_Haz_Fact
            // 
            this.P_Sh_Haz_Fact.Name = "P_Sh_Haz_Fact";
            this.P_Sh_Haz_Fact.HeaderText = "پرداخت توسط شرکت";
            this.P_Sh_Haz_Fact.DataPropertyName = "P_Sh_Haz_Fact";
            // 
            // Cd_Moen_Bed_Haz_Fact
            // 
            this.Cd_Moen_Bed_Haz_Fact.Name = "Cd_Moen_Bed_Haz_Fact";
            this.Cd_Moen_Bed_Haz_Fact.HeaderText = "کد معین بدهکار";
            this.Cd_Moen_Bed_Haz_Fact.DataPropertyName = "Cd_Moen_Bed_Haz_Fact";
            // 
            // Nam_Moen_Bed_Haz_Fact
            // 
            this.Nam_Moen_Bed_Haz_Fact.Name = "Nam_Moen_Bed_Haz_Fact";
            this.Nam_Moen_Bed_Haz_Fact.HeaderText = "نام معین بدهکار";
            this.Nam_Moen_Bed_Haz_Fact.DataPropertyName = "Nam_Moen_Bed_Haz_Fact";
            // 
            // Cd_Tafsl_Bed_Haz_Fact
            // 
            this.Cd_Tafsl_Bed_Haz_Fact.Name = "Cd_Tafsl_Bed_Haz_Fact";
            this.Cd_Tafsl_Bed_Haz_Fact.HeaderText = "کد تفصیل بدهکار";
            this.Cd_Tafsl_Bed_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bed_Haz_Fact";
            // 
            // Nam_Tafsl_Bed_Haz_Fact
            // 
            this.Nam_Tafsl_Bed_Haz_Fact.Name = "Nam_Tafsl_Bed_Haz_Fact";
            this.Nam_Tafsl_Bed_Haz_Fact.HeaderText = "نام تفصیل بدهکار";
            this.Nam_Tafsl_Bed_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bed_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bed_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bed_Haz_Fact.Name = "Name_tbl_Hesab_Bed_Haz_Fact";
            this.Name_tbl_Hesab_Bed_Haz_Fact.Visible = false;
            this.Name_tbl_Hesab_Bed_Haz_Fact.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bed_Haz_Fact";
            // 
            // ID_tbl_Hesab_Bed_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bed_Haz_Fact.Name = "ID_tbl_Hesab_Bed_Haz_Fact";
            this.ID_tbl_Hesab_Bed_Haz_Fact.Visible = false;
            this.ID_tbl_Hesab_Bed_Haz_Fact.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bed_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bed_Haz_Fact";
            // 
            // M_Haz_Fact
            // 
            this.M_Haz_Fact.Name = "M_Haz_Fact";
            this.M_Haz_Fact.HeaderText = "مبلغ هزینه";
            this.M_Haz_Fact.DataPropertyName = "M_Haz_Fact";
            // 
            // M_Maliyat_Radif
            // 
            this.M_Maliyat_Radif.Name = "M_Maliyat_Radif";
            this.M_Maliyat_Radif.HeaderText = "مبلغ مالیات";
            this.M_Maliyat_Radif.DataPropertyName = "M_Maliyat_Radif";
            // 
            // D_Maliyat_Radif
            // 
            this.D_Maliyat_Radif.Name = "D_Maliyat_Radif";
            this.D_Maliyat_Radif.HeaderText = "درصد مالیات";
            this.D_Maliyat_Radif.DataPropertyName = "D_Maliyat_Radif";
            // 
            // Cd_Moen_Bes_Haz_Fact
            // 
            this.Cd_Moen_Bes_Haz_Fact.Name = "Cd_Moen_Bes_Haz_Fact";
            this.Cd_Moen_Bes_Haz_Fact.HeaderText = "کد معین بستانکار";
            this.Cd_Moen_Bes_Haz_Fact.DataPropertyName = "Cd_Moen_Bes_Haz_Fact";
            // 
            // Nam_Moen_Bes_Haz_Fact
            // 
            this.Nam_Moen_Bes_Haz_Fact.Name = "Nam_Moen_Bes_Haz_Fact";
            this.Nam_Moen_Bes_Haz_Fact.HeaderText = "نام معین بستانکار";
            this.Nam_Moen_Bes_Haz_Fact.DataPropertyName = "Nam_Moen_Bes_Haz_Fact";
            // 
            // Cd_Tafsl_Bes_Haz_Fact
            // 
            this.Cd_Tafsl_Bes_Haz_Fact.Name = "Cd_Tafsl_Bes_Haz_Fact";
            this.Cd_Tafsl_Bes_Haz_Fact.HeaderText = "کد تفصیل بستانکار";
            this.Cd_Tafsl_Bes_Haz_Fact.DataPropertyName = "Cd_Tafsl_Bes_Haz_Fact";
            // 
            // Nam_Tafsl_Bes_Haz_Fact
            // 
            this.Nam_Tafsl_Bes_Haz_Fact.Name = "Nam_Tafsl_Bes_Haz_Fact";
            this.Nam_Tafsl_Bes_Haz_Fact.HeaderText = "نام تفصیل بستانکار";
            this.Nam_Tafsl_Bes_Haz_Fact.DataPropertyName = "Nam_Tafsl_Bes_Haz_Fact";
            // 
            // Name_tbl_Hesab_Bes_Haz_Fact
            // 
            this.Name_tbl_Hesab_Bes_Haz_Fact.Name = "Name_tbl_Hesab_Bes_Haz_Fact";
            this.Name_tbl_Hesab_Bes_Haz_Fact.Visible = false;
            this.Name_tbl_Hesab_Bes_Haz_Fact.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "Name_tbl_Hesab_Bes_Haz_Fact";
            // 
            // ID_tbl_Hesab_Bes_Haz_Fact
            // 
            this.ID_tbl_Hesab_Bes_Haz_Fact.Name = "ID_tbl_Hesab_Bes_Haz_Fact";
            this.ID_tbl_Hesab_Bes_Haz_Fact.Visible = false;
            this.ID_tbl_Hesab_Bes_Haz_Fact.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bes_Haz_Fact.DataPropertyName = "ID_tbl_Hesab_Bes_Haz_Fact";
            // 
            // Desc_Haz_Fact
            // 
            this.Desc_Haz_Fact.Name = "Desc_Haz_Fact";
            this.Desc_Haz_Fact.HeaderText = "شرح";
            this.Desc_Haz_Fact.DataPropertyName = "Desc_Haz_Fact";
            // 
            // ID_tbl_Haz_Fact
            // 
            this.ID_tbl_Haz_Fact.Name = "ID_tbl_Haz_Fact";
            this.ID_tbl_Haz_Fact.Visible = false;
            this.ID_tbl_Haz_Fact.HeaderText = "آیدی جدول هزینه فاکتور";
            this.ID_tbl_Haz_Fact.DataPropertyName = "ID_tbl_Haz_Fact";
            // 
            // txtHazine_ByCompany
            // 
            this.txtHazine_ByCompany.Name = "txtHazine_ByCompany";
            this.txtHazine_ByCompany.Location = new System.Drawing.Point(714, 394);
            this.txtHazine_ByCompany.Size = new System.Drawing.Size(110, 17);
            this.txtHazine_ByCompany.TabIndex = 223;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "هزینه های پرداختی توسط شرکت :";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(826, 395);
            this.label9.TabIndex = 224;
            // 
            // txtMaliyat_Hazine_ByCompany
            // 
            this.txtMaliyat_Hazine_ByCompany.Name = "txtMaliyat_Hazine_ByCompany";
            this.txtMaliyat_Hazine_ByCompany.Location = new System.Drawing.Point(534, 394);
            this.txtMaliyat_Hazine_ByCompany.Size = new System.Drawing.Size(110, 17);
            this.txtMaliyat_Hazine_ByCompany.TabIndex = 225;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "مالیات :";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(646, 395);
            this.label12.TabIndex = 226;
            // 
            // lblDesc_Factor
            // 
            this.lblDesc_Factor.Name = "lblDesc_Factor";
            this.lblDesc_Factor.Text = "شرح :";
            this.lblDesc_Factor.AutoSize = true;
            this.lblDesc_Factor.Location = new System.Drawing.Point(973, 99);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "نام کالا :";
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(172, 59);
            // 
            // frmFactor_Forosh_Pro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1245, 788);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.rdoForosh_Dakheli);
            this.Controls.Add(this.rdoForosh_Khareji);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.cmbName_Arz);
            this.Controls.Add(this.lblCode_Arz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbtbl_Partner_Branch);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtNumber_PishFactor);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtAtf_Sanad);
            this.Controls.Add(this.lblDesc_Factor);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.LblTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.LblTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.chkIsHavale);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.LblPf_F);
            this.Controls.Add(this.txtPf_F);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.LblCount_Kol_Mablagh3);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.txtSelected_ID_tbl_G_Tee_Selected);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.pictureBox1);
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
