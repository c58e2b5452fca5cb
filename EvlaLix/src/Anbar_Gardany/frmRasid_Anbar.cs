/*
 * Checks, before a warehouse receipt is saved, whether lowering the quantities on its grid rows
 * would push any item's stock below zero. For each row's item, it totals how far the edited rows
 * fall below the quantities stored for them. It then asks a stored procedure for the item's
 * balance in the selected warehouse up to the receipt date. Items not allowed negative stock are
 * blocked, and the others need the user's answer to go on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using System.Data.OleDb;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string.
        /// </summary>
        private static string Quote_Sql_Literal(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when every grid row passes. Any blocking message, a Yes answer to a
        /// prompt, or any exception makes it return false.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
               
                // Total reduction for the item on row i, rebuilt from zero for each row.
                double Tedad = 0;
                
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    Tedad = 0;
                   

                    // Rows repeating the same item are summed together, so an item on several rows
                    // is checked on its combined reduction and re-checked once per row it appears
                    // on.
                    for (int j = 0; j < dg.Rows.Count; j++)
                    {
                        if (long.Parse(dg["ID_tbl_Kala", j].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()))//تدادکل کالای جاری جمع بسته که دو ردیف آن برار نباشد
                        {

                            // A positive id links the row to an already stored quantity; rows
                            // without one add nothing to the reduction.
                            if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", j].Value.ToString().Trim()) > 0)//اگر کالای جاری در جدول اعلام موجودی در انبار وجود داشته باشد یعنی از طریق اصلاح موجودی 
                            {
                                dtSearch1 = Aglam_class.select("select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=" + long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", j].Value.ToString().Trim()).ToString());
                                // Only decreases count. With stored quantities 10 and 8 and row
                                // values 6 and 8, the total is 4 + 0 = 4, and raised quantities
                                // add nothing. Tedad_Radif_Str must have an entry for every grid
                                // row index.
                                if (Tedad_Radif_Str[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                    Tedad += (double.Parse(dtSearch1.Rows[0]["Tedad"].ToString())) - (Tedad_Radif_Str[j]);//پس تعداد مثبت باقی می ماند یا صفر
                            }

                        }
                    }
                    // Date range from the fiscal-year start to the receipt date, with each bound
                    // escaped and "@frmRasid_Anbar" appended to the argument.
                    string st2 = "'" + Quote_Sql_Literal(GlobalVars.Global_BeginDate_SalMaly.ToString()) + "' AND '" + Quote_Sql_Literal(txtDt_Rsd.Text) + "'";
                    
                    // Reads the item's balance (Mnd_Kala) and its negative-stock flag
                    // (Alw_To_Mnus) for the selected warehouse and fiscal year, and only the first
                    // returned row is used.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), (int.Parse(cmbAnbar.SelectedValue.ToString())), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", st2 + "@frmRasid_Anbar");

                    // dtSearch1 is a field and is not cleared per item, so it holds the result of
                    // the last stored-quantity lookup made so far.
                    if (!(dtSearch1.Rows.Count > 0))//یعنی کالای جدید است که وجود در خارج قرارداد اسنادانبار ندارد
                    {
                        string st;
                        // Without negative-stock permission the user gets only an OK warning and
                        // the check fails.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            st = "امکان کاهش موجودی کالا وجود ندارد:" + dg["Name_Kala", i].Value.ToString() + Environment.NewLine;
                            st += " تا تاریخ رسید انبار جاری : " + txtDt_Rsd.Text + Environment.NewLine;
                            st += ".موجوی کالا منفی می شود" + Environment.NewLine;
                            st += ".کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            st = "امکان کاهش موجودی کالا وجود ندارد:" + dg["Name_Kala", i].Value.ToString() + Environment.NewLine;
                            st += " تا تاریخ رسید انبار جاری : " + txtDt_Rsd.Text + Environment.NewLine;
                            st += ".موجوی کالا منفی می شود" + Environment.NewLine;
                            st += ".کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            st += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // A Yes answer returns false. Any other answer falls through to the
                            // balance comparison.
                            if (MsgBox.ShowMessage(0, st, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return false;
                        }

                    }


                    // Fires when the balance is smaller than the reduction. With the example total
                    // of 4, a balance of 3 triggers it and a balance of 4 does not.
                    if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) < Tedad)//تدادکل کالای جاری جمع بسته
                    {
                        string st;
                        // Same two-way handling as above: a hard stop when negative stock is not
                        // allowed, and a Yes/No prompt when it is.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            st = "امکان کاهش موجودی کالا وجود ندارد:" + dg["Name_Kala", i].Value.ToString() + Environment.NewLine;
                            st += " تا تاریخ رسید انبار جاری : " + txtDt_Rsd.Text + Environment.NewLine;
                            st += ".موجوی کالا منفی می شود" + Environment.NewLine;
                            st += ".کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                            
                            MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            st = "امکان کاهش موجودی کالا وجود ندارد:" + dg["Name_Kala", i].Value.ToString() + Environment.NewLine;
                            st += " تا تاریخ رسید انبار جاری : " + txtDt_Rsd.Text + Environment.NewLine;
                            st += ".موجوی کالا منفی می شود" + Environment.NewLine;
                            st += ".کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            st += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            if (MsgBox.ShowMessage(0, st, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return false;
                        }


                    }
                }
                // Reached only after every row has passed both checks, so an empty grid also
                // returns true.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures, null cell values or empty lookup results land here, so the
                // method reports the error and returns false rather than throwing.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
