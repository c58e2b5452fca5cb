using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest_List1 : Form
    {
        // Export buttons (and Ctrl+E): the grid of each tab goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Export(this, dgGest, "لیست اقساط", "Gest");
        }
    }
}
