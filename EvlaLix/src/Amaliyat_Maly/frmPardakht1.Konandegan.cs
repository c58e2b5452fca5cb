using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1
    {
        /// <summary>
        /// Puts the payees' total (the Mbg column, separators removed) in txtSum_mablagh, written
        /// as Check_Haz writes it; empty amount cells count as zero. Called with null arguments after
        /// rows are loaded or removed.
        /// </summary>
        private void dgDaryaft_Konandegan_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double Sum = 0;
                for (int i = 0; i < dgDaryaft_Konandegan.Rows.Count; i++)
                {
                    string Mbg = Convert.ToString(dgDaryaft_Konandegan["Mbg", i].Value).Replace(",", "").Trim();
                    if (Mbg != "") Sum += double.Parse(Mbg);
                }
                txtSum_mablagh.Text = Sum.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgDaryaft_Konandegan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgDaryaft_Konandegan.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dgDaryaft_Konandegan["Mbg", e.RowIndex].ColumnIndex && e.Value != null && e.Value.ToString().Replace(",", "").Trim() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString().Replace(",", "")).ToString("#,##0");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The amount cell takes digits only.
        /// </summary>
        private void dgDaryaft_Konandegan_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= Mbg_KeyPress;
            if (dgDaryaft_Konandegan.CurrentCell.OwningColumn.Name == "Mbg")
                e.Control.KeyPress += Mbg_KeyPress;
        }

        private void Mbg_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Arrow down on the last payee row adds a new row, as the add button does.
        /// </summary>
        private void dgDaryaft_Konandegan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down && dgDaryaft_Konandegan.Rows.Count > 0 && dgDaryaft_Konandegan.CurrentRow.Index == dgDaryaft_Konandegan.Rows.Count - 1)
                btnAdd_Daryaft_Konandegan_Click(null, null);
        }
    }
}
