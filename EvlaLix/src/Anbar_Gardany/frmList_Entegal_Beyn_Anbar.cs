/*
 * Lists the inter-warehouse transfers of the current fiscal year in a grid and lets the user
 * filter, open, print and delete them. Every search control's change event calls Search_Rasid,
 * which either reloads the base list through Check_Buttons_Enable (no filter) or builds a filtered
 * SELECT; both results land in dtRasid, which is the grid's data source. Clicking the delete cell
 * runs closed-year, permission, stock, inventory-count and voucher checks, then removes the
 * voucher, item rows, files and the transfer, writes a log entry and commits
 * DataLayer.DataAccessLayer.objTrans. The flag This_Page_Load_First stops any database query until
 * Load has finished filling the user combo.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer;
using EvlaLix.Reports;
using EvlaLix.Amaliyat_Maly;
using FarsiMessageBox;
using DevComponents.DotNetBar.Controls;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Entegal_Beyn_Anbar : Form
    {
        #region Ceareate Class

        tbl_EAnb_Class EntegalAnbar_class = new tbl_EAnb_Class();
        /// <summary>
        /// Reads single quantities from tbl_F_Aglm and the latest tbl_Anb_G date, and deletes the
        /// transfer's item rows of both Type_tbl_F values during removal.
        /// </summary>
        tbl_F_Aglm_Class Aglam_Factor_class = new tbl_F_Aglm_Class();
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        /// <summary>
        /// Reads the voucher lines that the transfer created and deletes the voucher header once
        /// its lines and files are gone.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Files_S1_Class files_S1_class = new tbl_Files_S1_Class();
        /// <summary>
        /// Converts today's date for the TDate1 default and compares the transfer date with the
        /// last inventory-count date before a delete.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// Receives the description of a deleted transfer; the log row is inserted inside the same
        /// delete sequence, before the commit.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();
        #endregion

        #region Create DataTable

        /// <summary>
        /// Data source of the grid, replaced by Check_Buttons_Enable with the newest 300 transfers
        /// of the year, or by Search_Rasid with the filtered result.
        /// </summary>
        DataTable dtRasid = new DataTable();
        /// <summary>
        /// Item rows of the transfer being deleted, joined with its source and destination
        /// warehouse IDs; filled by either stock check.
        /// </summary>
        DataTable dtOld_EAnbr = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused by nearly every method for counts, existence checks and procedure
        /// results, so its contents are only valid right after the call that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the single quantity read for one item row inside the stock checks.
        /// </summary>
        DataTable dtSearch1 = new DataTable();

        #endregion

        #region Variables

        /// <summary>
        /// Complete SQL text of the last filtered search; Search_Rasid starts it from the join and
        /// appends the WHERE clause, fiscal-year filter and ordering.
        /// </summary>
        string Report_Query_English_Conditions = "";
        /// <summary>
        /// Readable summary of the active filters, built beside the SQL and passed to the report as
        /// its condition line; empty when no filter is set.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// WHERE clause of the active filters, or empty. Besides building the search query, it
        /// decides in btnPrint_List_Click whether the stored list procedure or the filtered query
        /// supplies the report.
        /// </summary>
        string Where_Querey_In_Rasid = "";
        /// <summary>
        /// Stays true until Load has loaded the user combo; while true Check_Buttons_Enable returns
        /// at once, so control events fired during initialization run no base-list query.
        /// </summary>
        bool This_Page_Load_First = true;

        #endregion

        #region Constructor

        public frmList_Entegal_Beyn_Anbar()
        {
            InitializeComponent();
        }

        #endregion

        #region Function
        /// <summary>
        /// Reloads the newest 300 transfers of the current fiscal year into dtRasid and enables the
        /// action buttons only when rows came back and the user holds the matching permission. It
        /// does not rebind the grid; callers assign dg.DataSource themselves.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            // Events raised while the form is still being set up, such as the TDate1 text change
            // or the user combo's first selection, reach here before Load clears the flag and are
            // ignored.
            if (This_Page_Load_First) return;

            // Joins tbl_Anbar and tbl_TarafHesab twice, once through the source warehouse and once
            // through the destination warehouse, so each row carries both warehouse and keeper
            // names. ID_tbl_S1 is selected here because the voucher viewer and the delete path
            // read it from the grid.
            dtRasid = EntegalAnbar_class.select(
               @"select top(300)
                                            tbl_EAnb.ID_tbl_EAnb,tbl_EAnb.N_EAnb,
                                            tbl_EAnb.Dt_EAnb,
                                            tbl_Anbar.Name_Anbar AS Name_Anbar_Mbda,
                                            tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mbda,
                                            tbl_Anbar1.Name_Anbar AS Name_Anbar_Mgsd,
                                            tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mgsd,
                                            tbl_Users.Username,ID_tbl_S1
                                            from tbl_EAnb
                                            INNER JOIN tbl_Anbar ON tbl_EAnb.ID_tbl_Anbar_Mbda=tbl_Anbar.ID_tbl_Anbar
                                            INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab

                                            INNER JOIN tbl_Anbar AS tbl_Anbar1 ON tbl_EAnb.ID_tbl_Anbar_Mgsd=tbl_Anbar1.ID_tbl_Anbar
                                            INNER JOIN tbl_TarafHesab AS tbl_TarafHesab1 ON tbl_Anbar1.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab

                                            INNER JOIN tbl_Users ON tbl_EAnb.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                            where tbl_EAnb.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " ORDER BY ID_tbl_EAnb DESC");

            // GetUserPermission returns null when the user lacks the named item, so each
            // permission test is a null check.
            if (dtRasid.Rows.Count > 0)
            {
                btnEdit.Enabled = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Save_Edit") != null;
                btnView_Sanad_Zayeat.Enabled = true;
                btnPrint_List.Enabled = GlobalVars.userr_class.GetUserPermission("itmListEntegal_Beyn_Anbar_Print") != null;
                // Excel export follows the print permission, so both buttons are always enabled or
                // disabled together here.
                btnExport_Excel.Enabled = btnPrint_List.Enabled;
            }
            else
            {
                btnEdit.Enabled = false;
                btnView_Sanad_Zayeat.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }
        /// <summary>
        /// Fills cmbUser from tbl_Users, showing Username and returning ID_tbl_Users as
        /// SelectedValue, which Search_Rasid parses as an int.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = EntegalAnbar_class.select(@"SELECT Username,ID_tbl_Users from tbl_Users");

                // Setting the data source raises SelectedIndexChanged and so calls Search_Rasid
                // while This_Page_Load_First is still true.
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty user table this assignment throws, and the catch only shows the
                // message, leaving the combo empty.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Rebuilds the grid from the current filter controls: number or description text, creating
        /// user and date range. Each active filter either starts the WHERE clause or is appended
        /// with AND, and the readable summary grows the same way. With no filter the base list is
        /// reloaded; otherwise the built query runs and the result count is shown. Button states
        /// are then set from the row count and narrowed by the permissions.
        /// </summary>
        private void Search_Rasid()
        {
            try
            {
                // Base join for filtered results; unlike the base list it carries no ID_tbl_S1
                // column, and the WHERE clause, fiscal-year filter and ORDER BY are appended
                // further down.
                Report_Query_English_Conditions =
                    @"select top(300)
                                                    tbl_EAnb.ID_tbl_EAnb,tbl_EAnb.N_EAnb,
                                                    tbl_EAnb.Dt_EAnb,
                                                    tbl_Anbar.Name_Anbar AS Name_Anbar_Mbda,
                                                    tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mbda,
                                                    tbl_Anbar1.Name_Anbar AS Name_Anbar_Mgsd,
                                                    tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mgsd,
                                                    tbl_Users.Username
                                                    from tbl_EAnb

                                                    INNER JOIN tbl_Anbar ON
                                                    tbl_EAnb.ID_tbl_Anbar_Mbda=tbl_Anbar.ID_tbl_Anbar
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab

                                                    INNER JOIN tbl_Anbar AS tbl_Anbar1 ON
                                                    tbl_EAnb.ID_tbl_Anbar_Mgsd=tbl_Anbar1.ID_tbl_Anbar
                                                    INNER JOIN tbl_TarafHesab AS tbl_TarafHesab1 ON
                                                    tbl_Anbar1.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab

                                                    INNER JOIN tbl_Users ON
                                                    tbl_EAnb.ID_tbl_Users=tbl_Users.ID_tbl_Users ";

                // Both accumulators are cleared first so filters from an earlier call never leak
                // into this one.
                Report_Query_Persian_Conditions = "";

                Where_Querey_In_Rasid = "";

                #region جستجو بر اساس متن و یا شماره

                // Blank or whitespace-only text adds no text filter, even when a search type is
                // chosen.
                if (TSearch1.Text.Trim() != "")
                {
                    // Index 0 matches on the transfer number N_EAnb, index 1 on the description
                    // Dc_EAnb with an N'' Unicode literal. Single quotes in the text are doubled
                    // so they stay inside the SQL string literal.
                    switch (cmbSearch.SelectedIndex)
                    {
                        // Example: text 12 with index 0 yields where N_EAnb LIKE '%12%', and the
                        // summary becomes the combo text, a colon and 12.
                        case 0:
                            //برای جستجو بر اساس شماره سند
                            Where_Querey_In_Rasid = "where N_EAnb LIKE '%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            //برای جستجو بر اساس شرح سند
                            Where_Querey_In_Rasid = "where Dc_EAnb LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                #endregion

                #region نام کاربری
                // Example: with the text filter above and user ID 3 checked, the clause becomes
                // where N_EAnb LIKE '%12%' AND (tbl_EAnb.ID_tbl_Users=3).
                if (chkUser.Checked)
                {
                    // Starts the clause with where when this is the first filter, otherwise
                    // appends with AND; the summary uses the same rule with a dash separator.
                    if (Where_Querey_In_Rasid == "")
                    {
                        Where_Querey_In_Rasid = "where (tbl_EAnb.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND (tbl_EAnb.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                #endregion

                #region تاریخ
                // The masked boxes produce yyyy/mm/dd text, so a string BETWEEN on Dt_EAnb orders
                // dates correctly as long as all parts are zero-padded.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        // Both bounds are inclusive under BETWEEN; a half-filled mask is passed
                        // through as typed.
                        Where_Querey_In_Rasid = "where (Dt_EAnb BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = "تاریخ انتقال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND (Dt_EAnb BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -   تاریخ انتقال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }
                #endregion

                // With no filter, the base list of the newest 300 transfers is reloaded and the
                // result counter reads 0, since no search has run.
                if (Where_Querey_In_Rasid == "")
                {
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Rasid != "")
                {
                    // Example: the earlier clause plus year 7 produces ... AND
                    // (tbl_EAnb.ID_tbl_Users=3) AND tbl_EAnb.ID_tbl_SalMaly=7 order by ID_tbl_EAnb
                    // desc. Because the fiscal-year filter is joined with AND, this branch needs a
                    // non-empty WHERE clause.
                    Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Rasid +
                        " AND tbl_EAnb.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                        " order by ID_tbl_EAnb desc";

                    // Unlike the base list this query has no top(300) limit, so the counter shows
                    // every match in the year.
                    dtRasid = EntegalAnbar_class.select(Report_Query_English_Conditions);
                    lblTotal_Search.Text = dtRasid.Rows.Count.ToString();
                }

                dg.DataSource = dtRasid;

                // Row count alone sets the buttons here; the two permission checks below can only
                // switch them off again.
                if (dtRasid.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                // Without save/edit permission both New and Edit stay disabled whatever the row
                // count.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = GlobalVars.userr_class.GetUserPermission("itmListEntegal_Beyn_Anbar_Print");
                if (dr == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On any failure, both query strings and the WHERE clause are cleared so a
                // following print uses the unfiltered procedure, and the grid falls back to the
                // base list.
                Where_Querey_In_Rasid = "";
                Report_Query_English_Conditions = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtRasid;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Changing the search type clears the text; when the text was non-empty, that change
        /// raises TextChanged and so re-runs the search.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }
        /// <summary>
        /// Every keystroke re-runs the full search query.
        /// </summary>
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }
        /// <summary>
        /// Enables the user combo only while the user filter is on, then searches again so the grid
        /// follows the checkbox at once.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked) cmbUser.Enabled = true; else cmbUser.Enabled = false;
            Search_Rasid();
        }
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }
        /// <summary>
        /// The date boxes are editable only while the date filter is on; their contents stay when
        /// it is turned off but are ignored by Search_Rasid.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }
            Search_Rasid();
        }
        /// <summary>
        /// Each change of either date bound, including the default date set in Load, re-runs the
        /// search.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }
        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }
        #endregion

        /// <summary>
        /// Stock check used when the setting chkMnd_Kala_From_Rasid_Havale is false. For each item
        /// row of the selected transfer, the quantities of all its rows with the same item and
        /// destination warehouse are summed and compared with the remaining stock of that
        /// warehouse, first up to the transfer date, then over the whole fiscal year. Returns true
        /// only when every row passes or the user chose to go on; any blocking message, cancel or
        /// exception yields false.
        /// </summary>
        bool Check_Mojodi_Kala_In_Anbar()
        {
            try
            {
                // Loads only the rows stored with Type_tbl_F tbl_EAnb_Up for the selected
                // transfer, joined with the transfer's source and destination warehouse IDs. All
                // rows share one transfer, so they share one destination.
                dtOld_EAnbr = EntegalAnbar_class.select(@"select tbl_EAnb.ID_tbl_Anbar_Mbda,tbl_EAnb.ID_tbl_Anbar_Mgsd,
                                                                 tbl_F_Aglm.*
                                                        from tbl_EAnb
                                                        INNER JOIN tbl_F_Aglm ON tbl_EAnb.ID_tbl_EAnb=tbl_F_Aglm.ID_tbl_F
                                                        where tbl_EAnb.ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and tbl_F_Aglm.ID_tbl_F=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and tbl_F_Aglm.Type_tbl_F=N'tbl_EAnb_Up'");

                // Quantity that removing the transfer takes away from the destination warehouse
                // for the current item.
                Double Tedad = 0;
                for (int r = 0; r < dtOld_EAnbr.Rows.Count; r++)
                {
                    // Reset per outer row, so each row's total is computed from scratch even when
                    // an item appears more than once.
                    Tedad = 0;

                    // Inner pass over all rows collects every line of the same item in the same
                    // destination warehouse. Example: two lines of one item with quantities 3 and
                    // 4 give Tedad 7 for each of those rows.
                    for (int itm = 0; itm < dtOld_EAnbr.Rows.Count; itm++)
                    {
                        if (long.Parse(dtOld_EAnbr.Rows[itm]["ID_tbl_Kala"].ToString()) == long.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Kala"].ToString()) && int.Parse(dtOld_EAnbr.Rows[itm]["ID_tbl_Anbar_Mgsd"].ToString()) == int.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Anbar_Mgsd"].ToString()))
                        {
                            // The quantity is read again from tbl_F_Aglm by primary key, one query
                            // per matching line.
                            dtSearch1 =
                                Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dtOld_EAnbr.Rows[itm]["ID_tbl_F_Aglm"].ToString().Trim()));

                            Tedad += double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }

                    // Range from the fiscal year's first day to the transfer's date, quoted for
                    // SQL; below it is joined with the form name by @ into a single argument for
                    // the stock procedure.
                    string Tarikh =
                        "'" + GlobalVars.Global_BeginDate_SalMaly
                        + "' AND '" + dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString() + "'";

                    // Asks Proc_Mnd_Kala in One_To_Date mode for the remaining stock of this item
                    // in the destination warehouse within that range; the result's first row also
                    // carries Name_Kala and the Alw_To_Mnus flag.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(
                        "Proc_Mnd_Kala",
                        long.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Kala"].ToString()),
                        int.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Anbar_Mgsd"].ToString()),
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Tarikh + "@frmList_Entegal_Beyn_Anbar");

                    // Example: Tedad 7 against Mnd_Kala 5 means removing the transfer would leave
                    // the warehouse short by 2 at the transfer date.
                    if (Tedad > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // Items whose Alw_To_Mnus is false may never go negative, so the delete is
                        // blocked outright with a warning.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            string Msg = " موجودی کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + Environment.NewLine;
                            Msg += " تا تاریخ : " + dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Msg += " با حذف انتقال بین انبار انتخاب شده منفی میشود " + Environment.NewLine;
                            Msg += ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(
                                0,
                                Msg,
                                "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return false;
                        }

                        // Items that allow negative stock get a question instead of a hard stop.
                        string mmsg = " موجودی کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + Environment.NewLine;
                        mmsg += " تا تاریخ : " + dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        mmsg += " با حذف انتقال بین انبار انتخاب شده منفی میشود " + Environment.NewLine;
                        mmsg += ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                        mmsg += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                        DialogResult dl;

                        dl = FarsiMessageBox.MsgBox.ShowMessage(
                            0,
                            mmsg,
                            "پرســـش", "خیر", "بله", "انصراف",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        // A Yes result cancels the delete; a No result skips to the next row and
                        // so also skips the whole-year check for this row.
                        if (dl == DialogResult.Yes) return false;
                        else if (dl == DialogResult.No) continue;
                    }
                    // Second pass uses the whole fiscal year, so a shortage caused by later
                    // movements is also caught even when the stock up to the transfer date is
                    // enough.
                    string Tarikh00 =
                        "'" + GlobalVars.Global_BeginDate_SalMaly
                        + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(
                        "Proc_Mnd_Kala",
                        long.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Kala"].ToString()),
                        int.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Anbar_Mgsd"].ToString()),
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Tarikh00 + "@frmList_Entegal_Beyn_Anbar");

                    // Same rule as the dated check: block when negative stock is not allowed,
                    // otherwise ask, and cancel only on Yes.
                    if (Tedad > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            string Msg = " موجودی کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + Environment.NewLine;
                            Msg += " در حالت کلی " + Environment.NewLine;
                            Msg += " با حذف انتقال بین انبار انتخاب شده منفی میشود " + Environment.NewLine;
                            Msg += ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;


                            FarsiMessageBox.MsgBox.ShowMessage(
                                0,
                                Msg,
                                "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return false;
                        }

                        string mmsg = " موجودی کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + Environment.NewLine;
                        mmsg += " در حالت کلی " + Environment.NewLine;
                        mmsg += " با حذف انتقال بین انبار انتخاب شده منفی میشود " + Environment.NewLine;
                        mmsg += ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                        mmsg += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                        DialogResult dl;

                        dl = FarsiMessageBox.MsgBox.ShowMessage(
                            0,
                            mmsg,
                            "پرســـش", "خیر", "بله", "انصراف",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        if (dl == DialogResult.Yes) return false;
                    }
                }

                // Reached only when no row was blocked or cancelled.
                return true;
            }
            catch (Exception ex)
            {
                // A failed parse or empty procedure result lands here and also counts as a
                // refusal, so the caller stops the delete.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Stock check used when the setting chkMnd_Kala_From_Rasid_Havale is true. Each item row's
        /// own quantity is compared with the stock that Proc_Mnd_Kala1 reports for the destination
        /// warehouse up to the transfer date; a larger quantity or an empty procedure result blocks
        /// the delete. There is no whole-year pass and no option to continue.
        /// </summary>
        bool Check_Mojodi_Kala_In_Anbar1()
        {
            try
            {
                dtOld_EAnbr = EntegalAnbar_class.select(@"select tbl_EAnb.ID_tbl_Anbar_Mbda,tbl_EAnb.ID_tbl_Anbar_Mgsd,
                                                                 tbl_F_Aglm.*
                                                        from tbl_EAnb
                                                        INNER JOIN tbl_F_Aglm ON tbl_EAnb.ID_tbl_EAnb=tbl_F_Aglm.ID_tbl_F
                                                        where tbl_EAnb.ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and tbl_F_Aglm.ID_tbl_F=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and tbl_F_Aglm.Type_tbl_F=N'tbl_EAnb_Up'");

                // Rows are checked one by one without summing repeated items, unlike
                // Check_Mojodi_Kala_In_Anbar.
                for (int r = 0; r < dtOld_EAnbr.Rows.Count; r++)
                {
                    string Tarikh =
                        "'" + GlobalVars.Global_BeginDate_SalMaly
                        + "' AND '" + dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString() + "'";

                    // The destination warehouse is read from the first row; every row comes from
                    // the same transfer, so the value is the same for all of them.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(
                        "Proc_Mnd_Kala1",
                        long.Parse(dtOld_EAnbr.Rows[r]["ID_tbl_Kala"].ToString()),
                        int.Parse(dtOld_EAnbr.Rows[0]["ID_tbl_Anbar_Mgsd"].ToString()),
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "One_To_Date",
                        Tarikh + "@frmList_Entegal_Beyn_Anbar");

                    dtSearch1 =
                        EntegalAnbar_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dtOld_EAnbr.Rows[r]["ID_tbl_F_Aglm"].ToString());

                    // An empty stock result is treated like a shortage and blocks the delete with
                    // the same message.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Example: a line quantity of 10 against a remaining stock of 8 stops the
                        // delete.
                        if (double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                    "انتقال بین انبار انتخاب شده نمی تواند حذف گردد. زیرا موجودی انبار مقصد، 'تا تاریخ انتقال بین انبار جاری' منفی می گردد",
                                   "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                    "انتقال بین انبار انتخاب شده نمی تواند حذف گردد. زیرا موجودی انبار مقصد، 'تا تاریخ انتقال بین انبار جاری' منفی می گردد",
                                   "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

                // Every row had enough stock in the destination warehouse up to the transfer date.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        #region Events
        /// <summary>
        /// Handles clicks on the delete image column. A delete needs an open fiscal year, the
        /// delete permission, confirmation, the transfer still present, a passing stock check, a
        /// date not before the last inventory count and a voucher that is not permanent; the
        /// records are then removed child-first, a log row is written, the transaction is committed
        /// and the row leaves the grid.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row index -1) and an empty grid are ignored before any database work.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                DialogResult Dialog_Result = DialogResult.None;

                if (dg.Rows.Count > 0)
                {
                    // Only a click that leaves the current row's clmDel cell selected starts a
                    // delete; clicks on other cells do nothing here.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        // Any closing voucher of type Ekhtetamye in the current year means the
                        // year is closed, and nothing may be deleted.
                        dtSearch =
                           GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Entegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Likewise, once the profit-and-loss closing voucher exists, deletion is
                        // refused.
                        dtSearch =
                            GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Entegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        DataRow dr = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف انتقال بین انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // The delete path below runs only when this call returns DialogResult.No;
                        // any other result leaves the record untouched.
                        Dialog_Result = FarsiMessageBox.MsgBox.ShowMessage(0, "?انتقال بین انبار مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        if (Dialog_Result == DialogResult.No)
                        {
                            // Re-reads the transfer by ID and year, because another open form may
                            // have deleted it since the grid was loaded.
                            dtSearch = EntegalAnbar_class.select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".انتقال بین انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            #region کاهش موجودی کالا در انبار چک شود

                            // The setting chooses the stock rule: false uses the summed, two-pass
                            // check that can ask to continue, true uses the per-row check that
                            // only blocks.
                            if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                            {
                                if (!Check_Mojodi_Kala_In_Anbar()) return;
                            }
                            else
                            {
                                if (!Check_Mojodi_Kala_In_Anbar1()) return;
                            }

                            #endregion

                            #region چک کردن آخرین تاریخ انبار گردانی
                            //بررسی شود که تاریخ انتقال جاری قبل از آخرین انبار گردانی نباشد
                            dtSearch =
                                Aglam_Factor_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                            // With no inventory-count row carrying a shortage or surplus voucher,
                            // the date test is skipped.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Compares the transfer date with the date of the latest tbl_Anb_G
                                // row that has a nonzero ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi; a
                                // false result stops the delete.
                                if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ انتقال بین انبار قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }

                            #endregion

                            #region  چک کردن سند عطف

                            // Loads the voucher lines generated by this transfer in the current
                            // year, with the voucher's status, ordered by line ID.
                            dtSearch = s1_class.select(@"select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bedehkar_S2,
                                                        Code_Hsmt_S2,Created_By_Tb_N_S2,Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where Created_By_Tb_N_S2=N'tbl_EAnb' 
                                                        AND Created_By_Tb_I_S2=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_S2 asc");

                            //سند تایید شده حذف نشود
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                // A voucher whose status is دائم is final and blocks the delete.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند انتقال بین انبار قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                            }

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_EAnb")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند انتقال بین انبار وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }

                            #endregion

                            #region دخیره دخیره

                            // Taken from the clicked row index now, so the same row can be removed
                            // from the grid after the commit.
                            DataGridViewRow row_Rasid = dg.Rows[e.RowIndex];

                            // Voucher lines go first, then the voucher's attached files, then the
                            // voucher header; tbl_S2 refers to tbl_S1 through ID_tbl_S1, so no
                            // line is left pointing at a removed header. Any false return throws,
                            // and the catch rolls back.
                            s2_class._ID_tbl_S1 = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                throw new Exception();

                            files_S1_class._ID_tbl = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                                throw new Exception();

                            s1_class._ID_tbl_S1 = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            if (!s1_class.Delete_Taransaction())
                                throw new Exception();

                            // Both item row sets of the transfer, tbl_EAnb_Up and tbl_EAnb_Down,
                            // are removed before the transfer row itself.
                            Aglam_Factor_class._ID_tbl_F = long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());
                            Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Up";
                            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
                                throw new Exception();

                            Aglam_Factor_class._ID_tbl_F = long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());
                            Aglam_Factor_class._Type_tbl_F = "tbl_EAnb_Down";
                            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
                                throw new Exception();

                            // Attached files are stored under Type_tbl_F tbl_EAnb and the
                            // transfer's ID.
                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());
                            files_F_class._Type_tbl_F = "tbl_EAnb";
                            if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                                throw new Exception();

                            // The transfer row is deleted last, after everything that references
                            // its ID.
                            EntegalAnbar_class._ID_tbl_EAnb = long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());
                            if (!EntegalAnbar_class.Delete_Taransaction())
                                throw new Exception();

                            // The log text is built from the grid row, so it records the values
                            // shown to the user at delete time.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف انتقال بین انبار*" + Environment.NewLine;
                            log_class._Log_Description += "شماره انتقال بین انبار  : " + dg["N_EAnb", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ  : " + dg["Dt_EAnb", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "انبار مبدا  : " + dg["Name_Anbar_Mbda", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "انبار مقصد  : " + dg["Name_Anbar_Mgsd", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString();

                            // The log insert is the last step before the commit; its failure
                            // throws and rolls back every delete above.
                            log_class._Form_Name = "فرم لیست انتقال بین انبار";
                            if (!log_class.insert1())
                                throw new Exception();

                            // Commit, dispose and null objTrans, so the rollback in the catch only
                            // runs for a transaction still open.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            // Lowers the shown year total by one, for example 42 becomes 41,
                            // without counting again in the database.
                            LCount_Entegl.Text = (long.Parse(LCount_Entegl.Text.Trim()) - 1).ToString();
                            lblTotal_Search.Text = "0";
                            dg.Rows.Remove(row_Rasid);
                            // Refreshes the button states from a new base-list query after the row
                            // is gone.
                            Check_Buttons_Enable();

                            #endregion
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Any failure shows the message and rolls back the open transaction so no partial
                // delete remains.
                if (DataLayer.DataAccessLayer.objTrans != null) { DataLayer.DataAccessLayer.objTrans.Rollback(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null; }
            }
            finally
            {
                // The connection is closed in every case, including the early returns from the
                // checks.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Opens the selected transfer in the editor after a permission and existence check, then
        /// refreshes the row's displayed columns from the database.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انتقال بین انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Confirms the transfer still exists in the current year before opening it.
                    dtSearch = EntegalAnbar_class.select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انتقال بین انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Show is non-modal and returns at once, so the re-read below picks up the row
                    // as it is stored when the editor opens.
                    frmEntegal_Beyn_Anbar frm = new frmEntegal_Beyn_Anbar(long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        DataGridViewRow row_Rasid = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row_Rasid);
                        Check_Buttons_Enable();
                        return;
                    }
                    // Fetches the joined display values of this one transfer by its ID.
                    dtSearch = EntegalAnbar_class.select(@"SELECT tbl_EAnb.ID_tbl_EAnb,tbl_EAnb.N_EAnb,
                                                        tbl_EAnb.Dt_EAnb,
                                                        tbl_Anbar.Name_Anbar AS Name_Anbar_Mbda,
                                                        tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mbda,
                                                        tbl_Anbar1.Name_Anbar AS Name_Anbar_Mgsd,
                                                        tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mgsd,
                                                        tbl_Users.Username
                                                        from tbl_EAnb
                                                        INNER JOIN tbl_Anbar ON tbl_EAnb.ID_tbl_Anbar_Mbda=tbl_Anbar.ID_tbl_Anbar
                                                        INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab

                                                        INNER JOIN tbl_Anbar AS tbl_Anbar1 ON tbl_EAnb.ID_tbl_Anbar_Mgsd=tbl_Anbar1.ID_tbl_Anbar
                                                        INNER JOIN tbl_TarafHesab AS tbl_TarafHesab1 ON  tbl_Anbar1.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab

                                                        INNER JOIN tbl_Users ON tbl_EAnb.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                        where ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());

                    // Overwrites the visible cells of the current row in place instead of
                    // reloading the whole list.
                    dg["N_EAnb", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["N_EAnb"].ToString();
                    dg["Dt_EAnb", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_EAnb"].ToString();
                    dg["Name_Anbar_Mbda", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar_Mbda"].ToString();
                    dg["Name_TarafHesab_AnabarDar_Mbda", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab_AnabarDar_Mbda"].ToString();
                    dg["Name_Anbar_Mgsd", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar_Mgsd"].ToString();
                    dg["Name_TarafHesab_AnabarDar_Mgsd", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab_AnabarDar_Mgsd"].ToString();
                    dg["Username", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Writes a one-based row number into the first column each time a cell is formatted, so
        /// the numbering follows the current display. Example: row index 0 shows 1.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Opens the editor for a new transfer (ID 0) without waiting, then reloads the base list
        /// and the year's total count.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmEntegal_Beyn_Anbar frm = new frmEntegal_Beyn_Anbar(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            // Because Show returns at once, this refresh runs before the new transfer is saved; F5
            // reloads the list afterwards.
            Check_Buttons_Enable();
            dg.DataSource = dtRasid;
            // The count covers every transfer of the year, not just the 300 rows shown.
            dtSearch = EntegalAnbar_class.select("select count(ID_tbl_EAnb) as Count from tbl_EAnb where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            LCount_Entegl.Text = dtSearch.Rows[0]["Count"].ToString();
        }
        /// <summary>
        /// Button and F6 route to editing; it repeats the double-click logic, working on the grid's
        /// current row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انتقال بین انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Stops with a message when the transfer was removed elsewhere.
                    dtSearch = EntegalAnbar_class.select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انتقال بین انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Editor opens non-modally with the transfer's ID; the row values below are
                    // read right away.
                    frmEntegal_Beyn_Anbar frm = new frmEntegal_Beyn_Anbar(long.Parse(dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        DataGridViewRow row_Rasid = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row_Rasid);
                        Check_Buttons_Enable();
                        return;
                    }
                    // Same single-row query as the double-click handler, used to update the
                    // visible cells.
                    dtSearch = EntegalAnbar_class.select(@"SELECT tbl_EAnb.ID_tbl_EAnb,tbl_EAnb.N_EAnb,
                                                        tbl_EAnb.Dt_EAnb,
                                                        tbl_Anbar.Name_Anbar AS Name_Anbar_Mbda,
                                                        tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mbda,
                                                        tbl_Anbar1.Name_Anbar AS Name_Anbar_Mgsd,
                                                        tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mgsd,
                                                        tbl_Users.Username
                                                        from tbl_EAnb
                                                        INNER JOIN tbl_Anbar ON tbl_EAnb.ID_tbl_Anbar_Mbda=tbl_Anbar.ID_tbl_Anbar
                                                        INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab

                                                        INNER JOIN tbl_Anbar AS tbl_Anbar1 ON tbl_EAnb.ID_tbl_Anbar_Mgsd=tbl_Anbar1.ID_tbl_Anbar
                                                        INNER JOIN tbl_TarafHesab AS tbl_TarafHesab1 ON  tbl_Anbar1.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab

                                                        INNER JOIN tbl_Users ON tbl_EAnb.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                        where ID_tbl_EAnb=" + dg["ID_tbl_EAnb", dg.CurrentRow.Index].Value.ToString());

                    dg["N_EAnb", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["N_EAnb"].ToString();
                    dg["Dt_EAnb", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_EAnb"].ToString();
                    dg["Name_Anbar_Mbda", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar_Mbda"].ToString();
                    dg["Name_TarafHesab_AnabarDar_Mbda", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab_AnabarDar_Mbda"].ToString();
                    dg["Name_Anbar_Mgsd", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar_Mgsd"].ToString();
                    dg["Name_TarafHesab_AnabarDar_Mgsd", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab_AnabarDar_Mgsd"].ToString();
                    dg["Username", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Opens the voucher of the current row in frmSanad and waits for it to close.
        /// </summary>
        private void btnView_Sanad_Zayeat_Click(object sender, EventArgs e)
        {
            if (dg.Rows.Count > 0)
            {
                // Reads ID_tbl_S1 from the hidden grid column; that column is filled by the base
                // list query.
                frmSanad frm = new frmSanad(long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString()), "frmEntegal_Beyn_Anbar", "");
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Reloads the newest 300 transfers and the year's total count; also bound to F5.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            dg.DataSource = dtRasid;
            // Total count of the year's transfers, independent of the filters.
            dtSearch = EntegalAnbar_class.select("select count(ID_tbl_EAnb) as Count from tbl_EAnb where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            LCount_Entegl.Text = dtSearch.Rows[0]["Count"].ToString();
        }
        /// <summary>
        /// Builds the report data and opens frmReport_Factor with the readable filter summary as
        /// its condition line. Without a filter the stored procedure Proc_tbl_EAnb_List supplies
        /// the list; with one, the filter clause is reused in a query with no row limit.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            DataSet Ds = new DataSet();
            try
            {
                // The WHERE clause left by the last Search_Rasid decides the data source.
                if (Where_Querey_In_Rasid == "")
                {
                    // Passes 0, the fiscal year and the form name to the procedure and uses the
                    // first table it returns.
                    Ds = GlobalVars.Exec_Proc_Func_Sql_class.Select_With_DateSet(
                        "Proc_tbl_EAnb_List",
                        0,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "frmList_Entegal_Beyn_Anbar");
                    dtSearch = Ds.Tables[0];
                }
                else
                {
                    // Same joins as the grid query, without top(300), so the report lists every
                    // match; the year filter is joined with AND and so needs the non-empty WHERE
                    // clause.
                    string Qurey = @"select    tbl_EAnb.ID_tbl_EAnb,tbl_EAnb.N_EAnb,
                                            tbl_EAnb.Dt_EAnb,
                                            tbl_Anbar.Name_Anbar AS Name_Anbar_Mbda,
                                            tbl_TarafHesab.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mbda,
                                            tbl_Anbar1.Name_Anbar AS Name_Anbar_Mgsd,
                                            tbl_TarafHesab1.Name_TarafHesab AS Name_TarafHesab_AnabarDar_Mgsd,
                                            tbl_Users.Username
                                            from tbl_EAnb
                                            INNER JOIN tbl_Anbar ON tbl_EAnb.ID_tbl_Anbar_Mbda=tbl_Anbar.ID_tbl_Anbar
                                            INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab

                                            INNER JOIN tbl_Anbar AS tbl_Anbar1 ON tbl_EAnb.ID_tbl_Anbar_Mgsd=tbl_Anbar1.ID_tbl_Anbar
                                            INNER JOIN tbl_TarafHesab AS tbl_TarafHesab1 ON tbl_Anbar1.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab
                                            INNER JOIN tbl_Users ON tbl_EAnb.ID_tbl_Users=tbl_Users.ID_tbl_Users " + Where_Querey_In_Rasid +
                                            " AND tbl_EAnb.ID_tbl_SalMaly=@ID_tbl_SalMaly";

                    // The fiscal year goes in as a parameter on the class command that select then
                    // runs.
                    EntegalAnbar_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    dtSearch = EntegalAnbar_class.select(Qurey);
                }

                // No report opens when nothing matches.
                if (dtSearch.Rows.Count > 0)
                {
                    frmReport_Factor frm = new frmReport_Factor(dtSearch, "لیست انتقال بین انبار", Report_Query_Persian_Conditions, "", "frmList_Entegal_Beyn_Anbar");
                    frm.ShowDialog();
                }

                // The DataSet is released on both the normal and the error path.
                Ds.Dispose();
                Ds.Clear();
            }
            catch (Exception ex)
            {
                Ds.Dispose();
                Ds.Clear();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets up the form: search type, manual columns, today's date, the user list, then the
        /// base list, total count and permission-based button states. Once a closing voucher of
        /// either type exists in the year, New is disabled.
        /// </summary>
        private void frmList_Entegal_Beyn_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // Choosing index 0 first makes the number search the default before any text is
                // typed.
                cmbSearch.SelectedIndex = 0;
                // Only the designer columns are shown; each is bound to a result column through
                // its DataPropertyName.
                dg.AutoGenerateColumns = false;

                // The start date defaults to today's Shamsi date, which raises TDate1_TextChanged
                // while the flag still blocks queries.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // The user combo must be loaded before the flag is cleared, because its selection
                // change calls Search_Rasid.
                Load_Cmb_User();
                // From here on Check_Buttons_Enable and Search_Rasid really query the database.
                This_Page_Load_First = false;
                Check_Buttons_Enable();

                // Binds the base list that Check_Buttons_Enable just loaded.
                dg.DataSource = dtRasid;
                dtSearch = EntegalAnbar_class.select("select count(ID_tbl_EAnb) as Count from tbl_EAnb where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                LCount_Entegl.Text = dtSearch.Rows[0]["Count"].ToString();

                // Permission checks run after Check_Buttons_Enable so they can switch off buttons
                // it enabled.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = GlobalVars.userr_class.GetUserPermission("itmListEntegal_Beyn_Anbar_Print");
                if (dr == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // A closing voucher of the year disables New and ends Load early, so the second
                // check is skipped.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Entegal_Beyn_Anbar");
                if (dtSearch.Rows.Count > 0) { btnNew.Enabled = false; return; }

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Entegal_Beyn_Anbar");
                if (dtSearch.Rows.Count > 0) { btnNew.Enabled = false; return; }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows the F5 hint in a balloon while the pointer rests on the refresh button.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست انتقال بین انبار Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست انتقال بین انبار Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// Keyboard shortcuts; KeyPreview is on, so the form sees keys before the focused control.
        /// Each shortcut only fires while its button is enabled, so keys follow the same permission
        /// and row-count rules as the buttons.
        /// </summary>
        private void frmList_Entegal_Beyn_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. The Ctrl shortcuts compare ModifierKeys with Keys.Control,
            // so they fire only when Control is the sole modifier held.
            if (e.KeyCode == Keys.Escape)
                this.Close();

            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N) && btnNew.Enabled == true)
                btnNew_Click(null, null);

            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true)
                btnEdit_Click(null, null);

            else if (e.KeyCode == Keys.F3 && btnView_Sanad_Zayeat.Enabled == true)
                btnView_Sanad_Zayeat_Click(null, null);

            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);

            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.E) && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);

            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.P) && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
        }

        /// <summary>
        /// Releases the grid's data table and the scratch table when the form closes.
        /// </summary>
        private void frmList_Entegal_Beyn_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtRasid.Dispose();
            dtSearch.Dispose();
        }

        #endregion
    }
}
