/*
 * Handles the events of the dgS grid of the payment form: double-clicking opens lookup dialogs,
 * ending an edit checks the amount and recomputes totals, and formatting numbers the rows and
 * shows amounts with thousands separators. The double-click handler and the dialogs it opens pass
 * values through static GlobalVars fields. The row's fields are set before a dialog opens and read
 * back after it closes. Each grid row carries a Moein code and name, a detail code and name, and
 * hidden table-name and ID columns that are filled from tbl_Sarfasl lookups.
 */
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Works in two blocks, the Moein columns first and the detail columns second. Each block
        /// picks its dialog from whichever of its two cells is selected, then writes the GlobalVars
        /// result back into the current row.
        /// </summary>
        private void dgS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores double-clicks on an empty grid or on the header row, where RowIndex is
                // -1.
                if (dgS.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected || dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                {
                    // The globals start out holding the row's current code and name, so if the
                    // dialog leaves them as they are, the checks below see the old code and keep
                    // the row unchanged.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim();
                    if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // ShowDialog is modal, so the code after this block runs only once the
                        // dialog has closed, and it reads the choice from GlobalVars.
                        frmSearch_Select_Moein frm_Search = new frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Code");
                        frm_Search.StartPosition = FormStartPosition.CenterParent;
                        frm_Search.ShowDialog();
                    }
                    else if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm_Search = new frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Name");
                        frm_Search.StartPosition = FormStartPosition.CenterParent;
                        frm_Search.ShowDialog();
                    }

                    // A different Moein code blanks the detail code and name. For example, if the
                    // cell holds 1101 and the global now holds 1102, both detail cells are
                    // cleared.
                    if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                    }
                    // An empty global code resets the whole row, and the ID column is set to "0"
                    // rather than left blank.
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
                        dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a code containing one still forms a
                        // valid N'...' literal.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // On this path the row keeps the new code and name, but the table-name
                            // and ID columns keep whatever values they held before.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    LState.Text = "";
                }
                // Detail lookups depend on the row's Moein code, which is checked against
                // tbl_Sarfasl before any dialog opens.
                if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected || dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                {
                    // With no Moein code there is nothing to look up, so the detail columns are
                    // reset to tbl_Sarfasl with ID "0" and the handler returns.
                    if (dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Re-reads the Moein row, because the account may have been removed since it
                    // was placed in the grid.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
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
                    // Tafsir_Pazir is read as text and converted, so it must be "True" or "False".
                    // When it is false, the detail columns are reset and no dialog opens.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                        return;
                    }
                    if (dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        // All four globals are seeded from the row, so if the dialog does not
                        // change them, the write-back below restores the same values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm_Search = new frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_Search.StartPosition = FormStartPosition.CenterParent;
                        frm_Search.ShowDialog();
                    }
                    else if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm_Search = new frmSearch_Select_Tafsil2("frmDaryaft", dgS["Code_HsMt_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_Search.StartPosition = FormStartPosition.CenterParent;
                        frm_Search.ShowDialog();
                    }

                    // Runs after either detail dialog and copies the four globals back into the
                    // row.
                    dgS["Code_Hst_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception E1)
            {
                // Any failure in the handler is shown as a message box, and the row stays as far
                // as it had been updated.
                FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Checks the amount, defaults empty cells, and then recomputes the payment totals.
        /// </summary>
        private void dgS_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This local is named Convert and hides System.Convert inside this method. It also
            // acts as a marker that tells the catch block whether the amount parse was the step
            // that failed.
            string Convert = "";
            try
            {
                if (dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value != null && dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // Setting the marker just before parsing means that a parse exception reaches
                    // the catch block while it still reads "From_Convert".
                    Convert = "From_Convert";
                    // The parse only checks the input, and the cell is not rewritten. "1,250"
                    // becomes 1250 and passes, while "12a" throws. After a successful parse the
                    // marker is overwritten, so later errors are reported with their own message.
                    Convert = double.Parse(dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else
                {
                    // A null or blank amount becomes "0", so the totals and the formatter always
                    // see a number.
                    dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                }
                if (dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value == null || dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                {
                    dgS["Desc_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "";
                }
                // Runs on every successful edit, whichever column was edited.
                Calculate_J_PA();//جمع قسمت جزئیات  پرداخت
            }
            catch (Exception E1)
            {
                // The total is recomputed here first, before the invalid amount is replaced with
                // "0" below.
                Calculate_J_PA();//جمع قسمت جزئیات  پرداخت
                // The marker separates a bad amount, which gets a fixed message and is reset to
                // "0", from any other failure, which shows the exception text.
                if (Convert == "From_Convert")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ سایر نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    dgS["Mblg_S2_PA_Sayer", dgS.CurrentRow.Index].Value = "0";
                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }
        /// <summary>
        /// Runs for every cell that is painted. It refreshes the row number and formats only the
        /// amount column.
        /// </summary>
        private void dgS_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 shows a 1-based row number, so row index 4 displays 5. The number is
                // refreshed every time a cell is formatted, so it stays correct after rows are
                // added or removed.
                dgS.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                //-----------------فرمت مبلغ جمع
                if (e.ColumnIndex == dgS["Mblg_S2_PA_Sayer", e.RowIndex].ColumnIndex)
                {
                    // Changes only the displayed text, not the stored value. 1250 is shown as
                    // "1,250", and 1234.6 is rounded to "1,235".
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception)
            {
                // A value that cannot be parsed is replaced in the cell itself with "0". This
                // catch also handles any other failure in the try block.
                dgS["Mblg_S2_PA_Sayer", e.RowIndex].Value = "0";
            }
        }
    }
}
