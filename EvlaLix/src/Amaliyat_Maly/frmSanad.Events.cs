using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad
    {
        /// <summary>
        /// The arrow keys are navigation keys; marking them as input keys lets DGS2_KeyDown see them.
        /// </summary>
        private void DGS2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                e.IsInputKey = true;
        }

        /// <summary>
        /// Voucher lines from an Excel file in the sample layout are written as a voucher by
        /// frmImport_Excel_Riz_Asnad.
        /// </summary>
        private void btnImport_Excel_Click(object sender, EventArgs e)
        {
            new frmImport_Excel_Riz_Asnad().ShowDialog();
        }
    }
}
