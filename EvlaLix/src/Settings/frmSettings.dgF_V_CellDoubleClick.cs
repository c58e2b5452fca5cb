/*
 * Handles a double-click on the dgF_V grid by letting the user pick a Moen account or a Tafsil
 * account for the current row through modal search dialogs. The selection travels through static
 * GlobalVars fields: the handler seeds them from the row, opens the dialog, then copies whatever
 * the fields hold afterwards back into the row's cells. Account codes are checked against
 * tbl_Sarfasl through setting_class.select, and the shared dtSearch field holds each result. The
 * Moen columns must be filled before a Tafsil pick can proceed, because the Tafsil check and
 * dialog both use the row's Moen code.
 */
using DataLayer;
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Management;
using Microsoft.Win32.TaskScheduler;
using System.Net.NetworkInformation;
using DevComponents.DotNetBar;
using ClassLayer.Settings;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {




        /// <summary>
        /// Runs two independent blocks, one for the Moen columns and one for the Tafsil columns;
        /// they are not chained with else, so both run when cells from both pairs are selected.
        /// </summary>
        private void dgF_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in the handler, such as a null cell Value hitting ToString, is
            // reported in a message box instead of escaping the event.
            try
            {
                // On an empty grid CurrentRow may be null, so nothing is read until at least one
                // row exists.
                if (dgF_V.Rows.Count > 0)
                {
                    if (dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Selected ||
                    dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        // Seeding GlobalVars with the row's current values means that, if the
                        // dialog leaves them untouched, the row keeps what it had.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                        if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                            {
                            GlobalVars.Global_Search_Str = "";
                            // The third argument only chooses which field gets focus; both
                            // branches open the same dialog with empty search text.
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Selected)
                            {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // A Moen code that changed invalidates the Tafsil chosen under the old
                        // one, so those two cells are cleared. For example, a row holding 1101
                        // where 1102 is then picked loses its Tafsil code and name.
                        if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog clears the whole row's account data.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "";
                       
                            // "0" stands for no linked record in ID_tbl_Hesab_F_V, matching the
                            // resets done in the Tafsil block.
                            dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal; a code like A'1 is sent as A''1.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {                               
                                // The row is linked to the tbl_Sarfasl record only when it has no
                                // Tafsil; a present Tafsil keeps its own table name and ID.
                                if (dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";                          
                                    dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }                      
                  

                    // Reached even after the Moen block has run, so a Tafsil pick sees any Moen
                    // code just written.
                    if (dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected ||
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code there is nothing to look up, so the Tafsil part is
                        // reset and the handler stops before any query or dialog.
                        if (dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Tafsir_Pazir on the row's Moen account decides whether a Tafsil may be
                        // attached to it at all.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean parses the text form of the column; anything other
                            // than True or False throws and lands in the catch block.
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
                            // The Moen code no longer exists in tbl_Sarfasl, so every account cell
                            // in the row is cleared and the user is warned.
                            dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Moen_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = "";
                            
                            dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }
                        // The current Tafsil, its table name and ID are placed in GlobalVars so
                        // the dialog can start from them and an unchanged pick writes them back as
                        // they were.
                        if (dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value.ToString().Trim();
                            
                            // The row's Moen code is passed so the dialog works with that Moen
                            // account; both branches focus the name field.
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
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
                         
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_V["Cd_Moen_F_V", dgF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // Runs after either dialog, writing back all four GlobalVars values,
                        // including table name and ID, that the dialog may have changed.
                        dgF_V["Cd_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_V["Nam_Tafsl_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgF_V["Name_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgF_V["ID_tbl_Hesab_F_V", dgF_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }

                }
            }
            catch (Exception ex)
            {
                // Shows the exception text with a warning icon and right-aligned layout; the row
                // is left in whatever state it reached before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


    }







}
