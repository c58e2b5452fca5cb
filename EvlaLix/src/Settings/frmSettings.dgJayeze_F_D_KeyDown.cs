/*
 * Handles key presses in the dgJayeze_F_D grid, filling a row's Moen and Tafsl account cells
 * through modal lookup dialogs and checking them against tbl_Sarfasl. Values travel to and from
 * the dialogs through static GlobalVars fields: the handler sets them, calls ShowDialog, then
 * reads the same fields back into the row, so each dialog's inputs must be in place before it
 * opens and read only after it closes. Database reads go through setting_class.select into the
 * form-level dtSearch field, which each query overwrites.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;

using ClassLayer;
using ClassLayer.Settings;
using DataLayer;

using System.Management;

using DevComponents.DotNetBar.Controls;

#endregion

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region AccessData


        #endregion

        #region dgJayeze_F_D KeyDown

        /// <summary>
        /// Works only on the row at CurrentRow.Index, and chooses its work by which cells of that
        /// row are selected rather than by the key pressed. If no row is current, or a cell read
        /// here holds null, the exception is caught below and shown as a warning.
        /// </summary>
        private void dgJayeze_F_D_KeyDown(object sender, KeyEventArgs e)
        {
            // This check sits outside the try, so it runs before any cell is read. Keys for which
            // Is_Grid_Move_Key returns true leave the row untouched.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Entered when either Moen cell is selected. The two Moen cells and the two Tafsl
                // cells are tested by separate ifs, not if/else, so one key press can run both
                // blocks when cells from both pairs are selected.
                if (dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected ||
                dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                {
                    #region Hesab Moen Jayeze Foroush Dakheli

                    // Trimmed copies of the current Moen code and name are placed in the globals
                    // before any dialog opens. If neither dialog below runs, the globals simply
                    // keep these values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell is tested first, so when both Moen cells are selected the
                    // dialog opens with "Focus_On_Code".
                    if (dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm_search_details = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm_search_details.StartPosition = FormStartPosition.CenterParent;
                        frm_search_details.ShowDialog();
                    }
                    else if (dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm_search_details = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm_search_details.StartPosition = FormStartPosition.CenterParent;
                        frm_search_details.ShowDialog();
                    }

                    // The cell value is compared untrimmed against the trimmed global. If the cell
                    // holds " 101 " and the dialog leaves "101" in the global, the two differ and
                    // the Tafsl cells are cleared. A different code chosen in the dialog clears
                    // them the same way.
                    if (dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                    }

                    // An empty global code resets the whole row link: all four code and name cells
                    // become empty, the table-name cell becomes empty and the ID cell becomes "0".
                    // The else branch below is the only path that writes a non-empty Moen code.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so they stay inside the N'...'
                        // literal. A null global code is searched as an empty string.
                        dtSearch = setting_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + @"'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are set to the tbl_Sarfasl row only when no
                            // Tafsl code is present. Otherwise the values already in those cells
                            // are kept.
                            if (dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای جایزه جنسی فروش داخلی از سیستم حذف شده است", "خطا",
            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                }
                // Runs after the Moen block, so it sees any Moen code that block just wrote or
                // cleared.
                if (dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected ||
                dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                {
                    #region Hesab Tafsil Jayeze Foroush Dakheli

                    // Without a Moen code there is nothing to look Tafsl up under. The Tafsl cells
                    // are cleared, and the table name is set back to "tbl_Sarfasl" with ID "0".
                    if (dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                        dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Reads the Tafsir_Pazir flag of the row's Moen account, matched by its
                        // trimmed code with quotes doubled as above.
                        dtSearch = setting_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + @"'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case. An
                            // empty or other text throws FormatException, which the catch below
                            // shows as a warning.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // The Moen account does not take Tafsl, so any Tafsl link is
                                // removed and the row points back to tbl_Sarfasl with ID "0".
                                dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                                dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                                dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // The two branches are the same apart from their condition. Each
                                // loads all four Tafsl values into the globals and opens
                                // frmSearch_Select_Tafsil2 with the row's untrimmed Moen code and
                                // "Focus_On_Name".
                                if (dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm_search_details = new Search_Select.frmSearch_Select_Tafsil2
                                        ("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm_search_details.StartPosition = FormStartPosition.CenterParent;
                                    frm_search_details.ShowDialog();
                                }
                                else if (dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm_search_details = new Search_Select.frmSearch_Select_Tafsil2
                                        ("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm_search_details.StartPosition = FormStartPosition.CenterParent;
                                    frm_search_details.ShowDialog();
                                }

                                // This block is entered only when one of the two Tafsl cells is
                                // selected, so one branch above has always run. These four writes
                                // copy the globals back into the row as they stand after the
                                // dialog closes.
                                dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }
                        else
                        {
                            // No tbl_Sarfasl row has this Moen code, so the Moen pair is cleared
                            // along with the Tafsl link. The row is reset to tbl_Sarfasl with ID
                            // "0" before the warning is shown.
                            dgJayeze_F_D["Cd_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                            dgJayeze_F_D["Nam_Moen_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";

                            dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                            dgJayeze_F_D["Nam_Tafsl_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "";
                            dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", dgJayeze_F_D.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای جایزه جنسی فروش داخلی از سیستم حذف شده است", "خطا",
            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Shows the exception's message in the same warning box used above, so an error
                // does not propagate out of the key handler.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
