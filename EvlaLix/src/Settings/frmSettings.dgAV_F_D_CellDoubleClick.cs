/*
 * Lets the user double-click a row of the dgAV_F_D grid to pick an account for it, first a Moen
 * code and name and then a Tafsil code and name that depends on it. Values pass between this
 * handler and the search dialogs through GlobalVars fields: the handler seeds them from the
 * current row, opens a modal dialog, then reads them back into the row. Each choice is checked
 * against tbl_Sarfasl, and the row's Name_tbl_Hesab_AV_F_D and ID_tbl_Hesab_AV_F_D cells are set
 * to record which table and ID the row now points to. Any exception is shown in a warning box
 * instead of being thrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgAV_F_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid does nothing; a null CurrentRow throws, and the catch block at the
                // end reports it.
                if (dgAV_F_D.Rows.Count > 0)
                {
                    // The Moen block and the Tafsil block below are separate ifs, not if/else, so
                    // a double-click where both kinds of cell are selected runs both in turn.
                    if (dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected ||
                        dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                    {
                        // The globals are seeded with the row's current Moen values. If the dialog
                        // leaves them unchanged, the row keeps what it had.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();

                        // The code column is tested first. When both Moen cells are selected, only
                        // the code-focused dialog opens.
                        if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The cell is compared without Trim while the global was trimmed, so a
                        // stored code with surrounding spaces counts as changed. Any change makes
                        // the existing Tafsil entry stale, so it is cleared.
                        if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog empties the whole row and sets the ID to
                        // "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                            dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";

                        }
                        else
                        {
                            dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. Only the first matching row is used below.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row points at the Sarfasl record only while no Tafsil code
                                // is present. If a Tafsil is already set, its table name and ID
                                // are left alone.
                                if (dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای باز عوارض فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }

                    }

                    // Picking a Tafsil requires a Moen that still exists and allows Tafsil
                    // entries. Each failed check clears the Tafsil cells, resets the row to
                    // tbl_Sarfasl with ID "0", and returns before any dialog opens.
                    if (dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected ||
                        dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                    {
                        if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                            dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // The Moen code is read again from the cell rather than from the globals,
                        // because this block can run on its own without the Moen block having set
                        // them.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The Moen code is not in tbl_Sarfasl, so the Moen cells are cleared along
                        // with the Tafsil cells before the warning is shown.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                            dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین باز عوارض فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Convert.ToBoolean parses "True" or "False" in any letter case. Any other
                        // text, such as "1", throws a FormatException, which is reported by the
                        // catch block.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString().Trim()))
                        {
                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        if (dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            // All four globals, including type and ID, are seeded from the row. If
                            // the dialog changes none of them, the writes after the dialog put the
                            // same values back.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();

                            // The current Moen code is passed to the dialog untrimmed, as the
                            // second constructor argument.
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            // Same seeding as the code-cell branch, for a double-click on the name
                            // cell.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();

                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // These writes run on every path that reaches this point, even when
                        // neither Tafsil cell is selected any longer. The four cells take whatever
                        // the globals hold after the dialog.
                        dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;


                        dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                    }
                }

            }
            catch (Exception Error)
            {
                // Every failure in the handler ends here and is shown as a warning with the
                // exception's message. Grid cells already changed before the failure stay changed.
                MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
