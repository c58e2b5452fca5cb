namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmFactor_Zayeat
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
            this.txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            this.TBagimande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.THazine_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDev_Code_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Darsad_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMaliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJam_Takhfifat = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.LState = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblNumber_Factor = new System.Windows.Forms.Label();
            this.lblDate_Factor = new System.Windows.Forms.Label();
            this.lblTarafHesab_Factor = new System.Windows.Forms.Label();
            this.lblDev_Code_TarafHesab = new System.Windows.Forms.Label();
            this.lblAnbar = new System.Windows.Forms.Label();
            this.lblBazaryab = new System.Windows.Forms.Label();
            this.lblTyp_Haz = new System.Windows.Forms.Label();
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
            this.lblMablagh_Koll = new System.Windows.Forms.Label();
            this.lblJam_Takhfifat = new System.Windows.Forms.Label();
            this.lblHazine_Factor = new System.Windows.Forms.Label();
            this.lblMablagh_Maliyat = new System.Windows.Forms.Label();
            this.lblCount_Kol_Mablagh2 = new System.Windows.Forms.Label();
            this.lblBagimande = new System.Windows.Forms.Label();
            this.lblPorsant_Bzy = new System.Windows.Forms.Label();
            this.lblCount_Kol_Mablagh3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.Location = new System.Drawing.Point(10, 74);
            this.DG.Size = new System.Drawing.Size(980, 260);
            this.DG.TabIndex = 0;
            this.DG.AllowUserToAddRows = false;
            foreach (string[] clm in new[] {
                new[] { "Name_Kala", "نام کالا" }, new[] { "Name_Anbar", "انبار" }, new[] { "Vahede_Name", "واحد سنجش" },
                new[] { "V_Asl", "واحد اصلی" }, new[] { "V_Fare", "واحد فرعی" }, new[] { "Tedad", "تعداد کل واحد اصلی" },
                new[] { "Tedad1", "تعداد کل واحد فرعی" }, new[] { "Fi_Bed_Haz", "فی خالص" }, new[] { "Mablagh_Kol_Radif", "مبلغ کل" },
                new[] { "Takhfif_Radif_Megdar_Kala", "تخفیف (مقدار)" }, new[] { "Takhfif_Radif_Darsad_Kala", "تخفیف (درصد)" }, new[] { "Takhfif_Radif_Megdar_Kala2", "تخفیف 2 (مقدار)" },
                new[] { "Takhfif_Radif_Darsad_Kala2", "تخفیف 2 (درصد)" }, new[] { "Mablagh_PasAz_Takhfif_Radif", "مبلغ پس از تخفیف" }, new[] { "Fi_Ba_Takh", "فی تخفیف" },
                new[] { "Fi_Ba_Haz", "فی ناخالص" }, new[] { "M_P_AZ_TK_Haz", "مبلغ پس از تخفیف و جمع هزینه سرشکن شده" }, new[] { "MA_Radf_K", "درصد مالیات کالادر ردیف جاری" },
                new[] { "AV_Radf_K", "درصد عوارض کالادر ردیف جاری" }, new[] { "M_AV_Radf_K", "مالیات عوارض هر ردیف از کالا" }, new[] { "Mablagh_Khales_Radif", "مبلغ ناخالص" },
                new[] { "MO_Az_FO_Kala", "کالا معاف از مالیات و عوارض فروش" }, new[] { "ID_tbl_Kala", "آیدی جدول کالا" }, new[] { "ID_tbl_Anbar", "آیدی جدول انبار" },
                new[] { "ID_tblVahede_Kala", "کد جدول واحد سنجش انتخاب شده" }, new[] { "ID_tbl_F_Aglm", "کد جدول اقلام فاکتور" } })
                this.DG.Columns.Add(clm[0], clm[1]);
            foreach (string clm in new[] { "ID_tbl_Kala", "ID_tbl_Anbar", "ID_tblVahede_Kala", "ID_tbl_F_Aglm" })
                this.DG.Columns[clm].Visible = false;
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(770, 462);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(130, 22);
            this.txtPorsant_Bzy.TabIndex = 1;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Text = "0";
            this.TBagimande.Location = new System.Drawing.Point(251, 434);
            this.TBagimande.Size = new System.Drawing.Size(130, 22);
            this.TBagimande.TabIndex = 2;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Text = "0";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(600, 370);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(110, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 3;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Text = "0";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(813, 406);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(130, 22);
            this.txtMablagh_Koll.TabIndex = 4;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Text = "0";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(792, 370);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Farei.TabIndex = 5;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Text = "0";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(804, 434);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Maliyat.TabIndex = 6;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Text = "0";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(700, 434);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(100, 22);
            this.TMablagh_Avarez.TabIndex = 7;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Text = "0";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(485, 434);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(130, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 8;
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Mask = "####/##/##";
            this.txtDate_Factor.Location = new System.Drawing.Point(642, 12);
            this.txtDate_Factor.Size = new System.Drawing.Size(110, 22);
            this.txtDate_Factor.TabIndex = 9;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(809, 12);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(110, 21);
            this.cmbNumber_Factor.TabIndex = 10;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Visible = false;
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(884, 214);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 11;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(327, 12);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(220, 21);
            this.cmbTarafHesab_Factor.TabIndex = 12;
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Location = new System.Drawing.Point(801, 42);
            this.cmbAnbar.Size = new System.Drawing.Size(160, 21);
            this.cmbAnbar.TabIndex = 13;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Visible = false;
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(154, 242);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 14;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(510, 42);
            this.cmbBazaryab.Size = new System.Drawing.Size(220, 21);
            this.cmbBazaryab.TabIndex = 15;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Text = "سرشکن هزینه ها";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(120, 42);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(120, 22);
            this.chkHaz_Shekan.TabIndex = 16;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Visible = false;
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(552, 242);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 17;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(176, 462);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(460, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 18;
            // 
            // THazine_Factor
            // 
            this.THazine_Factor.Name = "THazine_Factor";
            this.THazine_Factor.Text = "0";
            this.THazine_Factor.Location = new System.Drawing.Point(363, 406);
            this.THazine_Factor.Size = new System.Drawing.Size(130, 22);
            this.THazine_Factor.TabIndex = 19;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(118, 12);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 20;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Text = "0";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(863, 342);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 21;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Text = "0";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(573, 342);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 22;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Text = "0";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(726, 342);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 23;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Text = "0";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(436, 342);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 24;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(457, 370);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(40, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 25;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(320, 370);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(90, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 26;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Text = "0";
            this.txtMaliyat.Location = new System.Drawing.Point(295, 342);
            this.txtMaliyat.Size = new System.Drawing.Size(40, 22);
            this.txtMaliyat.TabIndex = 27;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Text = "0";
            this.txtAvarez.Location = new System.Drawing.Point(148, 342);
            this.txtAvarez.Size = new System.Drawing.Size(40, 22);
            this.txtAvarez.TabIndex = 28;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Text = "0";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(876, 370);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(80, 22);
            this.txtKol_Tedad_Asli.TabIndex = 29;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Text = "0";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(587, 406);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(130, 22);
            this.txtJam_Takhfifat.TabIndex = 30;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(264, 42);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(120, 21);
            this.cmbTyp_Haz.TabIndex = 31;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Text = "ارزی";
            this.chkArz.Location = new System.Drawing.Point(50, 42);
            this.chkArz.Size = new System.Drawing.Size(60, 22);
            this.chkArz.TabIndex = 32;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(500, 504);
            this.LState.Size = new System.Drawing.Size(370, 20);
            this.LState.TabIndex = 33;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(880, 498);
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 34;
            this.btnSave.Text = "ثبت (F2)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblNumber_Factor
            // 
            this.lblNumber_Factor.Name = "lblNumber_Factor";
            this.lblNumber_Factor.Text = "شماره فاکتور :";
            this.lblNumber_Factor.AutoSize = true;
            this.lblNumber_Factor.Location = new System.Drawing.Point(921, 15);
            // 
            // lblDate_Factor
            // 
            this.lblDate_Factor.Name = "lblDate_Factor";
            this.lblDate_Factor.Text = "تاریخ :";
            this.lblDate_Factor.AutoSize = true;
            this.lblDate_Factor.Location = new System.Drawing.Point(754, 15);
            // 
            // lblTarafHesab_Factor
            // 
            this.lblTarafHesab_Factor.Name = "lblTarafHesab_Factor";
            this.lblTarafHesab_Factor.Text = "طرف حساب :";
            this.lblTarafHesab_Factor.AutoSize = true;
            this.lblTarafHesab_Factor.Location = new System.Drawing.Point(549, 15);
            // 
            // lblDev_Code_TarafHesab
            // 
            this.lblDev_Code_TarafHesab.Name = "lblDev_Code_TarafHesab";
            this.lblDev_Code_TarafHesab.Text = "کد طرف حساب :";
            this.lblDev_Code_TarafHesab.AutoSize = true;
            this.lblDev_Code_TarafHesab.Location = new System.Drawing.Point(220, 15);
            // 
            // lblAnbar
            // 
            this.lblAnbar.Name = "lblAnbar";
            this.lblAnbar.Text = "انبار :";
            this.lblAnbar.AutoSize = true;
            this.lblAnbar.Location = new System.Drawing.Point(963, 45);
            // 
            // lblBazaryab
            // 
            this.lblBazaryab.Name = "lblBazaryab";
            this.lblBazaryab.Text = "بازاریاب :";
            this.lblBazaryab.AutoSize = true;
            this.lblBazaryab.Location = new System.Drawing.Point(732, 45);
            // 
            // lblTyp_Haz
            // 
            this.lblTyp_Haz.Name = "lblTyp_Haz";
            this.lblTyp_Haz.Text = "نحوه سرشکن هزینه :";
            this.lblTyp_Haz.AutoSize = true;
            this.lblTyp_Haz.Location = new System.Drawing.Point(386, 45);
            // 
            // lblTakhfif_Radif_Darsad_Kala
            // 
            this.lblTakhfif_Radif_Darsad_Kala.Name = "lblTakhfif_Radif_Darsad_Kala";
            this.lblTakhfif_Radif_Darsad_Kala.Text = "تخفیف ردیف(%) :";
            this.lblTakhfif_Radif_Darsad_Kala.AutoSize = true;
            this.lblTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(905, 345);
            // 
            // lblTakhfif_Radif_Megdar_Kala
            // 
            this.lblTakhfif_Radif_Megdar_Kala.Name = "lblTakhfif_Radif_Megdar_Kala";
            this.lblTakhfif_Radif_Megdar_Kala.Text = "مبلغ :";
            this.lblTakhfif_Radif_Megdar_Kala.AutoSize = true;
            this.lblTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(818, 345);
            // 
            // lblTakhfif_Radif_Darsad_Kala2
            // 
            this.lblTakhfif_Radif_Darsad_Kala2.Name = "lblTakhfif_Radif_Darsad_Kala2";
            this.lblTakhfif_Radif_Darsad_Kala2.Text = "تخفیف 2 ردیف(%) :";
            this.lblTakhfif_Radif_Darsad_Kala2.AutoSize = true;
            this.lblTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(615, 345);
            // 
            // lblTakhfif_Radif_Megdar_Kala2
            // 
            this.lblTakhfif_Radif_Megdar_Kala2.Name = "lblTakhfif_Radif_Megdar_Kala2";
            this.lblTakhfif_Radif_Megdar_Kala2.Text = "مبلغ :";
            this.lblTakhfif_Radif_Megdar_Kala2.AutoSize = true;
            this.lblTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(528, 345);
            // 
            // lblMaliyat
            // 
            this.lblMaliyat.Name = "lblMaliyat";
            this.lblMaliyat.Text = "مالیات ردیف(%) :";
            this.lblMaliyat.AutoSize = true;
            this.lblMaliyat.Location = new System.Drawing.Point(337, 345);
            // 
            // lblAvarez
            // 
            this.lblAvarez.Name = "lblAvarez";
            this.lblAvarez.Text = "عوارض ردیف(%) :";
            this.lblAvarez.AutoSize = true;
            this.lblAvarez.Location = new System.Drawing.Point(190, 345);
            // 
            // lblKol_Tedad_Asli
            // 
            this.lblKol_Tedad_Asli.Name = "lblKol_Tedad_Asli";
            this.lblKol_Tedad_Asli.Text = "تعداد :";
            this.lblKol_Tedad_Asli.AutoSize = true;
            this.lblKol_Tedad_Asli.Location = new System.Drawing.Point(958, 373);
            // 
            // lblMablagh_Khales_Radif
            // 
            this.lblMablagh_Khales_Radif.Name = "lblMablagh_Khales_Radif";
            this.lblMablagh_Khales_Radif.Text = "مبلغ ناخالص :";
            this.lblMablagh_Khales_Radif.AutoSize = true;
            this.lblMablagh_Khales_Radif.Location = new System.Drawing.Point(712, 373);
            // 
            // lblTakhfif_Nagdi_Darsad_Factor
            // 
            this.lblTakhfif_Nagdi_Darsad_Factor.Name = "lblTakhfif_Nagdi_Darsad_Factor";
            this.lblTakhfif_Nagdi_Darsad_Factor.Text = "تخفیف نقدی(%) :";
            this.lblTakhfif_Nagdi_Darsad_Factor.AutoSize = true;
            this.lblTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(499, 373);
            // 
            // lblTakhfif_Nagdi_Megdar_Factor
            // 
            this.lblTakhfif_Nagdi_Megdar_Factor.Name = "lblTakhfif_Nagdi_Megdar_Factor";
            this.lblTakhfif_Nagdi_Megdar_Factor.Text = "مبلغ :";
            this.lblTakhfif_Nagdi_Megdar_Factor.AutoSize = true;
            this.lblTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(412, 373);
            // 
            // lblMablagh_Koll
            // 
            this.lblMablagh_Koll.Name = "lblMablagh_Koll";
            this.lblMablagh_Koll.Text = "مبلغ کل :";
            this.lblMablagh_Koll.AutoSize = true;
            this.lblMablagh_Koll.Location = new System.Drawing.Point(945, 409);
            // 
            // lblJam_Takhfifat
            // 
            this.lblJam_Takhfifat.Name = "lblJam_Takhfifat";
            this.lblJam_Takhfifat.Text = "جمع تخفیفات :";
            this.lblJam_Takhfifat.AutoSize = true;
            this.lblJam_Takhfifat.Location = new System.Drawing.Point(719, 409);
            // 
            // lblHazine_Factor
            // 
            this.lblHazine_Factor.Name = "lblHazine_Factor";
            this.lblHazine_Factor.Text = "جمع هزینه ها :";
            this.lblHazine_Factor.AutoSize = true;
            this.lblHazine_Factor.Location = new System.Drawing.Point(495, 409);
            // 
            // lblMablagh_Maliyat
            // 
            this.lblMablagh_Maliyat.Name = "lblMablagh_Maliyat";
            this.lblMablagh_Maliyat.Text = "مالیات _ عوارض :";
            this.lblMablagh_Maliyat.AutoSize = true;
            this.lblMablagh_Maliyat.Location = new System.Drawing.Point(906, 437);
            // 
            // lblCount_Kol_Mablagh2
            // 
            this.lblCount_Kol_Mablagh2.Name = "lblCount_Kol_Mablagh2";
            this.lblCount_Kol_Mablagh2.Text = "جمع فاکتور :";
            this.lblCount_Kol_Mablagh2.AutoSize = true;
            this.lblCount_Kol_Mablagh2.Location = new System.Drawing.Point(617, 437);
            // 
            // lblBagimande
            // 
            this.lblBagimande.Name = "lblBagimande";
            this.lblBagimande.Text = "باقیمانده فاکتور :";
            this.lblBagimande.AutoSize = true;
            this.lblBagimande.Location = new System.Drawing.Point(383, 437);
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Text = "پورسانت بازاریاب :";
            this.lblPorsant_Bzy.AutoSize = true;
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(902, 465);
            // 
            // lblCount_Kol_Mablagh3
            // 
            this.lblCount_Kol_Mablagh3.Name = "lblCount_Kol_Mablagh3";
            this.lblCount_Kol_Mablagh3.Text = "جمع فاکتور(به حروف) :";
            this.lblCount_Kol_Mablagh3.AutoSize = true;
            this.lblCount_Kol_Mablagh3.Location = new System.Drawing.Point(638, 465);
            // 
            // frmFactor_Zayeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 540);
            this.Controls.Add(this.lblNumber_Factor);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.lblDate_Factor);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.lblTarafHesab_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.lblDev_Code_TarafHesab);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.lblAnbar);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.lblBazaryab);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.lblTyp_Haz);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.chkArz);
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
            this.Controls.Add(this.lblMablagh_Koll);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.lblJam_Takhfifat);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.lblHazine_Factor);
            this.Controls.Add(this.THazine_Factor);
            this.Controls.Add(this.lblMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.lblCount_Kol_Mablagh2);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.lblBagimande);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.lblCount_Kol_Mablagh3);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.KeyPreview = true;
            this.Name = "frmFactor_Zayeat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاکتور ضایعات";
            this.Load += new System.EventHandler(this.frmFactor_Zayeat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
    }
}
