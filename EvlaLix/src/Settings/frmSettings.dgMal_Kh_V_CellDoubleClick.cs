/*
 * Handles a double-click on the dgMal_Kh_V grid so the user can pick the Moen account or the Tafsl
 * account for the current row through modal search dialogs. The dialogs and this handler exchange
 * data through GlobalVars: the handler seeds the globals, shows the dialog, and then copies
 * whatever the globals hold back into the row's cells. The Moen part also checks the chosen code
 * against tbl_Sarfasl. The Tafsl part first checks that the row's Moen code exists in tbl_Sarfasl
 * and that its Tafsir_Pazir flag is true. The hidden cells Name_tbl_Hesab_Mal_Kh_V and
 * ID_tbl_Hesab_Mal_Kh_V record which table and row the account comes from, with "0" used as the
 * empty ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgMal_Kh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in either part, including a failed query or a null cell value, is
            // caught at the end and its message is shown in a message box instead of reaching the
            // grid.
            try
            {

                // An empty grid has no current row to edit, so the handler stops here.
                if (dgMal_Kh_V.Rows.Count <= 0) return;

                if (dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected ||
                    dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                {
                    #region moein
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    // Both branches clear the search text and open the same Moen dialog, differing
                    // only in whether it starts with focus on the code or the name field.
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // When the Moen account changes, any Tafsl already in the row belonged to the
                    // old account, so its code and name are cleared.
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString() !=
                        GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog resets the whole row: the Moen and Tafsl
                    // cells are emptied, the table name is blanked and the ID is set to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code is written to the row and then looked up in tbl_Sarfasl
                        // by its code. Single quotes are doubled so the code stays inside the
                        // N'...' literal.
                        dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dtSearch = setting_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl only when no Tafsl is set. A row that
                            // still has a Tafsl keeps the table name and ID that refer to it.
                            if (dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The chosen code has no row in tbl_Sarfasl, so the user gets a
                            // warning and the row's table reference is left as it was.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    #endregion
                }

                // This part also runs after the Moen part and reads the row as that part left it.
                if (dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected ||
                    dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                {
                    // A Tafsl cannot be chosen without a Moen code, so the Tafsl cells are
                    // cleared, the table reference is reset to tbl_Sarfasl with ID "0", and the
                    // handler returns.
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    #region tafsili
                    dtSearch = setting_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                       dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code in the row has no row in tbl_Sarfasl, so every account cell in
                    // the row is reset and a warning is shown before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین مالیات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The Tafsir_Pazir text is parsed as a boolean, for example "True" or "False".
                    // Text that does not parse throws, and the catch block reports it. A false
                    // flag means this Moen account takes no Tafsl, so the Tafsl cells are cleared.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    if (dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog receives the untrimmed Moen code of the row as its second
                        // argument.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The row takes the code, name, table name and ID that the globals hold after
                    // the dialog closes. Every path that reaches this point, through either
                    // branch, has seeded them first.
                    dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text in the same right-aligned message box style as the
                // warnings above.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
