using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        private static double Num(object Value)
        {
            double d;
            return Value != null && double.TryParse(Value.ToString().Trim().Replace(",", ""), out d) ? d : 0;
        }

        /// <summary>
        /// Brings every service line and the pro-forma totals in step. Per line: total = quantity
        /// × price; of the discount pair the changed one sets the other (percentage × total / 100,
        /// or amount × 100 / total); after discount, unit price after discount, tax and levy by
        /// their percentages, net; and in per-line mode (rdo2) the agent's commission from its
        /// percentage or amount. Then the totals under the grid, the cash discount and what is
        /// left to pay, and the marketer's commission. Called with null arguments after loads.
        /// </summary>
        private void DG_F_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int n = DG_F.Rows.Count;
                if (Tedad_Radif_Str == null || Tedad_Radif_Str.Length != n)
                {
                    Array.Resize(ref Tedad_Radif_Str, n);
                    Array.Resize(ref Old_Mablagh_Kol, n);
                    Array.Resize(ref Old_Takhfif_Radif_Megdar_Khedmat, n);
                    Array.Resize(ref Old_Takhfif_Radif_Darsad_Khedmat, n);
                    Array.Resize(ref Old_Porsant_Megdar, n);
                    Array.Resize(ref Old_Porsant_Darsad, n);
                }
                double Kol_Tedad = 0, Koll = 0, Takhfifat = 0, Maliyat = 0, Avarez = 0, Khales = 0, Porsant = 0;
                for (int r = 0; r < n; r++)
                {
                    Tedad_Radif_Str[r] = Num(DG_F["Tedad", r].Value);
                    double Kol = Math.Round(Tedad_Radif_Str[r] * Num(DG_F["P_F_Khedmat", r].Value));
                    double Megdar = Num(DG_F["Takhfif_Radif_Megdar_Khedmat", r].Value);
                    double Darsad = Num(DG_F["Takhfif_Radif_Darsad_Khedmat", r].Value);
                    if (Kol == 0) { Megdar = 0; Darsad = 0; }
                    else if (Darsad != Old_Takhfif_Radif_Darsad_Khedmat[r] || (Kol != Old_Mablagh_Kol[r] && Megdar == Old_Takhfif_Radif_Megdar_Khedmat[r]))
                        Megdar = Math.Round(Kol * Darsad / 100);
                    else
                        Darsad = Math.Round(Megdar * 100 / Kol, 2);
                    double PasAz = Kol - Megdar;
                    double Mbg_MA = Math.Round(PasAz * Num(DG_F["MA_Radf_K", r].Value) / 100);
                    double Mbg_AV = Math.Round(PasAz * Num(DG_F["AV_Radf_K", r].Value) / 100);
                    DG_F["Mablagh_Kol_Radif", r].Value = Kol.ToString();
                    DG_F["Takhfif_Radif_Megdar_Khedmat", r].Value = Megdar.ToString();
                    DG_F["Takhfif_Radif_Darsad_Khedmat", r].Value = Darsad.ToString();
                    DG_F["Mablagh_PasAz_Takhfif_Radif", r].Value = PasAz.ToString();
                    DG_F["Fi_Ba_Takh", r].Value = (Tedad_Radif_Str[r] == 0 ? 0 : Math.Round(PasAz / Tedad_Radif_Str[r])).ToString();
                    DG_F["Mbg_MA_Radf_K", r].Value = Mbg_MA.ToString();
                    DG_F["Mbg_AV_Radf_K", r].Value = Mbg_AV.ToString();
                    DG_F["Mablagh_Khales_Radif", r].Value = (PasAz + Mbg_MA + Mbg_AV).ToString();
                    double Pors_Mbg = Num(DG_F["Pors_Mbg_Rdf", r].Value), Pors_Dr = Num(DG_F["Pors_Dr_Rdf", r].Value);
                    if (!rdo2.Checked || Num(DG_F["ID_tbl_TarafHesab_Moj_Rdf", r].Value) == 0 || PasAz == 0) { Pors_Mbg = 0; Pors_Dr = 0; }
                    else if (Pors_Dr != Old_Porsant_Darsad[r] || (Pors_Mbg == Old_Porsant_Megdar[r]))
                        Pors_Mbg = Math.Round(PasAz * Pors_Dr / 100);
                    else
                        Pors_Dr = Math.Round(Pors_Mbg * 100 / PasAz, 2);
                    DG_F["Pors_Mbg_Rdf", r].Value = Pors_Mbg.ToString();
                    DG_F["Pors_Dr_Rdf", r].Value = Pors_Dr.ToString();
                    Old_Mablagh_Kol[r] = Kol;
                    Old_Takhfif_Radif_Megdar_Khedmat[r] = Megdar;
                    Old_Takhfif_Radif_Darsad_Khedmat[r] = Darsad;
                    Old_Porsant_Megdar[r] = Pors_Mbg;
                    Old_Porsant_Darsad[r] = Pors_Dr;
                    Kol_Tedad += Tedad_Radif_Str[r];
                    Koll += Kol;
                    Takhfifat += Megdar;
                    Maliyat += Mbg_MA;
                    Avarez += Mbg_AV;
                    Khales += PasAz + Mbg_MA + Mbg_AV;
                    Porsant += Pors_Mbg;
                }
                double Takhfif_Nagdi = Num(txtTakhfif_Nagdi_Megdar_Factor.Text);
                txtKol_Tedad.Text = Kol_Tedad.ToString();
                txtMablagh_Koll.Text = Koll.ToString("N0");
                txtMablagh_Takhfif_RadifHaye_KalaHa.Text = Takhfifat.ToString("N0");
                txtJam_Takhfifat.Text = (Takhfifat + Takhfif_Nagdi).ToString("N0");
                txtMablagh_Maliyat.Text = Maliyat.ToString("N0");
                txtMablagh_Avarez.Text = Avarez.ToString("N0");
                txtMablagh_Khales_Radif.Text = Khales.ToString("N0");
                txtCount_Kol_Mablagh2.Text = (Khales - Takhfif_Nagdi).ToString("N0");
                txtBagimande.Text = (Khales - Takhfif_Nagdi).ToString("N0");
                if (rdo2.Checked) txtJam_Porsant.Text = Porsant.ToString("N0");
                Mohasebe_Darsad_Forosh_Bazaryab();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The agent's commission on the whole pro-forma (rdo1): the percentage or the amount the
        /// user left sets the other, against the total after line discounts; it is also the
        /// commission total.
        /// </summary>
        private void txtPors_Mbg_Leave(object sender, EventArgs e)
        {
            double Mbg = Num(txtMablagh_Koll.Text) - Num(txtMablagh_Takhfif_RadifHaye_KalaHa.Text);
            double Drsd = Num(txtPors_Drsd.Text), Pors = Num(txtPors_Mbg.Text);
            if (!rdo1.Checked || Mbg <= 0) { Drsd = 0; Pors = 0; }
            else if (Drsd != Old_PorsantMojry_Darsad || Pors == Old_PorsantMojry_Megdar) Pors = Math.Round(Mbg * Drsd / 100);
            else Drsd = Math.Round(Pors * 100 / Mbg, 2);
            txtPors_Drsd.Text = Drsd.ToString();
            txtPors_Mbg.Text = Pors.ToString();
            Old_PorsantMojry_Darsad = Drsd;
            Old_PorsantMojry_Megdar = Pors;
            if (rdo1.Checked) txtJam_Porsant.Text = Pors.ToString("N0");
        }

        /// <summary>
        /// The agent's commission is either for the whole pro-forma (rdo1: agent and
        /// percentage/amount boxes) or per line (rdo2: the line columns).
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            cmbTarafHesab_Moj.Enabled = rdo1.Checked;
            txtPors_Drsd.Enabled = rdo1.Checked;
            txtPors_Mbg.Enabled = rdo1.Checked;
            DG_F.Columns["Pors_Dr_Rdf"].ReadOnly = rdo1.Checked;
            DG_F.Columns["Pors_Mbg_Rdf"].ReadOnly = rdo1.Checked;
            if (rdo1.Checked)
                for (int r = 0; r < DG_F.Rows.Count; r++)
                {
                    DG_F["Pors_Dr_Rdf", r].Value = "0";
                    DG_F["Pors_Mbg_Rdf", r].Value = "0";
                }
            else
            {
                txtPors_Drsd.Text = "0";
                txtPors_Mbg.Text = "0";
            }
            DG_F_CellEndEdit(null, null);
            txtPors_Mbg_Leave(null, null);
        }

        /// <summary>
        /// A pro-forma needs at least one line, and every line a service, a positive quantity and
        /// a price.
        /// </summary>
        private bool Check_Factor()
        {
            if (DG_F.Rows.Count == 0)
            {
                MsgBox.ShowMessage(0, ".هیچ خدمتی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            for (int r = 0; r < DG_F.Rows.Count; r++)
            {
                if (Num(DG_F["ID_tbl_Khedmat", r].Value) <= 0 || Num(DG_F["Tedad", r].Value) <= 0 || Num(DG_F["P_F_Khedmat", r].Value) < 0)
                {
                    MsgBox.ShowMessage(0, ".خدمت، تعداد یا مبلغ در ردیف " + (r + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The header needs a customer, a number and a date within the fiscal year.
        /// (Check_Date_IS_LowerEqual_Or_No answers whether its first date is after the second.)
        /// </summary>
        private bool Check_TextBoxs()
        {
            string Message = "";
            if (Num(tID_tbl_TarafHesab.Text) <= 0) Message = ".طرف حساب انتخاب نشده است";
            else if (Num(cmbNumber_Factor.Text) <= 0) Message = ".شماره فاکتور وارد نشده است";
            else if (txtDate_Factor.Text.Split('/').Length != 3 || Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(GlobalVars.Global_BeginDate_SalMaly, txtDate_Factor.Text) || Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, GlobalVars.Global_EndDate_SalMaly))
                Message = ".تاریخ فاکتور در محدوده سال مالی نمی باشد";
            if (Message == "") return true;
            MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return false;
        }

        /// <summary>
        /// Saves a new pro-forma or writes back the loaded one.
        /// </summary>
        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            DG_F_CellEndEdit(null, null);
            if (ID_tbl_PFF_KHed1 == 0)
                Save_Factor_And_Sanad_Function();
            else
                Update_Factor_And_Sanad_Function();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// A double click on a service of the search list puts it on the lines.
        /// </summary>
        private void DGSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGSearch.CurrentRow == null) return;
            Factor_Grid.Add_Khedmat(DG_F, long.Parse(DGSearch["ID_tbl_Khedmat_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
            DG_F_CellEndEdit(null, null);
        }

        /// <summary>
        /// Adds a blank service line under the last one.
        /// </summary>
        private void DG_Add_Rows()
        {
            Factor_Grid.Add_Row(DG_F);
        }

        /// <summary>
        /// Shows the service's name, unit, tax/levy and prices in the boxes under the grid.
        /// </summary>
        private void Show_Seleted_Rows_Information(long ID_tbl_Khedmat)
        {
            try
            {
                Factor_Grid.Show_Khedmat_Information(ID_tbl_Khedmat, T1, T2, T4, T3, T5);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stores each line's price as the service's last sale price.
        /// </summary>
        private void Update_Last_P_F_Khedmat()
        {
            try
            {
                ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class Khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
                for (int r = 0; r < DG_F.Rows.Count; r++)
                {
                    Khedmat_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", r].Value.ToString().Trim());
                    Khedmat_class._P_F_Khedmat = Num(DG_F["P_F_Khedmat", r].Value);
                    Khedmat_class.Update_P_F_Khedmat();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
