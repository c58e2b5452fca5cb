/*
 * Checks whether and then removes the receipt records carried over from the previous fiscal year
 * into the year in ClassLayer.GlobalVars.Global_ID_tbl_SalMaly. Both methods load the same row set
 * from Proc_Rsd_D_P_To_Transfr with the "select_Rsd_d_To_Del" action. Each method returns false
 * after showing a warning, and both rely on form fields declared elsewhere in the partial class.
 * Del_Rasid_Daryaft_From_Next_Year only validates and Del_Rasid_Daryaft_From_Next_Year1 only
 * deletes; neither calls the other.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Returns true only if no check linked to a loaded row has Trans_Frm_Old set to false in
        /// its "select_V_Ch" result, and no row's ID_tbl_DA appears in tbl_Khrj_Ch for the current
        /// year. With zero loaded rows both loops are skipped and it returns true.
        /// </summary>
        bool Del_Rasid_Daryaft_From_Next_Year()
        {

            try
            {
                DataTable dtSearch_D = new DataTable();


                dtSearch_D = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Rsd_d_To_Del", Old_End_Date_SalMaly, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmBastan_SaleMaly");

                for (int i = 0; i < dtSearch_D.Rows.Count; i++)
                {

                    // The row's ID_tbl_Daryaft_Chek goes in the argument slot where the initial
                    // load passed 0.
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_Ch", Old_End_Date_SalMaly, long.Parse(dtSearch_D.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmBastan_SaleMaly");

                    for (int j = 0; j < dtSearch1.Rows.Count; j++)
                    {

                        // The first row with Trans_Frm_Old false ends the whole check. For
                        // example, with two loaded rows where the second row's check has such a
                        // row, it returns false before the tbl_Khrj_Ch loop runs.
                        if ((bool)(dtSearch1.Rows[j]["Trans_Frm_Old"]) == false)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند افتتاحیه قابل حذف نمی باشد، رسید دریافت انتقال یافته به سال مالی جاری تغییر وضعیت پیدا کرده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;

                        }


                    }



                }
                
             
                
                for (int i = 0; i < dtSearch_D.Rows.Count; i++)
                {
                    // ID_tbl_DA is parsed to long and back to string before it is put into the
                    // SQL, so a non-numeric value raises an exception that the catch below
                    // reports.
                    dtSearch = v_ch_class.select_Taransaction(@"select ID_tbl_PA,Title_SalMaly from tbl_Khrj_Ch 
                                                       inner join tbl_SalMaly on tbl_Khrj_Ch.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly 
                                                       where ID_tbl_DA=" + long.Parse(dtSearch_D.Rows[i]["ID_tbl_DA"].ToString()).ToString() + " and tbl_Khrj_Ch.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        string Message="";

                        Message = " ،امکان حذف برگه دریافت به شماره " + dtSearch_D.Rows[i]["ID_tbl_DA"].ToString() + " امکان پذیر نمی باشید " + Environment.NewLine;
                        // Only the first matching tbl_Khrj_Ch row is named, even if several match.
                        Message += " چک موجود در این برگه دریافت، در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        Message += " .خرج شده است " + Environment.NewLine;

                        FarsiMessageBox.MsgBox.ShowMessage(0,Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }




        }

        /// <summary>
        /// Deletes, for each loaded row, the dependent records before the record they point to. The
        /// order is s2, then files of type "tbl_S1", then s1, then the tbl_Daryaft_Chek children,
        /// then daryaft_Chek, then da.
        /// </summary>
        bool Del_Rasid_Daryaft_From_Next_Year1()
        {
            try
            {
                DataTable dtSearch_D = new DataTable();


                dtSearch_D = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Rsd_d_To_Del", Old_End_Date_SalMaly,0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmBastan_SaleMaly");
            
                for (int i = 0; i < dtSearch_D.Rows.Count; i++)
                {
                    // Each class instance is a shared field whose key property is reassigned for
                    // every row before its delete call.
                    s2_class._ID_tbl_S1 = long.Parse(dtSearch_D.Rows[i]["ID_tbl_S1"].ToString());
                    // A false result becomes an exception, so the catch shows it and returns
                    // false. The deletes for the remaining rows are not attempted.
                    if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                        throw (new Exception());

                    files_S1_class._ID_tbl = long.Parse(dtSearch_D.Rows[i]["ID_tbl_S1"].ToString());
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                        throw (new Exception());

                    s1_class._ID_tbl_S1 = long.Parse(dtSearch_D.Rows[i]["ID_tbl_S1"].ToString());
                    if (!s1_class.Delete_Taransaction())
                        throw (new Exception());



                    // Only tbl_Daryaft_Chek ids in the current fiscal year and this ID_tbl_DA are
                    // selected, so that the V_Ch records are removed before daryaft_Chek deletes
                    // them by ID_tbl_DA.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_DA=" + long.Parse(dtSearch_D.Rows[i]["ID_tbl_DA"].ToString()).ToString());

                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[j]["ID_tbl_Daryaft_Chek"].ToString());
                        if (!v_ch_class.Delete_By_ID_tbl_Daryaft_Chek_Taransaction())
                            throw (new Exception());
                    }

                    daryaft_Chek_class._ID_tbl_DA = long.Parse(dtSearch_D.Rows[i]["ID_tbl_DA"].ToString());
                    if (!daryaft_Chek_class.Delete_By_ID_tbl_DA_Taransaction())
                        throw (new Exception());

                    da_class._ID_tbl_DA = long.Parse(dtSearch_D.Rows[i]["ID_tbl_DA"].ToString());
                    if (!da_class.Delete_Taransaction())
                        throw (new Exception());

                }


                // This is reached only if every delete for every row returned true, or if no rows
                // were loaded.
                return true;
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;

            }

        }

    }
}
