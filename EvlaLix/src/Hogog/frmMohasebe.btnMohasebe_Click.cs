/*
 * Runs one month's payroll for the employees ticked in the grid and writes every result inside one
 * database transaction. The *_Taransaction calls use that transaction. Control first runs the form
 * checks and loads the tax bracket table. It then settles on a free run number, inserts the run
 * header and loops over the ticked rows. For each employee it finds a usable decree, loads
 * attendance, decree, insurance, unit, benefit and deduction data, and works out pay, insurance
 * shares and tax. It writes a result row with its linked rows and settles advances. The shared
 * *_Class writer objects, the data tables, ID_tbl_Moh_Hog1 and the counter i are class members, so
 * values set for one employee persist into the next unless a section clears them.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        /// <summary>
        /// Computes one month's payroll for every ticked employee and saves all results through the
        /// *_Taransaction calls. These are committed together only when at least one employee had
        /// worked pay. Any exception rolls back the open transaction and restores the buttons.
        /// </summary>
        private void btnMohasebe_Click(object sender, EventArgs e)
        {
            // int.Parse, double.Parse and Convert.ToBoolean all throw on text that is not in the
            // form they expect, such as an empty cell or a DBNull rendered as an empty string. A
            // malformed value in any grid cell or loaded column therefore ends the run in the
            // catch below, not just the explicit throws after failed inserts. No value is
            // defaulted silently anywhere in this method: every numeric read either parses or
            // aborts.
            try
            {
                #region Mohasebe_Hogog
                // Nothing happens until a month is selected.
                if (Current_Index_Mah < 0) return;
                // The wait cursor is set before the checks. The two check failures below restore
                // Cursors.Default themselves, because a return from inside the try block skips the
                // cursor reset at the end of the block, and the finally block only closes the
                // connection.
                this.Cursor = Cursors.WaitCursor;
                #region Check
                // Either check failing stops the run before anything is written.
                if (!Check())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Check1 is evaluated only after Check has passed, so a form that fails both shows
                // only the outcome of Check. Both run before the tax table is read and before any
                // run number is chosen.
                if (!Check1())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                DataTable dt_Calc_Mal = new DataTable();
                // The tax bracket table is loaded once for the whole run. An empty table stops the
                // run, because the bracket method reads its first row.
                dt_Calc_Mal = S1_Class.select("select * from tbl_Calc_Malyat");
                if (dt_Calc_Mal.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".جدول محاسبه مالیاتی طبق ماده 84 قانون م.م تکمیل نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Delete_Mohasebe_Hogog(ID_tbl_Moh_Hog1);
                    return;
                }
                #endregion
                // These accumulators are reused by every section. Each section zeroes what it uses
                // before adding.
                double Sat_Kar_Kaml = 0, mbg_Mosag = 0, Dialer = 0, mys = 0, mbg_Mskh_Kr = 0, mbg_Mysh = 0, mbg_Mys = 0;
                // Mbg_Mys_Mal and Mbg_Mys_Mal_Str receive the two annual bracket-tax results in
                // the progressive tax method. mbg_mal, Taradod, mbg_Tld_ghabl and mbg_Mos are the
                // separate tax-base buckets. They hold cash monthly benefits, non-cash monthly
                // benefits, cash one-off plus extra items (overtime, extra production, mission,
                // shift), and non-cash one-off benefits. mbg_Mskh_Kr carries leave days from the
                // pay step into the insurance step.
                double Mbg_Mys_Mal = 0, mbg_mal = 0, Taradod = 0, Mbg_Mys_Mal_Str = 0, mbg_Tld_ghabl = 0, mbg_Mos = 0;
                // x receives split text in two places. One is the fraction-of-an-hour text in the
                // leave buy-back section, and the other is the exemption fraction in the
                // progressive tax method. Each use assigns it before reading, so nothing carries
                // between them.
                string[] x;
                // f records whether a decree was found for the current employee. u records whether
                // any employee had non-zero worked pay.
                bool f = false; bool u = false;
                #region جلوگیری از تکرار شماره محاسبه
                // Raises the run number until no run in this fiscal year uses it. Each pass adds
                // one to the current number, and a year with no runs at all starts at 1.
                int chk = 1;
                // The search runs as plain selects before the header is inserted. txtN_Moh is read
                // with int.Parse on every pass, so a non-numeric run number throws into the catch
                // before any row is written. The catch then finds no open transaction to roll
                // back.
                while (chk == 1)
                {
                    // Example: runs 1 and 2 exist in this fiscal year and txtN_Moh holds 1. The
                    // first pass finds 1 in use and writes 2, and the second pass finds 2 in use
                    // and writes 3. The third pass finds no run numbered 3, chk becomes 0 and the
                    // loop ends with 3 in the text box.
                    dtSearch = Mohsbe_Hog_Class.select("select N_Moh from tbl_Moh_Hog where N_Moh=" + int.Parse(txtN_Moh.Text).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        chk = 1;
                        // The maximum query only decides between resetting the number to 1 and
                        // adding one to the current text. The maximum value itself is never copied
                        // into txtN_Moh, so the loop may take several passes when many numbers are
                        // taken in a row.
                        dtSearch = S1_Class.select("select max(N_Moh) as Last_N_Moh from tbl_Moh_Hog where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_N_Moh"].ToString() == "")
                            txtN_Moh.Text = "1";
                        else
                            txtN_Moh.Text = (int.Parse(txtN_Moh.Text) + 1).ToString();
                    }
                    else
                        chk = 0;
                }
                #endregion
                #region ثبت اطلاعات مربوط به محاسبه حقوق
                // The header takes the chosen run number, the month index and the user-typed date.
                // _Dt_C and _Tm_C record the moment of creation. The date goes through
                // Tarikh_Shamsi.miladi_to_shamsi and the time is formatted with a 24-hour
                // "HH:mm:ss" pattern.
                Mohsbe_Hog_Class._N_Moh = int.Parse(txtN_Moh.Text);
                Mohsbe_Hog_Class._Mh = Current_Index_Mah;
                Mohsbe_Hog_Class._Dt = txtDt.Text;
                Mohsbe_Hog_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                Mohsbe_Hog_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                Mohsbe_Hog_Class._ID_tbl_S1 = 0;
                // A failed insert throws, which sends control to the catch that rolls back the
                // open transaction.
                if (!Mohsbe_Hog_Class.Insert_Taransaction())
                    throw new Exception();
                // The new header's ID is taken to be the newest header this user has in this
                // fiscal year, read through the transaction-bound select.
                dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Moh_Hog from tbl_Moh_Hog where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Moh_Hog desc");
                // ID_tbl_Moh_Hog1 is a class member, and every child row written below is stamped
                // with it. It is read from Rows[0] with no row-count test, so an empty result
                // would throw IndexOutOfRangeException and send the run to the catch. The select
                // is ordered by descending ID and limited to one row.
                ID_tbl_Moh_Hog1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                #endregion

                #region ثبت ردیف های محاسبه حقوق
                // These run IDs are set once. The per-row fields change before each insert.
                Aglm_Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                // _Mh on the benefit and deduction writer is fixed to the selected month for the
                // whole run. The employee loop only changes _ID_tbl, _Typ_tbl and _Mbg before each
                // insert.
                Mbg_Mzy_Kos_In_MohHog_Class._Mh = Current_Index_Mah;
                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                // Only ticked grid rows are processed. A cell holding "1" or a parseable true
                // counts as ticked.
                for (int j = 0; j < dg.Rows.Count; j++)
                {
                    // The outer if has no braces, so it governs only the inner if and its block. A
                    // null or empty selection cell skips the row without Convert.ToBoolean being
                    // evaluated. For a "1" cell, the || short-circuits before the boolean
                    // conversion runs.
                    if (dg["Select_TarafHesab", j].Value != null && dg["Select_TarafHesab", j].Value.ToString() != "")
                        if (dg["Select_TarafHesab", j].Value.ToString() == "1" || Convert.ToBoolean(dg["Select_TarafHesab", j].Value.ToString()))
                        {
                            #region بررسی حکم های هر پرسنل
                            // Decrees are scanned newest first. The first one whose three dates
                            // all pass the checks against the fiscal start year and the month
                            // index is used.
                            dtSearch = S1_Class.select_Taransaction("select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", j].Value.ToString() + " order by ID_tbl_Sdr_Hkm desc");
                            // f is cleared for every ticked employee, so a decree found for an
                            // earlier row cannot be reused for this one. dtsodor_Hokm itself is
                            // not cleared, but it is read only when f is true.
                            f = false;
                            // i is a class member shared by all the inner loops, none of which
                            // nest inside each other.
                            for (i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                // The comparison text joins the first four characters of
                                // Global_BeginDate_SalMaly, a '/', and the month index as an
                                // unpadded number, so index 3 gives the year followed by "/3".
                                // Substring(0, 4) throws if the stored begin date is shorter than
                                // four characters. That throw sends the run to the catch.
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_Sdr"].ToString()))
                                    continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_RSdr"].ToString()))
                                    continue;
                                if (!Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" + Current_Index_Mah.ToString(), dtSearch.Rows[i]["Dt_ESdr"].ToString()))
                                    continue;
                                // Only the chosen decree is loaded in full, through the Load1 mode
                                // of the decree procedure. Its first row is the source of every
                                // money rate and inclusion flag used in the rest of this
                                // employee's calculation. That covers the daily wage, the hourly
                                // rates, the insurance and tax flags and the tax method.
                                dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtSearch.Rows[i]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                                f = true;
                                break;
                            }
                            // Without a decree the employee is skipped with a message, and the run
                            // moves on to the next row.
                            if (!f || dtsodor_Hokm.Rows.Count <= 0)
                            {
                                // The message names the employee from the grid's Name_TarafHesab
                                // cell and the month from Current_Text_Mah, so the user can see
                                // which row was passed over. The run goes on with the next grid
                                // row.
                                string S = " برای پرسنل " + dg["Name_TarafHesab", j].Value.ToString() + System.Environment.NewLine;
                                S += " جهت محاسبه حقوق ماه " + Current_Text_Mah + System.Environment.NewLine;
                                S += "هیچ حکمی در این بازه وجود ندارد";
                                FarsiMessageBox.MsgBox.ShowMessage(0, S, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            #endregion
                            // All of this employee's work, from attendance through the result row
                            // to the advances, sits inside this block. An employee without a
                            // usable decree therefore writes no result row, no tax rows and no
                            // benefit or deduction rows.
                            if (f)
                            {
                                #region بررسی کارکرد هر پرسنل
                                // Attendance for this month. Its first row supplies every
                                // attendance figure that follows.
                                dtSabt_Karkard = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sabt_Karkard", "Load1", long.Parse(dg["ID_tbl_TarafHesab", j].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, " AND Mh=" + Current_Index_Mah.ToString(), "frmSabt_Karkard");
                                // The decree's ID_tbl_Hkm leads to a second record. That record
                                // supplies the daily working hours, the full-day hours used for
                                // leave and the hours in one leave day. Every money amount, by
                                // contrast, comes from dtsodor_Hokm.
                                dtHokm = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmHokm");
                                // A decree with neither daily-hours field set stops the whole run
                                // at this employee.
                                if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " برای حکم، " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " ساعت کار روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Full working-day hours, used to turn leave hours into days.
                                Sat_Kar_Kaml = double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz_Kaml"].ToString());
                                // Insurance percentages and the ceiling come from the record that
                                // the decree names through ID_tbl_Bime. Only Rows[0] is read from
                                // this table and from the unit table, with no row-count test. An
                                // empty result throws IndexOutOfRangeException when it is first
                                // indexed and rolls the whole run back.
                                dtBime = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bime", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Bime"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                // The organizational unit is loaded here only so its ID_tbl_VSzman
                                // can be stored on the result row near the end. No figure in the
                                // calculation reads from it.
                                dtVahedhaye_Sazemany = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_VSzman", "Load_Hesab", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_VSzman"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                // Monthly benefits and deductions are loaded by the decree ID, not
                                // by the employee. Choosing a different decree therefore changes
                                // which benefits and deductions apply. Each returned row carries
                                // its own Mbg and the flags that the later passes read.
                                dtMzy_Mostar = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_MzyMostr", "Load_Mzy_In_M_H", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                dtKos_Mostar = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_KosMostr", "Load_Kos_In_M_H", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                // dtGMzy_GKos mixes one-off benefits and one-off deductions for
                                // this employee and month. Each row's Type_tbl, either
                                // tbl_GMzyMostr or tbl_GKosMostr, tells the later loops which kind
                                // it is. ID_tbl points to the defining record those loops load.
                                dtGMzy_GKos = S1_Class.select_Taransaction("select ID_tbl,Type_tbl,Mbg\r\n" +
                                                                         "from tbl_Ghyr_Mzy_Kos_Rialy \r\n" +
                                                                         "inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy\r\n" +
                                                                         "inner join tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy\r\n" +
                                                                        "where Mh=" + Current_Index_Mah.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                #endregion
                                #region محاسبه حقوق
                                // mbg_Mysh will carry taxable pay into the tax step, so it is
                                // cleared here together with the section accumulator before worked
                                // pay is built.
                                mbg_Mosag = 0;
                                mbg_Mysh = 0;

                                #region محاسبه دستمزد
                                // Worked pay is days × daily wage plus hours and minutes × hourly
                                // wage. Columns ending in 1 hold minutes and are divided by 60.
                                // Example: 30 days at 1,000,000 plus 2 hours and 30 minutes at
                                // 150,000 gives 30,000,000 + 300,000 + 75,000 = 30,375,000.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString());
                                // Karkard_Sat is parsed as int, so a fractional value in that
                                // column throws FormatException instead of being truncated. Whole
                                // hours are paid at Hog_P_Sat only when the count is positive.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > 0)
                                    mbg_Mosag += double.Parse(dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString());
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat1"].ToString()) > 0)
                                {
                                    // Here Dialer holds minutes as a fraction of an hour. Dividing
                                    // by 60.0 keeps the fraction, whereas int / int would truncate
                                    // 45 / 60 to 0. Example: 45 minutes give 0.75, which at an
                                    // hourly wage of 200,000 adds 150,000.
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag += Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString());
                                }
                                #endregion
                                #region محاسبه غیبت و بیماری
                                // Absence and sick days are deducted only when insured days are
                                // positive and exceed sick days. Absence uses the decree's absence
                                // day rate, and sick days the full daily wage.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) > 0 && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) > int.Parse(dtSabt_Karkard.Rows[0]["Bimary_Roz"].ToString()))
                                {
                                    // Example: 2 absence days at an absence rate of 900,000
                                    // subtract 1,800,000. 1 sick day at a daily wage of 1,000,000
                                    // subtracts another 1,000,000. When insured days do not exceed
                                    // sick days, neither deduction is made, so a month spent
                                    // wholly on sick leave skips both.
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) > 0)
                                        mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PGhybt_Roz"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString());
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Bimary_Roz"].ToString()) > 0)
                                        mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Bimary_Roz"].ToString());
                                }
                                #endregion
                                #region محاسبه تاخیر
                                // Lateness is charged for hours and minutes at the lateness hourly
                                // rate.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Takhir_Sat"].ToString()) > 0)
                                    mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PTakh_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Takhir_Sat"].ToString());
                                // Example: 1 hour and 20 minutes of lateness at 150,000 per hour
                                // subtract 150,000 for the hour and 20 / 60 × 150,000 = 50,000 for
                                // the minutes, 200,000 in all.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Takhir_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Takhir_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag -= Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PTakh_Sat"].ToString());
                                }
                                #endregion
                                #region محاسبه کسر کار
                                // Work shortfall is charged for hours and minutes at the shortfall
                                // hourly rate.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString()) > 0)
                                    mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat"].ToString());
                                // Both shortfall columns use Mblg_PKasr_Sat, so each minute costs
                                // one sixtieth of that rate. Example: 45 minutes at 120,000 per
                                // hour subtract 90,000.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag -= Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString());
                                }
                                #endregion
                                #region محاسبه کسر کار بدون تماس با مرخصی
                                // Shortfall not covered by leave is charged at the same shortfall
                                // rate.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString()) > 0)
                                    mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas"].ToString());
                                // This second shortfall pair is deducted on top of the first at
                                // the same rate. Moving hours between the two column pairs
                                // therefore leaves the total unchanged.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString()) / 60.0;
                                    mbg_Mosag -= Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString());
                                }
                                #endregion
                                #region محاسبه مرخصی استحقاقی
                                // mbg_Mskh_Kr is cleared per employee here, because the insurance
                                // step subtracts it from insured days. A stale value would lower
                                // the next employee's insured days.
                                mbg_Mskh_Kr = 0;
                                // Leave is looked up by the attendance detail ID,
                                // ID_tbl_Aglm_Sabt_Karkard, so it is tied to this month's
                                // attendance record rather than to the decree. The result stays in
                                // dtSearch only until the next section overwrites it.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Morakhasi", "call_in_Moh_Hog", long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Aglm_Sabt_Karkard"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                // Paid leave is deducted only when the decree sets a leave day
                                // rate. mbg_Mskh_Kr keeps the leave days, whole and fractional, so
                                // they can later be taken off the insured days.
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) > 0)
                                {
                                    // The Rows.Count test guards against a month with no leave
                                    // record. Whole leave days must parse as int here, while leave
                                    // hours are parsed as double in the next test, so the two
                                    // columns accept different text.
                                    if (dtSearch.Rows.Count > 0 && int.Parse(dtSearch.Rows[0]["Rz_Morakhasi"].ToString()) > 0)
                                    {
                                        mbg_Mskh_Kr += double.Parse(dtSearch.Rows[0]["Rz_Morakhasi"].ToString());
                                        // Example: 2 leave days at a leave day rate of 1,000,000
                                        // subtract 2,000,000 from worked pay and add 2 to
                                        // mbg_Mskh_Kr.
                                        mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) * int.Parse(dtSearch.Rows[0]["Rz_Morakhasi"].ToString());
                                    }
                                    if (dtSearch.Rows.Count > 0 && double.Parse(dtSearch.Rows[0]["Sat_Morakhasi_Kml"].ToString()) > 0)
                                    {
                                        // Leave hours become days by dividing by the full
                                        // working-day hours. Example: 12 hours over an 8-hour day
                                        // is 1.5 days.
                                        Dialer = double.Parse(dtSearch.Rows[0]["Sat_Morakhasi_Kml"].ToString()) / Sat_Kar_Kaml;
                                        // Example continued: 12 leave hours over an 8-hour full
                                        // day subtract 1.5 × 1,000,000 = 1,500,000, and
                                        // mbg_Mskh_Kr becomes 3.5 days in all. Those 3.5 days
                                        // later come off insured days.
                                        mbg_Mosag -= double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) * Dialer;
                                        mbg_Mskh_Kr += Dialer;
                                    }
                                }
                                #endregion

                                // Taxable pay starts from worked pay, and a negative result is
                                // carried as zero.
                                mbg_Mysh = mbg_Mosag;

                                // Worked pay is stored rounded with its sign. A negative amount is
                                // tagged "bes" instead of "bed".
                                Aglm_Moh_Hog_Class._Mbg_Karkard = Math.Round(mbg_Mosag);
                                // The stored amount keeps its minus sign, and the tag is set
                                // alongside it, so a reader needs both fields to interpret a
                                // negative worked pay. The tag starts as "bed" for every employee
                                // and changes only inside the test below.
                                Aglm_Moh_Hog_Class._Typ_Mbg_Karkard = "bed";
                                if (mbg_Mosag < 0)
                                {
                                    Aglm_Moh_Hog_Class._Typ_Mbg_Karkard = "bes";
                                    // Flooring mbg_Mysh at zero keeps a negative worked pay from
                                    // lowering the annualized tax base later. _Mbg_Karkard still
                                    // stores the negative figure as computed.
                                    mbg_Mysh = 0;
                                }

                                #region ثبت مبلغ مشمول مالیات بر اساس کارکرد
                                // With rdoMala_Ba_Karkard set, taxable pay is recorded as a
                                // Mablagh_Malyat row with no source ID.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["rdoMala_Ba_Karkard"].ToString()))
                                {
                                    // An _ID_tbl of 0 is what sets these pay-derived
                                    // Mablagh_Malyat rows apart from benefit and deduction tax
                                    // rows, which carry their source record's ID. _ID_tbl_Moh_Hog
                                    // on this writer was fixed before the employee loop.
                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mablagh_Malyat";
                                    Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mysh);
                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                        throw new Exception();
                                }
                                #endregion

                                // Any employee with non-zero worked pay makes the run worth
                                // committing.
                                if (mbg_Mosag != 0)
                                    u = true;

                                #region محاسبه اضافه کاری
                                // From here on mbg_Mosag no longer holds worked pay. The worked
                                // figure survives only in _Mbg_Karkard, in mbg_Mysh with a floor
                                // of zero, and in the u flag.
                                mbg_Mosag = 0;
                                // Overtime hours are multiplied only when the decree sets a rate.
                                // A zero rate leaves the hour part at zero.
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Sat"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Sat_Sat"].ToString());
                                // Example: 10 overtime hours and 30 minutes at 250,000 per hour
                                // give 2,500,000 + 125,000 = 2,625,000. The minutes test stands
                                // apart from the rate test above, and with a zero rate the minutes
                                // also add zero.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Sat_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Sat_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag += Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Sat"].ToString());
                                }
                                // Rounded overtime is stored before the next section reuses
                                // mbg_Mosag. The insured and taxable overtime sums further down
                                // read this stored field back.
                                Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه اضافه کاری تعطیل
                                // Holiday overtime follows the same hours-plus-minutes pattern
                                // with its own rate and columns. Example: 4 hours and 15 minutes
                                // at 300,000 give 1,200,000 + 75,000 = 1,275,000.
                                mbg_Mosag = 0;
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Tatil_Sat"].ToString());
                                if (int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Tatil_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["EzefKar_Tatil_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag += Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString());
                                }
                                // Stored rounded for the same reason as regular overtime. The
                                // combined insured and taxable overtime below reads this field,
                                // not a local.
                                Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه کار در روز تعطیل
                                // Holiday work is paid on whole hours only, since there is no
                                // minutes column for it.
                                mbg_Mosag = 0;
                                // Insured and taxable overtime are cleared, because they are set
                                // only when their flags are on.
                                Aglm_Moh_Hog_Class._Mbg_Bim_Ezaf_Kar = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_Ezaf_Kar = 0;
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKar_Tatil_Sat"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PKar_Tatil_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Kar_Tatil_Sat"].ToString());
                                // After this assignment mbg_Mosag still holds the unrounded
                                // holiday-work amount, and the two flag blocks below add that
                                // local directly rather than the rounded field.
                                Aglm_Moh_Hog_Class._Mblg_PKar_Tatil_Sat = Math.Round(mbg_Mosag);
                                #endregion
                                // With chkEzaf_K_B or chkEzaf_K_M set, the sum of regular
                                // overtime, holiday overtime and holiday work counts toward
                                // insurance or tax.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_B"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Bim_Ezaf_Kar = Math.Round(Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat + Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat + mbg_Mosag);
                                // Example: overtime 2,625,000, holiday overtime 1,275,000 and
                                // holiday work 800,000 give 4,700,000 for either flag. The two
                                // flags are independent, so a decree can count overtime toward
                                // insurance, tax, both or neither.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_M"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Mal_Ezaf_Kar = Math.Round(Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat + Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat + mbg_Mosag);
                                #region محاسبه اضافه تولید
                                mbg_Mosag = 0;
                                // Insured and taxable extra production are cleared, because they
                                // are set only when their flags are on.
                                Aglm_Moh_Hog_Class._Mbg_Bim_Ezafe_Tolid = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid = 0;
                                // Example: 6 hours and 40 minutes of extra production at 120,000
                                // per hour give 720,000 + 80,000 = 800,000. As with overtime, the
                                // minutes part is tested apart from the rate.
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Tld_Sat"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Tld_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Ezef_Tld_Sat"].ToString());
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Ezef_Tld_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Ezef_Tld_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag += Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Tld_Sat"].ToString());
                                }
                                // The hourly extra production is stored in _Mbg_PEzaf_Tld_Sat. The
                                // lump amount read from tbl_Ksr_Ezf_Tld below goes to
                                // _Mbg_Ezafe_Tolid instead, and both feed the insured and taxable
                                // extra production totals.
                                Aglm_Moh_Hog_Class._Mbg_PEzaf_Tld_Sat = Math.Round(mbg_Mosag);
                                // These assign rather than add, overwriting the zeros set just
                                // above. The lump block below then adds to whatever they hold.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_B"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Bim_Ezafe_Tolid = Math.Round(mbg_Mosag);
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_M"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه اضافه و کسر تولید
                                // The production adjustment comes from the first matching row
                                // only. No row means zero.
                                mbg_Mosag = 0;
                                dtSearch = S1_Class.select_Taransaction("select Ksr_Tld,Ezf_Tld\r\n" +
                                                                        "from tbl_Ksr_Ezf_Tld \r\n" +
                                                                        "inner join tbl_Aglm_Ksr_Ezf_Tld on tbl_Ksr_Ezf_Tld.ID_tbl_Ksr_Ezf_Tld=tbl_Aglm_Ksr_Ezf_Tld.ID_tbl_Ksr_Ezf_Tld\r\n" +
                                                                        "where Mh=" + Current_Index_Mah.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                if (dtSearch.Rows.Count > 0)
                                    mbg_Mosag = double.Parse(dtSearch.Rows[0]["Ezf_Tld"].ToString());
                                // Example: a lump of 500,000 on top of 800,000 hourly gives an
                                // insured extra production of 1,300,000 when chkEzaf_T_B is set,
                                // and the same taxable figure when chkEzaf_T_M is set.
                                Aglm_Moh_Hog_Class._Mbg_Ezafe_Tolid = Math.Round(mbg_Mosag);
                                // The lump extra production is added on top of the hourly extra
                                // production already counted for insurance or tax.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_B"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Bim_Ezafe_Tolid = Math.Round(Aglm_Moh_Hog_Class._Mbg_Bim_Ezafe_Tolid + mbg_Mosag);
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_T_M"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid = Math.Round(Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid + mbg_Mosag);
                                // The same query is run again, this time for the production
                                // deduction.
                                mbg_Mosag = 0;
                                dtSearch = S1_Class.select_Taransaction("select Ksr_Tld,Ezf_Tld\r\n" +
                                                                        "from tbl_Ksr_Ezf_Tld \r\n" +
                                                                        "inner join tbl_Aglm_Ksr_Ezf_Tld on tbl_Ksr_Ezf_Tld.ID_tbl_Ksr_Ezf_Tld=tbl_Aglm_Ksr_Ezf_Tld.ID_tbl_Ksr_Ezf_Tld\r\n" +
                                                                        "where Mh=" + Current_Index_Mah.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                if (dtSearch.Rows.Count > 0)
                                    mbg_Mosag = double.Parse(dtSearch.Rows[0]["Ksr_Tld"].ToString());
                                // Ksr_Tld is stored on its own in _Mbg_Kasr_Tolid. This method
                                // does not subtract it from worked pay, from the insurance base or
                                // from the tax base.
                                Aglm_Moh_Hog_Class._Mbg_Kasr_Tolid = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه ماموریت
                                mbg_Mosag = 0;
                                // Insured and taxable mission are cleared, because they are set
                                // only when their flags are on.
                                Aglm_Moh_Hog_Class._Mbg_Bim_Mamoryat = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat = 0;
                                // Mission pays days at Mblg_PMamor_Roz and hours at
                                // Mblg_PMamor_Sat, plus minutes at the hourly rate. Example: 2
                                // days at 1,500,000 and 3 hours 30 minutes at 200,000 give
                                // 3,000,000 + 600,000 + 100,000 = 3,700,000.
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMamor_Roz"].ToString()) > 0)
                                    mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMamor_Roz"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Mamor_Roz"].ToString());
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMamor_Sat"].ToString()) > 0)
                                    mbg_Mosag += double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMamor_Sat"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Mamor_Sat"].ToString());
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Mamor_Sat1"].ToString()) > 0)
                                {
                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Mamor_Sat1"].ToString()) / 60.0;
                                    mbg_Mosag += Dialer * double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMamor_Sat"].ToString());
                                }
                                Aglm_Moh_Hog_Class._Mbg_Mamoryat = Math.Round(mbg_Mosag);
                                // Insured mission takes the whole unrounded amount when
                                // chkEzaf_M_B is set, with no cap. Only the taxable side below is
                                // capped.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_M_B"].ToString()))
                                    Aglm_Moh_Hog_Class._Mbg_Bim_Mamoryat = Math.Round(mbg_Mosag);
                                // With chkM_M set, taxable mission is capped by Mbg_M_M when that
                                // is positive. A cap of zero or less makes the whole mission
                                // amount taxable. Example: 5,000,000 of mission with a 3,000,000
                                // cap gives 3,000,000 taxable.
                                if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkM_M"].ToString()))
                                {
                                    if (double.Parse(dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString()) > 0)
                                    {
                                        // An amount exactly equal to the cap goes through the >=
                                        // branch and is taken whole. Example: 3,000,000 of mission
                                        // with a 3,000,000 cap gives 3,000,000 taxable.
                                        if (double.Parse(dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString()) >= mbg_Mosag)
                                        {
                                            Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat = Math.Round(mbg_Mosag);
                                        }
                                        else if (double.Parse(dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString()) < mbg_Mosag)
                                        {
                                            Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat = Math.Round(double.Parse(dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString()));
                                        }
                                    }
                                    else if (double.Parse(dtsodor_Hokm.Rows[0]["Mbg_M_M"].ToString()) <= 0)
                                    { Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat = Math.Round(mbg_Mosag); }
                                }
                                #endregion
                                #region محاسبه بازخرید مرخصی
                                // With no leave day rate, mbg_Mosag stays zero and
                                // _Mbg_Baz_Kh_Morkhs is stored as 0. Unlike most fields in this
                                // method, the buy-back amount is stored without rounding.
                                mbg_Mosag = 0;
                                // Leave buy-back runs only when the decree sets a leave day rate.
                                // Days are paid at that rate, and hours at that rate per leave-day
                                // hour.
                                if (double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) > 0)
                                {
                                    // Example: 3 bought-back days at 1,200,000 give 3,600,000. The
                                    // hours branch below adds to that figure rather than replacing
                                    // it.
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Baz_Kh_Morkhs_Roz"].ToString()) > 0)
                                        mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) * int.Parse(dtSabt_Karkard.Rows[0]["Baz_Kh_Morkhs_Roz"].ToString());
                                    // Positive hours or positive minutes are enough to enter the
                                    // hour calculation, so 0 hours and 30 minutes still pays for
                                    // half an hour.
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Sat_Baz_Kh_Morkhs"].ToString()) > 0 || int.Parse(dtSabt_Karkard.Rows[0]["Sat_Baz_Kh_Morkhs1"].ToString()) > 0)
                                    {
                                        // str_Sat is the whole-hours part of one leave day. It is
                                        // read from the record loaded through ID_tbl_Hkm and must
                                        // parse as int.
                                        string str_Sat = dtHokm.Rows[0]["Sat_To_Morkhs"].ToString();
                                        // Builds the hours in one leave day from whole hours plus
                                        // minutes. The split expects '/' as the current culture's
                                        // decimal separator. The parts are rejoined with '.' so
                                        // the invariant-culture parse can read them. Example: 7
                                        // hours and 30 minutes give 0.5, written "0/5", so Str
                                        // becomes "7.5".
                                        string t = (double.Parse(dtHokm.Rows[0]["Sat_To_Morkhs1"].ToString()) / 60.0).ToString();
                                        x = t.Split('/');
                                        string Str = "";
                                        // With no '/' in the text, as when the minutes are zero
                                        // and t is "0", only whole hours are kept. Example: 8
                                        // hours and 0 minutes give Str "8" and Sh_Sat_Kar 8.
                                        if (x.Length > 1)
                                        {
                                            Str = (int.Parse(str_Sat) + int.Parse(x[0])).ToString();
                                            Str = Str + "." + x[1];
                                        }
                                        else
                                        {
                                            Str = (int.Parse(str_Sat) + int.Parse(x[0])).ToString();
                                        }
                                        double Sh_Sat_Kar = double.Parse(Str, CultureInfo.InvariantCulture);
                                        // Bought-back hours plus minutes over 60, as the other
                                        // minutes columns are read. Example: 2 hours and 30
                                        // minutes are 2.5 hours.
                                        Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Sat_Baz_Kh_Morkhs"].ToString()) + int.Parse(dtSabt_Karkard.Rows[0]["Sat_Baz_Kh_Morkhs1"].ToString()) / 60.0;
                                        // Hourly buy-back value is the leave day rate divided by
                                        // hours per leave day. Example: 1,200,000 over 7.5 hours
                                        // is 160,000 per hour.
                                        mbg_Mosag += double.Parse(dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString()) / Sh_Sat_Kar * Dialer;
                                    }
                                }
                                Aglm_Moh_Hog_Class._Mbg_Baz_Kh_Morkhs = mbg_Mosag;
                                #endregion
                                #region محاسبه نوبتکاری
                                mbg_Mosag = 0;
                                // Dialer is cleared because it may still hold the bought-back
                                // hours from the section above.
                                Dialer = 0;
                                // Insured and taxable shift totals are cleared, because they are
                                // built up by addition across shift rows.
                                Aglm_Moh_Hog_Class._Mbg_Bim_Nobatkar = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar = 0;
                                // The query joins the attendance headers, their detail rows, the
                                // shift entries on each detail and the shift types, filtered by
                                // month, fiscal year and employee. tbl_Nbt.* supplies Drsd_Nbt and
                                // the chkBime_Nbt and chkMalyat_Nbt flags read below. Mbg and the
                                // entry ID come from the shift entry.
                                dtSearch = S1_Class.select_Taransaction("select tbl_Nbt.*,Mbg,ID_tbl_Aglm_NobatKar_Sabt_Karkard\r\n" +
                                                                        "from tbl_Sabt_Karkard \r\n" +
                                                                        "inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard\r\n" +
                                                                        "inner join tbl_Aglm_NobatKar_Sabt_Karkard on tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard=tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard\r\n" +
                                                                        "inner join tbl_Nbt on tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Nbt=tbl_Nbt.ID_tbl_Nbt\r\n" +
                                                                        "where Mh=" + Current_Index_Mah.ToString() + " AND tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                for (i = 0; i < dtSearch.Rows.Count; i++)
                                {
                                    // Dialer is cleared per shift row, so a row failing the checks
                                    // adds nothing to any total and is not written back.
                                    Dialer = 0;
                                    // Each shift row pays a percent of the daily wage times the
                                    // row's Mbg, and only when both are positive. Example: 10% of
                                    // 1,000,000 is 100,000, and times 20 it gives 2,000,000.
                                    if (double.Parse(dtSearch.Rows[i]["Mbg"].ToString()) > 0 && double.Parse(dtSearch.Rows[i]["Drsd_Nbt"].ToString()) > 0)
                                    {
                                        Dialer = double.Parse(dtSearch.Rows[i]["Drsd_Nbt"].ToString()) * double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) / 100.0;
                                        // Rounding happens at the product. The same whole number
                                        // is then written back to the shift entry, added to the
                                        // shift total and added to the insured and taxable shift
                                        // totals.
                                        Dialer = Math.Round(Dialer * double.Parse(dtSearch.Rows[i]["Mbg"].ToString()));
                                        // The computed amount is written back onto the shift row.
                                        NobatKar_Sabt_Karkard_Class._Mbg1 = Math.Round(Dialer);
                                        NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_NobatKar_Sabt_Karkard = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_NobatKar_Sabt_Karkard"].ToString());
                                        // Update_Mbg1_Taransaction is given the existing shift
                                        // entry's ID, ID_tbl_Aglm_NobatKar_Sabt_Karkard, rather
                                        // than inserting a row. A false return throws, so the
                                        // whole run rolls back.
                                        if (!NobatKar_Sabt_Karkard_Class.Update_Mbg1_Taransaction())
                                            throw new Exception();
                                        mbg_Mosag += Dialer;
                                        // Insurance and tax inclusion come from each shift type's
                                        // own flags, not from the decree.
                                        if (Convert.ToBoolean(dtSearch.Rows[i]["chkBime_Nbt"].ToString()))
                                            Aglm_Moh_Hog_Class._Mbg_Bim_Nobatkar = Math.Round(Aglm_Moh_Hog_Class._Mbg_Bim_Nobatkar + Dialer);
                                        if (Convert.ToBoolean(dtSearch.Rows[i]["chkMalyat_Nbt"].ToString()))
                                            Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar = Math.Round(Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar + Dialer);
                                    }
                                }
                                // Example: two shift rows paying 2,000,000 and 600,000, the first
                                // flagged for insurance only, give a shift total of 2,600,000, an
                                // insured shift of 2,000,000 and a taxable shift of 0.
                                Aglm_Moh_Hog_Class._Mbg_Nobatkar = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه مزایای ماهیانه
                                Dialer = 0;
                                mbg_Mosag = 0;
                                // mbg_mal collects the tax-list share of the monthly benefits
                                // here. The tax step later clears it and reuses it as the cash
                                // monthly benefit bucket.
                                mbg_mal = 0;
                                // Each monthly benefit has three inclusion modes. rdoMzyMostr1
                                // pays when worked days and/or hours strictly exceed the benefit's
                                // thresholds, and always when both thresholds are zero.
                                // rdoMzyMostr2 pays in full only for a whole month worked.
                                // rdoMzyMostr3 prorates by worked days over the month length. Each
                                // flag is tested on its own.
                                for (i = 0; i < dtMzy_Mostar.Rows.Count; i++)
                                {
                                    // mys holds this one benefit's amount for the current pass,
                                    // while mbg_Mosag carries the total across benefits. That is
                                    // why the record written below is per benefit.
                                    mys = 0;
                                    // A benefit with a zero or negative Mbg skips all three modes.
                                    // mys then stays zero and no record is written for it.
                                    if (double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                    {
                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                        {
                                            // With both thresholds set, both must be exceeded.
                                            // Example: thresholds of 20 days and 100 hours are not
                                            // met by 21 days and 100 hours.
                                            if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                            {
                                                // Both comparisons are strict. An employee who
                                                // worked exactly the threshold days or exactly the
                                                // threshold hours gets nothing under this branch.
                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                {
                                                    mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    // Amounts whose benefit has chkLst_Malyat set also
                                                    // go to the tax-list total.
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                        mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                }
                                            }
                                            else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                            {
                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                {
                                                    mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                        mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                }
                                            }
                                            else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                            {
                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                {
                                                    mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                        mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                }
                                            }
                                            else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                            {
                                                mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                    mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                            }
                                        }
                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                        {
                                            // Month length depends on the index: 0–5 need 31
                                            // worked days, 6–11 need 30 and 12 needs 29. Any other
                                            // index adds nothing.
                                            switch (Current_Index_Mah)
                                            {
                                                case 0:
                                                case 1:
                                                case 2:
                                                case 3:
                                                case 4:
                                                case 5:
                                                    // Example: in month index 2, 30 days worked is below
                                                    // 31, so nothing is added. A whole-month benefit in
                                                    // indexes 0 to 5 needs all 31 days.
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                    {
                                                        mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                                case 6:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                    // For indexes 6 to 11 the bar is 30 days, so 30 days
                                                    // worked qualifies in full, while 29 days qualifies
                                                    // for nothing.
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                    {
                                                        mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                                case 12:
                                                    // Index 12 is the only case with a 29-day bar.
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                    {
                                                        mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                            }
                                        }
                                        // The proration divisors below are 31, 30 and 29, the same
                                        // as the full-month bars of the switch above, so a full
                                        // month worked prorates to the whole amount.
                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                        {
                                            switch (Current_Index_Mah)
                                            {
                                                case 0:
                                                case 1:
                                                case 2:
                                                case 3:
                                                case 4:
                                                case 5:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        // Prorated amount. Example: 2,000,000 with 20 days
                                                        // worked in a 30-day month gives 1,333,333.33, which
                                                        // is rounded only when totals are stored.
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                        mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                    }
                                                    break;
                                                case 6:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        // Example: 1,500,000 with 15 days worked in a 30-day
                                                        // month adds 750,000 to the total, to mys and, when
                                                        // chkLst_Malyat_MzyMostr is set, to mbg_mal.
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                        mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                    }
                                                    break;
                                                case 12:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        // Example: 2,900,000 with 29 days worked in index 12
                                                        // adds the full 2,900,000, which matches the
                                                        // whole-month bar for that index.
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                        mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                        if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Malyat_MzyMostr"].ToString()))
                                                            mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    #region ثبت مزایای لحاظ شده
                                    // Each benefit that contributed is recorded, rounded, under
                                    // its own ID.
                                    if (mys > 0)
                                    {
                                        // ID_tbl_MzyMostr identifies the benefit definition. _Mh
                                        // and _ID_tbl_Moh_Hog on this writer were fixed before the
                                        // employee loop, so only these three fields change per
                                        // benefit.
                                        Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl = long.Parse(dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString());
                                        Mbg_Mzy_Kos_In_MohHog_Class._Typ_tbl = "tbl_MzyMostr";
                                        Mbg_Mzy_Kos_In_MohHog_Class._Mbg = Math.Round(mys);
                                        if (!Mbg_Mzy_Kos_In_MohHog_Class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                    #endregion
                                }
                                // The two totals are rounded once here, after the fractional
                                // prorated amounts have been summed. They can therefore differ
                                // slightly from the sum of the rounded per-benefit records.
                                Aglm_Moh_Hog_Class._Mbg_MzyMostr = Math.Round(mbg_Mosag);
                                Aglm_Moh_Hog_Class._Mbg_ListMal_MzyMostr = Math.Round(mbg_mal);
                                #endregion
                                #region محاسبه مزایای غیر ماهیانه
                                Dialer = 0;
                                mbg_Mosag = 0;
                                mbg_Mys = 0;
                                // mys was last used per benefit in the monthly pass, so it is
                                // cleared before it becomes the tax-list total for one-off
                                // benefits.
                                mys = 0;
                                for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                {
                                    // One-off benefits count only when at least one day was
                                    // worked. Typ_GMzyMostr 0 is cash and 1 is non-cash. Each
                                    // included amount is saved unrounded.
                                    if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GMzyMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                    {
                                        // The amount comes from the monthly list row. The
                                        // definition is loaded only to read its cash type and its
                                        // tax-list flag.
                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                        {
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                            // A Typ_GMzyMostr other than 0 or 1 adds to neither
                                            // the cash nor the non-cash total, but the record
                                            // below is still written for it.
                                            if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 0)
                                                mbg_Mosag += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                            if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 1)
                                                mbg_Mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                            // The tax-list flag is tested apart from the type, so
                                            // a one-off benefit of either type can also count
                                            // toward _Mbg_ListMal_GMzyMostr.
                                            if (Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Malyat_GMzyMostr"].ToString()))
                                                mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());

                                            #region ثبت مزایای لحاظ شده
                                            // Each included one-off benefit gets its own record,
                                            // keyed by the list row's ID_tbl and the tbl_GMzyMostr
                                            // tag.
                                            Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                            Mbg_Mzy_Kos_In_MohHog_Class._Typ_tbl = "tbl_GMzyMostr";
                                            Mbg_Mzy_Kos_In_MohHog_Class._Mbg = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                            if (!Mbg_Mzy_Kos_In_MohHog_Class.Insert_Taransaction())
                                                throw new Exception();
                                            #endregion
                                        }
                                    }
                                }
                                // Example: one cash one-off benefit of 1,000,000 and one non-cash
                                // one-off of 400,000, both on the tax list, store 1,000,000 cash,
                                // 400,000 non-cash and 1,400,000 on the list.
                                Aglm_Moh_Hog_Class._Mbg_GMzyMostr_Nagdi = Math.Round(mbg_Mosag);
                                Aglm_Moh_Hog_Class._Mbg_GMzyMostr_Geir_Nagdi = Math.Round(mbg_Mys);
                                Aglm_Moh_Hog_Class._Mbg_ListMal_GMzyMostr = Math.Round(mys);
                                #endregion
                                #region محاسبه کسور ماهیانه
                                mbg_Mosag = 0;
                                mys = 0;
                                for (i = 0; i < dtKos_Mostar.Rows.Count; i++)
                                {
                                    // Dialer is cleared per deduction and carries only that
                                    // deduction's amount for its record, while mbg_Mosag collects
                                    // the total.
                                    Dialer = 0;
                                    if (double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                    {
                                        // Monthly deductions: rdoKosMostr1 takes the full amount
                                        // only for a whole month worked, rdoKosMostr2 prorates by
                                        // worked days, and rdoKosMostr3 takes the full amount when
                                        // any day was worked.
                                        if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr1"].ToString()))
                                        {
                                            switch (Current_Index_Mah)
                                            {
                                                case 0:
                                                case 1:
                                                case 2:
                                                case 3:
                                                case 4:
                                                case 5:
                                                    // Example: a 500,000 whole-month deduction in index
                                                    // 3 is taken only with 31 or more days worked. With
                                                    // 30 days nothing is taken and no record is written.
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                    {
                                                        mbg_Mosag += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                                case 6:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                    {
                                                        mbg_Mosag += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                                case 12:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                    {
                                                        mbg_Mosag += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                    break;
                                            }
                                        }
                                        if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr2"].ToString()))
                                        {
                                            switch (Current_Index_Mah)
                                            {
                                                case 0:
                                                case 1:
                                                case 2:
                                                case 3:
                                                case 4:
                                                case 5:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        // Example: 3,100,000 prorated over 31 days with 10
                                                        // days worked gives 1,000,000, which is added both
                                                        // to the total and to this deduction's record
                                                        // amount.
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                        Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                    }
                                                    break;
                                                case 6:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                        Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                    }
                                                    break;
                                                case 12:
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                        Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                    }
                                                    break;
                                            }
                                        }
                                        // None of the three modes charges a deduction in a month
                                        // with zero worked days: the whole-month mode needs at
                                        // least 29, and the other two need at least one.
                                        if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr3"].ToString()))
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                mbg_Mosag += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                            }
                                        }
                                    }
                                    #region ثبت کسر لحاظ شده
                                    // Each deduction that applied is recorded, rounded, under its
                                    // own ID.
                                    if (Dialer > 0)
                                    {
                                        Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl = long.Parse(dtKos_Mostar.Rows[i]["ID_tbl_KosMostr"].ToString());
                                        Mbg_Mzy_Kos_In_MohHog_Class._Typ_tbl = "tbl_KosMostr";
                                        Mbg_Mzy_Kos_In_MohHog_Class._Mbg = Math.Round(Dialer);
                                        if (!Mbg_Mzy_Kos_In_MohHog_Class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                    #endregion
                                }
                                // Monthly deductions are not subtracted from any pay figure in
                                // this method. The total is only stored, and flagged deductions
                                // reappear in the insurance and tax bases.
                                Aglm_Moh_Hog_Class._Mbg_KosMostr = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه کسور غیر ماهیانه
                                Dialer = 0;
                                mbg_Mosag = 0;
                                mbg_Mys = 0;
                                mys = 0;
                                for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                {
                                    // One-off deductions apply only when at least one day was
                                    // worked.
                                    if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GKosMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                        // Example: a one-off deduction of 750,000 is taken in full
                                        // and recorded when at least one day was worked, and
                                        // skipped otherwise.
                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                        {
                                            mbg_Mosag += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                            #region ثبت کسر لحاظ شده
                                            Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                            Mbg_Mzy_Kos_In_MohHog_Class._Typ_tbl = "tbl_GKosMostr";
                                            Mbg_Mzy_Kos_In_MohHog_Class._Mbg = Math.Round(double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()));
                                            if (!Mbg_Mzy_Kos_In_MohHog_Class.Insert_Taransaction())
                                                throw new Exception();
                                            #endregion
                                        }
                                    }
                                }
                                // The one-off deduction total is stored rounded, although each
                                // record above already holds its own rounded amount.
                                Aglm_Moh_Hog_Class._Mbg_GKosMostr = Math.Round(mbg_Mosag);
                                #endregion
                                #region محاسبه بیمه و مالیات
                                mbg_Mosag = 0;
                                mbg_Mys = 0;
                                // These three are reused by the insurance step. mbg_Mosag becomes
                                // the insurance base, mbg_Mys the running list or deduction total,
                                // and mys the one-off list total.
                                mys = 0;

                                #region پاکسازی فیلدهای بیمه قبل از محاسبه
                                // Aglm_Moh_Hog_Class is one object reused for every employee.
                                // Clearing these fields first stops the previous employee's
                                // insurance figures from being saved when the block that follows
                                // is skipped.
                                Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma = 0;
                                Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Karfrma = "bed";
                                Aglm_Moh_Hog_Class._Mbg_Sahm_Bimeshode = 0;
                                Aglm_Moh_Hog_Class._Typ_Mbg_Sahm_Bimeshode = "bed";
                                Aglm_Moh_Hog_Class._Mbg_Bime_Bikary = 0;
                                Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Bikary = "bed";
                                Aglm_Moh_Hog_Class._Mbg_Bime_Darman = 0;
                                Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Darman = "bed";
                                Aglm_Moh_Hog_Class._Mbg_Bime_Mashagel = 0;
                                Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Mashagel = "bed";
                                Aglm_Moh_Hog_Class._Mbg_Bim_MzyMostr = 0;
                                Aglm_Moh_Hog_Class._Mbg_ListBim_MzyMostr = 0;
                                Aglm_Moh_Hog_Class._Mbg_Bim_GMzyMostr = 0;
                                Aglm_Moh_Hog_Class._Mbg_ListBim_GMzyMostr = 0;
                                #endregion

                                #region محاسبه روزهای کارکرد واقعی و بیمه
                                // Insurance is computed only when insured days are positive and
                                // exceed sick days. Otherwise every share stays at the zero just
                                // set.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) > 0 && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) > int.Parse(dtSabt_Karkard.Rows[0]["Bimary_Roz"].ToString()))
                                {
                                    // Insured days net of absence, sick days and the leave days
                                    // taken off pay, with fractions kept. Example: 30 − 1 − 2 −
                                    // 1.5 = 25.5.
                                    int_Str = double.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) - double.Parse(dtSabt_Karkard.Rows[0]["Ghibt_Roz"].ToString()) - double.Parse(dtSabt_Karkard.Rows[0]["Bimary_Roz"].ToString()) - mbg_Mskh_Kr;
                                    // With rdoMala_Ba_Karkard_Bim, the taxable pay figure is
                                    // replaced by insured daily wage × net days, floored at zero.
                                    // That figure is also recorded as a Mablagh_Malyat row.
                                    if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["rdoMala_Ba_Karkard_Bim"].ToString()))
                                    {
                                        // Example: an insured daily wage of 1,500,000 and 25.5 net
                                        // days give 38,250,000 as the replacement taxable pay. A
                                        // zero or negative net day count gives 0.
                                        if (double.Parse(dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString()) > 0 && int_Str > 0)
                                            mbg_Mysh = Math.Round(double.Parse(dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString()) * int_Str);
                                        else
                                            mbg_Mysh = 0;
                                        // This Mablagh_Malyat row is in addition to the one
                                        // written from worked pay, so a decree with both
                                        // rdoMala_Ba_Karkard and rdoMala_Ba_Karkard_Bim set writes
                                        // two such rows for the employee.
                                        Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                        Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mablagh_Malyat";
                                        Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mysh);
                                        if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                    // The ceiling is recorded on the result row whenever insurance
                                    // is computed.
                                    Aglm_Moh_Hog_Class._Mbg_Sagf_Bime = double.Parse(dtBime.Rows[0]["Sagf_Bime"].ToString());
                                    // The base starts as the rounded insured daily wage × net
                                    // days. Insurable overtime, extra production, mission and
                                    // shift are added, then insurable benefits are added and
                                    // insurable deductions subtracted. Zero net days still pass
                                    // this check, contributing nothing from wages.
                                    if (double.Parse(dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString()) > 0 && int_Str >= 0)
                                    {
                                        // Example: 1,500,000 × 25.5 = 38,250,000, then overtime
                                        // 4,700,000, extra production 1,300,000, mission 3,700,000
                                        // and shift 2,000,000 raise the base to 49,950,000.
                                        mbg_Mosag = double.Parse(dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString());
                                        mbg_Mosag = Math.Round(mbg_Mosag * int_Str);
                                        mbg_Mosag += Aglm_Moh_Hog_Class._Mbg_Bim_Ezaf_Kar;
                                        mbg_Mosag += Aglm_Moh_Hog_Class._Mbg_Bim_Ezafe_Tolid;
                                        mbg_Mosag += Aglm_Moh_Hog_Class._Mbg_Bim_Mamoryat;
                                        mbg_Mosag += Aglm_Moh_Hog_Class._Mbg_Bim_Nobatkar;
                                        Dialer = 0;
                                        mbg_Mys = 0;
                                        // Dialer collects insurable monthly benefits, which join
                                        // the base. mbg_Mys collects benefits flagged for the
                                        // insurance list, which are recorded but not added to the
                                        // base. Inclusion follows the same thresholds and month
                                        // lengths as the monthly benefit pass.
                                        for (i = 0; i < dtMzy_Mostar.Rows.Count; i++)
                                        {
                                            // Only insurable benefits enter this block. A benefit
                                            // flagged only for the insurance list is handled in
                                            // the second block below, and one flagged for both is
                                            // counted in each.
                                            if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkBime_MzyMostr"].ToString()) && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                            {
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                {
                                                    if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                    {
                                                        // These are the same strict thresholds as the
                                                        // monthly pass. Each qualifying amount is added
                                                        // twice, to the base and to Dialer, which becomes
                                                        // the stored insurable monthly benefit total.
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                    {
                                                        // With both thresholds zero the insurable benefit
                                                        // joins the base with no attendance test, but this
                                                        // whole step runs only when insured days exceed sick
                                                        // days.
                                                        mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            // Example: an insurable whole-month benefit of
                                                            // 2,000,000 in index 0 with 31 days worked adds
                                                            // 2,000,000 to the base and to Dialer.
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                            {
                                                                mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                            {
                                                                mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                            {
                                                                mbg_Mosag += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                // Prorated insurable amounts are added unrounded.
                                                                // Rounding happens only inside the share formulas
                                                                // below.
                                                                mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // The threshold and month-length logic is written out
                                            // again here rather than shared. A change to the
                                            // inclusion rules must also be made in this block, in
                                            // the insurable block above, in the monthly pass and
                                            // in both tax methods.
                                            if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkLst_Bime_MzyMostr"].ToString()) && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                            {
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                {
                                                    if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                        {
                                                            mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                    {
                                                        // Example: a list-only benefit of 600,000 with no
                                                        // thresholds adds 600,000 to mbg_Mys whenever this
                                                        // step runs, and nothing to the base.
                                                        mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                            {
                                                                mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                            {
                                                                mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                            {
                                                                mbg_Mys += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                // Example: 3,100,000 with 31 days worked in index 0
                                                                // adds the full 3,100,000 to the list total.
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                            }
                                                            break;
                                                    }
                                                }

                                            }
                                        }
                                        // Insurable and insurance-list monthly benefit totals are
                                        // stored rounded.
                                        Aglm_Moh_Hog_Class._Mbg_Bim_MzyMostr = Math.Round(Dialer);
                                        Aglm_Moh_Hog_Class._Mbg_ListBim_MzyMostr = Math.Round(mbg_Mys);
                                        //مزایای غیر ماهیانه
                                        Dialer = 0;
                                        mbg_Mys = 0;
                                        mys = 0;
                                        // One-off benefits count only when at least one day was
                                        // worked. chkBime adds to the base, and chkLst_Bime adds
                                        // only to the list total.
                                        for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                        {
                                            if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GMzyMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                            {
                                                // Each one-off benefit definition is loaded again
                                                // inside the insurance step, this time to read its
                                                // two insurance flags.
                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["chkBime_GMzyMostr"].ToString()))
                                                {
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        // Example: an insurable one-off benefit of 1,000,000
                                                        // with at least one worked day raises the base by
                                                        // 1,000,000 and _Mbg_Bim_GMzyMostr by the same
                                                        // amount.
                                                        mbg_Mosag += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        mbg_Mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Bime_GMzyMostr"].ToString()))
                                                {
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                }
                                            }
                                        }
                                        Aglm_Moh_Hog_Class._Mbg_Bim_GMzyMostr = Math.Round(mbg_Mys);
                                        Aglm_Moh_Hog_Class._Mbg_ListBim_GMzyMostr = Math.Round(mys);

                                        //کسور ماهیانه
                                        mbg_Mys = 0;
                                        // mbg_Mys now tracks what insurable monthly deductions
                                        // take off the base. It is kept positive, so the stored
                                        // figure reads as a positive deduction.
                                        mys = 0;
                                        // Insurable monthly deductions lower the base, using the
                                        // same month-length and proration rules as the deduction
                                        // pass.
                                        for (i = 0; i < dtKos_Mostar.Rows.Count; i++)
                                        {
                                            if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["chkBime_KosMostr"].ToString()) && double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                            {
                                                if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr1"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                            {
                                                                // The same amount is subtracted from the base and
                                                                // added to mbg_Mys. Example: a 500,000 deduction
                                                                // turns a base of 49,950,000 into 49,450,000 and
                                                                // brings mbg_Mys to 500,000.
                                                                mbg_Mosag -= double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                mbg_Mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                            {
                                                                mbg_Mosag -= double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                mbg_Mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                            {
                                                                mbg_Mosag -= double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                mbg_Mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                            break;
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr2"].ToString()))
                                                {
                                                    switch (Current_Index_Mah)
                                                    {
                                                        case 0:
                                                        case 1:
                                                        case 2:
                                                        case 3:
                                                        case 4:
                                                        case 5:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                // Example: 3,000,000 over 31 days with 10 days
                                                                // worked takes about 967,742 off the base, unrounded
                                                                // until the shares are computed.
                                                                mbg_Mosag -= int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                            }
                                                            break;
                                                        case 6:
                                                        case 7:
                                                        case 8:
                                                        case 9:
                                                        case 10:
                                                        case 11:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag -= int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                            }
                                                            break;
                                                        case 12:
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag -= int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                mbg_Mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                            }
                                                            break;
                                                    }
                                                }
                                                if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr3"].ToString()))
                                                {
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        mbg_Mosag -= double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        mbg_Mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                    }
                                                }
                                            }
                                        }
                                        // The total taken off the base for monthly deductions is
                                        // stored rounded.
                                        Aglm_Moh_Hog_Class._Mbg_Bim_KosMostr = Math.Round(mbg_Mys);

                                        //کسور غیر ماهیانه
                                        mbg_Mys = 0;
                                        mys = 0;
                                        // Insurable one-off deductions lower the base when at
                                        // least one day was worked.
                                        for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                        {
                                            // Insurable one-off deductions take the list row's
                                            // amount off the base, and the definition is loaded
                                            // only to read chkBime_GKosMostr.
                                            if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GKosMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                            {
                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["chkBime_GKosMostr"].ToString()))
                                                {
                                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                    {
                                                        mbg_Mosag -= double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        mbg_Mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                    }
                                                }
                                            }
                                        }
                                        Aglm_Moh_Hog_Class._Mbg_Bim_GKosMostr = Math.Round(mbg_Mys);

                                        mbg_Mys = 0;
                                        // Below the ceiling, every share uses the computed base.
                                        // At or above the ceiling, every share uses the ceiling
                                        // itself.
                                        if (double.Parse(dtBime.Rows[0]["Sagf_Bime"].ToString()) > mbg_Mosag)
                                        {
                                            // The employer share multiplies the unrounded base
                                            // directly, while the unemployment, medical and
                                            // hard-work shares round the base first. Example: a
                                            // base of 49,450,000 at an employer percentage of 20
                                            // gives 9,890,000.
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma = Math.Round(mbg_Mosag * double.Parse(dtBime.Rows[0]["Drsd_Karfrma"].ToString()) / 100.0);
                                            // With chkBime_Mzy set, the employee share is added to
                                            // the employer share and the employee share stays
                                            // zero. Example: a base of 40,000,000 with employer
                                            // 20% and employee 7% gives employer 8,000,000 and
                                            // employee 2,800,000. With the flag it gives employer
                                            // 10,800,000 and employee 0.
                                            if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkBime_Mzy"].ToString()))
                                            {
                                                Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma = Math.Round(Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma + Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Sahm_Bimeshode"].ToString()) / 100.0);
                                            }
                                            else
                                            {
                                                Aglm_Moh_Hog_Class._Mbg_Sahm_Bimeshode = Math.Round(mbg_Mosag * double.Parse(dtBime.Rows[0]["Drsd_Sahm_Bimeshode"].ToString()) / 100.0);
                                            }
                                            // Unemployment, medical and hard-work shares are
                                            // percentages of the rounded base.
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Bikary = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Bime_Bikary"].ToString()) / 100.0);
                                            // Example: a rounded base of 40,000,000 with a medical
                                            // percentage of 2 gives 800,000, and a hard-work
                                            // percentage of 4 gives 1,600,000.
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Darman = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Bime_Darman"].ToString()) / 100.0);
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Mashagel = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Mashagel"].ToString()) / 100.0);
                                        }
                                        else
                                        {
                                            // At the ceiling chkBime_Mzy is not consulted, so the
                                            // employee share is always charged separately.
                                            mbg_Mosag = double.Parse(dtBime.Rows[0]["Sagf_Bime"].ToString());
                                            // A base exactly equal to the ceiling lands here,
                                            // because the test above is strictly greater. Example:
                                            // a base of 60,000,000 against a 50,000,000 ceiling
                                            // charges every share on 50,000,000, so an employer
                                            // percentage of 20 gives 10,000,000.
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Karfrma"].ToString()) / 100.0);
                                            Aglm_Moh_Hog_Class._Mbg_Sahm_Bimeshode = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Sahm_Bimeshode"].ToString()) / 100.0);
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Bikary = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Bime_Bikary"].ToString()) / 100.0);
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Darman = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Bime_Darman"].ToString()) / 100.0);
                                            Aglm_Moh_Hog_Class._Mbg_Bime_Mashagel = Math.Round(Math.Round(mbg_Mosag) * double.Parse(dtBime.Rows[0]["Drsd_Mashagel"].ToString()) / 100.0);
                                        }
                                    }
                                    // Deductions can push the base below zero. Any negative share
                                    // is tagged "bes" instead of "bed".
                                    if (Aglm_Moh_Hog_Class._Mbg_Bime_Karfrma < 0)
                                        Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Karfrma = "bes";
                                    // The tags are only ever switched to "bes" here. The "bed"
                                    // defaults come from the clearing block above, so a zero or
                                    // positive share needs no assignment.
                                    if (Aglm_Moh_Hog_Class._Mbg_Sahm_Bimeshode < 0)
                                        Aglm_Moh_Hog_Class._Typ_Mbg_Sahm_Bimeshode = "bes";
                                    if (Aglm_Moh_Hog_Class._Mbg_Bime_Bikary < 0)
                                        Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Bikary = "bes";
                                    if (Aglm_Moh_Hog_Class._Mbg_Bime_Darman < 0)
                                        Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Darman = "bes";
                                    if (Aglm_Moh_Hog_Class._Mbg_Bime_Mashagel < 0)
                                        Aglm_Moh_Hog_Class._Typ_Mbg_Bime_Mashagel = "bes";
                                }
                                #endregion

                                #region محاسبه مالیات هندسی
                                // Every tax figure is cleared first, because the result object and
                                // these locals carry values over from the previous employee.
                                mbg_Mosag = 0;
                                Mbg_Mys_Mal = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal = 0;
                                mbg_mal = 0;
                                Taradod = 0;
                                Mbg_Mys_Mal_Str = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Nagdi = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Geir_Nagdi = 0;
                                mbg_Tld_ghabl = 0;
                                mbg_Mos = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Nagdi = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Geir_Nagdi = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_KosMostr = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal_GKosMostr = 0;
                                Aglm_Moh_Hog_Class._Mbg_Mal = 0;
                                // The sum Mbg and the count Tedad cover only months before the
                                // current one. Re-running a month therefore never counts that
                                // month's own earlier results.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Moh_Hog", "Sum_Mbg_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, " AND Mh<" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                // At this point mbg_Mysh is worked pay floored at zero. If
                                // rdoMala_Ba_Karkard_Bim replaced it, it is insured daily wage ×
                                // net insured days instead.
                                mbg_Mysh += double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                // One more than the earlier-month count, to cover the current
                                // month.
                                mys = double.Parse(dtSearch.Rows[0]["Tedad"].ToString()) + 1;
                                // Annualizes taxable pay over the months seen so far. Example:
                                // 20,000,000 over two earlier months plus 10,000,000 now gives
                                // 30,000,000 × 12 / 3 = 120,000,000.
                                mbg_Mysh = mbg_Mysh * 12 / mys;
                                // Tax is worked out only when there are insured days and a
                                // positive insured daily wage. Otherwise _Mbg_Mal keeps the zero
                                // it was just given.
                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz_Bim"].ToString()) > 0 && double.Parse(dtsodor_Hokm.Rows[0]["Hog_PRoz_Bime"].ToString()) > 0)
                                {
                                    // "0" means no tax. "1" applies the bracket table to
                                    // annualized amounts. "2" applies a flat percentage from the
                                    // decree. Any other value leaves the tax at zero.
                                    switch (dtsodor_Hokm.Rows[0]["Type_Malyat"].ToString())
                                    {
                                        case "0":
                                            Aglm_Moh_Hog_Class._Mbg_Mal = 0;
                                            break;
                                        // The progressive method taxes two bases with the bracket
                                        // table. The full annual base includes one-off and
                                        // year-to-date extra items, and the recurring base leaves
                                        // them out. The recurring tax is charged pro rata and the
                                        // difference in full. The sections below fill the four
                                        // buckets those bases need and write a tax row for each
                                        // included amount.
                                        case "1":
                                            // In the benefit loop below, Dialer is reassigned per
                                            // benefit as the annualizing divisor rather than
                                            // summed.
                                            Dialer = 0;
                                            #region محاسبه مزایای لحاظ شده در مالیات
                                            for (i = 0; i < dtMzy_Mostar.Rows.Count; i++)
                                            {
                                                // Reset for each benefit, so each one is annualized
                                                // on its own figures.
                                                mbg_Mosag = 0;
                                                // Only cash (type 0) taxable benefits are valued in
                                                // this first half. The inclusion tests assign
                                                // mbg_Mosag rather than add to it, so with more than
                                                // one mode flag set the last matching mode's amount
                                                // is the one kept.
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkMalyat_MzyMostr"].ToString()) && int.Parse(dtMzy_Mostar.Rows[i]["Typ_MzyMostr"].ToString()) == 0 && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                    {
                                                        if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            // Example: a cash taxable benefit of 3,000,000 with
                                                            // both thresholds zero sets mbg_Mosag to 3,000,000
                                                            // for this month, whatever was worked.
                                                            mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    // Example: 3,100,000 with 20 days worked in index 4
                                                                    // gives 2,000,000 for this month before the
                                                                    // year-to-date amounts are added.
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    // Cash monthly benefits for this month are kept on
                                                    // the result row, rounded after each addition.
                                                    Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Nagdi = Math.Round(Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Nagdi + mbg_Mosag);
                                                }
                                                // Reads the year-to-date sum and row count of tax
                                                // rows stored for this benefit and employee through
                                                // this month. The read happens before this month's
                                                // row is inserted, so the count is raised by one
                                                // only when the current month adds an amount.
                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_MzyMostr", "Sum_MzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND tbl_Aglm_Moh_Hog_Mal.ID_tbl=" + dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                                // With nothing this month, the divisor is just the
                                                // number of earlier rows.
                                                Dialer = double.Parse(dtSearch.Rows[0]["Tedad"].ToString());
                                                if (mbg_Mosag > 0)
                                                {
                                                    // The cash benefit's tax row is inserted before the
                                                    // annualizing step, keyed by the benefit's ID, which
                                                    // is the ID that Sum_MzyMostr_Mal filters on in
                                                    // later runs.
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString());
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_MzyMostr";
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mosag);
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                    // The divisor includes the current month only when
                                                    // this month contributes.
                                                    Dialer = double.Parse(dtSearch.Rows[0]["Tedad"].ToString()) + 1;
                                                }
                                                // Current plus earlier amounts, annualized over the
                                                // months that carried them. Example: 3,000,000 in
                                                // each of two earlier months plus 3,000,000 now
                                                // gives 9,000,000 × 12 / 3 = 36,000,000. With
                                                // nothing this month it gives 6,000,000 × 12 / 2,
                                                // the same 36,000,000. A non-cash benefit's stored
                                                // rows are left to the non-cash branch below.
                                                mbg_Mosag += double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                                if (int.Parse(dtMzy_Mostar.Rows[i]["Typ_MzyMostr"].ToString()) == 0 && mbg_Mosag > 0 && Dialer > 0)
                                                {
                                                    mbg_Mosag = mbg_Mosag * 12 / Dialer;
                                                    mbg_mal += mbg_Mosag;
                                                    // A positive annualized cash amount goes straight to
                                                    // the next benefit, so the non-cash branch is never
                                                    // reached for that row.
                                                    continue;
                                                }
                                                else
                                                    mbg_Mosag = 0;
                                                // Non-cash monthly benefits go through the same
                                                // inclusion rules as cash ones.
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkMalyat_MzyMostr"].ToString()) && int.Parse(dtMzy_Mostar.Rows[i]["Typ_MzyMostr"].ToString()) == 1 && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                    {
                                                        if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    // Non-cash amounts are summed into
                                                    // _Mbg_Mal_MzyMostr_Geir_Nagdi and rounded after
                                                    // each addition, in the same way as the cash field.
                                                    Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Geir_Nagdi = Math.Round(Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Geir_Nagdi + mbg_Mosag);
                                                }
                                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_MzyMostr", "Sum_MzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND ID_tbl=" + dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                                Dialer = double.Parse(dtSearch.Rows[0]["Tedad"].ToString());
                                                if (mbg_Mosag > 0)
                                                {
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString());
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_MzyMostr";
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mosag);
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                    Dialer = double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) + 1;
                                                }
                                                mbg_Mosag += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString());
                                                if (mbg_Mosag > 0 && Dialer > 0)
                                                {
                                                    // Example: 1,000,000 now plus 2,000,000 from two
                                                    // earlier stored rows, with a divisor of 3, gives
                                                    // 3,000,000 × 12 / 3 = 12,000,000, which is added to
                                                    // Taradod.
                                                    mbg_Mosag = mbg_Mosag * 12 / Dialer;
                                                    // Non-cash monthly benefits collect in Taradod,
                                                    // annualized the same way as the cash ones. Taradod
                                                    // is the total the exemption is taken from.
                                                    Taradod += mbg_Mosag;
                                                }
                                            }
                                            #endregion
                                            #region محاسبه مالیات هندسی مزایای غیر ماهیانه
                                            //مزایای غیر ماهیانه
                                            for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                            {
                                                // mbg_Mosag is cleared for each list row, so a
                                                // deduction row in dtGMzy_GKos contributes nothing
                                                // to the one-off benefit buckets.
                                                mbg_Mosag = 0;
                                                // The year-to-date lookup below filters on the
                                                // tbl_GMzyMostr tag and the list row's ID_tbl. These
                                                // are the same tag and ID that the inserts in this
                                                // loop write.
                                                if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GMzyMostr")
                                                {
                                                    // Year-to-date sum of stored tax rows for this
                                                    // one-off benefit and employee through this month.
                                                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Sum_GMzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog_Mal.Typ_tbl=N'tbl_GMzyMostr' AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND tbl_Aglm_Moh_Hog_Mal.ID_tbl=" + dtGMzy_GKos.Rows[i]["ID_tbl"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                                    if (double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                                    {
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                        // Cash (type 0) and non-cash (type 1) are tested in
                                                        // separate ifs under the same tax flag. For a
                                                        // taxable one-off benefit of type 0 or 1, exactly
                                                        // one of the two applies.
                                                        if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 0 && Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GMzyMostr"].ToString()))
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                                // Cash one-off amounts accumulate unrounded on the
                                                                // result row. The stored tax row is rounded.
                                                                Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Nagdi = Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Nagdi + mbg_Mosag;
                                                                #region ثبت مزایای لحاظ شده
                                                                // The outer test already required a positive list
                                                                // amount, so this insert runs for every included
                                                                // cash one-off benefit with at least one worked day.
                                                                if (mbg_Mosag > 0)
                                                                {
                                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_GMzyMostr";
                                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mosag);
                                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                                        throw new Exception();
                                                                }
                                                                #endregion
                                                            }
                                                        }
                                                        if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 1 && Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GMzyMostr"].ToString()))
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                            {
                                                                mbg_Mosag = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                                // Non-cash one-off amounts also accumulate unrounded
                                                                // on the result row, and the tax row written just
                                                                // after is rounded.
                                                                Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Geir_Nagdi = Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Geir_Nagdi + mbg_Mosag;
                                                                #region ثبت مزایای لحاظ شده
                                                                if (mbg_Mosag > 0)
                                                                {
                                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_GMzyMostr";
                                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mosag);
                                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                                        throw new Exception();
                                                                }
                                                                #endregion
                                                            }
                                                        }
                                                    }
                                                    // One-off amounts join the base as this month plus
                                                    // the year-to-date total, without the ×12 scaling
                                                    // used for monthly items. Cash ones go to
                                                    // mbg_Tld_ghabl and non-cash ones to mbg_Mos.
                                                    if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 0)
                                                    {
                                                        // Example: a cash one-off benefit of 5,000,000 this
                                                        // month and 2,000,000 stored from an earlier month
                                                        // add 7,000,000 to mbg_Tld_ghabl.
                                                        mbg_Mosag += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString());
                                                        mbg_Tld_ghabl += mbg_Mosag;
                                                    }
                                                    if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 1)
                                                    {
                                                        mbg_Mosag += double.Parse(dtSearch1.Rows[0]["Mbg"].ToString());
                                                        mbg_Mos += mbg_Mosag;
                                                    }
                                                }
                                            }
                                            #endregion

                                            //کسور ماهیانه
                                            Dialer = 0;
                                            for (i = 0; i < dtKos_Mostar.Rows.Count; i++)
                                            {
                                                mbg_Mosag = 0;
                                                // The whole-month, prorated and any-day rules are
                                                // the same as in the deduction pass, applied only to
                                                // deductions flagged chkMalyat_KosMostr.
                                                if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["chkMalyat_KosMostr"].ToString()) && double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr1"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    // Example: a taxable whole-month deduction of
                                                                    // 400,000 in index 1 with 31 days worked adds
                                                                    // 400,000 to Dialer and writes a 400,000 tax row.
                                                                    mbg_Mosag = double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    mbg_Mosag = double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                    Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                    Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_Mosag = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                    Dialer += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr3"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            mbg_Mosag = double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    #region ثبت کسر لحاظ شده
                                                    if (mbg_Mosag > 0)
                                                    {
                                                        // Deduction tax rows carry the tbl_KosMostr tag and
                                                        // the deduction's own ID.
                                                        Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtKos_Mostar.Rows[i]["ID_tbl_KosMostr"].ToString());
                                                        Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_KosMostr";
                                                        Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(mbg_Mosag);
                                                        if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                            throw new Exception();
                                                    }
                                                    #endregion
                                                }
                                            }
                                            // This total is stored without Math.Round, whereas the
                                            // flat-rate method rounds the same field. In this
                                            // method the deduction totals are recorded only, and
                                            // they enter neither annual base below.
                                            Aglm_Moh_Hog_Class._Mbg_Mal_KosMostr = Dialer;
                                            //کسور غیر ماهیانه
                                            Dialer = 0;
                                            for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                            {
                                                mbg_Mosag = 0;
                                                if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GKosMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                    // A taxable one-off deduction needs the definition's
                                                    // chkMalyat_GKosMostr flag and at least one worked
                                                    // day, and the amount comes from the list row.
                                                    if (Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GKosMostr"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            mbg_Mosag = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                            Dialer += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                }
                                                #region ثبت کسر لحاظ شده
                                                if (mbg_Mosag > 0)
                                                {
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_GKosMostr";
                                                    // The one-off deduction is stored as read, without
                                                    // rounding.
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = mbg_Mosag;
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                }
                                                #endregion
                                            }
                                            // Like the monthly deductions, the one-off deduction
                                            // total is only recorded here. It lowers neither the
                                            // full nor the recurring annual base.
                                            Aglm_Moh_Hog_Class._Mbg_Mal_GKosMostr = Math.Round(Dialer);
                                            Dialer = 0;
                                            // Overtime, extra production, mission and shift all
                                            // follow one pattern. The stored year-to-date total
                                            // under a Typ_tbl tag, plus this month's amount, is
                                            // added to mbg_Tld_ghabl. This month's amount is then
                                            // stored under the same tag. Reading first keeps the
                                            // new row from being counted twice. The tag in the
                                            // filter and the tag in the insert must stay
                                            // identical, or the year-to-date sum loses rows.
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Sum_GMzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog_Mal.Typ_tbl=N'Mbg_Mal_Ezaf_Kar' AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                            // Example: a taxable overtime of 4,700,000 this month
                                            // with 3,000,000 stored from earlier months adds
                                            // 7,700,000 to mbg_Tld_ghabl.
                                            mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Ezaf_Kar + double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                            // A row is stored only when the amount is positive, so
                                            // months without overtime add nothing.
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Ezaf_Kar > 0)
                                            {
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Ezaf_Kar";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(Aglm_Moh_Hog_Class._Mbg_Mal_Ezaf_Kar);
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            // Same year-to-date pattern for taxable extra
                                            // production under its own tag.
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Sum_GMzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog_Mal.Typ_tbl=N'Mbg_Mal_Ezafe_Tolid_Mal' AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                            // Example: 1,300,000 of taxable extra production this
                                            // month and nothing stored before add 1,300,000.
                                            mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid + double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid > 0)
                                            {
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Ezafe_Tolid_Mal";
                                                // This row stores the field value as it stands,
                                                // already rounded when it was computed, and the
                                                // mission and shift rows below do the same.
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            // Same year-to-date pattern for taxable mission under
                                            // its own tag.
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Sum_GMzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog_Mal.Typ_tbl=N'Mbg_Mal_Mamoryat_Mal' AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                            // Mission enters with its cap already applied. Only
                                            // the taxable part reaches the base, which is at most
                                            // Mbg_M_M when that cap is positive.
                                            mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat + double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat > 0)
                                            {
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Mamoryat_Mal";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }

                                            // Same year-to-date pattern for taxable shift pay
                                            // under its own tag.
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Sum_GMzyMostr_Mal", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog_Mal.Typ_tbl=N'Mbg_Mal_Nobatkar_Mal' AND tbl_Moh_Hog.Mh<=" + Current_Index_Mah.ToString() + "AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                            // Only shift types flagged chkMalyat_Nbt contributed
                                            // to _Mbg_Mal_Nobatkar, so this adds their month total
                                            // plus the shift rows stored earlier under the same
                                            // tag.
                                            mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar + double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar > 0)
                                            {
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Nobatkar_Mal";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }

                                            // The starting exemption is the upper bound of the
                                            // first row of the bracket table.
                                            Dialer = double.Parse(dt_Calc_Mal.Rows[0]["TaM_Calc_Malyat"].ToString());
                                            #region طبق ماده 91 قانون مالیاتهای مستقیم معافیت مالیات ناشی از کار
                                            // A positive Moaf_DMal_Mzy_GMzy replaces the
                                            // exemption. The value is split on '/', the bound is
                                            // multiplied by the first part, and it is divided by
                                            // the second part when there is one.
                                            if (double.Parse(dtsodor_Hokm.Rows[0]["Moaf_DMal_Mzy_GMzy"].ToString()) > 0)
                                            {
                                                // Example: a bound of 120,000,000 with parts "1" and
                                                // "2" gives 120,000,000 × 1 / 2 = 60,000,000. A
                                                // value with no '/', such as 2, only multiplies,
                                                // giving 240,000,000.
                                                x = dtsodor_Hokm.Rows[0]["Moaf_DMal_Mzy_GMzy"].ToString().Split('/');
                                                double mbg_Dir = 0.0;
                                                if (x.Length > 0)
                                                    mbg_Dir = Dialer * (double.Parse(x[0]));
                                                if (x.Length > 1)
                                                    mbg_Dir = mbg_Dir / (double.Parse(x[1]));
                                                Dialer = mbg_Dir;
                                            }
                                            else
                                            if (double.Parse(dtsodor_Hokm.Rows[0]["Moaf_MMal_Mzy_GMzy"].ToString()) > 0)
                                            {
                                                // Otherwise a positive Moaf_MMal_Mzy_GMzy caps the
                                                // exemption at that amount. A cap higher than the
                                                // bound leaves the bound unchanged.
                                                if (Dialer > double.Parse(dtsodor_Hokm.Rows[0]["Moaf_MMal_Mzy_GMzy"].ToString()))
                                                {
                                                    // Example: a bound of 120,000,000 with a cap of
                                                    // 100,000,000 gives an exemption of 100,000,000, and
                                                    // a cap of 150,000,000 leaves 120,000,000.
                                                    Dialer = double.Parse(dtsodor_Hokm.Rows[0]["Moaf_MMal_Mzy_GMzy"].ToString());
                                                }
                                            }
                                            #endregion
                                            // The exemption is taken only from the annualized
                                            // non-cash monthly benefits, and only when there are
                                            // some. A zero total stays zero and absorbs nothing.
                                            if (Taradod > 0)
                                            {
                                                Taradod -= Dialer;
                                            }

                                            // Exemption left over after the non-cash monthly
                                            // benefits reduces the non-monthly non-cash total
                                            // instead. Example: 50,000,000 of benefits against a
                                            // 60,000,000 exemption leaves −10,000,000, which is
                                            // added to mbg_Mos.
                                            if (Taradod < 0)
                                            {
                                                mbg_Mos += Taradod;
                                            }

                                            // Full annual taxable base. It adds annualized pay,
                                            // annualized cash monthly benefits, and the
                                            // year-to-date cash one-off and extra items. The two
                                            // non-cash totals are added only while they are still
                                            // positive.
                                            Dialer = mbg_Mysh + mbg_mal + mbg_Tld_ghabl;
                                            // Example: annualized pay 120,000,000, cash benefits
                                            // 36,000,000, and cash one-off and extra items
                                            // 7,700,000 give 163,700,000. Taradod is −10,000,000
                                            // and mbg_Mos, first 2,000,000, became −8,000,000
                                            // above. Neither non-cash total is added, so the base
                                            // stays 163,700,000.
                                            if (Taradod > 0)
                                            {
                                                Dialer += Taradod;
                                            }

                                            if (mbg_Mos > 0)
                                            {
                                                Dialer += mbg_Mos;
                                            }
                                            // Nahayee is the width of the band taxed on the
                                            // current row, and Dialer1 the running tax. Both start
                                            // at zero here and are cleared again before the second
                                            // walk.
                                            double Nahayee = 0.0, Dialer1 = 0.0;
                                            // Walks the bracket table row by row. AzM_Calc_Malyat
                                            // is a row's lower bound and TaM_Calc_Malyat its upper
                                            // bound. Mal1 is a fixed amount added when rdoMal1 is
                                            // set, and Mal2 a percent of the taxed band added when
                                            // rdoMal2 is set. The walk relies on rows arriving in
                                            // ascending order of bounds. Example: brackets 0–120M
                                            // with no rate, 120M–200M at 10% and 200M–300M at 15%,
                                            // with a base of 250M. The second band gives 80M × 10%
                                            // = 8M and the third gives 50M × 15% = 7.5M, 15.5M in
                                            // all.
                                            for (int k = 0; k < dt_Calc_Mal.Rows.Count; k++)
                                            {
                                                // A zero or negative base stops before any bracket
                                                // is read, so it yields zero tax.
                                                if (Nahayee < 0 || Dialer <= 0)
                                                {
                                                    break;
                                                }
                                                // When the base passes this bracket's upper bound,
                                                // the whole band width is taxed at this row's rate.
                                                if (Dialer > double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()))
                                                    Nahayee = double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()) - double.Parse(dt_Calc_Mal.Rows[k]["AzM_Calc_Malyat"].ToString());
                                                else
                                                if (Dialer <= double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()))
                                                {
                                                    // If the base does not pass the first bracket's
                                                    // upper bound, no tax is computed at all, so the
                                                    // first row acts as the tax-free band.
                                                    if (k == 0)
                                                    {
                                                        break;
                                                    }
                                                    // When the base falls inside this bracket, only the
                                                    // part above the lower bound is taxed. On the next
                                                    // row the same subtraction turns negative and the
                                                    // walk stops, so nothing beyond the bracket holding
                                                    // the base is charged.
                                                    Nahayee = Dialer - double.Parse(dt_Calc_Mal.Rows[k]["AzM_Calc_Malyat"].ToString());
                                                }
                                                // A negative band means the base lies below this
                                                // row's lower bound, and the walk ends before adding
                                                // any tax for the row.
                                                if (Nahayee < 0)
                                                {
                                                    break;
                                                }
                                                // Mal1 is added once for every bracket the walk
                                                // reaches, whatever part of that band is taxed. A
                                                // base that only just enters a bracket still pays
                                                // that row's whole fixed amount.
                                                if (Convert.ToBoolean(dt_Calc_Mal.Rows[k]["rdoMal1"].ToString()) && double.Parse(dt_Calc_Mal.Rows[k]["Mal1"].ToString()) > 0)
                                                {
                                                    Dialer1 += double.Parse(dt_Calc_Mal.Rows[k]["Mal1"].ToString());
                                                }
                                                if (Convert.ToBoolean(dt_Calc_Mal.Rows[k]["rdoMal2"].ToString()) && double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) > 0)
                                                {
                                                    if (Nahayee < 0)
                                                        Dialer1 += Nahayee * -1 * double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) / 100.0;
                                                    else
                                                        Dialer1 += Nahayee * double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) / 100.0;
                                                }
                                            }
                                            // Annual tax on the full base, one-off and extra items
                                            // included. The difference between this figure and the
                                            // recurring-only tax is charged in full this month.
                                            Mbg_Mys_Mal = Dialer1;
                                            // The second base leaves out the year-to-date cash
                                            // one-off items and the non-monthly non-cash benefits,
                                            // so its tax is the part that recurs every month.
                                            // Taradod enters here, as in the full base, only while
                                            // it is still positive.
                                            Dialer = mbg_Mysh + mbg_mal + (Taradod > 0 ? Taradod : 0);
                                            // Example: with the same brackets, a recurring base of
                                            // 156,000,000 taxes 36,000,000 at 10%, giving
                                            // 3,600,000.
                                            Nahayee = 0.0;
                                            Dialer1 = 0.0;
                                            // Same bracket walk as for the full base, applied to
                                            // the recurring-only base.
                                            for (int k = 0; k < dt_Calc_Mal.Rows.Count; k++)
                                            {
                                                // This second walk repeats the first one line for
                                                // line, so any change to bracket handling has to be
                                                // made in both loops.
                                                if (Nahayee < 0 || Dialer <= 0)
                                                {
                                                    break;
                                                }
                                                if (Dialer > double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()))
                                                    Nahayee = double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()) - double.Parse(dt_Calc_Mal.Rows[k]["AzM_Calc_Malyat"].ToString());
                                                else
                                                if (Dialer <= double.Parse(dt_Calc_Mal.Rows[k]["TaM_Calc_Malyat"].ToString()))
                                                {
                                                    if (k == 0)
                                                    {
                                                        break;
                                                    }
                                                    Nahayee = Dialer - double.Parse(dt_Calc_Mal.Rows[k]["AzM_Calc_Malyat"].ToString());
                                                }
                                                if (Nahayee < 0)
                                                {
                                                    break;
                                                }
                                                if (Convert.ToBoolean(dt_Calc_Mal.Rows[k]["rdoMal1"].ToString()) && double.Parse(dt_Calc_Mal.Rows[k]["Mal1"].ToString()) > 0)
                                                {
                                                    Dialer1 += double.Parse(dt_Calc_Mal.Rows[k]["Mal1"].ToString());
                                                }
                                                if (Convert.ToBoolean(dt_Calc_Mal.Rows[k]["rdoMal2"].ToString()) && double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) > 0)
                                                {
                                                    if (Nahayee < 0)
                                                        Dialer1 += Nahayee * -1 * double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) / 100.0;
                                                    else
                                                        Dialer1 += Nahayee * double.Parse(dt_Calc_Mal.Rows[k]["Mal2"].ToString()) / 100.0;
                                                }
                                            }
                                            // Example: the full base of 163,700,000 taxes
                                            // 43,700,000 at 10%, giving 4,370,000. Against the
                                            // recurring 3,600,000 that leaves an extra 770,000,
                                            // which is charged in full this month.
                                            Mbg_Mys_Mal_Str = Dialer1;
                                            // Counts this employee's earlier result rows in the
                                            // fiscal year that carried a positive tax, then adds
                                            // one for the current month. Months whose tax was zero
                                            // are not counted, so after two taxed months the
                                            // factor is 3 no matter how many untaxed months came
                                            // between.
                                            dtSearch1 = S1_Class.select_Taransaction("select count(*) as Tedad from tbl_Aglm_Moh_Hog where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString() + " and Mbg_Mal>0");
                                            mbg_Mosag = double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) + 1;
                                            // Tax due so far is the recurring tax spread over the
                                            // counted months, plus all of the extra tax that the
                                            // one-off and year-to-date items add. Example: a
                                            // recurring annual tax of 12,000,000 with a factor of
                                            // 3 gives 3,000,000. A full annual tax of 15,500,000
                                            // adds 15,500,000 − 12,000,000 = 3,500,000, so
                                            // 6,500,000 is due to date.
                                            Dialer = Mbg_Mys_Mal_Str * mbg_Mosag / 12.0;
                                            mbg_Mosag = Mbg_Mys_Mal - Mbg_Mys_Mal_Str;
                                            Dialer += mbg_Mosag;

                                            // Sum_Mbg_Mal1 covers months up to and including the
                                            // current one, while Sum_Mbg_Mal earlier stopped
                                            // before it. This employee's result row for the run is
                                            // inserted only after this point, so it cannot be
                                            // inside the sum.
                                            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Moh_Hog", "Sum_Mbg_Mal1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND Mh<=" + Current_Index_Mah.ToString() + "AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString(), "frmMohasebe");
                                            // Subtracts the tax already charged to this employee
                                            // through this month, so this run carries only the
                                            // remainder. Continuing the example, 2,000,000 already
                                            // charged leaves 4,500,000. A zero or negative
                                            // remainder is stored as 0.
                                            mbg_Mosag = Dialer - double.Parse(dtSearch1.Rows[0]["Mbg"].ToString());
                                            Aglm_Moh_Hog_Class._Mbg_Mal = mbg_Mosag > 0 ? Math.Round(mbg_Mosag) : 0;
                                            break;
                                        case "2":
                                            Dialer = 0;
                                            #region محاسبه مزایای لحاظ شده
                                            // Flat-rate method, with nothing annualized. This
                                            // month's cash monthly benefits go to mbg_mal and
                                            // non-cash ones to Taradod. Each included amount is
                                            // saved as a tax row when it rounds above zero.
                                            for (i = 0; i < dtMzy_Mostar.Rows.Count; i++)
                                            {
                                                // Reset for each benefit, so the saved row holds
                                                // only this benefit's amount.
                                                Dialer = 0;
                                                // Cash taxable benefits add to the running total
                                                // mbg_mal, while Dialer keeps this benefit's own
                                                // amount for its row. The inclusion tests are the
                                                // same as in the monthly pass.
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkMalyat_MzyMostr"].ToString()) && int.Parse(dtMzy_Mostar.Rows[i]["Typ_MzyMostr"].ToString()) == 0 && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                    {
                                                        if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                // Example: a cash benefit of 2,000,000 with
                                                                // thresholds of 20 days and 100 hours, and 22 days
                                                                // and 120 hours worked, adds 2,000,000.
                                                                mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                            {
                                                                mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                // Example: index 5 with 31 days worked includes a
                                                                // whole-month benefit, and with 30 days it is left
                                                                // out.
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    mbg_mal += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    // Example: 3,100,000 with 15 days worked in index 3
                                                                    // gives 1,500,000.
                                                                    mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mbg_mal += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    // Benefits that round to zero are not stored.
                                                    if (Math.Round(Dialer) > 0)
                                                    {
                                                        Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString());
                                                        Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_MzyMostr";
                                                        Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(Dialer);
                                                        if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                            throw new Exception();
                                                    }
                                                }
                                                // Non-cash taxable benefits mirror the cash block
                                                // but add to Taradod. In this method Taradod holds
                                                // this month's non-cash amount, not an annualized
                                                // one, and no exemption is taken from it.
                                                if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["chkMalyat_MzyMostr"].ToString()) && int.Parse(dtMzy_Mostar.Rows[i]["Typ_MzyMostr"].ToString()) == 1 && double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr1"].ToString()))
                                                    {
                                                        if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()))
                                                            {
                                                                Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) > 0)
                                                        {
                                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()))
                                                            {
                                                                Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            }
                                                        }
                                                        else if (int.Parse(dtMzy_Mostar.Rows[i]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[i]["Houer_MzyMostr"].ToString()) == 0)
                                                        {
                                                            Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                            Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    Taradod += double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                    Dialer = double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtMzy_Mostar.Rows[i]["rdoMzyMostr3"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    // Example: 2,900,000 in index 3 with 10 days worked
                                                                    // gives about 935,484. That figure is added to
                                                                    // Taradod unrounded and stored rounded on its row.
                                                                    Taradod += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    Taradod += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    Taradod += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                    Dialer = int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Math.Round(Dialer) > 0)
                                                    {
                                                        Aglm_Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                                                        Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtMzy_Mostar.Rows[i]["ID_tbl_MzyMostr"].ToString());
                                                        Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_MzyMostr";
                                                        Aglm_Moh_Hog_Mal_Class._Mbg = Math.Round(Dialer);
                                                        if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                            throw new Exception();
                                                    }
                                                }
                                            }
                                            // Both totals are kept unrounded on the result row.
                                            Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Nagdi = mbg_mal;
                                            Aglm_Moh_Hog_Class._Mbg_Mal_MzyMostr_Geir_Nagdi = Taradod;
                                            #endregion
                                            #region مزایای غیر ماهیانه
                                            Dialer = 0;
                                            for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                            {
                                                // One-off benefits count only when at least one day
                                                // was worked. Cash ones add to mbg_Tld_ghabl and
                                                // non-cash ones to mbg_Mos, and each is saved as a
                                                // tax row.
                                                if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GMzyMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    // Each one-off benefit's definition supplies its
                                                    // cash type and tax flag, and the amount comes from
                                                    // the list row.
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                    if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 0 && Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GMzyMostr"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            // Example: a cash one-off benefit of 5,000,000 with
                                                            // at least one worked day adds 5,000,000 to
                                                            // mbg_Tld_ghabl and writes a 5,000,000 row.
                                                            Dialer = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                            mbg_Tld_ghabl += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        }
                                                        #region ثبت مزایای لحاظ شده
                                                        if (Dialer > 0)
                                                        {
                                                            Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                                            Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_GMzyMostr";
                                                            // One-off rows keep the amount as read from the
                                                            // list, without rounding.
                                                            Aglm_Moh_Hog_Mal_Class._Mbg = Dialer;
                                                            if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                                throw new Exception();
                                                        }
                                                        #endregion
                                                    }
                                                    if (int.Parse(dtSearch.Rows[0]["Typ_GMzyMostr"].ToString()) == 1 && Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GMzyMostr"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            Dialer = double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                            // Non-cash one-off amounts go to mbg_Mos. In this
                                                            // method they are not annualized either.
                                                            mbg_Mos += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        }
                                                        #region ثبت مزایای لحاظ شده
                                                        if (Dialer > 0)
                                                        {
                                                            Aglm_Moh_Hog_Mal_Class._ID_tbl = long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString());
                                                            Aglm_Moh_Hog_Mal_Class._Typ_tbl = "tbl_GMzyMostr";
                                                            Aglm_Moh_Hog_Mal_Class._Mbg = Dialer;
                                                            if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                                throw new Exception();
                                                        }
                                                        #endregion
                                                    }
                                                }
                                            }
                                            // Cash and non-cash one-off totals are stored rounded
                                            // on the result row.
                                            Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Nagdi = Math.Round(mbg_Tld_ghabl);
                                            Aglm_Moh_Hog_Class._Mbg_Mal_GMzyMostr_Geir_Nagdi = Math.Round(mbg_Mos);
                                            #endregion
                                            #region کسور
                                            #region کسور ماهیانه
                                            // Taxable monthly deductions use the same whole-month,
                                            // prorated and any-day rules as the deduction pass.
                                            mys = 0;
                                            for (i = 0; i < dtKos_Mostar.Rows.Count; i++)
                                            {
                                                if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["chkMalyat_KosMostr"].ToString()) && double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr1"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                                                {
                                                                    // Example: a 400,000 whole-month deduction in index
                                                                    // 0 with 31 days worked adds 400,000.
                                                                    mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                                                {
                                                                    mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                                                {
                                                                    mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr2"].ToString()))
                                                    {
                                                        switch (Current_Index_Mah)
                                                        {
                                                            case 0:
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    // Example: 3,100,000 over 31 days with 10 days
                                                                    // worked adds 1,000,000.
                                                                    mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 31.0;
                                                                }
                                                                break;
                                                            case 6:
                                                            case 7:
                                                            case 8:
                                                            case 9:
                                                            case 10:
                                                            case 11:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 30.0;
                                                                }
                                                                break;
                                                            case 12:
                                                                if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                                {
                                                                    mys += int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString()) / 29.0;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    if (Convert.ToBoolean(dtKos_Mostar.Rows[i]["rdoKosMostr3"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            mys += double.Parse(dtKos_Mostar.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            // This total and the one-off deduction total below are
                                            // what the flat base subtracts further down.
                                            Aglm_Moh_Hog_Class._Mbg_Mal_KosMostr = Math.Round(mys);
                                            #endregion
                                            #region کسور غیر ماهیانه
                                            // Taxable one-off deductions count only when at least
                                            // one day was worked.
                                            mys = 0;
                                            for (i = 0; i < dtGMzy_GKos.Rows.Count; i++)
                                            {
                                                if (dtGMzy_GKos.Rows[i]["Type_tbl"].ToString() == "tbl_GKosMostr" && double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString()) > 0)
                                                {
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dtGMzy_GKos.Rows[i]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                                                    if (Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GKosMostr"].ToString()))
                                                    {
                                                        if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                                        {
                                                            // Example: two taxable one-off deductions of 300,000
                                                            // and 200,000, with at least one worked day, give
                                                            // 500,000.
                                                            mys += double.Parse(dtGMzy_GKos.Rows[i]["Mbg"].ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            Aglm_Moh_Hog_Class._Mbg_Mal_GKosMostr = Math.Round(mys);
                                            #endregion
                                            #region مزایای اضافه کار
                                            // With chkEzaf_K_M set, each overtime component is
                                            // added and stored separately under its own tag, and
                                            // only when it is positive.
                                            if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_M"].ToString()))
                                            {
                                                // The three overtime components are added one by one
                                                // rather than through _Mbg_Mal_Ezaf_Kar, so each
                                                // gets its own tagged row. Their sum matches that
                                                // field apart from rounding.
                                                if (Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat > 0)
                                                {
                                                    mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat;
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_PEzaf_Sat_Mal";
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_PEzaf_Sat;
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                }
                                            }

                                            if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_M"].ToString()))
                                            {
                                                if (Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat > 0)
                                                {
                                                    mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat;
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mblg_PEzaf_Kar_Tatil_Sat_Mal";
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mblg_PEzaf_Kar_Tatil_Sat;
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                }
                                            }

                                            // Holiday work is the third component. With
                                            // chkEzaf_K_M off, none of the three enters
                                            // mbg_Tld_ghabl and no overtime row is written.
                                            if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkEzaf_K_M"].ToString()))
                                            {
                                                if (Aglm_Moh_Hog_Class._Mblg_PKar_Tatil_Sat > 0)
                                                {
                                                    mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mblg_PKar_Tatil_Sat;
                                                    Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                    Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mblg_PKar_Tatil_Sat_Mal";
                                                    Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mblg_PKar_Tatil_Sat;
                                                    if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                        throw new Exception();
                                                }
                                            }
                                            #endregion
                                            #region مزایای اضافه تولید، ماموریت و نوبتکاری
                                            // Extra production, mission and shift taxable amounts
                                            // were already limited by their decree flags, so only
                                            // positivity is checked here.
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid > 0)
                                            {
                                                mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid;
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Ezafe_Tolid_Mal";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Ezafe_Tolid;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            // Example: a taxable mission capped at 3,000,000 adds
                                            // 3,000,000 to mbg_Tld_ghabl and writes a row of that
                                            // amount.
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat > 0)
                                            {
                                                mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat;
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Mamoryat_Mal";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Mamoryat;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            if (Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar > 0)
                                            {
                                                mbg_Tld_ghabl += Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar;
                                                Aglm_Moh_Hog_Mal_Class._ID_tbl = 0;
                                                Aglm_Moh_Hog_Mal_Class._Typ_tbl = "Mbg_Mal_Nobatkar_Mal";
                                                Aglm_Moh_Hog_Mal_Class._Mbg = Aglm_Moh_Hog_Class._Mbg_Mal_Nobatkar;
                                                if (!Aglm_Moh_Hog_Mal_Class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            #endregion
                                            #endregion

                                            #region محاسبه مالیات
                                            // Flat-rate base: the pay figure from the annualizing
                                            // step, plus benefits and extra items, minus taxable
                                            // monthly and one-off deductions.
                                            mbg_Mysh = mbg_Mysh + mbg_mal + Taradod + mbg_Tld_ghabl + mbg_Mos - (Aglm_Moh_Hog_Class._Mbg_Mal_KosMostr + Aglm_Moh_Hog_Class._Mbg_Mal_GKosMostr);
                                            // Example: annualized pay 120,000,000, cash benefits
                                            // 2,000,000, non-cash 1,000,000, extra items 7,700,000
                                            // and no one-off non-cash benefits, less 500,000 of
                                            // deductions, give a base of 130,200,000.
                                            mbg_Mosag = 0;
                                            if (mbg_Mysh > 0)
                                            {
                                                // With D_Mlyat zero or negative, the tax stays zero
                                                // even for a positive base.
                                                if (double.Parse(dtsodor_Hokm.Rows[0]["D_Mlyat"].ToString()) > 0)
                                                {
                                                    // Tax is D_Mlyat percent of the base, then reduced
                                                    // by D_Moaf percent of that tax. Example: a base of
                                                    // 100,000,000 at 10% gives 10,000,000. A 20% relief
                                                    // takes off 2,000,000, leaving 8,000,000.
                                                    mbg_Mosag = mbg_Mysh * double.Parse(dtsodor_Hokm.Rows[0]["D_Mlyat"].ToString()) / 100.0;
                                                }
                                                if (mbg_Mosag > 0 && double.Parse(dtsodor_Hokm.Rows[0]["D_Moaf"].ToString()) > 0)
                                                {
                                                    Dialer = mbg_Mosag * double.Parse(dtsodor_Hokm.Rows[0]["D_Moaf"].ToString()) / 100.0;
                                                    mbg_Mosag -= Dialer;
                                                }
                                            }
                                            // A zero or negative result is stored as no tax.
                                            Aglm_Moh_Hog_Class._Mbg_Mal = mbg_Mosag > 0 ? Math.Round(mbg_Mosag) : 0;
                                            #endregion
                                            break;
                                    }
                                }
                                #endregion
                                #endregion
                                // Links the result row to its run, employee, attendance, decree,
                                // unit and insurance records. The advance fields start cleared and
                                // are filled after the insert if advances are settled.
                                Aglm_Moh_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                                // The employee ID stored on the result row comes from the
                                // attendance record, not from the grid. The unit and insurance IDs
                                // are parsed as int while the other IDs are parsed as long.
                                Aglm_Moh_Hog_Class._ID_tbl_TarafHesab = long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                Aglm_Moh_Hog_Class._ID_tbl_Aglm_Sabt_Karkard = long.Parse(dtSabt_Karkard.Rows[0]["ID_tbl_Aglm_Sabt_Karkard"].ToString());
                                Aglm_Moh_Hog_Class._ID_tbl_Sdr_Hkm = long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString());
                                Aglm_Moh_Hog_Class._ID_tbl_VSzman = int.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_VSzman"].ToString());
                                Aglm_Moh_Hog_Class._ID_tbl_Bime = int.Parse(dtBime.Rows[0]["ID_tbl_Bime"].ToString());
                                Aglm_Moh_Hog_Class._Ksr_Mos = false;
                                Aglm_Moh_Hog_Class._Mbg_Mos = 0;
                                if (!Aglm_Moh_Hog_Class.Insert_Taransaction())
                                    throw new Exception();
                                #endregion
                                // The new row's ID is read back as the newest row of this run and
                                // kept in the grid for the advance step.
                                dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Aglm_Moh_Hog from tbl_Aglm_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Aglm_Moh_Hog desc");
                                dg["ID_tbl_Aglm_Moh_Hog", j].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Moh_Hog"].ToString();

                                // Tax rows and benefit and deduction rows inserted for this
                                // employee, before the result row existed, are tied to it here.
                                Aglm_Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                                // The update is given only the run ID and the new result row's ID,
                                // once per employee, after every tax row for this employee has
                                // been inserted.
                                Aglm_Moh_Hog_Mal_Class._ID_tbl_Aglm_Moh_Hog = long.Parse(dtSearch.Rows[0]["ID_tbl_Aglm_Moh_Hog"].ToString());
                                if (!Aglm_Moh_Hog_Mal_Class.Update_Taransaction())
                                    throw new Exception();

                                // The benefit and deduction writer is linked the same way, with
                                // the same new result row ID.
                                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Aglm_Moh_Hog = long.Parse(dtSearch.Rows[0]["ID_tbl_Aglm_Moh_Hog"].ToString());
                                if (!Mbg_Mzy_Kos_In_MohHog_Class.Update_Taransaction())
                                    throw new Exception();
                                #region جمع کردن میزان مساعده ها
                                // Advances for this employee and month are settled only when the
                                // row's Ksr_Mos cell is set.
                                if (dg["Ksr_Mos", j].Value != null && dg["Ksr_Mos", j].Value.ToString() != "" && dg["Ksr_Mos", j].Value.ToString() == "1" || Convert.ToBoolean(dg["Ksr_Mos", j].Value.ToString()))
                                {
                                    // Advances are looked up by the grid row's employee ID and the
                                    // selected month, inside the open transaction.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Ms", "Load_In_Moh_Hog", 0, GlobalVars.Global_ID_tbl_SalMaly, " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", j].Value.ToString() + " AND Mh=" + Current_Index_Mah.ToString(), "Mohasebe");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        // The amount written onto the result row is the first
                                        // returned row's Mbg.
                                        Aglm_Moh_Hog_Class._Mbg_Mos = double.Parse(dtSearch.Rows[0]["Mbg"].ToString());
                                        // The result row's ID is read from the grid cell written
                                        // just above. Update_Mbg_Mos_Taransaction then stores the
                                        // advance amount on that row.
                                        Aglm_Moh_Hog_Class._ID_tbl_Aglm_Moh_Hog = long.Parse(dg["ID_tbl_Aglm_Moh_Hog", j].Value.ToString());
                                        if (!Aglm_Moh_Hog_Class.Update_Mbg_Mos_Taransaction())
                                            throw new Exception();
                                        // Every returned advance is marked settled and linked to
                                        // this result row and run.
                                        for (i = 0; i < dtSearch.Rows.Count; i++)
                                        {
                                            Aglm_Mosaede_Class._Is_Tasviye = true;
                                            Aglm_Mosaede_Class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Ms"].ToString());
                                            if (!Aglm_Mosaede_Class.Update_Is_Tasviye_Taransaction())
                                                throw new Exception();

                                            // Each settled advance also gets a link row naming the
                                            // advance, the result row and the run.
                                            Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Ms"].ToString());
                                            Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Moh_Hog = long.Parse(dg["ID_tbl_Aglm_Moh_Hog", j].Value.ToString());
                                            Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                                            if (!Aglm_Tasviye_Ms_In_Moh_Hog_Class.Insert_Taransaction())
                                                throw new Exception();
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                }
                #endregion

                // The run is committed only when at least one employee had non-zero worked pay.
                // Otherwise it is deleted and reported as having no one to pay.
                if (u)
                {
                    #region ثبت پیوست ها
                    int idx = 0;
                    int c = 0;
                    // Attachments held in GlobalVars.dtPeyvast_Factors are stored against the run
                    // header.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        // Example: three attachments in GlobalVars.dtPeyvast_Factors produce three
                        // file rows, each tagged tbl_Moh_Hog with the run's ID. A null table
                        // writes none.
                        c = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (idx = 0; idx < c; idx++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[idx]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[idx]["Extention_Files_F"].ToString();
                            // The cast expects the Byte_Files_F cell to hold a byte array. Any
                            // other content, DBNull included, throws InvalidCastException, which
                            // rolls back the whole run.
                            files_F_class._Byte_Files_F = (Byte[])GlobalVars.dtPeyvast_Factors.Rows[idx]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Moh_Hog1;
                            files_F_class._Type_tbl_F = "tbl_Moh_Hog";
                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }
                    #endregion

                    // The log description is rebuilt from empty for each run, holding a heading
                    // line and the month text. A false return from insert1 throws before the
                    // commit.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*محاسبه حقوق*" + Environment.NewLine;
                    log_class._Log_Description += "ماه : " + Current_Text_Mah + Environment.NewLine;
                    log_class._Form_Name = "فرم حقوق";
                    if (!log_class.insert1())
                        throw new Exception();
                    // The transaction reference is cleared after commit, so the catch and later
                    // calls never touch a finished transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // After a saved run the inputs are locked, and only deletion and posting stay
                    // available.
                    Change_Enable_Tools(false);
                    btnDel_Mohasebe.Enabled = true;
                    btnSabt_Sanad.Enabled = true;
                    // The success message is shown only after the commit, so a failure earlier in
                    // the run never shows it.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه حقوق با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else if (!u)
                {
                    // Delete_Mohasebe_Hogog is given the header created for this run.
                    Delete_Mohasebe_Hogog(ID_tbl_Moh_Hog1);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه حقوق انجام نشد. پرسنلی جهت ثبت کارکرد وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                #endregion
                // The cursor is reset here only when the run reaches the end of the try block
                // without an early return or an exception.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The catch puts the form back into an editable state: inputs enabled, calculate
                // enabled, and btnDel_Mohasebe and the *_Sanad buttons disabled. For the bare
                // throws after failed inserts, ex.Message is the default Exception text, so it
                // does not say which insert failed.
                this.Cursor = Cursors.Default;
                Change_Enable_Tools(true);
                btnMohasebe.Enabled = true;
                btnDel_Mohasebe.Enabled = false;
                btnSabt_Sanad.Enabled = false;
                btnDel_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only if a transaction is still open.
                if (DataAccessLayer.objTrans != null)
                {
                    // The rollback follows the message box, so the transaction stays open until
                    // the user dismisses the message.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, early returns included.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
