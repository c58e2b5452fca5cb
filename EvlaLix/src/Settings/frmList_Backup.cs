/*
 * Lists backup records from tbl_BK, joined with tbl_Users for the creator's name, in a grid that
 * can be filtered by title text, by creating user and by a date range. Every filter control's
 * change event calls Search_Reminder. It rebuilds a WHERE clause from scratch, reloads dtBk,
 * rebinds the grid, and resets the button state and the search total. Check_Buttons_Enable is the
 * shared path for the unfiltered list, and each caller binds dtBk right after it. Clicking the
 * delete-image cell confirms the choice, checks the row still exists, deletes it, writes a log
 * entry and drops the grid row. A double-click or the Edit button opens frmBackup_Restore for the
 * selected ID. The load handler runs on open, on refresh and after New.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Settings
{
    public partial class frmList_Backup : Form
    {
        /// <summary>
        /// Passed on to every frmBackup_Restore opened from this list. This form does not use it
        /// otherwise.
        /// </summary>
        private frmMain main_frm;
        private System.Windows.Forms.Label LCount_Backup;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.TextBox TSearch1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnExport_Excel;
        /// <summary>
        /// Cells are read by column Name (for example "ID_tbl_BK" or "clmDel"), not by position,
        /// except the row number in column 0.
        /// </summary>
        private DataGridViewX dg;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Column index 0. Its values come from dg_CellFormatting, not from the data table.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn TitleBK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_ServerBK;
        private System.Windows.Forms.DataGridViewTextBoxColumn PathBK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_FileBK;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Cr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        /// <summary>
        /// Clicking a cell in this column is what triggers deletion in dg_CellClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        /// <summary>
        /// Hidden column holding the record key. Deletion, opening and editing all read the ID from
        /// here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_BK;

        /// <summary>
        /// Runs every query in this form through select. Deletion goes through it by setting
        /// _ID_tbl_BK before calling Delete.
        /// </summary>
        private ClassLayer.Settings.tbl_BK_Class bk_class = new ClassLayer.Settings.tbl_BK_Class();
        /// <summary>
        /// Used only to put today's date into TDate1 when the form loads.
        /// </summary>
        private ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        /// <summary>
        /// One instance is reused for every deletion. Its description is reset to empty before each
        /// new entry is built.
        /// </summary>
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// The table bound to the grid. It is replaced, not cleared, by Check_Buttons_Enable and by
        /// filtered searches, so the grid only shows new data after dg.DataSource is set again.
        /// </summary>
        private DataTable dtBk = new DataTable();
        /// <summary>
        /// Source for cmbUser. Its ID_tbl_Users column becomes the SelectedValue that the user
        /// filter reads.
        /// </summary>
        private DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table shared by the total count and the existence checks. Each use overwrites
        /// what the previous one left.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the base SELECT, which has the WHERE clause appended when any filter is active.
        /// Search_Reminder rebuilds it on every run.
        /// </summary>
        private string Report_Query_English_Conditions = "";
        /// <summary>
        /// Readable text for the title filter, empty when no title filter applies.
        /// </summary>
        private string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Readable text for the user and date filters. When both are active, they are joined into
        /// one string.
        /// </summary>
        private string Report_Username_Date_Conditions = "";
        /// <summary>
        /// The WHERE clause under construction. An empty string means no filter is active, and
        /// Search_Reminder branches on exactly that test.
        /// </summary>
        private string Where_Querey_In_Backup = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keeps the main form reference so that restore forms opened from this list can receive
        /// it.
        /// </summary>
        public frmList_Backup(frmMain main_frm1)
        {
            main_frm = main_frm1;
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly, with null arguments, by btnNew_Click and btnRefresh_Click.
        /// Check_Buttons_Enable and the binding run after the searches raised by setting TDate1 and
        /// loading users. As a result, the grid ends on the unfiltered list after a load or
        /// refresh, whatever the filter controls still hold.
        /// </summary>
        private void frmList_Backup_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer gives cmbSearch one item, so index 0 is the title search. cmbSearch
                // has no change handler, so this line runs no search.
                cmbSearch.SelectedIndex = 0;
                // Only the designer's columns appear, each filled through its DataPropertyName.
                // Selected fields with no matching column, such as rdoNewBK, stay hidden.
                dg.AutoGenerateColumns = false;
                // Setting the text raises TDate1_TextChanged and runs a search. chkDate is still
                // unchecked, so no date filter is added. TDate2 stays empty until the user types.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                // Users are loaded before the list, so cmbUser has a value if the user filter is
                // turned on.
                Load_Cmb_User();
                // This must come before the next line, because Check_Buttons_Enable replaces dtBk.
                // Binding first would leave the grid on the old, empty table.
                Check_Buttons_Enable();
                dg.DataSource = dtBk;
                // The overall total ignores every search filter, and it is recounted only on load
                // or refresh.
                dtSearch = bk_class.select("select count(ID_tbl_BK) as Count from tbl_BK");
                // COUNT returns exactly one row even when tbl_BK is empty, so Rows[0] exists and
                // an empty table shows "0".
                LCount_Backup.Text = dtSearch.Rows[0]["Count"].ToString();
            }
            catch (Exception ex)
            {
                // On any load failure, the message is shown and the form stays open with whatever
                // was bound before the error.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Called from the load handler, from Search_Reminder when no filter is active, from
        /// Search_Reminder's catch, and after a deletion.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            // Besides setting button state, this replaces dtBk with the full, unfiltered list.
            // Callers bind the grid to dtBk right after calling it, so it must run before any
            // `dg.DataSource = dtBk`.
            dtBk = bk_class.select(@"SELECT ID_tbl_BK,TitleBK,
                                            Name_ServerBK,PathBK,Name_FileBK,
                                            rdoNewBK,rdoOver_WritingBK,
                                            Dt_Cr +'_'+ Tm_Cr as Dt_Cr,
                                            tbl_Users.Username
                                            FROM tbl_BK 
                                            INNER JOIN tbl_Users ON 
                                            tbl_BK.ID_tbl_Users = tbl_Users.ID_tbl_Users");
            // Edit and Excel export need at least one row. For example, an empty tbl_BK disables
            // both, and New is left as it was.
            if (dtBk.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnExport_Excel.Enabled = false;
            }

            // New and Edit are disabled only when the user has neither the itmBackup nor the
            // itmRestore permission. Either one alone keeps them as the row count left them.
            var dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBackup");
            // Only a null result is tested, and the returned value's contents are not used.
            if (dr == null)
            {
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRestore");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
            }
        }

        private void Load_Cmb_User()
        {
            try
            {
                // The query has no ORDER BY, so users appear in the order the database returns
                // them, and index 0 is whichever comes first.
                dtUsers = bk_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                // The user filter parses this value as an int, so it must remain the numeric key
                // column.
                cmbUser.ValueMember = "ID_tbl_Users";
                // Selecting index 0 raises SelectedIndexChanged and runs a search. If tbl_Users
                // has no rows, this throws, and the catch below shows the message.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds the query and filter text from scratch on every keystroke, checkbox toggle or
        /// user change, then reapplies the permission rule, which the row-count logic above would
        /// otherwise override.
        /// </summary>
        private void Search_Reminder()
        {
            // Every branch below can throw, either from a query or from parsing. The catch
            // restores the unfiltered list rather than leaving the earlier filtered result bound.
            try
            {
                // These columns and aliases must match the grid columns' DataPropertyName values,
                // or the cells stay blank.
                Report_Query_English_Conditions =
                    @"SELECT ID_tbl_BK,TitleBK,
                                                    Name_ServerBK,PathBK,Name_FileBK,
                                                    rdoNewBK,rdoOver_WritingBK,
                                                    Dt_Cr +'_'+ Tm_Cr as Dt_Cr,
                                                    tbl_Users.Username
                                                    FROM tbl_BK 
                                                    INNER JOIN tbl_Users ON 
                                                    tbl_BK.ID_tbl_Users = tbl_Users.ID_tbl_Users ";
                Report_Query_Persian_Conditions = "";
                Report_Username_Date_Conditions = "";
                Where_Querey_In_Backup = "";
                // Blank or all-space text adds no title condition, so clearing the box removes
                // that filter on the next keystroke.
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // Only index 0 (title search) adds a filter, and single quotes are
                            // doubled so a title such as O'Brien still matches. Any other index
                            // ignores the search text.
                            Where_Querey_In_Backup = " where TitleBK LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            // Built from the combo's visible text, so the label follows whatever
                            // item text the designer gives cmbSearch.
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        default:
                            break;
                    }
                }

                // SelectedValue is parsed to int and written back as text, so only a whole number
                // reaches the SQL. A null SelectedValue throws here, and the catch shows the full
                // list.
                if (chkUser.Checked)
                {
                    // The first active condition opens the WHERE clause and each later one is
                    // joined with AND. Conditions are added in the order text, user, date.
                    if (Where_Querey_In_Backup == "")
                        Where_Querey_In_Backup = " where (tbl_BK.ID_tbl_Users=" +
                                                                          int.Parse(cmbUser.SelectedValue.ToString()).ToString() +
                                                                          ")";
                    else if (Where_Querey_In_Backup != "")
                        Where_Querey_In_Backup = Where_Querey_In_Backup + " AND (tbl_BK.ID_tbl_Users=" +
                                                                          int.Parse(cmbUser.SelectedValue.ToString()).ToString() +
                                                                          ")";
                    Report_Username_Date_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                }
                // Trace: with title text "daily" and user ID 3 both active, the clause is " where
                // TitleBK LIKE N'%daily%' AND (tbl_BK.ID_tbl_Users=3)", and the date range is then
                // appended as a third AND. In a WHERE clause, Dt_Cr names the stored column, not
                // the date_time alias from the SELECT. The comparison is on text.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Backup == "")
                        Where_Querey_In_Backup = " where (Dt_Cr BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" +
                                                 TDate2.Text.Trim() + "')";
                    else if (Where_Querey_In_Backup != "")
                        Where_Querey_In_Backup = Where_Querey_In_Backup + " AND (Dt_Cr BETWEEN N'" + TDate1.Text.Trim() +
                                                 "' AND N'" + TDate2.Text.Trim() + "')";
                    // When the user filter is also active, the date text is appended to it after a
                    // separator.
                    if (chkUser.Checked)
                        Report_Username_Date_Conditions = Report_Username_Date_Conditions + "   -   تاریخپشتیبان از : " + TDate1.Text + "تا : " + TDate2.Text;
                    else
                        Report_Username_Date_Conditions = "تاریخ پشتیبان از : " + TDate1.Text + "تا : " + TDate2.Text;
                }
                // With no active filter, the full list is restored. A search total of "0" here
                // means "no search", not "no matches".
                if (Where_Querey_In_Backup == "")
                {
                    Check_Buttons_Enable();
                    dg.DataSource = dtBk;
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Backup != "")
                {
                    Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Backup;
                    // The search total is the number of matching rows, so 4 matches shows "4", and
                    // a filter with no matches shows "0" and disables Edit and export.
                    dtBk = bk_class.select(Report_Query_English_Conditions);
                    lblTotal_Search.Text = dtBk.Rows.Count.ToString();
                    dg.DataSource = dtBk;
                    if (dtBk.Rows.Count > 0)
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

                // Runs last on the success path, because the row-count branch above may have just
                // re-enabled Edit.
                var dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBackup");
                if (dr == null)
                {
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRestore");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, all filter state is cleared and the full list is shown, so the
                // grid never keeps a half-built query.
                Where_Querey_In_Backup = "";
                Report_Query_English_Conditions = "";
                Report_Query_Persian_Conditions = "";
                Report_Username_Date_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtBk;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each keystroke runs a full database query and rebinds the grid.
        /// </summary>
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts cmbUser disabled, so a user can only be chosen while the filter
            // is on.
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
            // Unchecking also reruns the search, which drops the user condition.
            Search_Reminder();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both date boxes disabled. They are enabled and disabled together
            // because the filter needs both ends of the range.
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
        /// Also raised when the load handler writes today's date into this box by code.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        /// <summary>
        /// Each edit reruns the search while the date filter is checked. With the filter unchecked,
        /// the rerun only reapplies the other filters.
        /// </summary>
        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Reminder();
        }

        /// <summary>
        /// Column 0 is clmRadif. Setting its Value here works on a read-only grid because ReadOnly
        /// blocks only user edits.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row numbers are for display only and are rewritten on every formatting pass, so they
            // renumber from 1 after a row is removed.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// A click in any other column does nothing. Every failure, from a query, a parse or the
        /// logging, is shown by the catch at the end.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // With CellSelect and no multi-select, this is true only when the clicked cell
                    // is in the delete column.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        DialogResult ds = FarsiMessageBox.MsgBox.ShowMessage(0, "پشتیبان مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش",
                            "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion runs only when the result is DialogResult.No. This check must
                        // stay paired with the button labels passed to the message box above;
                        // change one without the other and the wrong answer deletes.
                        if (ds == DialogResult.No)
                        {
                            // The row is looked up again before deleting. If another form already
                            // removed it, the user is warned and the grid is left unchanged.
                            dtSearch = bk_class.select("select ID_tbl_BK from tbl_BK where ID_tbl_BK="
                                + dg["ID_tbl_BK", dg.CurrentRow.Index].Value);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".بکاپ توسط فرم دیگری حذف شده است", "خطا", "تایید",
                                   "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The key comes from the hidden ID_tbl_BK cell. If int.Parse fails,
                            // the catch reports it before anything is deleted.
                            bk_class._ID_tbl_BK = int.Parse(dg["ID_tbl_BK", dg.CurrentRow.Index].Value.ToString());
                            // The record is deleted before the log entry is built. If logging then
                            // throws, the backup is already gone, but the grid row and the totals
                            // are left unchanged.
                            bk_class.Delete();

                            // The log text is read from the grid row before that row is removed
                            // below. Moving the removal earlier would log the wrong row or throw.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف پشتیبان*" + Environment.NewLine;
                            log_class._Log_Description += "عنوان : " + dg["TitleBK", dg.CurrentRow.Index].Value + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + dg["Dt_Cr", dg.CurrentRow.Index].Value + Environment.NewLine;
                            log_class._Log_Description += "سرور : " + dg["Name_ServerBK", dg.CurrentRow.Index].Value + Environment.NewLine;
                            log_class._Log_Description += "مسیر : " + dg["PathBK", dg.CurrentRow.Index].Value + Environment.NewLine;
                            log_class._Log_Description += "نام فایل : " + dg["Name_FileBK", dg.CurrentRow.Index].Value + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value + Environment.NewLine;
                            // The deleting user is taken from the first row of dtPermissionUser.
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"] + Environment.NewLine;
                            // Writes the description assembled above as a new log record.
                            log_class.insert();

                            // The overall total is decremented locally instead of recounted, for
                            // example 12 becomes 11.
                            LCount_Backup.Text = (long.Parse(LCount_Backup.Text.Trim()) - 1).ToString();
                            // The search total is reset to "0" after any deletion, even while a
                            // filter is still active.
                            lblTotal_Search.Text = "0";
                            // This is the clicked row whose cells were logged above.
                            DataGridViewRow dr = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(dr);
                            // This refreshes the button state and replaces dtBk with the full
                            // list, but the grid is not rebound, so it keeps its current rows.
                            Check_Buttons_Enable();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the restore form for the current row. The existence check below is the same one
        /// btnEdit_Click uses.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // The existence check also requires the backup to match the current
                    // Global_ID_tbl_SalMaly. A backup that doesn't match is reported as deleted
                    // and won't open.
                    dtSearch = bk_class.select("select ID_tbl_BK from tbl_BK where ID_tbl_BK="
                        + dg["ID_tbl_BK", dg.CurrentRow.Index].Value + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بکاپ توسط فرم دیگری حذف شده است", "خطا", "تایید",
                           "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Opens with the row's ID in "Restore" mode without waiting. The owner comes
                    // from Open_Forms.main_frm, and the constructor gets this form's main_frm.
                    frmBackup_Restore frm = new frmBackup_Restore(
                        int.Parse(dg["ID_tbl_BK", dg.CurrentRow.Index].Value.ToString()), "Restore", main_frm);
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Available only while btnNew is enabled, which Check_Buttons_Enable ties to the itmBackup
        /// and itmRestore permissions.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // ID 0 with "Backup" opens the form to create a new backup. Existing rows open with
            // their ID and "Restore".
            frmBackup_Restore frm = new frmBackup_Restore(0, "Backup", main_frm);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            // Show does not wait, so the list reloads immediately, before the new backup exists.
            // The user must refresh again later to see it.
            frmList_Backup_Load(null, null);
        }

        /// <summary>
        /// Follows the same path as a double-click: the same ID and ID_tbl_SalMaly check, then the
        /// same restore form.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    dtSearch = bk_class.select("select ID_tbl_BK from tbl_BK where ID_tbl_BK="
                        + dg["ID_tbl_BK", dg.CurrentRow.Index].Value + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بکاپ توسط فرم دیگری حذف شده است", "خطا", "تایید",
                           "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmBackup_Restore frm = new frmBackup_Restore(
                        int.Parse(dg["ID_tbl_BK", dg.CurrentRow.Index].Value.ToString()), "Restore", main_frm);
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                               "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reruns the whole load. This is the only way, besides New, that the overall total is
        /// recounted from the database.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            frmList_Backup_Load(null, null);
        }

        #region ToolTips
        /// <summary>
        /// The shortcut shown here matches the F5 branch in frmList_Backup_KeyDown.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }
        /// <summary>
        /// The Ctrl+E shortcut named here works only while btnExport_Excel is enabled.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست پشتیبان گیری Ctrl+E", btnExport_Excel);
        }

        #endregion

        /// <summary>
        /// ModifierKeys must equal Control exactly, so Ctrl+Shift+N or Ctrl+Alt+E match no
        /// shortcut. F5 and F6 are checked without looking at the modifier keys.
        /// </summary>
        private void frmList_Backup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            // Each shortcut checks that its button is enabled, so the keyboard obeys the same
            // permission and row-count rules as the buttons. KeyPreview lets the form see these
            // keys first.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
            else
                if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                btnEdit_Click(null, null);
            else
                if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
        }

        private void frmList_Backup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tables are disposed here rather than in Dispose.
            dtBk.Dispose();
            // After this, neither table may be used again. Any handler that could still run once
            // the form has closed would touch disposed objects.
            dtSearch.Dispose();
        }

        /// <summary>
        /// Disposing components also releases toolTip1, because the designer created it inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Code looks cells up by these column Names (clmDel, ID_tbl_BK, TitleBK and others), so
        /// renaming a column breaks deletion, opening and logging.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Backup));
            this.LCount_Backup = new System.Windows.Forms.Label();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.TSearch1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitleBK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_ServerBK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PathBK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_FileBK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Cr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_BK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LCount_Backup
            // 
            this.LCount_Backup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LCount_Backup.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LCount_Backup.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_Backup.Location = new System.Drawing.Point(354, 552);
            this.LCount_Backup.Name = "LCount_Backup";
            this.LCount_Backup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LCount_Backup.Size = new System.Drawing.Size(204, 14);
            this.LCount_Backup.TabIndex = 620;
            this.LCount_Backup.Text = "0";
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(804, 552);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(170, 14);
            this.lblTotal_Search.TabIndex = 624;
            this.lblTotal_Search.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LLCount_S1.Location = new System.Drawing.Point(559, 552);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(103, 14);
            this.LLCount_S1.TabIndex = 619;
            this.LLCount_S1.Text = "تعداد کل پشتیبان :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 1);
            this.label2.TabIndex = 491;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(30, 21);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 490;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(239, 23);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 489;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس عنوان پشتیبانگیری"});
            this.cmbSearch.Location = new System.Drawing.Point(865, 27);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(214, 22);
            this.cmbSearch.TabIndex = 0;
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(246, 59);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(67, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "از تاریخ :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(113, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "تا";
            // 
            // TDate2
            // 
            this.TDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(30, 57);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 22);
            this.TDate2.TabIndex = 9;
            this.TDate2.TextChanged += new System.EventHandler(this.TDate2_TextChanged);
            // 
            // TDate1
            // 
            this.TDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(159, 57);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 7;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged);
            // 
            // TSearch1
            // 
            this.TSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSearch1.ForeColor = System.Drawing.Color.Black;
            this.TSearch1.Location = new System.Drawing.Point(865, 55);
            this.TSearch1.Name = "TSearch1";
            this.TSearch1.Size = new System.Drawing.Size(214, 22);
            this.TSearch1.TabIndex = 1;
            this.TSearch1.TextChanged += new System.EventHandler(this.TSearch1_TextChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label11.Location = new System.Drawing.Point(973, 552);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 623;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.TitleBK,
            this.Name_ServerBK,
            this.PathBK,
            this.Name_FileBK,
            this.Dt_Cr,
            this.Username,
            this.clmDel,
            this.ID_tbl_BK});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dg.Location = new System.Drawing.Point(7, 105);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1077, 391);
            this.dg.TabIndex = 617;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // TitleBK
            // 
            this.TitleBK.DataPropertyName = "TitleBK";
            this.TitleBK.HeaderText = "عنوان پشتیبانگیری";
            this.TitleBK.Name = "TitleBK";
            this.TitleBK.ReadOnly = true;
            this.TitleBK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TitleBK.Width = 320;
            // 
            // Name_ServerBK
            // 
            this.Name_ServerBK.DataPropertyName = "Name_ServerBK";
            this.Name_ServerBK.HeaderText = "نام سرور";
            this.Name_ServerBK.Name = "Name_ServerBK";
            this.Name_ServerBK.ReadOnly = true;
            // 
            // PathBK
            // 
            this.PathBK.DataPropertyName = "PathBK";
            this.PathBK.HeaderText = "مسیر";
            this.PathBK.Name = "PathBK";
            this.PathBK.ReadOnly = true;
            this.PathBK.Width = 200;
            // 
            // Name_FileBK
            // 
            this.Name_FileBK.DataPropertyName = "Name_FileBK";
            this.Name_FileBK.HeaderText = "نام فایل پشتیبان";
            this.Name_FileBK.Name = "Name_FileBK";
            this.Name_FileBK.ReadOnly = true;
            this.Name_FileBK.Width = 150;
            // 
            // Dt_Cr
            // 
            this.Dt_Cr.DataPropertyName = "Dt_Cr";
            this.Dt_Cr.HeaderText = "تاریخ";
            this.Dt_Cr.Name = "Dt_Cr";
            this.Dt_Cr.ReadOnly = true;
            this.Dt_Cr.Width = 120;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_BK
            // 
            this.ID_tbl_BK.DataPropertyName = "ID_tbl_BK";
            this.ID_tbl_BK.HeaderText = "کد جدول پشتیبانگیری";
            this.ID_tbl_BK.Name = "ID_tbl_BK";
            this.ID_tbl_BK.ReadOnly = true;
            this.ID_tbl_BK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_BK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_BK.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.TDate2);
            this.groupBox3.Controls.Add(this.TDate1);
            this.groupBox3.Controls.Add(this.TSearch1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1092, 100);
            this.groupBox3.TabIndex = 622;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجو";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(964, 502);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 33);
            this.btnNew.TabIndex = 625;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(804, 502);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(154, 33);
            this.btnEdit.TabIndex = 614;
            this.btnEdit.Text = "مشاهده و بازیابی (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 549);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1092, 24);
            this.pictureBox1.TabIndex = 618;
            this.pictureBox1.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(41, 502);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 621;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(7, 502);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 616;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // frmList_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 573);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.LCount_Backup);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmList_Backup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست پشتیبان گیری از سیستم";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Backup_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Backup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Backup_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
