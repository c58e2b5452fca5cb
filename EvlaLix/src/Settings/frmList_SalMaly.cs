/*
 * Lists financial-year records in a grid, filters them, and opens the edit form or deletes a year.
 * All reads go through salMaly_class.select, which takes a SQL string and returns a DataTable.
 * Check_Buttons_Enable rebuilds the full list into dtSaleMaly, which the caller then binds to dg.
 * Search_Reminder rebuilds a filtered query whenever any filter control changes. Index holds the
 * grid row picked by a click, with -1 meaning none, and Edit and F6 depend on it. Deleting runs
 * permission, existence, ordering and dependency checks, then removes the year, drops its
 * sequences, logs it and re-points the main form's current year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer.Settings;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;

namespace EvlaLix.Settings
{
    public partial class frmList_SalMaly : Form
    {
        /// <summary>
        /// Data-access object used for every query on this form, for deleting a year and for
        /// storing the year chosen as the start year.
        /// </summary>
        tbl_SalMaly_Class salMaly_class = new tbl_SalMaly_Class();
        /// <summary>
        /// Converts the current date into the text placed in TDate1 on load.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// Writes the log entry built after a year is deleted.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Rows currently bound to dg. Check_Buttons_Enable reassigns it to the full list and
        /// Search_Reminder to a filtered result, so dg.DataSource must be set again after each
        /// reassignment.
        /// </summary>
        DataTable dtSaleMaly = new DataTable();
        /// <summary>
        /// Users used as the data source of cmbUser, displaying Username with ID_tbl_Users as the
        /// value.
        /// </summary>
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused by counts, existence checks, dependency checks and the reloads
        /// after a delete; its contents are only valid until the next query.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Row index of the last clicked grid row, or -1 for no selection. Search_Reminder resets
        /// it to -1, and that method runs from the change handlers fired during load.
        /// </summary>
        int Index = 0;
        /// <summary>
        /// Full SELECT text assembled by Search_Reminder: the joined list query, the WHERE part and
        /// the ordering.
        /// </summary>
        string Report_Query_English_Conditions = "";
        /// <summary>
        /// WHERE part assembled by Search_Reminder; an empty value means no filter is active.
        /// </summary>
        string Where_Querey_In_SalMaly = "";

        public frmList_SalMaly()
        {
            // Builds the controls and wires the event handlers declared in the designer part.
            InitializeComponent();
        }

        /// <summary>
        /// Picks the only search mode, fills the user list, prefills the date, loads the full list
        /// and shows the total count. Some of these steps raise change events that call
        /// Search_Reminder; with no filter checked and TSearch1 empty, those calls just load the
        /// full list as well.
        /// </summary>
        private void frmList_SalMaly_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the title search, which is the only case Search_Reminder handles.
                cmbSearch.SelectedIndex = 0;
                // Only the designer columns are shown, each bound by DataPropertyName. The queries
                // must therefore return columns named Title_SalMaly, BeginDate_SalMaly,
                // EndDate_SalMaly, Username and ID_tbl_SalMaly.
                dg.AutoGenerateColumns = false;

                // Prefills the lower date bound with today's Shamsi date. The box stays disabled
                // until chkDate is checked, so this value affects results only once the date
                // filter is on.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // Has its own catch, so a failure here is reported and loading continues.
                Load_Cmb_User();
                Check_Buttons_Enable();

                // Binds the table that Check_Buttons_Enable has just loaded.
                dg.DataSource = dtSaleMaly;

                // Counts every year, ignoring filters; a count query returns one row, so Rows[0]
                // exists.
                dtSearch = salMaly_class.select("select count(ID_tbl_SalMaly) as Count from tbl_SalMaly");
                LCount_SalMaly.Text = dtSearch.Rows[0]["Count"].ToString();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads every year joined with its creating user into dtSaleMaly, lowest ID first, and
        /// sets the button states from it. Edit and Excel are enabled only when rows exist. The
        /// permission checks run afterwards, so a missing permission always turns a button off. The
        /// grid is not rebound here.
        /// </summary>
        void Check_Buttons_Enable()
        {
            dtSaleMaly = salMaly_class.select(@"SELECT tbl_SalMaly.*,
                                                       tbl_Users.Username
                                                 FROM tbl_SalMaly 
                                                 INNER JOIN tbl_Users ON 
                                                 tbl_SalMaly.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 order by ID_tbl_SalMaly asc");
            
            if (dtSaleMaly.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnExport_Excel.Enabled = false;
            }

            // A null row means the user lacks the save/edit right, which turns off both New and
            // Edit.
            DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly_Save_Edit");
            if (dr == null)
            {
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
            }
            // Export requires the separate print right.
            dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmList_SalMaly_Print");
            if (dr == null)
                btnExport_Excel.Enabled = false;
        }

        /// <summary>
        /// Fills cmbUser from tbl_Users and replaces the designer's static items. Setting
        /// DataSource and SelectedIndex raises SelectedIndexChanged, which runs Search_Reminder.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = salMaly_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Throws when tbl_Users is empty; the catch below shows the message and leaves the
                // combo with no selection.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the filter controls and is called by each filter control's change
        /// handler. Each active filter adds one condition: the first starts with where and later
        /// ones are joined with AND. For example, title text 1402 plus user 3 gives  where
        /// Title_SalMaly LIKE N'%1402%' AND (tbl_SalMaly.ID_tbl_Users=3). With no condition it
        /// falls back to the full list and shows 0 as the search count.
        /// </summary>
        void Search_Reminder()
        {
            try
            {
                Report_Query_English_Conditions = @"SELECT tbl_SalMaly.*,
                                                       tbl_Users.Username
                                                 FROM tbl_SalMaly 
                                                 INNER JOIN tbl_Users ON 
                                                 tbl_SalMaly.ID_tbl_Users = tbl_Users.ID_tbl_Users ";
                // Cleared on each call so conditions from an earlier call never carry over.
                Where_Querey_In_SalMaly = "";

                // Text that is only whitespace counts as no title filter.
                if (TSearch1.Text.Trim() != "")
                {
                    int q;
                    q = cmbSearch.SelectedIndex;
                    switch (q)
                    {
                        case 0:
                            {
                                // Single quotes are doubled so the text stays inside the Unicode
                                // string literal; the percent signs on both sides make it a
                                // contains match.
                                Where_Querey_In_SalMaly = " where Title_SalMaly LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                                break;
                            }
                        default:
                            {
                                break;

                            }
                    }
                }

                // Applied only while the box is checked. int.Parse turns the selected value into a
                // number before it goes into the query, and throws into the catch if the value is
                // not numeric.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_SalMaly == "")
                        Where_Querey_In_SalMaly = " where (tbl_SalMaly.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    else if (Where_Querey_In_SalMaly != "")
                        Where_Querey_In_SalMaly = Where_Querey_In_SalMaly + " AND (tbl_SalMaly.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                }

                // The two masked boxes give the inclusive lower and upper bounds of
                // BeginDate_SalMaly, TDate1 first and TDate2 second.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_SalMaly == "")
                        Where_Querey_In_SalMaly = " where (BeginDate_SalMaly BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                    else if (Where_Querey_In_SalMaly != "")
                        Where_Querey_In_SalMaly = Where_Querey_In_SalMaly + " AND (BeginDate_SalMaly BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                }
                
                // No filter is active, so the full list is reloaded and rebound, and
                // Check_Buttons_Enable sets the button states for it.
                if (Where_Querey_In_SalMaly == "")
                {
                    Check_Buttons_Enable();
                    dg.DataSource = dtSaleMaly;
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_SalMaly != "")
                {
                    // The ordering is appended after the WHERE part so it stays at the end of the
                    // statement.
                    Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_SalMaly +
                                                      " order by ID_tbl_SalMaly asc";
                    dtSaleMaly = salMaly_class.select(Report_Query_English_Conditions);

                    // The search count shows the filtered row count, including 0 when nothing
                    // matches.
                    lblTotal_Search.Text = dtSaleMaly.Rows.Count.ToString();
                    dg.DataSource = dtSaleMaly;

                    if (dtSaleMaly.Rows.Count > 0)
                    {
                        btnEdit.Enabled = true;
                        btnExport_Excel.Enabled = true;
                    }
                    else
                    {
                        btnEdit.Enabled = false;
                        btnExport_Excel.Enabled = false;
                    }
                }

                // Permissions are applied after the row-count rule, as in Check_Buttons_Enable, so
                // a non-empty result cannot re-enable a button the user has no right to.
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmList_SalMaly_Print");
                if (dr == null)
                    btnExport_Excel.Enabled = false;

                // Any earlier row pick refers to the old grid contents, so the selection is
                // cleared.
                Index = -1;
            }
            catch (Exception ex)
            {
                // On failure the filter strings are cleared and the full list is restored, so the
                // grid is not left bound to a partial result.
                Index = -1;
                Where_Querey_In_SalMaly = "";
                Report_Query_English_Conditions = "";

                Check_Buttons_Enable();
                dg.DataSource = dtSaleMaly;
                lblTotal_Search.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        /// <summary>
        /// Enables the user combo only while this filter is on, then searches again so the change
        /// takes effect at once.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;

            Search_Reminder();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        /// <summary>
        /// Enables both date boxes only while the date filter is on, then searches again with or
        /// without the range.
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

            Search_Reminder();
        }

        /// <summary>
        /// Searches again on every text change of the lower bound; the value affects results only
        /// while chkDate is checked.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        /// <summary>
        /// Writes the row number into the first column as cells are formatted; for example, the row
        /// at index 0 shows 1. Because the number follows display position, it stays consecutive
        /// after filtering or removing a row.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }

        /// <summary>
        /// Returns true only when none of ten dependent tables has a record for the given year. The
        /// tables are checked one by one, and the first match shows its own message and returns
        /// false, so at most one message appears. An exception also returns false, so a failed
        /// check never lets the delete go ahead.
        /// </summary>
        bool check_All_Hesab_Befor_Delete_SalMaly(int ID_tbl_SalMaly_Str)
        {
            try
            {
                dtSearch = salMaly_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، سند حسابداری در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_S1 from tbl_S2 where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، سند حسابداری در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_DA from tbl_DA where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، رسید دریافت در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_PA from tbl_PA where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، رسید پرداخت در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، فاکتوری در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، انبار گردانی در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_Ers from tbl_Ers where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، ارسال فاکتور در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، انتقال بین انبار در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، رسید انبار در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = salMaly_class.select("select ID_tbl_HV from tbl_HV where ID_tbl_SalMaly=" + ID_tbl_SalMaly_Str.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "مجاز به حذف این سال مالی نمی باشید، حواله خروج انبار در سال مالی انتخاب شده به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reached only when all ten queries returned no rows.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Records the clicked row in Index. A click on the delete column also runs the full delete
        /// sequence.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored, as are clicks on an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                // Taken from the current row, which the click has just moved to the clicked row.
                Index = dg.CurrentRow.Index;

                // Only a click whose selected cell is in clmDel starts a delete; in CellSelect
                // mode the clicked cell is the selected one.
                if (dg["clmDel", Index].Selected)
                {
                    // Permission is checked before any database work, and Index is reset so a
                    // later Edit does not act on this row.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly_Del");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف سال مالی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }

                    // Reads the year again by ID because the grid may be stale: another form may
                    // already have removed it.
                    dtSearch = salMaly_class.select("select ID_tbl_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=" + dg["ID_tbl_SalMaly", Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }

                    // The delete block runs only when the dialog returns DialogResult.No; any
                    // other result skips it and only resets the cursor.
                    System.Windows.Forms.DialogResult res = MsgBox.ShowMessage(0, "سال مالی مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (res == DialogResult.No)
                    {
                        // Receives the title of the year to make current after the delete; an
                        // empty value means the current year stays as it is.
                        string t = "";
                        // Numbers all years in ID order, with 1 for the oldest; the checks below
                        // match these rows to the clicked one by title.
                        dtSearch = salMaly_class.select(@"select Title_SalMaly,
                                                                     ROW_NUMBER() over(order by ID_tbl_SalMaly) as roww
                                                                     from tbl_SalMaly");
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // The year with ID 1 is never deleted. This test does not depend on i,
                            // so it stops on the first pass whenever the table has rows.
                            if (int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()) == 1)
                            {
                                MsgBox.ShowMessage(0, ".اولین سال مالی نمی تواند حذف گردد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Index = -1;
                                return;
                            }

                            // The oldest year by row number cannot be deleted either, even when
                            // its ID is not 1.
                            if (int.Parse(dtSearch.Rows[i]["roww"].ToString()) == 1 && dtSearch.Rows[i]["Title_SalMaly"].ToString() == dg["Title_SalMaly", Index].Value.ToString().Trim())
                            {
                                MsgBox.ShowMessage(0, ".اولین سال مالی نمی تواند حذف گردد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Index = -1;
                                return;
                            }

                            // Only the newest year may be deleted. For example, with three years,
                            // deleting the second matches roww 2, which differs from the last roww
                            // 3, so the delete stops here.
                            if (int.Parse(dtSearch.Rows[i]["roww"].ToString()) != int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["roww"].ToString()) && dtSearch.Rows[i]["Title_SalMaly"].ToString() == dg["Title_SalMaly", Index].Value.ToString().Trim())
                            {
                                MsgBox.ShowMessage(0, ".سال های مالی بعد از این سال مالی تعریف شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Index = -1;
                                return;
                            }

                            // When the last year is also the application's current year, the row
                            // before it becomes the new current year; with a single row the same
                            // title is used.
                            if (int.Parse(dtSearch.Rows[i]["roww"].ToString()) == int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["roww"].ToString()) && dtSearch.Rows[i]["Title_SalMaly"].ToString() == GlobalVars.Global_Title_SalMaly)
                            {
                                if (i > 0)
                                    t = dtSearch.Rows[i - 1]["Title_SalMaly"].ToString();
                                else
                                    t = dtSearch.Rows[i]["Title_SalMaly"].ToString();
                            }
                        }

                        // The dependency checks and the delete take many queries, so a wait cursor
                        // is shown until they finish.
                        Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Any dependent record, or a failed check, stops the delete before
                        // anything is removed.
                        if (!check_All_Hesab_Befor_Delete_SalMaly(int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString())))
                        {
                            Cursor = Cursors.Default;
                            Index = -1;
                            return;
                        }

                        salMaly_class._ID_tbl_SalMaly = int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString());
                        // Removes the year whose ID was set just above.
                        salMaly_class.delete();

                        //^ بروزرسانی جدول تخفیف ها و مالیات ها و عوارض
                        tbl_TF_Kala_Class tf_kl = new tbl_TF_Kala_Class();
                        // The rows removed here belong to the year that was just deleted.
                        tf_kl._ID_tbl_SalMaly = int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString());
                        tf_kl.Delete_By_ID_tbl_SalMaly();

                        //~ Create_Drop_Sequnce(صدور و حذف ازدنباله جدید در پایگاه داده
                        string s_drp = "Seq_ID_tbl_S1_" + int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()).ToString();
                        // Each year has its own sequences named by a prefix and the year's ID. For
                        // example, ID 5 gives Seq_ID_tbl_S1_5, Seq_ID_tbl_DA_5 and
                        // Seq_ID_tbl_PA_5, and all three are dropped through the same stored
                        // procedure.
                        GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Drop_Sequence", 0, s_drp);

                        s_drp = "Seq_ID_tbl_DA_" + int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()).ToString();
                        GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Drop_Sequence", 0, s_drp);

                        s_drp = "Seq_ID_tbl_PA_" + int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()).ToString();
                        GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Drop_Sequence", 0, s_drp);

                        //@ ثبت رویداد
                        log_class._Log_Description = "";
                        // The log text is read from the grid row before that row is removed below,
                        // so these reads must stay ahead of dg.Rows.Remove.
                        log_class._Log_Description += "*حذف سال مالی*" + Environment.NewLine;
                        log_class._Log_Description += "عنوان : " + dg["Title_SalMaly", Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ شروع : " + dg["BeginDate_SalMaly", Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ پایان : " + dg["EndDate_SalMaly", Index].Value.ToString() + Environment.NewLine;

                        log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", Index].Value.ToString() + Environment.NewLine;
                        // The deleting user is taken from the first row of the global permission
                        // table.
                        log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                        log_class.insert();

                        // Adjusts the shown total without counting again (for example, 4 becomes
                        // 3) and resets the search count to 0.
                        LCount_SalMaly.Text = (long.Parse(LCount_SalMaly.Text.Trim()) - 1).ToString();
                        lblTotal_Search.Text = "0";

                        // Removes the clicked row from the grid. Check_Buttons_Enable then reloads
                        // dtSaleMaly without rebinding it, so dg keeps its current source until
                        // the next refresh.
                        DataGridViewRow row = dg.Rows[e.RowIndex];
                        dg.Rows.Remove(row);

                        Check_Buttons_Enable();

                        // Rebuilds the main form's year combo from the remaining years in ID
                        // order, so the deleted title no longer appears.
                        dtSearch = salMaly_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly");
                        Open_Forms.main_frm.toolcmb_SalMaly.Items.Clear();
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            Open_Forms.main_frm.toolcmb_SalMaly.Items.Add(dtSearch.Rows[i]["Title_SalMaly"].ToString());
                        }

                        // The deleted year was not the current one. The current year is looked up
                        // again by title so the global ID and dates are reloaded and the main
                        // combo, whose items were just cleared, selects it again.
                        if (t == "")
                        {
                            // Rows[0] requires the title to still exist; if it does not, the
                            // exception is caught below and reported.
                            dtSearch = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + GlobalVars.Global_Title_SalMaly.Replace("'", "''") + "'");
                            GlobalVars.Global_Title_SalMaly = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                            GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                            GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                            GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();

                            // Lowers the main form's cmb_SalMaly_Change flag only for the duration
                            // of the SelectedItem assignment, so any handling there that reads the
                            // flag sees false during this change.
                            Open_Forms.main_frm.cmb_SalMaly_Change = false;
                            Open_Forms.main_frm.toolcmb_SalMaly.SelectedItem = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                            Open_Forms.main_frm.cmb_SalMaly_Change = true;

                            // Saves the same year as the one selected at program start.
                            salMaly_class._ID_tbl_SalMaly_Set_To_Start_Software = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                            salMaly_class.update_Set_To_Start_Software();
                        }
                        else if (t != "")
                        {
                            // The deleted year was the current one, so the previous year t becomes
                            // the global current year, the main combo's selection and the start
                            // year.
                            dtSearch = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + t.Replace("'", "''") + "'");
                            GlobalVars.Global_Title_SalMaly = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                            GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                            GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                            GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();

                            Open_Forms.main_frm.cmb_SalMaly_Change = false;
                            Open_Forms.main_frm.toolcmb_SalMaly.SelectedItem = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                            Open_Forms.main_frm.cmb_SalMaly_Change = true;

                            salMaly_class._ID_tbl_SalMaly_Set_To_Start_Software = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                            salMaly_class.update_Set_To_Start_Software();
                        }

                        Cursor = Cursors.Default;
                    }
                }

                // Also reached when the click was not on the delete column or the dialog result
                // skipped the delete.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception resets the selection and the cursor before the message is shown.
                Index = -1;
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the year form for the double-clicked row after the edit permission and existence
        /// checks. Show is non-modal, so this list stays usable while that form is open.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                return;

            try
            {
                if (dg.Rows.Count > 0)
                {
                    Index = dg.CurrentRow.Index;
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly_Save_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سال مالی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }
                    dtSearch = salMaly_class.select("select ID_tbl_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=" + dg["ID_tbl_SalMaly", Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }

                    // Passes the row's ID so the form opens that year.
                    frmSal_Maly frm = new frmSal_Maly(int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()));
                    frm.Show();
                    Index = -1;
                }
            }
            catch (Exception ex)
            {
                Index = -1;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the year form modally with 0 in place of a row ID; when it closes, this form is
        /// activated again and refreshes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmSal_Maly frm = new frmSal_Maly(0);
            frm.ShowDialog();
        }

        /// <summary>
        /// Edits the row recorded by Index with the same permission and existence checks as a
        /// double-click, but opens the form modally.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // -1 means no row has been picked since the last search, delete or edit.
                    if (Index == -1)
                    {
                        MsgBox.ShowMessage(0, ".هیچ موردی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly_Save_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سال مالی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }

                    dtSearch = salMaly_class.select("select ID_tbl_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=" + dg["ID_tbl_SalMaly", Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Index = -1;
                        return;
                    }

                    frmSal_Maly frm = new frmSal_Maly(int.Parse(dg["ID_tbl_SalMaly", Index].Value.ToString()));
                    frm.ShowDialog();
                    // Cleared after the dialog closes, so the next Edit needs a new click.
                    Index = -1;
                }
            }
            catch (Exception ex)
            {
                Index = -1;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the full, unfiltered list and the total count. The filter controls keep their
        /// values but are not applied again until one of them changes.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            dg.AutoGenerateColumns = false;
            Check_Buttons_Enable();
            dg.DataSource = dtSaleMaly;

            dtSearch = salMaly_class.select("select count(ID_tbl_SalMaly) as Count from tbl_SalMaly");
            LCount_SalMaly.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// The tooltip names the F5 shortcut that KeyDown handles.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        /// <summary>
        /// The tooltip names the Ctrl+E shortcut that KeyDown handles.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست سال های مالی Ctrl+E", btnExport_Excel);
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is on. Escape is checked on
        /// its own and closes the form. The other shortcuts form one chain, and each runs only when
        /// its button is enabled, so a disabled button cannot be triggered from the keyboard
        /// either; F5 always works.
        /// </summary>
        private void frmList_SalMaly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            // Control.ModifierKeys must equal Control exactly, so Ctrl+Shift+N does not count.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                this.btnNew_Click(null, null);

            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                this.btnEdit_Click(null, null);

            else if (e.KeyCode == Keys.F5)
                this.btnRefresh_Click(null, null);

            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                this.btnExport_Excel_Click(null, null);
        }

        /// <summary>
        /// Releases the list table and the scratch table when the form closes.
        /// </summary>
        private void frmList_SalMaly_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSaleMaly.Dispose();
            dtSearch.Dispose();
        }

        /// <summary>
        /// Runs on every activation, including when the new or edit form closes, so changes made
        /// there appear. It replaces any filtered view with the full list.
        /// </summary>
        private void frmList_SalMaly_Activated(object sender, EventArgs e)
        {
            dg.AutoGenerateColumns = false;
            btnRefresh_Click(null, null);
        }
    }
}
