using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmBaha_Ba_Arzesh_Monsefane : System.Windows.Forms.Form
    {
        #region Form
        private void frmTolid_Tak_Marhale_Load(object sender, EventArgs e)
        {
            // Today's date is shown as a Shamsi date string, converted by tarikh_shamsi.
            txtDt_TK_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            // Turning off AutoGenerateColumns stops a bound table from adding columns beyond the
            // ones defined in the designer.
            dg.AutoGenerateColumns = false;
            // Only selects when the list has items, because setting SelectedIndex to 0 on an empty
            // list throws.
            if (cmbSarbar_Tld.Items.Count > 0) cmbSarbar_Tld.SelectedIndex = 0;
            // Makes sure one of the two radio choices is checked, and leaves rdoHaz2 alone if it
            // is already set.
            if (!rdoHaz2.Checked) rdoHaz1.Checked = true;
        }

        private void frmTolid_Tak_Marhale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any cell still in edit mode so its value is not lost while the form closes.
            dg.EndEdit();
            dgHaz.EndEdit();
        }

        private void frmTolid_Tak_Marhale_FormClosed(object sender, FormClosedEventArgs e)
        {
            // These tables are fields that queries overwrite while the form is open, so they are
            // disposed only once it has closed.
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtFormol_Tolid.Dispose();
        }

        private void frmTolid_Tak_Marhale_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, Ctrl+P prints the first report layout and Ctrl+E exports.
            // The export handler ignores its arguments, so passing nulls works.
            if (e.KeyCode == Keys.Escape) Close();
            else if (e.Control && e.KeyCode == Keys.P) Printt("Baha_Ba_Arzesh_Monsefane");
            else if (e.Control && e.KeyCode == Keys.E) btnExport_Excel_Click(null, null);
        }

        private void btnBack_Click(object sender, EventArgs e) { Close(); }
        private void p1_Click(object sender, EventArgs e) { Printt("Baha_Ba_Arzesh_Monsefane"); }
        private void p2_Click(object sender, EventArgs e) { Printt("Baha_Ba_Arzesh_Monsefane1"); }

        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "بهای تمام شده با ارزش منصفانه", "Baha_Ba_Arzesh_Monsefane");
        }

        // Prices the materials at their last purchase price (or opening cost).
        private void btnShow_Fi_Kharid_AvalDore_Click(object sender, EventArgs e)
        {
            // Type_Fi is read during recalculation. The recompute is started through
            // dg_CellEndEdit, not by an actual cell edit.
            Type_Fi = "Kharid";
            dg_CellEndEdit(dg, null);
        }

        // Prices the materials at their moving-average cost.
        private void btnShow_Last_Bahaye_TamaShode_Click(object sender, EventArgs e)
        {
            Type_Fi = "Miyangin";
            dg_CellEndEdit(dg, null);
        }
        #endregion

        #region Formula, product, quantity and date
        private void Select_Formol()
        {
            try
            {
                // Clears the search text and seeds the global ID with the current formula ID.
                // After the dialog closes, whatever ID it left in Global_ID_tbl_Kala is passed to
                // Load_Formol.
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_Kala = (long)Num(txtID_tbl_Formol_Tld.Text);
                Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Formol_Tld");
                // Converts a point just below the combo into screen coordinates so the dialog
                // opens next to it.
                frm.Location = PointToScreen(new Point(cmbFormol_Tld.Right - 12, cmbFormol_Tld.Bottom + 30));
                frm.ShowDialog();
                Load_Formol(GlobalVars.Global_ID_tbl_Kala);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbFormol_Tld_DropDown(object sender, EventArgs e) { Select_Formol(); }

        private void cmbFormol_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the picker and Return jumps to the product quantity. The Back/Delete
            // check is a separate if, so those keys are suppressed on every path and cannot clear
            // the chosen text.
            if (e.KeyCode == Keys.Space) Select_Formol();
            else if (e.KeyCode == Keys.Return) txtTedad_TK_Tld.Focus();
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
        }

        // The search boxes only take a choice from their lists, never typed characters.
        private void cmbFormol_Tld_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void cmbName_Kala_Product_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }

        private void Select_Kala_Product()
        {
            try
            {
                GlobalVars.Global_ID_tbl_Kala = (long)Num(txtID_tbl_Kala_Product.Text);
                GlobalVars.Global_Search_Str = "";
                Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                frm.Location = PointToScreen(new Point(cmbName_Kala_Product.Right - 432, cmbName_Kala_Product.Bottom + 32));
                frm.ShowDialog();
                // The returned ID is written back even when nothing changed, and the name and code
                // are looked up again from it.
                txtID_tbl_Kala_Product.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                // If the lookup finds no row, the name and code both become blank instead of
                // throwing.
                cmbName_Kala_Product.Text = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Name_Kala"].ToString() : "";
                txtCode_Kala_Product.Text = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Code_Kala"].ToString() : "";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbName_Kala_Product_DropDown(object sender, EventArgs e) { Select_Kala_Product(); }

        private void cmbName_Kala_Product_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space) Select_Kala_Product();
            else if (e.KeyCode == Keys.Return) txtTedad_TK_Tld.Focus();
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
        }

        private void txtTedad_Formol_Tld_TextChanged(object sender, EventArgs e)
        {
            double d;
            // An empty box becomes "0". A parsable value is rewritten in "0.####" form, so
            // "2.50000" becomes "2.5". Setting Text raises TextChanged again, but the second pass
            // finds the text equal and stops.
            if (txtTedad_Formol_Tld.Text.Trim() == string.Empty) txtTedad_Formol_Tld.Text = "0";
            else if (double.TryParse(txtTedad_Formol_Tld.Text, out d) && d.ToString("0.####") != txtTedad_Formol_Tld.Text) txtTedad_Formol_Tld.Text = d.ToString("0.####");
        }

        private void txtTedad_TK_Tld_TextChanged(object sender, EventArgs e)
        {
            // Only empty input is replaced with "0". Other text is left as typed.
            if (txtTedad_TK_Tld.Text.Trim() == string.Empty) txtTedad_TK_Tld.Text = "0";
        }

        // The material quantities follow the product quantity.
        private void txtTedad_TK_Tld_Leave(object sender, EventArgs e) { dg_CellEndEdit(txtTedad_TK_Tld, null); }

        // The stock columns follow the date.
        private void txtDt_TK_Tld_Leave(object sender, EventArgs e) { dg_CellEndEdit(txtDt_TK_Tld, null); }

        private void txtMblg_Haz_TextChanged(object sender, EventArgs e)
        {
            double d;
            // Commas are stripped before parsing and then re-inserted, so "1234567" becomes
            // "1,234,567". The caret is moved to the end because resetting Text would otherwise
            // leave it at the start.
            if (txtMblg_Haz.Text.Trim() == string.Empty) txtMblg_Haz.Text = "0";
            else if (double.TryParse(txtMblg_Haz.Text.Replace(",", ""), out d) && d.ToString("#,0") != txtMblg_Haz.Text)
            {
                txtMblg_Haz.Text = d.ToString("#,0");
                txtMblg_Haz.Select(txtMblg_Haz.TextLength, 0);
            }
        }
        #endregion

        #region Materials grid
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            // The values are positional and must line up with dg's column order. The new row
            // starts with blank names and zero quantities.
            dg.Rows.Add("", "", "", null, null, "0", "0", "0", "0", "0", "0", "", "", "", "0", "0", "0");
            dg.Focus();
            // Puts the new row's name cell in focus, so Enter there opens the item picker.
            dg.CurrentCell = dg["Name_Kala_Mavad", dg.Rows.Count - 1];
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            if (dg.CurrentRow == null) return;
            // Removing a row changes the totals, so the grid is recomputed right after.
            dg.Rows.RemoveAt(dg.CurrentRow.Index);
            dg_CellEndEdit(dg, null);
        }

        // Double-click on a row's name or code picks its material from the item search.
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                string Column = dg.Columns[e.ColumnIndex].Name;
                if (Column != "Name_Kala_Mavad" && Column != "Code_Kala_Mavad") return;
                GlobalVars.Global_Search_Str = "";
                // Seeds the search with the row's current material ID, where an empty cell counts
                // as 0.
                GlobalVars.Global_ID_tbl_Kala = (long)Num(dg["ID_tbl_Kala_Mavad", e.RowIndex].Value);
                Search_Select.frmSearch_Select_Kala SW = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                SW.StartPosition = FormStartPosition.CenterParent;
                SW.ShowDialog();
                // A zero ID after the dialog is treated as no choice, and the row is left
                // untouched.
                if (GlobalVars.Global_ID_tbl_Kala == 0) return;
                dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                dg["Name_Kala_Mavad", e.RowIndex].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                dg["Code_Kala_Mavad", e.RowIndex].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                dg["ID_tbl_Kala_Mavad", e.RowIndex].Value = GlobalVars.Global_ID_tbl_Kala.ToString();
                // A newly picked material resets its quantity to 1. Its unit and warehouse lists
                // are reloaded for that material before the row is recomputed.
                dg["V_Asl", e.RowIndex].Value = "1";
                Load_cmbVahed_DG(GlobalVars.Global_ID_tbl_Kala.ToString(), e.RowIndex, "0");
                Load_cmbAnbar_DG(e.RowIndex, "0");
                dg_CellEndEdit(dg, e);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string Column = dg.Columns[e.ColumnIndex].Name;
            // The row number is computed at display time, so it stays 1..n after rows are deleted.
            if (Column == "clmRadif") { e.Value = (e.RowIndex + 1).ToString(); return; }
            double d;
            // Non-numeric values are shown as they are. Prices get grouping and up to two
            // decimals, so 1234.5 shows as "1,234.5". Quantities show up to four decimals.
            if (e.Value == null || !double.TryParse(e.Value.ToString().Replace(",", ""), out d)) return;
            if (Column == "Fi" || Column == "Mablagh_Koll") e.Value = d.ToString("#,##0.##");
            else if (Column == "V_Asl" || Column == "V_Fare" || Column == "Tedad" || Column == "Mnd_Kala_Ta_Tarikh_Jary") e.Value = d.ToString("0.####");
        }

        // Quantity cells take digits and a decimal point only.
        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls across cells, so the handler is detached first.
            // Otherwise it would stay on when moving to another column, or be attached twice.
            e.Control.KeyPress -= Tedad_KeyPress;
            if (dg.CurrentCell == null) return;
            string Column = dg.Columns[dg.CurrentCell.ColumnIndex].Name;
            if (Column == "V_Asl" || Column == "V_Fare") e.Control.KeyPress += Tedad_KeyPress;
        }

        private void Tedad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace still pass, along with digits and the point.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert adds a row. Delete removes the row only when no cell is being edited, so
            // inside a cell it still deletes text.
            if (e.KeyCode == Keys.Insert) btnAdd_Row_Click(null, null);
            else if (e.KeyCode == Keys.Delete && !dg.IsCurrentCellInEditMode) btnDel_Row_Click(null, null);
            else if (e.KeyCode == Keys.Enter && dg.CurrentCell != null)
            {
                // Marking Enter as handled stops the grid's default move to the next row. Name and
                // code cells open the picker, and other cells start editing.
                e.Handled = true;
                string Column = dg.Columns[dg.CurrentCell.ColumnIndex].Name;
                if (Column == "Name_Kala_Mavad" || Column == "Code_Kala_Mavad")
                    dg_CellDoubleClick(dg, new DataGridViewCellEventArgs(dg.CurrentCell.ColumnIndex, dg.CurrentCell.RowIndex));
                else dg.BeginEdit(true);
            }
        }
        #endregion

        #region Cost lines grid
        private void btnAdd_Haz_Click(object sender, EventArgs e)
        {
            // Positional values that must match dgHaz's column order. The new row starts on its
            // account-code cell.
            dgHaz.Rows.Add("", "", "", "", "", "", "0", "", "", "", "", "", "0", "", "0", "0");
            dgHaz.Focus();
            dgHaz.CurrentCell = dgHaz["Code_HsMt_S2_Bed", dgHaz.Rows.Count - 1];
        }

        private void btnDel_Haz_Click(object sender, EventArgs e)
        {
            if (dgHaz.CurrentRow == null) return;
            dgHaz.Rows.RemoveAt(dgHaz.CurrentRow.Index);
            // The cost lines are recomputed after a row is removed.
            dgHaz_CellEndEdit(null, null);
        }

        private void dgHaz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Debit amounts are shown as whole numbers with grouping, so 1500000 shows as
            // "1,500,000".
            if (dgHaz.Columns[e.ColumnIndex].Name == "clmRadif_dgHaz") e.Value = (e.RowIndex + 1).ToString();
            else if (dgHaz.Columns[e.ColumnIndex].Name == "Mblg_Bed" && e.Value != null && double.TryParse(e.Value.ToString().Replace(",", ""), out double d)) e.Value = d.ToString("#,##0");
        }

        private void dgHaz_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= Tedad_KeyPress;
            // Only the amount column gets the numeric key filter. The handler is detached first
            // for the same reuse reason as in dg.
            if (dgHaz.CurrentCell != null && dgHaz.Columns[dgHaz.CurrentCell.ColumnIndex].Name == "Mblg_Bed")
                e.Control.KeyPress += Tedad_KeyPress;
        }

        private void dgHaz_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert) btnAdd_Haz_Click(null, null);
            else if (e.KeyCode == Keys.Delete && !dgHaz.IsCurrentCellInEditMode) btnDel_Haz_Click(null, null);
            else if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2) && dgHaz.CurrentCell != null)
            {
                e.Handled = true;
                string Column = dgHaz.Columns[dgHaz.CurrentCell.ColumnIndex].Name;
                if (Column == "Mblg_Bed" || Column == "Dc_S2_Bed") dgHaz.BeginEdit(true);
                else dgHaz_CellDoubleClick(dgHaz, new DataGridViewCellEventArgs(dgHaz.CurrentCell.ColumnIndex, dgHaz.CurrentCell.RowIndex));
            }
        }
        #endregion
    }
}
