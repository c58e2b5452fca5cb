using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmManage_TarafHesab : Form
    {
        // Export button (and Ctrl+E): the list in the grid goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, dgTarafHesab, "لیست طرف حساب ها", "TarafHesab");
        }
    }
}
