using System.Data;
using System.Windows.Forms;
using EvlaLix.Hogog;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Payroll jobs as frmMain opens them: the decree kinds' working-hours table (frmHokm), the
    /// end of service (frmPayanKar), the new-year bonus (frmEydi) and the pay voucher (frmMohasebe).
    /// </summary>
    [Collection("SqlServer")]
    public class PayrollJobsTests
    {
        public PayrollJobsTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>The user types the value into a cell and leaves it.</summary>
        private static void TypeCell(DataGridView grid, int row, string column, object value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.CurrentCell.Value = value;
            grid.EndEdit();
        }

        [Fact]
        public void A_decree_kind_is_saved_with_its_working_hours_table_of_the_year()
        {
            using (var form = new frmHokm())
            {
                Assert.Empty(Company.Show(form));
                var kinds = form.Control<DataGridView>("dg");
                // a new row of the grid
                DataRow kind = ((DataTable)kinds.DataSource).NewRow();
                kind["Nam_Hkm"] = "قرارداد موقت";
                kind["Sat_Kar_Yek_Rz_Kaml"] = 8;
                ((DataTable)kinds.DataSource).Rows.Add(kind);
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                kinds.CurrentCell = kinds["Nam_Hkm", 0];
                var hours = form.Control<DataGridView>("dgJadval");
                Assert.Equal(12, hours.Rows.Count);
                Assert.Equal(31, hours["Rz", 0].Value);
                for (int month = 0; month < 12; month++)
                {
                    TypeCell(hours, month, "Td_Rz_Kar", 22);
                    TypeCell(hours, month, "JM_Sat_Kar", 176);
                }
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            // the numbers not typed are 0, as the bonus and end of service parse them
            Assert.Equal(new object[] { "قرارداد موقت", 8m, 0m, 0m }, Company.Read("select Nam_Hkm,Sat_Kar_Yek_Rz_Kaml,Td_Rz_PyK,Td_Rz_Eyd from tbl_Hkm").Rows[0].ItemArray);
            DataTable table = Company.Read(@"select ID_tbl_Hkm,ID_tbl_SalMaly,count(*),sum(Td_Rz_Kar),sum(JM_Sat_Kar) from tbl_JD_Sat_Kr_Hkm
                inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm group by ID_tbl_Hkm,ID_tbl_SalMaly");
            Assert.Equal(new object[] { 1, 1, 12, 264, 2112 }, table.Rows[0].ItemArray);
            using (var form = new frmHokm())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(176, form.Control<DataGridView>("dgJadval")["JM_Sat_Kar", 11].Value);
            }
        }
    }
}
