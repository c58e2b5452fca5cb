/*
 * Lets the user choose a Moein account and then a Tafsil account for the current row of the
 * service-income account grid, using modal search dialogs. Values move through GlobalVars: the
 * handler copies the row's cells into the globals, shows a dialog, then writes the globals back
 * into the row. After a Moein choice, the row's table-name and ID columns point at the matching
 * tbl_Sarfasl record. A Tafsil choice goes ahead only when that Moein record exists and its
 * Tafsir_Pazir flag parses as true, and any exception ends in a message box showing its text.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region variebale


        #endregion

        #region Events

        /// <summary>
        /// Uses neither sender nor e; the handler works from CurrentRow and the Selected flags of
        /// its cells. The Moein and Tafsil sections are separate ifs, so when cells from both
        /// groups are selected in the row, both run in one call.
        /// </summary>
        private void dgDarAmad_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With an empty grid nothing happens, and CurrentRow is never touched.
                if (dgDarAmad_Khedmat.Rows.Count > 0)
                {
                    #region Moein

                    // Tests which cell is selected rather than which cell was clicked, so a Moein
                    // code or name cell that is selected in the current row starts the Moein pick.
                    if (dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected ||
                        dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current Moein code and name, trimmed.
                        // If the dialog leaves them unchanged, the code after it writes the same
                        // account back.
                        GlobalVars.Global_Code_Hesab_Sarfasl =
                            dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value
                                .ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl =
                            dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value
                                .ToString().Trim();

                        // A selected code cell opens the search focused on code, and a selected
                        // name cell opens it focused on name. If both are selected, the code
                        // branch wins.
                        if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Selected)
                        {
                            // Clears any leftover search text from an earlier search before the
                            // dialog opens.
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            // ShowDialog blocks until the search form closes, and only then are
                            // the globals read back below.
                            frm.ShowDialog();
                        }
                        else if (dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                 .Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            frm.ShowDialog();
                        }

                        #region Tafsil

                        // Compares the untrimmed cell value with the trimmed global. For example,
                        // cell "1101" with global "1102" clears the Tafsil cells, because a Tafsil
                        // is only kept under the Moein it was chosen for. A cell holding "1101 "
                        // also counts as changed.
                        if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value.ToString() !=
                            GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                        }

                        #endregion

                        #region empty moein code

                        // An empty code after the dialog means no Moein account. The whole account
                        // part of the row is blanked, and the ID goes back to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "0";
                        }
                        else
                        {
                            // Writes the chosen Moein into the row before the lookup. The code and
                            // name stay even if the lookup below finds no record.
                            dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value =
                                GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value =
                                GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Doubles each single quote so the code stays inside the N'...'
                            // literal; for example, O'K is sent as O''K. Only the first returned
                            // row is used below.
                            dtSearch = setting_class.select(
                                "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Points the row at tbl_Sarfasl only while it has no Tafsil. When
                                // a Tafsil survived (the Moein did not change), its table name and
                                // ID are left as they are.
                                if (dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                            .Value =
                                        "tbl_Sarfasl";
                                    dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                            .Value =
                                        dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // No tbl_Sarfasl row has this code. The user is warned, and the
                                // table-name and ID cells keep their previous values.
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".حساب معین انتخاب شده برای حساب حساب درآمد فاکتور های خدمت از سیستم حذف شده است",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            }
                        }

                        #endregion
                    }

                    #endregion

                    #region Tafsil

                    // Runs after the Moein section, not instead of it, and reads the Moein code
                    // cell as that section may have just set it.
                    if (dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                            .Selected ||
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                            .Selected)
                    {
                        // A row without a Moein code can hold no Tafsil. The Tafsil cells are
                        // cleared, the row is reset to tbl_Sarfasl with ID "0", and the method
                        // returns without opening a dialog.
                        if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value
                                .ToString().Trim() == "")
                        {
                            #region Clear Tafsil

                            dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";

                            #endregion

                            dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                                "tbl_Sarfasl";
                            dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value =
                                "0";
                            return;
                        }

                        // Looks up whether the row's Moein account accepts Tafsil accounts,
                        // escaping quotes the same way as the earlier lookup.
                        dtSearch = setting_class.select(
                            "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value.ToString().Trim().Replace("'", "''") + "'");
                        // The Moein code no longer matches any record. Both levels are cleared,
                        // the row is reset to tbl_Sarfasl with ID "0", and the user is warned
                        // before returning.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            #region Change Moein

                            dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";

                            #endregion

                            #region Clear Tafsil

                            dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";

                            #endregion

                            dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                                "tbl_Sarfasl";
                            dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value =
                                "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".حساب معین برای حساب حساب درآمد فاکتور های خدمت از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }


                        // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                        // spaces. An empty value or other text, such as from a NULL column, throws
                        // a FormatException that the catch below shows as a message. A false flag
                        // clears the Tafsil and returns without a dialog.
                        if (!bool.Parse(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            #region Clear Tafsil

                            dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";
                            dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value = "";

                            #endregion

                            dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                                "tbl_Sarfasl";
                            dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value =
                                "0";
                            return;
                        }

                        if (dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                            .Selected)
                        {
                            // Seeds all four globals from the row: Tafsil code, Tafsil name, table
                            // name and ID. If the dialog changes none of them, the write-back
                            // below restores the same values, trimmed.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl =
                                dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl =
                                dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_Type_Hesab =
                                dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_ID_tbl =
                                dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();

                            // The dialog receives the row's Moein code, untrimmed, along with
                            // "Focus_On_Name".
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings",
                                dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString(), "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            frm.ShowDialog();
                        }
                        else if (dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                 .Selected)
                        {
                            // The name-cell branch seeds the same four globals as the code-cell
                            // branch.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl =
                                dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl =
                                dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_Type_Hesab =
                                dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();
                            GlobalVars.Global_ID_tbl =
                                dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString().Trim();

                            // Uses the same constructor arguments as the code-cell branch,
                            // including the Moein code and "Focus_On_Name".
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings",
                                dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                    .Value
                                    .ToString(), "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            frm.ShowDialog();
                        }

                        // The outer condition guarantees that one of the two branches above opened
                        // the dialog. The four globals it left behind now become the row's Tafsil
                        // code, Tafsil name, table name and ID.
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                            GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                            GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index]
                                .Value =
                            GlobalVars.Global_Type_Hesab;
                        dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value =
                            GlobalVars.Global_ID_tbl;
                    }

                    #endregion
                }
            }
            catch (Exception Exp)
            {
                // Any failure in the handler, such as a null cell Value, a missing current row or
                // an unparsable Tafsir_Pazir, ends here. The exception text is shown, and cells
                // already changed before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    Exp.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

    }
}
