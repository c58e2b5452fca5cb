/*
 * Covers three upkeep screens on the shared company database: frmShrink, frmDelete_Log_Users and
 * frmReminder_Show. Each test opens its form through Company.Show, drives it by control name, and
 * then reads the tables back with Company.Read to check what was stored.
 */
using System.Windows.Forms;
using ClassLayer;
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
                // The button is pressed twice on the same form to check how its log is written on
                // a repeated click.
                Assert.Equal(new[] { ".کاهش حجم پایگاه داده با موفقیت انجام گردید" }, form.Press("btnSave"));
                Assert.Equal(new[] { ".کاهش حجم پایگاه داده با موفقیت انجام گردید" }, form.Press("btnSave"));
            }
            // Ordering by ID_tbl_Log puts the two clicks' log rows in the order they were written.
            var log = Company.Read("select Form_Name,Log_Description from tbl_Log order by ID_tbl_Log");
            Assert.Equal(2, log.Rows.Count);
            Assert.Equal("فرم کاهش حجم پایگاه داده", log.Rows[1][0]);
            // the reused log object starts its description again on each click
            Assert.StartsWith("*کاهش حجم پایگاه داده*", log.Rows[1][1].ToString());
            // Equal lengths show the second description was not appended to the first.
            Assert.Equal(log.Rows[0][1].ToString().Length, log.Rows[1][1].ToString().Length);
        }

        [Fact]
        public void Log_deletion_stays_shut_to_a_user_without_its_right_when_no_fiscal_year_is_listed()
        {
            // With tbl_SalMaly emptied, the form loads with no fiscal year to list.
            Company.Exec("delete from tbl_SalMaly");
            // The right is removed from the shared GlobalVars.dtPermissionUser table.
            // AcceptChanges then drops the rows marked deleted, so the form no longer finds that
            // right.
            foreach (var row in GlobalVars.dtPermissionUser.Select("UserPermission='itmDelete_Log_Users'")) row.Delete();
            GlobalVars.dtPermissionUser.AcceptChanges();
            using (var form = new frmDelete_Log_Users())
            {
                // Exactly one box is shown while the form loads.
                Assert.Single(Company.Show(form));
                Assert.False(form.Control<Button>("btnDel").Enabled);
            }
        }

        [Fact]
        public void Delaying_a_daily_reminder_keeps_its_daily_time()
        {
            // stored 12 hours away from now, so never the delayed time (now + 30 minutes)
            string hour = System.DateTime.Now.AddHours(12).ToString("HH");
            Company.Exec(@"insert into tbl_Reminder(R_Title,R_Descript,R_Repeat,R_Repeat_Descript,R_WeekDay,R_MonthDay,R_Date,R_Hour,R_Minute,R_State,R_Showed,ID_tbl_Users)
                values(N'جلسه',N'',N'EveryDay',N'هر روز',N'',N'',N'',@p0,N'15',N'فعال',N'',1)", hour);
            using (var form = new EvlaLix.Reminders.frmReminder_Show())
            {
                // The label carries the reminder's ID into the form and is filled before Show.
                form.Control<Label>("TReminder_id").Text = "1";
                Assert.Empty(Company.Show(form));
                form.Control<NumericUpDown>("TR_Minute").Value = 30;
                Assert.Empty(form.Press("btnDelay"));
            }
            // R_Hour and R_Minute are concatenated in SQL, so the stored daily time reads back as
            // one "HH:15" string.
            Assert.Equal(hour + ":15", Company.Read("select R_Hour+':'+R_Minute from tbl_Reminder where ID_tbl_Reminder=1").Rows[0][0]);
        }
    }
}
