/*
 * Handles a double-click on the dgF_D grid by letting the user pick a Moen account and then a
 * Tafsl account for the current row through modal search dialogs, and writes the result back into
 * that row's cells. Values move through static GlobalVars fields: the handler seeds them from the
 * row, opens a dialog, and after ShowDialog returns copies whatever those fields then hold into
 * the grid. Each Moen code is checked against tbl_Sarfasl, and that record's Tafsir_Pazir flag
 * decides whether a Tafsl may be set at all. Any exception is caught and its message shown in a
 * right-aligned MsgBox.
 */
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        #region CLASS
        #endregion

       
        /// <summary>
        /// The Moen block runs before the Tafsl block. A row whose Moen cells were just cleared
        /// therefore reaches the Tafsl block with an empty code and has its Tafsl reset. Only cells
        /// of the current row are read or written.
        /// </summary>
        private void dgF_D_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows, CurrentRow would be null and every indexer below would throw, so
                // nothing is done.
                if (dgF_D.Rows.Count > 0)
                {
                    // Selecting either Moen cell starts the Moen pick. Which of the two is
                    // selected only decides the focus mode passed to the dialog.
                    if (dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Selected || dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Selected)
                    {
                        // The globals are seeded with the row's current code and name before the
                        // dialog opens. If they come back unchanged, the comparison below keeps
                        // the row's Tafsl values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();

                        if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared before each search dialog in this
                            // handler is opened.
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }


                        // A changed Moen code invalidates the Tafsl chosen under the old one. For
                        // example, row code "1101" with the global now "1102" blanks both Tafsl
                        // cells, while an unchanged "1101" keeps them.
                        if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        { 
                            dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog empties the whole row. All four account
                        // cells are blanked, the table name is set to "" and the ID to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";

                            dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The row takes the chosen code and name. tbl_Sarfasl is then searched
                            // by that code, with single quotes doubled inside the N'...' literal.
                            dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only when no Tafsl is set does the row point at tbl_Sarfasl with
                                // the Moen record's ID. When a Tafsl is present, its table name
                                // and ID stay.
                                if (dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // When no tbl_Sarfasl row matches, only the warning is shown; the
                                // chosen code and name remain in the row.
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }


                    // This check runs after the Moen block, on values that block may have just
                    // written.
                    if (dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected || dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code no Tafsl can be chosen. The Tafsl cells are blanked,
                        // the reference falls back to tbl_Sarfasl with ID "0", and the handler
                        // returns before any dialog opens.
                        if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                            dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // The Tafsir_Pazir flag of the row's Moen record decides whether a Tafsl
                        // may be attached.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The flag is read as text. Convert.ToBoolean accepts "True" or
                            // "False" in any letter case, but a DBNull turns into "" and throws
                            // into the catch below. When the flag is false, the row is reset as in
                            // the empty-code case and the handler stops.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                                dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                                dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";
                                return;
                            }
                        }
                        else
                        {
                            // The row's Moen code no longer exists in tbl_Sarfasl. All account
                            // data in the row is cleared before the warning is shown and the
                            // handler returns.
                            dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                            dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای حساب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }


                        // Both branches load the row's current Tafsl code, name, table name and ID
                        // into the globals. They then open frmSearch_Select_Tafsil2 with the row's
                        // Moen code as its second argument.
                        if (dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // Whatever the four globals hold after the dialog is written back
                        // unconditionally. The table name and ID therefore come from the same
                        // source as the code and name.
                        dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the grid, the query or the flag conversion ends up here, and
                // only its message is shown. Cells written before the failure keep their new
                // values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }


    }
}
