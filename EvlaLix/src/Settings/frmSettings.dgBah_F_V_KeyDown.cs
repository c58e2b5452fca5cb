/*
 * Handles key presses in the dgBah_F_V grid so that editing an account or detail cell opens a
 * lookup dialog and writes the choice back into the current row. Values travel through shared
 * GlobalVars fields: the handler copies the row's current code and name into them, shows a modal
 * frmSearch_Select_Moein or frmSearch_Select_Tafsil2, and reads the same fields back after the
 * dialog closes. The account (Moen) cells are handled first, then the detail (Tafsl) cells, and
 * each step checks tbl_Sarfasl through setting_class.select. The detail step needs an account code
 * already in the row, and any exception ends in a single warning box.
 */
using System;
using System.Data;
using Dropbox.Api;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using EvlaLix.Search_Select;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.IO.Compression;
using ClassLayer;
using System.Security.Cryptography;
using System.Management;
using CrystalDecisions.Windows.Forms;
namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgBah_F_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the handler before any lookup or
            // database call, so moving between cells never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Any key other than an arrow key or Tab pressed on an account code or name cell
                // opens the lookup.
                if (dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true || dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                {
                    // The current code and name are placed in the shared fields before the dialog
                    // opens. If the dialog closes without changing them, the row gets its own
                    // values back.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The third argument differs between the two branches. The code cell
                        // passes Focus_On_Code and the name cell passes Focus_On_Name.
                        frmSearch_Select_Moein frmsarsel = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmsarsel.StartPosition = FormStartPosition.CenterParent;
                        frmsarsel.ShowDialog();
                    }
                    else if (dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmsarsel = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmsarsel.StartPosition = FormStartPosition.CenterParent;
                        frmsarsel.ShowDialog();
                    }
                    // The untrimmed cell value is compared with the code returned by the dialog.
                    // Any difference clears the detail cells, since a detail belongs to a specific
                    // account. For example, a row holding 1101 with 1102 picked loses its detail
                    // code and name.
                    if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog empties the whole row. The table name is set
                    // to empty and the ID to "0".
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
                        // The chosen code is escaped by doubling single quotes before it goes into
                        // the query text. The first matching row supplies the account's ID.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are set to the account itself only when no
                            // detail code is present. Otherwise the detail's table and ID stay as
                            // they were.
                            if (dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // When no tbl_Sarfasl row matches, the code and name just written stay
                            // in the row. The table name and ID are left untouched and only a
                            // warning is shown.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بهای تمام شده فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                // This block is tested on its own after the account block, using the same current
                // row.
                if (dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true || dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                {
                    // A detail cannot be chosen without an account. The detail cells are cleared,
                    // the row points at tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Tafsir_Pazir is read for the account code found in the row, so the row's
                    // existing value is checked before a detail may be picked.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the account is missing from tbl_Sarfasl, every account and detail cell is
                    // reset and a warning is shown before returning.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Nam_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                        dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بهای تمام شده فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // The column is converted through its string form, so it must read True or
                        // False. Case and surrounding spaces are ignored. Any other text,
                        // including an empty string, makes Convert.ToBoolean throw, and the catch
                        // block reports it. A False value resets the detail to the bare account
                        // and returns without a dialog.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "";
                            dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }

                    if (dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four detail values, including table name and ID, are placed in the
                        // shared fields. The values read back afterwards then reflect what the
                        // dialog leaves there, or the row's own values if it changes nothing.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        // The row's account code is passed as the second argument, untrimmed.
                        frmSearch_Select_Tafsil2 frmsartafsel = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmsartafsel.StartPosition = FormStartPosition.CenterParent;
                        frmsartafsel.ShowDialog();
                    }
                    else if (dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frmsartafsel = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_V["Cd_Moen_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmsartafsel.StartPosition = FormStartPosition.CenterParent;
                        frmsartafsel.ShowDialog();
                    }
                    // These four assignments run after either branch. The outer condition ensures
                    // one of the two detail cells is selected, so a dialog has always been shown
                    // at this point.
                    dgBah_F_V["Cd_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBah_F_V["Nam_Tafsl_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBah_F_V["Name_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgBah_F_V["ID_tbl_Hesab_Bah_F_V", dgBah_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception exp)
            {
                // The exception message is shown in a warning box and nothing is rethrown. Cells
                // written before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
