/*
 * Handles key presses in the dgKsr_Anb grid so the user can fill the current row with a Moen
 * account and then a Tafsl account through modal search dialogs. Values move through GlobalVars:
 * the handler copies the row's cells into the globals, opens the dialog, then writes whatever the
 * globals hold back into the row. Choosing a Moen checks its code against tbl_Sarfasl and decides
 * whether the row links to tbl_Sarfasl. The Tafsl columns are filled only while the row's Moen
 * still exists and its Tafsir_Pazir flag is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClassLayer.Settings;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;
using EvlaLix.Search_Select;
using Microsoft.Win32.TaskScheduler;
using System.Security.Cryptography;


namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {


        /// <summary>
        /// Runs the Moen block when either Moen cell is selected, then the Tafsl block when either
        /// Tafsl cell is selected, so one key press can pass through both. Every cell access uses
        /// CurrentRow.Index.
        /// </summary>
        private void dgKsr_Anb_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true skip all lookups, so moving around the
            // grid opens no dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                if (dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected || dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current Moen code and name. If the
                    // dialog leaves them unchanged, the row keeps its values, and the comparison
                    // further down sees no change.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                    if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        // The search string is cleared so the dialog opens without a leftover
                        // filter from an earlier search.
                        GlobalVars.Global_Search_Str = "";

                        // The dialog is started with "Focus_On_Code" when the code cell is
                        // selected and with "Focus_On_Name" when the name cell is selected.
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // A changed Moen code clears the Tafsl columns, because a Tafsl belongs to a
                    // particular Moen. For example, a row with Moen "1101" whose dialog returns
                    // "1102" loses its Tafsl code and name.
                    if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the Moen and Tafsl cells and the table
                    // name, and sets the ID to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled before it is placed inside the
                        // N'...' literal, and a null code becomes an empty string.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        // When no tbl_Sarfasl row has this code, the cells already hold the chosen
                        // code and name and a message is shown. The table name and ID columns are
                        // left as they were.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row is pointed at tbl_Sarfasl and its ID only when no Tafsl code
                            // is set. An existing Tafsl keeps its own table name and ID.
                            if (dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای کسری انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                if (dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected || dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                {
                    // A Tafsl cannot be chosen without a Moen. The Tafsl cells are cleared, the
                    // row falls back to tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Fetches Tafsir_Pazir for the row's trimmed Moen code, using the same quote
                    // doubling as the earlier query.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code in the row no longer matches any tbl_Sarfasl row. The whole
                    // account selection is reset and the user is told before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین کسری انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The flag is converted from its string form, such as "True" or "False". A
                    // string that Convert.ToBoolean cannot parse, such as the empty text of a
                    // DBNull, throws and ends in the catch below.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Both branches hand the dialog the row's current Tafsl code, name, table name
                    // and ID, reusing Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl for
                    // the Tafsl rather than the Moen.
                    if (dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();

                        // The row's Moen code is passed to the dialog along with the form key.
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // These assignments run whether or not either dialog branch ran. They copy the
                    // four globals into the row, so the globals must still hold this row's values
                    // at this point.
                    dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception Ex)
            {
                // Any failure in either block ends here and shows the exception message. Examples
                // are a null CurrentRow, a null cell Value, or a failed query or conversion. Cells
                // written before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
