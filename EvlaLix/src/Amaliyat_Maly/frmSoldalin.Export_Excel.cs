using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin
    {
        /// <summary>
        /// Exports the grid of the tab that is open (group, koll, moein, tafsil or voucher level).
        /// </summary>
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            DataGridView grid = tabControl2.SelectedTab.Controls.OfType<DataGridView>().FirstOrDefault();
            if (grid != null)
                Export_Excel_Grid.Save(this, grid, "تراز آزمایشی - " + tabControl2.SelectedTab.Text, "Soldalin");
        }
    }
}
