/*
 * Double-clicking a row of the dgMal_F_D grid lets the user pick a Moen account and then a Tafsl
 * account through modal search dialogs, writing the chosen codes, names, table name and ID back
 * into that row. Data passes to and from each dialog only through the shared GlobalVars fields:
 * the handler fills them, shows the dialog, then copies them back into the cells. Each choice is
 * checked against tbl_Sarfasl with setting_class.select into the dtSearch field. Clearing a Moen
 * account also clears the Tafsl account that depends on it.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Works on the grid's CurrentRow and on which of its cells are Selected, not on e.RowIndex
        /// or e.ColumnIndex. The Moen block and the Tafsl block are separate ifs, so both run if
        /// cells from both groups are selected.
        /// </summary>
        private void dgMal_F_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no current row to read.
                if (dgMal_F_D.Rows.Count <= 0) return;
                if (dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected || dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                {
                    // The globals are read back after the dialog closes, so seeding them with the
                    // row's values means the row keeps its current account unless the dialog
                    // changes them.
                    Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell and the name cell open the same dialog; only the third
                    // argument differs, Focus_On_Code here and Focus_On_Name below.
                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }
                    else
                        if (dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }

                    // The untrimmed cell text is compared with the trimmed global, so a stored
                    // value of "101 " against a chosen "101" counts as a change. Any change drops
                    // the Tafsl pair, which belonged to the old Moen account.
                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                    }

                    // An empty code means no Moen account. All six cells are reset, and the ID
                    // cell gets "0" rather than "".
                    if (Global_Code_Hesab_Sarfasl == "")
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
                        dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code fits inside the N'...' literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // The row's table and ID are set from tbl_Sarfasl only while no Tafsl code
                        // is present. Otherwise they stay pointing at the Tafsl selection.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برون سپاری از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                if (dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected || dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                {

                    // A Tafsl account needs a Moen code. Without one, the Tafsl cells are reset
                    // and the handler returns before any query or dialog.
                    if (dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Tafsir_Pazir on the Moen account decides whether a Tafsl account may be
                    // chosen at all.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moen code no longer exists in tbl_Sarfasl, the whole account
                    // assignment in the row is cleared before the warning is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";

                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";

                        MsgBox.ShowMessage(0, ".حساب معین مالیات فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case.
                    // A NULL column gives "", which throws, and the catch below reports it.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // For a Moen account with Tafsir_Pazir false, any Tafsl data is wiped and
                        // the row falls back to tbl_Sarfasl with ID "0".
                        dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "";
                        dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        // All four globals are seeded from the row, including the table name and
                        // ID, so an unchanged result writes the same values back at the end.
                        Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        // The row's Moen code is passed to the dialog as its second argument.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    else
                        if (dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        Global_Code_Hesab_Sarfasl = dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_D["Cd_Moen_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }

                    // Reached only when a Tafsl cell is selected, so one of the two branches above
                    // has run. Whatever the globals hold now replaces all four Tafsl-related
                    // cells.
                    dgMal_F_D["Cd_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                    dgMal_F_D["Nam_Tafsl_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                    dgMal_F_D["Name_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_Type_Hesab;
                    dgMal_F_D["ID_tbl_Hesab_Mal_F_D", dgMal_F_D.CurrentRow.Index].Value = Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is shown as a message box instead of propagating
                // from the grid event. Cells already written before the failure keep their new
                // values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
