using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        // Export buttons (and Ctrl+E): the grid of each tab goes to an Excel file.
        private void btnExport_Excel_PKharid_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgPKharid, "لیست پیش فاکتورهای خرید", "PKharid");
        }

        private void btnExport_Excel_Kharid_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgKharid, "لیست فاکتورهای خرید", "Kharid");
        }

        private void btnExport_Excel_BKharid_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgBKharid, "لیست فاکتورهای برگشت از خرید", "BKharid");
        }

        private void btnExport_Excel_TKharid_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgTKharid, "لیست فاکتورهای خرید تعلیقی", "TKharid");
        }
    }
}
