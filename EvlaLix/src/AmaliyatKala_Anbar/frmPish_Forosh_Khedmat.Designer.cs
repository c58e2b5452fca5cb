namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmPish_Forosh_Khedmat
    {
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
            this.txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDetail_TarafHesab = new System.Windows.Forms.Button();
            this.tID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnEzafat = new System.Windows.Forms.Button();
            this.btnSave_Nesye = new System.Windows.Forms.Button();
            this.txtMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkSave_TarafHesab = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.txtDev_Group_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.T2 = new System.Windows.Forms.TextBox();
            this.L4 = new System.Windows.Forms.Label();
            this.T4 = new System.Windows.Forms.TextBox();
            this.L7 = new System.Windows.Forms.Label();
            this.T3 = new System.Windows.Forms.TextBox();
            this.L6 = new System.Windows.Forms.Label();
            this.T1 = new System.Windows.Forms.TextBox();
            this.L2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label32 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtTakhfif_Nagdi_Megdar_Factor = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Nagdi_Darsad_Factor = new System.Windows.Forms.TextBox();
            this.txtMablagh_Avarez = new System.Windows.Forms.TextBox();
            this.txtMablagh_Maliyat = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBagimande = new System.Windows.Forms.TextBox();
            this.txtCount_Kol_Mablagh2 = new System.Windows.Forms.TextBox();
            this.txtAvarez = new System.Windows.Forms.TextBox();
            this.txtMaliyat = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Radif_Darsad_Kala = new System.Windows.Forms.TextBox();
            this.LState = new System.Windows.Forms.Label();
            this.txtMablagh_Koll = new System.Windows.Forms.TextBox();
            this.txtN_FF_KHed = new System.Windows.Forms.TextBox();
            this.txtHazine_Factor_By_Company = new System.Windows.Forms.TextBox();
            this.txtTakhfif_Radif_Megdar_Kala = new System.Windows.Forms.TextBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDesc_Factor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMablagh_Khales_Radif = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DG_F = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.label12 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtJam_Takhfifat = new System.Windows.Forms.TextBox();
            this.txtKol_Tedad = new System.Windows.Forms.TextBox();
            this.btnConvert_To_Factor_Forosh = new System.Windows.Forms.Button();
            this.txtID_tbl_TarafHesab_Moj = new System.Windows.Forms.TextBox();
            this.cmbTarafHesab_Moj = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPors_Drsd = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPors_Mbg = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.T5 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.Name_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cde_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shenase_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cde_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_F_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_Ba_Takh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Kol_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhfif_Radif_Megdar_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhfif_Radif_Darsad_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_PasAz_Takhfif_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Khales_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Dr_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Mbg_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IS_A_M_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            this.lblPorsant_Bzy = new System.Windows.Forms.Label();
            this.txtJam_Porsant = new DorlaRex.Cyvivan_TexBoxs();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtNumber_Garardad = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCoeBranch_TarafHesab = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblDev_Code_TarafHesab = new System.Windows.Forms.Label();
            this.lblMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_F)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(540, 40);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(86, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 0;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Text = "دکمه بدون کاربرد";
            this.button8.Location = new System.Drawing.Point(4, 6);
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 1;
            this.button8.Visible = false;
            // 
            // toolTip1
            // 
            // 
            // btnDetail_TarafHesab
            // 
            this.btnDetail_TarafHesab.Name = "btnDetail_TarafHesab";
            this.btnDetail_TarafHesab.Text = "جزئیات";
            this.btnDetail_TarafHesab.Location = new System.Drawing.Point(224, 6);
            this.btnDetail_TarafHesab.Size = new System.Drawing.Size(90, 28);
            this.btnDetail_TarafHesab.TabIndex = 2;
            // 
            // tID_tbl_TarafHesab
            // 
            this.tID_tbl_TarafHesab.Name = "tID_tbl_TarafHesab";
            this.tID_tbl_TarafHesab.Location = new System.Drawing.Point(700, 10);
            this.tID_tbl_TarafHesab.Size = new System.Drawing.Size(16, 22);
            this.tID_tbl_TarafHesab.TabIndex = 3;
            this.tID_tbl_TarafHesab.Visible = false;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Location = new System.Drawing.Point(128, 6);
            this.btnPeyvast.Size = new System.Drawing.Size(90, 28);
            this.btnPeyvast.TabIndex = 4;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "بازگشت";
            this.btnBack.Location = new System.Drawing.Point(32, 6);
            this.btnBack.Size = new System.Drawing.Size(90, 28);
            this.btnBack.TabIndex = 5;
            // 
            // btnEzafat
            // 
            this.btnEzafat.Name = "btnEzafat";
            this.btnEzafat.Text = "اضافات و درآمد";
            this.btnEzafat.Location = new System.Drawing.Point(330, 451);
            this.btnEzafat.Size = new System.Drawing.Size(150, 28);
            this.btnEzafat.TabIndex = 6;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Text = "ثبت";
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            this.btnSave_Nesye.Location = new System.Drawing.Point(476, 6);
            this.btnSave_Nesye.Size = new System.Drawing.Size(90, 28);
            this.btnSave_Nesye.TabIndex = 7;
            // 
            // txtMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Name = "txtMablagh_Takhfif_RadifHaye_KalaHa";
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(500, 454);
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(102, 22);
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 8;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Location = new System.Drawing.Point(572, 6);
            this.btnNew.Size = new System.Drawing.Size(90, 28);
            this.btnNew.TabIndex = 9;
            // 
            // pictureDel
            // 
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Location = new System.Drawing.Point(0, 0);
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.TabIndex = 10;
            this.pictureDel.Visible = false;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Text = "*";
            this.label28.Location = new System.Drawing.Point(430, 13);
            this.label28.Size = new System.Drawing.Size(14, 16);
            this.label28.TabIndex = 11;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Text = "تاریخ ایجاد :";
            this.label24.Location = new System.Drawing.Point(220, 13);
            this.label24.Size = new System.Drawing.Size(76, 16);
            this.label24.TabIndex = 12;
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.Location = new System.Drawing.Point(10, 10);
            this.txtDate_Create.Size = new System.Drawing.Size(206, 22);
            this.txtDate_Create.TabIndex = 13;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(330, 594);
            this.panel3.Size = new System.Drawing.Size(666, 40);
            this.panel3.TabIndex = 14;
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnSave_Nesye);
            this.panel3.Controls.Add(this.btnConvert_To_Factor_Forosh);
            this.panel3.Controls.Add(this.btnDetail_TarafHesab);
            this.panel3.Controls.Add(this.btnPeyvast);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Controls.Add(this.button8);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Text = "شماره فاکتور :";
            this.label4.Location = new System.Drawing.Point(552, 13);
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 15;
            // 
            // chkSave_TarafHesab
            // 
            this.chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            this.chkSave_TarafHesab.Text = "ذخیره";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(655, 10);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(60, 22);
            this.chkSave_TarafHesab.TabIndex = 16;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Location = new System.Drawing.Point(4, 3);
            this.btnAdd.Size = new System.Drawing.Size(52, 24);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            // 
            // txtDev_Group_TarafHesab
            // 
            this.txtDev_Group_TarafHesab.Name = "txtDev_Group_TarafHesab";
            this.txtDev_Group_TarafHesab.Location = new System.Drawing.Point(720, 40);
            this.txtDev_Group_TarafHesab.Size = new System.Drawing.Size(206, 22);
            this.txtDev_Group_TarafHesab.TabIndex = 18;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(4, 32);
            this.DGSearch.Size = new System.Drawing.Size(216, 430);
            this.DGSearch.TabIndex = 19;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewImageColumn1,
                this.Name_Khedmat_DGSearch,
                this.Cde_Khedmat_DGSearch,
                this.Shenase_Khedmat,
                this.ID_tbl_Khedmat_DGSearch});
            this.DGSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSearch_CellClick);
            this.DGSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSearch_CellDoubleClick);
            // 
            // labelX1
            // 
            this.labelX1.Name = "labelX1";
            this.labelX1.Location = new System.Drawing.Point(10, 68);
            this.labelX1.Size = new System.Drawing.Size(986, 1);
            this.labelX1.TabIndex = 20;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Text = "جستجو";
            this.groupPanel1.Location = new System.Drawing.Point(1006, 8);
            this.groupPanel1.Size = new System.Drawing.Size(228, 624);
            this.groupPanel1.TabIndex = 21;
            this.groupPanel1.Controls.Add(this.lblSearch);
            this.groupPanel1.Controls.Add(this.txtSearch);
            this.groupPanel1.Controls.Add(this.btnAdd);
            this.groupPanel1.Controls.Add(this.DGSearch);
            this.groupPanel1.Controls.Add(this.label23);
            this.groupPanel1.Controls.Add(this.T5);
            this.groupPanel1.Controls.Add(this.L2);
            this.groupPanel1.Controls.Add(this.T1);
            this.groupPanel1.Controls.Add(this.L4);
            this.groupPanel1.Controls.Add(this.T2);
            this.groupPanel1.Controls.Add(this.L6);
            this.groupPanel1.Controls.Add(this.T3);
            this.groupPanel1.Controls.Add(this.L7);
            this.groupPanel1.Controls.Add(this.T4);
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(60, 4);
            this.txtSearch.Size = new System.Drawing.Size(106, 22);
            this.txtSearch.TabIndex = 22;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(4, 520);
            this.T2.Size = new System.Drawing.Size(128, 22);
            this.T2.TabIndex = 23;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Text = "مالیات/عوارض :";
            this.L4.Location = new System.Drawing.Point(136, 523);
            this.L4.Size = new System.Drawing.Size(84, 16);
            this.L4.TabIndex = 24;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(4, 572);
            this.T4.Size = new System.Drawing.Size(128, 22);
            this.T4.TabIndex = 25;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Text = "آ.قیمت خرید :";
            this.L7.Location = new System.Drawing.Point(136, 575);
            this.L7.Size = new System.Drawing.Size(84, 16);
            this.L7.TabIndex = 26;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(4, 546);
            this.T3.Size = new System.Drawing.Size(128, 22);
            this.T3.TabIndex = 27;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Text = "آ.قیمت فروش :";
            this.L6.Location = new System.Drawing.Point(136, 549);
            this.L6.Size = new System.Drawing.Size(84, 16);
            this.L6.TabIndex = 28;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(4, 494);
            this.T1.Size = new System.Drawing.Size(128, 22);
            this.T1.TabIndex = 29;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Text = "واحد :";
            this.L2.Location = new System.Drawing.Point(136, 497);
            this.L2.Size = new System.Drawing.Size(84, 16);
            this.L2.TabIndex = 30;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Text = "تخفیف ردیف(%) :";
            this.label26.Location = new System.Drawing.Point(900, 421);
            this.label26.Size = new System.Drawing.Size(96, 16);
            this.label26.TabIndex = 31;
            // 
            // labelX2
            // 
            this.labelX2.Name = "labelX2";
            this.labelX2.Location = new System.Drawing.Point(10, 446);
            this.labelX2.Size = new System.Drawing.Size(986, 1);
            this.labelX2.TabIndex = 32;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Text = "ش.عطف سند :";
            this.label32.Location = new System.Drawing.Point(0, 0);
            this.label32.Size = new System.Drawing.Size(80, 16);
            this.label32.TabIndex = 33;
            this.label32.Visible = false;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "جمع فاکتور(به حروف) :";
            this.label20.Location = new System.Drawing.Point(866, 541);
            this.label20.Size = new System.Drawing.Size(130, 16);
            this.label20.TabIndex = 34;
            // 
            // txtCount_Kol_Mablagh3
            // 
            this.txtCount_Kol_Mablagh3.Name = "txtCount_Kol_Mablagh3";
            this.txtCount_Kol_Mablagh3.Location = new System.Drawing.Point(330, 538);
            this.txtCount_Kol_Mablagh3.Size = new System.Drawing.Size(532, 22);
            this.txtCount_Kol_Mablagh3.TabIndex = 35;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Location = new System.Drawing.Point(10, 452);
            this.groupPanel2.Size = new System.Drawing.Size(310, 180);
            this.groupPanel2.TabIndex = 36;
            this.groupPanel2.Controls.Add(this.label38);
            this.groupPanel2.Controls.Add(this.txtMablagh_Koll);
            this.groupPanel2.Controls.Add(this.label8);
            this.groupPanel2.Controls.Add(this.txtJam_Takhfifat);
            this.groupPanel2.Controls.Add(this.label21);
            this.groupPanel2.Controls.Add(this.txtHazine_Factor_By_Company);
            this.groupPanel2.Controls.Add(this.label22);
            this.groupPanel2.Controls.Add(this.txtMablagh_Maliyat);
            this.groupPanel2.Controls.Add(this.label36);
            this.groupPanel2.Controls.Add(this.txtMablagh_Avarez);
            this.groupPanel2.Controls.Add(this.label35);
            this.groupPanel2.Controls.Add(this.txtCount_Kol_Mablagh2);
            this.groupPanel2.Controls.Add(this.label37);
            this.groupPanel2.Controls.Add(this.txtBagimande);
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(706, 454);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(96, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 37;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(850, 454);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(46, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 38;
            // 
            // txtMablagh_Avarez
            // 
            this.txtMablagh_Avarez.Name = "txtMablagh_Avarez";
            this.txtMablagh_Avarez.Location = new System.Drawing.Point(4, 98);
            this.txtMablagh_Avarez.Size = new System.Drawing.Size(192, 22);
            this.txtMablagh_Avarez.TabIndex = 39;
            // 
            // txtMablagh_Maliyat
            // 
            this.txtMablagh_Maliyat.Name = "txtMablagh_Maliyat";
            this.txtMablagh_Maliyat.Location = new System.Drawing.Point(4, 74);
            this.txtMablagh_Maliyat.Size = new System.Drawing.Size(192, 22);
            this.txtMablagh_Maliyat.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Text = "تخفیف نقدی(%) :";
            this.label11.Location = new System.Drawing.Point(900, 457);
            this.label11.Size = new System.Drawing.Size(96, 16);
            this.label11.TabIndex = 41;
            // 
            // txtBagimande
            // 
            this.txtBagimande.Name = "txtBagimande";
            this.txtBagimande.Location = new System.Drawing.Point(4, 146);
            this.txtBagimande.Size = new System.Drawing.Size(192, 22);
            this.txtBagimande.TabIndex = 42;
            // 
            // txtCount_Kol_Mablagh2
            // 
            this.txtCount_Kol_Mablagh2.Name = "txtCount_Kol_Mablagh2";
            this.txtCount_Kol_Mablagh2.Location = new System.Drawing.Point(4, 122);
            this.txtCount_Kol_Mablagh2.Size = new System.Drawing.Size(192, 22);
            this.txtCount_Kol_Mablagh2.TabIndex = 43;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(294, 418);
            this.txtAvarez.Size = new System.Drawing.Size(42, 22);
            this.txtAvarez.TabIndex = 44;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(440, 418);
            this.txtMaliyat.Size = new System.Drawing.Size(42, 22);
            this.txtMaliyat.TabIndex = 45;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(850, 418);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(46, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 46;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(330, 566);
            this.LState.Size = new System.Drawing.Size(666, 20);
            this.LState.TabIndex = 47;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(4, 2);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(192, 22);
            this.txtMablagh_Koll.TabIndex = 48;
            // 
            // txtN_FF_KHed
            // 
            this.txtN_FF_KHed.Name = "txtN_FF_KHed";
            this.txtN_FF_KHed.Location = new System.Drawing.Point(310, 566);
            this.txtN_FF_KHed.Size = new System.Drawing.Size(16, 22);
            this.txtN_FF_KHed.TabIndex = 49;
            this.txtN_FF_KHed.Visible = false;
            // 
            // txtHazine_Factor_By_Company
            // 
            this.txtHazine_Factor_By_Company.Name = "txtHazine_Factor_By_Company";
            this.txtHazine_Factor_By_Company.Text = "0";
            this.txtHazine_Factor_By_Company.Location = new System.Drawing.Point(4, 50);
            this.txtHazine_Factor_By_Company.Size = new System.Drawing.Size(192, 22);
            this.txtHazine_Factor_By_Company.TabIndex = 50;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(706, 418);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(96, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 51;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(450, 10);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(98, 22);
            this.cmbNumber_Factor.TabIndex = 52;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(10, 40);
            this.txtUsername.Size = new System.Drawing.Size(206, 22);
            this.txtUsername.TabIndex = 53;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "کاربر سیستم :";
            this.label16.Location = new System.Drawing.Point(220, 43);
            this.label16.Size = new System.Drawing.Size(76, 16);
            this.label16.TabIndex = 54;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Text = "فاکتور کنترل شد";
            this.chkFactor_Controled.Location = new System.Drawing.Point(330, 482);
            this.chkFactor_Controled.Size = new System.Drawing.Size(150, 22);
            this.chkFactor_Controled.TabIndex = 55;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Text = "*";
            this.label29.Location = new System.Drawing.Point(636, 13);
            this.label29.Size = new System.Drawing.Size(14, 16);
            this.label29.TabIndex = 56;
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Mask = "####/##/##";
            this.txtDate_Factor.Location = new System.Drawing.Point(300, 10);
            this.txtDate_Factor.Size = new System.Drawing.Size(86, 22);
            this.txtDate_Factor.TabIndex = 57;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(720, 10);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(206, 22);
            this.cmbTarafHesab_Factor.TabIndex = 58;
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            this.cmbTarafHesab_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Factor_KeyDown);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "تاریخ :";
            this.label15.Location = new System.Drawing.Point(390, 13);
            this.label15.Size = new System.Drawing.Size(40, 16);
            this.label15.TabIndex = 59;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "طرف حساب :";
            this.label3.Location = new System.Drawing.Point(930, 13);
            this.label3.Size = new System.Drawing.Size(66, 16);
            this.label3.TabIndex = 60;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(330, 510);
            this.txtDesc_Factor.Size = new System.Drawing.Size(582, 22);
            this.txtDesc_Factor.TabIndex = 61;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "شرح فاکتور :";
            this.label2.Location = new System.Drawing.Point(916, 513);
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 62;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(10, 418);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(196, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 63;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Text = "تعداد :";
            this.label6.Location = new System.Drawing.Point(656, 421);
            this.label6.Size = new System.Drawing.Size(46, 16);
            this.label6.TabIndex = 64;
            // 
            // DG_F
            // 
            this.DG_F.Name = "DG_F";
            this.DG_F.AllowUserToAddRows = false;
            this.DG_F.Location = new System.Drawing.Point(10, 134);
            this.DG_F.Size = new System.Drawing.Size(986, 278);
            this.DG_F.TabIndex = 65;
            this.DG_F.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.Name_Khedmat,
                this.Cde_Khedmat,
                this.Vahede_Name,
                this.Tedad,
                this.P_F_Khedmat,
                this.Fi_Ba_Takh,
                this.Mablagh_Kol_Radif,
                this.Takhfif_Radif_Megdar_Khedmat,
                this.Takhfif_Radif_Darsad_Khedmat,
                this.Mablagh_PasAz_Takhfif_Radif,
                this.Mablagh_Khales_Radif,
                this.Name_TarafHesab_Moj_Rdf,
                this.Code_TarafHesab_Moj_Rdf,
                this.ID_tbl_TarafHesab_Moj_Rdf,
                this.Pors_Dr_Rdf,
                this.Pors_Mbg_Rdf,
                this.ClmDel,
                this.ID_tbl_Khedmat,
                this.ID_tblVahede_Kala,
                this.MA_Radf_K,
                this.Mbg_MA_Radf_K,
                this.AV_Radf_K,
                this.Mbg_AV_Radf_K,
                this.IS_A_M_Khedmat,
                this.ID_tbl_F_Aglm_Khed});
            this.DG_F.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_F_CellEndEdit);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Text = "مبلغ :";
            this.label12.Location = new System.Drawing.Point(806, 421);
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 66;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Text = "عوارض ردیف(%) :";
            this.label31.Location = new System.Drawing.Point(340, 421);
            this.label31.Size = new System.Drawing.Size(96, 16);
            this.label31.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Text = "مالیات ردیف(%) :";
            this.label7.Location = new System.Drawing.Point(486, 421);
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 68;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Text = "مبلغ :";
            this.label9.Location = new System.Drawing.Point(806, 457);
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 69;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "جمع تخفیفات :";
            this.label8.Location = new System.Drawing.Point(200, 29);
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 70;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Text = "جمع هزینه ها :";
            this.label21.Location = new System.Drawing.Point(200, 53);
            this.label21.Size = new System.Drawing.Size(100, 16);
            this.label21.TabIndex = 71;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Text = "مبلغ کل :";
            this.label38.Location = new System.Drawing.Point(200, 5);
            this.label38.Size = new System.Drawing.Size(100, 16);
            this.label38.TabIndex = 72;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Text = "عوارض :";
            this.label36.Location = new System.Drawing.Point(200, 101);
            this.label36.Size = new System.Drawing.Size(100, 16);
            this.label36.TabIndex = 73;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Text = "مالیات :";
            this.label22.Location = new System.Drawing.Point(200, 77);
            this.label22.Size = new System.Drawing.Size(100, 16);
            this.label22.TabIndex = 74;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Text = "جمع فاکتور :";
            this.label35.Location = new System.Drawing.Point(200, 125);
            this.label35.Size = new System.Drawing.Size(100, 16);
            this.label35.TabIndex = 75;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Text = "باقیمانده فاکتور :";
            this.label37.Location = new System.Drawing.Point(200, 149);
            this.label37.Size = new System.Drawing.Size(100, 16);
            this.label37.TabIndex = 76;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(4, 26);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(192, 22);
            this.txtJam_Takhfifat.TabIndex = 77;
            // 
            // txtKol_Tedad
            // 
            this.txtKol_Tedad.Name = "txtKol_Tedad";
            this.txtKol_Tedad.Location = new System.Drawing.Point(586, 418);
            this.txtKol_Tedad.Size = new System.Drawing.Size(66, 22);
            this.txtKol_Tedad.TabIndex = 78;
            // 
            // btnConvert_To_Factor_Forosh
            // 
            this.btnConvert_To_Factor_Forosh.Name = "btnConvert_To_Factor_Forosh";
            this.btnConvert_To_Factor_Forosh.Text = "تبدیل به فاکتور فروش";
            this.btnConvert_To_Factor_Forosh.Location = new System.Drawing.Point(320, 6);
            this.btnConvert_To_Factor_Forosh.Size = new System.Drawing.Size(150, 28);
            this.btnConvert_To_Factor_Forosh.TabIndex = 79;
            this.btnConvert_To_Factor_Forosh.Click += new System.EventHandler(this.btnConvert_To_Factor_Forosh_Click);
            // 
            // txtID_tbl_TarafHesab_Moj
            // 
            this.txtID_tbl_TarafHesab_Moj.Name = "txtID_tbl_TarafHesab_Moj";
            this.txtID_tbl_TarafHesab_Moj.Text = "0";
            this.txtID_tbl_TarafHesab_Moj.Location = new System.Drawing.Point(392, 76);
            this.txtID_tbl_TarafHesab_Moj.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_TarafHesab_Moj.TabIndex = 80;
            this.txtID_tbl_TarafHesab_Moj.Visible = false;
            // 
            // cmbTarafHesab_Moj
            // 
            this.cmbTarafHesab_Moj.Name = "cmbTarafHesab_Moj";
            this.cmbTarafHesab_Moj.Location = new System.Drawing.Point(410, 76);
            this.cmbTarafHesab_Moj.Size = new System.Drawing.Size(258, 22);
            this.cmbTarafHesab_Moj.TabIndex = 81;
            this.cmbTarafHesab_Moj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Moj_KeyDown);
            this.cmbTarafHesab_Moj.DropDown += new System.EventHandler(this.cmbTarafHesab_Moj_DropDown);
            this.cmbTarafHesab_Moj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTarafHesab_Moj_KeyPress);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "مجری کلی خدمت :";
            this.label13.Location = new System.Drawing.Point(672, 79);
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 82;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Text = "مبلغ :";
            this.label1.Location = new System.Drawing.Point(540, 107);
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 83;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Text = "شماره قرارداد پیمانکاری :";
            this.label10.Location = new System.Drawing.Point(256, 79);
            this.label10.Size = new System.Drawing.Size(150, 16);
            this.label10.TabIndex = 84;
            // 
            // txtPors_Drsd
            // 
            this.txtPors_Drsd.Name = "txtPors_Drsd";
            this.txtPors_Drsd.Location = new System.Drawing.Point(586, 104);
            this.txtPors_Drsd.Size = new System.Drawing.Size(82, 22);
            this.txtPors_Drsd.TabIndex = 85;
            // 
            // txtPors_Mbg
            // 
            this.txtPors_Mbg.Name = "txtPors_Mbg";
            this.txtPors_Mbg.Location = new System.Drawing.Point(410, 104);
            this.txtPors_Mbg.Size = new System.Drawing.Size(126, 22);
            this.txtPors_Mbg.TabIndex = 86;
            this.txtPors_Mbg.Leave += new System.EventHandler(this.txtPors_Mbg_Leave);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "مبلغ ناخالص :";
            this.label14.Location = new System.Drawing.Point(210, 421);
            this.label14.Size = new System.Drawing.Size(80, 16);
            this.label14.TabIndex = 87;
            // 
            // rdo1
            // 
            this.rdo1.Name = "rdo1";
            this.rdo1.Text = "محاسبه پورسانت مجری بصورت کلی";
            this.rdo1.Location = new System.Drawing.Point(780, 76);
            this.rdo1.Size = new System.Drawing.Size(216, 22);
            this.rdo1.TabIndex = 88;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.Name = "rdo2";
            this.rdo2.Text = "محاسبه پورسانت مجری بصورت ردیفی";
            this.rdo2.Location = new System.Drawing.Point(780, 104);
            this.rdo2.Size = new System.Drawing.Size(216, 22);
            this.rdo2.TabIndex = 89;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "جمع پورسانت مجری ردیف ها :";
            this.label17.Location = new System.Drawing.Point(846, 485);
            this.label17.Size = new System.Drawing.Size(150, 16);
            this.label17.TabIndex = 90;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(4, 468);
            this.T5.Size = new System.Drawing.Size(128, 22);
            this.T5.TabIndex = 91;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Text = "شناسه مالیات :";
            this.label23.Location = new System.Drawing.Point(136, 471);
            this.label23.Size = new System.Drawing.Size(84, 16);
            this.label23.TabIndex = 92;
            // 
            // Name_Khedmat_DGSearch
            // 
            this.Name_Khedmat_DGSearch.Name = "Name_Khedmat_DGSearch";
            this.Name_Khedmat_DGSearch.HeaderText = "نام خدمت";
            this.Name_Khedmat_DGSearch.DataPropertyName = "Name_Khedmat_DGSearch";
            // 
            // Cde_Khedmat_DGSearch
            // 
            this.Cde_Khedmat_DGSearch.Name = "Cde_Khedmat_DGSearch";
            this.Cde_Khedmat_DGSearch.HeaderText = "کد";
            this.Cde_Khedmat_DGSearch.DataPropertyName = "Cde_Khedmat_DGSearch";
            // 
            // Shenase_Khedmat
            // 
            this.Shenase_Khedmat.Name = "Shenase_Khedmat";
            this.Shenase_Khedmat.HeaderText = "شناسه مالیاتی";
            this.Shenase_Khedmat.DataPropertyName = "Shenase_Khedmat";
            // 
            // ID_tbl_Khedmat_DGSearch
            // 
            this.ID_tbl_Khedmat_DGSearch.Name = "ID_tbl_Khedmat_DGSearch";
            this.ID_tbl_Khedmat_DGSearch.HeaderText = "آیدی جدول خدمت";
            this.ID_tbl_Khedmat_DGSearch.DataPropertyName = "ID_tbl_Khedmat_DGSearch";
            this.ID_tbl_Khedmat_DGSearch.Visible = false;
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
            this.p5.Text = "چاپ فیش پرینتر";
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
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            // 
            // Name_Khedmat
            // 
            this.Name_Khedmat.Name = "Name_Khedmat";
            this.Name_Khedmat.HeaderText = "نام خدمت";
            this.Name_Khedmat.DataPropertyName = "Name_Khedmat";
            // 
            // Cde_Khedmat
            // 
            this.Cde_Khedmat.Name = "Cde_Khedmat";
            this.Cde_Khedmat.HeaderText = "کد خدمت";
            this.Cde_Khedmat.DataPropertyName = "Cde_Khedmat";
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            // 
            // Tedad
            // 
            this.Tedad.Name = "Tedad";
            this.Tedad.HeaderText = "تعداد";
            this.Tedad.DataPropertyName = "Tedad";
            // 
            // P_F_Khedmat
            // 
            this.P_F_Khedmat.Name = "P_F_Khedmat";
            this.P_F_Khedmat.HeaderText = "فی";
            this.P_F_Khedmat.DataPropertyName = "P_F_Khedmat";
            // 
            // Fi_Ba_Takh
            // 
            this.Fi_Ba_Takh.Name = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.HeaderText = "فی با تخفیف";
            this.Fi_Ba_Takh.DataPropertyName = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.Visible = false;
            // 
            // Mablagh_Kol_Radif
            // 
            this.Mablagh_Kol_Radif.Name = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.HeaderText = "مبلغ کل";
            this.Mablagh_Kol_Radif.DataPropertyName = "Mablagh_Kol_Radif";
            // 
            // Takhfif_Radif_Megdar_Khedmat
            // 
            this.Takhfif_Radif_Megdar_Khedmat.Name = "Takhfif_Radif_Megdar_Khedmat";
            this.Takhfif_Radif_Megdar_Khedmat.HeaderText = "تخفیف (مقدار)";
            this.Takhfif_Radif_Megdar_Khedmat.DataPropertyName = "Takhfif_Radif_Megdar_Khedmat";
            this.Takhfif_Radif_Megdar_Khedmat.Visible = false;
            // 
            // Takhfif_Radif_Darsad_Khedmat
            // 
            this.Takhfif_Radif_Darsad_Khedmat.Name = "Takhfif_Radif_Darsad_Khedmat";
            this.Takhfif_Radif_Darsad_Khedmat.HeaderText = "تخفیف (درصد)";
            this.Takhfif_Radif_Darsad_Khedmat.DataPropertyName = "Takhfif_Radif_Darsad_Khedmat";
            this.Takhfif_Radif_Darsad_Khedmat.Visible = false;
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            this.Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.HeaderText = "مبلغ پس از تخفیف";
            this.Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            // 
            // Mablagh_Khales_Radif
            // 
            this.Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.HeaderText = "مبلغ ناخالص";
            this.Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            // 
            // Name_TarafHesab_Moj_Rdf
            // 
            this.Name_TarafHesab_Moj_Rdf.Name = "Name_TarafHesab_Moj_Rdf";
            this.Name_TarafHesab_Moj_Rdf.HeaderText = "نام مجری خدمت";
            this.Name_TarafHesab_Moj_Rdf.DataPropertyName = "Name_TarafHesab_Moj_Rdf";
            // 
            // Code_TarafHesab_Moj_Rdf
            // 
            this.Code_TarafHesab_Moj_Rdf.Name = "Code_TarafHesab_Moj_Rdf";
            this.Code_TarafHesab_Moj_Rdf.HeaderText = "کد مجری خدمت";
            this.Code_TarafHesab_Moj_Rdf.DataPropertyName = "Code_TarafHesab_Moj_Rdf";
            // 
            // ID_tbl_TarafHesab_Moj_Rdf
            // 
            this.ID_tbl_TarafHesab_Moj_Rdf.Name = "ID_tbl_TarafHesab_Moj_Rdf";
            this.ID_tbl_TarafHesab_Moj_Rdf.HeaderText = "آیدی جدول مجری خدمت";
            this.ID_tbl_TarafHesab_Moj_Rdf.DataPropertyName = "ID_tbl_TarafHesab_Moj_Rdf";
            this.ID_tbl_TarafHesab_Moj_Rdf.Visible = false;
            // 
            // Pors_Dr_Rdf
            // 
            this.Pors_Dr_Rdf.Name = "Pors_Dr_Rdf";
            this.Pors_Dr_Rdf.HeaderText = "درصد پورسانت";
            this.Pors_Dr_Rdf.DataPropertyName = "Pors_Dr_Rdf";
            // 
            // Pors_Mbg_Rdf
            // 
            this.Pors_Mbg_Rdf.Name = "Pors_Mbg_Rdf";
            this.Pors_Mbg_Rdf.HeaderText = "مبلغ پورسانت";
            this.Pors_Mbg_Rdf.DataPropertyName = "Pors_Mbg_Rdf";
            // 
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            // 
            // ID_tbl_Khedmat
            // 
            this.ID_tbl_Khedmat.Name = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.HeaderText = "کد جدول خدمت";
            this.ID_tbl_Khedmat.DataPropertyName = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "آیدی واحد سنجش";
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
            // Mbg_MA_Radf_K
            // 
            this.Mbg_MA_Radf_K.Name = "Mbg_MA_Radf_K";
            this.Mbg_MA_Radf_K.HeaderText = "مبلغ مالیات کالادر ردیف جاری";
            this.Mbg_MA_Radf_K.DataPropertyName = "Mbg_MA_Radf_K";
            this.Mbg_MA_Radf_K.Visible = false;
            // 
            // AV_Radf_K
            // 
            this.AV_Radf_K.Name = "AV_Radf_K";
            this.AV_Radf_K.HeaderText = "درصد عوارض کالادر ردیف جاری";
            this.AV_Radf_K.DataPropertyName = "AV_Radf_K";
            this.AV_Radf_K.Visible = false;
            // 
            // Mbg_AV_Radf_K
            // 
            this.Mbg_AV_Radf_K.Name = "Mbg_AV_Radf_K";
            this.Mbg_AV_Radf_K.HeaderText = "مبلغ عوارض کالادر ردیف جاری";
            this.Mbg_AV_Radf_K.DataPropertyName = "Mbg_AV_Radf_K";
            this.Mbg_AV_Radf_K.Visible = false;
            // 
            // IS_A_M_Khedmat
            // 
            this.IS_A_M_Khedmat.Name = "IS_A_M_Khedmat";
            this.IS_A_M_Khedmat.HeaderText = "خدمت معاف از مالیات و عوارض";
            this.IS_A_M_Khedmat.DataPropertyName = "IS_A_M_Khedmat";
            this.IS_A_M_Khedmat.Visible = false;
            // 
            // ID_tbl_F_Aglm_Khed
            // 
            this.ID_tbl_F_Aglm_Khed.Name = "ID_tbl_F_Aglm_Khed";
            this.ID_tbl_F_Aglm_Khed.HeaderText = "کد جدول اقلام فاکتور";
            this.ID_tbl_F_Aglm_Khed.DataPropertyName = "ID_tbl_F_Aglm_Khed";
            this.ID_tbl_F_Aglm_Khed.Visible = false;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(392, 104);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 93;
            this.txtID_tbl_TarafHesab_Bzy.Visible = false;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(10, 104);
            this.cmbBazaryab.Size = new System.Drawing.Size(242, 22);
            this.cmbBazaryab.TabIndex = 94;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            this.cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab_KeyPress);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Text = "بازاریاب :";
            this.label40.Location = new System.Drawing.Point(256, 107);
            this.label40.Size = new System.Drawing.Size(150, 16);
            this.label40.TabIndex = 95;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(500, 482);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(136, 22);
            this.txtPorsant_Bzy.TabIndex = 96;
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Text = "پورسانت بازاریاب :";
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(640, 485);
            this.lblPorsant_Bzy.Size = new System.Drawing.Size(98, 16);
            this.lblPorsant_Bzy.TabIndex = 97;
            // 
            // txtJam_Porsant
            // 
            this.txtJam_Porsant.Name = "txtJam_Porsant";
            this.txtJam_Porsant.Location = new System.Drawing.Point(742, 482);
            this.txtJam_Porsant.Size = new System.Drawing.Size(100, 22);
            this.txtJam_Porsant.TabIndex = 98;
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Text = "چاپ A4 - 1";
            // 
            // txtNumber_Garardad
            // 
            this.txtNumber_Garardad.Name = "txtNumber_Garardad";
            this.txtNumber_Garardad.Location = new System.Drawing.Point(10, 76);
            this.txtNumber_Garardad.Size = new System.Drawing.Size(242, 22);
            this.txtNumber_Garardad.TabIndex = 99;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "پورسانت مجری(%) :";
            this.label18.Location = new System.Drawing.Point(672, 107);
            this.label18.Size = new System.Drawing.Size(104, 16);
            this.label18.TabIndex = 100;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "گروه :";
            this.label5.Location = new System.Drawing.Point(930, 43);
            this.label5.Size = new System.Drawing.Size(66, 16);
            this.label5.TabIndex = 101;
            // 
            // txtCoeBranch_TarafHesab
            // 
            this.txtCoeBranch_TarafHesab.Name = "txtCoeBranch_TarafHesab";
            this.txtCoeBranch_TarafHesab.Location = new System.Drawing.Point(300, 40);
            this.txtCoeBranch_TarafHesab.Size = new System.Drawing.Size(116, 22);
            this.txtCoeBranch_TarafHesab.TabIndex = 102;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Text = "کد شعبه طرفحساب :";
            this.label19.Location = new System.Drawing.Point(420, 43);
            this.label19.Size = new System.Drawing.Size(116, 16);
            this.label19.TabIndex = 103;
            // 
            // lblDev_Code_TarafHesab
            // 
            this.lblDev_Code_TarafHesab.Name = "lblDev_Code_TarafHesab";
            this.lblDev_Code_TarafHesab.Text = "کد طرف حساب :";
            this.lblDev_Code_TarafHesab.Location = new System.Drawing.Point(630, 43);
            this.lblDev_Code_TarafHesab.Size = new System.Drawing.Size(86, 16);
            // 
            // lblMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.lblMablagh_Takhfif_RadifHaye_KalaHa.Name = "lblMablagh_Takhfif_RadifHaye_KalaHa";
            this.lblMablagh_Takhfif_RadifHaye_KalaHa.Text = "تخفیف ردیف ها :";
            this.lblMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(606, 457);
            this.lblMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(96, 16);
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "خدمت :";
            this.lblSearch.Location = new System.Drawing.Point(170, 7);
            this.lblSearch.Size = new System.Drawing.Size(50, 16);
            // 
            // frmPish_Forosh_Khedmat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1240, 644);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.tID_tbl_TarafHesab);
            this.Controls.Add(this.btnEzafat);
            this.Controls.Add(this.txtMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.txtDev_Group_TarafHesab);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtCount_Kol_Mablagh3);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.txtN_FF_KHed);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDesc_Factor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DG_F);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtKol_Tedad);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Moj);
            this.Controls.Add(this.cmbTarafHesab_Moj);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPors_Drsd);
            this.Controls.Add(this.txtPors_Mbg);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.rdo1);
            this.Controls.Add(this.rdo2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.lblPorsant_Bzy);
            this.Controls.Add(this.txtJam_Porsant);
            this.Controls.Add(this.txtNumber_Garardad);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCoeBranch_TarafHesab);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblDev_Code_TarafHesab);
            this.Controls.Add(this.lblMablagh_Takhfif_RadifHaye_KalaHa);
            this.KeyPreview = true;
            this.Name = "frmPish_Forosh_Khedmat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فاکتور پیش فروش خدمت";
            this.Load += new System.EventHandler(this.frmPish_Forosh_Khedmat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_F)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
