using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Hogog;
using EvlaLix.SmsEmail;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Faults these jobs rest on, found by the job tests; each test fails until its fault is mended.
    /// </summary>
    [Collection("SqlServer")]
    public class FaultTests
    {
        public FaultTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>
        /// The grid screens call only dg.EndEdit() before dtList.GetChanges(): a value the user
        /// typed into the row still current stays a pending edit of its DataRowView, so Save writes
        /// nothing and shows nothing.
        /// </summary>
        [Fact]
        public void An_edit_still_on_the_current_row_is_saved_by_Save()
        {
            Company.Exec("insert into tbl_Hkm(Nam_Hkm,Zar_Ezaf_Sat) values(N'رسمی',1.4)");
            Company.Exec("insert into tbl_TmpSms(Title,Body) values(N'تبریک',N'عید مبارک')");
            using (var form = new frmZarib_Jarime())
            {
                Company.Show(form);
                DataGridView grid = form.Control<DataGridView>("dg");
                grid.CurrentCell = grid.Rows[0].Cells["Zar_Ezaf_Sat"];
                grid.CurrentCell.Value = 1.5m;
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            using (var form = new frmTamplate_Sms())
            {
                Company.Show(form);
                DataGridView grid = form.Control<DataGridView>("dg");
                grid.CurrentCell = grid.Rows[0].Cells["Body"];
                grid.CurrentCell.Value = "نوروز مبارک";
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            Assert.Equal(1.5m, Company.Read("select Zar_Ezaf_Sat from tbl_Hkm").Rows[0][0]);
            Assert.Equal("نوروز مبارک", Company.Read("select Body from tbl_TmpSms").Rows[0][0]);
        }

        /// <summary>
        /// frmArz's delete asks whether a document uses the currency with "select top 1 ... union
        /// select top 1 ...", which the SQL stand-in hands to SQLite untranslated (an error box);
        /// and the stand-in MsgBox gives the button captioned "بله" (btn2Text) DialogResult.Yes,
        /// while the callers (180 places) take DialogResult.No for "بله".
        /// </summary>
        [Fact]
        public void A_currency_no_document_uses_is_deleted_when_the_user_answers_yes()
        {
            Company.Exec("insert into tbl_Arz(Name_Arz,Code_Arz,Ashar_Arz,Gerd_Arz) values(N'دلار',N'USD',2,N'')");
            using (var form = new frmArz())
            {
                Company.Show(form);
                BaseTablesTests.ClickCell(form.Control<DataGridView>("dg"), 0, "Name_Arz");
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟" }, form.Press("btnDel", "بله"));
            }
            Assert.Equal(0, Company.Read("select * from tbl_Arz").Rows.Count);
        }
    }
}
