/*
 * Handles the save, attach, voucher, print and close actions of the single-stage production form,
 * plus the Enter-key focus chain between its fields. The save path runs three input checks,
 * reloads the production account settings, then inserts or updates depending on whether the record
 * already has an ID. Save_Final_Factor is the shared flag between saving and closing: a failed
 * save sets it to Not_Saved, and FormClosing reads it to decide whether to prompt. Keyboard
 * shortcuts reuse the click handlers by calling them with null arguments.
 */
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Reports;
using EvlaLix.Search_Select;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Each check returns false to stop the save; the cursor is reset before returning
                // because the finally-less try would otherwise leave the wait cursor showing.
                if (!Check_TextBoxs()) { Cursor = Cursors.Default; return; }
                if (!Check_Mnd_Kala()) { Cursor = Cursors.Default; return; }

                Cursor = Cursors.WaitCursor;
                if (!Check_Haz()) { Cursor = Cursors.Default; return; }

                Cursor = Cursors.WaitCursor;
                // Settings are reloaded on every save rather than cached, so changes made on the
                // settings form take effect without reopening this form.
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Tld", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                // Both the work-in-progress and the wage account IDs must be set; an empty string
                // or "0" in either column aborts the save with a message.
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "0")
                { FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت تولید امکانپذیر نمی باشد، حساب های تولید را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Cursor = Cursors.Default; return; }

                Cursor = Cursors.WaitCursor;
                // An ID of zero or below means the record has not been stored yet, so it is
                // inserted; any positive ID is updated in place.
                if (ID_tbl_TK_Tld1 <= 0)
                    Savee();
                else
                    Updatee();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Marking the record as not saved makes the closing handler ask about pending
                // changes instead of closing silently.
                Save_Final_Factor = "Not_Saved";
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // The attachment dialog is keyed by the current record ID, which is zero for a record
            // not yet saved.
            new frmPeyvast_Factor(ID_tbl_TK_Tld1, "tbl_Send_Tld").ShowDialog();
        }

        private void btnSanad_Click(object sender, EventArgs e)
        {
            // The voucher dialog opens only once the record has an ID, and it is given the linked
            // voucher ID rather than the production ID.
            if (ID_tbl_TK_Tld1 != 0)
                new frmSanad(Variable_ID_tbl_S1, "frmSend_Tld", "").ShowDialog();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void frmTolid_Tak_Marhale_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal exactly Control, so Ctrl+Shift+S does not save; both Ctrl+S
            // and F8 do nothing while the save button is disabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (e.KeyCode == Keys.F3) btnSanad_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnSave.Enabled) btnPeyvast_Click(null, null);
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmTolid_Tak_Marhale_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The prompt appears only for a stored record whose last save attempt did not
                // succeed.
                if (ID_tbl_TK_Tld1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    // This flag lets other code close the form without the save prompt.
                    if (Close_This_Page_Without_Update == "Close_Without_Update") return;
                    DialogResult Ass = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات تولید تک مرحله جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // Cancel runs the save and keeps the form open if it leaves Not_Saved; No
                    // closes without saving; only Yes cancels the close without saving.
                    if (Ass == DialogResult.Cancel) { btnSave_Click(null, null); if (Save_Final_Factor == "Is_Saved") { } else if (Save_Final_Factor == "Not_Saved") { e.Cancel = true; return; } }
                    else if (Ass == DialogResult.Yes) { e.Cancel = true; return; }
                    else if (Ass == DialogResult.No) { return; }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmTolid_Tak_Marhale_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dtPeyvast_Factors != null) { dtPeyvast_Factors.Dispose(); dtPeyvast_Factors.Clear(); }
            dtOld_TK_Tolid.Dispose();
            dt_Old_Update.Dispose();
            dt_Old_S.Dispose();
            dt_Old_Haz.Dispose();
            dtAnbar_Product.Dispose();
            dtKhat.Dispose();
            dtFormol_Tolid.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtSetting_Hesab.Dispose();
        }

        #region Print
        /// <summary>
        /// The index selects the report layout; any value other than 1 or 2 still queries the data
        /// but opens no report.
        /// </summary>
        private void Printt(int indexx)
        {
            try
            {
                // An unsaved record has nothing to print, so the method returns before querying.
                if (ID_tbl_TK_Tld1 <= 0) { return; }
                // The record ID is appended to the filter text, so the query returns only this
                // production record within the current fiscal year.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Print_Tld", 0, Global_ID_tbl_SalMaly, " AND tbl_TK_Tld.ID_tbl_TK_Tld=" + ID_tbl_TK_Tld1, "frmTolid_Tak_Marhale");
                if (indexx == 1)
                    new frmReport_Factor(dtSearch, "چاپ تولید تک مرحله", "", "", "Tolid_TakMarhale").ShowDialog();
                else if (indexx == 2)
                    new frmReport_Factor(dtSearch, "چاپ تولید تک مرحله", "", "", "Tolid_TakMarhale1").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        #endregion





        #region tbl_TK_Tld

        private void txtNumber_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus along a fixed field order, from number to date to production line
            // to description to product.
            if (e.KeyCode == Keys.Return) txtDt_TK_Tld.Focus();
        }

        private void txtDt_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) cmbKhat_Tld.Focus();
        }

        private void cmbKhat_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtDc_TK_Tld.Focus();
        }

        

        private void txtDc_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Clearing the flag here stops a Space pressed before Enter from counting toward
                // the double-Space search.
                tbl_TK_Tld_Descript_KeyDown = "";
                cmbName_Kala_Product.Focus();
            }
            // Two consecutive Space presses open the description search. The first press arms the
            // flag, the second opens the dialog, and any other key disarms it. For example, Space,
            // A, Space does not open the search.
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_TK_Tld_Descript_KeyDown == "Space")
                {
                    // The shared global carries the typed text into the search dialog and carries
                    // the chosen description back out after the dialog closes.
                    Global_Name_Hesab_Sarfasl = txtDc_TK_Tld.Text.Trim();
                    var fsb = new frmSearch_Select_Descript("tbl_TK_Tld");
                    fsb.StartPosition = FormStartPosition.CenterParent;
                    fsb.ShowDialog();
                    txtDc_TK_Tld.Text = Global_Name_Hesab_Sarfasl;
                    tbl_TK_Tld_Descript_KeyDown = "";
                }
                else { tbl_TK_Tld_Descript_KeyDown = "Space"; }
            }
            else { tbl_TK_Tld_Descript_KeyDown = ""; }
        }

        private void txtDc_TK_Tld_Leave(object sender, EventArgs e)
        {
            // Leaving the field disarms a pending first Space, so returning later needs two fresh
            // presses.
            tbl_TK_Tld_Descript_KeyDown = "";
        }

        #endregion
        //----------------------------------------------------------------------------
        #region Anbar_Product

        private void cmbAnbar_Product_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CmbVahed.SelectAll();
                CmbVahed.Focus();
            }
        }

        private void CmbVahed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtV_Asl_TK_Tld.Focus();
            }
        }

        private void txtV_Asl_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtTedad_TK_Tld.Focus();
        }

        private void txtTedad_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtV_Fare_TK_Tld.Focus();
        }

        private void txtV_Fare_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) txtTedad1_TK_Tld.Focus();
        }

        private void txtTedad1_TK_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) chkMohasebe_Tedad_Mavad.Focus();
        }

        private void chkMohasebe_Tedad_Mavad_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key, not only Enter, moves focus into the grid when it has rows. Focus lands on
            // column 1 of the first row.
            if (dg.Rows.Count > 0)
            {
                dg.Focus();
                dg.CurrentCell = dg[1, 0];
            }
        }

        private void chkMohasebe_Tedad_Mavad_CheckedChanged(object sender, EventArgs e)
        {
            // The grid's end-edit handler is reused here with null for both arguments, so toggling
            // the checkbox runs the same logic as finishing a cell edit.
            dg_CellEndEdit(null, null);
        }

        #endregion
        //----------------------------------------------------------------------------
        #region tbl_TK_Tld_Haz

        private void rdoHaz1_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons are kept exclusive by hand. Unchecking the other one raises
            // its own CheckedChanged, which does nothing because its Checked value is then false.
            if (rdoHaz1.Checked) rdoHaz2.Checked = false;

        }

        private void rdoHaz2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoHaz2.Checked) rdoHaz1.Checked = false;

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base call runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
