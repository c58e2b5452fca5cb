/*
 * Handles a double-click on the dgF_Am2 grid by letting the user pick a moen account, then a
 * tafsil account, for the current row through modal search dialogs. Values travel both ways
 * through GlobalVars: the handler seeds the shared code, name, type and ID fields from the row,
 * opens a dialog, then copies whatever the globals hold back into the row. The moen block runs
 * first. The tafsil block then reads the moen code that the first block may have just written, and
 * checks that account in tbl_Sarfasl before it allows a tafsil pick. Any exception is shown in a
 * warning box and not rethrown.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Works only on dgF_Am2.CurrentRow, and reacts to the selected cell rather than to
        /// e.ColumnIndex. Both blocks can run in one call when a moen cell and a tafsil cell are
        /// selected at the same time.
        /// </summary>
        private void dgF_Am2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has nothing to edit, and CurrentRow would not point at a usable
                // row.
                if (dgF_Am2.Rows.Count > 0)
                {
                    // The moen dialog opens only when the moen code or moen name cell of the
                    // current row is selected.
                    if (dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true ||
                        dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                    {
                        // The globals are seeded with the row's current moen. If the dialog leaves
                        // them untouched, the write-back below restores the same account instead
                        // of clearing it.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                        if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The third argument differs only in which field the dialog should
                            // focus. Code cell gives "Focus_On_Code", and name cell gives
                            // "Focus_On_Name".
                            EvlaLix.Search_Select.frmSearch_Select_Moein Code = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            Code.StartPosition = FormStartPosition.CenterParent;
                            Code.ShowDialog();
                        }
                        else if (dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            Moein.StartPosition = FormStartPosition.CenterParent;
                            Moein.ShowDialog();
                        }
                        // The cell still holds the old code here, so a difference means a new moen
                        // was chosen. For example, with "1101" in the cell and "1102" picked, the
                        // tafsil cells are blanked because they belonged to the old moen.
                        if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog means no moen. The whole row's account
                        // data is blanked, and the ID is reset to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. The ?? guards against a null global.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            // No matching row means the picked moen no longer exists in
                            // tbl_Sarfasl. The cells keep the new code and name, and only a
                            // warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only when no tafsil is attached does the row point at the moen
                                // account itself, with tbl_Sarfasl and its ID_tbl_Sarfasl. An
                                // existing tafsil keeps its own table name and ID.
                                if (dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای امانی ما نزد دیگران از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // The tafsil dialog needs a valid, tafsil-capable moen in the same row. The
                    // three checks below stop early otherwise.
                    if (dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true ||
                        dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                    {
                        // Without a moen there is nothing to attach a tafsil to. The row falls
                        // back to tbl_Sarfasl with ID "0" and the handler exits.
                        if (dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads the trimmed moen code straight from the cell, which may be the
                        // value the moen block just wrote.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A moen missing from tbl_Sarfasl invalidates both levels. Moen and tafsil
                        // are cleared together before the warning.
                        if (dtSearch.Rows.Count == 0)
                        {
                            dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای امانی ما نزد دیگران از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tafsir_Pazir is parsed from its string form. A value that is not "True"
                        // or "False" throws and ends in the catch block.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = "";
                            dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // The current tafsil values go into the globals before the dialog opens,
                        // so that closing it without a pick writes the same values back. The moen
                        // code is passed as the second argument.
                        if (dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm_slt = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm_slt.StartPosition = FormStartPosition.CenterParent;
                            frm_slt.ShowDialog();
                        }
                        else if (dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm_slt = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am2["Cd_Moen_F_Am2", dgF_Am2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm_slt.StartPosition = FormStartPosition.CenterParent;
                            frm_slt.ShowDialog();
                        }
                        // These four cells are always overwritten from the globals, whichever
                        // tafsil cell was selected.
                        dgF_Am2["Cd_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_Am2["Nam_Tafsl_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgF_Am2["Name_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgF_Am2["ID_tbl_Hesab_F_Am2", dgF_Am2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors such as a null cell Value or a failed query land here. Only the exception
                // message is shown, and the row keeps whatever was written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
