/*
 * Handles keyboard input on the dgS grid and keeps the T_J_PA_Sayer box formatted as a grouped
 * number. Up drops a blank row, Down and Enter either move the cursor or call btnSarfasl_Click,
 * and Delete passes to dgS_CellClick. Space opens modal search dialogs for the row's Moein account
 * and its detail account. The dialogs share data through static fields on ClassLayer.GlobalVars:
 * the handler fills them, shows the dialog, then copies them back into the current row. Account
 * codes are checked against tbl_Sarfasl through s1_class.select, and the result is kept in
 * dtSearch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Any exception in a branch, including a failed parse of an amount or flag, is caught at
        /// the end and shown in a message box. e.Handled is never set, so the grid's own handling
        /// of the key still runs after this method.
        /// </summary>
        private void dgS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow, so every branch below would throw; returning
                // here avoids that.
                if (dgS.Rows.Count <= 0) return;
                switch (e.KeyData)
                {
                    case Keys.Down:
                        // Down on the last row calls btnSarfasl_Click with null arguments; on any
                        // other row nothing runs here and the grid moves the selection itself.
                        if (dgS.CurrentRow.Index == dgS.Rows.Count - 1) btnSarfasl_Click(null, null);
                        if (dgS.Rows.Count <= 0 || dgS.Rows.Count < dgS.CurrentRow.Index + 1) return;
                        break;
                    case Keys.Up:
                        if (dgS.Rows.Count <= 0) return;
                        // Up on the first row does nothing here.
                        if (dgS.CurrentRow.Index <= 0) return;
                        // Row count before any removal, compared below to tell whether the current
                        // row was deleted.
                        int ikCount = dgS.Rows.Count;
                        // A row is blank when its four code and name cells are empty after
                        // trimming and its amount, with commas removed, is zero or less. &&
                        // reaches the parse only when all four cells are empty; a non-numeric
                        // amount then throws into the catch.
                        if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "" && dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim() == "" && dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "" && dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim() == "" && double.Parse(dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()) <= 0)
                        {
                            DataGridViewRow row = dgS.Rows[dgS.CurrentRow.Index];
                            dgS.Rows.Remove(row);
                            dgS_CellEndEdit(null, null);
                        }
                        if (dgS.Rows.Count <= 0) return;
                        // An unchanged count means nothing was removed, so the code cell of the
                        // row above is selected, or of the row itself when only one row exists.
                        // Example: 3 rows, blank row 2 removed, count 3 to 2, so the code cell of
                        // the new current row is selected instead.
                        if (ikCount == dgS.Rows.Count)
                        {
                            if (dgS.Rows.Count == 1)
                            {
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected = true;
                            }
                            else if (dgS.Rows.Count > 1)
                            {
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index - 1].Selected = true;
                            }
                        }
                        else if (ikCount != dgS.Rows.Count)
                        {
                            dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected = true;
                        }
                        break;
                    case Keys.Return:
                        int ColumnIndex = dgS.CurrentCell.ColumnIndex;
                        int RowIndex = dgS.CurrentCell.RowIndex;
                        // On the last column Enter appends a row and moves to its first cell;
                        // RowIndex + 1 is that new row only when Enter was pressed on the last
                        // row.
                        if (ColumnIndex == dgS.Columns.Count - 1)
                        {
                            dgS.Rows.Add();
                            dgS.CurrentCell = dgS[0, RowIndex + 1];
                        }
                        else
                        {
                            bool bfind = false;
                            // Scans right for the first visible column. Example: at column 2 with
                            // column 3 hidden and column 4 visible, ii = 2 is skipped and ii = 3
                            // moves the cursor to column 4.
                            for (int ii = ColumnIndex; ii < dgS.Columns.Count - 1; ii++)
                            {
                                if (dgS.Columns[ii + 1].Visible)
                                {
                                    bfind = true;
                                    // The target cell is set one row up unless the cursor is on
                                    // row 0, and the grid's own Enter processing follows because
                                    // the key is not marked handled.
                                    if (RowIndex - 1 >= 0) RowIndex--;
                                    dgS.CurrentCell = dgS[ii + 1, RowIndex];
                                    break;
                                }
                            }
                            // With no visible column to the right, btnSarfasl_Click runs and the
                            // cursor goes to column 1 of whichever row is current afterwards.
                            if (!bfind)
                            {
                                btnSarfasl_Click(null, null);
                                dgS.CurrentCell = dgS[1, dgS.CurrentRow.Index];
                            }
                        }
                        break;
                    case Keys.Space:
                        if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected || dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                        {
                            // The current code and name fill the shared globals before the dialog
                            // opens, and the globals are read back after it closes; the dialog's
                            // third argument decides which field it focuses.
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim();
                            if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Code");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                            else if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                            // A different code coming back means the detail account on the row
                            // belonged to the old Moein account, so the detail code and name are
                            // cleared.
                            if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                            {
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                            }
                            // An empty code from the dialog resets all account fields of the row,
                            // with the ID set to "0".
                            if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                            {
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                                // Single quotes are doubled so the code stays inside the N'...'
                                // literal. A match stores the table name tbl_Sarfasl and the found
                                // ID; no match keeps the new code and name but leaves the old
                                // table name and ID, and only warns.
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                                else FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            LState.Text = "";
                        }
                        // Detail cells are handled after the Moein block, so one Space press can
                        // run both blocks when cells from both pairs are selected.
                        if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected || dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                        {
                            // Without a Moein code no detail can be chosen, so the detail fields
                            // reset and the handler returns.
                            if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                                return;
                            }

                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // If the Moein code is no longer in tbl_Sarfasl, all account data on
                            // the row is cleared and a warning is shown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Tafsir_Pazir is read as text and parsed by Convert.ToBoolean, which
                            // accepts True or False in any case; other text throws into the catch.
                            // When it is false the detail fields reset and the handler returns.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                                return;
                            }

                            // Both branches fill the same globals and open the same dialog focused
                            // on name and limited by the row's Moein code; here
                            // Global_Code_Hesab_Sarfasl carries the detail code, not the Moein
                            // code.
                            if (dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                            else if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }

                            // Whatever the dialog left in the globals is written back without
                            // checks; values it did not change come back as they were filled.
                            dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                            dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;

                        }
                        break;
                    case Keys.Delete:
                        // Delete reuses dgS_CellClick, called with null arguments.
                        dgS_CellClick(null, null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown as is in a right-aligned message box, and the key
                // press ends there.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reformats the text with digit grouping after every change. Commas are stripped before
        /// parsing so grouped text parses again. Example: "12345" becomes "12,345", and "12.6"
        /// rounds to "13" under "#,0". Empty text becomes "0".
        /// </summary>
        private void T_J_PA_Sayer_TextChanged(object sender, EventArgs e)
        {
            if (T_J_PA_Sayer.Text != string.Empty)
            {
                T_J_PA_Sayer.Text = (double.Parse(T_J_PA_Sayer.Text.Trim().Replace(",", ""))).ToString("#,0");
                // Setting Text moves the caret, so it is placed after the last character to let
                // typing go on at the end.
                T_J_PA_Sayer.Select(T_J_PA_Sayer.TextLength, 0);
            }
            else T_J_PA_Sayer.Text = "0";
        }
    }
}
