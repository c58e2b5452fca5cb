/*
 * Builds a right-to-left form with four tabs: marketer records with sales ceilings and reward
 * percentages, commission definitions with range rows and item selection, assignment of a
 * commission to marketers, and commission calculation over invoices with four totals.
 * InitializeComponent suspends layout and begins grid initialization, sets every control, nests
 * radio buttons in group panels so each panel is its own exclusive choice, attaches handlers, and
 * only then ends initialization and resumes layout. Grid columns bind by DataPropertyName, and
 * hidden columns carry IDs.
 */
namespace EvlaLix.Forosh_Bzy
{
    partial class frmPorsantBzy
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, grid columns and event hookups that the code of this form uses,
        /// laid out plainly.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblName_Search_Bazaryab = new System.Windows.Forms.Label();
            this.lblDarsad_Padash = new System.Windows.Forms.Label();
            this.lblDarsad_Forosh2 = new System.Windows.Forms.Label();
            this.lblTA_Sagf_Frosh2 = new System.Windows.Forms.Label();
            this.lblAZ_Sagf_Frosh2 = new System.Windows.Forms.Label();
            this.lblDarsad_Forosh1 = new System.Windows.Forms.Label();
            this.lblTA_Sagf_Frosh1 = new System.Windows.Forms.Label();
            this.lblAZ_Sagf_Frosh1 = new System.Windows.Forms.Label();
            this.lblType_Mohasebe_Porsant_Bzy = new System.Windows.Forms.Label();
            this.lblDate_Create_Bazaryab = new System.Windows.Forms.Label();
            this.lblTaraf_Hesab = new System.Windows.Forms.Label();
            this.btnBack_Bazaryab = new System.Windows.Forms.Button();
            this.btnSave_Bazaryab = new System.Windows.Forms.Button();
            this.btnCancel_Bazaryab = new System.Windows.Forms.Button();
            this.dgBazaryab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.cmbType_Search_Bazaryab = new System.Windows.Forms.ComboBox();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.txtDate_Create_Bazaryab = new System.Windows.Forms.MaskedTextBox();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            this.txtName_Search_Bazaryab = new System.Windows.Forms.TextBox();
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive_Pors = new System.Windows.Forms.RadioButton();
            this.rdoActive_Pors = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblTyp_Show_KalaKhedmat = new System.Windows.Forms.Label();
            this.lblOld_Porsant = new System.Windows.Forms.Label();
            this.lblDt2Porsant = new System.Windows.Forms.Label();
            this.lblDt1Porsant = new System.Windows.Forms.Label();
            this.lblNaPorsant = new System.Windows.Forms.Label();
            this.lblNuPorsant = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblOld_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Label();
            this.lblPorsant1 = new System.Windows.Forms.Label();
            this.lblDtSetMoh_Porsant_Bazaryab = new System.Windows.Forms.Label();
            this.lblNuSetMoh_Porsant_Bazaryab = new System.Windows.Forms.Label();
            this.txtDt1Porsant = new System.Windows.Forms.MaskedTextBox();
            this.txtDt2Porsant = new System.Windows.Forms.MaskedTextBox();
            this.txtNaPorsant = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNuPorsant = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TypeFactor2 = new System.Windows.Forms.RadioButton();
            this.TypeFactor1 = new System.Windows.Forms.RadioButton();
            this.TypeFactor3 = new System.Windows.Forms.RadioButton();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TypeMohasebe_DarsadMbg_Porsant2 = new System.Windows.Forms.RadioButton();
            this.TypeMohasebe_DarsadMbg_Porsant1 = new System.Windows.Forms.RadioButton();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TypeMohasebe_TedMbg_KalaForosh1 = new System.Windows.Forms.RadioButton();
            this.TypeMohasebe_TedMbg_KalaForosh2 = new System.Windows.Forms.RadioButton();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TypeMohasebe_SadePelekani_Porsant2 = new System.Windows.Forms.RadioButton();
            this.TypeMohasebe_SadePelekani_Porsant1 = new System.Windows.Forms.RadioButton();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TypeMohasebe_TedMbg_FactorForosh3 = new System.Windows.Forms.RadioButton();
            this.TypeMohasebe_TedMbg_FactorForosh2 = new System.Windows.Forms.RadioButton();
            this.TypeMohasebe_TedMbg_FactorForosh1 = new System.Windows.Forms.RadioButton();
            this.dgAglmPorsant = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel_Row_AglmPorsant = new System.Windows.Forms.Button();
            this.btnAdd_Row_AglmPorsant = new System.Windows.Forms.Button();
            this.dgKalaPorsant = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnPrint_Porsant = new System.Windows.Forms.Button();
            this.btnBack_Porsant = new System.Windows.Forms.Button();
            this.btnSave_Porsant = new System.Windows.Forms.Button();
            this.btnNew_Porsant = new System.Windows.Forms.Button();
            this.clmRadif_dgBazaryab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_dgBazaryab = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Bzy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbOld_Porsant = new System.Windows.Forms.ComboBox();
            this.cmbType_Mohasebe_Porsant_Bzy = new System.Windows.Forms.ComboBox();
            this.chkDefine_Padash_Forosh = new System.Windows.Forms.CheckBox();
            this.chkDefine_Sagf_Forosh2 = new System.Windows.Forms.CheckBox();
            this.chkDefine_Sagf_Forosh1 = new System.Windows.Forms.CheckBox();
            this.txtDarsad_Forosh2 = new System.Windows.Forms.TextBox();
            this.txtDarsad_Forosh1 = new System.Windows.Forms.TextBox();
            this.txtAZ_Sagf_Frosh1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTA_Sagf_Frosh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAZ_Sagf_Frosh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTA_Sagf_Frosh1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDarsad_Padash = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbTyp_Show_KalaKhedmat = new System.Windows.Forms.ComboBox();
            this.Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Porsant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDel_Porsant = new System.Windows.Forms.Button();
            this.ClmRadif_KalaPorsant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_Kala_Khedmat = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kala_Khedmat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmPorsant1 = new System.Windows.Forms.ComboBox();
            this.cmdOld_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.ComboBox();
            this.txtNuSetMoh_Porsant_Bazaryab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDtSetMoh_Porsant_Bazaryab = new System.Windows.Forms.MaskedTextBox();
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.dgSetMoh_Porsant_Bazaryab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.btnBack_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.btnSave_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.btnNew_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.Button();
            this.Name_TarafHesab_dgSetMoh_Porsant_Bazaryab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblMbg_Porsant_tbl_FFB_KHed = new System.Windows.Forms.Label();
            this.lblMbg_Porsant_tbl_FF_KHed = new System.Windows.Forms.Label();
            this.lblMbg_Porsant_tbl_FBB = new System.Windows.Forms.Label();
            this.lblMbg_Porsant_tbl_FF = new System.Windows.Forms.Label();
            this.lblOld_Moh_Porsant = new System.Windows.Forms.Label();
            this.lblSetMoh_Porsant_Bazaryab = new System.Windows.Forms.Label();
            this.lblDc_Moh_Porsant = new System.Windows.Forms.Label();
            this.lblDt2_Moh_Porsant = new System.Windows.Forms.Label();
            this.lblDt1_Moh_Porsant = new System.Windows.Forms.Label();
            this.lblNu_Moh_Porsant = new System.Windows.Forms.Label();
            this.cmd_SetMoh_Porsant_Bazaryab = new System.Windows.Forms.ComboBox();
            this.txtDt2_Moh_Porsant = new System.Windows.Forms.MaskedTextBox();
            this.txtDt1_Moh_Porsant = new System.Windows.Forms.MaskedTextBox();
            this.txtDc_Moh_Porsant = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNu_Moh_Porsant = new DorlaRex.Cyvivan_TexBoxs();
            this.dgBazaryab_Aglm_Moh_Porsant = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnDel_Moh_Porsant = new System.Windows.Forms.Button();
            this.btnBack_btnSave_Moh_Porsant = new System.Windows.Forms.Button();
            this.btnSave_Moh_Porsant = new System.Windows.Forms.Button();
            this.btnNew_Moh_Porsant = new System.Windows.Forms.Button();
            this.btnMoh_Porsant = new System.Windows.Forms.Button();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnPardakht = new System.Windows.Forms.Button();
            this.chkSelect_Kala_Khedmat = new System.Windows.Forms.CheckBox();
            this.dgAglam_Factors = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgFactors = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bzy2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Bzy2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Porsant2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Porsant2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl_F2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_F2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Kol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Pas_Takhfif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl_F22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkMinus_Porsant_Bargashti = new System.Windows.Forms.CheckBox();
            this.Lbl_Mbg_Porsant_tbl_FBB = new System.Windows.Forms.Label();
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed = new System.Windows.Forms.Label();
            this.Lbl_Mbg_Porsant_tbl_FF = new System.Windows.Forms.Label();
            this.Lbl_Mbg_Porsant_tbl_FF_KHed = new System.Windows.Forms.Label();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bzy1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Bzy1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Porsant1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Darsad_Porsant1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BG_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Kol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl_F11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Bzy3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Bzy3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Porsant_tbl_FF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Porsant_tbl_FBB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Porsant_tbl_FF_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Porsant_tbl_FFB_KHed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbOld_Moh_Porsant = new System.Windows.Forms.ComboBox();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgBazaryab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglmPorsant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKalaPorsant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSetMoh_Porsant_Bazaryab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBazaryab_Aglm_Moh_Porsant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglam_Factors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactors)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupPanel11.SuspendLayout();
            this.groupPanel8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoPassive
            // 
            this.rdoPassive.Location = new System.Drawing.Point(10, 2);
            this.rdoPassive.Size = new System.Drawing.Size(160, 24);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Text = "غیر فعال";
            this.rdoPassive.TabIndex = 0;
            // 
            // rdoActive
            // 
            this.rdoActive.Location = new System.Drawing.Point(180, 2);
            this.rdoActive.Size = new System.Drawing.Size(160, 24);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Text = "فعال";
            this.rdoActive.TabIndex = 1;
            // 
            // rdoPassive_Pors
            // 
            this.rdoPassive_Pors.Location = new System.Drawing.Point(10, 2);
            this.rdoPassive_Pors.Size = new System.Drawing.Size(160, 24);
            this.rdoPassive_Pors.Name = "rdoPassive_Pors";
            this.rdoPassive_Pors.Text = "پورسانت غیر فعال";
            this.rdoPassive_Pors.TabIndex = 2;
            // 
            // rdoActive_Pors
            // 
            this.rdoActive_Pors.Location = new System.Drawing.Point(180, 2);
            this.rdoActive_Pors.Size = new System.Drawing.Size(160, 24);
            this.rdoActive_Pors.Name = "rdoActive_Pors";
            this.rdoActive_Pors.Text = "پورسانت فعال";
            this.rdoActive_Pors.TabIndex = 3;
            // 
            // btnBack_Bazaryab
            // 
            this.btnBack_Bazaryab.Location = new System.Drawing.Point(605, 244);
            this.btnBack_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnBack_Bazaryab.Name = "btnBack_Bazaryab";
            this.btnBack_Bazaryab.Text = "بازگشت (Esc)";
            this.btnBack_Bazaryab.TabIndex = 4;
            // 
            // btnSave_Bazaryab
            // 
            this.btnSave_Bazaryab.Location = new System.Drawing.Point(855, 244);
            this.btnSave_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnSave_Bazaryab.Name = "btnSave_Bazaryab";
            this.btnSave_Bazaryab.Text = "ثبت (Ctrl+S)";
            this.btnSave_Bazaryab.TabIndex = 5;
            // 
            // btnCancel_Bazaryab
            // 
            this.btnCancel_Bazaryab.Location = new System.Drawing.Point(730, 244);
            this.btnCancel_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnCancel_Bazaryab.Name = "btnCancel_Bazaryab";
            this.btnCancel_Bazaryab.Text = "جدید (Ctrl+N)";
            this.btnCancel_Bazaryab.TabIndex = 6;
            // 
            // dgBazaryab
            // 
            this.dgBazaryab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgBazaryab,
            this.Name_TarafHesab,
            this.clmDel_dgBazaryab,
            this.ID_tbl_Bzy,
            this.ID_tbl_TarafHesab});
            this.dgBazaryab.AllowUserToAddRows = false;
            this.dgBazaryab.RowHeadersVisible = false;
            this.dgBazaryab.Location = new System.Drawing.Point(6, 316);
            this.dgBazaryab.Size = new System.Drawing.Size(968, 316);
            this.dgBazaryab.Name = "dgBazaryab";
            this.dgBazaryab.TabIndex = 7;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(300, 9);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(60, 22);
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Visible = false;
            this.txtID_tbl_TarafHesab.TabIndex = 8;
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(620, 9);
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(280, 22);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.TabIndex = 9;
            // 
            // cmbType_Search_Bazaryab
            // 
            this.cmbType_Search_Bazaryab.Location = new System.Drawing.Point(800, 285);
            this.cmbType_Search_Bazaryab.Size = new System.Drawing.Size(120, 22);
            this.cmbType_Search_Bazaryab.Name = "cmbType_Search_Bazaryab";
            this.cmbType_Search_Bazaryab.Items.AddRange(new object[] {"نام"});
            this.cmbType_Search_Bazaryab.TabIndex = 10;
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Location = new System.Drawing.Point(121, 244);
            this.btnExport_Excel.Size = new System.Drawing.Size(110, 32);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Text = "خروجی اکسل";
            this.btnExport_Excel.TabIndex = 11;
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(236, 244);
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(120, 32);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Text = "گردش حساب";
            this.btnGardesh_Hesab.TabIndex = 12;
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Location = new System.Drawing.Point(6, 244);
            this.btnPrint_List.Size = new System.Drawing.Size(110, 32);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Text = "چاپ لیست";
            this.btnPrint_List.TabIndex = 13;
            // 
            // txtDate_Create_Bazaryab
            // 
            this.txtDate_Create_Bazaryab.Location = new System.Drawing.Point(420, 9);
            this.txtDate_Create_Bazaryab.Size = new System.Drawing.Size(100, 22);
            this.txtDate_Create_Bazaryab.Name = "txtDate_Create_Bazaryab";
            this.txtDate_Create_Bazaryab.Mask = "####/##/##";
            this.txtDate_Create_Bazaryab.TabIndex = 14;
            // 
            // groupPanel11
            // 
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Location = new System.Drawing.Point(620, 40);
            this.groupPanel11.Size = new System.Drawing.Size(355, 50);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Text = "وضعیت بازاریاب";
            this.groupPanel11.TabIndex = 15;
            // 
            // txtName_Search_Bazaryab
            // 
            this.txtName_Search_Bazaryab.Location = new System.Drawing.Point(595, 285);
            this.txtName_Search_Bazaryab.Size = new System.Drawing.Size(200, 22);
            this.txtName_Search_Bazaryab.Name = "txtName_Search_Bazaryab";
            this.txtName_Search_Bazaryab.TabIndex = 16;
            // 
            // groupPanel8
            // 
            this.groupPanel8.Controls.Add(this.rdoPassive_Pors);
            this.groupPanel8.Controls.Add(this.rdoActive_Pors);
            this.groupPanel8.Location = new System.Drawing.Point(620, 96);
            this.groupPanel8.Size = new System.Drawing.Size(355, 50);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Text = "وضعیت پورسانت";
            this.groupPanel8.TabIndex = 17;
            // 
            // cmbType_Mohasebe_Porsant_Bzy
            // 
            this.cmbType_Mohasebe_Porsant_Bzy.Location = new System.Drawing.Point(200, 44);
            this.cmbType_Mohasebe_Porsant_Bzy.Size = new System.Drawing.Size(260, 22);
            this.cmbType_Mohasebe_Porsant_Bzy.Name = "cmbType_Mohasebe_Porsant_Bzy";
            this.cmbType_Mohasebe_Porsant_Bzy.Items.AddRange(new object[] {"محاسبه پورسانت در فاکتور فروش", "محاسبه پورسانت دوره ای"});
            this.cmbType_Mohasebe_Porsant_Bzy.TabIndex = 18;
            // 
            // chkDefine_Padash_Forosh
            // 
            this.chkDefine_Padash_Forosh.Location = new System.Drawing.Point(820, 212);
            this.chkDefine_Padash_Forosh.Size = new System.Drawing.Size(155, 24);
            this.chkDefine_Padash_Forosh.Name = "chkDefine_Padash_Forosh";
            this.chkDefine_Padash_Forosh.Text = "تعیین پاداش";
            this.chkDefine_Padash_Forosh.TabIndex = 19;
            // 
            // chkDefine_Sagf_Forosh2
            // 
            this.chkDefine_Sagf_Forosh2.Location = new System.Drawing.Point(820, 184);
            this.chkDefine_Sagf_Forosh2.Size = new System.Drawing.Size(155, 24);
            this.chkDefine_Sagf_Forosh2.Name = "chkDefine_Sagf_Forosh2";
            this.chkDefine_Sagf_Forosh2.Text = "سقف فروش حالت دوم";
            this.chkDefine_Sagf_Forosh2.TabIndex = 20;
            // 
            // chkDefine_Sagf_Forosh1
            // 
            this.chkDefine_Sagf_Forosh1.Location = new System.Drawing.Point(820, 156);
            this.chkDefine_Sagf_Forosh1.Size = new System.Drawing.Size(155, 24);
            this.chkDefine_Sagf_Forosh1.Name = "chkDefine_Sagf_Forosh1";
            this.chkDefine_Sagf_Forosh1.Text = "سقف فروش حالت اول";
            this.chkDefine_Sagf_Forosh1.TabIndex = 21;
            // 
            // txtDarsad_Forosh2
            // 
            this.txtDarsad_Forosh2.Location = new System.Drawing.Point(270, 184);
            this.txtDarsad_Forosh2.Size = new System.Drawing.Size(75, 22);
            this.txtDarsad_Forosh2.Name = "txtDarsad_Forosh2";
            this.txtDarsad_Forosh2.TabIndex = 22;
            // 
            // txtDarsad_Forosh1
            // 
            this.txtDarsad_Forosh1.Location = new System.Drawing.Point(270, 156);
            this.txtDarsad_Forosh1.Size = new System.Drawing.Size(75, 22);
            this.txtDarsad_Forosh1.Name = "txtDarsad_Forosh1";
            this.txtDarsad_Forosh1.TabIndex = 23;
            // 
            // txtAZ_Sagf_Frosh1
            // 
            this.txtAZ_Sagf_Frosh1.Location = new System.Drawing.Point(610, 156);
            this.txtAZ_Sagf_Frosh1.Size = new System.Drawing.Size(125, 22);
            this.txtAZ_Sagf_Frosh1.Name = "txtAZ_Sagf_Frosh1";
            this.txtAZ_Sagf_Frosh1.TabIndex = 24;
            // 
            // txtTA_Sagf_Frosh2
            // 
            this.txtTA_Sagf_Frosh2.Location = new System.Drawing.Point(420, 184);
            this.txtTA_Sagf_Frosh2.Size = new System.Drawing.Size(125, 22);
            this.txtTA_Sagf_Frosh2.Name = "txtTA_Sagf_Frosh2";
            this.txtTA_Sagf_Frosh2.TabIndex = 25;
            // 
            // txtAZ_Sagf_Frosh2
            // 
            this.txtAZ_Sagf_Frosh2.Location = new System.Drawing.Point(610, 184);
            this.txtAZ_Sagf_Frosh2.Size = new System.Drawing.Size(125, 22);
            this.txtAZ_Sagf_Frosh2.Name = "txtAZ_Sagf_Frosh2";
            this.txtAZ_Sagf_Frosh2.TabIndex = 26;
            // 
            // txtTA_Sagf_Frosh1
            // 
            this.txtTA_Sagf_Frosh1.Location = new System.Drawing.Point(420, 156);
            this.txtTA_Sagf_Frosh1.Size = new System.Drawing.Size(125, 22);
            this.txtTA_Sagf_Frosh1.Name = "txtTA_Sagf_Frosh1";
            this.txtTA_Sagf_Frosh1.TabIndex = 27;
            // 
            // txtDarsad_Padash
            // 
            this.txtDarsad_Padash.Location = new System.Drawing.Point(610, 212);
            this.txtDarsad_Padash.Size = new System.Drawing.Size(125, 22);
            this.txtDarsad_Padash.Name = "txtDarsad_Padash";
            this.txtDarsad_Padash.TabIndex = 28;
            // 
            // TypeFactor2
            // 
            this.TypeFactor2.Location = new System.Drawing.Point(5, 28);
            this.TypeFactor2.Size = new System.Drawing.Size(170, 24);
            this.TypeFactor2.Name = "TypeFactor2";
            this.TypeFactor2.Text = "فاکتورهای تسویه شده";
            this.TypeFactor2.TabIndex = 29;
            // 
            // TypeFactor1
            // 
            this.TypeFactor1.Location = new System.Drawing.Point(5, 2);
            this.TypeFactor1.Size = new System.Drawing.Size(170, 24);
            this.TypeFactor1.Name = "TypeFactor1";
            this.TypeFactor1.Text = "همه فاکتورها";
            this.TypeFactor1.TabIndex = 30;
            // 
            // TypeFactor3
            // 
            this.TypeFactor3.Location = new System.Drawing.Point(5, 54);
            this.TypeFactor3.Size = new System.Drawing.Size(170, 24);
            this.TypeFactor3.Name = "TypeFactor3";
            this.TypeFactor3.Text = "فاکتورهای تسویه نشده";
            this.TypeFactor3.TabIndex = 31;
            // 
            // TypeMohasebe_DarsadMbg_Porsant2
            // 
            this.TypeMohasebe_DarsadMbg_Porsant2.Location = new System.Drawing.Point(5, 28);
            this.TypeMohasebe_DarsadMbg_Porsant2.Size = new System.Drawing.Size(195, 24);
            this.TypeMohasebe_DarsadMbg_Porsant2.Name = "TypeMohasebe_DarsadMbg_Porsant2";
            this.TypeMohasebe_DarsadMbg_Porsant2.Text = "درصد";
            this.TypeMohasebe_DarsadMbg_Porsant2.TabIndex = 32;
            // 
            // TypeMohasebe_DarsadMbg_Porsant1
            // 
            this.TypeMohasebe_DarsadMbg_Porsant1.Location = new System.Drawing.Point(5, 2);
            this.TypeMohasebe_DarsadMbg_Porsant1.Size = new System.Drawing.Size(195, 24);
            this.TypeMohasebe_DarsadMbg_Porsant1.Name = "TypeMohasebe_DarsadMbg_Porsant1";
            this.TypeMohasebe_DarsadMbg_Porsant1.Text = "مبلغ ثابت";
            this.TypeMohasebe_DarsadMbg_Porsant1.TabIndex = 33;
            // 
            // TypeMohasebe_TedMbg_KalaForosh1
            // 
            this.TypeMohasebe_TedMbg_KalaForosh1.Location = new System.Drawing.Point(5, 2);
            this.TypeMohasebe_TedMbg_KalaForosh1.Size = new System.Drawing.Size(150, 24);
            this.TypeMohasebe_TedMbg_KalaForosh1.Name = "TypeMohasebe_TedMbg_KalaForosh1";
            this.TypeMohasebe_TedMbg_KalaForosh1.Text = "مبلغ فروش";
            this.TypeMohasebe_TedMbg_KalaForosh1.TabIndex = 34;
            // 
            // TypeMohasebe_TedMbg_KalaForosh2
            // 
            this.TypeMohasebe_TedMbg_KalaForosh2.Location = new System.Drawing.Point(5, 28);
            this.TypeMohasebe_TedMbg_KalaForosh2.Size = new System.Drawing.Size(150, 24);
            this.TypeMohasebe_TedMbg_KalaForosh2.Name = "TypeMohasebe_TedMbg_KalaForosh2";
            this.TypeMohasebe_TedMbg_KalaForosh2.Text = "تعداد فروش";
            this.TypeMohasebe_TedMbg_KalaForosh2.TabIndex = 35;
            // 
            // TypeMohasebe_SadePelekani_Porsant2
            // 
            this.TypeMohasebe_SadePelekani_Porsant2.Location = new System.Drawing.Point(5, 28);
            this.TypeMohasebe_SadePelekani_Porsant2.Size = new System.Drawing.Size(150, 24);
            this.TypeMohasebe_SadePelekani_Porsant2.Name = "TypeMohasebe_SadePelekani_Porsant2";
            this.TypeMohasebe_SadePelekani_Porsant2.Text = "پلکانی";
            this.TypeMohasebe_SadePelekani_Porsant2.TabIndex = 36;
            // 
            // TypeMohasebe_SadePelekani_Porsant1
            // 
            this.TypeMohasebe_SadePelekani_Porsant1.Location = new System.Drawing.Point(5, 2);
            this.TypeMohasebe_SadePelekani_Porsant1.Size = new System.Drawing.Size(150, 24);
            this.TypeMohasebe_SadePelekani_Porsant1.Name = "TypeMohasebe_SadePelekani_Porsant1";
            this.TypeMohasebe_SadePelekani_Porsant1.Text = "ساده";
            this.TypeMohasebe_SadePelekani_Porsant1.TabIndex = 37;
            // 
            // TypeMohasebe_TedMbg_FactorForosh3
            // 
            this.TypeMohasebe_TedMbg_FactorForosh3.Location = new System.Drawing.Point(5, 54);
            this.TypeMohasebe_TedMbg_FactorForosh3.Size = new System.Drawing.Size(210, 24);
            this.TypeMohasebe_TedMbg_FactorForosh3.Name = "TypeMohasebe_TedMbg_FactorForosh3";
            this.TypeMohasebe_TedMbg_FactorForosh3.Text = "تعیین دستی پورسانت";
            this.TypeMohasebe_TedMbg_FactorForosh3.TabIndex = 38;
            // 
            // TypeMohasebe_TedMbg_FactorForosh2
            // 
            this.TypeMohasebe_TedMbg_FactorForosh2.Location = new System.Drawing.Point(5, 28);
            this.TypeMohasebe_TedMbg_FactorForosh2.Size = new System.Drawing.Size(210, 24);
            this.TypeMohasebe_TedMbg_FactorForosh2.Name = "TypeMohasebe_TedMbg_FactorForosh2";
            this.TypeMohasebe_TedMbg_FactorForosh2.Text = "جمع فاکتورهای دوره";
            this.TypeMohasebe_TedMbg_FactorForosh2.TabIndex = 39;
            // 
            // TypeMohasebe_TedMbg_FactorForosh1
            // 
            this.TypeMohasebe_TedMbg_FactorForosh1.Location = new System.Drawing.Point(5, 2);
            this.TypeMohasebe_TedMbg_FactorForosh1.Size = new System.Drawing.Size(210, 24);
            this.TypeMohasebe_TedMbg_FactorForosh1.Name = "TypeMohasebe_TedMbg_FactorForosh1";
            this.TypeMohasebe_TedMbg_FactorForosh1.Text = "هر فاکتور به تنهایی";
            this.TypeMohasebe_TedMbg_FactorForosh1.TabIndex = 40;
            // 
            // txtDt1Porsant
            // 
            this.txtDt1Porsant.Location = new System.Drawing.Point(370, 9);
            this.txtDt1Porsant.Size = new System.Drawing.Size(85, 22);
            this.txtDt1Porsant.Name = "txtDt1Porsant";
            this.txtDt1Porsant.Mask = "####/##/##";
            this.txtDt1Porsant.TabIndex = 41;
            // 
            // txtDt2Porsant
            // 
            this.txtDt2Porsant.Location = new System.Drawing.Point(220, 9);
            this.txtDt2Porsant.Size = new System.Drawing.Size(85, 22);
            this.txtDt2Porsant.Name = "txtDt2Porsant";
            this.txtDt2Porsant.Mask = "####/##/##";
            this.txtDt2Porsant.TabIndex = 42;
            // 
            // txtNaPorsant
            // 
            this.txtNaPorsant.Location = new System.Drawing.Point(520, 9);
            this.txtNaPorsant.Size = new System.Drawing.Size(230, 22);
            this.txtNaPorsant.Name = "txtNaPorsant";
            this.txtNaPorsant.TabIndex = 43;
            // 
            // txtNuPorsant
            // 
            this.txtNuPorsant.Location = new System.Drawing.Point(830, 9);
            this.txtNuPorsant.Size = new System.Drawing.Size(90, 22);
            this.txtNuPorsant.Name = "txtNuPorsant";
            this.txtNuPorsant.TabIndex = 44;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.TypeFactor2);
            this.groupPanel1.Controls.Add(this.TypeFactor1);
            this.groupPanel1.Controls.Add(this.TypeFactor3);
            this.groupPanel1.Location = new System.Drawing.Point(790, 68);
            this.groupPanel1.Size = new System.Drawing.Size(185, 104);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Text = "محاسبه برای فاکتورهای";
            this.groupPanel1.TabIndex = 45;
            // 
            // groupPanel3
            // 
            this.groupPanel3.Controls.Add(this.TypeMohasebe_DarsadMbg_Porsant2);
            this.groupPanel3.Controls.Add(this.TypeMohasebe_DarsadMbg_Porsant1);
            this.groupPanel3.Location = new System.Drawing.Point(6, 68);
            this.groupPanel3.Size = new System.Drawing.Size(209, 104);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Text = "نوع پورسانت";
            this.groupPanel3.TabIndex = 46;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.TypeMohasebe_TedMbg_KalaForosh1);
            this.groupPanel2.Controls.Add(this.TypeMohasebe_TedMbg_KalaForosh2);
            this.groupPanel2.Location = new System.Drawing.Point(390, 68);
            this.groupPanel2.Size = new System.Drawing.Size(165, 104);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Text = "مبنای محاسبه";
            this.groupPanel2.TabIndex = 47;
            // 
            // groupPanel4
            // 
            this.groupPanel4.Controls.Add(this.TypeMohasebe_SadePelekani_Porsant2);
            this.groupPanel4.Controls.Add(this.TypeMohasebe_SadePelekani_Porsant1);
            this.groupPanel4.Location = new System.Drawing.Point(220, 68);
            this.groupPanel4.Size = new System.Drawing.Size(165, 104);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Text = "روش محاسبه";
            this.groupPanel4.TabIndex = 48;
            // 
            // groupPanel5
            // 
            this.groupPanel5.Controls.Add(this.TypeMohasebe_TedMbg_FactorForosh3);
            this.groupPanel5.Controls.Add(this.TypeMohasebe_TedMbg_FactorForosh2);
            this.groupPanel5.Controls.Add(this.TypeMohasebe_TedMbg_FactorForosh1);
            this.groupPanel5.Location = new System.Drawing.Point(560, 68);
            this.groupPanel5.Size = new System.Drawing.Size(225, 104);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Text = "نحوه محاسبه این پورسانت";
            this.groupPanel5.TabIndex = 49;
            // 
            // dgAglmPorsant
            // 
            this.dgAglmPorsant.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Az,
            this.Ta,
            this.Mg,
            this.ID_tbl_Aglm_Porsant});
            this.dgAglmPorsant.AllowUserToAddRows = false;
            this.dgAglmPorsant.RowHeadersVisible = false;
            this.dgAglmPorsant.Location = new System.Drawing.Point(500, 180);
            this.dgAglmPorsant.Size = new System.Drawing.Size(475, 290);
            this.dgAglmPorsant.Name = "dgAglmPorsant";
            this.dgAglmPorsant.TabIndex = 50;
            // 
            // btnDel_Row_AglmPorsant
            // 
            this.btnDel_Row_AglmPorsant.Location = new System.Drawing.Point(730, 476);
            this.btnDel_Row_AglmPorsant.Size = new System.Drawing.Size(120, 30);
            this.btnDel_Row_AglmPorsant.Name = "btnDel_Row_AglmPorsant";
            this.btnDel_Row_AglmPorsant.Text = "حذف ردیف";
            this.btnDel_Row_AglmPorsant.TabIndex = 51;
            // 
            // btnAdd_Row_AglmPorsant
            // 
            this.btnAdd_Row_AglmPorsant.Location = new System.Drawing.Point(855, 476);
            this.btnAdd_Row_AglmPorsant.Size = new System.Drawing.Size(120, 30);
            this.btnAdd_Row_AglmPorsant.Name = "btnAdd_Row_AglmPorsant";
            this.btnAdd_Row_AglmPorsant.Text = "افزودن ردیف";
            this.btnAdd_Row_AglmPorsant.TabIndex = 52;
            // 
            // dgKalaPorsant
            // 
            this.dgKalaPorsant.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif_KalaPorsant,
            this.Select_Kala_Khedmat,
            this.Code_Kala_Khedmat,
            this.Name_Kala_Khedmat,
            this.Type_Kala_Khedmat1,
            this.Type_Kala_Khedmat,
            this.ID_tbl_Kala_Khedmat});
            this.dgKalaPorsant.AllowUserToAddRows = false;
            this.dgKalaPorsant.RowHeadersVisible = false;
            this.dgKalaPorsant.Location = new System.Drawing.Point(6, 206);
            this.dgKalaPorsant.Size = new System.Drawing.Size(488, 374);
            this.dgKalaPorsant.Name = "dgKalaPorsant";
            this.dgKalaPorsant.TabIndex = 53;
            // 
            // btnPrint_Porsant
            // 
            this.btnPrint_Porsant.Location = new System.Drawing.Point(480, 590);
            this.btnPrint_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnPrint_Porsant.Name = "btnPrint_Porsant";
            this.btnPrint_Porsant.Text = "چاپ";
            this.btnPrint_Porsant.TabIndex = 54;
            // 
            // btnBack_Porsant
            // 
            this.btnBack_Porsant.Location = new System.Drawing.Point(355, 590);
            this.btnBack_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnBack_Porsant.Name = "btnBack_Porsant";
            this.btnBack_Porsant.Text = "بازگشت (Esc)";
            this.btnBack_Porsant.TabIndex = 55;
            // 
            // btnSave_Porsant
            // 
            this.btnSave_Porsant.Location = new System.Drawing.Point(855, 590);
            this.btnSave_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnSave_Porsant.Name = "btnSave_Porsant";
            this.btnSave_Porsant.Text = "ثبت (Ctrl+S)";
            this.btnSave_Porsant.TabIndex = 56;
            // 
            // btnNew_Porsant
            // 
            this.btnNew_Porsant.Location = new System.Drawing.Point(730, 590);
            this.btnNew_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnNew_Porsant.Name = "btnNew_Porsant";
            this.btnNew_Porsant.Text = "جدید (Ctrl+N)";
            this.btnNew_Porsant.TabIndex = 57;
            // 
            // cmbOld_Porsant
            // 
            this.cmbOld_Porsant.Location = new System.Drawing.Point(680, 40);
            this.cmbOld_Porsant.Size = new System.Drawing.Size(165, 22);
            this.cmbOld_Porsant.Name = "cmbOld_Porsant";
            this.cmbOld_Porsant.TabIndex = 58;
            // 
            // cmbTyp_Show_KalaKhedmat
            // 
            this.cmbTyp_Show_KalaKhedmat.Location = new System.Drawing.Point(300, 180);
            this.cmbTyp_Show_KalaKhedmat.Size = new System.Drawing.Size(150, 22);
            this.cmbTyp_Show_KalaKhedmat.Name = "cmbTyp_Show_KalaKhedmat";
            this.cmbTyp_Show_KalaKhedmat.Items.AddRange(new object[] {"همه", "کالا", "خدمت", "انتخاب شده کالا", "انتخاب شده خدمت"});
            this.cmbTyp_Show_KalaKhedmat.TabIndex = 59;
            // 
            // btnDel_Porsant
            // 
            this.btnDel_Porsant.Location = new System.Drawing.Point(605, 590);
            this.btnDel_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnDel_Porsant.Name = "btnDel_Porsant";
            this.btnDel_Porsant.Text = "حذف (F4)";
            this.btnDel_Porsant.TabIndex = 60;
            // 
            // cmPorsant1
            // 
            this.cmPorsant1.Location = new System.Drawing.Point(470, 9);
            this.cmPorsant1.Size = new System.Drawing.Size(140, 22);
            this.cmPorsant1.Name = "cmPorsant1";
            this.cmPorsant1.TabIndex = 61;
            // 
            // cmdOld_SetMoh_Porsant_Bazaryab
            // 
            this.cmdOld_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(680, 40);
            this.cmdOld_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(165, 22);
            this.cmdOld_SetMoh_Porsant_Bazaryab.Name = "cmdOld_SetMoh_Porsant_Bazaryab";
            this.cmdOld_SetMoh_Porsant_Bazaryab.TabIndex = 62;
            // 
            // txtNuSetMoh_Porsant_Bazaryab
            // 
            this.txtNuSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(830, 9);
            this.txtNuSetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(90, 22);
            this.txtNuSetMoh_Porsant_Bazaryab.Name = "txtNuSetMoh_Porsant_Bazaryab";
            this.txtNuSetMoh_Porsant_Bazaryab.TabIndex = 63;
            // 
            // txtDtSetMoh_Porsant_Bazaryab
            // 
            this.txtDtSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(680, 9);
            this.txtDtSetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(85, 22);
            this.txtDtSetMoh_Porsant_Bazaryab.Name = "txtDtSetMoh_Porsant_Bazaryab";
            this.txtDtSetMoh_Porsant_Bazaryab.Mask = "####/##/##";
            this.txtDtSetMoh_Porsant_Bazaryab.TabIndex = 64;
            // 
            // btnDel_Bzy_SetMoh_Porsant_Bazaryab
            // 
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(730, 70);
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 30);
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.Name = "btnDel_Bzy_SetMoh_Porsant_Bazaryab";
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.Text = "حذف بازاریاب";
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.TabIndex = 65;
            // 
            // btnAdd_Bzy_SetMoh_Porsant_Bazaryab
            // 
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(855, 70);
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 30);
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.Name = "btnAdd_Bzy_SetMoh_Porsant_Bazaryab";
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.Text = "افزودن بازاریاب";
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.TabIndex = 66;
            // 
            // dgSetMoh_Porsant_Bazaryab
            // 
            this.dgSetMoh_Porsant_Bazaryab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_TarafHesab_dgSetMoh_Porsant_Bazaryab,
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab});
            this.dgSetMoh_Porsant_Bazaryab.AllowUserToAddRows = false;
            this.dgSetMoh_Porsant_Bazaryab.RowHeadersVisible = false;
            this.dgSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(6, 106);
            this.dgSetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(968, 474);
            this.dgSetMoh_Porsant_Bazaryab.Name = "dgSetMoh_Porsant_Bazaryab";
            this.dgSetMoh_Porsant_Bazaryab.TabIndex = 67;
            // 
            // btnDel_SetMoh_Porsant_Bazaryab
            // 
            this.btnDel_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(605, 590);
            this.btnDel_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnDel_SetMoh_Porsant_Bazaryab.Name = "btnDel_SetMoh_Porsant_Bazaryab";
            this.btnDel_SetMoh_Porsant_Bazaryab.Text = "حذف";
            this.btnDel_SetMoh_Porsant_Bazaryab.TabIndex = 68;
            // 
            // btnBack_SetMoh_Porsant_Bazaryab
            // 
            this.btnBack_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(480, 590);
            this.btnBack_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnBack_SetMoh_Porsant_Bazaryab.Name = "btnBack_SetMoh_Porsant_Bazaryab";
            this.btnBack_SetMoh_Porsant_Bazaryab.Text = "بازگشت (Esc)";
            this.btnBack_SetMoh_Porsant_Bazaryab.TabIndex = 69;
            // 
            // btnSave_SetMoh_Porsant_Bazaryab
            // 
            this.btnSave_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(855, 590);
            this.btnSave_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnSave_SetMoh_Porsant_Bazaryab.Name = "btnSave_SetMoh_Porsant_Bazaryab";
            this.btnSave_SetMoh_Porsant_Bazaryab.Text = "ثبت";
            this.btnSave_SetMoh_Porsant_Bazaryab.TabIndex = 70;
            // 
            // btnNew_SetMoh_Porsant_Bazaryab
            // 
            this.btnNew_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(730, 590);
            this.btnNew_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(120, 32);
            this.btnNew_SetMoh_Porsant_Bazaryab.Name = "btnNew_SetMoh_Porsant_Bazaryab";
            this.btnNew_SetMoh_Porsant_Bazaryab.Text = "جدید";
            this.btnNew_SetMoh_Porsant_Bazaryab.TabIndex = 71;
            // 
            // cmd_SetMoh_Porsant_Bazaryab
            // 
            this.cmd_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(730, 40);
            this.cmd_SetMoh_Porsant_Bazaryab.Size = new System.Drawing.Size(145, 22);
            this.cmd_SetMoh_Porsant_Bazaryab.Name = "cmd_SetMoh_Porsant_Bazaryab";
            this.cmd_SetMoh_Porsant_Bazaryab.TabIndex = 72;
            // 
            // txtDt2_Moh_Porsant
            // 
            this.txtDt2_Moh_Porsant.Location = new System.Drawing.Point(530, 9);
            this.txtDt2_Moh_Porsant.Size = new System.Drawing.Size(85, 22);
            this.txtDt2_Moh_Porsant.Name = "txtDt2_Moh_Porsant";
            this.txtDt2_Moh_Porsant.Mask = "####/##/##";
            this.txtDt2_Moh_Porsant.TabIndex = 73;
            // 
            // txtDt1_Moh_Porsant
            // 
            this.txtDt1_Moh_Porsant.Location = new System.Drawing.Point(680, 9);
            this.txtDt1_Moh_Porsant.Size = new System.Drawing.Size(85, 22);
            this.txtDt1_Moh_Porsant.Name = "txtDt1_Moh_Porsant";
            this.txtDt1_Moh_Porsant.Mask = "####/##/##";
            this.txtDt1_Moh_Porsant.TabIndex = 74;
            // 
            // txtDc_Moh_Porsant
            // 
            this.txtDc_Moh_Porsant.Location = new System.Drawing.Point(200, 9);
            this.txtDc_Moh_Porsant.Size = new System.Drawing.Size(285, 22);
            this.txtDc_Moh_Porsant.Name = "txtDc_Moh_Porsant";
            this.txtDc_Moh_Porsant.TabIndex = 75;
            // 
            // txtNu_Moh_Porsant
            // 
            this.txtNu_Moh_Porsant.Location = new System.Drawing.Point(830, 9);
            this.txtNu_Moh_Porsant.Size = new System.Drawing.Size(90, 22);
            this.txtNu_Moh_Porsant.Name = "txtNu_Moh_Porsant";
            this.txtNu_Moh_Porsant.TabIndex = 76;
            // 
            // dgBazaryab_Aglm_Moh_Porsant
            // 
            this.dgBazaryab_Aglm_Moh_Porsant.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Bzy3,
            this.ID_tbl_Bzy3,
            this.Mbg_Porsant_tbl_FF,
            this.Mbg_Porsant_tbl_FBB,
            this.Mbg_Porsant_tbl_FF_KHed,
            this.Mbg_Porsant_tbl_FFB_KHed});
            this.dgBazaryab_Aglm_Moh_Porsant.AllowUserToAddRows = false;
            this.dgBazaryab_Aglm_Moh_Porsant.RowHeadersVisible = false;
            this.dgBazaryab_Aglm_Moh_Porsant.Location = new System.Drawing.Point(6, 104);
            this.dgBazaryab_Aglm_Moh_Porsant.Size = new System.Drawing.Size(968, 130);
            this.dgBazaryab_Aglm_Moh_Porsant.Name = "dgBazaryab_Aglm_Moh_Porsant";
            this.dgBazaryab_Aglm_Moh_Porsant.TabIndex = 77;
            // 
            // btnDel_Moh_Porsant
            // 
            this.btnDel_Moh_Porsant.Location = new System.Drawing.Point(605, 590);
            this.btnDel_Moh_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnDel_Moh_Porsant.Name = "btnDel_Moh_Porsant";
            this.btnDel_Moh_Porsant.Text = "حذف (F4)";
            this.btnDel_Moh_Porsant.TabIndex = 78;
            // 
            // btnBack_btnSave_Moh_Porsant
            // 
            this.btnBack_btnSave_Moh_Porsant.Location = new System.Drawing.Point(480, 590);
            this.btnBack_btnSave_Moh_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnBack_btnSave_Moh_Porsant.Name = "btnBack_btnSave_Moh_Porsant";
            this.btnBack_btnSave_Moh_Porsant.Text = "بازگشت (Esc)";
            this.btnBack_btnSave_Moh_Porsant.TabIndex = 79;
            // 
            // btnSave_Moh_Porsant
            // 
            this.btnSave_Moh_Porsant.Location = new System.Drawing.Point(855, 590);
            this.btnSave_Moh_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnSave_Moh_Porsant.Name = "btnSave_Moh_Porsant";
            this.btnSave_Moh_Porsant.Text = "ثبت (Ctrl+S)";
            this.btnSave_Moh_Porsant.TabIndex = 80;
            // 
            // btnNew_Moh_Porsant
            // 
            this.btnNew_Moh_Porsant.Location = new System.Drawing.Point(730, 590);
            this.btnNew_Moh_Porsant.Size = new System.Drawing.Size(120, 32);
            this.btnNew_Moh_Porsant.Name = "btnNew_Moh_Porsant";
            this.btnNew_Moh_Porsant.Text = "جدید (Ctrl+N)";
            this.btnNew_Moh_Porsant.TabIndex = 81;
            // 
            // btnMoh_Porsant
            // 
            this.btnMoh_Porsant.Location = new System.Drawing.Point(855, 68);
            this.btnMoh_Porsant.Size = new System.Drawing.Size(120, 30);
            this.btnMoh_Porsant.Name = "btnMoh_Porsant";
            this.btnMoh_Porsant.Text = "محاسبه پورسانت";
            this.btnMoh_Porsant.TabIndex = 82;
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Location = new System.Drawing.Point(730, 68);
            this.btnView_Sanad.Size = new System.Drawing.Size(120, 30);
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Text = "مشاهده سند";
            this.btnView_Sanad.TabIndex = 83;
            // 
            // btnPardakht
            // 
            this.btnPardakht.Location = new System.Drawing.Point(605, 68);
            this.btnPardakht.Size = new System.Drawing.Size(120, 30);
            this.btnPardakht.Name = "btnPardakht";
            this.btnPardakht.Text = "پرداخت (F6)";
            this.btnPardakht.TabIndex = 84;
            // 
            // chkSelect_Kala_Khedmat
            // 
            this.chkSelect_Kala_Khedmat.Location = new System.Drawing.Point(6, 179);
            this.chkSelect_Kala_Khedmat.Size = new System.Drawing.Size(140, 24);
            this.chkSelect_Kala_Khedmat.Name = "chkSelect_Kala_Khedmat";
            this.chkSelect_Kala_Khedmat.Text = "انتخاب همه";
            this.chkSelect_Kala_Khedmat.TabIndex = 85;
            // 
            // dgAglam_Factors
            // 
            this.dgAglam_Factors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif2,
            this.Name_Bzy2,
            this.ID_tbl_Bzy2,
            this.Type_tbl_F2,
            this.Name_TarafHesab2,
            this.N_F2,
            this.Dt_F2,
            this.Code_Kala,
            this.Name_Kala,
            this.Mablagh_Porsant2,
            this.Darsad_Porsant2,
            this.Tedad,
            this.M_Kol2,
            this.M_Pas_Takhfif,
            this.Username2,
            this.ID_tbl_F2,
            this.Type_tbl_F22});
            this.dgAglam_Factors.AllowUserToAddRows = false;
            this.dgAglam_Factors.RowHeadersVisible = false;
            this.dgAglam_Factors.Location = new System.Drawing.Point(6, 422);
            this.dgAglam_Factors.Size = new System.Drawing.Size(968, 160);
            this.dgAglam_Factors.Name = "dgAglam_Factors";
            this.dgAglam_Factors.TabIndex = 86;
            // 
            // dgFactors
            // 
            this.dgFactors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Name_Bzy1,
            this.ID_tbl_Bzy1,
            this.Mablagh_Porsant1,
            this.Darsad_Porsant1,
            this.Type_tbl_F1,
            this.Name_TarafHesab1,
            this.N_F1,
            this.Dt_F1,
            this.J_F1,
            this.BG_F1,
            this.M_Kol1,
            this.Username1,
            this.ID_tbl_F1,
            this.Type_tbl_F11});
            this.dgFactors.AllowUserToAddRows = false;
            this.dgFactors.RowHeadersVisible = false;
            this.dgFactors.Location = new System.Drawing.Point(6, 266);
            this.dgFactors.Size = new System.Drawing.Size(968, 150);
            this.dgFactors.Name = "dgFactors";
            this.dgFactors.TabIndex = 87;
            // 
            // chkMinus_Porsant_Bargashti
            // 
            this.chkMinus_Porsant_Bargashti.Location = new System.Drawing.Point(200, 39);
            this.chkMinus_Porsant_Bargashti.Size = new System.Drawing.Size(260, 24);
            this.chkMinus_Porsant_Bargashti.Name = "chkMinus_Porsant_Bargashti";
            this.chkMinus_Porsant_Bargashti.Text = "کسر پورسانت فاکتورهای برگشتی";
            this.chkMinus_Porsant_Bargashti.TabIndex = 88;
            // 
            // Lbl_Mbg_Porsant_tbl_FBB
            // 
            this.Lbl_Mbg_Porsant_tbl_FBB.Location = new System.Drawing.Point(520, 242);
            this.Lbl_Mbg_Porsant_tbl_FBB.Size = new System.Drawing.Size(85, 20);
            this.Lbl_Mbg_Porsant_tbl_FBB.Name = "Lbl_Mbg_Porsant_tbl_FBB";
            this.Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
            this.Lbl_Mbg_Porsant_tbl_FBB.TabIndex = 89;
            // 
            // Lbl_Mbg_Porsant_tbl_FFB_KHed
            // 
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed.Location = new System.Drawing.Point(40, 242);
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed.Size = new System.Drawing.Size(85, 20);
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed.Name = "Lbl_Mbg_Porsant_tbl_FFB_KHed";
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";
            this.Lbl_Mbg_Porsant_tbl_FFB_KHed.TabIndex = 90;
            // 
            // Lbl_Mbg_Porsant_tbl_FF
            // 
            this.Lbl_Mbg_Porsant_tbl_FF.Location = new System.Drawing.Point(760, 242);
            this.Lbl_Mbg_Porsant_tbl_FF.Size = new System.Drawing.Size(85, 20);
            this.Lbl_Mbg_Porsant_tbl_FF.Name = "Lbl_Mbg_Porsant_tbl_FF";
            this.Lbl_Mbg_Porsant_tbl_FF.Text = "0";
            this.Lbl_Mbg_Porsant_tbl_FF.TabIndex = 91;
            // 
            // Lbl_Mbg_Porsant_tbl_FF_KHed
            // 
            this.Lbl_Mbg_Porsant_tbl_FF_KHed.Location = new System.Drawing.Point(280, 242);
            this.Lbl_Mbg_Porsant_tbl_FF_KHed.Size = new System.Drawing.Size(85, 20);
            this.Lbl_Mbg_Porsant_tbl_FF_KHed.Name = "Lbl_Mbg_Porsant_tbl_FF_KHed";
            this.Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
            this.Lbl_Mbg_Porsant_tbl_FF_KHed.TabIndex = 92;
            // 
            // cmbOld_Moh_Porsant
            // 
            this.cmbOld_Moh_Porsant.Location = new System.Drawing.Point(470, 40);
            this.cmbOld_Moh_Porsant.Size = new System.Drawing.Size(145, 22);
            this.cmbOld_Moh_Porsant.Name = "cmbOld_Moh_Porsant";
            this.cmbOld_Moh_Porsant.TabIndex = 93;
            // 
            // lblTaraf_Hesab
            // 
            this.lblTaraf_Hesab.AutoSize = true;
            this.lblTaraf_Hesab.Location = new System.Drawing.Point(905, 12);
            this.lblTaraf_Hesab.Name = "lblTaraf_Hesab";
            this.lblTaraf_Hesab.Text = "طرفحساب :";
            // 
            // lblDate_Create_Bazaryab
            // 
            this.lblDate_Create_Bazaryab.AutoSize = true;
            this.lblDate_Create_Bazaryab.Location = new System.Drawing.Point(525, 12);
            this.lblDate_Create_Bazaryab.Name = "lblDate_Create_Bazaryab";
            this.lblDate_Create_Bazaryab.Text = "تاریخ ایجاد :";
            // 
            // lblType_Mohasebe_Porsant_Bzy
            // 
            this.lblType_Mohasebe_Porsant_Bzy.AutoSize = true;
            this.lblType_Mohasebe_Porsant_Bzy.Location = new System.Drawing.Point(465, 47);
            this.lblType_Mohasebe_Porsant_Bzy.Name = "lblType_Mohasebe_Porsant_Bzy";
            this.lblType_Mohasebe_Porsant_Bzy.Text = "نوع محاسبه پورسانت :";
            // 
            // lblAZ_Sagf_Frosh1
            // 
            this.lblAZ_Sagf_Frosh1.AutoSize = true;
            this.lblAZ_Sagf_Frosh1.Location = new System.Drawing.Point(740, 159);
            this.lblAZ_Sagf_Frosh1.Name = "lblAZ_Sagf_Frosh1";
            this.lblAZ_Sagf_Frosh1.Text = "از مبلغ :";
            // 
            // lblTA_Sagf_Frosh1
            // 
            this.lblTA_Sagf_Frosh1.AutoSize = true;
            this.lblTA_Sagf_Frosh1.Location = new System.Drawing.Point(550, 159);
            this.lblTA_Sagf_Frosh1.Name = "lblTA_Sagf_Frosh1";
            this.lblTA_Sagf_Frosh1.Text = "تا مبلغ :";
            // 
            // lblDarsad_Forosh1
            // 
            this.lblDarsad_Forosh1.AutoSize = true;
            this.lblDarsad_Forosh1.Location = new System.Drawing.Point(350, 159);
            this.lblDarsad_Forosh1.Name = "lblDarsad_Forosh1";
            this.lblDarsad_Forosh1.Text = "درصد فروش :";
            // 
            // lblAZ_Sagf_Frosh2
            // 
            this.lblAZ_Sagf_Frosh2.AutoSize = true;
            this.lblAZ_Sagf_Frosh2.Location = new System.Drawing.Point(740, 187);
            this.lblAZ_Sagf_Frosh2.Name = "lblAZ_Sagf_Frosh2";
            this.lblAZ_Sagf_Frosh2.Text = "از مبلغ :";
            // 
            // lblTA_Sagf_Frosh2
            // 
            this.lblTA_Sagf_Frosh2.AutoSize = true;
            this.lblTA_Sagf_Frosh2.Location = new System.Drawing.Point(550, 187);
            this.lblTA_Sagf_Frosh2.Name = "lblTA_Sagf_Frosh2";
            this.lblTA_Sagf_Frosh2.Text = "تا مبلغ :";
            // 
            // lblDarsad_Forosh2
            // 
            this.lblDarsad_Forosh2.AutoSize = true;
            this.lblDarsad_Forosh2.Location = new System.Drawing.Point(350, 187);
            this.lblDarsad_Forosh2.Name = "lblDarsad_Forosh2";
            this.lblDarsad_Forosh2.Text = "درصد فروش :";
            // 
            // lblDarsad_Padash
            // 
            this.lblDarsad_Padash.AutoSize = true;
            this.lblDarsad_Padash.Location = new System.Drawing.Point(740, 215);
            this.lblDarsad_Padash.Name = "lblDarsad_Padash";
            this.lblDarsad_Padash.Text = "درصد پاداش :";
            // 
            // lblName_Search_Bazaryab
            // 
            this.lblName_Search_Bazaryab.AutoSize = true;
            this.lblName_Search_Bazaryab.Location = new System.Drawing.Point(925, 288);
            this.lblName_Search_Bazaryab.Name = "lblName_Search_Bazaryab";
            this.lblName_Search_Bazaryab.Text = "جستجو :";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnBack_Bazaryab);
            this.tabPage1.Controls.Add(this.btnSave_Bazaryab);
            this.tabPage1.Controls.Add(this.btnCancel_Bazaryab);
            this.tabPage1.Controls.Add(this.dgBazaryab);
            this.tabPage1.Controls.Add(this.txtID_tbl_TarafHesab);
            this.tabPage1.Controls.Add(this.cmbTaraf_Hesab);
            this.tabPage1.Controls.Add(this.cmbType_Search_Bazaryab);
            this.tabPage1.Controls.Add(this.btnExport_Excel);
            this.tabPage1.Controls.Add(this.btnGardesh_Hesab);
            this.tabPage1.Controls.Add(this.btnPrint_List);
            this.tabPage1.Controls.Add(this.txtDate_Create_Bazaryab);
            this.tabPage1.Controls.Add(this.groupPanel11);
            this.tabPage1.Controls.Add(this.txtName_Search_Bazaryab);
            this.tabPage1.Controls.Add(this.groupPanel8);
            this.tabPage1.Controls.Add(this.cmbType_Mohasebe_Porsant_Bzy);
            this.tabPage1.Controls.Add(this.chkDefine_Padash_Forosh);
            this.tabPage1.Controls.Add(this.chkDefine_Sagf_Forosh2);
            this.tabPage1.Controls.Add(this.chkDefine_Sagf_Forosh1);
            this.tabPage1.Controls.Add(this.txtDarsad_Forosh2);
            this.tabPage1.Controls.Add(this.txtDarsad_Forosh1);
            this.tabPage1.Controls.Add(this.txtAZ_Sagf_Frosh1);
            this.tabPage1.Controls.Add(this.txtTA_Sagf_Frosh2);
            this.tabPage1.Controls.Add(this.txtAZ_Sagf_Frosh2);
            this.tabPage1.Controls.Add(this.txtTA_Sagf_Frosh1);
            this.tabPage1.Controls.Add(this.txtDarsad_Padash);
            this.tabPage1.Controls.Add(this.lblTaraf_Hesab);
            this.tabPage1.Controls.Add(this.lblDate_Create_Bazaryab);
            this.tabPage1.Controls.Add(this.lblType_Mohasebe_Porsant_Bzy);
            this.tabPage1.Controls.Add(this.lblAZ_Sagf_Frosh1);
            this.tabPage1.Controls.Add(this.lblTA_Sagf_Frosh1);
            this.tabPage1.Controls.Add(this.lblDarsad_Forosh1);
            this.tabPage1.Controls.Add(this.lblAZ_Sagf_Frosh2);
            this.tabPage1.Controls.Add(this.lblTA_Sagf_Frosh2);
            this.tabPage1.Controls.Add(this.lblDarsad_Forosh2);
            this.tabPage1.Controls.Add(this.lblDarsad_Padash);
            this.tabPage1.Controls.Add(this.lblName_Search_Bazaryab);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "بازاریاب";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.TabIndex = 94;
            // 
            // lblNuPorsant
            // 
            this.lblNuPorsant.AutoSize = true;
            this.lblNuPorsant.Location = new System.Drawing.Point(925, 12);
            this.lblNuPorsant.Name = "lblNuPorsant";
            this.lblNuPorsant.Text = "شماره :";
            // 
            // lblNaPorsant
            // 
            this.lblNaPorsant.AutoSize = true;
            this.lblNaPorsant.Location = new System.Drawing.Point(755, 12);
            this.lblNaPorsant.Name = "lblNaPorsant";
            this.lblNaPorsant.Text = "نام پورسانت :";
            // 
            // lblDt1Porsant
            // 
            this.lblDt1Porsant.AutoSize = true;
            this.lblDt1Porsant.Location = new System.Drawing.Point(460, 12);
            this.lblDt1Porsant.Name = "lblDt1Porsant";
            this.lblDt1Porsant.Text = "از تاریخ :";
            // 
            // lblDt2Porsant
            // 
            this.lblDt2Porsant.AutoSize = true;
            this.lblDt2Porsant.Location = new System.Drawing.Point(310, 12);
            this.lblDt2Porsant.Name = "lblDt2Porsant";
            this.lblDt2Porsant.Text = "تا تاریخ :";
            // 
            // lblOld_Porsant
            // 
            this.lblOld_Porsant.AutoSize = true;
            this.lblOld_Porsant.Location = new System.Drawing.Point(850, 43);
            this.lblOld_Porsant.Name = "lblOld_Porsant";
            this.lblOld_Porsant.Text = "پورسانت های ثبت شده :";
            // 
            // lblTyp_Show_KalaKhedmat
            // 
            this.lblTyp_Show_KalaKhedmat.AutoSize = true;
            this.lblTyp_Show_KalaKhedmat.Location = new System.Drawing.Point(455, 183);
            this.lblTyp_Show_KalaKhedmat.Name = "lblTyp_Show_KalaKhedmat";
            this.lblTyp_Show_KalaKhedmat.Text = "نمایش :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtDt1Porsant);
            this.tabPage2.Controls.Add(this.txtDt2Porsant);
            this.tabPage2.Controls.Add(this.txtNaPorsant);
            this.tabPage2.Controls.Add(this.txtNuPorsant);
            this.tabPage2.Controls.Add(this.groupPanel1);
            this.tabPage2.Controls.Add(this.groupPanel3);
            this.tabPage2.Controls.Add(this.groupPanel2);
            this.tabPage2.Controls.Add(this.groupPanel4);
            this.tabPage2.Controls.Add(this.groupPanel5);
            this.tabPage2.Controls.Add(this.dgAglmPorsant);
            this.tabPage2.Controls.Add(this.btnDel_Row_AglmPorsant);
            this.tabPage2.Controls.Add(this.btnAdd_Row_AglmPorsant);
            this.tabPage2.Controls.Add(this.dgKalaPorsant);
            this.tabPage2.Controls.Add(this.btnPrint_Porsant);
            this.tabPage2.Controls.Add(this.btnBack_Porsant);
            this.tabPage2.Controls.Add(this.btnSave_Porsant);
            this.tabPage2.Controls.Add(this.btnNew_Porsant);
            this.tabPage2.Controls.Add(this.cmbOld_Porsant);
            this.tabPage2.Controls.Add(this.cmbTyp_Show_KalaKhedmat);
            this.tabPage2.Controls.Add(this.chkSelect_Kala_Khedmat);
            this.tabPage2.Controls.Add(this.btnDel_Porsant);
            this.tabPage2.Controls.Add(this.lblNuPorsant);
            this.tabPage2.Controls.Add(this.lblNaPorsant);
            this.tabPage2.Controls.Add(this.lblDt1Porsant);
            this.tabPage2.Controls.Add(this.lblDt2Porsant);
            this.tabPage2.Controls.Add(this.lblOld_Porsant);
            this.tabPage2.Controls.Add(this.lblTyp_Show_KalaKhedmat);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "تعریف پورسانت";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.TabIndex = 95;
            // 
            // lblNuSetMoh_Porsant_Bazaryab
            // 
            this.lblNuSetMoh_Porsant_Bazaryab.AutoSize = true;
            this.lblNuSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(925, 12);
            this.lblNuSetMoh_Porsant_Bazaryab.Name = "lblNuSetMoh_Porsant_Bazaryab";
            this.lblNuSetMoh_Porsant_Bazaryab.Text = "شماره :";
            // 
            // lblDtSetMoh_Porsant_Bazaryab
            // 
            this.lblDtSetMoh_Porsant_Bazaryab.AutoSize = true;
            this.lblDtSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(770, 12);
            this.lblDtSetMoh_Porsant_Bazaryab.Name = "lblDtSetMoh_Porsant_Bazaryab";
            this.lblDtSetMoh_Porsant_Bazaryab.Text = "تاریخ :";
            // 
            // lblPorsant1
            // 
            this.lblPorsant1.AutoSize = true;
            this.lblPorsant1.Location = new System.Drawing.Point(615, 12);
            this.lblPorsant1.Name = "lblPorsant1";
            this.lblPorsant1.Text = "پورسانت :";
            // 
            // lblOld_SetMoh_Porsant_Bazaryab
            // 
            this.lblOld_SetMoh_Porsant_Bazaryab.AutoSize = true;
            this.lblOld_SetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(850, 43);
            this.lblOld_SetMoh_Porsant_Bazaryab.Name = "lblOld_SetMoh_Porsant_Bazaryab";
            this.lblOld_SetMoh_Porsant_Bazaryab.Text = "تخصیص های ثبت شده :";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmPorsant1);
            this.tabPage3.Controls.Add(this.cmdOld_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.txtNuSetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.txtDtSetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnDel_Bzy_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.dgSetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnDel_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnBack_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnSave_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.btnNew_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.lblNuSetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.lblDtSetMoh_Porsant_Bazaryab);
            this.tabPage3.Controls.Add(this.lblPorsant1);
            this.tabPage3.Controls.Add(this.lblOld_SetMoh_Porsant_Bazaryab);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "تخصیص پورسانت به بازاریاب";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.TabIndex = 96;
            // 
            // lblNu_Moh_Porsant
            // 
            this.lblNu_Moh_Porsant.AutoSize = true;
            this.lblNu_Moh_Porsant.Location = new System.Drawing.Point(925, 12);
            this.lblNu_Moh_Porsant.Name = "lblNu_Moh_Porsant";
            this.lblNu_Moh_Porsant.Text = "شماره :";
            // 
            // lblDt1_Moh_Porsant
            // 
            this.lblDt1_Moh_Porsant.AutoSize = true;
            this.lblDt1_Moh_Porsant.Location = new System.Drawing.Point(770, 12);
            this.lblDt1_Moh_Porsant.Name = "lblDt1_Moh_Porsant";
            this.lblDt1_Moh_Porsant.Text = "از تاریخ :";
            // 
            // lblDt2_Moh_Porsant
            // 
            this.lblDt2_Moh_Porsant.AutoSize = true;
            this.lblDt2_Moh_Porsant.Location = new System.Drawing.Point(620, 12);
            this.lblDt2_Moh_Porsant.Name = "lblDt2_Moh_Porsant";
            this.lblDt2_Moh_Porsant.Text = "تا تاریخ :";
            // 
            // lblDc_Moh_Porsant
            // 
            this.lblDc_Moh_Porsant.AutoSize = true;
            this.lblDc_Moh_Porsant.Location = new System.Drawing.Point(490, 12);
            this.lblDc_Moh_Porsant.Name = "lblDc_Moh_Porsant";
            this.lblDc_Moh_Porsant.Text = "شرح :";
            // 
            // lblSetMoh_Porsant_Bazaryab
            // 
            this.lblSetMoh_Porsant_Bazaryab.AutoSize = true;
            this.lblSetMoh_Porsant_Bazaryab.Location = new System.Drawing.Point(880, 43);
            this.lblSetMoh_Porsant_Bazaryab.Name = "lblSetMoh_Porsant_Bazaryab";
            this.lblSetMoh_Porsant_Bazaryab.Text = "تخصیص پورسانت :";
            // 
            // lblOld_Moh_Porsant
            // 
            this.lblOld_Moh_Porsant.AutoSize = true;
            this.lblOld_Moh_Porsant.Location = new System.Drawing.Point(620, 43);
            this.lblOld_Moh_Porsant.Name = "lblOld_Moh_Porsant";
            this.lblOld_Moh_Porsant.Text = "محاسبات ثبت شده :";
            // 
            // lblMbg_Porsant_tbl_FF
            // 
            this.lblMbg_Porsant_tbl_FF.AutoSize = true;
            this.lblMbg_Porsant_tbl_FF.Location = new System.Drawing.Point(850, 242);
            this.lblMbg_Porsant_tbl_FF.Name = "lblMbg_Porsant_tbl_FF";
            this.lblMbg_Porsant_tbl_FF.Text = "پورسانت فروش کالا :";
            // 
            // lblMbg_Porsant_tbl_FBB
            // 
            this.lblMbg_Porsant_tbl_FBB.AutoSize = true;
            this.lblMbg_Porsant_tbl_FBB.Location = new System.Drawing.Point(610, 242);
            this.lblMbg_Porsant_tbl_FBB.Name = "lblMbg_Porsant_tbl_FBB";
            this.lblMbg_Porsant_tbl_FBB.Text = "پورسانت برگشت از فروش :";
            // 
            // lblMbg_Porsant_tbl_FF_KHed
            // 
            this.lblMbg_Porsant_tbl_FF_KHed.AutoSize = true;
            this.lblMbg_Porsant_tbl_FF_KHed.Location = new System.Drawing.Point(370, 242);
            this.lblMbg_Porsant_tbl_FF_KHed.Name = "lblMbg_Porsant_tbl_FF_KHed";
            this.lblMbg_Porsant_tbl_FF_KHed.Text = "پورسانت فروش خدمات :";
            // 
            // lblMbg_Porsant_tbl_FFB_KHed
            // 
            this.lblMbg_Porsant_tbl_FFB_KHed.AutoSize = true;
            this.lblMbg_Porsant_tbl_FFB_KHed.Location = new System.Drawing.Point(130, 242);
            this.lblMbg_Porsant_tbl_FFB_KHed.Name = "lblMbg_Porsant_tbl_FFB_KHed";
            this.lblMbg_Porsant_tbl_FFB_KHed.Text = "پورسانت برگشت خدمات :";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.cmd_SetMoh_Porsant_Bazaryab);
            this.tabPage6.Controls.Add(this.txtDt2_Moh_Porsant);
            this.tabPage6.Controls.Add(this.txtDt1_Moh_Porsant);
            this.tabPage6.Controls.Add(this.txtDc_Moh_Porsant);
            this.tabPage6.Controls.Add(this.txtNu_Moh_Porsant);
            this.tabPage6.Controls.Add(this.dgBazaryab_Aglm_Moh_Porsant);
            this.tabPage6.Controls.Add(this.btnDel_Moh_Porsant);
            this.tabPage6.Controls.Add(this.btnBack_btnSave_Moh_Porsant);
            this.tabPage6.Controls.Add(this.btnSave_Moh_Porsant);
            this.tabPage6.Controls.Add(this.btnNew_Moh_Porsant);
            this.tabPage6.Controls.Add(this.btnMoh_Porsant);
            this.tabPage6.Controls.Add(this.btnView_Sanad);
            this.tabPage6.Controls.Add(this.btnPardakht);
            this.tabPage6.Controls.Add(this.dgAglam_Factors);
            this.tabPage6.Controls.Add(this.dgFactors);
            this.tabPage6.Controls.Add(this.chkMinus_Porsant_Bargashti);
            this.tabPage6.Controls.Add(this.Lbl_Mbg_Porsant_tbl_FBB);
            this.tabPage6.Controls.Add(this.Lbl_Mbg_Porsant_tbl_FFB_KHed);
            this.tabPage6.Controls.Add(this.Lbl_Mbg_Porsant_tbl_FF);
            this.tabPage6.Controls.Add(this.Lbl_Mbg_Porsant_tbl_FF_KHed);
            this.tabPage6.Controls.Add(this.cmbOld_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblNu_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblDt1_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblDt2_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblDc_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblSetMoh_Porsant_Bazaryab);
            this.tabPage6.Controls.Add(this.lblOld_Moh_Porsant);
            this.tabPage6.Controls.Add(this.lblMbg_Porsant_tbl_FF);
            this.tabPage6.Controls.Add(this.lblMbg_Porsant_tbl_FBB);
            this.tabPage6.Controls.Add(this.lblMbg_Porsant_tbl_FF_KHed);
            this.tabPage6.Controls.Add(this.lblMbg_Porsant_tbl_FFB_KHed);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "محاسبه پورسانت";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.TabIndex = 97;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(6, 28);
            this.tabControl1.Size = new System.Drawing.Size(988, 666);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 98;
            // 
            // clmRadif_dgBazaryab
            // 
            this.clmRadif_dgBazaryab.DataPropertyName = "clmRadif";
            this.clmRadif_dgBazaryab.HeaderText = "ردیف";
            this.clmRadif_dgBazaryab.Name = "clmRadif_dgBazaryab";
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام بازاریاب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            // 
            // clmDel_dgBazaryab
            // 
            this.clmDel_dgBazaryab.HeaderText = "حذف";
            this.clmDel_dgBazaryab.Name = "clmDel_dgBazaryab";
            // 
            // ID_tbl_Bzy
            // 
            this.ID_tbl_Bzy.DataPropertyName = "ID_tbl_Bzy";
            this.ID_tbl_Bzy.HeaderText = "آیدی بازاریاب";
            this.ID_tbl_Bzy.Name = "ID_tbl_Bzy";
            this.ID_tbl_Bzy.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // Az
            // 
            this.Az.DataPropertyName = "Az";
            this.Az.HeaderText = "از";
            this.Az.Name = "Az";
            // 
            // Ta
            // 
            this.Ta.DataPropertyName = "Ta";
            this.Ta.HeaderText = "تا";
            this.Ta.Name = "Ta";
            // 
            // Mg
            // 
            this.Mg.DataPropertyName = "Mg";
            this.Mg.HeaderText = "مقدار / مبلغ";
            this.Mg.Name = "Mg";
            // 
            // ID_tbl_Aglm_Porsant
            // 
            this.ID_tbl_Aglm_Porsant.DataPropertyName = "ID_tbl_Aglm_Porsant";
            this.ID_tbl_Aglm_Porsant.HeaderText = "آیدی ردیف پورسانت";
            this.ID_tbl_Aglm_Porsant.Name = "ID_tbl_Aglm_Porsant";
            this.ID_tbl_Aglm_Porsant.Visible = false;
            // 
            // ClmRadif_KalaPorsant
            // 
            this.ClmRadif_KalaPorsant.DataPropertyName = "ClmRadif_KalaPorsant";
            this.ClmRadif_KalaPorsant.HeaderText = "ردیف";
            this.ClmRadif_KalaPorsant.Name = "ClmRadif_KalaPorsant";
            // 
            // Select_Kala_Khedmat
            // 
            this.Select_Kala_Khedmat.DataPropertyName = "Select_Kala_Khedmat";
            this.Select_Kala_Khedmat.HeaderText = "انتخاب";
            this.Select_Kala_Khedmat.Name = "Select_Kala_Khedmat";
            // 
            // Code_Kala_Khedmat
            // 
            this.Code_Kala_Khedmat.DataPropertyName = "Code_Kala_Khedmat";
            this.Code_Kala_Khedmat.HeaderText = "کد کالا/خدمت";
            this.Code_Kala_Khedmat.Name = "Code_Kala_Khedmat";
            // 
            // Name_Kala_Khedmat
            // 
            this.Name_Kala_Khedmat.DataPropertyName = "Name_Kala_Khedmat";
            this.Name_Kala_Khedmat.HeaderText = "نام کالا/خدمت";
            this.Name_Kala_Khedmat.Name = "Name_Kala_Khedmat";
            // 
            // Type_Kala_Khedmat1
            // 
            this.Type_Kala_Khedmat1.DataPropertyName = "Type_Kala_Khedmat1";
            this.Type_Kala_Khedmat1.HeaderText = "نوع";
            this.Type_Kala_Khedmat1.Name = "Type_Kala_Khedmat1";
            // 
            // Type_Kala_Khedmat
            // 
            this.Type_Kala_Khedmat.DataPropertyName = "Type_Kala_Khedmat";
            this.Type_Kala_Khedmat.HeaderText = "نوع جدول";
            this.Type_Kala_Khedmat.Visible = false;
            this.Type_Kala_Khedmat.Name = "Type_Kala_Khedmat";
            // 
            // ID_tbl_Kala_Khedmat
            // 
            this.ID_tbl_Kala_Khedmat.DataPropertyName = "ID_tbl_Kala_Khedmat";
            this.ID_tbl_Kala_Khedmat.HeaderText = "ایدی کالا/خدمت";
            this.ID_tbl_Kala_Khedmat.Name = "ID_tbl_Kala_Khedmat";
            this.ID_tbl_Kala_Khedmat.Visible = false;
            // 
            // Name_TarafHesab_dgSetMoh_Porsant_Bazaryab
            // 
            this.Name_TarafHesab_dgSetMoh_Porsant_Bazaryab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgSetMoh_Porsant_Bazaryab.HeaderText = "نام بازاریاب";
            this.Name_TarafHesab_dgSetMoh_Porsant_Bazaryab.Name = "Name_TarafHesab_dgSetMoh_Porsant_Bazaryab";
            // 
            // ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab
            // 
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab.DataPropertyName = "ID_tbl_Bzy";
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab.HeaderText = "آیدی بازاریاب";
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab.Name = "ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab";
            this.ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab.Visible = false;
            // 
            // Name_Bzy3
            // 
            this.Name_Bzy3.DataPropertyName = "Name_Bzy3";
            this.Name_Bzy3.HeaderText = "نام بازاریاب";
            this.Name_Bzy3.Name = "Name_Bzy3";
            // 
            // ID_tbl_Bzy3
            // 
            this.ID_tbl_Bzy3.DataPropertyName = "ID_tbl_Bzy3";
            this.ID_tbl_Bzy3.HeaderText = "آیدی بازاریاب";
            this.ID_tbl_Bzy3.Name = "ID_tbl_Bzy3";
            this.ID_tbl_Bzy3.Visible = false;
            // 
            // Mbg_Porsant_tbl_FF
            // 
            this.Mbg_Porsant_tbl_FF.DataPropertyName = "Mbg_Porsant_tbl_FF";
            this.Mbg_Porsant_tbl_FF.HeaderText = "پورسانت فروش کالا";
            this.Mbg_Porsant_tbl_FF.Name = "Mbg_Porsant_tbl_FF";
            // 
            // Mbg_Porsant_tbl_FBB
            // 
            this.Mbg_Porsant_tbl_FBB.DataPropertyName = "Mbg_Porsant_tbl_FBB";
            this.Mbg_Porsant_tbl_FBB.HeaderText = "پورسانت برگشت از فروش کالا";
            this.Mbg_Porsant_tbl_FBB.Name = "Mbg_Porsant_tbl_FBB";
            // 
            // Mbg_Porsant_tbl_FF_KHed
            // 
            this.Mbg_Porsant_tbl_FF_KHed.DataPropertyName = "Mbg_Porsant_tbl_FF_KHed";
            this.Mbg_Porsant_tbl_FF_KHed.HeaderText = "پورسانت فروش خدمات";
            this.Mbg_Porsant_tbl_FF_KHed.Name = "Mbg_Porsant_tbl_FF_KHed";
            // 
            // Mbg_Porsant_tbl_FFB_KHed
            // 
            this.Mbg_Porsant_tbl_FFB_KHed.DataPropertyName = "Mbg_Porsant_tbl_FFB_KHed";
            this.Mbg_Porsant_tbl_FFB_KHed.HeaderText = "پورسانت برگشت از فروش خدمات";
            this.Mbg_Porsant_tbl_FFB_KHed.Name = "Mbg_Porsant_tbl_FFB_KHed";
            // 
            // clmRadif2
            // 
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "ردیف";
            this.clmRadif2.Name = "clmRadif2";
            // 
            // Name_Bzy2
            // 
            this.Name_Bzy2.DataPropertyName = "Name_Bzy2";
            this.Name_Bzy2.HeaderText = "نام بازاریاب";
            this.Name_Bzy2.Name = "Name_Bzy2";
            // 
            // ID_tbl_Bzy2
            // 
            this.ID_tbl_Bzy2.DataPropertyName = "ID_tbl_Bzy2";
            this.ID_tbl_Bzy2.HeaderText = "آیدی بازاریاب";
            this.ID_tbl_Bzy2.Name = "ID_tbl_Bzy2";
            this.ID_tbl_Bzy2.Visible = false;
            // 
            // Type_tbl_F2
            // 
            this.Type_tbl_F2.DataPropertyName = "Type_tbl_F2";
            this.Type_tbl_F2.HeaderText = "نوع فاکتور";
            this.Type_tbl_F2.Name = "Type_tbl_F2";
            // 
            // Name_TarafHesab2
            // 
            this.Name_TarafHesab2.DataPropertyName = "Name_TarafHesab2";
            this.Name_TarafHesab2.HeaderText = "طرفحساب";
            this.Name_TarafHesab2.Name = "Name_TarafHesab2";
            // 
            // N_F2
            // 
            this.N_F2.DataPropertyName = "N_F2";
            this.N_F2.HeaderText = "شماره فاکتور";
            this.N_F2.Name = "N_F2";
            // 
            // Dt_F2
            // 
            this.Dt_F2.DataPropertyName = "Dt_F2";
            this.Dt_F2.HeaderText = "تاریخ فاکتور";
            this.Dt_F2.Name = "Dt_F2";
            // 
            // Code_Kala
            // 
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            // 
            // Name_Kala
            // 
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // 
            // Mablagh_Porsant2
            // 
            this.Mablagh_Porsant2.DataPropertyName = "Mablagh_Porsant2";
            this.Mablagh_Porsant2.HeaderText = "مبلغ پورسانت";
            this.Mablagh_Porsant2.Name = "Mablagh_Porsant2";
            // 
            // Darsad_Porsant2
            // 
            this.Darsad_Porsant2.DataPropertyName = "Darsad_Porsant2";
            this.Darsad_Porsant2.HeaderText = "درصد پورسانت";
            this.Darsad_Porsant2.Name = "Darsad_Porsant2";
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد";
            this.Tedad.Name = "Tedad";
            // 
            // M_Kol2
            // 
            this.M_Kol2.DataPropertyName = "M_Kol2";
            this.M_Kol2.HeaderText = "مبلغ کل";
            this.M_Kol2.Name = "M_Kol2";
            // 
            // M_Pas_Takhfif
            // 
            this.M_Pas_Takhfif.DataPropertyName = "M_Pas_Takhfif";
            this.M_Pas_Takhfif.HeaderText = "مبلغ پس از تخفیف";
            this.M_Pas_Takhfif.Name = "M_Pas_Takhfif";
            // 
            // Username2
            // 
            this.Username2.DataPropertyName = "Username2";
            this.Username2.HeaderText = "کاربر سیستم";
            this.Username2.Name = "Username2";
            // 
            // ID_tbl_F2
            // 
            this.ID_tbl_F2.DataPropertyName = "ID_tbl_F2";
            this.ID_tbl_F2.HeaderText = "آیدی فاکتور";
            this.ID_tbl_F2.Name = "ID_tbl_F2";
            this.ID_tbl_F2.Visible = false;
            // 
            // Type_tbl_F22
            // 
            this.Type_tbl_F22.DataPropertyName = "Type_tbl_F22";
            this.Type_tbl_F22.HeaderText = "نوع جدول فاکتور";
            this.Type_tbl_F22.Visible = false;
            this.Type_tbl_F22.Name = "Type_tbl_F22";
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            // 
            // Name_Bzy1
            // 
            this.Name_Bzy1.DataPropertyName = "Name_Bzy1";
            this.Name_Bzy1.HeaderText = "نام بازاریاب";
            this.Name_Bzy1.Name = "Name_Bzy1";
            // 
            // ID_tbl_Bzy1
            // 
            this.ID_tbl_Bzy1.DataPropertyName = "ID_tbl_Bzy1";
            this.ID_tbl_Bzy1.HeaderText = "آیدی بازاریاب";
            this.ID_tbl_Bzy1.Name = "ID_tbl_Bzy1";
            this.ID_tbl_Bzy1.Visible = false;
            // 
            // Mablagh_Porsant1
            // 
            this.Mablagh_Porsant1.DataPropertyName = "Mablagh_Porsant1";
            this.Mablagh_Porsant1.HeaderText = "مبلغ پورسانت";
            this.Mablagh_Porsant1.Name = "Mablagh_Porsant1";
            // 
            // Darsad_Porsant1
            // 
            this.Darsad_Porsant1.DataPropertyName = "Darsad_Porsant1";
            this.Darsad_Porsant1.HeaderText = "درصد پورسانت";
            this.Darsad_Porsant1.Name = "Darsad_Porsant1";
            // 
            // Type_tbl_F1
            // 
            this.Type_tbl_F1.DataPropertyName = "Type_tbl_F1";
            this.Type_tbl_F1.HeaderText = "نوع فاکتور";
            this.Type_tbl_F1.Name = "Type_tbl_F1";
            // 
            // Name_TarafHesab1
            // 
            this.Name_TarafHesab1.DataPropertyName = "Name_TarafHesab1";
            this.Name_TarafHesab1.HeaderText = "طرفحساب";
            this.Name_TarafHesab1.Name = "Name_TarafHesab1";
            // 
            // N_F1
            // 
            this.N_F1.DataPropertyName = "N_F1";
            this.N_F1.HeaderText = "شماره فاکتور";
            this.N_F1.Name = "N_F1";
            // 
            // Dt_F1
            // 
            this.Dt_F1.DataPropertyName = "Dt_F1";
            this.Dt_F1.HeaderText = "تاریخ فاکتور";
            this.Dt_F1.Name = "Dt_F1";
            // 
            // J_F1
            // 
            this.J_F1.DataPropertyName = "J_F1";
            this.J_F1.HeaderText = "مبلغ فاکتور";
            this.J_F1.Name = "J_F1";
            // 
            // BG_F1
            // 
            this.BG_F1.DataPropertyName = "BG_F1";
            this.BG_F1.HeaderText = "مانده";
            this.BG_F1.Name = "BG_F1";
            // 
            // M_Kol1
            // 
            this.M_Kol1.DataPropertyName = "M_Kol1";
            this.M_Kol1.HeaderText = "مبلغ کل";
            this.M_Kol1.Name = "M_Kol1";
            // 
            // Username1
            // 
            this.Username1.DataPropertyName = "Username1";
            this.Username1.HeaderText = "کاربر سیستم";
            this.Username1.Name = "Username1";
            // 
            // ID_tbl_F1
            // 
            this.ID_tbl_F1.DataPropertyName = "ID_tbl_F1";
            this.ID_tbl_F1.HeaderText = "آیدی فاکتور";
            this.ID_tbl_F1.Name = "ID_tbl_F1";
            this.ID_tbl_F1.Visible = false;
            // 
            // Type_tbl_F11
            // 
            this.Type_tbl_F11.DataPropertyName = "Type_tbl_F11";
            this.Type_tbl_F11.HeaderText = "نوع جدول فاکتور";
            this.Type_tbl_F11.Visible = false;
            this.Type_tbl_F11.Name = "Type_tbl_F11";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuPrint});
            this.menuStrip1.Name = "menuStrip1";
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.p1, this.p2});
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "چاپ";
            this.p1.Name = "p1";
            this.p1.Text = "چاپ A4";
            this.p2.Name = "p2";
            this.p2.Text = "چاپ A5";
            this.Load += new System.EventHandler(this.frmPorsantBzy_Load);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.btnSave_Moh_Porsant.Click += new System.EventHandler(this.btnSave_Moh_Porsant_Click);
            this.dgFactors.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFactors_CellEndEdit);
            this.dgFactors.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgFactors_CellFormatting);
            this.dgFactors.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgFactors_EditingControlShowing);
            this.dgAglam_Factors.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAglam_Factors_CellEndEdit);
            this.dgAglam_Factors.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgAglam_Factors_CellFormatting);
            this.dgBazaryab_Aglm_Moh_Porsant.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBazaryab_Aglm_Moh_Porsant_CellFormatting);
            this.dgAglam_Factors.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgAglam_Factors_EditingControlShowing);
            this.btnNew_Moh_Porsant.Click += new System.EventHandler(this.btnNew_Moh_Porsant_Click);
            this.btnView_Sanad.Click += new System.EventHandler(this.btnView_Sanad_Click);
            this.btnDel_Moh_Porsant.Click += new System.EventHandler(this.btnDel_Moh_Porsant_Click);
            this.btnPardakht.Click += new System.EventHandler(this.btnPardakht_Click);
            this.btnBack_btnSave_Moh_Porsant.Click += new System.EventHandler(this.btnBack_btnSave_Moh_Porsant_Click);
            this.p1.Click += new System.EventHandler(this.p1_Click);
            this.p2.Click += new System.EventHandler(this.p2_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPorsantBzy_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPorsantBzy_FormClosed);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            this.cmbType_Mohasebe_Porsant_Bzy.SelectedIndexChanged += new System.EventHandler(this.cmbType_Mohasebe_Porsant_Bzy_SelectedIndexChanged);
            this.chkDefine_Sagf_Forosh1.CheckedChanged += new System.EventHandler(this.chkDefine_Sagf_Forosh1_CheckedChanged);
            this.chkDefine_Sagf_Forosh2.CheckedChanged += new System.EventHandler(this.chkDefine_Sagf_Forosh2_CheckedChanged);
            this.chkDefine_Padash_Forosh.CheckedChanged += new System.EventHandler(this.chkDefine_Padash_Forosh_CheckedChanged);
            this.txtDarsad_Forosh1.Leave += new System.EventHandler(this.txtDarsad_Forosh1_Leave);
            this.txtDarsad_Forosh2.Leave += new System.EventHandler(this.txtDarsad_Forosh2_Leave);
            this.btnSave_Bazaryab.Click += new System.EventHandler(this.btnSave_Bazaryab_Click);
            this.btnCancel_Bazaryab.Click += new System.EventHandler(this.btnCancel_Bazaryab_Click);
            this.btnBack_Bazaryab.Click += new System.EventHandler(this.btnBack_Bazaryab_Click);
            this.dgBazaryab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBazaryab_CellClick);
            this.dgBazaryab.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBazaryab_CellFormatting);
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.cmbOld_Porsant.SelectedIndexChanged += new System.EventHandler(this.cmbOld_Porsant_SelectedIndexChanged);
            this.txtDate_Create_Bazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_Create_Bazaryab_KeyDown);
            this.btnAdd_Row_AglmPorsant.Click += new System.EventHandler(this.btnAdd_Row_AglmPorsant_Click);
            this.btnDel_Row_AglmPorsant.Click += new System.EventHandler(this.btnDel_Row_AglmPorsant_Click);
            this.dgAglmPorsant.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgAglmPorsant_CellFormatting);
            this.dgAglmPorsant.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAglmPorsant_CellEndEdit);
            this.dgAglmPorsant.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgAglmPorsant_EditingControlShowing);
            this.cmbTyp_Show_KalaKhedmat.SelectedIndexChanged += new System.EventHandler(this.cmbTyp_Show_KalaKhedmat_SelectedIndexChanged);
            this.chkSelect_Kala_Khedmat.CheckedChanged += new System.EventHandler(this.chkSelect_Kala_Khedmat_CheckedChanged);
            this.dgKalaPorsant.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKalaPorsant_CellFormatting);
            this.btnSave_Porsant.Click += new System.EventHandler(this.btnSave_Porsant_Click);
            this.btnNew_Porsant.Click += new System.EventHandler(this.btnNew_Porsant_Click);
            this.btnDel_Porsant.Click += new System.EventHandler(this.btnDel_Porsant_Click);
            this.btnBack_Porsant.Click += new System.EventHandler(this.btnBack_Porsant_Click);
            this.btnPrint_Porsant.Click += new System.EventHandler(this.btnPrint_Porsant_Click);
            this.TypeMohasebe_TedMbg_KalaForosh1.CheckedChanged += new System.EventHandler(this.TypeMohasebe_TedMbg_KalaForosh1_CheckedChanged);
            this.TypeMohasebe_TedMbg_KalaForosh2.CheckedChanged += new System.EventHandler(this.TypeMohasebe_TedMbg_KalaForosh2_CheckedChanged);
            this.cmdOld_SetMoh_Porsant_Bazaryab.SelectedIndexChanged += new System.EventHandler(this.cmdOld_SetMoh_Porsant_Bazaryab_SelectedIndexChanged);
            this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnAdd_Bzy_SetMoh_Porsant_Bazaryab_Click);
            this.btnDel_Bzy_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnDel_Bzy_SetMoh_Porsant_Bazaryab_Click);
            this.dgSetMoh_Porsant_Bazaryab.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSetMoh_Porsant_Bazaryab_CellDoubleClick);
            this.dgSetMoh_Porsant_Bazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgSetMoh_Porsant_Bazaryab_KeyDown);
            this.btnSave_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnSave_SetMoh_Porsant_Bazaryab_Click);
            this.btnNew_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnNew_SetMoh_Porsant_Bazaryab_Click);
            this.btnDel_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnDel_SetMoh_Porsant_Bazaryab_Click);
            this.btnBack_SetMoh_Porsant_Bazaryab.Click += new System.EventHandler(this.btnBack_SetMoh_Porsant_Bazaryab_Click);
            this.cmbOld_Moh_Porsant.SelectedIndexChanged += new System.EventHandler(this.cmbOld_Moh_Porsant_SelectedIndexChanged);
            this.btnMoh_Porsant.Click += new System.EventHandler(this.btnMoh_Porsant_Click);
            // 
            // frmPorsantBzy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmPorsantBzy";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "پورسانت بازاریاب";
            ((System.ComponentModel.ISupportInitialize)(this.dgBazaryab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglmPorsant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKalaPorsant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSetMoh_Porsant_Bazaryab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBazaryab_Aglm_Moh_Porsant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglam_Factors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactors)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupPanel8.ResumeLayout(false);
            this.groupPanel11.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Set as the form's MainMenuStrip; its single print menu holds p1 and p2, each with its
        /// own click handler.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Static captions placed beside their inputs; no label has an event handler.
        /// </summary>
        private System.Windows.Forms.Label lblTaraf_Hesab;
        private System.Windows.Forms.Label lblDate_Create_Bazaryab;
        private System.Windows.Forms.Label lblType_Mohasebe_Porsant_Bzy;
        private System.Windows.Forms.Label lblAZ_Sagf_Frosh1;
        private System.Windows.Forms.Label lblTA_Sagf_Frosh1;
        private System.Windows.Forms.Label lblDarsad_Forosh1;
        private System.Windows.Forms.Label lblAZ_Sagf_Frosh2;
        private System.Windows.Forms.Label lblTA_Sagf_Frosh2;
        private System.Windows.Forms.Label lblDarsad_Forosh2;
        private System.Windows.Forms.Label lblDarsad_Padash;
        private System.Windows.Forms.Label lblName_Search_Bazaryab;
        private System.Windows.Forms.Label lblNuPorsant;
        private System.Windows.Forms.Label lblNaPorsant;
        private System.Windows.Forms.Label lblDt1Porsant;
        private System.Windows.Forms.Label lblDt2Porsant;
        private System.Windows.Forms.Label lblOld_Porsant;
        private System.Windows.Forms.Label lblTyp_Show_KalaKhedmat;
        private System.Windows.Forms.Label lblNuSetMoh_Porsant_Bazaryab;
        private System.Windows.Forms.Label lblDtSetMoh_Porsant_Bazaryab;
        private System.Windows.Forms.Label lblPorsant1;
        private System.Windows.Forms.Label lblOld_SetMoh_Porsant_Bazaryab;
        private System.Windows.Forms.Label lblNu_Moh_Porsant;
        private System.Windows.Forms.Label lblDt1_Moh_Porsant;
        private System.Windows.Forms.Label lblDt2_Moh_Porsant;
        private System.Windows.Forms.Label lblDc_Moh_Porsant;
        private System.Windows.Forms.Label lblSetMoh_Porsant_Bazaryab;
        private System.Windows.Forms.Label lblOld_Moh_Porsant;
        /// <summary>
        /// Caption only; the adjacent Lbl_Mbg_Porsant_tbl_FF, which starts at "0", holds the value.
        /// </summary>
        private System.Windows.Forms.Label lblMbg_Porsant_tbl_FF;
        private System.Windows.Forms.Label lblMbg_Porsant_tbl_FBB;
        private System.Windows.Forms.Label lblMbg_Porsant_tbl_FF_KHed;
        private System.Windows.Forms.Label lblMbg_Porsant_tbl_FFB_KHed;
        /// <summary>
        /// Percentage column of dgFactors, bound to Darsad_Porsant1; Darsad_Porsant2 is the same
        /// column in dgAglam_Factors.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Darsad_Porsant1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Darsad_Porsant2;
    }
}
