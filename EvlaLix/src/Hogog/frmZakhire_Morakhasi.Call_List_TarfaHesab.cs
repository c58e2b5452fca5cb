/*
 * Fills the leave-reserve grid dg for the selected month and links each row to a matching record
 * from tbl_Sdr_Hkm. Call_List_TarfaHesab first loads the party list through the stored procedure
 * and either builds the grid or merges into it. It then looks up and attaches a record per row,
 * and finally calls dg_CellEndEdit to recompute. The loop counters i and kk and the tables
 * dtKarmand, dtSearch and dtsodor_Hokm are form fields shared with the rest of the class.
 * btnRefresh_Click simply reruns the load.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds or refreshes the grid rows, then attaches record data row by row; on success or
        /// failure it ends by recalculating and disabling Group_Mah.
        /// </summary>
        private void Call_List_TarfaHesab()
        {
            try
            {
                // A positive ID_tbl_Zkh_Morkhs1 leaves the grid untouched.
                if (ID_tbl_Zkh_Morkhs1 > 0) 
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // The month index is passed as the numeric key together with the current fiscal
                // year.
                dtKarmand = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Zkh_Morkhs", "load_list_TarafHesab", long.Parse(Current_Index_Mah.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");
                int index = 0;
                // An empty grid gets one new row per loaded party.
                if (dg.Rows.Count <= 0)
                {
                    // Values are positional in grid column order; time columns start at
                    // "000:00:00", numeric ones at "0", and one is left null.
                    for (i = 0; i < dtKarmand.Rows.Count; i++)
                    {
                        dg.Rows.Add("", dtKarmand.Rows[i]["Code_TarafHesab"].ToString(), dtKarmand.Rows[i]["Name_TarafHesab"].ToString(), dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(), "000:00:00", dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString(), "000:00:00", "0", "0", "0", null, "0", "0", "0","0","0","0");
                    }
                }
                else
                {
                    // A filled grid is merged so that existing rows and their edited values are
                    // kept.
                    for (i = 0; i < dtKarmand.Rows.Count; i++)
                    {
                        index = -1;
                        // A row is matched on both name and ID; the lookup runs only while i is
                        // below the grid's row count, otherwise index stays -1 and the party is
                        // appended.
                        if (dg.Rows.Count > i)
                        {
                            var row = dg.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Name_TarafHesab"].Value.ToString().Equals(dtKarmand.Rows[i]["Name_TarafHesab"].ToString()) && r.Cells["ID_tbl_TarafHesab"].Value.ToString().Equals(dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString())).FirstOrDefault();
                            if (row != null)
                                index = row.Index;
                        }
                        if (index >= 0)
                        {
                            // A matched row only has its remaining-time columns reset and
                            // reloaded.
                            dg["Ted_Mande_Morks_Str", index].Value = "000:00:00";
                            dg["Ted_Mande_Morks_Sat", index].Value = dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString();

                        }
                        else
                        {
                            dg.Rows.Add("", dtKarmand.Rows[i]["Code_TarafHesab"].ToString(), dtKarmand.Rows[i]["Name_TarafHesab"].ToString(), dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(), "000:00:00", dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString(), "000:00:00", "0", "0", "0", null, "0", "0", "0", "0", "0", "0");
                        }
                    }
                }
                // This pass covers every grid row, including rows kept from earlier loads.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Cleared first so that a row with no match does not keep a previous record
                    // ID.
                    dg["ID_tbl_Sdr_Hkm", i].Value = "0";
                    long idTarafHesab;
                    long.TryParse(Convert.ToString(dg["ID_tbl_TarafHesab", i].Value), out idTarafHesab);
                    // Results come newest first, so the newest record passing the checks wins; an
                    // unparsable ID becomes 0.
                    dtSearch = S1_Class.select("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" + idTarafHesab.ToString(CultureInfo.InvariantCulture) + " order by ID_tbl_Sdr_Hkm desc");
                    bool flag = false;
                    for (kk = 0; kk < dtSearch.Rows.Count; kk++)
                    {
                        // The period string is the fiscal start year plus the month without
                        // padding, e.g. "1402/01/01" with month 5 gives "1402/5"; Dt_Sdr, Dt_RSdr
                        // and Dt_ESdr must all pass their checks.
                        if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_Sdr"].ToString()))
                        {
                            continue;
                        }
                        if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_RSdr"].ToString()))
                        {
                            continue;
                        }
                        if (!Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_ESdr"].ToString()))
                        {
                            continue;
                        }
                        // The break stops at the first qualifying record.
                        dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtSearch.Rows[kk]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");
                        dg["ID_tbl_Sdr_Hkm", i].Value = dtSearch.Rows[kk]["ID_tbl_Sdr_Hkm"].ToString();
                        flag = true;
                        break;
                    }
                    // If no record passed, !flag short-circuits, so a dtsodor_Hokm left over from
                    // an earlier row is never read; the warning shows the 1-based row number.
                    if (!flag || !(dtsodor_Hokm.Rows.Count > 0))
                    {
                        string message = " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        message += "هیچ حکمی در این بازه وجود ندارد";
                        MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    // Only the first row of the loaded record is copied into the grid.
                    if (flag && dtsodor_Hokm.Rows.Count > 0)
                    {
                        dg["ID_tbl_Sdr_Hkm", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                        dg["ID_tbl_Hkm", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString();
                        dg["ID_tbl_VSzman", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();
                        dg["Sat_Kar_Yek_Rz_Kaml", i].Value = dtsodor_Hokm.Rows[0]["Sat_Kar_Yek_Rz_Kaml"].ToString();
                        dg["Hog_P_Sat", i].Value = dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString();
                    }
                }
                // Recomputes the calculated columns after all rows are filled.
                dg_CellEndEdit(null, null);
                // Locks month selection once the list has been loaded.
                Group_Mah.Enabled = false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The same cleanup runs on failure, so the grid is recalculated and the cursor
                // restored before the error is shown.
                Group_Mah.Enabled = false;
                dg_CellEndEdit(null, null);
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the list; errors inside the load are already handled there.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Call_List_TarfaHesab(); 
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
