/*
 * Event handlers for two editable grids on frmDaryaft, DGHavale and dgS, and for the total box
 * T_J_DA_H. Deleting a row from either grid asks for confirmation. For a row already stored (ID
 * above zero) it first checks dt_Old_Update through da_class.Chek_AllReady_Updated, then deletes
 * the record and drops the matching row from dt_Old_Havale or dt_Old_Sayer. It then stamps a new
 * last-update date and time on record ID_tbl_DA1 and reloads dt_Old_Update. DGHavale edits are
 * normalized and checked cell by cell, and Enter walks across the visible columns, appending rows
 * at the end. Deletions and edits finish with Calculate_J_DA so the totals follow the grid
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        #region Codes

        /// <summary>
        /// Deletes the current DGHavale row when the click lands on the delete column of a data row
        /// (header clicks give RowIndex -1 and are ignored).
        /// </summary>
        private void DGHavale_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(DGHavale.Rows.Count > 0&&e.RowIndex >=0)
                { 
                if (DGHavale["clmDel_DGHavale", DGHavale.CurrentRow.Index].Selected)
                {
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                    // The delete path runs only when the dialog returns DialogResult.No, with
                    // Button2 as the default button.
                    if (dr == DialogResult.No)
                    {
                            // The row object is captured before any storage work so the same row
                            // is removed from the grid at the end.
                            DataGridViewRow dgDelete = DGHavale.Rows[DGHavale.CurrentRow.Index];

                            // An ID of zero or less marks a row that exists only in the grid, so
                            // it skips storage and is just removed from the grid.
                            if(long.Parse(DGHavale["ID_tbl_DA_H",DGHavale.CurrentRow.Index].Value.ToString()) > 0)
                            {
                                // If the check against the dt_Old_Update snapshot fails, the form
                                // marks Close_This_Page_Without_Update and closes without deleting
                                // anything.
                                if (! da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1))
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    this.Close();
                                    return;

                                }

                                da_h_class._ID_tbl_DA_H = long.Parse(DGHavale["ID_tbl_DA_H", DGHavale.CurrentRow.Index].Value.ToString());

                                da_h_class.Delete();

                                // Removing by grid index assumes dt_Old_Havale holds its rows in
                                // the same order as DGHavale; otherwise a different cached row
                                // would be dropped.
                                dt_Old_Havale.Rows.RemoveAt(DGHavale.CurrentRow.Index);

                                // The parent record gets a new last-update stamp in Shamsi date
                                // and 24-hour time, for example 14:05:09.
                                da_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                                da_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                                da_class._ID_tbl_DA = ID_tbl_DA1;
                                da_class.Update_LastUp();

                                // Reloading the snapshot after the stamp means the next delete or
                                // save compares against this change rather than the stale one.
                                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                        "Select_Last_Up",
                                        ID_tbl_DA1,
                                        GlobalVars.Global_ID_tbl_SalMaly,
                                        "tbl_DA",
                                        "frmDaryaft");


                            }

                            DGHavale.Rows.Remove(dgDelete);

                            Calculate_J_DA();

                        }

                    }

                }

            }
            catch (Exception Ex)
            {
                // On any failure the totals are recalculated from whatever rows remain, and then
                // the error text is shown.
                Calculate_J_DA();

                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


            }

        }

        /// <summary>
        /// Runs for every painted cell, so it also keeps the row-number column and the amount
        /// display current.
        /// </summary>
        private void DGHavale_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 shows a one-based row number, so row index 0 displays 1.
                DGHavale.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;



                #region مبلغ-فرمت سه رقم بین کاما

                // Only the display value changes. For example, a stored "1250000" is shown as
                // "1,250,000", while the cell keeps the unformatted value.
                if (e.ColumnIndex == DGHavale["Mablag_DA_H_DGHavale", e.RowIndex].ColumnIndex)
                {
                    if (e.Value  != null&& e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");

                }
                #endregion


            }
            catch (Exception)
            {
                // A value that does not parse as a number is reset to "0" so later formatting
                // passes do not throw again.
                Calculate_J_DA();
                DGHavale["Mablag_DA_H_DGHavale", e.RowIndex].Value = "0";

            }


        }

        /// <summary>
        /// Normalizes and checks the current DGHavale row after a cell edit, then recalculates the
        /// totals.
        /// </summary>
        private void DGHavale_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region  کنترل حواله نامعتبر

                // Empty or whitespace-only transfer numbers and DC values are stored as "" rather
                // than null.
                if (DGHavale["NumberHavale_DGHavale", DGHavale.CurrentRow.Index].Value == null || DGHavale["NumberHavale_DGHavale", DGHavale.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGHavale["NumberHavale_DGHavale", DGHavale.CurrentRow.Index].Value = "";


                #endregion

                #region  کنترل تاریخ

                if (DGHavale["DC_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value == null || DGHavale["DC_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGHavale["DC_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value = "";


                #endregion

                #region    مبلغ حواله

                if (DGHavale["Mablag_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value != null && DGHavale["Mablag_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // Error_From_Here is set before parsing so the catch block can tell a bad
                    // amount from other failures. On success it is overwritten with the parsed
                    // number.
                    Error_From_Here = "From_Convert";
                    // Commas are stripped before parsing, so "1,250,000" parses to 1250000. The
                    // parsed value only validates the input and is not written back.
                    double y = double.Parse(DGHavale["Mablag_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value.ToString().Replace(",", "").Trim());

                    Error_From_Here = y.ToString();
                }
                else
                    DGHavale["Mablag_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value = "0";

                #endregion

                #region  صحت تاریخ حواله

                // An invalid transfer date is replaced by today's Shamsi date before the warning
                // appears, so the row never keeps the bad date.
                if (!tarikh_shamsi.Check_Date(DGHavale["DateHavale_DGHavale", DGHavale.CurrentRow.Index].Value.ToString()))
                {
                    DGHavale["DateHavale_DGHavale", DGHavale.CurrentRow.Index].Value = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ حواله نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                }
                #endregion

                #region  تغییر حساب
                if (DGHavale["cmbHesab_DGHavale", DGHavale.CurrentRow.Index].Value != null)
                {
                    if (DGHavale["cmbHesab_DGHavale", DGHavale.CurrentRow.Index].Value.ToString() != string.Empty)
                    {
                        // The account is looked up by the number chosen in the combo column, and
                        // single quotes are doubled inside the literal.
                        dtSearch = hesab_class.select(@"select * from tbl_Hesab 
                                                        where Number_Hesab=N'" + DGHavale["cmbHesab_DGHavale", DGHavale.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'");

                        // Only the first matching row is used. If nothing matches, Rows[0] throws
                        // and the catch shows the exception message.
                        DGHavale["CodeHesab_DGHavale", DGHavale.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();

                        DGHavale["ID_tbl_Hesab_DGHavale", DGHavale.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Hesab"].ToString();
                    }
                }

                #endregion



                Calculate_J_DA();

            }
            catch(Exception Ex)
            {
                // After a failed amount parse the cell is reset to "0" before recalculating, so
                // the totals do not pick up the bad text.
                if (Error_From_Here == "From_Convert")
                    DGHavale["Mablag_DA_H_DGHavale", DGHavale.CurrentRow.Index].Value = "0";

                Calculate_J_DA();

                if (Error_From_Here == "From_Convert")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ حواله نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }


        }

        /// <summary>
        /// Enter moves right to the next visible column. From the last column, or when no visible
        /// column follows, it wraps to column 0 and appends a row if needed.
        /// </summary>
        private void DGHavale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {

                int i = DGHavale.CurrentCell.ColumnIndex;
                int j = DGHavale.CurrentCell.RowIndex;
                // From the last column a row is added, and the cursor goes to column 0 of row j +
                // 1, which exists only once a row follows j.
                if (i == DGHavale.Columns.Count - 1)
                {
                    btnAdd_Havale_Click(null, null);
                    DGHavale.CurrentCell = DGHavale[0, j + 1];
                }

                else
                {
                    bool flg = false;
                    // Scans right for the first visible column. For example, from row 3, column 2
                    // with column 4 as the next visible one, the cursor is set to [4, 2].
                    for (int k1 = i; k1 < DGHavale.Columns.Count - 1; k1++)
                    {
                        if (DGHavale.Columns[k1 + 1].Visible)
                        {
                            flg = true;
                            // The row index steps back by one unless it is already on row 0,
                            // before the cell is set in the next visible column.
                            if (!(j - 1 < 0))
                                j--;
                            DGHavale.CurrentCell = DGHavale[k1 + 1, j];
                            break;
                        }
                    }

                    // No visible column remains to the right, so the cursor wraps to column 0 of
                    // the current row, with a new row added only when this is the last row.
                    if (!flg)
                    {
                        if (DGHavale.CurrentRow.Index == DGHavale.Rows.Count - 1)
                            btnAdd_Havale_Click(null, null);
                        DGHavale.CurrentCell = DGHavale[0, DGHavale.CurrentRow.Index];
                    }
                }
            }
        }

        /// <summary>
        /// Re-formats the total with group separators, so "1250000" becomes "1,250,000", and an
        /// empty box becomes "0".
        /// </summary>
        private void T_J_DA_H_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (T_J_DA_H.Text != string.Empty)
                {
                    T_J_DA_H.Text = string.Format("{0:N0}", double.Parse(T_J_DA_H.Text.Replace(",", "").Trim()));
                    // Assigning Text moves the caret, so it is put back at the end to let typing
                    // continue.
                    T_J_DA_H.Select(T_J_DA_H.TextLength, 0);

                }
                else
                {
                    T_J_DA_H.Text = "0";

                }
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnSarfasl_Click(object sender, EventArgs e)
        {
            // The eleven values fill dgS columns by position: six empty strings, a zero, the
            // delete icon, an empty string and two zeros.
            dgS.Rows.Add("", "", "", "", "", "", 0, pictureDel.Image,"",0,0);
            dgS.Focus();

        }

        private void btnSarfasl1_Click(object sender, EventArgs e)
        {
            // The tree form opens non-modally, so this form stays usable while it is shown.
            SarFasl.frmTreeView_Sarfasl frm = new SarFasl.frmTreeView_Sarfasl();
            frm.Show();
        }

        /// <summary>
        /// Same delete flow as the transfer grid, applied to dgS rows and their da_Sayer_class
        /// records.
        /// </summary>
        private void dgS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgS.Rows.Count > 0 )
                {
                    if (dgS["clmDel_dgS", dgS.CurrentRow.Index].Selected)
                    {
                        DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        if (dr == DialogResult.No)
                        {
                            DataGridViewRow CodeDelete = dgS.Rows[dgS.CurrentRow.Index];

                            if(long.Parse(dgS["ID_tbl_DA_Sayer", dgS.CurrentRow.Index].Value.ToString()) > 0)
                            {

                                if (!da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1))
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    this.Close();
                                    return;

                                }



                                da_Sayer_class._ID_tbl_DA_Sayer = long.Parse(dgS["ID_tbl_DA_Sayer", dgS.CurrentRow.Index].Value.ToString());

                                da_Sayer_class.Delete();

                                // As with dt_Old_Havale, this assumes dt_Old_Sayer rows line up
                                // index-for-index with dgS rows.
                                dt_Old_Sayer.Rows.RemoveAt(dgS.CurrentRow.Index);

                                da_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                                da_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                                da_class._ID_tbl_DA = ID_tbl_DA1;
                                da_class.Update_LastUp();

                                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                        "Select_Last_Up",
                                        ID_tbl_DA1,
                                        GlobalVars.Global_ID_tbl_SalMaly,
                                        "tbl_DA",
                                        "frmDaryaft");

                            }

                            // The captured row is removed after storage, so a row with ID 0 or
                            // less is only taken off the grid.
                            dgS.Rows.Remove(CodeDelete);

                            Calculate_J_DA();


                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                Calculate_J_DA();

                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


            }
        }

        private void dgS_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 is renumbered one-based on every formatting pass, so numbers close up
                // after a deletion.
                dgS.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                #region مبلغ-فرمت سه رقم بین کاما

                // Amounts in the Mblg_S2_DA_Sayer column display with thousands separators, for
                // example 98000 as "98,000".
                if (e.ColumnIndex == dgS["Mblg_S2_DA_Sayer", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
                #endregion
            }
            catch (Exception Ex)
            {
                // As in the transfer grid, an amount that does not parse is reset to "0", so later
                // formatting passes do not fail again, and the message is shown.
                dgS["Mblg_S2_DA_Sayer", e.RowIndex].Value = "0";
                Calculate_J_DA();

                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }
        #endregion

    }
}
