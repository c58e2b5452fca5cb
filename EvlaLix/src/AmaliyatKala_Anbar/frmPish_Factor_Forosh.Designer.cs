namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmPish_Factor_Forosh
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
            this.txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.TBagimande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDesc_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Rasid_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPf_F = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.rdoForosh_Khareji = new System.Windows.Forms.RadioButton();
            this.rdoForosh_Dakheli = new System.Windows.Forms.RadioButton();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.LState = new System.Windows.Forms.Label();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.btnDetail_TarafHesab = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.THazine_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNumber_Factor_Forosh = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Nagdi_Darsad_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJam_Takhfifat = new DorlaRex.Cyvivan_TexBoxs();
            this.chkIsHavale = new System.Windows.Forms.CheckBox();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.T1 = new System.Windows.Forms.TextBox();
            this.T4 = new System.Windows.Forms.TextBox();
            this.T3 = new System.Windows.Forms.TextBox();
            this.T2 = new System.Windows.Forms.TextBox();
            this.T7 = new System.Windows.Forms.TextBox();
            this.T6 = new System.Windows.Forms.TextBox();
            this.T5 = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Radif_Megdar_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMaliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MO_Az_FO_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.btnSave_Nesye = new System.Windows.Forms.Button();
            this.btnConvert_To_Factor_Forosh = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblTarafHesab_Factor = new System.Windows.Forms.Label();
            this.lblDev_Code_TarafHesab = new System.Windows.Forms.Label();
            this.lblNumber_Factor = new System.Windows.Forms.Label();
            this.lblDate_Factor = new System.Windows.Forms.Label();
            this.lblDate_Create = new System.Windows.Forms.Label();
            this.lblMbg_Arz = new System.Windows.Forms.Label();
            this.lblNumber_Factor_Forosh = new System.Windows.Forms.Label();
            this.lblDesc_Factor = new System.Windows.Forms.Label();
            this.lblShomare_Sofaresh = new System.Windows.Forms.Label();
            this.lblShomare_Rasid_Anbar = new System.Windows.Forms.Label();
            this.lblTakhfif_Radif_Darsad_Kala = new System.Windows.Forms.Label();
            this.lblTakhfif_Radif_Megdar_Kala = new System.Windows.Forms.Label();
            this.lblTakhfif_Radif_Darsad_Kala2 = new System.Windows.Forms.Label();
            this.lblTakhfif_Radif_Megdar_Kala2 = new System.Windows.Forms.Label();
            this.lblMaliyat = new System.Windows.Forms.Label();
            this.lblAvarez = new System.Windows.Forms.Label();
            this.lblKol_Tedad_Asli = new System.Windows.Forms.Label();
            this.lblMablagh_Khales_Radif = new System.Windows.Forms.Label();
            this.lblTakhfif_Nagdi_Darsad_Factor = new System.Windows.Forms.Label();
            this.lblTakhfif_Nagdi_Megdar_Factor = new System.Windows.Forms.Label();
            this.lblHazine_Factor = new System.Windows.Forms.Label();
            this.lblTyp_Haz = new System.Windows.Forms.Label();
            this.lblMablagh_Koll = new System.Windows.Forms.Label();
            this.lblJam_Takhfifat = new System.Windows.Forms.Label();
            this.lblMablagh_Maliyat = new System.Windows.Forms.Label();
            this.lblCount_Kol_Mablagh2 = new System.Windows.Forms.Label();
            this.lblBagimande = new System.Windows.Forms.Label();
            this.lblPf_F = new System.Windows.Forms.Label();
            this.lblPorsant_Bzy = new System.Windows.Forms.Label();
            this.lblCount_Kol_Mablagh3 = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.lblT2 = new System.Windows.Forms.Label();
            this.lblT3 = new System.Windows.Forms.Label();
            this.lblT4 = new System.Windows.Forms.Label();
            this.lblT5 = new System.Windows.Forms.Label();
            this.lblT6 = new System.Windows.Forms.Label();
            this.lblT7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Text = "0";
            this.txtMbg_Arz.Location = new System.Drawing.Point(576, 40);
            this.txtMbg_Arz.Size = new System.Drawing.Size(100, 22);
            this.txtMbg_Arz.TabIndex = 0;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(288, 478);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Avarez.TabIndex = 1;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(335, 414);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 2;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(828, 478);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(130, 22);
            this.txtMablagh_Koll.TabIndex = 3;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(392, 478);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Maliyat.TabIndex = 4;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(814, 506);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(130, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 5;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Location = new System.Drawing.Point(580, 506);
            this.TBagimande.Size = new System.Drawing.Size(130, 22);
            this.TBagimande.TabIndex = 6;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(569, 534);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(130, 22);
            this.txtPorsant_Bzy.TabIndex = 7;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(557, 10);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(80, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 8;
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "چاپ";
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(891, 414);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Asli.TabIndex = 9;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(807, 414);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Farei.TabIndex = 10;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(641, 68);
            this.txtDesc_Factor.Size = new System.Drawing.Size(330, 22);
            this.txtDesc_Factor.TabIndex = 11;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(445, 68);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(100, 22);
            this.txtShomare_Sofaresh.TabIndex = 12;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(242, 68);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(100, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 13;
            // 
            // txtPf_F
            // 
            this.txtPf_F.Name = "txtPf_F";
            this.txtPf_F.Location = new System.Drawing.Point(813, 534);
            this.txtPf_F.Size = new System.Drawing.Size(130, 22);
            this.txtPf_F.TabIndex = 14;
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Visible = false;
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(1030, 36);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_Arz.TabIndex = 15;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Text = "ارزی";
            this.chkArz.Location = new System.Drawing.Point(725, 40);
            this.chkArz.Size = new System.Drawing.Size(60, 22);
            this.chkArz.TabIndex = 16;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(361, 10);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(90, 21);
            this.cmbNumber_Factor.TabIndex = 17;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Text = "سرشکن هزینه ها";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(451, 442);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(120, 22);
            this.chkHaz_Shekan.TabIndex = 18;
            // 
            // rdoForosh_Khareji
            // 
            this.rdoForosh_Khareji.Name = "rdoForosh_Khareji";
            this.rdoForosh_Khareji.Text = "فروش خارجی";
            this.rdoForosh_Khareji.Location = new System.Drawing.Point(795, 40);
            this.rdoForosh_Khareji.Size = new System.Drawing.Size(105, 22);
            this.rdoForosh_Khareji.TabIndex = 19;
            // 
            // rdoForosh_Dakheli
            // 
            this.rdoForosh_Dakheli.Name = "rdoForosh_Dakheli";
            this.rdoForosh_Dakheli.Text = "فروش داخلی";
            this.rdoForosh_Dakheli.Location = new System.Drawing.Point(905, 40);
            this.rdoForosh_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoForosh_Dakheli.TabIndex = 20;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Visible = false;
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(578, 64);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 21;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(10, 602);
            this.LState.Size = new System.Drawing.Size(420, 20);
            this.LState.TabIndex = 22;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(587, 442);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(120, 21);
            this.cmbTyp_Haz.TabIndex = 23;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Visible = false;
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(996, 64);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 24;
            // 
            // btnDetail_TarafHesab
            // 
            this.btnDetail_TarafHesab.Name = "btnDetail_TarafHesab";
            this.btnDetail_TarafHesab.Text = "جزئیات";
            this.btnDetail_TarafHesab.Location = new System.Drawing.Point(547, 596);
            this.btnDetail_TarafHesab.Size = new System.Drawing.Size(100, 30);
            this.btnDetail_TarafHesab.TabIndex = 25;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(441, 596);
            this.btnBack.Size = new System.Drawing.Size(100, 30);
            this.btnBack.TabIndex = 26;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Location = new System.Drawing.Point(905, 596);
            this.btnNew.Size = new System.Drawing.Size(100, 30);
            this.btnNew.TabIndex = 27;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.Location = new System.Drawing.Point(32, 10);
            this.txtDate_Create.Size = new System.Drawing.Size(125, 22);
            this.txtDate_Create.TabIndex = 28;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Text = "فاکتور کنترل شد";
            this.chkFactor_Controled.Location = new System.Drawing.Point(426, 506);
            this.chkFactor_Controled.Size = new System.Drawing.Size(130, 22);
            this.chkFactor_Controled.TabIndex = 29;
            // 
            // THazine_Factor
            // 
            this.THazine_Factor.Name = "THazine_Factor";
            this.THazine_Factor.Text = "0";
            this.THazine_Factor.Location = new System.Drawing.Point(825, 442);
            this.THazine_Factor.Size = new System.Drawing.Size(110, 22);
            this.THazine_Factor.TabIndex = 30;
            // 
            // txtNumber_Factor_Forosh
            // 
            this.txtNumber_Factor_Forosh.Name = "txtNumber_Factor_Forosh";
            this.txtNumber_Factor_Forosh.Location = new System.Drawing.Point(369, 40);
            this.txtNumber_Factor_Forosh.Size = new System.Drawing.Size(90, 22);
            this.txtNumber_Factor_Forosh.TabIndex = 31;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(472, 414);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 32;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(335, 562);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(560, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 33;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(615, 414);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(110, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 34;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(602, 478);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(130, 22);
            this.txtJam_Takhfifat.TabIndex = 35;
            // 
            // chkIsHavale
            // 
            this.chkIsHavale.Name = "chkIsHavale";
            this.chkIsHavale.Text = "صدور حواله خروج";
            this.chkIsHavale.Location = new System.Drawing.Point(301, 442);
            this.chkIsHavale.Size = new System.Drawing.Size(130, 22);
            this.chkIsHavale.TabIndex = 36;
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Mask = "####/##/##";
            this.txtDate_Factor.Location = new System.Drawing.Point(226, 10);
            this.txtDate_Factor.Size = new System.Drawing.Size(90, 22);
            this.txtDate_Factor.TabIndex = 37;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(734, 10);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(200, 21);
            this.cmbTarafHesab_Factor.TabIndex = 38;
            // 
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.AllowUserToAddRows = false;
            this.DG.Location = new System.Drawing.Point(10, 98);
            this.DG.Size = new System.Drawing.Size(995, 280);
            this.DG.TabIndex = 39;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Name_Kala,
                this.Code_Kala,
                this.Vahede_Name,
                this.V_Asl,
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
                this.ID_tbl_Kala,
                this.MA_Radf_K,
                this.AV_Radf_K,
                this.MO_Az_FO_Kala,
                this.ID_tbl_F_Aglm});
            Factor_Grid.Add_Columns(this.DG, "Name_Anbar", "V_Fare", "Tedad", "Tedad1", "ID_tbl_Anbar", "ID_tblVahede_Kala", "Mablagh_Bah_Radif", "Mogayese_Shode_Ast");
            foreach (string[] clm in new[] {
                new[] { "Name_Anbar", "انبار" }, new[] { "V_Fare", "واحد فرعی" }, new[] { "Tedad", "تعداد کل واحد اصلی" },
                new[] { "Tedad1", "تعداد کل واحد فرعی" }, new[] { "ID_tbl_Anbar", "آیدی جدول انبار" }, new[] { "ID_tblVahede_Kala", "کد جدول واحد سنجش انتخاب شده" },
                new[] { "Mablagh_Bah_Radif", "مبلغ بهای تمام شده ردیف" }, new[] { "Mogayese_Shode_Ast", "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد" } })
                this.DG.Columns[clm[0]].HeaderText = clm[1];
            foreach (string clm in new[] { "ID_tbl_Anbar", "ID_tblVahede_Kala", "Mablagh_Bah_Radif", "Mogayese_Shode_Ast" })
                this.DG.Columns[clm].Visible = false;
            this.DG.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellClick);
            this.DG.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DG_CellMouseDoubleClick);
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Visible = false;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(614, 148);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 40;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(1053, 358);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 41;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(1020, 442);
            this.T4.Size = new System.Drawing.Size(110, 22);
            this.T4.TabIndex = 42;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(1034, 414);
            this.T3.Size = new System.Drawing.Size(130, 22);
            this.T3.TabIndex = 43;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(1035, 386);
            this.T2.Size = new System.Drawing.Size(130, 22);
            this.T2.TabIndex = 44;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(1037, 526);
            this.T7.Size = new System.Drawing.Size(130, 22);
            this.T7.TabIndex = 45;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(1030, 498);
            this.T6.Size = new System.Drawing.Size(130, 22);
            this.T6.TabIndex = 46;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(1035, 470);
            this.T5.Size = new System.Drawing.Size(120, 22);
            this.T5.TabIndex = 47;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(741, 386);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 48;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(878, 386);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 49;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(163, 386);
            this.txtAvarez.Size = new System.Drawing.Size(40, 22);
            this.txtAvarez.TabIndex = 50;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(310, 386);
            this.txtMaliyat.Size = new System.Drawing.Size(40, 22);
            this.txtMaliyat.TabIndex = 51;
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
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            // 
            // ID_tbl_Kala
            // 
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            this.ID_tbl_Kala.HeaderText = "آیدی جدول کالا";
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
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
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(451, 386);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 52;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(588, 386);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 53;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت";
            this.btnSave_Nesye.Location = new System.Drawing.Point(799, 596);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 30);
            this.btnSave_Nesye.TabIndex = 54;
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            // 
            // btnConvert_To_Factor_Forosh
            // 
            this.btnConvert_To_Factor_Forosh.Name = "btnConvert_To_Factor_Forosh";
            this.btnConvert_To_Factor_Forosh.Text = "تبدیل به فاکتور فروش";
            this.btnConvert_To_Factor_Forosh.Location = new System.Drawing.Point(653, 596);
            this.btnConvert_To_Factor_Forosh.Size = new System.Drawing.Size(140, 30);
            this.btnConvert_To_Factor_Forosh.TabIndex = 55;
            this.btnConvert_To_Factor_Forosh.Click += new System.EventHandler(this.btnConvert_To_Factor_Forosh_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(1030, 10);
            this.txtSearch.Size = new System.Drawing.Size(160, 22);
            this.txtSearch.TabIndex = 56;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(1020, 38);
            this.btnAdd.Size = new System.Drawing.Size(90, 26);
            this.btnAdd.TabIndex = 57;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(1015, 70);
            this.DGSearch.Size = new System.Drawing.Size(220, 280);
            this.DGSearch.TabIndex = 58;
            Factor_Grid.Add_Columns(this.DGSearch, "Name_Kala_DGSearch", "Code_Kala_DGSearch", "ID_tbl_Kala_DGSearch");
            foreach (string[] clm in new[] {
                new[] { "Name_Kala_DGSearch", "نام کالا" }, new[] { "Code_Kala_DGSearch", "کد" }, new[] { "ID_tbl_Kala_DGSearch", "کد جدول کالا" } })
                this.DGSearch.Columns[clm[0]].HeaderText = clm[1];
            foreach (string clm in new[] { "ID_tbl_Kala_DGSearch" })
                this.DGSearch.Columns[clm].Visible = false;
            // 
            // lblTarafHesab_Factor
            // 
            this.lblTarafHesab_Factor.Name = "lblTarafHesab_Factor";
            this.lblTarafHesab_Factor.Text = "طرف حساب :";
            this.lblTarafHesab_Factor.AutoSize = true;
            this.lblTarafHesab_Factor.Location = new System.Drawing.Point(936, 13);
            // 
            // lblDev_Code_TarafHesab
            // 
            this.lblDev_Code_TarafHesab.Name = "lblDev_Code_TarafHesab";
            this.lblDev_Code_TarafHesab.Text = "کد طرف حساب :";
            this.lblDev_Code_TarafHesab.AutoSize = true;
            this.lblDev_Code_TarafHesab.Location = new System.Drawing.Point(639, 13);
            // 
            // lblNumber_Factor
            // 
            this.lblNumber_Factor.Name = "lblNumber_Factor";
            this.lblNumber_Factor.Text = "شماره پیش فاکتور :";
            this.lblNumber_Factor.AutoSize = true;
            this.lblNumber_Factor.Location = new System.Drawing.Point(453, 13);
            // 
            // lblDate_Factor
            // 
            this.lblDate_Factor.Name = "lblDate_Factor";
            this.lblDate_Factor.Text = "تاریخ :";
            this.lblDate_Factor.AutoSize = true;
            this.lblDate_Factor.Location = new System.Drawing.Point(318, 13);
            // 
            // lblDate_Create
            // 
            this.lblDate_Create.Name = "lblDate_Create";
            this.lblDate_Create.Text = "تاریخ ایجاد :";
            this.lblDate_Create.AutoSize = true;
            this.lblDate_Create.Location = new System.Drawing.Point(159, 13);
            // 
            // lblMbg_Arz
            // 
            this.lblMbg_Arz.Name = "lblMbg_Arz";
            this.lblMbg_Arz.Text = "نرخ ارز :";
            this.lblMbg_Arz.AutoSize = true;
            this.lblMbg_Arz.Location = new System.Drawing.Point(678, 43);
            // 
            // lblNumber_Factor_Forosh
            // 
            this.lblNumber_Factor_Forosh.Name = "lblNumber_Factor_Forosh";
            this.lblNumber_Factor_Forosh.Text = "شماره فاکتور فروش :";
            this.lblNumber_Factor_Forosh.AutoSize = true;
            this.lblNumber_Factor_Forosh.Location = new System.Drawing.Point(461, 43);
            // 
            // lblDesc_Factor
            // 
            this.lblDesc_Factor.Name = "lblDesc_Factor";
            this.lblDesc_Factor.Text = "شرح :";
            this.lblDesc_Factor.AutoSize = true;
            this.lblDesc_Factor.Location = new System.Drawing.Point(973, 71);
            // 
            // lblShomare_Sofaresh
            // 
            this.lblShomare_Sofaresh.Name = "lblShomare_Sofaresh";
            this.lblShomare_Sofaresh.Text = "شماره سفارش :";
            this.lblShomare_Sofaresh.AutoSize = true;
            this.lblShomare_Sofaresh.Location = new System.Drawing.Point(547, 71);
            // 
            // lblShomare_Rasid_Anbar
            // 
            this.lblShomare_Rasid_Anbar.Name = "lblShomare_Rasid_Anbar";
            this.lblShomare_Rasid_Anbar.Text = "شماره رسید انبار :";
            this.lblShomare_Rasid_Anbar.AutoSize = true;
            this.lblShomare_Rasid_Anbar.Location = new System.Drawing.Point(344, 71);
            // 
            // lblTakhfif_Radif_Darsad_Kala
            // 
            this.lblTakhfif_Radif_Darsad_Kala.Name = "lblTakhfif_Radif_Darsad_Kala";
            this.lblTakhfif_Radif_Darsad_Kala.Text = "تخفیف ردیف(%) :";
            this.lblTakhfif_Radif_Darsad_Kala.AutoSize = true;
            this.lblTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(920, 389);
            // 
            // lblTakhfif_Radif_Megdar_Kala
            // 
            this.lblTakhfif_Radif_Megdar_Kala.Name = "lblTakhfif_Radif_Megdar_Kala";
            this.lblTakhfif_Radif_Megdar_Kala.Text = "مبلغ :";
            this.lblTakhfif_Radif_Megdar_Kala.AutoSize = true;
            this.lblTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(833, 389);
            // 
            // lblTakhfif_Radif_Darsad_Kala2
            // 
            this.lblTakhfif_Radif_Darsad_Kala2.Name = "lblTakhfif_Radif_Darsad_Kala2";
            this.lblTakhfif_Radif_Darsad_Kala2.Text = "تخفیف 2 ردیف(%) :";
            this.lblTakhfif_Radif_Darsad_Kala2.AutoSize = true;
            this.lblTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(630, 389);
            // 
            // lblTakhfif_Radif_Megdar_Kala2
            // 
            this.lblTakhfif_Radif_Megdar_Kala2.Name = "lblTakhfif_Radif_Megdar_Kala2";
            this.lblTakhfif_Radif_Megdar_Kala2.Text = "مبلغ :";
            this.lblTakhfif_Radif_Megdar_Kala2.AutoSize = true;
            this.lblTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(543, 389);
            // 
            // lblMaliyat
            // 
            this.lblMaliyat.Name = "lblMaliyat";
            this.lblMaliyat.Text = "مالیات ردیف(%) :";
            this.lblMaliyat.AutoSize = true;
            this.lblMaliyat.Location = new System.Drawing.Point(352, 389);
            // 
            // lblAvarez
            // 
            this.lblAvarez.Name = "lblAvarez";
            this.lblAvarez.Text = "عوارض ردیف(%) :";
            this.lblAvarez.AutoSize = true;
            this.lblAvarez.Location = new System.Drawing.Point(205, 389);
            // 
            // lblKol_Tedad_Asli
            // 
            this.lblKol_Tedad_Asli.Name = "lblKol_Tedad_Asli";
            this.lblKol_Tedad_Asli.Text = "تعداد :";
            this.lblKol_Tedad_Asli.AutoSize = true;
            this.lblKol_Tedad_Asli.Location = new System.Drawing.Point(973, 417);
            // 
            // lblMablagh_Khales_Radif
            // 
            this.lblMablagh_Khales_Radif.Name = "lblMablagh_Khales_Radif";
            this.lblMablagh_Khales_Radif.Text = "مبلغ ناخالص :";
            this.lblMablagh_Khales_Radif.AutoSize = true;
            this.lblMablagh_Khales_Radif.Location = new System.Drawing.Point(727, 417);
            // 
            // lblTakhfif_Nagdi_Darsad_Factor
            // 
            this.lblTakhfif_Nagdi_Darsad_Factor.Name = "lblTakhfif_Nagdi_Darsad_Factor";
            this.lblTakhfif_Nagdi_Darsad_Factor.Text = "تخفیف نقدی(%) :";
            this.lblTakhfif_Nagdi_Darsad_Factor.AutoSize = true;
            this.lblTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(514, 417);
            // 
            // lblTakhfif_Nagdi_Megdar_Factor
            // 
            this.lblTakhfif_Nagdi_Megdar_Factor.Name = "lblTakhfif_Nagdi_Megdar_Factor";
            this.lblTakhfif_Nagdi_Megdar_Factor.Text = "مبلغ :";
            this.lblTakhfif_Nagdi_Megdar_Factor.AutoSize = true;
            this.lblTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(427, 417);
            // 
            // lblHazine_Factor
            // 
            this.lblHazine_Factor.Name = "lblHazine_Factor";
            this.lblHazine_Factor.Text = "جمع هزینه ها :";
            this.lblHazine_Factor.AutoSize = true;
            this.lblHazine_Factor.Location = new System.Drawing.Point(937, 445);
            // 
            // lblTyp_Haz
            // 
            this.lblTyp_Haz.Name = "lblTyp_Haz";
            this.lblTyp_Haz.Text = "نحوه سرشکن هزینه :";
            this.lblTyp_Haz.AutoSize = true;
            this.lblTyp_Haz.Location = new System.Drawing.Point(709, 445);
            // 
            // lblMablagh_Koll
            // 
            this.lblMablagh_Koll.Name = "lblMablagh_Koll";
            this.lblMablagh_Koll.Text = "مبلغ کل :";
            this.lblMablagh_Koll.AutoSize = true;
            this.lblMablagh_Koll.Location = new System.Drawing.Point(960, 481);
            // 
            // lblJam_Takhfifat
            // 
            this.lblJam_Takhfifat.Name = "lblJam_Takhfifat";
            this.lblJam_Takhfifat.Text = "جمع تخفیفات :";
            this.lblJam_Takhfifat.AutoSize = true;
            this.lblJam_Takhfifat.Location = new System.Drawing.Point(734, 481);
            // 
            // lblMablagh_Maliyat
            // 
            this.lblMablagh_Maliyat.Name = "lblMablagh_Maliyat";
            this.lblMablagh_Maliyat.Text = "مالیات _ عوارض :";
            this.lblMablagh_Maliyat.AutoSize = true;
            this.lblMablagh_Maliyat.Location = new System.Drawing.Point(494, 481);
            // 
            // lblCount_Kol_Mablagh2
            // 
            this.lblCount_Kol_Mablagh2.Name = "lblCount_Kol_Mablagh2";
            this.lblCount_Kol_Mablagh2.Text = "جمع فاکتور :";
            this.lblCount_Kol_Mablagh2.AutoSize = true;
            this.lblCount_Kol_Mablagh2.Location = new System.Drawing.Point(946, 509);
            // 
            // lblBagimande
            // 
            this.lblBagimande.Name = "lblBagimande";
            this.lblBagimande.Text = "باقیمانده فاکتور :";
            this.lblBagimande.AutoSize = true;
            this.lblBagimande.Location = new System.Drawing.Point(712, 509);
            // 
            // lblPf_F
            // 
            this.lblPf_F.Name = "lblPf_F";
            this.lblPf_F.Text = "سود فاکتور :";
            this.lblPf_F.AutoSize = true;
            this.lblPf_F.Location = new System.Drawing.Point(945, 537);
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Text = "پورسانت بازاریاب :";
            this.lblPorsant_Bzy.AutoSize = true;
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(701, 537);
            // 
            // lblCount_Kol_Mablagh3
            // 
            this.lblCount_Kol_Mablagh3.Name = "lblCount_Kol_Mablagh3";
            this.lblCount_Kol_Mablagh3.Text = "جمع فاکتور(به حروف) :";
            this.lblCount_Kol_Mablagh3.AutoSize = true;
            this.lblCount_Kol_Mablagh3.Location = new System.Drawing.Point(897, 565);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "جستجو :";
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(1192, 13);
            // 
            // lblT1
            // 
            this.lblT1.Name = "lblT1";
            this.lblT1.Text = "نام کالا :";
            this.lblT1.AutoSize = true;
            this.lblT1.Location = new System.Drawing.Point(1195, 361);
            // 
            // lblT2
            // 
            this.lblT2.Name = "lblT2";
            this.lblT2.Text = "حداقل مقدار :";
            this.lblT2.AutoSize = true;
            this.lblT2.Location = new System.Drawing.Point(1167, 389);
            // 
            // lblT3
            // 
            this.lblT3.Name = "lblT3";
            this.lblT3.Text = "حداکثر مقدار :";
            this.lblT3.AutoSize = true;
            this.lblT3.Location = new System.Drawing.Point(1166, 417);
            // 
            // lblT4
            // 
            this.lblT4.Name = "lblT4";
            this.lblT4.Text = "موجودی انبار انتخابی :";
            this.lblT4.AutoSize = true;
            this.lblT4.Location = new System.Drawing.Point(1132, 445);
            // 
            // lblT5
            // 
            this.lblT5.Name = "lblT5";
            this.lblT5.Text = "موجودی انبارها :";
            this.lblT5.AutoSize = true;
            this.lblT5.Location = new System.Drawing.Point(1157, 473);
            // 
            // lblT6
            // 
            this.lblT6.Name = "lblT6";
            this.lblT6.Text = "آ.قیمت فروش :";
            this.lblT6.AutoSize = true;
            this.lblT6.Location = new System.Drawing.Point(1162, 501);
            // 
            // lblT7
            // 
            this.lblT7.Name = "lblT7";
            this.lblT7.Text = "آ.قیمت خرید :";
            this.lblT7.AutoSize = true;
            this.lblT7.Location = new System.Drawing.Point(1169, 529);
            // 
            // frmPish_Factor_Forosh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1245, 640);
            this.Controls.Add(this.lblTarafHesab_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.lblDev_Code_TarafHesab);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.lblNumber_Factor);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.lblDate_Factor);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.lblDate_Create);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.rdoForosh_Dakheli);
            this.Controls.Add(this.rdoForosh_Khareji);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.lblMbg_Arz);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.lblNumber_Factor_Forosh);
            this.Controls.Add(this.txtNumber_Factor_Forosh);
            this.Controls.Add(this.lblDesc_Factor);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.lblShomare_Sofaresh);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.lblShomare_Rasid_Anbar);
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.lblTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.lblTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.lblTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.lblTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.lblMaliyat);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.lblAvarez);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.lblKol_Tedad_Asli);
            this.Controls.Add(this.txtKol_Tedad_Asli);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.lblMablagh_Khales_Radif);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.lblTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.lblTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.lblHazine_Factor);
            this.Controls.Add(this.THazine_Factor);
            this.Controls.Add(this.lblTyp_Haz);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.chkIsHavale);
            this.Controls.Add(this.lblMablagh_Koll);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.lblJam_Takhfifat);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.lblMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.lblCount_Kol_Mablagh2);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.lblBagimande);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.lblPf_F);
            this.Controls.Add(this.txtPf_F);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.lblCount_Kol_Mablagh3);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.btnConvert_To_Factor_Forosh);
            this.Controls.Add(this.btnDetail_TarafHesab);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.DGSearch);
            this.Controls.Add(this.lblT1);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.lblT2);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.lblT3);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.lblT4);
            this.Controls.Add(this.T4);
            this.Controls.Add(this.lblT5);
            this.Controls.Add(this.T5);
            this.Controls.Add(this.lblT6);
            this.Controls.Add(this.T6);
            this.Controls.Add(this.lblT7);
            this.Controls.Add(this.T7);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.KeyPreview = true;
            this.Name = "frmPish_Factor_Forosh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیش فاکتور فروش";
            this.Load += new System.EventHandler(this.frmPish_Factor_Forosh_Load);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
