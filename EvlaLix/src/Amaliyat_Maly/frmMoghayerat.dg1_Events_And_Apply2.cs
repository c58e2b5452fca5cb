/*
 * Event handlers for a form with two amount grids. dg1 holds rows typed in by hand and dg2 is
 * filled from a procedure call that selects one account's movements between two dates. A Link1 or
 * Link2 cell that is not empty marks a row as linked, and the filter combos hide or show rows
 * based on that cell or on the amounts. Deleting a saved dg1 row also deletes its database record,
 * writes a log entry and refreshes the dt_Old_Update snapshot that later edits are checked
 * against. The handlers share form fields: the loop counter i, the parse target m, the running
 * totals Temp_Bed and Temp_Bes, and dtSearch.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmMoghayerat : Form
    {
        #region #### Methodes ####
        /// <summary>
        /// Applies one filter to both grids. Index 0 shows every row, index 1 shows only rows whose
        /// link cell has text, and index 2 shows only rows whose link cell is empty. A null link
        /// cell throws on ToString, and the catch turns that into a message box.
        /// </summary>
        private void cmbType_Nomayesh_Koly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbType_Nomayesh_Koly.SelectedIndex == 0)
                {
                    for (i = 0; i < dg1.Rows.Count; i++) dg1.Rows[i].Visible = true;
                    for (i = 0; i < dg2.Rows.Count; i++) dg2.Rows[i].Visible = true;
                }
                if (cmbType_Nomayesh_Koly.SelectedIndex == 1)
                {
                    for (i = 0; i < dg1.Rows.Count; i++)
                        if (dg1["Link1", i].Value.ToString() != "") dg1.Rows[i].Visible = true;
                        else dg1.Rows[i].Visible = false;

                    for (i = 0; i < dg2.Rows.Count; i++)
                        if (dg2["Link2", i].Value.ToString() != "") dg2.Rows[i].Visible = true;
                        else dg2.Rows[i].Visible = false;
                }
                if (cmbType_Nomayesh_Koly.SelectedIndex == 2)
                {
                    for (i = 0; i < dg1.Rows.Count; i++)
                        if (dg1["Link1", i].Value.ToString() == "") dg1.Rows[i].Visible = true;
                        else dg1.Rows[i].Visible = false;

                    for (i = 0; i < dg2.Rows.Count; i++)
                        if (dg2["Link2", i].Value.ToString() == "") dg2.Rows[i].Visible = true;
                        else dg2.Rows[i].Visible = false;
                }
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Appends an empty dg1 row. Its two amount cells are "0", so the totals loop in
        /// dg1_CellEndEdit and the filters in cmbType_Nomayesh_dg1 can parse them without special
        /// cases.
        /// </summary>
        private void btnAdd_Row1_Click(object sender, EventArgs e)
        {
            try
            {
                dg1.Rows.Add("", "", "", "", "0", "0", "", "", false, "0");
                dg1.Focus();
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Removes the current dg1 row after the user confirms. A row whose link cell is not empty
        /// is refused. A row whose ID_tbl_Aglm_Conflict1 is above zero is saved, so it is also
        /// deleted from the database. A row with ID 0 exists only in the grid and is just removed.
        /// </summary>
        private void btnDel_Row1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dg1.Rows.Count > 0)) return;
                DialogResult xx = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The deletion runs only when the dialog returns DialogResult.No. btnApply2_Click
                // uses the same convention, so with this message box No means go ahead.
                if (xx == DialogResult.No)
                {
                    if (dg1["Link1", dg1.CurrentRow.Index].Value.ToString() != "")
                    {
                        MsgBox.ShowMessage(0, "ردیف انتخاب شده لینک داده شده است. قبل از حذف از لینک بودن خارج نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (long.Parse(dg1["ID_tbl_Aglm_Conflict1", dg1.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // When a header record exists, Chek_AllReady_Updated compares it with the
                        // dt_Old_Update snapshot. If that check fails, the form is cleared and
                        // nothing is deleted.
                        if (ID_tbl_Conflict1 > 0)
                        { if (!Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1)) { Clears(); return; } }
                        // The log entry is written before the record is deleted, so it is recorded
                        // even if Delete then throws.
                        log_class._Log_Description = "*حذف مغایرت بانکی*" + Environment.NewLine;
                        log_class._Log_Description += "شماره: " + CmbN_Conflict.Text;
                        log_class._Log_Description += "تاریخ: " + txtDt_Conflict.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم ثبت مغایرت بانکی";
                        log_class.insert();
                        Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = long.Parse(dg1["ID_tbl_Aglm_Conflict1", dg1.CurrentRow.Index].Value.ToString());
                        Aglm_Conflict_Class.Delete();
                        DataGridViewRow r = dg1.Rows[dg1.CurrentRow.Index];
                        dg1.Rows.Remove(r);
                        // Once both grids are empty, no detail rows are left to keep. All detail
                        // records under the header are deleted, then the header itself, and the
                        // form is reset.
                        if (!(dg1.Rows.Count > 0) && !(dg2.Rows.Count > 0))
                        {
                            Aglm_Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                            Aglm_Conflict_Class.Delete_BY_ID_tbl_Conflict();//از داخل جدول تفصیل ها حذف می گردد
                            Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                            Conflict_Class.Delete();
                            Clears();
                            return;
                        }
                        // Otherwise the header's last-update date, stored as a Shamsi date, and
                        // its time are set to now. dt_Old_Update is then reloaded so the next
                        // concurrency check compares against this form's own change rather than
                        // flagging it.
                        Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                        Conflict_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Conflict_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Conflict_Class.Update_LastUp();
                        dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Conflict1,
                            GlobalVars.Global_ID_tbl_SalMaly, "tbl_Conflict", "frmMoghayerat.cs");
                    }
                    else
                    {
                        DataGridViewRow r = dg1.Rows[dg1.CurrentRow.Index];
                        dg1.Rows.Remove(r);
                    }
                }
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Cleans up the edited row and then recomputes the totals for every dg1 row, including
        /// rows a filter has hidden.
        /// </summary>
        private void dg1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Blank or non-numeric amounts become "0". For example, "abc" in Bed1 is replaced
                // before the Parse calls below, so those calls do not throw.
                if (dg1["Bed1", e.RowIndex].Value == null || dg1["Bed1", e.RowIndex].Value.ToString().Trim() == "")
                    dg1["Bed1", e.RowIndex].Value = "0";
                if (!(double.TryParse(dg1["Bed1", e.RowIndex].Value.ToString().Trim(), out m)))
                    dg1["Bed1", e.RowIndex].Value = "0";
                if (dg1["Bes1", e.RowIndex].Value == null || dg1["Bes1", e.RowIndex].Value.ToString().Trim() == "")
                    dg1["Bes1", e.RowIndex].Value = "0";
                if (!(double.TryParse(dg1["Bes1", e.RowIndex].Value.ToString().Trim(), out m)))
                    dg1["Bes1", e.RowIndex].Value = "0";
                // A row may not carry both a debit and a credit. If both are above zero, Bes1 is
                // set to 0 and Bed1 is kept. For example, Bed1 200 with Bes1 50 leaves 200 and 0.
                if ((double.Parse(dg1["Bed1", e.RowIndex].Value.ToString().Replace(",", ""))) > 0 &&
                    double.Parse(dg1["Bes1", e.RowIndex].Value.ToString().Replace(",", "")) > 0) dg1["Bes1", e.RowIndex].Value = 0;

                // Null text cells are turned into empty strings, so later ToString calls on them
                // cannot throw.
                if (dg1["N_Barge1", e.RowIndex].Value == null) dg1["N_Barge1", e.RowIndex].Value = "";
                if (dg1["Nsd1", e.RowIndex].Value == null) dg1["Nsd1", e.RowIndex].Value = "";
                if (dg1["Dc1", e.RowIndex].Value == null) dg1["Dc1", e.RowIndex].Value = "";
                Cursor = Cursors.WaitCursor;
                Temp_Bed = 0; Temp_Bes = 0;
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    // Commas are stripped before parsing, because amounts can carry thousands
                    // separators.
                    Temp_Bed += double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", ""));
                    Temp_Bes += double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", ""));
                }
                txtSum_Bed1.Text = Temp_Bed.ToString();
                txtSum_Bes1.Text = Temp_Bes.ToString();
                // The balance label shows the absolute difference: black when debit is greater
                // than or equal to credit, red when credit is greater. For example, debits of 1500
                // and credits of 2000 show "500" in red.
                if (Temp_Bed >= Temp_Bes) { LblMnd1.Text = (Temp_Bed - Temp_Bes).ToString("#,0"); LblMnd1.ForeColor = Color.Black; }
                else if (Temp_Bed < Temp_Bes) { LblMnd1.Text = (Temp_Bes - Temp_Bed).ToString("#,0"); LblMnd1.ForeColor = Color.Red; }
                Cursor = Cursors.Default;
            }
            catch (Exception) { LblMnd1.ForeColor = Color.Black; Cursor = Cursors.Default; dg1["Bed1", e.RowIndex].Value = "0"; dg1["Bes1", e.RowIndex].Value = "0"; }
        }
        /// <summary>
        /// Runs every time a cell is painted. Column 0 always receives the row's 1-based position,
        /// so the numbering stays right after rows are removed.
        /// </summary>
        private void dg1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dg1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Only the displayed text of Bed1 and Bes1 is changed here; the stored cell value
                // keeps its raw form. For example, 1234567 is shown as "1,234,567". If parsing
                // fails, the row's amounts are reset to "0".
                if (e.ColumnIndex == dg1["Bed1", e.RowIndex].ColumnIndex || e.ColumnIndex == dg1["Bes1", e.RowIndex].ColumnIndex)
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
            catch (Exception) { dg1["Bed1", e.RowIndex].Value = "0"; dg1["Bes1", e.RowIndex].Value = "0"; }
        }
        /// <summary>
        /// Keyboard navigation for dg1. Down and Return add rows when the cursor is at the end, and
        /// Delete goes through the confirmed delete handler.
        /// </summary>
        private void dg1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!(dg1.Rows.Count > 0)) return;
                switch (e.KeyData)
                {
                    case Keys.Down:
                        // Pressing Down on the last row appends a new row, so the arrow key has a
                        // row to move into.
                        if (dg1.CurrentRow.Index == dg1.Rows.Count - 1) btnAdd_Row1_Click(null, null);
                        if (!(dg1.Rows.Count > 0) || dg1.Rows.Count < dg1.CurrentRow.Index + 1) return;
                        break;
                    case Keys.Return:
                        int CurCol = dg1.CurrentCell.ColumnIndex, CurRow = dg1.CurrentCell.RowIndex;
                        // Enter in the last column adds a row and moves to column 0 of the row
                        // below the current one.
                        if (CurCol == dg1.Columns.Count - 1)
                        {
                            btnAdd_Row1_Click(null, null);
                            dg1.CurrentCell = dg1[0, CurRow + 1];
                        }
                        else
                        {
                            bool Found_Visible_Column = false;
                            // Looks for the next visible column to the right. e.Handled stays
                            // false, so the grid's own Enter handling still moves down one row
                            // afterwards. Stepping the row back by one makes the cursor end up in
                            // the same row, except on row 0, where no step back is possible.
                            for (int C = CurCol; C < dg1.Columns.Count - 1; C++)
                            {
                                if (dg1.Columns[C + 1].Visible)
                                {
                                    Found_Visible_Column = true;
                                    if(CurRow - 1 >= 0) CurRow--;
                                    dg1.CurrentCell = dg1[C + 1, CurRow];
                                    break;
                                }
                            }
                            // If no visible column lies to the right, a new row is appended and
                            // the cursor goes to column 1 of the current row.
                            if (!Found_Visible_Column)
                            {
                                btnAdd_Row1_Click(null, null);
                                dg1.CurrentCell = dg1[1, dg1.CurrentRow.Index];
                            }
                        }
                        break;
                    case Keys.Delete: btnDel_Row1_Click(null, null); break;
                }
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Filters dg1 only. Index 0 shows every row, index 1 shows rows with a debit above zero,
        /// and index 2 shows rows with a credit above zero. A row with both amounts at zero is
        /// hidden under both 1 and 2.
        /// </summary>
        private void cmbType_Nomayesh_dg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbType_Nomayesh_dg1.SelectedIndex == 0)
                    for (i = 0; i < dg1.Rows.Count; i++) dg1.Rows[i].Visible = true;
                if (cmbType_Nomayesh_dg1.SelectedIndex == 1)
                {
                    for (i = 0; i < dg1.Rows.Count; i++)
                        if (Convert.ToDouble(dg1["Bed1", i].Value.ToString().Replace(",", "")) > 0)
                            dg1.Rows[i].Visible = true; else dg1.Rows[i].Visible = false;
                }
                if (cmbType_Nomayesh_dg1.SelectedIndex == 2)
                {
                    for (i = 0; i < dg1.Rows.Count; i++)
                        if (Convert.ToDouble(dg1["Bes1", i].Value.ToString().Replace(",", "")) > 0)
                            dg1.Rows[i].Visible = true; else dg1.Rows[i].Visible = false;
                }
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Opens the account picker as a modal dialog. The current text and ID are handed over
        /// through GlobalVars and read back from GlobalVars after the dialog closes. The picker is
        /// placed just below the combo and right-aligned with it, and the point is converted with
        /// PointToScreen because a form's Location is in screen coordinates.
        /// </summary>
        private void cmbNumber_Hesab2_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbNumber_Hesab2.Text;
                GlobalVars.Global_ID_tbl = txtID_tbl_Hesab2.Text;
                Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmMoghayerat.cs",
                    "tbl_Hesab", "", "Focus_On_Code");
                Point p = new Point(cmbNumber_Hesab2.Right - frm.Width + 13, cmbNumber_Hesab2.Bottom + 15);
                Point o = PointToScreen(p);
                frm.Location = o; frm.ShowDialog();
                cmbNumber_Hesab2.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtID_tbl_Hesab2.Text = GlobalVars.Global_ID_tbl;
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Pressing Space opens the same picker, with the same GlobalVars hand-off and placement as
        /// the DropDown handler.
        /// </summary>
        private void cmbNumber_Hesab2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbNumber_Hesab2.Text;
                    GlobalVars.Global_ID_tbl = txtID_tbl_Hesab2.Text;
                    Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmMoghayerat.cs",
                        "tbl_Hesab", "", "Focus_On_Code");
                    Point p = new Point(cmbNumber_Hesab2.Right - frm.Width + 13, cmbNumber_Hesab2.Bottom + 15);
                    Point o = PointToScreen(p);
                    frm.Location = o; frm.ShowDialog();
                    cmbNumber_Hesab2.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_Hesab2.Text = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Swallows typed characters in all of these character classes, Backspace included, so in
        /// practice the combo's text changes only through the picker.
        /// </summary>
        private void cmbNumber_Hesab2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        /// <summary>
        /// Checks the account and the date range, then reloads dg2 with that account's movements
        /// and fills the dg2 balance and total fields.
        /// </summary>
        private void btnApply2_Click(object sender, EventArgs e)
        {
            try
            {
                // An ID of "0" or an empty ID means no account was picked. The ID is then checked
                // against tbl_Hesab, because a value that is set but stale fails that lookup.
                if (txtID_tbl_Hesab2.Text == "0" || txtID_tbl_Hesab2.Text == "")
                {
                    MsgBox.ShowMessage(0, ".حساب بانکی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Hesab.Focus(); cmbNumber_Hesab.SelectAll(); return;
                }
                long ID_Hesab2;
                long.TryParse(txtID_tbl_Hesab2.Text, out ID_Hesab2);
                dtSearch = Conflict_Class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + ID_Hesab2);
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Hesab.Focus(); cmbNumber_Hesab.SelectAll(); return;
                }
                // Each date must be valid and fall inside the current fiscal year. The two dates
                // are then passed together to Check_Date_IS_Lower_Or_No, and the to-date is
                // rejected if that check fails.
                if (!tarikh_shamsi.Check_Date(txtDt1_Conflict.Text))
                { MsgBox.ShowMessage(0, ".از تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus(); txtDt1_Conflict.SelectAll(); return;
                }
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt1_Conflict.Text))
                { MsgBox.ShowMessage(0, ".از تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus(); txtDt1_Conflict.SelectAll(); return;
                }
                if (!tarikh_shamsi.Check_Date(txtDt2_Conflict.Text))
                { MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus(); txtDt2_Conflict.SelectAll(); return;
                }
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt2_Conflict.Text))
                { MsgBox.ShowMessage(0, ".تا تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus(); txtDt2_Conflict.SelectAll(); return;
                }
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2_Conflict.Text, txtDt1_Conflict.Text)) 
                { MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus(); txtDt2_Conflict.SelectAll(); return;
                }
                // Reloading discards dg2, so the user is asked first and, as in the delete
                // handler, only No continues. dg2 is then cleared and Un_Link_All runs before new
                // rows are added.
                if (dg2.Rows.Count > 0)
                {
                    DialogResult xx = MsgBox.ShowMessage(0, "گردش حساب بانکی انتخاب شده از سیستم دوباره بازیابی خواهد شد، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (xx == DialogResult.Yes) return;
                    dg2.Rows.Clear(); Un_Link_All();
                }
                LblMnd2.ForeColor = Color.Black; Cursor = Cursors.WaitCursor;
                // The date filter goes in as an SQL fragment on Date_S1. Single quotes are doubled
                // so that a quote typed in either date box cannot end the string literal.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Conflict", "Load_H_G",
                    long.Parse(txtID_tbl_Hesab2.Text), GlobalVars.Global_ID_tbl_SalMaly,
                    "AND(Date_S1 BETWEEN N'" + txtDt1_Conflict.Text.Replace("'", "''") + "' AND N'" + txtDt2_Conflict.Text.Replace("'", "''") + "')",
                    "frmMoghayerat");
                for(i = 0;i < dtSearch.Rows.Count; i++)
                {
                    // Each result row becomes a dg2 row with an empty link cell, an unchecked box
                    // and a trailing "0", the same layout as a row added by hand.
                    dg2.Rows.Add("", dtSearch.Rows[i]["N_Barge"].ToString(),
                        dtSearch.Rows[i]["Date_S1"].ToString(), dtSearch.Rows[i]["Number_S1"].ToString(),
                        dtSearch.Rows[i]["Bedehkar_S2"].ToString(), dtSearch.Rows[i]["Bestankar_S2"].ToString(),
                        dtSearch.Rows[i]["Desc_S1"].ToString(), "", false, "0");
                }
                // The balance, its colour and the two totals are read from the first result row.
                // When nothing is returned, these fields keep their earlier values and only the
                // label colour has been reset.
                if (dtSearch.Rows.Count > 0)
                {
                    LblMnd2.Text = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString())).ToString("#,0");
                    // A Type_Mnd value equal to the literal in this comparison turns the balance
                    // red. Any other value leaves it black.
                    if (dtSearch.Rows[0]["Type_Mnd"].ToString()=="بس") LblMnd2.ForeColor = Color.Red;
                    txtSum_Bed2.Text = dtSearch.Rows[0]["j_Bed"].ToString();
                    txtSum_Bes2.Text = dtSearch.Rows[0]["j_Bes"].ToString();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception x) { LblMnd2.ForeColor = Color.Black; Cursor = Cursors.Default; 
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Appends an empty dg2 row with the same layout as btnAdd_Row1_Click, except that the
        /// checkbox cell starts as null rather than false.
        /// </summary>
        private void btnAdd_Row2_Click(object sender, EventArgs e)
        {
            try
            {
                dg2.Rows.Add("", "", "", "", "0", "0", "", "", null, "0");
                dg2.Focus();
            }
            catch (Exception x) { MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        #endregion
    }
}
