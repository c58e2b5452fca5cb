/*
 * Handles double-clicks on the dgAV_Kh_D grid, letting the user choose a Moen account and then a
 * Tafsl account for the current row through modal search dialogs. Data moves through GlobalVars.
 * The handler fills Global_Code_Hesab_Sarfasl and related fields from the row, shows
 * frmSearch_Select_Moein or frmSearch_Select_Tafsil2, and then copies whatever those fields hold
 * back into the row. After a Moen choice, tbl_Sarfasl is looked up by code to set the row's table
 * name and ID. Before a Tafsl choice, the Moen's Tafsir_Pazir flag decides whether a Tafsl is
 * allowed. Any exception ends the handler in a FarsiMessageBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using ClassLayer.Settings;
using EvlaLix.Search_Select;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region New Code Optimize



        /// <summary>
        /// Doubles every single quote so the value can be placed inside the N'...' literals of the
        /// queries below, and turns null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void dgAV_Kh_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is no current row to read, so the handler does nothing.
                if (dgAV_Kh_D.Rows.Count > 0)
                {
                    // The branch is chosen by which cells are Selected, not by e.ColumnIndex. The
                    // Moen part and the Tafsl part below are separate ifs, so each is tested on
                    // its own.
                    if (dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected || dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                    {
                        // The globals are filled with the row's current Moen values first. If they
                        // are unchanged when the dialog closes, the row is rewritten with its own
                        // values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();



                        // A code cell opens the search focused on the code, and a name cell opens
                        // it focused on the name. Both clear Global_Search_Str before opening.
                        if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings","","Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // The check runs before the row is updated, so it compares the old code
                        // with the chosen one. For example, if the row held 1101 and 1102 comes
                        // back, the Tafsl code and name are cleared because they belonged to the
                        // old Moen.
                        if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        }
                        // An empty code resets the whole row: Moen and Tafsl cells become empty,
                        // and the account ID becomes "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl== "")
                        {
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                                dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                                dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                                dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                                dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                            
                        }
                        else
                        {
                            dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                             dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;




                            // Looks up the chosen code in tbl_Sarfasl to get its ID. SqlText keeps
                            // quotes in the code from ending the literal.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + SqlText(GlobalVars.Global_Code_Hesab_Sarfasl) +"'");
                            

                            if(dtSearch.Rows.Count>0)
                            {
                                // The table name and ID are set to the Moen's only when the row
                                // has no Tafsl. If a Tafsl survived because the same Moen was
                                // chosen again, its table name and ID are left as they are.
                                if (dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }

                            }
                            else
                            {
                                // When the code is not found, only a warning is shown. The row
                                // already holds the chosen code and name from above.
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }

                           
                        }
                    }

                    if (dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected || dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                    {
                       

                        // Without a Moen code, no Tafsl is allowed. The Tafsl cells are cleared,
                        // the table falls back to tbl_Sarfasl with ID "0", and the handler stops
                        // before any dialog opens.
                        if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                        
                        // Reads the Moen's Tafsir_Pazir flag again from tbl_Sarfasl, because the
                        // Moen cell may have been edited since it was chosen.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + SqlText(dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim())+"'");
                        // A Moen code with no row in tbl_Sarfasl clears the entire row and warns
                        // the user, so no Tafsl is chosen under it.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای عوارض خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean accepts the strings "True" and "False". Any other
                        // text, including the empty string from a database null, throws, and the
                        // catch below reports it. If the flag is false, the Tafsl cells are
                        // cleared and the row points back at tbl_Sarfasl.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Both Tafsl branches fill four globals from the row before the dialog
                        // opens. The dialog gets the row's Moen code as its second argument.
                        if (dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();

                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }


                        // All four Tafsl values are written back whichever branch ran. If the
                        // globals were not changed while the dialog was open, the row keeps the
                        // values it had.
                        dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }



                }
            }
            catch (Exception ex)
            {
                // Errors raised anywhere above are caught here and shown as their message text,
                // and the row keeps whatever cells were already written. For example, a null cell
                // Value makes ToString throw a NullReferenceException.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion 
    }
}
