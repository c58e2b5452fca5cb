/*
 * Each handler passes the form, one tab's grid, a Persian sheet title and a Latin name to the
 * shared Amaliyat_Maly.Export_Excel_Grid.Save, so every tab's list is exported the same way.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        // Export buttons (and Ctrl+E): the grid of each tab goes to an Excel file.
        private void btnExport_Excel_Bank_Click(object sender, EventArgs e)
        {
            // The handlers never read sender or e, so they can also be called directly with nulls.
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGBank, "لیست بانک", "Bank");
        }

        private void btnExport_Excel_Banch_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGBanch, "لیست شعب بانک ها", "BanchBank");
        }

        private void btnExport_Excel_Type_Hesab_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGType_Hesab, "لیست نوع حساب ها", "TypeHesab");
        }

        private void btnExport_Excel_Hesab_Click(object sender, EventArgs e)
        {
            Amaliyat_Maly.Export_Excel_Grid.Save(this, DGHesab, "لیست حساب ها", "Hesab");
        }
    }
}
