/*
 * On an export-button click, passes the grid dgSarfasl and a Persian and an English title to
 * Export_Excel_Grid.Save.
 */
using System;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Global_Group1
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            EvlaLix.Amaliyat_Maly.Export_Excel_Grid.Save(this, dgSarfasl, "لیست گروه حساب ها", "Group List");
        }
    }
}
