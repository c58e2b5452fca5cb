/*
 * Handles a double-click in the dgTkh_Kh_V grid by letting the user pick a ledger account (moen)
 * or a detail account (tafsil) for the current row through modal search dialogs. Values go to and
 * from each dialog through GlobalVars: the handler seeds the globals from the row, shows the
 * dialog, then reads the same globals back as the choice. Moen picks are checked against
 * tbl_Sarfasl through setting_class.select. The tafsil dialog opens only when that moen exists and
 * its Tafsir_Pazir flag is true. The six row columns are kept consistent: code and name pairs,
 * plus a table name and ID naming the account the row points at.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using Microsoft.Win32;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Any exception in the steps below, such as a null cell Value reaching ToString or
        /// Tafsir_Pazir text that Convert.ToBoolean cannot parse, lands in the catch and is shown
        /// as a message box instead of reaching the grid.
        /// </summary>
        private void dgTkh_Kh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no current row to index, so nothing is done.
                if (dgTkh_Kh_V.Rows.Count > 0)
                {
                    // The moen step runs when either moen cell of the current row is selected; the
                    // non-short-circuit | evaluates both Selected checks.
                    if (dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected | dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        // The globals are seeded with the row's current moen so that, if the
                        // dialog leaves them unchanged, the row keeps its account; the values
                        // present after the dialog closes are treated as the pick.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The two branches differ only in the dialog's initial focus, code or
                        // name; Global_Search_Str is cleared first so the dialog starts without a
                        // leftover search.
                        if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();

                        }
                        else if (dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // The cell still holds the old moen here, so a mismatch means a different
                        // account was picked and any tafsil under the old one is dropped. The cell
                        // text is untrimmed while the global is trimmed, so an old "1101 " against
                        // a picked "1101" also counts as a change.
                        if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog clears the whole account assignment, with
                        // ID "0" marking no account.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Confirms the picked code exists in tbl_Sarfasl; quotes are doubled
                            // so a code like 1'2 stays inside the N'...' literal. The form-level
                            // dtSearch is overwritten here and again by the later lookup.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // With no tafsil set, the row points at the moen itself: table
                                // name tbl_Sarfasl and that account's ID_tbl_Sarfasl. With a
                                // tafsil still present, its table name and ID are left untouched.
                                if (dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // Code and name were already written to the row, so they stay even
                                // when the account is missing; only this warning is shown.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            }


                        }

                    }
                    // This is a separate if, not an else, so when moen and tafsil cells are both
                    // selected the tafsil step runs after the moen step and uses the moen just
                    // written.
                    if (dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected | dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        // A tafsil needs a moen above it; without one, the tafsil is cleared and
                        // the row's reference is reset to tbl_Sarfasl with ID "0".
                        if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Tafsir_Pazir decides whether this moen accepts tafsil accounts at all.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // A moen missing from tbl_Sarfasl invalidates the whole row, so every
                            // account cell is cleared before the warning and the handler stops.
                            dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین تخفیفات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // Convert.ToBoolean reads the flag's "True"/"False" text; when it is
                            // false the moen takes no tafsil, so the tafsil is cleared and the
                            // reference falls back to tbl_Sarfasl and "0".
                            dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                            dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                            return;
                        }

                        if (dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                        {
                            // The current tafsil code, name, table name and ID are seeded into the
                            // globals so that unchanged globals write the row's values back as
                            // they were; the row's moen code is passed to the dialog's
                            // constructor.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                        {
                            // Same setup as the code-cell branch, including the Focus_On_Name
                            // argument.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // Whatever the globals hold after the dialog becomes the row's tafsil
                        // code, name, table name and ID, so the dialog's result decides which
                        // table and record the row refers to.
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.Message is shown as it is; cells set before the failure keep their new
                // values, so the row can be left partly updated.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

    }
}
