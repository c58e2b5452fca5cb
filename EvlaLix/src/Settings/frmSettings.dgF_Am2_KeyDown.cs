/*
 * Handles key presses in the dgF_Am2 grid and lets the user pick, for the current row, a ledger
 * account (Moen columns) and then a detail account (Tafsl columns) through modal search dialogs.
 * GlobalVars carries values both ways: the handler seeds it from the row before each dialog and
 * copies it back into the row after the dialog closes. The Moen block runs first, so a changed or
 * cleared account resets the dependent Tafsl cells before the second block looks at them. Both
 * blocks look up tbl_Sarfasl through setting_class.select, sharing the dtSearch field, and any
 * exception ends in a message box.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer;
using System.Data;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgF_Am2_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key reports true only move around the grid and never
            // open a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                if (dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected || dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the row's current values means that if the dialog
                    // leaves them untouched, the row is written back unchanged.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                    if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                    {
                        // The search text is cleared so the dialog does not start filtered by an
                        // earlier search.
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein d = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code") { StartPosition = FormStartPosition.CenterParent };
                        d.ShowDialog();
                    }
                    else if (dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein d = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                        d.ShowDialog();
                    }
                    // The row still holds the old code here, so a mismatch means a different
                    // account was chosen, and detail cells tied to the previous account are
                    // cleared. For example, old "1101" and chosen "1102" clears Cd_Tafsl and
                    // Nam_Tafsl.
                    if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                    }
                    // An empty code from the dialog empties the whole account part of the row.
                    // ID_tbl_Hesab is set to "0" rather than left blank.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled to keep the code inside the SQL string
                        // literal, and ?? "" turns a null code into an empty one.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are set only when no detail account is
                            // present, so an existing detail link keeps its own table and ID.
                            if (dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای امانی ما نزد دیگران از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    }
                }
                // This block is tested separately from the one above, so one keystroke runs both
                // when cells from both groups are selected.
                if (dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected || dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                {
                    // With no ledger account there is nothing to attach a detail account to, so
                    // the detail cells are reset and the row points back to tbl_Sarfasl with ID
                    // "0".
                    if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The row's current ledger code, possibly just set by the block above, is
                        // used to check whether the account accepts detail accounts.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The flag is parsed from its string form. A DBNull value becomes "",
                            // which Convert.ToBoolean rejects with a FormatException, and the
                            // catch below shows it.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                if (dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // All four detail values are seeded from the row so that they
                                    // come back unchanged if the dialog leaves them alone. The
                                    // ledger code is passed to the dialog so it can work from that
                                    // account.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                                    frm.ShowDialog();
                                }
                                else if (dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                                    frm.ShowDialog();
                                }
                                // The values are copied back after whichever dialog ran. One of
                                // the two branches always runs here, because the enclosing test
                                // requires one of these cells to be selected.
                                dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // The ledger account does not take a detail account, so any detail
                                // entry is removed and the row falls back to tbl_Sarfasl with ID
                                // "0".
                                dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                                dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                                dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                            }
                        }
                        else
                        {
                            // No ledger row matches the code, so the row's account data is cleared
                            // before the warning is shown.
                            dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای امانی ما نزد دیگران از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This covers database errors and null grid values, such as a missing current row
                // or a null cell Value on which ToString is called, and reports them instead of
                // letting them escape the handler.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
