/*
 * Handles a double-click on the grid so the user can pick a Moein account and then a Tafsil
 * account for the current row, each through a modal search dialog. The chosen values pass through
 * shared GlobalVars fields. The handler seeds those fields from the row's cells, runs the dialog,
 * and copies the fields back into the row. Choosing a Moein code looks it up in tbl_Sarfasl to
 * store its ID in the row. A Tafsil pick is only allowed when the row's Moein code has a true
 * Tafsir_Pazir flag, and any exception ends in a warning box instead of propagating.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : Form
    {

        /// <summary>
        /// Runs the Moein block first and the Tafsil block second, each gated by whether one of its
        /// two cells is selected. Every read and write goes through CurrentRow.Index, so both
        /// blocks act on the row that has focus.
        /// </summary>
        private void dgBed_Zkh_Morkhs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid skips everything, so CurrentRow is never indexed.
                if (dgBed_Zkh_Morkhs.Rows.Count > 0)
                {
                    #region Hesab Moein va Tafsil
                    // Selecting both the name and the code cell behaves like selecting the code
                    // cell, because the code test comes first below.
                    if ((dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected) ||
                          (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected))
                    {
                        // The globals are seeded with the row's current values. If they come back
                        // unchanged after the dialog, the comparison below sees no change and the
                        // Tafsil cells are kept.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            // The search string is a shared global, so it is emptied to keep
                            // earlier text from being carried into this dialog.
                            GlobalVars.Global_Search_Str = "";
                            // Only the third argument differs between the two branches:
                            // Focus_On_Code here, and Focus_On_Name when the name cell was the one
                            // selected.
                            Search_Select.frmSearch_Select_Moein frmSearch_Select_Motalebat = new Search_Select.frmSearch_Select_Moein
                                 ("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            frmSearch_Select_Motalebat.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the globals read
                            // afterwards hold whatever the dialog left in them.
                            frmSearch_Select_Motalebat.ShowDialog();
                        }
                        else
                        {
                            if (dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                Search_Select.frmSearch_Select_Moein frmSearch_Select_Motalebat = new Search_Select.frmSearch_Select_Moein
                                     ("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                                frmSearch_Select_Motalebat.StartPosition = FormStartPosition.CenterParent;
                                frmSearch_Select_Motalebat.ShowDialog();
                            }
                        }
                        // A changed Moein code invalidates the Tafsil pair chosen for the old
                        // account, so both Tafsil cells are blanked. Example: the row holds 1101
                        // and the global now holds 1205, so the codes differ and the Tafsil cells
                        // are cleared.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl.ToString())
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        }
                        // An empty global code means the account was cleared. In that case the
                        // else branch blanks all six cells.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl.ToString() != "")
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl.ToString();
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl.ToString();
                            #region Select tbl_Sarfasl
                            // Looks up the chosen code in tbl_Sarfasl, doubling single quotes so
                            // the code stays inside the N'...' literal. ID_tbl_Sarfasl from the
                            // first matching row is the value stored.
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl " +
                                                         " where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.ToString().Replace("'", "''") + "' ");
                            #endregion
                            // When no row matches, the new code and name already written to the
                            // cells stay and the two ID cells keep their old values. Only a
                            // warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Records the row's source table as tbl_Sarfasl, with the matched
                                // ID stored as a string.
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای ذخیره مرخصی  از سیستم حذف شده است", "خطا",
                                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                        }
                        else
                        {
                            // Clearing the Moein account also clears the Tafsil pair. ID_tbl_Self
                            // gets "0" rather than an empty string, and Name_tbl_Self is emptied
                            // here, whereas the Tafsil block's resets set it to tbl_Sarfasl.
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        }
                    }
                    // This is a separate if rather than an else. When a Moein cell and a Tafsil
                    // cell are both selected, both blocks run in turn on the same double-click.
                    if ((dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected) ||
                              (dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected))
                    {
                        // A Tafsil cannot be picked without a Moein code. The Tafsil side of the
                        // row is reset and the handler returns before any lookup or dialog.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads the Tafsir_Pazir flag for the row's current Moein code, which is
                        // trimmed and quote-escaped the same way as in the earlier lookup.
                        dtSearch = S1_Class.select("select Tafsir_Pazir from tbl_Sarfasl " +
                                    " where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "' ");
                        // A Moein code no longer found in tbl_Sarfasl clears both pairs and resets
                        // the source table to tbl_Sarfasl with ID "0". It then shows a warning and
                        // stops.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین ذخیره مرخصی  از سیستم حذف شده است", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            // The flag is converted from its string form, so "True" and "False"
                            // parse, while an empty or other value makes Convert.ToBoolean throw a
                            // FormatException that lands in the catch block. When the flag is
                            // false, the Tafsil cells are reset and the handler returns without
                            // opening a dialog.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                                return;
                            }
                        }
                        // Both branches seed the same four globals and open
                        // frmSearch_Select_Tafsil2 with the row's untrimmed Moein code and
                        // Focus_On_Name. They differ only in which cell was selected.
                        if (dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Seeding matters because the globals are written back to the row
                            // unconditionally after the dialog. If the dialog leaves them alone,
                            // the row keeps its current Tafsil.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            // The source-table name and ID travel through the globals together
                            // with the code and name, so all four row values round-trip as one
                            // set.
                            GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Motalebat = new Search_Select.frmSearch_Select_Tafsil2
                                ("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmSearch_Select_Motalebat.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Motalebat.ShowDialog();
                        }
                        else
                        {
                            if (dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Motalebat = new Search_Select.frmSearch_Select_Tafsil2
                                     ("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearch_Select_Motalebat.StartPosition = FormStartPosition.CenterParent;
                                frmSearch_Select_Motalebat.ShowDialog();
                            }
                        }
                        // Unlike the Moein block, there is no empty check here. Whatever the four
                        // globals hold after the dialog, empty strings included, is written into
                        // the row.
                        dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl.ToString();
                        dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl.ToString();
                        dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab.ToString();
                        dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl.ToString();
                    }
                    #endregion



                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups, the boolean conversion or the cell access is
                // reported by its message in a warning box. Cells changed before the exception
                // keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                           "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


            }
        }

      
    }
}
