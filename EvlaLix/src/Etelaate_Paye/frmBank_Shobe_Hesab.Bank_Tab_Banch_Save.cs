/*
 * Adds, edits and deletes banks and bank branches on two tabs of the form, and keeps the stored
 * account numbers in line with them. A grid click either deletes the row or loads it into the
 * editor and switches the tab's mode string to "Edit", and the save button then acts on that mode.
 * Inserts and deletes run directly. An edit first checks that the row still exists and that the
 * name is not a duplicate. It then updates the row and rewrites every '-'-joined account number
 * built from it, plus two related name tables, under the shared DataAccessLayer.objTrans. That
 * transaction is committed on success, rolled back in the catch, and con1 is closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DataLayer;


namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        ///////////////////// Click Btn_Bank //////////////////////
        private void btnSave_Bank_Click(object sender, EventArgs e)
        {
            // The catch rolls back any open shared transaction, and the finally closes con1 on
            // every exit, including the early validation returns.
            try
            {
                // An empty or whitespace-only name is rejected before any query runs.
                if (TName_Bank.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".نام بانک را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Bank.Focus();
                    return;
                }

                // Account numbers are rebuilt below by splitting on '-' and reusing parts by
                // index. A '-' inside a bank name would add parts and shift the indexes, so any
                // hyphen in the name is refused.
                for (int i = 0; i < TName_Bank.Text.Length; i++)
                {
                    if (TName_Bank.Text[i].ToString() == "-")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".مجاز به استفاده از خط زیر در نام بانک نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TName_Bank.Focus();
                        TName_Bank.SelectAll();
                        return;
                    }
                }

                // Action_Bank is "Edit" only after a grid row was chosen in DGBank_CellClick. Any
                // value other than "New" or "Edit" makes the save do nothing.
                if (Action_Bank == "New")
                {
                    // Single quotes are doubled so the name stays inside the N'' Unicode literal.
                    // Any existing row with the same trimmed name blocks the insert.
                    dtSearch = bank_class.select("select * from tbl_Bank where Name_Bank=N'" + TName_Bank.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".نام بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    bank_class._Name_Bank = TName_Bank.Text.Trim();

                    // The insert runs without the shared transaction, so this branch has no
                    // commit. The grid is reloaded and the editor reset afterwards.
                    bank_class.Insert();

                    Load_Bank();
                    Clear_Bank_TextBoxes();

                    // Each successful save and delete in this file sets this shared flag to "ok".
                    GlobalVars.Update_Action = "ok";
                }
                else if (Action_Bank == "Edit")
                {
                    // RowIndex_DGBank was stored when the row was chosen. If the row is gone from
                    // tbl_Bank, the edit stops before anything is written.
                    dtSearch = bank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + DGBank["ID_tbl_Bank", RowIndex_DGBank].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".بانک توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // When editing, a name match is allowed only when it is the row being edited.
                    // Example: editing ID 5 and keeping its name returns the single row 5 and
                    // passes. A match with ID 7, or two or more matches, is refused.
                    dtSearch = bank_class.select("select * from tbl_Bank where Name_Bank=N'" + TName_Bank.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".نام بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        if (dtSearch.Rows[0]["ID_tbl_Bank"].ToString() != DGBank["ID_tbl_Bank", RowIndex_DGBank].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".نام بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // One instance is reused for every account in the loop below, with its two
                    // fields overwritten on each pass.
                    tbl_V_Ch_Class v_class = new tbl_V_Ch_Class();

                    bank_class._Name_Bank = TName_Bank.Text.Trim();
                    bank_class._ID_tbl_Bank = int.Parse(DGBank["ID_tbl_Bank", RowIndex_DGBank].Value.ToString());

                    // A false return becomes an exception so that control reaches the catch, which
                    // rolls back the shared transaction.
                    if (!bank_class.Update_Taransaction()) throw new Exception();

                    // Old_Name_Bank was captured from the grid when the row was chosen. Accounts
                    // are rewritten only if the trimmed name actually changed.
                    if (Old_Name_Bank != TName_Bank.Text.Trim())
                    {
                        // This uses the transactional select, so the accounts are read inside the
                        // same transaction as the bank update above.
                        dtSearch = hesab_class.select_Taransaction("select ID_tbl_Hesab,Number_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Bank=" + int.Parse(DGBank["ID_tbl_Bank", RowIndex_DGBank].Value.ToString()));
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Only part 0 (the bank name) is replaced and parts 1 to 3 are kept.
                            // Example: "Old-B-12-X" under new name "New" becomes "New-B-12-X". An
                            // account number with fewer than four parts throws here and rolls the
                            // whole edit back.
                            string[] dt = dtSearch.Rows[i]["Number_Hesab"].ToString().Split('-');
                            Full_Name_Hesab = TName_Bank.Text.Trim() + "-" + dt[1] + "-" + dt[2] + "-" + dt[3];

                            hesab_class._Number_Hesab = Full_Name_Hesab;
                            hesab_class._ID_tbl_Hesab = int.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            hesab_class._ID_tbl_Bank = int.Parse(DGBank["ID_tbl_Bank", RowIndex_DGBank].Value.ToString());

                            if (!hesab_class.Update_By_ID_tbl_Bank_Taransaction()) throw new Exception();
                            // The same new account number is written to the S2 record, found by
                            // source table name and account ID, so both names stay equal.
                            s2_class._Name_Hst_S2 = Full_Name_Hesab;
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            if (!s2_class.Update_Name_Hst_S2222_Taransaction()) throw new Exception();

                            // The name stored against this account's
                            // Code_Hesab_Sarfasl_Tafsil_Hesab is also replaced by the new account
                            // number.
                            v_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = Full_Name_Hesab;
                            v_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtSearch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            if (!v_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction()) throw new Exception();

                        }
                    }

                    // The commit applies the bank update and every account rewrite together.
                    // Setting objTrans to null afterwards keeps the catch's null check from
                    // rolling back a finished transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    FarsiMessageBox.MsgBox.ShowMessage(0, @".اطلاعات بانک با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Load_Bank();
                    Clear_Bank_TextBoxes();

                    GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // A failed update throws a bare Exception, so its message is the default one and
                // not one from the data layer.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closing in finally covers the success path, the early returns and the exceptions
                // alike.
                DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// A click either starts a delete, when the clmDel_Bank cell is the selected one, or loads
        /// the row into the editor for an edit.
        /// </summary>
        private void DGBank_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored.
                if (DGBank.Rows.Count <= 0 || e.RowIndex < 0) return;

                // The bank with ID 1 can be neither edited nor deleted. The branch save also
                // rejects ID 1 as a parent bank.
                if (int.Parse(DGBank["ID_tbl_Bank", DGBank.CurrentRow.Index].Value.ToString()) == 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".مجاز به ویرایش و یا حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The row is checked against the database again, since the grid may hold a bank
                // that was already removed.
                dtSearch = bank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + DGBank["ID_tbl_Bank", DGBank.CurrentRow.Index].Value.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".بانک توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                int a = int.Parse(DGBank["ID_tbl_Bank", DGBank.CurrentRow.Index].Value.ToString());
                // The row ID is parsed once into a and reused by the reference checks and the
                // delete.
                if (DGBank["clmDel_Bank", DGBank.CurrentRow.Index].Selected)
                {
                    // The delete path runs only when the dialog returns DialogResult.No. Any other
                    // result leaves the bank as it is.
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "بانک مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.No)
                    {
                        // A bank can be deleted only if no branch, counterparty or received-check
                        // row refers to it. The checks run in this order, and the first hit shows
                        // its message and stops.
                        dtSearch = bank_class.select("select ID_tbl_Bank from tbl_BanchBank where ID_tbl_Bank=" + a);
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف بانک انتخاب شده وجود ندارد، شعبه ای در زیر مجموعه این بانک تعریف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The message names only the first counterparty found.
                        dtSearch = bank_class.select("select Name_TarafHesab from tbl_TarafHesab where ID_tbl_Bank=" + a);
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این بانک نمی باشید، از این بانک در تعریف طرفحساب  " + dtSearch.Rows[0]["Name_TarafHesab"] + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = bank_class.select("select ID_tbl_DA from tbl_Daryaft_Chek where ID_tbl_Bank=" + a);
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این بانک نمی باشید، از این بانک در چک دریافتی(برگه دریافت) به شماره  " + dtSearch.Rows[0]["ID_tbl_DA"] + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        bank_class._ID_tbl_Bank = a;
                        // The delete runs outside the shared transaction.
                        bank_class.Delete();

                        // The row is removed from the grid and the grid is then reloaded from the
                        // database, so the grid shows the stored state.
                        DataGridViewRow r = DGBank.Rows[DGBank.CurrentRow.Index];
                        DGBank.Rows.Remove(r);
                        Load_Bank();
                        Clear_Bank_TextBoxes();

                        GlobalVars.Update_Action = "ok";
                    }
                }
                else
                {
                    // The row index and the original name are stored for the save handler. It uses
                    // the index to find the row ID and compares the name to decide whether account
                    // numbers must be rewritten.
                    RowIndex_DGBank = e.RowIndex;
                    TName_Bank.Text = DGBank["Name_Bank", RowIndex_DGBank].Value.ToString();
                    Old_Name_Bank = DGBank["Name_Bank", RowIndex_DGBank].Value.ToString();

                    Action_Bank = "Edit";
                    // The grid and the search box are locked, so RowIndex_DGBank cannot be changed
                    // by another click or a re-filter while the edit is open.
                    DGBank.Enabled = false;
                    TSerach_Bank.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void DGBank_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is filled with a 1-based running number, for example row index 0 shows 1.
            // It is rewritten on every formatting event, so it follows filtering and reloads.
            DGBank.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        private void btnCancel_Bank_Click(object sender, EventArgs e)
        {
            Clear_Bank_TextBoxes();
        }
        /// <summary>
        /// The grid is re-filtered on each keystroke. An empty or blank box shows all banks.
        /// </summary>
        private void TSerach_Bank_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSerach_Bank.Text.Trim() == "")
                {
                    dtBank = bank_class.select("select * from tbl_Bank");
                    DGBank.DataSource = dtBank;
                }
                else
                {
                    // Quotes are doubled for the literal. '%' and '_' typed by the user still act
                    // as LIKE wildcards.
                    dtBank = bank_class.select("select * from tbl_Bank where Name_Bank LIKE N'%" + TSerach_Bank.Text.Trim().Replace("'", "''") + "%'");
                    DGBank.DataSource = dtBank;
                }

                // A null permission row disables save, export and the grid. The check is reapplied
                // after each re-filter.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmBank_Manage");
                if (dr == null)
                {
                    btnSave_Bank.Enabled = false;
                    btnExport_Excel_Bank.Enabled = false;
                    DGBank.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnExport_Excel_Bank_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست بانک Ctrl+E", btnExport_Excel_Bank);
        }
        ///////////////////// Method Bank //////////////////
        private void Load_Bank_inTab_Banch()
        {
            try
            {
                // The combo is bound to whichever DataTable dtBank holds now. A later search
                // assigns a new table to dtBank, and the combo does not see it until this method
                // runs again.
                cmbBank.DataSource = dtBank;
                cmbBank.DisplayMember = "Name_Bank";
                cmbBank.ValueMember = "ID_tbl_Bank";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        ////////////   Tab شعبه بانک     ///////////
        private void Load_BanhBank()
        {
            try
            {
                // The join adds the bank columns to each branch row, so the grid can show the
                // parent bank's name.
                dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank");
                DGBanch.DataSource = dtBanch_Bank;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Resets the branch editor to "New" mode, clears Old_Name_BanchBank, and unlocks the
        /// branch grid and search box.
        /// </summary>
        private void Clear_BanchBank_TextBoxes()
        {
            TName_Banch_Bank.Text = "";
            TName_Banch_Bank.Focus();
            Old_Name_BanchBank = "";
            TTell_Banch_Bank.Text = "";
            TCodeSelf_Banch_Bank.Text = "";
            TFax_Banch_Bank.Text = "";
            TAddress_Banch_Bank.Text = "";
            DGBanch.Enabled = true;
            TSearch_Banch.Enabled = true;

            Action_BanchBank = "New";
        }
        private void btnSave_Banch_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch name must be present and a bank must be selected. The bank with ID 1
                // is refused as a parent.
                if (TName_Banch_Bank.Text.Trim() == "" || cmbBank.SelectedValue == null || int.Parse(cmbBank.SelectedValue.ToString()) == 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".نام بانک و نام شعبه را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Banch_Bank.Focus();
                    return;
                }

                // Hyphens are refused for the same reason as bank names: the branch name is part 1
                // of the '-'-joined account number.
                for (int i = 0; i < TName_Banch_Bank.Text.Length; i++)
                {
                    if (TName_Banch_Bank.Text[i].ToString() == "-")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".مجاز به استفاده از خط زیر در نام شعبه بانک نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TName_Banch_Bank.Focus();
                        TName_Banch_Bank.SelectAll();
                        return;
                    }
                }

                // The selected bank may come from a combo list loaded earlier, so it is checked to
                // still exist.
                dtSearch = banchBank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + cmbBank.SelectedValue);
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".بانک انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Banch_Bank.Focus();
                    return;
                }

                if (Action_BanchBank == "New")
                {
                    // Branch names need to be unique only within one bank. The same name under a
                    // different bank is accepted.
                    dtSearch = banchBank_class.select("select * from tbl_BanchBank where Name_BanchBank=N'" + TName_Banch_Bank.Text.Trim().Replace("'", "''") + "' AND ID_tbl_Bank=" + cmbBank.SelectedValue);
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".نام شعبه بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    banchBank_class._Name_BanchBank = TName_Banch_Bank.Text.Trim();
                    banchBank_class._Code_BanchBank = TCodeSelf_Banch_Bank.Text.Trim();
                    banchBank_class._Address_BanchBank = TAddress_Banch_Bank.Text.Trim();
                    banchBank_class._Tell_BanchBank = TTell_Banch_Bank.Text.Trim();
                    banchBank_class._Fax_BanchBank = TFax_Banch_Bank.Text.Trim();
                    banchBank_class._ID_tbl_Bank = int.Parse(cmbBank.SelectedValue.ToString());

                    banchBank_class.Insert();

                    Load_BanhBank();
                    Clear_BanchBank_TextBoxes();

                    GlobalVars.Update_Action = "ok";
                }
                else if (Action_BanchBank == "Edit")
                {
                    // The parent bank ID is read from the database rather than the grid, so a move
                    // to another bank is detected against the stored value.
                    dtSearch = bank_class.select("select ID_tbl_BanchBank,ID_tbl_Bank from tbl_BanchBank where ID_tbl_BanchBank=" + DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".شعبه بانک توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    string Old_ID_tbl_Bank = dtSearch.Rows[0]["ID_tbl_Bank"].ToString();

                    // As with banks, a name match within the selected bank passes only if it is
                    // the branch being edited.
                    dtSearch = banchBank_class.select("select * from tbl_BanchBank where Name_BanchBank=N'" + TName_Banch_Bank.Text.Trim().Replace("'", "''") + "' AND ID_tbl_Bank=" + cmbBank.SelectedValue);
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".نام شعبه بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        if (dtSearch.Rows[0]["ID_tbl_BanchBank"].ToString() != DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".نام شعبه بانک وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // One instance is reused for every account in the loop.
                    tbl_V_Ch_Class v_class = new tbl_V_Ch_Class();

                    banchBank_class._ID_tbl_BanchBank = int.Parse(DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString());
                    banchBank_class._Name_BanchBank = TName_Banch_Bank.Text.Trim();
                    banchBank_class._Code_BanchBank = TCodeSelf_Banch_Bank.Text.Trim();
                    banchBank_class._Address_BanchBank = TAddress_Banch_Bank.Text.Trim();
                    banchBank_class._Tell_BanchBank = TTell_Banch_Bank.Text.Trim();
                    banchBank_class._Fax_BanchBank = TFax_Banch_Bank.Text.Trim();
                    banchBank_class._ID_tbl_Bank = int.Parse(cmbBank.SelectedValue.ToString());

                    // The branch row is updated first, including its possibly new parent bank,
                    // inside the shared transaction.
                    if (!banchBank_class.Update_Taransaction()) throw new Exception();

                    // Accounts are rebuilt only when the branch name or its parent bank changed. Old_Name_BanchBank
                    // is cleared on reset and is expected to be set when a branch row is chosen.
                    if (Old_Name_BanchBank != TName_Banch_Bank.Text.Trim() || Old_ID_tbl_Bank != cmbBank.SelectedValue.ToString())
                    {
                        // Only accounts attached to this branch are read and rewritten, inside the
                        // same transaction.
                        dtSearch = hesab_class.select_Taransaction("select ID_tbl_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Number_Hesab from tbl_Hesab where ID_tbl_BanchBank=" + int.Parse(DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString()));
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {

                            string[] ff = dtSearch.Rows[i]["Number_Hesab"].ToString().Split('-');
                            // The branch name is part 1 of the '-'-joined account number, part 0
                            // takes the selected bank's name, and parts 2 and 3 are kept. "Melli-Old-123-A" with branch "Central"
                            // becomes "Melli-Central-123-A".
                            Full_Name_Hesab = ((DataRowView)cmbBank.SelectedItem)["Name_Bank"].ToString().Trim() + "-" + TName_Banch_Bank.Text.Trim() + "-" + ff[2] + "-" + ff[3];

                            hesab_class._Number_Hesab = Full_Name_Hesab;
                            hesab_class._ID_tbl_Hesab = int.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            hesab_class._ID_tbl_BanchBank = int.Parse(DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString());

                            // This update writes the new account number for the account.
                            if (!hesab_class.Update_By_ID_tbl_BanchBank_Taransaction()) throw new Exception();
                            // A second statement moves the account to the selected bank, so an
                            // account follows its branch when the branch changes bank.
                            hesab_class.cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = int.Parse(cmbBank.SelectedValue.ToString());
                            hesab_class.cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = int.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            bool Moved_Hesab = hesab_class.docommand1("update tbl_Hesab set ID_tbl_Bank=@_ID_tbl_Bank where ID_tbl_Hesab=@_ID_tbl_Hesab");
                            // The parameters are cleared before the result check, so cmd1 is left
                            // empty for the next pass even when the move fails.
                            hesab_class.cmd1.Parameters.Clear();
                            if (!Moved_Hesab) throw new Exception();
                            // The S2 name and the name stored against the account code are set to
                            // the same rebuilt number, as in the bank edit.
                            s2_class._Name_Hst_S2 = Full_Name_Hesab;
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            if (!s2_class.Update_Name_Hst_S2222_Taransaction()) throw new Exception();

                            v_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = Full_Name_Hesab;
                            v_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtSearch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            if (!v_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction()) throw new Exception();
                        }
                    }
                    // Commits the branch update and all account rewrites together, then nulls
                    // objTrans so the catch does not touch it.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    FarsiMessageBox.MsgBox.ShowMessage(0, @".اطلاعات شعبه بانک با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Load_BanhBank();
                    Clear_BanchBank_TextBoxes();

                    GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // Any failure in the loop rolls back the branch update as well, since all of it
                // shares one transaction.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                // con1 is closed on every exit path.
                DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Reloading before the reset drops any grid changes and shows the stored state again
        /// before the editor returns to "New" mode.
        /// </summary>
        private void btnCancel_Banch_Click(object sender, EventArgs e)
        {
            Load_BanhBank();
            Clear_BanchBank_TextBoxes();
        }
    }
}
