/*
 * Handles double-clicks on grid dg2 so the user can pick a ledger (moen) account and then a detail
 * (tafsil) account for an insurance row through modal search dialogs. Values pass through static
 * ClassLayer.GlobalVars fields: the handler seeds them from the current row, opens the dialog, and
 * after it closes writes whatever the globals then hold back into the row. tbl_Sarfasl is queried
 * to resolve the moen account's ID and to check whether it accepts detail accounts. Any exception
 * ends in a warning message box.
 */
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        /// <summary>
        /// The moen block runs when either moen cell is selected and the tafsil block when either
        /// tafsil cell is selected; each works only on the current row's cells.
        /// </summary>
        private void dg2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A null cell Value makes ToString throw, which lands in the catch below rather than
            // escaping the event handler.
            try
            {
                if (dg2.Rows.Count > 0)
                {
                    if (dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected || dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current code and name means that if
                        // the dialog leaves them unchanged, the row keeps its existing moen
                        // account.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();

                        // A click on the code cell opens the search focused on the code, a click
                        // on the name cell opens it focused on the name; both clear the search
                        // string and pass this form's name as the caller.
                        if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein fs = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                            fs.StartPosition = FormStartPosition.CenterParent;
                            fs.ShowDialog();
                        }
                        else if (dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein fs = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                            fs.StartPosition = FormStartPosition.CenterParent;
                            fs.ShowDialog();
                        }

                        // The grid still holds the pre-dialog code, so a mismatch means a
                        // different moen account was chosen and the old detail account no longer
                        // belongs to it. Example: row had 1101, selection returns 1102, so both
                        // tafsil cells are blanked.
                        if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog is treated as clearing the selection, so
                        // every account column is reset and the ID becomes "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled before the code is embedded in the N''
                            // literal, so a code such as 11'01 becomes 11''01 in the query.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl " +
                                "where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only when no detail account remains does the row point to
                                // tbl_Sarfasl with the moen ID; otherwise the existing table name
                                // and ID, which describe the detail account, are kept.
                                if (Convert.ToString(dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بیمه از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    if (dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected || dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        //اگر حساب معین را خالی دیگر امکان تفصیل را نخواهد داشت
                        if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            // Name_tbl set to tbl_Sarfasl with ID "0" is the row's "no account
                            // reference" state, reused by the two resets below.
                            dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Convert.ToBoolean on the string form accepts "True" or "False"; any
                        // other text in Tafsir_Pazir throws and is reported by the catch.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // A moen account that does not accept details gets its detail cells
                            // cleared and the dialog is never opened.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                                dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                                dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                                return;
                            }
                        }
                        else
                        {
                            // The moen code is no longer in tbl_Sarfasl, so both account levels
                            // are cleared before the user is warned, leaving no orphaned detail.
                            dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";

                            dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای بیمه از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Both the code and the name cell open the detail search focused on the
                        // name, with the row's moen code passed as the parent account.
                        if (dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";

                            // All four globals are seeded from the row so an unchanged dialog
                            // result writes the same values back in the lines after this branch.
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 fs = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fs.StartPosition = FormStartPosition.CenterParent;
                            fs.ShowDialog();
                        }
                        else if (dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";

                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 fs = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fs.StartPosition = FormStartPosition.CenterParent;
                            fs.ShowDialog();
                        }

                        //هر دو حالت کلیک روی نام تفصیل و کد تفصیل
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Table name and ID also come from the globals, so the row's account
                        // reference follows the detail choice rather than staying on the moen
                        // account.
                        dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Cells already written before the exception are not rolled back; only the message
                // is shown.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
