/*
 * Lets the user pick accounts for one row of the dgAV_BKh_V grid from the keyboard. A key press on
 * a Moen code or name cell opens a Moen search dialog, and a key press on a Tafsl cell opens a
 * detail-account search dialog. Each dialog is handed the row's current values through GlobalVars
 * and read back from GlobalVars after it closes. The row is then checked against tbl_Sarfasl, and
 * its table-name and ID cells are set to match.
 */
using ClassLayer;
using ClassLayer.Settings;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        private void dgAV_BKh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key accepts are left to the grid, so moving between cells
            // never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // CurrentRow is read on every access, and a null row or a null cell Value throws.
                // The catch at the end turns that into a message box.
                if (dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected || dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                {
                    // The row's current code and name are put into the globals before the dialog
                    // opens. If the dialog leaves them unchanged, the steps below write the same
                    // values back and the row keeps its account.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                    // The code cell and the name cell open the same dialog; only the focus
                    // argument differs.
                    if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // A Moen code different from the one still in the cell means a new account was
                    // chosen. The detail code and name are then cleared, since they were picked
                    // under the old Moen.
                    if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog empties the whole row and resets the ID cell
                    // to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a code containing a quote stays inside
                        // the N'...' literal. For example, ab'c becomes N'ab''c'.
                        dtSearch = setting_class.select(
                        "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table-name and ID cells point at the Moen's tbl_Sarfasl row only
                            // when no detail account is set. Otherwise they keep pointing at the
                            // chosen detail account.
                            if (dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The chosen code has no tbl_Sarfasl row. A warning is shown, but the
                            // code and name already written at 54–55 stay in the row.
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض برگشت از خرید وارداتی از سیستم حذف شده است" +
                            "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                if (dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected || dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                {
                    // A detail account needs a Moen first. With no Moen code, the detail cells are
                    // reset to the Moen-level default, "tbl_Sarfasl" with ID "0", and no dialog
                    // opens.
                    if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen in the row no longer exists in tbl_Sarfasl. The whole row is reset
                    // and a warning is shown before any detail dialog can open.
                    if (dtSearch.Rows.Count == 0)
                    {
                        dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای عوارض برگشت از خرید وارداتی از سیستم حذف شده است" +
                        "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean on the string accepts only "True" or "False", ignoring
                    // case. A value such as "1", or an empty string from a DBNull, throws
                    // FormatException, and the catch below reports it.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        // When the Moen does not take detail accounts, any detail values are
                        // dropped and the row falls back to the Moen-level default.
                        dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
                        dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    if (dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are reused here
                        // for the detail account, so they no longer hold the Moen's code and name.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code is passed to the dialog as its second argument. Both the
                        // code cell and the name cell open the dialog with "Focus_On_Name".
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // One of the two branches above always runs here, so whatever the dialog left
                    // in the four globals is copied into the row. That includes values the dialog
                    // did not change.
                    dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in either block, including a failed query or a failed
                // conversion, is shown as a message and the key press is otherwise ignored.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
