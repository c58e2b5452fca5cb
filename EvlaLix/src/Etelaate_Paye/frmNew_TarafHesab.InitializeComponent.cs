/*
 * Builds the form's six tabs, nested employee tabs, grids and event wiring.
 */
namespace EvlaLix.Etelaate_Paye
{
    partial class frmNew_TarafHesab
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Suspends layout first and resumes it last, so placement happens once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNew_TarafHesab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.TCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbNational_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbJob_TarafHesab = new System.Windows.Forms.ComboBox();
            this.btnAdd_Job_TarafHesab = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.btnAdd_Group = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.DG_TarafHesab_Files = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extention_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Byte_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmShow = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.Path_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Files_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TMarrid_Date_TarafHesab = new System.Windows.Forms.MaskedTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.TBirthDay_TarafHesab = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo_Passive_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdo_Active_TarafHesab = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.btnFile_From_Scaner = new System.Windows.Forms.Button();
            this.btnFile_From_Computer = new System.Windows.Forms.Button();
            this.TCodeEgtesad_TarafHesab = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TName_TarafHesab = new System.Windows.Forms.TextBox();
            this.LblName_TarafHesab = new System.Windows.Forms.Label();
            this.TCodeMelli_TarafHesab = new System.Windows.Forms.TextBox();
            this.lbl_Code_Shenase_Melli = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbType_TarafHesab = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbType_Mande_AvalDore_Kharidar = new System.Windows.Forms.ComboBox();
            this.chkBzy_TarafHesab = new System.Windows.Forms.CheckBox();
            this.TMande_AvalDore_Kharidar = new System.Windows.Forms.TextBox();
            this.chkTamin_Konande_TarafHesab = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkKharidar_TarafHesab = new System.Windows.Forms.CheckBox();
            this.cmbType_Mande_AvalDore_TaminKonande = new System.Windows.Forms.ComboBox();
            this.TMande_AvalDore_TaminKonande = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtLocation_TarafHesab = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbOstan_Asli = new System.Windows.Forms.ComboBox();
            this.TTell_Asli = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TCodePosti_Asli = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TAddress_Asli = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbShahrostan_Asli = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbOstan1 = new System.Windows.Forms.ComboBox();
            this.TTell_MahaleKar_TarafHesab = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.TCodePosti_MahaleKar_TarafHesab = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TAddress_MahaleKar_TarafHesab = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbShahrostan1 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TCodePosti_Home_TarafHesab = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TAddress_Home_TarafHesab = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbOstan = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbShahrostan = new System.Windows.Forms.ComboBox();
            this.TTell_Home_TarafHesab = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnAdd_Ostan = new System.Windows.Forms.Button();
            this.btnAdd_Shahrostan = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.TWebsite_TarafHesab = new System.Windows.Forms.TextBox();
            this.TFax_TarafHesab = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TEmail_TarafHesab = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TChelPhone_TarafHesab = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.chkJelogiri_Had_Etebar_TarafHesab = new System.Windows.Forms.CheckBox();
            this.TSagf_Eteb_Snd_TarafHesab = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TSagf_Eteb_Ngd_TarafHesab = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbType_Hesab_Bank_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbBanch_Bank_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbBank_TarafHesab = new System.Windows.Forms.ComboBox();
            this.THesabNumber_TarafHesab = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnAdd_Type_Hesab_Bank_TarafHesab = new System.Windows.Forms.Button();
            this.btnAdd_Shobe_Bank_TarafHesab = new System.Windows.Forms.Button();
            this.btnAdd_Bank_TarafHesab = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.btnSave_Branch = new System.Windows.Forms.Button();
            this.cmbOstan_Branch = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.cmbShahr_Ostan_Branch = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txtCodePosti_Branch = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_State_Branch_DeActive = new System.Windows.Forms.RadioButton();
            this.rdo_State_Branch_Active = new System.Windows.Forms.RadioButton();
            this.txtLocation_Branch = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtAddress_Branch = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtEmail_Branch = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtFax_Branch = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtTell_Branch = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtName_responsible = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtName_Branch = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.dgBranch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_responsible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_Branch_Active = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_Branch_DeActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fax_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ostan_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shahr_Ostan_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_Branch = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Partner_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabKarmand = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.cmbTyp_Mal = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.TSabegeBime_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.TNumber_Bime_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.TNumber_BimeTakmily_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbType_Mande_AvalDore_Karmand = new System.Windows.Forms.ComboBox();
            this.TMande_AvalDore_Karmand = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label62 = new System.Windows.Forms.Label();
            this.txtDt_Es = new System.Windows.Forms.MaskedTextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtDt_Pay = new System.Windows.Forms.MaskedTextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbOstan_Sd = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cmbShahrostan_Sd = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cmbOstan_Tv = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cmbShahrostan_Tv = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.btnAdd_Ostan_Tv = new System.Windows.Forms.Button();
            this.TTedad_Takafol_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbMarrid_Karmand_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.TTedad_Farzand_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.TFathername_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.TShomare_Shenasname_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TSerial_Shenasname_Karmand_TarafHesab = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cmbSarbazy_Karmand_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbMadrakTahsily_Karmand_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbJensyat_Karmand_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAdd_SavabegKary = new System.Windows.Forms.Button();
            this.DG_SavabegKary_TarafHesab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SavabegKary_Begin_Date_TarafHesab = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.SavabegKary_End_Date_TarafHesab = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.SavabegKary_Totall_Days_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SavabegKaryk_Makan_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SavabegKary_Semat_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_Savabeg = new System.Windows.Forms.DataGridViewImageColumn();
            this.Id_Tbl_SavabegKary_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_Karmand_TarafHesab = new System.Windows.Forms.CheckBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnBack = new System.Windows.Forms.Button();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.pictureShow = new System.Windows.Forms.PictureBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_TarafHesab_Files)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBranch)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabKarmand.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_SavabegKary_TarafHesab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureShow)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.ItemSize = new System.Drawing.Size(98, 22);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(667, 403);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage1.Controls.Add(this.TCode_TarafHesab);
            this.tabPage1.Controls.Add(this.cmbNational_TarafHesab);
            this.tabPage1.Controls.Add(this.label56);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.cmbJob_TarafHesab);
            this.tabPage1.Controls.Add(this.btnAdd_Job_TarafHesab);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.cmbGroup);
            this.tabPage1.Controls.Add(this.btnAdd_Group);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label55);
            this.tabPage1.Controls.Add(this.label54);
            this.tabPage1.Controls.Add(this.label53);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.DG_TarafHesab_Files);
            this.tabPage1.Controls.Add(this.TMarrid_Date_TarafHesab);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.TBirthDay_TarafHesab);
            this.tabPage1.Controls.Add(this.label48);
            this.tabPage1.Controls.Add(this.groupPanel1);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.btnFile_From_Scaner);
            this.tabPage1.Controls.Add(this.btnFile_From_Computer);
            this.tabPage1.Controls.Add(this.TCodeEgtesad_TarafHesab);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.TName_TarafHesab);
            this.tabPage1.Controls.Add(this.LblName_TarafHesab);
            this.tabPage1.Controls.Add(this.TCodeMelli_TarafHesab);
            this.tabPage1.Controls.Add(this.lbl_Code_Shenase_Melli);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cmbType_TarafHesab);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(659, 373);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "    اطلاعات پایه    ";
            // 
            // TCode_TarafHesab
            // 
            this.TCode_TarafHesab.Location = new System.Drawing.Point(47, 84);
            this.TCode_TarafHesab.MaxLength = 22;
            this.TCode_TarafHesab.Name = "TCode_TarafHesab";
            this.TCode_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.TCode_TarafHesab.Cyvivan_TexBoxs_IsDigit = true;
            this.TCode_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.TCode_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.TCode_TarafHesab.Size = new System.Drawing.Size(131, 22);
            this.TCode_TarafHesab.TabIndex = 421;
            this.TCode_TarafHesab.Text = "0";
            // 
            // cmbNational_TarafHesab
            // 
            this.cmbNational_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNational_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNational_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNational_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbNational_TarafHesab.FormattingEnabled = true;
            this.cmbNational_TarafHesab.Items.AddRange(new object[] {
            "ایرانی",
            "خارجی"});
            this.cmbNational_TarafHesab.Location = new System.Drawing.Point(338, 82);
            this.cmbNational_TarafHesab.Name = "cmbNational_TarafHesab";
            this.cmbNational_TarafHesab.Size = new System.Drawing.Size(171, 22);
            this.cmbNational_TarafHesab.TabIndex = 419;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Location = new System.Drawing.Point(511, 87);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(40, 14);
            this.label56.TabIndex = 420;
            this.label56.Text = "ملیت :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(17, 328);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 418;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // cmbJob_TarafHesab
            // 
            this.cmbJob_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbJob_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbJob_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJob_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbJob_TarafHesab.FormattingEnabled = true;
            this.cmbJob_TarafHesab.Location = new System.Drawing.Point(72, 110);
            this.cmbJob_TarafHesab.Name = "cmbJob_TarafHesab";
            this.cmbJob_TarafHesab.Size = new System.Drawing.Size(106, 22);
            this.cmbJob_TarafHesab.TabIndex = 7;
            this.cmbJob_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbJob_TarafHesab_KeyDown);
            // 
            // btnAdd_Job_TarafHesab
            // 
            this.btnAdd_Job_TarafHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Job_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Job_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Job_TarafHesab.Image")));
            this.btnAdd_Job_TarafHesab.Location = new System.Drawing.Point(47, 110);
            this.btnAdd_Job_TarafHesab.Name = "btnAdd_Job_TarafHesab";
            this.btnAdd_Job_TarafHesab.Size = new System.Drawing.Size(23, 24);
            this.btnAdd_Job_TarafHesab.TabIndex = 8;
            this.btnAdd_Job_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Job_TarafHesab.UseVisualStyleBackColor = true;
            this.btnAdd_Job_TarafHesab.Click += new System.EventHandler(this.btnAdd_Job_TarafHesab_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(181, 115);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(42, 14);
            this.label28.TabIndex = 414;
            this.label28.Text = "شغل :";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(546, 51);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(14, 14);
            this.label24.TabIndex = 412;
            this.label24.Text = "*";
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.ForeColor = System.Drawing.Color.Black;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(364, 51);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(145, 22);
            this.cmbGroup.TabIndex = 1;
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGroup_KeyDown);
            // 
            // btnAdd_Group
            // 
            this.btnAdd_Group.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Group.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Group.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Group.Image")));
            this.btnAdd_Group.Location = new System.Drawing.Point(338, 50);
            this.btnAdd_Group.Name = "btnAdd_Group";
            this.btnAdd_Group.Size = new System.Drawing.Size(25, 24);
            this.btnAdd_Group.TabIndex = 2;
            this.btnAdd_Group.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Group.UseVisualStyleBackColor = true;
            this.btnAdd_Group.Click += new System.EventHandler(this.btnAdd_Group_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(511, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 14);
            this.label15.TabIndex = 410;
            this.label15.Text = "گروه :";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(273, 87);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(14, 14);
            this.label55.TabIndex = 405;
            this.label55.Text = "*";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.Red;
            this.label54.Location = new System.Drawing.Point(541, 22);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(14, 14);
            this.label54.TabIndex = 404;
            this.label54.Text = "*";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Location = new System.Drawing.Point(181, 87);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(94, 14);
            this.label53.TabIndex = 403;
            this.label53.Text = "کد طرف حساب :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(616, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 401;
            this.label11.Text = "*";
            // 
            // DG_TarafHesab_Files
            // 
            this.DG_TarafHesab_Files.AllowUserToAddRows = false;
            this.DG_TarafHesab_Files.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG_TarafHesab_Files.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG_TarafHesab_Files.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_TarafHesab_Files.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Desc_Files_TarafHesab,
            this.Extention_Files_TarafHesab,
            this.Byte_Files_TarafHesab,
            this.clmShow,
            this.clmDel,
            this.Path_Files_TarafHesab,
            this.ID_tbl_Files_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG_TarafHesab_Files.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG_TarafHesab_Files.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DG_TarafHesab_Files.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DG_TarafHesab_Files.Location = new System.Drawing.Point(3, 234);
            this.DG_TarafHesab_Files.MultiSelect = false;
            this.DG_TarafHesab_Files.Name = "DG_TarafHesab_Files";
            this.DG_TarafHesab_Files.RowHeadersVisible = false;
            this.DG_TarafHesab_Files.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DG_TarafHesab_Files.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.DG_TarafHesab_Files.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_TarafHesab_Files.Size = new System.Drawing.Size(653, 136);
            this.DG_TarafHesab_Files.TabIndex = 13;
            this.DG_TarafHesab_Files.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_TarafHesab_Files_CellClick);
            this.DG_TarafHesab_Files.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_TarafHesab_Files_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.Width = 45;
            // 
            // Desc_Files_TarafHesab
            // 
            this.Desc_Files_TarafHesab.DataPropertyName = "Desc_Files_TarafHesab";
            this.Desc_Files_TarafHesab.HeaderText = "توضیحات فـــــایل";
            this.Desc_Files_TarafHesab.Name = "Desc_Files_TarafHesab";
            this.Desc_Files_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Desc_Files_TarafHesab.Width = 500;
            // 
            // Extention_Files_TarafHesab
            // 
            this.Extention_Files_TarafHesab.DataPropertyName = "Extention_Files_TarafHesab";
            this.Extention_Files_TarafHesab.HeaderText = "پسوند فایل طرفحساب";
            this.Extention_Files_TarafHesab.Name = "Extention_Files_TarafHesab";
            this.Extention_Files_TarafHesab.Visible = false;
            this.Extention_Files_TarafHesab.Width = 140;
            // 
            // Byte_Files_TarafHesab
            // 
            this.Byte_Files_TarafHesab.DataPropertyName = "Byte_Files_TarafHesab";
            this.Byte_Files_TarafHesab.HeaderText = "فایل طرفحساب";
            this.Byte_Files_TarafHesab.Name = "Byte_Files_TarafHesab";
            this.Byte_Files_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Byte_Files_TarafHesab.Visible = false;
            this.Byte_Files_TarafHesab.Width = 180;
            // 
            // clmShow
            // 
            this.clmShow.DataPropertyName = "clmShow";
            this.clmShow.HeaderText = "نمایش";
            this.clmShow.Name = "clmShow";
            this.clmShow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmShow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmShow.Width = 48;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 45;
            // 
            // Path_Files_TarafHesab
            // 
            this.Path_Files_TarafHesab.DataPropertyName = "Path_Files_TarafHesab";
            this.Path_Files_TarafHesab.HeaderText = "مسیر فایل انتخاب شده";
            this.Path_Files_TarafHesab.Name = "Path_Files_TarafHesab";
            this.Path_Files_TarafHesab.Visible = false;
            // 
            // ID_tbl_Files_TarafHesab
            // 
            this.ID_tbl_Files_TarafHesab.DataPropertyName = "ID_tbl_Files_TarafHesab";
            this.ID_tbl_Files_TarafHesab.HeaderText = "کد جدول فایل های طرف حساب";
            this.ID_tbl_Files_TarafHesab.Name = "ID_tbl_Files_TarafHesab";
            this.ID_tbl_Files_TarafHesab.Visible = false;
            this.ID_tbl_Files_TarafHesab.Width = 130;
            // 
            // TMarrid_Date_TarafHesab
            // 
            this.TMarrid_Date_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TMarrid_Date_TarafHesab.Location = new System.Drawing.Point(47, 138);
            this.TMarrid_Date_TarafHesab.Mask = "####/##/##";
            this.TMarrid_Date_TarafHesab.Name = "TMarrid_Date_TarafHesab";
            this.TMarrid_Date_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TMarrid_Date_TarafHesab.Size = new System.Drawing.Size(131, 22);
            this.TMarrid_Date_TarafHesab.TabIndex = 9;
            this.TMarrid_Date_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMarrid_Date_TarafHesab_KeyDown);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(181, 142);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(69, 14);
            this.label39.TabIndex = 326;
            this.label39.Text = "تاریخ ازدواج :";
            // 
            // TBirthDay_TarafHesab
            // 
            this.TBirthDay_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TBirthDay_TarafHesab.Location = new System.Drawing.Point(47, 166);
            this.TBirthDay_TarafHesab.Mask = "####/##/##";
            this.TBirthDay_TarafHesab.Name = "TBirthDay_TarafHesab";
            this.TBirthDay_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TBirthDay_TarafHesab.Size = new System.Drawing.Size(131, 22);
            this.TBirthDay_TarafHesab.TabIndex = 10;
            this.TBirthDay_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBirthDay_TarafHesab_KeyDown);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(181, 171);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(59, 14);
            this.label48.TabIndex = 324;
            this.label48.Text = "تاریخ تولد :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdo_Passive_TarafHesab);
            this.groupPanel1.Controls.Add(this.rdo_Active_TarafHesab);
            this.groupPanel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel1.Location = new System.Drawing.Point(47, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(210, 53);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 14;
            this.groupPanel1.Text = "وضعیت";
            // 
            // rdo_Passive_TarafHesab
            // 
            this.rdo_Passive_TarafHesab.AutoSize = true;
            this.rdo_Passive_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Passive_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.rdo_Passive_TarafHesab.Location = new System.Drawing.Point(3, 10);
            this.rdo_Passive_TarafHesab.Name = "rdo_Passive_TarafHesab";
            this.rdo_Passive_TarafHesab.Size = new System.Drawing.Size(80, 17);
            this.rdo_Passive_TarafHesab.TabIndex = 1;
            this.rdo_Passive_TarafHesab.TabStop = true;
            this.rdo_Passive_TarafHesab.Text = "لیست سیاه";
            this.rdo_Passive_TarafHesab.UseVisualStyleBackColor = false;
            // 
            // rdo_Active_TarafHesab
            // 
            this.rdo_Active_TarafHesab.AutoSize = true;
            this.rdo_Active_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Active_TarafHesab.Checked = true;
            this.rdo_Active_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.rdo_Active_TarafHesab.Location = new System.Drawing.Point(133, 10);
            this.rdo_Active_TarafHesab.Name = "rdo_Active_TarafHesab";
            this.rdo_Active_TarafHesab.Size = new System.Drawing.Size(46, 17);
            this.rdo_Active_TarafHesab.TabIndex = 0;
            this.rdo_Active_TarafHesab.TabStop = true;
            this.rdo_Active_TarafHesab.Text = "فعال";
            this.rdo_Active_TarafHesab.UseVisualStyleBackColor = false;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(46, 193);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(548, 1);
            this.label26.TabIndex = 242;
            // 
            // btnFile_From_Scaner
            // 
            this.btnFile_From_Scaner.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnFile_From_Scaner.ForeColor = System.Drawing.Color.Black;
            this.btnFile_From_Scaner.Image = ((System.Drawing.Image)(resources.GetObject("btnFile_From_Scaner.Image")));
            this.btnFile_From_Scaner.Location = new System.Drawing.Point(280, 201);
            this.btnFile_From_Scaner.Name = "btnFile_From_Scaner";
            this.btnFile_From_Scaner.Size = new System.Drawing.Size(200, 27);
            this.btnFile_From_Scaner.TabIndex = 12;
            this.btnFile_From_Scaner.Text = "بارگذاری فایل از دستگاه اسکنر";
            this.btnFile_From_Scaner.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFile_From_Scaner.UseVisualStyleBackColor = true;
            this.btnFile_From_Scaner.Click += new System.EventHandler(this.btnFile_From_Scaner_Click);
            // 
            // btnFile_From_Computer
            // 
            this.btnFile_From_Computer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnFile_From_Computer.ForeColor = System.Drawing.Color.Black;
            this.btnFile_From_Computer.Image = ((System.Drawing.Image)(resources.GetObject("btnFile_From_Computer.Image")));
            this.btnFile_From_Computer.Location = new System.Drawing.Point(482, 201);
            this.btnFile_From_Computer.Name = "btnFile_From_Computer";
            this.btnFile_From_Computer.Size = new System.Drawing.Size(162, 27);
            this.btnFile_From_Computer.TabIndex = 11;
            this.btnFile_From_Computer.Text = "انتخاب فایل از سیستم";
            this.btnFile_From_Computer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFile_From_Computer.UseVisualStyleBackColor = true;
            this.btnFile_From_Computer.Click += new System.EventHandler(this.btnFile_From_Computer_Click);
            // 
            // TCodeEgtesad_TarafHesab
            // 
            this.TCodeEgtesad_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TCodeEgtesad_TarafHesab.Location = new System.Drawing.Point(338, 166);
            this.TCodeEgtesad_TarafHesab.MaxLength = 15;
            this.TCodeEgtesad_TarafHesab.Name = "TCodeEgtesad_TarafHesab";
            this.TCodeEgtesad_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCodeEgtesad_TarafHesab.Size = new System.Drawing.Size(171, 22);
            this.TCodeEgtesad_TarafHesab.TabIndex = 5;
            this.TCodeEgtesad_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCodeEgtesad_TarafHesab_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(512, 171);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 14);
            this.label12.TabIndex = 234;
            this.label12.Text = "کد اقتصادی :";
            // 
            // TName_TarafHesab
            // 
            this.TName_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TName_TarafHesab.Location = new System.Drawing.Point(338, 110);
            this.TName_TarafHesab.MaxLength = 150;
            this.TName_TarafHesab.Name = "TName_TarafHesab";
            this.TName_TarafHesab.Size = new System.Drawing.Size(171, 22);
            this.TName_TarafHesab.TabIndex = 3;
            this.TName_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_TarafHesab_KeyDown);
            // 
            // LblName_TarafHesab
            // 
            this.LblName_TarafHesab.AutoSize = true;
            this.LblName_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.LblName_TarafHesab.Location = new System.Drawing.Point(511, 115);
            this.LblName_TarafHesab.Name = "LblName_TarafHesab";
            this.LblName_TarafHesab.Size = new System.Drawing.Size(107, 14);
            this.LblName_TarafHesab.TabIndex = 208;
            this.LblName_TarafHesab.Text = "نام و نام خانوادگی :";
            // 
            // TCodeMelli_TarafHesab
            // 
            this.TCodeMelli_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TCodeMelli_TarafHesab.Location = new System.Drawing.Point(338, 138);
            this.TCodeMelli_TarafHesab.MaxLength = 20;
            this.TCodeMelli_TarafHesab.Name = "TCodeMelli_TarafHesab";
            this.TCodeMelli_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCodeMelli_TarafHesab.Size = new System.Drawing.Size(171, 22);
            this.TCodeMelli_TarafHesab.TabIndex = 4;
            this.TCodeMelli_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCodeMelli_TarafHesab_KeyDown);
            this.TCodeMelli_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCodeMelli_TarafHesab_KeyPress);
            // 
            // lbl_Code_Shenase_Melli
            // 
            this.lbl_Code_Shenase_Melli.AutoSize = true;
            this.lbl_Code_Shenase_Melli.ForeColor = System.Drawing.Color.Black;
            this.lbl_Code_Shenase_Melli.Location = new System.Drawing.Point(511, 142);
            this.lbl_Code_Shenase_Melli.Name = "lbl_Code_Shenase_Melli";
            this.lbl_Code_Shenase_Melli.Size = new System.Drawing.Size(54, 14);
            this.lbl_Code_Shenase_Melli.TabIndex = 210;
            this.lbl_Code_Shenase_Melli.Text = "کد ملی :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(511, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 14);
            this.label6.TabIndex = 205;
            this.label6.Text = "نوع :";
            // 
            // cmbType_TarafHesab
            // 
            this.cmbType_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbType_TarafHesab.FormattingEnabled = true;
            this.cmbType_TarafHesab.Items.AddRange(new object[] {
            "شخصی حقیقی",
            "حقوقی"});
            this.cmbType_TarafHesab.Location = new System.Drawing.Point(338, 18);
            this.cmbType_TarafHesab.Name = "cmbType_TarafHesab";
            this.cmbType_TarafHesab.Size = new System.Drawing.Size(171, 22);
            this.cmbType_TarafHesab.TabIndex = 0;
            this.cmbType_TarafHesab.SelectedIndexChanged += new System.EventHandler(this.cmbType_TarafHesab_SelectedIndexChanged);
            this.cmbType_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_TarafHesab_KeyDown);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage2.Controls.Add(this.cmbType_Mande_AvalDore_Kharidar);
            this.tabPage2.Controls.Add(this.chkBzy_TarafHesab);
            this.tabPage2.Controls.Add(this.TMande_AvalDore_Kharidar);
            this.tabPage2.Controls.Add(this.chkTamin_Konande_TarafHesab);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.chkKharidar_TarafHesab);
            this.tabPage2.Controls.Add(this.cmbType_Mande_AvalDore_TaminKonande);
            this.tabPage2.Controls.Add(this.TMande_AvalDore_TaminKonande);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(659, 373);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "   نوع طرف حساب   ";
            // 
            // cmbType_Mande_AvalDore_Kharidar
            // 
            this.cmbType_Mande_AvalDore_Kharidar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_Kharidar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_Kharidar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_Kharidar.Enabled = false;
            this.cmbType_Mande_AvalDore_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_Kharidar.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_Kharidar.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_Kharidar.Location = new System.Drawing.Point(77, 58);
            this.cmbType_Mande_AvalDore_Kharidar.Name = "cmbType_Mande_AvalDore_Kharidar";
            this.cmbType_Mande_AvalDore_Kharidar.Size = new System.Drawing.Size(106, 22);
            this.cmbType_Mande_AvalDore_Kharidar.TabIndex = 2;
            this.cmbType_Mande_AvalDore_Kharidar.SelectedIndexChanged += new System.EventHandler(this.cmbType_Mande_AvalDore_Kharidar_SelectedIndexChanged);
            this.cmbType_Mande_AvalDore_Kharidar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Mande_AvalDore_Kharidar_KeyDown);
            // 
            // chkBzy_TarafHesab
            // 
            this.chkBzy_TarafHesab.AutoSize = true;
            this.chkBzy_TarafHesab.Enabled = false;
            this.chkBzy_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.chkBzy_TarafHesab.Location = new System.Drawing.Point(526, 135);
            this.chkBzy_TarafHesab.Name = "chkBzy_TarafHesab";
            this.chkBzy_TarafHesab.Size = new System.Drawing.Size(61, 18);
            this.chkBzy_TarafHesab.TabIndex = 4;
            this.chkBzy_TarafHesab.Text = "بازاریاب";
            this.chkBzy_TarafHesab.UseVisualStyleBackColor = true;
            // 
            // TMande_AvalDore_Kharidar
            // 
            this.TMande_AvalDore_Kharidar.Enabled = false;
            this.TMande_AvalDore_Kharidar.ForeColor = System.Drawing.Color.Black;
            this.TMande_AvalDore_Kharidar.Location = new System.Drawing.Point(187, 58);
            this.TMande_AvalDore_Kharidar.MaxLength = 23;
            this.TMande_AvalDore_Kharidar.Name = "TMande_AvalDore_Kharidar";
            this.TMande_AvalDore_Kharidar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TMande_AvalDore_Kharidar.ShortcutsEnabled = false;
            this.TMande_AvalDore_Kharidar.Size = new System.Drawing.Size(152, 22);
            this.TMande_AvalDore_Kharidar.TabIndex = 1;
            this.TMande_AvalDore_Kharidar.Text = "0";
            this.TMande_AvalDore_Kharidar.TextChanged += new System.EventHandler(this.TMande_AvalDore_Kharidar_TextChanged);
            this.TMande_AvalDore_Kharidar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMande_AvalDore_Kharidar_KeyDown);
            this.TMande_AvalDore_Kharidar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMande_AvalDore_Kharidar_KeyPress);
            // 
            // chkTamin_Konande_TarafHesab
            // 
            this.chkTamin_Konande_TarafHesab.AutoSize = true;
            this.chkTamin_Konande_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.chkTamin_Konande_TarafHesab.Location = new System.Drawing.Point(504, 93);
            this.chkTamin_Konande_TarafHesab.Name = "chkTamin_Konande_TarafHesab";
            this.chkTamin_Konande_TarafHesab.Size = new System.Drawing.Size(83, 18);
            this.chkTamin_Konande_TarafHesab.TabIndex = 1;
            this.chkTamin_Konande_TarafHesab.Text = "تامین کننده";
            this.chkTamin_Konande_TarafHesab.UseVisualStyleBackColor = true;
            this.chkTamin_Konande_TarafHesab.CheckedChanged += new System.EventHandler(this.chkTamin_Konande_TarafHesab_CheckedChanged);
            this.chkTamin_Konande_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkTamin_Konande_TarafHesab_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(339, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 14);
            this.label7.TabIndex = 295;
            this.label7.Text = "مانده اول دوره مشتری :";
            // 
            // chkKharidar_TarafHesab
            // 
            this.chkKharidar_TarafHesab.AutoSize = true;
            this.chkKharidar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.chkKharidar_TarafHesab.Location = new System.Drawing.Point(523, 60);
            this.chkKharidar_TarafHesab.Name = "chkKharidar_TarafHesab";
            this.chkKharidar_TarafHesab.Size = new System.Drawing.Size(64, 18);
            this.chkKharidar_TarafHesab.TabIndex = 0;
            this.chkKharidar_TarafHesab.Text = "مشتری";
            this.chkKharidar_TarafHesab.UseVisualStyleBackColor = true;
            this.chkKharidar_TarafHesab.CheckedChanged += new System.EventHandler(this.chkKharidar_TarafHesab_CheckedChanged);
            this.chkKharidar_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkKharidar_TarafHesab_KeyDown);
            // 
            // cmbType_Mande_AvalDore_TaminKonande
            // 
            this.cmbType_Mande_AvalDore_TaminKonande.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_TaminKonande.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_TaminKonande.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
            this.cmbType_Mande_AvalDore_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_TaminKonande.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_TaminKonande.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_TaminKonande.Location = new System.Drawing.Point(77, 91);
            this.cmbType_Mande_AvalDore_TaminKonande.Name = "cmbType_Mande_AvalDore_TaminKonande";
            this.cmbType_Mande_AvalDore_TaminKonande.Size = new System.Drawing.Size(107, 22);
            this.cmbType_Mande_AvalDore_TaminKonande.TabIndex = 3;
            this.cmbType_Mande_AvalDore_TaminKonande.SelectedIndexChanged += new System.EventHandler(this.cmbType_Mande_AvalDore_TaminKonande_SelectedIndexChanged);
            this.cmbType_Mande_AvalDore_TaminKonande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Mande_AvalDore_TaminKonande_KeyDown);
            // 
            // TMande_AvalDore_TaminKonande
            // 
            this.TMande_AvalDore_TaminKonande.Enabled = false;
            this.TMande_AvalDore_TaminKonande.ForeColor = System.Drawing.Color.Black;
            this.TMande_AvalDore_TaminKonande.Location = new System.Drawing.Point(187, 91);
            this.TMande_AvalDore_TaminKonande.MaxLength = 23;
            this.TMande_AvalDore_TaminKonande.Name = "TMande_AvalDore_TaminKonande";
            this.TMande_AvalDore_TaminKonande.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TMande_AvalDore_TaminKonande.ShortcutsEnabled = false;
            this.TMande_AvalDore_TaminKonande.Size = new System.Drawing.Size(152, 22);
            this.TMande_AvalDore_TaminKonande.TabIndex = 2;
            this.TMande_AvalDore_TaminKonande.Text = "0";
            this.TMande_AvalDore_TaminKonande.TextChanged += new System.EventHandler(this.TMande_AvalDore_TaminKonande_TextChanged);
            this.TMande_AvalDore_TaminKonande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMande_AvalDore_TaminKonande_KeyDown);
            this.TMande_AvalDore_TaminKonande.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMande_AvalDore_TaminKonande_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(339, 94);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(147, 14);
            this.label17.TabIndex = 292;
            this.label17.Text = "مانده اول دوره تامین کننده :";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage3.Controls.Add(this.txtLocation_TarafHesab);
            this.tabPage3.Controls.Add(this.label76);
            this.tabPage3.Controls.Add(this.groupPanel2);
            this.tabPage3.Controls.Add(this.groupPanel6);
            this.tabPage3.Controls.Add(this.groupPanel5);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.TWebsite_TarafHesab);
            this.tabPage3.Controls.Add(this.TFax_TarafHesab);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.TEmail_TarafHesab);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.TChelPhone_TarafHesab);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(659, 373);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "  نشانی، تلفن و ...   ";
            // 
            // txtLocation_TarafHesab
            // 
            this.txtLocation_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.txtLocation_TarafHesab.Location = new System.Drawing.Point(3, 14);
            this.txtLocation_TarafHesab.MaxLength = 200;
            this.txtLocation_TarafHesab.Name = "txtLocation_TarafHesab";
            this.txtLocation_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLocation_TarafHesab.Size = new System.Drawing.Size(165, 22);
            this.txtLocation_TarafHesab.TabIndex = 2;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Location = new System.Drawing.Point(168, 17);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(87, 14);
            this.label76.TabIndex = 288;
            this.label76.Text = "موقعیت مکانی :";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cmbOstan_Asli);
            this.groupPanel2.Controls.Add(this.TTell_Asli);
            this.groupPanel2.Controls.Add(this.label23);
            this.groupPanel2.Controls.Add(this.TCodePosti_Asli);
            this.groupPanel2.Controls.Add(this.label30);
            this.groupPanel2.Controls.Add(this.TAddress_Asli);
            this.groupPanel2.Controls.Add(this.label31);
            this.groupPanel2.Controls.Add(this.label32);
            this.groupPanel2.Controls.Add(this.cmbShahrostan_Asli);
            this.groupPanel2.Controls.Add(this.label49);
            this.groupPanel2.Location = new System.Drawing.Point(45, 268);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(558, 101);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 286;
            this.groupPanel2.Text = "آدرس اصلی";
            // 
            // cmbOstan_Asli
            // 
            this.cmbOstan_Asli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan_Asli.FormattingEnabled = true;
            this.cmbOstan_Asli.Location = new System.Drawing.Point(310, 3);
            this.cmbOstan_Asli.Name = "cmbOstan_Asli";
            this.cmbOstan_Asli.Size = new System.Drawing.Size(167, 22);
            this.cmbOstan_Asli.TabIndex = 0;
            this.cmbOstan_Asli.SelectedIndexChanged += new System.EventHandler(this.cmbOstan_Asli_SelectedIndexChanged);
            // 
            // TTell_Asli
            // 
            this.TTell_Asli.ForeColor = System.Drawing.Color.Black;
            this.TTell_Asli.Location = new System.Drawing.Point(4, 29);
            this.TTell_Asli.MaxLength = 20;
            this.TTell_Asli.Name = "TTell_Asli";
            this.TTell_Asli.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TTell_Asli.Size = new System.Drawing.Size(186, 22);
            this.TTell_Asli.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(191, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(69, 14);
            this.label23.TabIndex = 254;
            this.label23.Text = "تلفن اصلی :";
            // 
            // TCodePosti_Asli
            // 
            this.TCodePosti_Asli.ForeColor = System.Drawing.Color.Black;
            this.TCodePosti_Asli.Location = new System.Drawing.Point(310, 29);
            this.TCodePosti_Asli.MaxLength = 20;
            this.TCodePosti_Asli.Name = "TCodePosti_Asli";
            this.TCodePosti_Asli.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCodePosti_Asli.Size = new System.Drawing.Size(167, 22);
            this.TCodePosti_Asli.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(476, 32);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 14);
            this.label30.TabIndex = 251;
            this.label30.Text = "کد پستی :";
            // 
            // TAddress_Asli
            // 
            this.TAddress_Asli.ForeColor = System.Drawing.Color.Black;
            this.TAddress_Asli.Location = new System.Drawing.Point(3, 54);
            this.TAddress_Asli.MaxLength = 300;
            this.TAddress_Asli.Name = "TAddress_Asli";
            this.TAddress_Asli.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TAddress_Asli.Size = new System.Drawing.Size(474, 22);
            this.TAddress_Asli.TabIndex = 4;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(477, 57);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(50, 14);
            this.label31.TabIndex = 252;
            this.label31.Text = "نشانی :";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(476, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 14);
            this.label32.TabIndex = 244;
            this.label32.Text = "استان :";
            // 
            // cmbShahrostan_Asli
            // 
            this.cmbShahrostan_Asli.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan_Asli.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan_Asli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan_Asli.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan_Asli.FormattingEnabled = true;
            this.cmbShahrostan_Asli.Location = new System.Drawing.Point(4, 2);
            this.cmbShahrostan_Asli.Name = "cmbShahrostan_Asli";
            this.cmbShahrostan_Asli.Size = new System.Drawing.Size(186, 22);
            this.cmbShahrostan_Asli.TabIndex = 1;
            this.cmbShahrostan_Asli.SelectedIndexChanged += new System.EventHandler(this.cmbShahrostan_Asli_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(191, 6);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(67, 14);
            this.label49.TabIndex = 247;
            this.label49.Text = "شهرستان :";
            // 
            // groupPanel6
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.cmbOstan1);
            this.groupPanel6.Controls.Add(this.TTell_MahaleKar_TarafHesab);
            this.groupPanel6.Controls.Add(this.label27);
            this.groupPanel6.Controls.Add(this.TCodePosti_MahaleKar_TarafHesab);
            this.groupPanel6.Controls.Add(this.label3);
            this.groupPanel6.Controls.Add(this.TAddress_MahaleKar_TarafHesab);
            this.groupPanel6.Controls.Add(this.label9);
            this.groupPanel6.Controls.Add(this.label21);
            this.groupPanel6.Controls.Add(this.cmbShahrostan1);
            this.groupPanel6.Controls.Add(this.label29);
            this.groupPanel6.Location = new System.Drawing.Point(45, 167);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(558, 101);
            this.groupPanel6.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel6.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 5;
            this.groupPanel6.Text = "آدرس محل کار";
            // 
            // cmbOstan1
            // 
            this.cmbOstan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan1.FormattingEnabled = true;
            this.cmbOstan1.Location = new System.Drawing.Point(310, 3);
            this.cmbOstan1.Name = "cmbOstan1";
            this.cmbOstan1.Size = new System.Drawing.Size(167, 22);
            this.cmbOstan1.TabIndex = 0;
            this.cmbOstan1.SelectedIndexChanged += new System.EventHandler(this.cmbOstan1_SelectedIndexChanged);
            this.cmbOstan1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOstan1_KeyDown);
            // 
            // TTell_MahaleKar_TarafHesab
            // 
            this.TTell_MahaleKar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TTell_MahaleKar_TarafHesab.Location = new System.Drawing.Point(4, 29);
            this.TTell_MahaleKar_TarafHesab.MaxLength = 20;
            this.TTell_MahaleKar_TarafHesab.Name = "TTell_MahaleKar_TarafHesab";
            this.TTell_MahaleKar_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TTell_MahaleKar_TarafHesab.Size = new System.Drawing.Size(186, 22);
            this.TTell_MahaleKar_TarafHesab.TabIndex = 3;
            this.TTell_MahaleKar_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTell_MahaleKar_TarafHesab_KeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(191, 32);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(82, 14);
            this.label27.TabIndex = 254;
            this.label27.Text = "تلفن محل کار :";
            // 
            // TCodePosti_MahaleKar_TarafHesab
            // 
            this.TCodePosti_MahaleKar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TCodePosti_MahaleKar_TarafHesab.Location = new System.Drawing.Point(310, 29);
            this.TCodePosti_MahaleKar_TarafHesab.MaxLength = 20;
            this.TCodePosti_MahaleKar_TarafHesab.Name = "TCodePosti_MahaleKar_TarafHesab";
            this.TCodePosti_MahaleKar_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCodePosti_MahaleKar_TarafHesab.Size = new System.Drawing.Size(167, 22);
            this.TCodePosti_MahaleKar_TarafHesab.TabIndex = 2;
            this.TCodePosti_MahaleKar_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCodePosti_MahaleKar_TarafHesab_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(476, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 14);
            this.label3.TabIndex = 251;
            this.label3.Text = "کد پستی :";
            // 
            // TAddress_MahaleKar_TarafHesab
            // 
            this.TAddress_MahaleKar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TAddress_MahaleKar_TarafHesab.Location = new System.Drawing.Point(3, 54);
            this.TAddress_MahaleKar_TarafHesab.MaxLength = 300;
            this.TAddress_MahaleKar_TarafHesab.Name = "TAddress_MahaleKar_TarafHesab";
            this.TAddress_MahaleKar_TarafHesab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TAddress_MahaleKar_TarafHesab.Size = new System.Drawing.Size(474, 22);
            this.TAddress_MahaleKar_TarafHesab.TabIndex = 4;
            this.TAddress_MahaleKar_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TAddress_MahaleKar_TarafHesab_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(477, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 14);
            this.label9.TabIndex = 252;
            this.label9.Text = "نشانی :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(476, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(46, 14);
            this.label21.TabIndex = 244;
            this.label21.Text = "استان :";
            // 
            // cmbShahrostan1
            // 
            this.cmbShahrostan1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan1.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan1.FormattingEnabled = true;
            this.cmbShahrostan1.Location = new System.Drawing.Point(4, 2);
            this.cmbShahrostan1.Name = "cmbShahrostan1";
            this.cmbShahrostan1.Size = new System.Drawing.Size(186, 22);
            this.cmbShahrostan1.TabIndex = 1;
            this.cmbShahrostan1.SelectedIndexChanged += new System.EventHandler(this.cmbShahrostan1_SelectedIndexChanged);
            this.cmbShahrostan1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShahrostan1_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(191, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(67, 14);
            this.label29.TabIndex = 247;
            this.label29.Text = "شهرستان :";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.TCodePosti_Home_TarafHesab);
            this.groupPanel5.Controls.Add(this.label19);
            this.groupPanel5.Controls.Add(this.TAddress_Home_TarafHesab);
            this.groupPanel5.Controls.Add(this.label18);
            this.groupPanel5.Controls.Add(this.cmbOstan);
            this.groupPanel5.Controls.Add(this.label20);
            this.groupPanel5.Controls.Add(this.label1);
            this.groupPanel5.Controls.Add(this.cmbShahrostan);
            this.groupPanel5.Controls.Add(this.TTell_Home_TarafHesab);
            this.groupPanel5.Controls.Add(this.label13);
            this.groupPanel5.Controls.Add(this.btnAdd_Ostan);
            this.groupPanel5.Controls.Add(this.btnAdd_Shahrostan);
            this.groupPanel5.Location = new System.Drawing.Point(45, 66);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(558, 101);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 285;
            this.groupPanel5.Text = "آدرس منزل";
            // 
            // TCodePosti_Home_TarafHesab
            // 
            this.TCodePosti_Home_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TCodePosti_Home_TarafHesab.Location = new System.Drawing.Point(310, 29);
            this.TCodePosti_Home_TarafHesab.MaxLength = 20;
            this.TCodePosti_Home_TarafHesab.Name = "TCodePosti_Home_TarafHesab";
            this.TCodePosti_Home_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCodePosti_Home_TarafHesab.Size = new System.Drawing.Size(169, 22);
            this.TCodePosti_Home_TarafHesab.TabIndex = 2;
            this.TCodePosti_Home_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCodePosti_Home_TarafHesab_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(478, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 14);
            this.label19.TabIndex = 251;
            this.label19.Text = "کد پستی :";
            // 
            // TAddress_Home_TarafHesab
            // 
            this.TAddress_Home_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TAddress_Home_TarafHesab.Location = new System.Drawing.Point(4, 55);
            this.TAddress_Home_TarafHesab.MaxLength = 300;
            this.TAddress_Home_TarafHesab.Name = "TAddress_Home_TarafHesab";
            this.TAddress_Home_TarafHesab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TAddress_Home_TarafHesab.Size = new System.Drawing.Size(475, 22);
            this.TAddress_Home_TarafHesab.TabIndex = 4;
            this.TAddress_Home_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TAddress_Home_TarafHesab_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(479, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 14);
            this.label18.TabIndex = 252;
            this.label18.Text = "نشانی :";
            // 
            // cmbOstan
            // 
            this.cmbOstan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOstan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOstan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan.ForeColor = System.Drawing.Color.Black;
            this.cmbOstan.FormattingEnabled = true;
            this.cmbOstan.Location = new System.Drawing.Point(339, 3);
            this.cmbOstan.Name = "cmbOstan";
            this.cmbOstan.Size = new System.Drawing.Size(140, 22);
            this.cmbOstan.TabIndex = 0;
            this.cmbOstan.SelectedIndexChanged += new System.EventHandler(this.cmbOstan_SelectedIndexChanged);
            this.cmbOstan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOstan_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(478, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 14);
            this.label20.TabIndex = 244;
            this.label20.Text = "استان :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(194, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 242;
            this.label1.Text = "تلفن خانه :";
            // 
            // cmbShahrostan
            // 
            this.cmbShahrostan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan.FormattingEnabled = true;
            this.cmbShahrostan.Location = new System.Drawing.Point(34, 2);
            this.cmbShahrostan.Name = "cmbShahrostan";
            this.cmbShahrostan.Size = new System.Drawing.Size(158, 22);
            this.cmbShahrostan.TabIndex = 1;
            this.cmbShahrostan.SelectedIndexChanged += new System.EventHandler(this.cmbShahrostan_SelectedIndexChanged);
            this.cmbShahrostan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShahrostan_KeyDown);
            // 
            // TTell_Home_TarafHesab
            // 
            this.TTell_Home_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TTell_Home_TarafHesab.Location = new System.Drawing.Point(4, 29);
            this.TTell_Home_TarafHesab.MaxLength = 20;
            this.TTell_Home_TarafHesab.Name = "TTell_Home_TarafHesab";
            this.TTell_Home_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TTell_Home_TarafHesab.Size = new System.Drawing.Size(188, 22);
            this.TTell_Home_TarafHesab.TabIndex = 3;
            this.TTell_Home_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTell_Home_TarafHesab_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(194, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 14);
            this.label13.TabIndex = 247;
            this.label13.Text = "شهرستان :";
            // 
            // btnAdd_Ostan
            // 
            this.btnAdd_Ostan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Ostan.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Ostan.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Ostan.Image")));
            this.btnAdd_Ostan.Location = new System.Drawing.Point(310, 2);
            this.btnAdd_Ostan.Name = "btnAdd_Ostan";
            this.btnAdd_Ostan.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Ostan.TabIndex = 1;
            this.btnAdd_Ostan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Ostan.UseVisualStyleBackColor = true;
            this.btnAdd_Ostan.Click += new System.EventHandler(this.btnAdd_Ostan_Click);
            // 
            // btnAdd_Shahrostan
            // 
            this.btnAdd_Shahrostan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Shahrostan.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Shahrostan.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Shahrostan.Image")));
            this.btnAdd_Shahrostan.Location = new System.Drawing.Point(3, 1);
            this.btnAdd_Shahrostan.Name = "btnAdd_Shahrostan";
            this.btnAdd_Shahrostan.Size = new System.Drawing.Size(29, 24);
            this.btnAdd_Shahrostan.TabIndex = 3;
            this.btnAdd_Shahrostan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Shahrostan.UseVisualStyleBackColor = true;
            this.btnAdd_Shahrostan.Click += new System.EventHandler(this.btnAdd_Shahrostan_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(333, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 14);
            this.label5.TabIndex = 216;
            this.label5.Text = "آدرس وبسایت :";
            // 
            // TWebsite_TarafHesab
            // 
            this.TWebsite_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TWebsite_TarafHesab.Location = new System.Drawing.Point(3, 42);
            this.TWebsite_TarafHesab.MaxLength = 100;
            this.TWebsite_TarafHesab.Name = "TWebsite_TarafHesab";
            this.TWebsite_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TWebsite_TarafHesab.Size = new System.Drawing.Size(329, 22);
            this.TWebsite_TarafHesab.TabIndex = 4;
            this.TWebsite_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TWebsite_TarafHesab_KeyDown);
            // 
            // TFax_TarafHesab
            // 
            this.TFax_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TFax_TarafHesab.Location = new System.Drawing.Point(256, 13);
            this.TFax_TarafHesab.MaxLength = 20;
            this.TFax_TarafHesab.Name = "TFax_TarafHesab";
            this.TFax_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TFax_TarafHesab.Size = new System.Drawing.Size(118, 22);
            this.TFax_TarafHesab.TabIndex = 1;
            this.TFax_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TFax_TarafHesab_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(375, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 14);
            this.label8.TabIndex = 212;
            this.label8.Text = "فکس :";
            // 
            // TEmail_TarafHesab
            // 
            this.TEmail_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TEmail_TarafHesab.Location = new System.Drawing.Point(423, 41);
            this.TEmail_TarafHesab.MaxLength = 100;
            this.TEmail_TarafHesab.Name = "TEmail_TarafHesab";
            this.TEmail_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TEmail_TarafHesab.Size = new System.Drawing.Size(165, 22);
            this.TEmail_TarafHesab.TabIndex = 3;
            this.TEmail_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TEmail_TarafHesab_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(589, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 14);
            this.label10.TabIndex = 214;
            this.label10.Text = "ایمیل :";
            // 
            // TChelPhone_TarafHesab
            // 
            this.TChelPhone_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TChelPhone_TarafHesab.Location = new System.Drawing.Point(423, 13);
            this.TChelPhone_TarafHesab.MaxLength = 20;
            this.TChelPhone_TarafHesab.Name = "TChelPhone_TarafHesab";
            this.TChelPhone_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TChelPhone_TarafHesab.Size = new System.Drawing.Size(165, 22);
            this.TChelPhone_TarafHesab.TabIndex = 0;
            this.TChelPhone_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TChelPhone_TarafHesab_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(588, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 206;
            this.label2.Text = "تلفن همراه :";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage8.Controls.Add(this.chkJelogiri_Had_Etebar_TarafHesab);
            this.tabPage8.Controls.Add(this.TSagf_Eteb_Snd_TarafHesab);
            this.tabPage8.Controls.Add(this.label4);
            this.tabPage8.Controls.Add(this.TSagf_Eteb_Ngd_TarafHesab);
            this.tabPage8.Controls.Add(this.label16);
            this.tabPage8.Controls.Add(this.label52);
            this.tabPage8.Controls.Add(this.cmbType_Hesab_Bank_TarafHesab);
            this.tabPage8.Controls.Add(this.label51);
            this.tabPage8.Controls.Add(this.cmbBanch_Bank_TarafHesab);
            this.tabPage8.Controls.Add(this.label50);
            this.tabPage8.Controls.Add(this.cmbBank_TarafHesab);
            this.tabPage8.Controls.Add(this.THesabNumber_TarafHesab);
            this.tabPage8.Controls.Add(this.label22);
            this.tabPage8.Controls.Add(this.label25);
            this.tabPage8.Controls.Add(this.btnAdd_Type_Hesab_Bank_TarafHesab);
            this.tabPage8.Controls.Add(this.btnAdd_Shobe_Bank_TarafHesab);
            this.tabPage8.Controls.Add(this.btnAdd_Bank_TarafHesab);
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(659, 373);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "   اطلاعات بانکی   ";
            // 
            // chkJelogiri_Had_Etebar_TarafHesab
            // 
            this.chkJelogiri_Had_Etebar_TarafHesab.AutoSize = true;
            this.chkJelogiri_Had_Etebar_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.chkJelogiri_Had_Etebar_TarafHesab.Location = new System.Drawing.Point(84, 253);
            this.chkJelogiri_Had_Etebar_TarafHesab.Name = "chkJelogiri_Had_Etebar_TarafHesab";
            this.chkJelogiri_Had_Etebar_TarafHesab.Size = new System.Drawing.Size(300, 18);
            this.chkJelogiri_Had_Etebar_TarafHesab.TabIndex = 270;
            this.chkJelogiri_Had_Etebar_TarafHesab.Text = "جلوگیری از عملیات در صورت بیشتر شدن مانده از اعتبار";
            this.chkJelogiri_Had_Etebar_TarafHesab.UseVisualStyleBackColor = true;
            // 
            // TSagf_Eteb_Snd_TarafHesab
            // 
            this.TSagf_Eteb_Snd_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TSagf_Eteb_Snd_TarafHesab.Location = new System.Drawing.Point(216, 189);
            this.TSagf_Eteb_Snd_TarafHesab.MaxLength = 23;
            this.TSagf_Eteb_Snd_TarafHesab.Name = "TSagf_Eteb_Snd_TarafHesab";
            this.TSagf_Eteb_Snd_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSagf_Eteb_Snd_TarafHesab.ShortcutsEnabled = false;
            this.TSagf_Eteb_Snd_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.TSagf_Eteb_Snd_TarafHesab.TabIndex = 7;
            this.TSagf_Eteb_Snd_TarafHesab.Text = "0";
            this.TSagf_Eteb_Snd_TarafHesab.TextChanged += new System.EventHandler(this.TSagf_Eteb_Snd_TarafHesab_TextChanged);
            this.TSagf_Eteb_Snd_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSagf_Eteb_Snd_TarafHesab_KeyDown);
            this.TSagf_Eteb_Snd_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TSagf_Eteb_Snd_TarafHesab_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(384, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 14);
            this.label4.TabIndex = 266;
            this.label4.Text = "سقف اعتبار اسنادی :";
            // 
            // TSagf_Eteb_Ngd_TarafHesab
            // 
            this.TSagf_Eteb_Ngd_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TSagf_Eteb_Ngd_TarafHesab.Location = new System.Drawing.Point(216, 220);
            this.TSagf_Eteb_Ngd_TarafHesab.MaxLength = 23;
            this.TSagf_Eteb_Ngd_TarafHesab.Name = "TSagf_Eteb_Ngd_TarafHesab";
            this.TSagf_Eteb_Ngd_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TSagf_Eteb_Ngd_TarafHesab.ShortcutsEnabled = false;
            this.TSagf_Eteb_Ngd_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.TSagf_Eteb_Ngd_TarafHesab.TabIndex = 8;
            this.TSagf_Eteb_Ngd_TarafHesab.Text = "0";
            this.TSagf_Eteb_Ngd_TarafHesab.TextChanged += new System.EventHandler(this.TSagf_Eteb_Ngd_TarafHesab_TextChanged);
            this.TSagf_Eteb_Ngd_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSagf_Eteb_Ngd_TarafHesab_KeyDown);
            this.TSagf_Eteb_Ngd_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TSagf_Eteb_Ngd_TarafHesab_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(384, 223);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 14);
            this.label16.TabIndex = 268;
            this.label16.Text = "سقف اعتبار نقدی :";
            // 
            // label52
            // 
            this.label52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(17, 164);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(536, 1);
            this.label52.TabIndex = 261;
            // 
            // cmbType_Hesab_Bank_TarafHesab
            // 
            this.cmbType_Hesab_Bank_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Hesab_Bank_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Hesab_Bank_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Hesab_Bank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Hesab_Bank_TarafHesab.FormattingEnabled = true;
            this.cmbType_Hesab_Bank_TarafHesab.Location = new System.Drawing.Point(301, 94);
            this.cmbType_Hesab_Bank_TarafHesab.Name = "cmbType_Hesab_Bank_TarafHesab";
            this.cmbType_Hesab_Bank_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.cmbType_Hesab_Bank_TarafHesab.TabIndex = 4;
            this.cmbType_Hesab_Bank_TarafHesab.SelectedIndexChanged += new System.EventHandler(this.cmbType_Hesab_Bank_TarafHesab_SelectedIndexChanged);
            this.cmbType_Hesab_Bank_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Hesab_Bank_TarafHesab_KeyDown);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Location = new System.Drawing.Point(469, 98);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(69, 14);
            this.label51.TabIndex = 255;
            this.label51.Text = "نوع حساب :";
            // 
            // cmbBanch_Bank_TarafHesab
            // 
            this.cmbBanch_Bank_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanch_Bank_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanch_Bank_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanch_Bank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbBanch_Bank_TarafHesab.FormattingEnabled = true;
            this.cmbBanch_Bank_TarafHesab.Location = new System.Drawing.Point(301, 64);
            this.cmbBanch_Bank_TarafHesab.Name = "cmbBanch_Bank_TarafHesab";
            this.cmbBanch_Bank_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.cmbBanch_Bank_TarafHesab.TabIndex = 2;
            this.cmbBanch_Bank_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBanch_Bank_TarafHesab_KeyDown);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(469, 68);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(44, 14);
            this.label50.TabIndex = 251;
            this.label50.Text = "شعبه :";
            // 
            // cmbBank_TarafHesab
            // 
            this.cmbBank_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBank_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBank_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbBank_TarafHesab.FormattingEnabled = true;
            this.cmbBank_TarafHesab.Location = new System.Drawing.Point(301, 34);
            this.cmbBank_TarafHesab.Name = "cmbBank_TarafHesab";
            this.cmbBank_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.cmbBank_TarafHesab.TabIndex = 0;
            this.cmbBank_TarafHesab.SelectedIndexChanged += new System.EventHandler(this.cmbBank_TarafHesab_SelectedIndexChanged);
            this.cmbBank_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBank_TarafHesab_KeyDown);
            // 
            // THesabNumber_TarafHesab
            // 
            this.THesabNumber_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.THesabNumber_TarafHesab.Location = new System.Drawing.Point(301, 124);
            this.THesabNumber_TarafHesab.MaxLength = 50;
            this.THesabNumber_TarafHesab.Name = "THesabNumber_TarafHesab";
            this.THesabNumber_TarafHesab.Size = new System.Drawing.Size(168, 22);
            this.THesabNumber_TarafHesab.TabIndex = 6;
            this.THesabNumber_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.THesabNumber_TarafHesab_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(469, 38);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 14);
            this.label22.TabIndex = 247;
            this.label22.Text = "بانک :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(469, 127);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(87, 14);
            this.label25.TabIndex = 248;
            this.label25.Text = "شماره حساب :";
            // 
            // btnAdd_Type_Hesab_Bank_TarafHesab
            // 
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Type_Hesab_Bank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Type_Hesab_Bank_TarafHesab.Image")));
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Location = new System.Drawing.Point(271, 92);
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Name = "btnAdd_Type_Hesab_Bank_TarafHesab";
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Type_Hesab_Bank_TarafHesab.TabIndex = 5;
            this.btnAdd_Type_Hesab_Bank_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Type_Hesab_Bank_TarafHesab.UseVisualStyleBackColor = true;
            this.btnAdd_Type_Hesab_Bank_TarafHesab.Click += new System.EventHandler(this.btnAdd_Type_Hesab_Bank_TarafHesab_Click);
            // 
            // btnAdd_Shobe_Bank_TarafHesab
            // 
            this.btnAdd_Shobe_Bank_TarafHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Shobe_Bank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Shobe_Bank_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Shobe_Bank_TarafHesab.Image")));
            this.btnAdd_Shobe_Bank_TarafHesab.Location = new System.Drawing.Point(271, 62);
            this.btnAdd_Shobe_Bank_TarafHesab.Name = "btnAdd_Shobe_Bank_TarafHesab";
            this.btnAdd_Shobe_Bank_TarafHesab.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Shobe_Bank_TarafHesab.TabIndex = 3;
            this.btnAdd_Shobe_Bank_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Shobe_Bank_TarafHesab.UseVisualStyleBackColor = true;
            this.btnAdd_Shobe_Bank_TarafHesab.Click += new System.EventHandler(this.btnAdd_Shobe_Bank_TarafHesab_Click);
            // 
            // btnAdd_Bank_TarafHesab
            // 
            this.btnAdd_Bank_TarafHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Bank_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Bank_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Bank_TarafHesab.Image")));
            this.btnAdd_Bank_TarafHesab.Location = new System.Drawing.Point(271, 33);
            this.btnAdd_Bank_TarafHesab.Name = "btnAdd_Bank_TarafHesab";
            this.btnAdd_Bank_TarafHesab.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Bank_TarafHesab.TabIndex = 1;
            this.btnAdd_Bank_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Bank_TarafHesab.UseVisualStyleBackColor = true;
            this.btnAdd_Bank_TarafHesab.Click += new System.EventHandler(this.btnAdd_Bank_TarafHesab_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage9.Controls.Add(this.label75);
            this.tabPage9.Controls.Add(this.label74);
            this.tabPage9.Controls.Add(this.btnSave_Branch);
            this.tabPage9.Controls.Add(this.cmbOstan_Branch);
            this.tabPage9.Controls.Add(this.label72);
            this.tabPage9.Controls.Add(this.cmbShahr_Ostan_Branch);
            this.tabPage9.Controls.Add(this.label73);
            this.tabPage9.Controls.Add(this.txtCodePosti_Branch);
            this.tabPage9.Controls.Add(this.label71);
            this.tabPage9.Controls.Add(this.groupBox1);
            this.tabPage9.Controls.Add(this.txtLocation_Branch);
            this.tabPage9.Controls.Add(this.label70);
            this.tabPage9.Controls.Add(this.txtAddress_Branch);
            this.tabPage9.Controls.Add(this.label67);
            this.tabPage9.Controls.Add(this.txtEmail_Branch);
            this.tabPage9.Controls.Add(this.label69);
            this.tabPage9.Controls.Add(this.txtFax_Branch);
            this.tabPage9.Controls.Add(this.label65);
            this.tabPage9.Controls.Add(this.txtTell_Branch);
            this.tabPage9.Controls.Add(this.label68);
            this.tabPage9.Controls.Add(this.txtName_responsible);
            this.tabPage9.Controls.Add(this.label66);
            this.tabPage9.Controls.Add(this.label63);
            this.tabPage9.Controls.Add(this.txtName_Branch);
            this.tabPage9.Controls.Add(this.label64);
            this.tabPage9.Controls.Add(this.dgBranch);
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(659, 373);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "شعبات طرفحساب";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = System.Drawing.Color.Red;
            this.label75.Location = new System.Drawing.Point(295, 165);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(14, 14);
            this.label75.TabIndex = 426;
            this.label75.Text = "*";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Location = new System.Drawing.Point(618, 278);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(14, 14);
            this.label74.TabIndex = 425;
            this.label74.Text = "*";
            // 
            // btnSave_Branch
            // 
            this.btnSave_Branch.Font = new System.Drawing.Font("2  Koodak", 11F, System.Drawing.FontStyle.Bold);
            this.btnSave_Branch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSave_Branch.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Branch.Image")));
            this.btnSave_Branch.Location = new System.Drawing.Point(315, 333);
            this.btnSave_Branch.Name = "btnSave_Branch";
            this.btnSave_Branch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnSave_Branch.Size = new System.Drawing.Size(253, 31);
            this.btnSave_Branch.TabIndex = 10;
            this.btnSave_Branch.Text = "ثبت اطلاعات شعبه";
            this.btnSave_Branch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Branch.UseVisualStyleBackColor = true;
            this.btnSave_Branch.Click += new System.EventHandler(this.btnSave_Branch_Click);
            // 
            // cmbOstan_Branch
            // 
            this.cmbOstan_Branch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan_Branch.FormattingEnabled = true;
            this.cmbOstan_Branch.Location = new System.Drawing.Point(18, 245);
            this.cmbOstan_Branch.Name = "cmbOstan_Branch";
            this.cmbOstan_Branch.Size = new System.Drawing.Size(193, 22);
            this.cmbOstan_Branch.TabIndex = 7;
            this.cmbOstan_Branch.SelectedIndexChanged += new System.EventHandler(this.cmbOstan_Branch_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.Location = new System.Drawing.Point(213, 250);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(46, 14);
            this.label72.TabIndex = 423;
            this.label72.Text = "استان :";
            // 
            // cmbShahr_Ostan_Branch
            // 
            this.cmbShahr_Ostan_Branch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahr_Ostan_Branch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahr_Ostan_Branch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahr_Ostan_Branch.ForeColor = System.Drawing.Color.Black;
            this.cmbShahr_Ostan_Branch.FormattingEnabled = true;
            this.cmbShahr_Ostan_Branch.Location = new System.Drawing.Point(18, 273);
            this.cmbShahr_Ostan_Branch.Name = "cmbShahr_Ostan_Branch";
            this.cmbShahr_Ostan_Branch.Size = new System.Drawing.Size(193, 22);
            this.cmbShahr_Ostan_Branch.TabIndex = 9;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = System.Drawing.Color.Black;
            this.label73.Location = new System.Drawing.Point(213, 277);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(67, 14);
            this.label73.TabIndex = 424;
            this.label73.Text = "شهرستان :";
            // 
            // txtCodePosti_Branch
            // 
            this.txtCodePosti_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtCodePosti_Branch.Location = new System.Drawing.Point(18, 217);
            this.txtCodePosti_Branch.MaxLength = 20;
            this.txtCodePosti_Branch.Name = "txtCodePosti_Branch";
            this.txtCodePosti_Branch.Size = new System.Drawing.Size(193, 22);
            this.txtCodePosti_Branch.TabIndex = 5;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = System.Drawing.Color.Black;
            this.label71.Location = new System.Drawing.Point(213, 222);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(64, 14);
            this.label71.TabIndex = 420;
            this.label71.Text = "کد پستی :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_State_Branch_DeActive);
            this.groupBox1.Controls.Add(this.rdo_State_Branch_Active);
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(18, 317);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(193, 46);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "وضعیت";
            // 
            // rdo_State_Branch_DeActive
            // 
            this.rdo_State_Branch_DeActive.AutoSize = true;
            this.rdo_State_Branch_DeActive.BackColor = System.Drawing.Color.Transparent;
            this.rdo_State_Branch_DeActive.ForeColor = System.Drawing.Color.Black;
            this.rdo_State_Branch_DeActive.Location = new System.Drawing.Point(14, 20);
            this.rdo_State_Branch_DeActive.Name = "rdo_State_Branch_DeActive";
            this.rdo_State_Branch_DeActive.Size = new System.Drawing.Size(68, 18);
            this.rdo_State_Branch_DeActive.TabIndex = 1;
            this.rdo_State_Branch_DeActive.Text = "غیر فعال";
            this.rdo_State_Branch_DeActive.UseVisualStyleBackColor = false;
            // 
            // rdo_State_Branch_Active
            // 
            this.rdo_State_Branch_Active.AutoSize = true;
            this.rdo_State_Branch_Active.BackColor = System.Drawing.Color.Transparent;
            this.rdo_State_Branch_Active.Checked = true;
            this.rdo_State_Branch_Active.ForeColor = System.Drawing.Color.Black;
            this.rdo_State_Branch_Active.Location = new System.Drawing.Point(111, 20);
            this.rdo_State_Branch_Active.Name = "rdo_State_Branch_Active";
            this.rdo_State_Branch_Active.Size = new System.Drawing.Size(48, 18);
            this.rdo_State_Branch_Active.TabIndex = 0;
            this.rdo_State_Branch_Active.TabStop = true;
            this.rdo_State_Branch_Active.Text = "فعال";
            this.rdo_State_Branch_Active.UseVisualStyleBackColor = false;
            // 
            // txtLocation_Branch
            // 
            this.txtLocation_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtLocation_Branch.Location = new System.Drawing.Point(315, 245);
            this.txtLocation_Branch.MaxLength = 200;
            this.txtLocation_Branch.Name = "txtLocation_Branch";
            this.txtLocation_Branch.Size = new System.Drawing.Size(253, 22);
            this.txtLocation_Branch.TabIndex = 6;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Location = new System.Drawing.Point(570, 250);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(87, 14);
            this.label70.TabIndex = 417;
            this.label70.Text = "موقعیت مکانی :";
            // 
            // txtAddress_Branch
            // 
            this.txtAddress_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtAddress_Branch.Location = new System.Drawing.Point(315, 273);
            this.txtAddress_Branch.MaxLength = 500;
            this.txtAddress_Branch.Multiline = true;
            this.txtAddress_Branch.Name = "txtAddress_Branch";
            this.txtAddress_Branch.Size = new System.Drawing.Size(253, 51);
            this.txtAddress_Branch.TabIndex = 8;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.Color.Black;
            this.label67.Location = new System.Drawing.Point(570, 278);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(43, 14);
            this.label67.TabIndex = 415;
            this.label67.Text = "آدرس :";
            // 
            // txtEmail_Branch
            // 
            this.txtEmail_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtEmail_Branch.Location = new System.Drawing.Point(315, 217);
            this.txtEmail_Branch.MaxLength = 100;
            this.txtEmail_Branch.Name = "txtEmail_Branch";
            this.txtEmail_Branch.Size = new System.Drawing.Size(253, 22);
            this.txtEmail_Branch.TabIndex = 4;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(570, 222);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(41, 14);
            this.label69.TabIndex = 413;
            this.label69.Text = "ایمیل :";
            // 
            // txtFax_Branch
            // 
            this.txtFax_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtFax_Branch.Location = new System.Drawing.Point(18, 190);
            this.txtFax_Branch.MaxLength = 20;
            this.txtFax_Branch.Name = "txtFax_Branch";
            this.txtFax_Branch.Size = new System.Drawing.Size(193, 22);
            this.txtFax_Branch.TabIndex = 3;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Location = new System.Drawing.Point(213, 195);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(46, 14);
            this.label65.TabIndex = 411;
            this.label65.Text = "فاکس :";
            // 
            // txtTell_Branch
            // 
            this.txtTell_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtTell_Branch.Location = new System.Drawing.Point(315, 188);
            this.txtTell_Branch.MaxLength = 20;
            this.txtTell_Branch.Name = "txtTell_Branch";
            this.txtTell_Branch.Size = new System.Drawing.Size(253, 22);
            this.txtTell_Branch.TabIndex = 2;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(570, 193);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(37, 14);
            this.label68.TabIndex = 409;
            this.label68.Text = "تلفن :";
            // 
            // txtName_responsible
            // 
            this.txtName_responsible.ForeColor = System.Drawing.Color.Black;
            this.txtName_responsible.Location = new System.Drawing.Point(18, 161);
            this.txtName_responsible.MaxLength = 300;
            this.txtName_responsible.Name = "txtName_responsible";
            this.txtName_responsible.Size = new System.Drawing.Size(193, 22);
            this.txtName_responsible.TabIndex = 1;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(213, 166);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(84, 14);
            this.label66.TabIndex = 406;
            this.label66.Text = "مسئول شعبه :";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = System.Drawing.Color.Red;
            this.label63.Location = new System.Drawing.Point(634, 166);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(14, 14);
            this.label63.TabIndex = 404;
            this.label63.Text = "*";
            // 
            // txtName_Branch
            // 
            this.txtName_Branch.ForeColor = System.Drawing.Color.Black;
            this.txtName_Branch.Location = new System.Drawing.Point(315, 161);
            this.txtName_Branch.MaxLength = 300;
            this.txtName_Branch.Name = "txtName_Branch";
            this.txtName_Branch.Size = new System.Drawing.Size(253, 22);
            this.txtName_Branch.TabIndex = 0;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(570, 166);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(62, 14);
            this.label64.TabIndex = 403;
            this.label64.Text = "نام شعبه :";
            // 
            // dgBranch
            // 
            this.dgBranch.AllowUserToAddRows = false;
            this.dgBranch.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBranch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgBranch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBranch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Branch,
            this.Name_responsible,
            this.State_Branch_Active,
            this.State_Branch_DeActive,
            this.Fax_Branch,
            this.Email_Branch,
            this.Ostan_Branch,
            this.Shahr_Ostan_Branch,
            this.CodePosti_Branch,
            this.Tell_Branch,
            this.Address_Branch,
            this.Location_Branch,
            this.clmDel_Branch,
            this.ID_tbl_Partner_Branch});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBranch.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgBranch.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBranch.Location = new System.Drawing.Point(0, 0);
            this.dgBranch.MultiSelect = false;
            this.dgBranch.Name = "dgBranch";
            this.dgBranch.ReadOnly = true;
            this.dgBranch.RowHeadersVisible = false;
            this.dgBranch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBranch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBranch.Size = new System.Drawing.Size(659, 155);
            this.dgBranch.TabIndex = 12;
            this.dgBranch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBranch_CellClick);
            // 
            // Name_Branch
            // 
            this.Name_Branch.DataPropertyName = "Name_Branch";
            this.Name_Branch.HeaderText = "نام شعبه";
            this.Name_Branch.Name = "Name_Branch";
            this.Name_Branch.ReadOnly = true;
            this.Name_Branch.Width = 150;
            // 
            // Name_responsible
            // 
            this.Name_responsible.DataPropertyName = "Name_responsible";
            this.Name_responsible.HeaderText = "مسئول شعبه";
            this.Name_responsible.Name = "Name_responsible";
            this.Name_responsible.ReadOnly = true;
            this.Name_responsible.Width = 160;
            // 
            // State_Branch_Active
            // 
            this.State_Branch_Active.DataPropertyName = "State_Branch_Active";
            this.State_Branch_Active.HeaderText = "فعال";
            this.State_Branch_Active.Name = "State_Branch_Active";
            this.State_Branch_Active.ReadOnly = true;
            this.State_Branch_Active.Visible = false;
            // 
            // State_Branch_DeActive
            // 
            this.State_Branch_DeActive.DataPropertyName = "State_Branch_DeActive";
            this.State_Branch_DeActive.HeaderText = "غیر فعال";
            this.State_Branch_DeActive.Name = "State_Branch_DeActive";
            this.State_Branch_DeActive.ReadOnly = true;
            this.State_Branch_DeActive.Visible = false;
            // 
            // Fax_Branch
            // 
            this.Fax_Branch.DataPropertyName = "Fax_Branch";
            this.Fax_Branch.HeaderText = "فکس";
            this.Fax_Branch.Name = "Fax_Branch";
            this.Fax_Branch.ReadOnly = true;
            this.Fax_Branch.Visible = false;
            // 
            // Email_Branch
            // 
            this.Email_Branch.DataPropertyName = "Email_Branch";
            this.Email_Branch.HeaderText = "ایمیل";
            this.Email_Branch.Name = "Email_Branch";
            this.Email_Branch.ReadOnly = true;
            this.Email_Branch.Visible = false;
            // 
            // Ostan_Branch
            // 
            this.Ostan_Branch.DataPropertyName = "Ostan_Branch";
            this.Ostan_Branch.HeaderText = "ایدی استان";
            this.Ostan_Branch.Name = "Ostan_Branch";
            this.Ostan_Branch.ReadOnly = true;
            this.Ostan_Branch.Visible = false;
            // 
            // Shahr_Ostan_Branch
            // 
            this.Shahr_Ostan_Branch.DataPropertyName = "Shahr_Ostan_Branch";
            this.Shahr_Ostan_Branch.HeaderText = "ایدی شهرستان";
            this.Shahr_Ostan_Branch.Name = "Shahr_Ostan_Branch";
            this.Shahr_Ostan_Branch.ReadOnly = true;
            this.Shahr_Ostan_Branch.Visible = false;
            // 
            // CodePosti_Branch
            // 
            this.CodePosti_Branch.DataPropertyName = "CodePosti_Branch";
            this.CodePosti_Branch.HeaderText = "کد پستی";
            this.CodePosti_Branch.Name = "CodePosti_Branch";
            this.CodePosti_Branch.ReadOnly = true;
            this.CodePosti_Branch.Visible = false;
            // 
            // Tell_Branch
            // 
            this.Tell_Branch.DataPropertyName = "Tell_Branch";
            this.Tell_Branch.HeaderText = "تلفن";
            this.Tell_Branch.Name = "Tell_Branch";
            this.Tell_Branch.ReadOnly = true;
            this.Tell_Branch.Visible = false;
            // 
            // Address_Branch
            // 
            this.Address_Branch.DataPropertyName = "Address_Branch";
            this.Address_Branch.HeaderText = "آدرس";
            this.Address_Branch.Name = "Address_Branch";
            this.Address_Branch.ReadOnly = true;
            this.Address_Branch.Width = 290;
            // 
            // Location_Branch
            // 
            this.Location_Branch.DataPropertyName = "Location_Branch";
            this.Location_Branch.HeaderText = "موقعیت مکانی";
            this.Location_Branch.Name = "Location_Branch";
            this.Location_Branch.ReadOnly = true;
            this.Location_Branch.Visible = false;
            // 
            // clmDel_Branch
            // 
            this.clmDel_Branch.DataPropertyName = "clmDel_Branch";
            this.clmDel_Branch.HeaderText = "حذف";
            this.clmDel_Branch.Name = "clmDel_Branch";
            this.clmDel_Branch.ReadOnly = true;
            this.clmDel_Branch.Width = 45;
            // 
            // ID_tbl_Partner_Branch
            // 
            this.ID_tbl_Partner_Branch.DataPropertyName = "ID_tbl_Partner_Branch";
            this.ID_tbl_Partner_Branch.HeaderText = "آیدی جدول شعبه";
            this.ID_tbl_Partner_Branch.Name = "ID_tbl_Partner_Branch";
            this.ID_tbl_Partner_Branch.ReadOnly = true;
            this.ID_tbl_Partner_Branch.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage4.Controls.Add(this.tabKarmand);
            this.tabPage4.Controls.Add(this.chk_Karmand_TarafHesab);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(659, 373);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "   کارمند   ";
            // 
            // tabKarmand
            // 
            this.tabKarmand.Controls.Add(this.tabPage6);
            this.tabKarmand.Controls.Add(this.tabPage5);
            this.tabKarmand.Controls.Add(this.tabPage7);
            this.tabKarmand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabKarmand.Enabled = false;
            this.tabKarmand.ItemSize = new System.Drawing.Size(122, 20);
            this.tabKarmand.Location = new System.Drawing.Point(0, 47);
            this.tabKarmand.Name = "tabKarmand";
            this.tabKarmand.RightToLeftLayout = true;
            this.tabKarmand.SelectedIndex = 0;
            this.tabKarmand.Size = new System.Drawing.Size(659, 326);
            this.tabKarmand.TabIndex = 275;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(this.cmbTyp_Mal);
            this.tabPage6.Controls.Add(this.label59);
            this.tabPage6.Controls.Add(this.TSabegeBime_Karmand_TarafHesab);
            this.tabPage6.Controls.Add(this.label43);
            this.tabPage6.Controls.Add(this.TNumber_Bime_Karmand_TarafHesab);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Controls.Add(this.TNumber_BimeTakmily_Karmand_TarafHesab);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.cmbType_Mande_AvalDore_Karmand);
            this.tabPage6.Controls.Add(this.TMande_AvalDore_Karmand);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(651, 298);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = " مانده اول دوره / بیمه / مالیات ";
            // 
            // cmbTyp_Mal
            // 
            this.cmbTyp_Mal.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTyp_Mal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTyp_Mal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp_Mal.ForeColor = System.Drawing.Color.Black;
            this.cmbTyp_Mal.FormattingEnabled = true;
            this.cmbTyp_Mal.Items.AddRange(new object[] {
            "عادی",
            "جانباز",
            "فرزند شهید",
            "نیروهای مسلح (نظامی و انتظامی)",
            "سایر مشمولین بند 14 تبصره ماده 91",
            "اتباع خارجی مشمول قانون اجتناب از اخذ مالیات مضاعف"});
            this.cmbTyp_Mal.Location = new System.Drawing.Point(292, 167);
            this.cmbTyp_Mal.Name = "cmbTyp_Mal";
            this.cmbTyp_Mal.Size = new System.Drawing.Size(179, 22);
            this.cmbTyp_Mal.TabIndex = 5;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Location = new System.Drawing.Point(473, 170);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(110, 14);
            this.label59.TabIndex = 307;
            this.label59.Text = "نوع معافیت مالیاتی :";
            // 
            // TSabegeBime_Karmand_TarafHesab
            // 
            this.TSabegeBime_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TSabegeBime_Karmand_TarafHesab.Location = new System.Drawing.Point(292, 139);
            this.TSabegeBime_Karmand_TarafHesab.MaxLength = 10;
            this.TSabegeBime_Karmand_TarafHesab.Name = "TSabegeBime_Karmand_TarafHesab";
            this.TSabegeBime_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TSabegeBime_Karmand_TarafHesab.ShortcutsEnabled = false;
            this.TSabegeBime_Karmand_TarafHesab.Size = new System.Drawing.Size(179, 22);
            this.TSabegeBime_Karmand_TarafHesab.TabIndex = 4;
            this.TSabegeBime_Karmand_TarafHesab.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(473, 142);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(103, 14);
            this.label43.TabIndex = 306;
            this.label43.Text = "سابقه بیمه به روز :";
            // 
            // TNumber_Bime_Karmand_TarafHesab
            // 
            this.TNumber_Bime_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TNumber_Bime_Karmand_TarafHesab.Location = new System.Drawing.Point(292, 83);
            this.TNumber_Bime_Karmand_TarafHesab.MaxLength = 12;
            this.TNumber_Bime_Karmand_TarafHesab.Name = "TNumber_Bime_Karmand_TarafHesab";
            this.TNumber_Bime_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TNumber_Bime_Karmand_TarafHesab.Size = new System.Drawing.Size(179, 22);
            this.TNumber_Bime_Karmand_TarafHesab.TabIndex = 2;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(473, 86);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(73, 14);
            this.label41.TabIndex = 305;
            this.label41.Text = "شماره بیمه :";
            // 
            // TNumber_BimeTakmily_Karmand_TarafHesab
            // 
            this.TNumber_BimeTakmily_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TNumber_BimeTakmily_Karmand_TarafHesab.Location = new System.Drawing.Point(292, 111);
            this.TNumber_BimeTakmily_Karmand_TarafHesab.MaxLength = 100;
            this.TNumber_BimeTakmily_Karmand_TarafHesab.Name = "TNumber_BimeTakmily_Karmand_TarafHesab";
            this.TNumber_BimeTakmily_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TNumber_BimeTakmily_Karmand_TarafHesab.Size = new System.Drawing.Size(179, 22);
            this.TNumber_BimeTakmily_Karmand_TarafHesab.TabIndex = 3;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(473, 114);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(113, 14);
            this.label42.TabIndex = 304;
            this.label42.Text = "شماره بیمه تکمیلی :";
            // 
            // cmbType_Mande_AvalDore_Karmand
            // 
            this.cmbType_Mande_AvalDore_Karmand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Mande_AvalDore_Karmand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Mande_AvalDore_Karmand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Mande_AvalDore_Karmand.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Mande_AvalDore_Karmand.FormattingEnabled = true;
            this.cmbType_Mande_AvalDore_Karmand.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "بی حساب"});
            this.cmbType_Mande_AvalDore_Karmand.Location = new System.Drawing.Point(163, 26);
            this.cmbType_Mande_AvalDore_Karmand.Name = "cmbType_Mande_AvalDore_Karmand";
            this.cmbType_Mande_AvalDore_Karmand.Size = new System.Drawing.Size(123, 22);
            this.cmbType_Mande_AvalDore_Karmand.TabIndex = 1;
            this.cmbType_Mande_AvalDore_Karmand.SelectedIndexChanged += new System.EventHandler(this.cmbType_Mande_AvalDore_Karmand_SelectedIndexChanged);
            this.cmbType_Mande_AvalDore_Karmand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Mande_AvalDore_Karmand_KeyDown);
            // 
            // TMande_AvalDore_Karmand
            // 
            this.TMande_AvalDore_Karmand.ForeColor = System.Drawing.Color.Black;
            this.TMande_AvalDore_Karmand.Location = new System.Drawing.Point(292, 26);
            this.TMande_AvalDore_Karmand.MaxLength = 23;
            this.TMande_AvalDore_Karmand.Name = "TMande_AvalDore_Karmand";
            this.TMande_AvalDore_Karmand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TMande_AvalDore_Karmand.ShortcutsEnabled = false;
            this.TMande_AvalDore_Karmand.Size = new System.Drawing.Size(179, 22);
            this.TMande_AvalDore_Karmand.TabIndex = 0;
            this.TMande_AvalDore_Karmand.Text = "0";
            this.TMande_AvalDore_Karmand.TextChanged += new System.EventHandler(this.TMande_AvalDore_Karmand_TextChanged);
            this.TMande_AvalDore_Karmand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMande_AvalDore_Karmand_KeyDown);
            this.TMande_AvalDore_Karmand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMande_AvalDore_Karmand_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(471, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(121, 14);
            this.label14.TabIndex = 298;
            this.label14.Text = "مانده اول دوره کارمند :";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage5.Controls.Add(this.label62);
            this.tabPage5.Controls.Add(this.txtDt_Es);
            this.tabPage5.Controls.Add(this.label60);
            this.tabPage5.Controls.Add(this.txtDt_Pay);
            this.tabPage5.Controls.Add(this.label61);
            this.tabPage5.Controls.Add(this.cmbOstan_Sd);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Controls.Add(this.cmbShahrostan_Sd);
            this.tabPage5.Controls.Add(this.label47);
            this.tabPage5.Controls.Add(this.cmbOstan_Tv);
            this.tabPage5.Controls.Add(this.label57);
            this.tabPage5.Controls.Add(this.cmbShahrostan_Tv);
            this.tabPage5.Controls.Add(this.label58);
            this.tabPage5.Controls.Add(this.btnAdd_Ostan_Tv);
            this.tabPage5.Controls.Add(this.TTedad_Takafol_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label40);
            this.tabPage5.Controls.Add(this.cmbMarrid_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.TTedad_Farzand_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.TFathername_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.TShomare_Shenasname_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Controls.Add(this.TSerial_Shenasname_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label45);
            this.tabPage5.Controls.Add(this.cmbSarbazy_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.cmbMadrakTahsily_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label44);
            this.tabPage5.Controls.Add(this.cmbJensyat_Karmand_TarafHesab);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(651, 298);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "   اطلاعات شخصی   ";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.Color.Red;
            this.label62.Location = new System.Drawing.Point(282, 191);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(14, 14);
            this.label62.TabIndex = 405;
            this.label62.Text = "*";
            // 
            // txtDt_Es
            // 
            this.txtDt_Es.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Es.Location = new System.Drawing.Point(13, 187);
            this.txtDt_Es.Mask = "####/##/##";
            this.txtDt_Es.Name = "txtDt_Es";
            this.txtDt_Es.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Es.Size = new System.Drawing.Size(179, 22);
            this.txtDt_Es.TabIndex = 12;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Location = new System.Drawing.Point(195, 191);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(85, 14);
            this.label60.TabIndex = 335;
            this.label60.Text = "تاریخ استخدام :";
            // 
            // txtDt_Pay
            // 
            this.txtDt_Pay.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Pay.Location = new System.Drawing.Point(13, 215);
            this.txtDt_Pay.Mask = "####/##/##";
            this.txtDt_Pay.Name = "txtDt_Pay";
            this.txtDt_Pay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Pay.Size = new System.Drawing.Size(179, 22);
            this.txtDt_Pay.TabIndex = 14;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(195, 220);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(81, 14);
            this.label61.TabIndex = 334;
            this.label61.Text = "تاریخ پایان کار :";
            // 
            // cmbOstan_Sd
            // 
            this.cmbOstan_Sd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOstan_Sd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOstan_Sd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan_Sd.ForeColor = System.Drawing.Color.Black;
            this.cmbOstan_Sd.FormattingEnabled = true;
            this.cmbOstan_Sd.Location = new System.Drawing.Point(362, 84);
            this.cmbOstan_Sd.Name = "cmbOstan_Sd";
            this.cmbOstan_Sd.Size = new System.Drawing.Size(176, 22);
            this.cmbOstan_Sd.TabIndex = 5;
            this.cmbOstan_Sd.SelectedIndexChanged += new System.EventHandler(this.cmbOstan_Sd_SelectedIndexChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(537, 88);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(108, 14);
            this.label46.TabIndex = 330;
            this.label46.Text = "استان(محل صدور) :";
            // 
            // cmbShahrostan_Sd
            // 
            this.cmbShahrostan_Sd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan_Sd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan_Sd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan_Sd.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan_Sd.FormattingEnabled = true;
            this.cmbShahrostan_Sd.Location = new System.Drawing.Point(13, 85);
            this.cmbShahrostan_Sd.Name = "cmbShahrostan_Sd";
            this.cmbShahrostan_Sd.Size = new System.Drawing.Size(179, 22);
            this.cmbShahrostan_Sd.TabIndex = 6;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(194, 89);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(129, 14);
            this.label47.TabIndex = 331;
            this.label47.Text = "شهرستان(محل صدور) :";
            // 
            // cmbOstan_Tv
            // 
            this.cmbOstan_Tv.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOstan_Tv.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOstan_Tv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan_Tv.ForeColor = System.Drawing.Color.Black;
            this.cmbOstan_Tv.FormattingEnabled = true;
            this.cmbOstan_Tv.Location = new System.Drawing.Point(362, 50);
            this.cmbOstan_Tv.Name = "cmbOstan_Tv";
            this.cmbOstan_Tv.Size = new System.Drawing.Size(176, 22);
            this.cmbOstan_Tv.TabIndex = 2;
            this.cmbOstan_Tv.SelectedIndexChanged += new System.EventHandler(this.cmbOstan_Tv_SelectedIndexChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Location = new System.Drawing.Point(537, 54);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(101, 14);
            this.label57.TabIndex = 325;
            this.label57.Text = "استان(محل تولد) :";
            // 
            // cmbShahrostan_Tv
            // 
            this.cmbShahrostan_Tv.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan_Tv.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan_Tv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan_Tv.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan_Tv.FormattingEnabled = true;
            this.cmbShahrostan_Tv.Location = new System.Drawing.Point(13, 51);
            this.cmbShahrostan_Tv.Name = "cmbShahrostan_Tv";
            this.cmbShahrostan_Tv.Size = new System.Drawing.Size(179, 22);
            this.cmbShahrostan_Tv.TabIndex = 4;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.Black;
            this.label58.Location = new System.Drawing.Point(194, 55);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(122, 14);
            this.label58.TabIndex = 326;
            this.label58.Text = "شهرستان(محل تولد) :";
            // 
            // btnAdd_Ostan_Tv
            // 
            this.btnAdd_Ostan_Tv.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Ostan_Tv.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Ostan_Tv.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Ostan_Tv.Image")));
            this.btnAdd_Ostan_Tv.Location = new System.Drawing.Point(335, 49);
            this.btnAdd_Ostan_Tv.Name = "btnAdd_Ostan_Tv";
            this.btnAdd_Ostan_Tv.Size = new System.Drawing.Size(25, 24);
            this.btnAdd_Ostan_Tv.TabIndex = 3;
            this.btnAdd_Ostan_Tv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Ostan_Tv.UseVisualStyleBackColor = true;
            // 
            // TTedad_Takafol_Karmand_TarafHesab
            // 
            this.TTedad_Takafol_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TTedad_Takafol_Karmand_TarafHesab.Location = new System.Drawing.Point(13, 152);
            this.TTedad_Takafol_Karmand_TarafHesab.MaxLength = 10;
            this.TTedad_Takafol_Karmand_TarafHesab.Name = "TTedad_Takafol_Karmand_TarafHesab";
            this.TTedad_Takafol_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TTedad_Takafol_Karmand_TarafHesab.ShortcutsEnabled = false;
            this.TTedad_Takafol_Karmand_TarafHesab.Size = new System.Drawing.Size(127, 22);
            this.TTedad_Takafol_Karmand_TarafHesab.TabIndex = 10;
            this.TTedad_Takafol_Karmand_TarafHesab.Text = "0";
            this.TTedad_Takafol_Karmand_TarafHesab.TextChanged += new System.EventHandler(this.TTedad_Takafol_Karmand_TarafHesab_TextChanged);
            this.TTedad_Takafol_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTedad_Takafol_Karmand_TarafHesab_KeyDown);
            this.TTedad_Takafol_Karmand_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TTedad_Takafol_Karmand_TarafHesab_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(139, 155);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(120, 14);
            this.label40.TabIndex = 320;
            this.label40.Text = "تعداد افراد تحت تکفل :";
            // 
            // cmbMarrid_Karmand_TarafHesab
            // 
            this.cmbMarrid_Karmand_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMarrid_Karmand_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMarrid_Karmand_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarrid_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbMarrid_Karmand_TarafHesab.FormattingEnabled = true;
            this.cmbMarrid_Karmand_TarafHesab.Items.AddRange(new object[] {
            "مجرد",
            "متاهل"});
            this.cmbMarrid_Karmand_TarafHesab.Location = new System.Drawing.Point(13, 16);
            this.cmbMarrid_Karmand_TarafHesab.Name = "cmbMarrid_Karmand_TarafHesab";
            this.cmbMarrid_Karmand_TarafHesab.Size = new System.Drawing.Size(179, 22);
            this.cmbMarrid_Karmand_TarafHesab.TabIndex = 1;
            this.cmbMarrid_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMarrid_Karmand_TarafHesab_KeyDown);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(194, 19);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(74, 14);
            this.label38.TabIndex = 316;
            this.label38.Text = "وضعیت تاهل:";
            // 
            // TTedad_Farzand_Karmand_TarafHesab
            // 
            this.TTedad_Farzand_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TTedad_Farzand_Karmand_TarafHesab.Location = new System.Drawing.Point(13, 118);
            this.TTedad_Farzand_Karmand_TarafHesab.MaxLength = 10;
            this.TTedad_Farzand_Karmand_TarafHesab.Name = "TTedad_Farzand_Karmand_TarafHesab";
            this.TTedad_Farzand_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TTedad_Farzand_Karmand_TarafHesab.ShortcutsEnabled = false;
            this.TTedad_Farzand_Karmand_TarafHesab.Size = new System.Drawing.Size(179, 22);
            this.TTedad_Farzand_Karmand_TarafHesab.TabIndex = 8;
            this.TTedad_Farzand_Karmand_TarafHesab.Text = "0";
            this.TTedad_Farzand_Karmand_TarafHesab.TextChanged += new System.EventHandler(this.TTedad_Farzand_Karmand_TarafHesab_TextChanged);
            this.TTedad_Farzand_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TTedad_Farzand_Karmand_TarafHesab_KeyDown);
            this.TTedad_Farzand_Karmand_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TTedad_Farzand_Karmand_TarafHesab_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(194, 121);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 14);
            this.label34.TabIndex = 314;
            this.label34.Text = "تعداد فرزند :";
            // 
            // TFathername_Karmand_TarafHesab
            // 
            this.TFathername_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TFathername_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 187);
            this.TFathername_Karmand_TarafHesab.MaxLength = 100;
            this.TFathername_Karmand_TarafHesab.Name = "TFathername_Karmand_TarafHesab";
            this.TFathername_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TFathername_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.TFathername_Karmand_TarafHesab.TabIndex = 11;
            this.TFathername_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TFathername_Karmand_TarafHesab_KeyDown);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(540, 190);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(47, 14);
            this.label33.TabIndex = 298;
            this.label33.Text = "نام پدر :";
            // 
            // TShomare_Shenasname_Karmand_TarafHesab
            // 
            this.TShomare_Shenasname_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TShomare_Shenasname_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 118);
            this.TShomare_Shenasname_Karmand_TarafHesab.MaxLength = 100;
            this.TShomare_Shenasname_Karmand_TarafHesab.Name = "TShomare_Shenasname_Karmand_TarafHesab";
            this.TShomare_Shenasname_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TShomare_Shenasname_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.TShomare_Shenasname_Karmand_TarafHesab.TabIndex = 7;
            this.TShomare_Shenasname_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TShomare_Shenasname_Karmand_TarafHesab_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(540, 121);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(105, 14);
            this.label35.TabIndex = 296;
            this.label35.Text = "شماره شناسنامه :";
            // 
            // TSerial_Shenasname_Karmand_TarafHesab
            // 
            this.TSerial_Shenasname_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.TSerial_Shenasname_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 152);
            this.TSerial_Shenasname_Karmand_TarafHesab.MaxLength = 100;
            this.TSerial_Shenasname_Karmand_TarafHesab.Name = "TSerial_Shenasname_Karmand_TarafHesab";
            this.TSerial_Shenasname_Karmand_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TSerial_Shenasname_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.TSerial_Shenasname_Karmand_TarafHesab.TabIndex = 9;
            this.TSerial_Shenasname_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSerial_Shenasname_Karmand_TarafHesab_KeyDown);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(540, 155);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(104, 14);
            this.label45.TabIndex = 294;
            this.label45.Text = "سریال شناسنامه :";
            // 
            // cmbSarbazy_Karmand_TarafHesab
            // 
            this.cmbSarbazy_Karmand_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSarbazy_Karmand_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSarbazy_Karmand_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSarbazy_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbSarbazy_Karmand_TarafHesab.FormattingEnabled = true;
            this.cmbSarbazy_Karmand_TarafHesab.Items.AddRange(new object[] {
            "قبل از سن مشمولیت",
            "معافیت تحصیلی",
            "خدمت کرده",
            "خدمت نکرده",
            "معافیت پزشکی",
            "معافیت غیر پزشکی",
            "خرید خدمت",
            "جانباز",
            "آزاده",
            "ایثارگر"});
            this.cmbSarbazy_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 255);
            this.cmbSarbazy_Karmand_TarafHesab.Name = "cmbSarbazy_Karmand_TarafHesab";
            this.cmbSarbazy_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.cmbSarbazy_Karmand_TarafHesab.TabIndex = 15;
            this.cmbSarbazy_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSarbazy_Karmand_TarafHesab_KeyDown);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(542, 259);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(71, 14);
            this.label37.TabIndex = 286;
            this.label37.Text = "نظام وظیفه :";
            // 
            // cmbMadrakTahsily_Karmand_TarafHesab
            // 
            this.cmbMadrakTahsily_Karmand_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMadrakTahsily_Karmand_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMadrakTahsily_Karmand_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMadrakTahsily_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbMadrakTahsily_Karmand_TarafHesab.FormattingEnabled = true;
            this.cmbMadrakTahsily_Karmand_TarafHesab.Items.AddRange(new object[] {
            "زیر دیپلم",
            "دیپلم",
            "فوق دیپلم",
            "کارشناسی",
            "کارشناسی ارشد",
            "دکتری",
            "فوق دکتری"});
            this.cmbMadrakTahsily_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 223);
            this.cmbMadrakTahsily_Karmand_TarafHesab.Name = "cmbMadrakTahsily_Karmand_TarafHesab";
            this.cmbMadrakTahsily_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.cmbMadrakTahsily_Karmand_TarafHesab.TabIndex = 13;
            this.cmbMadrakTahsily_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMadrakTahsily_Karmand_TarafHesab_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(540, 226);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(87, 14);
            this.label44.TabIndex = 284;
            this.label44.Text = "مدرک تحصیلی :";
            // 
            // cmbJensyat_Karmand_TarafHesab
            // 
            this.cmbJensyat_Karmand_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbJensyat_Karmand_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbJensyat_Karmand_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJensyat_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbJensyat_Karmand_TarafHesab.FormattingEnabled = true;
            this.cmbJensyat_Karmand_TarafHesab.Items.AddRange(new object[] {
            "مرد",
            "زن"});
            this.cmbJensyat_Karmand_TarafHesab.Location = new System.Drawing.Point(362, 16);
            this.cmbJensyat_Karmand_TarafHesab.Name = "cmbJensyat_Karmand_TarafHesab";
            this.cmbJensyat_Karmand_TarafHesab.Size = new System.Drawing.Size(176, 22);
            this.cmbJensyat_Karmand_TarafHesab.TabIndex = 0;
            this.cmbJensyat_Karmand_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbJensyat_Karmand_TarafHesab_KeyDown);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(540, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(55, 14);
            this.label36.TabIndex = 274;
            this.label36.Text = "جنسیت :";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage7.Controls.Add(this.btnAdd_SavabegKary);
            this.tabPage7.Controls.Add(this.DG_SavabegKary_TarafHesab);
            this.tabPage7.Location = new System.Drawing.Point(4, 24);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(651, 298);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "   سوابق و روزمه کاری   ";
            // 
            // btnAdd_SavabegKary
            // 
            this.btnAdd_SavabegKary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_SavabegKary.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_SavabegKary.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_SavabegKary.Image")));
            this.btnAdd_SavabegKary.Location = new System.Drawing.Point(615, 268);
            this.btnAdd_SavabegKary.Name = "btnAdd_SavabegKary";
            this.btnAdd_SavabegKary.Size = new System.Drawing.Size(28, 26);
            this.btnAdd_SavabegKary.TabIndex = 283;
            this.btnAdd_SavabegKary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_SavabegKary.UseVisualStyleBackColor = true;
            this.btnAdd_SavabegKary.Click += new System.EventHandler(this.btnAdd_SavabegKary_Click);
            // 
            // DG_SavabegKary_TarafHesab
            // 
            this.DG_SavabegKary_TarafHesab.AllowUserToAddRows = false;
            this.DG_SavabegKary_TarafHesab.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG_SavabegKary_TarafHesab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DG_SavabegKary_TarafHesab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_SavabegKary_TarafHesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SavabegKary_Begin_Date_TarafHesab,
            this.SavabegKary_End_Date_TarafHesab,
            this.SavabegKary_Totall_Days_TarafHesab,
            this.SavabegKaryk_Makan_TarafHesab,
            this.SavabegKary_Semat_TarafHesab,
            this.clmDel_Savabeg,
            this.Id_Tbl_SavabegKary_TarafHesab});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG_SavabegKary_TarafHesab.DefaultCellStyle = dataGridViewCellStyle6;
            this.DG_SavabegKary_TarafHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.DG_SavabegKary_TarafHesab.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DG_SavabegKary_TarafHesab.Location = new System.Drawing.Point(0, 0);
            this.DG_SavabegKary_TarafHesab.MultiSelect = false;
            this.DG_SavabegKary_TarafHesab.Name = "DG_SavabegKary_TarafHesab";
            this.DG_SavabegKary_TarafHesab.RowHeadersVisible = false;
            this.DG_SavabegKary_TarafHesab.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DG_SavabegKary_TarafHesab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_SavabegKary_TarafHesab.Size = new System.Drawing.Size(651, 265);
            this.DG_SavabegKary_TarafHesab.TabIndex = 0;
            this.DG_SavabegKary_TarafHesab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_SavabegKary_TarafHesab_CellClick);
            this.DG_SavabegKary_TarafHesab.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_SavabegKary_TarafHesab_RowLeave);
            // 
            // SavabegKary_Begin_Date_TarafHesab
            // 
            this.SavabegKary_Begin_Date_TarafHesab.BackColor = System.Drawing.SystemColors.Window;
            this.SavabegKary_Begin_Date_TarafHesab.BackgroundStyle.Class = "DataGridViewBorder";
            this.SavabegKary_Begin_Date_TarafHesab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SavabegKary_Begin_Date_TarafHesab.Culture = new System.Globalization.CultureInfo("en-US");
            this.SavabegKary_Begin_Date_TarafHesab.DataPropertyName = "SavabegKary_Begin_Date_TarafHesab";
            this.SavabegKary_Begin_Date_TarafHesab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SavabegKary_Begin_Date_TarafHesab.HeaderText = "تاریخ شروع";
            this.SavabegKary_Begin_Date_TarafHesab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SavabegKary_Begin_Date_TarafHesab.Mask = "####/##/##";
            this.SavabegKary_Begin_Date_TarafHesab.Name = "SavabegKary_Begin_Date_TarafHesab";
            this.SavabegKary_Begin_Date_TarafHesab.PasswordChar = '\0';
            this.SavabegKary_Begin_Date_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SavabegKary_Begin_Date_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SavabegKary_Begin_Date_TarafHesab.Text = "    /  /";
            this.SavabegKary_Begin_Date_TarafHesab.Width = 90;
            // 
            // SavabegKary_End_Date_TarafHesab
            // 
            this.SavabegKary_End_Date_TarafHesab.BackColor = System.Drawing.SystemColors.Window;
            this.SavabegKary_End_Date_TarafHesab.BackgroundStyle.Class = "DataGridViewBorder";
            this.SavabegKary_End_Date_TarafHesab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SavabegKary_End_Date_TarafHesab.Culture = new System.Globalization.CultureInfo("en-US");
            this.SavabegKary_End_Date_TarafHesab.DataPropertyName = "SavabegKary_End_Date_TarafHesab";
            this.SavabegKary_End_Date_TarafHesab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SavabegKary_End_Date_TarafHesab.HeaderText = "تاریخ پایان";
            this.SavabegKary_End_Date_TarafHesab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SavabegKary_End_Date_TarafHesab.Mask = "####/##/##";
            this.SavabegKary_End_Date_TarafHesab.Name = "SavabegKary_End_Date_TarafHesab";
            this.SavabegKary_End_Date_TarafHesab.PasswordChar = '\0';
            this.SavabegKary_End_Date_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SavabegKary_End_Date_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SavabegKary_End_Date_TarafHesab.Text = "    /  /";
            this.SavabegKary_End_Date_TarafHesab.Width = 90;
            // 
            // SavabegKary_Totall_Days_TarafHesab
            // 
            this.SavabegKary_Totall_Days_TarafHesab.DataPropertyName = "SavabegKary_Totall_Days_TarafHesab";
            this.SavabegKary_Totall_Days_TarafHesab.HeaderText = "طول مدت  (به روز)";
            this.SavabegKary_Totall_Days_TarafHesab.Name = "SavabegKary_Totall_Days_TarafHesab";
            this.SavabegKary_Totall_Days_TarafHesab.ReadOnly = true;
            // 
            // SavabegKaryk_Makan_TarafHesab
            // 
            this.SavabegKaryk_Makan_TarafHesab.DataPropertyName = "SavabegKaryk_Makan_TarafHesab";
            this.SavabegKaryk_Makan_TarafHesab.HeaderText = "محل خدمت";
            this.SavabegKaryk_Makan_TarafHesab.MaxInputLength = 300;
            this.SavabegKaryk_Makan_TarafHesab.Name = "SavabegKaryk_Makan_TarafHesab";
            this.SavabegKaryk_Makan_TarafHesab.Width = 140;
            // 
            // SavabegKary_Semat_TarafHesab
            // 
            this.SavabegKary_Semat_TarafHesab.DataPropertyName = "SavabegKary_Semat_TarafHesab";
            this.SavabegKary_Semat_TarafHesab.HeaderText = "سمت";
            this.SavabegKary_Semat_TarafHesab.MaxInputLength = 200;
            this.SavabegKary_Semat_TarafHesab.Name = "SavabegKary_Semat_TarafHesab";
            this.SavabegKary_Semat_TarafHesab.Width = 160;
            // 
            // clmDel_Savabeg
            // 
            this.clmDel_Savabeg.DataPropertyName = "clmDel_Savabeg";
            this.clmDel_Savabeg.HeaderText = "حذف";
            this.clmDel_Savabeg.Name = "clmDel_Savabeg";
            this.clmDel_Savabeg.Width = 45;
            // 
            // Id_Tbl_SavabegKary_TarafHesab
            // 
            this.Id_Tbl_SavabegKary_TarafHesab.DataPropertyName = "Id_Tbl_SavabegKary_TarafHesab";
            this.Id_Tbl_SavabegKary_TarafHesab.HeaderText = "کد جدول سوابق کاری";
            this.Id_Tbl_SavabegKary_TarafHesab.Name = "Id_Tbl_SavabegKary_TarafHesab";
            this.Id_Tbl_SavabegKary_TarafHesab.Visible = false;
            // 
            // chk_Karmand_TarafHesab
            // 
            this.chk_Karmand_TarafHesab.AutoSize = true;
            this.chk_Karmand_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.chk_Karmand_TarafHesab.Location = new System.Drawing.Point(514, 15);
            this.chk_Karmand_TarafHesab.Name = "chk_Karmand_TarafHesab";
            this.chk_Karmand_TarafHesab.Size = new System.Drawing.Size(57, 18);
            this.chk_Karmand_TarafHesab.TabIndex = 244;
            this.chk_Karmand_TarafHesab.Text = "کارمند";
            this.chk_Karmand_TarafHesab.UseVisualStyleBackColor = true;
            this.chk_Karmand_TarafHesab.CheckedChanged += new System.EventHandler(this.chk_Karmand_TarafHesab_CheckedChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 45;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(339, 422);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 30);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(12, 425);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 121;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // pictureShow
            // 
            this.pictureShow.Image = ((System.Drawing.Image)(resources.GetObject("pictureShow.Image")));
            this.pictureShow.Location = new System.Drawing.Point(33, 425);
            this.pictureShow.Name = "pictureShow";
            this.pictureShow.Size = new System.Drawing.Size(16, 16);
            this.pictureShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureShow.TabIndex = 120;
            this.pictureShow.TabStop = false;
            this.pictureShow.Visible = false;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(450, 422);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(116, 30);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(569, 422);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmNew_TarafHesab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 464);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.pictureShow);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmNew_TarafHesab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف طرف حساب";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNew_TarafHesab_FormClosed);
            this.Load += new System.EventHandler(this.frmNew_TarafHesab_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNew_TarafHesab_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_TarafHesab_Files)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBranch)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabKarmand.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_SavabegKary_TarafHesab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureShow)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
