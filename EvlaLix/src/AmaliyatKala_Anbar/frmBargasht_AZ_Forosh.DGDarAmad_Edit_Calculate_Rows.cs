/*
 * Manages the editable income grid DGDarAmad on the sales-return form: it limits what can be typed
 * into its numeric cells, adds and deletes rows, and totals them into two text boxes. The add and
 * delete handlers change the grid and then call DGDarAmad_CellEndEdit. Calculate_DGDarAmad copies
 * every row's amounts into the Old_ arrays and sums the rows that match the current party. It then
 * calls DgFactor_CellEndEdit so the invoice totals use the new sums. The shared field i serves as
 * the row counter.
 */
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        private void DGDarAmad_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses the same editing control from cell to cell, so both handlers are
            // removed first. Without this, filters would pile up and a column-7 filter would stay
            // active in column 9.
            e.Control.KeyPress -= Column_KeyPress_DarAmad;
            e.Control.KeyPress -= Column_KeyPress_DarAmad1;
            // Columns 7 and 8 accept only digits. Column 9 also accepts '/'.
            if (DGDarAmad.CurrentCell.ColumnIndex == 7 || DGDarAmad.CurrentCell.ColumnIndex == 8)
            {
                if (e.Control is TextBox tb)
                    tb.KeyPress += Column_KeyPress_DarAmad;
            }
            if (DGDarAmad.CurrentCell.ColumnIndex == 9)
            {
                if (e.Control is TextBox tb)
                    tb.KeyPress += Column_KeyPress_DarAmad1;
            }
        }

        private void Column_KeyPress_DarAmad(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through, so editing keys still work while
            // letters and punctuation are rejected.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void Column_KeyPress_DarAmad1(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '/')
                e.Handled = true;
        }

        /// <summary>
        /// Called after grid edits to refresh the totals. Any parse failure resets the totals to
        /// zero rather than leaving partial sums.
        /// </summary>
        private void Calculate_DGDarAmad()
        {
            try
            {
                txtMbg_DarAmad.Text = "0";
                txtMbg_Maliyat_DarAmad.Text = "0";
                Mablagh = 0d;
                // i is a class-level field, not a local, so its value after the loop is the row
                // count.
                i = 0;
                while (i < DGDarAmad.Rows.Count)
                {
                    // Thousands separators are removed before parsing, so "1,200" becomes 1200.
                    // Old_ arrays are indexed by row position and must hold at least as many slots
                    // as the grid has rows.
                    Old_Mbg_DarAmad[i] = Convert.ToDouble(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                    Old_Darsad_Maliyat_DarAmad[i]  = Convert.ToDouble(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim());
                    Old_Mbg_Maliyat_DarAmad[i] = Convert.ToDouble(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim());
                    i++;
                }
                // Only rows whose debit side is account code 110301 in tbl_TarafHesab and whose ID
                // equals the current party count. For example, matching amounts "1,200" and "800"
                // give 2000, shown by N0 as "2,000" in cultures that use comma grouping.
                txtMbg_DarAmad.Text = DGDarAmad.Rows.Cast<DataGridViewRow>().Where(r =>
                        r.Cells["Cd_Moen_DarAmad_Bed"].Value.ToString() == "110301" &&
                        r.Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString() == "tbl_TarafHesab" &&
                        r.Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString() == txtID_tbl_TarafHesab.Text.Trim())
                        .Sum(t => Convert.ToDouble(t.Cells["Mbg_DarAmad1"].Value.ToString().Trim().Replace(",", ""))).ToString("N0");
                txtMbg_Maliyat_DarAmad.Text = DGDarAmad.Rows.Cast<DataGridViewRow>().Where(r =>
                        r.Cells["Cd_Moen_DarAmad_Bed"].Value.ToString() == "110301" &&
                        r.Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString() == "tbl_TarafHesab" &&
                        r.Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString() == txtID_tbl_TarafHesab.Text.Trim())
                        .Sum(t => Convert.ToDouble(t.Cells["Mbg_Maliyat_DarAmad1"].Value.ToString())).ToString("N0");
                // Passing nulls reruns the invoice grid's end-edit logic so the invoice totals
                // pick up these income sums.
                DgFactor_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                txtMbg_DarAmad.Text = "0";
                txtMbg_Maliyat_DarAmad.Text = "0";
                Mablagh = 0d;
                // The invoice totals are still recomputed after the reset, so they reflect zero
                // income rather than stale values.
                DgFactor_CellEndEdit(null, null);
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnAdd_Row_DarAmad_Click(object sender, EventArgs e)
        {
            // A party must be chosen before a row can be added, because the new row's debit side
            // is filled from the party fields.
            if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
            {
                MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                cmbTarafHesab_Factor.Focus();
                cmbTarafHesab_Factor.SelectAll();
            }
            else if (DgFactor.Rows.Count <= 0)
            {
                MsgBox.ShowMessage(0, ".هیچ ردیفی در اقلام فاکتور اضافه نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            else
            {
                // Rows[0] is read without a check, so an account code missing from tbl_Sarfasl
                // throws here.
                dtSearch = s1_class.select_Taransaction(@"select Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                dtSearch1 = sarfasl_class.select(@"select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");
                // The new row starts with amount and percent fields set to "0". Its debit side is
                // the party, and its credit side is the 520207 account.
                DGDarAmad.Rows.Add("",
                     true, dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), txtDev_Code_TarafHesab.Text.Trim(), cmbTarafHesab_Factor.Text.Trim(), "tbl_TarafHesab", txtID_tbl_TarafHesab.Text, "0", "0", "0", dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "", "", "tbl_Sarfasl", dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString(), "", "0");
                // Recalculates totals through the grid's end-edit handler with null arguments.
                DGDarAmad_CellEndEdit(null, null);
            }
        }

        private void btnDel_Row_DarAmad_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow selectedrow = null;
                if (DGDarAmad.Rows.Count > 0)
                {
                    DialogResult result = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The current row is removed only when the dialog returns No.
                    if (result == DialogResult.No)
                    {
                        selectedrow = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index];
                        DGDarAmad.Rows.Remove(selectedrow);
                    }
                    // Totals are recalculated whether or not a row was removed.
                    DGDarAmad_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
