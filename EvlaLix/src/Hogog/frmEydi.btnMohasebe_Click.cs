/*
 * Calculates a bonus amount for every active employee, or for one selected employee, and lists one
 * row per person in the dg grid. It covers each month after the latest month already saved for
 * that person in the current fiscal year, up to Current_Index_Mah. Validation queries run first.
 * Then, for each person and month, the month's dtSabt_Karkard row, the matched Sdr_Hkm record, its
 * Hkm settings, any qualifying Search_Mazaya_In_Pyk amount and the month's row in the hours table
 * combine into a monthly share that is added up. Form fields such as dtSearch, dtKarmand and
 * this.i serve as scratch state between these steps, so their contents change from query to query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DorlaRex;
namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        /// <summary>
        /// The handler stops at the first failed check and shows a warning. Per-employee problems
        /// either add a zero row or skip that person, while a missing day or hour setting on an Hkm
        /// row clears the grid and ends the whole run.
        /// </summary>
        private void btnMohasebe_Click(object sender, EventArgs e)
        {
            try
            {
                #region Valid data
                // Any hours-table row with zero or negative Td_Rz_Kar or JM_Sat_Kar blocks the
                // calculation for everyone, since later monthly shares divide by JM_Sat_Kar.
                dtJadval_Sat_Kari_Hokm = S1_Class.select(@"select * from tbl_Aglm_JD_St_Kr_Hkm where Td_Rz_Kar<=0 OR JM_Sat_Kar<=0");
                if (dtJadval_Sat_Kari_Hokm.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, @"قبل از محاسبه عیدی باید جدول ساعات کار موظفی برای تمامی حکم های تعریف شده در سیستم را تکمیل نمایید", @"!خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The default list holds only rows with Karmand_TarafHesab 1 and State 1;
                // single-employee mode narrows it below.
                dtKarmand = S1_Class.select(@"select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,Karmand_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1");
                if (chkTarafHesab.Checked)
                {
                    long tmp_id;
                    // Empty text, "0" and anything that is not a whole number all count as no
                    // selection. TryParse also yields the id used in the queries below.
                    if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0" || !long.TryParse(txtID_tbl_TarafHesab.Text, out tmp_id))
                    {
                        MsgBox.ShowMessage(0, @"جهت محاسبه عیدی پرسنل انتخاب نشده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus();
                        cmbName_TarafHesab.SelectAll();
                        return;
                    }

                    // The row is read again without the Karmand_TarafHesab and State filters. This
                    // lets a deleted person, a person no longer flagged as employee and one with
                    // State off each get their own message.
                    dtSearch = Eydi_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + tmp_id);
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, @"پرسنل انتخاب شده جهت محاسبه عیدی از سیستم حذف شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus();
                        cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    // Convert.ToBoolean expects the column text to read True or False.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                    {
                        MsgBox.ShowMessage(0, @"پرسنل انتخاب شده جهت محاسبه عیدی از سیستم لیست کارمندان سیستم خارج شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus();
                        cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                    {
                        MsgBox.ShowMessage(0, @"پرسنل انتخاب شده جهت محاسبه عیدی در لیست سیاه گذاشته شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus();
                        cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    // A person who passed the checks above also satisfies the filters of the list,
                    // so Select finds the row; CopyToDataTable throws on an empty result.
                    dtKarmand = dtKarmand.Select("ID_tbl_TarafHesab=" + tmp_id).CopyToDataTable();
                }
                #endregion
                // The three checkboxes are cleared before every recalculation, even when the guard
                // below then returns without computing.
                chkKsr_Ghyb.Checked = false;
                chkKsr_Mkhs_Bed_Hog.Checked = false;
                chkKsr_Sat.Checked = false;
                #region Variable definitions
                string mlt = "";
                string mlt1 = "";
                double Sat_kr_Yk_Rz = 0;
                double Td_Rz_kr = 0;
                double Td_Rz_Eyd = 0;
                double mblg_Mzyt_Mstmr = 0;
                double Mblg_Eyd = 0;
                double Kasr_Kar_Sat = 0;
                double Kasr_Kar_Sat_Bedon_Tamas = 0;
                double Kasr_Kar_Sat1 = 0;
                double Sat_Mrkhs_Kml = 0;
                double Ghibt_Roz = 0;
                string ID_tbl_Sdr_Hkm = "0";
                string ID_tbl_VSzman = "0";
                bool Calc_Done = false;
                int mh_Kar = 0;
                #endregion
                // A positive ID_tbl_Eyd1 ends the handler here and leaves the grid's current rows
                // untouched.
                if (ID_tbl_Eyd1 > 0)
                    return;
                // The grid is cleared only now, after all validation has passed.
                dg.Rows.Clear();
                #region Calculation
                // Each pass handles one employee. The accumulators are reset at its start so
                // totals never carry over from the previous person.
                for (int j = 0; j <= dtKarmand.Rows.Count - 1; j++)
                {
                    #region Get_Last_Eydi_Mh
                    Mblg_Eyd = 0;
                    Td_Rz_kr = 0;
                    Kasr_Kar_Sat = 0;
                    Kasr_Kar_Sat_Bedon_Tamas = 0;
                    Kasr_Kar_Sat1 = 0;
                    Sat_Mrkhs_Kml = 0;
                    Ghibt_Roz = 0;
                    ID_tbl_Sdr_Hkm = "0";
                    ID_tbl_VSzman = "0";
                    Calc_Done = false;
                    mh_Kar = 0;
                    // Finds the latest month, not after Current_Index_Mah, that already has a
                    // saved bonus row for this employee in the current fiscal year. Sorting by Mh
                    // descending puts it in row 0.
                    dtSearch = S1_Class.select(@"select mh from tbl_Eyd 
                                        inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and Mh<=" + Current_Index_Mah + " and tbl_Aglm_Eyd.ID_tbl_TarafHesab=" + dtKarmand.Rows[j]["ID_tbl_TarafHesab"] + " order by Mh desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // With no earlier row, mh_Kar stays 0 and the month loop starts at month
                        // 1. If the latest saved month equals Current_Index_Mah, the loop does not
                        // run, Calc_Done stays false and the person gets no row.
                        mh_Kar = int.Parse(dtSearch.Rows[0]["mh"].ToString());
                    }
                    #endregion
                    #region Eydi_Badi_Monthly
                    // Example: last saved month 3 and Current_Index_Mah 6 gives months 4, 5 and 6.
                    // A month without a dtSabt_Karkard row is skipped and adds nothing.
                    for (int i = mh_Kar + 1; i <= Current_Index_Mah; i++)
                    {
                        dtSabt_Karkard = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Call_In_Pyk", 0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(tbl_TarafHesab.ID_tbl_TarafHesab=" + dtKarmand.Rows[j]["ID_tbl_TarafHesab"] + ")AND(tbl_Sabt_Karkard.Mh=" + i + ")", "frmEydi");
                        if (!(dtSabt_Karkard.Rows.Count > 0))
                            continue;
                        {
                            Td_Rz_Eyd = 0;
                            #region Sodor Hokm LastFav
                            // Set at the start of each month so that a month reaching the end of
                            // its body yields a grid row. Every failure path below either resets
                            // it or leaves the handler.
                            Calc_Done = true;
                            // Rows come newest id first, so the loop below settles on the most
                            // recent record whose dates fit.
                            dtSearch = S1_Class.select(@"select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" + dtSabt_Karkard.Rows[0]["ID_tbl_TarafHesab"] + " order by ID_tbl_Sdr_Hkm desc");
                            bool Hokm_Found = false;
                            // this.i is a field of the form, separate from the local month counter
                            // i of the enclosing loop.
                            for (this.i = 0; this.i <= dtSearch.Rows.Count - 1; this.i++)
                            {
                                // The comparison value is the first four characters of the fiscal
                                // year's start date joined by '/' to Current_Index_Mah. A record
                                // is taken only when Dt_Sdr and Dt_RSdr pass the lower check and
                                // Dt_ESdr passes the higher check.
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + @"/" + Current_Index_Mah, dtSearch.Rows[this.i]["Dt_Sdr"].ToString())) continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + @"/" + Current_Index_Mah, dtSearch.Rows[this.i]["Dt_RSdr"].ToString())) continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + @"/" + Current_Index_Mah, dtSearch.Rows[this.i]["Dt_ESdr"].ToString())) continue;
                                { 
                                    dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtSearch.Rows[this.i]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                                    Hokm_Found = true;
                                    break;
                                }
                            }

                            // The || short-circuits, so when no record matched, dtsodor_Hokm,
                            // which may still hold an earlier result, is never read.
                            if (!Hokm_Found || (!(dtsodor_Hokm.Rows.Count > 0)))
                            {
                                string str = @" برای پرسنل " + dtSabt_Karkard.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                                str += @" جهت محاسبه عیدی ماه " + Current_Text_Mah + Environment.NewLine;
                                str += @"هیچ حکمی در این بازه وجود ندارد";
                                MsgBox.ShowMessage(0, str, @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // A single zero row keeps the employee visible in the grid even though
                                // no bonus could be calculated, and the month loop stops.
                                dg.Rows.Add("", dtKarmand.Rows[j]["Code_TarafHesab"].ToString(), dtKarmand.Rows[j]["Name_TarafHesab"].ToString(), "0", "0", "0", "False", "0", "0", "0", "0", "0", "False", "0", "False", "0", "False", dtKarmand.Rows[j]["ID_tbl_TarafHesab"].ToString(), "0", "0", "0");
                                Calc_Done = false;
                                break;
                            }
                            // Without a daily base salary the bonus would be zero, so the employee
                            // is reported and given a single zero row, and the month loop stops.
                            if (double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, @" برای پرسنل " + dtsodor_Hokm.Rows[0]["Name_TarafHesab"] + @" حقوق پایه روزانه به ثبت نرسیده است ", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                dg.Rows.Add("", dtKarmand.Rows[j]["Code_TarafHesab"].ToString(), dtKarmand.Rows[j]["Name_TarafHesab"].ToString(), "0", "0", "0", "False", "0", "0", "0", "0", "0", "False", "0", "False", "0", "False", dtKarmand.Rows[j]["ID_tbl_TarafHesab"].ToString(), "0", "0", "0");
                                Calc_Done = false;
                                break;
                            }
                            dtHokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");
                            // Unlike the per-employee checks above, a zero or negative Td_Rz_Eyd
                            // clears the whole grid and ends the run.
                            if (double.Parse(dtHokm.Rows[0]["Td_Rz_Eyd"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, @" برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"] + @" تعداد روزهای مبنای محاسبه عیدی به ثبت نرسیده است ", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                dg.Rows.Clear();
                                return;
                            }

                            // The run stops only when both parts are zero or less; one positive
                            // part is enough to continue.
                            if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, @" برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"] + @" ساعت کار روزانه به ثبت نرسیده است ", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                dg.Rows.Clear();
                                return;
                            }
                            // The two parts are joined with ':' and split again, so arr[0] holds
                            // the whole part and arr[1] the second part. arr[0] must parse as an
                            // int.
                            arr = (dtHokm.Rows[0]["Sat_Kar_Yek_Rz"] + ":" + dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"]).Split(':');
                            Sat_kr_Yk_Rz = int.Parse(arr[0]);
                            if (arr.Length > 1 && (arr[1].Trim() != ""))
                            {
                                // The fraction is formatted with the current culture and split on
                                // '/'. When that culture writes '/' as its decimal separator, 8
                                // and 30 give 0.5, printed 0/5, split into 0 and 5, and rebuilt as
                                // "8.5", which is parsed invariantly to 8.5. A second part of 0
                                // leaves 8.
                                mlt = (double.Parse(arr[1].Trim()) / 60).ToString();
                                arr = mlt.Split('/');
                                if (arr.Length > 1)
                                {
                                    mlt1 = (Sat_kr_Yk_Rz + (int.Parse(arr[0]))).ToString();
                                    mlt1 = mlt1 + @"." + arr[1];
                                }
                                else
                                    mlt1 = (Sat_kr_Yk_Rz + (int.Parse(arr[0]))).ToString();
                                Sat_kr_Yk_Rz = double.Parse(mlt1, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // These ids come from the record matched for the last processed month
                            // and end up in the grid row.
                            ID_tbl_Sdr_Hkm = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                            ID_tbl_VSzman = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();
                            #endregion
                            // Karkard is summed over the months, while the Ghibt_Roz and
                            // Rz_Morakhasi counts are multiplied by Sat_kr_Yk_Rz. For example, 2
                            // at 8.5 adds 17.
                            Td_Rz_kr += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());
                            Ghibt_Roz += double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * Sat_kr_Yk_Rz;
                            Sat_Mrkhs_Kml += double.Parse(dtSabt_Karkard.Rows[0]["Rz_Morakhasi"].ToString()) * Sat_kr_Yk_Rz;
                            Sat_Mrkhs_Kml += double.Parse(dtSabt_Karkard.Rows[0]["Sat_Morakhasi_Kml"].ToString());
                            // Kasr_Kar_Sat is assigned, not added, so it holds only this month's
                            // pair. Both monthly values are added into the running
                            // Kasr_Kar_Sat_Bedon_Tamas total.
                            Kasr_Kar_Sat = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString());
                            Kasr_Kar_Sat1 = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString());
                            // The second pair is divided by 60 before being added, e.g. 90 becomes
                            // 1.5.
                            if (Kasr_Kar_Sat1 > 0)
                                Kasr_Kar_Sat1 /= 60;
                            Kasr_Kar_Sat_Bedon_Tamas += Kasr_Kar_Sat + Kasr_Kar_Sat1;
                            // Dividing by 12 gives one month's share of the yearly Td_Rz_Eyd, e.g.
                            // 60 becomes 5.
                            Td_Rz_Eyd = double.Parse(dtHokm.Rows[0]["Td_Rz_Eyd"].ToString()) / 12;
                            mblg_Mzyt_Mstmr = 0;
                            // Only the first returned row is used. Its Mbg is divided by 30 to a
                            // daily figure before MblgHog_P_Roz is added.
                            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_Mazaya_In_Pyk", long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_MzyMostr.chkEydi_MzyMostr=1", "frmSodor_Ahkam");
                            if (dtSearch1.Rows.Count > 0)
                            {
                                mblg_Mzyt_Mstmr += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString()) / 30;
                            }
                            mblg_Mzyt_Mstmr += double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString());
                            // Td_Rz_Eyd changes meaning here, from days to the month's full
                            // amount. Example: 1,000,000 plus 300,000 / 30 gives 1,010,000, and
                            // times 5 gives 5,050,000.
                            Td_Rz_Eyd = mblg_Mzyt_Mstmr * Td_Rz_Eyd;
                            dtJadval_Sat_Kari_Hokm = S1_Class.select(@"select tbl_Aglm_JD_St_Kr_Hkm.* from tbl_JD_Sat_Kr_Hkm
                                                 inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm
                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "  and ID_tbl_Hkm=" + dtHokm.Rows[0]["ID_tbl_Hkm"] + " and Mh=" + i);
                            if (!(dtJadval_Sat_Kari_Hokm.Rows.Count > 0))
                            {
                                // A missing row breaks the month loop with Calc_Done false, so
                                // this person gets no grid row at all, not even a zero row, and
                                // the next person is processed.
                                MsgBox.ShowMessage(0, @"!جدول ساعات کاری تکمیل نشده است. امکان محاسبه عیدی وجود ندارد", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Calc_Done = false;
                                break;
                            }
                            // When Karkard is below JM_Sat_Kar, the month's amount is scaled by
                            // their ratio; otherwise it is added in full. Example: 150 against 176
                            // gives 150 / 176 × 5,050,000, about 4,303,977.
                            if (int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) > double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()))
                            {
                                Mblg_Eyd += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) / int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) * Td_Rz_Eyd;
                            }
                            else if (double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) >= int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()))
                            {
                                Mblg_Eyd += Td_Rz_Eyd;
                            }
                        }
                    }

                    #endregion
                    #region show in grid by all data
                    // This holds true when the last month that had a dtSabt_Karkard row completed
                    // its body.
                    if (Calc_Done)
                    {
                        // Td_Rz_kr and Mblg_Eyd each fill two columns and flag columns start as
                        // "False". The trailing columns carry the employee id, the two ids from
                        // the last matched record and "0".
                        dg.Rows.Add("", dtKarmand.Rows[j]["Code_TarafHesab"].ToString(), dtKarmand.Rows[j]["Name_TarafHesab"].ToString(), Td_Rz_kr, Td_Rz_kr, Mblg_Eyd, "False", "0", "0", "0", Mblg_Eyd, Ghibt_Roz, "False", Sat_Mrkhs_Kml, "False", Kasr_Kar_Sat_Bedon_Tamas, "False", dtKarmand.Rows[j]["ID_tbl_TarafHesab"].ToString(), ID_tbl_Sdr_Hkm, ID_tbl_VSzman, "0");
                    }
                    #endregion
                }
                #endregion
                // The cell-end-edit handler is invoked directly with null sender and arguments
                // once all rows are in, so it must not depend on them.
                dg_CellEndEdit(null, null);
                Cursor = Cursors.Default;
            }
            catch (Exception es)
            {
                // Any exception, such as a parse failure on a non-numeric column, ends up here,
                // and rows already added stay in the grid.
                MsgBox.ShowMessage(0, es.Message, @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Cursor = Cursors.Default;
            }
        }
    }
}
