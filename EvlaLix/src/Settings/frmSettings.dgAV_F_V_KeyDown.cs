/*
 * Handles key presses in the dgAV_F_V grid so that the user can pick a ledger account (Moen
 * columns) and then a detail account (Tafsl columns) for the current row through modal search
 * forms. The values travel through static GlobalVars fields: the handler seeds them from the row
 * before opening a search dialog, then copies whatever they hold after the dialog closes back into
 * the row. The table-name and ID columns are kept in step with that choice by querying tbl_Sarfasl
 * through setting_class.select, and the result is held in the shared dtSearch field. The Moen step
 * runs before the Tafsl step in the same key press, so a detail account is always checked against
 * the Moen code as it stands after the first step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {









        /// <summary>
        /// Every cell access goes through CurrentRow.Index, so a grid with no current row, or a
        /// cell whose Value is null, throws. The catch at the end turns that into a message box
        /// instead of an unhandled error.
        /// </summary>
        private void dgAV_F_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys return at once, so moving between cells never opens a search dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                if (dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected || dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                {
                    // Seeding GlobalVars with the row's current code and name means the row keeps
                    // its old account if the dialog leaves these fields untouched.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                    // Only the column that has the selection changes how the dialog opens:
                    // "Focus_On_Code" for the code cell and "Focus_On_Name" for the name cell.
                    if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSearch_Select_Moein2 = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearch_Select_Moein2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein2.ShowDialog();
                    }
                    // The grid value is compared untrimmed while the global is trimmed. So a
                    // stored "1101 " against a chosen "1101" counts as a change and still clears
                    // the detail account.
                    if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog resets the row to no account at all, and "0"
                    // marks the ID column as unset.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // The ID is looked up by the chosen code. Doubling single quotes keeps the
                        // code inside the N'...' literal, so O'B is sent as O''B.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the tbl_Sarfasl entry only while no detail account
                            // is set. A filled detail code keeps its own table name and ID.
                            if (dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The chosen code has no row in tbl_Sarfasl. The warning is shown, but
                            // the code and name written above stay in the row.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                // The rest of the handler deals only with the detail-account cells. Any other
                // selected cell ends the handler here.
                if (!dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected && !dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                {
                    return;
                }
                // Without a Moen code there is nothing to choose a detail account under. The
                // detail cells are cleared and the row falls back to tbl_Sarfasl with ID "0".
                if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                {
                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                    return;
                }
                // Tafsir_Pazir decides whether this ledger account accepts a detail account at
                // all.
                dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                // The Moen code is no longer in tbl_Sarfasl. The whole row is reset before the
                // warning, so it never keeps a stale ledger account.
                if (dtSearch.Rows.Count <= 0)
                {
                    dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای عوارض فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    // The account does not accept detail accounts, so any detail left in the row
                    // is removed and the row points at tbl_Sarfasl.
                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                }
                else
                {
                    if (dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The shared code and name fields are reused here to carry the detail
                        // account, together with its table name and ID. The dialog therefore
                        // starts from the row's current detail selection.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code is passed so the dialog works under that ledger account.
                        // Both detail cells open it with "Focus_On_Name".
                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }
                    else if (dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    // All four detail columns are taken from GlobalVars after the dialog closes.
                    // If the dialog leaves them as seeded above, the row is rewritten with its own
                    // values.
                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the block above, including the FormatException that
                // Convert.ToBoolean throws for a Tafsir_Pazir value other than "True" or "False",
                // is shown as its message in the right-aligned box.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
