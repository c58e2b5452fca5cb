/*
 * Lets the user fill the Moen and Tafsl account cells of the current dgHaz_MzyMostr row by
 * double-clicking them, writing codes, names, a table name and an ID back into that row. The
 * account picking goes through modal search forms that exchange data with this handler only
 * through GlobalVars: the handler loads current values into GlobalVars, shows the dialog, then
 * reads GlobalVars back into the row. Each Moen code is looked up in tbl_Sarfasl through
 * MzyMostr_Class.select, with the result kept in the form field dtSearch. A Tafsl pick is only
 * offered when the row's Moen code exists there and its Tafsir_Pazir flag is true, and any
 * exception ends in one error message box.
 */
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer.Hogog;
using DataLayer;
using EvlaLix.Search_Select;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        private void dgHaz_MzyMostr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is no current row to read, so the handler stops before any
                // cell access.
                if (dgHaz_MzyMostr.Rows.Count == 0)
                    return;
                // The Moen step runs only when one of the two Moen cells of the current row is
                // selected, and it runs before the Tafsl step below.
                if (dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected ||
                    dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                {
                    // The row's current Moen code and name are copied into GlobalVars before the
                    // dialog opens, so if the dialog leaves them unchanged the row keeps its old
                    // values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();

                    // The same search form opens for both cells; only the third argument differs,
                    // Focus_On_Code for the code cell and Focus_On_Name for the name cell.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein f10 = new frmSearch_Select_Moein(
                          "frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        f10.StartPosition = FormStartPosition.CenterParent;
                        f10.ShowDialog();
                    }
                    else if (dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein f11 = new frmSearch_Select_Moein(
                          "frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        f11.StartPosition = FormStartPosition.CenterParent;
                        f11.ShowDialog();
                    }
                    // The cell still holds the old Moen code, so a difference here means a new
                    // Moen account was picked and any Tafsl chosen under the old one no longer
                    // applies.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the whole account link, with the ID
                    // reset to "0" rather than left empty.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The picked Moen code and name go into the row before the lookup, so they
                        // stay in the grid even when tbl_Sarfasl returns no row and only the
                        // message is shown.
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' string literal of the query.
                        dtSearch = MzyMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Table name and ID are set to the Moen row only while no Tafsl code
                            // is present; for example, Moen code 1101 with tbl_Sarfasl ID 25 and
                            // an empty Tafsl cell gives "tbl_Sarfasl" and "25", while an existing
                            // Tafsl keeps its own table name and ID.
                            if (Convert.ToString(dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه مزایای مستمر از سیستم حذف شده است",
                                        "خطا", @"تایید", @"بله", @"انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This check runs after the Moen step and reads the Moen cell as it stands now,
                // including any value written above.
                if (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected ||
                    dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                {
                    // With no Moen code there is nothing to pick a Tafsl under, so the Tafsl cells
                    // are cleared and the account link falls back to tbl_Sarfasl with ID "0".
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = MzyMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code missing from tbl_Sarfasl resets every account cell of the row
                    // before the error is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای حساب هزینه مزایای مستمر از سیستم حذف شده است",
                                        "خطا", @"تایید", @"بله", @"انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; any other
                    // text throws a FormatException that the catch block reports.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        if (dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Tafsl code, name, table name and ID are placed in GlobalVars so the
                            // dialog starts from the row's present Tafsl, and the write-back below
                            // restores them if it leaves them as they are.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            // The row's Moen code is passed as the second argument to the Tafsl
                            // search form.
                            frmSearch_Select_Tafsil2 f10 = new frmSearch_Select_Tafsil2(
                              "frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            f10.StartPosition = FormStartPosition.CenterParent;
                            f10.ShowDialog();

                        }
                        else if (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 f11 = new frmSearch_Select_Tafsil2(
                              "frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            f11.StartPosition = FormStartPosition.CenterParent;
                            f11.ShowDialog();
                        }
                        // One of the two branches above always shows a dialog, so these four cells
                        // always take what GlobalVars holds after it closes.
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the handler, including a null cell value or a bad Tafsir_Pazir
                // text, is shown as a message; cells already written before the failure keep their
                // new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", @"تایید", @"بله", @"انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
