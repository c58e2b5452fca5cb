/*
 * Decides whether the attendance grid `dg` may be saved for the selected month, running every
 * check in a fixed order and stopping at the first failure. It first checks the whole sheet: the
 * month, whether the year is closed, the date, and a concurrent edit of the loaded sheet. Then a
 * first pass over the rows looks in the database for any record that freezes the employee's month.
 * A second pass re-reads each employee and their order, parses every time field from "hh:mm" text,
 * and keeps a per-row running total of hours. Limits on days in the month, insured days, and
 * monthly and annual leave are tested against that total. The method reads and overwrites
 * form-level state as it goes: the loop counter `i`, the query tables `dtSearch`, `dtSearch1`,
 * `dtMorakhasi`, `dtsodor_Hokm` and `dtHokm`, and several grid cells. Cells already written stay
 * written even when a later check fails.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard: Form
    {
        /// <summary>
        /// Checks the attendance grid before saving and stops at the first problem. It shows a
        /// message for that problem and returns false. Each row is checked against the open fiscal
        /// year, existing sheets, salary, severance, bonus and service records, the employee's
        /// order, and the day limits for the month and the year. Along the way it writes derived
        /// values back into the grid: the order ID, Karkard, Karkard_K_Rz, M_R_S, M_R_S1 and
        /// Zkh_Morkhs. Any exception, such as a cell that cannot be parsed, is shown as a message
        /// and also returns false.
        /// </summary>
        bool Check_Valid_Values()
        {
            // Every query, every `int.Parse`/`double.Parse` of a cell and every
            // `Convert.ToBoolean` below can throw. All of those failures land in the single catch
            // at the end, so a malformed cell reports the exception text instead of a row-specific
            // message.
            try
            {
                // An empty grid cannot be saved, and no message is shown for it.
                if (dg.Rows.Count <= 0)
                    return false;
                // A negative index means no month is selected, and every per-month query depends
                // on one.
                if (Current_Index_Mah < 0)
                {
                    // Focus is not moved here, unlike the date failures below, because no single
                    // control holds the month. The user has to pick one before any later check can
                    // run.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A year-end closing voucher in this fiscal year means the year is closed.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Ekhtetamye')", "frmSabt_Karkard");
                // Only the presence of a row matters. Nothing from the returned voucher is read,
                // so one matching voucher is enough to block the save.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A voucher closing the profit and loss accounts also blocks changes to the year.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSabt_Karkard");
                // Same stored-procedure call as the previous check, with only the `Type_ES1`
                // filter changed. Either voucher type on its own closes the year for attendance
                // entry.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The shape of the date is checked before its range. A badly formed date therefore
                // never reaches `Check_Date_With_SalMaly`, and the user is told the date is
                // invalid rather than out of range.
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus and selection go back to the date box so the whole value can be
                    // retyped at once.
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // The date must also fall inside the current fiscal year.
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text))
                {
                    // Passing this check means the typed date is well formed and inside the open
                    // fiscal year. Both conditions hold for every check that follows.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Same recovery as the format failure: the date text is selected for
                    // replacement.
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // An existing sheet is checked first against the copy loaded for editing, so
                // changes saved meanwhile by someone else are not overwritten.
                if (ID_tbl_Sabt_Karkard1 > 0)
                    if (!Sabt_Karkard_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Sabt_Karkard1))
                        return false;
                // These working variables are declared once and reused by every row and every
                // section below. Each section therefore resets what it reads instead of relying on
                // fresh values.
                var str = "";
                var is_zero = false;
                var is_juz = false;
                // `f` holds intermediate days or hours. `karkard_sat` is a row's net hours,
                // `kasr_sat` the order's full-day hours, `mz_s` the year's leave total, `AGL_sat`
                // the monthly leave cap in hours, and `s2` the minutes part of a time field.
                double f = 0, karkard_sat = 0, kasr_sat = 0, mz_s = 0, AGL_sat = 0, s2 = 0;
                var t1 = "";
                var t2 = "";
                string[] chUnds;
                #region اعتبار سنجی لیست
                // First pass: it only looks up records that block the month and writes nothing to
                // the grid. `i` is not declared here, so after a return it still holds the index
                // of the failing row, or the row count if every row passed.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Only rows not yet saved (ID_tbl_Aglm_Sabt_Karkard of zero or less) are
                    // checked for a sheet that already exists. An edited row would otherwise match
                    // its own saved sheet.
                    if (!(long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()) > 0))
                    {
                        // Finds any saved sheet with the same month, employee and fiscal year.
                        // Only the first match's `N_Sabt_Karkard` is shown, however many exist.
                        dtSearch =
                            S1_Class.select(
                                 @"select N_Sabt_Karkard from tbl_Sabt_Karkard 
                                            inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
                                            where Mh=" + Current_Index_Mah + " AND ID_tbl_TarafHesab=" +
                                 long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                        // One earlier sheet is enough. A second sheet for the same employee and
                        // month would otherwise be created.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Rows are reported 1-based (`i + 1`) so the number matches what the
                            // user sees in the grid. The month is shown by its text name from
                            // `Current_Text_Mah`.
                            str = " برای پرسنل در ردیف " + (i + 1) + Environment.NewLine;
                            str += " ثبت کارکرد به شماره " + dtSearch.Rows[0]["N_Sabt_Karkard"] + Environment.NewLine;
                            str += " برای ماه " + Current_Text_Mah + Environment.NewLine;
                            str += ".قبلا صورت گرفته است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // When an existing sheet is open, the tools are disabled so that a
                            // blocked month cannot be saved or edited.
                            if (ID_tbl_Sabt_Karkard1 > 0)
                                Change_Enable_Tools(false);
                            // Returning here skips the salary, severance, bonus and service checks
                            // for this row and all later rows.
                            return false;
                        }

                    }
                    // Salary already calculated for this month and employee blocks the sheet.
                    dtSearch =
                           S1_Class.select(
                                @"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                 where Mh=" + Current_Index_Mah + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " and ID_tbl_TarafHesab=" +
                                long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    // Unlike the sheet check above, this query runs for saved rows as well.
                    // Editing an existing sheet is therefore also blocked once salary exists for
                    // the month.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // This message also names the employee through the `Name_TarafHesab` cell,
                        // not just the row number.
                        str = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine +
                                  " به شماره " + dtSearch.Rows[0]["N_Moh"] + Environment.NewLine +
                                  " برای پرسنل " + dg["Name_TarafHesab", i].Value + Environment.NewLine +
                                  " در ردیف " + (i + 1) + " انجام شده است " + Environment.NewLine +
                                  ".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Sabt_Karkard1 > 0)
                            Change_Enable_Tools(false);
                        // With an existing sheet open, the tools are switched off by
                        // `Change_Enable_Tools` before returning, the same as for the other
                        // blocking records.
                        return false;
                    }

                    // Severance or bonus records for this month or any later month (Mh >= current)
                    // block the sheet. A later settlement makes an earlier month final too.
                    dtSearch =
                        S1_Class.select(
                            @"select N_Pyk from tbl_Pyk 
                                            inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk
                                            where Mh>=" + Current_Index_Mah + " AND ID_tbl_TarafHesab=" +
                            long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    // Any severance record from the current month onward is enough. Its number,
                    // `N_Pyk`, appears in the message.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str = " بدلیل پایانکار محاسبه شده به شماره " + dtSearch.Rows[0]["N_Pyk"] + Environment.NewLine +
                            " برای پرسنل در ردیف " + (i + 1) + Environment.NewLine +
                            ".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Sabt_Karkard1 > 0)
                            Change_Enable_Tools(false);
                        return false;
                    }
                    // Same filter as the severance query (`Mh >=` the current month, same employee
                    // and fiscal year), applied to `tbl_Eyd` and its line table.
                    dtSearch =
                      S1_Class.select(
                          @"select N_Eyd from tbl_Eyd 
                                            inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
                                            where Mh>=" + Current_Index_Mah + " AND ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()) + " and ID_tbl_SalMaly=" +
                          ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    // A bonus calculated for this month or any later month stops the row just as
                    // severance does.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str = " بدلیل عیدی محاسبه شده به شماره " + dtSearch.Rows[0]["N_Eyd"] + Environment.NewLine +
                            " برای پرسنل در ردیف " + (i + 1) + Environment.NewLine +
                            ".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Sabt_Karkard1 > 0)
                            Change_Enable_Tools(false);
                        return false;
                    }
                    // Any saved annual service record in this fiscal year blocks every month, not
                    // only the current one.
                    dtSearch =
                     S1_Class.select(
                         @"select tbl_San.ID_tbl_San from tbl_San
                                            inner join tbl_Aglm_San on tbl_San.ID_tbl_San=tbl_Aglm_San.ID_tbl_San
                                            where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " AND ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    // No month condition applies here, so a service record saved for any month of
                    // the year blocks every month.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str = "ذخیره سنوات سالیانه پرسنل" + Environment.NewLine +
                            " برای پرسنل در ردیف " + (i + 1) + " انجام شده است " + Environment.NewLine +
                            ".امکان ثبت/ویرایش کارکرد پرسنل وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Sabt_Karkard1 > 0)
                            Change_Enable_Tools(false);
                        return false;
                    }
                    // Shift columns are named "ID_tbl_Nbt" plus the shift's ID. Only shifts that
                    // have a column in the grid are checked, and each is re-read to make sure it
                    // still exists.
                    dtSearch = S1_Class.select("select ID_tbl_Nbt from tbl_Nbt");
                    // The shift table is read again for every grid row, so the number of queries
                    // grows with rows times shifts.
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // The test uses the `ID_tbl_Nbt` column, but the value read below comes
                        // from the `Nobat` column with the same ID. Every shift checked must have
                        // both columns in the grid.
                        if (dg.Columns.Contains("ID_tbl_Nbt" + dtSearch.Rows[j]["ID_tbl_Nbt"]))
                        {
                            // A second query by the single ID confirms the shift row can still be
                            // read before its count is validated.
                            dtSearch1 =
                                    Sabt_Karkard_Class.select("select ID_tbl_Nbt from tbl_Nbt where ID_tbl_Nbt=" +
                                    dtSearch.Rows[j]["ID_tbl_Nbt"]);
                            // An empty result is reported as a shift removed from the system,
                            // naming the grid row.
                            if (!(dtSearch1.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    " نوبت کار وارد شده در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله",
                                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // A missing shift stops validation at once, with no tool change,
                                // unlike the blocking records above.
                                return false;
                            }
                            // This condition is true for months 1 to 6, which in the Persian
                            // calendar have 31 days. Months 7 to 12 are held to 30 days below.
                            if (!(Current_Index_Mah != 1 && Current_Index_Mah != 2 && Current_Index_Mah != 3 && Current_Index_Mah != 4 && Current_Index_Mah != 5)
                                || Current_Index_Mah == 6)
                            {
                                // The shift value is parsed as a double, so fractional counts are
                                // accepted. An empty or non-numeric cell throws and is reported by
                                // the catch.
                                if (double.Parse(dg["Nobat" + dtSearch.Rows[j]["ID_tbl_Nbt"], i].Value.ToString()) > 31)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " مقدار وارد شده برای نوبت کار در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله",
                                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                            // This is a separate `if`, not an `else if`. The two month ranges do
                            // not overlap, so at most one limit applies. A month index of 0 or
                            // above 12 matches neither range, and its shift values get no limit.
                            if (!(Current_Index_Mah != 7 && Current_Index_Mah != 8 && Current_Index_Mah != 9 && Current_Index_Mah != 10 && Current_Index_Mah != 11)
                            || Current_Index_Mah == 12)
                            {
                                if (double.Parse(dg["Nobat" + dtSearch.Rows[j]["ID_tbl_Nbt"], i].Value.ToString()) > 30)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " مقدار وارد شده برای نوبت کار در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ",
                                        "خطا", "تایید", "بله",
                                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region اعتبار سنجی فرم
                // This value is overwritten in the loop before it is read.
                char[] chars = dg["Karkard_Sat", 0].Value.ToString().ToCharArray();
                // Second pass. It is reached only when every row cleared the first pass, and it
                // checks each row fully before moving to the next.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // karkard_sat is rebuilt for each row. It adds worked hours, holiday overtime,
                    // hourly overtime and extra production hours, then subtracts delays and
                    // deductions.
                    karkard_sat = 0;
                    // Each row's employee is reloaded so that a record deleted, unflagged as an
                    // employee, or deactivated since the grid was filled is caught here.
                    dtSearch = Sabt_Karkard_Class.select(
                        "select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    // A deleted employee stops the save, naming the row.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از سیستم حذف شده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // `Convert.ToBoolean` on the text accepts "True" or "False" in any case. Any
                    // other stored text throws and is reported by the catch.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // A false `State` is reported as the employee having been moved to the black
                    // list.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // A blank or zero organisational unit is allowed. Any other value must still
                    // exist.
                    if (dg["ID_tbl_VSzman", i].Value.ToString() != "" && dg["ID_tbl_VSzman", i].Value.ToString() != "0")
                    {
                        // The unit ID is parsed as a long only after the blank and "0" cases are
                        // excluded, so those two values never reach `long.Parse`.
                        dtSearch =
                               Sabt_Karkard_Class.select(
                                   "select ID_tbl_VSzman from tbl_VSzman where ID_tbl_VSzman=" +
                                 long.Parse(dg["ID_tbl_VSzman", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " واحد سازمانی در ردیف " + (i + 1) + " از سیستم حذف شده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Each employee may appear only once. Every row is compared with the rows
                    // after it, and the later row is the one reported.
                    for (int j = (i + 1); j < dg.Rows.Count; j++)
                    {
                        // IDs are compared as text, so the two cells must render identically to
                        // count as a duplicate. For three rows with the same employee, rows 1 and
                        // 2 are reported first.
                        if (dg["ID_tbl_TarafHesab", i].Value.ToString() == dg["ID_tbl_TarafHesab", j].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                " پرسنل وارد شده در ردیف " + (j + 1) + " قبلا در ردیف  " + (i + 1) + " موجود می باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    #region ID_tbl_Sdr_Hkm
                    // Only rows not yet saved look up their order again. Saved rows reuse the
                    // order ID already stored in the grid.
                    if (!(long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString().Trim()) > 0))
                    {
                        // The order column is reset first, so a row that finds no order does not
                        // keep an order from an earlier run.
                        dg["ID_tbl_Sdr_Hkm", i].Value = "0";
                        // All of the employee's orders are loaded, highest `ID_tbl_Sdr_Hkm` first.
                        // That order is what lets the scan below choose the newest order that
                        // fits.
                        dtSearch = S1_Class.select(
                            @"select ID_tbl_Sdr_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr from tbl_Sdr_Hkm where ID_tbl_TarafHesab="
                            + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()) + " order by ID_tbl_Sdr_Hkm desc");
                        // `is_s` is declared per row, so one row finding an order never lets the
                        // next row pass.
                        var is_s = false;

                        // Each order's three dates are tested in turn, and the scan stops at the
                        // first order whose dates all pass.
                        for (int z = 0; z < dtSearch.Rows.Count; z++)
                        {

                            // Orders are scanned newest ID first, and the first one whose three
                            // dates pass against the fiscal year's four-digit year plus the month
                            // number (for example "yyyy/7") is taken. dtsodor_Hokm keeps its
                            // earlier value if none matches, which is why the test below also
                            // checks is_s.
                            if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(
                                         ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                         Current_Index_Mah, dtSearch.Rows[z]["Dt_Sdr"].ToString()))
                            {
                                // The second date is tested only after the first has passed. The
                                // nesting means all three tests must hold for the same order.
                                if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No1(
                                        ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                        Current_Index_Mah, dtSearch.Rows[z]["Dt_RSdr"].ToString()))
                                {
                                    if (Tarikh_Shamsi.Check_Date_IS_Higher_Or_No1(
                                        ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/" +
                                        Current_Index_Mah, dtSearch.Rows[z]["Dt_ESdr"].ToString()))
                                    {
                                        // `Load1` fetches the chosen order's full record into
                                        // `dtsodor_Hokm`. Its `ID_tbl_Hkm` later selects the order
                                        // template in `dtHokm`.
                                        dtsodor_Hokm = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                               "Proc_tbl_Sdr_Hkm",
                                               "Load1",
                                               long.Parse(dtSearch.Rows[z]["ID_tbl_Sdr_Hkm"].ToString()),
                                               ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                                        // The chosen order's ID is written into the grid. The save
                                        // and any later run of this method then reuse it through
                                        // the else branch below.
                                        dg["ID_tbl_Sdr_Hkm", i].Value = dtSearch.Rows[z]["ID_tbl_Sdr_Hkm"].ToString();
                                        is_s = true;
                                        // `break` keeps the first match, which is the newest order
                                        // because of the descending sort.
                                        break;
                                    }
                                }
                            }
                        }
                        // Fails when no order's dates fit, or when the load returned no row for
                        // the chosen order. Either way the row has no usable order for the month.
                        if (!is_s || !(dtsodor_Hokm.Rows.Count > 0))
                        {
                            str = " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                            str += " جهت ثبت کارکرد ماه " + Current_Text_Mah + Environment.NewLine;
                            str += "هیچ حکمی در این بازه وجود ندارد";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str,
                                "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The order cell has already been reset to "0", so a failed lookup
                            // leaves no stale order ID behind.
                            return false;
                        }
                    }
                    else
                    {
                        // A saved row loads its order straight from the stored `ID_tbl_Sdr_Hkm`,
                        // without testing the order's dates against the month again.
                        dtsodor_Hokm = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()),
                                       ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    }
                    // `dtHokm` is the template linked to the order. It supplies the daily hours,
                    // the leave caps and the name shown in messages for the rest of this row.
                    // `Rows[0]` is read directly, so an empty result becomes an exception for the
                    // catch.
                    dtHokm = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(dtsodor_Hokm.Rows[0]["ID_tbl_Hkm"].ToString()),
                                   ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
                    // A day's hours are needed as the divisor (kasr_sat) in every hour-to-day
                    // conversion below. An order with neither daily-hours field set fails here,
                    // and the whole grid is cleared.
                    if (double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                    {
                        // The message names the order template through `Nam_Hkm` so the user knows
                        // which template lacks daily hours.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " برای حکم " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + " ساعت کار روزانه به ثبت نرسیده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Unlike the other failures, this one clears every grid row. The sheet has
                        // to be reloaded or rebuilt after the template is fixed.
                        dg.Rows.Clear();
                        return false;
                    }

                    #endregion
                    // kasr_sat is the order's full-day hours. Every later conversion between hours
                    // and days uses it.
                    kasr_sat = double.Parse(dtHokm.Rows[0]["Sat_Kar_Yek_Rz_Kaml"].ToString());
                    #region ساعت کارکرد ساعتی
                    // Scratch values are cleared before the worked-hours field is parsed, so
                    // nothing from the previous row's leave section leaks in.
                    f = 0;
                    str = "";
                    t1 = "";
                    t2 = "";
                    // The `Karkard_Sat` cell is taken as its display text. The row's worked time
                    // is expected in "hh:mm" form.
                    chars = dg["Karkard_Sat", i].Value.ToString().ToCharArray();
                    // A character counts as blank when its trimmed text is empty, and any other
                    // character, the colon included, counts as filled. "08:30 " is therefore mixed
                    // and is rejected below.
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // A time field must be at least six characters. It must either be all blank,
                    // which is skipped as zero, or hold no blank characters at all. A mix of
                    // filled and blank positions, as a partly typed mask would leave, is rejected.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت کارکرد ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Only a filled value is parsed. An all-blank field skips the day conversion,
                    // so `Karkard` and `Karkard_K_Rz` keep whatever the grid held.
                    if (is_juz)
                    {
                        // Splitting on ':' gives the hours first and the minutes second. With no
                        // colon there is a single part and the minutes steps are skipped.
                        chUnds = dg["Karkard_Sat", i].Value.ToString().Split(':');
                        // An empty minute part is allowed and counts as zero. Only a present value
                        // above 59 is rejected.
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه کارکرد ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The hours part must be an integer. A non-digit hour throws and is
                        // reported by the catch.
                        f = int.Parse(chUnds[0]);
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "")
                        {
                            // ToString uses the current culture, so where the decimal separator
                            // prints as '/' the split yields whole and fraction parts, which are
                            // rejoined with '.' for the invariant parse below. For example,
                            // "08:30" gives 30 / 60 printed as "0/5", parts "0" and "5", and t1
                            // becomes "8.5".
                            t2 = (double.Parse(chUnds[1].Trim()) / 60).ToString();
                            // After the split, `chUnds[0]` is the whole part of minutes divided by
                            // 60. That is always 0 for 0 to 59 minutes, so adding it to `f` leaves
                            // the hours unchanged.
                            chUnds = t2.Split('/');
                            if (chUnds.Length > 1)
                            {
                                // For "08:30" the fraction text is split into "0" and "5", and
                                // `t1` becomes "8", then "8.5".
                                t1 = (f + int.Parse(chUnds[0])).ToString();
                                t1 = t1 + "." + chUnds[1];
                            }
                            else
                                t1 = (f + int.Parse(chUnds[0])).ToString();
                            // The invariant parse needs the '.' rebuilt above. A culture-formatted
                            // fraction passed straight in could be misread.
                            f = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // A zero hour total skips the division. `f` stays 0, so only the whole
                        // days are counted below.
                        if (f > 0)
                        {
                            t1 = "";
                            // Converts the hour figure into days of this employee's order. For
                            // example, 8.5 hours over a full day (kasr_sat) of 8 hours is 1.0625
                            // days. The '/' split again rebuilds a string the invariant parse
                            // accepts.
                            t2 = (f / kasr_sat).ToString();
                            // The day fraction goes through the same '/' split and rejoin as the
                            // minutes, because `ToString` is culture dependent.
                            chUnds = t2.Split('/');
                            if (chUnds.Length > 1)
                                t1 = chUnds[0] + "." + chUnds[1];
                            else
                                t1 = chUnds[0];
                            // `f` is now the hour part in days, ready to have the whole worked
                            // days added.
                            f = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // Whole worked days are added after the hour part has been turned into
                        // days. The 31 or 30 limit therefore applies to days plus hours. For
                        // example, 20 days and 8:30 at 8 hours a day gives 21.0625.
                        f += double.Parse(dg["Karkard_Roz", i].Value.ToString());
                        // This is `else if`, so only one of the two month limits is tested. Month
                        // indexes outside 1 to 12 get no limit on days plus hours.
                        if (!(Current_Index_Mah != 1 && Current_Index_Mah != 2 && Current_Index_Mah != 3 && Current_Index_Mah != 4 && Current_Index_Mah != 5)
                                || Current_Index_Mah == 6)
                        {
                            if (f > 31)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز و ساعت در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else if (!(Current_Index_Mah != 7 && Current_Index_Mah != 8 && Current_Index_Mah != 9 && Current_Index_Mah != 10 && Current_Index_Mah != 11)
                                || Current_Index_Mah == 12)
                        {
                            if (f > 30)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز و ساعت در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        // From here on both units of the same work are kept: Karkard holds hours
                        // (days times kasr_sat) and Karkard_K_Rz holds days. The day-and-leave
                        // total near the end reads Karkard_K_Rz, and the sick and absence check
                        // reads Karkard.
                        dg["Karkard", i].Value = (f * kasr_sat).ToString();
                        // `Karkard_K_Rz` is read back in the final day total at the end of the
                        // row, so the two cells must be written together.
                        dg["Karkard_K_Rz", i].Value = f.ToString();
                    }
                    // This runs for blank hour fields too and then reads the Karkard value already
                    // in the grid.
                    karkard_sat += double.Parse(dg["Karkard", i].Value.ToString());
                    #endregion
                    #region ساعت اضافه تعطیلی
                    // The blank and filled flags are shared across sections and must be reset
                    // before each field. Otherwise a blank seen in an earlier field would fail
                    // this one.
                    is_zero = false;
                    is_juz = false;
                    // The holiday overtime field follows the same "hh:mm" and blank rules as the
                    // worked-hours field.
                    chars = dg["EzefKar_Tatil_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // Same rule as before: mixed blank and filled characters, or fewer than six
                    // characters, mean the field is invalid.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت اضافه کار تعطیلی(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // For this field the filled check only validates the minutes. The value itself
                    // is read unconditionally just below.
                    if (is_juz)
                    {
                        chUnds = dg["EzefKar_Tatil_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه اضافه کار تعطیلی(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The hours part and the minutes part are both added to the running total. The
                    // total uses the whole value from this field.
                    chUnds = dg["EzefKar_Tatil_Sat", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    // The minutes text is parsed as a double under the invariant culture, so
                    // fractional minutes written with '.' are accepted.
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // For example, "02:30" adds 2 + 30 / 60 = 2.5 hours to `karkard_sat`.
                    karkard_sat += double.Parse(chUnds[0]) + s2 / 60;
                    #endregion
                    #region ساعت اضافه کار
                    is_zero = false;
                    is_juz = false;
                    // The hourly overtime field is validated the same way as holiday overtime and
                    // is also added to the running hours.
                    chars = dg["EzefKar_Sat_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // Rejects a field that is partly blank or shorter than six characters.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت اضافه کار ساعتی(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["EzefKar_Sat_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه اضافه کار ساعتی(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    chUnds = dg["EzefKar_Sat_Sat", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // For example, "01:15" adds 1.25 hours.
                    karkard_sat += double.Parse(chUnds[0]) + s2 / 60;
                    #endregion
                    #region ساعت اضافه تولید
                    is_zero = false;
                    is_juz = false;
                    // The extra production hours are the last positive contribution to
                    // `karkard_sat` before the first "no work" check.
                    chars = dg["Ezef_Tld_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // The same format rule as the other time fields.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت اضافه تولید(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["Ezef_Tld_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه اضافه تولید(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    chUnds = dg["Ezef_Tld_Sat", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // After this line `karkard_sat` holds worked, holiday overtime, hourly
                    // overtime and extra production hours. Nothing has been subtracted yet.
                    karkard_sat += double.Parse(chUnds[0]) + s2 / 60;
                    // At least some hours must have been counted before delays and deductions are
                    // subtracted. The same check runs again after they are taken off.
                    if (Math.Round(karkard_sat) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " برای پرسنل در ردیف " + (i + 1) + " کارکردی وارد نشده است ",
                                               "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    #endregion
                    #region ساعت ماموریت ساعتی
                    // The mission hours field is only checked for format and minutes. Its value is
                    // not added to or subtracted from `karkard_sat`.
                    is_zero = false;
                    is_juz = false;
                    chars = dg["Mamor_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // A mixed or short mission value is rejected, as for every other time field.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت ماموریت ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["Mamor_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه ماموریت ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    #endregion
                    #region برای مرخصی روزانه و ساعتی
                    // The four leave accumulators are declared inside the row loop, so they start
                    // at zero for every row. `sr_b_h` and `s2_nh_b_h` count paid and unpaid daily
                    // leave in days. `s1_b_h` and `s1_nh_b_h` count paid and unpaid hourly leave
                    // in hours.
                    f = 0;
                    str = "";
                    t1 = "";
                    t2 = "";
                    double sr_b_h = 0;
                    double s2_nh_b_h = 0;
                    double s1_b_h = 0;
                    double s1_nh_b_h = 0;
                    // Leave columns are named "Morakhasi" plus the leave ID. Type "0" is entered
                    // in days and type "1" as a time value. Morkhs_Ba_Hog splits paid leave from
                    // unpaid leave into separate totals.
                    dtMorakhasi =
                        S1_Class.select_Taransaction("select Nam_Morakhasi,ID_tbl_Morakhasi,Morkhs_Ba_Hog,Type_Morakhasi from tbl_Morakhasi");
                    // Each leave type is checked for every row, so the leave table read above
                    // serves all of its types.
                    for (int j = 0; j < dtMorakhasi.Rows.Count; j++)
                    {
                        // The column tested carries the `ID_tbl_Morakhasi` prefix, while the value
                        // is read from the `Morakhasi` column with the same ID. Leave types
                        // without a grid column are skipped.
                        if (dg.Columns.Contains("ID_tbl_Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"]))
                        {
                            dtSearch1 =
                                 Sabt_Karkard_Class.select("select ID_tbl_Morakhasi from tbl_Morakhasi where ID_tbl_Morakhasi="
                                    + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"]);
                            // An empty result means the leave type was removed, and the row is
                            // rejected.
                            if (!(dtSearch1.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مرخصی وارد شده در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Types are compared as text, "0" for daily and "1" for hourly. Any
                            // other type value is skipped entirely.
                            if (dtMorakhasi.Rows[j]["Type_Morakhasi"].ToString() == "0")
                            {
                                // Daily leave must be filled in. An empty cell cannot be read as
                                // zero days.
                                if (dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString() == null
                                    || dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی روزانه در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;

                                }
                                if (!(Current_Index_Mah != 1 && Current_Index_Mah != 2 && Current_Index_Mah != 3 && Current_Index_Mah != 4 && Current_Index_Mah != 5)
                                    || Current_Index_Mah == 6)
                                {
                                    // Daily leave is parsed with `int.Parse`, so a fractional day
                                    // count throws and is reported by the catch rather than by
                                    // this message.
                                    if (int.Parse(dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString()) > 31)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی روزانه در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                                if (!(Current_Index_Mah != 7 && Current_Index_Mah != 8 && Current_Index_Mah != 9 && Current_Index_Mah != 10 && Current_Index_Mah != 11)
                                     || Current_Index_Mah == 12)
                                {
                                    if (int.Parse(dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString()) > 30)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی روزانه در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                                // The two tests are complementary, so each daily leave value is
                                // added to exactly one of the paid or unpaid day totals.
                                if (Convert.ToBoolean(dtMorakhasi.Rows[j]["Morkhs_Ba_Hog"].ToString()))
                                    sr_b_h +=
                                       double.Parse(dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString());
                                if (!Convert.ToBoolean(dtMorakhasi.Rows[j]["Morkhs_Ba_Hog"].ToString()))
                                    s2_nh_b_h +=
                                        double.Parse(dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString());
                            }
                            // Hourly leave uses the same blank-or-filled rule as the other time
                            // fields. It is reset here because it runs once per hourly type.
                            if (dtMorakhasi.Rows[j]["Type_Morakhasi"].ToString() == "1")
                            {
                                is_zero = false;
                                is_juz = false;
                                chars = dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString().ToCharArray();
                                for (int k = 0; k < chars.Length; k++)
                                {
                                    if (chars[k].ToString().Trim() == string.Empty)
                                        is_zero = true;
                                    else
                                        is_juz = true;
                                }
                                // Rejects a mixed or short hourly leave value for this type.
                                if ((is_zero && is_juz) || chars.Length < 6)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (is_juz)
                                {
                                    chUnds = dg["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"], i].Value.ToString().Split(':');
                                    // A colon is required. A filled value without one is rejected
                                    // by the else branch below.
                                    if (chUnds.Length > 1)
                                    {
                                        // Hourly leave allows at most 190 hours in the hour part
                                        // and at most 59 in the minute part. A value without a
                                        // colon is rejected.
                                        if (chUnds[0].Trim() != "" && int.Parse(chUnds[0]) > 190)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای ساعت مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        if (chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // From here the conversion matches the worked-hours field: the
                                    // minutes become a fraction of an hour, then the hours become
                                    // days of `kasr_sat`.
                                    f = int.Parse(chUnds[0]);
                                    if (chUnds.Length > 1 && chUnds[1].Trim() != "")
                                    {
                                        // For "03:30", 30 / 60 gives the fraction 0.5 and the
                                        // hours become 3.5.
                                        t2 = (double.Parse(chUnds[1].Trim()) / 60).ToString();
                                        chUnds = t2.Split('/');
                                        if (chUnds.Length > 1)
                                        {
                                            t1 = (f + int.Parse(chUnds[0])).ToString();
                                            t1 = t1 + "." + chUnds[1];
                                        }
                                        else
                                            t1 = (f + int.Parse(chUnds[0])).ToString();
                                        f = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                                    }

                                    if (f > 0)
                                    {
                                        t1 = "";
                                        // Dividing by `kasr_sat` and multiplying again at the
                                        // totals below gives back about the same hours. For
                                        // example, 3.5 hours at 8 a day becomes 0.4375 days, then
                                        // 3.5 hours again.
                                        t2 = (f / kasr_sat).ToString();
                                        chUnds = t2.Split('/');
                                        if (chUnds.Length > 1)
                                            t1 = chUnds[0] + "." + chUnds[1];
                                        else
                                            t1 = chUnds[0];
                                        // `f` is the leave in days at this point. An all-zero
                                        // value leaves `f` at 0 and adds nothing.
                                        f = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    // Each hourly leave type is turned back into hours and added
                                    // to s1_b_h or s1_nh_b_h.
                                    if (Convert.ToBoolean(dtMorakhasi.Rows[j]["Morkhs_Ba_Hog"].ToString()))
                                        s1_b_h += f * kasr_sat;
                                    if (!Convert.ToBoolean(dtMorakhasi.Rows[j]["Morkhs_Ba_Hog"].ToString()))
                                        s1_nh_b_h += f * kasr_sat;
                                }
                            }
                        }
                    }
                    #endregion
                    #region ساعت تاخیر
                    is_zero = false;
                    is_juz = false;
                    // The delay field is checked like the others and its hours are subtracted from
                    // the running total.
                    chars = dg["Takhir_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // Rejects a mixed or short delay value.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت تاخیر(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["Takhir_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه تاخیر(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Delay hours are subtracted from the running total.
                    chUnds = dg["Takhir_Sat", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // For example, "00:45" subtracts 0.75 hours, so 176.5 becomes 175.75.
                    karkard_sat -= double.Parse(chUnds[0]) + s2 / 60;
                    #endregion
                    #region ساعت کسر کار
                    is_zero = false;
                    is_juz = false;
                    // The work deduction field is validated and subtracted exactly as the delay
                    // field is.
                    chars = dg["Kasr_Kar_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // Rejects a mixed or short deduction value.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت کسر کار(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["Kasr_Kar_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه کسر کار(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    chUnds = dg["Kasr_Kar_Sat", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // The deduction hours lower `karkard_sat` before the second "no work" check.
                    karkard_sat -= double.Parse(chUnds[0]) + s2 / 60;
                    #endregion
                    #region ساعت کسر کار بدون تماس
                    is_zero = false;
                    is_juz = false;
                    // The third subtraction, for the no-contact deduction, follows the same parse
                    // as delay and deduction.
                    chars = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // Rejects a mixed or short no-contact deduction value.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت کسر کار بدون تماس(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (is_juz)
                    {
                        chUnds = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه کسر کار بدون تماس(ساعت) در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    chUnds = dg["Kasr_Kar_Sat_Bedon_Tamas", i].Value.ToString().Split(':');
                    t2 = chUnds[1];
                    s2 = double.Parse(t2, System.Globalization.CultureInfo.InvariantCulture);
                    // After this, `karkard_sat` is net of all three hour deductions. Absence and
                    // sickness are still to be taken off.
                    karkard_sat -= double.Parse(chUnds[0]) + s2 / 60;
                    #endregion
                    // Day fields are whole numbers and must not exceed the days in the month.
                    if (!(Current_Index_Mah != 1 && Current_Index_Mah != 2 && Current_Index_Mah != 3 && Current_Index_Mah != 4 && Current_Index_Mah != 5)
                            || Current_Index_Mah == 6)
                    {
                        // All five day fields are parsed with `int.Parse`, so each must hold a
                        // whole number, and a blank cell throws into the catch.
                        if (int.Parse(dg["Karkard_Roz", i].Value.ToString()) > 31)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Insured days are capped the same way as worked days.
                        if (int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString()) > 31)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز بیمه در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Morkhs_Roz", i].Value.ToString()) > 31)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی(روزانه) در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Ghibt_Roz", i].Value.ToString()) > 31)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای غیبت روز در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Bimary_Roz", i].Value.ToString()) > 31)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای بیماری روز در ردیف " + (i + 1) + " بیشتر از 31 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (!(Current_Index_Mah != 7 && Current_Index_Mah != 8 && Current_Index_Mah != 9 && Current_Index_Mah != 10 && Current_Index_Mah != 11)
                || Current_Index_Mah == 12)
                    {
                        // These are the 30-day limits for months 7 to 12, on the same five fields.
                        if (int.Parse(dg["Karkard_Roz", i].Value.ToString()) > 30)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString()) > 30)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز بیمه در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Morkhs_Roz", i].Value.ToString()) > 30)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای مرخصی(روزانه) در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Ghibt_Roz", i].Value.ToString()) > 30)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای غیبت روز در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (int.Parse(dg["Bimary_Roz", i].Value.ToString()) > 30)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای بیماری روز در ردیف " + (i + 1) + " بیشتر از 30 وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Absence and sick days are turned into hours at the full-day rate. For
                    // example, 2 absence days and 1 sick day at 8 hours give 24 hours.
                    f = int.Parse(dg["Ghibt_Roz", i].Value.ToString()) * kasr_sat;
                    f += int.Parse(dg["Bimary_Roz", i].Value.ToString()) * kasr_sat;
                    // karkard_sat now nets out absence and sickness days at full-day hours. The
                    // "no work entered" check further down uses this net figure.
                    karkard_sat -= f;
                    // Karkard holds the worked hours only when the hourly field was parsed above.
                    // Otherwise it holds what the grid already had.
                    if (double.Parse(dg["Karkard", i].Value.ToString()) < f)
                    {
                        // The message says worked days are less than absence plus sickness,
                        // although the test compares hours in `Karkard`.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز در ردیف " + (i + 1) + " از مجموع غیبت و بیماری کمتر وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Insured days must be at least the sick days.
                    if (int.Parse(dg["Karkard_Roz_Bim", i].Value.ToString()) < int.Parse(dg["Bimary_Roz", i].Value.ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز بیمه در ردیف " + (i + 1) + " از مدت بیماری کمتر وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // `f` is rebuilt from absence alone, so sick days are not part of the
                    // insured-days comparison that follows.
                    f = int.Parse(dg["Ghibt_Roz", i].Value.ToString()) * kasr_sat;
                    // Insured days, taken as hours, must cover absence plus unpaid leave. Unpaid
                    // leave here means the hourly types and unpaid daily leave at kasr_sat hours
                    // per day. Both sides are rounded so that small fractions from the conversions
                    // do not trip the check.
                    f += s1_nh_b_h + kasr_sat * s2_nh_b_h;
                    // For example, 25 insured days at 8 hours is 200. Two absence days (16), 4
                    // hours of unpaid hourly leave and 3 unpaid leave days (24) total 44, so the
                    // row passes.
                    if ((Math.Round(double.Parse(dg["Karkard_Roz_Bim", i].Value.ToString()) * kasr_sat)) < (Math.Round(f)))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای کارکرد روز بیمه در ردیف " + (i + 1) + " از مجموع(غیبت، مرخصی بدون حقوق) کمتر وارد شده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Checked again after delays, deductions, absence and sickness are subtracted.
                    // The net hours must still round above zero.
                    if (Math.Round(karkard_sat) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " برای پرسنل در ردیف " + (i + 1) + " کارکردی وارد نشده است ",
                                               "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    #region بررسی مرخصی ساعتی و روزانه
                    // `s_mrkhs` collects the leave hours for the cap checks. `f` is reused and
                    // ends up as the same leave in days for `M_R_S`.
                    double s_mrkhs = 0;
                    f = 0;
                    str = "";
                    t1 = "";
                    t2 = "";
                    // The flags are not reset before this field, so the values left by the delay
                    // and deduction sections carry into this test.
                    chars = dg["Morkhs_Sat", i].Value.ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        if (chars[j].ToString().Trim() == string.Empty)
                            is_zero = true;
                        else
                            is_juz = true;
                    }
                    // A mixed or short `Morkhs_Sat` value is rejected with the hourly leave
                    // message.
                    if ((is_zero && is_juz) || chars.Length < 6)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // When the field is all blank, this block is skipped. `M_R_S`, `M_R_S1` and
                    // `Zkh_Morkhs` are then left unchanged and neither leave cap is tested for the
                    // row.
                    if (is_juz)
                    {
                        chUnds = dg["Morkhs_Sat", i].Value.ToString().Split(':');
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "" && int.Parse(chUnds[1]) > 59)
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده برای دقیقه مرخصی ساعتی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The hours part becomes the starting value, and minutes are added below
                        // as a fraction.
                        s_mrkhs = int.Parse(chUnds[0]);
                        if (chUnds.Length > 1 && chUnds[1].Trim() != "")
                        {
                            // For "02:45", 45 / 60 gives 0.75 and `s_mrkhs` becomes 2.75 hours.
                            t2 = (double.Parse(chUnds[1].Trim()) / 60).ToString();
                            // Unlike the sections above, '.' is first turned into '/', so the
                            // split works whether the current culture prints the fraction with '.'
                            // or '/'.
                            t2 = t2.Replace(".", "/");
                            chUnds = t2.Split('/');
                            if (chUnds.Length > 1)
                            {
                                t1 = (s_mrkhs + int.Parse(chUnds[0])).ToString();
                                t1 = t1 + "." + chUnds[1];
                            }
                            else
                                t1 = (s_mrkhs + int.Parse(chUnds[0])).ToString();
                            s_mrkhs = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // Daily leave is folded in only when it is positive. The hourly and daily
                        // parts of the monthly leave are then compared with the cap as one figure.
                        if (double.Parse(dg["Morkhs_Roz", i].Value.ToString()) > 0)
                        {
                            // Daily leave is added in hours at kasr_sat per day. M_R_S1 stores the
                            // hourly total and M_R_S stores the same total in days. For example,
                            // 4:00 plus 2 days at 8 hours gives 20 hours and 2.5 days.
                            s_mrkhs += (double.Parse(dg["Morkhs_Roz", i].Value.ToString()) * kasr_sat);
                        }
                        // `M_R_S1` is written before the conversion to days, so it always holds
                        // hours.
                        dg["M_R_S1", i].Value = s_mrkhs.ToString();
                        // Provided `kasr_sat` is positive, the else branch is reached only when
                        // there is no hourly leave and daily leave is zero or less. `M_R_S` then
                        // takes that daily value directly.
                        if (s_mrkhs > 0)
                        {
                            t1 = "";
                            // For example, 20 hours over an 8-hour day gives 2.5 days. The '.' to
                            // '/' replacement and the split rebuild a string the invariant parse
                            // accepts.
                            t2 = (s_mrkhs / kasr_sat).ToString();
                            t2 = t2.Replace(".", "/");
                            chUnds = t2.Split('/');
                            if (chUnds.Length > 1)
                                t1 = chUnds[0] + "." + chUnds[1];
                            else
                                t1 = chUnds[0];
                            f = double.Parse(t1, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                            f += double.Parse(dg["Morkhs_Roz", i].Value.ToString());
                        // `M_R_S` is stored in days. The annual query below sums this cell across
                        // saved sheets, so its unit has to stay days.
                        dg["M_R_S", i].Value = f.ToString();
                        // The order must have a working-hours table for this month. Its JM_Sat_Kar
                        // (scheduled hours) is needed to scale the monthly leave cap.
                        dtSearch =
                            ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_JD_Sat_Kr_Hkm", "call_in_SabtKarkard", long.Parse(dtHokm.Rows[0]["ID_tbl_Hkm"].ToString()),
                                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Aglm_JD_St_Kr_Hkm.Mh=" + Current_Index_Mah, "frmSabt_Karkard");
                        // Without an hours table for the month there is no `JM_Sat_Kar` to scale
                        // the cap, so the row is rejected and the order is named.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            str = " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                            str += " جدول ساعات کاری برای حکم : " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + Environment.NewLine;
                            str += "وارد نشده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Sets the monthly leave cap. When the month's scheduled hours
                        // (JM_Sat_Kar) exceed the hours actually counted in karkard_sat, the cap
                        // is scaled down in proportion. For example, a cap of 20 with 176
                        // scheduled hours and 88 counted hours gives 88 × 20 / 176 = 10.
                        AGL_sat = double.Parse(dtHokm.Rows[0]["Sg_Mks_Mh_Kaml"].ToString());
                        // Scaling only ever lowers the cap. When counted hours are at or above the
                        // scheduled hours, the full `Sg_Mks_Mh_Kaml` stays.
                        if (double.Parse(dtSearch.Rows[0]["JM_Sat_Kar"].ToString()) > karkard_sat)
                            AGL_sat = karkard_sat * double.Parse(dtHokm.Rows[0]["Sg_Mks_Mh_Kaml"].ToString()) / double.Parse(dtSearch.Rows[0]["JM_Sat_Kar"].ToString());
                        // Reset first, so a row whose leave meets or exceeds the cap stores "0"
                        // and not a value left from an earlier run.
                        dg["Zkh_Morkhs", i].Value = "0";
                        // Zkh_Morkhs keeps the unused part of the monthly cap, never below zero.
                        if (AGL_sat - s_mrkhs > 0)
                            dg["Zkh_Morkhs", i].Value = AGL_sat - s_mrkhs;
                        // Sums every stored M_R_S for this employee across the saved sheets of
                        // this fiscal year. This is the leave already taken, in days, and it is
                        // compared with the annual cap Sg_Mks.
                        S1_Class.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                        // The `iif` turns a null sum, when the employee has no saved sheets this
                        // year, into 0. `mz_s` then starts at zero for the first month.
                        dtSearch =
                            S1_Class.select(@"select iif(sum(tbl_Aglm_Sabt_Karkard.M_R_S) is null,0,sum(tbl_Aglm_Sabt_Karkard.M_R_S)) as M_R_S from tbl_Aglm_Sabt_Karkard
                                            inner join tbl_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
                                            where ID_tbl_TarafHesab="
                            + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()) + " and ID_tbl_SalMaly=@ID_tbl_SalMaly");
                        // `mz_s` is in days. For an edited row it already includes that row's
                        // stored `M_R_S`.
                        mz_s = double.Parse(dtSearch.Rows[0]["M_R_S"].ToString());
                        // A new row adds its whole leave to the stored total. An edited row is
                        // already inside that total, so only the change from its stored M_R_S is
                        // applied. For example, 12 stored in total, 3 stored for this row and 5
                        // now entered gives 14.
                        if (!(long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()) > 0))
                        {
                            // For a new row, the year's total is the stored sum plus this month's
                            // days. For example, 12 stored plus 2.5 now gives 14.5, which passes a
                            // cap of 15.
                            f += mz_s;
                            // `Sg_Mks` is parsed as an integer, so the annual cap has to be stored
                            // as a whole number of days.
                            if (f > int.Parse(dtHokm.Rows[0]["Sg_Mks"].ToString()))
                            {
                                str = "مرخصی با حقوق روزانه و ساعتی" + Environment.NewLine;
                                str += " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                                str += " برای حکم : " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + Environment.NewLine;
                                str += "بیشتر از سقف مرخصی 'سالانه' وارد شده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Leave entered this month, in hours, may not exceed the scaled
                            // monthly cap.
                            if (s_mrkhs > AGL_sat)
                            {
                                str = "مرخصی با حقوق روزانه و ساعتی" + Environment.NewLine;
                                str += " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                                str += " برای حکم : " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + Environment.NewLine;
                                str += "بیشتر از سقف مرخصی 'ماهانه' به نسیت کارکرد وارد شده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else if (long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()) > 0)
                        {
                            // The row's own stored `M_R_S` is reloaded by its line ID, so only the
                            // difference from what is already in `mz_s` is applied.
                            dtSearch =
                                S1_Class.select("select M_R_S,M_R_S1 from tbl_Aglm_Sabt_Karkard where ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString())
                                    + " AND ID_tbl_Aglm_Sabt_Karkard=" + long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", i].Value.ToString()));
                            // If the saved line is not found, `mz_s` stays at the stored total
                            // with no adjustment.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (f > double.Parse(dtSearch.Rows[0]["M_R_S"].ToString()))
                                    mz_s += (f - double.Parse(dtSearch.Rows[0]["M_R_S"].ToString()));

                                else if (f < double.Parse(dtSearch.Rows[0]["M_R_S"].ToString()))
                                    mz_s -= (double.Parse(dtSearch.Rows[0]["M_R_S"].ToString()) - f);
                            }
                            // For edited rows, the monthly cap is tested before the annual one,
                            // the reverse of the order used for new rows. When both fail, the
                            // message shown differs.
                            if (s_mrkhs > AGL_sat)
                            {
                                str = "مرخصی با حقوق روزانه و ساعتی" + Environment.NewLine;
                                str += " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                                str += " برای حکم : " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + Environment.NewLine;
                                str += "بیشتر از سقف مرخصی 'ماهانه' به نسیت کارکرد وارد شده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // mz_s now holds the annual total with this row's stored leave
                            // replaced by its new value. It must stay within the order's annual
                            // cap Sg_Mks.
                            if (mz_s > int.Parse(dtHokm.Rows[0]["Sg_Mks"].ToString()))
                            {
                                str = "مرخصی با حقوق روزانه و ساعتی" + Environment.NewLine;
                                str += " برای پرسنل وارد شده در ردیف " + (i + 1) + Environment.NewLine;
                                str += " برای حکم : " + dtHokm.Rows[0]["Nam_Hkm"].ToString() + Environment.NewLine;
                                str += "بیشتر از سقف مرخصی 'سالانه' وارد شده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    #endregion
                    // Final per-row total in days. It adds paid and unpaid daily leave, worked
                    // days plus hours, and the hourly leave types converted back from hours at
                    // kasr_sat. All of it must fit in the month's 31 or 30 days.
                    f = sr_b_h + s2_nh_b_h + double.Parse(dg["Karkard_K_Rz", i].Value.ToString());
                    // The hourly leave totals are in hours, so the next line divides them by
                    // `kasr_sat` before they join the day total.
                    mz_s = s1_b_h + s1_nh_b_h;
                    // For example, 2 paid days, 1 unpaid day, 21.0625 worked days and 12 hours of
                    // hourly leave at 8 hours a day give 25.5625 days.
                    f += ((s1_b_h + s1_nh_b_h) / kasr_sat);
                    if (!(Current_Index_Mah != 1 && Current_Index_Mah != 2 && Current_Index_Mah != 3 && Current_Index_Mah != 4 && Current_Index_Mah != 5)
                           || Current_Index_Mah == 6)
                    {
                        // A total of 31.5 days in month 1 to 6 fails here, even when each part
                        // passed its own check.
                        if (f > 31)
                        {
                            t1 = "مقدار وارد شده برای" + Environment.NewLine +
                           "کارکرد روز و ساعت" + Environment.NewLine +
                           "مرخصی های با حقوق" + Environment.NewLine +
                           "مرخصی های بدون حقوق" + Environment.NewLine +
                           " در ردیف " + (i + 1) + Environment.NewLine
                            + "بیشتر از 31 وارد شده است" + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, t1, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else if (!(Current_Index_Mah != 7 && Current_Index_Mah != 8 && Current_Index_Mah != 9 && Current_Index_Mah != 10 && Current_Index_Mah != 11)
                        || Current_Index_Mah == 12)
                    {
                        // The same total is held to 30 days in months 7 to 12. Other month indexes
                        // get no limit.
                        if (f > 30)
                        {
                            t1 = "مقدار وارد شده برای" + Environment.NewLine +
                           "کارکرد روز و ساعت" + Environment.NewLine +
                           "مرخصی های با حقوق" + Environment.NewLine +
                           "مرخصی های بدون حقوق" + Environment.NewLine +
                           " در ردیف " + (i + 1) + Environment.NewLine
                            + "بیشتر از 30 وارد شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, t1, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                #endregion
                // Every row passed.
                return true;
            }
            catch (Exception exception)
            {
                // The exception text is shown as is, for example a format error from a blank day
                // cell. Grid values written before the failure, such as the order ID or `Karkard`,
                // are kept.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                // Any exception counts as a failed validation, so the caller sees the same false
                // as for an ordinary failed check.
                return false;
            }
        }
    }
}
