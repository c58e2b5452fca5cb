/*
 * Validates the form's entries before a save and stops at the first failing check, showing a
 * right-aligned warning box and returning false. The checks run in this order: a concurrency check
 * for an existing record, the date, the chosen formula and whether it still exists in
 * tbl_Formol_Tld, the amount, then the account in the first row of dgHesab_Sarbar. After these
 * pass, it checks whether tbl_Send_Tld already refers to this record. Database lookups go through
 * Sarbar_Tolid_class.select into the shared dtSearch field, which each query overwrites. Some grid
 * cells are rewritten with names read from the database, so the grid can change even when
 * validation fails later.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmSarbar_Tld : Form
    {
        #region Check_Data

        /// <summary>
        /// Returns true when saving may go ahead. A true result can still come with the form locked
        /// by the usage check at the end. Any exception thrown inside, such as a parse failure, a
        /// missing grid row or a database error, is shown by the catch block and turned into false.
        /// </summary>
        private Boolean Check_TextBoxs()
        {
            try
            {

                // A positive ID marks a record loaded for editing, so only then is it compared
                // with the dt_Old_Update snapshot. A zero or negative ID skips this check.
                if (ID_tbl_Sarbar_Tld1 > 0)
                {
                    // A false result from Chek_AllReady_Updated for this snapshot and ID rejects
                    // the save, sets both page flags and returns at once. Focus is not moved.
                    if (!Sarbar_Tolid_class.Chek_AllReady_Updated(dt_Old_Update, (long)ID_tbl_Sarbar_Tld1))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".رسید انبار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        return false;
                    }
                }
                // The date text is checked by tarikh_shamsi.Check_Date. On failure, focus goes to
                // the date box and its text is selected so the user can type over it.
                if (!tarikh_shamsi.Check_Date(txtDt_Sarbar_Tld.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Sarbar_Tld.Focus();
                    txtDt_Sarbar_Tld.SelectAll();
                    return false;
                }

                // An empty ID short-circuits before long.Parse runs. Text that is not a number
                // makes long.Parse throw and lands in the catch block. Negative values are
                // rejected here, but zero passes. Focus goes to the visible combo box rather than
                // to the ID text box.
                if (txtID_tbl_Formol_Tld.Text.Trim() == "" || long.Parse(txtID_tbl_Formol_Tld.Text.Trim()) < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".،فرمول تولید انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbFormol_Tld.Focus();
                    cmbFormol_Tld.SelectAll();
                    return false;
                }
                // Parsing and then formatting normalises the ID before it goes into the SQL text.
                // For example, " 007" trims to "007", parses to 7 and is sent as "7". No rows
                // means the formula was removed after it was picked, and focus is left unchanged.
                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + long.Parse(txtID_tbl_Formol_Tld.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فرمول تولید انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Thousands separators are stripped before parsing. For example, "1,250,000"
                // becomes 1250000 and passes, while "0" or "-5" is rejected. Non-numeric text
                // throws and lands in the catch block.
                if (Double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ سربار نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtMblg_Dastmozd_Tld.Focus();
                    txtMblg_Dastmozd_Tld.SelectAll();
                    return false;
                }

                #region Hesab_Sarbar

                // The loop body runs only for i = 0, so only the first grid row is validated. If
                // the grid has no rows, the indexer throws. A null cell Value makes ToString
                // throw. Both cases end in the catch block.
                for (int i = 0; i < 1; i++)
                {
                    // Both the main account code and its name must be non-empty before the code is
                    // looked up.
                    if (dgHesab_Sarbar["Cd_Moen_Sarbar", i].Value.ToString().Trim() == "" || dgHesab_Sarbar["Nam_Moen_Sarbar", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای سربار انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Single quotes in the code are doubled so they stay inside the N'' Unicode
                    // literal. For example, ab'c is sent as N'ab''c'. Tafsir_Pazir is read as
                    // well, to decide whether detail-account checks follow.
                    dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                        + dgHesab_Sarbar["Cd_Moen_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The name cell is overwritten with the name stored for the code, so any name
                    // the user typed is replaced.
                    dgHesab_Sarbar["Nam_Moen_Sarbar", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // Convert.ToBoolean parses the text "True" or "False". Any other text,
                    // including the empty string from a DBNull value, throws and lands in the
                    // catch block. When the flag is false, the detail cells are not checked or
                    // changed at all.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // With both detail cells empty, the row's source table is set to
                        // tbl_Sarfasl and its ID to the main account's ID, so the main account
                        // itself stands as the detail.
                        if (dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim() == "" && dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value.ToString().Trim() == "")
                        {
                            dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value = "tbl_Sarfasl";
                            dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else if ((dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim() != "" && dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value.ToString().Trim() == "")
                            || (dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim() == "" && dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value.ToString().Trim() != ""))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای سربار نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // The hidden Name_tbl_Hesab_Sarbar cell says which table the detail
                            // code belongs to. Each branch checks that the code exists there and
                            // copies that table's display value into Nam_Tafsl_Sarbar.
                            if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای سربار در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // Warehouses are matched on Code_Anbar. The tbl_Sandog, tbl_Hesab,
                                // tbl_SA and tbl_Tankhah branches below instead match their own
                                // Code_Hesab_Sarfasl_Tafsil_* column.
                                dtSearch = Sarbar_Tolid_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // For tbl_Hesab, the text shown as the detail name is the account
                                // number, not a name.
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // tbl_Tankhah has no name column of its own in this query. The
                                // join to tbl_TarafHesab supplies Name_TarafHesab for display.
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                              " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'"
                                    + dgHesab_Sarbar["Cd_Tafsl_Sarbar", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // Unlike the branches above, tbl_TarafHesab and tbl_SayerTafsil
                                // are looked up by the numeric ID in ID_tbl_Hesab_Sarbar, not by
                                // the detail code. A non-numeric ID throws and lands in the catch
                                // block.
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab="
                                    + long.Parse(dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", i].Value.ToString().Trim()).ToString());
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil="
                                    + long.Parse(dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", i].Value.ToString().Trim()).ToString());
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای سربار در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // An unknown table name ends up here and is rejected.
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای سربار نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Check_Used

                // This query runs for every record that reaches it, new or existing. It looks for
                // tbl_Send_Tld rows that reference this record's ID, joined to the fiscal year for
                // the message. The joins through tbl_Formol_Tld and tbl_Sarbar_Tld also require
                // matching rows in those tables, so rows without them are not found.
                dtSearch = Sarbar_Tolid_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                    inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                    inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                    inner join tbl_Sarbar_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                    where tbl_Send_Tld.ID_tbl_Sarbar_Tld=" + ID_tbl_Sarbar_Tld1.ToString());
                // Only the first matching row is reported, even when several rows reference the
                // record.
                if (dtSearch.Rows.Count > 0)
                {
                    // The message is built across lines separated by Environment.NewLine. It
                    // carries the send number and fiscal-year title from that first row.
                    string sp = " از این سربار در فرمول تولید مربوط به " + Environment.NewLine;
                    sp += " ارسال به تولید شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine ;
                    sp += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است " + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, sp, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // In the used case, both page flags are set as in the concurrency failure. The
                    // save button and the editable inputs are then disabled or made read-only, but
                    // the method returns true rather than false.
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    btnSave.Enabled = false;
                    cmbFormol_Tld.Enabled = false;
                    dgHesab_Sarbar.Enabled = false;
                    txtTedad_Formol_Tld.ReadOnly = true;
                    txtDt_Sarbar_Tld.Enabled = false;
                    txtMblg_Dastmozd_Tld.ReadOnly = true;
                    txtRate1.ReadOnly = true;
                    txtRate2.ReadOnly = true;
                    txtRate3.ReadOnly = true;
                    txtRate4.ReadOnly = true;
                    rdoActive.Enabled = false;
                    rdoPassive.Enabled = false;
                    return true;
                }

                #endregion

                // Reached only when every check passed and no tbl_Send_Tld row refers to this
                // record.
                return true;
            }
            catch (Exception ss)
            {
                // The exception's own message is shown, for example the text of a FormatException
                // from one of the Parse calls, and the method returns false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
