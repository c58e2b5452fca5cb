using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : Form
    {
        /// <summary>
        /// Brings the tax cells of every row in step with their amounts, for the income pair and for
        /// the cost-of-income pair alike: a changed percentage sets the tax amount, otherwise a
        /// changed tax amount or base amount sets the percentage. Then the totals are refreshed.
        /// Load and Save call it with null arguments.
        /// </summary>
        private void DGHazine_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (Old_Mbg_DarAmad == null || Old_Mbg_DarAmad.Length != DGHazine.Rows.Count)
                {
                    Old_Mbg_DarAmad = new double[DGHazine.Rows.Count];
                    Old_Darsad_Maliyat_DarAmad = new double[DGHazine.Rows.Count];
                    Old_Mbg_Maliyat_DarAmad = new double[DGHazine.Rows.Count];
                    Old_Mbg_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                    Old_Darsad_Maliyat_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                    Old_Mbg_Maliyat_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                }
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    Tax_Row(i, "Mbg_DarAmad", "Darsad_Maliyat_DarAmad", "Mbg_Maliyat_DarAmad", Old_Mbg_DarAmad, Old_Darsad_Maliyat_DarAmad, Old_Mbg_Maliyat_DarAmad);
                    Tax_Row(i, "Mbg_Bahaye_DarAmad", "Darsad_Maliyat_Bahaye_DarAmad", "Mbg_Maliyat_Bahaye_DarAmad", Old_Mbg_Bahaye_DarAmad, Old_Darsad_Maliyat_Bahaye_DarAmad, Old_Mbg_Maliyat_Bahaye_DarAmad);
                }
                Calculate_DGEzafat();
            }
            catch (Exception Ex)
            {
                Calculate_DGEzafat();
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// One row, one amount/percentage/tax triple. A blank cell counts as 0. Tax = percentage ×
        /// amount / 100 and percentage = tax × 100 / amount, both floored; a zero amount, or a zero
        /// percentage or tax on the side that changed, clears both tax cells.
        /// </summary>
        private void Tax_Row(int row, string clmMbg, string clmDarsad, string clmMaliyat, double[] Old_Mbg, double[] Old_Darsad, double[] Old_Maliyat)
        {
            foreach (string clm in new[] { clmMbg, clmDarsad, clmMaliyat })
                if (DGHazine[clm, row].Value == null || DGHazine[clm, row].Value.ToString().Trim() == string.Empty)
                    DGHazine[clm, row].Value = "0";
            double _Mbg = double.Parse(DGHazine[clmMbg, row].Value.ToString().Trim().Replace(",", ""));
            double _Darsad = double.Parse(DGHazine[clmDarsad, row].Value.ToString().Trim());
            double _Maliyat = double.Parse(DGHazine[clmMaliyat, row].Value.ToString().Trim().Replace(",", ""));
            if (Old_Darsad[row] != _Darsad)
            {
                if (_Darsad == 0 || _Mbg == 0) { _Darsad = 0; _Maliyat = 0; }
                else _Maliyat = Math.Floor(_Darsad * _Mbg / 100);
            }
            else if (Old_Maliyat[row] != _Maliyat || Old_Mbg[row] != _Mbg)
            {
                if (_Maliyat == 0 || _Mbg == 0) { _Darsad = 0; _Maliyat = 0; }
                else _Darsad = Math.Floor(_Maliyat * 100 / _Mbg);
            }
            DGHazine[clmDarsad, row].Value = _Darsad.ToString();
            DGHazine[clmMaliyat, row].Value = _Maliyat.ToString();
            Old_Mbg[row] = _Mbg;
            Old_Darsad[row] = _Darsad;
            Old_Maliyat[row] = _Maliyat;
        }

        /// <summary>
        /// Sums the four amount columns of the grid into the four total boxes; a cell that does not
        /// parse counts as 0.
        /// </summary>
        private void Calculate_DGEzafat()
        {
            double _DarAmad = 0, _Maliyat_DarAmad = 0, _Bahaye_DarAmad = 0, _Maliyat_Bahaye_DarAmad = 0;
            for (int r = 0; r < DGHazine.Rows.Count; r++)
            {
                _DarAmad += Cell_Value(r, "Mbg_DarAmad");
                _Maliyat_DarAmad += Cell_Value(r, "Mbg_Maliyat_DarAmad");
                _Bahaye_DarAmad += Cell_Value(r, "Mbg_Bahaye_DarAmad");
                _Maliyat_Bahaye_DarAmad += Cell_Value(r, "Mbg_Maliyat_Bahaye_DarAmad");
            }
            txtMbg_DarAmad.Text = _DarAmad.ToString();
            txtMbg_Maliyat_DarAmad.Text = _Maliyat_DarAmad.ToString();
            txtMbg_Bahaye_DarAmad.Text = _Bahaye_DarAmad.ToString();
            txtMbg_Maliyat_Bahaye_DarAmad.Text = _Maliyat_Bahaye_DarAmad.ToString();
        }

        private double Cell_Value(int row, string clm)
        {
            double _Value;
            return DGHazine[clm, row].Value != null && double.TryParse(DGHazine[clm, row].Value.ToString().Trim().Replace(",", ""), out _Value) ? _Value : 0;
        }
    }
}
