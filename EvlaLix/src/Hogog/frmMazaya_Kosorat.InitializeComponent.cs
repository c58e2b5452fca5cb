namespace EvlaLix.Hogog
{
    partial class frmMazaya_Kosorat
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, grid columns and event hookups that the code of this form uses,
        /// laid out plainly.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtCod_MzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_MzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSerach_MzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.btnCancel_MzyMostr = new System.Windows.Forms.Button();
            this.btnSave_MzyMostr = new System.Windows.Forms.Button();
            this.dgMazayaye_Mostar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label45 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbSearch_MzyMostr = new System.Windows.Forms.ComboBox();
            this.chkLst_Malyat_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkEzefeK_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkLst_Bime_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkApply_Fish_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkEydi_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkPayankar_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkBime_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkMalyat_MzyMostr = new System.Windows.Forms.CheckBox();
            this.chkLst_Bime_GMzyMostr = new System.Windows.Forms.CheckBox();
            this.chkApply_Fish_GMzyMostr = new System.Windows.Forms.CheckBox();
            this.chkBime_GMzyMostr = new System.Windows.Forms.CheckBox();
            this.chkMalyat_GMzyMostr = new System.Windows.Forms.CheckBox();
            this.cmbSearch_GMzyMostr = new System.Windows.Forms.ComboBox();
            this.txtSerach_GMzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCod_GMzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_GMzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.btnCancel_GMzyMostr = new System.Windows.Forms.Button();
            this.btnSave_GMzyMostr = new System.Windows.Forms.Button();
            this.dgMazayaye_GMostar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chkHaz_KosMostr = new System.Windows.Forms.CheckBox();
            this.chkNomayesh_Fish_KosMostr = new System.Windows.Forms.CheckBox();
            this.chkBime_KosMostr = new System.Windows.Forms.CheckBox();
            this.chkMalyat_KosMostr = new System.Windows.Forms.CheckBox();
            this.cmbSearch_KosMostr = new System.Windows.Forms.ComboBox();
            this.txtSerach_KosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCod_KosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_KosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.btnCancel_KosMostr = new System.Windows.Forms.Button();
            this.btnSave_KosMostr = new System.Windows.Forms.Button();
            this.dgKosorat_Mostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chkBime_GKosMostr = new System.Windows.Forms.CheckBox();
            this.chkMalyat_GKosMostr = new System.Windows.Forms.CheckBox();
            this.cmbSearch_GKosMostr = new System.Windows.Forms.ComboBox();
            this.txtSerach_GKosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCod_GKosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_GKosMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.btnCancel_GKosMostr = new System.Windows.Forms.Button();
            this.btnSave_GKosMostr = new System.Windows.Forms.Button();
            this.dgKosorat_GMostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtHouer_MzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDay_MzyMostr = new DorlaRex.Cyvivan_TexBoxs();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgHaz_MzyMostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Haz_MzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoMzyMostr3 = new System.Windows.Forms.RadioButton();
            this.rdoMzyMostr1 = new System.Windows.Forms.RadioButton();
            this.rdoMzyMostr2 = new System.Windows.Forms.RadioButton();
            this.dgHaz_KosMostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Haz_KosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoKosMostr1 = new System.Windows.Forms.RadioButton();
            this.rdoKosMostr2 = new System.Windows.Forms.RadioButton();
            this.dgHaz_GMzyMostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgHaz_GKosMostr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Haz_GKosMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoKosMostr3 = new System.Windows.Forms.RadioButton();
            this.cmbTyp_MzyMostr = new System.Windows.Forms.ComboBox();
            this.cmbTyp_GMzyMostr = new System.Windows.Forms.ComboBox();
            this.Cd_Moen_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Haz_GMzyMostr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkLst_Malyat_GMzyMostr = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_Mostar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_GMostar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_Mostr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_GMostr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_MzyMostr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_KosMostr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_GMzyMostr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_GKosMostr)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoMzyMostr3
            // 
            this.rdoMzyMostr3.Location = new System.Drawing.Point(10, 56);
            this.rdoMzyMostr3.Size = new System.Drawing.Size(516, 24);
            this.rdoMzyMostr3.Name = "rdoMzyMostr3";
            this.rdoMzyMostr3.Text = "تعلق به نسبت روزهای کارکرد";
            this.rdoMzyMostr3.TabIndex = 0;
            // 
            // rdoMzyMostr1
            // 
            this.rdoMzyMostr1.Location = new System.Drawing.Point(10, 4);
            this.rdoMzyMostr1.Size = new System.Drawing.Size(516, 24);
            this.rdoMzyMostr1.Name = "rdoMzyMostr1";
            this.rdoMzyMostr1.Text = "تعلق در صورت کارکرد بیش از تعداد روز / ساعت تعیین شده";
            this.rdoMzyMostr1.TabIndex = 1;
            // 
            // rdoMzyMostr2
            // 
            this.rdoMzyMostr2.Location = new System.Drawing.Point(10, 30);
            this.rdoMzyMostr2.Size = new System.Drawing.Size(516, 24);
            this.rdoMzyMostr2.Name = "rdoMzyMostr2";
            this.rdoMzyMostr2.Text = "تعلق کامل فقط با کارکرد ماه کامل";
            this.rdoMzyMostr2.TabIndex = 2;
            // 
            // txtCod_MzyMostr
            // 
            this.txtCod_MzyMostr.Location = new System.Drawing.Point(350, 12);
            this.txtCod_MzyMostr.Size = new System.Drawing.Size(136, 22);
            this.txtCod_MzyMostr.Name = "txtCod_MzyMostr";
            this.txtCod_MzyMostr.TabIndex = 3;
            // 
            // txtNam_MzyMostr
            // 
            this.txtNam_MzyMostr.Location = new System.Drawing.Point(530, 12);
            this.txtNam_MzyMostr.Size = new System.Drawing.Size(300, 22);
            this.txtNam_MzyMostr.Name = "txtNam_MzyMostr";
            this.txtNam_MzyMostr.TabIndex = 4;
            // 
            // txtSerach_MzyMostr
            // 
            this.txtSerach_MzyMostr.Location = new System.Drawing.Point(10, 317);
            this.txtSerach_MzyMostr.Size = new System.Drawing.Size(140, 22);
            this.txtSerach_MzyMostr.Name = "txtSerach_MzyMostr";
            this.txtSerach_MzyMostr.TabIndex = 5;
            // 
            // btnCancel_MzyMostr
            // 
            this.btnCancel_MzyMostr.Location = new System.Drawing.Point(625, 312);
            this.btnCancel_MzyMostr.Size = new System.Drawing.Size(120, 32);
            this.btnCancel_MzyMostr.Name = "btnCancel_MzyMostr";
            this.btnCancel_MzyMostr.Text = "جدید (Ctrl+N)";
            this.btnCancel_MzyMostr.TabIndex = 6;
            // 
            // btnSave_MzyMostr
            // 
            this.btnSave_MzyMostr.Location = new System.Drawing.Point(750, 312);
            this.btnSave_MzyMostr.Size = new System.Drawing.Size(120, 32);
            this.btnSave_MzyMostr.Name = "btnSave_MzyMostr";
            this.btnSave_MzyMostr.Text = "ثبت (Ctrl+S)";
            this.btnSave_MzyMostr.TabIndex = 7;
            // 
            // dgMazayaye_Mostar
            // 
            this.dgMazayaye_Mostar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Cod_MzyMostr,
            this.Nam_MzyMostr,
            this.clmDel1,
            this.ID_tbl_MzyMostr});
            this.dgMazayaye_Mostar.AllowUserToAddRows = false;
            this.dgMazayaye_Mostar.RowHeadersVisible = false;
            this.dgMazayaye_Mostar.Location = new System.Drawing.Point(6, 352);
            this.dgMazayaye_Mostar.Size = new System.Drawing.Size(864, 300);
            this.dgMazayaye_Mostar.Name = "dgMazayaye_Mostar";
            this.dgMazayaye_Mostar.TabIndex = 8;
            // 
            // cmbSearch_MzyMostr
            // 
            this.cmbSearch_MzyMostr.Location = new System.Drawing.Point(155, 317);
            this.cmbSearch_MzyMostr.Size = new System.Drawing.Size(120, 22);
            this.cmbSearch_MzyMostr.Name = "cmbSearch_MzyMostr";
            this.cmbSearch_MzyMostr.Items.AddRange(new object[] {"نام"});
            this.cmbSearch_MzyMostr.TabIndex = 9;
            // 
            // chkLst_Malyat_MzyMostr
            // 
            this.chkLst_Malyat_MzyMostr.Location = new System.Drawing.Point(450, 44);
            this.chkLst_Malyat_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkLst_Malyat_MzyMostr.Name = "chkLst_Malyat_MzyMostr";
            this.chkLst_Malyat_MzyMostr.Text = "لیست مالیات";
            this.chkLst_Malyat_MzyMostr.TabIndex = 10;
            // 
            // chkEzefeK_MzyMostr
            // 
            this.chkEzefeK_MzyMostr.Location = new System.Drawing.Point(450, 72);
            this.chkEzefeK_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkEzefeK_MzyMostr.Name = "chkEzefeK_MzyMostr";
            this.chkEzefeK_MzyMostr.Text = "مشمول اضافه کار";
            this.chkEzefeK_MzyMostr.TabIndex = 11;
            // 
            // chkLst_Bime_MzyMostr
            // 
            this.chkLst_Bime_MzyMostr.Location = new System.Drawing.Point(310, 44);
            this.chkLst_Bime_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkLst_Bime_MzyMostr.Name = "chkLst_Bime_MzyMostr";
            this.chkLst_Bime_MzyMostr.Text = "لیست بیمه";
            this.chkLst_Bime_MzyMostr.TabIndex = 12;
            // 
            // chkApply_Fish_MzyMostr
            // 
            this.chkApply_Fish_MzyMostr.Location = new System.Drawing.Point(310, 72);
            this.chkApply_Fish_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkApply_Fish_MzyMostr.Name = "chkApply_Fish_MzyMostr";
            this.chkApply_Fish_MzyMostr.Text = "اعمال در فیش حقوقی";
            this.chkApply_Fish_MzyMostr.TabIndex = 13;
            // 
            // chkEydi_MzyMostr
            // 
            this.chkEydi_MzyMostr.Location = new System.Drawing.Point(730, 72);
            this.chkEydi_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkEydi_MzyMostr.Name = "chkEydi_MzyMostr";
            this.chkEydi_MzyMostr.Text = "مشمول عیدی";
            this.chkEydi_MzyMostr.TabIndex = 14;
            // 
            // chkPayankar_MzyMostr
            // 
            this.chkPayankar_MzyMostr.Location = new System.Drawing.Point(590, 72);
            this.chkPayankar_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkPayankar_MzyMostr.Name = "chkPayankar_MzyMostr";
            this.chkPayankar_MzyMostr.Text = "مشمول پایانکار";
            this.chkPayankar_MzyMostr.TabIndex = 15;
            // 
            // chkBime_MzyMostr
            // 
            this.chkBime_MzyMostr.Location = new System.Drawing.Point(590, 44);
            this.chkBime_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkBime_MzyMostr.Name = "chkBime_MzyMostr";
            this.chkBime_MzyMostr.Text = "مشمول بیمه";
            this.chkBime_MzyMostr.TabIndex = 16;
            // 
            // chkMalyat_MzyMostr
            // 
            this.chkMalyat_MzyMostr.Location = new System.Drawing.Point(730, 44);
            this.chkMalyat_MzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkMalyat_MzyMostr.Name = "chkMalyat_MzyMostr";
            this.chkMalyat_MzyMostr.Text = "مشمول مالیات";
            this.chkMalyat_MzyMostr.TabIndex = 17;
            // 
            // txtHouer_MzyMostr
            // 
            this.txtHouer_MzyMostr.Location = new System.Drawing.Point(150, 158);
            this.txtHouer_MzyMostr.Size = new System.Drawing.Size(95, 22);
            this.txtHouer_MzyMostr.Name = "txtHouer_MzyMostr";
            this.txtHouer_MzyMostr.TabIndex = 18;
            // 
            // txtDay_MzyMostr
            // 
            this.txtDay_MzyMostr.Location = new System.Drawing.Point(150, 128);
            this.txtDay_MzyMostr.Size = new System.Drawing.Size(95, 22);
            this.txtDay_MzyMostr.Name = "txtDay_MzyMostr";
            this.txtDay_MzyMostr.TabIndex = 19;
            // 
            // dgHaz_MzyMostr
            // 
            this.dgHaz_MzyMostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Haz_MzyMostr,
            this.Nam_Moen_Haz_MzyMostr,
            this.Cd_Tafsl_Haz_MzyMostr,
            this.Nam_Tafsl_Haz_MzyMostr,
            this.Name_tbl_Hesab_Haz_MzyMostr,
            this.ID_tbl_Hesab_Haz_MzyMostr});
            this.dgHaz_MzyMostr.AllowUserToAddRows = false;
            this.dgHaz_MzyMostr.RowHeadersVisible = false;
            this.dgHaz_MzyMostr.Location = new System.Drawing.Point(6, 240);
            this.dgHaz_MzyMostr.Size = new System.Drawing.Size(864, 64);
            this.dgHaz_MzyMostr.Name = "dgHaz_MzyMostr";
            this.dgHaz_MzyMostr.TabIndex = 20;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.rdoMzyMostr3);
            this.groupPanel2.Controls.Add(this.rdoMzyMostr1);
            this.groupPanel2.Controls.Add(this.rdoMzyMostr2);
            this.groupPanel2.Location = new System.Drawing.Point(330, 102);
            this.groupPanel2.Size = new System.Drawing.Size(540, 112);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Text = "مبنای محاسبه";
            this.groupPanel2.TabIndex = 21;
            // 
            // cmbTyp_MzyMostr
            // 
            this.cmbTyp_MzyMostr.Location = new System.Drawing.Point(160, 12);
            this.cmbTyp_MzyMostr.Size = new System.Drawing.Size(136, 22);
            this.cmbTyp_MzyMostr.Name = "cmbTyp_MzyMostr";
            this.cmbTyp_MzyMostr.Items.AddRange(new object[] {"نقدی", "غیر نقدی"});
            this.cmbTyp_MzyMostr.TabIndex = 22;
            // 
            // chkLst_Bime_GMzyMostr
            // 
            this.chkLst_Bime_GMzyMostr.Location = new System.Drawing.Point(310, 44);
            this.chkLst_Bime_GMzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkLst_Bime_GMzyMostr.Name = "chkLst_Bime_GMzyMostr";
            this.chkLst_Bime_GMzyMostr.Text = "لیست بیمه";
            this.chkLst_Bime_GMzyMostr.TabIndex = 23;
            // 
            // chkApply_Fish_GMzyMostr
            // 
            this.chkApply_Fish_GMzyMostr.Location = new System.Drawing.Point(730, 72);
            this.chkApply_Fish_GMzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkApply_Fish_GMzyMostr.Name = "chkApply_Fish_GMzyMostr";
            this.chkApply_Fish_GMzyMostr.Text = "اعمال در فیش حقوقی";
            this.chkApply_Fish_GMzyMostr.TabIndex = 24;
            // 
            // chkBime_GMzyMostr
            // 
            this.chkBime_GMzyMostr.Location = new System.Drawing.Point(590, 44);
            this.chkBime_GMzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkBime_GMzyMostr.Name = "chkBime_GMzyMostr";
            this.chkBime_GMzyMostr.Text = "مشمول بیمه";
            this.chkBime_GMzyMostr.TabIndex = 25;
            // 
            // chkMalyat_GMzyMostr
            // 
            this.chkMalyat_GMzyMostr.Location = new System.Drawing.Point(730, 44);
            this.chkMalyat_GMzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkMalyat_GMzyMostr.Name = "chkMalyat_GMzyMostr";
            this.chkMalyat_GMzyMostr.Text = "مشمول مالیات";
            this.chkMalyat_GMzyMostr.TabIndex = 26;
            // 
            // cmbSearch_GMzyMostr
            // 
            this.cmbSearch_GMzyMostr.Location = new System.Drawing.Point(155, 199);
            this.cmbSearch_GMzyMostr.Size = new System.Drawing.Size(120, 22);
            this.cmbSearch_GMzyMostr.Name = "cmbSearch_GMzyMostr";
            this.cmbSearch_GMzyMostr.Items.AddRange(new object[] {"نام"});
            this.cmbSearch_GMzyMostr.TabIndex = 27;
            // 
            // txtSerach_GMzyMostr
            // 
            this.txtSerach_GMzyMostr.Location = new System.Drawing.Point(10, 199);
            this.txtSerach_GMzyMostr.Size = new System.Drawing.Size(140, 22);
            this.txtSerach_GMzyMostr.Name = "txtSerach_GMzyMostr";
            this.txtSerach_GMzyMostr.TabIndex = 28;
            // 
            // txtCod_GMzyMostr
            // 
            this.txtCod_GMzyMostr.Location = new System.Drawing.Point(350, 12);
            this.txtCod_GMzyMostr.Size = new System.Drawing.Size(136, 22);
            this.txtCod_GMzyMostr.Name = "txtCod_GMzyMostr";
            this.txtCod_GMzyMostr.TabIndex = 29;
            // 
            // txtNam_GMzyMostr
            // 
            this.txtNam_GMzyMostr.Location = new System.Drawing.Point(530, 12);
            this.txtNam_GMzyMostr.Size = new System.Drawing.Size(300, 22);
            this.txtNam_GMzyMostr.Name = "txtNam_GMzyMostr";
            this.txtNam_GMzyMostr.TabIndex = 30;
            // 
            // btnCancel_GMzyMostr
            // 
            this.btnCancel_GMzyMostr.Location = new System.Drawing.Point(625, 194);
            this.btnCancel_GMzyMostr.Size = new System.Drawing.Size(120, 32);
            this.btnCancel_GMzyMostr.Name = "btnCancel_GMzyMostr";
            this.btnCancel_GMzyMostr.Text = "جدید (Ctrl+N)";
            this.btnCancel_GMzyMostr.TabIndex = 31;
            // 
            // btnSave_GMzyMostr
            // 
            this.btnSave_GMzyMostr.Location = new System.Drawing.Point(750, 194);
            this.btnSave_GMzyMostr.Size = new System.Drawing.Size(120, 32);
            this.btnSave_GMzyMostr.Name = "btnSave_GMzyMostr";
            this.btnSave_GMzyMostr.Text = "ثبت (Ctrl+S)";
            this.btnSave_GMzyMostr.TabIndex = 32;
            // 
            // dgMazayaye_GMostar
            // 
            this.dgMazayaye_GMostar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif2,
            this.Cod_GMzyMostr,
            this.Nam_GMzyMostr,
            this.clmDel2,
            this.ID_tbl_GMzyMostr});
            this.dgMazayaye_GMostar.AllowUserToAddRows = false;
            this.dgMazayaye_GMostar.RowHeadersVisible = false;
            this.dgMazayaye_GMostar.Location = new System.Drawing.Point(6, 234);
            this.dgMazayaye_GMostar.Size = new System.Drawing.Size(864, 418);
            this.dgMazayaye_GMostar.Name = "dgMazayaye_GMostar";
            this.dgMazayaye_GMostar.TabIndex = 33;
            // 
            // dgHaz_GMzyMostr
            // 
            this.dgHaz_GMzyMostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Haz_GMzyMostr,
            this.Nam_Moen_Haz_GMzyMostr,
            this.Cd_Tafsl_Haz_GMzyMostr,
            this.Nam_Tafsl_Haz_GMzyMostr,
            this.Name_tbl_Hesab_Haz_GMzyMostr,
            this.ID_tbl_Hesab_Haz_GMzyMostr});
            this.dgHaz_GMzyMostr.AllowUserToAddRows = false;
            this.dgHaz_GMzyMostr.RowHeadersVisible = false;
            this.dgHaz_GMzyMostr.Location = new System.Drawing.Point(6, 122);
            this.dgHaz_GMzyMostr.Size = new System.Drawing.Size(864, 64);
            this.dgHaz_GMzyMostr.Name = "dgHaz_GMzyMostr";
            this.dgHaz_GMzyMostr.TabIndex = 34;
            // 
            // cmbTyp_GMzyMostr
            // 
            this.cmbTyp_GMzyMostr.Location = new System.Drawing.Point(160, 12);
            this.cmbTyp_GMzyMostr.Size = new System.Drawing.Size(136, 22);
            this.cmbTyp_GMzyMostr.Name = "cmbTyp_GMzyMostr";
            this.cmbTyp_GMzyMostr.Items.AddRange(new object[] {"نقدی", "غیر نقدی"});
            this.cmbTyp_GMzyMostr.TabIndex = 35;
            // 
            // chkLst_Malyat_GMzyMostr
            // 
            this.chkLst_Malyat_GMzyMostr.Location = new System.Drawing.Point(450, 44);
            this.chkLst_Malyat_GMzyMostr.Size = new System.Drawing.Size(135, 24);
            this.chkLst_Malyat_GMzyMostr.Name = "chkLst_Malyat_GMzyMostr";
            this.chkLst_Malyat_GMzyMostr.Text = "لیست مالیات";
            this.chkLst_Malyat_GMzyMostr.TabIndex = 36;
            // 
            // rdoKosMostr1
            // 
            this.rdoKosMostr1.Location = new System.Drawing.Point(10, 4);
            this.rdoKosMostr1.Size = new System.Drawing.Size(516, 24);
            this.rdoKosMostr1.Name = "rdoKosMostr1";
            this.rdoKosMostr1.Text = "کسر کامل فقط با کارکرد ماه کامل";
            this.rdoKosMostr1.TabIndex = 37;
            // 
            // rdoKosMostr2
            // 
            this.rdoKosMostr2.Location = new System.Drawing.Point(10, 30);
            this.rdoKosMostr2.Size = new System.Drawing.Size(516, 24);
            this.rdoKosMostr2.Name = "rdoKosMostr2";
            this.rdoKosMostr2.Text = "کسر به نسبت روزهای کارکرد";
            this.rdoKosMostr2.TabIndex = 38;
            // 
            // rdoKosMostr3
            // 
            this.rdoKosMostr3.Location = new System.Drawing.Point(10, 56);
            this.rdoKosMostr3.Size = new System.Drawing.Size(516, 24);
            this.rdoKosMostr3.Name = "rdoKosMostr3";
            this.rdoKosMostr3.Text = "کسر کامل با کارکرد حتی یک روز";
            this.rdoKosMostr3.TabIndex = 39;
            // 
            // chkHaz_KosMostr
            // 
            this.chkHaz_KosMostr.Location = new System.Drawing.Point(310, 44);
            this.chkHaz_KosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkHaz_KosMostr.Name = "chkHaz_KosMostr";
            this.chkHaz_KosMostr.Text = "اعمال در حساب هزینه";
            this.chkHaz_KosMostr.TabIndex = 40;
            // 
            // chkNomayesh_Fish_KosMostr
            // 
            this.chkNomayesh_Fish_KosMostr.Location = new System.Drawing.Point(450, 44);
            this.chkNomayesh_Fish_KosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkNomayesh_Fish_KosMostr.Name = "chkNomayesh_Fish_KosMostr";
            this.chkNomayesh_Fish_KosMostr.Text = "نمایش در فیش حقوقی";
            this.chkNomayesh_Fish_KosMostr.TabIndex = 41;
            // 
            // chkBime_KosMostr
            // 
            this.chkBime_KosMostr.Location = new System.Drawing.Point(590, 44);
            this.chkBime_KosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkBime_KosMostr.Name = "chkBime_KosMostr";
            this.chkBime_KosMostr.Text = "مشمول بیمه";
            this.chkBime_KosMostr.TabIndex = 42;
            // 
            // chkMalyat_KosMostr
            // 
            this.chkMalyat_KosMostr.Location = new System.Drawing.Point(730, 44);
            this.chkMalyat_KosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkMalyat_KosMostr.Name = "chkMalyat_KosMostr";
            this.chkMalyat_KosMostr.Text = "مشمول مالیات";
            this.chkMalyat_KosMostr.TabIndex = 43;
            // 
            // cmbSearch_KosMostr
            // 
            this.cmbSearch_KosMostr.Location = new System.Drawing.Point(155, 289);
            this.cmbSearch_KosMostr.Size = new System.Drawing.Size(120, 22);
            this.cmbSearch_KosMostr.Name = "cmbSearch_KosMostr";
            this.cmbSearch_KosMostr.Items.AddRange(new object[] {"نام"});
            this.cmbSearch_KosMostr.TabIndex = 44;
            // 
            // txtSerach_KosMostr
            // 
            this.txtSerach_KosMostr.Location = new System.Drawing.Point(10, 289);
            this.txtSerach_KosMostr.Size = new System.Drawing.Size(140, 22);
            this.txtSerach_KosMostr.Name = "txtSerach_KosMostr";
            this.txtSerach_KosMostr.TabIndex = 45;
            // 
            // txtCod_KosMostr
            // 
            this.txtCod_KosMostr.Location = new System.Drawing.Point(350, 12);
            this.txtCod_KosMostr.Size = new System.Drawing.Size(136, 22);
            this.txtCod_KosMostr.Name = "txtCod_KosMostr";
            this.txtCod_KosMostr.TabIndex = 46;
            // 
            // txtNam_KosMostr
            // 
            this.txtNam_KosMostr.Location = new System.Drawing.Point(530, 12);
            this.txtNam_KosMostr.Size = new System.Drawing.Size(300, 22);
            this.txtNam_KosMostr.Name = "txtNam_KosMostr";
            this.txtNam_KosMostr.TabIndex = 47;
            // 
            // btnCancel_KosMostr
            // 
            this.btnCancel_KosMostr.Location = new System.Drawing.Point(625, 284);
            this.btnCancel_KosMostr.Size = new System.Drawing.Size(120, 32);
            this.btnCancel_KosMostr.Name = "btnCancel_KosMostr";
            this.btnCancel_KosMostr.Text = "جدید (Ctrl+N)";
            this.btnCancel_KosMostr.TabIndex = 48;
            // 
            // btnSave_KosMostr
            // 
            this.btnSave_KosMostr.Location = new System.Drawing.Point(750, 284);
            this.btnSave_KosMostr.Size = new System.Drawing.Size(120, 32);
            this.btnSave_KosMostr.Name = "btnSave_KosMostr";
            this.btnSave_KosMostr.Text = "ثبت (Ctrl+S)";
            this.btnSave_KosMostr.TabIndex = 49;
            // 
            // dgKosorat_Mostr
            // 
            this.dgKosorat_Mostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif3,
            this.Cod_KosMostr,
            this.Nam_KosMostr,
            this.clmDel3,
            this.ID_tbl_KosMostr});
            this.dgKosorat_Mostr.AllowUserToAddRows = false;
            this.dgKosorat_Mostr.RowHeadersVisible = false;
            this.dgKosorat_Mostr.Location = new System.Drawing.Point(6, 324);
            this.dgKosorat_Mostr.Size = new System.Drawing.Size(864, 328);
            this.dgKosorat_Mostr.Name = "dgKosorat_Mostr";
            this.dgKosorat_Mostr.TabIndex = 50;
            // 
            // dgHaz_KosMostr
            // 
            this.dgHaz_KosMostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Haz_KosMostr,
            this.Nam_Moen_Haz_KosMostr,
            this.Cd_Tafsl_Haz_KosMostr,
            this.Nam_Tafsl_Haz_KosMostr,
            this.Name_tbl_Hesab_Haz_KosMostr,
            this.ID_tbl_Hesab_Haz_KosMostr});
            this.dgHaz_KosMostr.AllowUserToAddRows = false;
            this.dgHaz_KosMostr.RowHeadersVisible = false;
            this.dgHaz_KosMostr.Location = new System.Drawing.Point(6, 212);
            this.dgHaz_KosMostr.Size = new System.Drawing.Size(864, 64);
            this.dgHaz_KosMostr.Name = "dgHaz_KosMostr";
            this.dgHaz_KosMostr.TabIndex = 51;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.rdoKosMostr1);
            this.groupPanel1.Controls.Add(this.rdoKosMostr2);
            this.groupPanel1.Controls.Add(this.rdoKosMostr3);
            this.groupPanel1.Location = new System.Drawing.Point(330, 74);
            this.groupPanel1.Size = new System.Drawing.Size(540, 112);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Text = "مبنای محاسبه";
            this.groupPanel1.TabIndex = 52;
            // 
            // chkBime_GKosMostr
            // 
            this.chkBime_GKosMostr.Location = new System.Drawing.Point(590, 44);
            this.chkBime_GKosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkBime_GKosMostr.Name = "chkBime_GKosMostr";
            this.chkBime_GKosMostr.Text = "مشمول بیمه";
            this.chkBime_GKosMostr.TabIndex = 53;
            // 
            // chkMalyat_GKosMostr
            // 
            this.chkMalyat_GKosMostr.Location = new System.Drawing.Point(730, 44);
            this.chkMalyat_GKosMostr.Size = new System.Drawing.Size(135, 24);
            this.chkMalyat_GKosMostr.Name = "chkMalyat_GKosMostr";
            this.chkMalyat_GKosMostr.Text = "مشمول مالیات";
            this.chkMalyat_GKosMostr.TabIndex = 54;
            // 
            // cmbSearch_GKosMostr
            // 
            this.cmbSearch_GKosMostr.Location = new System.Drawing.Point(155, 171);
            this.cmbSearch_GKosMostr.Size = new System.Drawing.Size(120, 22);
            this.cmbSearch_GKosMostr.Name = "cmbSearch_GKosMostr";
            this.cmbSearch_GKosMostr.Items.AddRange(new object[] {"نام"});
            this.cmbSearch_GKosMostr.TabIndex = 55;
            // 
            // txtSerach_GKosMostr
            // 
            this.txtSerach_GKosMostr.Location = new System.Drawing.Point(10, 171);
            this.txtSerach_GKosMostr.Size = new System.Drawing.Size(140, 22);
            this.txtSerach_GKosMostr.Name = "txtSerach_GKosMostr";
            this.txtSerach_GKosMostr.TabIndex = 56;
            // 
            // txtCod_GKosMostr
            // 
            this.txtCod_GKosMostr.Location = new System.Drawing.Point(350, 12);
            this.txtCod_GKosMostr.Size = new System.Drawing.Size(136, 22);
            this.txtCod_GKosMostr.Name = "txtCod_GKosMostr";
            this.txtCod_GKosMostr.TabIndex = 57;
            // 
            // txtNam_GKosMostr
            // 
            this.txtNam_GKosMostr.Location = new System.Drawing.Point(530, 12);
            this.txtNam_GKosMostr.Size = new System.Drawing.Size(300, 22);
            this.txtNam_GKosMostr.Name = "txtNam_GKosMostr";
            this.txtNam_GKosMostr.TabIndex = 58;
            // 
            // btnCancel_GKosMostr
            // 
            this.btnCancel_GKosMostr.Location = new System.Drawing.Point(625, 166);
            this.btnCancel_GKosMostr.Size = new System.Drawing.Size(120, 32);
            this.btnCancel_GKosMostr.Name = "btnCancel_GKosMostr";
            this.btnCancel_GKosMostr.Text = "جدید (Ctrl+N)";
            this.btnCancel_GKosMostr.TabIndex = 59;
            // 
            // btnSave_GKosMostr
            // 
            this.btnSave_GKosMostr.Location = new System.Drawing.Point(750, 166);
            this.btnSave_GKosMostr.Size = new System.Drawing.Size(120, 32);
            this.btnSave_GKosMostr.Name = "btnSave_GKosMostr";
            this.btnSave_GKosMostr.Text = "ثبت (Ctrl+S)";
            this.btnSave_GKosMostr.TabIndex = 60;
            // 
            // dgKosorat_GMostr
            // 
            this.dgKosorat_GMostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif4,
            this.Cod_GKosMostr,
            this.Nam_GKosMostr,
            this.clmDel4,
            this.ID_tbl_GKosMostr});
            this.dgKosorat_GMostr.AllowUserToAddRows = false;
            this.dgKosorat_GMostr.RowHeadersVisible = false;
            this.dgKosorat_GMostr.Location = new System.Drawing.Point(6, 206);
            this.dgKosorat_GMostr.Size = new System.Drawing.Size(864, 446);
            this.dgKosorat_GMostr.Name = "dgKosorat_GMostr";
            this.dgKosorat_GMostr.TabIndex = 61;
            // 
            // dgHaz_GKosMostr
            // 
            this.dgHaz_GKosMostr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Haz_GKosMostr,
            this.Nam_Moen_Haz_GKosMostr,
            this.Cd_Tafsl_Haz_GKosMostr,
            this.Nam_Tafsl_Haz_GKosMostr,
            this.Name_tbl_Hesab_Haz_GKosMostr,
            this.ID_tbl_Hesab_Haz_GKosMostr});
            this.dgHaz_GKosMostr.AllowUserToAddRows = false;
            this.dgHaz_GKosMostr.RowHeadersVisible = false;
            this.dgHaz_GKosMostr.Location = new System.Drawing.Point(6, 94);
            this.dgHaz_GKosMostr.Size = new System.Drawing.Size(864, 64);
            this.dgHaz_GKosMostr.Name = "dgHaz_GKosMostr";
            this.dgHaz_GKosMostr.TabIndex = 62;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(836, 15);
            this.label28.Name = "label28";
            this.label28.Text = "نام :";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(490, 15);
            this.label27.Name = "label27";
            this.label27.Text = "کد :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 15);
            this.label8.Name = "label8";
            this.label8.Text = "نوع :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(760, 222);
            this.label26.Name = "label26";
            this.label26.Text = "حساب هزینه مزایا :";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(280, 320);
            this.lbl2.Name = "lbl2";
            this.lbl2.Text = "جستجو :";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(250, 131);
            this.label50.Name = "label50";
            this.label50.Text = "تعداد روز :";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(250, 161);
            this.label36.Name = "label36";
            this.label36.Text = "تعداد ساعت :";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.txtCod_MzyMostr);
            this.tabPage5.Controls.Add(this.txtNam_MzyMostr);
            this.tabPage5.Controls.Add(this.txtSerach_MzyMostr);
            this.tabPage5.Controls.Add(this.btnCancel_MzyMostr);
            this.tabPage5.Controls.Add(this.btnSave_MzyMostr);
            this.tabPage5.Controls.Add(this.dgMazayaye_Mostar);
            this.tabPage5.Controls.Add(this.cmbSearch_MzyMostr);
            this.tabPage5.Controls.Add(this.chkLst_Malyat_MzyMostr);
            this.tabPage5.Controls.Add(this.chkEzefeK_MzyMostr);
            this.tabPage5.Controls.Add(this.chkLst_Bime_MzyMostr);
            this.tabPage5.Controls.Add(this.chkApply_Fish_MzyMostr);
            this.tabPage5.Controls.Add(this.chkEydi_MzyMostr);
            this.tabPage5.Controls.Add(this.chkPayankar_MzyMostr);
            this.tabPage5.Controls.Add(this.chkBime_MzyMostr);
            this.tabPage5.Controls.Add(this.chkMalyat_MzyMostr);
            this.tabPage5.Controls.Add(this.txtHouer_MzyMostr);
            this.tabPage5.Controls.Add(this.txtDay_MzyMostr);
            this.tabPage5.Controls.Add(this.dgHaz_MzyMostr);
            this.tabPage5.Controls.Add(this.groupPanel2);
            this.tabPage5.Controls.Add(this.cmbTyp_MzyMostr);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.lbl2);
            this.tabPage5.Controls.Add(this.label50);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "مزایای مستمر";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.TabIndex = 63;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(836, 15);
            this.label14.Name = "label14";
            this.label14.Text = "نام :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(490, 15);
            this.label17.Name = "label17";
            this.label17.Text = "کد :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(300, 15);
            this.label9.Name = "label9";
            this.label9.Text = "نوع :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(760, 104);
            this.label1.Name = "label1";
            this.label1.Text = "حساب هزینه مزایا :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(280, 202);
            this.label18.Name = "label18";
            this.label18.Text = "جستجو :";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.chkLst_Bime_GMzyMostr);
            this.tabPage9.Controls.Add(this.chkApply_Fish_GMzyMostr);
            this.tabPage9.Controls.Add(this.chkBime_GMzyMostr);
            this.tabPage9.Controls.Add(this.chkMalyat_GMzyMostr);
            this.tabPage9.Controls.Add(this.cmbSearch_GMzyMostr);
            this.tabPage9.Controls.Add(this.txtSerach_GMzyMostr);
            this.tabPage9.Controls.Add(this.txtCod_GMzyMostr);
            this.tabPage9.Controls.Add(this.txtNam_GMzyMostr);
            this.tabPage9.Controls.Add(this.btnCancel_GMzyMostr);
            this.tabPage9.Controls.Add(this.btnSave_GMzyMostr);
            this.tabPage9.Controls.Add(this.dgMazayaye_GMostar);
            this.tabPage9.Controls.Add(this.dgHaz_GMzyMostr);
            this.tabPage9.Controls.Add(this.cmbTyp_GMzyMostr);
            this.tabPage9.Controls.Add(this.chkLst_Malyat_GMzyMostr);
            this.tabPage9.Controls.Add(this.label14);
            this.tabPage9.Controls.Add(this.label17);
            this.tabPage9.Controls.Add(this.label9);
            this.tabPage9.Controls.Add(this.label1);
            this.tabPage9.Controls.Add(this.label18);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "مزایای غیر مستمر";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.TabIndex = 64;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(836, 15);
            this.label29.Name = "label29";
            this.label29.Text = "نام :";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(490, 15);
            this.label30.Name = "label30";
            this.label30.Text = "کد :";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(760, 194);
            this.label33.Name = "label33";
            this.label33.Text = "حساب کسورات :";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(280, 292);
            this.label32.Name = "label32";
            this.label32.Text = "جستجو :";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkHaz_KosMostr);
            this.tabPage1.Controls.Add(this.chkNomayesh_Fish_KosMostr);
            this.tabPage1.Controls.Add(this.chkBime_KosMostr);
            this.tabPage1.Controls.Add(this.chkMalyat_KosMostr);
            this.tabPage1.Controls.Add(this.cmbSearch_KosMostr);
            this.tabPage1.Controls.Add(this.txtSerach_KosMostr);
            this.tabPage1.Controls.Add(this.txtCod_KosMostr);
            this.tabPage1.Controls.Add(this.txtNam_KosMostr);
            this.tabPage1.Controls.Add(this.btnCancel_KosMostr);
            this.tabPage1.Controls.Add(this.btnSave_KosMostr);
            this.tabPage1.Controls.Add(this.dgKosorat_Mostr);
            this.tabPage1.Controls.Add(this.dgHaz_KosMostr);
            this.tabPage1.Controls.Add(this.groupPanel1);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "کسورات مستمر";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.TabIndex = 65;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(836, 15);
            this.label41.Name = "label41";
            this.label41.Text = "نام :";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(490, 15);
            this.label44.Name = "label44";
            this.label44.Text = "کد :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(760, 76);
            this.label3.Name = "label3";
            this.label3.Text = "حساب کسورات :";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(280, 174);
            this.label45.Name = "label45";
            this.label45.Text = "جستجو :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkBime_GKosMostr);
            this.tabPage2.Controls.Add(this.chkMalyat_GKosMostr);
            this.tabPage2.Controls.Add(this.cmbSearch_GKosMostr);
            this.tabPage2.Controls.Add(this.txtSerach_GKosMostr);
            this.tabPage2.Controls.Add(this.txtCod_GKosMostr);
            this.tabPage2.Controls.Add(this.txtNam_GKosMostr);
            this.tabPage2.Controls.Add(this.btnCancel_GKosMostr);
            this.tabPage2.Controls.Add(this.btnSave_GKosMostr);
            this.tabPage2.Controls.Add(this.dgKosorat_GMostr);
            this.tabPage2.Controls.Add(this.dgHaz_GKosMostr);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "کسورات غیر مستمر";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.TabIndex = 66;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Size = new System.Drawing.Size(888, 690);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 67;
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            // 
            // Cod_MzyMostr
            // 
            this.Cod_MzyMostr.DataPropertyName = "Cod_MzyMostr";
            this.Cod_MzyMostr.HeaderText = "کـــــد";
            this.Cod_MzyMostr.Name = "Cod_MzyMostr";
            // 
            // Nam_MzyMostr
            // 
            this.Nam_MzyMostr.DataPropertyName = "Nam_MzyMostr";
            this.Nam_MzyMostr.HeaderText = "نــــــام";
            this.Nam_MzyMostr.Name = "Nam_MzyMostr";
            // 
            // clmDel1
            // 
            this.clmDel1.HeaderText = "حذف";
            this.clmDel1.Name = "clmDel1";
            // 
            // ID_tbl_MzyMostr
            // 
            this.ID_tbl_MzyMostr.DataPropertyName = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.HeaderText = "آیدی جدول";
            this.ID_tbl_MzyMostr.Name = "ID_tbl_MzyMostr";
            this.ID_tbl_MzyMostr.Visible = false;
            // 
            // clmRadif2
            // 
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "ردیف";
            this.clmRadif2.Name = "clmRadif2";
            // 
            // Cod_GMzyMostr
            // 
            this.Cod_GMzyMostr.DataPropertyName = "Cod_GMzyMostr";
            this.Cod_GMzyMostr.HeaderText = "کـــــد";
            this.Cod_GMzyMostr.Name = "Cod_GMzyMostr";
            // 
            // Nam_GMzyMostr
            // 
            this.Nam_GMzyMostr.DataPropertyName = "Nam_GMzyMostr";
            this.Nam_GMzyMostr.HeaderText = "نــــــام";
            this.Nam_GMzyMostr.Name = "Nam_GMzyMostr";
            // 
            // clmDel2
            // 
            this.clmDel2.HeaderText = "حذف";
            this.clmDel2.Name = "clmDel2";
            // 
            // ID_tbl_GMzyMostr
            // 
            this.ID_tbl_GMzyMostr.DataPropertyName = "ID_tbl_GMzyMostr";
            this.ID_tbl_GMzyMostr.HeaderText = "آیدی جدول";
            this.ID_tbl_GMzyMostr.Name = "ID_tbl_GMzyMostr";
            this.ID_tbl_GMzyMostr.Visible = false;
            // 
            // clmRadif3
            // 
            this.clmRadif3.DataPropertyName = "clmRadif3";
            this.clmRadif3.HeaderText = "ردیف";
            this.clmRadif3.Name = "clmRadif3";
            // 
            // Cod_KosMostr
            // 
            this.Cod_KosMostr.DataPropertyName = "Cod_KosMostr";
            this.Cod_KosMostr.HeaderText = "کـــــد";
            this.Cod_KosMostr.Name = "Cod_KosMostr";
            // 
            // Nam_KosMostr
            // 
            this.Nam_KosMostr.DataPropertyName = "Nam_KosMostr";
            this.Nam_KosMostr.HeaderText = "نــــــام";
            this.Nam_KosMostr.Name = "Nam_KosMostr";
            // 
            // clmDel3
            // 
            this.clmDel3.HeaderText = "حذف";
            this.clmDel3.Name = "clmDel3";
            // 
            // ID_tbl_KosMostr
            // 
            this.ID_tbl_KosMostr.DataPropertyName = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.HeaderText = "آیدی جدول";
            this.ID_tbl_KosMostr.Name = "ID_tbl_KosMostr";
            this.ID_tbl_KosMostr.Visible = false;
            // 
            // clmRadif4
            // 
            this.clmRadif4.DataPropertyName = "clmRadif4";
            this.clmRadif4.HeaderText = "ردیف";
            this.clmRadif4.Name = "clmRadif4";
            // 
            // Cod_GKosMostr
            // 
            this.Cod_GKosMostr.DataPropertyName = "Cod_GKosMostr";
            this.Cod_GKosMostr.HeaderText = "کـــــد";
            this.Cod_GKosMostr.Name = "Cod_GKosMostr";
            // 
            // Nam_GKosMostr
            // 
            this.Nam_GKosMostr.DataPropertyName = "Nam_GKosMostr";
            this.Nam_GKosMostr.HeaderText = "نــــــام";
            this.Nam_GKosMostr.Name = "Nam_GKosMostr";
            // 
            // clmDel4
            // 
            this.clmDel4.HeaderText = "حذف";
            this.clmDel4.Name = "clmDel4";
            // 
            // ID_tbl_GKosMostr
            // 
            this.ID_tbl_GKosMostr.DataPropertyName = "ID_tbl_GKosMostr";
            this.ID_tbl_GKosMostr.HeaderText = "آیدی جدول";
            this.ID_tbl_GKosMostr.Name = "ID_tbl_GKosMostr";
            this.ID_tbl_GKosMostr.Visible = false;
            // 
            // Cd_Moen_Haz_MzyMostr
            // 
            this.Cd_Moen_Haz_MzyMostr.DataPropertyName = "Cd_Moen_Haz_MzyMostr";
            this.Cd_Moen_Haz_MzyMostr.HeaderText = "کد معین";
            this.Cd_Moen_Haz_MzyMostr.Name = "Cd_Moen_Haz_MzyMostr";
            // 
            // Nam_Moen_Haz_MzyMostr
            // 
            this.Nam_Moen_Haz_MzyMostr.DataPropertyName = "Nam_Moen_Haz_MzyMostr";
            this.Nam_Moen_Haz_MzyMostr.HeaderText = "نام معین";
            this.Nam_Moen_Haz_MzyMostr.Name = "Nam_Moen_Haz_MzyMostr";
            // 
            // Cd_Tafsl_Haz_MzyMostr
            // 
            this.Cd_Tafsl_Haz_MzyMostr.DataPropertyName = "Cd_Tafsl_Haz_MzyMostr";
            this.Cd_Tafsl_Haz_MzyMostr.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Haz_MzyMostr.Name = "Cd_Tafsl_Haz_MzyMostr";
            // 
            // Nam_Tafsl_Haz_MzyMostr
            // 
            this.Nam_Tafsl_Haz_MzyMostr.DataPropertyName = "Nam_Tafsl_Haz_MzyMostr";
            this.Nam_Tafsl_Haz_MzyMostr.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Haz_MzyMostr.Name = "Nam_Tafsl_Haz_MzyMostr";
            // 
            // Name_tbl_Hesab_Haz_MzyMostr
            // 
            this.Name_tbl_Hesab_Haz_MzyMostr.DataPropertyName = "Name_tbl_Hesab_Haz_MzyMostr";
            this.Name_tbl_Hesab_Haz_MzyMostr.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Haz_MzyMostr.Visible = false;
            this.Name_tbl_Hesab_Haz_MzyMostr.Name = "Name_tbl_Hesab_Haz_MzyMostr";
            // 
            // ID_tbl_Hesab_Haz_MzyMostr
            // 
            this.ID_tbl_Hesab_Haz_MzyMostr.DataPropertyName = "ID_tbl_Hesab_Haz_MzyMostr";
            this.ID_tbl_Hesab_Haz_MzyMostr.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Haz_MzyMostr.Name = "ID_tbl_Hesab_Haz_MzyMostr";
            this.ID_tbl_Hesab_Haz_MzyMostr.Visible = false;
            // 
            // Cd_Moen_Haz_KosMostr
            // 
            this.Cd_Moen_Haz_KosMostr.DataPropertyName = "Cd_Moen_Haz_KosMostr";
            this.Cd_Moen_Haz_KosMostr.HeaderText = "کد معین";
            this.Cd_Moen_Haz_KosMostr.Name = "Cd_Moen_Haz_KosMostr";
            // 
            // Nam_Moen_Haz_KosMostr
            // 
            this.Nam_Moen_Haz_KosMostr.DataPropertyName = "Nam_Moen_Haz_KosMostr";
            this.Nam_Moen_Haz_KosMostr.HeaderText = "نام معین";
            this.Nam_Moen_Haz_KosMostr.Name = "Nam_Moen_Haz_KosMostr";
            // 
            // Cd_Tafsl_Haz_KosMostr
            // 
            this.Cd_Tafsl_Haz_KosMostr.DataPropertyName = "Cd_Tafsl_Haz_KosMostr";
            this.Cd_Tafsl_Haz_KosMostr.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Haz_KosMostr.Name = "Cd_Tafsl_Haz_KosMostr";
            // 
            // Nam_Tafsl_Haz_KosMostr
            // 
            this.Nam_Tafsl_Haz_KosMostr.DataPropertyName = "Nam_Tafsl_Haz_KosMostr";
            this.Nam_Tafsl_Haz_KosMostr.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Haz_KosMostr.Name = "Nam_Tafsl_Haz_KosMostr";
            // 
            // Name_tbl_Hesab_Haz_KosMostr
            // 
            this.Name_tbl_Hesab_Haz_KosMostr.DataPropertyName = "Name_tbl_Hesab_Haz_KosMostr";
            this.Name_tbl_Hesab_Haz_KosMostr.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Haz_KosMostr.Visible = false;
            this.Name_tbl_Hesab_Haz_KosMostr.Name = "Name_tbl_Hesab_Haz_KosMostr";
            // 
            // ID_tbl_Hesab_Haz_KosMostr
            // 
            this.ID_tbl_Hesab_Haz_KosMostr.DataPropertyName = "ID_tbl_Hesab_Haz_KosMostr";
            this.ID_tbl_Hesab_Haz_KosMostr.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Haz_KosMostr.Name = "ID_tbl_Hesab_Haz_KosMostr";
            this.ID_tbl_Hesab_Haz_KosMostr.Visible = false;
            // 
            // Cd_Moen_Haz_GMzyMostr
            // 
            this.Cd_Moen_Haz_GMzyMostr.DataPropertyName = "Cd_Moen_Haz_GMzyMostr";
            this.Cd_Moen_Haz_GMzyMostr.HeaderText = "کد معین";
            this.Cd_Moen_Haz_GMzyMostr.Name = "Cd_Moen_Haz_GMzyMostr";
            // 
            // Nam_Moen_Haz_GMzyMostr
            // 
            this.Nam_Moen_Haz_GMzyMostr.DataPropertyName = "Nam_Moen_Haz_GMzyMostr";
            this.Nam_Moen_Haz_GMzyMostr.HeaderText = "نام معین";
            this.Nam_Moen_Haz_GMzyMostr.Name = "Nam_Moen_Haz_GMzyMostr";
            // 
            // Cd_Tafsl_Haz_GMzyMostr
            // 
            this.Cd_Tafsl_Haz_GMzyMostr.DataPropertyName = "Cd_Tafsl_Haz_GMzyMostr";
            this.Cd_Tafsl_Haz_GMzyMostr.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Haz_GMzyMostr.Name = "Cd_Tafsl_Haz_GMzyMostr";
            // 
            // Nam_Tafsl_Haz_GMzyMostr
            // 
            this.Nam_Tafsl_Haz_GMzyMostr.DataPropertyName = "Nam_Tafsl_Haz_GMzyMostr";
            this.Nam_Tafsl_Haz_GMzyMostr.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Haz_GMzyMostr.Name = "Nam_Tafsl_Haz_GMzyMostr";
            // 
            // Name_tbl_Hesab_Haz_GMzyMostr
            // 
            this.Name_tbl_Hesab_Haz_GMzyMostr.DataPropertyName = "Name_tbl_Hesab_Haz_GMzyMostr";
            this.Name_tbl_Hesab_Haz_GMzyMostr.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Haz_GMzyMostr.Visible = false;
            this.Name_tbl_Hesab_Haz_GMzyMostr.Name = "Name_tbl_Hesab_Haz_GMzyMostr";
            // 
            // ID_tbl_Hesab_Haz_GMzyMostr
            // 
            this.ID_tbl_Hesab_Haz_GMzyMostr.DataPropertyName = "ID_tbl_Hesab_Haz_GMzyMostr";
            this.ID_tbl_Hesab_Haz_GMzyMostr.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Haz_GMzyMostr.Name = "ID_tbl_Hesab_Haz_GMzyMostr";
            this.ID_tbl_Hesab_Haz_GMzyMostr.Visible = false;
            // 
            // Cd_Moen_Haz_GKosMostr
            // 
            this.Cd_Moen_Haz_GKosMostr.DataPropertyName = "Cd_Moen_Haz_GKosMostr";
            this.Cd_Moen_Haz_GKosMostr.HeaderText = "کد معین";
            this.Cd_Moen_Haz_GKosMostr.Name = "Cd_Moen_Haz_GKosMostr";
            // 
            // Nam_Moen_Haz_GKosMostr
            // 
            this.Nam_Moen_Haz_GKosMostr.DataPropertyName = "Nam_Moen_Haz_GKosMostr";
            this.Nam_Moen_Haz_GKosMostr.HeaderText = "نام معین";
            this.Nam_Moen_Haz_GKosMostr.Name = "Nam_Moen_Haz_GKosMostr";
            // 
            // Cd_Tafsl_Haz_GKosMostr
            // 
            this.Cd_Tafsl_Haz_GKosMostr.DataPropertyName = "Cd_Tafsl_Haz_GKosMostr";
            this.Cd_Tafsl_Haz_GKosMostr.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Haz_GKosMostr.Name = "Cd_Tafsl_Haz_GKosMostr";
            // 
            // Nam_Tafsl_Haz_GKosMostr
            // 
            this.Nam_Tafsl_Haz_GKosMostr.DataPropertyName = "Nam_Tafsl_Haz_GKosMostr";
            this.Nam_Tafsl_Haz_GKosMostr.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Haz_GKosMostr.Name = "Nam_Tafsl_Haz_GKosMostr";
            // 
            // Name_tbl_Hesab_Haz_GKosMostr
            // 
            this.Name_tbl_Hesab_Haz_GKosMostr.DataPropertyName = "Name_tbl_Hesab_Haz_GKosMostr";
            this.Name_tbl_Hesab_Haz_GKosMostr.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Haz_GKosMostr.Visible = false;
            this.Name_tbl_Hesab_Haz_GKosMostr.Name = "Name_tbl_Hesab_Haz_GKosMostr";
            // 
            // ID_tbl_Hesab_Haz_GKosMostr
            // 
            this.ID_tbl_Hesab_Haz_GKosMostr.DataPropertyName = "ID_tbl_Hesab_Haz_GKosMostr";
            this.ID_tbl_Hesab_Haz_GKosMostr.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Haz_GKosMostr.Name = "ID_tbl_Hesab_Haz_GKosMostr";
            this.ID_tbl_Hesab_Haz_GKosMostr.Visible = false;
            this.Load += new System.EventHandler(this.frmMazaya_Kosorat_Load);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.rdoMzyMostr1.CheckedChanged += new System.EventHandler(this.rdoMzyMostr1_CheckedChanged);
            this.rdoMzyMostr2.CheckedChanged += new System.EventHandler(this.rdoMzyMostr2_CheckedChanged);
            this.rdoMzyMostr3.CheckedChanged += new System.EventHandler(this.rdoMzyMostr3_CheckedChanged);
            this.chkBime_MzyMostr.CheckedChanged += new System.EventHandler(this.chkBime_MzyMostr_CheckedChanged);
            this.dgHaz_KosMostr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_KosMostr_CellDoubleClick);
            this.dgHaz_KosMostr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_KosMostr_KeyDown);
            this.btnSave_KosMostr.Click += new System.EventHandler(this.btnSave_KosMostr_Click);
            this.btnCancel_KosMostr.Click += new System.EventHandler(this.btnCancel_KosMostr_Click);
            this.dgKosorat_Mostr.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKosorat_Mostr_CellFormatting);
            this.dgKosorat_Mostr.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKosorat_Mostr_CellClick);
            this.txtSerach_KosMostr.TextChanged += new System.EventHandler(this.txtSerach_KosMostr_TextChanged);
            this.dgHaz_GKosMostr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_GKosMostr_CellDoubleClick);
            this.dgHaz_GKosMostr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_GKosMostr_KeyDown);
            this.btnSave_GKosMostr.Click += new System.EventHandler(this.btnSave_GKosMostr_Click);
            this.btnCancel_GKosMostr.Click += new System.EventHandler(this.btnCancel_GKosMostr_Click);
            this.dgKosorat_GMostr.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKosorat_GMostr_CellFormatting);
            this.dgKosorat_GMostr.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKosorat_GMostr_CellClick);
            this.txtSerach_GKosMostr.TextChanged += new System.EventHandler(this.txtSerach_GKosMostr_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMazaya_Kosorat_KeyDown);
            this.dgHaz_MzyMostr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_MzyMostr_CellDoubleClick);
            this.dgHaz_MzyMostr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_MzyMostr_KeyDown);
            this.btnSave_MzyMostr.Click += new System.EventHandler(this.btnSave_MzyMostr_Click);
            this.btnCancel_MzyMostr.Click += new System.EventHandler(this.btnCancel_MzyMostr_Click);
            this.dgMazayaye_Mostar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMazayaye_Mostar_CellFormatting);
            this.dgMazayaye_Mostar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMazayaye_Mostar_CellClick);
            this.txtSerach_MzyMostr.TextChanged += new System.EventHandler(this.txtSerach_MzyMostr_TextChanged);
            this.dgHaz_GMzyMostr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_GMzyMostr_CellDoubleClick);
            this.dgHaz_GMzyMostr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_GMzyMostr_KeyDown);
            this.btnSave_GMzyMostr.Click += new System.EventHandler(this.btnSave_GMzyMostr_Click);
            this.btnCancel_GMzyMostr.Click += new System.EventHandler(this.btnCancel_GMzyMostr_Click);
            this.dgMazayaye_GMostar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMazayaye_GMostar_CellFormatting);
            this.dgMazayaye_GMostar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMazayaye_GMostar_CellClick);
            this.txtSerach_GMzyMostr.TextChanged += new System.EventHandler(this.txtSerach_GMzyMostr_TextChanged);
            // 
            // frmMazaya_Kosorat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(900, 702);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmMazaya_Kosorat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "مزایا و کسورات مستمر و غیر مستمر";
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_Mostar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMazayaye_GMostar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_Mostr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKosorat_GMostr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_MzyMostr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_KosMostr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_GMzyMostr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz_GKosMostr)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
