using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// Works out the due date of one cheque that settles several amounts due on different dates:
    /// the dates weighted by their amounts. The caller passes one row per amount (party name,
    /// Shamsi date, amount, then the invoice total and the two sums, which are not needed here);
    /// from the main menu the list starts empty and the rows are typed in.
    /// </summary>
    public partial class frmRas_Chek : Form
    {
        List<List<string>> Madares;
        PersianCalendar pc = new PersianCalendar();

        public frmRas_Chek(List<List<string>> Madares1)
        {
            Madares = Madares1;
            InitializeComponent();
        }

        private void frmRas_Chek_Load(object sender, EventArgs e)
        {
            foreach (List<string> row in Madares)
                dg.Rows.Add(row[0], row[1], row[2]);
            if (Madares.Count > 0)
                btnCalculate_Click(null, null);
        }

        DateTime To_Miladi(string Shamsi)
        {
            string[] dt = Shamsi.Trim().Split('/');
            return pc.ToDateTime(int.Parse(dt[0]), int.Parse(dt[1]), int.Parse(dt[2]), 0, 0, 0, 0);
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                double Sum_Amount = 0, Sum_Weighted_Days = 0;
                DateTime Base_Date = DateTime.MinValue;
                foreach (DataGridViewRow row in dg.Rows)
                {
                    if (row.IsNewRow || row.Cells["Date_Ras"].Value == null || row.Cells["Amount_Ras"].Value == null) continue;
                    DateTime Date = To_Miladi(row.Cells["Date_Ras"].Value.ToString());
                    double Amount = double.Parse(row.Cells["Amount_Ras"].Value.ToString().Replace(",", ""), CultureInfo.InvariantCulture);
                    if (Base_Date == DateTime.MinValue) Base_Date = Date;
                    Sum_Amount += Amount;
                    Sum_Weighted_Days += Amount * (Date - Base_Date).TotalDays;
                }
                if (Sum_Amount <= 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغی جهت راس گیری وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DateTime Ras = Base_Date.AddDays(Math.Round(Sum_Weighted_Days / Sum_Amount));
                txtSum.Text = Sum_Amount.ToString("#,0", CultureInfo.InvariantCulture);
                txtRas.Text = pc.GetYear(Ras).ToString("0000") + "/" + pc.GetMonth(Ras).ToString("00") + "/" + pc.GetDayOfMonth(Ras).ToString("00");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmRas_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
