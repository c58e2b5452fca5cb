/*
 * Handles a double-click on the dgAV_Kh_V grid by letting the user pick a Moen account or a Tafsil
 * account for the current row through modal search dialogs. Values pass to and from those dialogs
 * through static GlobalVars fields: the handler seeds them, shows the dialog, then copies them
 * back into the row's cells. The Moen part also looks up tbl_Sarfasl to fill the row's table name
 * and ID. The Tafsil part first checks the Moen account's Tafsir_Pazir flag before opening the
 * detail picker. Exceptions are shown in a message box rather than propagated.
 */
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.OleDb;
using ClassLayer;
using ClassLayer.Settings;
using EvlaLix.Search_Select;
using System.Windows.Forms;
using System.Net.Http;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// The two regions are separate if statements, so when cells of both groups are selected,
        /// both run in order and the Tafsil part sees the row as the Moen part left it.
        /// </summary>
        private void dgAV_Kh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as ToString on a null cell Value or a flag that is not a
            // boolean, ends the handler with its message in a box, and cells already written keep
            // their new values.
            try
            {
                // With no rows there is nothing to edit. Every cell access below goes through
                // CurrentRow.Index.
                if (dgAV_Kh_V.Rows.Count > 0)
                {
                    #region حساب AV_Kharid_Variz
                    if (dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true || dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                    {
                        // The globals are seeded with the row's current code and name, so if the
                        // dialog leaves them unchanged the row is written back with the same
                        // values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        
                        // Only the focus argument differs between the two branches: the code cell
                        // opens the picker with "Focus_On_Code", the name cell with
                        // "Focus_On_Name".
                        if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein fsmg = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            fsmg.StartPosition = FormStartPosition.CenterParent; fsmg.ShowDialog();
                        }
                        else if (dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein fsmg = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            fsmg.StartPosition = FormStartPosition.CenterParent; fsmg.ShowDialog();
                        }
                        // If the chosen Moen code differs from the row's, the Tafsil cells are
                        // cleared because they were chosen under the previous account. For
                        // example, row "1101" and picked "1102" clears them. The row value is not
                        // trimmed here, so " 1101" against "1101" also clears them.
                        if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        }
                        // An empty code means no account is selected, so the whole row is reset
                        // and its ID set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled to keep the code inside the SQL string
                            // literal, and the N prefix makes it a Unicode literal. The result
                            // goes into the shared dtSearch field.
                            dtSearch = setting_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // If the code is not found, the row keeps the new code and name and
                            // only a warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The table name and ID point to tbl_Sarfasl only when the row has
                                // no Tafsil account, so an existing detail account's table and ID
                                // are left as they are.
                                if (dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    #endregion
                    #region حساب Tafsil
                    if (dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true || dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                    {
                        // Without a Moen account no detail account can be chosen, so the Tafsil
                        // cells are cleared and the row falls back to tbl_Sarfasl with ID "0".
                        if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                            dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads the Tafsir_Pazir flag of the row's Moen account to decide
                            // whether a detail account may be attached.
                            dtSearch = setting_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean parses "True" or "False" without regard to
                                // case. A DBNull value becomes an empty string, which throws
                                // FormatException and is caught below.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    if (dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        // The code, name, type and ID globals are seeded from the
                                        // row, so if the dialog leaves them unchanged the row is
                                        // written back as it was.
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        // The Moen code is passed to the dialog. The code-cell
                                        // branch and the name-cell branch both use
                                        // "Focus_On_Name".
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                                    }
                                    else if (dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected == true)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                                    }
                                    // Runs after either branch, copying all four globals back into
                                    // the row.
                                    dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // The Moen account does not accept detail accounts, so any
                                    // Tafsil values are removed and the row points to tbl_Sarfasl
                                    // with ID "0".
                                    dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                    dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                    dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                // The row's Moen code is no longer in tbl_Sarfasl, so the whole
                                // row is cleared before the warning is shown.
                                dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                                dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین عوارض خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
