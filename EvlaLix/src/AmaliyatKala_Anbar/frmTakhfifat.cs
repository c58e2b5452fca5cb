/*
 * Collects a discount percentage or amount and passes the chosen action back to the caller through
 * the shared ClassLayer.GlobalVars.Global_Array, then closes. Each action button writes three
 * slots: slot 0 holds the value, slot 1 the kind ("Darsad", "Mablagh", or "0" for deletes), and
 * slot 2 a command code (Sabt1, Sabt2, Sarshekan1, Sarshekan2, Del1, Del2). The caller reads the
 * array after the form closes. Back and Escape close the form without writing, so the array keeps
 * whatever it held before. The text boxes can show comma-grouped digits, so every parse removes
 * commas first.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmTakhfifat : Form
    {
        public frmTakhfifat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies discount 1 only when exactly one of percent or amount is positive. For example,
        /// percent "15" with amount "0" gives ["15","Darsad","Sabt1"], and amount "1,200,000" with
        /// percent "0" gives ["1200000","Mablagh","Sabt1"].
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both values zero or below means nothing to apply. An empty box makes
                // double.Parse throw, and the catch below reports it.
                if (double.Parse(txtDarsad.Text.Replace(",", "")) <= 0 && double.Parse(txtMablagh.Text.Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف یا درصد تخفیف را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Both values are rejected when positive, so slot 0 always holds a single value
                // whose kind slot 1 names.
                if (double.Parse(txtDarsad.Text.Replace(",", "")) > 0 && double.Parse(txtMablagh.Text.Replace(",", "")) > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف و درصد تخفیف هر دو وارد شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // A new array is created only when none exists. An existing array is reused and
                // overwritten. If it has fewer than three elements, the writes throw and the catch
                // reports the error.
                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];

                // The checks above leave exactly one positive value, so exactly one of these two
                // branches runs. The percent is stored as typed: its box allows two characters, so
                // it cannot contain a comma.
                if (double.Parse(txtDarsad.Text.Replace(",", "")) > 0)
                {
                    ClassLayer.GlobalVars.Global_Array[0] = txtDarsad.Text;
                    ClassLayer.GlobalVars.Global_Array[1] = "Darsad";
                }
                // The amount is stored without commas so the caller can parse it directly.
                if (double.Parse(txtMablagh.Text.Replace(",", "")) > 0)
                {
                    ClassLayer.GlobalVars.Global_Array[0] = txtMablagh.Text.Replace(",", "");
                    ClassLayer.GlobalVars.Global_Array[1] = "Mablagh";
                }
                // The command code tells the caller which discount column to fill.
                ClassLayer.GlobalVars.Global_Array[2] = "Sabt1";

                this.Close();
            }
            catch (Exception ex)
            {
                // Parse failures land here and the form stays open, so the user can correct the
                // input.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same validation and slots as btnSave_Click, but the command code is "Sabt2", which
        /// targets discount 2.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            try
            {
                if (double.Parse(txtDarsad.Text.Replace(",", "")) <= 0 && double.Parse(txtMablagh.Text.Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف یا درصد تخفیف را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (double.Parse(txtDarsad.Text.Replace(",", "")) > 0 && double.Parse(txtMablagh.Text.Replace(",", "")) > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف و درصد تخفیف هر دو وارد شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];

                if (double.Parse(txtDarsad.Text.Replace(",", "")) > 0)
                {
                    ClassLayer.GlobalVars.Global_Array[0] = txtDarsad.Text;
                    ClassLayer.GlobalVars.Global_Array[1] = "Darsad";
                }
                if (double.Parse(txtMablagh.Text.Replace(",", "")) > 0)
                {
                    ClassLayer.GlobalVars.Global_Array[0] = txtMablagh.Text.Replace(",", "");
                    ClassLayer.GlobalVars.Global_Array[1] = "Mablagh";
                }
                ClassLayer.GlobalVars.Global_Array[2] = "Sabt2";

                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Spreads the entered amount over discount 1 of all rows. The percent box is ignored, and
        /// only a positive amount is accepted. For example, "500,000" gives
        /// ["500000","Mablagh","Sarshekan1"].
        /// </summary>
        private void btnSarshekan1_Click(object sender, EventArgs e)
        {
            try
            {
                if (double.Parse(txtMablagh.Text.Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];
                ClassLayer.GlobalVars.Global_Array[0] = txtMablagh.Text.Replace(",", "");
                ClassLayer.GlobalVars.Global_Array[1] = "Mablagh";
                ClassLayer.GlobalVars.Global_Array[2] = "Sarshekan1";

                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same as btnSarshekan1_Click, but with the code "Sarshekan2", which targets discount 2.
        /// </summary>
        private void btnSarshekan2_Click(object sender, EventArgs e)
        {
            try
            {
                if (double.Parse(txtMablagh.Text.Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ تخفیف را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];
                ClassLayer.GlobalVars.Global_Array[0] = txtMablagh.Text.Replace(",", "");
                ClassLayer.GlobalVars.Global_Array[1] = "Mablagh";
                ClassLayer.GlobalVars.Global_Array[2] = "Sarshekan2";

                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Clears discount 1 on all rows without reading either text box. The value and kind slots
        /// are set to "0", and the code is "Del1".
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];

                ClassLayer.GlobalVars.Global_Array[0] = "0";
                ClassLayer.GlobalVars.Global_Array[1] = "0";
                ClassLayer.GlobalVars.Global_Array[2] = "Del1";
                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Clears discount 2 on all rows in the same way, with the code "Del2".
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClassLayer.GlobalVars.Global_Array == null || ClassLayer.GlobalVars.Global_Array.Length == 0)
                    ClassLayer.GlobalVars.Global_Array = new string[3];

                ClassLayer.GlobalVars.Global_Array[0] = "0";
                ClassLayer.GlobalVars.Global_Array[1] = "0";
                ClassLayer.GlobalVars.Global_Array[2] = "Del2";
                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Closes without touching the shared array, so the caller sees its earlier contents.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves from the percent box to the amount box.
        /// </summary>
        private void txtDarsad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtMablagh.Focus();
        }

        /// <summary>
        /// Enter moves focus to the discount 1 apply button, so the next Enter presses it.
        /// </summary>
        private void txtMablagh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSave.Focus();
        }

        /// <summary>
        /// KeyPreview is set, so the form receives Escape even while a text box has focus. Escape
        /// closes the form without writing a result.
        /// </summary>
        private void frmTakhfifat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
