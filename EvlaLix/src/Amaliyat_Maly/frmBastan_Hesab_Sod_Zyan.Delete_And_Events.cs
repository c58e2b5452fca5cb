/*
 * Deletes a profit-and-loss document after a series of checks and handles the form's keyboard
 * navigation and shutdown. The delete looks the document up again, checks whether the fiscal year
 * is closed, checks the user's permission and the document's status, and may ask about the
 * cost-calculation date. Only then does it remove detail rows, attached files and the header,
 * write a log entry, and commit the shared DataAccessLayer transaction. Enter keys move focus
 * between fields in a fixed chain. Escape closes the form and Ctrl+S calls the save handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        #region Toll
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric ID makes long.Parse throw, so the catch shows the parse error; an
                // ID of zero or less does nothing at all.
                if (long.Parse(txtID_tbl_S1.Text) > 0)
                {
                    //=======حذف سند
                    DialogResult dlr = FarsiMessageBox.MsgBox.ShowMessage(0, "سند حسابهای سود و زیانی حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // A DialogResult.Yes from this two-button prompt ends the delete before any
                    // database change.
                    if (dlr == System.Windows.Forms.DialogResult.Yes)
                        return;

                    // The header is read again by ID within the current fiscal year, because
                    // another form may have deleted it since it was loaded.
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + txtID_tbl_S1.Text + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Any document of type Ekhtetamye in the current fiscal year blocks the
                    // delete.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Ekhtetamye" + "')", "frmBastan_Hesab_Sod_Zyan");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A null permission row for itmBastan_SalMaly means the user may not delete
                    // closing or profit-and-loss documents.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBastan_SalMaly");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف سند اختتامیه و حسابهای سود و زیانی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(txtID_tbl_S1.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_Hesab_Sod_Zyan");
                    // The status column of the first returned row is compared with the
                    // permanent-status text; an empty result throws here and is reported by the
                    // catch.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند حسابهای سود و زیانی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Ordering by ID descending makes row 0 the most recent cost-calculation
                    // record of the year; with no record the date check is skipped.
                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc"); if (dtSearch.Rows.Count > 0)
                    {
                        // When the date check of txtDt against that End_Date returns false, the
                        // user must confirm again, and a Yes result again ends the delete.
                        if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                        {
                            dlr = FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ سند قبل از محاسبه بهای تمام شده می باشد، آیا مطمئن هستید سند سود و زیانی حذف شود؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dlr == System.Windows.Forms.DialogResult.Yes)
                                return;
                        }
                    }

                    // Detail rows are removed first, then the files attached under type tbl_S1,
                    // then the header; each step returns false on failure, and the throw sends
                    // control to the rollback.
                    s2_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1.Text);
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                        throw new Exception();

                    files_S1_class._ID_tbl = long.Parse(txtID_tbl_S1.Text);
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                        throw new Exception();

                    s1_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1.Text);
                    if (s1_class.Delete_Taransaction() == false)
                        throw new Exception();

                    // The description is reset and then rebuilt, so text from an earlier log entry
                    // does not carry over.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف سند حسابهای سود و زیانی*" + Environment.NewLine;
                    log_class._Log_Description += "شماره سند  : " + txtNumber_S1.Text + Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + txtID_tbl_S1.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + txtDt.Text + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + txtUsername.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم سند حسابهای سود و زیانی";
                    if (log_class.insert1() == false)
                        throw new Exception();

                    // The commit is reached only after all three deletes and the log insert
                    // succeed; the transaction is set to null so the catch does not roll back a
                    // finished transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // Disabling the button stops a second delete of the same ID.
                    btnDel.Enabled = false;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند حسابهای سود و زیانی با موفقیت حذف گردید", "حدف سند", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only if a transaction exists, since a failure during the checks
                // happens before any delete step.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns after each
                // failed check.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion

        #region Event Toll
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtDesc_S1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDt.Focus();
        }

        private void txtDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // With no grid rows, focus skips the grid and goes to the save button.
                if (dg.Rows.Count > 0)
                    dg.Focus();
                else
                    btnSave.Focus();
            }
        }

        private void txtMbg_Sod_Zyan_Nahayi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtDarsad_Malyat_Amlakardi.Focus();
        }

        private void txtDarsad_Malyat_Amlakardi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                chkSabat_Sanad_Malyat_Amalkardi.Focus();
        }

        private void frmBastan_Hesab_Sod_Zyan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            // ModifierKeys must be exactly Control, so Ctrl+Shift+S does not save; a disabled save
            // button also blocks the shortcut.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                btnSave_Click(null, null);
        }

        private void frmBastan_Hesab_Sod_Zyan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both search tables are form fields that are reused across queries, so they are
            // released when the form closes.
            dtSearch.Dispose();
            dtSearch1.Dispose();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
