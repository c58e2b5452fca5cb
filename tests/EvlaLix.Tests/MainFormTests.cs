using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// frmMain for a restricted user, and the splash's step 80, under Mono where Access (OLE DB)
    /// cannot run: the Access failures stay DataAccessLayer's messages and the code goes on.
    /// </summary>
    [Collection("SqlServer")]
    public class MainFormTests
    {
        public MainFormTests(SqlServerFixture server) => Company.Open(server);

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        [Fact]
        public void A_restricted_user_gets_the_menus_of_her_permissions_the_years_and_her_labels()
        {
            Company.Exec("insert into tbl_Users(Username,Password,Permission,State_User) values(N'sara',N'',N'حسابدار',1)");
            Company.Exec("insert into tbl_UserPermission(ID_tbl_Users,UserPermission) values(2,N'itmKala'),(2,N'itmSanad')");
            GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users
                inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users where tbl_Users.ID_tbl_Users=2");
            var main = new frmMain();
            try
            {
                var texts = Company.Show(main);
                Assert.Equal(2, texts.Count);
                Assert.Equal("OleDb is not implemented.", texts[0]);
                Assert.True(Field<ToolStripMenuItem>(main, "itmKala1").Enabled);
                Assert.False(Field<ToolStripMenuItem>(main, "itmNew_User").Enabled);
                Assert.False(Field<ToolStripMenuItem>(main, "itmSeting").Enabled);
                Assert.Equal("1405", Field<ToolStripComboBox>(main, "toolcmb_SalMaly").Text);
                Assert.Equal("sara", Field<ToolStripLabel>(main, "toolLblUser_Name").Text);
                Assert.Equal("حسابدار", Field<ToolStripLabel>(main, "toolLblUser_Permision").Text);
            }
            finally
            {
                main.Hide();
                main.Dispose();
            }
        }

        [Fact]
        public void The_splash_at_step_80_ends_the_program_without_an_unhandled_exception()
        {
            var splash = new frmSplash();
            Field<ProgressBar>(splash, "PBar").Value = 79;
            var run = typeof(frmSplash).Assembly.GetType("EvlaLix.Program").GetMethod("Run", BindingFlags.Static | BindingFlags.NonPublic);
            var texts = Dialogs.Answer(() => run.Invoke(null, new object[] { splash }));
            // today is past the expiry date, so step 80 ends the program; its catch then writes the
            // network status to the Access settings file, which Mono can't open
            Assert.Equal("OleDb is not implemented.", texts.Last());
            Assert.True(splash.IsDisposed);
            // Mono's message loop, left by that exception, keeps the splash as the thread's main form, and
            // every later drop-down menu's handle then fails on it and closes the forms open in the tests:
            // the thread drops it, as the loop's end does
            var thread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
            thread.GetProperty("Context").SetValue(thread.GetProperty("Current").GetValue(null), null);
        }
    }
}
