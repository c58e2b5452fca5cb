/*
 * Lists sent emails in a read-only grid, filtered live by search text, sending user and a
 * send-date range, and lets the user open, resend, create or delete an email. Every filter
 * control's change event calls Search_Email, which rebuilds the shared where_Query string and
 * reloads dtEmail through the Proc_tbl_Sms_Email procedure. With no filter it falls back to
 * Check_Buttons_Enable, which loads a capped, unfiltered list. The grid row's hidden ID_tbl_Email
 * cell is the key that the open, edit and delete paths re-check against tbl_Email before acting,
 * and the print path reuses the last where_Query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.SmsEmail
{
    public partial class frmList_Email : Form
    {
        /// <summary>
        /// Data access for tbl_Email: select runs raw SQL text here, and delete works on the ID set
        /// in _ID_tbl_Email.
        /// </summary>
        ClassLayer.SmsEmail.tbl_Email_Class email_class = new ClassLayer.SmsEmail.tbl_Email_Class();
        /// <summary>
        /// Removes the file rows tied to an email, keyed by its _ID_tbl_Email, before the email
        /// itself is deleted.
        /// </summary>
        ClassLayer.SmsEmail.tbl_Files_Email_Class emailFiles_class = new ClassLayer.SmsEmail.tbl_Files_Email_Class();
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        /// <summary>
        /// The grid's data source; it is replaced by every search, so the grid is rebound after
        /// each reload.
        /// </summary>
        DataTable dtEmail = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused for the total count, the existence checks and the print query; it
        /// is overwritten on each use.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the argument last sent to the procedure: "top(1000)@" for the unfiltered list, or
        /// "@" followed by a WHERE clause when a filter is active.
        /// </summary>
        string where_Query = "";
        /// <summary>
        /// Readable text describing the active filters, rebuilt from scratch on each search.
        /// </summary>
        string Report_Query_Persian_Conditions = "";

        public frmList_Email()
        {
            InitializeComponent();
        }

        private void frmList_Email_Load(object sender, EventArgs e)
        {
            try
            {
                // Selecting an item raises cmbSearch_SelectedIndexChanged, which clears the search
                // text before the first query runs.
                cmbSearch.SelectedIndex = 0;
                // Must be false before binding so the grid shows only the designer columns, which
                // map to the table by DataPropertyName.
                dg.AutoGenerateColumns = false;
                // Setting the text raises TDate1_TextChanged and so a search; the date only
                // filters once chkDate is checked, and both checkboxes start unchecked.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(System.DateTime.Now);
                // Runs with every filter empty at this point, so it loads the unfiltered capped
                // list through Check_Buttons_Enable.
                Search_Email();
                dg.DataSource = dtEmail;
                Load_Cmb_User();
                dtSearch = email_class.select("select count(ID_tbl_Email) as Count_Email from tbl_Email");
                // The total count covers the whole table, independent of any filter, unlike
                // lblTotal_Search.
                LCount_Ersal.Text = dtSearch.Rows[0]["Count_Email"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
             , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign);
            }
        }
              /// <summary>
              /// Binds the user combo so its SelectedValue is ID_tbl_Users, which Search_Email
              /// parses into the user filter.
              /// </summary>
              void Load_Cmb_User()
        {
            try
            {
                dtUsers = email_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Raises cmbUser_SelectedIndexChanged and another search; with no users this
                // throws and the catch shows the message.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
             , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads the unfiltered list capped by the "top(1000)" prefix and enables the row actions
        /// only when it returned rows.
        /// </summary>
        void Check_Buttons_Enable()
        {
            where_Query = "top(1000)@";
            dtEmail = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sms_Email", "List_Email", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,where_Query, "frmList_Email");
             
            if (dtEmail.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDel.Enabled = true;
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDel.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }
        void Search_Email()
        {
            // Filters are applied in a fixed order (text, then user, then date); each later one is
            // either the first clause or is joined with AND.
            try
            {
                Report_Query_Persian_Conditions = "";
                where_Query = "";
                // Example: cmbSearch index 3 with text O'Neil and chkUser checked for user 5
                // produces "@where Email_From LIKE N'%O''Neil%' AND (tbl_Email.ID_tbl_Users=5)".
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // Doubling single quotes keeps a quote typed by the user inside the
                            // N'...' literal.
                            where_Query = "where Type_Email LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            where_Query = "where Email_Subject LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 2:
                            where_Query = "where Email_Matn LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 3:
                            where_Query = "where Email_From LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 4:
                            where_Query = "where Email_To LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                if (chkUser.Checked)
                {
                    if (where_Query == "")
                    {
                        // Parsing to int and back means only a number reaches the SQL; a null or
                        // non-numeric SelectedValue throws and falls to the catch.
                        where_Query = "where (tbl_Email.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر سیستم : " + cmbUser.Text;
                    }
                    else if (where_Query != "")
                    {
                        where_Query = where_Query + " AND (tbl_Email.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " _ کاربر سیستم : " + cmbUser.Text;
                    }
                }
                if (chkDate.Checked)
                {
                    if (where_Query == "")
                    {
                        // BETWEEN compares the masked ####/##/## text as strings, which orders
                        // correctly only when every part is zero-padded, as the mask enforces.
                        where_Query = "where (Email_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = "تاریخ ارسال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                    else if (where_Query != "")
                    {
                        where_Query = where_Query + " AND (Email_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  _  تاریخ ارسال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }
                
                // No active filter shows the capped list and reports 0 search results; otherwise
                // the result count is shown.
                if (where_Query == "")
                {
                    Check_Buttons_Enable();                  
                    lblTotal_Search.Text = "0";
                }
                else if (where_Query != "")
                {
                    // The leading "@" marks an empty prefix before the WHERE clause, in contrast
                    // to "top(1000)@" for the unfiltered case.
                    where_Query = "@" + where_Query;
                    dtEmail = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sms_Email", "List_Email", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where_Query, "frmList_Email");
                    lblTotal_Search.Text = dtEmail.Rows.Count.ToString();
                }
                dg.DataSource = dtEmail;
                if (dtEmail.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                where_Query = "";
                where_Query = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtEmail;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
             , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Clearing the text re-runs the search through TSearch1_TextChanged when the box was not
        /// already empty.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Email();
        }
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The user combo is usable only while its filter is on, and the list is requeried
            // either way.
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
            Search_Email();
        }
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Email();
        }
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date boxes are editable only while the date filter is on; toggling it requeries
            // at once.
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
            Search_Email();
        }
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Email();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Email();
        }

        /// <summary>
        /// Writes the 1-based row number into the first column whenever a cell is formatted, so
        /// numbering follows the rows currently shown, for example after a removal.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks on the header row (RowIndex -1) and on an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            // Re-checks that the email still exists in the database before opening it, since the
            // grid may be out of date.
            dtSearch = email_class.select("select ID_tbl_Email from tbl_Email where ID_tbl_Email=" + dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString());
            if (dtSearch.Rows.Count <= 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف"
             , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign);
                return;
            }
            // Opens the editor for the existing email's ID, modeless and owned by the main form.
            frmEmail_New fr = new frmEmail_New(long.Parse(dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString()));
            fr.Owner = Open_Forms.main_frm;
            fr.Show();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // An ID of 0 opens the editor for a new email.
            frmEmail_New fr = new frmEmail_New(0);
            fr.Owner = Open_Forms.main_frm;
            fr.Show();
            // Show returns at once, so this reload runs while the new-email form is still open.
            frmList_Email_Load(null, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Same existence check as the double-click path, using the grid's current row.
            dtSearch = email_class.select("select ID_tbl_Email from tbl_Email where ID_tbl_Email=" + dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString());
            if (dtSearch.Rows.Count <= 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف"
             , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
              MessageBoxOptions.RightAlign);
                return;
            }
            frmEmail_New fr = new frmEmail_New(long.Parse(dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString()));
            fr.Owner = Open_Forms.main_frm;
            fr.Show();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to delete when the grid has no rows.
                if (dg.Rows.Count <= 0) return;
                DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ایمیل ارسال شده حذف می گردد، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                            MessageBoxOptions.RightAlign);
                if (dr == DialogResult.Yes) return;
                // Confirms the email is still in tbl_Email before deleting anything.
                dtSearch = email_class.select("select ID_tbl_Email from tbl_Email where ID_tbl_Email=" + dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف"
                 , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign);
                    return;
                }
                // Rows tied to the email are removed first, then the email row itself.
                emailFiles_class._ID_tbl_Email =long.Parse(dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString());
                emailFiles_class.delete_BY_ID_tbl_Email();

                email_class._ID_tbl_Email = long.Parse(dg["ID_tbl_Email", dg.CurrentRow.Index].Value.ToString());
                email_class.delete();
                // Removes the row from the grid directly instead of re-running the search.
                DataGridViewRow dgrow = dg.Rows[dg.CurrentRow.Index];
                dg.Rows.Remove(dgrow);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                 , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            frmList_Email_Load(null, null);
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                string Where;
                // Both the empty and the unfiltered "top(1000)@" states become "@", which sends no
                // prefix and no WHERE clause; an active filter is reused as is.
                if (where_Query == "" || where_Query == "top(1000)@") Where = "@";
                else Where = where_Query;
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sms_Email", "List_Email", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,Where, "frmList_Email");
                if (dtSearch.Rows.Count <= 0) return;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                 , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            // Balloon tooltips name the keyboard shortcut that frmList_Email_KeyDown handles for
            // each icon-only button.
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست ایمیل Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست ایمیل Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts fire regardless of which control has focus.
        /// </summary>
        private void frmList_Email_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            // The equality test means only Ctrl by itself matches, so Ctrl+Shift+N does nothing;
            // F6, Ctrl+E and Ctrl+P also require their button to be enabled, while Ctrl+N and F5
            // always run.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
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
        /// Releases the grid and scratch tables when the form closes.
        /// </summary>
        private void frmList_Email_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtEmail.Dispose();
            dtSearch.Dispose();
        }
    }
}
