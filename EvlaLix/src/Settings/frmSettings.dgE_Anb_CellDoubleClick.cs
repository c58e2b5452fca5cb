/*
 * Handles a double-click on the dgE_Anb grid by letting the user pick a Moen account or a Tafsil
 * account for the current row through modal search dialogs, then writing the choice back into that
 * row's cells. Values pass to and from the dialogs through shared globals from GlobalVars
 * (Global_Code_Hesab_Sarfasl, Global_Name_Hesab_Sarfasl, Global_Type_Hesab, Global_ID_tbl), so
 * each global is set before ShowDialog and read after it returns. Moen cells are handled first,
 * then Tafsil cells, and each choice is checked against tbl_Sarfasl through setting_class.select,
 * with the result kept in the dtSearch field. Any exception is shown in a message box instead of
 * propagating.
 */
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Every cell is addressed by column name and dgE_Anb.CurrentRow.Index, so a null
        /// CurrentRow, a null cell Value or a missing column throws and ends in the catch block,
        /// possibly with the row half updated.
        /// </summary>
        private void dgE_Anb_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no current row to edit, and returning here avoids the
                // exceptions that the CurrentRow lookups below would raise.
                if (!(dgE_Anb.Rows.Count > 0))
                    return;
                if (dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected || dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                {
                    // The row's current code and name are copied into the globals before the
                    // dialog opens, so if the dialog leaves them untouched, the code below writes
                    // the same values back.
                    Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        // ShowDialog blocks until the picker closes; the third argument sets which
                        // field gets focus, the code here and the name in the branch below.
                        frmSearch_Select_Moein frmSearchSelectMoein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearchSelectMoein.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectMoein.ShowDialog();
                    }
                    else if (dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        frmSearch_Select_Moein frmSearchSelectMoein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearchSelectMoein.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectMoein.ShowDialog();
                    }
                    // The untrimmed cell is compared with the trimmed global, so a new Moen code,
                    // or even trailing spaces (cell "1101 " against global "1101"), clears the
                    // Tafsil cells, because a Tafsil chosen under the old Moen no longer fits this
                    // row.
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the whole account assignment and
                    // resets the ID to "0".
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled before the code is placed in the SQL literal,
                        // so a code 12'3 becomes N'12''3', and the N prefix makes the literal
                        // Unicode.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl only when no Tafsil is set; when a
                            // Tafsil is present, its table name and ID are left as they are.
                            if (dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای انتقال بین انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This is a separate if rather than an else, so it runs after the Moen block and
                // acts on the same double-click when a Tafsil cell is also selected.
                if (dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected || dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                {
                    // A Tafsil needs a Moen, so without one the Tafsil cells are cleared and the
                    // account falls back to tbl_Sarfasl with ID "0".
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // No matching row means the Moen code is no longer in tbl_Sarfasl, so
                            // the whole assignment is reset and the user is warned.
                            dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین انتقال بین انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // Convert.ToBoolean parses the text of Tafsir_Pazir, such as "True" or
                            // "False", and any other text throws into the catch. A false flag
                            // means this Moen takes no Tafsil, so the Tafsil cells are cleared.
                            dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                            dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            if (dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                            {
                                Global_Search_Str = "";
                                // The row's Tafsil code, name, table name and ID go into the
                                // globals for the picker, which gets the row's Moen code so that
                                // its search is tied to that Moen.
                                Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_Type_Hesab = dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_ID_tbl = dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                frmSearch_Select_Tafsil2 frmSearchSelectTafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearchSelectTafsil2.StartPosition = FormStartPosition.CenterParent;
                                frmSearchSelectTafsil2.ShowDialog();
                            }
                            else if (dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                            {
                                Global_Search_Str = "";
                                Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_Type_Hesab = dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                Global_ID_tbl = dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                                frmSearch_Select_Tafsil2 frmSearchSelectTafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearchSelectTafsil2.StartPosition = FormStartPosition.CenterParent;
                                frmSearchSelectTafsil2.ShowDialog();
                            }
                            // Both branches above first load the globals from this row, so if the
                            // picker changes nothing, the row is written back with its own values.
                            dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                            dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                            dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_Type_Hesab;
                            dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = Global_ID_tbl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the grid lookups, the database call or the boolean parse all end
                // here, and any cells written before the failure keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
