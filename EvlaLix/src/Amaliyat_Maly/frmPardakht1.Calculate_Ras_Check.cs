/*
 * Works out the amount-weighted average due date of the cheques in DGChek, counted in days from
 * the payment date in txtDate_PA, and writes it to txtDate_Ras as a Persian year/MM/dd string. Any
 * parse or calendar error clears the box and shows the error message.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1
    {
        void Calculate_Ras_Check()
        {
            try
            {
                txtDate_Ras.Text = "";
                // Temp sums days×amount and TempD sums amounts, so TempDate ends as their ratio:
                // cheques due 1402/01/11 for 100 and 1402/01/31 for 300, against 1402/01/01, give
                // (10×100+30×300)/400 = 25 days, which is 1402/01/26.
                double TempDate = 0, Temp = 0, TempD = 0;
                PersianCalendar pc = new PersianCalendar();
                DateTime TempDateTime = pc.ToDateTime(1, 1, 1, 1, 0, 0, 0);
                string temp1;

                for (int i = 0; i < DGChek.Rows.Count; i++)
                {
                    // Both dates are split on '/' into Persian year, month and day. With no cheque
                    // rows the loop never runs, and the placeholder Persian 1/1/1 stays as the
                    // base date.
                    string[] DatSar = txtDate_PA.Text.Split(new[] { '/' });
                    string[] DatPrdkht = DGChek["Dt_S_P_Ch", i].Value.ToString().Split(new[] { '/' });
                    TempDateTime = pc.ToDateTime(Convert.ToInt32(DatSar[0]), Convert.ToInt32(DatSar[1]), Convert.ToInt32(DatSar[2]), 0, 0, 0, 0);
                    TempDate = pc.ToDateTime(Convert.ToInt32(DatPrdkht[0]), Convert.ToInt32(DatPrdkht[1]), Convert.ToInt32(DatPrdkht[2]), 0, 0, 0, 0).Subtract(TempDateTime).Days;
                    Temp += TempDate * double.Parse(DGChek["M_P_Ch", i].Value.ToString().Trim().Replace(",", ""));
                    TempD += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Trim().Replace(",", ""));
                    TempDate = Temp / TempD;
                }

                TempDateTime = TempDateTime.AddDays(TempDate);

                temp1 = pc.GetYear(TempDateTime).ToString();
                // Month and day are zero-padded to two digits; the year is written as it is.
                if (pc.GetMonth(TempDateTime).ToString().Length == 1) temp1 = temp1 + "/0" + pc.GetMonth(TempDateTime).ToString();
                else temp1 = temp1 + "/" + pc.GetMonth(TempDateTime).ToString();
                if (pc.GetDayOfMonth(TempDateTime).ToString().Length == 1) temp1 = temp1 + "/0" + pc.GetDayOfMonth(TempDateTime).ToString();
                else temp1 = temp1 + "/" + pc.GetDayOfMonth(TempDateTime).ToString();

                txtDate_Ras.Text = temp1;
            }
            catch (Exception ex)
            {
                txtDate_Ras.Text = "";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
