/*
 * Event handlers for the fmKala form. The DGJayeze grid handlers delete rows, reset non-numeric
 * cells, fill a row from a goods search dialog and map a warehouse name in a row to its
 * ID_tbl_Anbar. The text-box handlers move focus on Enter, allow only digits in two count fields
 * and recompute an opening-period total when its inputs lose focus. A form-level KeyDown handler
 * maps Escape, Ctrl shortcuts and F2 to the buttons of whichever tab is selected, and FormClosed
 * clears a shared global and disposes the form's tables. The grid handlers share the dtSearch
 * table and the Lists_cmbAnbar_Array list, and the search result reaches this code through
 * GlobalVars.Global_ID_tbl_Kala.
 */
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Search_Select;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        #region *************************                                         Methods

        /// <summary>
        /// Removes the current DGJayeze row after a confirmation, and also deletes the stored
        /// record first when the row carries an ID_tbl_J_K value.
        /// </summary>
        private void btnDel_Jayeze_Row_Click(object sender, EventArgs e)
        {
            #region 

            try
            {
                // With no rows there is nothing to remove, and CurrentRow is used below.
                if (DGJayeze.Rows.Count <= 0)
                    return;

                System.Windows.Forms.DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The removal branch runs only when ShowMessage returns DialogResult.No. Any other
                // result leaves the grid and the database as they are.
                if (dr == DialogResult.No)
                {
                    // An empty ID_tbl_J_K cell means the row has no stored record, so the row is
                    // only taken out of the grid.
                    if (DGJayeze["ID_tbl_J_K_DGJayeze", DGJayeze.CurrentRow.Index].Value.ToString().Trim() != "")
                    {
                        // Delete takes no arguments, so the id must be set on Jayeze_kala_class
                        // before it is called. A cell that is not a whole number makes long.Parse
                        // throw, and neither the delete nor the row removal happens.
                        Jayeze_kala_class._ID_tbl_J_K = long.Parse(DGJayeze["ID_tbl_J_K_DGJayeze", DGJayeze.CurrentRow.Index].Value.ToString().Trim());
                        Jayeze_kala_class.Delete();
                    }

                    // The grid row is removed only after the database delete returns. If Delete
                    // throws, the row stays visible and the error is shown by the catch below.
                    DataGridViewRow row = DGJayeze.Rows[DGJayeze.CurrentRow.Index];
                    DGJayeze.Rows.Remove(row);
                }
            }
            catch (Exception Err)
            {
                System.Windows.Forms.DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            #endregion
        }

        /// <summary>
        /// The grid raises CellFormatting each time a cell is drawn, so these checks run again on
        /// every repaint of the T_KH_K and T_K_ToJ columns. They are skipped for the new-row
        /// placeholder.
        /// </summary>
        private void DGJayeze_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            #region 

            // A single call formats a single cell, so at most one of the two blocks below runs.
            // The other flag then stays "0". For example, "12a" typed into T_K_ToJ fails to parse,
            // both flags are "0", and both columns of that row become "0".
            string Error_Namayandegi_Fi_Forosh_Kol = "0";
            string Error_Soldalin_Paye_Engheza = "0";

            try
            {
                #region Namayandegi_Fi_Forosh_Kol

                // The parsed value is discarded; long.Parse serves as a check that the cell holds
                // a whole number.
                if (e.ColumnIndex == DGJayeze.Columns["T_KH_K_DGJayeze"].Index && e.RowIndex != DGJayeze.NewRowIndex)
                {
                    // Null and blank cells are left as they are and never reset. Values beyond the
                    // range of long throw OverflowException and are reset like any other failed
                    // parse.
                    if (e.Value != null)
                    {
                        if (e.Value.ToString().Trim() != string.Empty)
                        {
                            long ss = long.Parse(e.Value.ToString().Trim());
                            Error_Namayandegi_Fi_Forosh_Kol = "1";
                        }
                    }
                }
                #endregion

                #region Soldalin_Paye_Engheza

                if (e.ColumnIndex == DGJayeze.Columns["T_K_ToJ_DGJayeze"].Index && e.RowIndex != DGJayeze.NewRowIndex)
                {
                    if (e.Value != null)
                    {
                        if (e.Value.ToString().Trim() != string.Empty)
                        {
                            long ss = long.Parse(e.Value.ToString().Trim());
                            Error_Soldalin_Paye_Engheza = "1";
                        }
                    }
                }
                #endregion

            }
            catch (Exception)
            {
                // Each flag turns to "1" only after its parse succeeds. A flag still at "0" here
                // has its column overwritten with "0". A failure in the first column leaves both
                // flags at "0", so both columns of the formatted row are reset.
                if (Error_Namayandegi_Fi_Forosh_Kol == "0")
                    DGJayeze["T_KH_K_DGJayeze", e.RowIndex].Value = "0";

                if (Error_Soldalin_Paye_Engheza == "0")
                    DGJayeze["T_K_ToJ_DGJayeze", e.RowIndex].Value = "0";
            }


            #endregion
        }

        /// <summary>
        /// When Space is pressed on the name or code cell, this opens the goods search dialog and
        /// fills the current row with the chosen item. It then loads the warehouse list into the
        /// row's combo cell, picks the first warehouse and stores its id.
        /// </summary>
        private void DGJayeze_KeyDown(object sender, KeyEventArgs e)
        {
            #region 

            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Only these two cells react to Space. Space on any other cell is ignored
                    // here.
                    if (DGJayeze["Name_Kala_DGJayeze", DGJayeze.CurrentRow.Index].Selected || DGJayeze["Code_Kala_DGJayeze", DGJayeze.CurrentRow.Index].Selected)
                    {
                        // The dialog is modal, so the code below runs only after it closes. The
                        // chosen id is then read from GlobalVars.Global_ID_tbl_Kala.
                        frmSearch_Select_Kala Frm = new frmSearch_Select_Kala("tbl_Kala");
                        Frm.StartPosition = FormStartPosition.CenterParent;
                        Frm.ShowDialog();

                        // A value of 0 is taken to mean that nothing was chosen, and the row stays
                        // unchanged.
                        if (GlobalVars.Global_ID_tbl_Kala == 0)
                            return;

                        // The loop stops one short of Rows.Count, which skips the last row, the
                        // new-row placeholder when the grid allows adding rows.
                        for (int i = 0; i < DGJayeze.Rows.Count -1; i++)
                        {
                            // Only rows with a non-empty ID_tbl_KH_K take part in the duplicate
                            // check, and for those the id compared is the one in ID_tbl_K_ToJ. The
                            // row filled below gets ID_tbl_KH_K = "0", so later searches count it
                            // as taken.
                            if (DGJayeze["ID_tbl_KH_K_DGJayeze", i].Value.ToString().Trim() != "")
                            {
                                if (long.Parse(DGJayeze["ID_tbl_K_ToJ_DGJayeze", i].Value.ToString().Trim()) == GlobalVars.Global_ID_tbl_Kala)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای انتخاب شده تکراری می باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                        }


                        //*************************   LOAD Data 
                        dtSearch = kala_class.select(@"SELECT Name_Kala,Code_Kala FROM tbl_Kala 
                                                             where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());

                        //*************************   For Refresh
                        DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value = null;

                        // dtSearch holds the tbl_Kala row for the chosen id. If no row matches,
                        // Rows[0] throws and the catch shows the message, after the warehouse cell
                        // has already been cleared.
                        DGJayeze["Name_Kala_DGJayeze", DGJayeze.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                        DGJayeze["Code_Kala_DGJayeze", DGJayeze.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();

                        // Setting "0" makes ID_tbl_KH_K non-empty, which brings this row into the
                        // duplicate check above on later searches.
                        DGJayeze["ID_tbl_KH_K_DGJayeze", DGJayeze.CurrentRow.Index].Value = "0";
                        DGJayeze["ID_tbl_K_ToJ_DGJayeze", DGJayeze.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl_Kala.ToString();

                        //******************************************************************************

                        Load_cmbAnbar_DGJayeze();

                        //------------------------------------------------------------- For Edit cmbAnbar
                        DataGridViewComboBoxCell combo_Anbar;
                        // The warehouse combo is reached by column position 4, so that column must
                        // stay fifth in DGJayeze. The cell's DataSource is replaced with the array
                        // as it stands after Load_cmbAnbar_DGJayeze returns.
                        combo_Anbar = DGJayeze.Rows[DGJayeze.CurrentRow.Index].Cells[4] as DataGridViewComboBoxCell;
                        combo_Anbar.DataSource = Lists_cmbAnbar_Array;

                        //-------------------------------------------------------------

                        if (Lists_cmbAnbar_Array.Length != 0)
                            DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value = Lists_cmbAnbar_Array[0];

                        //*************

                        dtSearch = anbar_class.select(@"select ID_tbl_Anbar from tbl_Anbar 
                                                        where Name_Anbar=N'" + DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'");

                        // The first entry of the list is preselected and looked up by name, with
                        // apostrophes doubled inside the N'...' literal. For an empty list the
                        // cell stays null, ToString throws, and the catch reports it. A name with
                        // no match in tbl_Anbar makes Rows[0] throw in the same way.
                        DGJayeze["ID_tbl_Anbar_DGJayeze", DGJayeze.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();

                    }
                }
            }
            catch (Exception Err)
            {
                // Any failure along the way shows its message. Cells written before the failure
                // keep their new values.
                System.Windows.Forms.DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            #endregion
        }

        /// <summary>
        /// After any cell edit ends, this looks up the warehouse name in the current row's combo
        /// cell and writes the matching ID_tbl_Anbar into the hidden id column. That keeps the id
        /// in step with a name the user picked by hand.
        /// </summary>
        private void DGJayeze_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region DGJayeze_CellEndEdit

            try
            {
                if (DGJayeze.Rows.Count <= 0)
                    return;

                // The row used is CurrentRow, not e.RowIndex, so the lookup follows whichever row
                // holds focus once the edit ends.
                if (DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value != null)
                {
                    if (DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value.ToString() != string.Empty)
                    {
                        // The same name-to-id query as in DGJayeze_KeyDown, with apostrophes
                        // doubled for the SQL literal.
                        dtSearch = anbar_class.select(@"select ID_tbl_Anbar from tbl_Anbar 
                                                        where Name_Anbar=N'" + DGJayeze["cmbAnbar_DGJayeze", DGJayeze.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'");

                        // If no warehouse has this exact name, Rows[0] throws and the catch shows
                        // the message, and the previous id stays in the cell.
                        DGJayeze["ID_tbl_Anbar_DGJayeze", DGJayeze.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                }
            }
            catch (Exception Err)
            {
                System.Windows.Forms.DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            #endregion
        }

        #endregion

        #region *********                 TName_Kala

        /// <summary>
        /// Enter moves focus along a fixed chain: TName_Kala, then txtBarCode_Kala1. A separate
        /// chain runs from TBarCode_Kala through the count, date and text fields to TVazn_Kala.
        /// </summary>
        private void TName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TName_Kala

            if (e.KeyCode == Keys.Return)
            {
                txtBarCode_Kala1.Focus();
            }

            #endregion
        }

        #endregion

        #region *********                 TBarCode_Kala

        /// <summary>
        /// In that chain, Enter on TBarCode_Kala moves focus to TTedad_Hadagal_Kala.
        /// </summary>
        private void TBarCode_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TBarCode_Kala

            if (e.KeyCode == Keys.Return)
            {
                TTedad_Hadagal_Kala.Focus();
            }

            #endregion
        }

        #endregion

        #region *********                 TTedad_Hadagal_Kala

        /// <summary>
        /// KeyPress sees only typed characters, so text pasted with Ctrl+V would never meet the
        /// digit filter. Suppressing Ctrl+V and Ctrl+X keeps keyboard paste and cut out of this
        /// field.
        /// </summary>
        private void TTedad_Hadagal_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TTedad_Hadagal_Kala

            //******************* Copy And Past
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
            //*******************

            if (e.KeyCode == Keys.Return)
            {
                TTedad_Hadaksar_Kala.Focus();
            }
            #endregion
        }

        /// <summary>
        /// Codes 48 to 57 are the ASCII digits '0' to '9' and 8 is Backspace. Every other character
        /// is dropped, so minus signs, decimal points and separators cannot be typed.
        /// </summary>
        private void TTedad_Hadagal_Kala_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region TTedad_Hadagal_Kala

            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
            #endregion
        }

        /// <summary>
        /// Clearing the field puts "0" back. Setting Text raises TextChanged again, but the text is
        /// no longer empty, so the second call does nothing. For example, backspacing "5" leaves
        /// "", which becomes "0".
        /// </summary>
        private void TTedad_Hadagal_Kala_TextChanged(object sender, EventArgs e)
        {
            #region TTedad_Hadagal_Kala

            if (TTedad_Hadagal_Kala.Text != string.Empty)
            {
            }
            else
                TTedad_Hadagal_Kala.Text = "0";

            #endregion
        }

        /// <summary>
        /// Selects the whole text on click, so the first digit typed replaces the "0" instead of
        /// being added to it.
        /// </summary>
        private void TTedad_Hadagal_Kala_Click(object sender, EventArgs e)
        {
            TTedad_Hadagal_Kala.SelectAll();
        }

        #endregion

        #region *********                 TTedad_Hadaksar_Kala

        /// <summary>
        /// Same paste guard and Enter-to-next-field handling as TTedad_Hadagal_Kala, with TD_S_Kala
        /// next in the chain.
        /// </summary>
        private void TTedad_Hadaksar_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TTedad_Hadaksar_Kala

            //******************* Copy And Past
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
            //*******************

            if (e.KeyCode == Keys.Return)
            {
                TD_S_Kala.Focus();
            }

            #endregion
        }

        /// <summary>
        /// Same digit-and-Backspace filter as TTedad_Hadagal_Kala_KeyPress.
        /// </summary>
        private void TTedad_Hadaksar_Kala_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region TTedad_Hadaksar_Kala

            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
            #endregion
        }

        /// <summary>
        /// An empty field is put back to "0", as in TTedad_Hadagal_Kala_TextChanged.
        /// </summary>
        private void TTedad_Hadaksar_Kala_TextChanged(object sender, EventArgs e)
        {
            #region TTedad_Hadaksar_Kala

            if (TTedad_Hadaksar_Kala.Text != string.Empty)
            {
            }
            else
                TTedad_Hadaksar_Kala.Text = "0";

            #endregion
        }

        /// <summary>
        /// Selects all text so the "0" is replaced by typing.
        /// </summary>
        private void TTedad_Hadaksar_Kala_Click(object sender, EventArgs e)
        {
            TTedad_Hadaksar_Kala.SelectAll();
        }
        #endregion

        #region *********                 TD_S_Kala

        /// <summary>
        /// Enter moves focus on to TD_E_Kala.
        /// </summary>
        private void TD_S_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TD_S_Kala

            if (e.KeyCode == Keys.Return)
            {
                TD_E_Kala.Focus();
            }

            #endregion
        }
        #endregion

        #region *********                 TD_E_Kala

        /// <summary>
        /// Enter moves focus on to TMakane_Kala.
        /// </summary>
        private void TD_E_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TD_E_Kala

            if (e.KeyCode == Keys.Return)
            {
                TMakane_Kala.Focus();
            }
            #endregion
        }
        #endregion

        #region *********                 TMakane_Kala

        /// <summary>
        /// Enter moves focus on to TSazande_Kala.
        /// </summary>
        private void TMakane_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TMakane_Kala

            if (e.KeyCode == Keys.Return)
            {
                TSazande_Kala.Focus();
            }
            #endregion
        }

        #endregion

        #region *********                 TSazande_Kala

        /// <summary>
        /// Enter moves focus on to TModel_Kala.
        /// </summary>
        private void TSazande_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TSazande_Kala

            if (e.KeyCode == Keys.Return)
            {
                TModel_Kala.Focus();
            }
            #endregion
        }

        #endregion

        #region *********                 TModel_Kala

        /// <summary>
        /// Enter moves focus on to TDescript_Kala.
        /// </summary>
        private void TModel_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TModel_Kala

            if (e.KeyCode == Keys.Return)
            {
                TDescript_Kala.Focus();
            }
            #endregion
        }

        #endregion

        #region *********                 TDescript_Kala

        /// <summary>
        /// Enter moves focus on to TFanni_Kala.
        /// </summary>
        private void TDescript_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TDescript_Kala

            if (e.KeyCode == Keys.Return)
            {
                TFanni_Kala.Focus();
            }
            #endregion
        }

        #endregion

        #region *********                 TFanni_Kala

        /// <summary>
        /// Enter moves focus on to TMahalle_Garargiry_Kala.
        /// </summary>
        private void TFanni_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TFanni_Kala

            if (e.KeyCode == Keys.Return)
            {
                TMahalle_Garargiry_Kala.Focus();
            }
            #endregion
        }
        #endregion

        #region *********                 TMahalle_Garargiry_Kala

        /// <summary>
        /// Enter on TMahalle_Garargiry_Kala ends the text-box chain at TVazn_Kala.
        /// </summary>
        private void TMahalle_Garargiry_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region TMahalle_Garargiry_Kala

            if (e.KeyCode == Keys.Return)
            {
                TVazn_Kala.Focus();
            }

            #endregion
        }

        #endregion

        #region *********                 cmbTp_G_F_Kala

        /// <summary>
        /// A separate short chain: Enter on this combo moves focus to cmbVahed_Kala.
        /// </summary>
        private void cmbTp_G_F_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            #region cmbTp_G_F_Kala

            if (e.KeyCode == Keys.Return)
            {
                cmbVahed_Kala.Focus();
            }
            #endregion
        }

        #endregion

        #region *********                 TTedad_Aval_Dore

        /// <summary>
        /// Recomputes TGimat_Kol_Aval_Dore as quantity times unit price when the quantity field
        /// loses focus. TGimat_Fi_Aval_Dore_Leave runs the same steps, so either field can be
        /// filled first.
        /// </summary>
        private void TTedad_Aval_Dore_Leave(object sender, EventArgs e)
        {
            #region TTedad_Aval_Dore

            try
            {
                // A quantity of zero or less resets the quantity and the total, and the price is
                // not checked.
                if (double.Parse(TTedad_Aval_Dore.Text.Trim()) <= 0)
                {
                    TTedad_Aval_Dore.Text = "0";
                    TGimat_Kol_Aval_Dore.Text = "0";
                    return;
                }

                // Commas are stripped before parsing, so a price shown with thousands separators
                // such as "1,250" parses as 1250.
                if (double.Parse(TGimat_Fi_Aval_Dore.Text.Replace(",", "").Trim()) <= 0)
                {
                    TGimat_Fi_Aval_Dore.Text = "0";
                    TGimat_Kol_Aval_Dore.Text = "0";
                    return;
                }

                // Math.Round with no mode rounds to whole numbers, halves to even. Quantity 3 with
                // price "1,250" gives 3750, written without separators. Quantity 2.5 with price 1
                // gives 2.5, which rounds to 2.
                TGimat_Kol_Aval_Dore.Text = Math.Round(double.Parse(TGimat_Fi_Aval_Dore.Text.Replace(",", "").Trim()) * double.Parse(TTedad_Aval_Dore.Text.Trim())).ToString();
            }
            catch (Exception Err)
            {
                // A failed parse, such as an empty or non-numeric field, resets all three fields
                // to "0" before showing the message.
                TTedad_Aval_Dore.Text = "0";
                TGimat_Fi_Aval_Dore.Text = "0";
                TGimat_Kol_Aval_Dore.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            #endregion
        }

        #endregion

        #region *********                 TGimat_Fi_Aval_Dore

        /// <summary>
        /// Same checks and calculation as TTedad_Aval_Dore_Leave, run when the unit price field
        /// loses focus.
        /// </summary>
        private void TGimat_Fi_Aval_Dore_Leave(object sender, EventArgs e)
        {
            #region TGimat_Fi_Aval_Dore

            try
            {

                if (double.Parse(TTedad_Aval_Dore.Text.Trim()) <= 0)
                {
                    TTedad_Aval_Dore.Text = "0";
                    TGimat_Kol_Aval_Dore.Text = "0";
                    return;
                }

                if (double.Parse(TGimat_Fi_Aval_Dore.Text.Replace(",", "").Trim()) <= 0)
                {
                    TGimat_Fi_Aval_Dore.Text = "0";
                    TGimat_Kol_Aval_Dore.Text = "0";
                    return;
                }

                TGimat_Kol_Aval_Dore.Text = Math.Round(double.Parse(TGimat_Fi_Aval_Dore.Text.Replace(",", "").Trim()) * double.Parse(TTedad_Aval_Dore.Text.Trim())).ToString();
            }
            catch (Exception Err)
            {
                TTedad_Aval_Dore.Text = "0";
                TGimat_Fi_Aval_Dore.Text = "0";
                TGimat_Kol_Aval_Dore.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            #endregion
        }

        #endregion

        #region ********* pic_Alarm_AvalDore

        /// <summary>
        /// Shows the hint text from toolTip1 next to pic_Alarm_AvalDore while the mouse rests over
        /// it.
        /// </summary>
        private void pic_Alarm_AvalDore_MouseHover(object sender, EventArgs e)
        {
            #region 
            toolTip1.Show("جهت ثبت موجودی اول دوره:قسمت های تعداد،فی و انبار را تکمیل نمایید", pic_Alarm_AvalDore);
            #endregion
        }
        #endregion


        //********************************************************************* KEY_DOWN


        private void fmKala_KeyDown(object sender, KeyEventArgs e)
        {
            #region 

            //--------------------------------------------------------------  TAB 1

            if (tabControl1.SelectedIndex == 0)
            {

                // Shortcuts depend on the selected tab. Escape closes the form on every tab.
                // Control.ModifierKeys == Keys.Control matches only when Ctrl is the sole modifier
                // held, so Ctrl+Shift+S does nothing. Button handlers are called directly with
                // null arguments.
                if (e.KeyCode == Keys.Escape)
                    this.Close();

                #region ************ Save

                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                {
                    // Save runs only while btnAdd_Anbar is enabled.
                    if (btnAdd_Anbar.Enabled)
                        btnAdd_Anbar_Click(null, null);
                }
                #endregion

                #region ************ New

                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    // On this tab Ctrl+N calls the cancel handler without checking whether its
                    // button is enabled.
                    btnCancel_Anbar_Click(null, null);
                }
                #endregion

                #region ************ Print

                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_Anbar.Enabled)
                        btnPrint_List_Anbar_Click(null, null);
                }
                #endregion


            }

            //--------------------------------------------------------------  TAB 2

            else if (tabControl1.SelectedIndex == 1)
            {

                // Same Escape, Ctrl+S and Ctrl+N mapping as the first tab, using the unit buttons.
                if (e.KeyCode == Keys.Escape)
                    this.Close();

                #region ************ Save

                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                {
                    if (btnAdd_VahedKala.Enabled)
                        btnAdd_VahedKala_Click(null, null);
                }
                #endregion

                #region ************ New

                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    btnCancel_VahedKala_Click(null, null);
                }
                #endregion
            }

            //--------------------------------------------------------------  TAB 3

            else if (tabControl1.SelectedIndex == 2)
            {
                // This tab uses F2 for save instead of Ctrl+S.
                if (e.KeyCode == Keys.Escape)
                    this.Close();

                #region ************ Save

                else if (e.KeyCode == Keys.F2)
                {
                    // On this tab F2 saves the group, and only while btnSave_Group is
                    // enabled.
                    if (btnSave_Group.Enabled)
                        btnSave_Group.PerformClick();
                }
                #endregion
            }


            //--------------------------------------------------------------  TAB 4

            else if (tabControl1.SelectedIndex == 3)
            {
                // Unlike the earlier tabs, the checks below are separate if statements, so after
                // Escape they still run. None of them match Escape.
                if (e.KeyCode == Keys.Escape)
                    this.Close();


                #region ************ Save
                // The return keeps the following checks from running once Ctrl+S has been handled.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                {
                    if (btnSave_Kala.Enabled)
                        btnSave_Kala_Click(null, null);

                    return;
                }
                #endregion


                #region ************ New
                // Ctrl+N here calls btnCancel_Kala_Click only while that button is enabled.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnCancel_Kala.Enabled)
                        btnCancel_Kala_Click(null, null);

                    return;
                }
                #endregion


                #region ************ Excel
                // Ctrl+E runs the Excel export while its button is enabled.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Kala_Excel.Enabled)
                        btnExport_Kala_Excel_Click(null, null);
                }
                #endregion
            }

            #endregion
        }


        //************************************************————————————————————————————

        #region ************************      fmKala_FormClosed

        private void fmKala_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region 

            // Resets the shared selected-goods id to 0, the value DGJayeze_KeyDown reads as no
            // selection.
            GlobalVars.Global_ID_tbl_Kala = 0;

            dtKala.Dispose();

            // dtOld_Kala is the only table checked for null. All the others are disposed directly,
            // so each must be assigned before the form closes, or a NullReferenceException is
            // thrown here.
            if (dtOld_Kala != null) dtOld_Kala.Dispose();

            dtVahede_Kala.Dispose();
            dtSearch_Vahede_Kala.Dispose();
            dtAnbar.Dispose();
            dtKala_Anbar.Dispose();
            dtAnbar_Mortabet.Dispose();
            dtGroup_Tree_Sub1.Dispose();
            dtGroup_Tree.Dispose();
            dtSearch.Dispose();

            #endregion
        }
        #endregion

        #region ************************      Dispose

        /// <summary>
        /// Standard form disposal: when disposing, this releases the components container before
        /// the base Form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
    }

}
