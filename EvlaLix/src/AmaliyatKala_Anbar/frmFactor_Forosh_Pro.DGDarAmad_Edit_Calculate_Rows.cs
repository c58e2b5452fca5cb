/*
 * Keeps the income grid DGDarAmad on the sales invoice form in step with the invoice. Editing in
 * columns 7 and 8 is filtered through a digit-only key handler, and column 9 gets its own handler.
 * The add and delete buttons change rows and then re-run DGDarAmad_CellEndEdit.
 * Calculate_DGDarAmad copies each row's amounts into the Old_ arrays and totals the rows that bill
 * the invoice's own party. It then writes those totals to the text boxes and calls
 * DgFactor_CellEndEdit so the invoice figures are recomputed.
 */
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        private void DGDarAmad_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox across cells, so both handlers are removed
            // first. Without this, handlers would pile up, and a column outside 7–9 would keep the
            // previous column's filter.
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress_DarAmad);
            e.Control.KeyPress -= new KeyPressEventHandler(Column_KeyPress_DarAmad1);
            if (DGDarAmad.CurrentCell.ColumnIndex == 7 || DGDarAmad.CurrentCell.ColumnIndex == 8)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress_DarAmad);
            }
            if (DGDarAmad.CurrentCell.ColumnIndex == 9)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(Column_KeyPress_DarAmad1);
            }
        }
        private void Column_KeyPress_DarAmad(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace still pass, so only printable non-digits are
            // swallowed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
        private void Column_KeyPress_DarAmad1(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && !Char.IsDigit('/'))
                e.Handled = true;
        }
        void Calculate_DGDarAmad()
        {
            try
            {
                // Totals are reset before any parsing, so a thrown parse still leaves zeros behind
                // rather than stale sums.
                txtMbg_DarAmad.Text = "0";
                txtMbg_Maliyat_DarAmad.Text = "0";
                txtSayer_DarAmad.Text = "0";
                Mablagh = 0;
                // The row sums are skipped when the grid is empty or the invoice total in
                // TCount_Kol_Mablagh2 is not positive; in that case only the program amount
                // carries into txtSayer_DarAmad.
                if (!(DGDarAmad.Rows.Count > 0 && double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) > 0))
                {
                    txtSayer_DarAmad.Text = txtMbg_DarAmad_Barname.Text.Trim();
                    return;
                }
                else
                {
                    // Snapshots every row's amount, tax percent and tax amount by row index. This
                    // uses the form-level counter i and the Old_ arrays, which must have at least
                    // as many slots as there are rows. An empty cell makes double.Parse throw, and
                    // the catch below handles it.
                    for (i = 0; i < DGDarAmad.Rows.Count; i++)
                    {
                        Old_Mbg_DarAmad[i] = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        Old_Darsad_Maliyat_DarAmad[i] = double.Parse(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim());
                        Old_Mbg_Maliyat_DarAmad[i] = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim());
                    }
                    // Sums only rows whose debit side is code 110301 in tbl_TarafHesab with the
                    // current party's ID, formatted with thousands separators. For example,
                    // matching rows of 1000 and 1500 give "2,500".
                    txtMbg_DarAmad.Text = (from DataGridViewRow r in DGDarAmad.Rows where r.Cells["Cd_Moen_DarAmad_Bed"].Value.ToString() == "110301" where r.Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString() == "tbl_TarafHesab" where r.Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString() == txtID_tbl_TarafHesab.Text.Trim() select double.Parse(r.Cells["Mbg_DarAmad1"].Value.ToString())).Sum().ToString("N0");
                    txtMbg_Maliyat_DarAmad.Text = (from DataGridViewRow r in DGDarAmad.Rows where r.Cells["Cd_Moen_DarAmad_Bed"].Value.ToString() == "110301" where r.Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString() == "tbl_TarafHesab" where r.Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString() == txtID_tbl_TarafHesab.Text.Trim() select double.Parse(r.Cells["Mbg_Maliyat_DarAmad1"].Value.ToString())).Sum().ToString("N0");
                    // Strips the separators back out before adding. For example, a program amount
                    // of "1,000" plus "2,500" gives "3500", written without N0 formatting.
                    txtSayer_DarAmad.Text = (double.Parse(txtMbg_DarAmad_Barname.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_DarAmad.Text.Trim().Replace(",", ""))).ToString();
                    // Passing nulls reuses the invoice grid's end-edit handler purely to recompute
                    // the invoice with the new income figures.
                    DgFactor_CellEndEdit(null, null);
                }
            }
            catch (Exception e)
            {
                // On any failure, the income totals fall back to zero and the invoice is still
                // recomputed before the message is shown.
                txtMbg_DarAmad.Text = "0";
                txtMbg_Maliyat_DarAmad.Text = "0";
                Mablagh = 0;
                DgFactor_CellEndEdit(null, null);
                MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnAdd_Row_DarAmad_Click(object sender, EventArgs e)
        {
            // A party must be chosen first, because every new row is keyed to txtID_tbl_TarafHesab
            // and the totals above match on it.
            if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
            {
                MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                cmbTarafHesab_Factor.Focus();
                cmbTarafHesab_Factor.SelectAll();
                return;
            }
            if (!(DgFactor.Rows.Count > 0))
            {
                MsgBox.ShowMessage(0, ".هیچ ردیفی در اقلام فاکتور اضافه نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // Fetches the accounts with codes 110301 and 520207. Their first rows fill the debit
            // and credit sides of the new row.
            dtSearch = factor_Forosh_class.select_Taransaction("select Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
            dtSearch1 = sarfasl_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");
            // Adds a row whose debit side is the current party in tbl_TarafHesab and whose credit
            // side is the 520207 account in tbl_Sarfasl. The three amount cells start at "0", so
            // the row adds nothing to the totals until it is edited.
            DGDarAmad.Rows.Add("", true, dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), txtDev_Code_TarafHesab.Text.Trim(), cmbTarafHesab_Factor.Text.Trim(), "tbl_TarafHesab", txtID_tbl_TarafHesab.Text, "0", "0", "0", dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "", "", "tbl_Sarfasl", dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString(), "", "0");
            // Re-runs the income grid's end-edit logic so the added row is taken into account
            // immediately.
            DGDarAmad_CellEndEdit(null, null);
        }
        private void btnDel_Row_DarAmad_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(DGDarAmad.Rows.Count > 0)) return;
                DialogResult result = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    // Removes the row under the grid's current cursor, not necessarily a selected
                    // one.
                    DataGridViewRow row = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index];
                    DGDarAmad.Rows.Remove(row);
                }
                // Runs after either answer, so the income figures are refreshed whether or not a
                // row was removed.
                DGDarAmad_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
