/*
 * Keyboard handlers for the cheque entry form. Enter moves focus from the account number through
 * the back number, serial, bank, branch and description to the save button. The back-number box
 * accepts only typed digits, and the amount box is reformatted with group separators on every
 * change.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        // Enter moves on through the cheque fields in their tab order, ending on the save button.
        private void TNumber_Hesab_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                TPN.Focus();
        }

        private void TPN_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPress below filters only typed characters, so the paste and cut shortcuts are
            // swallowed here to stop a shortcut from bringing in non-digit text.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Return)
                TSerial_Chek.Focus();
        }

        // The back number is saved as a number, so only digits and Backspace are typed.
        private void TPN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the character. Delete and the arrow keys produce no KeyPress
            // character, so they still work.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TSerial_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbBank_Chek.Focus();
        }

        private void cmbBank_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbBanch_Bank_Chek.Focus();
        }

        private void cmbBanch_Bank_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                TDesc_Chek.Focus();
        }

        private void TDesc_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSave.Focus();
        }

        // Shows the amount with thousands separators, e.g. 1234567 as 1,234,567.
        private void TMablagh_Chek_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning Text raises this handler again; that pass strips the commas just added
                // and yields the same string, so the value settles. The "#,0" format rounds away
                // decimals, so 12.6 becomes 13. Text that is not a number makes double.Parse
                // throw, and the message is shown with the text left as typed.
                if (TMablagh_Chek.Text != string.Empty)
                {
                    TMablagh_Chek.Text = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Replacing Text puts the caret at the start, so it is moved back to the end
                    // and typing can continue.
                    TMablagh_Chek.Select(TMablagh_Chek.TextLength, 0);
                }
                else
                    TMablagh_Chek.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
