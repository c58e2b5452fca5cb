using System;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    /// <summary>
    /// Excel export of the daily visit plan and the visits made: each button writes the visible columns of its grid through
    /// Export_Excel_Grid.
    /// </summary>
    public partial class frmToVisit_Branch_Per_Partner_Daily : Form
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست مسیر ویزیت", "ToVisit");
        }

        private void btnExport_Excel_Visited_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgVisited, "لیست ویزیت شده", "Visited");
        }
    }
}
