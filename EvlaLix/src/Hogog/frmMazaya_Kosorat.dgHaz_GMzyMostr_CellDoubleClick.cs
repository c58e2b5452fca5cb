/*
 * Handles a double-click on a row of the dgHaz_GMzyMostr grid by opening a modal search dialog for
 * either the ledger account (Moen columns) or its detail account (Tafsl columns), then writing the
 * pick back into the current row. Data passes to and from the dialogs through GlobalVars fields
 * rather than return values, so each branch loads those fields, calls ShowDialog, then reads them
 * back after the dialog closes. A ledger pick is checked against tbl_Sarfasl to fetch its row ID.
 * A detail pick is allowed only when that ledger's Tafsir_Pazir flag is true. Any exception raised
 * along the way is shown as a warning message box.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Hogog;
using EvlaLix.Search_Select;
using ClassLayer;
using System.Linq;
namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form  
    {
        #region دکمه ها و باکس ها
        
        private void dgHaz_GMzyMostr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every failure below ends in the catch block, including a null cell Value reaching
            // ToString() and a Tafsir_Pazir text that Convert.ToBoolean cannot parse.
            try
            {
            #region انتخاب گروه خرده حساب
                // An empty grid makes the handler do nothing, so CurrentRow.Index is only read
                // when at least one row exists.
                if (dgHaz_GMzyMostr.Rows.Count > 0)
                {
                    // This ledger block runs when either the ledger code cell or the ledger name
                    // cell of the current row is selected.
                    if (dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected || dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                    {
                        // The row's current code and name are copied into the globals before the
                        // dialog opens. If the dialog leaves them untouched, the checks below see
                        // the same code and the row keeps its values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                        {
                            // The search text is cleared first, so the dialog does not start with
                            // text left from an earlier search.
                            GlobalVars.Global_Search_Str = "";
                            // The third argument picks the field the dialog focuses. This branch
                            // passes "Focus_On_Code" because the code cell was clicked, and the
                            // branch below passes "Focus_On_Name".
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // When the ledger changes, the old detail account is blanked, because it
                        // belonged to the previous ledger. The cell value is compared without
                        // trimming, while the global was trimmed when it was copied.
                        if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog means no ledger is chosen, so the whole
                        // account part of the row is reset. The table ID becomes "0" and the table
                        // name becomes empty.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled so the code stays inside the SQL string
                            // literal, for example O'12 becomes O''12. The N prefix makes the
                            // literal Unicode.
                            dtSearch = GMzyMostr_Class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToString turns a null cell into an empty string, so a
                                // row with no detail value also counts as having no detail. The
                                // row is then pointed at the ledger's own tbl_Sarfasl record. When
                                // a detail is already present, its table name and ID are left as
                                // they are.
                                if (Convert.ToString(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه مزایای غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                #endregion

                #region انتخاب تفصیل گروه خرده حساب
                    // This detail block is checked separately from the ledger block. It acts only
                    // when the current row's detail code or name cell is selected.
                    if (dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected || dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                    {

                        // A detail account needs a ledger. Without one, the detail cells are
                        // cleared, the row is pointed at tbl_Sarfasl with ID "0", and the handler
                        // returns before any dialog opens.
                        if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                            dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            // The same quote doubling as the ledger lookup is used here. Only the
                            // Tafsir_Pazir flag is read, to decide whether this ledger accepts
                            // detail accounts.
                            dtSearch = GMzyMostr_Class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The flag comes back as text, so Convert.ToBoolean parses values
                                // such as "True" or "False". When it is false, the detail is
                                // cleared, the row falls back to the ledger table with ID "0", and
                                // the handler returns.
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                    dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                    dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                                    return;
                                }
                                else
                                {
                                    // All four detail fields of the row are loaded into the
                                    // globals before the dialog opens. The write-back after the
                                    // dialog then reproduces the row as it was unless the dialog
                                    // changes them.
                                    if (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        // The ledger code is passed untrimmed so the dialog can
                                        // limit its list to that ledger. Both detail branches pass
                                        // "Focus_On_Name".
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                        
                                    }
                                    else if (dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // A ledger missing from tbl_Sarfasl makes the whole row invalid.
                                // Both account levels are cleared, the row is reset to tbl_Sarfasl
                                // with ID "0", and a warning is shown.
                                dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                                dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب هزینه مزایای غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // Returning here skips the write-back below, so the cleared cells
                                // are not overwritten with stale global values.
                                return;
                            }
                        }
                        #region پردازش تفصیل

                        // This is reached only after the Tafsir_Pazir check passed. The detail
                        // code, name, table name and table ID are all copied from the globals into
                        // the row as the dialog left them.
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                        #endregion
                    }
                    #endregion

                }
            }
            catch (Exception exx)
            {
                // The exception text is shown right-aligned with a single confirm button. Any cell
                // changes made before the failure stay in the row.
                FarsiMessageBox.MsgBox.ShowMessage(0, exx.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
