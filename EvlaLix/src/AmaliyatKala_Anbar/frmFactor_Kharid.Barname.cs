/*
 * Adds up the waybill costs and their tax, and resets the waybill inputs. The totalling method
 * sums each cost and its tax over every row of the waybill grid and shows the totals. The button
 * handler fills in the next waybill number for the current fiscal year and clears the waybill
 * fields.
 */
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Totals the waybill list's costs (freight, insurance, weighbridge, other) and their tax
        /// into the waybill cost boxes, then refreshes the cost totals.
        /// </summary>
        private void Calculate_dgHaml_Barname_DgHazine()
        {
            double Bahaye = 0, Maliyat_Bahaye = 0;
            // Each sum covers all four kinds on every row. For example, one row with freight 100
            // and insurance 50 plus a second row with freight 30 gives 180.
            foreach (string Kind in new[] { "Keraye", "Bim", "Bascol", "Sayer" })
                for (int r = 0; r < dgHaml_Barname.Rows.Count; r++)
                {
                    Bahaye += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Bah" + Kind, r);
                    Maliyat_Bahaye += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Maliyat_Bah" + Kind, r);
                }
            // N0 rounds away the decimals and adds group separators for the current culture, so
            // 1234.6 is shown as 1,235.
            txtMbg_Bahaye_DarAmad_Barname.Text = Bahaye.ToString("N0");
            txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = Maliyat_Bahaye.ToString("N0");
            Calculate_DGEzafat();
        }

        /// <summary>
        /// Clears the waybill entry for the next waybill: next number, empty texts and zero costs
        /// in the four cost grids.
        /// </summary>
        private void btnNew_Haml_Barname_Click(object sender, EventArgs e)
        {
            // The number is counted within the current fiscal year. MAX over no rows still returns
            // one row holding NULL, which reads as an empty string and gives 1. A stored maximum
            // of 57 gives 58.
            s1_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", Global_ID_tbl_SalMaly);
            dtSearch = s1_class.select("select MAX(N_Barname) as N_Barname from tbl_Barname where ID_tbl_SalMaly=@ID_tbl_SalMaly");
            txtN_Barname.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Barname"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_Barname"].ToString()) + 1).ToString() : "1";
            dgHaml_Barname.Enabled = true;
            txtDt_Barname.Text = "";
            timPicker_Tm_Barname.Text = DateTime.Now.ToString("HH:mm");
            txtDc_Barname.Text = "";
            txtNam_Taraf_Barname.Text = "";
            txtNationalid_Taraf_Barname.Text = "";
            txtTell_Taraf_Barname.Text = "";
            txtAddress_Taraf_Barname.Text = "";
            foreach (DataGridView dg in new DataGridView[] { dgBahKeraye, dgBahBim, dgBahBascol, dgBahSayer })
            {
                // Only the first row of each cost grid is reset. Column names are the grid's Name
                // with a prefix, so renaming a grid changes which columns are looked up.
                if (dg.Rows.Count == 0) continue;
                dg["Mbg_" + dg.Name, 0].Value = "0";
                dg["Mbg_Maliyat_" + dg.Name, 0].Value = "0";
                dg["Darsad_Maliyat_" + dg.Name, 0].Value = "0";
                dg["Name_TarafHesab_" + dg.Name, 0].Value = "";
                dg["ID_tbl_TarafHesab_" + dg.Name, 0].Value = "0";
                dg["P_Sh_" + dg.Name, 0].Value = "False";
                dg["P_User_" + dg.Name, 0].Value = "False";
            }
        }
    }
}
