/*
 * Handles key presses in the dgJaryan_Tld grid, choosing a Moen account (its code and name) and a
 * Tafsl account for the current row through modal search dialogs. Values move between the row and
 * the dialogs through the shared GlobalVars fields: the handler loads the row's values into them,
 * shows a dialog, and then writes whatever the globals hold back into the row. Database lookups
 * against tbl_Sarfasl check the chosen Moen code and decide whether a Tafsl account may be
 * attached. The Moen block runs before the Tafsl block, so a Moen change can clear the Tafsl cells
 * before the Tafsl checks run.
 */
using ClassLayer.Settings;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Windows.Forms;

using ClassLayer;
namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {


        /// <summary>
        /// Acts only on the current row, and only when a Moen or Tafsl code or name cell in it is
        /// selected. Every failure inside, such as a null CurrentRow or a null cell Value hitting
        /// ToString, ends in the catch below and is shown as a message instead of propagating.
        /// </summary>
        private void dgJaryan_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys accepted by Is_Grid_Move_Key leave the handler at once, so those key presses
            // never open a search dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Code and name cells share one path. Both are copied to the globals first, so a
                // dialog that changes nothing leaves the row's current values in place.
                if (dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true ||
                  dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                {
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();

                    // The two branches differ only in the focus argument passed to the dialog
                    // ("Focus_On_Code" or "Focus_On_Name"). Global_Search_Str is reset before each
                    // dialog opens.
                    if (dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    else if (dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // Compares the untrimmed cell text with the trimmed global. For example, a
                    // cell holding "1101 " against a global of "1101" counts as a change, and the
                    // Tafsl cells are cleared because they belong to the old Moen account.
                    if (dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                    }
                    // An empty global code after the dialog clears the whole row. The ID cell is
                    // set to "0" rather than "".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = ""; ;
                        dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written to the row before the lookup, so
                        // they stay in the row even when the code is not found in tbl_Sarfasl.
                        dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Overwrites the form-level dtSearch table. The Tafsl block below reuses
                        // the same table for its own query.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + SqlText(GlobalVars.Global_Code_Hesab_Sarfasl) + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID are set to the Moen account's row only when no
                            // Tafsl code is present. When a Tafsl code is present, the existing
                            // table and ID are left unchanged.
                            if (dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // Runs when the code has no row in tbl_Sarfasl. The row keeps the code
                            // and name already written above.
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب کالای در جریان ساخت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                // This block is checked independently of the Moen block, so it can run in the same
                // key press when both kinds of cell are selected.
                if (dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true ||
                    dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                {
                    // A Tafsl account needs a Moen code first. With none, the Tafsl cells are
                    // cleared, the table is reset to tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Reads Tafsir_Pazir for the row's Moen code, which decides whether a Tafsl
                    // account may be attached to it.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + SqlText(dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim()) + "'");
                    // A missing Moen row clears all Moen and Tafsl cells and shows a message
                    // before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Nam_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                        dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین کالای در جریان ساخت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // The column value is converted through its string form, so "True" or
                        // "False" parse. An empty string, which DBNull gives, throws
                        // FormatException and lands in the catch.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                            dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "";
                            dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = "0";

                            return;
                        }
                    }
                    // The globals are loaded with the row's Tafsl code, name, table and ID before
                    // the dialog opens. The Moen code is passed as the dialog's second argument.
                    if (dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJaryan_Tld["Cd_Moen_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Runs after either dialog and writes all four globals back into the row,
                    // including the table name and ID.
                    dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the handler is shown to the user as a message box with
                // the exception's text.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
