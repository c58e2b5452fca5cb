/*
 * Lets the user pick accounts for the current row of dgPorsMojry_Khedmat through modal search
 * dialogs when a cell is double-clicked, then writes the choice back into that row. The work runs
 * in two parts, one after the other. If a Moen cell is selected, frmSearch_Select_Moein is opened
 * and its choice is checked against tbl_Sarfasl. Then, if a Tafsl cell is selected, the row's Moen
 * account is checked for Tafsir_Pazir and frmSearch_Select_Tafsil2 is opened. The dialogs exchange
 * values with this form only through GlobalVars fields, which are loaded from the row before each
 * dialog opens and read back after it closes; any exception ends up in one warning message box.
 */
using ClassLayer.Settings;
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer;
using System.Data;
using System.Linq;
using DevComponents.DotNetBar;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Works on the grid's CurrentRow rather than on e.RowIndex, and picks its branch from
        /// which cells report Selected rather than from e.ColumnIndex.
        /// </summary>
        private void dgPorsMojry_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // On an empty grid nothing happens, since every step below reads or writes cells
                // of CurrentRow.
                if (dgPorsMojry_Khedmat.Rows.Count > 0)
                {
                    // The Moen part runs only when the Moen code cell or the Moen name cell is
                    // selected.
                    if (dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true || dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        // The globals are loaded with the row's current Moen code and name before
                        // the dialog opens. If the dialog leaves them unchanged, the write-back
                        // below keeps the row as it was.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed",
                                    dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed",
                                     dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        // The code cell and the name cell open the same dialog; only the third
                        // constructor argument differs, "Focus_On_Code" here versus
                        // "Focus_On_Name" below.
                        if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                        {
                            // The shared search string is cleared so the dialog does not start
                            // from text left by an earlier search.
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm_moen = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");

                            frm_moen.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the globals read after
                            // this point hold whatever the dialog left in them.
                            frm_moen.ShowDialog();
                        }
                        else if (dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm_moen = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");

                            frm_moen.StartPosition = FormStartPosition.CenterParent;
                            frm_moen.ShowDialog();
                        }
                        //******کد دهی حساب**
                        if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            // A new Moen code makes the row's Tafsl code and name belong to the
                            // old account, so they are emptied before the new code is written.
                            dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets the whole row. The four text cells
                        // and the table name become empty and the ID becomes "0", so no stale link
                        // to an account remains.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";

                            dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                            dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                            dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen Moen code and name go into the row first; the lookup
                            // below only decides the table link and whether to warn.
                            dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // The code is embedded in the SQL text with each single quote doubled,
                            // so a code O'1 is sent as N'O''1'. The result is kept in the shared
                            // dtSearch field, which the Tafsl part below reuses.
                            dtSearch = setting_class.select(String.Format(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'{0}'", GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''")));
                            // No matching row means the chosen Moen account is missing from
                            // tbl_Sarfasl. A warning is shown, but the code and name written above
                            // stay in the row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row is linked to tbl_Sarfasl and the Moen account's ID only
                                // when no Tafsl code is set. An existing Tafsl keeps its own table
                                // name and ID.
                                if (dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                    dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                                    dgPorsMojry_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین انتخاب شده برای حساب پورسانت مجری فاکتور های خدمت از سیستم حذف شده است", "خطا", @"تایید", @"بله", @"انصراف",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign);
                        }
                    }
                    // This is a separate check rather than an else, so it runs after the Moen part
                    // even when that part changed the row.
                    if (dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true ||
                               dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        // A Tafsl cannot be chosen without a Moen code. The Tafsl cells are
                        // cleared, the link is reset to tbl_Sarfasl with ID "0", and the return
                        // skips the dialog and the write-back at the end.
                        if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                            dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // The row's Moen code is looked up again here because it may have been
                        // typed or changed outside this handler. The quotes are doubled the same
                        // way as in the lookup above.
                        dtSearch = setting_class.select(String.Format(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'{0}'", dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''")));
                        // The Moen account no longer exists, so the whole row is reset and the
                        // user is warned. The return keeps the Tafsl dialog from opening for a
                        // missing account.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";

                            dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                                dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین حساب پورسانت مجری فاکتور های خدمت از سیستم حذف شده است", "خطا", @"تایید", @"بله", @"انصراف",
                                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                             MessageBoxOptions.RightAlign);

                            return;
                        }
                        // Convert.ToBoolean reads the text form of Tafsir_Pazir, so "True" and
                        // "False" parse. A DBNull value becomes "" and throws a FormatException,
                        // which the catch below reports.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            // An account whose Tafsir_Pazir is false may carry no Tafsl, so any
                            // existing one is cleared and the row points back to tbl_Sarfasl with
                            // ID "0".
                            dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                 dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                                 dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Both branches load all four globals from the row and pass the row's
                        // untrimmed Moen code as the second argument. Unlike the Moen part, both
                        // pass "Focus_On_Name", so the code cell and the name cell behave the same
                        // here.
                        if (dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Global_Code_Hesab_Sarfasl now carries a Tafsl code, replacing the
                            // Moen code that the first part may have left in it.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed",
                                      dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed",
                                  dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            // The table name and ID are loaded as well, so a dialog closed without
                            // a choice writes the row's existing link back unchanged.
                            GlobalVars.Global_Type_Hesab = dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                 dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                               dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings",
                        dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            // The dialog's result comes back only through the four globals, which
                            // the lines after both branches copy into the row.
                            frm.ShowDialog();
                        }
                        else if (dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed",
                                          dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed",
                            dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                   dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                                    dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings",
                                 dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();

                        }
                        // The four globals are copied back into the row on every path that reaches
                        // here. If a Tafsl cell is selected but neither branch above matched,
                        // these are the values left by the Moen part or by earlier code.
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed",
                                dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed",
                        dgPorsMojry_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;


                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from a cell value, a conversion or a database call, is shown as
                // its message and does not propagate. Cells written before the failure keep their
                // new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", @"تایید", @"بله", @"انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }






    }
}
