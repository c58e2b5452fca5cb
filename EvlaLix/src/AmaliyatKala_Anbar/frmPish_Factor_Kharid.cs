/*
 * Drives the editable item grid of a purchase form and registers new counterparties from the
 * form's counterparty box. The key handler reacts to Space, Down, Up, Delete and Enter. Space
 * picks a product through a search dialog and fills the current row. Down and Enter add rows when
 * needed and move the focus. The formatting handler numbers the rows and formats the numeric
 * cells. The editing-control hook and key filter limit what can be typed into three columns.
 * Save_TarafHesab checks that the typed name is unused, generates the next code, saves the record
 * and stores its new ID in tID_tbl_TarafHesab.
 */
using ClassLayer;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Kharid : Form
    {
        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every branch below reads DG.CurrentRow, so it runs only when the grid has at
                // least one row. Any exception from the parses or cell lookups is caught at the
                // end and shown as a message.
                if (DG.Rows.Count > 0)
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        // A row whose ID_tbl_F_Aglm is positive keeps its product; Space does
                        // nothing there.
                        if (long.Parse(DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value.ToString()) > 0)
                            return;
                        // The product search opens only when the current row's selected cell is in
                        // the Name_Kala or Code_Kala column.
                        if (DG["Name_Kala", DG.CurrentRow.Index].Selected == true || DG["Code_Kala", DG.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The current product ID is placed in the shared global before the
                            // dialog opens, and the dialog's choice is read back from the same
                            // global. A value of 0 afterwards means nothing was chosen, so the row
                            // is left as it was.
                            GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim());
                            Search_Select.frmSearch_Select_Kala frm8 = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                            frm8.StartPosition = FormStartPosition.CenterParent;
                            frm8.ShowDialog();
                            if (GlobalVars.Global_ID_tbl_Kala == 0)
                                return;

                            bool IsInDG_Rows = false;
                            // When the setting forbids repeating a product, the chosen product is
                            // not added again. Instead, every row already holding it has V_Asl
                            // raised by one, e.g. 3 becomes 4. The loop does not stop at the first
                            // match.
                            if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()) == false)
                            {
                                for (int k = 0; k < DG.Rows.Count; k++)
                                {
                                    // Rows with an empty product ID are skipped before long.Parse,
                                    // which would throw on an empty string.
                                    if (DG["ID_tbl_Kala", k].Value.ToString().Trim() != "")
                                        if (long.Parse(DG["ID_tbl_Kala", k].Value.ToString().Trim()) == GlobalVars.Global_ID_tbl_Kala)
                                        {
                                            IsInDG_Rows = true;
                                            DG["V_Asl", k].Value = long.Parse(DG["V_Asl", k].Value.ToString()) + 1;
                                            Up_DG();
                                        }
                                }
                            }
                            // The product's fields are fetched by ID and written into the current
                            // row. All price, amount and discount cells start at "0", and
                            // ID_tbl_F_Aglm is set to "0".
                            if (IsInDG_Rows == false)
                            {
                                dtSearch = kala_class.select(@"SELECT Name_Kala,Code_Kala,
                                                             Price_Kharid_Kala,Price_Kharid_Kala_Farei,
                                                             ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala
                                                             FROM tbl_Kala 
                                                             where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                                DG["Name_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                                DG["Code_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                                DG["Fi_Bed_Haz", DG.CurrentRow.Index].Value = "0";
                                DG["Fi_Ba_Takh", DG.CurrentRow.Index].Value = "0";
                                DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                                DG["Mablagh_Kol_Radif", DG.CurrentRow.Index].Value = "0";
                                DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value = "0";
                                DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value = "0";
                                DG["M_P_AZ_TK_Haz", DG.CurrentRow.Index].Value = "0";
                                DG["Mablagh_PasAz_Takhfif_Radif", DG.CurrentRow.Index].Value = "0";
                                DG["M_AV_Radf_K", DG.CurrentRow.Index].Value = "0";
                                DG["Mablagh_Khales_Radif", DG.CurrentRow.Index].Value = "0";
                                DG["ID_tbl_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                                DG["MA_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Ma_Kala"].ToString();
                                DG["AV_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Av_Kala"].ToString();
                                DG["MO_Az_KH_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["MO_Az_KH_Kala"].ToString();
                                DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value = "0";
                                DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                                // Both loaders get the product ID, the row index and "0".
                                Load_cmbVahed_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");

                                Load_cmbAnbar_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");

                            }

                            // The end-edit handler is called directly with null sender and
                            // arguments after either branch above.
                            DG_CellEndEdit(null, null);
                        }
                    }
                    else if (e.KeyData == Keys.Down)
                    {
                        if (DG.Rows.Count <= 0)
                            return;
                        // On the last row, the two row-discount boxes are reset to "0" first. A
                        // new row is then added unless the current row's product ID is exactly
                        // "0". An empty ID does not stop the add.
                        if (DG.CurrentRow.Index == DG.Rows.Count - 1)
                        {
                            txtTakhfif_Radif_Darsad_Kala.Text = "0";
                            txtTakhfif_Radif_Megdar_Kala.Text = "0";
                            if (DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "0")
                                return;
                            DG_Add_Rows();
                        }
                        if (DG.Rows.Count <= 0)
                            return;
                        if (DG.Rows.Count >= DG.CurrentRow.Index + 1)
                        {

                            // Reads the row below the current one. If it has no product ("" or
                            // "0"), T1 through T7 are emptied; otherwise that row's product ID is
                            // passed to Show_Seleted_Rows_Information.
                            if (DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim() == ""
                                || DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim() == "0")
                            {
                                T1.Text = "";
                                T2.Text = "";
                                T3.Text = "";
                                T4.Text = "";
                                T5.Text = "";
                                T6.Text = "";
                                T7.Text = "";
                            }
                            else
                            {

                                Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim()));

                            }
                        }

                    }
                    else if (e.KeyData == Keys.Up)
                    {
                        Up_DG();
                    }
                    else if (e.KeyData == Keys.Delete)
                    {
                        DG_Dell_Rows(DG.CurrentCell.RowIndex);
                    }
                    else if (e.KeyData == Keys.Return)
                    {
                        // Both indexes are captured before any row is added or the focus moves.
                        int ColIndex = DG.CurrentCell.ColumnIndex;
                        int RowIndex = DG.CurrentCell.RowIndex;
                        // In the last column, Enter adds a row and jumps to column 0 of the row
                        // below the captured RowIndex.
                        if (ColIndex == DG.Columns.Count - 1)
                        {
                            DG_Add_Rows();
                            DG.CurrentCell = DG[0, RowIndex + 1];
                        }
                        else
                        {
                            bool IsShoved = false;
                            // Scans the columns after the current one for the first visible
                            // column. When one is found, the focus moves to it one row above
                            // RowIndex, or on the same row when RowIndex is 0. For example, from
                            // row 3, column 4, with column 5 visible, the focus goes to row 2,
                            // column 5.
                            for (int i = ColIndex; i < DG.Columns.Count - 1; i++)
                            {

                                if (DG.Columns[i + 1].Visible == true)
                                {
                                    IsShoved = true;
                                    if (RowIndex - 1 >= 0)
                                        RowIndex = RowIndex - 1;
                                    DG.CurrentCell = DG[i + 1, RowIndex];
                                    break;
                                }
                            }
                            // No visible column follows, so the step wraps to the next row. A row
                            // is added first if the current row is the last. The panel is then
                            // filled or cleared from the next row's product, as with Down, and the
                            // focus goes to column 0 of the current row.
                            if (IsShoved == false)
                            {
                                if (DG.CurrentRow.Index == DG.Rows.Count - 1)
                                {
                                    txtTakhfif_Radif_Darsad_Kala.Text = "0";
                                    txtTakhfif_Radif_Megdar_Kala.Text = "0";
                                    DG_Add_Rows();
                                }
                                if (DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim() == ""
                                        || DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim() == "0")
                                {
                                    T1.Text = "";
                                    T2.Text = "";
                                    T3.Text = "";
                                    T4.Text = "";
                                    T5.Text = "";
                                    T6.Text = "";
                                    T7.Text = "";
                                }
                                else
                                    Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index + 1].Value.ToString().Trim()));

                                DG.CurrentCell = DG[0, DG.CurrentRow.Index];

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                   , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DG_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 is rewritten with a one-based row number on every formatting pass, e.g.
                // row index 4 shows 5.
                DG.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Amount columns get thousands separators and up to five decimals, e.g. 1234567.5
                // shows as "1,234,567.5" under an invariant culture. double.Parse uses the current
                // culture.
                if (e.ColumnIndex == DG["Fi_Bed_Haz", e.RowIndex].ColumnIndex
                    || e.ColumnIndex == DG["Mablagh_Kol_Radif", e.RowIndex].ColumnIndex
                    || e.ColumnIndex == DG["Mablagh_Khales_Radif", e.RowIndex].ColumnIndex
                    || e.ColumnIndex == DG["Mablagh_PasAz_Takhfif_Radif", e.RowIndex].ColumnIndex
                    )
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
                // Quantity columns drop trailing zeros and keep up to four decimals, e.g.
                // "2.50000" shows as "2.5" and "3" stays "3".
                if (e.ColumnIndex == DG["V_Asl", e.RowIndex].ColumnIndex
                  || e.ColumnIndex == DG["V_Fare", e.RowIndex].ColumnIndex
                  || e.ColumnIndex == DG["Tedad", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
                }
                // Unit-price columns keep up to five decimals without thousands separators.
                if (e.ColumnIndex == DG["Fi_Ba_Takh", e.RowIndex].ColumnIndex
                  || e.ColumnIndex == DG["Fi_Ba_Haz", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.#####");
                }

            }
            catch (Exception)
            {

                // If any cell in the row can't be parsed, all amount and discount cells of that
                // row are reset to "0". Those cells then parse on the next formatting pass.
                DG["Fi_Bed_Haz", e.RowIndex].Value = "0";
                DG["Fi_Ba_Takh", e.RowIndex].Value = "0";
                DG["Fi_Ba_Haz", e.RowIndex].Value = "0";
                DG["Mablagh_Kol_Radif", e.RowIndex].Value = "0";
                DG["Mablagh_Khales_Radif", e.RowIndex].Value = "0";
                DG["Mablagh_PasAz_Takhfif_Radif", e.RowIndex].Value = "0";

                DG["Takhfif_Radif_Megdar_Kala", e.RowIndex].Value = "0";
                DG["Takhfif_Radif_Darsad_Kala", e.RowIndex].Value = "0";
            }

        }

        private void DG_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse its editing control between cells. The handler is therefore
            // always detached first, so it is never attached twice and never stays on for other
            // columns.
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress);
            // The filter applies to columns 5, 6 and 8 by position, so it follows those indexes if
            // columns are reordered. It is attached only when the editor is a TextBox.
            if (DG.CurrentCell.ColumnIndex == 5 || DG.CurrentCell.ColumnIndex == 6 || DG.CurrentCell.ColumnIndex == 8)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress);

            }
        }

        private void Column_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys such as Backspace, digits and '/'. Every other character,
            // including '.', '-' and letters, is swallowed by setting Handled.
            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && e.KeyChar != '/')
            {
                e.Handled = true;
            }
        }
        #region Multit_Funktion
        /// <summary>
        /// Returns true only after the new record is saved and its ID is written to
        /// tID_tbl_TarafHesab. Every failure path returns false, and most of them put the focus
        /// back on the counterparty box with its text selected.
        /// </summary>
        private bool Save_TarafHesab()
        {

            try
            {
                // Single quotes in the name are doubled so the text stays inside the N'...'
                // literal of the query.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                // The name must also be absent from tbl_Sarfasl. When it is found there, the
                // existing Code_Hesab_Sarfasl is shown in the message.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است"
                        , "خطا", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }


                // The next code is the current maximum plus one, e.g. 1523 gives 1524. It is 1000
                // when the table has no rows or MAX returns NULL. The loop repeats only while the
                // generated code already exists.
                int x = 1;
                while (x == 1)
                {
                    dtSearch = Tarafhesab_class.select(@"select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");

                    if (dtSearch.Rows.Count > 0 && (dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != ""))
                        txtDev_Code_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                    else
                        txtDev_Code_TarafHesab.Text = "1000";

                    dtSearch1 = s1_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()).ToString());
                    if (dtSearch1.Rows.Count > 0)
                        x = 1; else x = 0;
                }
                // Codes are capped at 999999999999999, fifteen nines, and the message gives the
                // range as 1000 up to that value.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @"کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999",
                        "ثبت اطلاعات", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                // Rechecks the final code right before the save, and stops if a record with it now
                // exists.
                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                // Saves with the trimmed name, the generated code and the literal "Tamin_Konande".
                // A false result from the class method is passed straight back without a message
                // here.
                if (!Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(),
                    long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Tamin_Konande"))
                    return false;
                // The new ID is read back by name, which the earlier checks made unique in
                // tbl_TarafHesab. If no row comes back, Rows[0] throws and the catch block handles
                // it.
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + @"'");
                tID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                if (tID_tbl_TarafHesab.Text == "" || tID_tbl_TarafHesab.Text == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ثبت طرفحساب در سیستم", "خطا", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.SelectAll();
                    tID_tbl_TarafHesab.Text = "0";
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                // On any exception the stored ID is reset to "0", and a status label and the
                // message report the failure.
                tID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
