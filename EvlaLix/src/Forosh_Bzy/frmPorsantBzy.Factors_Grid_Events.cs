/*
 * Handles the editing and display events of the invoice grid (dgFactors), the goods-lines grid
 * (dgAglam_Factors) and the marketers' totals grid. When an edit ends in either invoice grid, the
 * marketers' grid is rebuilt from that grid's rows and the four total labels are refreshed. This
 * happens only when the first plan row has calculation type 3. The formatting handlers number each
 * row and show amounts with group separators. The editing handlers attach one shared key filter
 * that limits columns 3 and 4 to digits.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : System.Windows.Forms.Form
    {

        #region Events (11)
        private void dgFactors_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A plan typed by hand (TypeMohasebe_TedMbg_FactorForosh 3): the amounts typed on the
            // invoices (or goods lines) are added up per marketer and kind of invoice into the
            // marketers' grid and the totals that the save posts, as the computed ways fill them.
            if (dtPorsant1.Rows.Count == 0 || dtPorsant1.Rows[0]["TypeMohasebe_TedMbg_FactorForosh"].ToString() != "3") return;
            // The column names of the two grids end in 1 or 2, so n picks the set. The kind column
            // doubles it, giving Type_tbl_F11 or Type_tbl_F22.
            string n = sender == dgFactors ? "1" : "2";
            try
            {
                // The marketers' grid is rebuilt from scratch on every edit, using only the rows
                // of the grid that was edited, so totals never pile up across edits.
                dgBazaryab_Aglm_Moh_Porsant.Rows.Clear();
                foreach (DataGridViewRow r in ((DataGridView)sender).Rows)
                {
                    // Finds the marketer's row by ID, or adds one holding the name, the ID and
                    // four zero totals. All rows of the same marketer therefore land in one row.
                    DataGridViewRow b = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().FirstOrDefault(t => t.Cells["ID_tbl_Bzy3"].Value.ToString() == r.Cells["ID_tbl_Bzy" + n].Value.ToString())
                        ?? dgBazaryab_Aglm_Moh_Porsant.Rows[dgBazaryab_Aglm_Moh_Porsant.Rows.Add(r.Cells["Name_Bzy" + n].Value.ToString(), r.Cells["ID_tbl_Bzy" + n].Value.ToString(), "0", "0", "0", "0")];
                    // The row's kind value picks which total column receives the amount. A kind of
                    // tbl_FF targets Mbg_Porsant_tbl_FF, so the value must match one of the four
                    // column suffixes.
                    string Clm = "Mbg_Porsant_" + r.Cells["Type_tbl_F" + n + n].Value;
                    // Totals are kept as strings and parsed again on each add, and commas are
                    // stripped from the amount first. Example: amounts "1,200" and "300" of one
                    // kind for one marketer leave 1500 in that cell.
                    b.Cells[Clm].Value = (double.Parse(b.Cells[Clm].Value.ToString()) + double.Parse(r.Cells["Mablagh_Porsant" + n].Value.ToString().Replace(",", ""))).ToString();
                }
                // Each label's name without its "Lbl_" prefix is the name of the column it sums,
                // so renaming either side breaks the link.
                foreach (Label Lbl in new[] { Lbl_Mbg_Porsant_tbl_FF, Lbl_Mbg_Porsant_tbl_FBB, Lbl_Mbg_Porsant_tbl_FF_KHed, Lbl_Mbg_Porsant_tbl_FFB_KHed })
                    Lbl.Text = dgBazaryab_Aglm_Moh_Porsant.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells[Lbl.Name.Substring(4)].Value.ToString())).ToString();
            }
            catch (Exception ex)
            {
                // A value that fails to parse stops the rebuild here. The rows added so far stay
                // in the grid and the labels keep their old text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgFactors_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Row numbers are written into column 0 while formatting, so they are refreshed
                // whenever the grid repaints.
                dgFactors.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // N0 shows whole numbers with group separators and changes only the displayed
                // text, not the cell value. Empty cells are left alone, and a value that fails to
                // parse shows as it is because the catch swallows the error.
                if (e.ColumnIndex == dgFactors["Mablagh_Porsant1", e.RowIndex].ColumnIndex || e.ColumnIndex == dgFactors["J_F1", e.RowIndex].ColumnIndex || e.ColumnIndex == dgFactors["BG_F1", e.RowIndex].ColumnIndex || e.ColumnIndex == dgFactors["M_Kol1", e.RowIndex].ColumnIndex) {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                }
            }
            catch (Exception)
            {
            }
        }
        private void dgFactors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // The editing TextBox is reused across cells, so the filter is removed first. Without
            // this it would stay on other columns or be attached more than once.
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress1);
            // Columns are picked by position, not name, so reordering the columns moves the
            // filter.
            if (dgFactors.CurrentCell.ColumnIndex == 3 || dgFactors.CurrentCell.ColumnIndex == 4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress1);
                }
            }

        }
        private void dgAglam_Factors_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs the same rebuild with sender set to dgAglam_Factors, so the column suffix
            // becomes 2.
            dgFactors_CellEndEdit(sender, e);
        }
        private void dgAglam_Factors_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgAglam_Factors.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Quantity shows four decimals (N4), while the money columns show none.
                if (e.ColumnIndex == dgAglam_Factors["Tedad", e.RowIndex].ColumnIndex) {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N4");
                }
                if (e.ColumnIndex == dgAglam_Factors["Mablagh_Porsant2", e.RowIndex].ColumnIndex || e.ColumnIndex == dgAglam_Factors["M_Kol2", e.RowIndex].ColumnIndex || e.ColumnIndex == dgAglam_Factors["M_Pas_Takhfif", e.RowIndex].ColumnIndex) {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                }
                if (e.ColumnIndex == dgAglam_Factors["Tedad", e.RowIndex].ColumnIndex) {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N4");
                }

            }
            catch (Exception)
            {
            }
        }


        private void dgBazaryab_Aglm_Moh_Porsant_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // These are the four total columns the labels sum, shown as whole numbers with
                // separators.
                if (e.ColumnIndex == dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", e.RowIndex].ColumnIndex || e.ColumnIndex == dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", e.RowIndex].ColumnIndex || e.ColumnIndex == dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", e.RowIndex].ColumnIndex || e.ColumnIndex == dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", e.RowIndex].ColumnIndex) {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                }
            }
            catch (Exception)
            {
            }
        }
        private void dgAglam_Factors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Removed first for the same reason as in dgFactors, because the editing control is
            // reused.
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress1);
            if (dgAglam_Factors.CurrentCell.ColumnIndex == 3 || dgAglam_Factors.CurrentCell.ColumnIndex == 4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress1);
                }
            }

        }

        private void Column_KeyPress1(object sender, KeyPressEventArgs e)
        {
            // Only ASCII 0-9 and Backspace pass; separators, minus and Persian digits are all
            // blocked.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                // Setting Handled drops the key before it reaches the editing TextBox.
                e.Handled = true;
            }
        }

        #endregion Events
    }
}
