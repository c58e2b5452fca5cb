/*
 * Handles key presses in the dg2 grid so a user can pick, for the current row, a moein account
 * (matched by Code_Hesab_Sarfasl in tbl_Sarfasl) and then a tafsil account under it, through modal
 * search forms. Values pass to and from those forms through static fields of
 * ClassLayer.GlobalVars: the handler fills them from the row, shows the dialog, then copies
 * whatever they hold back into the row. Lookups go through s1_class.select into the shared
 * dtSearch table. The tafsil step needs a moein code in the row and a Tafsir_Pazir flag of true on
 * that account. A separate formatting handler numbers the rows of dg and shows Mande_Hesab with
 * thousands separators.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
	public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        /// <summary>
        /// The moein block and the tafsil block are separate ifs, so if cells of both kinds are
        /// selected, one key press runs the moein pick first and then the tafsil pick on the
        /// updated row.
        /// </summary>
        private void dg2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dg2.Rows.Count > 0)
                {
                    if (dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Selected ||
                        dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                    {
                        // Pre-filling the globals with the row's current values means that if the
                        // dialog leaves them untouched, the same code and name are written back
                        // afterwards.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                        if (dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // This call and the one in the next branch differ only in the third
                            // argument, chosen by whether the code cell or the name cell is
                            // selected.
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                            f = null;
                        }
                        else if (dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                            f = null;
                        }

                        // A moein code that differs from the row's current one clears the tafsil
                        // cells, since a tafsil picked under the old moein no longer belongs to
                        // this row.
                        if (dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog resets the whole account part of the row,
                        // with the ID set to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            
                            // Single quotes are doubled so the code fits inside the N'...'
                            // literal; the ID found here is stored in the row as its table ID.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین انتخاب شده برای بستن سود و زیانی از سیستم حذف شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    if (dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Selected ||
                        dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                    {
                        // With no moein code there is nothing to list tafsil accounts under, so
                        // the tafsil part is reset to the moein table with ID "0" and the handler
                        // stops.
                        if (dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }

                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A moein code with no row in tbl_Sarfasl clears both accounts in the row
                        // and warns the user before stopping.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین بستن سود و زیانی از سیستم حذف شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Convert.ToBoolean accepts only "True" or "False" here; any other text,
                        // such as the empty string from a null field, throws and ends up in the
                        // catch below. A false flag means the account takes no tafsil, so the
                        // tafsil cells are cleared.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // The globals start out as the row's current tafsil code, name, table name
                        // and ID, so closing the dialog without a choice writes those same four
                        // values back.
                        if (dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            // The row's moein code goes to the dialog as its second argument.
                            Search_Select.frmSearch_Select_Tafsil2 ff = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                            ff = null;
                        }
                        else if (dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 ff = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dg2["Code_Moein_Hesab_Sod", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            ff.StartPosition = FormStartPosition.CenterParent;
                            ff.ShowDialog();
                            ff = null;
                        }

                        // All four cells are taken from the globals, so the table name and ID that
                        // end up in the row are whatever the globals hold once the dialog closes.
                        dg2["Code_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Name_Tafsil_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg2["Name_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dg2["ID_tbl_Self_Hesab_Sod", dg2.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler, including one from calling ToString on an empty
                // cell value, is shown as a message and not rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for each cell that is formatted, so the row number and the amount format are
        /// reapplied whenever a cell is painted.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes a 1-based row number into the first column, so row index 0 shows 1 and
                // row index 4 shows 5.
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Looking the column up by name on the current row gives the index of Mande_Hesab,
                // and the new-row placeholder is left unformatted.
                if (e.ColumnIndex == dg["Mande_Hesab", e.RowIndex].ColumnIndex && e.RowIndex != this.dg.NewRowIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                    {
                        // Only the displayed text changes; the cell's stored value stays as it is.
                        // With an en-US current culture, "1234567.6" shows as "1,234,568" and
                        // "-1500" as "-1,500". Text that double.Parse cannot read throws and is
                        // reported by the catch.
                        double p = double.Parse(e.Value.ToString());
                        e.Value = p.ToString("#,##0");
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
