/*
 * Handles a double-click in the dgHog_Tld grid by letting the user pick an account for the current
 * row through a modal search form, then writing the result back into that row's cells. The Moen
 * cell pair picks the main account and the Tafsl cell pair picks a sub-account under it. Values
 * travel to and from the search forms only through static fields on ClassLayer.GlobalVars: the
 * handler seeds them, shows the dialog, then copies whatever they hold into the row. Both parts
 * look up tbl_Sarfasl through setting_class.select and keep the result in the shared dtSearch
 * field. Any exception is shown to the user as a message box instead of propagating.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        private void dgHog_Tld_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid makes the handler do nothing.
                if (dgHog_Tld.Rows.Count > 0)
                {
                    // This block and the one at the Tafsl check are separate ifs, not if/else. If
                    // cells from both pairs are selected, the Moen part runs first and the Tafsl
                    // part then sees its new values.
                    if (dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true || dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        // Seeding the globals with the row's current values means a dialog that
                        // changes nothing leaves the row as it was. The comparison after the
                        // dialog relies on this.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // Only the third argument differs from the name branch below, and it
                            // tells the search form which field to focus.
                            Search_Select.frmSearch_Select_Moein f1 = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            f1.StartPosition = FormStartPosition.CenterParent;
                            f1.ShowDialog();
                        }
                        else if (dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f1 = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            f1.StartPosition = FormStartPosition.CenterParent;
                            f1.ShowDialog();
                        }
                        // The untrimmed cell value is compared with the trimmed global. For
                        // example, a cell holding "101 " against an unchanged "101" still counts
                        // as a change. When the Moen account changes, the Tafsl cells are cleared
                        // because they belonged to the old account.
                        if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets the whole row: text cells become
                        // empty and the ID cell becomes "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. The query fetches the account's ID from tbl_Sarfasl.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row is linked to tbl_Sarfasl and the Moen ID only when no
                                // Tafsl is set. Otherwise Name_tbl and ID keep pointing at the
                                // existing Tafsl selection.
                                if (dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات عملکردی و دستمزد تولید از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    if (dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true || dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        // A Tafsl cannot be picked without a Moen, so the Tafsl cells are cleared
                        // and the row is reset to tbl_Sarfasl with ID "0".
                        if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                            dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // The stored Moen code no longer exists in tbl_Sarfasl. The whole row
                            // is cleared, a warning is shown and the handler stops.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مالیات عملکردی و دستمزد تولید از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Convert.ToBoolean on the string accepts only "True" or "False" in
                            // any case. A value such as "1", or an empty string from a DBNull
                            // column, throws FormatException, which the catch below reports. When
                            // the flag is false, the account takes no Tafsl, so the Tafsl cells
                            // are reset and the handler stops.
                            if (!(Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())))
                            {
                                dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                                dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                                return;
                            }
                            // Both branches are identical, including the Focus_On_Name argument.
                            // The search form receives the row's Moen code as its second argument.
                            if (dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                // Type and ID are seeded too, so the unconditional write-back
                                // below restores them unchanged when the dialog leaves the globals
                                // alone.
                                ClassLayer.GlobalVars.Global_ID_tbl = dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                                frmSearch_Select_Tafsil2.ShowDialog();
                            }
                            else if (dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearch_Select_Tafsil2.StartPosition= FormStartPosition.CenterParent;
                                frmSearch_Select_Tafsil2.ShowDialog();
                            }
                            // This write-back always runs after either branch. The four cells take
                            // exactly what the globals hold once the dialog closes.
                            dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                            dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are caught here, such as a null cell Value whose ToString throws
                // NullReferenceException, or a failed query. Cells already written before the
                // failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
