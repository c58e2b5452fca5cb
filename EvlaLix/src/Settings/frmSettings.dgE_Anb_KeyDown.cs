/*
 * Handles key presses in the dgE_Anb grid by letting the user pick a Moen account and then a Tafsl
 * account for the current row through modal search dialogs. The dialogs and this handler exchange
 * values only through ClassLayer.GlobalVars fields: the handler seeds them from the row, opens the
 * dialog, then copies them back into the row's cells. Each chosen code is checked against
 * tbl_Sarfasl through setting_class.select, with the result kept in the dtSearch field. The Moen
 * section runs before the Tafsl section, and Global_Code_Hesab_Sarfasl holds a Moen code in the
 * first and a Tafsl code in the second.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgE_Anb_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the row as it is, so moving
            // through the grid never opens a search dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any exception from either section is caught below and only its message is shown, so
            // the row can be left partly updated.
            try
            {
                /////////////////////////////////////فیلد کد حساب معین
                if (dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected ||
                dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                {
                    // The globals are seeded from the row first. If the dialog leaves them
                    // unchanged, the row is rewritten with its own values and the comparison below
                    // keeps the Tafsl cells.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                    // The two branches differ only in the last dialog argument, Focus_On_Code or
                    // Focus_On_Name, which is chosen by the selected cell.
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the dialog closes, so the globals read next hold
                        // whatever it left in them.
                        frm.ShowDialog();

                    }
                    else if (dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    // The untrimmed cell value is compared with the trimmed global. For example, a
                    // cell holding "1101" and a returned "1102" clears the Tafsl code and name,
                    // because they belonged to the old Moen account. A cell holding "1101 "
                    // against "1101" also clears them.
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                    }
                    // An empty returned code wipes the whole account choice: Moen, Tafsl and table
                    // name become empty, and the ID becomes "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that the code stays inside the N'...'
                        // literal. The ID of the first matching tbl_Sarfasl row is used below.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no row matches, a warning is shown, and the row keeps the new Moen
                        // code and name with its table fields untouched.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl and the Moen ID only when no Tafsl is
                            // set, so an existing Tafsl keeps its own table name and ID.
                            if (dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای انتقال بین انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                /////////////////////////////////////فیلد کد حساب تفصیلی
                if (dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected ||
                    dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                {
                    // A Tafsl cannot be picked without a Moen code. The Tafsl cells are cleared,
                    // the table is reset to tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // The Moen code is looked up again here, so a key press on a Tafsl cell also
                    // notices a Moen account that no longer exists in tbl_Sarfasl.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A missing Moen row clears the whole account choice, resets the table to
                    // tbl_Sarfasl with ID "0", and warns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتقال بین انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean on the text accepts "True" or "False" in any case. Other
                    // text throws a FormatException, which lands in the catch below. An account
                    // whose flag is false cannot carry a Tafsl, so the row falls back to the Moen
                    // account with ID "0".
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = "";
                        dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Both branches open the same dialog with the same arguments, including
                    // Focus_On_Name. The four globals are seeded from the row so that an unchanged
                    // result writes the same values back.
                    if (dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code is passed untrimmed, unlike the values copied into the
                        // globals.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgE_Anb["Cd_Moen_E_Anb", dgE_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // All four globals are copied back without any check, so whatever the dialog
                    // left, including empty strings, replaces the row's Tafsl code, name, table
                    // name and ID.
                    dgE_Anb["Cd_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgE_Anb["Nam_Tafsl_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgE_Anb["Name_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgE_Anb["ID_tbl_Hesab_E_Anb", dgE_Anb.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }

            }
            catch (Exception exa)
            {
                // The exception text is shown as it is, in the same right-aligned message box used
                // for the warnings above.
                FarsiMessageBox.MsgBox.ShowMessage(0, exa.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
    }
}
