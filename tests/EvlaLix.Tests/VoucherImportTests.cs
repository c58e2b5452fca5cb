/*
 * Tests the Excel voucher import end to end. Sheet builds a real .xlsx file through Excel interop,
 * btnSelect_Excel loads it into the form's grid, and btnSave turns its lines into one temporary
 * voucher. The constructor replaces the chart of accounts with two accounts and adds one party, so
 * each code on a sheet either matches these rows or is missing on purpose. Results are read back
 * from tbl_S1 and tbl_S2 and passed through Plain, so values compare alike whatever numeric type
 * each column has.
 */
using System;
using System.IO;
using EvlaLix.Amaliyat_Maly;
using Excel = Microsoft.Office.Interop.Excel;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>frmImport_Excel_Riz_Asnad: one temporary voucher from the lines of an .xlsx sheet.</summary>
    [Collection("SqlServer")]
    public class VoucherImportTests
    {
        public VoucherImportTests(SqlServerFixture server)
        {
            Company.Open(server);
            // Both accounts have an empty parent code; 1001 is the party code that the sheet's
            // detail column refers to.
            Company.Exec(@"delete from tbl_Sarfasl; insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl) values(N'حساب های دریافتنی',N'110201',3,N'');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl) values(N'فروش کالا',N'610101',3,N'');
                           insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'علی رضایی',1001)");
        }

        /// <summary>A sheet as the user keeps it: a header row, then Moein, detail, description, debit, credit.</summary>
        private static string Sheet(params object[][] lines)
        {
            var app = new Excel.Application();
            Excel.Workbook book = app.Workbooks.Add();
            Excel.Worksheet sheet = book.ActiveSheet;
            string[] headers = { "معین", "تفصیل", "شرح", "بدهکار", "بستانکار" };
            // Excel cells are 1-based, so the headers fill row 1 and sheet line r lands in row r +
            // 2.
            for (int column = 1; column <= 5; column++) sheet.Cells[1, column] = headers[column - 1];
            for (int row = 0; row < lines.Length; row++)
                for (int column = 1; column <= 5; column++) sheet.Cells[row + 2, column] = lines[row][column - 1];
            string file = Path.Combine(Path.GetTempPath(), "riz-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
            book.SaveAs(file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Quitting after the save ends the Excel instance before the form opens the file.
            app.Quit();
            return file;
        }

        [Fact]
        public void A_balanced_sheet_becomes_one_temporary_voucher_with_its_accounts_named()
        {
            // Amounts are doubles, as Excel stores numbers; the second line leaves the detail
            // empty, so it posts to the account alone.
            string file = Sheet(new object[] { "110201", "1001", "فروش نسیه", 1500000d, 0d },
                                new object[] { "610101", "", "فروش نسیه", 0d, 1500000d });
            using (var form = new frmImport_Excel_Riz_Asnad())
            {
                Company.Show(form);
                Assert.Empty(form.Press("btnSelect_Excel", file));
                Assert.Equal(2, ((System.Data.DataTable)form.Control<System.Windows.Forms.DataGridView>("dg").DataSource).Rows.Count);
                form.Type("txtDesc", "فروش آذر");
                Assert.Equal(new[] { " سند جدید به شماره عطف 1 با موفقیت ایجاد شد " }, form.Press("btnSave"));
            }
            var voucher = Company.Read("select Number_S1,Vazyat_S1,J_S1,Desc_S1,ID_tbl_SalMaly from tbl_S1");
            // The voucher is stored with Number_S1 2 in the temporary state under fiscal year 1,
            // and J_S1 holds one side's total of 1500000.
            Assert.Equal(new object[] { 2L, "موقت", 1500000d, "فروش آذر", 1L }, Array.ConvertAll(voucher.Rows[0].ItemArray, Plain));
            var lines = Company.Read("select Code_HsKt_S2,Name_HsMt_S2,Name_Hst_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 order by Bedehkar_S2 desc");
            // A line with a detail code names the party and points at tbl_TarafHesab; Code_HsKt_S2
            // is the account code's first four digits, 1102.
            Assert.Equal(new object[] { "1102", "حساب های دریافتنی", "علی رضایی", "tbl_TarafHesab", 1500000d, 0d }, Array.ConvertAll(lines.Rows[0].ItemArray, Plain));
            // A line without one points at tbl_Sarfasl and leaves the party name empty.
            Assert.Equal(new object[] { "6101", "فروش کالا", "", "tbl_Sarfasl", 0d, 1500000d }, Array.ConvertAll(lines.Rows[1].ItemArray, Plain));
        }

        [Fact]
        public void A_sheet_that_does_not_balance_names_a_missing_account_or_falls_outside_the_year_writes_nothing()
        {
            using (var form = new frmImport_Excel_Riz_Asnad())
            {
                Company.Show(form);
                // 100 of debit against 90 of credit fails the balance check.
                form.Press("btnSelect_Excel", Sheet(new object[] { "110201", "", "", 100d, 0d }, new object[] { "610101", "", "", 0d, 90d }));
                Assert.Equal(new[] { ".جمع بدهکار و بستانکار سند برابر نمی باشد" }, form.Press("btnSave"));

                // 999999 is not in the chart; rows are counted from 1 at the first data line, so
                // the message names row 2.
                form.Press("btnSelect_Excel", Sheet(new object[] { "110201", "", "", 100d, 0d }, new object[] { "999999", "", "", 0d, 100d }));
                Assert.Equal(new[] { " حساب معین ردیف 2 در سیستم موجود نمی باشد " }, form.Press("btnSave"));

                // Party code 2002 does not exist, and it sits on row 1.
                form.Press("btnSelect_Excel", Sheet(new object[] { "110201", "2002", "", 100d, 0d }, new object[] { "610101", "", "", 0d, 100d }));
                Assert.Equal(new[] { " حساب تفصیل ردیف 1 در سیستم موجود نمی باشد " }, form.Press("btnSave"));

                // That sheet still names a missing party, yet the date error is the one reported,
                // so the date is checked before the accounts.
                form.Type("txtDate", "1406/01/05");
                Assert.Equal(new[] { "!تاریخ سند در محدوده تاریخ سال مالی سیستم نمی باشد" }, form.Press("btnSave"));
            }
            // None of the four refusals left a header or a line behind.
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S2").Rows.Count);
        }

        /// <summary>
        /// Converts decimal to double and int or long to long, so expected values can be written as
        /// d and L literals whatever SQL type each column has.
        /// </summary>
        private static object Plain(object value) => value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value;
    }
}
