/*
 * Lists the rows of tbl_HV for the ID_tbl_SalMaly held in GlobalVars in the grid dg, refilters
 * them as the search controls change, and opens, deletes or prints the selected row. Load fills
 * the user combo and then clears This_Page_Load_First; after that, Check_Buttons_Enable reloads
 * the unfiltered list capped with "top(400)@", and Search_Havale turns the search box, user and
 * date controls into the condition string Where_Querey_In_Rasid for the List_HV call of
 * Proc_Rsd_HV_Anb. The list lives in the shared field dtHavale, which each reload replaces, so dg
 * is rebound afterwards. The last filter and its readable summary stay in fields that the list
 * print reads. Permission rows from GlobalVars.userr_class gate the buttons and actions, and a
 * non-empty Call_Sanad_By_Type1 result for Type_ES1 Ekhtetamye blocks new rows and deletion.
 */
using ClassLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Havale_Anbar : Form
    {
        /// <summary>
        /// Only builds the controls; no data is loaded until the Load handler clears
        /// This_Page_Load_First.
        /// </summary>
        public frmList_Havale_Anbar()
        {
            InitializeComponent();
        }

        #region Class
        /// <summary>
        /// Used both for raw select queries and, once _ID_tbl_HV is set, for deleting a single
        /// tbl_HV row.
        /// </summary>
        ClassLayer.Anbar_Gardany.tbl_HV_Class HavaleAnbar_class = new ClassLayer.Anbar_Gardany.tbl_HV_Class();
        /// <summary>
        /// Removes the file rows keyed by the row id and the type "tbl_HV" during a delete.
        /// </summary>
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        /// <summary>
        /// Converts today's date for TDate1 and compares a row date with the latest tbl_Anb_G date
        /// before a delete.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        /// <summary>
        /// A single instance is reused for every delete log; its description is reset before each
        /// one is built.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        #endregion
        #region DataTable
        /// <summary>
        /// The table that dg shows. Each reload assigns a new table instead of refilling this one,
        /// so dg.DataSource must be set again after every call that reloads it.
        /// </summary>
        DataTable dtHavale = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table for counts, existence checks, the closed-year check and print data; each
        /// use overwrites the previous result.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion
        #region Vars
        /// <summary>
        /// Readable summary of the active filters, passed to the list report; empty when no filter
        /// is set.
        /// </summary>
        string Report_Query_Persian_Conditions = "";

        /// <summary>
        /// Condition text passed to Proc_Rsd_HV_Anb: "top(400)@" after a default load, "@" followed
        /// by " AND ..." clauses after a filtered search, or empty while a search is being built.
        /// </summary>
        string Where_Querey_In_Rasid = "";
        /// <summary>
        /// While true, Check_Buttons_Enable and Search_Havale return at once. This lets Load set
        /// combo indexes and date text, which raise change events, without querying the database.
        /// </summary>
        bool This_Page_Load_First = true;
        #endregion
        #region Events
        private void frmList_Havale_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // Raises cmbSearch_SelectedIndexChanged, which clears TSearch1; no search runs yet
                // because the flag is still set.
                cmbSearch.SelectedIndex = 0;
                // Keeps dg to the designer columns, which pick their values from the result
                // columns through DataPropertyName.
                this.dg.AutoGenerateColumns = false;
                // Puts today's date, converted by miladi_to_shamsi, into TDate1 as the start of
                // the date range; the box stays disabled until chkDate is checked.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(System.DateTime.Now);
                // Runs before the flag is cleared, so the SelectedIndexChanged events raised by
                // binding and selecting the first user do not trigger a search.
                Load_Cmb_User();

                This_Page_Load_First = false;

                // Must follow the flag change; otherwise it returns without loading dtHavale and
                // the grid stays empty.
                Check_Buttons_Enable();
                // Binds after the load because Check_Buttons_Enable has just replaced dtHavale
                // with a new table.
                this.dg.DataSource = dtHavale;
                // Count of every row for this ID_tbl_SalMaly, which is not limited by the 400-row
                // cap of the grid; an aggregate count always returns one row, so Rows[0] exists.
                dtSearch = HavaleAnbar_class.select("select count(ID_tbl_HV) as Count from tbl_HV where ID_tbl_SalMaly=" +
                            GlobalVars.Global_ID_tbl_SalMaly.ToString());
                LCount_Havale.Text = dtSearch.Rows[0]["Count"].ToString();

                // A null permission row means the right is missing. These disables run after
                // Check_Buttons_Enable, so they override what it enabled from the row count.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Save_Edit");
                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = GlobalVars.userr_class.GetUserPermission("itmListHavale_Anbar_Print");
                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // If any matching document comes back, creating new rows is turned off;
                // dg_CellClick repeats the same query before it deletes anything.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                                , 0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Ekhtetamye')", "frmList_Havale_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PKharid.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure above is shown in a message box, and the form stays open with
                // whatever had loaded.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads dtHavale with the unfiltered top-400 list and then sets the edit, print and
        /// export buttons. It does not rebind dg, so every caller assigns dg.DataSource itself.
        /// </summary>
        void Check_Buttons_Enable()
        {
            if (This_Page_Load_First)
                return;


            // Also leaves this marker in place, which btnPrint_List_Click reads as "no filter".
            Where_Querey_In_Rasid = "top(400)@";

            // The last argument passed here is "frmList_Rasid_Anbar", as written.
            dtHavale = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_HV"
                                                                , 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Rasid, "frmList_Rasid_Anbar");

            // When rows are present, each button follows its permission and export follows print;
            // when there are none, all three are turned off.
            if (dtHavale.Rows.Count > 0)
            {
                btnEdit.Enabled = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Save_Edit") != null;

                btnPrint_List.Enabled = GlobalVars.userr_class.GetUserPermission("itmListHavale_Anbar_Print") != null;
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
        /// Binds every row of tbl_Users. ValueMember is ID_tbl_Users, and Search_Havale parses that
        /// value as an int for the user clause.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = HavaleAnbar_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // If tbl_Users returns no rows, selecting index 0 throws; the catch shows the
                // message and cmbUser stays without a selection.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds both filter strings from scratch on every call, using only the current control
        /// values, and then reloads dtHavale either filtered or as the default list.
        /// </summary>
        void Search_Havale()
        {
            try
            {
                if (This_Page_Load_First)
                    return;


                // Clearing these first stops clauses from an earlier call from piling up.
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Rasid = "";

                // A text filter applies only when the trimmed text is not blank, and cmbSearch's
                // index picks the column. For example, index 4 with text A1 produces " AND
                // Name_Anbar LIKE N'%A1%'". Replace doubles each single quote, so a quote the user
                // types stays inside the literal.
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // This is the only case without the N prefix on the literal.
                            Where_Querey_In_Rasid += " AND N_HV LIKE '%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            // The condition string is still empty at this point, so assigning with
                            // = gives the same result as += in the other cases.
                            Where_Querey_In_Rasid = " AND Typee LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 2:
                            Where_Querey_In_Rasid = " AND N_Factor LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 3:
                            Where_Querey_In_Rasid += " AND Dc_HV LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 4:
                            Where_Querey_In_Rasid += " AND Name_Anbar LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 5:
                            Where_Querey_In_Rasid += " AND Name_TarafHesab_AnabarDar LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 6:
                            Where_Querey_In_Rasid += " AND Name_TarafHesab LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 7:
                            Where_Querey_In_Rasid += " AND Code_TarafHesab LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                    }
                }
                // Adds the selected user's ID_tbl_Users. Both branches append the same SQL; they
                // differ only in whether the summary starts fresh or is joined to an earlier one
                // with "  -  ".
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        // int.Parse makes sure only integer text reaches the clause; a null
                        // SelectedValue throws here and the catch below handles it.
                        Where_Querey_In_Rasid += " AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid += " AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // Adds a BETWEEN on Dt_HV using the two masked boxes exactly as typed, both
                // compared as N-string literals.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        Where_Querey_In_Rasid += " AND(Dt_HV BETWEEN N'" + TDate1.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = " تاریخ حواله از : " + TDate1.Text + " تا : " + TDate2.Text;

                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid += " AND(Dt_HV BETWEEN N'" + TDate1.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions += "  -   تاریخ حواله از : " + TDate1.Text + " تا : " + TDate2.Text;

                    }
                }



                // With no filter at all, the grid goes back to the default top-400 list and the
                // search count shows 0.
                if (Where_Querey_In_Rasid == "")
                {
                    Check_Buttons_Enable();

                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Rasid != "")
                {
                    // Filtered calls pass "@" followed by the clauses, for example "@
                    // AND(ID_tbl_Users=3)", where the default list passes "top(400)@".
                    Where_Querey_In_Rasid = "@" + Where_Querey_In_Rasid;

                    dtHavale = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_HV"
                                                                        , 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Rasid, "frmList_Rasid_Anbar");

                    // The search count is the number of rows the filtered call returned.
                    lblTotal_Search.Text = dtHavale.Rows.Count.ToString();
                }

                // Rebinds in both branches, because each one may have replaced dtHavale.
                this.dg.DataSource = dtHavale;

                // Buttons are set from the row count first, and the permission checks below then
                // turn off what the user may not use. In the reverse order the row count would
                // turn them back on.
                if (dtHavale.Rows.Count > 0)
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

                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Save_Edit");
                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = GlobalVars.userr_class.GetUserPermission("itmListHavale_Anbar_Print");
                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On any failure the filter strings are cleared and the default list is reloaded,
                // so the grid and the list print do not use a half-built filter.
                // Check_Buttons_Enable then sets the condition back to "top(400)@".
                Where_Querey_In_Rasid = "";
                Report_Query_Persian_Conditions = "";

                Check_Buttons_Enable();

                this.dg.DataSource = dtHavale;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the text raises TSearch1_TextChanged, which searches again whenever the box
            // was not already empty.
            TSearch1.Text = "";
        }

        private void TSearch1_TextChanged(object sender, EventArgs e)
        {

            // Runs a database query on every keystroke.
            Search_Havale();
        }

        /// <summary>
        /// Enabling cmbUser only allows a choice; whether the user clause applies depends on
        /// chkUser.Checked inside Search_Havale.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;

            Search_Havale();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires while Load_Cmb_User binds the combo; Search_Havale returns early then
            // because the flag is still set.
            Search_Havale();
        }

        /// <summary>
        /// The date clause depends on chkDate.Checked, not on the boxes being enabled; the boxes
        /// are toggled here so the user can edit them.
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
            Search_Havale();
        }

        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            // Fires on every edit of the masked text, so a half-typed date is used in the BETWEEN
            // as it stands.
            Search_Havale();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Havale();
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The row number is written while the cell is formatted, from the row's current
            // position, so it shows 1 to n in display order after sorting or removal; row index 0
            // shows 1.
            this.dg.Rows[e.RowIndex].Cells["clmRadif"].Value = e.RowIndex + 1;

        }

        /// <summary>
        /// Only a click on the clmDel cell does anything here. With CellSelect mode and MultiSelect
        /// off, that cell is selected only when it is the one the user clicked.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                return;

            try
            {
                if (this.dg.Rows.Count > 0)
                {
                    #region Delete
                    if (this.dg["clmDel", this.dg.CurrentRow.Index].Selected == true)
                    {
                        // Checks run in this order before any delete: closed-document query,
                        // delete permission, confirmation, existence of the row, and the date
                        // limit.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Ekhtetamye')", "frmList_Havale_Anbar");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        DataRow dr = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف حواله انبار را ندارد", "!خطا", "تایید", "بله", "انصراف",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        DialogResult dialog = FarsiMessageBox.MsgBox.ShowMessage(0, "حواله انبار مورد نظر حذف می شود آیا مطمئن هستید",
                                                                 "پرســـش", "خیر", "بله", "انصراف",
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                 MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // The delete path runs only when the dialog returns DialogResult.No; any
                        // other result leaves the row as it is.
                        if (dialog == DialogResult.No)
                        {

                            // Checks again that the row still exists for this ID_tbl_SalMaly,
                            // since another form may have deleted it after the grid was loaded.
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where ID_tbl_HV=" + dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString() +
                                                                " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Takes the latest tbl_Anb_G row with a nonzero ID_tbl_S1_Kasr or
                            // ID_tbl_S1_Ezafi. If Check_Date_IS_LowerEqual_Or_No on the row date
                            // and that Dt returns false, the delete stops; if no such row exists,
                            // no date limit applies.
                            dtSearch = HavaleAnbar_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(dg["Dt_HV", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ حواله انبار قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            // Deletes in order: the item rows keyed by the id and the type
                            // "tbl_HV", then the file rows, then the tbl_HV row itself.
                            ClassLayer.Anbar_Gardany.tbl_F_Aglm_Rsd_HV_Class Delete_Tfsili_class = new ClassLayer.Anbar_Gardany.tbl_F_Aglm_Rsd_HV_Class();
                            Delete_Tfsili_class._ID_tbl_F = long.Parse(dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString());
                            Delete_Tfsili_class._Type_tbl_F = "tbl_HV";
                            Delete_Tfsili_class.Delete_BY_ID_And_Type_tbl_Factor();

                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString());
                            files_F_class._Type_tbl_F = "tbl_HV";
                            files_F_class.delete_By_ID_And_Type_tbl_F();
                            HavaleAnbar_class._ID_tbl_HV = long.Parse(dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString());
                            HavaleAnbar_class.Delete();

                            // Decrements the shown total instead of recounting; for example 120
                            // becomes 119.
                            LCount_Havale.Text = (long.Parse(LCount_Havale.Text.Trim()) - 1).ToString();
                            // Search_Havale below sets the search count again if a filter is
                            // active.
                            lblTotal_Search.Text = "0";

                            #region Log_Report
                            // The log is built from the grid cells before the row is removed,
                            // while dg.CurrentRow still points at the deleted row.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف حواله انبار*" + Environment.NewLine;
                            log_class._Log_Description += "شماره حواله  : " + dg["N_HV", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ  : " + dg["Dt_HV", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تحویل گیرنده  : " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کد تحویل گیرنده  : " + dg["Code_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نام انبار  : " + dg["Name_Anbar", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString();
                            log_class._Form_Name = "فرم لیست حواله انبار";
                            log_class.insert();
                            #endregion

                            DataGridViewRow row = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(row);

                            // Reloads from the database, so the grid and the search count match
                            // what is left after the delete.
                            Search_Havale();

                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the double-clicked row for editing after the same permission and existence checks
        /// that btnEdit_Click performs.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                return;

            try
            {
                if (this.dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حواله انبار را ندارد", "!خطا", "تایید", "بله", "انصراف",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Guards against a row deleted elsewhere after the grid was loaded.
                    dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where ID_tbl_HV=" + dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString() +
                                                          " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The row id is passed to frmHavale_Anbar, which is shown modelessly and owned
                    // by the main form. This list does not reload when that form closes; F5
                    // reloads it.
                    frmHavale_Anbar frm = new frmHavale_Anbar(long.Parse(dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens frmHavale_Anbar with id 0. Because Show returns at once, the reload and recount
        /// below run before anything is saved in the new form.
        /// </summary>
        private void btnNew_PKharid_Click(object sender, EventArgs e)
        {
            frmHavale_Anbar frm = new frmHavale_Anbar(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            Check_Buttons_Enable();
            this.dg.DataSource = dtHavale;
            dtSearch = HavaleAnbar_class.select("select count(ID_tbl_HV) as Count from tbl_HV where ID_tbl_SalMaly=" +
                            GlobalVars.Global_ID_tbl_SalMaly.ToString());
            LCount_Havale.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        /// <summary>
        /// Edits the current row, whichever of its cells is selected, after the same checks as a
        /// double-click.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards the use of dg.CurrentRow below; when the grid is empty nothing happens.
                if (this.dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حواله انبار را ندارد", "!خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where ID_tbl_HV=" + dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString() +
                                                        " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حواله انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmHavale_Anbar frm = new frmHavale_Anbar(long.Parse(dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fetches the Print_HV data for the current row only. Value 1 opens the HAnbar_A4 layout
        /// and value 2 the HAnbar_A5 layout; any other value fetches data but shows no report.
        /// </summary>
        void Printt(int indexx)
        {

            if (!(dg.Rows.Count > 0))
                return;

            try
            {
                // The clause limits Print_HV to the current row's ID_tbl_HV.
                string strQuery = " AND(ID_tbl_HV=" + dg["ID_tbl_HV", dg.CurrentRow.Index].Value.ToString() + ")";

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Print_HV"
                                                                       , 0, GlobalVars.Global_ID_tbl_SalMaly, strQuery, "frmRasid_Anbar");

                if (indexx == 1)
                {
                    new Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A4").ShowDialog();
                }
                else if (indexx == 2)
                {
                    new Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A5").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        private void p1_Click(object sender, EventArgs e)
        {
            // p1 uses the A4 layout.
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            // p2 uses the A5 layout.
            Printt(2);
        }

        /// <summary>
        /// Reloads the default top-400 list and the total count. The filter controls keep their
        /// values, but they are not applied until one of them changes.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            this.dg.DataSource = dtHavale;
            dtSearch = HavaleAnbar_class.select("select count(ID_tbl_HV) as Count from tbl_HV where ID_tbl_SalMaly=" +
                            GlobalVars.Global_ID_tbl_SalMaly.ToString());
            LCount_Havale.Text = dtSearch.Rows[0]["Count"].ToString();

        }


        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                string QProc;
                // An empty condition or the default marker becomes "@", which drops the top(400)
                // prefix, so the printed list can hold more rows than the grid. A filtered
                // condition is reused unchanged, so the print matches the grid.
                if (Where_Querey_In_Rasid == "" || Where_Querey_In_Rasid == "top(400)@")
                    QProc = "@";
                else
                    QProc = Where_Querey_In_Rasid;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "List_HV"
                                                                       , 0, GlobalVars.Global_ID_tbl_SalMaly, QProc, "frmList_Rasid_Anbar");

                // With no rows, no report opens.
                if (!(dtSearch.Rows.Count > 0))
                {
                    Cursor = Cursors.Default;
                    return;
                }


                // The filter summary is passed to the report together with the rows.
                new Reports.frmReport_Factor(dtSearch, "لیست حواله انبار", Report_Query_Persian_Conditions, "", "HAnbar_List").ShowDialog();

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            // The tooltip names the F5 shortcut, which frmList_Havale_Anbar_KeyDown handles.
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست حواله انبار Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست حواله انبار Ctrl+P", btnPrint_List);
        }
        #endregion

        /// <summary>
        /// KeyPreview lets the form see the keys before the focused control does. Each shortcut
        /// except Escape and F5 checks that its button is enabled, so row-count and permission
        /// rules also apply to the keys. ModifierKeys must equal Control exactly, so Ctrl+Shift+N
        /// does not match.
        /// </summary>
        private void frmList_Havale_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_PKharid.Enabled == true)
                btnNew_PKharid_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
        }

        private void frmList_Havale_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting the flag again makes late change events return without querying; both tables
            // are then disposed.
            This_Page_Load_First = true;
            this.dtHavale.Dispose();
            this.dtSearch.Dispose();
        }
    }
}
