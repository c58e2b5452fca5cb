/*
 * Handles double-clicks on the dgHaz grid, where each row holds two parallel sets of account
 * columns: cells ending in _Bed and cells ending in _Bes. Each set has two levels: a code/name
 * pair (Code_HsMt_S2, Name_Hesab_Sarfasl_Moein) and a dependent code/name pair (Code_Hst_S2,
 * Name_Hesab_Sarfasl), plus a table name and ID. Picking happens in modal search dialogs, and
 * values pass in and out through static GlobalVars fields rather than return values. The first
 * level must be filled before the second can be picked, and tbl_Sarfasl is queried through
 * s1_class into the shared dtSearch field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using RestSharp;
using System.Data.SqlTypes;
using EvlaLix.Settings;
using System.Data.OleDb;
using EvlaLix.Search_Select;
using ClassLayer;


namespace EvlaLix.Anbar_Gardany
{
    public partial class frmBaha_Ba_Arzesh_Monsefane : Form
    {
        /// <summary>
        /// Runs up to four independent blocks in order: _Bed first level, _Bed second level, _Bes
        /// first level, _Bes second level. Each block fires only when one of its two cells in the
        /// current row is selected. With several cells selected, more than one block can run. A
        /// return inside a second-level block skips every block after it.
        /// </summary>
        private void dgHaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception goes to the catch below. That includes a null cell Value reaching
            // ToString() or an unparsable Tafsir_Pazir value. The message is shown there, and
            // whatever cells were already written stay as they are.
            try
            {
                // An empty grid has no CurrentRow to index, so nothing is done.
                if (dgHaz.Rows.Count > 0)
                {
                    // _Bed first-level block; it opens the search dialog on whichever of the two
                    // cells is selected.
                    if (dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current code and name before the dialog
                        // opens. Whatever the globals hold when the dialog closes is written back
                        // below.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The third argument selects which field the dialog focuses: code
                            // here, name in the branch below. The search string is cleared first
                            // so no earlier search text carries over.
                            frmSearch_Select_Moein f_Search_Select_Moin = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            f_Search_Select_Moin.StartPosition = FormStartPosition.CenterParent;
                            f_Search_Select_Moin.ShowDialog();
                        }
                        else if (dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein f_Search_Select_Moin = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            f_Search_Select_Moin.StartPosition = FormStartPosition.CenterParent;
                            f_Search_Select_Moin.ShowDialog();
                        }
                        // Compares the cell, which still holds the pre-dialog value, with the
                        // global after the dialog. If the first-level code changed, the dependent
                        // second-level pair no longer belongs to it and is blanked. Example: the
                        // cell holds 1101, the global comes back as 1205, so Code_Hst_S2_Bed and
                        // Name_Hesab_Sarfasl_Bed are cleared.
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                        }
                        // An empty global code clears the whole _Bed set. The table name becomes
                        // empty and the ID becomes "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            // The ID column uses "0", not an empty string, to mean no account.
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Looks up the row ID of the chosen code. Single quotes are doubled so
                            // a code containing an apostrophe stays inside the N'...' Unicode
                            // literal.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // If the code is not found, the code and name cells keep the new
                            // values while the table name and ID keep their previous contents. The
                            // message says the selected account has been removed from the system.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                // Only the first matching row is used if the code occurs more than
                                // once.
                                dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین(بدهکار) انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }

                    }
                    // _Bed second-level block; it depends on the first-level code already in the
                    // row, including one just set by the block above.
                    if (dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                    {
                        // With no first-level code there is nothing to pick under. The
                        // second-level pair is blanked and the table/ID reset to
                        // "tbl_Sarfasl"/"0", and the handler returns without reaching the _Bes
                        // blocks.
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads the Tafsir_Pazir flag of the first-level account. This flag
                        // decides whether a second-level pick is allowed.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A missing first-level account invalidates the whole _Bed set. All four
                        // code/name cells are cleared, the table/ID are reset, and a message is
                        // shown before returning.
                        if (dtSearch.Rows.Count < 1)
                        {
                            dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین(بدهکار) در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean on the string accepts "True"/"False" in any case. An
                        // empty string, such as from a DBNull, throws a FormatException and lands
                        // in the catch. When the flag is false, the second-level pair is cleared
                        // and the handler returns.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Both branches open the same dialog focused on the name. Only the trigger
                        // cell differs. The row's current second-level code, name, table name and
                        // ID are loaded into the globals first.
                        if (dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Seeding all four globals means that, if they are unchanged when the
                            // dialog closes, the write-back below restores the same values.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            // The first-level code is passed untrimmed as the second argument. The
                            // dialog is given that parent code rather than the second-level code.
                            frmSearch_Select_Tafsil2 fsh = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fsh.StartPosition = FormStartPosition.CenterParent;
                            fsh.ShowDialog();
                        }
                        else if (dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 fsh = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fsh.StartPosition = FormStartPosition.CenterParent;
                            fsh.ShowDialog();
                        }
                        // Writes all four globals back into the row unconditionally. Because the
                        // outer condition requires one of the two cells to be selected, one dialog
                        // branch above has always run and seeded them.
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }

                    // _Bes first-level block; it mirrors the _Bed block above column for column,
                    // reading and writing only _Bes cells.
                    if (dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein f_Search_Select_Moin = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            f_Search_Select_Moin.StartPosition = FormStartPosition.CenterParent;
                            f_Search_Select_Moin.ShowDialog();
                        }
                        else if (dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein f_Search_Select_Moin = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            f_Search_Select_Moin.StartPosition = FormStartPosition.CenterParent;
                            f_Search_Select_Moin.ShowDialog();
                        }
                        // Same check as the _Bed side: a changed first-level code blanks the
                        // dependent second-level code and name.
                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                        }
                        // An empty result clears all six _Bes cells, with the ID set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Same quote-doubled lookup as on the _Bed side. Only ID_tbl_Sarfasl
                            // is read from the result.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین(بستانکار) انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }

                    }
                    // _Bes second-level block. Its early returns end the handler, since nothing
                    // follows it.
                    if (dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                    {
                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads Tafsir_Pazir for the _Bes first-level code, trimmed and
                        // quote-doubled as on the _Bed side.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count < 1)
                        {
                            dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین(بستانکار) در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A false flag clears the _Bes second-level pair and resets table/ID to
                        // "tbl_Sarfasl"/"0". An unparsable value throws into the catch.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Seeds the four globals from the _Bes cells, then opens the second-level
                        // dialog for the _Bes first-level code.
                        if (dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 fsh = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fsh.StartPosition = FormStartPosition.CenterParent;
                            fsh.ShowDialog();
                        }
                        else if (dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 fsh = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            fsh.StartPosition = FormStartPosition.CenterParent;
                            fsh.ShowDialog();
                        }
                        // Unconditional write-back of the four globals into the _Bes second-level
                        // cells, table name and ID.
                        dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception abc)
            {
                // Shows the exception text in a right-aligned message box with only an OK button.
                // The other button labels passed are unused with MessageBoxButtons.OK.
                MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
