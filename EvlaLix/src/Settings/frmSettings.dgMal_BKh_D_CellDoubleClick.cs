/*
 * Handles a double-click on the dgMal_BKh_D grid by editing the current row's Moen and Tafsl
 * account cells through modal search dialogs. The row's values are put into ClassLayer.GlobalVars,
 * a Moein or Tafsil2 dialog is shown, and the globals are read back into the row afterwards. A
 * Moen choice is checked in tbl_Sarfasl and, when the row has no Tafsl, supplies the row's
 * Name_tbl/ID pair. A Tafsl choice goes through the same globals, but only when the Moen account
 * exists and its Tafsir_Pazir flag is true.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer.Settings;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings
    {

        /// <summary>
        /// Uses the grid's current row and the Selected state of its named cells. The
        /// DataGridViewCellEventArgs are not read.
        /// </summary>
        private void dgMal_BKh_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no current row, so the handler does nothing.
                if (dgMal_BKh_D.Rows.Count > 0)
                {
                    // The Moen dialog opens only when the Moen code cell or the Moen name cell is
                    // selected.
                    if (dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true || dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                    {
                        // The globals are preset to the row's values, so a dialog that changes
                        // nothing leaves the row as it was, apart from trimming.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                        if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                        {
                            // Global_Search_Str is reset so the dialog does not start from an
                            // earlier search.
                            GlobalVars.Global_Search_Str = "";
                            // "frmSettings" is passed as the caller name. The focus argument
                            // follows the selected cell: the code cell gives "Focus_On_Code".
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The raw cell text is compared with the global after the dialog. For
                        // example, "2101" in the cell against "2105" in the global clears both
                        // Tafsl cells, because the Tafsl belonged to the previous Moen.
                        if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                            dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog wipes the row: codes, names, Name_tbl and
                        // ID, with ID set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                            dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";

                            dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                            dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";

                            dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                            dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The new Moen is written first, so it remains in the row even if the
                            // tbl_Sarfasl check below fails.
                            dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Doubling apostrophes keeps the code inside the N'...' literal. Only
                            // ID_tbl_Sarfasl is used from the result row.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // A row that still has a Tafsl keeps its Name_tbl/ID pair. Only a
                                // row without a Tafsl gets tbl_Sarfasl and the Moen's ID.
                                if (dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // A code missing from tbl_Sarfasl only produces a warning, and the
                                // row keeps the new code and name with its old Name_tbl/ID.
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }

                    // The Tafsl part is a separate if and uses an if/else chain instead of early
                    // returns. Only one outcome runs for each state of the Moen code.
                    if (dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true || dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                    {
                        // Without a Moen code a Tafsl cannot be chosen, so the Tafsl cells reset
                        // to "tbl_Sarfasl" and "0".
                        if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                            dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";

                            dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads Tafsir_Pazir for the row's trimmed Moen code to decide whether
                            // this Moen accepts a Tafsl.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                            // A Moen code no longer in tbl_Sarfasl clears every account cell of
                            // the row before the warning is shown.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                                dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";

                                dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                                dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";

                                dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";

                                MsgBox.ShowMessage(0, ".حساب معین برای مالیات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            else if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                                dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                                dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // Both Tafsl branches seed all four globals from the row, so
                                // cancelling the dialog restores the same Tafsl, Name_tbl and ID.
                                if (dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    GlobalVars.Global_Type_Hesab = dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    // The dialog gets the untrimmed Moen code of the row and
                                    // "Focus_On_Name" whichever Tafsl cell was selected.
                                    Search_Select.frmSearch_Select_Tafsil2 frm2 = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm2.StartPosition = FormStartPosition.CenterParent;
                                    frm2.ShowDialog();
                                }
                                else if (dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    GlobalVars.Global_Type_Hesab = dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    Search_Select.frmSearch_Select_Tafsil2 frm2 = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm2.StartPosition = FormStartPosition.CenterParent;
                                    frm2.ShowDialog();
                                }

                                // These writes run only in the branch where a Tafsl is allowed.
                                // They copy the dialog's result, or the unchanged seeded values,
                                // into the row.
                                dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the exception text only. Nothing is rolled back, so a
                // row may be left partly updated.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
