/*
 * Hands this form's Excel export to a shared grid exporter, passing the file name and sheet name.
 */
using System;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Tafsil1
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            EvlaLix.Amaliyat_Maly.Export_Excel_Grid.Save(this, dgSarfasl, "لیست حساب های تفصیلی", "Tafsil List");
        }
    }
}
