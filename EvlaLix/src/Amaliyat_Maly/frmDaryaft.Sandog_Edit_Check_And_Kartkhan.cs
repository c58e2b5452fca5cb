/*
 * Adds editing checks and grid handling to the partial frmDaryaft form. Before an edit is saved,
 * two checks subtract the change in amounts from the Mnd value stored for the earlier Sandog and
 * for each Hesab. If the result is negative, they either block the save or ask the user, depending
 * on the Alw_To_Mnus flag. The DGKartkhan and DGHavale grids get new rows with Hesab combo lists,
 * deletion, amount formatting and Enter-key navigation. The methods share form fields such as
 * Tempp, dtSearch, dt_Old_DA, dt_Old_Kartkhan and dt_Old_Update, which must already hold the
 * stored state of the document being edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Returns true when the edit may go ahead. It returns false after an error message, or
        /// when the user's dialog result is Yes on a warning. Only row 0 of dt_Old_DA is read, so
        /// it must already hold the stored document. A null cmbSandog selection skips every check.
        /// </summary>
        private bool Check_Mnd_Sandog_When_Editing()
        {
            // Tempp is a shared form field, so it is reset here before use.
            Tempp = 0.0;
            try
            {
                if (cmbSandog.SelectedValue != null)
                {
                    // First case: the Sandog has been changed and the stored M_to_S amount was
                    // positive, so the whole stored amount leaves the earlier Sandog.
                    if (int.Parse(dt_Old_DA.Rows[0]["ID_tbl_Sandog"].ToString()) != int.Parse(cmbSandog.SelectedValue.ToString()) && double.Parse(dt_Old_DA.Rows[0]["M_to_S"].ToString()) > 0.0)
                    {
                        // Loads the earlier Sandog's record for the current SalMaly. If no row
                        // comes back, no check runs and the method returns true.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(dt_Old_DA.Rows[0]["ID_tbl_Sandog"].ToString()), Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Example: Mnd 500 and stored M_to_S 800 give Tempp = -300, so one of
                            // the two branches below fires.
                            Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_DA.Rows[0]["M_to_S"].ToString());
                            // When Alw_To_Mnus is false, the negative result blocks the edit with
                            // an OK-only message.
                            if (Tempp < 0.0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  قبلی برگه دریافت، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // When Alw_To_Mnus is true, the user is asked instead; a Yes result
                            // returns false, and any other result falls through to true.
                            if (Tempp < 0.0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, "با تغییر صندوق انتخاب شده، مقدار موجودی صندوق  قبلی برگه دریافت، منفی می شود. و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dialogResult == DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                    else if (double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")) != double.Parse(dt_Old_DA.Rows[0]["M_to_S"].ToString()) && double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")) < double.Parse(dt_Old_DA.Rows[0]["M_to_S"].ToString()))
                    {
                        // Second case: the Sandog is unchanged, or the stored amount was not
                        // positive, and the new amount is smaller than the stored one. Mnd is read
                        // from the earlier Sandog (dtSearch1), while Alw_To_Mnus is read from the
                        // selected one (dtSearch).
                        dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(dt_Old_DA.Rows[0]["ID_tbl_Sandog"].ToString()), Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        // Only the reduction is subtracted. Example: Mnd 200, stored 1000, new 600
                        // gives 200 - (1000 - 600) = -200.
                        Tempp = double.Parse(dtSearch1.Rows[0]["Mnd"].ToString()) - (double.Parse(dt_Old_DA.Rows[0]["M_to_S"].ToString()) - double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")));
                        if (Tempp < 0.0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "با این عملیات موجودی صندوق، منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (Tempp < 0.0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            DialogResult dialogResult2 = FarsiMessageBox.MsgBox.ShowMessage(0, "?با این عملیات موجودی صندوق، منفی می شود و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dialogResult2 == DialogResult.Yes)
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any parse or lookup failure shows the exception text and rejects the edit.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Refills the shared lists that back the Hesab combo cells in both grids. It runs on every
        /// row add, so Hesab records created meanwhile show up in the next added row.
        /// </summary>
        private void Load_cmbHesab_DGKartkhan_Havale()
        {
            try
            {
                Lists_cmbHesab_DGKartkhan.Clear();
                Lists_cmbHesab_DGHavale.Clear();
                // Concatenating the bool true yields "True", so this query matches the one used
                // for DGHavale below.
                dtSearch = hesab_class.select("select Number_Hesab,ID_tbl_Hesab from tbl_Hesab \r\n                                                where State=N'" + true + "'");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Lists_cmbHesab_DGKartkhan.Add(dtSearch.Rows[i]["Number_Hesab"].ToString());
                }
                dtSearch = hesab_class.select("select Number_Hesab,ID_tbl_Hesab from tbl_Hesab where State=N'True'");
                for (int j = 0; j < dtSearch.Rows.Count; j++)
                {
                    Lists_cmbHesab_DGHavale.Add(dtSearch.Rows[j]["Number_Hesab"].ToString());
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the Hesab definition form without waiting. Its new entries reach the combos only
        /// when the lists are next reloaded by a row add.
        /// </summary>
        private void btnAddHesab_Click(object sender, EventArgs e)
        {
            new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0).Show();
        }

        /// <summary>
        /// Adds an empty DGKartkhan row with today's Shamsi date and the delete image. The values
        /// are positional, so their order must match the grid's column order.
        /// </summary>
        private void btnAdd_Kartkhan_Click(object sender, EventArgs e)
        {
            try
            {
                DGKartkhan.Rows.Add("", "0", null, "", "", tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString(), "", "", "", pictureDel.Image, "0", "0");
                // Reloads the lists before binding, so that the combo in column 2 of the new row
                // lists the current Hesab numbers.
                Load_cmbHesab_DGKartkhan_Havale();
                int count = DGKartkhan.Rows.Count;
                (DGKartkhan.Rows[count - 1].Cells[2] as DataGridViewComboBoxCell).DataSource = Lists_cmbHesab_DGKartkhan;
                DGKartkhan.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Deletes a DGKartkhan row when the click lands on the delete column. The deletion runs
        /// when the dialog returns No.
        /// </summary>
        private void DGKartkhan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGKartkhan.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                if (DGKartkhan["clmDel_DGKartkhan", DGKartkhan.CurrentRow.Index].Selected)
                {
                    DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (dialogResult == DialogResult.No)
                    {
                        DataGridViewRow dataGridViewRow = DGKartkhan.Rows[DGKartkhan.CurrentRow.Index];
                        // A positive ID_tbl_DA_K means the row is already stored; rows with ID 0
                        // are only removed from the grid.
                        if (long.Parse(DGKartkhan["ID_tbl_DA_K", DGKartkhan.CurrentRow.Index].Value.ToString()) > 0L)
                        {
                            // Compares the dt_Old_Update snapshot with the database. If this
                            // returns false, the form closes without deleting anything.
                            if (!da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1))
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            da_k_class._ID_tbl_DA_K = long.Parse(DGKartkhan["ID_tbl_DA_K", DGKartkhan.CurrentRow.Index].Value.ToString());
                            da_k_class.Delete();
                            // Removes the entry at the same index, which relies on dt_Old_Kartkhan
                            // rows staying in step with the grid rows.
                            dt_Old_Kartkhan.Rows.RemoveAt(DGKartkhan.CurrentRow.Index);
                            da_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            da_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            da_class._ID_tbl_DA = ID_tbl_DA1;
                            // Stamps the document's last-update date and time, then reloads
                            // dt_Old_Update so that the next concurrency check compares against
                            // this new stamp.
                            da_class.Update_LastUp();
                            dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1, Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft");
                        }
                        // The row reference was captured before the database work, so the same row
                        // is removed even if the current row changes.
                        DGKartkhan.Rows.Remove(dataGridViewRow);
                        Calculate_J_DA();
                    }
                }
            }
            catch (Exception ex)
            {
                // Totals are recalculated even on failure, because the grid may already have
                // changed.
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the 1-based row number into column 0 on every formatting pass. Amount cells are
        /// shown with thousands separators, for example 1234567 becomes 1,234,567.
        /// </summary>
        private void DGKartkhan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DGKartkhan.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == DGKartkhan["Mablag_DA_K_DGKartkhan", e.RowIndex].ColumnIndex && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception)
            {
                // An unparsable amount is reset to "0", and the totals are recalculated.
                Calculate_J_DA();
                DGKartkhan["Mablag_DA_K_DGKartkhan", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Normalises a row after editing and resolves its Hesab. Blank or null text cells become
        /// empty strings, and an empty amount becomes "0".
        /// </summary>
        private void DGKartkhan_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGKartkhan["DC_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value == null || DGKartkhan["DC_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGKartkhan["DC_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = "";
                if (DGKartkhan["Peygiry_Nu", DGKartkhan.CurrentRow.Index].Value == null || DGKartkhan["Peygiry_Nu", DGKartkhan.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGKartkhan["Peygiry_Nu", DGKartkhan.CurrentRow.Index].Value = "";
                if (DGKartkhan["Traction_Nu", DGKartkhan.CurrentRow.Index].Value == null || DGKartkhan["Traction_Nu", DGKartkhan.CurrentRow.Index].Value.ToString().Trim() == "")
                    DGKartkhan["Traction_Nu", DGKartkhan.CurrentRow.Index].Value = "";
                if (DGKartkhan["Mablag_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value != null && DGKartkhan["Mablag_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // The marker is set before parsing, so a parse failure shows the
                    // invalid-amount message. A successful parse overwrites the marker, so later
                    // failures show the exception text.
                    Error_From_Here = "From_Convert";
                    Error_From_Here = double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else
                {
                    DGKartkhan["Mablag_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = "0";
                }
                if (DGKartkhan["cmbHesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value != null && DGKartkhan["cmbHesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value.ToString() != string.Empty)
                {
                    // Looks up the chosen Hesab number, with quotes doubled, and copies its code,
                    // port and ID into the row. If no record matches, Rows[0] throws and the catch
                    // block runs.
                    dtSearch = hesab_class.select("select * from tbl_Hesab \r\n                                                        where Number_Hesab=N'" + DGKartkhan["cmbHesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'");
                    DGKartkhan["CodeHesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGKartkhan["PortHesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = dtSearch.Rows[0]["Port_Kartkhan_Hesab"].ToString();
                    DGKartkhan["ID_tbl_Hesab_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Hesab"].ToString();
                }
                Calculate_J_DA();
            }
            catch (Exception ex)
            {
                // Whatever step failed, the amount is reset to "0" before the totals are
                // recalculated.
                DGKartkhan["Mablag_DA_K_DGKartkhan", DGKartkhan.CurrentRow.Index].Value = "0";
                Calculate_J_DA();
                if (Error_From_Here == "From_Convert")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ کارتخوان نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        /// <summary>
        /// Handles the Enter key in DGKartkhan. From the last column it wraps to column 0 of the
        /// next row; otherwise it moves to the next visible column.
        /// </summary>
        private void DGKartkhan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                int columnIndex = DGKartkhan.CurrentCell.ColumnIndex;
                int rowIndex = DGKartkhan.CurrentCell.RowIndex;
                if (columnIndex == DGKartkhan.Columns.Count - 1)
                {
                    // From the last column of the last row this adds a new row before moving
                    // to rowIndex + 1.
                    if (rowIndex == DGKartkhan.Rows.Count - 1)
                        btnAdd_Kartkhan_Click(null, null);
                    DGKartkhan.CurrentCell = DGKartkhan[0, rowIndex + 1];
                }
                else
                {
                    bool flag = false;
                    // Scans to the right for the first visible column. The target row is rowIndex
                    // - 1, or row 0 when already on the first row.
                    for (int i = columnIndex; i < DGKartkhan.Columns.Count - 1; i++)
                    {
                        if (DGKartkhan.Columns[i + 1].Visible)
                        {
                            flag = true;
                            if (rowIndex - 1 >= 0)
                                rowIndex--;
                            DGKartkhan.CurrentCell = DGKartkhan[i + 1, rowIndex];
                            break;
                        }
                    }
                    // No visible column is left to the right, so the cell returns to column 0 of
                    // the current row, adding a row first if this is the last one.
                    if (!flag)
                    {
                        if (DGKartkhan.CurrentRow.Index == DGKartkhan.Rows.Count - 1)
                            btnAdd_Kartkhan_Click(null, null);
                        DGKartkhan.CurrentCell = DGKartkhan[0, DGKartkhan.CurrentRow.Index];
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the total showing thousands separators and puts the caret at the end. Reassigning
        /// Text re-enters this handler, which then reformats already formatted text into the same
        /// text. Empty text becomes "0".
        /// </summary>
        private void T_J_DA_K_TextChanged(object sender, EventArgs e)
        {
            if (T_J_DA_K.Text != string.Empty)
            {
                T_J_DA_K.Text = double.Parse(T_J_DA_K.Text.Trim().Replace(",", "")).ToString("#,0");
                T_J_DA_K.Select(T_J_DA_K.TextLength, 0);
            }
            else
            {
                T_J_DA_K.Text = "0";
            }
        }

        /// <summary>
        /// Checks every Hesab whose Kartkhan and Havale total for this document drops below its
        /// stored total, then subtracts the drop from the Hesab's Mnd value. It returns true when
        /// no check fails, or when the user does not answer Yes.
        /// </summary>
        private bool Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Havale_BeforUpdate()
        {
            int num3 = 0;
            string[,] array = null;
            int num4 = 0;
            Tempp = 0.0;
            DataTable dataTable = new DataTable();
            try
            {
                // Reads the per-Hesab totals already stored for this document, with the tbl_DA_K
                // and tbl_DA_H amounts summed together.
                dtSearch = da_class.select("select sum(sumAmount) as SumMablagh_Daryaft_Hesab_By_KartakhanHavale, tbl.ID_tbl_Hesab from\r\n\t\t                                      (\r\n\t\t                                      select sum(tbl_DA_K.Mablag_DA_K) as sumAmount,ID_tbl_Hesab from tbl_DA_K \r\n                                              where ID_tbl_DA=" + ID_tbl_DA1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "group by tbl_DA_K.ID_tbl_Hesab\r\n\t\t                                      union all\r\n\t\t                                      select sum(tbl_DA_H.Mablag_DA_H) as sumAmount,ID_tbl_Hesab from tbl_DA_H \r\n                                              where ID_tbl_DA=" + ID_tbl_DA1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "group by tbl_DA_H.ID_tbl_Hesab\r\n\t\t                                      ) as tbl\r\n\t\t                                      group by tbl.ID_tbl_Hesab");
                // Each slot holds [Hesab ID, new total from both grids]. An empty Hesab ID marks
                // an unused slot.
                array = new string[DGKartkhan.Rows.Count + DGHavale.Rows.Count, 2];
                for (int i = 0; i < DGKartkhan.Rows.Count + DGHavale.Rows.Count; i++)
                {
                    array[i, 0] = "";
                    array[i, 1] = "";
                }
                // For each DGKartkhan row, sums the amounts of every row in both grids that has
                // the same Hesab. Slots are appended without removing duplicates.
                for (int i = 0; i < DGKartkhan.Rows.Count; i++)
                {
                    Tempp = 0.0;
                    num4 = int.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());
                    for (int j = 0; j < DGKartkhan.Rows.Count; j++)
                    {
                        if (num4 == int.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", j].Value.ToString()))
                        {
                            Tempp += double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    for (int j = 0; j < DGHavale.Rows.Count; j++)
                    {
                        if (num4 == int.Parse(DGHavale["ID_tbl_Hesab_DGHavale", j].Value.ToString()))
                        {
                            Tempp += double.Parse(DGHavale["Mablag_DA_H_DGHavale", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    array[num3, 0] = num4.ToString();
                    array[num3++, 1] = Tempp.ToString();
                }
                // DGHavale rows get the same sum. A Hesab is appended only if its ID is not found
                // within the first dt_Old_Kartkhan.Rows.Count + dt_Old_Havale.Rows.Count slots.
                for (int i = 0; i < DGHavale.Rows.Count; i++)
                {
                    Tempp = 0.0;
                    num4 = int.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());
                    for (int j = 0; j < DGKartkhan.Rows.Count; j++)
                    {
                        if (num4 == int.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", j].Value.ToString()))
                        {
                            Tempp += double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    for (int j = 0; j < DGHavale.Rows.Count; j++)
                    {
                        if (num4 == int.Parse(DGHavale["ID_tbl_Hesab_DGHavale", j].Value.ToString()))
                        {
                            Tempp += double.Parse(DGHavale["Mablag_DA_H_DGHavale", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    bool flag = false;
                    for (int k = 0; k < dt_Old_Kartkhan.Rows.Count + dt_Old_Havale.Rows.Count; k++)
                    {
                        if (array[k, 0] != "" && int.Parse(array[k, 0]) == num4)
                            flag = true;
                    }
                    if (!flag)
                    {
                        array[num3, 0] = num4.ToString();
                        array[num3++, 1] = Tempp.ToString();
                    }
                }
                // A Hesab is checked only when it appears in both the slots and the stored totals,
                // and only when its new total is lower than the stored one.
                for (int i = 0; i < DGKartkhan.Rows.Count + DGHavale.Rows.Count; i++)
                {
                    if (array[i, 0] != "")
                    {
                        for (int j = 0; j < dtSearch.Rows.Count; j++)
                        {
                            if (int.Parse(array[i, 0]) == int.Parse(dtSearch.Rows[j]["ID_tbl_Hesab"].ToString()) && double.Parse(array[i, 1]) < double.Parse(dtSearch.Rows[j]["SumMablagh_Daryaft_Hesab_By_KartakhanHavale"].ToString()))
                            {
                                // Example: stored 1000, new 600 and Mnd 300 give a drop of 400, so
                                // 300 - 400 = -100.
                                Tempp = double.Parse(dtSearch.Rows[j]["SumMablagh_Daryaft_Hesab_By_KartakhanHavale"].ToString()) - double.Parse(array[i, 1]);
                                dataTable = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(array[i, 0]), Global_ID_tbl_SalMaly, "", "frmDaryaft");
                                // Because of the condition above, the difference is already
                                // positive when it gets here.
                                if (Tempp < 0.0)
                                    Tempp = Math.Abs(Tempp);
                                Tempp = double.Parse(dataTable.Rows[0]["Mnd"].ToString()) - Tempp;
                                // When Alw_To_Mnus is false, the negative result blocks the save
                                // with a message naming the Hesab number.
                                if (Tempp < 0.0 && !Convert.ToBoolean(dataTable.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب " + dataTable.Rows[0]["Number_Hesab"].ToString() + "  که توسط حواله و یا کارتخوان به آن حساب پول واریز شده است، با تغییراتی که انجام داده اید موجودی این حساب منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // When Alw_To_Mnus is true, the user is asked; a Yes result
                                // returns false.
                                if (Tempp < 0.0 && Convert.ToBoolean(dataTable.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, " حساب " + dataTable.Rows[0]["Number_Hesab"].ToString() + "  که توسط حواله و یا کارتخوان به آن حساب پول واریز شده است، با تغییراتی که انجام داده اید موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dialogResult == DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Adds an empty DGHavale row, in the same way as the DGKartkhan row, with ten positional
        /// values and the Hesab combo in column 4.
        /// </summary>
        private void btnAdd_Havale_Click(object sender, EventArgs e)
        {
            try
            {
                DGHavale.Rows.Add("", "", tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString(), "0", null, "", "", pictureDel.Image, "0", "0");
                Load_cmbHesab_DGKartkhan_Havale();
                int count = DGHavale.Rows.Count;
                (DGHavale.Rows[count - 1].Cells[4] as DataGridViewComboBoxCell).DataSource = Lists_cmbHesab_DGHavale;
                DGHavale.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the same Hesab definition form as btnAddHesab, without waiting.
        /// </summary>
        private void btnAddHesab1_Click(object sender, EventArgs e)
        {
            new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0).Show();
        }
    }
}
