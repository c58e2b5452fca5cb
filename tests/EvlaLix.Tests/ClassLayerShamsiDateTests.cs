/*
 * Pins down how ShamsiDate converts Gregorian dates to zero-padded Shamsi text, validates typed
 * dates, and compares dates and times as numbers. One ShamsiDate instance serves every test. The
 * fiscal-year test rewrites static GlobalVars fields and restores them in finally, so tests that
 * run later see the original values.
 */
using System;
using ClassLayer;
using Xunit;

namespace EvlaLix.Tests
{
    public class ClassLayerShamsiDateTests
    {
        private readonly ShamsiDate date = new ShamsiDate();

        [Fact]
        public void Gregorian_date_becomes_padded_shamsi_text()
        {
            DateTime day = new DateTime(2023, 4, 5);
            Assert.Equal("1402/01/16", date.miladi_to_shamsi(day));
            // backup_date gives the same date as the slashed form, with the separators removed.
            Assert.Equal("14020116", date.backup_date(day));
            Assert.Equal("1402", date.shamsi_year(day));
            Assert.Equal("01", date.shamsi_month(day));
            Assert.Equal("16", date.shamsi_day(day));
            Assert.Equal("1402/12/29", date.miladi_to_shamsi(new DateTime(2024, 3, 19)));
            // One Gregorian day apart crosses the Shamsi year: 1402/12/29 is followed directly by
            // 1403/01/01.
            Assert.Equal("1403/01/01", date.miladi_to_shamsi(new DateTime(2024, 3, 20)));
        }

        [Fact]
        public void Check_Date_takes_31_days_in_the_first_half_and_30_in_the_second()
        {
            Assert.True(date.Check_Date("1402/06/31"));
            Assert.False(date.Check_Date("1402/07/31"));
            // Day 30 of month 12 passes for 1402, even though the conversion above moves from
            // 1402/12/29 straight to 1403/01/01.
            Assert.True(date.Check_Date("1402/12/30"));
            // A month written without its leading zero is rejected.
            Assert.False(date.Check_Date("1402/1/05"));
            // Years before 1300 are rejected.
            Assert.False(date.Check_Date("1299/01/01"));
            Assert.False(date.Check_Date(""));
        }

        [Fact]
        public void Optional_date_may_be_blank_but_not_partly_filled()
        {
            Assert.True(date.Check_Date1(""));
            // The empty placeholder of a masked date box counts as blank and is accepted.
            Assert.True(date.Check_Date1("    /  /  "));
            // A year with an empty month and day counts as partly filled and fails.
            Assert.False(date.Check_Date1("1402/  /  "));
            Assert.True(date.Check_Date1("1402/05/10"));
        }

        [Fact]
        public void Fiscal_year_check_includes_both_ends()
        {
            // The fiscal-year bounds are static and shared by all tests, so they are saved here
            // and restored in finally.
            string begin = GlobalVars.Global_BeginDate_SalMaly, end = GlobalVars.Global_EndDate_SalMaly;
            try
            {
                GlobalVars.Global_BeginDate_SalMaly = "1402/01/01";
                GlobalVars.Global_EndDate_SalMaly = "1402/12/29";
                Assert.True(date.Check_Date_With_SalMaly("1402/01/01"));
                Assert.True(date.Check_Date_With_SalMaly("1402/12/29"));
                Assert.False(date.Check_Date_With_SalMaly("1401/12/29"));
                Assert.False(date.Check_Date_With_SalMaly("1403/01/01"));
            }
            finally
            {
                GlobalVars.Global_BeginDate_SalMaly = begin;
                GlobalVars.Global_EndDate_SalMaly = end;
            }
        }

        [Fact]
        public void Dates_and_times_compare_as_numbers()
        {
            // The two dates are equal as numbers even though the texts differ in padding.
            Assert.True(date.Check_Date_IS_Equal_Or_No("1402/1/5", "1402/01/05"));
            Assert.False(date.Check_Date_IS_Equal_Or_No("1402/01/05", "1402/01/06"));
            Assert.True(date.Check_Time("09:59:59", "10:00:00"));
            // Check_Time also holds for equal times, so it tests that the first time is not later
            // than the second.
            Assert.True(date.Check_Time("10:00:00", "10:00:00"));
            Assert.False(date.Check_Time("10:05:00", "10:04:59"));
        }
    }
}
