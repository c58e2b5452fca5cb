/*
 * Handles key presses in the dgPors_F_V grid so that a two-level account pair can be picked
 * through search dialogs, the higher-level account in the Moen columns and its detail account in
 * the Tafsl columns. Values pass between this handler and the dialogs through GlobalVars fields:
 * the handler seeds them with the current row's values, opens a modal dialog, then reads them back
 * into the row. Each pick is checked against tbl_Sarfasl, and the row's Name_tbl_Hesab and
 * ID_tbl_Hesab cells are kept pointing either at the Moen record or at the detail record. Any
 * exception is caught and shown as a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings
    {

        /// <summary>
        /// Acts only on the current row. The Moen pick runs first and the detail pick second, so a
        /// key press can only reach the detail dialog with a Moen code already in place.
        /// </summary>
        private void dgPors_F_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that only move the selection are passed to the grid, so browsing between cells
            // opens no dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Selecting either the Moen code cell or the Moen name cell starts the Moen pick.
                if (dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true || dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                {
                    // The globals are seeded with the row's current Moen code and name, so the
                    // comparison further down can tell whether the dialog changed the pick.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                    // The selected cell only decides which field the dialog focuses first; the
                    // same dialog class opens in both branches.
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                    }
                    else if (dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                    }
                    // After the dialog, a code that differs from the cell means a different Moen
                    // was chosen, and the old detail account no longer belongs to it. For example,
                    // a cell holding "1101" and a returned "1102" clears both Tafsl cells. The
                    // cell value is compared untrimmed, so trailing spaces also count as a change.
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code is treated as clearing the pick. The whole row is blanked and
                    // ID_tbl_Hesab is set to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so they cannot end the N'...'
                        // literal in the query text.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row is re-pointed at the Moen's tbl_Sarfasl record only when no
                            // detail account is set. An existing detail keeps its own table name
                            // and ID.
                            if (dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای پورسانت بازاریاب فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The detail pick also starts when the Moen block above has just run, as long as
                // one of the Tafsl cells is selected.
                if (dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true || dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                {
                    // No detail account can be chosen without a Moen. The row falls back to
                    // tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Looks up whether the Moen accepts detail accounts. The code is trimmed and
                    // its quotes are doubled, as in the Moen lookup.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If no row comes back, the Moen is no longer in tbl_Sarfasl. The whole pair
                    // is cleared and the user is warned before the handler returns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای پورسانت بازاریاب فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // When Tafsir_Pazir is false, the Moen takes no detail account, so any detail
                    // value is dropped without a dialog. A Tafsir_Pazir text that
                    // Convert.ToBoolean cannot parse throws and is reported by the catch block.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The four globals are seeded with the row's current detail values. If the
                        // dialog leaves them untouched, the write-back below puts the same values
                        // back into the row.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code is passed so the dialog can work with the detail accounts
                        // under that Moen.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                    }
                    else if (dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                    }
                    // This write-back runs for both Tafsl cells, copying the dialog's result,
                    // including its table name and record ID, into the row.
                    dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // The exception's message is shown, for example from a null CurrentRow or a null
                // cell Value. The row keeps whatever cells were already written before the
                // failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
