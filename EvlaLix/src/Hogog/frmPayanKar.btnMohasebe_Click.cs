/*
 * Computes hour and amount totals for each employee up to the month chosen on the form, and fills
 * the grid dg with one row per employee. A click first checks the working-hours table for zero
 * entries and builds the employee list. When a single person is chosen, it validates that person
 * and narrows the list to that one ID. For each employee it resumes after the last month already
 * stored in tbl_Pyk and walks each month up to Current_Index_Mah, reading the work record,
 * choosing an order, checking that order's definition and hours table, and adding to the running
 * totals. Form fields such as dtSearch, dtsodor_Hokm and dtHokm are reused as scratch tables, so
 * each query overwrites the previous result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using DevComponents.DotNetBar.Controls;


namespace EvlaLix.Hogog
{
    public partial class frmPayanKar : System.Windows.Forms.Form
    {

        /// <summary>
        /// Every failure inside the try, including a Parse call on non-numeric text, is caught
        /// below and shown as a message instead of propagating.
        /// </summary>
        private void btnMohasebe_Click(object sender, EventArgs e)
        {
            try
            {
                // This query has no fiscal-year filter, so a zero Td_Rz_Kar or JM_Sat_Kar on any
                // row blocks the whole calculation. It also ensures that the JM_Sat_Kar values
                // used for prorating further down are positive.
                dtJadval_Sat_Kari_Hokm = S1_Class.select("select * from tbl_Aglm_JD_St_Kr_Hkm where Td_Rz_Kar<=0 OR JM_Sat_Kar<=0");

                if (dtJadval_Sat_Kari_Hokm.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "قبل از محاسبه پایانکار باید جدول ساعات کار موظفی برای تمامی حکم های تعریف شده در سیستم را تکمیل نمایید", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                // Only staff marked as employees with State 1 are calculated. When the single-person
                // choice is ticked, only the selected employee is summed.
                dtKarmand = S1_Class.select("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,Karmand_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=1 and State=1");

                if (chkTarafHesab.Checked)
                {
                    // Empty text or "0" means no person has been picked, so focus moves to the
                    // name combo box for the user to choose one.
                    if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
                    {

                        MsgBox.ShowMessage(0, "جهت محاسبه پایانکار پرسنلی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                        return;
                    }

                    // The person is re-read from the database so that a deletion or a flag change
                    // since the form loaded is caught before calculating. long.Parse throws on
                    // non-numeric text, which the catch then reports.
                    dtSearch = PayanKar_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString());
                    if (! (dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, "پرسنل انتخاب شده جهت محاسبه پایانکار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    // Convert.ToBoolean accepts the "True"/"False" text of a bit column. A false
                    // Karmand_TarafHesab means the person is no longer in the employee set.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "پرسنل انتخاب شده جهت محاسبه پایانکار از سیستم لیست کارمندان سیستم خارج شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    // This check and the one above mirror the two filters on dtKarmand, so the
                    // narrowing below finds the chosen row.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "پرسنل انتخاب شده جهت محاسبه عیدی در لیست سیاه گذاشته شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                        return;
                    }
                    // Select returns the matching rows and CopyToDataTable builds a new table from
                    // them, so the employee loop runs for this one person only.
                    dtKarmand = dtKarmand.Select("ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString()).CopyToDataTable();
                }
                // These three checkboxes are cleared on every run that gets past validation,
                // before the grid is rebuilt.
                chkKsr_Ghyb.Checked = false;
                chkKsr_Mkhs_Bed_Hog.Checked = false;
                chkKsr_Sat.Checked = false;
                double _Sat_Kar_Yek_Rz = 0;
                double _Mbg_Kamal = 0;
                double _Mblg_Pyankar_Rozmarh = 0;
                double _Mbg_Mzyay = 0;
                double _Mbg_Pyankar_Rozmarh = 0;
                double _Mbg_Karkard = 0;
                double _Mbg_Rz_Morakhsi = 0;
                double _Mbg_Rz_Morakhasi_Ezafe = 0;
                double _Kasr_Sat_Kar = 0;
                double _Kasr_Sat_Kar1 = 0;
                string _ID_tbl_Sdr_Hkm = "0";
                string _ID_tbl_VSzman = "0";
                bool _IsExist = false;
                int _BeginMonth = 0;

                // A positive ID_tbl_Pyk1 ends the run here. The grid keeps its existing rows and
                // the cursor is not reset.
                if (ID_tbl_Pyk1 > 0) return;
                // Rows from any earlier run are removed so the grid shows only this run's results.
                dg.Rows.Clear();

                for (int _Karmand_Index = 0; _Karmand_Index < dtKarmand.Rows.Count; _Karmand_Index++)
                {

                    // Per-employee totals start over here. _Mbg_Kamal, _Mblg_Pyankar_Rozmarh and
                    // _Sat_Kar_Yek_Rz are not reset because each month assigns them before use.
                    _Mbg_Mzyay = 0;
                    _Mbg_Pyankar_Rozmarh = 0;
                    _Mbg_Karkard = 0;
                    _Mbg_Rz_Morakhsi = 0;
                    _Mbg_Rz_Morakhasi_Ezafe = 0;
                    _Kasr_Sat_Kar = 0;
                    _Kasr_Sat_Kar1 = 0;
                    _ID_tbl_Sdr_Hkm = "0";
                    _ID_tbl_VSzman = "0";
                    _IsExist = false;
                    _BeginMonth = 0;

                    // The latest month, returned first, sets _BeginMonth. Rows are limited to this fiscal
                    // year, this employee and months no later than the chosen month.
                    dtSearch = S1_Class.select("select mh from tbl_Pyk \r\n                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk\r\n                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Mh<=" + Current_Index_Mah.ToString() + " and tbl_Aglm_Pyk.ID_tbl_TarafHesab=" + dtKarmand.Rows[_Karmand_Index]["ID_tbl_TarafHesab"].ToString() + " order by Mh desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        _BeginMonth = int.Parse(dtSearch.Rows[0]["mh"].ToString());
                    }

                    // Example: if months up to 4 are stored and Current_Index_Mah is 7, months 5,
                    // 6 and 7 are computed. With no stored month, months 1 through 7 are computed.
                    // If the stored month equals the chosen month, the loop runs zero times and no
                    // row is added.
                    for (int _Month_Index = _BeginMonth + 1; _Month_Index <= Current_Index_Mah; _Month_Index++)
                    {
                        // Proc_tbl_Sabt_Karkard runs in mode Call_In_Pyk with an extra SQL
                        // condition for this employee and month. Only the first returned row is
                        // used below.
                        dtSabt_Karkard = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Call_In_Pyk", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_TarafHesab.ID_tbl_TarafHesab=" + dtKarmand.Rows[_Karmand_Index]["ID_tbl_TarafHesab"].ToString() + ")AND(tbl_Sabt_Karkard.Mh=" + _Month_Index.ToString() + ")", "frmPayanKar");

                        // A month with no work record adds nothing to the totals and leaves
                        // _IsExist as it was.
                        if (dtSabt_Karkard.Rows.Count > 0)
                        {
                            _Mbg_Kamal = 0;
                            _IsExist = true;
                            // Orders come newest first, so the first one that passes all three
                            // date checks is chosen.
                            dtSearch = S1_Class.select("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" + dtSabt_Karkard.Rows[0]["ID_tbl_TarafHesab"].ToString() + " order by ID_tbl_Sdr_Hkm desc");
                            bool _Find = false;

                            for (i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                // All three checks compare against a year/month text built from
                                // the first four characters of the fiscal-year start date and
                                // Current_Index_Mah, not _Month_Index. Every month of the loop is
                                // therefore matched against the same date. A failing check moves
                                // on to the next older order.
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_Sdr"].ToString()))
                                    continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_RSdr"].ToString())) continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_ESdr"].ToString())) continue;
                                // The chosen order is loaded in full with Load1, and dtsodor_Hokm
                                // holds this result for the rest of the month's steps.
                                dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtSearch.Rows[i]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                                _Find = true;
                                break;
                            }

                            // The month loop stops here for this employee, who gets a single zero
                            // row and no summed row.
                            if (!_Find || !(dtsodor_Hokm.Rows.Count > 0))
                            {
                                string _Message = " برای پرسنل " + dtSabt_Karkard.Rows[0]["Name_TarafHesab"].ToString() + System.Environment.NewLine;
                                _Message += " جهت محاسبه پایانکار ماه " + Current_Text_Mah + System.Environment.NewLine;
                                _Message += "هیچ حکمی در این بازه وجود ندارد";
                                MsgBox.ShowMessage(0, _Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                dg.Rows.Add("", dtKarmand.Rows[_Karmand_Index]["Code_TarafHesab"].ToString(), dtKarmand.Rows[_Karmand_Index]["Name_TarafHesab"].ToString(), "0", "0", "0", "0", "False", "0", "False", "0", "False", dtKarmand.Rows[_Karmand_Index]["ID_tbl_TarafHesab"].ToString(), "0", "0", "0");
                                _IsExist = false;
                                break;
                            }
                            // A daily wage of zero or less adds a zero row and ends the month loop
                            // for this employee, discarding any months already summed.
                            if (double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, " برای پرسنل " + dtsodor_Hokm.Rows[0]["Name_TarafHesab"].ToString() + " حقوق پایه روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                dg.Rows.Add("", dtKarmand.Rows[_Karmand_Index]["Code_TarafHesab"].ToString(), dtKarmand.Rows[_Karmand_Index]["Name_TarafHesab"].ToString(), "0", "0", "0", "0", "False", "0", "False", "0", "False", dtKarmand.Rows[_Karmand_Index]["ID_tbl_TarafHesab"].ToString(), "0", "0", "0");
                                _IsExist = false;
                                break;
                            }
                            // The order's linked definition supplies the base-day count and the
                            // daily hours checked next.
                            dtHokm = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
                            // A missing base-day count on the order aborts the whole run and
                            // clears the grid. A missing order or daily wage only affects that one
                            // employee, who gets a single zero row.
                            if (double.Parse(dtHokm.Rows[0]["Td_Rz_PyK"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " تعداد روزهای مبنای محاسبه پایانکار به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                dg.Rows.Clear();
                                return;
                            }
                            // The check passes when either of the two daily-hour fields is
                            // positive, but the value used below comes from a third field,
                            // Sat_Kar_Yek_Rz_Kaml.
                            if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                            {
                                MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " ساعت کار روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                dg.Rows.Clear();
                                return;
                            }
                            // This hours-per-day figure converts the day counts below into hours.
                            _Sat_Kar_Yek_Rz = double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz_Kaml"].ToString());
                            // These IDs are overwritten every month, so the grid row carries the
                            // IDs from the last month processed.
                            _ID_tbl_Sdr_Hkm = dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString();
                            _ID_tbl_VSzman = dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString();

                            _Mbg_Karkard += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString());
                            // Ghibt_Roz days are converted to hours: 2 days at 8 hours a day add
                            // 16.
                            _Mbg_Pyankar_Rozmarh += double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) * _Sat_Kar_Yek_Rz;
                            // Rz_Morakhasi days are converted to hours and Sat_Morakhasi_Kml hours
                            // are added next: 1.5 days at 8 hours plus 3 hours add 15.
                            _Mbg_Rz_Morakhsi += double.Parse(dtSabt_Karkard.Rows[0]["Rz_Morakhasi"].ToString()) * _Sat_Kar_Yek_Rz;
                            _Mbg_Rz_Morakhsi += double.Parse(dtSabt_Karkard.Rows[0]["Sat_Morakhasi_Kml"].ToString());

                            // int.Parse needs whole-number text. A decimal value throws and ends
                            // the whole run through the catch.
                            _Kasr_Sat_Kar = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString());
                            _Kasr_Sat_Kar1 = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString());
                            // Minute shortfalls are turned into hours.
                            // For example, 90 becomes 1.5.
                            _Kasr_Sat_Kar1 /= 60;
                            // Example: a shortfall of 2 hours plus 90 minutes adds 2 + 1.5 = 3.5.
                            _Mbg_Rz_Morakhasi_Ezafe += (_Kasr_Sat_Kar + _Kasr_Sat_Kar1);

                            // The base-day count is spread over 12 months: 30 days gives 2.5 per
                            // month.
                            _Mbg_Kamal = double.Parse(dtHokm.Rows[0]["Td_Rz_PyK"].ToString()) / 12;


                            _Mblg_Pyankar_Rozmarh = 0;


                            // The lookup uses the order ID stored on the work record, which can
                            // differ from the order chosen above. Only items flagged with
                            // chkPayankar_MzyMostr count.
                            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_Mazaya_In_Pyk", long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_MzyMostr.chkPayankar_MzyMostr=1", "frmSodor_Ahkam");
                            if (dtSearch1.Rows.Count > 0)
                            {
                                // Only the first row's Mbg is used, divided by 30 to get a daily
                                // amount.
                                _Mblg_Pyankar_Rozmarh += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString()) / 30;
                            }
                            _Mblg_Pyankar_Rozmarh += double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString());
                            // Example: Mbg 3,000,000 gives 100,000 a day. Adding a daily wage of
                            // 500,000 gives 600,000, and multiplying by 2.5 base days gives
                            // 1,500,000 for a full month.
                            _Mbg_Kamal = _Mblg_Pyankar_Rozmarh * _Mbg_Kamal;

                            // The hours table is read for the order's definition, the fiscal year
                            // and the month being looped, not the chosen month.
                            dtJadval_Sat_Kari_Hokm = S1_Class.select("select tbl_Aglm_JD_St_Kr_Hkm.* from tbl_JD_Sat_Kr_Hkm\r\n                                                 inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm\r\n                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and ID_tbl_Hkm=" + dtHokm.Rows[0]["ID_tbl_Hkm"].ToString() + " and Mh=" + _Month_Index.ToString());
                            if (!(dtJadval_Sat_Kari_Hokm.Rows.Count > 0))
                            {
                                // Unlike a missing order or daily wage, no zero row is added here.
                                // The employee is left out of the grid and any months already
                                // summed are dropped.
                                MsgBox.ShowMessage(0, "!جدول ساعات کاری تکمیل نشده است. امکان محاسبه پایانکار وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                _IsExist = false;
                                break;
                            }

                            // When Karkard is below the month's required JM_Sat_Kar, the month's
                            // amount is prorated: 150 of 176 hours with 1,500,000 adds about
                            // 1,278,409.
                            if (int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) > double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()))
                            {
                                _Mbg_Mzyay += double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) / int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()) * _Mbg_Kamal;
                            }
                            else if (double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) >= int.Parse(dtJadval_Sat_Kari_Hokm.Rows[0]["JM_Sat_Kar"].ToString()))
                            {
                                // Meeting or exceeding the required hours earns the full month's
                                // amount, and extra hours add nothing more.
                                _Mbg_Mzyay += _Mbg_Kamal;
                            }

                        }
                    }


                    // A row is added only when at least one month had a work record and the loop
                    // was not stopped by a missing order, daily wage or hour table.
                    if (_IsExist)
                    {

                        // The row has 16 values in the same layout as the zero rows. Karkard fills
                        // two columns, and the three "False" values are unticked flags beside the
                        // amounts that follow them.
                        dg.Rows.Add("", dtKarmand.Rows[_Karmand_Index]["Code_TarafHesab"].ToString(), dtKarmand.Rows[_Karmand_Index]["Name_TarafHesab"].ToString(), _Mbg_Karkard, _Mbg_Karkard, _Mbg_Mzyay, _Mbg_Pyankar_Rozmarh, "False", _Mbg_Rz_Morakhsi, "False", _Mbg_Rz_Morakhasi_Ezafe, "False", dtKarmand.Rows[_Karmand_Index]["ID_tbl_TarafHesab"].ToString(), _ID_tbl_Sdr_Hkm, _ID_tbl_VSzman, "0");
                    }


                }
                // The grid's edit handler is called directly, with null sender and event args,
                // once all rows are in place.
                dg_CellEndEdit(null, null);
                // This line runs only on normal completion; the early returns above leave the
                // cursor unchanged.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex1)
            {
                // Any exception shows its message here. Rows already added to the grid before the
                // failure stay there.
                MsgBox.ShowMessage(0, ex1.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
