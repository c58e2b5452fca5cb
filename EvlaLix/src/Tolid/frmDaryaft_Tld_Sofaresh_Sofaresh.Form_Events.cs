/*
 * Handles this form's interface events: the attachment and voucher dialogs, closing, row numbering
 * and number formatting for the dgFactor, dgMavad and dgHaz grids, keyboard shortcuts, and a save
 * prompt when the form closes. The key handler calls the button handlers directly with null
 * arguments. On close, the code reads two string flags, Save_Final_Factor and
 * Close_This_Page_Without_Update, to decide whether to ask the user, save, or cancel the close. It
 * checks Save_Final_Factor again after calling btnSave_Click to see whether the save worked.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using ClassLayer;
using DataLayer;
using DevComponents.DotNetBar;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Amaliyat_Maly;
using CrystalDecisions.Windows.Forms;
using DorlaRex;
using System.Drawing.Printing;
using FarsiMessageBox;
namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_Tld_Sofaresh_Sofaresh : Form
    {
        private void btnPeyvast_Click(object Daryafter, EventArgs e)
        {
            new frmPeyvast_Factor(ID_tbl_Daryaft_Tld_Sofaresh1, "tbl_Daryaft_Tld_Sofaresh").ShowDialog();
        }
      
        private void btnSanad_Click(object sender, EventArgs e)
        {
            // The voucher dialog opens only when a record is loaded, meaning the ID is nonzero. It
            // receives Variable_ID_tbl_S1, not that ID.
            if (ID_tbl_Daryaft_Tld_Sofaresh1 != 0)
                new frmSanad(Variable_ID_tbl_S1, "frmDaryaft_Tld_Sofaresh", "").ShowDialog();
        }      

        #region رخداد های فرم- ازقبیل ، ناوبری، بستن و...

        private void btnBack_Click(object Daryafter, EventArgs e)
        {
            Close();
        }

        private void dgFactor_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {            
            // Each formatting pass writes a 1-based row number into the first column, so row index
            // 4 shows 5.
            dgFactor.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == dgFactor["J_F_Kh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgFactor["J_Hz_F_Kh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgFactor["Tkh_A_F_Kh", e.RowIndex].ColumnIndex) 
            {
                // Null or empty cells are left unchanged. Text that is not numeric makes
                // double.Parse throw. The format "#,##0" rounds to a whole number with group
                // separators, so 1234567.6 becomes "1,234,568".
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        private void dgMavad_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {          
            dgMavad.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (e.ColumnIndex == dgMavad["V_Asl", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgMavad["V_Fare", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgMavad["Tedad", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgMavad["Mnd_Kala", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgMavad["Drsd_Afzayesh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["Drsd_Kahesh", e.RowIndex].ColumnIndex )
            {
                // The format "0.####" keeps up to four decimals and drops trailing zeros, so
                // 2.50000 becomes "2.5" and 1.234567 becomes "1.2346".
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
            }
            // Unit and total amounts are shown as rounded whole numbers with group separators, the
            // same format as the dgFactor amounts.
            if ( e.ColumnIndex == dgMavad["Fi_Sadere", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["Mablagh_Sadere", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        private void dgHaz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgHaz.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // Only the Mblg_Bed column is reformatted in this grid.
            if (e.ColumnIndex == dgHaz["Mblg_Bed", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value =double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }


        private void frmDaryaft_Tld_Sofaresh_Sofaresh_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the save handler only while the save button is enabled, so the shortcut
            // cannot save when the button could not.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
            {
                btnSave_Click(null, null);
            }
         

            if (ModifierKeys == Keys.F3)
            {
                btnSanad_Click(null, null);
            }
            if (ModifierKeys == Keys.F8 && btnSave.Enabled == true)
            {
                btnPeyvast_Click(null, null);
            }
            // Escape goes through Close, so the FormClosing prompt below still runs.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmDaryaft_Tld_Sofaresh_Sofaresh_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared attachment table in GlobalVars is released when this form closes.
            if (GlobalVars.dtPeyvast_Factors != null) { GlobalVars.dtPeyvast_Factors.Dispose(); GlobalVars.dtPeyvast_Factors.Clear(); }
        }

        private void frmDaryaft_Tld_Sofaresh_Sofaresh_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {                
                // The prompt appears only when a record is loaded and Save_Final_Factor still
                // reads "Not_Saved".
                if (ID_tbl_Daryaft_Tld_Sofaresh1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                        // When this flag is set, the form closes without asking.
                        if (Close_This_Page_Without_Update == "Close_Without_Update")
                        {
                            return;
                        }
                        else
                        {
                            // In this code, a Cancel result means save, Yes cancels the close, and
                            // No lets the form close without saving.
                            var msg_Is_Save_Factor = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات دریافت تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                            if (msg_Is_Save_Factor == DialogResult.Cancel)
                            {
                                // btnSave_Click is expected to change Save_Final_Factor. If it
                                // still reads "Not_Saved", the close is cancelled so the edits
                                // remain on screen.
                                btnSave_Click(null, null);
                                if (Save_Final_Factor == "Is_Saved")
                                {

                                }
                                else if (Save_Final_Factor == "Not_Saved")
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else if (msg_Is_Save_Factor == DialogResult.Yes)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else if (msg_Is_Save_Factor == DialogResult.No)
                            {


                            }

                        }                       
                }
            }
            catch (Exception exp)
            {
                // Any exception is shown to the user. e.Cancel is not set here, so the close
                // continues unless it was cancelled earlier.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
