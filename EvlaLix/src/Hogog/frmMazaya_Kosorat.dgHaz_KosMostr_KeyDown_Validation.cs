/*
 * Handles key presses in the dgHaz_KosMostr grid and validates the header fields before a save.
 * When the current row's Moen code or name cell is selected, the handler opens the Moen search
 * dialog, writes back whatever GlobalVars holds afterwards and checks that code against
 * tbl_Sarfasl. When a Tafsl cell is selected, it opens the Tafsil2 dialog only if the row's Moen
 * account has Tafsir_Pazir set. Both dialogs exchange data through GlobalVars fields that are set
 * before ShowDialog and read after it returns, so that order must be kept. Check_Valid_Values2
 * returns false at the first failing rule for code, name, record existence or name uniqueness,
 * after showing a warning.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {

        /// <summary>
        /// The handler never reads e, so any key pressed while a Moen or Tafsl cell of the current
        /// row is selected starts the lookup. Every cell is addressed through CurrentRow.Index.
        /// With no current row, or a null cell value, the first access throws and the catch at the
        /// end shows the exception message instead.
        /// </summary>
        private void dgHaz_KosMostr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true || dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                {
                    // The current code and name are placed in GlobalVars before the dialog opens.
                    // After it closes the same two fields are read back as the chosen account, so
                    // if the dialog leaves them untouched the row keeps its values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();

                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The third argument is the only difference from the name branch below:
                        // Focus_On_Code here and Focus_On_Name there, chosen by which of the two
                        // cells is selected.
                        Search_Select.frmSearch_Select_Moein frmSSelM = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSSelM.StartPosition = FormStartPosition.CenterParent; frmSSelM.ShowDialog();
                    }
                    else
                        if (dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSSelM = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSSelM.StartPosition = FormStartPosition.CenterParent; frmSSelM.ShowDialog();
                    }

                    // This runs before the Moen cells are overwritten, so it compares the old cell
                    // code with the dialog's result. A different account makes the Tafsl cells
                    // stale, so they are cleared. Example: the cell holds 1101 and the dialog
                    // returns 1102, so both Tafsl cells become empty.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog resets the whole account reference. All Moen
                    // and Tafsl cells become empty, Name_tbl_Hesab becomes empty and the ID
                    // becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";

                        dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code stays inside the N'...' literal;
                        // for example, 11'2 is sent as 11''2. Only the first returned row is used
                        // below.
                        dtSearch = KosMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // A found ledger is recorded as a tbl_Sarfasl reference when the row
                            // has no detail account. If none is
                            // found, only a warning is shown, and the code and name written just
                            // above stay in the row.
                            if (Convert.ToString(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه کسورات مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }


                if (dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true || dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code no Tafsl account can be chosen. The Tafsl cells are
                    // cleared and the reference falls back to tbl_Sarfasl with ID "0". This
                    // differs from the empty-code branch above, which leaves the table name empty.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Looks up the Tafsir_Pazir flag of the row's current Moen code, trimmed
                        // and with quotes doubled as in the earlier query. That flag decides
                        // whether a Tafsl account may be chosen.
                        dtSearch = KosMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The flag is parsed from its string form. "True" and "False" parse. A
                            // value such as "1", or an empty string from a null column, throws a
                            // FormatException that ends in the catch below.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                if (dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // All four reference fields go into GlobalVars before the
                                    // dialog because all four are copied back into the row once it
                                    // closes. The row's Moen code is passed to the dialog as its
                                    // second argument.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frmSSelT = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frmSSelT.StartPosition = FormStartPosition.CenterParent; frmSSelT.ShowDialog();
                                }
                                else
                                    if (dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frmSSelT = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frmSSelT.StartPosition = FormStartPosition.CenterParent; frmSSelT.ShowDialog();
                                }

                                // The four GlobalVars fields are copied back whether or not the
                                // dialog changed them. If they still hold the values set above,
                                // the row is rewritten unchanged.
                                dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // The Moen account does not accept a Tafsl account. Any Tafsl
                                // cells are cleared and the reference points at tbl_Sarfasl with
                                // ID "0".
                                dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                                dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                                dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                            }
                        }
                        else
                        {
                            // The row's Moen code no longer exists in tbl_Sarfasl. The whole
                            // account reference is cleared before the warning is shown, so the row
                            // cannot keep a code that has no match.
                            dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                            dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                            dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                            dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                            dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین هزینه کسورات مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
            }

            catch (Exception eR)
            {
                // Any exception from grid access, parsing or a query is reported by its message.
                // Cells already written before the failure keep their new values, and nothing is
                // rolled back.
                FarsiMessageBox.MsgBox.ShowMessage(0, eR.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }




        /// <summary>
        /// Returns true only when every check passes. On the first failure it shows a warning,
        /// moves focus to the offending text box where there is one, and returns false. Both text
        /// values are trimmed before checking, so input made only of spaces counts as empty.
        /// </summary>
        bool Check_Valid_Values2()
        {
            try
            {
                if (txtCod_KosMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد کسورات مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_KosMostr.Focus(); return false;
                }
                if (txtNam_KosMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کسورات مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_KosMostr.Focus(); return false;
                }

                // The existence and uniqueness checks run only when ID_tbl_KosMostr1 is non-zero;
                // when it is zero, only the two empty-field checks apply. The ID sent to the query
                // is read from dgKosorat_Mostr's current row, not from ID_tbl_KosMostr1.
                if (ID_tbl_KosMostr1 != 0)
                {
                    dtSearch = KosMostr_Class.select("select ID_tbl_KosMostr from tbl_KosMostr where ID_tbl_KosMostr=" + int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString()).ToString());

                    // No matching row means the record was deleted by another form, so the save is
                    // refused.
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Duplicates are checked only when the typed name differs from the name shown
                    // in the grid's current row. Keeping the same name skips the query.
                    if (dgKosorat_Mostr["Nam_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString() != txtNam_KosMostr.Text.Trim())
                    {
                        dtSearch = KosMostr_Class.select("select * from tbl_KosMostr where Nam_KosMostr=N'" + txtNam_KosMostr.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one row with this name counts as a duplicate, whatever
                            // their IDs.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کسورات مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // A single match is accepted only if it is the record being
                                // edited. Example: while editing ID 7, renaming to a name held by
                                // ID 12 gives 12 != 7, so the method returns false. A match whose
                                // ID is 7 passes.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_KosMostr"].ToString()) != int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString()))
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کسورات مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception eR)
            {
                // Any exception is shown and treated as invalid input, so the method returns
                // false. This includes an ID cell that int.Parse cannot read and a failed query.
                FarsiMessageBox.MsgBox.ShowMessage(0, eR.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
