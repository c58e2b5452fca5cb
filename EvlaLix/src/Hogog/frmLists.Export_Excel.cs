/*
 * Five Click handlers, one per payroll list grid, each make the same call to
 * AmaliyatKala_Anbar.Export_Excel_Grid.Export. Each call passes this form, the grid, a Persian
 * title and a short Latin name. The handlers differ only in those last three arguments. A new list
 * grid needs its own handler of this shape, wired to its own export button.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Excel export of the payroll lists: each button writes the visible columns of its grid through
    /// Export_Excel_Grid.
    /// </summary>
    public partial class frmLists : Form
    {
        private void btnExport_Excel_Payankar_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgPayankar, "لیست پایان کار", "Payankar");
        }

        private void btnExport_Excel_Eydi_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgEydi, "لیست عیدی", "Eydi");
        }

        private void btnExport_Excel_Mos_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgMos, "لیست مساعده", "Mos");
        }

        private void btnExport_Excel_Moh_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgMoh, "لیست محاسبه حقوق", "Moh");
        }

        private void btnExport_Excel_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgPardakht_Hog, "لیست پرداخت حقوق", "Pardakht_Hog");
        }
    }
}
