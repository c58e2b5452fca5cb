using System;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    /// <summary>
    /// Excel export of the period discount list and of the items of one discount: each button writes the visible columns of its grid through
    /// Export_Excel_Grid.
    /// </summary>
    public partial class itmList_Takhfif_Dore : Form
    {
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست تخفیف های دوره ای", "Takhfif_Dore");
        }

        /// <summary>
        /// Writes the items (goods or services) of the selected period discount: they are read
        /// from tbl_Aglm_Tkhfif_Dor into a grid that is not shown, which is then exported.
        /// </summary>
        private void btnImport_Excel_Riz_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0) || dg.CurrentRow == null) return;
                aglam_takhfif_class.cmd.Parameters.Clear();
                aglam_takhfif_class.cmd.Parameters.AddWithValue("@ID_tbl_Tkhfif_Dor", long.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString()));
                System.Data.DataTable dtRiz = aglam_takhfif_class.select(@"select isnull(tbl_Kala.Code_Kala,tbl_Khedmat.Cde_Khedmat) as Code,
                        isnull(tbl_Kala.Name_Kala,tbl_Khedmat.Name_Khedmat) as Name,Typ_Aglm_Tkhfif_Dor,Mgdar_Aglm_Tkhfif_Dor
                        from tbl_Aglm_Tkhfif_Dor
                        left join tbl_Kala on Type_Kala_Khedmat=N'tbl_Kala' and tbl_Kala.ID_tbl_Kala=tbl_Aglm_Tkhfif_Dor.ID_tbl_Kala_Khedmat
                        left join tbl_Khedmat on Type_Kala_Khedmat=N'tbl_Khedmat' and tbl_Khedmat.ID_tbl_Khedmat=tbl_Aglm_Tkhfif_Dor.ID_tbl_Kala_Khedmat
                        where ID_tbl_Tkhfif_Dor=@ID_tbl_Tkhfif_Dor order by ID_tbl_Aglm_Tkhfif_Dor");
                DataGridView dgRiz = new DataGridView();
                dgRiz.AllowUserToAddRows = false;
                dgRiz.Columns.Add("Code", "کد");
                dgRiz.Columns.Add("Name", "نام کالا / خدمت");
                dgRiz.Columns.Add("Typ_Aglm_Tkhfif_Dor", "نوع تخفیف");
                dgRiz.Columns.Add("Mgdar_Aglm_Tkhfif_Dor", "مقدار تخفیف");
                foreach (System.Data.DataRow row in dtRiz.Rows)
                    dgRiz.Rows.Add(row["Code"].ToString(), row["Name"].ToString(), row["Typ_Aglm_Tkhfif_Dor"].ToString(), row["Mgdar_Aglm_Tkhfif_Dor"].ToString());
                AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dgRiz, "ریز تخفیف دوره ای", "Riz_Takhfif");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
