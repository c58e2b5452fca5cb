/*
 * Form for maintaining banks, bank branches, account types and bank accounts, one per page of
 * tabControl2 (pages 0 to 3). The constructor stores the caller's tab name and an optional account
 * id before the designer runs. On load the form looks up a ledger row by a fixed code, sets up the
 * grids, runs the tab handler once and then switches to the requested page. Each page entry
 * reloads that page's data, resets its inputs and disables controls the user has no permission
 * for. The account page can also fill its editor from the stored id. Several queries share the
 * scratch table dtSearch.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        #region Controls
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBank;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TSerach_Bank;
        private System.Windows.Forms.Label lblTSerach_Bank;
        private System.Windows.Forms.Button btnExport_Excel_Bank;
        private System.Windows.Forms.Button btnSave_Bank;
        private System.Windows.Forms.Button btnCancel_Bank;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar1;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBanch;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.TextBox TSearch_Banch;
        private System.Windows.Forms.Button btnExport_Excel_Banch;
        private System.Windows.Forms.Button btnSave_Banch;
        private System.Windows.Forms.Button btnCancel_Banch;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TName_Banch_Bank;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TAddress_Banch_Bank;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TCodeSelf_Banch_Bank;
        private System.Windows.Forms.TextBox TFax_Banch_Bank;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TTell_Banch_Bank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbType_Search_BanchBank;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.ComboBox cmbType_Search_Hesab;
        private System.Windows.Forms.TextBox TSearch_Hesab;
        private System.Windows.Forms.Button btnExport_Excel_Hesab;
        private System.Windows.Forms.Button btnSave_Hesab;
        private System.Windows.Forms.Button btnCancel_Hesab;
        private System.Windows.Forms.Button btnGardesh_Hesab_Hesab;
        private System.Windows.Forms.Button btnPrint_List_Hesab;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MaskedTextBox TDate_Hesab;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbBank_in_TabHesab;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TNumber_Hesab;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbType_Hesab_in_TabHesab;
        private System.Windows.Forms.ComboBox cmbBanch_Bank_in_TabHesab;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private System.Windows.Forms.CheckBox chkKartkhan_Hesab;
        private System.Windows.Forms.TextBox TPort_Kartkhan_Hesab;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TSerial_Kartkhan_Hesab;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox TName_Type_Hesab;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private System.Windows.Forms.TextBox TSearch_Type_Hesab;
        private System.Windows.Forms.Button btnExport_Excel_Type_Hesab;
        private System.Windows.Forms.Button btnSave_Type_Hesab;
        private System.Windows.Forms.Button btnCancel_Type_Hesab;
        private System.Windows.Forms.Label label27;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TName_Bank;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGType_Hesab;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtCode_Hesab_Moein;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TSH_K_Hesab;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Tafsil_Hesab;
        private System.Windows.Forms.CheckBox chkAlw_To_Mnus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_BanchBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank_DGBanch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_BanchBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell_BanchBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_BanchBank;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_BanchBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Bank_DGBanch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_BanchBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Type_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeHesab;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_Type_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TypeHesab;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private System.Windows.Forms.TextBox TDesc_Hesab;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TNameSaheb_Hesab;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtShb_Hesab;
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl;
        private System.Windows.Forms.ComboBox cmbName_Hesab_Moein;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Type_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_D_To_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_P_Frm_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab;
        private DorlaRex.Cyvivan_TexBoxs txtMojodi_AvalDore_Hesab;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region CTOR
        /// <summary>
        /// Load compares this with "Bank", "Banch_Bank", "Type_Hesab" and "Hesab" to pick page 0,
        /// 1, 2 or 3; any other value, including the empty default, leaves the designer's selected
        /// page.
        /// </summary>
        private string ThisPage_CallFrom = "";
        /// <summary>
        /// Zero means no account is preloaded. A nonzero id makes the account page fetch that row,
        /// and it is set back to zero when the row is not found, so later visits stop querying for
        /// it.
        /// </summary>
        private int _ID_tbl_Hesab = 0;
        /// <summary>
        /// Both arguments are stored before InitializeComponent, so they are already set when any
        /// designer-wired handler first runs.
        /// </summary>
        public frmBank_Shobe_Hesab(string ThisPage_CallFrom1, int _ID_tbl_Hesab1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            _ID_tbl_Hesab = _ID_tbl_Hesab1;
            InitializeComponent();
        }
        #endregion
        #region Classes
        /// <summary>
        /// Each data-access helper is created once per form and reused by every handler below.
        /// </summary>
        ClassLayer.tbl_Bank_Class bank_class = new ClassLayer.tbl_Bank_Class();
        ClassLayer.tbl_BanchBank_Class banchBank_class = new ClassLayer.tbl_BanchBank_Class();
        ClassLayer.tbl_TypeHesab_Class typeHesab_class = new ClassLayer.tbl_TypeHesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class link_tabage_class = new ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        #endregion
        #region DataBase
        /// <summary>
        /// Load_Bank replaces this table on each call and rebinds DGBank to the new instance.
        /// </summary>
        DataTable dtBank = new DataTable();
        DataTable dtBanch_Bank = new DataTable();
        DataTable dtType_Hesab = new DataTable();
        /// <summary>
        /// DGHesab is bound to this table each time the account page is entered.
        /// </summary>
        DataTable dtHesab = new DataTable();
        /// <summary>
        /// Holds the result of the lookup for _ID_tbl_Hesab; row zero is the account copied into
        /// the editor.
        /// </summary>
        DataTable dtOld_Hesab = new DataTable();
        DataTable dtBanch_Bank_inTab_Hesab = new DataTable();

        /// <summary>
        /// Scratch result that each query overwrites, so its rows must be read right after the call
        /// that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        #endregion
        #region variables
        int RowIndex_DGBank = 0;
        int RowIndex_DGBanch_Bank = 0;
        int RowIndex_DGType_Hesab = 0;
        int RowIndex_DGHesab = 0;

        bool First_Load_CmbIn_TabHesab = true;
        string Self_Hesab_Sarfasl_Str = "";//The Second Parametr Own Hesab
        string Full_Name_Hesab = "";

        /// <summary>
        /// Clear_Bank_TextBoxes sets this back to "New" and empties Old_Name_Bank, so the bank
        /// editor starts a fresh record after each reset.
        /// </summary>
        string Action_Bank = "New";
        string Old_Name_Bank = "";
        string Action_BanchBank = "New";
        string Old_Name_BanchBank = "";
        string Action_TypeHesab = "New";
        string Old_Name_TypeHesab = "";
        #endregion

        #region ActionForm
        /// <summary>
        /// Runs the ledger lookup first, then grid setup, then the handler for the current page,
        /// then the preloads, then the switch to the caller's page. Last it decides whether the
        /// opening-balance box may be edited.
        /// </summary>
        private void frmBank_Shobe_Hesab_Load(object sender, EventArgs e)
        {
            // Fixed code used by the chart-of-accounts query below to fill the ledger name and id.
            txtCode_Hesab_Moein.Text = "110101";//Self Hesab For Hesabe Bank
            //Load Hesab Moein In TextBox
            dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Moein.Text.Trim() + "'");
            // Row zero is read only when a chart-of-accounts row has this code; otherwise the
            // ledger fields stay empty.
            if (dtSearch.Rows.Count > 0)
            {
                cmbName_Hesab_Moein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                txtID_tbl_Sarfasl.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
            }

            // With generation off, each grid shows only its designer columns, and these pick their
            // values by DataPropertyName. Otherwise every column from queries like "select * from
            // tbl_Bank" would be appended as an extra column.
            DGBank.AutoGenerateColumns = false;
            DGBanch.AutoGenerateColumns = false;
            DGType_Hesab.AutoGenerateColumns = false;
            DGHesab.AutoGenerateColumns = false;

            // Setting index 0 needs each combo to hold at least one item at this point, otherwise
            // WinForms throws ArgumentOutOfRangeException.
            cmbType_Search_BanchBank.SelectedIndex = 0;
            cmbType_Search_Hesab.SelectedIndex = 0;

            // The handler ignores sender and e, so calling it with nulls loads whichever page is
            // selected now. Setting SelectedIndex below raises the handler again only when the
            // index actually changes. For example, a caller of "Bank" on a form already showing
            // page 0 is not loaded twice.
            tabControl2_SelectedIndexChanged(null, null);
            Load_BanhBank();
            Load_Type_Hesab();
            if (ThisPage_CallFrom == "Bank") this.tabControl2.SelectedIndex = 0;
            else if (ThisPage_CallFrom == "Banch_Bank") this.tabControl2.SelectedIndex = 1;
            else if (ThisPage_CallFrom == "Type_Hesab") this.tabControl2.SelectedIndex = 2;
            else if (ThisPage_CallFrom == "Hesab") this.tabControl2.SelectedIndex = 3;
            //Check Readonly or No Readonly Mojodi_AvalDore

            if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
            {
                // Only financial year id 1 lets the opening balance be typed; any other year makes
                // the box read-only.
                this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
            }
            else
            {
                // In year 1, up to three document queries run in turn, each with a different
                // Type_ES1 filter. A later query runs only when the earlier ones returned no rows.
                // The first one that returns rows makes the box read-only; if none do, ReadOnly
                // stays as the designer set it.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                      "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmBank_Shobe_Hesab");
                if (dtSearch.Rows.Count > 0 && ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                }
                else
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                      "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBank_Shobe_Hesab");
                    if (dtSearch.Rows.Count > 0)
                    {
                        this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                    }
                    else
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                    "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBank_Shobe_Hesab");
                        if (dtSearch.Rows.Count > 0)
                        {
                            this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles page entry for all four pages; each page reloads from the database on every
        /// visit, so edits made elsewhere show up after switching back.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Page 0 clears the editor before the permission check. The check therefore gets
                // the last word: Clear_Bank_TextBoxes re-enables DGBank, and then the grid is
                // disabled again if the permission is missing.
                if (tabControl2.SelectedIndex == 0)//بانک
                {
                    Load_Bank();
                    Clear_Bank_TextBoxes();
                    // A null row means the user lacks this permission. Nothing here enables these
                    // controls again, so they stay disabled for the life of the form.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBank_Manage");
                    if (dr == null)
                    {
                        btnSave_Bank.Enabled = false;
                        btnExport_Excel_Bank.Enabled = false;
                        DGBank.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 1)//شعبه
                {
                    // Page 1 reloads the branch grid and the bank list before putting the cursor
                    // in the branch name box.
                    Load_BanhBank();
                    Load_Bank_inTab_Banch();
                    this.TName_Banch_Bank.Focus();
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBanch_Bank_Manage");
                    if (dr == null)
                    {
                        btnSave_Banch.Enabled = false;
                        btnExport_Excel_Banch.Enabled = false;
                        DGBanch.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 2)//نوع حساب
                {
                    // Page 2 follows the same pattern as page 0: reload the grid, reset the
                    // editor, then apply the permission check.
                    Load_Type_Hesab();
                    Clear_Type_Hesab_TextBoxes();
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmType_Manage");
                    if (dr == null)
                    {
                        btnSave_Type_Hesab.Enabled = false;
                        btnExport_Excel_Type_Hesab.Enabled = false;
                        DGType_Hesab.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 3)//تعریف حساب جدید
                {
                    // Page 3 clears the editor and loads the bank and account-type combos first.
                    // The SelectedValue assignments below can only match items that are already
                    // loaded.
                    Clear_Hesab_TextBoxes();
                    DGHesab.DataSource = dtHesab;
                    Load_Bank_inTab_Hesab();
                    Load_TypeHesab_inTab_Hesab();
                    if (_ID_tbl_Hesab != 0)
                    {
                        // The id is an int, so the condition reads, for example, "where
                        // tbl_Hesab.ID_tbl_Hesab=42". It goes to Select1 of Proc_tbl_Hesab
                        // together with the current financial year id.
                        string Condition_For_Select = "where tbl_Hesab.ID_tbl_Hesab=" + _ID_tbl_Hesab;
                        dtOld_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                              "Proc_tbl_Hesab", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Condition_For_Select, "frmBank_Shobe_Hesab");
                        // If no row comes back, the user sees a Farsi message and the stored id is
                        // cleared.
                        if (dtOld_Hesab.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            _ID_tbl_Hesab = 0;
                        }
                        else
                        {
                            // Each id is parsed from its text form. A DBNull column becomes "" and
                            // int.Parse throws FormatException, which the catch at the end of this
                            // method reports. In that case the fields after it are left unfilled.
                            cmbBank_in_TabHesab.SelectedValue = int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Bank"].ToString());
                            cmbBanch_Bank_in_TabHesab.SelectedValue = int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_BanchBank"].ToString());
                            cmbType_Hesab_in_TabHesab.SelectedValue = int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_TypeHesab"].ToString());
                            TDate_Hesab.Text = dtOld_Hesab.Rows[0]["Date_Hesab"].ToString();
                            // The stored number is split on '-' and only the fourth piece goes
                            // into the editor. For example "12-34-56-789" gives "789". A value
                            // with fewer than three dashes throws IndexOutOfRangeException, which
                            // the catch below reports.
                            string[] OldShomare_Hesab = dtOld_Hesab.Rows[0]["Number_Hesab"].ToString().Split('-');
                            TNumber_Hesab.Text = OldShomare_Hesab[3].ToString();
                            TSH_K_Hesab.Text = dtOld_Hesab.Rows[0]["SH_K_Hesab"].ToString();
                            this.txtShb_Hesab.Text = dtOld_Hesab.Rows[0]["Shb_Hesab"].ToString();
                            TNameSaheb_Hesab.Text = dtOld_Hesab.Rows[0]["NameSaheb_Hesab"].ToString();
                            // Direct casts from the row need a real boolean value; a DBNull there
                            // makes the cast throw and the method stops at this point.
                            chkAlw_To_Mnus.Checked = (bool)dtOld_Hesab.Rows[0]["Alw_To_Mnus"];
                            txtMojodi_AvalDore_Hesab.Text = dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString();
                            TDesc_Hesab.Text = dtOld_Hesab.Rows[0]["Desc_Hesab"].ToString();
                            chkKartkhan_Hesab.Checked = (bool)dtOld_Hesab.Rows[0]["is_Kartkhan_Hesab"];
                            TSerial_Kartkhan_Hesab.Text = dtOld_Hesab.Rows[0]["Serial_Kartkhan_Hesab"].ToString();
                            TPort_Kartkhan_Hesab.Text = dtOld_Hesab.Rows[0]["Port_Kartkhan_Hesab"].ToString();
                            TCode_Hesab_Sarfasl_Tafsil_Hesab.Text = dtOld_Hesab.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            // The State flag picks exactly one of the two radio buttons: true
                            // checks rdoActive, false checks rdoPassive.
                            if ((bool)dtOld_Hesab.Rows[0]["State"] == true)
                            {
                                this.rdoActive.Checked = true;
                                this.rdoPassive.Checked = false;
                            }
                            else
                            {
                                this.rdoActive.Checked = false;
                                this.rdoPassive.Checked = true;
                            }
                            // While a preloaded account is in the editor, search and the grid are
                            // locked, so no other row can be chosen on this page.
                            TSearch_Hesab.Enabled = false;
                            DGHesab.Enabled = false;
                        }
                    }
                    cmbBank.Focus();
                    // Three separate permissions cover this page: save/edit, printing plus Excel
                    // export, and the turnover button. Each one can disable its own controls on
                    // its own.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                    if (dr == null) btnSave_Hesab.Enabled = false;
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHesab_Print");
                    if (dr == null)
                    {
                        btnExport_Excel_Hesab.Enabled = false;
                        btnPrint_List_Hesab.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                    if (dr == null) btnGardesh_Hesab_Hesab.Enabled = false;
                    //Check Readonly or No Readonly Mojodi_AvalDore

                    if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                    {
                        // Same opening-balance rule as in Load. It is checked again on every entry
                        // to this page, so documents created since the form opened are taken into
                        // account.
                        this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                    }
                    else
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                              "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmBank_Shobe_Hesab");
                        if (dtSearch.Rows.Count > 0 && ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                        {
                            this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                        }
                        else
                        {
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                              "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBank_Shobe_Hesab");
                            if (dtSearch.Rows.Count > 0)
                            {
                                this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                            }
                            else
                            {
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                            "Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBank_Shobe_Hesab");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    this.txtMojodi_AvalDore_Hesab.ReadOnly = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above shows its message in a Farsi box and skips the
                // rest of the handler. For example, the permission checks that come after a failed
                // row copy never run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region Bank
        /// <summary>
        /// Reads every row of tbl_Bank again and rebinds DGBank; on failure the old binding stays
        /// and the error text is shown.
        /// </summary>
        private void Load_Bank()
        {
            try
            {
                dtBank = bank_class.select("select * from tbl_Bank");
                DGBank.DataSource = dtBank;
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Puts the bank editor back into new-record mode. It also re-enables the grid and the
        /// search box so a row can be picked again, and puts the cursor in the name box.
        /// </summary>
        private void Clear_Bank_TextBoxes()
        {
            TName_Bank.Text = "";
            TName_Bank.Focus();
            Old_Name_Bank = "";
            Action_Bank = "New";
            this.DGBank.Enabled = true;
            this.TSerach_Bank.Enabled = true;
        }
        #endregion
    }
}
