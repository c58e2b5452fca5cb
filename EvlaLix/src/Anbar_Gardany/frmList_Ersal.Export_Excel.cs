using System;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Ersal : Form
    {
        // Export button (and Ctrl+E): the grid goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست ارسال کالاها", "Ersal");
        }

        // The import button opens the screen that reads voucher rows from an Excel file.
        private void btnImport_Excel_Riz_Asnad_Click(object sender, EventArgs e)
        {
            new Amaliyat_Maly.frmImport_Excel_Riz_Asnad().ShowDialog();
        }
    }
}
