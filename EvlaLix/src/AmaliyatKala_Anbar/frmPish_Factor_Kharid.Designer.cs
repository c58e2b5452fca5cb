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
            this.lblTarafHesab_Factor = new System.Windows.Forms.Label();
            this.lblDev_Code_TarafHesab = new System.Windows.Forms.Label();
            this.lblNumber_Factor = new System.Windows.Forms.Label();
            this.lblDate_Factor = new System.Windows.Forms.Label();
            this.lblDate_Create = new System.Windows.Forms.Label();
            this.lblMbg_Arz = new System.Windows.Forms.Label();
            this.lblShomare_Factor_TarafHesab = new System.Windows.Forms.Label();
            this.lblNumber_Factor_Kharid = new System.Windows.Forms.Label();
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
            this.lblMAm_Megdar = new System.Windows.Forms.Label();
            this.lblMablagh_Koll = new System.Windows.Forms.Label();
            this.lblJam_Takhfifat = new System.Windows.Forms.Label();
            this.lblMablagh_Maliyat = new System.Windows.Forms.Label();
            this.lblCount_Kol_Mablagh2 = new System.Windows.Forms.Label();
            this.lblBagimande = new System.Windows.Forms.Label();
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
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.Location = new System.Drawing.Point(10, 98);
            this.DG.Size = new System.Drawing.Size(995, 280);
            this.DG.TabIndex = 0;
            this.DG.AllowUserToAddRows = false;
            Factor_Grid.Add_Columns(this.DG, "clmRadif", "Name_Kala", "Code_Kala", "Name_Anbar", "Vahede_Name", "V_Asl", "V_Fare", "Tedad", "Tedad1", "Fi_Bed_Haz", "Fi_Ba_Takh", "Fi_Ba_Haz",
                "Mablagh_Kol_Radif", "Takhfif_Radif_Megdar_Kala", "Takhfif_Radif_Darsad_Kala", "Takhfif_Radif_Megdar_Kala2", "Takhfif_Radif_Darsad_Kala2", "M_P_AZ_TK_Haz",
                "Mablagh_PasAz_Takhfif_Radif", "M_AV_Radf_K", "Mablagh_Khales_Radif", "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "MA_Radf_K", "AV_Radf_K", "MO_Az_KH_Kala",
                "ID_tbl_F_Aglm", "Mogayese_Shode_Ast");
            foreach (string[] clm in new[] {
                new[] { "clmRadif", "ردیف" }, new[] { "Name_Kala", "نام کالا" }, new[] { "Code_Kala", "کد کالا" },
                new[] { "Name_Anbar", "انبار" }, new[] { "Vahede_Name", "واحد سنجش" }, new[] { "V_Asl", "واحد اصلی" },
                new[] { "V_Fare", "واحد فرعی" }, new[] { "Tedad", "تعداد کل واحد اصلی" }, new[] { "Tedad1", "تعداد کل واحد فرعی" },
                new[] { "Fi_Bed_Haz", "فی خالص" }, new[] { "Fi_Ba_Takh", "فی تخفیف" }, new[] { "Fi_Ba_Haz", "فی ناخالص" },
                new[] { "Mablagh_Kol_Radif", "مبلغ کل" }, new[] { "Takhfif_Radif_Megdar_Kala", "تخفیف (مقدار)" }, new[] { "Takhfif_Radif_Darsad_Kala", "تخفیف (درصد)" },
                new[] { "Takhfif_Radif_Megdar_Kala2", "تخفیف 2 (مقدار)" }, new[] { "Takhfif_Radif_Darsad_Kala2", "تخفیف 2 (درصد)" }, new[] { "M_P_AZ_TK_Haz", "مبلغ پس از تخفیف و جمع هزینه سرشکن شده" },
                new[] { "Mablagh_PasAz_Takhfif_Radif", "مبلغ پس از تخفیف" }, new[] { "M_AV_Radf_K", "مالیات عوارض هر ردیف از کالا" }, new[] { "Mablagh_Khales_Radif", "مبلغ ناخالص" },
                new[] { "ID_tbl_Anbar", "آیدی جدول انبار" }, new[] { "ID_tbl_Kala", "آیدی جدول کالا" }, new[] { "ID_tblVahede_Kala", "کد جدول واحد سنجش انتخاب شده" },
                new[] { "MA_Radf_K", "درصد مالیات کالادر ردیف جاری" }, new[] { "AV_Radf_K", "درصد عوارض کالادر ردیف جاری" }, new[] { "MO_Az_KH_Kala", "کالا معاف از مالیات و عوارض خرید" },
                new[] { "ID_tbl_F_Aglm", "کد جدول اقلام فاکتور" }, new[] { "Mogayese_Shode_Ast", "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد" } })
                this.DG.Columns[clm[0]].HeaderText = clm[1];
            foreach (string clm in new[] { "ID_tbl_Anbar", "ID_tbl_Kala", "ID_tblVahede_Kala", "ID_tbl_F_Aglm", "Mogayese_Shode_Ast" })
                this.DG.Columns[clm].Visible = false;
            this.DG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DG_KeyDown);
            this.DG.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_CellFormatting);
            this.DG.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DG_EditingControlShowing);
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Text = "0";
            this.txtMbg_Arz.Location = new System.Drawing.Point(576, 40);
            this.txtMbg_Arz.Size = new System.Drawing.Size(100, 22);
            this.txtMbg_Arz.TabIndex = 1;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(335, 414);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 2;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(814, 506);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(130, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 3;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(288, 478);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Avarez.TabIndex = 4;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(557, 10);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(80, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 5;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(392, 478);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Maliyat.TabIndex = 6;
            // 
            // txtMAm_Megdar
            // 
            this.txtMAm_Megdar.Name = "txtMAm_Megdar";
            this.txtMAm_Megdar.Text = "0";
            this.txtMAm_Megdar.Location = new System.Drawing.Point(187, 442);
            this.txtMAm_Megdar.Size = new System.Drawing.Size(110, 22);
            this.txtMAm_Megdar.TabIndex = 7;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Location = new System.Drawing.Point(580, 506);
            this.TBagimande.Size = new System.Drawing.Size(130, 22);
            this.TBagimande.TabIndex = 8;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(878, 386);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 9;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(741, 386);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 10;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(891, 414);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Asli.TabIndex = 11;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(807, 414);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Farei.TabIndex = 12;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(641, 68);
            this.txtDesc_Factor.Size = new System.Drawing.Size(330, 22);
            this.txtDesc_Factor.TabIndex = 13;
            // 
            // txtShomare_Sofaresh
            // 
            this.txtShomare_Sofaresh.Name = "txtShomare_Sofaresh";
            this.txtShomare_Sofaresh.Location = new System.Drawing.Point(445, 68);
            this.txtShomare_Sofaresh.Size = new System.Drawing.Size(100, 22);
            this.txtShomare_Sofaresh.TabIndex = 14;
            // 
            // txtShomare_Rasid_Anbar
            // 
            this.txtShomare_Rasid_Anbar.Name = "txtShomare_Rasid_Anbar";
            this.txtShomare_Rasid_Anbar.Location = new System.Drawing.Point(242, 68);
            this.txtShomare_Rasid_Anbar.Size = new System.Drawing.Size(100, 22);
            this.txtShomare_Rasid_Anbar.TabIndex = 15;
            // 
            // txtShomare_Factor_TarafHesab
            // 
            this.txtShomare_Factor_TarafHesab.Name = "txtShomare_Factor_TarafHesab";
            this.txtShomare_Factor_TarafHesab.Location = new System.Drawing.Point(319, 40);
            this.txtShomare_Factor_TarafHesab.Size = new System.Drawing.Size(110, 22);
            this.txtShomare_Factor_TarafHesab.TabIndex = 16;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(828, 478);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(130, 22);
            this.txtMablagh_Koll.TabIndex = 17;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(734, 10);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(200, 21);
            this.cmbTarafHesab_Factor.TabIndex = 18;
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.Visible = false;
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(884, 242);
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_Arz.TabIndex = 19;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Text = "ارزی";
            this.chkArz.Location = new System.Drawing.Point(725, 40);
            this.chkArz.Size = new System.Drawing.Size(60, 22);
            this.chkArz.TabIndex = 20;
            // 
            // tID_tbl_TarafHesab
            // 
            this.tID_tbl_TarafHesab.Name = "tID_tbl_TarafHesab";
            this.tID_tbl_TarafHesab.Visible = false;
            this.tID_tbl_TarafHesab.Text = "0";
            this.tID_tbl_TarafHesab.Location = new System.Drawing.Point(8, 270);
            this.tID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.tID_tbl_TarafHesab.TabIndex = 21;
            // 
            // rdoKharid_Dakheli
            // 
            this.rdoKharid_Dakheli.Name = "rdoKharid_Dakheli";
            this.rdoKharid_Dakheli.Text = "خرید داخلی";
            this.rdoKharid_Dakheli.Location = new System.Drawing.Point(905, 40);
            this.rdoKharid_Dakheli.Size = new System.Drawing.Size(100, 22);
            this.rdoKharid_Dakheli.TabIndex = 22;
            // 
            // rdoKharid_Varedaty
            // 
            this.rdoKharid_Varedaty.Name = "rdoKharid_Varedaty";
            this.rdoKharid_Varedaty.Text = "خرید وارداتی";
            this.rdoKharid_Varedaty.Location = new System.Drawing.Point(795, 40);
            this.rdoKharid_Varedaty.Size = new System.Drawing.Size(105, 22);
            this.rdoKharid_Varedaty.TabIndex = 23;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(361, 10);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(90, 21);
            this.cmbNumber_Factor.TabIndex = 24;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(300, 574);
            this.LState.Size = new System.Drawing.Size(340, 20);
            this.LState.TabIndex = 25;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Visible = false;
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(638, 270);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 26;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(1053, 358);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 27;
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(1035, 386);
            this.T2.Size = new System.Drawing.Size(130, 22);
            this.T2.TabIndex = 28;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(1034, 414);
            this.T3.Size = new System.Drawing.Size(130, 22);
            this.T3.TabIndex = 29;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(1020, 442);
            this.T4.Size = new System.Drawing.Size(110, 22);
            this.T4.TabIndex = 30;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(1035, 470);
            this.T5.Size = new System.Drawing.Size(120, 22);
            this.T5.TabIndex = 31;
            // 
            // T6
            // 
            this.T6.Name = "T6";
            this.T6.Location = new System.Drawing.Point(1030, 498);
            this.T6.Size = new System.Drawing.Size(130, 22);
            this.T6.TabIndex = 32;
            // 
            // T7
            // 
            this.T7.Name = "T7";
            this.T7.Location = new System.Drawing.Point(1037, 526);
            this.T7.Size = new System.Drawing.Size(130, 22);
            this.T7.TabIndex = 33;
            // 
            // TDate_Create
            // 
            this.TDate_Create.Name = "TDate_Create";
            this.TDate_Create.Location = new System.Drawing.Point(32, 10);
            this.TDate_Create.Size = new System.Drawing.Size(125, 22);
            this.TDate_Create.TabIndex = 34;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Text = "فاکتور کنترل شد";
            this.chkFactor_Controled.Location = new System.Drawing.Point(426, 506);
            this.chkFactor_Controled.Size = new System.Drawing.Size(130, 22);
            this.chkFactor_Controled.TabIndex = 35;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Location = new System.Drawing.Point(905, 568);
            this.btnNew.Size = new System.Drawing.Size(100, 30);
            this.btnNew.TabIndex = 36;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت";
            this.btnSave_Nesye.Location = new System.Drawing.Point(799, 568);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 30);
            this.btnSave_Nesye.TabIndex = 37;
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            // 
            // TDate_Factor
            // 
            this.TDate_Factor.Name = "TDate_Factor";
            this.TDate_Factor.Mask = "####/##/##";
            this.TDate_Factor.Location = new System.Drawing.Point(226, 10);
            this.TDate_Factor.Size = new System.Drawing.Size(90, 22);
            this.TDate_Factor.TabIndex = 38;
            // 
            // THazine_Factor
            // 
            this.THazine_Factor.Name = "THazine_Factor";
            this.THazine_Factor.Text = "0";
            this.THazine_Factor.Location = new System.Drawing.Point(825, 442);
            this.THazine_Factor.Size = new System.Drawing.Size(110, 22);
            this.THazine_Factor.TabIndex = 39;
            // 
            // txtNumber_Factor_Kharid
            // 
            this.txtNumber_Factor_Kharid.Name = "txtNumber_Factor_Kharid";
            this.txtNumber_Factor_Kharid.Location = new System.Drawing.Point(119, 40);
            this.txtNumber_Factor_Kharid.Size = new System.Drawing.Size(90, 22);
            this.txtNumber_Factor_Kharid.TabIndex = 40;
            // 
            // txtTakhfif_Koly_Megdar_Factor
            // 
            this.txtTakhfif_Koly_Megdar_Factor.Name = "txtTakhfif_Koly_Megdar_Factor";
            this.txtTakhfif_Koly_Megdar_Factor.Visible = false;
            this.txtTakhfif_Koly_Megdar_Factor.Text = "0";
            this.txtTakhfif_Koly_Megdar_Factor.Location = new System.Drawing.Point(300, 326);
            this.txtTakhfif_Koly_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Koly_Megdar_Factor.TabIndex = 41;
            // 
            // btnConvert_To_Factor_Kharid
            // 
            this.btnConvert_To_Factor_Kharid.Name = "btnConvert_To_Factor_Kharid";
            this.btnConvert_To_Factor_Kharid.Text = "تبدیل به فاکتور خرید";
            this.btnConvert_To_Factor_Kharid.Location = new System.Drawing.Point(653, 568);
            this.btnConvert_To_Factor_Kharid.Size = new System.Drawing.Size(140, 30);
            this.btnConvert_To_Factor_Kharid.TabIndex = 42;
            this.btnConvert_To_Factor_Kharid.Click += new System.EventHandler(this.btnConvert_To_Factor_Kharid_Click);
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(588, 386);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 43;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(451, 386);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 44;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(310, 386);
            this.txtMaliyat.Size = new System.Drawing.Size(40, 22);
            this.txtMaliyat.TabIndex = 45;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(163, 386);
            this.txtAvarez.Size = new System.Drawing.Size(40, 22);
            this.txtAvarez.TabIndex = 46;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(587, 442);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(120, 21);
            this.cmbTyp_Haz.TabIndex = 47;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Text = "سرشکن هزینه ها";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(451, 442);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(120, 22);
            this.chkHaz_Shekan.TabIndex = 48;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(472, 414);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 49;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(335, 534);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(560, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 50;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(615, 414);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(110, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 51;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(602, 478);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(130, 22);
            this.txtJam_Takhfifat.TabIndex = 52;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(1030, 10);
            this.txtSearch.Size = new System.Drawing.Size(160, 22);
            this.txtSearch.TabIndex = 53;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(1020, 38);
            this.btnAdd.Size = new System.Drawing.Size(90, 26);
            this.btnAdd.TabIndex = 54;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(1015, 70);
            this.DGSearch.Size = new System.Drawing.Size(220, 280);
            this.DGSearch.TabIndex = 55;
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
            // lblShomare_Factor_TarafHesab
            // 
            this.lblShomare_Factor_TarafHesab.Name = "lblShomare_Factor_TarafHesab";
            this.lblShomare_Factor_TarafHesab.Text = "شماره فاکتور طرف حساب :";
            this.lblShomare_Factor_TarafHesab.AutoSize = true;
            this.lblShomare_Factor_TarafHesab.Location = new System.Drawing.Point(431, 43);
            // 
            // lblNumber_Factor_Kharid
            // 
            this.lblNumber_Factor_Kharid.Name = "lblNumber_Factor_Kharid";
            this.lblNumber_Factor_Kharid.Text = "شماره فاکتور خرید :";
            this.lblNumber_Factor_Kharid.AutoSize = true;
            this.lblNumber_Factor_Kharid.Location = new System.Drawing.Point(211, 43);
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
            // lblMAm_Megdar
            // 
            this.lblMAm_Megdar.Name = "lblMAm_Megdar";
            this.lblMAm_Megdar.Text = "پیش پرداخت مالیات عملکرد :";
            this.lblMAm_Megdar.AutoSize = true;
            this.lblMAm_Megdar.Location = new System.Drawing.Point(299, 445);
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
            // lblCount_Kol_Mablagh3
            // 
            this.lblCount_Kol_Mablagh3.Name = "lblCount_Kol_Mablagh3";
            this.lblCount_Kol_Mablagh3.Text = "جمع فاکتور(به حروف) :";
            this.lblCount_Kol_Mablagh3.AutoSize = true;
            this.lblCount_Kol_Mablagh3.Location = new System.Drawing.Point(897, 537);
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
            // frmPish_Factor_Kharid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1245, 610);
            this.Controls.Add(this.lblTarafHesab_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.lblDev_Code_TarafHesab);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.lblNumber_Factor);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.lblDate_Factor);
            this.Controls.Add(this.TDate_Factor);
            this.Controls.Add(this.lblDate_Create);
            this.Controls.Add(this.TDate_Create);
            this.Controls.Add(this.rdoKharid_Dakheli);
            this.Controls.Add(this.rdoKharid_Varedaty);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.lblMbg_Arz);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.lblShomare_Factor_TarafHesab);
            this.Controls.Add(this.txtShomare_Factor_TarafHesab);
            this.Controls.Add(this.lblNumber_Factor_Kharid);
            this.Controls.Add(this.txtNumber_Factor_Kharid);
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
            this.Controls.Add(this.lblMAm_Megdar);
            this.Controls.Add(this.txtMAm_Megdar);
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
            this.Controls.Add(this.lblCount_Kol_Mablagh3);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.btnConvert_To_Factor_Kharid);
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
            this.Controls.Add(this.tID_tbl_TarafHesab);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.txtTakhfif_Koly_Megdar_Factor);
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
