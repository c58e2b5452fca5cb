/*
 * Handles a double-click on the recipients grid by letting the user pick accounts for the current
 * row through modal search dialogs, then writing the picks back into that row's cells. The row
 * holds two code/name column pairs, the HsMt pair and the Hst pair, plus a table-name cell and an
 * ID cell; the Hst pair is only filled when the HsMt code's tbl_Sarfasl record has Tafsir_Pazir
 * set to true. Values move between this handler and the dialogs through static GlobalVars fields:
 * the handler seeds them, opens the dialog with ShowDialog, and afterwards copies whatever they
 * hold into the row. Paths that reach the end of the try block, and the catch block, call
 * dgDaryaft_Konandegan_CellEndEdit; the early returns skip it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Which dialog opens depends on which cell of the current row is selected, not on the
        /// clicked cell in e. Any exception, such as a null cell Value reaching ToString(), lands
        /// in the catch below.
        /// </summary>
        private void dgDaryaft_Konandegan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only runs when the grid has rows, so the CurrentRow.Index lookups below work on
                // a non-empty grid.
                if (dgDaryaft_Konandegan.Rows.Count > 0)
                {
                    // First block covers the HsMt code and name columns.
                    if (dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected || dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current values means that if the
                        // dialog leaves them untouched, the same values are written back after it
                        // closes.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();

                        // The code and name branches differ only in the third argument:
                        // "Focus_On_Code" or "Focus_On_Name".
                        if (dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared before each dialog so it starts without
                            // a previous filter.
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein aa = new Search_Select.frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Code")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            // ShowDialog blocks until the dialog closes, so the global values read
                            // below are those left after the user's choice.
                            aa.ShowDialog();
                        }
                        else if (dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein bb = new Search_Select.frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Name")
                            {
                                StartPosition = FormStartPosition.CenterParent
                            };
                            bb.ShowDialog();
                        }
                        // If the chosen code differs from the row's code, the Hst pair is cleared
                        // because it belonged to the previous HsMt account. Example: the row holds
                        // 1101 and the user picks 1102, so both Hst cells become empty.
                        if (dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog clears all account cells of the row and
                        // resets the ID cell to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen code and name are written first; the table name and ID
                            // are then filled from a lookup on that code.
                            dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Replace doubles each single quote so a code containing one still
                            // forms a single N'' string literal.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // When the code is found, the row records tbl_Sarfasl as its table and
                            // the record's ID_tbl_Sarfasl; when it is not found, those two cells
                            // keep their previous values and an exclamation message is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای دریافت کنندگان از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                    global::System.Windows.Forms.MessageBoxButtons.OK,
                                                                     global::System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                                     global::System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                                     global::System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }

                        // Clears the status label once the HsMt selection is handled.
                        LState.Text = "";
                    }
                    // Second block covers the Hst code and name columns and is checked on its own,
                    // after the first block.
                    if (dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected || dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                    {
                        // Without an HsMt code there is nothing to attach a detail account to, so
                        // the Hst pair is cleared, the table and ID are reset, and the method
                        // returns without calling CellEndEdit.
                        if (dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                            dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            // Looks up whether the row's HsMt account accepts a detail account,
                            // using the trimmed code from the row.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                     + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean parses the text of the column, so "True" or
                                // "False" work and other text throws into the catch. A false value
                                // clears the Hst pair, resets the table and ID cells, and returns.
                                if ((Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())) == false)
                                {
                                    dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                    dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                    dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "0";
                                    return;
                                }
                                else
                                {
                                    // The globals are seeded with all four Hst-related cells,
                                    // including the table name and ID, so the dialog starts from
                                    // the row's current detail account.
                                    if (dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        // The HsMt code is passed to the dialog, tying the detail
                                        // search to the row's parent account.
                                        Search_Select.frmSearch_Select_Tafsil2 cc = new Search_Select.frmSearch_Select_Tafsil2("frmPardakht1",
                                                                                                  dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString(),
                                                                                                  "Focus_On_Name")
                                        {
                                            StartPosition = FormStartPosition.CenterParent
                                        };
                                        cc.ShowDialog();
                                    }
                                    else if (dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
                                    {
                                        // Same seeding as the code branch; both branches pass
                                        // "Focus_On_Name" to the dialog.
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString().Trim();
                                        // Same dialog and arguments as the code branch.
                                        Search_Select.frmSearch_Select_Tafsil2 cc = new Search_Select.frmSearch_Select_Tafsil2("frmPardakht1",
                                                                                                  dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString(),
                                                                                                  "Focus_On_Name")
                                        {
                                            StartPosition = FormStartPosition.CenterParent
                                        };
                                        cc.ShowDialog();
                                    }
                                    // All four globals are copied back, so the table name and ID
                                    // come from what the dialog left in GlobalVars rather than
                                    // from a lookup here.
                                    dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                            }
                            else
                            {
                                // The HsMt code no longer exists in tbl_Sarfasl, so every account
                                // cell in the row is cleared, the table and ID are reset, a
                                // message is shown, and the method returns without calling
                                // CellEndEdit.
                                dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                dgDaryaft_Konandegan["Code_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                dgDaryaft_Konandegan["Name_Hst_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "";
                                dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری برای دریافت کنندگان از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                    global::System.Windows.Forms.MessageBoxButtons.OK,
                                                                     global::System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                                     global::System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                                     global::System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                    // Runs the end-edit handler with null arguments once the double-click work
                    // finishes without an early return.
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                // The end-edit handler runs before the error message, so the row is processed even
                // when an exception stopped the work above.
                dgDaryaft_Konandegan_CellEndEdit(null, null);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                  global::System.Windows.Forms.MessageBoxButtons.OK,
                                                   global::System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                   global::System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                   global::System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
