/*
 * Handles keyboard work in the dgS grid and keeps the T_J_PA_Sayer box in thousands-separated
 * form. dgS_KeyDown routes each key: Down and Return can hand off to btnSarfasl_Click, Up removes
 * a blank current row and reruns dgS_CellEndEdit, and Delete goes to dgS_CellClick. Space opens a
 * modal search dialog. The GlobalVars fields are seeded with the row's values before the dialog
 * and read back after it closes, so they pass data both ways. Account codes are checked against
 * tbl_Sarfasl through s1_class.select, and results go into dtSearch.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Runs before the grid's own key handling. Because e.Handled is never set, the grid still
        /// applies its normal behaviour for the key after this method returns.
        /// </summary>
        private void dgS_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the branches below goes to the message box in the catch block.
            // This includes a null cell Value, an amount that is not a number, or a Tafsir_Pazir
            // value that is not a boolean.
            try
            {
                // With no rows, every key is ignored here.
                if (dgS.Rows.Count > 0)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Down:
                            // Down on the last row calls btnSarfasl_Click with null sender and
                            // args. On other rows nothing happens here.
                            if (dgS.CurrentRow.Index == dgS.Rows.Count - 1)
                                btnSarfasl_Click(null, null);
                            break;

                        case Keys.Up:
                            if (dgS.Rows.Count > 0)
                            {
                                // Up does nothing on the first row.
                                if (dgS.CurrentRow.Index > 0)
                                {
                                    // Keeps the row count from before any removal. The check below
                                    // compares against it to tell whether a row was just deleted.
                                    var RCount = dgS.Rows.Count;

                                    // A row counts as blank only when all four code and name cells
                                    // are empty and the amount is at most zero. Commas are
                                    // stripped before parsing, so "1,500" parses to 1500 and the
                                    // row stays.
                                    if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "" &&
                                        dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim() == "" &&

                                        dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "" &&
                                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim() == "" &&
                                        double.Parse(dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()) <= 0
                                        )
                                    {
                                        // Removes the blank row, then calls dgS_CellEndEdit with
                                        // null arguments so whatever it recomputes reflects the
                                        // removal.
                                        DataGridViewRow DataOwner = dgS.Rows[dgS.CurrentRow.Index];
                                        dgS.Rows.Remove(DataOwner);

                                        dgS_CellEndEdit(null, null);
                                    }

                                    if (dgS.Rows.Count > 0)
                                    {
                                        // No row was removed. With one row, the Code_HsMt cell of
                                        // the current row is selected. Otherwise the Code_HsMt
                                        // cell one row up is selected; for example, on row 3 of 5
                                        // the cell on row 2 is selected.
                                        if (RCount == dgS.Rows.Count)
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
                                        else if (RCount != dgS.Rows.Count)
                                        {
                                            // A row was removed, so the Code_HsMt cell of whatever
                                            // row the grid now makes current is selected.
                                            dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected = true;
                                        }
                                    }
                                }
                            }
                            break;

                        case Keys.Return:
                            // Captures the position before any cell change, because setting
                            // CurrentCell below moves it.
                            int ColumnIndex = dgS.CurrentCell.ColumnIndex;
                            int RowIndex = dgS.CurrentCell.RowIndex;

                            // On the last column, a row is appended and the first column of the
                            // row below becomes current. For example, from row 2, column [0,3]
                            // becomes current.
                            if (ColumnIndex == dgS.Columns.Count - 1)
                            {
                                dgS.Rows.Add();
                                dgS.CurrentCell = dgS[0, RowIndex + 1];
                            }
                            else
                            {
                                bool is_ok = false;
                                // Looks right for the first visible column.
                                for (int i = ColumnIndex; i < dgS.Columns.Count - 1; i++)
                                {
                                    if (dgS.Columns[i + 1].Visible == true)
                                    {
                                        is_ok = true;
                                        is_ok = true;
                                        // The target is placed one row up when such a row exists.
                                        // For example, from row 4, column 2, with column 3
                                        // visible, the current cell becomes [3,3]. On row 0 it
                                        // stays on row 0.
                                        if (RowIndex - 1 >= 0)
                                            RowIndex--;

                                        dgS.CurrentCell = dgS[i + 1, RowIndex];
                                        break;
                                    }

                                }
                                // No visible column lies to the right. btnSarfasl_Click is called,
                                // then column 1 of the row current after that call is focused.
                                if (!is_ok)
                                {
                                    btnSarfasl_Click(null, null);
                                    dgS.CurrentCell = dgS[1, dgS.CurrentRow.Index];
                                }
                            }
                            break;

                        case Keys.Space:
                            // Space on either the Code_HsMt or the Name_Hesab_Sarfasl_Moein cell.
                            if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected ||
                                dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                            {
                                // Seeds the shared fields with the row's current values. If the
                                // dialog leaves them unchanged, the row keeps its values.
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim();

                                if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // The Code_HsMt cell opens the search focused on code. The
                                    // Moein name cell opens it focused on name. Both are modal, so
                                    // the code below runs after the dialog closes.
                                    Search_Select.frmSearch_Select_Moein fSSM = new Search_Select.frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Code");
                                    fSSM.StartPosition = FormStartPosition.CenterParent;
                                    fSSM.ShowDialog();
                                }
                                else if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    Search_Select.frmSearch_Select_Moein fSSM = new Search_Select.frmSearch_Select_Moein("frmPardakht1", "", "Focus_On_Name");
                                    fSSM.StartPosition = FormStartPosition.CenterParent;
                                    fSSM.ShowDialog();
                                }

                                // The Hst code and name belong to the previously chosen account,
                                // so they are cleared when the code changes. The untrimmed cell
                                // text is compared with the trimmed field, so trailing spaces
                                // count as a change.
                                if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                                {
                                    dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                }

                                // An empty code resets the whole row: all four code and name
                                // cells, an empty table name and ID "0".
                                if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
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
                                    // Writes the picked account, then looks up its ID. Single
                                    // quotes are doubled so the code fits inside the N'...'
                                    // literal.
                                    dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                                    // When found, the row records "tbl_Sarfasl" and the row ID.
                                    // Otherwise a message is shown and the code and name written
                                    // above stay in the cells.
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                        dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                    }
                                    else
                                        MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }

                                // Clears LState after any choice in this pair of columns.
                                LState.Text = "";
                            }

                            // A separate check, not an else. With a multi-cell selection, both
                            // this block and the one above can run.
                            if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected ||
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                            {
                                // Without a Code_HsMt code the Hst cells cannot be filled. They
                                // are reset, the table name is set to "tbl_Sarfasl" with ID "0",
                                // and the method returns.
                                if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                                    return;
                                }

                                // Looks up Tafsir_Pazir for the row's Code_HsMt code, which
                                // decides whether the Hst columns may be filled.
                                dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                                // The code no longer exists in tbl_Sarfasl. The whole row is
                                // reset, a message is shown, and the method returns.
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";

                                    dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";

                                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";

                                    MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }

                                // Convert.ToBoolean accepts "True" and "False" in any case. When
                                // the flag is false, the Hst cells are cleared and reset to
                                // tbl_Sarfasl with ID "0".
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";

                                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                                    return;
                                }

                                // Both cells open the same dialog with the same arguments. All
                                // four shared fields are seeded from the row and the Code_HsMt
                                // value is passed in, so an unchanged dialog leaves the row as it
                                // was.
                                if (dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 fSST2 = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    fSST2.StartPosition = FormStartPosition.CenterParent;
                                    fSST2.ShowDialog();
                                }
                                else if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 fSST2 = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    fSST2.StartPosition = FormStartPosition.CenterParent;
                                    fSST2.ShowDialog();
                                }

                                // The outer condition guarantees one of the two branches ran. Its
                                // four shared fields are copied back into the row.
                                dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                            break;

                        case Keys.Delete:
                            // Delete is handled by dgS_CellClick with null arguments.
                            dgS_CellClick(null, null);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception's message with an OK button.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reformats the box on every change. Commas are stripped before parsing, so the formatted
        /// text parses back to the same number if the handler sees it again.
        /// </summary>
        private void T_J_PA_Sayer_TextChanged(object sender, EventArgs e)
        {
            if (T_J_PA_Sayer.Text != string.Empty)
            {
                // The "#,0" format inserts group separators and drops decimals by rounding. For
                // example, "1234567" becomes "1,234,567" and 1234.56 becomes "1,235".
                T_J_PA_Sayer.Text = double.Parse(T_J_PA_Sayer.Text.Trim().Replace(",", "")).ToString("#,0");
                // Replacing Text moves the caret to the start, so it is put back at the end to let
                // typing continue.
                T_J_PA_Sayer.Select(T_J_PA_Sayer.TextLength, 0);
            }
            else
            {
                // An emptied box shows "0" instead of staying blank.
                T_J_PA_Sayer.Text = "0";
            }
        }
    }
}
