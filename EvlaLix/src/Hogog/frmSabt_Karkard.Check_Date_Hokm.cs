/*
 * Checks, row by row, that each row of the grid dg points to an existing tbl_Sdr_Hkm record whose
 * Dt_RSdr and Dt_ESdr dates fit the first day of the selected month. That day is built from the
 * fiscal-year start and Current_Index_Mah, and each record is fetched by ID through
 * S1_Class.select. The first failing row is reported in a message box and the result is false. The
 * shared fields i, Error and dtSearch are overwritten.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard : Form
    {
        private bool Check_Date_Hokm()
        {
            try
            {
                // The first five characters are the year and slash, so a start of 1402/01/01 with
                // month 3 gives 1402/03/01. A shorter string throws and lands in the catch.
                string Temp_Sal_Mah = ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);
                if(Current_Index_Mah < 10) Temp_Sal_Mah += "0" + Current_Index_Mah.ToString() +  "/01";
                else Temp_Sal_Mah += Current_Index_Mah.ToString() + "/01";

                for(i = 0; i < dg.Rows.Count; i++)
                {
                    // An ID of zero or less means the row has no record. A null or non-numeric
                    // cell throws instead.
                    if(long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()) <= 0)
                    {
                        Error = " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error += "حکمی صادر نشده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا");
                        return false;
                    }
                    dtSearch = S1_Class.select(@"select N_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr
                                             from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()).ToString());
                    // This check covers an ID that is positive but has no matching row.
                    if(dtSearch.Rows.Count <= 0)
                    {
                        Error = " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error += "حکمی صادر نشده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا");
                        return false;
                    }
                    if(Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Temp_Sal_Mah, dtSearch.Rows[0]["Dt_RSdr"].ToString()) == false)
                    {
                        Error = " تاریخ اجرای حکم " + dtSearch.Rows[0]["Dt_RSdr"].ToString() + Environment.NewLine;
                        Error += " به شماره " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                        Error += " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error += " بزرگتر از " + Current_Text_Mah + " می باشد " + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا");
                        return false;
                    }
                    // An end date whose three parts are all blank counts as open-ended and skips
                    // the end check. Fewer than three parts throws into the catch.
                    var arr = dtSearch.Rows[0]["Dt_ESdr"].ToString().Split('/');
                    if(!(arr[0].Trim() == "" && arr[1].Trim() == "" && arr[2].Trim() == ""))
                    {
                        if(Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Temp_Sal_Mah, dtSearch.Rows[0]["Dt_ESdr"].ToString()) == false)
                        {
                            Error = " تاریخ اتمام حکم " + dtSearch.Rows[0]["Dt_ESdr"].ToString() + Environment.NewLine;
                            Error += " به شماره " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                            Error += " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                            Error += " کوچکتر از " + Current_Text_Mah + " می باشد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Error, "!خطا");
                            return false;
                        }
                    }
                }
                // An empty grid also passes.
                return true;
            }
            catch(Exception ex)
            {
                // Any exception is reported and treated as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }

        }

    }
}
