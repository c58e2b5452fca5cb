/*
 * Handles key presses in the dgTkh_BKh_D grid on the settings form, where each row holds a Moen
 * account (code and name), an optional Tafsl account, and the table name and ID the row finally
 * refers to. On a Moen cell it opens a Moen search dialog and writes the chosen account back into
 * the row. On a Tafsl cell it first checks in tbl_Sarfasl that the row's Moen exists and accepts a
 * Tafsl, then opens a Tafsl search dialog. The dialogs and this handler pass values only through
 * GlobalVars fields, so those fields are filled before ShowDialog and read after it returns. Any
 * exception ends in a Farsi message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using ClassLayer.Settings;
using DorlaRex;
using ClassLayer;
using EvlaLix.Search_Select;
using System.Data.OleDb;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgTkh_BKh_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys return at once, so moving around the grid never opens a search
            // dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                #region تخفیفات برگشت از خرید داخلی
                // This Moen branch and the Tafsl branch below are separate ifs, so both can run on
                // one key press if cells from both pairs are selected.
                if (dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected || dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current Moen before the dialog opens.
                    // If the dialog leaves them unchanged, the row keeps its account, and the
                    // comparison below sees no change.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                    if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The code cell and the name cell open the same dialog. The only
                        // difference is the focus argument, "Focus_On_Code" here and
                        // "Focus_On_Name" below.
                        EvlaLix.Search_Select.frmSearch_Select_Moein fs = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();

                    }
                    else if (dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein fs = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();

                    }
                    // If the dialog picked a different Moen than the one in the cell, the old
                    // Tafsl is cleared. Example: the cell holds 1101 and the user picks 1102, so
                    // both Tafsl cells become empty.
                    if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                    }
                    // An empty code from the dialog resets the whole row: code and name cells are
                    // emptied, the table name is cleared and the ID becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a code containing an apostrophe stays
                        // inside the N'...' literal. Only ID_tbl_Sarfasl from the result is used
                        // below.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the Moen's own tbl_Sarfasl record only when no
                            // Tafsl is set. If a Tafsl remains, the table name and ID keep
                            // pointing at the Tafsl's record.
                            if (dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The Tafsl branch runs on the Moen currently in the row, including one just
                // written by the branch above.
                if (dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected || dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                {


                    // Without a Moen there can be no Tafsl. The row falls back to tbl_Sarfasl with
                    // ID "0", and the handler stops before any dialog opens.
                    if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Tafsir_Pazir is read as the flag saying whether this Moen accepts a Tafsl
                    // account.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code is not found in tbl_Sarfasl, so every account cell in the row
                    // is emptied before the warning is shown.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean parses the column's text, for example "True" or "False".
                    // Any other text throws a FormatException, which the catch below reports.
                    if (!(Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())))
                    {
                        dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Before the dialog opens, all four Tafsl values (code, name, table name and
                    // ID) are copied into the globals. If the dialog changes none of them, the
                    // write-back at the end restores the same row values, only trimmed.
                    if (dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        // Both Tafsl cells open this dialog with "Focus_On_Name" and pass the
                        // row's Moen code untrimmed, so the search is limited to that Moen.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 tf = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        tf.StartPosition = FormStartPosition.CenterParent;
                        tf.ShowDialog();
                    }
                    else if (dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 tf = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        tf.StartPosition = FormStartPosition.CenterParent;
                        tf.ShowDialog();
                    }
                    // These four cells are written unconditionally after either dialog closes.
                    // Whatever the dialog left in GlobalVars becomes the row's Tafsl account, and
                    // a Tafsl record's table and ID replace the Moen's tbl_Sarfasl reference.
                    dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl; 
                    
                }
                #endregion
            }
            catch (Exception f)
            {
                // Errors such as a null cell Value, a missing CurrentRow, a failed query or the
                // Convert.ToBoolean failure end here. They are reported by message, and the row is
                // left as far as it had been written.
                FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
