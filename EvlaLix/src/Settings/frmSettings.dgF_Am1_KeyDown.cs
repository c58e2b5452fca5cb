/*
 * Handles a key press on the grid dgF_Am1 by letting the user pick a ledger code for the row, or a
 * detail code under it, through a modal search dialog. The dialog and this handler exchange values
 * only through static GlobalVars fields. Each pick seeds those fields from the current row, shows
 * the dialog, then reads the fields back into the row. Ledger codes are checked against
 * tbl_Sarfasl through setting_class.select, which also fills the row's account table name and ID.
 * A detail pick is allowed only when the row's ledger code still exists and its Tafsir_Pazir flag
 * is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorlaRex;
using EvlaLix.Search_Select;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region var

        #endregion

        private void dgF_Am1_KeyDown(object sender, KeyEventArgs e)
                {
                    // When Is_Grid_Move_Key returns true, the handler returns before touching any
                    // cell, so those keys keep the grid's own navigation.
                    if (Is_Grid_Move_Key(e.KeyCode))
                        return;
                    try
                    {
                        // Any key but an arrow key or Tab pressed while the ledger code or name cell
                        // is selected opens the search dialog.
                        if (dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true || dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                        {
                            // The globals are seeded with the row's current values because they
                            // are read back after the dialog closes. If the dialog leaves them
                            // unchanged, the row keeps its own code and name. A null cell value
                            // throws here and ends in the catch block.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();

                            #region Ghabz
                            if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // The two branches differ only in the third argument,
                                // Focus_On_Code or Focus_On_Name. Global_Search_Str is reset first
                                // so each dialog starts from an empty string.
                                frmSearch_Select_Moein frm_s = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                                frm_s.StartPosition = FormStartPosition.CenterParent;
                                frm_s.ShowDialog();
                            }
                            else if (dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                            {
                                GlobalVars.Global_Search_Str = "";
                                frmSearch_Select_Moein frm_s = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                                frm_s.StartPosition = FormStartPosition.CenterParent;
                                frm_s.ShowDialog();
                            }

                            // The raw cell value is compared with the trimmed global, so the
                            // detail cells are cleared whenever the ledger code changed. For
                            // example, a cell holding "1101 " and a pick of "1101" count as a
                            // change, and the detail is cleared.
                            if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                            {
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            }
                            // An empty code after the dialog wipes the whole account reference,
                            // and the ID falls back to "0".
                            if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                            {
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                // Single quotes in the code are doubled before it is placed in the
                                // N'' string literal. For example, the code A'1 becomes N'A''1'.
                                // Only ID_tbl_Sarfasl from the first row is read below.
                                dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // A ledger row is recorded as the account only when no detail
                                    // code is set. If a detail code remains, the detail's table
                                    // name and ID are left in place.
                                    if (dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim() == "")
                                    {
                                        dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                        dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                    }
                                }
                                else
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب امانی دیگران نزد ما از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            #endregion
                        }

                        // This block runs after the ledger block in the same key press. With one
                        // selected cell, only one of the two blocks does any work.
                        if (dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true || dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                        {
                            // A detail code needs a ledger code above it. Without one, the detail
                            // cells are cleared and the reference is reset to tbl_Sarfasl with ID
                            // "0" before returning.
                            if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                                return;
                            }

                            // The ledger code is looked up again here because it may have been
                            // typed in or deleted from tbl_Sarfasl since it was picked.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                                // A ledger code missing from tbl_Sarfasl clears every account cell
                                // in the row before the warning is shown.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین امانی دیگران نزد ما از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Convert.ToBoolean accepts only "True" or "False" in any casing. A
                            // NULL column gives "", which throws FormatException, and that is
                            // reported by the catch block.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                // When the ledger does not allow a detail, any existing detail is
                                // dropped and the account falls back to the ledger table with ID
                                // "0".
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                                return;
                            }

                            #region Ghabz1
                            if (dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // The globals are reseeded from the row just before the dialog
                                // opens. Without this, the ledger code left in
                                // Global_Code_Hesab_Sarfasl by the block above would be written
                                // into the detail cells.
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();

                                // The ledger code is passed as the second argument without
                                // trimming. The third argument is Focus_On_Name in both branches.
                                frmSearch_Select_Tafsil2 frm_s = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm_s.StartPosition = FormStartPosition.CenterParent;
                                frm_s.ShowDialog();
                            }
                            else if (dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();

                                frmSearch_Select_Tafsil2 frm_s = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm_s.StartPosition = FormStartPosition.CenterParent;
                                frm_s.ShowDialog();
                            }

                            // All four globals are written back, so the dialog decides the detail
                            // code, name, table name and ID together. If the dialog leaves them
                            // untouched, the row gets back the values seeded just before it
                            // opened.
                            dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                            dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure in the handler ends here and is shown as the exception
                        // message. Examples are a null CurrentRow, a null cell value, or an error
                        // from setting_class.select.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }

        }

        
    }
}
