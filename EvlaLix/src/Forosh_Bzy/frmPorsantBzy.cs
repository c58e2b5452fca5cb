/*
 * A Windows Forms screen whose tabs, as the shown code sets them up, hold a list of marketer
 * records joined to account names, commission definitions, the assignment of commission settings,
 * and a commission calculation run. The constructor stores a caller string, and Load uses it to
 * pick the starting tab after filling default Shamsi date ranges from the fiscal-year globals.
 * Entering a tab runs that tab's setup again: it reloads lists, creates new numbers and resets
 * dates. Data moves through DataTable fields that are refilled and then bound to grids, and
 * through GlobalVars statics when a modal search dialog picks an account.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private Label label16;
        private Label label17;
        private Button btnBack_Bazaryab;
        private Button btnSave_Bazaryab;
        private Button btnCancel_Bazaryab;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBazaryab;
        private TextBox txtID_tbl_TarafHesab;
        private ComboBox cmbTaraf_Hesab;
        private ComboBox cmbType_Search_Bazaryab;
        private Button btnExport_Excel;
        private Button btnGardesh_Hesab;
        private Button btnPrint_List;
        private MaskedTextBox txtDate_Create_Bazaryab;
        private Label label48;
        private Label label44;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private RadioButton rdoPassive;
        private RadioButton rdoActive;
        private TextBox txtName_Search_Bazaryab;
        private Label label45;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private RadioButton rdoPassive_Pors;
        private RadioButton rdoActive_Pors;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label3;
        private Label label4;
        private Label label1;
        private MaskedTextBox txtDt1Porsant;
        private Label label2;
        private Label label7;
        private MaskedTextBox txtDt2Porsant;
        private Label label8;
        private DorlaRex.Cyvivan_TexBoxs txtNaPorsant;
        private Label label5;
        private Label label6;
        private DorlaRex.Cyvivan_TexBoxs txtNuPorsant;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private RadioButton TypeFactor2;
        private RadioButton TypeFactor1;
        private RadioButton TypeFactor3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private RadioButton TypeMohasebe_DarsadMbg_Porsant2;
        private RadioButton TypeMohasebe_DarsadMbg_Porsant1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private RadioButton TypeMohasebe_TedMbg_KalaForosh1;
        private RadioButton TypeMohasebe_TedMbg_KalaForosh2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private RadioButton TypeMohasebe_SadePelekani_Porsant2;
        private RadioButton TypeMohasebe_SadePelekani_Porsant1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private RadioButton TypeMohasebe_TedMbg_FactorForosh3;
        private RadioButton TypeMohasebe_TedMbg_FactorForosh2;
        private RadioButton TypeMohasebe_TedMbg_FactorForosh1;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAglmPorsant;
        private Button btnDel_Row_AglmPorsant;
        private Button btnAdd_Row_AglmPorsant;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKalaPorsant;
        private Button btnPrint_Porsant;
        private Button btnBack_Porsant;
        private Button btnSave_Porsant;
        private Button btnNew_Porsant;
        private DataGridViewTextBoxColumn clmRadif_dgBazaryab;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewImageColumn clmDel_dgBazaryab;
        private DataGridViewTextBoxColumn ID_tbl_Bzy;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private ComboBox cmbOld_Porsant;
        private ComboBox cmbType_Mohasebe_Porsant_Bzy;
        private Label label9;
        private CheckBox chkDefine_Padash_Forosh;
        private CheckBox chkDefine_Sagf_Forosh2;
        private CheckBox chkDefine_Sagf_Forosh1;
        private Label label42;
        private Label label43;
        private TextBox txtDarsad_Forosh2;
        private Label label41;
        private Label label29;
        private TextBox txtDarsad_Forosh1;
        private DorlaRex.Cyvivan_TexBoxs txtAZ_Sagf_Frosh1;
        private DorlaRex.Cyvivan_TexBoxs txtTA_Sagf_Frosh2;
        private DorlaRex.Cyvivan_TexBoxs txtAZ_Sagf_Frosh2;
        private DorlaRex.Cyvivan_TexBoxs txtTA_Sagf_Frosh1;
        private DorlaRex.Cyvivan_TexBoxs txtDarsad_Padash;
        private Label label10;
        private Label label11;
        private ComboBox cmbTyp_Show_KalaKhedmat;
        private DataGridViewTextBoxColumn Az;
        private DataGridViewTextBoxColumn Ta;
        private DataGridViewTextBoxColumn Mg;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Porsant;
        private Button btnDel_Porsant;
        private DataGridViewTextBoxColumn ClmRadif_KalaPorsant;
        private DataGridViewCheckBoxColumn Select_Kala_Khedmat;
        private DataGridViewTextBoxColumn Code_Kala_Khedmat;
        private DataGridViewTextBoxColumn Name_Kala_Khedmat;
        private DataGridViewTextBoxColumn Type_Kala_Khedmat1;
        private DataGridViewTextBoxColumn Type_Kala_Khedmat;
        private DataGridViewTextBoxColumn ID_tbl_Kala_Khedmat;
        private ComboBox cmPorsant1;
        private Label label12;
        private ComboBox cmdOld_SetMoh_Porsant_Bazaryab;
        private DorlaRex.Cyvivan_TexBoxs txtNuSetMoh_Porsant_Bazaryab;
        private Label label13;
        private Label label14;
        private Label label15;
        private MaskedTextBox txtDtSetMoh_Porsant_Bazaryab;
        private Label label18;
        private Label label19;
        private Label label20;
        private Button btnDel_Bzy_SetMoh_Porsant_Bazaryab;
        private Button btnAdd_Bzy_SetMoh_Porsant_Bazaryab;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSetMoh_Porsant_Bazaryab;
        private Button btnDel_SetMoh_Porsant_Bazaryab;
        private Button btnBack_SetMoh_Porsant_Bazaryab;
        private Button btnSave_SetMoh_Porsant_Bazaryab;
        private Button btnNew_SetMoh_Porsant_Bazaryab;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgSetMoh_Porsant_Bazaryab;
        private DataGridViewTextBoxColumn ID_tbl_Bzy_dgSetMoh_Porsant_Bazaryab;
        private TabPage tabPage6;
        private Label label21;
        private ComboBox cmd_SetMoh_Porsant_Bazaryab;
        private Label label22;
        private MaskedTextBox txtDt2_Moh_Porsant;
        private Label label23;
        private Label label24;
        private MaskedTextBox txtDt1_Moh_Porsant;
        private Label label25;
        private Label label26;
        private Label label30;
        private DorlaRex.Cyvivan_TexBoxs txtDc_Moh_Porsant;
        private DorlaRex.Cyvivan_TexBoxs txtNu_Moh_Porsant;
        private Label label28;
        private TabControl tabControl3;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBazaryab_Aglm_Moh_Porsant;
        private Button btnDel_Moh_Porsant;
        private Button btnBack_btnSave_Moh_Porsant;
        private Button btnSave_Moh_Porsant;
        private Button btnNew_Moh_Porsant;
        private Button btnMoh_Porsant;
        private Button btnView_Sanad;
        private Button btnPardakht;
        private TabPage tabPage9;
        private CheckBox chkSelect_Kala_Khedmat;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAglam_Factors;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgFactors;
        private DataGridViewTextBoxColumn clmRadif2;
        private DataGridViewTextBoxColumn Name_Bzy2;
        private DataGridViewTextBoxColumn ID_tbl_Bzy2;
        private DataGridViewTextBoxColumn Mablagh_Porsant2;
        private DataGridViewTextBoxColumn Type_tbl_F2;
        private DataGridViewTextBoxColumn Name_TarafHesab2;
        private DataGridViewTextBoxColumn N_F2;
        private DataGridViewTextBoxColumn Dt_F2;
        private DataGridViewTextBoxColumn Code_Kala;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn M_Kol2;
        private DataGridViewTextBoxColumn M_Pas_Takhfif;
        private DataGridViewTextBoxColumn Username2;
        private DataGridViewTextBoxColumn ID_tbl_F2;
        private DataGridViewTextBoxColumn Type_tbl_F22;
        private CheckBox chkMinus_Porsant_Bargashti;
        private Label Lbl_Mbg_Porsant_tbl_FBB;
        private Label Lbl_Mbg_Porsant_tbl_FFB_KHed;
        private Label Lbl_Mbg_Porsant_tbl_FF;
        private Label Lbl_Mbg_Porsant_tbl_FF_KHed;
        private DataGridViewTextBoxColumn clmRadif1;
        private DataGridViewTextBoxColumn Name_Bzy1;
        private DataGridViewTextBoxColumn ID_tbl_Bzy1;
        private DataGridViewTextBoxColumn Mablagh_Porsant1;
        private DataGridViewTextBoxColumn Type_tbl_F1;
        private DataGridViewTextBoxColumn Name_TarafHesab1;
        private DataGridViewTextBoxColumn N_F1;
        private DataGridViewTextBoxColumn Dt_F1;
        private DataGridViewTextBoxColumn J_F1;
        private DataGridViewTextBoxColumn BG_F1;
        private DataGridViewTextBoxColumn M_Kol1;
        private DataGridViewTextBoxColumn Username1;
        private DataGridViewTextBoxColumn ID_tbl_F1;
        private DataGridViewTextBoxColumn Type_tbl_F11;
        private DataGridViewTextBoxColumn Name_Bzy3;
        private DataGridViewTextBoxColumn ID_tbl_Bzy3;
        private DataGridViewTextBoxColumn Mbg_Porsant_tbl_FF;
        private DataGridViewTextBoxColumn Mbg_Porsant_tbl_FBB;
        private DataGridViewTextBoxColumn Mbg_Porsant_tbl_FF_KHed;
        private DataGridViewTextBoxColumn Mbg_Porsant_tbl_FFB_KHed;
        private Label label27;
        private Label label31;
        private Label label33;
        private Label label32;
        private ComboBox cmbOld_Moh_Porsant;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;

        /// <summary>
        /// Set once by the constructor and read only in Load. The values "Bzy", "Porsant",
        /// "PorsantToBzy" and "Moh_Porsant" open tabs 0 to 3, and any other value leaves the tab
        /// the designer selected.
        /// </summary>
        string ThisPage_CallFrom = "";

        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();

        ClassLayer.Amaliyat_Paye.tbl_Bzy_Class bazaryab_class = new ClassLayer.Amaliyat_Paye.tbl_Bzy_Class();
        /// <summary>
        /// Set back to "new" every time the marketer tab is entered, together with the cleared
        /// entry fields.
        /// </summary>
        string Action_Bazaryab = "new";
        /// <summary>
        /// Replaced by a fresh query result on each entry to tab 0. It is only shown once it is
        /// rebound to dgBazaryab afterwards.
        /// </summary>
        DataTable dtBazaryab = new DataTable();
        DataTable dtOld_Bazaryab = new DataTable();

        ClassLayer.Forosh_Bzy.tbl_Porsant_Class Porsant_Class = new ClassLayer.Forosh_Bzy.tbl_Porsant_Class();
        ClassLayer.Forosh_Bzy.tbl_Aglm_Porsant_Class Aglm_Porsant_Class = new ClassLayer.Forosh_Bzy.tbl_Aglm_Porsant_Class();
        ClassLayer.Forosh_Bzy.tbl_KalaPorsant_Class KalaPorsant_Class = new ClassLayer.Forosh_Bzy.tbl_KalaPorsant_Class();
        long ID_tbl_Porsant1 = 0;
        bool Load_Porsant_Flag = false;

        DataTable dtPorsant = new DataTable();
        DataTable dtcmbOld_Porsant = new DataTable();
        DataTable dtOld_Porsant = new DataTable();
        DataTable dt_Old_Update_Porsant = new DataTable();
        DataTable dt_KalaPorsant = new DataTable();

        ClassLayer.Forosh_Bzy.tbl_SetMoh_Porsant_Bazaryab_Class SetMoh_Porsant_Bazaryab_Class = new ClassLayer.Forosh_Bzy.tbl_SetMoh_Porsant_Bazaryab_Class();
        long NuSetMoh_Porsant_Bazaryab1 = 0;
        bool Load_SetMoh_Porsant_Flag = false;

        DataTable dtSetMoh_Porsant_Bazaryab = new DataTable();
        DataTable dtcmbOld_SetMoh_Porsant_Bazaryab = new DataTable();
        DataTable dt_Old_Update_SetMoh_Porsant_Bazaryab = new DataTable();

        ClassLayer.Forosh_Bzy.tbl_Moh_Porsant_Class Moh_Porsant_Class = new ClassLayer.Forosh_Bzy.tbl_Moh_Porsant_Class();
        ClassLayer.Forosh_Bzy.tbl_Bzy_Moh_Porsant_Class Bzy_Moh_Porsant_Class = new ClassLayer.Forosh_Bzy.tbl_Bzy_Moh_Porsant_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        DataTable dt_Old_Update_Moh_Porsant = new DataTable();
        DataTable dt_Old_Moh_Porsant = new DataTable();
        DataTable dt_cmbOld_Moh_Porsant = new DataTable();

        DataTable dtPorsant1 = new DataTable();
        DataTable dtFactors = new DataTable();
        DataTable dtAglam_Factors = new DataTable();
        DataTable dt_KalaPorsant1 = new DataTable();

        DataTable dtSearch = new DataTable();

        bool Load_Moh_Porsant_Flag = false;
        long Variable_ID_tbl_S1 = 0;
        long ID_tbl_Moh_Porsant1 = 0;
        string arr_ID_tbl_Bzy_In_Moh_Porsant = "";
        string arr_ID_tbl_Kala_In_Moh_Porsant = "";
        string arr_ID_tbl_Khadamat_In_Moh_Porsant = "";

        DataTable dtAglm_Moh_Porsant = new DataTable();

        int i = 0;

        /// <summary>
        /// Designer-owned container for components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller string is stored before the controls are built, and it is consulted later in
        /// Load rather than here.
        /// </summary>
        public frmPorsantBzy(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;

            InitializeComponent();
        }

        /// <summary>
        /// Order matters in this handler: the default selections and dates are set first, and the
        /// starting tab is chosen last, so that the tab setup sees them.
        /// </summary>
        private void frmPorsantBzy_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType_Search_Bazaryab.SelectedIndex = 0;//جستجو بر اساس نام
                cmbType_Mohasebe_Porsant_Bzy.SelectedIndex = 0;
                cmbTyp_Show_KalaKhedmat.SelectedIndex = 0;

                // With column generation off, a bound table that has extra columns, such as the
                // tbl_Bzy.* query, shows only the designer-defined columns whose DataPropertyName
                // matches.
                dgBazaryab.AutoGenerateColumns = false;
                dgAglam_Factors.AutoGenerateColumns = false;
                dgFactors.AutoGenerateColumns = false;


                txtDt1Porsant.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // The default end date takes its year from the fiscal year's end date and its
                // month and day from today's Shamsi date. This relies on both strings being in
                // "yyyy/MM/dd" form, so that Substring(0, 5) is the year with its slash and Substring(5, 5) is
                // "MM/dd". For example, a fiscal end of "1403/12/29" and a current Shamsi date of
                // "1402/07/15" give "1403/07/15". A shorter string throws, and the catch below
                // reports it.
                txtDt2Porsant.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);


                // Uses the same year-plus-today composition as the end date above, here as the
                // single date of the settings assignment tab.
                txtDtSetMoh_Porsant_Bazaryab.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);

                // Gives the calculation tab its default range: from the fiscal-year start up to
                // the derived end date.
                txtDt1_Moh_Porsant.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                txtDt2_Moh_Porsant.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                // This description has no number in it. Entering tab 3 rebuilds it with the newly
                // created number added.
                txtDc_Moh_Porsant.Text = " محاسبه پورسانت بازاریاب از تاریخ " + txtDt1_Moh_Porsant.Text + " تا تاریخ "+ txtDt2_Moh_Porsant.Text;

                // Only exact, case-sensitive matches choose a tab. An empty or unknown caller
                // string falls through with no change.
                if (ThisPage_CallFrom == "Bzy")
                    tabControl1.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Porsant")
                    tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "PorsantToBzy")
                    tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Moh_Porsant")
                    tabControl1.SelectedIndex = 3;

                // Setting SelectedIndex to the index that is already selected raises no
                // SelectedIndexChanged. For example, "Bzy" while tab 0 already shows would never
                // run its setup, so the handler is called directly here. The null arguments are
                // ignored by the handler.
                tabControl1_SelectedIndexChanged(null, null);

            }
            catch (Exception ex)
            {
                // An exception from any step above skips the rest. A failing date Substring
                // therefore leaves the starting tab unchosen and its setup not run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign);
            }


        }

        /// <summary>
        /// The four checks are separate ifs on the current index, so exactly one block runs per
        /// call. Every visit repeats that tab's setup and overwrites what the user had typed there,
        /// such as the dates.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    Check_Buttons_Enable_Bazaryab();
                    // Binding must follow the reload, because Check_Buttons_Enable_Bazaryab
                    // assigns a new DataTable object to dtBazaryab. Binding first would leave the
                    // grid showing the previous table.
                    dgBazaryab.DataSource = dtBazaryab;
                    cmbTaraf_Hesab.Focus();
                    // Runs the calculation-mode combo's handler directly, so that whatever it does
                    // for the current selection is also applied on tab entry.
                    cmbType_Mohasebe_Porsant_Bzy_SelectedIndexChanged(null, null);
                }

                if (tabControl1.SelectedIndex == 1)
                {
                    Create_Number_Porsant();
                    ShowKala_Khedmat();
                    Load_cmbOld_Porsant();

                    // Resets both dates on every entry to tab 1, replacing any range the user had
                    // picked before leaving the tab.
                    txtDt1Porsant.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                    txtDt2Porsant.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                   
                }

                if (tabControl1.SelectedIndex == 2)
                {
                    Create_Number_SetMoh_Porsant_Bazaryab();
                    Load_cmdOld_SetMoh_Porsant_Bazaryab();
                    Load_cmbOld_Porsant();
                    // Unlike tabs 1 and 3, this tab takes only the derived end-of-range date, not
                    // a start date.
                    txtDtSetMoh_Porsant_Bazaryab.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                }

                if (tabControl1.SelectedIndex == 3)
                {
                    // Must run before the description on the last line of this block, because that
                    // text reads txtNu_Moh_Porsant.
                    Create_Number_Moh_Porsant();
                    Load_cmdOld_SetMoh_Porsant_Bazaryab();
                    Load_cmbOld_Moh_Porsant();

                    txtDt1_Moh_Porsant.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                    txtDt2_Moh_Porsant.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                    // Builds the calculation description from the number and both dates, each of
                    // them trimmed.
                    txtDc_Moh_Porsant.Text = " محاسبه پورسانت بازاریاب به شماره " + txtNu_Moh_Porsant.Text.Trim()+ " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();

                }
            }
            catch (Exception ex)
            {
                // Any failure in a tab's setup is reported here, and the rest of that tab's steps
                // are skipped.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign);
            }
        }

        //------------ بازاریاب ------------

        #region بازاریاب


        private void Check_Buttons_Enable_Bazaryab()
        {
            // Reloads the marketer list, enables the list buttons by row count, then resets every
            // entry field to a blank new record. Permission checks run last, so they can only turn
            // buttons off.
            try
            {
                // The inner join leaves out any tbl_Bzy row without a matching account. The
                // computed column Type_Mohasebe_Porsant_Bzy1 holds one of two labels, chosen by
                // whether Type_Mohasebe_Porsant_Bzy equals 0.
                dtBazaryab = bazaryab_class.select(@"select tbl_Bzy.*,iif(Type_Mohasebe_Porsant_Bzy=0,N'محاسبه پورسانت با تنظیمات این صفحه',N'محاسبه پورسانت با تنظیمات پیشرفته انواع پورسانت تعریف شده') Type_Mohasebe_Porsant_Bzy1,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Bzy 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab");

                // Export, print and account-turnover buttons are useful only when there is at
                // least one marketer. An empty result disables all three.
                if (dtBazaryab.Rows.Count > 0)
                {
                    btnExport_Excel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;

                }
                else
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                }
                

                // The creation date is today's full Shamsi date, unlike the fiscal-year-based
                // dates on the other tabs.
                txtDate_Create_Bazaryab.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);

                // Returns the form to new-entry mode. Combined with the clearing below, a marketer
                // that was being edited is dropped.
                Action_Bazaryab = "new";
                cmbTaraf_Hesab.Text = "";


                cmbTaraf_Hesab.Focus();

                // Both sales ceiling ranges and their percentages are reset to the text "0" with
                // their checkboxes off, as is the reward percentage after them.
                chkDefine_Sagf_Forosh1.Checked =false;
                txtAZ_Sagf_Frosh1.Text = "0";
                txtTA_Sagf_Frosh1.Text = "0";
                txtDarsad_Forosh1.Text = "0";

                chkDefine_Sagf_Forosh2.Checked = false;
                txtAZ_Sagf_Frosh2.Text = "0";
                txtTA_Sagf_Frosh2.Text = "0";
                txtDarsad_Forosh2.Text = "0";

                chkDefine_Padash_Forosh.Checked = false;
                txtDarsad_Padash.Text = "0";

                // Both radio buttons of each pair are set explicitly, so the pair ends as active
                // or not passive whatever the earlier state was.
                rdoActive.Checked = true;
                rdoPassive.Checked = false;
                rdoActive_Pors.Checked = true;
                rdoPassive_Pors.Checked = false;

                dgBazaryab.Enabled = true;
                txtName_Search_Bazaryab.Enabled = true;

                // A null row means the user lacks the permission. A non-null row leaves the button
                // as it was, so this check can disable Save but never enables it.
                DataRow dt1= ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBazaryab_Save_Edit");
                if (dt1 == null)
                    btnSave_Bazaryab.Enabled = false;

                // This runs after the row-count check, so it wins. With rows present but no print
                // permission, export and print stay disabled.
                dt1 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBazaryab_Print");
                if (dt1 == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                // Account turnover is gated by its own permission, separate from the print
                // permission.
                dt1 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (dt1 == null)
                    btnGardesh_Hesab.Enabled = false;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Exchanges data with the search dialog through static GlobalVars fields. The current text
        /// and id are written out, the dialog runs modally, and whatever is in those fields
        /// afterwards is read back.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            // Sets name, id and search text before the dialog opens. If the dialog leaves them
            // untouched, the combo text and id come back unchanged.
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            ClassLayer.GlobalVars.Global_Search_Str = cmbTaraf_Hesab.Text.Trim();


            EvlaLix.Search_Select.frmSearch_Select_Tafsil1 SearchForroosh = new Search_Select.frmSearch_Select_Tafsil1("frmPorsantBzy", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            // Right-aligns the dialog under the combo in form client coordinates. For example, a
            // combo with Right 500 and Bottom 40 and a dialog 400 wide gives (118, 108) before
            // conversion to screen coordinates.
            Point startPoint = new Point(cmbTaraf_Hesab.Right - SearchForroosh.Width + 18, cmbTaraf_Hesab.Bottom + 68);
            Point EndPoint = PointToScreen(startPoint);
            SearchForroosh.Location = EndPoint;
            // ShowDialog blocks, so the two read-backs below run only after the dialog closes.
            SearchForroosh.ShowDialog();

            cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            // The id box is filled with the same global the dialog shares, so it stays paired with
            // the chosen name.
            txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
        }
        #endregion

    }
}
