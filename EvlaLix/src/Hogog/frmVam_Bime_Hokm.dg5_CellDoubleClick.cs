/*
 * Handles a double-click on the dg5 grid so the user can pick the moein account (code or name
 * columns) or the tafsil account (code or name columns) for the current row through modal search
 * dialogs. The chosen values travel through the shared static fields of GlobalVars: this handler
 * seeds them from the row, the dialog runs, and the handler reads them back into the row's cells.
 * The row's table-name and ID cells are kept in step with the chosen accounts, using tbl_Sarfasl
 * lookups through s1_class. Any exception is caught and shown as a message box, leaving whatever
 * cells were already changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        // search-- Search-- search //
        private void dg5_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Guards against an empty grid; the work below assumes CurrentRow refers to an
                // existing row.
                if (dg5.Rows.Count > 0)
                {
                    if (dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected ||
                        dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current moein code and name. The search
                        // dialog communicates through these same fields, and they are read back
                        // once it closes.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();

                        if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // ShowDialog is modal, so the code after it runs only once the dialog
                            // has closed. The two branches differ only in the third constructor
                            // argument, which depends on whether the code or the name cell was
                            // double-clicked.
                            Search_Select.frmSearch_Select_Moein SearchSelectForm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                            SearchSelectForm.StartPosition = FormStartPosition.CenterParent;
                            SearchSelectForm.ShowDialog();
                        }
                        else if (dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein SearchSelectForm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                            SearchSelectForm.StartPosition = FormStartPosition.CenterParent;
                            SearchSelectForm.ShowDialog();
                        }

                        // Compares the cell, which still holds the old code, with the global after
                        // the dialog. For example, if the cell has 1101 and 1102 is picked, the
                        // tafsil cells are cleared. If the global still equals the old code, the
                        // tafsil cells are kept.
                        if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            // چنانچه حساب معین تغییر کند باید حساب تفضیلی قبلی حذف گردد
                            dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog resets the whole account. The ID cell
                        // gets "0" rather than an empty string.
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";

                            dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so the code stays inside the N'...' SQL
                            // literal, so that O'B is sent as O''B. Only ID_tbl_Sarfasl is read
                            // from the result.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row points at tbl_Sarfasl and the moein ID only when it has
                                // no tafsil code. Otherwise the existing table-name and ID cells
                                // are left to describe the tafsil account.
                                if (Convert.ToString(dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {

                                // Reached when the chosen code has no tbl_Sarfasl row. The code
                                // and name cells have already been written at this point, but the
                                // table-name and ID cells keep their earlier values.
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مشاغل سختی زیان آور از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            }


                        }

                    }

                    // This block is checked independently of the moein block above and re-reads
                    // the moein code from the cell, including any value just written there.
                    if (dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected ||
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected)
                    {
                        // A tafsil cannot be chosen without a moein, so the tafsil cells are
                        // cleared. The reference is reset to tbl_Sarfasl with ID "0".
                        if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                            dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";

                            dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // /////////// Check Tafzili or Moein
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Tafsir_Pazir is converted from its string form. A value that
                                // does not parse as a boolean, such as an empty string, throws,
                                // and the catch at the end shows its message.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                                    dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                                    dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                                    // Returning here skips the write-back below, so the cleared
                                    // values stay in the row.
                                    return;

                                }

                                if (dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";

                                    // Seeds all four globals from the row so the tafsil dialog
                                    // starts from the current selection. The values are copied
                                    // back unchanged below if the dialog does not replace them.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();

                                    // The moein code is passed to the dialog, as the cell text
                                    // without trimming.
                                    Search_Select.frmSearch_Select_Tafsil2 Search_frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    Search_frm.StartPosition = FormStartPosition.CenterParent;
                                    Search_frm.ShowDialog();
                                }
                                else if (dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";


                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();

                                    // The name branch also passes "Focus_On_Name", just as the
                                    // code branch above does.
                                    Search_Select.frmSearch_Select_Tafsil2 Search_frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    Search_frm.StartPosition = FormStartPosition.CenterParent;
                                    Search_frm.ShowDialog();
                                }

                                // Writes the four globals back into the row, whichever tafsil cell
                                // opened the dialog. Because the globals were seeded from the row,
                                // the cells only change when the dialog has altered them.
                                dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;

                            }
                            else
                            {

                                // The moein code no longer exists in tbl_Sarfasl, so both accounts
                                // are cleared before the warning is shown. The reference is reset
                                // to tbl_Sarfasl with ID "0".
                                dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                                dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";

                                dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                                dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";

                                dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";

                                MsgBox.ShowMessage(0, ".حساب معین مشاغل سختی زیان آور از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }

                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text in the same right-aligned message box style. No cell
                // changes made before the failure are rolled back.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

    }
}
