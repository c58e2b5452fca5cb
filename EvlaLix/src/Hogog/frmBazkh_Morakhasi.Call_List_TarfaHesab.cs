/*
 * Fills the leave-settlement grid `dg` with one row per account party returned by a stored
 * procedure for the selected month and fiscal year. On a reload it reuses matching rows instead of
 * duplicating them. It then attaches to each row the first decree record whose dates pass three
 * date checks against that month. Loop counters `i` and `kk` are shared class fields, and
 * `dg_CellEndEdit` runs afterwards whether loading succeeds or fails. A refresh button simply
 * reruns this load.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;


namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : Form
    {
        #region Function

        private void Call_List_TarfaHesab()
        {
            try
            {
                // When ID_tbl_Bazkh_Morkhs1 is positive, the method returns before touching the
                // cursor or the grid, so an existing record's rows are never rebuilt.
                if (ID_tbl_Bazkh_Morkhs1 > 0) return;
                this.Cursor = Cursors.WaitCursor;

                // Current_Index_Mah is parsed to long; a non-numeric month throws and lands in the
                // catch block below.
                dtKarmand = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bazkh_Morkhs", "load_list_TarafHesab", long.Parse(Current_Index_Mah.ToString()),
                           GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");

                int Rw_Index = 0;
                // An empty grid gets every record appended with zeroed time strings and counters.
                // The 17 values follow the grid's column order, with the cell at position 11 left
                // null.
                if (!(this.dg.Rows.Count > 0))
                {
                    for (i = 0; i < dtKarmand.Rows.Count; i++)
                    {
                        dg.Rows.Add("", dtKarmand.Rows[i]["Code_TarafHesab"].ToString(),
                                            dtKarmand.Rows[i]["Name_TarafHesab"].ToString(),
                                            dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(), "000:00:00", dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString(), "000:00:00", "0", "0", "0", null, "0", "0", "0", "0", "0", "0");
                    }
                }
                else
                {
                    for (i = 0; i < dtKarmand.Rows.Count; i++)
                    {
                        Rw_Index = -1;
                        if (this.dg.Rows.Count > i)
                        {
                            // A row matches only when both its name and ID_tbl_TarafHesab cells
                            // equal the record's. The search runs only while the grid has more
                            // rows than the current index, otherwise the record is appended.
                            DataGridViewRow result = dg.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Name_TarafHesab"].Value.ToString().Equals(dtKarmand.Rows[i]["Name_TarafHesab"].ToString()) && r.Cells["ID_tbl_TarafHesab"].Value.ToString().Equals(dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString())).FirstOrDefault();


                            if (result != null)
                                Rw_Index = result.Index;
                        }

                        if (!(Rw_Index >= 0))
                        {
                            dg.Rows.Add("", dtKarmand.Rows[i]["Code_TarafHesab"].ToString(),
                                            dtKarmand.Rows[i]["Name_TarafHesab"].ToString(),
                                            dtKarmand.Rows[i]["ID_tbl_TarafHesab"].ToString(), "000:00:00", dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString(), "000:00:00", "0", "0", "0", null, "0", "0", "0", "0", "0", "0");
                        }
                        else
                        {

                            // For a matched row, only the remaining-leave columns are refreshed;
                            // its other edited cells are kept.
                            this.dg["Ted_Mande_Morks_Str", Rw_Index].Value = "000:00:00";
                            this.dg["Ted_Mande_Morks_Sat", Rw_Index].Value = dtKarmand.Rows[i]["Ted_Mande_Morks_Sat"].ToString();

                        }
                    }
                }

                for (i = 0; i < this.dg.Rows.Count; i++)
                {
                    // The decree ID is reset first, so a row with no qualifying decree is left at
                    // "0" rather than keeping a stale value.
                    this.dg["ID_tbl_Sdr_Hkm", i].Value = "0";

                    // Decrees for this party come newest first, so the loop below picks the most
                    // recent one that qualifies. The ID is parsed to long before being spliced
                    // into the SQL, so a non-numeric cell throws instead of reaching the query.
                    dtSearch = S1_Class.select("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr " +
                                               " from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" +
                                               long.Parse(this.dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString() +
                                               " order by ID_tbl_Sdr_Hkm desc");

                    bool found = false;
                    for (kk = 0; kk < dtSearch.Rows.Count; kk++)
                    {
                        // The compared value is the fiscal year's first four characters plus the
                        // month index, e.g. begin date "1402/01/01" and month 5 give "1402/5".
                        // Issue, effective and end dates (Dt_Sdr, Dt_RSdr, Dt_ESdr) must all pass.
                        if (
                            (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(
                                GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_Sdr"].ToString()) &&
                              (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(
                                   GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                   Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_RSdr"].ToString())) &&
                              (Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(
                                  GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                   Current_Index_Mah.ToString(), dtSearch.Rows[kk]["Dt_ESdr"].ToString()))))
                        {
                            dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_tbl_Sdr_Hkm", "Load1",
                                long.Parse(dtSearch.Rows[kk]["ID_tbl_Sdr_Hkm"].ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                            this.dg["ID_tbl_Sdr_Hkm", i].Value = dtSearch.Rows[kk]["ID_tbl_Sdr_Hkm"].ToString();
                            found = true;
                            break;
                        }
                    }

                    // If nothing matched, short-circuiting skips the row-count check, so a
                    // dtsodor_Hokm left over from an earlier row is not consulted. The warning
                    // names the 1-based grid row.
                    if (!found || !(dtsodor_Hokm.Rows.Count > 0))
                    {
                        string str = " برای پرسنل وارد شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        str += "هیچ حکمی در این بازه وجود ندارد";
                       
                        MsgBox.ShowMessage(0,str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                  MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        // Decree, contract, work-hours-per-day and hourly-pay values come from the
                        // first row returned by the Load1 call.
                        dg["ID_tbl_Sdr_Hkm", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                        dg["ID_tbl_Hkm", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString();
                        dg["ID_tbl_VSzman", i].Value = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();

                        dg["Sat_Kar_Yek_Rz_Kaml", i].Value = dtsodor_Hokm.Rows[0]["Sat_Kar_Yek_Rz_Kaml"].ToString();
                        this.dg["Hog_P_Sat", i].Value = dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString();
                    }
                }

                // dg_CellEndEdit is called with null sender and args, so it must not rely on them.
                // Disabling Group_Mah stops the month from being changed after the grid is loaded.
                dg_CellEndEdit(null, null);
                Group_Mah.Enabled = false;

                this.Cursor = Cursors.Default;
            }
            catch (Exception rr)
            {
                // The same clean-up runs on failure, so a partly filled grid is still passed to
                // dg_CellEndEdit and the month stays locked.
                Group_Mah.Enabled = false;
                dg_CellEndEdit(null, null);
                this.Cursor = Cursors.Default;
                string str = rr.Message;
                
                MsgBox.ShowMessage(0,str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Reruns the load on demand; when ID_tbl_Bazkh_Morkhs1 is positive this does nothing.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {

                this.Call_List_TarfaHesab();
            }
            catch (Exception rr)
            {

                string str = rr.Message;
               
                MsgBox.ShowMessage(0,str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }



        #endregion
    }
}
