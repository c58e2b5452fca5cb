/*
 * Handles key presses in the dgTkh_F_V grid so that a row's Moen and Tafsil account cells are
 * filled through modal search dialogs and checked against tbl_Sarfasl. Navigation keys are
 * ignored. Otherwise the selected cell decides which block runs, and each block seeds the static
 * Global_* variables from the row, opens a dialog, then copies the globals back into the row. The
 * Moen block runs before the Tafsil block, and any exception is shown as a warning instead of
 * propagating.
 */
using static ClassLayer.GlobalVars;
using ClassLayer.Settings;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Http;
using System.Security.Policy;
using System.Data.SqlClient;
using System.Linq;
using FarsiMessageBox;
using System.IO.Compression;


namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {







        /// <summary>
        /// Every cell access uses CurrentRow.Index, so all reads and writes target the row holding
        /// the current cell.
        /// </summary>
        private void dgTkh_F_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key accepts return before any lookup, so moving through the
            // grid never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Moen block: runs when either the Moen code cell or the Moen name cell of the
                // current row is selected.
                if (dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected || dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the row's current code and name means that if the
                    // dialog leaves them untouched, the comparison and write-back below see the
                    // same values and the row keeps its values. A null cell Value throws here and
                    // ends in the catch.
                    Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();

                    if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                    {
                        // The search text is cleared before the dialog opens, and the third
                        // constructor argument picks the focused field: code here, name in the
                        // branch below.
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein ViewForm =
                        new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        ViewForm.StartPosition = FormStartPosition.CenterParent;
                        ViewForm.ShowDialog();

                    }
                    else if (dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein ViewForm =
                        new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        ViewForm.StartPosition = FormStartPosition.CenterParent;
                        ViewForm.ShowDialog();
                    }

                    // Compares the row's code from before the dialog with the global. For example,
                    // cell 1101 and global 1102 differ, so the Tafsil code and name are cleared
                    // because they belonged to the old Moen account.
                    if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty global code empties the whole account part of the row and resets
                    // the ID cell to 0.
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code stays inside the N'...' Unicode
                        // literal of the concatenated query. dtSearch is not a local, so each
                        // lookup overwrites it.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Table name and ID are set only when no Tafsil code is present, so an
                            // existing Tafsil selection keeps its own table reference. The first
                            // matching row supplies the ID.
                            if (dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else  FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);                       
                    }
                }
                // Tafsil block: it is tested after the Moen block, so a Moen change made above is
                // already in the row when this runs.
                if (dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected || dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                {
                    // Without a Moen code no Tafsil can apply, so the Tafsil cells fall back to
                    // tbl_Sarfasl with ID 0 and the handler exits.
                    if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No tbl_Sarfasl row matches the Moen code, so the whole account part is
                    // reset, a warning is shown and no dialog opens.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Convert.ToBoolean accepts only the text True or False in any letter case. An
                    // empty or other value throws a FormatException, which the catch reports. When
                    // the account does not accept Tafsil, the Tafsil cells are reset and no dialog
                    // opens.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        if (dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            // As in the Moen block, the four globals are seeded from the row, so
                            // the write-back after the dialog restores the same values if they are
                            // not changed.
                            Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_Type_Hesab = dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_ID_tbl = dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();

                            // The row's Moen code is passed to the dialog's constructor along with
                            // the caller name.
                            Search_Select.frmSearch_Select_Tafsil2 ViewForm =
                            new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ViewForm.StartPosition = FormStartPosition.CenterParent;
                            ViewForm.ShowDialog();
                        }
                        else if (dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_Type_Hesab = dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Global_ID_tbl = dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 ViewForm =
                            new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ViewForm.StartPosition = FormStartPosition.CenterParent;
                            ViewForm.ShowDialog();
                        }

                        // Runs after either dialog. Because one of the two Tafsil cells is
                        // selected in this block, the globals were always seeded just above before
                        // being written back.
                        dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                        dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_Type_Hesab;
                        dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = Global_ID_tbl;
                    }
                }
            }
            catch (Exception d)
            {
                // Any failure, such as no current row or a null cell value, is reported with its
                // message. Values already written to the row before the failure stay in place.
                FarsiMessageBox.MsgBox.ShowMessage(0, d.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
