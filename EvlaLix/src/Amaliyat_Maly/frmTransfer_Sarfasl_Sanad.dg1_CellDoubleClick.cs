/*
 * Lets the user pick the "from" moein account and its tafsil account for the current row of grid
 * dg1 by double-clicking those cells. Values pass to and from the search dialogs through
 * GlobalVars: the handler seeds the globals from the row, opens a modal dialog, and then writes
 * the globals back into the row. A moein pick is looked up in tbl_Sarfasl to fill the table name
 * and id columns. A tafsil pick is allowed only when the row's moein code exists in tbl_Sarfasl
 * and its Tafsir_Pazir flag is true.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Guards the empty grid before any use of dg1.CurrentRow in the lookups below.
                if (dg1.Rows.Count <= 0) return;

                // The moein block and the tafsil block below are separate ifs, so if cells of both
                // pairs are selected, both run in turn on the same double-click.
                if (dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected || dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current values before the dialog
                    // opens. If the dialog leaves them unchanged, the same code and name are
                    // written back and the comparison below sees no change.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();

                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The code cell and the name cell open the same dialog with the same
                        // arguments, except for the third, "Focus_On_Code" here and
                        // "Focus_On_Name" below.
                        Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else if (dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }

                    // The cell value is compared untrimmed with the trimmed global. For example, a
                    // cell holding "1101 " and a global holding "1101" count as a change, so the
                    // tafsil code and name are cleared.
                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole "from" side of the row,
                    // resets the id to "0" and sets the table name to "", not "tbl_Sarfasl".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The grid takes the chosen code and name before the lookup, so they stay
                        // in the row even when the lookup finds nothing.
                        dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Quotes are doubled so a code containing ' stays inside the N'...'
                        // literal. If no ledger row matches, the code and name stay in the grid
                        // and the table name and id are cleared.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only the first matching row is used; Mahiyat_Hesab_Sarfasl is
                            // selected but not read here.
                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید");
                        }
                    }
                }

                // The tafsil block reads the moein code from the grid itself, so it also sees any
                // value the moein block just wrote on this click.
                if (dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected || dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                {
                    // With no moein code, no tafsil can be chosen. The tafsil fields are cleared,
                    // and the table name is reset to "tbl_Sarfasl" with id "0".
                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Revalidates the moein code already in the row against tbl_Sarfasl,
                        // escaping quotes the same way as the moein lookup.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // If the moein code is not found, the row's moein and tafsil fields are
                        // cleared together, so no tafsil is left under a missing moein.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید");
                        }
                        else
                        {
                            // Convert.ToBoolean on the string accepts "True" or "False" in any
                            // case. Any other text throws a FormatException, which is shown by the
                            // catch below.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // The moein does not take a tafsil, so any earlier tafsil choice
                                // is dropped.
                                dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                                dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                                dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // Both branches seed the same four globals and open the same
                                // dialog with "Focus_On_Name". They pass the moein code untrimmed
                                // as the second argument.
                                if (dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 cc = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    cc.StartPosition = FormStartPosition.CenterParent;
                                    cc.ShowDialog();
                                }
                                else if (dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 ff = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    ff.StartPosition = FormStartPosition.CenterParent;
                                    ff.ShowDialog();
                                }

                                // Runs after either branch and writes all four globals back into
                                // the row. If the dialog leaves them unchanged, the row keeps its
                                // previous tafsil code, name, table name and id.
                                dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed query or conversion, is reported in a message
                // box. Cells already written earlier on this click keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید");
            }
        }
    }
}
