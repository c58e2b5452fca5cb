/*
 * Drives three base-information forms through their grids and text boxes the way a user would. It
 * then reads the company database directly to check what each save stored. Every test starts from
 * a company opened by the shared SQL Server fixture. The Edit, TypeCell and ClickCell helpers
 * imitate keyboard and mouse input on a DataGridView. The results of Show and Press are compared
 * with lists of message texts, so an empty result means the form showed nothing.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Hogog;
using EvlaLix.SmsEmail;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>Base-information screens: SMS templates, currencies, the decree factors of payroll.</summary>
    [Collection("SqlServer")]
    public class BaseTablesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the company Open
        /// prepares. The SqlServer collection keeps these tests from running in parallel with other
        /// tests on the same server.
        /// </summary>
        public BaseTablesTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>
        /// Every form tested here keeps its grid in a control named dg.
        /// </summary>
        private static DataGridView Grid(Form form) => form.Control<DataGridView>("dg");

        /// <summary>The user types a value into a cell and then clicks the next row.</summary>
        internal static void Edit(DataGridView grid, int row, string column, object value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Value is set directly, without the editing control, so no text parsing happens and
            // the object keeps its type, such as the decimals in the factor test.
            grid.CurrentCell.Value = value;
            // Moving to the next row makes the grid leave the edited row, which commits the
            // change. Row + 1 must exist; for the last data row, the grid's new row provides it.
            grid.CurrentCell = grid.Rows[row + 1].Cells[column];
        }

        /// <summary>The user types the text into a cell as keys do: the cell is edited and left.</summary>
        internal static void TypeCell(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) creates the editing control with its text selected, and EndEdit
            // sends the text through the grid's own parsing into the cell. Typing into the new row
            // this way turns it into a data row and opens a fresh new row below it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>A click on a cell (CurrentCell, then the grid's CellClick).</summary>
        internal static void ClickCell(DataGridView grid, int row, string column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Setting CurrentCell does not raise CellClick, and OnCellClick is protected. It is
            // therefore invoked by reflection with the current column and the given row, which
            // runs the form's CellClick handler.
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void Sms_templates_typed_in_the_grid_are_saved_and_edited()
        {
            using (var form = new frmTamplate_Sms())
            {
                // Show returns the messages raised while the form loads; none are expected for an
                // empty table.
                Assert.Empty(Company.Show(form));
                // two lines typed into the grid's new row, one after the other
                TypeCell(Grid(form), Grid(form).NewRowIndex, "Title", "تبریک");
                // Row 0 is the row just made from the new row; the new row has moved down to index
                // 1, ready for the next title.
                TypeCell(Grid(form), 0, "Body", "عید مبارک");
                TypeCell(Grid(form), Grid(form).NewRowIndex, "Title", "یادآوری");
                TypeCell(Grid(form), 1, "Body", "سررسید چک");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));

                // Edits a row that is already saved and saves again; the reopened grid below shows
                // two data rows, not three, so this save updated the row.
                Edit(Grid(form), 0, "Body", "نوروز مبارک");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            using (var form = new frmTamplate_Sms())
            {
                Assert.Empty(Company.Show(form));
                // There are six values: Title and Body of the two saved rows, then the two empty
                // cells of the grid's new row.
                Assert.Equal(new[] { "تبریک", "نوروز مبارک", "یادآوری", "سررسید چک", null, null },
                    Grid(form).Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["Title"].Value as string, r.Cells["Body"].Value as string }));
                // a third line typed into the new row under the two saved ones
                TypeCell(Grid(form), Grid(form).NewRowIndex, "Title", "تولد");
                TypeCell(Grid(form), 2, "Body", "تولدت مبارک");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            // Ordering by ID shows that the rows kept their typing order and that the third line
            // was added after the two earlier ones.
            Assert.Equal(new[] { "تبریک", "نوروز مبارک", "یادآوری", "سررسید چک", "تولد", "تولدت مبارک" },
                Company.Read("select Title,Body from tbl_TmpSms order by ID_tbl_TmpSms").Rows.Cast<DataRow>().SelectMany(r => new[] { r[0] as string, r[1] as string }));
        }

        [Fact]
        public void A_currency_is_saved_and_edited_from_its_row()
        {
            using (var form = new frmArz())
            {
                Company.Show(form);
                form.Type("txtName_Arz", "دلار");
                form.Type("txtCode_Arz", "USD");
                form.Type("txtAshar_Arz", "2");
                // Unlike the other forms, a successful save here returns no message.
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("دلار", Grid(form).Rows[0].Cells["Name_Arz"].Value);

                // Clicking the row loads it back into the text boxes, as the code check shows, so
                // the next save edits that row.
                ClickCell(Grid(form), 0, "Name_Arz");
                Assert.Equal("USD", form.Control<TextBox>("txtCode_Arz").Text);
                form.Type("txtName_Arz", "دلار آمریکا");
                Assert.Empty(form.Press("btnSave"));
                // Row 0 holds the new name with the old code and decimals, so the second save
                // changed the existing row. The 2 is compared as a boxed int, so Ashar_Arz must
                // read back as Int32.
                Assert.Equal(new object[] { "دلار آمریکا", "USD", 2 }, Company.Read("select Name_Arz,Code_Arz,Ashar_Arz from tbl_Arz").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void A_currency_needs_a_name_and_a_whole_number_of_decimals()
        {
            using (var form = new frmArz())
            {
                Company.Show(form);
                // An empty name is reported before anything else is checked.
                Assert.Equal(new[] { ".نام ارز وارد نشده است" }, form.Press("btnSave"));
                form.Type("txtName_Arz", "یورو");
                form.Type("txtAshar_Arz", "-1");
                // A negative decimals count is rejected even when a name is present.
                Assert.Equal(new[] { ".تعداد اعشار صحیح نمی باشد" }, form.Press("btnSave"));
            }
            // Neither failed save may leave a row behind.
            Assert.Equal(0, Company.Read("select * from tbl_Arz").Rows.Count);
        }

        [Fact]
        public void The_penalty_and_overtime_factors_of_a_decree_kind_are_saved()
        {
            // Two rows are seeded with the same factors; the test edits grid row 0 and checks the
            // row with the lowest ID.
            Company.Exec("insert into tbl_Hkm(Nam_Hkm,Zar_Ezaf_Sat,Zar_Ghibt) values(N'قرارداد موقت',1.4,1),(N'رسمی',1.4,1)");
            using (var form = new frmZarib_Jarime())
            {
                Assert.Empty(Company.Show(form));
                // Each Edit ends on row 1, which commits the change to row 0. The values are
                // decimals so they compare equal to the decimal columns read back.
                Edit(Grid(form), 0, "Zar_Ezaf_Sat", 1.5m);
                Edit(Grid(form), 0, "Zar_Ghibt", 2m);
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            Assert.Equal(new object[] { "قرارداد موقت", 1.5m, 2m }, Company.Read("select Nam_Hkm,Zar_Ezaf_Sat,Zar_Ghibt from tbl_Hkm order by ID_tbl_Hkm").Rows[0].ItemArray);
        }
    }
}
