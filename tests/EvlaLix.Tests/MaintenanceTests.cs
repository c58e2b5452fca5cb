/*
 * Shrinks the company database twice through frmShrink. Each press must show the success message
 * and add one row to tbl_Log with the form's name and description.
 */
using EvlaLix.Settings;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>Database upkeep: shrinking the company database.</summary>
    [Collection("SqlServer")]
    public class MaintenanceTests
    {
        public MaintenanceTests(SqlServerFixture server) => Company.Open(server);

        [Fact]
        public void Shrinking_the_database_is_done_and_logged()
        {
            using (var form = new frmShrink())
            {
                Company.Show(form);
                Assert.Equal(new[] { ".کاهش حجم پایگاه داده با موفقیت انجام گردید" }, form.Press("btnSave"));
                Assert.Equal(new[] { ".کاهش حجم پایگاه داده با موفقیت انجام گردید" }, form.Press("btnSave"));
            }
            var log = Company.Read("select Form_Name,Log_Description from tbl_Log order by ID_tbl_Log");
            // There is one log row per press, read in insertion order.
            Assert.Equal(2, log.Rows.Count);
            Assert.Equal("فرم کاهش حجم پایگاه داده", log.Rows[1][0]);
            // the reused log object starts its description again on each click
            Assert.StartsWith("*کاهش حجم پایگاه داده*", log.Rows[1][1].ToString());
            Assert.Equal(log.Rows[0][1].ToString().Length, log.Rows[1][1].ToString().Length);
        }
    }
}
