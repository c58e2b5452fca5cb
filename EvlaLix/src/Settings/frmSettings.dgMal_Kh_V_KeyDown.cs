/*
 * Handles key presses in the dgMal_Kh_V grid so a user can pick a Moen account and then a Tafsil
 * account for the current row. Each pick clears ClassLayer.GlobalVars.Global_Search_Str, seeds the
 * other globals from the row, opens a modal search form, and reads the globals back once the form
 * closes, so those globals are the channel between this grid and the search forms. The Moen choice
 * is checked against tbl_Sarfasl, and it decides whether the Tafsil cells are kept, cleared or
 * replaced. Any exception raised along the way is shown in a message box instead of escaping the
 * handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Variable



        #endregion

        /// <summary>
        /// Every lookup below reads and writes only the cells of dgMal_Kh_V.CurrentRow, and which
        /// region runs depends on the Selected state of the Moen or Tafsil cells in that row.
        /// </summary>
        private void dgMal_Kh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Returns at once when Is_Grid_Move_Key accepts the key, so those keys never open a
            // search form.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                #region select Hesab_Sarfasl

                // The row's current code and name are copied into the globals before the dialog
                // opens, so the values survive unchanged if the search form leaves the globals
                // alone.
                if (dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected ||
                    dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                {
                    ///انتخاب حساب معین 

                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        // The search string is reset before each dialog so a search from an
                        // earlier pick is not carried into this one.
                        ClassLayer.GlobalVars.Global_Search_Str = "";

                        // The third argument is the only difference between the code-cell and
                        // name-cell branches: "Focus_On_Code" here, "Focus_On_Name" below.
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                    {
                        ///Dar in Halat Cell Indra Fokus Shode Bashad
                        ///Az Masir Search Name Vared Mishavad
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The cell still holds the code from before the dialog, so a mismatch means
                    // the pick changed the Moen account. The Tafsil cells are then emptied because
                    // they belonged to the old account.
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                    }

                    // An empty global code after the dialog clears the whole row, with ID set to
                    // "0" and the table name set to an empty string.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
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
                        dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal. The query returns the account's ID_tbl_Sarfasl and
                        // Mahiyat_Hesab_Sarfasl.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are taken from tbl_Sarfasl only while no
                            // Tafsil code is set. Otherwise the existing Tafsil table and ID are
                            // kept.
                            if (dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                        {
                            // No tbl_Sarfasl row for the chosen code shows a warning, but the code
                            // and name written above stay in the row.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }

                    }
                }

                #endregion

                #region select Tafsil

                // This region runs separately from the Moen region; it checks the Selected state
                // of the Tafsil cells.
                if (dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected || dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                {
                    ///انتخاب حساب تفصیل
                    if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        // A Tafsil account cannot be chosen without a Moen code, so the Tafsil
                        // cells are emptied and the row falls back to tbl_Sarfasl with ID "0".
                        dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                        dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        // Tafsir_Pazir is read for the Moen code now in the row, which the region
                        // above may have just changed.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The column is turned into text and parsed, so "True" opens the
                            // Tafsil search and "False" clears the Tafsil cells and leaves the
                            // handler. An empty value makes Convert.ToBoolean throw a
                            // FormatException, which the catch block reports.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                                dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                                dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                                return;
                            }
                            if (dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                            {
                                ///Dar in Halat Cell Indra Fokus Shode Bashad
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                }
                                // The row's Tafsil code, name, table name and ID are stored in the
                                // globals before the dialog, so they are written back unchanged if
                                // nothing new is picked.
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                // The Moen code is passed to frmSearch_Select_Tafsil2 untrimmed.
                                // This branch, like the name-cell branch, opens the form with
                                // "Focus_On_Name".
                                EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                            else if (dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Selected)
                            {
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                }
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }

                            // The four Tafsil-related cells are always overwritten from the
                            // globals after the lookup, whether or not a dialog was shown.
                            dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                            dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                        }
                        else
                        {
                            // The Moen code in the row has no match in tbl_Sarfasl, so both
                            // accounts are cleared and the row resets to tbl_Sarfasl with ID "0"
                            // before the warning is shown.
                            dgMal_Kh_V["Cd_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                            dgMal_Kh_V["Nam_Moen_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                            dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                            dgMal_Kh_V["Nam_Tafsl_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "";
                            dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", dgMal_Kh_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین مالیات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception message is shown in the same right-aligned Farsi message box used
                // for the warnings above.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
