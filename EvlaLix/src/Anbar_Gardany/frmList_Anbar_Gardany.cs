/*
 * Lists the inventory-count records (tbl_Anb_G rows) of the current fiscal year in a grid, filters
 * them, and starts create, edit, delete and print actions on them. Search_Anbar_Gardany turns the
 * search inputs into an SQL condition fragment and reloads dtAnbar_Gardany, which is the grid's
 * data source and the table handed to the list report; each search control's change event calls it
 * directly. Check_Buttons_Enable reloads the unfiltered list and sets button states, but only
 * after Load has cleared This_Page_Load_First, and it leaves rebinding the grid to its caller.
 * Permission rows from ClassLayer.GlobalVars.userr_class and the presence of year-closing
 * documents decide which actions stay enabled. dtSearch is shared scratch space that most handlers
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Anbar_Gardany : Form
    {
        /// <summary>
        /// Only builds the controls; loading data waits for the Load event.
        /// </summary>
        public frmList_Anbar_Gardany()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used both for raw SQL selects against tbl_Anb_G and tbl_Users and for deleting one
        /// record through _ID_tbl_Anb_G.
        /// </summary>
        ClassLayer.Anbar_Gardany.tbl_Anb_G_Class anbar_gardany_class = new ClassLayer.Anbar_Gardany.tbl_Anb_G_Class();
        /// <summary>
        /// Deletes the accounting detail rows that belong to one record, keyed by _ID_tbl_Anb_G,
        /// during deletion in dg_CellClick.
        /// </summary>
        ClassLayer.Anbar_Gardany.tbl_F_Aglm_Anb_G_Class Aglam_AnbarGardany_class = new ClassLayer.Anbar_Gardany.tbl_F_Aglm_Anb_G_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        /// <summary>
        /// Removes a record's attached files; the ID is always set together with the type string
        /// "tbl_Anb_G" so only this kind of record is matched.
        /// </summary>
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        /// <summary>
        /// Converts DateTime.Now into the text placed in TDate1 on load.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Writes one log entry per completed deletion, built from the deleted row's grid cells.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Holds the list shown in dg and printed by btnPrint_List_Click; Search_Anbar_Gardany and
        /// Check_Buttons_Enable assign the table returned by the procedure call to it, so the grid
        /// only shows the new result after dg.DataSource is assigned again.
        /// </summary>
        DataTable dtAnbar_Gardany = new DataTable();
        /// <summary>
        /// Bound to cmbUser, showing Username and giving ID_tbl_Users as the selected value used by
        /// the user filter.
        /// </summary>
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch result for counts, existence checks, closing-document checks and print data;
        /// each use overwrites it, so nothing in it survives from one handler to the next.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Readable summary of the active filters, passed to the list report as its condition text;
        /// empty when no filter applies.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Condition fragment passed as the filter argument of the List_AnabarGardany call; each
        /// piece starts with " AND(", so an empty string means no filter.
        /// </summary>
        string Where_Querey = "";

        /// <summary>
        /// True until Load has finished its setup; while true, Check_Buttons_Enable returns at
        /// once, so change events raised during setup do not reload the list through it.
        /// </summary>
        bool This_Page_Load_First = true;

        /// <summary>
        /// Order matters here: the combo, date and user setup steps raise change events that call
        /// Search_Anbar_Gardany before the first-load flag is cleared, and the year-closing checks
        /// come last because they return early.
        /// </summary>
        private void frmList_Anbar_Gardany_Load(object sender, EventArgs e)
        {
            // Any failure below shows the exception message and leaves the form open with whatever
            // state was reached so far.
            try
            {
                // حالت پیش فرض کمبو باکس
                cmbSearch.SelectedIndex = 0;

                // Columns come from the designer and bind by DataPropertyName; without this line
                // the grid would add its own column for every column of the bound table.
                dg.AutoGenerateColumns = false;

                // Setting the text raises TDate1_TextChanged, which runs a search; chkDate starts
                // unchecked, so the date has no effect on that search.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // Binding and selecting the first user raises cmbUser_SelectedIndexChanged and
                // another search; chkUser is unchecked, so the user filter stays off.
                Load_Cmb_User();

                // From here on Check_Buttons_Enable does its work.
                This_Page_Load_First = false;

                // Loads the unfiltered list of the fiscal year into dtAnbar_Gardany and enables
                // Edit, Print and Excel when it has rows and the user holds the matching
                // permission.
                Check_Buttons_Enable();

                // Check_Buttons_Enable does not rebind the grid, so the freshly loaded table is
                // attached here.
                dg.DataSource = dtAnbar_Gardany;
                //------ شمارش تعداد انبار گردانی های ثبت شده در سال مالی 
                dtSearch = anbar_gardany_class.select("select count(ID_tbl_Anb_G) as Count from tbl_Anb_G where tbl_Anb_G.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                // LCount_Rasid counts every record of the fiscal year regardless of search
                // filters; a COUNT query without grouping returns exactly one row, even as 0 for
                // an empty table, so Rows[0] is present.
                LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
                //--------------------------------------------------------------------------------------------

                // مجوز دسترسی به ایجاد انبار گردانی جدید
                DataRow drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                // A null permission row means the permission is missing; New and Edit both depend
                // on the same save/edit permission.
                if (drPermiss == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }
                //--------------------------------------------------------------------------------------------
                // مجوز دسترسی به چاپ انبار گردانی 
                drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmListAnbar_Gardany_Print");
                // Print and Excel export share the print permission.
                if (drPermiss == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                //--------------------------------------------------------------------------------------------

                //--------------- بستن امکان ایجاد برای سال مالی بسته شده  و انجام عملیات بستن حساب های سود و زیانی -----------------
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                  , 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", Name);
                // A document of type Ekhtetamye in this fiscal year blocks creating new records;
                // returning skips the second check, which would only disable the same button.
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PKharid.Enabled = false;
                    return;
                }

                // A Bastan_HesabHaye_Sod_Zyany document has the same effect as the previous check.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                            , 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", Name);
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PKharid.Enabled = false;
                    return;
                }
                //--------------------------------------------------------------------------------------------
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fetches the unfiltered list (empty condition) for the current fiscal year and sets Edit,
        /// Print and Excel from its row count and the user's permissions; with no rows all three
        /// are disabled whatever the permissions. It does not touch btnNew_PKharid, lblTotal_Search
        /// or the grid binding.
        /// </summary>
        private void Check_Buttons_Enable()
            {
            // Change events raised while Load sets initial values must not reach the query below.
            if (This_Page_Load_First) return;

            dtAnbar_Gardany = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "List_AnabarGardany", "", 0, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);

            if (dtAnbar_Gardany.Rows.Count > 0)
            {
                // With rows present, each button still needs its permission; a null permission row
                // disables it.
                btnEdit.Enabled = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit") != null;
                btnPrint_List.Enabled = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmListAnbar_Gardany_Print") != null;
                // Excel export follows the print button, so both rest on the print permission.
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
        /// Fills cmbUser from every row of tbl_Users; with an empty user table, setting
        /// SelectedIndex to 0 throws, which is reported and leaves the combo without a selection.
        /// </summary>
        private void Load_Cmb_User()
            {
            try
            {
                dtUsers = anbar_gardany_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                // SelectedValue, parsed as an int in Search_Anbar_Gardany, comes from this column.
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch(Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    Ex.Message, "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds Where_Querey and Report_Query_Persian_Conditions from scratch on every call, in
        /// the order text search, user, date; each later piece is appended with its own " AND("
        /// prefix and joined in the summary with " - ". Example: a name search for ab plus the user
        /// filter with ID 3 gives " AND(Name_Anbar LIKE N'%ab%') AND(tbl_Anb_G.ID_tbl_Users=3)". It
        /// then reloads dtAnbar_Gardany, rebinds the grid and resets button states from the result
        /// and the permissions.
        /// </summary>
        private void Search_Anbar_Gardany()
        {
            try
            {
                // Resetting both strings first means a filter that was turned off leaves no trace
                // in the next query or report text.
                Report_Query_Persian_Conditions = "";

                Where_Querey = "";

                // Blank or whitespace-only text adds no text condition, whatever cmbSearch shows.
                if (TSearch1.Text.Trim() != "")
                {
                    // Index 0 searches Name_Anbar and index 1 Name_TarafHesab; the cases must stay
                    // in the same order as the items of cmbSearch.
                    switch (cmbSearch.SelectedIndex)  // جستجو کردن نام انبار و مسئول انبار گردانی
                    {
                        case 0:     // در صورتیکه نام انبار انتخاب شود                          
                          // Single quotes are doubled, so text such as a'b becomes LIKE N'%a''b%'
                          // and stays inside the literal; the % on both sides makes it a contains
                          // match.
                          Where_Querey = " AND(Name_Anbar LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";                            
                            // The summary uses the visible combo text as the label for the typed
                            // value.
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:      // در صورتیکه مسئول انبار گردانی انتخاب شود
                            Where_Querey = " AND(Name_TarafHesab LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                if (chkUser.Checked == true)
                {
                    if (Where_Querey == "")
                    {
                        // int.Parse on SelectedValue throws when no user is selected or the value
                        // is not numeric; the catch block then falls back to the unfiltered list.
                        Where_Querey = " AND(tbl_Anb_G.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        // With a text condition already present, the user condition is appended
                        // and its label joined with " - ".
                        Where_Querey = Where_Querey + " AND(tbl_Anb_G.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " - کاربر ایجاد کننده : " + cmbUser.Text;
                    }

                }
                // Both bounds are the masked text as it stands; since each keystroke in TDate1 or
                // TDate2 reruns the search, the query also runs on every intermediate value.
                if (chkDate.Checked == true)
                {
                    if (Where_Querey == "")
                    {
                        // BETWEEN includes both bounds, so a record whose Dt equals TDate1 or
                        // TDate2 is listed.
                        Where_Querey = " AND(Dt BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        // Without earlier conditions the date summary replaces the empty string
                        // instead of being appended.
                        Report_Query_Persian_Conditions = " تاریخ انبار گردانی از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = Where_Querey + " AND(Dt BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " -  تاریخ انبار گردانی از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }

                // The else branch below covers every other case, since Where_Querey is either
                // empty or not.
                if (Where_Querey == "")
                {
                    // With no filter the list is loaded unfiltered and lblTotal_Search shows 0
                    // rather than the row count; LCount_Rasid already shows the full total.
                    dtAnbar_Gardany = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "List_AnabarGardany", "", 0, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);
                    // Reloads the same unfiltered list again and sets the buttons; during the
                    // first load it returns at once and leaves the table from the line above.
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey != "")
                {
                    // The fragment is the only difference from the unfiltered call above.
                    dtAnbar_Gardany = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "List_AnabarGardany", Where_Querey, 0,0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);
                    // lblTotal_Search shows the number of matches only while some filter is
                    // active.
                    lblTotal_Search.Text = dtAnbar_Gardany.Rows.Count.ToString();
                }

                // Rebinding is needed because dtAnbar_Gardany now refers to the table just
                // returned.
                dg.DataSource = dtAnbar_Gardany;

                // Buttons first follow whether any row is listed; the permission checks below can
                // then only turn them off, never back on.
                if (dtAnbar_Gardany.Rows.Count > 0)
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

                // مجوز دسترسی به ایجاد و ویرایش انبار گردانی
                DataRow drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                // A missing save/edit permission also disables New, which nothing in this method
                // turns back on.
                if (drPermiss == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }
                //---------------------------------------------------------------
                // مجوز دسترسی به چاپ انبارگردانی
                drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmListAnbar_Gardany_Print");
                if (drPermiss == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                //---------------------------------------------------------------  
            }
            catch (Exception ex)
            {
                // On failure the filters are cleared and the unfiltered list is shown, so the grid
                // falls back to the full list instead of a half-built search, and lblTotal_Search
                // returns to 0.
                Where_Querey = "";
                Report_Query_Persian_Conditions = "";
                // During the first load this returns at once, and the grid is rebound to whatever
                // dtAnbar_Gardany last held.
                Check_Buttons_Enable();
                dg.DataSource = dtAnbar_Gardany;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Switching the search field clears the text; when the text was not empty, the TextChanged
        /// event that follows reruns the search without a text condition.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }

        /// <summary>
        /// Each keystroke runs a full database search.
        /// </summary>
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Anbar_Gardany();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // cmbUser can only be used while the user filter is on; the search runs in both
            // states, so unchecking removes the filter at once.
            if (chkUser.Checked == true) cmbUser.Enabled = true; else cmbUser.Enabled = false;
            Search_Anbar_Gardany();
        }

        /// <summary>
        /// Changing the user reruns the search; while chkUser is unchecked the choice has no effect
        /// on the result.
        /// </summary>
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Anbar_Gardany();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Both date boxes are enabled and disabled together with chkDate.
            if (chkDate.Checked == true) { TDate1.Enabled = true; TDate2.Enabled = true; } else { TDate1.Enabled = false; TDate2.Enabled = false; }
            Search_Anbar_Gardany();
        }

        /// <summary>
        /// Each edit in the masked box runs a full search.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Anbar_Gardany();
        }

        /// <summary>
        /// Same as TDate1: every change reruns the search.
        /// </summary>
        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Anbar_Gardany();
        }

        /// <summary>
        /// Writes the 1-based position into the first column every time a cell is formatted, e.g.
        /// the third visible row (index 2) shows 3; the number follows the row's position, not the
        /// record ID, so it renumbers after sorting or removal.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // برای ایجاد شماره ردیف در گرید ویو
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        //-------- بررسی وجود انبار گردانی های بعد از انبار گردانی فعلی که دارای سند کسری و اضافی انبار باشند
        private bool Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Deleting()
        {
            // Walks all records of the fiscal year in ascending ID order and finds the one
            // selected in dg. If that record has an Ezafi or Kasr document and any later record
            // has one too, it shows a message and returns false; it returns true when the selected
            // record is the last one, has neither document, no later record has one, or its ID is
            // not in the list. Example: IDs 5, 7, 9 with 7 selected and ID_tbl_S1_Kasr 12, and 9
            // with ID_tbl_S1_Ezafi 4, gives false. Any exception, such as a value that does not
            // parse as a long, also gives false.
            try
            {
                // Msg starts empty on each call and is built only for the single message shown
                // before returning.
                string Msg = "";

                DataTable dt1 = new DataTable();
                dt1 = anbar_gardany_class.select(@"select ID_tbl_Anb_G,ID_tbl_S1_Kasr,ID_tbl_S1_Ezafi from tbl_Anb_G
                                                      where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Anb_G asc");

                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // The grid's current row ID is compared as a long with each listed ID.
                    if (long.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()) == long.Parse(dt1.Rows[i]["ID_tbl_Anb_G"].ToString()))
                    {
                        // The newest record has nothing after it to check.
                        if (i == dt1.Rows.Count - 1) continue; // در صورتی که در آخرین ردیف باشیم از دستورات بعدی صرف نظر می شود

                        //------ بررسی همه انبار گردانی های بعدی که شامل سند کسری و اضافی انبار هستند
                        for (int j = i + 1; j < dt1.Rows.Count; j++)
                        {
                            // This condition looks only at the selected row i, so it is the same
                            // for every j; when it is false no later record can block.
                            if ((long.Parse(dt1.Rows[i]["ID_tbl_S1_Ezafi"].ToString()) > 0 || long.Parse(dt1.Rows[i]["ID_tbl_S1_Kasr"].ToString()) > 0))
                            {
                                // Ezafi is tested before Kasr, so a later record with both reports
                                // the Ezafi message.
                                if (long.Parse(dt1.Rows[j]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                                {
                                    Msg = Msg + "،امکان حذف انبار گردانی انبار وجود ندارد" + Environment.NewLine;
                                    Msg = Msg + ".سند اضافی انبار برای انبار گردانی های بعد از این به ثبت رسیده است";
                                    Msg = Msg + ".جهت حذف باید به ترتیب از اخرین انبار گردانی حذف گردد";
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        Msg, "خطا"
                                     , "تایید", "بله", "انصراف"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                     , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (long.Parse(dt1.Rows[j]["ID_tbl_S1_Kasr"].ToString()) > 0)
                                {
                                    Msg = Msg + "،امکان حذف انبار گردانی انبار وجود ندارد" + Environment.NewLine;
                                    Msg = Msg + ".سند کسری انبار برای انبار گردانی های بعد از این به ثبت رسیده است";
                                    Msg = Msg + ".جهت حذف باید به ترتیب از اخرین انبار گردانی حذف گردد";
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        Msg, "خطا"
                                     , "تایید", "بله", "انصراف"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                     , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        //---------------------------------------------------------------------------------------
                    }
                }
                // Reached when no later record conflicts.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                      ex.Message, "خطا"
                   , "تایید", "بله", "انصراف"
                   , MessageBoxButtons.OK, MessageBoxIcon.Stop
                   , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A check that fails with an exception counts as not allowed.
                return false;
            }
        }
        /// <summary>
        /// Only a click that leaves the clmDel cell of the current row selected starts a deletion;
        /// other cells do nothing here. The steps run in order: year closed, profit and loss
        /// closed, delete permission, confirmation, existence in the database, and the record's own
        /// Ezafi and Kasr documents, each able to stop it.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and an empty grid are ignored.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg.Rows.Count > 0)
                {
                    #region حذف انبار گردانی
                    // With CellSelect mode and MultiSelect off, a click selects just the clicked
                    // cell, so only a click in the clmDel column passes this test.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected == true)
                    {
                        //--------------- بستن امکان حذف برای سال مالی بسته شده  و انجام عملیات بستن حساب های سود و زیانی -----------------

                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                            , 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", Name);
                        // Same closing-document checks as in Load, but here they stop the deletion
                        // with a message.
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".سال مالی بسته شده است", "!خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK, MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                            , 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", Name);
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا"
                             , "تایید", "بله", "انصراف"
                             , MessageBoxButtons.OK, MessageBoxIcon.Warning
                             , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //---------------------------------------------------------------------------------------

                        // مجوز دسترسی به حذف انبار گردانی
                        DataRow drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Del");
                        // Deletion needs its own permission, separate from save/edit.
                        if (drPermiss == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".کاربر مجوز دسترسی حذف انبار گردانی را ندارد", "!خطا"
                             , "تایید", "بله", "انصراف"
                             , MessageBoxButtons.OK, MessageBoxIcon.Warning
                             , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Button2 is the default button of this question dialog.
                        DialogResult dlgResult = FarsiMessageBox.MsgBox.ShowMessage(0,
                            "انبار گردانی مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش"
                         , "خیر", "بله", "انصراف"
                         , MessageBoxButtons.YesNo, MessageBoxIcon.Question
                         , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion continues only when the dialog returns DialogResult.No; any
                        // other result leaves the record in place.
                        if (dlgResult == DialogResult.No)
                        {
                            // The record may have been deleted elsewhere since the list was
                            // loaded, so its existence in this fiscal year is checked again.
                            dtSearch = anbar_gardany_class.select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_Anb_G=" + dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".انبار گردانی توسط فرم دیگری حذف شده است", "خطا"
                                 , "تایید", "بله", "انصراف"
                                 , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                 , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                                // A record with its own Ezafi or Kasr document cannot be deleted;
                                // a value above 0 in either column blocks it.
                                dtSearch = anbar_gardany_class.select("select ID_tbl_S1_Kasr,ID_tbl_S1_Ezafi from tbl_Anb_G where ID_tbl_Anb_G=" + int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()).ToString() + "");
                                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                                {
                                    string Msg = "";
                                    Msg = Msg + "،امکان حذف انبار گردانی انتخاب شده وجود ندارد" + Environment.NewLine;
                                    Msg = Msg + ".سند اضافی انبار برای این انبار گردانی به ثبت رسیده است" + Environment.NewLine;
                                    Msg = Msg + ".ابتدا سند اضافی انبار مربوطه را حذف نمایید" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        Msg, "خطا"
                                       , "تایید", "بله", "انصراف"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                       , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Checked after Ezafi, so when both are set only the Ezafi message
                                // shows.
                                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString()) > 0)
                                {
                                    string Msg = "";
                                    Msg = Msg + "،امکان حذف انبار گردانی انتخاب شده وجود ندارد" + Environment.NewLine;
                                    Msg = Msg + ".سند کسری انبار برای این انبار گردانی به ثبت رسیده است" + Environment.NewLine;
                                    Msg = Msg + ".ابتدا سند کسری انبار مربوطه را حذف نمایید" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        Msg, "خطا"
                                       , "تایید", "بله", "انصراف"
                                       , MessageBoxButtons.OK, MessageBoxIcon.Warning
                                       , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }

                            long ID_Kasry = long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString());
                            long ID_Ezafy = long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString());

                            //--------- حذف سطوح تفصیلی حسابداری
                            Aglam_AnbarGardany_class._ID_tbl_Anb_G = int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString());
                            // Detail lines, then attached files, then the record itself are
                            // deleted in this order; if a later step throws, the catch only shows
                            // the message and the steps already run stay done.
                            Aglam_AnbarGardany_class.Delete_By_ID_tbl_Anb_G();
                            //------ حذف فایل های ضمیمه
                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString());
                            // The type string limits the file deletion to files filed under
                            // tbl_Anb_G with this ID.
                            files_F_class._Type_tbl_F = "tbl_Anb_G";
                            files_F_class.delete_By_ID_And_Type_tbl_F();
                            //------ حذف انبار گردانی
                            anbar_gardany_class._ID_tbl_Anb_G = int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString());
                            // The ID is read from the grid again, as an int this time, for the
                            // record's own deletion.
                            anbar_gardany_class.Delete();
                            //------

                            DataTable dt = new DataTable();
                            // The fiscal-year total is lowered locally instead of recounted, e.g.
                            // 12 becomes 11.
                            LCount_Rasid.Text = (long.Parse(LCount_Rasid.Text.Trim()) - 1).ToString();

                            // Reset here; the search at the end sets it again.
                            lblTotal_Search.Text = "0";

                            // The log text is built from the grid cells of the row before it is
                            // removed, so these lines must stay above the Remove call.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف انبار گردانی*" + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + dg["Dt", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "مسئول انبار گردانی : " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نام انبار : " + dg["Name_Anbar", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // The deleting user is taken from the first row of the global
                            // permission table.
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم لیست نبار گردانی";
                            // One log row is written per completed deletion, tagged with this
                            // form's display name.
                            log_class.insert();


                            // Uses e.RowIndex, the row that was clicked.
                            DataGridViewRow rowDelete = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(rowDelete);

                            // Reloads with the current filters so the grid, lblTotal_Search and
                            // buttons match the database after the deletion.
                            Search_Anbar_Gardany();
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the current record for editing after checking the save/edit permission and that
        /// the record still exists; same steps as btnEdit_Click, but header and empty-grid double
        /// clicks are ignored first.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // مجوز دسترسی به ویرایش انبار گردانی
                    DataRow drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                    if (drPermiss == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".کاربر مجوز دسترسی ویرایش انبار گردانی را ندارد", "!خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK, MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //---------------------------------------------------------------

                    dtSearch = anbar_gardany_class.select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_Anb_G=" + dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                    // Guards against a record deleted by another form since the list was loaded.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".انبار گردانی توسط فرم دیگری حذف شده است", "خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK, MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The edit form gets the record ID; its Owner is the main form rather than
                    // this list.
                    frmAnbar_Gardany frm = new frmAnbar_Gardany(int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    // Show is non-modal and returns at once, so the refresh below reads the record
                    // as it is when the edit form opens, not after the user saves.
                    frm.Show();
                    //------
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Load_AnabarGardany", "", long.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()), 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);
                    // If the record is gone its row is removed from the grid and the buttons
                    // reset; otherwise its visible cells are overwritten from the loaded row.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow rowDelete = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(rowDelete);
                        // Reloads dtAnbar_Gardany unfiltered but does not rebind the grid, which
                        // keeps showing its current rows.
                        Check_Buttons_Enable();
                    }
                    else
                    {
                        // Only Dt, Name_Anbar, Name_TarafHesab and Username are refreshed; the ID
                        // and row number stay as they were.
                        dg["Dt", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt"].ToString();
                        dg["Name_Anbar", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        dg["Name_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dg["Username", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens an empty edit form with ID 0 and, since Show returns at once, reloads the
        /// unfiltered list and total right away, before anything is saved there.
        /// </summary>
        private void btnNew_PKharid_Click(object sender, EventArgs e)
        {
            frmAnbar_Gardany frm = new frmAnbar_Gardany(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();



            // Replaces any active filter in the grid with the full list, while the search controls
            // keep their values.
            Check_Buttons_Enable();
            dg.DataSource = dtAnbar_Gardany;
            //------ شمارش تعداد انبارگردانی ثبت شده
            dtSearch = anbar_gardany_class.select("select count(ID_tbl_Anb_G) as Count from tbl_Anb_G where tbl_Anb_G.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            // Recounts every record of the fiscal year for LCount_Rasid.
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// Works like the double-click handler but is reached by the button or F6 and has no
        /// RowIndex check; it acts on CurrentRow.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid does nothing.
                if (dg.Rows.Count > 0)
                {
                    // مجوز دسترسی به ویرایش انبار گر دانی
                    DataRow drPermiss = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                    if (drPermiss == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".کاربر مجوز دسترسی ویرایش انبار گردانی را ندارد", "!خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK, MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //---------------------------------------------------------------

                    dtSearch = anbar_gardany_class.select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_Anb_G=" + dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                           ".انبار گردانی توسط فرم دیگری حذف شده است", "خطا"
                        , "تایید", "بله", "انصراف"
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmAnbar_Gardany frm = new frmAnbar_Gardany(int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    //------
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Load_AnabarGardany", "", long.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()),0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);
                    // Same refresh of the current row as after a double click.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow rowDelete = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(rowDelete);
                        Check_Buttons_Enable();
                    }
                    else
                    {
                        dg["Dt", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt"].ToString();
                        dg["Name_Anbar", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        dg["Name_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dg["Username", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region چاپ انبار گردانی

        /// <summary>
        /// Prints the current row's record: 1 prints its tags through Print_Tag, 2 the full record
        /// through Print_AnabarGardany, and any other value does nothing. Both open a modal report
        /// window, so this form waits until it closes.
        /// </summary>
        private void Printt(int indexx)
        {
            try
            {
                // An empty grid has no current row to print.
                if (dg.Rows.Count <= 0) return;
                if (indexx == 1)//تگ
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G ("Proc_tbl_Anb_G", "Print_Tag","",
                        int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()), 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);

                    // The first result row's Name_TarafHesab is passed to the report; an empty
                    // result throws here and is reported by the catch.
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ تگ انبارگردانی",
                        dtSearch.Rows[0]["Name_TarafHesab"].ToString(), "", "Tag_Gardany");
                    frm.ShowDialog();
                }
                else if (indexx == 2)//انبار گردانی
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Print_AnabarGardany", "",
                        int.Parse(dg["ID_tbl_Anb_G", dg.CurrentRow.Index].Value.ToString()), 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Name);

                    // The full print passes no extra text and uses the AnbGardany report key.
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ انبارگردانی"
                        , "", "", "AnbGardany");
                    frm.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                            Ex.Message, "خطا"
                        , "تایید", "بله", "انصراف"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error
                        , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Menu item for the tag print.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        /// <summary>
        /// Menu item for the full record print.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        /// <summary>
        /// Reloads the unfiltered list and the fiscal-year total, also reached by F5; the search
        /// controls, lblTotal_Search and Report_Query_Persian_Conditions keep their values.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            dg.DataSource = dtAnbar_Gardany;
            //------ شمارش تعداد انبارگردانی های ثبت شده
            dtSearch = anbar_gardany_class.select("select count(ID_tbl_Anb_G) as Count from tbl_Anb_G where tbl_Anb_G.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// Prints the list exactly as dtAnbar_Gardany holds it, filtered or not, with the filter
        /// summary as condition text and this form's Name as the report key.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            DataSet Ds_Kala = new DataSet();

            try
            {
                // Nothing is printed for an empty list.
                if (dtAnbar_Gardany.Rows.Count > 0)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtAnbar_Gardany, "لیست انبار گردانی ها", Report_Query_Persian_Conditions, "", Name);
                    frm.ShowDialog();
                }

                Ds_Kala.Dispose();
                Ds_Kala.Clear();
            }
            catch (Exception ex)
            {
                Ds_Kala.Dispose();
                Ds_Kala.Clear();
                FarsiMessageBox.MsgBox.ShowMessage(0,
                   ex.Message, "خطا"
                , "تایید", "بله", "انصراف"
                , MessageBoxButtons.OK, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// The tooltips name the keyboard shortcuts handled in frmList_Anbar_Gardany_KeyDown.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست انبار گردانی Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست انبار گردانی Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a child control has focus.
        /// Each shortcut except Escape and F5 runs only while its button is enabled, so it follows
        /// the same permission and empty-list rules. The Ctrl shortcuts need Control alone: with
        /// Shift also held, ModifierKeys differs and nothing runs.
        /// </summary>
        private void frmList_Anbar_Gardany_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which raises FormClosed.
            if (e.KeyCode == Keys.Escape) this.Close();
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N) && btnNew_PKharid.Enabled == true)
                btnNew_PKharid_Click(null, null);
            else if ((e.KeyCode == Keys.F6) && btnEdit.Enabled == true)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.E) && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            else if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.P) && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
        }

        /// <summary>
        /// Frees the list table and the scratch table when the form closes.
        /// </summary>
        private void frmList_Anbar_Gardany_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtAnbar_Gardany.Dispose();
            dtSearch.Dispose();
        }
    }
}
