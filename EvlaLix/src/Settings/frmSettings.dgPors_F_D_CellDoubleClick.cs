/*
 * Handles double-clicks on the dgPors_F_D grid. The user picks a Moen account and then a Tafsl
 * account for the current row through modal search dialogs. Values pass through static fields on
 * ClassLayer.GlobalVars: the handler seeds them from the row, shows a dialog, and then copies
 * whatever the fields hold back into the row. Each chosen code is checked against tbl_Sarfasl
 * through setting_class.select into the form's dtSearch table, which supplies the record ID and
 * the Tafsir_Pazir flag. The Moen block always runs before the Tafsl block and writes its result
 * first, because the Tafsl block reuses the same globals and reads the Moen code it just stored.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    partial class frmSettings
    {

        /// <summary>
        /// Works on the selected cells of the current row, not on the clicked cell in e. A selected
        /// Moen cell triggers the first block and a selected Tafsl cell the second, and both blocks
        /// run when cells of both pairs are selected.
        /// </summary>
        private void dgPors_F_D_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Any exception in either block is shown in a message box instead of propagating, and
            // cells already written before the failure keep their new values.
            try
            {
                #region ثبت حساب
                // An empty grid has no row to fill, so the handler stops at once.
                if (dgPors_F_D.Rows.Count <= 0)
                    return;
                if (dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true || dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                {
                    // Seeds the globals with the row's current Moen code and name before the
                    // dialog opens. If the dialog leaves them untouched, the row gets its old
                    // values back and the comparison below keeps the Tafsl cells.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // The last argument is Focus_On_Code when the code cell is selected; the
                        // name branch below passes Focus_On_Name instead.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        // ShowDialog blocks until the dialog closes, which is why the globals can
                        // be read back straight afterwards.
                        frm.ShowDialog();
                    }
                    else if (dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Compares the row's old Moen code with what the globals hold now. For
                    // example, old 1101 and new 1102 count as a different Moen account, so the
                    // Tafsl pair picked under 1101 is emptied, while Name_tbl and ID are left for
                    // the steps below.
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the whole row: both pairs are emptied,
                    // Name_tbl becomes empty and ID becomes the string 0.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written to the row before the lookup, so
                        // they stay even when tbl_Sarfasl has no matching row.
                        dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so it fits inside the N'...'
                        // literal; for example, 11'0 becomes 11''0.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no row matches, Name_tbl and ID keep their previous values and only
                        // a warning is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Name_tbl and ID point at the Moen record only while no Tafsl is set.
                            // Continuing the example, the change from 1101 to 1102 emptied the
                            // Tafsl cells, so here Name_tbl becomes tbl_Sarfasl and ID takes the
                            // ID_tbl_Sarfasl of 1102.
                            if (dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای پورسانت بازاریاب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف"
                                  , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                #endregion

                #region ثبت تفصیل
                // Reads the Moen code as the block above left it, so a Moen account that was just
                // changed or cleared governs the Tafsl choice.
                if (dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true || dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code no Tafsl can be chosen. The Tafsl pair is emptied,
                    // Name_tbl is reset to tbl_Sarfasl, ID is reset to 0, and the handler ends.
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code that is no longer in tbl_Sarfasl wipes both pairs and shows a
                    // warning before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای پورسانت بازاریاب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف"
                                 , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean parses the flag's text: True or False pass, while text
                    // such as 1 throws FormatException, which the catch block reports. A false
                    // flag resets the Tafsl pair the same way as an empty Moen code does.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Seeds all four globals from the row, so an unchanged dialog writes the row
                    // back as it was. Global_Code_Hesab_Sarfasl now carries the Tafsl code, not
                    // the Moen code.
                    if (dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        // The row's Moen code is passed as the second argument, and both Tafsl
                        // branches pass Focus_On_Name.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Copies the four globals into the row after the dialog, so Name_tbl and ID
                    // take whatever table name and ID the globals hold at that point.
                    dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // ex.Message is shown unchanged in the right-aligned message box.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                                                          , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
