using System;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmDefine_Project : Form
    {
        // Export button (and Ctrl+E): the grid goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "پروژه های ارسال به تولید سفارشی", "Project");
        }
    }
}
