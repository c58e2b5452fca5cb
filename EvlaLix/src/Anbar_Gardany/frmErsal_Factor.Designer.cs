namespace EvlaLix.Anbar_Gardany
{
    partial class frmErsal_Factor
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbKhodro = new System.Windows.Forms.ComboBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.cmbTarafHesab_TahvilDahande = new System.Windows.Forms.ComboBox();
            this.cmbTarafHesab_TahvilGirande = new System.Windows.Forms.ComboBox();
            this.cmbType_Factor = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtCode_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDate_Daryaft = new System.Windows.Forms.MaskedTextBox();
            this.txtDate_Ersal = new System.Windows.Forms.MaskedTextBox();
            this.txtDc_Ers = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDesc_Kodro = new System.Windows.Forms.TextBox();
            this.txtHadaksar_Hajm_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHadaksar_Vazn_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Factor = new System.Windows.Forms.TextBox();
            this.txtID_tbl_Khod = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_TahvilDahande = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_TahvilGirande = new System.Windows.Forms.TextBox();
            this.txtJ_Haj_Ers = new System.Windows.Forms.TextBox();
            this.txtJ_Vz_Ers = new System.Windows.Forms.TextBox();
            this.txtName_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNumber_Ers = new System.Windows.Forms.TextBox();
            this.txtShomare_Pelak_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Ers = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTime_Daryaft = new System.Windows.Forms.TextBox();
            this.txtTime_Ersal = new System.Windows.Forms.TextBox();
            this.txtVazn_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.btnBack = new System.Windows.Forms.Button();
            this.ID_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Factor_EN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Factor_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Bar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Ers_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Factor_PA_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_F_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNumber_Ers = new System.Windows.Forms.Label();
            this.lblType_Factor = new System.Windows.Forms.Label();
            this.lblNumber_Factor = new System.Windows.Forms.Label();
            this.lblDate_Ersal = new System.Windows.Forms.Label();
            this.lblTime_Ersal = new System.Windows.Forms.Label();
            this.lblTedad_Ers = new System.Windows.Forms.Label();
            this.lblDate_Daryaft = new System.Windows.Forms.Label();
            this.lblTime_Daryaft = new System.Windows.Forms.Label();
            this.lblJ_Haj_Ers = new System.Windows.Forms.Label();
            this.lblTarafHesab_TahvilDahande = new System.Windows.Forms.Label();
            this.lblTarafHesab_TahvilGirande = new System.Windows.Forms.Label();
            this.lblJ_Vz_Ers = new System.Windows.Forms.Label();
            this.lblKhodro = new System.Windows.Forms.Label();
            this.lblName_Ranande = new System.Windows.Forms.Label();
            this.lblCode_Kodro = new System.Windows.Forms.Label();
            this.lblShomare_Pelak_Kodro = new System.Windows.Forms.Label();
            this.lblVazn_Kodro = new System.Windows.Forms.Label();
            this.lblHadaksar_Vazn_Ersal_Kodro = new System.Windows.Forms.Label();
            this.lblHadaksar_Hajm_Ersal_Kodro = new System.Windows.Forms.Label();
            this.lblDesc_Kodro = new System.Windows.Forms.Label();
            this.lblDc_Ers = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).BeginInit();
            this.SuspendLayout();
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(660, 600);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(150, 30);
            this.btnDel.Text = "حذف";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(822, 600);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 30);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // cmbKhodro
            this.cmbKhodro.Location = new System.Drawing.Point(645, 132);
            this.cmbKhodro.Name = "cmbKhodro";
            this.cmbKhodro.Size = new System.Drawing.Size(190, 22);
            this.cmbKhodro.SelectedIndexChanged += new System.EventHandler(this.cmbKhodro_SelectedIndexChanged);
            // cmbNumber_Factor
            this.cmbNumber_Factor.Location = new System.Drawing.Point(12, 12);
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Size = new System.Drawing.Size(180, 22);
            this.cmbNumber_Factor.SelectedIndexChanged += new System.EventHandler(this.cmbNumber_Factor_SelectedIndexChanged);
            // cmbTarafHesab_TahvilDahande
            this.cmbTarafHesab_TahvilDahande.Location = new System.Drawing.Point(645, 102);
            this.cmbTarafHesab_TahvilDahande.Name = "cmbTarafHesab_TahvilDahande";
            this.cmbTarafHesab_TahvilDahande.Size = new System.Drawing.Size(190, 22);
            this.cmbTarafHesab_TahvilDahande.SelectedIndexChanged += new System.EventHandler(this.cmbTarafHesab_TahvilDahande_SelectedIndexChanged);
            // cmbTarafHesab_TahvilGirande
            this.cmbTarafHesab_TahvilGirande.Location = new System.Drawing.Point(325, 102);
            this.cmbTarafHesab_TahvilGirande.Name = "cmbTarafHesab_TahvilGirande";
            this.cmbTarafHesab_TahvilGirande.Size = new System.Drawing.Size(190, 22);
            this.cmbTarafHesab_TahvilGirande.SelectedIndexChanged += new System.EventHandler(this.cmbTarafHesab_TahvilGirande_SelectedIndexChanged);
            // cmbType_Factor
            this.cmbType_Factor.Location = new System.Drawing.Point(325, 12);
            this.cmbType_Factor.Name = "cmbType_Factor";
            this.cmbType_Factor.Size = new System.Drawing.Size(190, 22);
            this.cmbType_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Factor_KeyDown);
            this.cmbType_Factor.SelectedIndexChanged += new System.EventHandler(this.cmbType_Factor_SelectedIndexChanged);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_tbl_F,
            this.Type_Factor_EN,
            this.Type_Factor_PA,
            this.Name_Kala,
            this.Name_Anbar,
            this.ID_tbl_Kala,
            this.ID_tbl_Anbar,
            this.ID_tblVahede_Kala,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Tedad_Ers,
            this.Tedad_Bar,
            this.ID_tbl_F_Aglm,
            this.ID_tbl_Ers_Aglm});
            this.dg.Location = new System.Drawing.Point(12, 372);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 220);
            // dgFactor
            this.dgFactor.AllowUserToAddRows = false;
            this.dgFactor.AutoGenerateColumns = false;
            this.dgFactor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFactor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_tbl_F_dgFactor,
            this.Type_Factor_PA_dgFactor,
            this.N_F_dgFactor,
            this.Dt_F_dgFactor,
            this.Name_TarafHesab_dgFactor});
            this.dgFactor.Location = new System.Drawing.Point(12, 254);
            this.dgFactor.Name = "dgFactor";
            this.dgFactor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dgFactor.Size = new System.Drawing.Size(960, 110);
            // txtCode_Kodro
            this.txtCode_Kodro.Location = new System.Drawing.Point(12, 132);
            this.txtCode_Kodro.Name = "txtCode_Kodro";
            this.txtCode_Kodro.Size = new System.Drawing.Size(180, 22);
            // txtDate_Daryaft
            this.txtDate_Daryaft.Location = new System.Drawing.Point(645, 72);
            this.txtDate_Daryaft.Name = "txtDate_Daryaft";
            this.txtDate_Daryaft.Mask = "####/##/##";
            this.txtDate_Daryaft.Size = new System.Drawing.Size(190, 22);
            this.txtDate_Daryaft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_Daryaft_KeyDown);
            // txtDate_Ersal
            this.txtDate_Ersal.Location = new System.Drawing.Point(645, 42);
            this.txtDate_Ersal.Name = "txtDate_Ersal";
            this.txtDate_Ersal.Mask = "####/##/##";
            this.txtDate_Ersal.Size = new System.Drawing.Size(190, 22);
            this.txtDate_Ersal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_Ersal_KeyDown);
            // txtDc_Ers
            this.txtDc_Ers.Location = new System.Drawing.Point(12, 222);
            this.txtDc_Ers.Name = "txtDc_Ers";
            this.txtDc_Ers.Size = new System.Drawing.Size(823, 22);
            this.txtDc_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_Ers_KeyDown);
            // txtDesc_Kodro
            this.txtDesc_Kodro.Location = new System.Drawing.Point(12, 192);
            this.txtDesc_Kodro.Name = "txtDesc_Kodro";
            this.txtDesc_Kodro.Size = new System.Drawing.Size(503, 22);
            // txtHadaksar_Hajm_Ersal_Kodro
            this.txtHadaksar_Hajm_Ersal_Kodro.Location = new System.Drawing.Point(645, 192);
            this.txtHadaksar_Hajm_Ersal_Kodro.Name = "txtHadaksar_Hajm_Ersal_Kodro";
            this.txtHadaksar_Hajm_Ersal_Kodro.Size = new System.Drawing.Size(190, 22);
            // txtHadaksar_Vazn_Ersal_Kodro
            this.txtHadaksar_Vazn_Ersal_Kodro.Location = new System.Drawing.Point(12, 162);
            this.txtHadaksar_Vazn_Ersal_Kodro.Name = "txtHadaksar_Vazn_Ersal_Kodro";
            this.txtHadaksar_Vazn_Ersal_Kodro.Size = new System.Drawing.Size(180, 22);
            // txtID_tbl_Factor
            this.txtID_tbl_Factor.Location = new System.Drawing.Point(0, 12);
            this.txtID_tbl_Factor.Name = "txtID_tbl_Factor";
            this.txtID_tbl_Factor.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_Factor.Visible = false;
            // txtID_tbl_Khod
            this.txtID_tbl_Khod.Location = new System.Drawing.Point(630, 132);
            this.txtID_tbl_Khod.Name = "txtID_tbl_Khod";
            this.txtID_tbl_Khod.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_Khod.Visible = false;
            // txtID_tbl_TarafHesab_TahvilDahande
            this.txtID_tbl_TarafHesab_TahvilDahande.Location = new System.Drawing.Point(630, 102);
            this.txtID_tbl_TarafHesab_TahvilDahande.Name = "txtID_tbl_TarafHesab_TahvilDahande";
            this.txtID_tbl_TarafHesab_TahvilDahande.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_TarafHesab_TahvilDahande.Visible = false;
            // txtID_tbl_TarafHesab_TahvilGirande
            this.txtID_tbl_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(310, 102);
            this.txtID_tbl_TarafHesab_TahvilGirande.Name = "txtID_tbl_TarafHesab_TahvilGirande";
            this.txtID_tbl_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_TarafHesab_TahvilGirande.Visible = false;
            // txtJ_Haj_Ers
            this.txtJ_Haj_Ers.Location = new System.Drawing.Point(12, 72);
            this.txtJ_Haj_Ers.Name = "txtJ_Haj_Ers";
            this.txtJ_Haj_Ers.Size = new System.Drawing.Size(180, 22);
            this.txtJ_Haj_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJ_Haj_Ers_KeyDown);
            // txtJ_Vz_Ers
            this.txtJ_Vz_Ers.Location = new System.Drawing.Point(12, 102);
            this.txtJ_Vz_Ers.Name = "txtJ_Vz_Ers";
            this.txtJ_Vz_Ers.Size = new System.Drawing.Size(180, 22);
            this.txtJ_Vz_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJ_Vz_Ers_KeyDown);
            // txtName_Ranande
            this.txtName_Ranande.Location = new System.Drawing.Point(325, 132);
            this.txtName_Ranande.Name = "txtName_Ranande";
            this.txtName_Ranande.Size = new System.Drawing.Size(190, 22);
            // txtNumber_Ers
            this.txtNumber_Ers.Location = new System.Drawing.Point(645, 12);
            this.txtNumber_Ers.Name = "txtNumber_Ers";
            this.txtNumber_Ers.Size = new System.Drawing.Size(190, 22);
            // txtShomare_Pelak_Kodro
            this.txtShomare_Pelak_Kodro.Location = new System.Drawing.Point(645, 162);
            this.txtShomare_Pelak_Kodro.Name = "txtShomare_Pelak_Kodro";
            this.txtShomare_Pelak_Kodro.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Ers
            this.txtTedad_Ers.Location = new System.Drawing.Point(12, 42);
            this.txtTedad_Ers.Name = "txtTedad_Ers";
            this.txtTedad_Ers.Size = new System.Drawing.Size(180, 22);
            // txtTime_Daryaft
            this.txtTime_Daryaft.Location = new System.Drawing.Point(325, 72);
            this.txtTime_Daryaft.Name = "txtTime_Daryaft";
            this.txtTime_Daryaft.Size = new System.Drawing.Size(190, 22);
            this.txtTime_Daryaft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_Daryaft_KeyDown);
            // txtTime_Ersal
            this.txtTime_Ersal.Location = new System.Drawing.Point(325, 42);
            this.txtTime_Ersal.Name = "txtTime_Ersal";
            this.txtTime_Ersal.Size = new System.Drawing.Size(190, 22);
            this.txtTime_Ersal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_Ersal_KeyDown);
            // txtVazn_Kodro
            this.txtVazn_Kodro.Location = new System.Drawing.Point(325, 162);
            this.txtVazn_Kodro.Name = "txtVazn_Kodro";
            this.txtVazn_Kodro.Size = new System.Drawing.Size(190, 22);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(12, 600);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 30);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // lblNumber_Ers
            this.lblNumber_Ers.AutoSize = true;
            this.lblNumber_Ers.Location = new System.Drawing.Point(838, 16);
            this.lblNumber_Ers.Name = "lblNumber_Ers";
            this.lblNumber_Ers.Text = "شماره ارسال :";
            // lblType_Factor
            this.lblType_Factor.AutoSize = true;
            this.lblType_Factor.Location = new System.Drawing.Point(518, 16);
            this.lblType_Factor.Name = "lblType_Factor";
            this.lblType_Factor.Text = "نوع فاکتور :";
            // lblNumber_Factor
            this.lblNumber_Factor.AutoSize = true;
            this.lblNumber_Factor.Location = new System.Drawing.Point(195, 16);
            this.lblNumber_Factor.Name = "lblNumber_Factor";
            this.lblNumber_Factor.Text = "شماره فاکتور :";
            // lblDate_Ersal
            this.lblDate_Ersal.AutoSize = true;
            this.lblDate_Ersal.Location = new System.Drawing.Point(838, 46);
            this.lblDate_Ersal.Name = "lblDate_Ersal";
            this.lblDate_Ersal.Text = "تاریخ ارسال :";
            // lblTime_Ersal
            this.lblTime_Ersal.AutoSize = true;
            this.lblTime_Ersal.Location = new System.Drawing.Point(518, 46);
            this.lblTime_Ersal.Name = "lblTime_Ersal";
            this.lblTime_Ersal.Text = "ساعت ارسال :";
            // lblTedad_Ers
            this.lblTedad_Ers.AutoSize = true;
            this.lblTedad_Ers.Location = new System.Drawing.Point(195, 46);
            this.lblTedad_Ers.Name = "lblTedad_Ers";
            this.lblTedad_Ers.Text = "تعداد ارسالی :";
            // lblDate_Daryaft
            this.lblDate_Daryaft.AutoSize = true;
            this.lblDate_Daryaft.Location = new System.Drawing.Point(838, 76);
            this.lblDate_Daryaft.Name = "lblDate_Daryaft";
            this.lblDate_Daryaft.Text = "تاریخ دریافت :";
            // lblTime_Daryaft
            this.lblTime_Daryaft.AutoSize = true;
            this.lblTime_Daryaft.Location = new System.Drawing.Point(518, 76);
            this.lblTime_Daryaft.Name = "lblTime_Daryaft";
            this.lblTime_Daryaft.Text = "ساعت دریافت :";
            // lblJ_Haj_Ers
            this.lblJ_Haj_Ers.AutoSize = true;
            this.lblJ_Haj_Ers.Location = new System.Drawing.Point(195, 76);
            this.lblJ_Haj_Ers.Name = "lblJ_Haj_Ers";
            this.lblJ_Haj_Ers.Text = "جمع حجم ارسالی :";
            // lblTarafHesab_TahvilDahande
            this.lblTarafHesab_TahvilDahande.AutoSize = true;
            this.lblTarafHesab_TahvilDahande.Location = new System.Drawing.Point(838, 106);
            this.lblTarafHesab_TahvilDahande.Name = "lblTarafHesab_TahvilDahande";
            this.lblTarafHesab_TahvilDahande.Text = "تحویل دهنده :";
            // lblTarafHesab_TahvilGirande
            this.lblTarafHesab_TahvilGirande.AutoSize = true;
            this.lblTarafHesab_TahvilGirande.Location = new System.Drawing.Point(518, 106);
            this.lblTarafHesab_TahvilGirande.Name = "lblTarafHesab_TahvilGirande";
            this.lblTarafHesab_TahvilGirande.Text = "تحویل گیرنده :";
            // lblJ_Vz_Ers
            this.lblJ_Vz_Ers.AutoSize = true;
            this.lblJ_Vz_Ers.Location = new System.Drawing.Point(195, 106);
            this.lblJ_Vz_Ers.Name = "lblJ_Vz_Ers";
            this.lblJ_Vz_Ers.Text = "جمع وزن ارسالی :";
            // lblKhodro
            this.lblKhodro.AutoSize = true;
            this.lblKhodro.Location = new System.Drawing.Point(838, 136);
            this.lblKhodro.Name = "lblKhodro";
            this.lblKhodro.Text = "خودرو :";
            // lblName_Ranande
            this.lblName_Ranande.AutoSize = true;
            this.lblName_Ranande.Location = new System.Drawing.Point(518, 136);
            this.lblName_Ranande.Name = "lblName_Ranande";
            this.lblName_Ranande.Text = "نام راننده :";
            // lblCode_Kodro
            this.lblCode_Kodro.AutoSize = true;
            this.lblCode_Kodro.Location = new System.Drawing.Point(195, 136);
            this.lblCode_Kodro.Name = "lblCode_Kodro";
            this.lblCode_Kodro.Text = "کد خودرو :";
            // lblShomare_Pelak_Kodro
            this.lblShomare_Pelak_Kodro.AutoSize = true;
            this.lblShomare_Pelak_Kodro.Location = new System.Drawing.Point(838, 166);
            this.lblShomare_Pelak_Kodro.Name = "lblShomare_Pelak_Kodro";
            this.lblShomare_Pelak_Kodro.Text = "شماره پلاک :";
            // lblVazn_Kodro
            this.lblVazn_Kodro.AutoSize = true;
            this.lblVazn_Kodro.Location = new System.Drawing.Point(518, 166);
            this.lblVazn_Kodro.Name = "lblVazn_Kodro";
            this.lblVazn_Kodro.Text = "وزن خودرو :";
            // lblHadaksar_Vazn_Ersal_Kodro
            this.lblHadaksar_Vazn_Ersal_Kodro.AutoSize = true;
            this.lblHadaksar_Vazn_Ersal_Kodro.Location = new System.Drawing.Point(195, 166);
            this.lblHadaksar_Vazn_Ersal_Kodro.Name = "lblHadaksar_Vazn_Ersal_Kodro";
            this.lblHadaksar_Vazn_Ersal_Kodro.Text = "حداکثر وزن ارسال :";
            // lblHadaksar_Hajm_Ersal_Kodro
            this.lblHadaksar_Hajm_Ersal_Kodro.AutoSize = true;
            this.lblHadaksar_Hajm_Ersal_Kodro.Location = new System.Drawing.Point(838, 196);
            this.lblHadaksar_Hajm_Ersal_Kodro.Name = "lblHadaksar_Hajm_Ersal_Kodro";
            this.lblHadaksar_Hajm_Ersal_Kodro.Text = "حداکثر حجم ارسال :";
            // lblDesc_Kodro
            this.lblDesc_Kodro.AutoSize = true;
            this.lblDesc_Kodro.Location = new System.Drawing.Point(518, 196);
            this.lblDesc_Kodro.Name = "lblDesc_Kodro";
            this.lblDesc_Kodro.Text = "توضیحات خودرو :";
            // lblDc_Ers
            this.lblDc_Ers.AutoSize = true;
            this.lblDc_Ers.Location = new System.Drawing.Point(838, 226);
            this.lblDc_Ers.Name = "lblDc_Ers";
            this.lblDc_Ers.Text = "شرح :";
            // ID_tbl_F
            this.ID_tbl_F.DataPropertyName = "ID_tbl_F";
            this.ID_tbl_F.HeaderText = "کد جدول فاکتور";
            this.ID_tbl_F.Name = "ID_tbl_F";
            this.ID_tbl_F.Visible = false;
            // Type_Factor_EN
            this.Type_Factor_EN.DataPropertyName = "Type_Factor_EN";
            this.Type_Factor_EN.HeaderText = "نوع جدول فاکتور";
            this.Type_Factor_EN.Name = "Type_Factor_EN";
            this.Type_Factor_EN.Visible = false;
            // Type_Factor_PA
            this.Type_Factor_PA.DataPropertyName = "Type_Factor_PA";
            this.Type_Factor_PA.HeaderText = "نوع فاکتور";
            this.Type_Factor_PA.Name = "Type_Factor_PA";
            // ID_tbl_Kala
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            // ID_tbl_Anbar
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Visible = false;
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Visible = false;
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            // Tedad_Ers
            this.Tedad_Ers.DataPropertyName = "Tedad_Ers";
            this.Tedad_Ers.HeaderText = "تعداد ارسالی";
            this.Tedad_Ers.Name = "Tedad_Ers";
            // Tedad_Bar
            this.Tedad_Bar.DataPropertyName = "Tedad_Bar";
            this.Tedad_Bar.HeaderText = "تعداد برگشتی";
            this.Tedad_Bar.Name = "Tedad_Bar";
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام فاکتور";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Visible = false;
            // ID_tbl_Ers_Aglm
            this.ID_tbl_Ers_Aglm.DataPropertyName = "ID_tbl_Ers_Aglm";
            this.ID_tbl_Ers_Aglm.HeaderText = "کد جدول اقلام ارسال";
            this.ID_tbl_Ers_Aglm.Name = "ID_tbl_Ers_Aglm";
            this.ID_tbl_Ers_Aglm.Visible = false;
            // Name_Anbar
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // ID_tbl_F_dgFactor
            this.ID_tbl_F_dgFactor.DataPropertyName = "ID_tbl_F";
            this.ID_tbl_F_dgFactor.HeaderText = "کد جدول فاکتور";
            this.ID_tbl_F_dgFactor.Name = "ID_tbl_F_dgFactor";
            this.ID_tbl_F_dgFactor.Visible = false;
            // Type_Factor_PA_dgFactor
            this.Type_Factor_PA_dgFactor.DataPropertyName = "Type_Factor_PA";
            this.Type_Factor_PA_dgFactor.HeaderText = "نوع فاکتور";
            this.Type_Factor_PA_dgFactor.Name = "Type_Factor_PA_dgFactor";
            // N_F_dgFactor
            this.N_F_dgFactor.DataPropertyName = "N_F";
            this.N_F_dgFactor.HeaderText = "شماره فاکتور";
            this.N_F_dgFactor.Name = "N_F_dgFactor";
            // Dt_F_dgFactor
            this.Dt_F_dgFactor.DataPropertyName = "Dt_F";
            this.Dt_F_dgFactor.HeaderText = "تاریخ فاکتور";
            this.Dt_F_dgFactor.Name = "Dt_F_dgFactor";
            // Name_TarafHesab_dgFactor
            this.Name_TarafHesab_dgFactor.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgFactor.HeaderText = "طرف حساب";
            this.Name_TarafHesab_dgFactor.Name = "Name_TarafHesab_dgFactor";
            // frmErsal_Factor
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 642);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbKhodro);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.cmbTarafHesab_TahvilDahande);
            this.Controls.Add(this.cmbTarafHesab_TahvilGirande);
            this.Controls.Add(this.cmbType_Factor);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dgFactor);
            this.Controls.Add(this.txtCode_Kodro);
            this.Controls.Add(this.txtDate_Daryaft);
            this.Controls.Add(this.txtDate_Ersal);
            this.Controls.Add(this.txtDc_Ers);
            this.Controls.Add(this.txtDesc_Kodro);
            this.Controls.Add(this.txtHadaksar_Hajm_Ersal_Kodro);
            this.Controls.Add(this.txtHadaksar_Vazn_Ersal_Kodro);
            this.Controls.Add(this.txtID_tbl_Factor);
            this.Controls.Add(this.txtID_tbl_Khod);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilDahande);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilGirande);
            this.Controls.Add(this.txtJ_Haj_Ers);
            this.Controls.Add(this.txtJ_Vz_Ers);
            this.Controls.Add(this.txtName_Ranande);
            this.Controls.Add(this.txtNumber_Ers);
            this.Controls.Add(this.txtShomare_Pelak_Kodro);
            this.Controls.Add(this.txtTedad_Ers);
            this.Controls.Add(this.txtTime_Daryaft);
            this.Controls.Add(this.txtTime_Ersal);
            this.Controls.Add(this.txtVazn_Kodro);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblNumber_Ers);
            this.Controls.Add(this.lblType_Factor);
            this.Controls.Add(this.lblNumber_Factor);
            this.Controls.Add(this.lblDate_Ersal);
            this.Controls.Add(this.lblTime_Ersal);
            this.Controls.Add(this.lblTedad_Ers);
            this.Controls.Add(this.lblDate_Daryaft);
            this.Controls.Add(this.lblTime_Daryaft);
            this.Controls.Add(this.lblJ_Haj_Ers);
            this.Controls.Add(this.lblTarafHesab_TahvilDahande);
            this.Controls.Add(this.lblTarafHesab_TahvilGirande);
            this.Controls.Add(this.lblJ_Vz_Ers);
            this.Controls.Add(this.lblKhodro);
            this.Controls.Add(this.lblName_Ranande);
            this.Controls.Add(this.lblCode_Kodro);
            this.Controls.Add(this.lblShomare_Pelak_Kodro);
            this.Controls.Add(this.lblVazn_Kodro);
            this.Controls.Add(this.lblHadaksar_Vazn_Ersal_Kodro);
            this.Controls.Add(this.lblHadaksar_Hajm_Ersal_Kodro);
            this.Controls.Add(this.lblDesc_Kodro);
            this.Controls.Add(this.lblDc_Ers);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmErsal_Factor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال کالا";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmErsal_Factor_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmErsal_Factor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmErsal_Factor_FormClosed);
            this.Load += new System.EventHandler(this.frmErsal_Factor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnBack;

        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Factor_EN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Factor_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Bar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ers_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_dgFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Factor_PA_dgFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_dgFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_F_dgFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgFactor;
    }
}
