/*
 * Handles double-clicks on the grid of account pairs: the user picks a moen or tafsil account in a
 * search dialog, and the choice is written back into the current row. Values go to and from each
 * dialog through GlobalVars fields, which are seeded before ShowDialog and read back after it
 * closes. A moen pick is checked against tbl_Sarfasl, and its ID fills the row when no tafsil is
 * set. A tafsil dialog opens only if that moen's Tafsir_Pazir flag is true. The moen block runs
 * first, then the tafsil block, so one click can run both when cells of both pairs are selected.
 */
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using DorlaRex;
using System;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    partial class frmSettings
    {
        #region Tab3
        /// <summary>
        /// The event's row and column indexes are not used; every branch works on CurrentRow and
        /// asks which named cells are Selected, so the result depends on the grid's selection
        /// state.
        /// </summary>
        private void dgBargasht_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in these steps is caught below and its message shown, for example
            // ToString on a cell whose Value is null; cells already written before the exception
            // keep their new values.
            try
            {
                // An empty grid does nothing.
                if (dgBargasht_Khedmat.Rows.Count > 0)
                {
                    if (dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected || dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                    {
                        // The row's current moen code and name are seeded into the globals before
                        // the dialog opens and read back as the result after it closes, so if the
                        // dialog leaves them unchanged the row keeps its account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        // The code cell and the name cell open the same Moein dialog; only the
                        // focus hint passed as the third argument differs.
                        if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared so that a value left from an earlier
                            // search is not carried into this one.
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // Comparing the row's old code with the code now in the globals detects a
                        // changed moen, and the tafsil cells are blanked because the tafsil dialog
                        // below is opened with the moen code. Example: the row holds 1101 and the
                        // globals hold 1102, so the tafsil is cleared; if the globals still hold
                        // 1101, the tafsil is kept.
                        if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        }

                        // An empty code in the globals counts as no selection, and the else branch
                        // resets the whole row: every text cell is blanked and the ID is set to
                        // "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl != "")
                        {
                            dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. The query confirms that the account still exists and
                            // fetches its ID.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The table name and ID are pointed at tbl_Sarfasl only while no
                                // tafsil is set. When a tafsil remains, for example because the
                                // same moen was picked again, those cells keep the values written
                                // by the earlier tafsil pick.
                                if (dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // The new code and name are already in the row at this point, so
                                // only a warning is added. The table name and ID cells are left as
                                // they were.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                        else
                        {
                            dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";
                        }
                    }
                    // In the tafsil block, a row without a moen code opens no dialog. Its tafsil
                    // cells are reset, and the row points at tbl_Sarfasl with ID "0".
                    if (dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected || dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                    {
                        if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim() != "")
                        {
                            // The moen's Tafsir_Pazir flag decides whether a tafsil dialog is
                            // offered at all.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean on the string form accepts "True" or "False"
                                // in any case. A DBNull value becomes an empty string, which
                                // throws FormatException and ends in the catch.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    if (dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        // All four tafsil-related cells are seeded into the
                                        // globals and the moen code is handed to the dialog, so
                                        // the row stays as it was if the dialog changes nothing
                                        // and the values are copied back.
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    else if (dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    // The globals are copied back without any check, so whatever
                                    // the dialog leaves in them, empty values included, becomes
                                    // the row's tafsil code, name, table name and ID.
                                    dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // When the moen does not take a tafsil, the tafsil cells are
                                    // blanked and the row points at tbl_Sarfasl with ID "0".
                                    dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                    dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                    dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                // The moen code is no longer found in tbl_Sarfasl, so the whole
                                // row is cleared before the warning is shown.
                                dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                                dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                        else
                        {
                            dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                            dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's message is shown in the same right-aligned message box style
                // used above, and the handler ends there.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

    }
}
