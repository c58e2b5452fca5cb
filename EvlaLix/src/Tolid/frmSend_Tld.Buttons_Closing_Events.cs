/*
 * Handles this form's buttons, keyboard shortcuts, closing logic and description lookup. Shortcut
 * keys call the same click handlers as the buttons. Escape and the back button go through Close,
 * so FormClosing decides whether to save, stay open or close while a loaded record
 * (ID_tbl_Send_Tld1 nonzero) is still flagged "Not_Saved". State passes through string flags on
 * the form and through GlobalVars fields that carry text to and from the search dialog.
 */
using EvlaLix.Amaliyat_Maly;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld : Form
    {
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            (new frmPeyvast_Factor(ID_tbl_Send_Tld1, "tbl_Send_Tld")).ShowDialog();
        }

        private void btnSanad_Click(object sender, EventArgs e)
        {
            // The guard checks ID_tbl_Send_Tld1, but the dialog is opened with Variable_ID_tbl_S1.
            if (ID_tbl_Send_Tld1 != 0)
                (new frmSanad(Variable_ID_tbl_S1, "frmSend_Tld", "")).ShowDialog();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSend_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S and F8 work only while btnSave is enabled. F3 has no such check, since
            // btnSanad_Click does its own ID test.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (e.KeyCode == Keys.F3)
                btnSanad_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnSave.Enabled)
                btnPeyvast_Click(null, null);
            // Escape goes through Close, so the FormClosing checks still run.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmSend_Tld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ID_tbl_Send_Tld1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    // This flag lets code close the form with no prompt and no save.
                    if (Close_This_Page_Without_Update == "Close_Without_Update")
                        return;

                    DialogResult btn = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ارسال تولید جاری ثبت گردد، سند ارسال به تولید بازنویسی مجدد نخواهد شد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                    // A Cancel result calls the save handler. The form stays open only if the save
                    // left the flag at "Not_Saved".
                    if (btn == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);

                        if (Save_Final_Factor == "Is_Saved")
                        {

                        }
                        else
                            if (Save_Final_Factor == "Not_Saved")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    // A Yes result always cancels the close. A No result lets the form close
                    // without saving.
                    if (btn == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (btn == DialogResult.No)
                    {

                    }
                }
            }
            catch (Exception error)
            {
                // Any exception is shown to the user, and the close goes ahead unless e.Cancel was
                // already set.
                MsgBox.ShowMessage(0, error.Message, "خطا", "تایید");
            }
        }

        private void frmSend_Tld_FormClosed(object sender, FormClosedEventArgs e)
        {
            //dar edameh har chizi k datatabeli namayesh dade shode dar formhay ghbly gerefte shode va pak shode ast

            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors.Clear();
            }
        }

        private void txtDt_Send_Tld_Leave(object sender, EventArgs e)
        {
            // Leaving the date box reloads the item quantities for the date entered.
            Load_Mnd_Kala();
        }

        private void txtDc_Send_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Two Space presses in a row open the description search. The first press only sets
            // the flag, and any other key clears it.
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_Send_Tld_Descript_KeyDown == "Space")
                {
                    // The current text goes to the dialog through a GlobalVars field, and the same
                    // field carries the chosen value back.
                    GlobalVars.Global_Name_Hesab_Sarfasl = txtDc_Send_Tld.Text.Trim();
                    frmSearch_Select_Descript frm = new frmSearch_Select_Descript("tbl_Send_Tld");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();

                    txtDc_Send_Tld.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    tbl_Send_Tld_Descript_KeyDown = "";
                }
                else
                    tbl_Send_Tld_Descript_KeyDown = "Space";
            }
            else
                tbl_Send_Tld_Descript_KeyDown = "";

        }

        private void txtDc_Send_Tld_Leave(object sender, EventArgs e)
        {
            // Clearing the flag on leave means a Space typed after coming back into the box counts
            // as a first press again.
            tbl_Send_Tld_Descript_KeyDown = "";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components before the base Form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
