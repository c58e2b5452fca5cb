/*
 * Handles a double-click on the dgEz_Anb grid by letting the user pick a Moen account and then a
 * Tafsl account for the current row through modal search dialogs. Values pass to and from each
 * dialog through GlobalVars fields. The row's current values are loaded into these fields first,
 * the dialog is shown, and whatever the fields hold afterwards is written back into the row.
 * Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl carry the Moen pair in the first step
 * and the Tafsl pair in the second. Lookups in tbl_Sarfasl decide whether the row's
 * Name_tbl_Hesab_Ez_Anb and ID_tbl_Hesab_Ez_Anb cells are set from the account, reset to
 * tbl_Sarfasl and "0", or emptied.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvlaLix.Search_Select;
using System.Drawing.Printing;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region----------->> create object
        #endregion

        #region----------->> Declare DataTable
        #endregion
        /// <summary>
        /// Runs the Moen step when a Moen code or name cell of the current row is selected, and the
        /// Tafsl step when a Tafsl cell is selected. If cells of both kinds are selected, both
        /// steps run in that order, so the Tafsl step sees the Moen code just written.
        /// </summary>
        private void dgEz_Anb_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as a null cell Value reaching ToString or a failed query, ends
            // the handler and is reported by the catch below. The row keeps whatever cells were
            // already written.
            try
            {
                // With no rows there is no current row to edit.
                if (dgEz_Anb.Rows.Count <= 0)
                    return;

                if (dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true || dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                {
                    // Because the globals are preloaded with the row's values, they still hold the
                    // old code and name after the dialog closes unless something changes them
                    // while it is open.
                    GlobalVars.Global_Code_Hesab_Sarfasl = (dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());
                    GlobalVars.Global_Name_Hesab_Sarfasl = (dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());

                    if (dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = ("");

                        // The dialog is modal, so the code below runs only after the search form
                        // is closed.
                        Search_Select.frmSearch_Select_Moein fr_Select_Moen = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        fr_Select_Moen.StartPosition = FormStartPosition.CenterParent;
                        fr_Select_Moen.ShowDialog();
                    }
                    else if (dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = ("");

                        Search_Select.frmSearch_Select_Moein fr_Select_Moen = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        fr_Select_Moen.StartPosition = FormStartPosition.CenterParent;
                        fr_Select_Moen.ShowDialog();
                    }


                    // Compares the cell's old code with the code now in the global before the cell
                    // is overwritten below. For example, 1101 in the cell and 1102 in the global
                    // clears the Tafsl pair, so a Tafsl picked under the old code does not stay on
                    // the row.
                    if (dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                    }

                    // An empty code resets the whole row, and the ID is set to "0" rather than
                    // left empty.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";

                        dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";

                        dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value fits inside the
                        // N'...' literal.
                        dtSearch = setting_class.select(@"select ID_tbl_Sarfasl, 
                                                                 Mahiyat_Hesab_Sarfasl
                                                          from   tbl_Sarfasl 
                                                          where  Code_Hesab_Sarfasl = N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + @"'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point at the Moen account only while no Tafsl
                            // is set; otherwise they keep what the Tafsl step wrote. In the
                            // earlier example the changed code has already cleared the Tafsl, so
                            // this branch takes ID_tbl_Sarfasl of the new account.
                            if (dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // No match leaves the new code and name in the row and only shows a
                            // message.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای اضافی انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }
                    }
                }
                
                
                // Tafsl step: it needs a Moen code in the row and a matching tbl_Sarfasl entry
                // whose Tafsir_Pazir is true. Otherwise it resets the Tafsl cells and returns
                // without opening the dialog.
                if (dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true || dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                {
                    // With no Moen code there is nothing to search under, so the row points back
                    // at tbl_Sarfasl with ID "0".
                    if (dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";

                        dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = setting_class.select(@"select Tafsir_Pazir
                                                      from   tbl_Sarfasl 
                                                      where  Code_Hesab_Sarfasl = N'" + dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + @"'");
                    if(dtSearch.Rows.Count > 0)
                    { 
                        // Convert.ToBoolean parses the text "True" or "False". A null column gives
                        // an empty string, which throws, and the catch reports it.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                            dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";

                            dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }
                    else
                    {
                        // The Moen code in the row has no tbl_Sarfasl entry, so both pairs are
                        // cleared before the message is shown.
                        dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";
                        dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "";

                        dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای اضافی انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    if (dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = ("");

                        // The same globals that carried the Moen pair now carry the Tafsl pair,
                        // together with the row's table name and ID. They must be loaded here
                        // because all four are written back after the dialog, even when it leaves
                        // them unchanged.
                        GlobalVars.Global_Code_Hesab_Sarfasl = (dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());
                        GlobalVars.Global_Name_Hesab_Sarfasl = (dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());


                        GlobalVars.Global_Type_Hesab = (dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());
                        GlobalVars.Global_ID_tbl = (dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());

                        // The row's Moen code is passed to the dialog. Both branches pass
                        // "Focus_On_Name".
                        Search_Select.frmSearch_Select_Tafsil2 fr_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        fr_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        fr_Select_Tafsil.ShowDialog();
                    }
                    else if (dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = ("");

                        GlobalVars.Global_Code_Hesab_Sarfasl = (dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());
                        GlobalVars.Global_Name_Hesab_Sarfasl = (dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());


                        GlobalVars.Global_Type_Hesab = (dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());
                        GlobalVars.Global_ID_tbl = (dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString().Trim());

                        Search_Select.frmSearch_Select_Tafsil2 fr_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgEz_Anb["Cd_Moen_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        fr_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        fr_Select_Tafsil.ShowDialog();
                    }


                    // All four globals are written back unconditionally. If the dialog changes
                    // none of them, the row ends up with its own trimmed values.
                    dgEz_Anb["Cd_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgEz_Anb["Nam_Tafsl_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;


                    dgEz_Anb["Name_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgEz_Anb["ID_tbl_Hesab_Ez_Anb", dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text. No cell changes made before the failure are undone.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
