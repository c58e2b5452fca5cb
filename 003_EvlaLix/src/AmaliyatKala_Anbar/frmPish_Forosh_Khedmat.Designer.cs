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
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_F)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(8, 8);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 0;
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(154, 8);
            this.button8.Size = new System.Drawing.Size(100, 22);
            this.button8.TabIndex = 1;
            // 
            // toolTip1
            // 
            // 
            // btnDetail_TarafHesab
            // 
            this.btnDetail_TarafHesab.Name = "btnDetail_TarafHesab";
            this.btnDetail_TarafHesab.Location = new System.Drawing.Point(260, 8);
            this.btnDetail_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.btnDetail_TarafHesab.TabIndex = 2;
            // 
            // tID_tbl_TarafHesab
            // 
            this.tID_tbl_TarafHesab.Name = "tID_tbl_TarafHesab";
            this.tID_tbl_TarafHesab.Location = new System.Drawing.Point(366, 8);
            this.tID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.tID_tbl_TarafHesab.TabIndex = 3;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Location = new System.Drawing.Point(512, 8);
            this.btnPeyvast.Size = new System.Drawing.Size(100, 22);
            this.btnPeyvast.TabIndex = 4;
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Location = new System.Drawing.Point(618, 8);
            this.btnBack.Size = new System.Drawing.Size(100, 22);
            this.btnBack.TabIndex = 5;
            // 
            // btnEzafat
            // 
            this.btnEzafat.Name = "btnEzafat";
            this.btnEzafat.Location = new System.Drawing.Point(724, 8);
            this.btnEzafat.Size = new System.Drawing.Size(100, 22);
            this.btnEzafat.TabIndex = 6;
            // 
            // btnSave_Nesye
            // 
            this.btnSave_Nesye.Name = "btnSave_Nesye";
            this.btnSave_Nesye.Click += new System.EventHandler(this.btnSave_Nesye_Click);
            this.btnSave_Nesye.Location = new System.Drawing.Point(830, 8);
            this.btnSave_Nesye.Size = new System.Drawing.Size(100, 22);
            this.btnSave_Nesye.TabIndex = 7;
            // 
            // txtMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Name = "txtMablagh_Takhfif_RadifHaye_KalaHa";
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(936, 8);
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 8;
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Location = new System.Drawing.Point(1082, 8);
            this.btnNew.Size = new System.Drawing.Size(100, 22);
            this.btnNew.TabIndex = 9;
            // 
            // pictureDel
            // 
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Location = new System.Drawing.Point(8, 36);
            this.pictureDel.Size = new System.Drawing.Size(140, 22);
            this.pictureDel.TabIndex = 10;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(154, 36);
            this.label28.Size = new System.Drawing.Size(120, 22);
            this.label28.TabIndex = 11;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(280, 36);
            this.label24.Size = new System.Drawing.Size(120, 22);
            this.label24.TabIndex = 12;
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.Location = new System.Drawing.Point(406, 36);
            this.txtDate_Create.Size = new System.Drawing.Size(140, 22);
            this.txtDate_Create.TabIndex = 13;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(552, 36);
            this.panel3.Size = new System.Drawing.Size(600, 200);
            this.panel3.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(8, 242);
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.TabIndex = 15;
            // 
            // chkSave_TarafHesab
            // 
            this.chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            this.chkSave_TarafHesab.Location = new System.Drawing.Point(134, 242);
            this.chkSave_TarafHesab.Size = new System.Drawing.Size(100, 22);
            this.chkSave_TarafHesab.TabIndex = 16;
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Location = new System.Drawing.Point(240, 242);
            this.btnAdd.Size = new System.Drawing.Size(100, 22);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.HeaderText = "dataGridViewImageColumn1";
            // 
            // txtDev_Group_TarafHesab
            // 
            this.txtDev_Group_TarafHesab.Name = "txtDev_Group_TarafHesab";
            this.txtDev_Group_TarafHesab.Location = new System.Drawing.Point(346, 242);
            this.txtDev_Group_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Group_TarafHesab.TabIndex = 18;
            // 
            // DGSearch
            // 
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.Location = new System.Drawing.Point(492, 242);
            this.DGSearch.Size = new System.Drawing.Size(600, 200);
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
            this.labelX1.Location = new System.Drawing.Point(8, 448);
            this.labelX1.Size = new System.Drawing.Size(120, 22);
            this.labelX1.TabIndex = 20;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Location = new System.Drawing.Point(134, 448);
            this.groupPanel1.Size = new System.Drawing.Size(600, 200);
            this.groupPanel1.TabIndex = 21;
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(740, 448);
            this.txtSearch.Size = new System.Drawing.Size(140, 22);
            this.txtSearch.TabIndex = 22;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // T2
            // 
            this.T2.Name = "T2";
            this.T2.Location = new System.Drawing.Point(886, 448);
            this.T2.Size = new System.Drawing.Size(140, 22);
            this.T2.TabIndex = 23;
            // 
            // L4
            // 
            this.L4.Name = "L4";
            this.L4.Location = new System.Drawing.Point(1032, 448);
            this.L4.Size = new System.Drawing.Size(120, 22);
            this.L4.TabIndex = 24;
            // 
            // T4
            // 
            this.T4.Name = "T4";
            this.T4.Location = new System.Drawing.Point(8, 654);
            this.T4.Size = new System.Drawing.Size(140, 22);
            this.T4.TabIndex = 25;
            // 
            // L7
            // 
            this.L7.Name = "L7";
            this.L7.Location = new System.Drawing.Point(154, 654);
            this.L7.Size = new System.Drawing.Size(120, 22);
            this.L7.TabIndex = 26;
            // 
            // T3
            // 
            this.T3.Name = "T3";
            this.T3.Location = new System.Drawing.Point(280, 654);
            this.T3.Size = new System.Drawing.Size(140, 22);
            this.T3.TabIndex = 27;
            // 
            // L6
            // 
            this.L6.Name = "L6";
            this.L6.Location = new System.Drawing.Point(426, 654);
            this.L6.Size = new System.Drawing.Size(120, 22);
            this.L6.TabIndex = 28;
            // 
            // T1
            // 
            this.T1.Name = "T1";
            this.T1.Location = new System.Drawing.Point(552, 654);
            this.T1.Size = new System.Drawing.Size(140, 22);
            this.T1.TabIndex = 29;
            // 
            // L2
            // 
            this.L2.Name = "L2";
            this.L2.Location = new System.Drawing.Point(698, 654);
            this.L2.Size = new System.Drawing.Size(120, 22);
            this.L2.TabIndex = 30;
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(824, 654);
            this.label26.Size = new System.Drawing.Size(120, 22);
            this.label26.TabIndex = 31;
            // 
            // labelX2
            // 
            this.labelX2.Name = "labelX2";
            this.labelX2.Location = new System.Drawing.Point(950, 654);
            this.labelX2.Size = new System.Drawing.Size(120, 22);
            this.labelX2.TabIndex = 32;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(1076, 654);
            this.label32.Size = new System.Drawing.Size(120, 22);
            this.label32.TabIndex = 33;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(8, 682);
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.TabIndex = 34;
            // 
            // txtCount_Kol_Mablagh3
            // 
            this.txtCount_Kol_Mablagh3.Name = "txtCount_Kol_Mablagh3";
            this.txtCount_Kol_Mablagh3.Location = new System.Drawing.Point(134, 682);
            this.txtCount_Kol_Mablagh3.Size = new System.Drawing.Size(140, 22);
            this.txtCount_Kol_Mablagh3.TabIndex = 35;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Location = new System.Drawing.Point(280, 682);
            this.groupPanel2.Size = new System.Drawing.Size(600, 200);
            this.groupPanel2.TabIndex = 36;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(886, 682);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 37;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(1032, 682);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 38;
            // 
            // txtMablagh_Avarez
            // 
            this.txtMablagh_Avarez.Name = "txtMablagh_Avarez";
            this.txtMablagh_Avarez.Location = new System.Drawing.Point(8, 888);
            this.txtMablagh_Avarez.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Avarez.TabIndex = 39;
            // 
            // txtMablagh_Maliyat
            // 
            this.txtMablagh_Maliyat.Name = "txtMablagh_Maliyat";
            this.txtMablagh_Maliyat.Location = new System.Drawing.Point(154, 888);
            this.txtMablagh_Maliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Maliyat.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(300, 888);
            this.label11.Size = new System.Drawing.Size(120, 22);
            this.label11.TabIndex = 41;
            // 
            // txtBagimande
            // 
            this.txtBagimande.Name = "txtBagimande";
            this.txtBagimande.Location = new System.Drawing.Point(426, 888);
            this.txtBagimande.Size = new System.Drawing.Size(140, 22);
            this.txtBagimande.TabIndex = 42;
            // 
            // txtCount_Kol_Mablagh2
            // 
            this.txtCount_Kol_Mablagh2.Name = "txtCount_Kol_Mablagh2";
            this.txtCount_Kol_Mablagh2.Location = new System.Drawing.Point(572, 888);
            this.txtCount_Kol_Mablagh2.Size = new System.Drawing.Size(140, 22);
            this.txtCount_Kol_Mablagh2.TabIndex = 43;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Location = new System.Drawing.Point(718, 888);
            this.txtAvarez.Size = new System.Drawing.Size(140, 22);
            this.txtAvarez.TabIndex = 44;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Location = new System.Drawing.Point(864, 888);
            this.txtMaliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMaliyat.TabIndex = 45;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(1010, 888);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 46;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(8, 916);
            this.LState.Size = new System.Drawing.Size(120, 22);
            this.LState.TabIndex = 47;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(134, 916);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Koll.TabIndex = 48;
            // 
            // txtN_FF_KHed
            // 
            this.txtN_FF_KHed.Name = "txtN_FF_KHed";
            this.txtN_FF_KHed.Location = new System.Drawing.Point(280, 916);
            this.txtN_FF_KHed.Size = new System.Drawing.Size(140, 22);
            this.txtN_FF_KHed.TabIndex = 49;
            // 
            // txtHazine_Factor_By_Company
            // 
            this.txtHazine_Factor_By_Company.Name = "txtHazine_Factor_By_Company";
            this.txtHazine_Factor_By_Company.Text = "0";
            this.txtHazine_Factor_By_Company.Location = new System.Drawing.Point(426, 916);
            this.txtHazine_Factor_By_Company.Size = new System.Drawing.Size(140, 22);
            this.txtHazine_Factor_By_Company.TabIndex = 50;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(572, 916);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 51;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(718, 916);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor.TabIndex = 52;
            // 
            // txtUsername
            // 
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Location = new System.Drawing.Point(864, 916);
            this.txtUsername.Size = new System.Drawing.Size(140, 22);
            this.txtUsername.TabIndex = 53;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(1010, 916);
            this.label16.Size = new System.Drawing.Size(120, 22);
            this.label16.TabIndex = 54;
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Location = new System.Drawing.Point(8, 944);
            this.chkFactor_Controled.Size = new System.Drawing.Size(100, 22);
            this.chkFactor_Controled.TabIndex = 55;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(114, 944);
            this.label29.Size = new System.Drawing.Size(120, 22);
            this.label29.TabIndex = 56;
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Location = new System.Drawing.Point(240, 944);
            this.txtDate_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDate_Factor.TabIndex = 57;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(386, 944);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbTarafHesab_Factor.TabIndex = 58;
            this.cmbTarafHesab_Factor.DropDown += new System.EventHandler(this.cmbTarafHesab_Factor_DropDown);
            this.cmbTarafHesab_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Factor_KeyDown);
            this.cmbTarafHesab_Factor.TextChanged += new System.EventHandler(this.cmbTarafHesab_Factor_TextChanged);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(532, 944);
            this.label15.Size = new System.Drawing.Size(120, 22);
            this.label15.TabIndex = 59;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(658, 944);
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.TabIndex = 60;
            // 
            // txtDesc_Factor
            // 
            this.txtDesc_Factor.Name = "txtDesc_Factor";
            this.txtDesc_Factor.Location = new System.Drawing.Point(784, 944);
            this.txtDesc_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDesc_Factor.TabIndex = 61;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(930, 944);
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 62;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(1056, 944);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 63;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(8, 972);
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.TabIndex = 64;
            // 
            // DG_F
            // 
            this.DG_F.Name = "DG_F";
            this.DG_F.AllowUserToAddRows = false;
            this.DG_F.Location = new System.Drawing.Point(134, 972);
            this.DG_F.Size = new System.Drawing.Size(600, 200);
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
            this.label12.Location = new System.Drawing.Point(740, 972);
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.TabIndex = 66;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(866, 972);
            this.label31.Size = new System.Drawing.Size(120, 22);
            this.label31.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(992, 972);
            this.label7.Size = new System.Drawing.Size(120, 22);
            this.label7.TabIndex = 68;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(8, 1178);
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.TabIndex = 69;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(134, 1178);
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.TabIndex = 70;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(260, 1178);
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.TabIndex = 71;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(386, 1178);
            this.label38.Size = new System.Drawing.Size(120, 22);
            this.label38.TabIndex = 72;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(512, 1178);
            this.label36.Size = new System.Drawing.Size(120, 22);
            this.label36.TabIndex = 73;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(638, 1178);
            this.label22.Size = new System.Drawing.Size(120, 22);
            this.label22.TabIndex = 74;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(764, 1178);
            this.label35.Size = new System.Drawing.Size(120, 22);
            this.label35.TabIndex = 75;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(890, 1178);
            this.label37.Size = new System.Drawing.Size(120, 22);
            this.label37.TabIndex = 76;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(1016, 1178);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Takhfifat.TabIndex = 77;
            // 
            // txtKol_Tedad
            // 
            this.txtKol_Tedad.Name = "txtKol_Tedad";
            this.txtKol_Tedad.Location = new System.Drawing.Point(8, 1206);
            this.txtKol_Tedad.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad.TabIndex = 78;
            // 
            // btnConvert_To_Factor_Forosh
            // 
            this.btnConvert_To_Factor_Forosh.Name = "btnConvert_To_Factor_Forosh";
            this.btnConvert_To_Factor_Forosh.Location = new System.Drawing.Point(154, 1206);
            this.btnConvert_To_Factor_Forosh.Size = new System.Drawing.Size(100, 22);
            this.btnConvert_To_Factor_Forosh.TabIndex = 79;
            this.btnConvert_To_Factor_Forosh.Click += new System.EventHandler(this.btnConvert_To_Factor_Forosh_Click);
            // 
            // txtID_tbl_TarafHesab_Moj
            // 
            this.txtID_tbl_TarafHesab_Moj.Name = "txtID_tbl_TarafHesab_Moj";
            this.txtID_tbl_TarafHesab_Moj.Text = "0";
            this.txtID_tbl_TarafHesab_Moj.Location = new System.Drawing.Point(260, 1206);
            this.txtID_tbl_TarafHesab_Moj.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Moj.TabIndex = 80;
            // 
            // cmbTarafHesab_Moj
            // 
            this.cmbTarafHesab_Moj.Name = "cmbTarafHesab_Moj";
            this.cmbTarafHesab_Moj.Location = new System.Drawing.Point(406, 1206);
            this.cmbTarafHesab_Moj.Size = new System.Drawing.Size(140, 22);
            this.cmbTarafHesab_Moj.TabIndex = 81;
            this.cmbTarafHesab_Moj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTarafHesab_Moj_KeyDown);
            this.cmbTarafHesab_Moj.DropDown += new System.EventHandler(this.cmbTarafHesab_Moj_DropDown);
            this.cmbTarafHesab_Moj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTarafHesab_Moj_KeyPress);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(552, 1206);
            this.label13.Size = new System.Drawing.Size(120, 22);
            this.label13.TabIndex = 82;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(678, 1206);
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.TabIndex = 83;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(804, 1206);
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.TabIndex = 84;
            // 
            // txtPors_Drsd
            // 
            this.txtPors_Drsd.Name = "txtPors_Drsd";
            this.txtPors_Drsd.Location = new System.Drawing.Point(930, 1206);
            this.txtPors_Drsd.Size = new System.Drawing.Size(140, 22);
            this.txtPors_Drsd.TabIndex = 85;
            // 
            // txtPors_Mbg
            // 
            this.txtPors_Mbg.Name = "txtPors_Mbg";
            this.txtPors_Mbg.Location = new System.Drawing.Point(8, 1234);
            this.txtPors_Mbg.Size = new System.Drawing.Size(140, 22);
            this.txtPors_Mbg.TabIndex = 86;
            this.txtPors_Mbg.Leave += new System.EventHandler(this.txtPors_Mbg_Leave);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(154, 1234);
            this.label14.Size = new System.Drawing.Size(120, 22);
            this.label14.TabIndex = 87;
            // 
            // rdo1
            // 
            this.rdo1.Name = "rdo1";
            this.rdo1.Location = new System.Drawing.Point(280, 1234);
            this.rdo1.Size = new System.Drawing.Size(100, 22);
            this.rdo1.TabIndex = 88;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.Name = "rdo2";
            this.rdo2.Location = new System.Drawing.Point(386, 1234);
            this.rdo2.Size = new System.Drawing.Size(100, 22);
            this.rdo2.TabIndex = 89;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(492, 1234);
            this.label17.Size = new System.Drawing.Size(120, 22);
            this.label17.TabIndex = 90;
            // 
            // T5
            // 
            this.T5.Name = "T5";
            this.T5.Location = new System.Drawing.Point(618, 1234);
            this.T5.Size = new System.Drawing.Size(140, 22);
            this.T5.TabIndex = 91;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(764, 1234);
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.TabIndex = 92;
            // 
            // Name_Khedmat_DGSearch
            // 
            this.Name_Khedmat_DGSearch.Name = "Name_Khedmat_DGSearch";
            this.Name_Khedmat_DGSearch.HeaderText = "Name_Khedmat_DGSearch";
            this.Name_Khedmat_DGSearch.DataPropertyName = "Name_Khedmat_DGSearch";
            // 
            // Cde_Khedmat_DGSearch
            // 
            this.Cde_Khedmat_DGSearch.Name = "Cde_Khedmat_DGSearch";
            this.Cde_Khedmat_DGSearch.HeaderText = "Cde_Khedmat_DGSearch";
            this.Cde_Khedmat_DGSearch.DataPropertyName = "Cde_Khedmat_DGSearch";
            // 
            // Shenase_Khedmat
            // 
            this.Shenase_Khedmat.Name = "Shenase_Khedmat";
            this.Shenase_Khedmat.HeaderText = "Shenase_Khedmat";
            this.Shenase_Khedmat.DataPropertyName = "Shenase_Khedmat";
            // 
            // ID_tbl_Khedmat_DGSearch
            // 
            this.ID_tbl_Khedmat_DGSearch.Name = "ID_tbl_Khedmat_DGSearch";
            this.ID_tbl_Khedmat_DGSearch.HeaderText = "ID_tbl_Khedmat_DGSearch";
            this.ID_tbl_Khedmat_DGSearch.DataPropertyName = "ID_tbl_Khedmat_DGSearch";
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
            // p5
            // 
            this.p5.Name = "p5";
            this.p5.Text = "p5";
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
            // clmRadif
            // 
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.HeaderText = "clmRadif";
            // 
            // Name_Khedmat
            // 
            this.Name_Khedmat.Name = "Name_Khedmat";
            this.Name_Khedmat.HeaderText = "Name_Khedmat";
            this.Name_Khedmat.DataPropertyName = "Name_Khedmat";
            // 
            // Cde_Khedmat
            // 
            this.Cde_Khedmat.Name = "Cde_Khedmat";
            this.Cde_Khedmat.HeaderText = "Cde_Khedmat";
            this.Cde_Khedmat.DataPropertyName = "Cde_Khedmat";
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.HeaderText = "Vahede_Name";
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            // 
            // Tedad
            // 
            this.Tedad.Name = "Tedad";
            this.Tedad.HeaderText = "Tedad";
            this.Tedad.DataPropertyName = "Tedad";
            // 
            // P_F_Khedmat
            // 
            this.P_F_Khedmat.Name = "P_F_Khedmat";
            this.P_F_Khedmat.HeaderText = "P_F_Khedmat";
            this.P_F_Khedmat.DataPropertyName = "P_F_Khedmat";
            // 
            // Fi_Ba_Takh
            // 
            this.Fi_Ba_Takh.Name = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.HeaderText = "Fi_Ba_Takh";
            this.Fi_Ba_Takh.DataPropertyName = "Fi_Ba_Takh";
            // 
            // Mablagh_Kol_Radif
            // 
            this.Mablagh_Kol_Radif.Name = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.HeaderText = "Mablagh_Kol_Radif";
            this.Mablagh_Kol_Radif.DataPropertyName = "Mablagh_Kol_Radif";
            // 
            // Takhfif_Radif_Megdar_Khedmat
            // 
            this.Takhfif_Radif_Megdar_Khedmat.Name = "Takhfif_Radif_Megdar_Khedmat";
            this.Takhfif_Radif_Megdar_Khedmat.HeaderText = "Takhfif_Radif_Megdar_Khedmat";
            this.Takhfif_Radif_Megdar_Khedmat.DataPropertyName = "Takhfif_Radif_Megdar_Khedmat";
            // 
            // Takhfif_Radif_Darsad_Khedmat
            // 
            this.Takhfif_Radif_Darsad_Khedmat.Name = "Takhfif_Radif_Darsad_Khedmat";
            this.Takhfif_Radif_Darsad_Khedmat.HeaderText = "Takhfif_Radif_Darsad_Khedmat";
            this.Takhfif_Radif_Darsad_Khedmat.DataPropertyName = "Takhfif_Radif_Darsad_Khedmat";
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            this.Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.HeaderText = "Mablagh_PasAz_Takhfif_Radif";
            this.Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            // 
            // Mablagh_Khales_Radif
            // 
            this.Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.HeaderText = "Mablagh_Khales_Radif";
            this.Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            // 
            // Name_TarafHesab_Moj_Rdf
            // 
            this.Name_TarafHesab_Moj_Rdf.Name = "Name_TarafHesab_Moj_Rdf";
            this.Name_TarafHesab_Moj_Rdf.HeaderText = "Name_TarafHesab_Moj_Rdf";
            this.Name_TarafHesab_Moj_Rdf.DataPropertyName = "Name_TarafHesab_Moj_Rdf";
            // 
            // Code_TarafHesab_Moj_Rdf
            // 
            this.Code_TarafHesab_Moj_Rdf.Name = "Code_TarafHesab_Moj_Rdf";
            this.Code_TarafHesab_Moj_Rdf.HeaderText = "Code_TarafHesab_Moj_Rdf";
            this.Code_TarafHesab_Moj_Rdf.DataPropertyName = "Code_TarafHesab_Moj_Rdf";
            // 
            // ID_tbl_TarafHesab_Moj_Rdf
            // 
            this.ID_tbl_TarafHesab_Moj_Rdf.Name = "ID_tbl_TarafHesab_Moj_Rdf";
            this.ID_tbl_TarafHesab_Moj_Rdf.HeaderText = "ID_tbl_TarafHesab_Moj_Rdf";
            this.ID_tbl_TarafHesab_Moj_Rdf.DataPropertyName = "ID_tbl_TarafHesab_Moj_Rdf";
            // 
            // Pors_Dr_Rdf
            // 
            this.Pors_Dr_Rdf.Name = "Pors_Dr_Rdf";
            this.Pors_Dr_Rdf.HeaderText = "Pors_Dr_Rdf";
            this.Pors_Dr_Rdf.DataPropertyName = "Pors_Dr_Rdf";
            // 
            // Pors_Mbg_Rdf
            // 
            this.Pors_Mbg_Rdf.Name = "Pors_Mbg_Rdf";
            this.Pors_Mbg_Rdf.HeaderText = "Pors_Mbg_Rdf";
            this.Pors_Mbg_Rdf.DataPropertyName = "Pors_Mbg_Rdf";
            // 
            // ClmDel
            // 
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.HeaderText = "ClmDel";
            // 
            // ID_tbl_Khedmat
            // 
            this.ID_tbl_Khedmat.Name = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.HeaderText = "ID_tbl_Khedmat";
            this.ID_tbl_Khedmat.DataPropertyName = "ID_tbl_Khedmat";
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
            // Mbg_MA_Radf_K
            // 
            this.Mbg_MA_Radf_K.Name = "Mbg_MA_Radf_K";
            this.Mbg_MA_Radf_K.HeaderText = "Mbg_MA_Radf_K";
            this.Mbg_MA_Radf_K.DataPropertyName = "Mbg_MA_Radf_K";
            // 
            // AV_Radf_K
            // 
            this.AV_Radf_K.Name = "AV_Radf_K";
            this.AV_Radf_K.HeaderText = "AV_Radf_K";
            this.AV_Radf_K.DataPropertyName = "AV_Radf_K";
            // 
            // Mbg_AV_Radf_K
            // 
            this.Mbg_AV_Radf_K.Name = "Mbg_AV_Radf_K";
            this.Mbg_AV_Radf_K.HeaderText = "Mbg_AV_Radf_K";
            this.Mbg_AV_Radf_K.DataPropertyName = "Mbg_AV_Radf_K";
            // 
            // IS_A_M_Khedmat
            // 
            this.IS_A_M_Khedmat.Name = "IS_A_M_Khedmat";
            this.IS_A_M_Khedmat.HeaderText = "IS_A_M_Khedmat";
            this.IS_A_M_Khedmat.DataPropertyName = "IS_A_M_Khedmat";
            // 
            // ID_tbl_F_Aglm_Khed
            // 
            this.ID_tbl_F_Aglm_Khed.Name = "ID_tbl_F_Aglm_Khed";
            this.ID_tbl_F_Aglm_Khed.HeaderText = "ID_tbl_F_Aglm_Khed";
            this.ID_tbl_F_Aglm_Khed.DataPropertyName = "ID_tbl_F_Aglm_Khed";
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Text = "0";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(890, 1234);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 93;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(1036, 1234);
            this.cmbBazaryab.Size = new System.Drawing.Size(140, 22);
            this.cmbBazaryab.TabIndex = 94;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            this.cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab_KeyPress);
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(8, 1262);
            this.label40.Size = new System.Drawing.Size(120, 22);
            this.label40.TabIndex = 95;
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(134, 1262);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtPorsant_Bzy.TabIndex = 96;
            // 
            // lblPorsant_Bzy
            // 
            this.lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            this.lblPorsant_Bzy.Location = new System.Drawing.Point(280, 1262);
            this.lblPorsant_Bzy.Size = new System.Drawing.Size(120, 22);
            this.lblPorsant_Bzy.TabIndex = 97;
            // 
            // txtJam_Porsant
            // 
            this.txtJam_Porsant.Name = "txtJam_Porsant";
            this.txtJam_Porsant.Location = new System.Drawing.Point(406, 1262);
            this.txtJam_Porsant.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Porsant.TabIndex = 98;
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Text = "p2";
            // 
            // txtNumber_Garardad
            // 
            this.txtNumber_Garardad.Name = "txtNumber_Garardad";
            this.txtNumber_Garardad.Location = new System.Drawing.Point(552, 1262);
            this.txtNumber_Garardad.Size = new System.Drawing.Size(140, 22);
            this.txtNumber_Garardad.TabIndex = 99;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(698, 1262);
            this.label18.Size = new System.Drawing.Size(120, 22);
            this.label18.TabIndex = 100;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(824, 1262);
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 101;
            // 
            // txtCoeBranch_TarafHesab
            // 
            this.txtCoeBranch_TarafHesab.Name = "txtCoeBranch_TarafHesab";
            this.txtCoeBranch_TarafHesab.Location = new System.Drawing.Point(950, 1262);
            this.txtCoeBranch_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtCoeBranch_TarafHesab.TabIndex = 102;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(8, 1290);
            this.label19.Size = new System.Drawing.Size(120, 22);
            this.label19.TabIndex = 103;
            // 
            // frmPish_Forosh_Khedmat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1220, 760);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btnDetail_TarafHesab);
            this.Controls.Add(this.tID_tbl_TarafHesab);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnEzafat);
            this.Controls.Add(this.btnSave_Nesye);
            this.Controls.Add(this.txtMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkSave_TarafHesab);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDev_Group_TarafHesab);
            this.Controls.Add(this.DGSearch);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.L4);
            this.Controls.Add(this.T4);
            this.Controls.Add(this.L7);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.L6);
            this.Controls.Add(this.T1);
            this.Controls.Add(this.L2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtCount_Kol_Mablagh3);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtMablagh_Avarez);
            this.Controls.Add(this.txtMablagh_Maliyat);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtBagimande);
            this.Controls.Add(this.txtCount_Kol_Mablagh2);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.txtN_FF_KHed);
            this.Controls.Add(this.txtHazine_Factor_By_Company);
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
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.txtKol_Tedad);
            this.Controls.Add(this.btnConvert_To_Factor_Forosh);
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
            this.Controls.Add(this.T5);
            this.Controls.Add(this.label23);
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
            this.KeyPreview = true;
            this.Name = "frmPish_Forosh_Khedmat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPish_Forosh_Khedmat";
            this.Load += new System.EventHandler(this.frmPish_Forosh_Khedmat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_F)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
