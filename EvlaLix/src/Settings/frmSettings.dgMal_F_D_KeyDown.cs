/*
 * Handles key presses in the dgMal_F_D grid. When a Moen cell of the current row is selected, it
 * opens a Moen search dialog; when a Tafsl cell is selected, it opens a Tafsil2 search dialog
 * built from that row's Moen code. Values pass to and from each dialog through static GlobalVars
 * fields: they are seeded from the row before ShowDialog and read back into the row afterwards.
 * Moen codes are checked against tbl_Sarfasl through setting_class.select, and the Name_tbl and
 * ID_tbl columns record which table and row the chosen account refers to. The Moen block runs
 * before the Tafsl block, so its result decides whether the Tafsl block can proceed in the same
 * key press.
 */
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using Microsoft.Win32;
using Newtonsoft.Json;
using DorlaRex;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Works only on the grid's current row, choosing what to do from which of its cells are
        /// selected.
        /// </summary>
        private void dgMal_F_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key reports return at once; any other key continues to the
            // cell checks below.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A missing current row or a null cell Value makes the index or ToString calls throw;
            // the catch below shows such exceptions as a warning.
            try
            {
                if (dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true ||
                    dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                {
                    // The row's own Moen code and name are seeded into GlobalVars first, so if
                    // they are still there after the dialog, the row is written back unchanged.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();

                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                    {
                        // Global_Search_Str is reset before each dialog so no text from an earlier
                        // search carries into this one.
                        GlobalVars.Global_Search_Str = "";
                        // The two branches differ only in the third argument, Focus_On_Code or
                        // Focus_On_Name, which follows the selected cell.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code")
                        { StartPosition = FormStartPosition.CenterParent }; frm.ShowDialog();
                    }
                    else if (dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name")
                        { StartPosition = FormStartPosition.CenterParent }; frm.ShowDialog();
                    }

                    // A changed Moen code clears the Tafsl pair, so a Tafsl chosen under the old
                    // Moen is not left paired with the new one. Example: code A with Tafsl X, then
                    // B is chosen, so X is cleared.
                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                    }

                    // An empty code resets the whole row, with ID_tbl_Hesab set to "0" rather than
                    // empty.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code stays inside the N'...' literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no tbl_Sarfasl row matches, a warning is shown and the row keeps
                        // the code and name just written.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Name_tbl and ID_tbl point at the tbl_Sarfasl row only when no Tafsl
                            // remains. If the same Moen was picked again and its Tafsl was kept,
                            // they keep the values set by the Tafsl step.
                            if (dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات فروش داخلی از سیستم حذف شده است",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // Both ifs are checked in the same key press, so the Moen block's writes are
                // already in the row when this block reads Cd_Moen.
                if (dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true ||
                    dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                {
                    // With no Moen there is nothing to choose a Tafsl under, so the Tafsl pair is
                    // cleared, the row is pointed back at tbl_Sarfasl with ID "0", and no dialog
                    // opens.
                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        // Tafsir_Pazir of the row's Moen record decides whether a Tafsl may be
                        // chosen at all.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A Moen code no longer in tbl_Sarfasl resets every column of the row, and
                        // a warning follows.
                        if (dtSearch.Rows.Count == 0)
                        {
                            dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین مالیات فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean accepts "True" or "False" in any case. Other text,
                        // such as the empty string from a DBNull, throws FormatException, which
                        // the catch below reports.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            // When Tafsir_Pazir is false, the row keeps its Moen but has no Tafsl
                            // and points at tbl_Sarfasl with ID "0".
                            dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                            dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }

                    if (dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        // All four Tafsl-related values are seeded, so if the dialog leaves them
                        // untouched, the row gets its current Tafsl, table name and ID back.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();

                        // The row's Moen code is the second argument. This branch and the next
                        // build the dialog identically, including Focus_On_Name.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                        { StartPosition = FormStartPosition.CenterParent }; frm.ShowDialog();
                    }
                    else if (dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                        { StartPosition = FormStartPosition.CenterParent }; frm.ShowDialog();
                    }
                    //---Show Result-----------
                    dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    // These four writes run after either branch, so the row takes whatever values
                    // the dialog left in GlobalVars, including Global_Type_Hesab as the table name
                    // and Global_ID_tbl as the ID.
                    dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception exp)
            {
                // The exception message is shown in the same right-aligned warning box used for
                // the lookup failures above, and the row keeps whatever writes were made before
                // the throw.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
