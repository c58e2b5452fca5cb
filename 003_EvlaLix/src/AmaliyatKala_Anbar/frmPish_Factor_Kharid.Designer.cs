namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmPish_Factor_Kharid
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
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.TMablagh_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMAm_Megdar = new DorlaRex.Cyvivan_TexBoxs();
            this.TBagimande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDesc_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Rasid_Anbar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtShomare_Factor_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.tID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.rdoKharid_Dakheli = new System.Windows.Forms.RadioButton();
            this.rdoKharid_Varedaty = new System.Windows.Forms.RadioButton();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.LState = new System.Windows.Forms.Label();
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.T1 = new System.Windows.Forms.TextBox();
            this.T2 = new System.Windows.Forms.TextBox();
            this.T3 = new System.Windows.Forms.TextBox();
            this.T4 = new System.Windows.Forms.TextBox();
            this.T5 = new System.Windows.Forms.TextBox();
            this.T6 = new System.Windows.Forms.TextBox();
            this.T7 = new System.Windows.Forms.TextBox();
            this.TDate_Create = new System.Windows.Forms.TextBox();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave_Nesye = new System.Windows.Forms.Button();
            this.TDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.THazine_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNumber_Factor_Kharid = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Koly_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.btnConvert_To_Factor_Kharid = new System.Windows.Forms.Button();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMaliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvarez = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.txtTakhfif_Nagdi_Darsad_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJam_Takhfifat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.Location = new System.Drawing.Point(8, 8);
            this.DG.Size = new System.Drawing.Size(600, 200);
            this.DG.TabIndex = 0;
            this.DG.AllowUserToAddRows = false;
            Factor_Grid.Add_Columns(this.DG, "clmRadif", "Name_Kala", "Code_Kala", "Name_Anbar", "Vahede_Name", "V_Asl", "V_Fare", "Tedad", "Tedad1", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz",
                "Mablagh_Kol_Radif", "Takhfif_Radif_Megdar_Kala", "Takhfif_Radif_Darsad_Kala", "Takhfif_Radif_Megdar_Kala2", "Takhfif_Radif_Darsad_Kala2", "M_P_AZ_TK_Haz",
                "Mablagh_PasAz_Takhfif_Radif", "M_AV_Radf_K", "Mablagh_Khales_Radif", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "MO_Az_KH_Kala",
                "ID_tbl_F_Aglm", "Mogayese_Shode_Ast");
            this.DG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DG_KeyDown);
            this.DG.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_CellFormatting);
            this.DG.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DG_EditingControlShowing);
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Text = "0";
            this.txtMbg_Arz.Location = new System.Drawing.Point(614, 8);
            this.txtMbg_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtMbg_Arz.TabIndex = 1;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(760, 8);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 2;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(906, 8);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 3;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(1052, 8);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Avarez.TabIndex = 4;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(8, 214);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 5;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(154, 214);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Maliyat.TabIndex = 6;
            // 
            // txtMAm_Megdar
            // 
            this.txtMAm_Megdar.Name = "txtMAm_Megdar";
            this.txtMAm_Megdar.Text = "0";
            this.txtMAm_Megdar.Location = new System.Drawing.Point(300, 214);
            this.txtMAm_Megdar.Size = new System.Drawing.Size(140, 22);
            this.txtMAm_Megdar.TabIndex = 7;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Location = new System.Drawing.Point(446, 214);
            this.TBagimande.Size = new System.Drawing.Size(140, 22);
            this.TBagimande.TabIndex = 8;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(592, 214);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 9;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(738, 214);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 10;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(884, 214);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Asli.TabIndex = 11;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(1030, 214);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Farei.TabIndex = 12;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(8, 242);
            this.txtDesc_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDesc_Factor.TabIndex = 13;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(154, 242);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Sofaresh.TabIndex = 14;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(300, 242);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 15;
            // 
            // txtShomare_Factor_TarafHesab
            // 
            this.txtShomare_Factor_TarafHesab.Name = "txtShomare_Factor_TarafHesab";
            this.txtShomare_Factor_TarafHesab.Location = new System.Drawing.Point(446, 242);
            this.txtShomare_Factor_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtShomare_Factor_TarafHesab.TabIndex = 16;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(592, 242);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Koll.TabIndex = 17;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(738, 242);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbTarafHesab_Factor.TabIndex = 18;
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(884, 242);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_Arz.TabIndex = 19;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Location = new System.Drawing.Point(1030, 242);
            this.chkArz.Size = new System.Drawing.Size(100, 22);
            this.chkArz.TabIndex = 20;
            // 
            // tID_tbl_TarafHesab
            // 
            this.tID_tbl_TarafHesab.Name = "tID_tbl_TarafHesab";
            this.tID_tbl_TarafHesab.Text = "0";
            this.tID_tbl_TarafHesab.Location = new System.Drawing.Point(8, 270);
            this.tID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.tID_tbl_TarafHesab.TabIndex = 21;
            // 
            // rdoKharid_Dakheli
            // 
            this.rdoKharid_Dakheli.Name = "rdoKharid_Dakheli";
            this.rdoKharid_Dakheli.Location = new System.Drawing.Point(154, 270);
            this.rdoKharid_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoKharid_Dakheli.TabIndex = 22;
            // 
            // rdoKharid_Varedaty
            // 
            this.rdoKharid_Varedaty.Name = "rdoKharid_Varedaty";
            this.rdoKharid_Varedaty.Location = new System.Drawing.Point(260, 270);
            this.rdoKharid_Varedaty.Size = new System.Drawing.Size(100, 22);
            this.rdoKharid_Varedaty.TabIndex = 23;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(366, 270);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor.TabIndex = 24;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(512, 270);
            this.LState.Size = new System.Drawing.Size(120, 22);
            this.LState.TabIndex = 25;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(638, 270);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 26;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(764, 270);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 27;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(910, 270);
            this.T2.Size = new System.Drawing.Size(140, 22);
            this.T2.TabIndex = 28;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(1056, 270);
            this.T3.Size = new System.Drawing.Size(140, 22);
            this.T3.TabIndex = 29;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(8, 298);
            this.T4.Size = new System.Drawing.Size(140, 22);
            this.T4.TabIndex = 30;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(154, 298);
            this.T5.Size = new System.Drawing.Size(140, 22);
            this.T5.TabIndex = 31;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(300, 298);
            this.T6.Size = new System.Drawing.Size(140, 22);
            this.T6.TabIndex = 32;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(446, 298);
            this.T7.Size = new System.Drawing.Size(140, 22);
            this.T7.TabIndex = 33;
            // 
            // TDate_Create
            // 
            this.TDate_Create.Name = "TDate_Create";
            this.TDate_Create.Location = new System.Drawing.Point(592, 298);
            this.TDate_Create.Size = new System.Drawing.Size(140, 22);
            this.TDate_Create.TabIndex = 34;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Location = new System.Drawing.Point(738, 298);
            this.chkFactor_Controled.Size = new System.Drawing.Size(100, 22);
            this.chkFactor_Controled.TabIndex = 35;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Location = new System.Drawing.Point(844, 298);
            this.btnNew.Size = new System.Drawing.Size(100, 22);
            this.btnNew.TabIndex = 36;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت";
            this.btnSave_Nesye.Location = new System.Drawing.Point(950, 298);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 22);
            this.btnSave_Nesye.TabIndex = 37;
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            // 
            // TDate_Factor
            // 
            this.TDate_Factor.Name = "TDate_Factor";
            this.TDate_Factor.Location = new System.Drawing.Point(1056, 298);
            this.TDate_Factor.Size = new System.Drawing.Size(140, 22);
            this.TDate_Factor.TabIndex = 38;
            // 
            // THazine_Factor
            // 
            this.THazine_Factor.Name = "THazine_Factor";
            this.THazine_Factor.Text = "0";
            this.THazine_Factor.Location = new System.Drawing.Point(8, 326);
            this.THazine_Factor.Size = new System.Drawing.Size(140, 22);
            this.THazine_Factor.TabIndex = 39;
            // 
            // txtNumber_Factor_Kharid
            // 
            this.txtNumber_Factor_Kharid.Name = "txtNumber_Factor_Kharid";
            this.txtNumber_Factor_Kharid.Location = new System.Drawing.Point(154, 326);
            this.txtNumber_Factor_Kharid.Size = new System.Drawing.Size(140, 22);
            this.txtNumber_Factor_Kharid.TabIndex = 40;
            // 
            // txtTakhfif_Koly_Megdar_Factor
            // 
            this.txtTakhfif_Koly_Megdar_Factor.Name = "txtTakhfif_Koly_Megdar_Factor";
            this.txtTakhfif_Koly_Megdar_Factor.Text = "0";
            this.txtTakhfif_Koly_Megdar_Factor.Location = new System.Drawing.Point(300, 326);
            this.txtTakhfif_Koly_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Koly_Megdar_Factor.TabIndex = 41;
            // 
            // btnConvert_To_Factor_Kharid
            // 
            this.btnConvert_To_Factor_Kharid.Name = "btnConvert_To_Factor_Kharid";
            this.btnConvert_To_Factor_Kharid.Text = "تبدیل به فاکتور خرید";
            this.btnConvert_To_Factor_Kharid.Location = new System.Drawing.Point(446, 326);
            this.btnConvert_To_Factor_Kharid.Size = new System.Drawing.Size(100, 22);
            this.btnConvert_To_Factor_Kharid.TabIndex = 42;
            this.btnConvert_To_Factor_Kharid.Click += new System.EventHandler(this.btnConvert_To_Factor_Kharid_Click);
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(552, 326);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 43;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(698, 326);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 44;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(844, 326);
            this.txtMaliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMaliyat.TabIndex = 45;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(990, 326);
            this.txtAvarez.Size = new System.Drawing.Size(140, 22);
            this.txtAvarez.TabIndex = 46;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(8, 354);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(140, 22);
            this.cmbTyp_Haz.TabIndex = 47;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(154, 354);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(100, 22);
            this.chkHaz_Shekan.TabIndex = 48;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(260, 354);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 49;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(406, 354);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 50;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(552, 354);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 51;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(698, 354);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Takhfifat.TabIndex = 52;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(8, 382);
            this.txtSearch.Size = new System.Drawing.Size(140, 22);
            this.txtSearch.TabIndex = 53;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(154, 382);
            this.btnAdd.Size = new System.Drawing.Size(100, 22);
            this.btnAdd.TabIndex = 54;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(8, 410);
            this.DGSearch.Size = new System.Drawing.Size(600, 200);
            this.DGSearch.TabIndex = 55;
            Factor_Grid.Add_Columns(this.DGSearch, "Name_Kala_DGSearch", "Code_Kala_DGSearch", "ID_tbl_Kala_DGSearch");
            // 
            // frmPish_Factor_Kharid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1220, 620);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.txtMAm_Megdar);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.txtKol_Tedad_Asli);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.txtShomare_Sofaresh);
            this.Controls.Add(this.txtShomare_Rasid_Anbar);
            this.Controls.Add(this.txtShomare_Factor_TarafHesab);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.tID_tbl_TarafHesab);
            this.Controls.Add(this.rdoKharid_Dakheli);
            this.Controls.Add(this.rdoKharid_Varedaty);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.T4);
            this.Controls.Add(this.T5);
            this.Controls.Add(this.T6);
            this.Controls.Add(this.T7);
            this.Controls.Add(this.TDate_Create);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.TDate_Factor);
            this.Controls.Add(this.THazine_Factor);
            this.Controls.Add(this.txtNumber_Factor_Kharid);
            this.Controls.Add(this.txtTakhfif_Koly_Megdar_Factor);
            this.Controls.Add(this.btnConvert_To_Factor_Kharid);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.DGSearch);
            this.KeyPreview = true;
            this.Name = "frmPish_Factor_Kharid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیش فاکتور خرید";
            this.Load += new System.EventHandler(this.frmPish_Factor_Kharid_Load);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
