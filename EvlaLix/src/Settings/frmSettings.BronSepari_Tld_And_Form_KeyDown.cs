/*
 * Picks ledger accounts for the current row of the dgBronSepari_Tld grid through modal search
 * dialogs, and handles shortcut keys for the whole form. The grid handler first deals with the
 * Moen code and name cells, and then with the Tafsl cells. A change in the Moen block can clear or
 * refill the Tafsl cells and the two table-reference cells (Name_tbl_Hesab_BS_Tld,
 * ID_tbl_Hesab_BS_Tld) before the Tafsl block reads them. The Tafsl dialog opens only when the
 * row's Moen code has a true Tafsir_Pazir in tbl_Sarfasl. The grid handler shares the GlobalVars
 * fields with the dialogs, and uses the form's dtSearch field and setting_class.select for its
 * queries.
 */
using System;
using System.Linq;
using ClassLayer.Settings;
using System.Net.NetworkInformation;
using ClassLayer;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using FarsiMessageBox;
using DorlaRex;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Runs on every key press in the grid but an arrow key or Tab. Values pass to and from the
        /// search dialogs only through GlobalVars, so each dialog is opened only after the globals
        /// are seeded, and read back only after ShowDialog returns.
        /// </summary>
        private void dgBronSepari_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Returning here leaves the row as it is, so moving between cells never opens a dialog
            // or runs a query.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The two blocks are separate ifs, not an else chain. If a Moen cell and a Tafsl
                // cell are both selected, both blocks run in turn.
                if (dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true ||
                    dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                {
                    // The globals are seeded with the row's current values. If the dialog leaves
                    // them unchanged, the comparison below finds the same code and keeps the Tafsl
                    // cells. A null cell value makes ToString throw, and the catch at the end
                    // reports it.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();

                    // The two branches differ only in the focus argument: "Focus_On_Code" for the
                    // code cell and "Focus_On_Name" for the name cell.
                    if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                    {
                        // The search string is cleared so the dialog does not receive text left
                        // over from an earlier search.
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;

                        // ShowDialog blocks until the dialog closes, so the globals read after the
                        // if/else are whatever the dialog left in them.
                        frm.ShowDialog();
                    }
                    else if (dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;

                        frm.ShowDialog();
                    }

                    // This compares the untrimmed cell value with the trimmed global. For example,
                    // a cell holding "1101 " and a global holding "1101" count as different, so
                    // the Tafsl pair is cleared. Any Moen change clears the Tafsl pair chosen
                    // under the earlier code.
                    if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                        dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                    }

                    // An empty code from the dialog resets every account cell in the row. Here the
                    // table name becomes an empty string and the ID "0", whereas the resets in the
                    // Tafsl block write "tbl_Sarfasl".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                        dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                        dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                        dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                        dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                        dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal. For example, O'1 becomes 'O''1'.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                                                GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        // The table reference is set only while the Tafsl code is empty, so a
                        // Tafsl choice that survived keeps its own table name and ID. If no row
                        // matches, a warning is shown, but the cells written above keep the new
                        // code and name.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برون سپاری از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // The Moen code is read again here, after the block above may have changed or
                // cleared it.
                if (dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true ||
                    dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code no Tafsl can apply. The Tafsl pair is cleared and the
                    // reference points at tbl_Sarfasl with ID "0".
                    if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                        dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                        dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Only the first row's Tafsir_Pazir is used to decide whether this Moen
                        // code takes a Tafsl.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                            dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any case. Any other
                            // text throws FormatException, which the catch below reports.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // Both branches seed the same four globals, pass the Moen code to
                                // the dialog, and ask for "Focus_On_Name".
                                if (dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";

                                    // The current Tafsl values and table reference are seeded here
                                    // because all four are written back to the row unconditionally
                                    // after the dialog closes.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                        dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;

                                    frm.ShowDialog();
                                }
                                else if (dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";

                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                        dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;

                                    frm.ShowDialog();
                                }

                                // The four globals are copied into the row whichever cell opened
                                // the dialog and whatever the dialog did.
                                dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // This Moen code does not take a Tafsl, so any Tafsl values
                                // already in the row are removed.
                                dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                                dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                                dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
                            }
                        }
                        else
                        {
                            // The Moen code no longer exists in tbl_Sarfasl. The whole row's
                            // account selection is cleared before the warning is shown.
                            dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                            dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                            dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
                            dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";

                            dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";

                            MsgBox.ShowMessage(0, ".حساب معین برون سپاری از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception raised above (a null cell, a failed conversion or a failed query)
                // ends up here. Cells written before the failure keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Handles the form's shortcut keys; the grid handler above deals with the account cells.
        /// </summary>
        private void frmSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. Ctrl+S calls the save handler with null arguments, but only
            // when Control is the sole modifier held and btnSave is enabled.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                this.btnSave_Click(null, null);
            // This is a separate if, so it is tested after the checks above. Ctrl+Alt+H makes the
            // two checkboxes visible, and nothing here hides them again.
            if (e.KeyCode == Keys.H && e.Alt == true && e.Control == true)
            {
                chkEdit_Prints.Visible = true;
                chkSrt_Fact.Visible = true;
            }
        }
    }
}
