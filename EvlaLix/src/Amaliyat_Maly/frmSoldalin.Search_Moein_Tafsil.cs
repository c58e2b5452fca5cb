/*
 * Filters three grids of the form, dgMoein, dgTafsil and dgSanad, as the user types into search
 * boxes, with one handler per box and column. Each handler trims the box text and scans every row
 * of the matching in-memory table, dtMoein, dtTafsil or dtSanad. It keeps rows whose column value,
 * turned to text, contains that text, and binds a new table built from them to the grid. An empty
 * or whitespace-only box rebinds the full table instead. The tables are shared form state that
 * must already hold the named columns; any exception is shown in a message box.
 */
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary> //////////////////////// TextChange  txtSearchBes_Tey_Dore_dgMoein
        private void txtSearchBes_Tey_Dore_dgMoein_TextChanged(object sender, EventArgs e)
        {
            // The try block covers both the binding and the LINQ scan, so a missing column, a
            // wrong column type or a null cell ends in the message box below instead of escaping
            // the TextChanged event.
            try
            {
                // Because of Trim, a box holding only spaces counts as empty and brings back the
                // whole table. The same trimmed text is the search term, so leading or trailing
                // spaces the user types never take part in the match.
                if (txtSearchBes_Tey_Dore_dgMoein.Text.Trim() != string.Empty)
                {
                    // The grid must be unbound before Rows.Clear, because DataGridView does not
                    // allow clearing rows while a DataSource is set; without this line the clear
                    // would throw and the catch would show an error on every keystroke.
                    dgMoein.DataSource = null;
                    // From here the grid is empty, and it stays empty when no row matches, since
                    // the grid is only bound again for a non-empty result.
                    dgMoein.Rows.Clear();
                    // The filter always starts from the full dtMoein, not from what the grid shows
                    // now, so two search boxes never combine and the last edited box decides the
                    // view. The decimal is formatted by ToString in the current culture and
                    // matched with ordinal Contains, so typing 25 matches 1250.00, 325 and 0.25
                    // alike. A DBNull cell makes Field<decimal> throw, which ends in the catch.
                    List<DataRow> dr = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bes_Tey_Dore").ToString().Contains(txtSearchBes_Tey_Dore_dgMoein.Text.Trim())).ToList();
                    // CopyToDataTable throws on an empty sequence, so the count is checked first.
                    // The result is a new table, so edits made in the filtered grid do not reach
                    // dtMoein.
                    if (dr.Count > 0)
                        dgMoein.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    // Rebinding the original table restores every row. Rows are not cleared first
                    // on this path, since assigning a DataSource replaces what the grid shows.
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user. The grid keeps whatever state it
                // had when the throw happened, which may be unbound and empty.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Ta_Konon_dgMoein
        private void txtSearchBed_Ta_Konon_dgMoein_TextChanged(object sender, EventArgs e)
        {
            // Same unbind, clear, scan and rebind order as the handler above, applied to the
            // Bed_Ta_Konon column of dtMoein; every keystroke rescans all rows, so the cost grows
            // with the table size.
            try
            {
                if (txtSearchBed_Ta_Konon_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    // Example: with 100.5 and 2100 in Bed_Ta_Konon, typing 10 keeps both rows,
                    // because both texts contain the substring 10.
                    List<DataRow> dr = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bed_Ta_Konon").ToString().Contains(txtSearchBed_Ta_Konon_dgMoein.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgMoein.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Ta_Konon_dgMoein
        private void txtSearchBes_Ta_Konon_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Ta_Konon_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    // Bes_Ta_Konon is read as decimal; if the column holds another type,
                    // Field<decimal> throws an InvalidCastException and the catch reports it.
                    List<DataRow> dr = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bes_Ta_Konon").ToString().Contains(txtSearchBes_Ta_Konon_dgMoein.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgMoein.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Mnd_dgMoein
        private void txtSearchBed_Mnd_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Mnd_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    // A negative amount formats with a leading minus sign, so typing -5 keeps
                    // values such as -5.2 and -50 but not 5 or -25, while typing 5 keeps all of
                    // these.
                    List<DataRow> dr = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bed_Mnd").ToString().Contains(txtSearchBed_Mnd_dgMoein.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgMoein.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Mnd_dgMoein
        private void txtSearchBes_Mnd_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Mnd_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    // The decimal text is produced with no grouping separators and with the
                    // current culture's decimal mark, so typed text that uses a grouping separator
                    // or a different mark finds no row.
                    List<DataRow> dr = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bes_Mnd").ToString().Contains(txtSearchBes_Mnd_dgMoein.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgMoein.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchName_Tafsil
        private void txtSearchName_Tafsil_TextChanged(object sender, EventArgs e)
        {
            // From here on the handlers filter dtTafsil and rebind dgTafsil, in the same order of
            // steps as the dgMoein handlers.
            try
            {
                if (txtSearchName_Tafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // Name matching is ordinal and case-sensitive with no character normalisation,
                    // so the typed text must match the stored name character for character. A null
                    // name makes Field<string> return null and the ToString call throw, which the
                    // catch reports.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<string>("Name_Hesab_Sarfasl").ToString().Contains(txtSearchName_Tafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchCode_Tafsil
        private void txtSearchCode_Tafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchCode_Tafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // Codes are compared as text, so typing 11 keeps any code that contains 11
                    // anywhere, such as 1101 or 2110, not only codes that start with it.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<string>("Code_Hesab_Sarfasl").ToString().Contains(txtSearchCode_Tafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Aval_dgTafsil
        private void txtSearchBed_Aval_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Aval_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // Bed_Aval and the other dtTafsil amount columns below are read as decimal, so
                    // the same culture-formatted substring rule applies to them as to the dgMoein
                    // columns.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bed_Aval").ToString().Contains(txtSearchBed_Aval_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Aval_dgTafsil
        private void txtSearchBes_Aval_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Aval_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bes_Aval").ToString().Contains(txtSearchBes_Aval_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Tey_Dore_dgTafsil
        private void txtSearchBed_Tey_Dore_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Tey_Dore_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // Each box filters against the full dtTafsil on its own; text left in another
                    // dgTafsil search box has no effect on the rows kept here.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bed_Tey_Dore").ToString().Contains(txtSearchBed_Tey_Dore_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Tey_Dore_dgTafsil
        private void txtSearchBes_Tey_Dore_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Tey_Dore_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bes_Tey_Dore").ToString().Contains(txtSearchBes_Tey_Dore_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Ta_Konon_dgTafsil
        private void txtSearchBed_Ta_Konon_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Ta_Konon_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // When no row contains the text, dgTafsil is left unbound and empty rather
                    // than showing the previous result.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bed_Ta_Konon").ToString().Contains(txtSearchBed_Ta_Konon_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Ta_Konon_dgTafsil
        private void txtSearchBes_Ta_Konon_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Ta_Konon_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bes_Ta_Konon").ToString().Contains(txtSearchBes_Ta_Konon_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBed_Mnd_dgTafsil
        private void txtSearchBed_Mnd_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Mnd_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    // Both the Bed_Mnd and Bes_Mnd handlers rebuild a fresh table on each
                    // keystroke, so row order in the result follows the row order of dtTafsil.
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bed_Mnd").ToString().Contains(txtSearchBed_Mnd_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchBes_Mnd_dgTafsil
        private void txtSearchBes_Mnd_dgTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Mnd_dgTafsil.Text.Trim() != string.Empty)
                {
                    dgTafsil.DataSource = null;
                    dgTafsil.Rows.Clear();
                    List<DataRow> dr = dtTafsil.AsEnumerable().Where(x => x.Field<decimal>("Bes_Mnd").ToString().Contains(txtSearchBes_Mnd_dgTafsil.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgTafsil.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgTafsil.DataSource = dtTafsil;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchNumber_S1
        private void txtSearchNumber_S1_TextChanged(object sender, EventArgs e)
        {
            // The last two handlers filter dtSanad into dgSanad and read their columns as long
            // rather than decimal.
            try
            {
                if (txtSearchNumber_S1.Text.Trim() != string.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    // A long formats as plain digits, with a leading minus when negative, so
                    // typing 12 keeps 12, 120 and 3512. A DBNull cell or a column that is not long
                    // makes Field<long> throw, and the catch reports it.
                    List<DataRow> dr = dtSanad.AsEnumerable().Where(x => x.Field<long>("Number_S1").ToString().Contains(txtSearchNumber_S1.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgSanad.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgSanad.DataSource = dtSanad;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary> //////////////////////// TextChange  txtSearchID_tbl_S1
        private void txtSearchID_tbl_S1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchID_tbl_S1.Text.Trim() != string.Empty)
                {
                    dgSanad.DataSource = null;
                    dgSanad.Rows.Clear();
                    // ID_tbl_S1 is matched as a substring like Number_S1, so typing 7 keeps ids 7,
                    // 17 and 70 together.
                    List<DataRow> dr = dtSanad.AsEnumerable().Where(x => x.Field<long>("ID_tbl_S1").ToString().Contains(txtSearchID_tbl_S1.Text.Trim())).ToList();
                    if (dr.Count > 0)
                        dgSanad.DataSource = dr.CopyToDataTable();
                }
                else
                {
                    dgSanad.DataSource = dtSanad;
                }
            }
            catch (Exception ex)
            {
                // As with the other handlers, the catch leaves dgSanad in whatever state it had
                // when the exception was thrown.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
