/*
 * Handles key presses on the dgHog_Tld grid by opening picker dialogs for the current row's two
 * account levels: the Moen code/name columns and the Tafsl code/name columns. Each picker is
 * seeded through GlobalVars before it opens, and after it closes the same GlobalVars fields are
 * read back into the row. The chosen Moen code is checked against tbl_Sarfasl, and so is the
 * Tafsir_Pazir flag, which decides whether a Tafsl account may be picked. The Moen step runs first
 * in the same key press, so a Tafsl cell is always judged against the row's current Moen code.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Acts on whichever of the four account cells in the current row is selected, so the same
        /// key press can run the Moen step and then the Tafsl step.
        /// </summary>
        private void dgHog_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true are passed on to the grid untouched, so
            // moving between cells never opens a picker.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any exception below, such as a null CurrentRow or a null cell Value, is caught at
            // the end and shown as a warning instead of escaping the handler.
            try
            {

                if (dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true || dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                {
                    // The globals are seeded with the row's current pair before the dialog opens.
                    // If they are unchanged when it closes, the same values are written back to
                    // the row.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                    // The two branches differ only in the focus argument, which tells the picker
                    // whether to start on the code field or the name field.
                    if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }

                    // Compares the row's untrimmed code with the code returned by the picker. If
                    // the Moen account changed, for example from 1101 to 1102, any Tafsl account
                    // picked under the old Moen no longer fits, so it is cleared.
                    if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                    }

                    // An empty code from the picker clears the whole row's account data and resets
                    // the table ID to "0" instead of leaving it blank.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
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
                        dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Quotes are doubled so that a code containing an apostrophe stays inside
                        // the N'' literal. The query result in dtSearch is shared with the Tafsl
                        // step below.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl only when no Tafsl account is set. A
                            // changed Moen code has already had its Tafsl cleared above, so it
                            // always takes the new ID_tbl_Sarfasl here.
                            if (dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The code is missing from tbl_Sarfasl. The row keeps the picked code
                            // and name, but its table name and ID are not updated.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات عملکردی و دستمزد تولید از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }

                if (dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true || dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                {

                    // A Tafsl account cannot be chosen without a Moen account, so the Tafsl cells
                    // are reset and the handler stops before any lookup.
                    if (dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moen code is no longer in tbl_Sarfasl, the whole row is reset to an
                    // empty account with table tbl_Sarfasl and ID "0", and a warning is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Nam_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مالیات عملکردی و دستمزد تولید از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The flag is parsed from its string form: "True" or "False" parse, while an
                    // empty string from a DBNull value raises FormatException, which the outer
                    // catch reports.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "";
                        dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The current Tafsl code, name, table name and ID are put into the
                        // globals. A dialog that changes nothing therefore leaves the row as it
                        // was when the values are copied back below.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();

                        // The Moen code is passed untrimmed as the second argument, with
                        // "Focus_On_Name" as the focus argument.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }
                    else if (dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHog_Tld["Cd_Moen_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }

                    // Runs after whichever picker opened. The four globals become the row's Tafsl
                    // code, name, table name and ID, so they must all be set before this point.
                    dgHog_Tld["Cd_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHog_Tld["Nam_Tafsl_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHog_Tld["Name_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgHog_Tld["ID_tbl_Hesab_Hog_Tld", dgHog_Tld.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Reports the exception's own message in the same right-aligned warning box used
                // for the lookup failures.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
