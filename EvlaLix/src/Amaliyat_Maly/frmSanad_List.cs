/*
 * Lists the accounting vouchers of the current fiscal year in a grid and runs the actions on them:
 * search, print, delete, copy, renumber, and opening the voucher editor. Each list reload goes
 * through Exec_Proc_Func_Sql_class.Factors with a packed string in Where_Querey_In_Sanad. That
 * string is built either by Check_Buttons_Enable for the default 600-row view or by Search_Sanad
 * from the search panel. The result replaces dtS1, which must then be bound to DGS1 again. Button
 * states are set first from the row count, then turned off by user permissions and by the year's
 * closing vouchers. dtSearch and Tempp are scratch fields that many methods overwrite.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad_List : Form
    {
        /// <summary>
        /// Data-access helpers. Per-call inputs such as _ID_tbl_S1 are set as properties just
        /// before each call, as the delete and renumber loops do.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// The table bound to the grid. Each load replaces it with a new object rather than
        /// refilling it, so every reload must be followed by setting DGS1.DataSource again.
        /// </summary>
        DataTable dtS1 = new DataTable();
        /// <summary>
        /// Scratch table shared by most methods. Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting
        /// reads it directly and relies on btnDel_Click having just loaded the voucher's rows into
        /// it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch_S2 = new DataTable();
        DataTable dtUsers = new DataTable();
        DataTable dtOld_S1 = new DataTable();
        /// <summary>
        /// Grid row indexes of the vouchers deleted in the current btnDel_Click run. Array.Resize
        /// grows it one slot at a time, and only its first countt entries are read, so leftovers
        /// from an earlier run are never used.
        /// </summary>
        int[] arrDel;
        /// <summary>
        /// Readable summary of the active search. It is passed to the list report as its subtitle
        /// and cleared whenever a search builds no condition.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Packed argument for List_S1 and List_S1_Diffrence, in one of two shapes: "top(600)@@"
        /// plus the sort for the default view, or "@" plus the conditions plus "@" plus the sort
        /// after a filtered search.
        /// </summary>
        string Where_Querey_In_Sanad = "";
        /// <summary>
        /// Built alongside Where_Querey_In_Sanad with the same conditions, but without the "@"
        /// wrapping or the sort.
        /// </summary>
        string Where_Querey_In_Sanad_ExportExcell = "";
        /// <summary>
        /// The ORDER BY clause that forms the last part of the packed string. Load sets it to the
        /// index-0 clause and Search_Sanad sets it from cmbSort; an empty value means no ordering.
        /// </summary>
        string Sortt = "";
        /// <summary>
        /// Scratch balance for the delete-time balance check. That method resets it to 0 at its
        /// start and again for each account it examines.
        /// </summary>
        double Tempp = 0;
        /// <summary>
        /// While true, Check_Buttons_Enable returns at once without querying. Load clears it, and
        /// FormClosed sets it back.
        /// </summary>
        bool This_Page_Load_First = true;

        public frmSanad_List()
        {
            InitializeComponent();
        }

        #region فرم بارگزاری

        /// <summary>
        /// Sets the search defaults, loads the user list, the default voucher list and the year
        /// totals, then turns buttons off by permission and by closing state.
        /// btnReconting_Sanad_Click calls it again after renumbering, so each run resets cmbSearch,
        /// cmbSort and both date boxes.
        /// </summary>
        private void frmSanad_List_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, only the designer columns appear, matched to dtS1 by
                // DataPropertyName. Extra columns the procedure returns, such as J_S11, stay out
                // of the grid but can still be read from dtS1.
                DGS1.AutoGenerateColumns = false;
                // cmbSearch has no change handler, so setting its index here does not start a
                // search. Searching runs only from btnSearch and the check boxes.
                cmbSearch.SelectedIndex = 0;
                // The date range defaults to the fiscal year's start and an end built in the next
                // line. The boxes stay disabled until chkDate is ticked, so the range is not
                // applied until then.
                txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // Joins the first four characters of Global_EndDate_SalMaly with five characters,
                // starting at index 5, taken from today's Shamsi date string.
                txtDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
                cmbSort.SelectedIndex = 0;
                // This must be set before Check_Buttons_Enable, because that method appends Sortt
                // to the default query string.
                Sortt = "ORDER BY " + "Number_S1" + " " + "DESC";
                Load_Cmb_User();
                // The flag is cleared just before Check_Buttons_Enable. If it were still true,
                // that call would return without loading anything.
                This_Page_Load_First = false;
                // Loads the default list into a new dtS1 and enables the row-dependent buttons.
                // The permission checks below run after it so they can turn those buttons off
                // again.
                Check_Buttons_Enable();
                // The grid is bound again because Check_Buttons_Enable replaced dtS1 with a new
                // table object.
                DGS1.DataSource = dtS1;

                // Returns, in one row, the year's voucher count and the sum of all debit amounts
                // on its voucher rows. OUTER APPLY keeps the count row even when the year has no
                // rows, and jam is then NULL, which iif turns into 0 so double.Parse below gets a
                // number. SUM OVER with top(1) gives the whole-year sum on a single row.
                dtSearch = s1_class.select("select Count_Sanad,iif(jam is null,0,jam) jam from" +
                                            @"
                                            (
	                                            select count(ID_tbl_S1) as Count_Sanad
	                                            from (select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ") tbl_S1 )as t" +
                                            @"
                                            outer apply
                                            (
	                                            select top(1) SUM(Bedehkar_S2) over (partition by tbl_S2.ID_tbl_SalMaly) jam
	                                            from (select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @") tbl_S1 
	                                            inner join (select * from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ") tbl_S2  on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 )as tt");
                // Count of every voucher in the year, not only the ones shown in the grid, which
                // holds at most 600.
                lblTotal_Sanad.Text = dtSearch.Rows[0]["Count_Sanad"].ToString();
                // N0 gives group separators and no decimals. For example, 1234567 appears as
                // 1,234,567 under a culture that uses commas.
                TJam_Kol_S1.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");

                // A null row from GetUserPermission means the user lacks that permission. Each of
                // these blocks only disables buttons, so none can undo an earlier restriction.
                DataRow drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                if (drr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnReconting_Sanad.Enabled = false;
                    btnImport_Excel_Riz_Asnad.Enabled = false;
                }
                drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_List_Print");
                if (drr == null)
                    btnPrint_List.Enabled = false;
                drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmExport_Excel_Sanad");
                if (drr == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnExport_Excel_Riz_Asnad.Enabled = false;
                }
                // If the year has an Ekhtetamye voucher (which btnDel_Click reports as a closed
                // fiscal year), new vouchers and renumbering are blocked. The return skips the
                // later checks, so the subsystem check runs only when no such voucher exists.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    btnReconting_Sanad.Enabled = false;
                    btnNew.Enabled = false;
                    return;
                }
                // A Bastan_HesabHaye_Sod_Zyany voucher blocks only new vouchers. Renumbering keeps
                // the state set above.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew.Enabled = false;
                    return;
                }
                // Without the chkAccounting subsystem, creating, editing and importing are all
                // switched off. This is reached only when neither closing type was found.
                drr = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkAccounting");
                if (drr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnImport_Excel_Riz_Asnad.Enabled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure in any step ends the method here, so the steps after it do not run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region فعال سازی دکمه های فرم

        /// <summary>
        /// Reloads the default list (the first 600 vouchers of the year in the current Sortt order,
        /// with no filter) into a new dtS1 and sets the row-dependent buttons from its row count.
        /// It does not bind the grid again, so callers set DGS1.DataSource afterwards. It checks no
        /// permissions. Because it rewrites Where_Querey_In_Sanad, any earlier search is dropped,
        /// so delete, refresh and the search error path all return to the unfiltered view.
        /// </summary>
        private void Check_Buttons_Enable()//در کلاس نوشته نشود
        {
            try
            {
                if (This_Page_Load_First) return;
                // top(600) caps the default list at 600 rows. This string also serves as the "no
                // filter" state that btnPrint_List_Click tells apart by its first character.
                Where_Querey_In_Sanad = "top(600)@@" + Sortt;
                // This always uses List_S1, so this view lists every voucher regardless of
                // chkDiffrence.
                dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                // The same five buttons are switched together in every branch: edit, renumber,
                // delete, print list and Excel export.
                if (dtS1.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnReconting_Sanad.Enabled = true;
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnReconting_Sanad.Enabled = false;
                    btnDel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // If the load fails, all row-dependent buttons are turned off, so no action can
                // run against a list that did not load.
                btnEdit.Enabled = false;
                btnReconting_Sanad.Enabled = false;
                btnDel.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region الگودهی ترکیب باکس کاربر سیستم

        /// <summary>
        /// Fills cmbUser from every row of tbl_Users. It shows Username and uses ID_tbl_Users as
        /// the value that Search_Sanad parses into the user filter.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = s1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // SelectedIndex = 0 throws when tbl_Users has no rows. That error is reported by
                // the catch below and cmbUser stays empty.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region متدها

        /// <summary>
        /// Toggling the box reruns the search at once with the same conditions. Only the procedure
        /// changes, between List_S1 and List_S1_Diffrence.
        /// </summary>
        private void chkDiffrence_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Search_Sanad();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Search_Sanad()//در کلاس نوشته نشود
        {
            try
            {
                // All three strings are cleared first so nothing from the previous search carries
                // into this one.
                Where_Querey_In_Sanad = "";
                Where_Querey_In_Sanad_ExportExcell = "";
                Report_Query_Persian_Conditions = "";
                // Each case only opens a condition as "AND(column " with no value or closing
                // parenthesis; the comparison branch below completes it. The case numbers follow
                // the order of cmbSearch's designer items, so reordering or adding items needs
                // matching cases here. Cases 7 to 9 filter on voucher-row columns, not header
                // columns.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Number_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Number_S1" + " ";
                        // The summary starts with the selected combo text. The comparison value is
                        // added after a colon below.
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "tbl_S1.ID_tbl_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "tbl_S1.ID_tbl_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Desc_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Desc_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Type_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Type_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Vazyat_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Vazyat_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "J_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "J_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        // Date_C_S1 is a different column from Date_S1, which the date-range
                        // filter further down uses.
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Date_C_S1" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Date_C_S1" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Desc_S2" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Desc_S2" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Bedehkar_S2" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Bedehkar_S2" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Bestankar_S2" + " ";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Bestankar_S2" + " ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                // Only the checked radio's text box counts, and only when it is non-empty after
                // Trim. Replacing each ' with '' keeps the typed text inside the N'...' literal,
                // so a'b becomes N'%a''b%'. The % on both sides matches the text anywhere in the
                // column.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + " LIKE " + "N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%'" + ")";
                    Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + " LIKE " + "N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%'" + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    // Exact match. The value is always sent as a Unicode string literal, whatever
                    // the column's type.
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + "=" + "N'" + txtMosavi.Text.Trim().Replace("'", "''") + "'" + ")";
                    Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "=" + "N'" + txtMosavi.Text.Trim().Replace("'", "''") + "'" + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    // Excludes equal values. In SQL, rows where the column is NULL also fail a !=
                    // test, so they are left out too.
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + "!=" + "N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "'" + ")";
                    Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "!=" + "N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "'" + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // BETWEEN includes both ends. Both boxes must be non-empty, otherwise this
                    // branch is skipped and no comparison is added.
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + " BETWEEN " + "N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "'" + " AND " + "N'" + txtKochektar.Text.Trim().Replace("'", "''") + "'" + ")";
                    Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + " BETWEEN " + "N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "'" + " AND " + "N'" + txtKochektar.Text.Trim().Replace("'", "''") + "'" + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else
                {
                    // With no usable comparison, the half-built "AND(column " from the switch is
                    // discarded. The search then relies on the user and date filters alone, or
                    // falls back to the default list.
                    Where_Querey_In_Sanad = "";
                    Where_Querey_In_Sanad_ExportExcell = "";
                    Report_Query_Persian_Conditions = "";
                }
                // The user condition is added whether or not a comparison exists. Both branches
                // build the same condition and differ only in whether the summary gets a " - "
                // separator.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Sanad == "")
                    {
                        // cmbUser's selected value must parse as an integer; an empty selection
                        // throws and lands in the catch. Parsing and printing it back puts only
                        // the numeric id into the SQL text.
                        Where_Querey_In_Sanad = "AND(" + "tbl_S1.ID_tbl_Users" + "=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Where_Querey_In_Sanad_ExportExcell = "AND(" + "tbl_S1.ID_tbl_Users" + "=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Sanad != "")
                    {
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "tbl_S1.ID_tbl_Users" + "=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "tbl_S1.ID_tbl_Users" + "=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  " + "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // The range uses the masked text with its slashes. BETWEEN includes both bounds,
                // so vouchers dated on either boundary are listed.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Sanad == "")
                    {
                        Where_Querey_In_Sanad = "AND(" + "Date_S1" + " BETWEEN " + "N'" + txtDate1.Text.Trim() + "'" + " AND " + "N'" + txtDate2.Text.Trim() + "'" + ")";
                        Where_Querey_In_Sanad_ExportExcell = "AND(" + "Date_S1" + " BETWEEN " + "N'" + txtDate1.Text.Trim() + "'" + " AND " + "N'" + txtDate2.Text.Trim() + "'" + ")";
                        Report_Query_Persian_Conditions = "تاریخ سند از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Sanad != "")
                    {
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Date_S1" + " BETWEEN " + "N'" + txtDate1.Text.Trim() + "'" + " AND " + "N'" + txtDate2.Text.Trim() + "'" + ")";
                        Where_Querey_In_Sanad_ExportExcell = Where_Querey_In_Sanad_ExportExcell + "AND(" + "Date_S1" + " BETWEEN " + "N'" + txtDate1.Text.Trim() + "'" + " AND " + "N'" + txtDate2.Text.Trim() + "'" + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  " + "تاریخ سند از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                // Index 1 sorts Number_S1 ascending and only Date_S1 descending, because in SQL
                // DESC applies to the last column only. Index 4 leaves Sortt empty, so the packed
                // string ends at its separator with no ORDER BY.
                if (cmbSort.SelectedIndex == 0) Sortt = "ORDER BY " + "Number_S1" + " " + "DESC";
                if (cmbSort.SelectedIndex == 1) Sortt = "ORDER BY " + "Number_S1" + "," + "Date_S1" + " " + "DESC";
                if (cmbSort.SelectedIndex == 2) Sortt = "ORDER BY " + "Date_S1" + " " + "DESC";
                if (cmbSort.SelectedIndex == 3) Sortt = "ORDER BY " + "ID_tbl_S1" + " " + "DESC";
                if (cmbSort.SelectedIndex == 4) Sortt = "";
                // With no condition, this builds the same default 600-row shape as
                // Check_Buttons_Enable but honours chkDiffrence. The search counters read 0
                // because this is not treated as a search.
                if (Where_Querey_In_Sanad == "")
                {
                    Where_Querey_In_Sanad = "top(600)@@" + Sortt;
                    lblTotal_Search.Text = "0";
                    lblTotal_Mablagh_Search.Text = "0";
                    if (chkDiffrence.Checked) dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1_Diffrence", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                    else dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                }
                else
                {
                    // The filtered shape has no leading top part. Its first character, "@", is
                    // what btnPrint_List_Click looks for.
                    Where_Querey_In_Sanad = "@" + Where_Querey_In_Sanad + "@" + Sortt;
                    if (chkDiffrence.Checked)
                        dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1_Diffrence", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                    else
                        dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");

                    // Number of matching vouchers returned by the procedure.
                    lblTotal_Search.Text = dtS1.Rows.Count.ToString();
                    // The filtered total comes from J_S11 on the first row only. With no rows, the
                    // label is set to 0 in the else branch further down.
                    if (dtS1.Rows.Count > 0)
                        lblTotal_Mablagh_Search.Text = double.Parse(dtS1.Rows[0]["J_S11"].ToString()).ToString("N0");
                }

                // The grid is bound again because dtS1 was replaced by a new table above.
                DGS1.DataSource = dtS1;
                // Same enable rule as Check_Buttons_Enable. The permission checks that follow can
                // only turn buttons off.
                if (dtS1.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnReconting_Sanad.Enabled = true;
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    lblTotal_Mablagh_Search.Text = "0";
                    btnEdit.Enabled = false;
                    btnReconting_Sanad.Enabled = false;
                    btnDel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // The Load permission checks are repeated here because the block above may have
                // turned edit, renumber, print or export back on.
                DataRow drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                if (drr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnReconting_Sanad.Enabled = false;
                    btnImport_Excel_Riz_Asnad.Enabled = false;
                }
                drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_List_Print");
                if (drr == null)
                    btnPrint_List.Enabled = false;
                drr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmExport_Excel_Sanad");
                if (drr == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnExport_Excel_Riz_Asnad.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On error, the filter strings are cleared and Check_Buttons_Enable reloads the
                // default list, so the grid falls back to the unfiltered view with zeroed search
                // counters.
                Where_Querey_In_Sanad = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                DGS1.DataSource = dtS1;
                lblTotal_Search.Text = "0";
                lblTotal_Mablagh_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region مدیریت روابط بین رادیوباتن ها و سرچ

        /// <summary>
        /// Typing in the text boxes or changing the combo boxes does not search; only this button
        /// and the check boxes do.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search_Sanad();
        }
        /// <summary>
        /// Enables the user combo only while the filter is on. Unticking also reruns the search so
        /// the user condition drops out. The guard skips the search until cmbUser has a value
        /// member and visible text.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
            if (cmbUser.ValueMember != null && cmbUser.ValueMember != "" && cmbUser.Text.Trim() != "")
                Search_Sanad();
        }
        /// <summary>
        /// The date boxes are editable only while the filter is on. The search reruns on both tick
        /// and untick, adding or removing the range.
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
            Search_Sanad();
        }

        #endregion

        #region فعال سازی کلید های عملیات

        /// <summary>
        /// Opens the voucher editor with id 0 and empty strings. The editor is modeless and owned
        /// by the main form, so the list stays open and is not reloaded by this call.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmSanad frmsanad = new frmSanad(0, "", "");
            frmsanad.Owner = Open_Forms.main_frm;
            frmsanad.Show();
        }
        /// <summary>
        /// Opens the current row's voucher for editing after checking permission and confirming the
        /// voucher still exists in this fiscal year. The grid may still show a voucher that another
        /// form has deleted since the list was loaded.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS1.Rows.Count > 0)
                {
                    DataRow DrRights = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                    if (DrRights == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The id is read from the grid cell and placed into the SQL text. The
                    // double-click handler runs the same check.
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString() +
                        " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The editor gets the voucher id and "frmSanad_List" as the caller name. Like
                    // new vouchers, it opens modeless under the main form.
                    frmSanad frmsanad = new frmSanad(long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString()), "frmSanad_List", "");
                    frmsanad.Owner = Open_Forms.main_frm;
                    frmsanad.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletes each ticked voucher separately. Before the loop it checks the delete permission
        /// and refuses if the year has an Ekhtetamye or Bastan_HesabHaye_Sod_Zyany voucher. Each
        /// ticked row is re-read and skipped with a message if it is gone, permanent, from other
        /// systems, of a type handled on another screen, or if deleting it would drive a bank
        /// account or cash box balance negative. Vouchers committed before a later failure stay
        /// deleted.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // countt counts the vouchers deleted in this run and sets arrDel's length. countt1 is
            // the slot for the latest one.
            if (DGS1.Rows.Count <= 0) return;
            int countt = 0,
                countt1 = 0;

            try
            {
                // itmSanad_Del is separate from the edit permission, and btnDel's enabled state
                // never consults it, so it is checked here.
                DataRow DrRights = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Del");
                if (DrRights == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The loop runs only when ShowMessage returns DialogResult.No. With any other
                // result nothing is deleted, but the list is still reloaded at the end.
                DialogResult dialog = FarsiMessageBox.MsgBox.ShowMessage(0, "سندهای علامت گذاری شده حذف می شوند، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (dialog == DialogResult.No)
                {
                    // The wait cursor is set back to default both after the loop and in the catch.
                    this.Cursor = Cursors.WaitCursor;
                    for (int i = 0; i < DGS1.Rows.Count; i++)
                    {
                        // Unticked rows are skipped. A checkbox cell that was never touched holds
                        // null or an empty value, and both count as unticked.
                        if (DGS1["selectt", i].Value == null || DGS1["selectt", i].Value.ToString() == "" || !Convert.ToBoolean(DGS1["selectt", i].Value.ToString()))
                            continue;
                        // Re-reads the voucher with its rows by id. This table feeds the status
                        // check and the later balance check, which reads it through dtSearch.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(DGS1["ID_tbl_S1", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad_List");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // Row numbers in these messages are 1-based grid positions.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " سند ردیف شماره " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        // A voucher whose Vazyat_S1 is the permanent status cannot be deleted from
                        // this list.
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " سند ردیف شماره " + (i + 1).ToString() + " دائمی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        // The next four checks send the user to other screens: vouchers from other
                        // systems, and the Eftetahye, Bastan_HesabHaye_Sod_Zyany and Ekhtetamye
                        // types, are deleted there.
                        if (DGS1["Type_S1", i].Value.ToString().Trim() == "سایر سیستم ها")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " برای حذف سند ردیف شماره " + (i + 1).ToString() + " به صفحه مربوطه مراجعه نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        if (DGS1["Type_ES1", i].Value.ToString().Trim() == "Eftetahye")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " برای حذف سند ردیف شماره " + (i + 1).ToString() + " افتتاحیه به صفحه عملیات اول دوره مراجعه نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        if (DGS1["Type_ES1", i].Value.ToString().Trim() == "Bastan_HesabHaye_Sod_Zyany")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " برای حذف سند ردیف شماره " + (i + 1).ToString() + " حسابهای سود و زیانی به صفحه بستن حسابهای سود و زیانی مراجعه نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        if (DGS1["Type_ES1", i].Value.ToString().Trim() == "Ekhtetamye")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " برای حذف سند ردیف شماره " + (i + 1).ToString() + " اختتامیه به صفحه بستن سال مالی مراجعه نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            continue;
                        }
                        // Returns false when deleting would leave a tbl_Hesab or tbl_Sandog
                        // balance negative and that is refused. The voucher is then skipped; that
                        // method has already shown its own message.
                        if (!Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(dtSearch))
                            continue;
                        // Order matters: the voucher rows go first, then files filed under type
                        // tbl_S1, then the header, then the log. A false return from any step
                        // throws, and the catch rolls back what is pending for this voucher.
                        s2_class._ID_tbl_S1 = long.Parse(DGS1["ID_tbl_S1", i].Value.ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = long.Parse(DGS1["ID_tbl_S1", i].Value.ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = long.Parse(DGS1["ID_tbl_S1", i].Value.ToString());
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        // The log text is built from grid cells, so it records the values shown
                        // when the list was loaded.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف سند*" + Environment.NewLine;
                        log_class._Log_Description += "شماره سند  : " + DGS1["Number_S1", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شماره عطف سند  : " + DGS1["ID_tbl_S1", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ  : " + DGS1["Date_S1", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شرح سند  : " + DGS1["Desc_S1", i].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + DGS1["Username", i].Value.ToString() + Environment.NewLine;
                        log_class._Form_Name = "فرم لیست سند";
                        if (!log_class.insert1()) throw new Exception();

                        // Commits this voucher alone; earlier vouchers stay deleted even if a
                        // later one fails. objTrans is then set to null, which is what the catch
                        // tests before rolling back.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // Records the grid index for removal after the loop. Removing a row inside
                        // the loop would shift the indexes still to be visited.
                        Array.Resize(ref arrDel, countt += 1);
                        countt1 = countt - 1;
                        arrDel[countt1] = i;
                    }
                }
                // Removes the deleted rows from the grid. The reload right after replaces the
                // whole table in any case.
                for (int i = 0; i < countt; i++)
                {
                    DataGridViewRow grRow = DGS1.Rows[arrDel[i]];
                    DGS1.Rows.Remove(grRow);
                }

                // Reloads the default unfiltered list, so any active search is dropped after a
                // delete.
                Check_Buttons_Enable();
                DGS1.DataSource = dtS1;
                DGS1.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only the voucher in progress. Vouchers committed earlier in the loop
                // are not restored.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                Check_Buttons_Enable();
                DGS1.DataSource = dtS1;
                DGS1.Focus();
                this.Cursor = Cursors.Default;
            }
            finally
            {
                // con1 is closed on every path out of the try, including its early returns.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Prints the grid's current voucher, not the ticked ones, in one of four layouts. All four
        /// use the same query; only the title and the report key Sanad1 to Sanad4 differ. The print
        /// is logged before the data is fetched. The amount in words comes from J_Bedehkar on the
        /// first result row; a voucher with no rows makes Rows[0] throw, which the catch reports.
        /// </summary>
        private void Printt(int indexx)
        {
            ClassLayer.Number_To_Harf_Class number_to_harf_class = new ClassLayer.Number_To_Harf_Class();
            string Radadih = "";
            try
            {
                if (DGS1.Rows.Count > 0)
                {
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*چاپ سند*" + Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم لیست سند";
                    // Logged through insert() rather than the insert1() used inside the delete
                    // transaction.
                    log_class.insert();

                    // Keeps only this voucher's rows, ordered by ID_tbl_S2 ascending. long.Parse
                    // ensures only a number from the cell reaches the SQL text.
                    string Where_str = " AND(" + "tbl_S2" + "." + "ID_tbl_S1" + "=" + long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString()).ToString() + ") order by ID_tbl_S2 asc";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_str, "frmSanad");
                    // The debit total is converted to words and followed by the currency word, for
                    // the report's amount-in-words field.
                    Radadih = number_to_harf_class.num2str(double.Parse(dtSearch.Rows[0]["J_Bedehkar"].ToString()).ToString());
                    Radadih += " ریال";

                    // An indexx outside 1 to 4 still logs and queries but opens no report.
                    if (indexx == 1)
                    {
                        new Reports.frmReport_Factor(dtSearch, "چاپ سند", "", Radadih, "Sanad1").ShowDialog();
                    }
                    else if (indexx == 2)
                    {
                        new Reports.frmReport_Factor(dtSearch, "چاپ سند به ترتیب معین-تفصیل", "", Radadih, "Sanad2").ShowDialog();
                    }
                    else if (indexx == 3)
                    {
                        new Reports.frmReport_Factor(dtSearch, "چاپ سند به ترتیب کل-معین-تفصیل", "", Radadih, "Sanad3").ShowDialog();
                    }
                    else if (indexx == 4)
                    {
                        new Reports.frmReport_Factor(dtSearch, "چاپ سند به ترتیب گروه-کل-معین-تفصیل", "", Radadih, "Sanad4").ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Each of p1 to p4 passes its layout number to Printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }
        /// <summary>
        /// Checks whether removing a voucher would make any linked account or cash box balance
        /// negative. First it sums debit and credit per linked id, then compares each sum with the
        /// current balance Mnd. Returns true when no balance goes negative, or when the user
        /// continues where a negative balance is allowed. Returns false on a refusal, on a Yes
        /// answer, or on any error. An empty table returns true.
        /// </summary>
        bool Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(DataTable dtOld_S1)
        {
            int countt = 0,
                countt1 = 0,
                countt11 = 0,
                countt111 = 0;
            string[,,] ArrMnd_Type_Sandog;
            string[,,] ArrMnd_Type_Hesab;
            int id_sandog_hesab;
            bool Already = false;
            Tempp = 0;
            double bestankar = 0,
                    bedehkar = 0;
            DataTable dtSandog_Hesab = new DataTable();
            try
            {
                // Each array holds, per linked id: [k,0,0] the id, [k,0,1] the summed debit,
                // [k,1,0] the summed credit; [k,1,1] is never used. Cells start as "" to mark a
                // free slot. Sizing by row count always leaves room, since there cannot be more
                // distinct ids than rows.
                ArrMnd_Type_Hesab = new string[dtOld_S1.Rows.Count, 2, 2];
                for (countt = 0; countt < dtOld_S1.Rows.Count; countt++)
                {
                    ArrMnd_Type_Hesab[countt, 0, 0] = "";
                    ArrMnd_Type_Hesab[countt, 0, 1] = "";
                    ArrMnd_Type_Hesab[countt, 1, 0] = "";
                }
                ArrMnd_Type_Sandog = new string[dtOld_S1.Rows.Count, 2, 2];
                for (countt = 0; countt < dtOld_S1.Rows.Count; countt++)
                {
                    ArrMnd_Type_Sandog[countt, 0, 0] = "";
                    ArrMnd_Type_Sandog[countt, 0, 1] = "";
                    ArrMnd_Type_Sandog[countt, 1, 0] = "";
                }


                for (countt = 0; countt < dtOld_S1.Rows.Count; countt++)
                {
                    // The Tempp total built in this pass is overwritten in the second pass; only
                    // bedehkar and bestankar feed the result.
                    Tempp = 0;
                    bestankar = 0;
                    bedehkar = 0;
                    // The linked id, whose table name is in Created_By_Tb_N_S2. Every row must
                    // hold an integer here, or int.Parse throws and the method returns false.
                    id_sandog_hesab = int.Parse(dtOld_S1.Rows[countt]["Created_By_Tb_I_S2"].ToString());

                    for (countt1 = 0; countt1 < dtOld_S1.Rows.Count; countt1++)
                    {
                        if (id_sandog_hesab == int.Parse(dtOld_S1.Rows[countt1]["Created_By_Tb_I_S2"].ToString()))
                        {
                            if (dtOld_S1.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Hesab")
                            {
                                if (double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString()) > 0)
                                    Tempp += double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString());
                            }
                            else if (dtOld_S1.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Sandog")
                            {
                                if (double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString()) > 0)
                                    Tempp += double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString());
                            }
                            // A row adds to bestankar when its credit is positive, otherwise to
                            // bedehkar when its debit is positive. Rows linked to other tables are
                            // ignored. Example: two rows for id 7, one with debit 200 and one with
                            // credit 500, give bedehkar 200 and bestankar 500.
                            if (dtOld_S1.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Hesab")
                            {
                                if (double.Parse(dtOld_S1.Rows[countt1]["Bestankar_S2"].ToString()) > 0)
                                    bestankar += double.Parse(dtOld_S1.Rows[countt1]["Bestankar_S2"].ToString());
                                else if (double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString()) > 0)
                                    bedehkar += double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString());
                            }
                            else if (dtOld_S1.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Sandog")
                            {
                                if (double.Parse(dtOld_S1.Rows[countt1]["Bestankar_S2"].ToString()) > 0)
                                    bestankar += double.Parse(dtOld_S1.Rows[countt1]["Bestankar_S2"].ToString());
                                else if (double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString()) > 0)
                                    bedehkar += double.Parse(dtOld_S1.Rows[countt1]["Bedehkar_S2"].ToString());
                            }
                        }
                    }
                    // Each id is stored once per table. The scan catches an id already stored from
                    // an earlier row, and countt11 or countt111 is the next free slot.
                    if (dtOld_S1.Rows[countt]["Created_By_Tb_N_S2"].ToString() == "tbl_Hesab")
                    {
                        Already = false;
                        for (int i = 0; i < dtOld_S1.Rows.Count; i++)
                        {
                            if (ArrMnd_Type_Hesab[i, 0, 0] != "")
                                if (int.Parse(ArrMnd_Type_Hesab[i, 0, 0]) == id_sandog_hesab)
                                    Already = true;
                        }
                        if (!Already)
                        {
                            ArrMnd_Type_Hesab[countt11, 0, 0] = id_sandog_hesab.ToString();
                            ArrMnd_Type_Hesab[countt11, 0, 1] = bedehkar.ToString();
                            ArrMnd_Type_Hesab[countt11++, 1, 0] = bestankar.ToString();
                        }
                    }
                    else if (dtOld_S1.Rows[countt]["Created_By_Tb_N_S2"].ToString() == "tbl_Sandog")
                    {
                        Already = false;
                        for (int i = 0; i < dtOld_S1.Rows.Count; i++)
                        {
                            if (ArrMnd_Type_Sandog[i, 0, 0] != "")
                                if (int.Parse(ArrMnd_Type_Sandog[i, 0, 0]) == id_sandog_hesab)
                                    Already = true;
                        }
                        if (!Already)
                        {
                            ArrMnd_Type_Sandog[countt111, 0, 0] = id_sandog_hesab.ToString();
                            ArrMnd_Type_Sandog[countt111, 0, 1] = bedehkar.ToString();
                            ArrMnd_Type_Sandog[countt111++, 1, 0] = bestankar.ToString();
                        }
                    }
                }
                // Second pass: each stored id is checked against its current balance Mnd, read
                // through Select2 for the fiscal year.
                for (countt = 0; countt < dtOld_S1.Rows.Count; countt++)
                {
                    Tempp = 0;
                    if (ArrMnd_Type_Hesab[countt, 0, 0] != "")
                    {
                        // Loops over dtSearch, which is the same table btnDel_Click passed in.
                        // Each matching row repeats the check, so an id on several rows is checked
                        // that many times with the same figures.
                        for (countt1 = 0; countt1 < dtSearch.Rows.Count; countt1++)
                        {
                            if (int.Parse(ArrMnd_Type_Hesab[countt, 0, 0]) == int.Parse(dtSearch.Rows[countt1]["Created_By_Tb_I_S2"].ToString()) &&
                                dtSearch.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Hesab")
                            {
                                dtSandog_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(ArrMnd_Type_Hesab[countt, 0, 0]), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad_List");
                                // Example: bedehkar 200 and bestankar 500 give Tempp -300. With
                                // Mnd 250, 300 is subtracted, leaving -50, which triggers the
                                // checks below. With bedehkar 500 and bestankar 200, Tempp is 300
                                // and is added to Mnd.
                                Tempp = double.Parse(ArrMnd_Type_Hesab[countt, 0, 1]) - double.Parse(ArrMnd_Type_Hesab[countt, 1, 0]);
                                if (Tempp < 0)
                                {
                                    Tempp = Math.Abs(Tempp);

                                    if (double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) < 0)
                                        Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) + Tempp;
                                    else
                                        Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) - Tempp;
                                }
                                else
                                {
                                    Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) + Tempp;
                                }

                                // If Alw_To_Mnus is false, the method refuses, names the account
                                // by Number_Hesab, and returns false.
                                if (Tempp < 0 && !Convert.ToBoolean(dtSandog_Hesab.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " با حذف سند انتخاب شده، موجودی حساب، " + dtSandog_Hesab.Rows[0]["Number_Hesab"].ToString() + " منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد",
                                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // If Alw_To_Mnus is true, the user is asked. A Yes result returns
                                // false; any other result goes on to the next check.
                                if (Tempp < 0 && Convert.ToBoolean(dtSandog_Hesab.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult dialog = FarsiMessageBox.MsgBox.ShowMessage(0, " با حذف سند انتخاب شده موجودی حساب، " + dtSandog_Hesab.Rows[0]["Number_Hesab"].ToString() + " منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                        "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dialog == DialogResult.Yes) return false;
                                }
                            }
                        }
                    }
                    // Same computation for tbl_Sandog ids, using Proc_tbl_Sandog and naming the
                    // box by Name_Sandog.
                    if (ArrMnd_Type_Sandog[countt, 0, 0] != "")
                    {
                        for (countt1 = 0; countt1 < dtSearch.Rows.Count; countt1++)
                        {
                            if (int.Parse(ArrMnd_Type_Sandog[countt, 0, 0]) == int.Parse(dtSearch.Rows[countt1]["Created_By_Tb_I_S2"].ToString()) &&
                                dtSearch.Rows[countt1]["Created_By_Tb_N_S2"].ToString() == "tbl_Sandog")
                            {
                                dtSandog_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(ArrMnd_Type_Sandog[countt, 0, 0]), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad_List");
                                Tempp = double.Parse(ArrMnd_Type_Sandog[countt, 0, 1]) - double.Parse(ArrMnd_Type_Sandog[countt, 1, 0]);
                                if (Tempp < 0)
                                {
                                    Tempp = Math.Abs(Tempp);
                                    if (double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) < 0)
                                        Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) + Tempp;
                                    else
                                        Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) - Tempp;
                                }
                                else
                                {
                                    Tempp = double.Parse(dtSandog_Hesab.Rows[0]["Mnd"].ToString()) + Tempp;
                                }
                                if (Tempp < 0 && !Convert.ToBoolean(dtSandog_Hesab.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " با حذف سند انتخاب شده، موجودی صندوق، " + dtSandog_Hesab.Rows[0]["Name_Sandog"].ToString() + "  منفی می شود. و صندوق اجازه موجودی منفی را ندارد",
                                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (Tempp < 0 && Convert.ToBoolean(dtSandog_Hesab.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult dialog = FarsiMessageBox.MsgBox.ShowMessage(0, " با حذف سند انتخاب شده موجودی صندوق، " + dtSandog_Hesab.Rows[0]["Name_Sandog"].ToString() + " منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                                        "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dialog == DialogResult.Yes) return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any error, such as a non-numeric amount or no balance row for an id, is reported
                // and returns false, so the voucher is skipped.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

        #region فرمت دهی به DataGridView

        /// <summary>
        /// Runs for each cell being painted. It writes the 1-based display position into column 1
        /// (clmRadif), so the numbers follow the current order after sorting or row removal. It
        /// also reformats the two total columns with N0, so 1500000 shows as 1,500,000.
        /// </summary>
        private void DGS1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGS1.Rows[e.RowIndex].Cells[1].Value = (e.RowIndex + 1);
            // Column indexes are looked up by name, so the test still works if designer columns
            // are reordered.
            if(e.ColumnIndex == DGS1["J_Bedehkar", e.RowIndex].ColumnIndex || e.ColumnIndex == DGS1["J_Bestankar", e.RowIndex].ColumnIndex)
            {
                // Null or empty totals are left as they are, so double.Parse never gets an empty
                // string.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("N0");
            }
        }
        #endregion

        #region دابل کلیک دیتاگرید

        /// <summary>
        /// Follows the same path as btnEdit_Click. Double-clicking a cell has already made its row
        /// current, so CurrentRow is the row clicked.
        /// </summary>
        private void DGS1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the header row reports RowIndex -1 and is ignored.
                if (DGS1.Rows.Count <= 0 || e.RowIndex<0) return;
                if (DGS1.Rows.Count > 0)
                {
                    DataRow DrRights = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                    if (DrRights == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString() +
                        " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmSanad frmsanad = new frmSanad(long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString()), "frmSanad_List", "");
                    frmsanad.Owner = Open_Forms.main_frm;
                    frmsanad.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region البرداری

        /// <summary>
        /// Collects the ids of the ticked vouchers into a 300-slot array and passes the whole array
        /// to frmCopy_To_Sanad in a modal dialog. t counts the ticked rows. If none are ticked, a
        /// warning is shown and nothing opens.
        /// </summary>
        private void btnCopy_Selected_Rows_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS1.Rows.Count <= 0) return;
                long t = 0;
                long[] t1 = new long[300];
                // The array is filled with t, which is 0 here, so slots after the last ticked id
                // hold 0.
                t1 = Enumerable.Repeat(t, t1.Length).ToArray();
                for (int i = 0; i < DGS1.Rows.Count; i++)
                {
                    if (t > 300)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بیشتر از 200 سند را نمی توانید کپی کنید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Same ticked-row test as in delete: null or empty cells count as unticked.
                    if (DGS1["selectt", i].Value != null && DGS1["selectt", i].Value.ToString() != "" && Convert.ToBoolean(DGS1["selectt", i].Value.ToString()))
                    {
                        t1[t++] = long.Parse(DGS1["ID_tbl_S1", i].Value.ToString());
                    }
                }

                if (t <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ سندی جهت کپی انتخاب نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                new frmCopy_To_Sanad(t1).ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region قابلیت ترتیب سازی مجدد اسناد

        /// <summary>
        /// Renumbers the year's vouchers in Date_S1, then ID_tbl_S1, order. Requires the edit
        /// permission and is refused if an Ekhtetamye voucher exists. It runs only when the dialog
        /// returns DialogResult.No.
        /// </summary>
        private void btnReconting_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow DrRights = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                if (DrRights == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سند را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult dialog = FarsiMessageBox.MsgBox.ShowMessage(0, "شماره گذاری مجدد اسناد صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dialog == DialogResult.No)
                {
                    // The order of this query decides the new numbers. Two vouchers on the same
                    // date keep their relative order by ID_tbl_S1.
                    dtSearch = s1_class.select("select ID_tbl_S1,Number_S1,Type_ES1 from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by Date_S1,ID_tbl_S1 asc");
                    int countt = 0;
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Numbering starts at 2, and Eftetahye vouchers keep their numbers without
                        // using one. Example: an Eftetahye voucher followed by three others, in
                        // date order, gives those three the numbers 2, 3 and 4.
                        long index = 2;
                        for (; countt < dtSearch.Rows.Count; countt++)
                        {
                            if (dtSearch.Rows[countt]["Type_ES1"].ToString() != "Eftetahye")
                            {
                                // Each number is written by its own Update_Number_S1 call with the
                                // id set just before it.
                                s1_class._Number_S1 = index++;
                                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[countt]["ID_tbl_S1"].ToString());
                                s1_class.Update_Number_S1();
                            }
                        }
                    }
                    // Reruns the whole Load, which reloads the list and totals and resets the
                    // search, sort and date controls.
                    frmSanad_List_Load(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region قابلیت ورود و خروج از فایل اکسل برای تعریف اسناد حسابداری

        /// <summary>
        /// Opens the import form as a modal dialog. The list is not reloaded afterwards, so
        /// imported vouchers appear after F5 or a search.
        /// </summary>
        private void btnImport_Excel_Riz_Asnad_Click(object sender, EventArgs e)
        {
            new frmImport_Excel_Riz_Asnad().ShowDialog();
        }

        #endregion

        #region دسترسی گزارش گیری

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                string Where_search_Report = "";
                // A filtered string always begins with '@', while an unfiltered one begins with
                // "top(600)@@". So every unfiltered
                // state falls to "@@", which has no top, no filter and no sort, and the printed
                // list then covers every voucher of the year rather than the 600 on screen.
                if (Where_Querey_In_Sanad.StartsWith("@"))
                    Where_search_Report = Where_Querey_In_Sanad;
                else
                    Where_search_Report = "@@";

                // Uses the same procedure as the grid, so the print lists the same kind of
                // vouchers. It runs its own query and does not reuse dtS1.
                if (chkDiffrence.Checked)
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1_Diffrence", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_search_Report, "frmSanad_List");
                else
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_search_Report, "frmSanad_List");

                // Nothing is printed when the query returns no rows.
                if (dtSearch.Rows.Count > 0)
                {
                    // The readable summary of the last search is passed to the report as its
                    // subtitle.
                    new Reports.frmReport_Factor(dtSearch, "لیست اسناد حسابداری", Report_Query_Persian_Conditions, "", "frmSanad_List").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region رفرش لیست سندها

        /// <summary>
        /// Reloads the default list, which drops any search, binds it to the grid, and recomputes
        /// the year's count and debit total with the same query as Load.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            lblTotal_Mablagh_Search.Text = "0";
            Check_Buttons_Enable();
            DGS1.DataSource = dtS1;
            dtSearch = s1_class.select("select Count_Sanad,iif(jam is null,0,jam) jam from" +
                                       @"
                                            (
	                                            select count(ID_tbl_S1) as Count_Sanad
	                                            from (select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ") tbl_S1 )as t" +
                                           @"
                                            outer apply
                                            (
	                                            select top(1) SUM(Bedehkar_S2) over (partition by tbl_S2.ID_tbl_SalMaly) jam
	                                            from (select * from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @") tbl_S1 
	                                            inner join (select * from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ") tbl_S2  on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 )as tt");

            // As in Load, jam is already 0 when the year has no voucher rows, so double.Parse gets
            // a number.
            lblTotal_Sanad.Text = dtSearch.Rows[0]["Count_Sanad"].ToString();
            TJam_Kol_S1.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }

        #endregion

        #region مدیریت کلیدهای فرم

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before the focused control.
        /// Only the first matching branch runs. ModifierKeys == Keys.Control means Ctrl alone, so
        /// Ctrl+Shift+N does nothing. Every shortcut except F5 and Escape requires its button to be
        /// enabled, so actions disabled by permission or row count cannot be reached by keyboard
        /// either.
        /// </summary>
        private void frmSanad_List_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                btnEdit_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled)
                btnDel_Click(null, null);
            else if (e.KeyCode == Keys.F9 && btnExport_Excel_Riz_Asnad.Enabled)
                btnExport_Excel_Riz_Asnad_Click(null, null);
            else if (e.KeyCode == Keys.F10 && btnImport_Excel_Riz_Asnad.Enabled)
                btnImport_Excel_Riz_Asnad_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)
                btnPrint_List_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        #endregion

        #region توضیحات ابزار وضعیت

        /// <summary>
        /// Sets the flag back so Check_Buttons_Enable stops querying, and disposes the DataTables
        /// the form loaded.
        /// </summary>
        private void frmSanad_List_FormClosed(object sender, FormClosedEventArgs e)
        {
            This_Page_Load_First = true;
            dtS1.Dispose();
            dtSearch.Dispose();
            dtSearch_S2.Dispose();
            dtUsers.Dispose();
        }

        /// <summary>
        /// Each hover handler shows a balloon tooltip from toolTip1, which the designer sets to pop
        /// after 100 ms and hide after 3 s.
        /// </summary>
        private void btnReconting_Sanad_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("شماره گذاری مجدد اسناد", btnReconting_Sanad);

        }

        private void btnExport_Excel_Riz_Asnad_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("صادر کردن ریز اسناد انتخابی به فایل اکسل F9", btnExport_Excel_Riz_Asnad);
        }

        private void btnImport_Excel_Riz_Asnad_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("وارد کردن ریز اسناد انتخابی از فایل اکسل F10", btnImport_Excel_Riz_Asnad);
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست اسناد F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست اسناد Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست اسناد Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// CheckedChanged fires on both the radio being unchecked and the one being checked. The
        /// Checked test lets only the newly checked radio act. Only its own box stays editable, or
        /// both range boxes for the range radio, matching the branch Search_Sanad reads.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Same pattern: only txtMosavi is editable.
        /// </summary>
        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        /// <summary>
        /// Same pattern: both bounds of the range are editable and the other boxes are locked.
        /// </summary>
        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }

        /// <summary>
        /// Same pattern: only txtNaMosavi is editable.
        /// </summary>
        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        #endregion
    }
}
