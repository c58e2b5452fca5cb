/*
 * Supplies the report form's row numbers, hover hints, keyboard shortcuts and teardown for its
 * four invoice grids (sales and purchases, each in two forms). Each grid numbers its rows while
 * its cells are formatted, so the numbers follow the rows' current order. Closing runs in two
 * steps: FormClosing detaches the grids from their tables, and FormClosed then disposes those
 * tables and dtSearch.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl
    {
        #region Row numbers
        /// <summary>
        /// CellFormatting fires each time a cell is painted, so the number is rewritten from the
        /// row's current index after sorting, filtering or removal; row index 0 shows 1, index 4
        /// shows 5.
        /// </summary>
        private void dgVForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgVForosh["ClmRadif_dgVForosh", e.RowIndex].Value = e.RowIndex + 1;
        }

        private void dgDForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgDForosh["ClmRadif_dgDForosh", e.RowIndex].Value = e.RowIndex + 1;
        }

        private void dgVKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgVKharid["ClmRadif_dgVKharid", e.RowIndex].Value = e.RowIndex + 1;
        }

        private void dgDKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgDKharid["ClmRadif_dgDKharid", e.RowIndex].Value = e.RowIndex + 1;
        }
        #endregion

        #region Tool tips
        /// <summary>
        /// The four "پنج درصد" check boxes show one shared message, and the four send check boxes
        /// below share another; a new grid's boxes need their own handlers.
        /// </summary>
        private void chkPanj_Darsad_VForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("علامت گذاری فاکتورهایی که مبلغ آنها از مبلغ تجمیع فاکتورها بیشتر نیست", chkPanj_Darsad_VForosh);
        }

        private void chkPanj_Darsad_DForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("علامت گذاری فاکتورهایی که مبلغ آنها از مبلغ تجمیع فاکتورها بیشتر نیست", chkPanj_Darsad_DForosh);
        }

        private void chkPanj_Darsad_VKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("علامت گذاری فاکتورهایی که مبلغ آنها از مبلغ تجمیع فاکتورها بیشتر نیست", chkPanj_Darsad_VKharid);
        }

        private void chkPanj_Darsad_DKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("علامت گذاری فاکتورهایی که مبلغ آنها از مبلغ تجمیع فاکتورها بیشتر نیست", chkPanj_Darsad_DKharid);
        }

        private void chkSend_VForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه فاکتورها جهت ارسال", chkSend_VForosh);
        }

        private void chkSend_DForosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه فاکتورها جهت ارسال", chkSend_DForosh);
        }

        private void chkSend_VKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه فاکتورها جهت ارسال", chkSend_VKharid);
        }

        private void chkSend_DKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه فاکتورها جهت ارسال", chkSend_DKharid);
        }

        private void btnSelect_Access_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب فایل اکسس (mdb) نرم افزار گزارشات فصلی", btnSelect_Access);
        }
        #endregion

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The keys that the buttons name: F3 shows the invoices, Ctrl+S sends them, Esc closes.
        /// </summary>
        private void frmReport_Fasl_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys is read when the key arrives, so Ctrl must be the only modifier held:
            // Ctrl+S sends, while Ctrl+Shift+S does nothing. F3 is tested first and Escape last,
            // and a disabled button blocks its key.
            if (e.KeyCode == Keys.F3 && btnShow.Enabled) btnShow_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSend.Enabled) btnSend_Click(null, null);
            else if (e.KeyCode == Keys.Escape) btnBack_Click(null, null);
        }

        /// <summary>
        /// The grids let go of their tables before FormClosed disposes them, as btnNew_Click does.
        /// </summary>
        private void frmReport_Fasl_FormClosing(object sender, FormClosingEventArgs e)
        {
            dgDKharid.DataSource = null; dgVKharid.DataSource = null; dgDForosh.DataSource = null; dgVForosh.DataSource = null;
        }

        private void frmReport_Fasl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each table is disposed only after FormClosing has set every grid's DataSource to
            // null, so no grid still holds a disposed table while the form closes.
            dtDKharid.Dispose(); dtVKharid.Dispose(); dtDForosh.Dispose(); dtVForosh.Dispose(); dtSearch.Dispose();
        }
    }
}
