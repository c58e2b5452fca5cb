/*
 * Each test runs on a company that the constructor sets up afresh, with one employee party added.
 * Two tests drive frmUsers through its employee picker and save button, then check tbl_Users and
 * tbl_UserPermission, and one of them logs the new user in through frmLogin. One test exports
 * frlmList_Users to an Excel file and reads its cells back. The backup test writes a backup with
 * frmBackup_Restore, deletes a row, and restores it through the same form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Settings;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// A new user defined in frmUsers as frmMain opens it (new frmUsers(0)) and then logging in
    /// through frmLogin; a backup made in frmBackup_Restore as frmMain opens it (new
    /// frmBackup_Restore(0, "Backup", main)) and restored from the list of backups (frmList_Backup
    /// opens it with the listed backup's ID and "Restore").
    /// </summary>
    [Collection("SqlServer")]
    public class UsersBackupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public UsersBackupTests(SqlServerFixture server)
        {
            Company.Open(server);
            // an employee in a group: the picker hands back the party's group too
            Company.Exec("insert into tbl_Group_TF(Name_Group) values(N'کارکنان')");
            // The group inserted just above is taken to get ID 1 in a fresh company.
            // Karmand_TarafHesab = 1 makes the party an employee, so cmbTarafHesab's picker lists
            // it.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,ID_tbl_Group_TF,State,Karmand_TarafHesab) values(N'مریم احمدی',2001,1,1,1)");
        }

        /// <summary>The user opens the employee picker of cmbTarafHesab, stands on its first row and presses its select button.</summary>
        private static List<string> Pick_Employee(frmUsers form) =>
            Dialogs.Answer(picker =>
            {
                // The callback leaves frmUsers itself alone. When the picker's DG grid has rows
                // but no current row, it sets the current cell to the first visible cell of row 0,
                // so the select button named by the last argument has a row to hand back.
                // OnDropDown is protected, so it is invoked through reflection.
                if (picker != form && picker.Controls.Find("DG", true).FirstOrDefault() is DataGridView grid && grid.Rows.Count > 0 && grid.CurrentRow == null)
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
            }, () => typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.Control<ComboBox>("cmbTarafHesab"), new object[] { EventArgs.Empty }), "انتخاب (F2)");

        [Fact]
        public void A_user_defined_with_a_password_and_some_permissions_logs_in_with_exactly_those_permissions()
        {
            using (var form = new frmUsers(0))
            {
                // An empty list means loading frmUsers raised no message.
                Assert.Empty(Company.Show(form));
                Assert.Single(Pick_Employee(form));
                // The picked employee comes back as party ID 2, not 1, which is the ID checked in
                // tbl_Users below.
                Assert.Equal("2", form.Control<TextBox>("txtID_tbl_TarafHesab").Text);
                form.Type("txtUsername", "maryam");
                form.Type("txtPassword", "m-1405");
                // Find searches the whole tree for itmKala. Its parent, the node itself and its
                // child itmKala_Save_Edit are checked, so these three names are the permissions
                // expected after login.
                TreeNode goods = form.Control<TreeView>("treeView1").Nodes.Find("itmKala", true)[0];
                goods.Parent.Checked = true;
                goods.Checked = true;
                goods.Nodes["itmKala_Save_Edit"].Checked = true;
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("اطلاعات کاربر ثبت گردید.", form.Control<Label>("lblState").Text);
            }
            DataTable user = Company.Read("select Username,ID_tbl_TarafHesab,Permission,State_User from tbl_Users where ID_tbl_Users=2");
            // admin holds ID 1, so the new user gets ID 2. The party ID comes back as a long (2L),
            // not an int.
            Assert.Equal(new object[] { "maryam", 2L, "کاربر محدود", true }, user.Rows[0].ItemArray);

            // dtPermissionUser is static and may still hold a previous test's rows, so it is
            // cleared to be sure the assertion reads this login's rows.
            GlobalVars.dtPermissionUser = null;
            var login = new frmLogin();
            try
            {
                Company.Show(login);
                login.Type("txtUsername", "maryam");
                login.Type("txtPassword", "m-1405");
                // frmMain's load shows the Access settings file's two error boxes, as in LoginTests (Jet cannot run under Mono).
                Assert.Equal(2, login.Press("btnLogin").Count);
                Assert.True(login.IsDisposed);
                // An ordinal sort gives itmKala, itmKala_Save_Edit, mnuEtelaate_Paye, because the
                // underscore sorts after the end of the shorter name and lowercase 'i' sorts
                // before 'm'.
                Assert.Equal(new[] { "itmKala", "itmKala_Save_Edit", "mnuEtelaate_Paye" },
                    GlobalVars.dtPermissionUser.Rows.Cast<DataRow>().Select(row => row["UserPermission"].ToString()).OrderBy(name => name, StringComparer.Ordinal));
                Assert.All(GlobalVars.dtPermissionUser.Rows.Cast<DataRow>(), row => Assert.Equal("maryam", row["Username"]));
            }
            finally
            {
                // ToList copies OpenForms first, because disposing a form removes it from that
                // collection while the loop would still be walking it.
                foreach (frmMain main in Application.OpenForms.OfType<frmMain>().ToList())
                {
                    main.Hide();
                    main.Dispose();
                }
            }
        }

        [Fact]
        public void A_user_name_already_taken_is_refused_and_nothing_is_written()
        {
            using (var form = new frmUsers(0))
            {
                Company.Show(form);
                Pick_Employee(form);
                form.Type("txtUsername", "admin");
                form.Type("txtPassword", "1234");
                // admin already exists in the company, so saving under that name gives only the
                // duplicate message.
                Assert.Equal(new[] { ".نام کاربری وارد شده تکراری می باشد" }, form.Press("btnSave"));
                Assert.True(form.Visible);
            }
            // count(*) comes back as an int, so it is compared with 1, not 1L. Only admin's row
            // remains.
            Assert.Equal(1, Company.Read("select count(*) from tbl_Users").Rows[0][0]);
            Assert.Equal(0, Company.Read("select count(*) from tbl_UserPermission where ID_tbl_Users<>1").Rows[0][0]);
        }

        [Fact]
        public void The_user_list_is_exported_with_each_users_state()
        {
            // The party is given but the state is 0, so the exported state column should read
            // False.
            Company.Exec("insert into tbl_Users(Username,Password,ID_tbl_TarafHesab,Permission,Date_User,State_User) values(N'maryam',N'',2,N'حسابدار',N'1405/02/01',0)");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (var list = new frlmList_Users())
            {
                Assert.Empty(Company.Show(list));
                Assert.Equal(new[] { "فایل با موفقیت ذخیره گردید" }, list.Press("btnExport_Excel", file));
            }
            var cells = new Microsoft.Office.Interop.Excel.Application().Workbooks.Open(file).ActiveSheet.Cells;
            // Row 1 holds the headers, so row 2 is the only user listed. Columns 4 and 5 are not
            // checked.
            Func<int, int, string> cell = (row, column) => ((Microsoft.Office.Interop.Excel.Range)cells[row, column]).Value2.ToString();
            // the one listed user (admin has no party): name, type, party, date and, under "فعال", her state
            Assert.Equal(new[] { "maryam", "حسابدار", "مریم احمدی", "1405/02/01", "False" }, new[] { cell(2, 1), cell(2, 2), cell(2, 3), cell(2, 6), cell(2, 7) });
        }

        [Fact]
        public void A_backup_is_written_to_the_chosen_folder_and_restoring_it_brings_back_a_row_deleted_since()
        {
            string folder = Path.Combine(Path.GetTempPath(), "evlalix-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // frmMain is handed to the backup form because a restore disposes it (checked below).
            var main = new frmMain();
            try
            {
                Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مرکزی',N'1')");
                string name;
                using (var form = new frmBackup_Restore(0, "Backup", main))
                {
                    Assert.Empty(Company.Show(form));
                    // The default file name the form proposes is kept, to find the file on disk
                    // and in tbl_BK.
                    name = form.Control<TextBox>("txtName_FileBK").Text;
                    // the folder as the folder dialog of btnPath hands it back
                    form.Type("txtPathBK", folder);
                    Assert.Equal(new[] { ".پشتیبان گیری با موفقیت انجام شد" }, form.Press("btnRun"));
                }
                Assert.True(File.Exists(Path.Combine(folder, name)));
                DataTable listed = Company.Read("select ID_tbl_BK,PathBK,Name_FileBK,ID_tbl_Users,ID_tbl_SalMaly from tbl_BK");
                // The backup row gets ID 1L, and user 1 and financial year 1 as ints.
                Assert.Equal(new object[] { 1L, folder, name, 1, 1 }, listed.Rows[0].ItemArray);

                // The row is deleted after the backup, so finding it again after the restore
                // proves the backup was read back.
                Company.Exec("delete from tbl_Anbar");
                // ID 1 is the tbl_BK row written above, and the form loads the folder from it.
                using (var form = new frmBackup_Restore(1, "Restore", main))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Equal(folder, form.Control<TextBox>("txtPathBK").Text);
                    // The extra argument answers the confirmation box, so two messages are
                    // expected: the question and the completion notice.
                    Assert.Equal(new[] { "اطلاعات فعلی با اطلاعات فایل پشتیبان جایگزین می شود آیا مطمئن هستید؟", ".بازیابی اطلاعات انجام شد. برنامه را دوباره اجرا نمایید" },
                        form.Press("btnRun", "بله"));
                }
                Assert.True(main.IsDisposed);
                Assert.Equal("انبار مرکزی", Company.Read("select Name_Anbar from tbl_Anbar").Rows[0][0]);
            }
            finally
            {
                // Disposing again here also covers a test that fails before the restore has
                // disposed frmMain.
                main.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
