/*
 * Event handlers for two sections of a bank setup form: bank branches and account types. The
 * branch grid selects a branch for editing or deletes it once reference checks pass, and the
 * account-type section loads, saves, searches and deletes types. Saving a renamed type also
 * rewrites every account number that embeds the type name, and all of those writes are committed
 * or rolled back together. The handlers share the scratch table dtSearch, the Action_* mode
 * strings ("New"/"Edit"), the RowIndex_* fields and the Old_Name_* fields. A grid click sets edit
 * mode and the row index, a later save reads them, and the Clear_* methods reset the mode to
 * "New".
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;
using System.Media;
using CrystalDecisions.Shared;
using System.Collections.Generic;
using System.Linq;
using TINYLib;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        /// <summary>
        /// A click in a cell of the delete column deletes that row's branch after checks, and a
        /// click in any other cell loads the branch into the edit fields. The branch with ID 1 is
        /// refused for both.
        /// </summary>
        private void DGBanch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1, and an empty grid has no current row, so both
                // return here before CurrentRow is read.
                if (DGBanch.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // This check and most lookups below read the ID from DGBanch.CurrentRow rather
                // than from e.RowIndex.
                if (int.Parse(DGBanch["ID_tbl_BanchBank", DGBanch.CurrentRow.Index].Value.ToString()) == 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به ویرایش و یا حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Re-reads the ID from the database, so a branch removed elsewhere after the grid
                // was filled is reported here instead of being edited or deleted.
                dtSearch = bank_class.select("select ID_tbl_BanchBank from tbl_BanchBank where ID_tbl_BanchBank=" + DGBanch["ID_tbl_BanchBank", DGBanch.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شعبه بانک توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                int id_banchbank = int.Parse(DGBanch["ID_tbl_BanchBank", DGBanch.CurrentRow.Index].Value.ToString());
                // Whether the delete cell of the current row is selected decides between the
                // delete path and the edit path.
                if (DGBanch["clmDel_BanchBank", DGBanch.CurrentRow.Index].Selected)
                {
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The delete path runs only when the dialog returns DialogResult.No. The
                    // captions passed to FarsiMessageBox decide which button produces that result.
                    if (dr == DialogResult.No)
                    {
                        // Reference checks run in order: counterparties, received cheques, then
                        // accounts. The first table that still uses the branch stops the delete,
                        // and its first matching row is quoted in the message.
                        dtSearch = bank_class.select("select Name_TarafHesab from tbl_TarafHesab where ID_tbl_BanchBank=" + id_banchbank.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این شعبه بانک نمی باشید، از این شعبه بانک در تعریف طرفحساب  " +
                                                               dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = bank_class.select("select ID_tbl_DA from tbl_Daryaft_Chek where ID_tbl_BanchBank=" + id_banchbank.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این شعبه بانک نمی باشید، از این شعبه در چک دریافتنی(برگه دریافت) به شماره  " +
                                                               dtSearch.Rows[0]["ID_tbl_DA"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = bank_class.select("select Number_Hesab from tbl_Hesab where ID_tbl_BanchBank=" + int.Parse(DGBanch["ID_tbl_BanchBank", DGBanch.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این شعبه بانک نمی باشید، از این شعبه در تعریف حساب بنام:  " +
                                                               dtSearch.Rows[0]["Number_Hesab"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Deletion is reached only when all three checks came back empty. The grid
                        // row is removed, then Load_BanhBank refills the grid from the database.
                        banchBank_class._ID_tbl_BanchBank = int.Parse(DGBanch["ID_tbl_BanchBank", DGBanch.CurrentRow.Index].Value.ToString());
                        banchBank_class.Delete();
                        DataGridViewRow dgvrow = DGBanch.Rows[DGBanch.CurrentRow.Index];
                        DGBanch.Rows.Remove(dgvrow);

                        Load_BanhBank();
                        Clear_BanchBank_TextBoxes();

                        // Flags a completed change in the shared GlobalVars. Every successful
                        // write in this file sets this flag.
                        GlobalVars.Update_Action = "ok";
                    }
                }
                else
                {
                    // Keeps the selected row index, because the grid is disabled below and the row
                    // can no longer be found from a click.
                    RowIndex_DGBanch_Bank = e.RowIndex;

                    // Loads the branch from the database rather than from grid cells. The join
                    // supplies ID_tbl_Bank, which picks the matching entry in cmbBank.
                    dtSearch = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank where ID_tbl_BanchBank=" +
                                                      int.Parse(DGBanch["ID_tbl_BanchBank", RowIndex_DGBanch_Bank].Value.ToString()));
                    TName_Banch_Bank.Text = dtSearch.Rows[0]["Name_BanchBank"].ToString();
                    // Keeps the name as loaded, so later code can tell whether the user changed
                    // it.
                    Old_Name_BanchBank = dtSearch.Rows[0]["Name_BanchBank"].ToString();
                    TTell_Banch_Bank.Text = dtSearch.Rows[0]["Tell_BanchBank"].ToString();
                    TCodeSelf_Banch_Bank.Text = dtSearch.Rows[0]["Code_BanchBank"].ToString();
                    TFax_Banch_Bank.Text = dtSearch.Rows[0]["Fax_BanchBank"].ToString();
                    TAddress_Banch_Bank.Text = dtSearch.Rows[0]["Address_BanchBank"].ToString();
                    cmbBank.SelectedValue = int.Parse(dtSearch.Rows[0]["ID_tbl_Bank"].ToString());

                    // The grid and the search box are disabled so the selection cannot change
                    // while the branch is being edited.
                    DGBanch.Enabled = false;
                    TSearch_Banch.Enabled = false;

                    Action_BanchBank = "Edit";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the 1-based row position into column 0 each time a cell in the row is formatted;
        /// for example, the fifth row shows 5. The number is recomputed from the index, so it stays
        /// in sequence after filtering.
        /// </summary>
        private void DGBanch_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGBanch.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }

        /// <summary>
        /// Rebinds the branch grid on every keystroke in the search box, then reapplies the
        /// permission lock.
        /// </summary>
        private void TSearch_Banch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only box lists all branches joined with their banks.
                if (TSearch_Banch.Text.Trim() == "")
                {
                    dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank");
                    DGBanch.DataSource = dtBanch_Bank;
                }
                else
                {
                    // Index 0 searches by bank name, 1 by branch name and 2 by address. With any
                    // other index, dtBanch_Bank keeps its previous table and is rebound unchanged.
                    // Single quotes are doubled so the text stays inside the N'…' literal (ab'c
                    // becomes ab''c), and the % on both sides matches the text anywhere in the
                    // column.
                    if (cmbType_Search_BanchBank.SelectedIndex == 0)
                        dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank where tbl_Bank.Name_Bank LIKE N'%" +
                                                              TSearch_Banch.Text.Trim().Replace("'", "''") + "%'");
                    else if (cmbType_Search_BanchBank.SelectedIndex == 1)
                        dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank where Name_BanchBank LIKE N'%" +
                                                              TSearch_Banch.Text.Trim().Replace("'", "''") + "%'");
                    else if (cmbType_Search_BanchBank.SelectedIndex == 2)
                        dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank INNER JOIN tbl_Bank ON tbl_BanchBank.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank where Address_BanchBank LIKE N'%" +
                                                              TSearch_Banch.Text.Trim().Replace("'", "''") + "%'");

                    DGBanch.DataSource = dtBanch_Bank;
                }

                // This check runs after every search. When no permission row comes back for this
                // item, save, export and the grid are disabled, so a new search cannot leave them
                // enabled.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmBanch_Bank_Manage");
                if (dr == null)
                {
                    btnSave_Banch.Enabled = false;
                    btnExport_Excel_Banch.Enabled = false;
                    DGBanch.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows a tooltip naming the Ctrl+E export shortcut.
        /// </summary>
        private void btnExport_Excel_Banch_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست شعب بانک ها Ctrl+E", btnExport_Excel_Banch);
        }

        /// <summary>
        /// Enter moves focus along a fixed chain: bank combo, name, phone, code, fax, address, then
        /// the save button.
        /// </summary>
        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TName_Banch_Bank.Focus();
            }
        }

        private void TName_Banch_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TTell_Banch_Bank.Focus();
            }
        }

        private void TTell_Banch_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TCodeSelf_Banch_Bank.Focus();
            }
        }

        private void TCodeSelf_Banch_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TFax_Banch_Bank.Focus();
            }
        }

        private void TFax_Banch_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TAddress_Banch_Bank.Focus();
            }
        }

        /// <summary>
        /// The last step of the Enter chain lands on the save button, so a second Enter clicks it.
        /// </summary>
        private void TAddress_Banch_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave_Banch.Focus();
            }
        }

        /// <summary>
        /// Refills the account-type grid with every row of tbl_TypeHesab. Errors are shown, not
        /// thrown, so callers go on to their next step.
        /// </summary>
        private void Load_Type_Hesab()
        {
            try
            {
                dtType_Hesab = typeHesab_class.select("select * from tbl_TypeHesab");
                DGType_Hesab.DataSource = dtType_Hesab;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Returns the type section to "New" mode. It clears the stored old name and re-enables the
        /// grid and search box that an edit selection disabled.
        /// </summary>
        private void Clear_Type_Hesab_TextBoxes()
        {
            TName_Type_Hesab.Text = "";
            TName_Type_Hesab.Focus();
            Old_Name_TypeHesab = "";

            DGType_Hesab.Enabled = TSearch_Type_Hesab.Enabled = true;

            Action_TypeHesab = "New";
        }

        /// <summary>
        /// In "New" mode it checks for a duplicate and inserts. In "Edit" mode it confirms the row
        /// still exists and checks for duplicates, then updates the type. If the name changed, it
        /// rewrites the type segment of every account of that type and the two dependent name
        /// records. All of the edit-mode writes are committed together as one transaction.
        /// </summary>
        private void btnSave_Type_Hesab_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only name is rejected before any query runs.
                if (TName_Type_Hesab.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب را وارد نمایید", "هشدار", "تایید", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Type_Hesab.Focus();
                    return;
                }
                // '-' is refused because account numbers are stored as dash-separated segments
                // with the type name as the third segment. A dash inside the name would add a
                // segment and shift every later split.
                for (int i = 0; i < TName_Type_Hesab.Text.Length; i++)
                {
                    if (TName_Type_Hesab.Text[i].ToString() == "-")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به استفاده از خط زیر در نوع حساب نمی باشید", "!خطا", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TName_Type_Hesab.Focus();
                        TName_Type_Hesab.SelectAll();
                        return;
                    }
                }

                // Action_TypeHesab is "New" unless a grid click set it to "Edit". Any other value
                // makes the save do nothing.
                if (Action_TypeHesab == "New")
                {
                    // Exact match on the trimmed name, with quotes doubled as in the search
                    // handlers.
                    dtSearch = typeHesab_class.select("select * from tbl_TypeHesab where TypeHesab=N'" + TName_Type_Hesab.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    typeHesab_class._TypeHesab = TName_Type_Hesab.Text.Trim();
                    typeHesab_class.Insert();

                    Load_Type_Hesab();
                    Clear_Type_Hesab_TextBoxes();

                    GlobalVars.Update_Action = "ok";
                }
                else if (Action_TypeHesab == "Edit")
                {
                    // Uses the row index stored when the type was selected, because the grid has
                    // been disabled since then.
                    dtSearch = typeHesab_class.select("select ID_tbl_TypeHesab from tbl_TypeHesab where ID_tbl_TypeHesab=" +
                                                      DGType_Hesab["ID_tbl_TypeHesab", RowIndex_DGType_Hesab].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // One match is allowed only when it is the row being edited. For example,
                    // while editing ID 7, a match on ID 7 alone passes, a match on ID 9 is
                    // rejected, and two or more matches are rejected outright.
                    dtSearch = typeHesab_class.select("select * from tbl_TypeHesab where TypeHesab=N'" + TName_Type_Hesab.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ". نوع حساب وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        if (dtSearch.Rows[0]["ID_tbl_TypeHesab"].ToString() != DGType_Hesab["ID_tbl_TypeHesab", RowIndex_DGType_Hesab].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب وارد شده قبلا به ثبت رسیده است", "هشدار", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // One instance is created per save and reused for each account in the loop
                    // below.
                    tbl_V_Ch_Class tbl_V_Ch_class = new tbl_V_Ch_Class();

                    typeHesab_class._TypeHesab = TName_Type_Hesab.Text.Trim();
                    typeHesab_class._ID_tbl_TypeHesab = int.Parse(DGType_Hesab["ID_tbl_TypeHesab", RowIndex_DGType_Hesab].Value.ToString());

                    // A false result from any transactional write is turned into an exception, so
                    // the catch block can roll back everything written so far.
                    if (!typeHesab_class.Update_Taransaction())
                        throw new Exception();

                    // If the name is unchanged from the one loaded at selection, only the type row
                    // is updated and the account loop is skipped.
                    if (Old_Name_TypeHesab != TName_Type_Hesab.Text.Trim())
                    {
                        // Fetches every account of this type with its ID, ledger code and composed
                        // number.
                        dtSearch = hesab_class.select_Taransaction("select ID_tbl_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Number_Hesab from tbl_Hesab where ID_tbl_TypeHesab=" +
                                                                   int.Parse(DGType_Hesab["ID_tbl_TypeHesab", RowIndex_DGType_Hesab].Value.ToString()));
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Example: the number A-B-Old-D with new name New splits into [A, B,
                            // Old, D] and is rebuilt as A-B-New-D. Only segments 0, 1 and 3 are
                            // kept, so a fifth segment would be dropped. Fewer than four segments
                            // throws IndexOutOfRangeException, which rolls the whole save back.
                            String[] ArrayName = dtSearch.Rows[i]["Number_Hesab"].ToString().Split('-');
                            Full_Name_Hesab = ArrayName[0] + "-" + ArrayName[1] + "-" + TName_Type_Hesab.Text.Trim() + "-" + ArrayName[3];

                            // Writes the rebuilt number back to this account row.
                            hesab_class._Number_Hesab = Full_Name_Hesab;
                            hesab_class._ID_tbl_Hesab = int.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            hesab_class._ID_tbl_TypeHesab = int.Parse(DGType_Hesab["ID_tbl_TypeHesab", RowIndex_DGType_Hesab].Value.ToString());

                            if (!hesab_class.Update_By_ID_ID_tbl_TypeHesab_Taransaction())
                                throw new Exception();

                            // Gives the same name to the s2 record whose owner is this tbl_Hesab
                            // row, matched by table name and account ID.
                            s2_class._Name_Hst_S2 = Full_Name_Hesab;
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab"].ToString());
                            if (!s2_class.Update_Name_Hst_S2222_Taransaction())
                                throw new Exception();

                            // Gives the same name to the cheque records matched by this account's
                            // ledger code.
                            tbl_V_Ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = Full_Name_Hesab;
                            tbl_V_Ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtSearch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            if (!tbl_V_Ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction())
                                throw new Exception();
                        }
                    }

                    // The transaction is committed, disposed and set to null. The catch block
                    // relies on the null to know there is nothing left to roll back.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Only the edit path shows a success message; the new path just reloads and
                    // clears.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات نوع حساب با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    Load_Type_Hesab();
                    Clear_Type_Hesab_TextBoxes();

                    GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // The error is shown first, then a rollback runs only if DataAccessLayer.objTrans
                // is still non-null.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every exit from the save, including the early
                // returns after failed validation.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Discards the current input by reloading the grid and returning to "New" mode.
        /// </summary>
        private void btnCancel_Type_Hesab_Click(object sender, EventArgs e)
        {
            Load_Type_Hesab();
            Clear_Type_Hesab_TextBoxes();
        }

        /// <summary>
        /// Follows the same flow as the branch grid: ID 1 is refused, existence is rechecked, the
        /// delete cell deletes after reference checks, and any other cell selects the type for
        /// editing.
        /// </summary>
        private void DGType_Hesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGType_Hesab.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                if (int.Parse(DGType_Hesab["ID_tbl_TypeHesab", DGType_Hesab.CurrentRow.Index].Value.ToString()) == 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به ویرایش و یا حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                dtSearch = typeHesab_class.select("select ID_tbl_TypeHesab from tbl_TypeHesab where ID_tbl_TypeHesab=" +
                                                 DGType_Hesab["ID_tbl_TypeHesab", DGType_Hesab.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (DGType_Hesab["clmDel_Type_Hesab", DGType_Hesab.CurrentRow.Index].Selected)
                {
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // As with branches, deletion proceeds only on DialogResult.No.
                    if (dr == DialogResult.No)
                    {
                        // Checks counterparties, then accounts. The first one found blocks the
                        // delete and is quoted in the message.
                        dtSearch = typeHesab_class.select("select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TypeHesab=" +
                                                          int.Parse(DGType_Hesab["ID_tbl_TypeHesab", DGType_Hesab.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این نوع حساب نمی باشید، از این نوع حساب در تعریف طرفحساب  " +
                                                               dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = typeHesab_class.select("select Number_Hesab from tbl_Hesab where ID_tbl_TypeHesab=" +
                                                          int.Parse(DGType_Hesab["ID_tbl_TypeHesab", DGType_Hesab.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این نوع حساب نمی باشید، از این نوع حساب در تعریف حساب بنام:  " +
                                                               dtSearch.Rows[0]["Number_Hesab"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Reached only when neither check found a reference. The grid row is
                        // removed and then the grid is reloaded from the database.
                        typeHesab_class._ID_tbl_TypeHesab = int.Parse(DGType_Hesab["ID_tbl_TypeHesab", DGType_Hesab.CurrentRow.Index].Value.ToString());
                        typeHesab_class.Delete();
                        DataGridViewRow dgvrow = DGType_Hesab.Rows[DGType_Hesab.CurrentRow.Index];
                        DGType_Hesab.Rows.Remove(dgvrow);

                        Load_Type_Hesab();
                        Clear_Type_Hesab_TextBoxes();

                        GlobalVars.Update_Action = "ok";
                    }
                }
                else
                {
                    // The name comes from the grid cell, not from the database. The copy kept in
                    // Old_Name_TypeHesab is what the save compares against to decide whether to
                    // rewrite account numbers. The grid and search box stay disabled until
                    // Clear_Type_Hesab_TextBoxes re-enables them.
                    RowIndex_DGType_Hesab = e.RowIndex;
                    TName_Type_Hesab.Text = DGType_Hesab["TypeHesab", RowIndex_DGType_Hesab].Value.ToString();
                    Old_Name_TypeHesab = DGType_Hesab["TypeHesab", RowIndex_DGType_Hesab].Value.ToString();

                    DGType_Hesab.Enabled = TSearch_Type_Hesab.Enabled = false;

                    Action_TypeHesab = "Edit";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same 1-based numbering as the branch grid, written into column 0.
        /// </summary>
        private void DGType_Hesab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGType_Hesab.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }

        /// <summary>
        /// Filters account types by substring on every keystroke, then reapplies the lock for the
        /// "itmType_Manage" permission.
        /// </summary>
        private void TSearch_Type_Hesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSearch_Type_Hesab.Text.Trim()=="")
                {
                    dtType_Hesab = typeHesab_class.select("select * from tbl_TypeHesab");
                    DGType_Hesab.DataSource = dtType_Hesab;
                }
                else
                {
                    dtType_Hesab = typeHesab_class.select("select * from tbl_TypeHesab where TypeHesab LIKE N'%" +
                                                           TSearch_Type_Hesab.Text.Trim().Replace("'", "''") + "%'");
                    DGType_Hesab.DataSource = dtType_Hesab;
                }

                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmType_Manage");
                if (dr == null)
                {
                    btnSave_Type_Hesab.Enabled = false;
                    btnExport_Excel_Type_Hesab.Enabled = false;
                    DGType_Hesab.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows a tooltip naming the Ctrl+E export shortcut.
        /// </summary>
        private void btnExport_Excel_Type_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست نوع حساب ها Ctrl+E", btnExport_Excel_Type_Hesab);
        }
    }
}
