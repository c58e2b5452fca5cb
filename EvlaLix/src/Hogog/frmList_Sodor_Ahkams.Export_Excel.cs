using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Excel export of the staff decree list: each button writes the visible columns of its grid through
    /// Export_Excel_Grid.
    /// </summary>
    public partial class frmList_Sodor_Ahkam : Form
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست احکام پرسنلی", "Ahkam");
        }
    }
}
