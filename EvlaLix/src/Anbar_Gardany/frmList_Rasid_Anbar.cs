/*
 * Lists the warehouse receipts of the current ID_tbl_SalMaly in a grid and lets the user search,
 * open, print and delete them. Load fills the user combo, fetches a default list through Factors
 * and shows the total receipt count. Every change to a search control runs Search_Rasid, which
 * rebuilds a where fragment and reloads dtRasid, and that fragment is reused later when the list
 * is printed. Deleting a row passes closed-year, permission, stock and stock-count checks before
 * item rows, attachments and the receipt header are removed in that order. The grid is bound to
 * dtRasid, which is replaced on each reload, so every reload is followed by rebinding
 * dg.DataSource.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Rasid_Anbar : Form
    {
        /// <summary>
        /// Used both for ad hoc select queries and for deleting the receipt header by _ID_tbl_Rsd.
        /// </summary>
        tbl_Rsd_Class RasidAnbar_class = new tbl_Rsd_Class();
        /// <summary>
        /// Removes attachment files that belong to a deleted receipt, keyed by id plus the type
        /// text "tbl_Rsd".
        /// </summary>
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// Collects a description across several lines of the delete path and then writes one log
        /// entry.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// The grid's data; Check_Buttons_Enable and Search_Rasid replace this reference with a new
        /// table, so the grid has to be rebound each time.
        /// </summary>
        DataTable dtRasid = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused by many methods for counts, existence checks, stock lookups and
        /// report data; its contents are only valid right after the call that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Human-readable caption of the active filters, passed to the list report so the printout
        /// shows what was searched.
        /// </summary>
        private string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Last filter sent to List_Rsd: "top(400)@" for the default list, "" when nothing is set,
        /// or "@" followed by AND clauses after a search; btnPrint_List_Click reads it.
        /// </summary>
        private string Where_Querey_In_Rasid = "";
        /// <summary>
        /// Stays true until Load has set up its controls, so event handlers fired by that setup do
        /// not query the list.
        /// </summary>
        private bool This_Page_Load_First = true;

        public frmList_Rasid_Anbar()
        {
            InitializeComponent();
        }

        private void frmList_Rasid_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the index raises cmbSearch_SelectedIndexChanged; with the flag still
                // true no list query runs.
                cmbSearch.SelectedIndex = 0;
                dg.AutoGenerateColumns = false;
                // Changing TDate1.Text raises TDate1_TextChanged and so Search_Rasid; because
                // chkDate is unchecked no filter is built and the early return in
                // Check_Buttons_Enable skips the query.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                Load_Cmb_User();
                // Cleared only now, so the next call is the first that actually loads the default
                // list.
                This_Page_Load_First = false;
                Check_Buttons_Enable();
                // Rebinding is needed because Check_Buttons_Enable has just swapped dtRasid for a
                // new table.
                dg.DataSource = dtRasid;

                // Total number of receipts in this ID_tbl_SalMaly, independent of any search; the
                // delete path later decrements this label by one.
                dtSearch = RasidAnbar_class.select("select count(ID_tbl_Rsd) as Count from tbl_Rsd where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();

                // A null row means the permission is missing; permissions are applied after
                // Check_Buttons_Enable so they override its data-based enabling.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");

                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                // Without print permission the A4/A5 menu, list print and Excel export are all
                // disabled together.
                dr = GlobalVars.userr_class.GetUserPermission("itmListRasid_Anbar_Print");

                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }




                //فعال یا غیر فعال کردن دکمه جدید
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                                       0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Ekhtetamye')", "frmList_Rasid_Anbar");
                // Any document of type Ekhtetamye in this ID_tbl_SalMaly disables New; the return
                // only ends Load early, since nothing follows it.
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PKharid.Enabled = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Reloads the default list (the "top(400)@" form of List_Rsd) into dtRasid and enables
        /// Edit, Print and Export only when rows came back and the user holds the matching
        /// permission. It does not rebind the grid; callers assign dg.DataSource afterwards.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            // Guards against the queries that control setup in Load would otherwise trigger.
            if (This_Page_Load_First == true) return;
            // Stored in the shared field as well, so a later list print can recognise the default
            // form and replace it.
            Where_Querey_In_Rasid = "top(400)@";

            dtRasid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_Rsd", 0,
                                                                                 GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Rasid, "frmList_Rasid_Anbar");
            // Export follows Print because both depend on the same print permission; with zero
            // rows all three stay disabled whatever the permissions are.
            if (dtRasid.Rows.Count > 0)
            {
                btnEdit.Enabled = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit") != null;
                btnPrint_List.Enabled = GlobalVars.userr_class.GetUserPermission("itmListRasid_Anbar_Print") != null;
                btnExport_Excel.Enabled = btnPrint_List.Enabled;
            }
            else
            {
                btnEdit.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }

        /// <summary>
        /// Binds cmbUser to every row of tbl_Users, showing Username and yielding ID_tbl_Users as
        /// SelectedValue, which Search_Rasid parses as an int.
        /// </summary>
        private void Load_Cmb_User()
        {

            try
            {

                dtUsers = RasidAnbar_class.select(@"SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Selecting index 0 raises cmbUser_SelectedIndexChanged; on an empty users table
                // this line throws and the catch below shows the message.
                cmbUser.SelectedIndex = 0;


            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Builds Where_Querey_In_Rasid and the caption from the search text, user and date
        /// controls, then reloads dtRasid and rebinds the grid. Example: text "12" on index 0 with
        /// user id 3 checked yields "@ AND N_Rsd LIKE '%12%' AND(ID_tbl_Users=3)". With no
        /// condition at all it falls back to the default list via Check_Buttons_Enable.
        /// </summary>
        private void Search_Rasid()
        {
            try
            {

                // Both strings start empty on every run, so conditions never carry over from an
                // earlier search.
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Rasid = "";
                if (TSearch1.Text.Trim() != "")
                {
                    // Single quotes are doubled because the text is placed inside a quoted SQL
                    // literal; the caption below uses the untouched trimmed text.
                    string Search_Text = TSearch1.Text.Trim().Replace("'", "''");
                    switch (cmbSearch.SelectedIndex)
                    {

                        // Each case index matches the order of the items in cmbSearch, so
                        // reordering those items changes which column is searched.
                        case 0:
                            Where_Querey_In_Rasid = " AND N_Rsd LIKE '%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            Where_Querey_In_Rasid = " AND Typee LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 2:
                            Where_Querey_In_Rasid = " AND N_Factor LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 3:
                            Where_Querey_In_Rasid = " AND Dc_Rsd LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 4:
                            Where_Querey_In_Rasid = " AND Name_Anbar LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 5:
                            Where_Querey_In_Rasid = " AND Name_TarafHesab_AnabarDar LIKE N'%" + Search_Text +
                                                    "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 6:
                            Where_Querey_In_Rasid = " AND Name_TarafHesab LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 7:
                            Where_Querey_In_Rasid = " AND Code_TarafHesab LIKE N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 8:
                            Where_Querey_In_Rasid = " AND Name_TarafHesab_Haml_Konande LIKE N'%" + Search_Text +
                                                    "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }

                // Both branches append the same SQL clause; they differ only in whether the
                // caption gets a " - " separator before the user part.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        // SelectedValue is parsed as an int; a non-numeric or null value throws
                        // and lands in the catch, which resets the list.
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND(ID_tbl_Users=" +
                                                int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND(ID_tbl_Users=" +
                                                int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " - کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }


                // The dates are compared as text with BETWEEN; fixed-width year/month/day strings
                // from the "####/##/##" mask sort in the same order as the dates they show.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + @" AND(Dt_Rsd BETWEEN N'" + TDate1.Text.Trim() +
                                                "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ رسید انبار از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }

                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + @" AND(Dt_Rsd BETWEEN N'" + TDate1.Text.Trim() +
                                                "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " -  تاریخ رسید انبار از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }


                // Nothing set: the default capped list is reloaded and the search count shows 0
                // rather than the row count.
                if (Where_Querey_In_Rasid == "")
                {
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Rasid != "")
                {
                    // The "@" prefix mirrors the "top(400)@" form, with nothing before the
                    // separator, so the search is not capped at 400 rows.
                    Where_Querey_In_Rasid = "@" + Where_Querey_In_Rasid;

                    dtRasid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_Rsd", 0,
                                                                                 GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Rasid, "frmList_Rasid_Anbar");
                    lblTotal_Search.Text = dtRasid.Rows.Count.ToString();
                }

                // Needed in both branches, since either one may have replaced dtRasid.
                dg.DataSource = dtRasid;


                // Enabling here comes only from the row count; the permission checks below run
                // afterwards and can turn the buttons off again.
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


                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");

                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = GlobalVars.userr_class.GetUserPermission("itmListRasid_Anbar_Print");

                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                // On any failure the filter and caption are cleared and the default list is shown,
                // so a later list print does not use a half-built filter.
                Where_Querey_In_Rasid = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtRasid;
                lblTotal_Search.Text = "0";

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }

        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the text raises TSearch1_TextChanged, which reruns the search without
                // the old text; when the box was already empty no event fires.
                TSearch1.Text = "";
            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs a full query on every keystroke.
        /// </summary>
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }

        /// <summary>
        /// The combo is only usable while the box is checked, and Search_Rasid ignores it
        /// otherwise.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
            Search_Rasid();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }

        /// <summary>
        /// Date boxes follow the check box, and the search reruns so the date range is added or
        /// removed at once.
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
        /// Each edited digit of either date reruns the search, including while the date is still
        /// only partly typed.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Rasid();
        }

        /// <summary>
        /// Fills the first column with a running row number whenever a cell is formatted.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {


            // The value comes from the row's display index, so numbering stays 1..n after sorting
            // or after a row is removed.
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

        }

        /// <summary>
        /// Returns true when deleting the receipt whose item rows are in dt would leave no item's
        /// stock below zero up to the receipt's date, or when the user accepts that. For each row
        /// it totals Tedad over all rows with the same ID_tbl_Kala and ID_tbl_Anbar, e.g. two rows
        /// of 3 and 5 give 8, and compares that with Mnd_Kala; 8 against a stock of 6 raises the
        /// warning.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(DataTable dt)
        {

            try
            {

                DataTable dt1 = new DataTable();//گزارش حواله های کالایی با انبار خاص
                double Tedad = 0;


                // Rows that share an item and warehouse each repeat the same total and the same
                // check, so the warning can appear once per such row.
                for (int c = 0; c < dt.Rows.Count; c++)
                {
                    Tedad = 0;

                    // Inner pass over the whole table collects every row of the same item in the
                    // same warehouse as row c.
                    for (int ch = 0; ch < dt.Rows.Count; ch++)
                    {
                        if ((long.Parse(dt.Rows[ch]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[c]["ID_tbl_Kala"].ToString())) &&
                             ((int.Parse(dt.Rows[ch]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[c]["ID_tbl_Anbar"].ToString()))))
                        {


                            // Tedad is read again from the database by the row id instead of from
                            // dt's own Tedad column; an id with no row makes Rows[0] throw, which
                            // returns false.
                            dt1 = RasidAnbar_class.select(@"select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=" + (long.Parse(dt.Rows[ch]["ID_tbl_F_Aglm_Rsd_HV"].ToString().Trim())));
                            Tedad = Tedad + double.Parse(dt1.Rows[0]["Tedad"].ToString());

                        }

                    }


                    //گزارش تعداد کالا 
                    string BeginDateToEnd = "'" + GlobalVars.Global_BeginDate_SalMaly + "'" + " AND " + "'" + dg["Dt_Rsd", dg.CurrentRow.Index].Value.ToString() + "'";
                    // Stock is taken from the fiscal begin date up to the Dt_Rsd of the grid's
                    // current row, with the form name joined after "@" as Mnd_Kala expects.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[c]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[c]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", BeginDateToEnd + "@frmList_Rasid_Anbar");
                    // Stock above the total means removing these quantities keeps the balance
                    // non-negative, and the next row is checked.
                    if (Tedad > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {

                        // Items whose Alw_To_Mnus is false block the delete outright; the others
                        // get a yes/no question.
                        if (Convert.ToBoolean(dt.Rows[c]["Alw_To_Mnus"].ToString()) == false)
                        {
                            string Str_Errors = " موجودی کالای " + dt.Rows[c]["Name_Kala"].ToString() + Environment.NewLine;
                            Str_Errors = Str_Errors + " تا تاریخ رسید انبار جاری : " + dg["Dt_Rsd", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Str_Errors = Str_Errors + " با حذف رسید انبار انتخاب شده منفی میشود " + Environment.NewLine;
                            Str_Errors = Str_Errors + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;

                            MsgBox.ShowMessage(0, Str_Errors, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                             MessageBoxOptions.RightAlign);
                            return false;

                        }
                        else
                        {
                            string Str_Errors = " موجودی کالای " + dt.Rows[c]["Name_Kala"].ToString() + Environment.NewLine;
                            Str_Errors = Str_Errors + " تا تاریخ رسید انبار جاری : " + dg["Dt_Rsd", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Str_Errors = Str_Errors + " با حذف رسید انبار انتخاب شده منفی میشود " + Environment.NewLine;
                            Str_Errors = Str_Errors + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Str_Errors = Str_Errors + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;


                            DialogResult dlr = MsgBox.ShowMessage(0, Str_Errors, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                 MessageBoxOptions.RightAlign);
                            // Returns false, which stops the delete, when the dialog result is
                            // Yes; any other result continues with the next row.
                            if (dlr == System.Windows.Forms.DialogResult.Yes) return false;

                        }

                    }


                }

                // Reached only when every row either had enough stock or the question did not
                // return Yes.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                // Any exception also blocks the delete, so a failed stock lookup never lets the
                // receipt be removed.
                return false;
            }
        }

        /// <summary>
        /// Handles deletion when the delete-image cell is clicked. The closed-year and
        /// delete-permission checks run on every cell click, before the clicked column is known, so
        /// their messages show for any cell.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {


            // Ignores header clicks (row index -1) and an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {

                if (dg.Rows.Count > 0)
                {
                    // Same Ekhtetamye document lookup as in Load; any such row stops the click
                    // here.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                                       0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                       @"AND(Type_ES1=N'Ekhtetamye')",
                                                                       "frmList_Rasid_Anbar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, @".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                        return;
                    }

                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Del");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, @".کاربر مجوز دسترسی حذف رسید انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Deletion continues only when the selected cell of the current row is in the
                    // clmDel column.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        DialogResult Res = MsgBox.ShowMessage(0, "رسید انبار مورد نظر حذف می شود آیا مطمئن هستید",
                                                              "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                              MessageBoxOptions.RightAlign);
                        // The delete runs only when the dialog returns DialogResult.No.
                        if (Res == DialogResult.No)
                        {
                            // Checks again that the receipt still exists in this ID_tbl_SalMaly,
                            // since another form may have removed it after the list was loaded.
                            dtSearch =
                                RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_Rsd=" +
                                                        dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, @".رسید انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                return;

                            }

                            DataTable dt = new DataTable();

                            // Loads this receipt's item rows (Type_tbl_F 'tbl_Rsd') joined with
                            // tbl_Kala for name and Alw_To_Mnus, which the stock check needs.
                            dt = RasidAnbar_class.select(@"select ID_tbl_F_Aglm_Rsd_HV,Tedad,tbl_F_Aglm_Rsd_HV.ID_tbl_Kala,Name_Kala,ID_tbl_Anbar,Alw_To_Mnus
                                                                   from tbl_F_Aglm_Rsd_HV
                                                                   inner join tbl_Kala on tbl_F_Aglm_Rsd_HV.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                                   where tbl_F_Aglm_Rsd_HV.ID_tbl_F=" + dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString() + @" AND tbl_F_Aglm_Rsd_HV.Type_tbl_F=N'tbl_Rsd'
                                                                   AND tbl_F_Aglm_Rsd_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Aglm_Rsd_HV asc");



                            //برسی صحت عملیات و چک کردن موجودی کالا در تاریخ بعد از تاریخ رسید انبار
                            if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == true)
                            {
                                // The stock check runs only when chkMnd_Kala_From_Rasid_Havale in
                                // the first settings row is true; otherwise receipts are deleted
                                // without it.
                                if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(dt)) { return; }
                            }


                            //بررسی اینکه آخرین انبار گردانی قبل از تاریخ رسید انبار نباشد

                            dtSearch = RasidAnbar_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                            // With no tbl_Anb_G rows that have ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi
                            // set, this date check is skipped; otherwise a false result from the
                            // helper for the receipt date against that latest Dt refuses the
                            // delete.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(dg["Dt_Rsd", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    MsgBox.ShowMessage(0, @".تاریخ رسید انبار قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            // Item rows are removed first, then attachments, then the header; none
                            // of these steps is undone if a later one throws.
                            tbl_F_Aglm_Rsd_HV_Class HV_class = new tbl_F_Aglm_Rsd_HV_Class();
                            HV_class._ID_tbl_F = long.Parse(dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString());
                            HV_class._Type_tbl_F = "tbl_Rsd";
                            HV_class.Delete_BY_ID_And_Type_tbl_Factor();

                            //حذف فایل های ضمیمه
                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString());
                            // Attachments are matched by the same receipt id and the "tbl_Rsd"
                            // type text as the item rows.
                            files_F_class._Type_tbl_F = "tbl_Rsd";
                            files_F_class.delete_By_ID_And_Type_tbl_F();


                            // The header is deleted last, using the id still read from the grid's
                            // current row.
                            RasidAnbar_class._ID_tbl_Rsd = long.Parse(dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString());
                            RasidAnbar_class.Delete();

                            // The total count label is decremented locally instead of being
                            // queried again; it must hold a whole number or long.Parse throws.
                            LCount_Rasid.Text = (long.Parse(LCount_Rasid.Text.Trim()) - 1).ToString();
                            lblTotal_Search.Text = "0";

                            // The log text is built from the grid cells before the row is removed,
                            // because the current row changes once it is gone.
                            log_class._Log_Description = "";
                            log_class._Log_Description += @"*حذف رسید انبار*" + Environment.NewLine;
                            log_class._Log_Description += @"شماره رسید : " + dg["N_Rsd", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"تاریخ : " + dg["Dt_Rsd", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"شماره فاکتور مرتبط : " + dg["N_Factor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"تحویل دهنده : " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"کد تحویل دهنده : " + dg["Code_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"نام انبار : " + dg["Name_Anbar", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += @"کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم لیست رسید انبار";
                            log_class.insert();

                            // The row is removed from the grid right away, and Search_Rasid then
                            // reloads the list with the active filters.
                            DataGridViewRow row = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(row);


                            Search_Rasid();
                        }

                    }

                }


            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);


            }
        }

        /// <summary>
        /// Opens the receipt editor for the current row after a permission check and a fresh
        /// existence check, the same steps as btnEdit_Click.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {


            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {

                if (dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, @".کاربر مجوز دسترسی ویرایش رسید انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Existence is checked within the current ID_tbl_SalMaly, so a receipt from
                    // another fiscal year counts as missing.
                    dtSearch =
                           RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_Rsd=" +
                                                   dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, @".رسید انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                 MessageBoxOptions.RightAlign);
                        return;

                    }
                    // The editor is shown modeless with the main form as owner; this list is not
                    // reloaded when it closes, so changes show after F5 or a new search.
                    frmRasid_Anbar frm = new frmRasid_Anbar(long.Parse(dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();



                }
            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the editor with id 0 and then reloads the list and total count at once; since Show
        /// returns immediately, that reload happens before anything is saved.
        /// </summary>
        private void btnNew_PKharid_Click(object sender, EventArgs e)
        {
            frmRasid_Anbar frm = new frmRasid_Anbar(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            Check_Buttons_Enable();
            dg.DataSource = dtRasid;

            dtSearch = RasidAnbar_class.select("select count(ID_tbl_Rsd) as Count from tbl_Rsd where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// Edit applies to dg.CurrentRow; the permission and existence checks are repeated here
        /// because the button state may be out of date.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            try
            {
                if (dg.Rows.Count > 0)
                {

                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, @".کاربر مجوز دسترسی ویرایش رسید انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch =
                           RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_Rsd=" +
                                                   dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, @".رسید انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                 MessageBoxOptions.RightAlign);
                        return;

                    }
                    frmRasid_Anbar frm = new frmRasid_Anbar(long.Parse(dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();



                }
            }
            catch (Exception ex)
            {

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }


        }

        /// <summary>
        /// Prints the receipt in the current row with Print_Rsd: indexx 1 uses the RAnbar_A4
        /// layout, 2 uses RAnbar_A5, and any other value fetches the data but shows nothing.
        /// </summary>
        private void Printt(int indexx)
        {
            if ((dg.Rows.Count <= 0)) return;

            try
            {
                // This where text has no "@" prefix, unlike the List_Rsd calls, and is sent with
                // "frmRasid_Anbar" as the form-name argument.
                string Where = " AND(ID_tbl_Rsd=" + this.dg["ID_tbl_Rsd", dg.CurrentRow.Index].Value.ToString() + ")";
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Print_Rsd", 0,
                                                                                 GlobalVars.Global_ID_tbl_SalMaly, Where, "frmRasid_Anbar");


                if (indexx == 1)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A4");
                    frm.ShowDialog();
                }
                else if (indexx == 2)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A5");
                    frm.ShowDialog();
                }


            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }
        }


        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// Resets the grid to the default list and re-reads the total count; the search controls
        /// keep their values, but Where_Querey_In_Rasid now holds the default form.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            dg.DataSource = dtRasid;
            dtSearch = RasidAnbar_class.select("select count(ID_tbl_Rsd) as Count from tbl_Rsd where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// Prints the list with the last filter used, captioned with
        /// Report_Query_Persian_Conditions.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {

            DataSet ds = new DataSet();

            try
            {
                string Where = "";
                // The empty and capped default forms are both replaced by a bare "@", so a list
                // printed without a search is not limited to 400 rows.
                if ((Where_Querey_In_Rasid == "") || (Where_Querey_In_Rasid == "top(400)@")) Where = "@";
                else Where = Where_Querey_In_Rasid;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_Rsd", 0,
                                                                                 GlobalVars.Global_ID_tbl_SalMaly, Where, "frmList_Rasid_Anbar");


                // No matching rows ends silently without opening the report.
                if (dtSearch.Rows.Count <= 0)
                {

                    this.Cursor = Cursors.Default;
                    return;
                }


                // RAnbar_List is the list layout, distinct from the per-receipt A4/A5 layouts used
                // in Printt.
                Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "لیست رسید انبار", Report_Query_Persian_Conditions, "", "RAnbar_List");
                frm.ShowDialog();

            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
            }


        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست رسید انبار Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست رسید انبار Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does.
        /// </summary>
        private void frmList_Rasid_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl shortcuts need Control as the only modifier, so Ctrl+Shift+N and similar do not
            // match; every shortcut except Escape and F5 also requires its button to be enabled,
            // so permissions and the row count apply to keys as well.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_PKharid.Enabled)
                btnNew_PKharid_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)
                btnPrint_List_Click(null, null);
        }

        /// <summary>
        /// Releases the grid table and the scratch table when the form closes; dtUsers, still bound
        /// to cmbUser, is left as it is.
        /// </summary>
        private void frmList_Rasid_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtRasid.Dispose();
            dtSearch.Dispose();
        }
    }
}
