/*
 * Two button handlers export the sales grid and the services grid to Excel through
 * Export_Excel_Grid.Save, each passing its own caption and short key.
 */
using System;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan
    {
        private void btnExport_Excel_Forosh_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Save(this, dgForosh, "سامانه مودیان - فاکتورهای فروش", "Forosh");
        }

        private void btnExport_Excel_Forosh_Khed_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Save(this, dgKhed, "سامانه مودیان - فاکتورهای خدمات", "Khedmat");
        }
    }
}
