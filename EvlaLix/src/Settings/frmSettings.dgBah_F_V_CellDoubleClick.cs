/*
 * Lets the user pick a Moen account and then a Tafsil account for the current row of the dgBah_F_V
 * grid by double-clicking a cell, through modal search dialogs. Values pass through GlobalVars.
 * The handler seeds Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl (plus
 * Global_Type_Hesab and Global_ID_tbl for Tafsil) from the row, shows the dialog, then writes
 * those globals back into the row. Each Moen code is looked up in tbl_Sarfasl through
 * setting_class.select, either to fill the row's table name and ID or to check whether it accepts
 * a Tafsil. The Moen block runs before the Tafsil block, so Tafsil checks see any Moen change just
 * made.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Settings;
using FarsiMessageBox;
using System.Data;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Both blocks below act only when a cell of their own column pair is selected, and every
        /// read and write targets CurrentRow.
        /// </summary>
        private void dgBah_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception here ends in the message box at the catch. Examples are a cell whose
            // Value is null reaching ToString, or a Tafsir_Pazir value that does not parse as a
            // boolean.
            try
            {
                // An empty grid has no row to edit, so nothing happens.
                if (dgBah_F_V.Rows.Count > 0)
                {
                    if (dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true ||
                        dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        // The row's current Moen is seeded into the globals before the dialog
                        // opens. If the dialog leaves them as they are, the write-back further
                        // down restores the same values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Choosing the code cell opens the dialog with focus on code; choosing
                            // the name cell (below) opens it with focus on name.
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // The cell still holds the old Moen code here, because it is only
                        // overwritten further down. If the cell held "1101" and the dialog left
                        // "1102", the row's Tafsil belonged to the old Moen, so it is cleared.
                        if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        }
                        // An empty code means no Moen was chosen. The whole account part of the
                        // row is cleared and its ID falls back to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so it sits inside the N'...'
                            // literal, and ?? turns a null global into an empty string.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            // A Moen code with no tbl_Sarfasl row triggers an exclamation message.
                            // The code and name just written stay in the row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row's account is the Moen itself only when no Tafsil is set.
                                // If a Tafsil remains, its table name and ID are left as they are.
                                if (dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بهای تمام شده فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // The Tafsil part needs a valid Moen that accepts a Tafsil. Each failed check
                    // below resets the Tafsil cells and returns before any dialog opens.
                    if (dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true ||
                        dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        // Without a Moen there is nothing to attach a Tafsil to. The row falls
                        // back to tbl_Sarfasl with ID "0".
                        if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // The row's Moen code is looked up again, so a Moen removed since it was
                        // chosen is caught here.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The Moen no longer exists in tbl_Sarfasl, so both Moen and Tafsil are
                        // cleared and the user is warned.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای بهای تمام شده فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case. "False" means this Moen takes no Tafsil, so the Tafsil cells are
                        // reset.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        if (dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                        {

                            GlobalVars.Global_Search_Str = "";
                            // The dialog starts from the row's current Tafsil code, name, table
                            // name and ID. It also receives the Moen code as its second
                            // constructor argument.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                            // This branch runs when only the name cell of the Tafsil pair is
                            // selected. It seeds the same globals and passes the same arguments as
                            // the code-cell branch.
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        
                        // All four globals are written back without checks. Whatever the dialog
                        // left in them, including the seeded values if it changed nothing, becomes
                        // the row's Tafsil.
                        dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown in the same right-aligned exclamation box, and the
                // grid keeps whatever cells were already written.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
