/*
 * Handles keystrokes in the dgS grid of frmDaryaft and keeps the T_J_DA_Sayer box formatted as a
 * grouped whole number. Down on the last row calls btnSarfasl_Click, and so does Return when only
 * hidden columns lie to the right. Up removes the current row when it is blank, Return walks right
 * to the next visible column, and Delete is passed to dgS_CellClick. Space opens one of two lookup
 * dialogs and exchanges values with them only through GlobalVars fields, which are seeded from the
 * current row before ShowDialog and read back after it. The result is then checked against
 * tbl_Sarfasl through s1_class.select into the shared dtSearch table, and every grid action runs
 * inside one try block whose exceptions are shown in a Farsi message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
namespace EvlaLix.Amaliyat_Maly

{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Acts only when the grid has at least one row. It matches e.KeyData exactly, so a key
        /// pressed together with Shift, Ctrl or Alt falls through every case. The cases assume the
        /// grid has a current row and current cell.
        /// </summary>
        private void dgS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgS.Rows.Count > 0)
                {
                    // Scratch values for the Up and Return cases: the row count before a possible
                    // removal, and the column and row of the current cell.
                    int nmbr_cnt, cntClmn, cntrw;
                    switch (e.KeyData)
                    {
                        case Keys.Down:
                            // Pressing Down on the last row calls btnSarfasl_Click with null
                            // sender and args; on any other row nothing is done here.
                            if (dgS.CurrentRow.Index == dgS.Rows.Count - 1)
                                btnSarfasl_Click(null, null);
                            if (dgS.Rows.Count <= 0 || !(dgS.Rows.Count >= (dgS.CurrentRow.Index + 1))) break;
                            break;

                        case Keys.Up:
                            if (!(dgS.Rows.Count > 0)) break;
                            if (!(dgS.CurrentRow.Index > 0)) break;
                            // Remembering the count lets the code below tell whether the blank-row
                            // removal happened. The index > 0 check above means this case never
                            // removes or reselects from the first row.
                            nmbr_cnt = dgS.Rows.Count;
                            // A row counts as empty only when all four account cells are blank and
                            // the amount is blank or, with its thousands separators removed, zero or less.
                            // Only such a row is removed on Up.
                            if (Convert.ToString(dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value).Trim() == "" &&
                                Convert.ToString(dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Value).Trim() == "" &&
                                Convert.ToString(dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value).Trim() == "" &&
                                Convert.ToString(dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value).Trim() == "" &&
                                (Convert.ToString(dgS[Mblg_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value).Replace(",","").Trim() == "" ||
                                 double.Parse(Convert.ToString(dgS[Mblg_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value).Replace(",","").Trim()) <= 0))
                            {
                                DataGridViewRow Drv = dgS.Rows[dgS.CurrentRow.Index];
                                dgS.Rows.Remove(Drv);
                                // After the removal, the end-of-edit handler runs with null
                                // arguments, so whatever it reads from the grid sees the shorter
                                // row list.
                                dgS_CellEndEdit(null, null);
                            }
                            if (!(dgS.Rows.Count > 0)) break;
                            // When no row was removed and there is one row, the code cell of that
                            // row is selected; otherwise the code cell of the row above is
                            // selected. The earlier index > 0 check keeps Index - 1 at zero or
                            // more. Example: three rows, current index 2, row filled, so cell
                            // [code, 1] is selected.
                            if (nmbr_cnt == dgS.Rows.Count)
                            {
                                if (dgS.Rows.Count == 1)
                                {
                                    dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected = true;
                                    break;
                                }
                                if (dgS.Rows.Count > 1)
                                {
                                    dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index - 1].Selected = true;
                                    break;
                                }
                            }
                            else if (nmbr_cnt != dgS.Rows.Count)
                            {
                                // A row was removed, so the code cell of whichever row the grid
                                // now reports as current is selected.
                                dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected = true;
                                break;
                            }
                            break;

                        case Keys.Return:
                            cntClmn = dgS.CurrentCell.ColumnIndex;
                            cntrw = dgS.CurrentCell.RowIndex;
                            // At the last column by index, hidden or not, a row is appended and
                            // the cursor goes to column 0 of the row below. Example: five columns,
                            // current cell [4, 2]; a row is added and the current cell becomes [0,
                            // 3].
                            if (cntClmn == (dgS.Columns.Count - 1))
                            {
                                dgS.Rows.Add();
                                dgS.CurrentCell = dgS[0, cntrw + 1];
                            }
                            else
                            {
                                // Otherwise the loop looks for the nearest visible column to the
                                // right. The target row is the one above the current row when such
                                // a row exists; on row 0 it stays row 0. Example: current cell [2,
                                // 3], column 3 hidden, column 4 visible, so the current cell
                                // becomes [4, 2].
                                bool flag = false;
                                for (int i = cntClmn; i < dgS.Columns.Count - 1; i++)
                                {
                                    if (dgS.Columns[i + 1].Visible)
                                    {
                                        flag = true;
                                        flag = true;
                                        if (cntrw - 1 >= 0)
                                            cntrw--;
                                        dgS.CurrentCell = dgS[i + 1, cntrw];
                                        break;
                                    }
                                }
                                // When only hidden columns lie to the right, btnSarfasl_Click is
                                // called and the cursor moves to column 1 of the row that is
                                // current afterwards.
                                if (!flag)
                                {
                                    btnSarfasl_Click(null, null);
                                    dgS.CurrentCell = dgS[1, dgS.CurrentRow.Index];
                                }
                            }
                            break;

                        case Keys.Space:
                            // First lookup, used when the Moein code or name cell is selected. The
                            // row's code and name are copied into the globals, and the Moein
                            // dialog opens focused on code or name to match the selected cell.
                            // Afterwards the globals are read as the chosen account.
                            if (dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Selected == true || dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected == true)
                            {
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                if (dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    Search_Select.frmSearch_Select_Moein frmSMo = new Search_Select.frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Code");
                                    frmSMo.StartPosition = FormStartPosition.CenterParent;
                                    frmSMo.ShowDialog();
                                }
                                else if (dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    Search_Select.frmSearch_Select_Moein frmSMo = new Search_Select.frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Name");
                                    frmSMo.StartPosition = FormStartPosition.CenterParent;
                                    frmSMo.ShowDialog();
                                }
                                // A changed Moein code no longer matches the detail account, so
                                // the detail code and name are cleared before the new values are
                                // written.
                                if (dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                                {
                                    dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = "";
                                }
                                // An empty code after the dialog clears all four account cells,
                                // sets the table-name cell to empty and sets the ID cell to "0".
                                if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                                {
                                    dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "0";
                                }
                                else
                                {
                                    dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                    // The chosen code is looked up in tbl_Sarfasl with single
                                    // quotes doubled, so it stays inside the N'...' literal. A
                                    // match stores the table name and the first row's ID; no match
                                    // leaves the cells as written and shows a message.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                        dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                    }
                                    else
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا",
                                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                                // LState is cleared whenever this first lookup runs.
                                LState.Text = "";
                            }
                            // Second lookup, used for the detail code or name cell. If cells of
                            // both groups are selected, it also runs right after the first block
                            // in the same keypress and sees the values that block wrote.
                            if (dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Selected == true || dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected == true)
                            {
                                // Without a Moein code, the detail cells are reset, the table name
                                // is set to tbl_Sarfasl with ID "0", and the case ends.
                                if (dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "0";
                                    break;
                                }
                                // Tafsir_Pazir on the Moein account's row decides whether a detail
                                // account may be chosen. A code with no row in tbl_Sarfasl clears
                                // the whole account in this row and shows a message.
                                dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl_Moein.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "0";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری در قسمت سایر از سیستم حذف شده است", "خطا",
                                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                }

                                // Convert.ToBoolean parses the column's text, such as True or
                                // False. A false value clears the detail cells and ends the case
                                // without opening the dialog.
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = "";
                                    dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = "0";
                                    break;
                                }
                                // The globals are seeded with the row's current detail values
                                // before the Tafsil2 dialog opens with the Moein code. Anything
                                // the dialog leaves unchanged is then written back as it was by
                                // the four assignments after it.
                                if (dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frmSTaf = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frmSTaf.StartPosition = FormStartPosition.CenterParent;
                                    frmSTaf.ShowDialog();
                                }
                                else if (dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Selected == true)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frmSTaf = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS[Code_HsMt_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frmSTaf.StartPosition = FormStartPosition.CenterParent;
                                    frmSTaf.ShowDialog();
                                }

                                // These assignments run for either selected cell and copy whatever
                                // the globals hold after the dialog into the row.
                                dgS[Code_Hst_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgS[Name_Hesab_Sarfasl.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgS[Name_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgS[ID_tbl_Self_Hesab_S2_DA_Sayer.Name, dgS.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            break;

                        case Keys.Delete:
                            // Delete is handled by calling the cell-click handler with null
                            // arguments.
                            dgS_CellClick(null, null);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler, such as a failed double.Parse on the amount or
                // ToString on a cell with no value, is shown in a Farsi message box instead of
                // leaving the handler.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reformats the amount box as a grouped whole number each time its text changes. Commas
        /// are stripped, the text is parsed as a double, and it is written back with the "#,0"
        /// pattern, which rounds away any fraction. Example, with a culture that groups with
        /// commas: typing makes the text 12345, which becomes 12,345. An emptied box is set to "0".
        /// double.Parse throws on text that is not a number once commas are removed, and this
        /// handler has no catch.
        /// </summary>
        private void T_J_DA_Sayer_TextChanged(object sender, EventArgs e)
        {
            if (T_J_DA_Sayer.Text != string.Empty)
            {
                T_J_DA_Sayer.Text = double.Parse(T_J_DA_Sayer.Text.Trim().Replace(",","")).ToString("#,0");
                // Assigning Text moves the caret, so it is put back at the end and typing
                // continues after the last digit.
                T_J_DA_Sayer.Select(T_J_DA_Sayer.TextLength, 0);
            }
            else
                T_J_DA_Sayer.Text = "0";
        }
    }
}
