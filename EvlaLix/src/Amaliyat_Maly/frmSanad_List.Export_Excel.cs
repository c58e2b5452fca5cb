using System;
using System.Data;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad_List
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Save(this, DGS1, "لیست اسناد حسابداری", "Asnad");
        }

        /// <summary>
        /// Exports the lines of the vouchers that the current search selects, in the column order that
        /// frmImport_Excel_Riz_Asnad reads back (moein code, detail code, description, debit, credit),
        /// followed by the voucher number and date.
        /// </summary>
        private void btnExport_Excel_Riz_Asnad_Click(object sender, EventArgs e)
        {
            DataTable dtRiz = s1_class.select("select tbl_S2.Code_HsMt_S2, tbl_S2.Code_Hst_S2, tbl_S2.Desc_S2, tbl_S2.Bedehkar_S2, tbl_S2.Bestankar_S2, tbl_S1.Number_S1, tbl_S1.Date_S1 " +
                "from tbl_S1 inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 and tbl_S1.ID_tbl_SalMaly=tbl_S2.ID_tbl_SalMaly where tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                " " + Where_Querey_In_Sanad_ExportExcell + " order by tbl_S1.Number_S1, tbl_S2.ID_tbl_S2");
            Export_Excel_Grid.Save(this, dtRiz, "ریز اسناد حسابداری", "Riz Asnad");
        }
    }
}
