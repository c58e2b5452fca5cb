/*
 * Windows Forms screen with two tabs over the same search panel: tab 0 works on tbl_FF rows in
 * dgForosh and tab 1 on tbl_FF_KHed rows in dgKhed. Nearly every handler branches on
 * tabControl1.SelectedTabIndex, so that index decides which grid, labels and buttons a shared
 * control acts on. The form load and tab switches fill the count and total labels, reset
 * cmbSearch, and reload the current grid through rdoNot_Send_CheckedChanged. The four mode radio
 * handlers clear the grid, set which action buttons are visible, and then call Search_Forosh or
 * Search_Khed. dtSearch is a scratch table reused by whichever handler ran last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
        /// <summary>
        /// Data-access helpers created once per form; Forosh_class serves as the general select
        /// runner for both tabs and for the user list.
        /// </summary>
        tbl_FF_Class Forosh_class = new tbl_FF_Class();
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_Samane_Moadayan_Class Samane = new tbl_Samane_Moadayan_Class();
        /// <summary>
        /// Converts DateTime.Now to the text shown in txtDate1 at load.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();
        tbl_Log_Class log_class = new tbl_Log_Class();

        DataTable dtompany = new DataTable();
        DataTable dtFactor_Forosh = new DataTable();
        DataTable dtFactor_Forosh_Khed = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Overwritten by each query in Load and in the tab-change handler, so it holds only the
        /// most recent result.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();

        string Report_Query_Persian_Conditions = "";
        string Where_Querey_In_Forosh = "";
        string Where_Querey_In_tbl_Samane = "";
        string Where_Querey_In_Forosh_Khed = "";
        string Where_Querey_In_tbl_Samane_Khed = "";
        /// <summary>
        /// Class-level loop counter used by chkSend_Forosh_CheckedChanged, so its value is shared
        /// with any other member that uses i.
        /// </summary>
        int i = 0;
        string str = "";

        public frmSamane_Moadayan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets every combo on both tabs to its first item before loading data, because later code
        /// reads SelectedIndex and assumes a valid choice.
        /// </summary>
        private void frmSamane_Moadayan_Load(object sender, EventArgs e)
        {
            try
            {
                dgForosh.AutoGenerateColumns = false;
                cmbSubject_Sorathesab.SelectedIndex = 0;
                cmbType_Sorathesab.SelectedIndex = 0;
                cmbOlgo.SelectedIndex = 0;
                cmbOlgo_Khed.SelectedIndex = 0;

                dgKhed.AutoGenerateColumns = false;
                cmbSubject_Sorathesab_Khed.SelectedIndex = 0;
                cmbType_Sorathesab_Khed.SelectedIndex = 0;

                cmbDel_From_Samane_Forosh.SelectedIndex = 0;
                cmbDel_From_Samane_Forosh_Khed.SelectedIndex = 0;
                Load_Cmb_User();
                // Both date boxes start disabled until chkDate is checked; txtDate1 is filled with
                // today's converted date either way.
                txtDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                // The two Call_Sanad_By_Type1 lookups run in order, and the second runs only when
                // the first returns no rows; a row from either one ends Load early.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                    0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSamane_Moadayan");
                if (dtSearch.Rows.Count > 0)
                {
                    // On this early exit the grid is never loaded and cmbSearch is never filled,
                    // so the form opens with an empty grid and no search options.
                    cmbDel_From_Samane_Forosh.Visible = false;
                    return;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                    0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSamane_Moadayan");
                if (dtSearch.Rows.Count > 0)
                {
                    cmbDel_From_Samane_Forosh.Visible = false;
                    return;
                }
                // Called directly with null arguments so the grid for the current tab (tab 0 at
                // load) is loaded in the default mode before the user picks one.
                rdoNot_Send_CheckedChanged(null, null);
                initialize_cmbSearch();
            }
            catch (Exception ex)
            {
                // Any failure during load, including a failed query, shows the exception text in a
                // right-aligned message box instead of closing the form.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region ===================================================================================Forosh

        /// <summary>
        /// Each tab switch refreshes the totals for the newly selected tab, resets the search
        /// counter to 0, and reloads the grid in the default mode.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTabIndex == 0)
                {
                    // The tab 0 total counts only rows whose Spnd_F is 'False' for the current
                    // GlobalVars.Global_ID_tbl_SalMaly; the tab 1 total has no such filter.
                    dtSearch = Forosh_class.select(@"select count(ID_tbl_FF) as Count_Factor,sum(J_F) as jam from tbl_FF 
                                                            where Spnd_F='False'
                                                            AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // Reads row 0 directly, since an aggregate query with no GROUP BY always
                    // returns exactly one row, even when no invoices match.
                    lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_Forosh.Text = "0";
                    lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();
                    cmbDel_From_Samane_Forosh.SelectedIndex = 0;
                    // GetUserPermission returning null means the user lacks the print-list
                    // permission, and the Excel export button for this tab is disabled.
                    DataRow Row_Forosh = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                    if (Row_Forosh == null) btnExport_Excel_Forosh.Enabled = false;
                    // Setting Checked on a radio button that is already checked raises no
                    // CheckedChanged, so the handler is called directly to make sure the grid
                    // reloads.
                    rdoNot_Send.Checked = true;
                    rdoNot_Send_CheckedChanged(null, null);
                    initialize_cmbSearch();
                }
                if (tabControl1.SelectedTabIndex == 1)
                {
                    dtSearch = Forosh_class.select(@"select count(ID_tbl_FF_KHed) as Count_Factor,sum(J_FF_KHed) as J_FF_KHed from tbl_FF_KHed 
                                                            where tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    lblTotal_Forosh_Khed.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_Forosh_Khed.Text = "0";
                    lblMablagh_Forosh_Khed.Text = dtSearch.Rows[0]["J_FF_KHed"].ToString();
                    cmbDel_From_Samane_Forosh_Khed.SelectedIndex = 0;
                    DataRow Row_Forosh_Khed = GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                    if (Row_Forosh_Khed == null) btnExport_Excel_Forosh_Khed.Enabled = false;
                    rdoNot_Send.Checked = true;
                    rdoNot_Send_CheckedChanged(null, null);
                    initialize_cmbSearch();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds cmbUser to every row of tbl_Users, showing Username and exposing ID_tbl_Users as
        /// SelectedValue.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = Forosh_class.select(@"SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty tbl_Users this assignment throws, and the catch below shows the
                // error while the combo stays empty.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Dispatches to the search routine that matches the visible tab; exactly one branch runs,
        /// because the index is either 0 or 1.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTabIndex == 0) Search_Forosh();
            if (tabControl1.SelectedTabIndex == 1) Search_Khed();
        }

        /// <summary>
        /// Rebuilds the search-field list for the current tab: eleven entries on tab 0 and eight on
        /// tab 1, which leaves out the second and ninth tab 0 entries and the control-status entry.
        /// </summary>
        void initialize_cmbSearch()
        {
            // Clearing the list resets SelectedIndex to -1, which is why the first item is
            // selected again at the end.
            cmbSearch.Items.Clear();
            if (tabControl1.SelectedTabIndex == 0)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس تاریخ ارسال صورتحساب به سامانه");
                cmbSearch.Items.Add("جستجو بر اساس سریال صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("جستجو بر اساس شماره منحصر بفرد مالیاتی صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                cmbSearch.Items.Add("جستجو بر اساس شرح فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس تاریخ ارسال صورتحساب به سامانه");
                cmbSearch.Items.Add("جستجو بر اساس سریال صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("جستجو بر اساس شماره منحصر بفرد مالیاتی صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شرح فاکتور");
            }
            // Selecting index 0 puts the search panel in text-comparison mode, because index 0 is
            // handled that way on both tabs.
            cmbSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Chooses the filter widgets from the item index alone, so reordering the items in
        /// initialize_cmbSearch changes which widgets each entry shows.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTabIndex == 0)
            {
                if (cmbSearch.SelectedIndex == 0 ||
                     cmbSearch.SelectedIndex == 1 ||
                     cmbSearch.SelectedIndex == 2 ||
                     cmbSearch.SelectedIndex == 3 ||
                     cmbSearch.SelectedIndex == 4 ||
                     cmbSearch.SelectedIndex == 5 ||
                     cmbSearch.SelectedIndex == 6 ||
                     cmbSearch.SelectedIndex == 7 ||
                     cmbSearch.SelectedIndex == 8 ||
                     cmbSearch.SelectedIndex == 9)
                {
                    // Text-comparison mode shows the contains, equal, not-equal and range radios
                    // with their text boxes, hides the two-choice pair, and defaults to rdoShamel.
                    rdo1.Visible = false;
                    rdo2.Visible = false;
                    rdoShamel.Checked = true;
                    rdoShamel.Visible = true;
                    rdoMosavi.Visible = true;
                    rdoNaMosavi.Visible = true;
                    rdoBozorgtar_Kochektar.Visible = true;

                    txtShamel.Visible = true;
                    txtMosavi.Visible = true;
                    txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true;
                    txtKochektar.Visible = true;
                }
                else if (cmbSearch.SelectedIndex == 10)
                {
                    rdo1.Visible = true;
                    rdo2.Visible = true;
                    rdo1.Checked = true;
                    rdo1.Text = "کنترل شده";
                    rdo2.Text = "کنترل نشده";

                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false;
                    rdoNaMosavi.Visible = false;
                    rdoBozorgtar_Kochektar.Visible = false;

                    txtShamel.Visible = false;
                    txtMosavi.Visible = false;
                    txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false;
                    txtKochektar.Visible = false;
                }
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                // Tab 1 has only indices 0 to 7, all handled as text comparison, so the two-choice
                // pair never appears there; index -1 after a Clear matches no branch on either
                // tab.
                if (cmbSearch.SelectedIndex == 0 ||
                     cmbSearch.SelectedIndex == 1 ||
                     cmbSearch.SelectedIndex == 2 ||
                     cmbSearch.SelectedIndex == 3 ||
                     cmbSearch.SelectedIndex == 4 ||
                     cmbSearch.SelectedIndex == 5 ||
                     cmbSearch.SelectedIndex == 6 ||
                     cmbSearch.SelectedIndex == 7)
                {
                    rdo1.Visible = false;
                    rdo2.Visible = false;
                    rdoShamel.Checked = true;
                    rdoShamel.Visible = true;
                    rdoMosavi.Visible = true;
                    rdoNaMosavi.Visible = true;
                    rdoBozorgtar_Kochektar.Visible = true;

                    txtShamel.Visible = true;
                    txtMosavi.Visible = true;
                    txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true;
                    txtKochektar.Visible = true;
                }
            }
        }

        /// <summary>
        /// The user filter combo is usable only while chkUser is checked.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked) cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
        }

        /// <summary>
        /// Both ends of the date range are enabled or disabled together.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        #endregion ============================================================================Forosh
        #region==============================================================================Forosh

        /// <summary>
        /// Copies chkSend_Forosh to the select column of every row in the current tab's grid; the
        /// same checkbox drives dgKhed's Select_Forosh_Khed column on tab 1.
        /// </summary>
        private void chkSend_Forosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTabIndex == 0)
                {
                    for (i = 0; i < dgForosh.Rows.Count; i++)
                        if (chkSend_Forosh.Checked) dgForosh["Select_Forosh", i].Value = true;
                        else dgForosh["Select_Forosh", i].Value = false;
                }
                if (tabControl1.SelectedTabIndex == 1)
                {
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                        if (chkSend_Forosh.Checked) dgKhed["Select_Forosh_Khed", i].Value = true;
                        else dgKhed["Select_Forosh_Khed", i].Value = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Default mode: the grid is reloaded with only the send button visible, and the delete
        /// combo, return button and edit button hidden.
        /// </summary>
        private void rdoNot_Send_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                // DataSource is cleared first because DataGridView does not allow Rows.Clear while
                // the grid is data-bound.
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = false;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = true;
                btnEdit.Visible = false;
                // The wait cursor is set before the search and restored after it, so it stays up
                // for the whole reload.
                Search_Forosh();
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = false;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = true;
                btnEdit1.Visible = false;
                Search_Khed();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// This mode shows the delete combo and the edit button and hides the send and return
        /// buttons before reloading.
        /// </summary>
        private void rdoSend_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = true;
                Search_Forosh();
            }

            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = true;
                Search_Khed();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// This mode shows only the delete combo and hides the send, return and edit buttons before
        /// reloading.
        /// </summary>
        private void rdoEdit_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = false;
                Search_Forosh();
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = false;
                Search_Khed();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// This mode shows the delete combo and the return button and hides the send and edit
        /// buttons before reloading.
        /// </summary>
        private void rdoDown_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = true;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = false;
                Search_Forosh();
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = true;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = false;
                Search_Khed();
            }
            Cursor = Cursors.Default;
        }
        #endregion ==============================================================================Forosh

    }
}
