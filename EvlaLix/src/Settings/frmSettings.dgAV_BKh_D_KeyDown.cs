/*
 * Lets a key press on a grid row pick a general-ledger account and, where that account allows it,
 * a detail account. Every step reads and writes the current row through the shared GlobalVars
 * fields: the row's values are copied there, a lookup dialog runs modally, and whatever is left in
 * those fields afterwards is written back into the row's cells. The tbl_Sarfasl table is queried
 * to confirm that the general-ledger code still exists, to fetch its ID and to learn whether it
 * accepts detail accounts. Any exception is shown as a message instead of being thrown out of the
 * handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DorlaRex;
using FarsiMessageBox;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {

        /// <summary>
        /// Handles a key press on the grid of accounts for duties on returned domestic purchases.
        /// Any key but an arrow key or Tab on a general-ledger or detail cell opens a lookup dialog, then checks the result
        /// against tbl_Sarfasl and clears the dependent cells of the current row.
        /// </summary>
        private void dgAV_BKh_D_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Returning before the try block leaves navigation keys to the grid's normal handling,
            // so moving between cells never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Every cell access goes through CurrentRow, so a grid with no current row throws here
            // and ends in the message box in the catch block.
            try
            {
                if (dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected || dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current values before the dialog
                    // opens, so values the dialog leaves untouched are written back unchanged.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                    if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                    {
                        // The shared search string is cleared before each dialog so text from an
                        // earlier search does not carry into this one.
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm_Moein = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm_Moein.StartPosition = FormStartPosition.CenterParent;
                        frm_Moein.ShowDialog();
                    }
                    else if (dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm_Moein = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm_Moein.StartPosition = FormStartPosition.CenterParent;
                        frm_Moein.ShowDialog();
                    }

                    // Detects whether the general-ledger code changed: for example, a cell holding
                    // 1101 with the global still 1101 keeps the detail account, while a global of
                    // 1205 clears it, because a detail account chosen under the old code may not
                    // belong to the new one.
                    if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                    }

                    // An empty code resets the whole row, with the table-name cell emptied and the
                    // ID set to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written to the row before the table is
                        // checked, so they stay in the cells even if the warning below is shown.
                        dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so a code that holds an apostrophe
                        // stays inside the SQL string literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no row matches, the cells keep the chosen code and only a warning
                        // is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // A kept detail account keeps its own table name and ID.
                            if (dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // This block is tested on its own and not as an else, so if a general-ledger cell
                // and a detail cell are both selected, the general-ledger lookup runs first and
                // the detail lookup then sees its result.
                if (dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected || dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                {
                    // With no general-ledger code there is nothing to attach a detail account to,
                    // so the detail cells are cleared and the row falls back to tbl_Sarfasl with
                    // ID "0".
                    if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The query uses the code now in the cell, which may have just been set by
                        // the block above.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The flag is parsed from its string form; a null value gives an empty
                            // string, which Convert.ToBoolean rejects, and that exception ends in
                            // the catch block.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                if (dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // Seeding all four globals from the row means a dialog closed
                                    // without a choice restores the same code, name, table name
                                    // and ID when the block below copies them back.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    // The row's general-ledger code is passed to the dialog as it
                                    // stands in the cell, without trimming.
                                    Search_Select.frmSearch_Select_Tafsil2 frm_Tafsil_Prs = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm_Tafsil_Prs.StartPosition = FormStartPosition.CenterParent;
                                    frm_Tafsil_Prs.ShowDialog();
                                }
                                else if (dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm_Tafsil_Prs = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm_Tafsil_Prs.StartPosition = FormStartPosition.CenterParent;
                                    frm_Tafsil_Prs.ShowDialog();
                                }

                                // Both dialog branches converge here, so the row takes the code,
                                // name, table name and ID left in the globals, whichever detail
                                // cell opened the dialog.
                                dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // The account does not accept detail accounts, so any detail left
                                // from earlier is cleared and the row points at tbl_Sarfasl with
                                // ID "0"; unlike the empty-code reset above, the table-name cell
                                // is set to tbl_Sarfasl here rather than emptied.
                                dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                            }
                        }
                        else
                        {
                            // The general-ledger code is no longer in tbl_Sarfasl, so the whole
                            // row is reset before the warning, leaving no detail account under a
                            // code that does not exist.
                            dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای عوارض برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown; the row keeps whatever cells were already
                // written before the failure.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
