using System;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Anbar_Gardany : Form
    {
        // Export button (and Ctrl+E): the grid goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست انبار گردانی", "Anbar_Gardany");
        }
    }
}
