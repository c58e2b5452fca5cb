/*
 * Handles key presses in the dgF_V grid by opening a search dialog for the selected account cell
 * and writing the pick back into the current row. Selecting a Moen code or name cell opens
 * frmSearch_Select_Moein. Selecting a Tafsl cell first checks in tbl_Sarfasl that the row's Moen
 * code exists and that its Tafsir_Pazir flag is true, then opens frmSearch_Select_Tafsil2. Values
 * pass to and from both dialogs only through GlobalVars fields: they are seeded from the row
 * before ShowDialog and read back after it. Any exception is reported in a message box.
 */
using ClassLayer;
using ClassLayer.Settings;
using System;
using System.Windows.Forms;
using System.Data;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Per-row columns Name_tbl_Hesab_F_V and ID_tbl_Hesab_F_V record the table and row id of
        /// the chosen account. They are reset to "tbl_Sarfasl" and "0" whenever a Tafsl cannot be
        /// chosen.
        /// </summary>
        private void dgF_V_KeyDown(object sender, KeyEventArgs e)
        {
            // When Is_Grid_Move_Key is true for the key, the handler returns at once and opens no
            // dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // If there is no current row, or a touched cell's Value is null, the CurrentRow.Index
            // or ToString call throws, and the catch below reports it.
            try
            {
                /// بخش حساب صادرات مستقیم
                if (dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Selected ||
                    dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current Moen values. If the dialog
                    // leaves them unchanged, the row keeps its account and the comparison after
                    // the dialog sees no change.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The code and name branches differ only in the third argument,
                        // "Focus_On_Code" versus "Focus_On_Name". Global_Search_Str is cleared
                        // before each dialog.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The row still holds its old Moen code here, because the new one is written
                    // further down. For example, if the row had 1101 and 1102 was picked, the
                    // Tafsl cells are blanked, since a Tafsl is picked under a specific Moen code.
                    if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog means no Moen account. The whole account part
                    // of the row is reset, with the table name left empty and the id set to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the text stays inside the
                        // N'...' literal; for example, A'1 becomes A''1.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the Moen's own tbl_Sarfasl id only when no Tafsl
                            // is set. With a Tafsl present, the table and id set by the Tafsl pick
                            // stay as they are.
                            if (dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                /// بخش حساب صادرات مستقیم
                if (dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected ||
                    dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected)
                {
                    #region

                    // This block also runs in the same key press after the Moen block, if a Tafsl
                    // cell is selected. A Tafsl needs a Moen, so an empty Moen code resets the
                    // Tafsl and returns before any dialog opens.
                    if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                        return;
                    }


                    // Tafsir_Pazir is read back as text. Convert.ToBoolean accepts "True" or
                    // "False" but throws FormatException on other text, including the empty string
                    // a DBNull gives, and the catch reports that error.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // When the Moen account does not take a Tafsl, the Tafsl is cleared and
                        // the row points back to tbl_Sarfasl with id "0".
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }
                    else
                    {
                        /// اگه حساب معین انتخاب شده در سرفصل حسابها وجود نداره انجام شود
                        dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                        // The row has already been fully cleared before this warning, so the Moen
                        // that is missing from tbl_Sarfasl does not stay in the grid.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    if (dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four globals, including type and id, are seeded from the row. The
                        // unconditional write-back below therefore leaves the row as it was if the
                        // dialog does not change them.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog receives the row's Moen code as its second argument, without
                        // trimming.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The outer condition requires a Tafsl code or name cell to be selected, and
                    // the inner if/else covers exactly those two cases, so one dialog has always
                    // run before this write-back.
                    dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Cell changes made before the exception are not undone; only the message is
                // shown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Elemans
        #endregion
    }
}
