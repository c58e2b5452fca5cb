/*
 * Keeps a grid of cost rows in step as the user edits it: each row has an amount, a tax percentage
 * and a tax amount, and whichever of these last changed drives the other. DGHazine_CellEndEdit
 * compares each row with the Old_* arrays, which hold the values seen on the previous pass. From
 * those comparisons it recalculates the row, then calls Calculate_DGEzafat.
 * DGHazine_CellFormatting adds row numbers and digit grouping for display, and
 * DGHazine_EditingControlShowing attaches key filters to the in-cell text box for columns 9 to 11.
 * The loop counter i and the working value Mablagh are fields shared with the rest of the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        private void DGHazine_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Mablagh is zeroed first because the Enumerable.Repeat calls below use it as the
                // fill value.
                Mablagh = 0;
                // Runs when the tracking arrays are null or their length differs from the row
                // count. All three arrays are then rebuilt at the new size and filled with zeros,
                // so every row's previous values are forgotten.
                if (Old_M_Haz_F?.Length != DGHazine.Rows.Count)
                {
                    Array.Resize(ref Old_M_Haz_F, DGHazine.Rows.Count);
                    Array.Resize(ref Old_D_Maliyat_Radif, DGHazine.Rows.Count);
                    Array.Resize(ref Old_M_Maliyat_Radif, DGHazine.Rows.Count);

                    Old_M_Haz_F = Enumerable.Repeat(Mablagh, Old_M_Haz_F.Length).ToArray();
                    Old_D_Maliyat_Radif = Enumerable.Repeat(Mablagh, Old_D_Maliyat_Radif.Length).ToArray();
                    Old_M_Maliyat_Radif = Enumerable.Repeat(Mablagh, Old_M_Maliyat_Radif.Length).ToArray();
                }

                // i is a field, not a local, so any other code that uses it sees the last row
                // index after this loop.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Blank amounts become "0" so the double.Parse calls below have a number to
                    // read.
                    if (DGHazine["M_Haz_Fact", i].Value == null || DGHazine["M_Haz_Fact", i].Value.ToString().Trim() == string.Empty)
                        DGHazine["M_Haz_Fact", i].Value = "0";

                    if (DGHazine["Desc_Haz_Fact", i].Value == null || DGHazine["Desc_Haz_Fact", i].Value.ToString().Trim() == "")
                        DGHazine["Desc_Haz_Fact", i].Value = string.Empty;

                    // The amount from the previous pass is kept before it is overwritten, so the
                    // last branch can tell whether only the amount changed.
                    double prev_M_Haz_F = Old_M_Haz_F[i];
                    // The amount is parsed with commas removed. The two tax columns are parsed as
                    // they are.
                    Old_M_Haz_F[i] = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                    // A changed percentage takes priority: the tax amount is recalculated from it.
                    // A zero percentage or a zero amount clears both tax cells.
                    if (Old_D_Maliyat_Radif[i] != double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()))
                    {
                        if (double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                        {
                            DGHazine["D_Maliyat_Radif", i].Value = "0";
                            DGHazine["M_Maliyat_Radif", i].Value = "0";
                            Old_D_Maliyat_Radif[i] = 0;
                            Old_M_Maliyat_Radif[i] = 0;
                        }
                        else
                        {
                            // Tax amount = floor(percent × amount / 100), e.g. 9 and 1,250,000
                            // give 112500.
                            Mablagh = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim()) * double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) / 100;
                            DGHazine["M_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                            // The stored values are read back from the cells after they are
                            // written, so the next pass compares against exactly what the grid
                            // holds.
                            Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                            Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                        }
                    }
                    else
                    {
                        // With the percentage unchanged, a hand-edited tax amount drives the
                        // percentage instead.
                        if (Old_M_Maliyat_Radif[i] != double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()))
                        {
                            if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                            {
                                DGHazine["D_Maliyat_Radif", i].Value = "0";
                                DGHazine["M_Maliyat_Radif", i].Value = "0";
                                Old_D_Maliyat_Radif[i] = 0;
                                Old_M_Maliyat_Radif[i] = 0;
                            }
                            else
                            {
                                Mablagh = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                // Percent = tax × 100 / amount, floored in the next step, e.g.
                                // 112500 × 100 / 1,250,000 = 9.
                                Mablagh = Mablagh * 100 / double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim());
                                DGHazine["D_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                                Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                                Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                            }
                        }
                        else
                        {
                            // Only the amount changed, so the tax amount is kept and the
                            // percentage is recalculated from it. For example, 112500 on a new
                            // amount of 2,000,000 gives 5.625, stored as 5.
                            if (prev_M_Haz_F != double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")))
                            {
                                if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()) == 0 || double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim()) == 0)
                                {
                                    DGHazine["D_Maliyat_Radif", i].Value = "0";
                                    DGHazine["M_Maliyat_Radif", i].Value = "0";
                                    Old_D_Maliyat_Radif[i] = 0;
                                    Old_M_Maliyat_Radif[i] = 0;
                                }
                                else
                                {
                                    Mablagh = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                    Mablagh = Mablagh * 100 / double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Replace(",", "").Trim());
                                    DGHazine["D_Maliyat_Radif", i].Value = Math.Floor(Mablagh).ToString();
                                    Old_D_Maliyat_Radif[i] = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim());
                                    Old_M_Maliyat_Radif[i] = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim());
                                }
                            }
                        }
                    }
                }
                // Totals are recalculated once, after every row has been brought up to date.
                Calculate_DGEzafat();
            }
            catch (Exception eDGEditHazinee)
            {
                // On any parse or other failure, the current row's three numeric cells are reset
                // to "0". Totals are then recalculated and the error text is shown in a
                // right-aligned warning box.
                DGHazine["M_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                DGHazine["M_Maliyat_Radif", DGHazine.CurrentRow.Index].Value = "0";
                DGHazine["D_Maliyat_Radif", DGHazine.CurrentRow.Index].Value = "0";
                Calculate_DGEzafat();
                FarsiMessageBox.MsgBox.ShowMessage(0, eDGEditHazinee.Message, "خطا", "تایید", "بله", "انصراف"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void DGHazine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 always shows the 1-based row position, rewritten each time a cell in
                // that row is formatted.
                DGHazine.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
                // The amount and the tax amount are shown with thousands separators and no
                // decimals. Only the displayed e.Value changes; the cell keeps its unformatted
                // value.
                if (e.ColumnIndex == DGHazine["M_Haz_Fact", e.RowIndex].ColumnIndex || e.ColumnIndex == DGHazine["M_Maliyat_Radif", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null)
                    {
                        double value = (double.Parse(e.Value.ToString().Trim()));
                        e.Value = value.ToString("#,##0");
                    }
                }
                if (e.ColumnIndex == DGHazine["D_Maliyat_Radif", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null)
                    {
                        double value = (double.Parse(e.Value.ToString().Trim()));
                        // The percentage is shown with up to two decimals, e.g. 5.625 as 5.63.
                        e.Value = value.ToString("#,##0.##");
                    }
                }
            }
            catch (Exception)
            {
                // If the value cannot be parsed, all three numeric cells of the row are reset to
                // "0".
                DGHazine["M_Haz_Fact", e.RowIndex].Value = "0";
                DGHazine["M_Maliyat_Radif", e.RowIndex].Value = "0";
                DGHazine["D_Maliyat_Radif", e.RowIndex].Value = "0";
            }
        }
        /// <summary>
        /// DataGridView reuses one editing control across cells, so handlers left over from an
        /// earlier cell are detached first. Without this, each edit would add another copy of the
        /// handler.
        /// </summary>
        private void DGHazine_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress_DarAmad);
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress_Hazine);
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress_Hazine1);
            // Columns 9 and 10 get the digit-only filter; column 11 gets Column_KeyPress_Hazine1.
            // Editing controls that are not a TextBox get no filter.
            if (DGHazine.CurrentCell.ColumnIndex == 9 || DGHazine.CurrentCell.ColumnIndex == 10)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress_Hazine);

            }
            if (DGHazine.CurrentCell.ColumnIndex == 11)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress_Hazine1);
            }
        }
        private void Column_KeyPress_Hazine(object sender, KeyPressEventArgs e)
        {

            // Setting Handled drops the key. Control characters such as Backspace still pass, so
            // the user can still edit.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
        /// <summary>
        /// Attached only to the column 11 text box by DGHazine_EditingControlShowing.
        /// </summary>
        private void Column_KeyPress_Hazine1(object sender, KeyPressEventArgs e)
        {

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !char.IsDigit('/'))
                e.Handled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, before the base Form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
