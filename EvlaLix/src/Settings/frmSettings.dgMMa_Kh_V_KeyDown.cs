/*
 * Handles a key press in the dgMMa_Kh_V grid by letting the user pick the ledger account codes for
 * the current row through search dialogs. When a Moen code or name cell is selected, it opens
 * frmSearch_Select_Moein, writes the chosen code and name back, and resolves the row's table name
 * and ID from tbl_Sarfasl. When a Tafsl cell is selected, it first checks that the row's Moen
 * account exists and has Tafsir_Pazir set, and only then opens frmSearch_Select_Tafsil2. Values
 * pass to and from each dialog only through the ClassLayer.GlobalVars fields, which are read back
 * after ShowDialog returns. Any exception is shown in a message box rather than raised.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Both blocks below can run on one key press if a Moen cell and a Tafsl cell are selected
        /// at once. The Moen block always runs first, so the Tafsl block sees the Moen code that
        /// was just chosen.
        /// </summary>
        private void dgMMa_Kh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true pass through without opening a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A null CurrentRow, a null cell Value, or a Tafsir_Pazir text that Convert.ToBoolean
            // cannot parse all throw here and end in the catch block's message box.
            try
            {
                if (dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected | dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current Moen values before the dialog
                    // opens. They are read back after it closes, so whatever they hold then is
                    // what the row receives.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    // Only the focus hint differs between the two branches. The outer condition
                    // guarantees that one of them runs, so a dialog is always shown here.
                    if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The untrimmed cell text is compared with the trimmed global. For example, a
                    // row holding code A whose dialog returns code B takes this branch, and its
                    // Tafsl cells are cleared because they belonged to account A.
                    if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code from the dialog resets the whole account part of the row, with
                    // ID "0" standing for no account.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so the code can sit inside the N'...' SQL
                        // literal. The result is kept in the dtSearch field, which the Tafsl block
                        // reuses.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point to the tbl_Sarfasl row only when no
                            // Tafsl code is set. If the Tafsl code survived because the Moen code
                            // did not change, the existing table name and ID are left as they are.
                            if (dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The Tafsl pick depends on the Moen code now in the row, which is possibly the
                // one the Moen block above just wrote.
                if (dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected | dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is nothing to choose a Tafsl under. The row is
                    // reset to point at tbl_Sarfasl with ID "0", and the method stops before any
                    // query is run.
                    if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // When no tbl_Sarfasl row matches, the stored Moen code is stale. The whole
                    // account part of the row is reset, the user is warned, and the method
                    // returns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // When Tafsir_Pazir is false, the account accepts no Tafsl. Any Tafsl on the
                    // row is cleared, and the row keeps tbl_Sarfasl with ID "0" without a dialog
                    // being opened.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // All four Tafsl-related cells are copied into the globals before the dialog
                    // opens. If the dialog leaves them unchanged, the write-back below restores
                    // the same values. Both branches pass "Focus_On_Name" to the dialog.
                    if (dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm2.StartPosition = FormStartPosition.CenterParent;
                        frm2.ShowDialog();
                    }
                    else if (dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm2.StartPosition = FormStartPosition.CenterParent;
                        frm2.ShowDialog();
                    }

                    // This write-back runs whichever branch opened the dialog. It copies the four
                    // globals into the row, including the table name and ID, which replace the
                    // values set in the Moen block.
                    dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception o)
            {
                // Only the exception's message text is shown. The row keeps whatever cells were
                // already written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, o.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
