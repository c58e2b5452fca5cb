/*
 * Handles a double-click in the dgMalyat_Khedmat grid on the settings form by letting the user
 * pick a Moen account or a Tafsl account for the current row through modal search dialogs. Data
 * passes between the grid and the dialogs through static fields on GlobalVars. The code fills
 * these fields from the row, opens the dialog, then reads the fields back once ShowDialog returns.
 * Moen picks are checked against tbl_Sarfasl before they are kept. A Tafsl pick is allowed only
 * when the row holds a Moen code that still exists and whose Tafsir_Pazir flag is true.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using ClassLayer.Settings;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Handles the Moen pair of cells and then the Tafsl pair as two separate ifs, not an
        /// else-if. Each block checks its own cells' Selected state, so the selected cell decides
        /// which block does any work.
        /// </summary>
        private void dgMalyat_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception from the grid, the queries or the conversions is caught and shown to
            // the user as a warning. The row may already be partly changed when this happens.
            try
            {
                // Every later step indexes cells through CurrentRow, so nothing runs when the grid
                // has no rows.
                if (dgMalyat_Khedmat.Rows.Count > 0)
                {
                    if (dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected || dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                    {
                        // Fills the shared globals with the row's current trimmed code and name
                        // before the dialog opens. Whatever they hold afterwards is taken as the
                        // user's choice.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                        {
                            // Clears the shared search text so the dialog does not start with a
                            // filter left over from an earlier search.
                            GlobalVars.Global_Search_Str = "";
                            // The third argument decides which field the dialog focuses: the code
                            // cell asks for "Focus_On_Code", the name cell for "Focus_On_Name".
                            Search_Select.frmSearch_Select_Moein ff = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                        }
                        else if (dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein ff = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                        }
                        // Compares the untrimmed cell text with the code that came back from the
                        // dialog. For example, if the cell holds "1101" and the dialog leaves
                        // "1102", the Tafsl code and name are cleared because they belonged to the
                        // old Moen account.
                        if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets the whole account link. Both
                        // code/name pairs become empty strings, Name_tbl becomes empty and ID_tbl
                        // becomes "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Writes the chosen code and name into the row before the lookup, so
                            // they stay even if the lookup below finds no matching row.
                            dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled to fit inside the N'...'
                            // Unicode literal. The ?? "" turns a null global into an empty code.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Points the row at the tbl_Sarfasl entry only when no Tafsl
                                // account is set. An existing Tafsl link keeps its own table name
                                // and ID. After a Moen change, that link has already been cleared
                                // above, so the new Moen account's ID is stored.
                                if (dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    // The ID is stored as text, the same as the "0" used when
                                    // there is no link.
                                    dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات فاکتور های خدمت  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // Tafsl selection depends on the Moen code already in the row, including one
                    // just set by the block above.
                    if (dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected || dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                    {
                        // With no Moen code there is nothing to search under. The Tafsl cells are
                        // emptied and the link falls back to tbl_Sarfasl with ID "0".
                        if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Looks up the row's Moen code again, because the account may have been
                        // removed since it was chosen. Quotes are doubled the same way as in the
                        // first query.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The stored Moen code no longer matches any tbl_Sarfasl row. Both account
                        // pairs are cleared, the user is warned and the method stops.
                        if (dtSearch.Rows.Count < 1)
                        {
                            dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب مالیات فاکتور های خدمت  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean parses the text "True" or "False". Any other text,
                        // including the empty string from a DBNull value, throws and ends in the
                        // catch below. When the flag is false, no Tafsl account is allowed and the
                        // row falls back to the Moen link.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())==false)
                        {
                            dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                            dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Fills all four globals from the row so the dialog starts from the
                        // current Tafsl choice.
                        if (dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            // The dialog gets the row's Moen code as its second argument, which
                            // sets which Moen account it searches under.
                            Search_Select.frmSearch_Select_Tafsil2 ff = new Search_Select.frmSearch_Select_Tafsil2("frmSettings",dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                        }
                        else if (dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 ff = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                        }
                        // Copies all four globals back into the row. They were filled from the row
                        // before the dialog opened, so values the dialog leaves alone are written
                        // back unchanged.
                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
                    }
            catch (Exception ee)
            {
                // Shows the exception message in the same right-aligned warning box used by the
                // other errors.
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
