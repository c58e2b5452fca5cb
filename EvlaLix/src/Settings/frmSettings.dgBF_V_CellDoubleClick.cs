/*
 * Handles a double-click on the dgBF_V grid, letting the user pick a Moein account and then a
 * Tafsil account for the current row through modal search dialogs. Picks pass through GlobalVars:
 * the handler fills Global_Code_Hesab_Sarfasl and related fields from the row, shows a dialog,
 * then copies the same fields back into the row's cells. The Moein block runs before the Tafsil
 * block, so a new Moein can clear the Tafsil cells before they are checked. Lookups on tbl_Sarfasl
 * through setting_class fill the row's Name_tbl_Hesab_BF_V and ID_tbl_Hesab_BF_V cells. Any
 * exception ends in an error message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Class Variables
        #endregion
 
        #region Variables Declaration Region
        #endregion

        /// <summary>
        /// Both blocks key on which cell of the current row is selected, so a double-click on any
        /// other column changes nothing.
        /// </summary>
        private void dgBF_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Exceptions such as a null cell Value reaching ToString, or a Tafsir_Pazir value that
            // Convert.ToBoolean cannot parse, land in the catch below and can leave the row partly
            // updated.
            try
            {
                // With no rows there is no row to edit, so the handler does nothing.
                if (dgBF_V.Rows.Count > 0)
                {
                    #region Moein Hesab

                    if (dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected || dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        // Loading the row's current pick into the globals gives the dialog a
                        // starting value. If the globals are left unchanged, the checks below see
                        // the same code and keep the Tafsil cells.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                        if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // ShowDialog blocks, so the lines after it read whatever GlobalVars
                            // hold once the search form closes. The code and name branches differ
                            // only in the third argument.
                            Search_Select.frmSearch_Select_Moein search = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            search.StartPosition = FormStartPosition.CenterParent;
                            search.ShowDialog();
                        }

                        else if (dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein search = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            search.StartPosition = FormStartPosition.CenterParent;
                            search.ShowDialog();
                        }

                        // The untrimmed cell text is compared with the trimmed global. For
                        // example, a cell holding "1101 " and a pick of "1101" count as a change,
                        // and the Tafsil cells are cleared.
                        if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog resets the row's whole account: the five
                        // text cells are blanked and the ID is set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";

                            dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled before it goes inside the
                            // N'...' literal, so the literal stays closed.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row links to the Moein's own tbl_Sarfasl record only when no
                                // Tafsil is set. With a Tafsil present, the existing table name
                                // and ID are kept.
                                if (dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برگشت از فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    #endregion

                    #region Tafsil1 Hesab

                    // If a Tafsil cell is also selected, this block runs after the Moein block in
                    // the same click, so it sees the Moein just chosen.
                    if (dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected || dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        // A Tafsil needs a Moein. With none, the Tafsil is cleared and the link
                        // falls back to tbl_Sarfasl with ID "0".
                        if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";
                            return;
                        }

                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // If the Moein code is no longer found in tbl_Sarfasl, the row's account
                        // cells are wiped and the user is told. No dialog opens.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای برگشت از فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // A false Tafsir_Pazir means this Moein takes no Tafsil, so the Tafsil
                        // cells are cleared, the link is reset and no dialog opens.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                            dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";
                            return;
                        }

                        if (dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The globals carry the current Tafsil code, name, table and ID into
                            // the dialog. The dialog also gets the Moein code as its second
                            // argument.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                            GlobalVars.Global_Type_Hesab = dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 search = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            search.StartPosition = FormStartPosition.CenterParent;
                            search.ShowDialog();
                        }

                        else if (dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                            GlobalVars.Global_Type_Hesab = dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 search = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            search.StartPosition = FormStartPosition.CenterParent;
                            search.ShowDialog();
                        }

                        // This runs after either dialog branch and writes the globals back as they
                        // are. If the dialog leaves them as loaded, the row keeps its previous
                        // Tafsil, table and ID.
                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text in the same right-aligned message box used for the
                // lookup errors above.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
