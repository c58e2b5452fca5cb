/*
 * Three handlers that differ only in which tab's grid they pass (pre-invoices, invoices or
 * returns), the title text and a short key. Each passes this form as the first argument.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {
        // Export buttons (and Ctrl+E): the grid of each tab goes to an Excel file.
        private void btnExport_Excel_PForosh_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgPForosh, "لیست پیش فاکتورهای فروش خدمات", "PForosh");
        }

        private void btnExport_Excel_Forosh_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgForosh, "لیست فاکتورهای فروش خدمات", "Forosh");
        }

        private void btnExport_Excel_BForosh_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgBForosh, "لیست فاکتورهای برگشت از فروش خدمات", "BForosh");
        }
    }
}
