/*
 * Handles key presses on the dgMal_BKh_D grid so that the user can pick a Moen account, and then a
 * Tafsl account under it, for the current row through modal search dialogs. Selection results move
 * through GlobalVars: the handler loads the row's current values into the shared global fields,
 * opens a dialog, and then copies the globals back into the row's cells. The Moen step checks the
 * chosen code against tbl_Sarfasl and records that table's ID for the row. The Tafsl step runs
 * only when the row already holds a Moen code that still exists in tbl_Sarfasl and whose
 * Tafsir_Pazir flag is true. Otherwise it resets the Tafsl cells and the table reference to
 * defaults.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System.Net.Http;
using System.Linq;
using ClassLayer.Settings;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Definition


        #region Key_Down

        /// <summary>
        /// Runs on every key press in the grid and acts only on the current row. It branches on
        /// which cell of that row is selected: a Moen code or name cell, or a Tafsl code or name
        /// cell.
        /// </summary>
        private void dgMal_BKh_D_KeyDown(object sender, KeyEventArgs e)
        {
            // When Is_Grid_Move_Key returns true for the key, the handler does nothing, so those
            // keys keep their normal grid behaviour.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Moen block comes before the Tafsl block, so when cells from both pairs are
                // selected, the Tafsl check sees the Moen cell as the first block left it.
                if (dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true || dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                {
                    // Seeds the shared globals with the row's current Moen code and name before
                    // the dialog opens. If the dialog leaves them unchanged, the row is rewritten
                    // with its own values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell and the name cell open the same Moen dialog and differ only in
                    // the focus mode string they pass.
                    if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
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

                    // Compares the raw cell text, without trimming, against the trimmed global. A
                    // cell holding " 101" with a global of "101" therefore counts as a change and
                    // clears the Tafsl cells.
                    if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                    }

                    // An empty global code after the dialog clears every account cell in the row.
                    // ID is set to "0" and the table name is set to an empty string.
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
                        // Writes the chosen Moen account back into the row before looking it up.
                        // The cells are updated even if the lookup below finds no match.
                        dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Doubling single quotes keeps a code such as O'1 inside the SQL string
                        // literal. The N prefix makes it a Unicode literal, and the null-coalesce
                        // turns a null global into an empty string.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are set to the tbl_Sarfasl row only when no
                            // Tafsl code is present. A row that still has a Tafsl code keeps the
                            // reference it already had.
                            if (dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // Shown when the chosen Moen code no longer matches any row in
                            // tbl_Sarfasl. The code and name stay written into the row.
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید"
                                        , "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                                        , MessageBoxOptions.RightAlign);
                        }

                    }
                }

                // Entered for the Tafsl code or name cell. Each exit path leaves the table name
                // and ID set, either reset to tbl_Sarfasl and "0" or taken from the dialog's
                // globals.
                if (dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true || dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                {
                    // A Tafsl account cannot be picked without a Moen code. The Tafsl cells are
                    // reset and the handler stops without querying.
                    if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Reads the Tafsir_Pazir flag of the row's Moen account, quoting the trimmed
                    // code as in the Moen lookup above.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                        + dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code missing from tbl_Sarfasl invalidates the whole row. Both Moen
                    // and Tafsl cells are cleared before the error message is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Nam_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای مالیات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید"
                                        , "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                                        , MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean parses the text "True" or "False". Any other text throws a
                    // FormatException, which the catch below turns into a message box. A false
                    // flag clears the Tafsl cells and stops before any dialog opens.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "";
                        dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Loads the row's Tafsl code, name, table name and ID into the globals so the
                    // dialog starts from the current choice. These values also stand in as the
                    // result if the dialog changes nothing.
                    if (dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog receives the row's untrimmed Moen code, which limits its
                        // search to that account.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2
                            ("frmSettings", dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    else if (dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2
                            ("frmSettings", dgMal_BKh_D["Cd_Moen_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    // Runs after whichever dialog branch was taken. It copies the four globals
                    // into the row, so whatever the dialog left in them becomes the row's Tafsl
                    // account and table reference.
                    dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgMal_BKh_D["Nam_Tafsl_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", dgMal_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Catches any exception in the handler and shows its message in an exclamation
                // box, so it does not propagate out of the key event. Examples are a null cell
                // Value reaching ToString, a missing current row, or a failed query.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید"
                            , "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);
            }
        }

        #endregion Key_Down

        #endregion Definition
    }
}
