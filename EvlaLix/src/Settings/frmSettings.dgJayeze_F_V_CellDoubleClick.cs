/*
 * Lets the user choose a main (Moen) account and a detail (Tafsl) account for the current row of
 * the dgJayeze_F_V grid through modal search dialogs. Values travel to and from each dialog only
 * through static fields on ClassLayer.GlobalVars: the handler puts the row's current values there,
 * shows the dialog, then copies whatever the fields hold afterwards back into the row. Picking a
 * main account checks its code against tbl_Sarfasl, which supplies the row's table name and ID. A
 * detail account can only be picked when the row's main code exists in tbl_Sarfasl and its
 * Tafsir_Pazir flag is true. Any exception ends in a warning box instead of leaving the handler.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Fild

        
        #endregion 


        /// <summary>
        /// Uses CurrentRow and the Selected state of named cells, not e.RowIndex or e.ColumnIndex,
        /// to decide what to edit. The main-account block and the detail-account block are separate
        /// ifs, so both run when cells of both kinds are selected.
        /// </summary>
        private void dgJayeze_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A null cell Value makes ToString() throw, and so does an unparsable Tafsir_Pazir
            // value; the catch at the end reports either one.
            try
            {
                // On an empty grid nothing is done.
                if (dgJayeze_F_V.Rows.Count > 0)
                {
                    // Runs when either the code or the name cell of the main account is selected
                    // in the current row.
                    if (dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected || dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                    {
                        // Puts the row's current main code and name in the globals before the
                        // dialog opens; after it closes, their contents are taken as the chosen
                        // account.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                        if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // The third argument tells the dialog which field to focus: the code
                            // here, the name in the branch below.
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        else if (dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        // If the chosen code differs from the cell's original value, the detail
                        // cells are blanked because they belonged to the previous main account.
                        // Example: the cell holds 1101 and 1102 is chosen, so the detail code and
                        // name become "".
                        if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog clears every account cell in the row and
                        // sets the ID to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")//در صورتیکه  کد خالی باشد
                        {
                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                        }
                        else if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl != "")
                        {
                            dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            #region ارتباط با جدول مربوطه
                            // Single quotes in the code are doubled before it goes into the SQL
                            // literal, so O'x is sent as O''x. The result replaces the form-level
                            // dtSearch table.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row is pointed at tbl_Sarfasl only while it has no detail
                                // code. If a detail account is still set, the table name and ID
                                // chosen with it stay as they are.
                                if (dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                             }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای جوایز جنسی فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            #endregion
                        }

                    }
                    // Runs after the main-account block, so it sees any main code just written
                    // there.
                    if (dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected || dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                    {
                        #region در صورت خالی بودن کدحساب معین
                        #region کد معین خالی باشد
                        // With no main account the detail cannot be chosen, so the detail cells
                        // are reset, the row falls back to tbl_Sarfasl with ID "0", and the
                        // handler ends.
                        if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim() == "")//کد معین خالی باشد
                        {
                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        #endregion
                        #region در صورتیکه تفصیل پذیر نباشد
                        // Reads the Tafsir_Pazir flag of the row's main account, with quotes
                        // doubled as in the earlier query.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The main code no longer exists in tbl_Sarfasl, so all account cells are
                        // cleared and a warning is shown before returning.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";

                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای جوایز جنسی فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean parses the text "True" or "False" regardless of case.
                        // Any other text throws FormatException, which goes to the catch. When the
                        // flag is false, the row is reset to tbl_Sarfasl with ID "0" and no dialog
                        // opens.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        #endregion
                        #endregion
                        // The code cell is checked first, so if both detail cells are selected
                        // only this branch runs.
                        if (dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // Puts all four detail values in the globals, and the dialog is given
                            // the row's main code. The block after the if/else copies the four
                            // globals back unconditionally, so a dialog that leaves them unchanged
                            // leaves the row unchanged.
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Tafsil2.ShowDialog();
                        }
                        else if (dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                            // Both detail branches pass Focus_On_Name to the dialog.
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Tafsil2.ShowDialog();
                        }
                        // One of the two branches above always ran, since this block is entered
                        // only when a detail cell is selected. The four cells therefore always
                        // receive the values left in the globals after the dialog closed.
                        dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }                  
                }
            }
            catch (Exception ex)
            {
                // Shows the exception's own message in the same right-aligned warning box used for
                // the lookup failures.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
	}
}
