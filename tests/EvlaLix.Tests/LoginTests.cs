using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// frmLogin, as frmSplash opens it when the settings ask for a password (its expiry check is
    /// not run), and the frmMain it opens. Leaving frmLogin without a login ends the program
    /// (Application.Exit in its FormClosed), and closing frmMain starts frmAuto_Backup, which exits
    /// too; so the tests hide and dispose these forms instead of closing them.
    /// </summary>
    [Collection("SqlServer")]
    public class LoginTests
    {
        public LoginTests(SqlServerFixture server)
        {
            Company.Open(server);
            Company.Exec("update tbl_Settings set chkPassword_requirement=1");
            GlobalVars.dtPermissionUser = null;
        }

        [Fact]
        public void Admin_with_the_seeded_empty_password_loads_his_permissions_and_opens_the_main_window()
        {
            var login = new frmLogin();
            try
            {
                Company.Show(login);
                login.Type("txtUsername", "admin");
                login.Type("txtPassword", "");
                var texts = login.Press("btnLogin");

                // frmMain's load reads the Tiny lock row from the Access settings file first; Jet
                // (OLE DB) cannot run under Mono, so DataAccessLayer shows its two error boxes and
                // the load goes on.
                Assert.Equal(2, texts.Count);
                Assert.Equal("OleDb is not implemented.", texts[0]);

                Assert.True(login.IsDisposed);
                Assert.Equal(Company.Read("select count(*) from tbl_UserPermission where ID_tbl_Users=1").Rows[0][0], GlobalVars.dtPermissionUser.Rows.Count);
                Assert.Equal("admin", GlobalVars.dtPermissionUser.Rows[0]["Username"]);
                Assert.Contains("itmSanad", GlobalVars.dtPermissionUser.Rows.Cast<System.Data.DataRow>().Select(row => row["UserPermission"].ToString()));
                frmMain main = Application.OpenForms.OfType<frmMain>().Single();
                Assert.True(main.Visible);
                Assert.Same(main, Open_Forms.main_frm);
            }
            finally
            {
                foreach (frmMain main in Application.OpenForms.OfType<frmMain>().ToList())
                {
                    main.Hide();
                    main.Dispose();
                }
            }
        }

        [Fact]
        public void A_wrong_password_is_refused_and_cleared_and_no_permissions_are_loaded()
        {
            var login = new frmLogin();
            try
            {
                Company.Show(login);
                login.Type("txtUsername", "admin");
                login.Type("txtPassword", "1234");
                Assert.Equal(new[] { ".نام کاربری یا رمز عبور اشتباه است" }, login.Press("btnLogin"));

                Assert.True(login.Visible);
                Assert.Equal("", login.Control<TextBox>("txtPassword").Text);
                Assert.Null(GlobalVars.dtPermissionUser);
                Assert.Empty(Application.OpenForms.OfType<frmMain>());
            }
            finally
            {
                login.Hide();
                login.Dispose();
            }
        }

        [Fact]
        public void An_inactive_user_with_the_right_password_is_refused()
        {
            Company.Exec("update tbl_Users set State_User=0 where ID_tbl_Users=1");
            var login = new frmLogin();
            try
            {
                Company.Show(login);
                login.Type("txtUsername", "admin");
                Assert.Equal(new[] { ".کاربر غیر فعال می باشد" }, login.Press("btnLogin"));

                Assert.True(login.Visible);
                Assert.Null(GlobalVars.dtPermissionUser);
                Assert.Empty(Application.OpenForms.OfType<frmMain>());
            }
            finally
            {
                login.Hide();
                login.Dispose();
            }
        }
    }
}
