using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Settings;
using EvlaLix.Tolid;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>A brand-new company, as the schema scripts make it, used by a user on the screens that read its seeded rows and files.</summary>
    [Collection("SqlServer")]
    public class NewCompanyTests
    {
        public NewCompanyTests(SqlServerFixture server)
        {
            Company.Open(server);
        }

        private static void ClickCell(DataGridView grid, int row, string column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void The_screens_that_read_fixed_accounts_open_with_their_accounts()
        {
            using (var form = new frmTankhah(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("تنخواه گردان ریالی", form.Control<Control>("TName_Hesab_Sarfasl_Moein_Tankhah").Text);
            }
            using (var form = new frmSarmaye_Avalye(0))
                Assert.Empty(Company.Show(form));
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
                Assert.Empty(Company.Show(form));
            using (var form = new frmDefine_Project())
                Assert.Empty(Company.Show(form));
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("210224", form.Control<DataGridView>("dg1").Rows[0].Cells[0].Value);
                Assert.Equal("310302001", form.Control<DataGridView>("dg2").Rows[0].Cells[2].Value);
            }
        }

        [Fact]
        public void The_first_party_group_of_the_user_is_edited_and_deleted_while_row_1_stays()
        {
            using (var form = new frmGroup_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtName_Group", "عمده فروشان");
                form.Press("btnSave");
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { ".مجاز به ویرایش و حذف این گزینه نمی باشید" }, Dialogs.Answer(() => ClickCell(grid, 0, "Name_Group")));
                // the user's own group is deleted (the box's second button goes on)
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟" }, Dialogs.Answer(() => ClickCell(grid, 1, "clmDel"), "بله"));
            }
            DataTable groups = Company.Read("select ID_tbl_Group_TF,Name_Group from tbl_Group_TF");
            Assert.Equal(new object[] { 1, "نامشخص" }, groups.Rows[0].ItemArray);
            Assert.Single(groups.Rows);
        }
    }
}
