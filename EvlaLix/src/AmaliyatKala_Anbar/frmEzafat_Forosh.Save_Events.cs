/*
 * Saves the extra income and income-cost lines of an invoice from the DGHazine grid, and keeps
 * several amount boxes formatted with thousands separators. On save, pending grid edits are
 * flushed and the accounts checked. The invoice's stored lines are then removed, and each
 * qualifying row is copied field by field onto the shared hazine_class object and inserted. All of
 * this runs in the transaction held in DataAccessLayer.objTrans, which is committed at the end or
 * rolled back on any exception. hazine_class, dtSearch, dtFactor and the loop counter i are
 * form-level state reused from row to row; Escape closes the form, Ctrl+S saves, and closing
 * disposes the two data tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaces all stored income lines of the invoice identified by ID_tbl_f1 and Type_tbl_f1
        /// with the qualifying grid rows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the grid's end-edit handler directly, with null sender and arguments,
                // before any cell value is read.
                DGHazine_CellEndEdit(null,null);
                // Moving focus to the invoice amount box takes focus off the grid, so the cell
                // being edited is ended before its value is read.
                txtMablagh_Factor.Focus();
                // A failed account check returns before the delete, so the stored lines stay
                // untouched and no transaction is involved.
                if (!Check_Hesab_Hazaine()) return;
                // Set to true once at least one row has been inserted; only then is the success
                // message shown.
                bool bl = false;
                // The invoice key must be set before the delete, which selects the lines to remove
                // by this ID and type.
                hazine_class._ID_tbl_F = this.ID_tbl_f1;
                hazine_class._Type_tbl_F = this.Type_tbl_f1;
                // All stored lines of this invoice are deleted before any row is checked, so a
                // save where no row qualifies leaves the invoice with no lines and shows no
                // message. The delete and the inserts share one transaction, so a row that fails
                // puts the stored lines back.
                if (!hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) { throw new Exception(); }
                // i is a form field, not a local, so its value remains after the loop.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // A row counts only if it has a table name, an account ID other than "0", at
                    // least one of P_User or P_Sh true, and an income amount above zero once
                    // commas are removed ("1,250" gives 1250); other rows are skipped without any
                    // message.
                    if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() != "" &&
                        DGHazine["ID_tbl_Hesab_DarAmad", i].Value.ToString().Trim() != "0" &&
                        (DGHazine["P_User", i].Value != null || DGHazine["P_Sh", i].Value != null) &&
                        (Convert.ToBoolean(DGHazine["P_User", i].Value.ToString()) || Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString())) &&
                        double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // The ledger account is looked up only when the row carries a ledger code.
                        if (DGHazine["Cd_Moen_DarAmad", i].Value.ToString().Trim() != "")
                        {
                            hazine_class._Cd_Moen_DarAmad = DGHazine["Cd_Moen_DarAmad", i].Value.ToString();
                            hazine_class._Cd_Tafsl_DarAmad = DGHazine["Cd_Tafsl_DarAmad", i].Value.ToString();
                            // Finds the ledger account by its code; single quotes in the code are
                            // doubled so the value stays inside the SQL string literal.
                            dtSearch = hazine_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_DarAmad", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // When the ledger account takes no detail level (Tafsir_Pazir false),
                            // the line is posted to the ledger account itself: the detail code is
                            // cleared and tbl_Sarfasl with its ID replaces the grid's table name
                            // and ID.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                hazine_class._Cd_Tafsl_DarAmad = "";
                                hazine_class._Name_tbl_Hesab_DarAmad = "tbl_Sarfasl";
                                hazine_class._ID_tbl_Hesab_DarAmad = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                hazine_class._Name_tbl_Hesab_DarAmad = DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString();
                                hazine_class._ID_tbl_Hesab_DarAmad = long.Parse(DGHazine["ID_tbl_Hesab_DarAmad", i].Value.ToString());
                            }
                        }
                        // Foreign-currency case, taken only for tbl_FF or tbl_PF invoices whose
                        // ID_tbl_Arz is not "0": the grid amount is in the foreign currency, the
                        // stored amount is that figure times Mbg_Arz, and the _Az field keeps the
                        // grid figure. With 100 in the grid and Mbg_Arz 42000, _Mbg_DarAmad is
                        // 4,200,000 and _Mbg_DarAmad_Az is 100.
                        if ((Type_tbl_f1 == "tbl_FF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0") || (Type_tbl_f1 == "tbl_PF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0"))
                        {
                            hazine_class._Mbg_DarAmad = double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(dtFactor.Rows[0]["Mbg_Arz"].ToString());
                            hazine_class._Mbg_DarAmad_Az = double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_Maliyat_DarAmad = double.Parse(DGHazine["Mbg_Maliyat_DarAmad", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(dtFactor.Rows[0]["Mbg_Arz"].ToString());
                            hazine_class._Mbg_Maliyat_DarAmad_Az = double.Parse(DGHazine["Mbg_Maliyat_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            // The tax percentage is stored as entered, without the rate.
                            hazine_class._Darsad_Maliyat_DarAmad = double.Parse(DGHazine["Darsad_Maliyat_DarAmad", i].Value.ToString().Trim().Replace(",", ""));

                        }
                        else
                        {
                            // The grid amounts are used as they are, and the foreign-currency
                            // fields are set to zero.
                            hazine_class._Mbg_DarAmad = double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_DarAmad_Az = 0;
                            hazine_class._Mbg_Maliyat_DarAmad = double.Parse(DGHazine["Mbg_Maliyat_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_Maliyat_DarAmad_Az = 0;
                            hazine_class._Darsad_Maliyat_DarAmad = double.Parse(DGHazine["Darsad_Maliyat_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                        }
                        hazine_class._P_User = Convert.ToBoolean(DGHazine["P_User", i].Value.ToString());
                        hazine_class._P_Sh = Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString());

                        // The cost-side fields are reset for every row, so a row without a cost
                        // ledger code is stored with an empty cost account and counterparty zero
                        // instead of values left from the previous row.
                        hazine_class._Cd_Moen_Bahaye_DarAmad = "";
                        hazine_class._Cd_Tafsl_Bahaye_DarAmad = "";
                        hazine_class._Name_tbl_Hesab_Bahaye_DarAmad = "";
                        hazine_class._ID_tbl_Hesab_Bahaye_DarAmad = 0;
                        hazine_class._Mbg_Bahaye_DarAmad = 0;
                        hazine_class._Mbg_Bahaye_DarAmad_Az = 0;
                        hazine_class._Mbg_Maliyat_Bahaye_DarAmad = 0;
                        hazine_class._Mbg_Maliyat_Bahaye_DarAmad_Az = 0;
                        hazine_class._Darsad_Maliyat_Bahaye_DarAmad = 0;
                        hazine_class._ID_tbl_TarafHesab = 0;
                        // The same ledger lookup and detail-level rule as on the income side,
                        // applied to the cost account.
                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", i].Value.ToString().Trim() != "")
                        {
                            hazine_class._Cd_Moen_Bahaye_DarAmad = DGHazine["Cd_Moen_Bahaye_DarAmad", i].Value.ToString();
                            hazine_class._Cd_Tafsl_Bahaye_DarAmad = DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value.ToString();
                            dtSearch = hazine_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bahaye_DarAmad", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                hazine_class._Cd_Tafsl_Bahaye_DarAmad = "";
                                hazine_class._Name_tbl_Hesab_Bahaye_DarAmad = "tbl_Sarfasl";
                                hazine_class._ID_tbl_Hesab_Bahaye_DarAmad = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                hazine_class._Name_tbl_Hesab_Bahaye_DarAmad = DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString();
                                hazine_class._ID_tbl_Hesab_Bahaye_DarAmad = long.Parse(DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString());
                            }
                        }

                        // The same currency conversion as for income: grid figures times Mbg_Arz,
                        // with the grid figures kept in the _Az fields.
                        if ((Type_tbl_f1 == "tbl_FF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0") || (Type_tbl_f1 == "tbl_PF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0"))
                        {
                            hazine_class._Mbg_Bahaye_DarAmad = double.Parse(DGHazine["Mbg_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(dtFactor.Rows[0]["Mbg_Arz"].ToString());
                            hazine_class._Mbg_Bahaye_DarAmad_Az = double.Parse(DGHazine["Mbg_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_Maliyat_Bahaye_DarAmad = double.Parse(DGHazine["Mbg_Maliyat_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(dtFactor.Rows[0]["Mbg_Arz"].ToString());
                            hazine_class._Mbg_Maliyat_Bahaye_DarAmad_Az = double.Parse(DGHazine["Mbg_Maliyat_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Darsad_Maliyat_Bahaye_DarAmad = double.Parse(DGHazine["Darsad_Maliyat_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                        }
                        else
                        {
                            hazine_class._Mbg_Bahaye_DarAmad = double.Parse(DGHazine["Mbg_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_Bahaye_DarAmad_Az = 0;
                            hazine_class._Mbg_Maliyat_Bahaye_DarAmad = double.Parse(DGHazine["Mbg_Maliyat_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                            hazine_class._Mbg_Maliyat_Bahaye_DarAmad_Az = 0;
                            hazine_class._Darsad_Maliyat_Bahaye_DarAmad = double.Parse(DGHazine["Darsad_Maliyat_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", ""));
                        }
                        // The counterparty stays zero unless the grid cell holds text, which must
                        // then parse as a long.
                        hazine_class._ID_tbl_TarafHesab = 0;
                        if (DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value.ToString() != "")
                            hazine_class._ID_tbl_TarafHesab = long.Parse(DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value.ToString());
                        // The invoice key is set again before each insert so that every line is
                        // tied to this invoice.
                        hazine_class._ID_tbl_F = this.ID_tbl_f1;
                        hazine_class._Type_tbl_F = this.Type_tbl_f1;
                        // A failed insert throws a plain Exception, which sends control to the
                        // catch block; there the whole transaction, including the delete, is
                        // rolled back.
                        if (!hazine_class.Insert_Taransaction()) { throw new Exception(); }
                        bl = true;
                    }
                }
                // The shared transaction is committed, disposed and set to null, so the null check
                // in the catch block finds no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The success message appears only if at least one row was inserted.
                if (bl==true)
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                
            }
            catch (Exception EX)
            {
                // Shows the exception text; for the exceptions thrown after a failed delete or
                // insert, this is the default Exception message. The rollback runs only after the
                // message box is closed.
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
        }

        /// <summary>
        /// Reformats the invoice amount with thousands separators as it is typed: "1234567" becomes
        /// "1,234,567", and "12.6" becomes "13" because "#,0" rounds away fractions. Setting Text
        /// raises TextChanged again, but the nested call produces the same text.
        /// </summary>
        private void txtMablagh_Factor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMablagh_Factor.Text != string.Empty)
                {
                    // Text that does not parse throws, shows the error message and is left as
                    // typed.
                    txtMablagh_Factor.Text = double.Parse(txtMablagh_Factor.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Setting Text moves the caret to the start, so it is put back at the end to
                    // let typing continue.
                    txtMablagh_Factor.Select(txtMablagh_Factor.TextLength, 0);
                }
                else txtMablagh_Factor.Text = "0";

            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Income amount box, formatted with the same thousands-separator, caret-to-end and
        /// empty-to-"0" rules as the invoice amount.
        /// </summary>
        private void txtMbg_DarAmad_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMbg_DarAmad.Text != string.Empty)
                {
                    txtMbg_DarAmad.Text = double.Parse(txtMbg_DarAmad.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtMbg_DarAmad.Select(txtMbg_DarAmad.TextLength, 0);
                }
                else txtMbg_DarAmad.Text = "0";

            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Income tax amount box, formatted the same way.
        /// </summary>
        private void txtMbg_Maliyat_DarAmad_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMbg_Maliyat_DarAmad.Text != string.Empty)
                {
                    txtMbg_Maliyat_DarAmad.Text = double.Parse(txtMbg_Maliyat_DarAmad.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtMbg_Maliyat_DarAmad.Select(txtMbg_Maliyat_DarAmad.TextLength, 0);
                }
                else txtMbg_Maliyat_DarAmad.Text = "0";

            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        

        /// <summary>
        /// Cost amount box, formatted the same way.
        /// </summary>
        private void txtMbg_Bahaye_DarAmad_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMbg_Bahaye_DarAmad.Text != string.Empty)
                {
                    txtMbg_Bahaye_DarAmad.Text = double.Parse(txtMbg_Bahaye_DarAmad.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtMbg_Bahaye_DarAmad.Select(txtMbg_Bahaye_DarAmad.TextLength, 0);
                }
                else txtMbg_Bahaye_DarAmad.Text = "0";

            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cost tax amount box, formatted the same way.
        /// </summary>
        private void txtMbg_Maliyat_Bahaye_DarAmad_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMbg_Maliyat_Bahaye_DarAmad.Text != string.Empty)
                {
                    txtMbg_Maliyat_Bahaye_DarAmad.Text = double.Parse(txtMbg_Maliyat_Bahaye_DarAmad.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtMbg_Maliyat_Bahaye_DarAmad.Select(txtMbg_Maliyat_Bahaye_DarAmad.TextLength, 0);
                }
                else txtMbg_Maliyat_Bahaye_DarAmad.Text = "0";

            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows the tooltip over the add-row button while the pointer rests on it.
        /// </summary>
        private void btnAdd_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ایجاد ردیف جدید", btnAdd_Row_Hazine);
        }

        /// <summary>
        /// Shows the tooltip over the delete-row button.
        /// </summary>
        private void btnDel_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف ردیف", btnDel_Row_Hazine);
        }

        /// <summary>
        /// Escape closes the form, and Ctrl+S runs the save handler only while the save button is
        /// enabled.
        /// </summary>
        private void frmEzafat_Forosh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S or Ctrl+Alt+S does not
            // save.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null,null);
        }

        /// <summary>
        /// Releases the two form-level tables when the form closes; both must exist by then, or
        /// Dispose on null throws.
        /// </summary>
        private void frmEzafat_Forosh_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSearch.Dispose();
            dtFactor.Dispose();
        }

        /// <summary>
        /// Standard form dispose pattern: the designer components container is disposed only on an
        /// explicit dispose, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
