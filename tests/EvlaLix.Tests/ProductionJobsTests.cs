/*
 * Runs production and marketing screens from start to finish on the company the fixture opens for
 * each test. Each test types into a screen, presses its buttons, and reads back the stored rows,
 * vouchers and dialog texts. Chart, Goods and Formula seed accounts, flour and bread with 100
 * kilos of flour in stock, and a formula of two kilos a loaf. Pick, Raise and Click work pickers
 * and protected event handlers as a user's keys and clicks would. Commission seeds one marketer, a
 * plan and one invoice for the commission tests and returns the total the screen computes, and
 * SendOrder saves the order-production sends. Forms run one after another, and later asserts read
 * what earlier forms saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Forosh_Bzy;
using EvlaLix.Hogog;
using EvlaLix.Tolid;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Production and marketing jobs as frmMain opens them: shortfall/extra documents, a formula
    /// made on its screen and sent, overheads, outsourcing sends, commissions and sales targets.
    /// </summary>
    [Collection("SqlServer")]
    public class ProductionJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the company is opened before every one.
        /// </summary>
        public ProductionJobsTests(SqlServerFixture server) => Company.Open(server);

        private static void Chart(string code, string name) =>
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) select @p0,@p1 where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code);

        /// <summary>
        /// Flour (material, warehouse 1) and bread (product, warehouse 2), 100 kilos of flour in
        /// stock at 1,000, a production line and the settings' production accounts.
        /// </summary>
        private static void Goods()
        {
            Chart("110201", "موجودی مواد");
            Chart("110301", "کالای در جریان ساخت");
            Chart("210101", "حقوق تولید");
            // Both warehouses carry the materials account 110201.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مواد',N'1',N'110201'),(N'انبار محصول',N'2',N'110201')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'کیلو')");
            Company.Exec("insert into tbl_G_Tee(Ful_Bach_Nam) values(N'مواد غذایی')");
            // Flour is id 1 in warehouse 1 and bread is id 2 in warehouse 2. Both have Alw_To_Mnus
            // 0, the case the order-send refusals below name when they say the materials may not
            // go negative.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus,ID_tbl_G_Tee,St_Kala) values(N'آرد',101,N'1',0,1,1),(N'نان',102,N'2',0,1,1)");
            // Each good's unit row: unit 1 with a factor of 1.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1),(2,1,1,1)");
            // Jaryan_Tld points to 110301 and Hog_Tld to 210101, each by code and by the chart
            // row's id, so those accounts must be in the chart first, as Chart puts them above.
            Company.Exec(@"update tbl_Settings set Cd_Moen_Jaryan_Tld=N'110301',Cd_Tafsl_Jaryan_Tld=N'',Name_tbl_Hesab_Jaryan_Tld=N'',
                           ID_tbl_Hesab_Jaryan_Tld=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'),
                           Cd_Moen_Hog_Tld=N'210101',Cd_Tafsl_Hog_Tld=N'',Name_tbl_Hesab_Hog_Tld=N'',ID_tbl_Hesab_Hog_Tld=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101')");
            // The purchase header, dated 1405/01/05, for the stock line below.
            Company.Exec("insert into tbl_F_Kh(Type_tbl_F,N_F_Kh,Date_F_Kh,ID_tbl_SalMaly) values(N'Kharid_Dakheli',1,N'1405/01/05',1)");
            // 100 kilos of flour at 1,000 (100,000 in all) in warehouse 1. Mnd_Megdar 100 is the
            // stock the sends below draw on, and Mnd_Fi 1,000 is the price they issue at.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,100,100,0,100,1000,100000,1,N'tbl_F_Kh',1)");
            Company.Exec("insert into tbl_Khat_Tld(Name_Khat_Tld,State) values(N'خط یک',1)");
        }

        /// <summary>The bread formula: two kilos of flour a loaf.</summary>
        private static void Formula()
        {
            // Formula 1 makes product 2 (bread) in warehouse 2 and is stored in
            // Prevent_IS_Less_Mavad mode.
            Company.Exec(@"insert into tbl_Formol_Tld(Number_Formol_Tld,Name_Formol_Tld,Dt_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,ID_tbl_Anbar,UseReplace_Alarm_Prevent_IS_Less_Mavad,St_Formol_Tld,ID_tbl_SalMaly,ID_tbl_Users)
                           values(1,N'نان ساده',N'1405/01/01',1,2,2,N'Prevent_IS_Less_Mavad',1,1,1)");
            // One material line: flour (good 1), with flour again as its replacement, 2 kilos from
            // warehouse 1.
            Company.Exec(@"insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,ID_tblVahede_Kala,ID_tbl_Kala_Replace,ID_tbl_Anbar_Mavad,V_Asl,V_Fare,Tedad,Drsd_Afzayesh,Drsd_Kahesh,ID_tbl_Formol_Tld,ID_tbl_SalMaly)
                           values(1,1,1,1,2,0,2,0,0,1,1)");
        }

        /// <summary>
        /// The user opens a picker (a combo's drop-down, a key in a grid), puts the cursor on the
        /// picker's first row and presses its select button.
        /// </summary>
        private static List<string> Pick(Form form, Action open, string pickButton, int row = 0, string value = null) =>
            Dialogs.Answer(picker =>
            {
                // The callback sees every form that opens during the call. The test's own form is
                // skipped, and only a picker holding a grid named DG is acted on.
                if (picker != form && picker.Controls.Find("DG", true).FirstOrDefault() is DataGridView grid)
                {
                    // the row that shows the value, where one is named
                    int at = value == null ? row : grid.Rows.Cast<DataGridViewRow>().TakeWhile(r => !r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value?.ToString(), value))).Count();
                    // A missing value or an empty grid fails this check, so the current cell stays
                    // where the picker put it, and the press then picks that row.
                    if (grid.Rows.Count > at)
                        grid.CurrentCell = grid.Rows[at].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                }
            }, open, pickButton);

        /// <summary>
        /// GetMethod with the args' own runtime type picks the overload taking exactly that type.
        /// EventArgs.Empty finds OnDropDown(EventArgs), and a KeyEventArgs finds
        /// OnKeyDown(KeyEventArgs). With no such overload GetMethod returns null and the Invoke
        /// throws, failing the test.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        /// <summary>
        /// Each case pairs the mode's index in its combo with the code stored for it. All three
        /// modes still issue the flour, because the stock is enough.
        /// </summary>
        [Theory]
        [InlineData(0, "Replace_IS_Less_Mavad")]
        [InlineData(1, "Alarm_IS_Less_Mavad")]
        [InlineData(2, "Prevent_IS_Less_Mavad")]
        public void A_formula_made_on_its_screen_drives_a_send_of_its_materials(int mode, string code)
        {
            Goods();
            using (var form = new frmFormol_Tolid())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtName_Formol_Tld", "نان ساده");
                // Row 1 of the goods picker is bread, whose code 102 the next assert reads back.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Kala"), "OnDropDown", EventArgs.Empty), "انتخاب (f2)", 1));
                Assert.Equal("102", form.Control<Control>("txtCode_Kala").Text);
                // Index 1 is the second warehouse, the product's.
                form.Control<ComboBox>("cmbAnbar_Product").SelectedIndex = 1;
                form.Type("txtTedad_Formol_Tld", "1");
                form.Control<ComboBox>("cmbUseReplace_Alarm_Prevent_IS_Less_Mavad").SelectedIndex = mode;
                // btnAdd_Row opens the goods picker, and its first row is flour.
                Assert.Single(Pick(form, form.Control<Button>("btnAdd_Row").PerformClick, "انتخاب (f2)"));
                var materials = form.Control<DataGridView>("dgFormol_Tld");
                Assert.Equal("آرد", materials["Name_Kala_Mavad", 0].Value);
                // Both V_Asl and Tedad are 2, two kilos a loaf, the same as Formula.
                materials["V_Asl", 0].Value = "2";
                materials["Tedad", 0].Value = "2";
                Assert.Equal(new[] { ".فرمول تولید ثبت گردید" }, form.Press("btnSave"));
                // The formula list refreshes to show the one saved.
                Assert.Equal(1, form.Control<DataGridView>("dg").Rows.Count);
            }
            // Product 2, warehouse 2, and the code that belongs to the chosen mode's index.
            Assert.Equal(new object[] { 2L, 2, code }, Company.Read("select ID_tbl_Kala_Product,ID_tbl_Anbar,UseReplace_Alarm_Prevent_IS_Less_Mavad from tbl_Formol_Tld").Rows[0].ItemArray);
            // An overhead row for formula 1 is written directly before the send is made.
            Company.Exec("insert into tbl_Sarbar_Tld(ID_tbl_Formol_Tld,Dt_Sarbar_Tld,St_Sarbar_Tld,Mblg_Dastmozd_Tld,Rate1,Rate2,Rate3,Rate4,ID_tbl_SalMaly) values(1,N'1405/01/01',1,100,0,0,0,0,1)");
            using (var form = new frmSend_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                // The formula picker's first row is the formula just saved.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbFormol_Tld"), "OnDropDown", EventArgs.Empty), "انتخاب (f2)"));
                form.Type("txtDt_Send_Tld", "1405/02/10");
                // 5 loaves at 2 kilos each ask for 10 of the 100 kilos in stock.
                form.Type("txtTedad_Send_Tld", "5");
                Assert.Equal(new[] { ".ارسال به تولید ثبت گردید" }, form.Press("btnSave"));
            }
            // five loaves: ten kilos of flour at 1,000 issued from the materials' warehouse, in each
            // shortage mode (the stock is enough)
            Assert.Equal(new object[] { 1L, 1, 10m, 10000m }, Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Mablagh_Sadere from tbl_F_Aglm where Type_tbl_F=N'tbl_Send_Tld'").Rows[0].ItemArray);
        }

        [Fact]
        public void A_formula_clicked_in_the_list_is_the_one_its_row_shows()
        {
            // Two identical formulas go in as ids 1 and 2.
            Goods();
            Formula();
            Formula();
            // the first formula deleted: the one left has id 2 in the list's first row
            Company.Exec("delete from tbl_Formol_Tld where ID_tbl_Formol_Tld=1");
            Company.Exec("update tbl_Formol_Tld set Number_Formol_Tld=2,Name_Formol_Tld=N'نان شیرین'");
            // The material line moves to the formula that is left.
            Company.Exec("update tbl_F_Aglm_Formol_Tld set ID_tbl_Formol_Tld=2");
            using (var form = new frmFormol_Tolid())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<DataGridView>("dg");
                list.CurrentCell = list["Name_Formol_Tld", 0];
                // the row number goes to the row column, not to the formula id the click reads
                Assert.Empty(Dialogs.Answer(() => Raise(list, "OnCellClick", new DataGridViewCellEventArgs(list.CurrentCell.ColumnIndex, 0))));
                // Row number 1 differs from id 2, so a click that read the row column would load
                // no formula or the wrong one. The name shown proves id 2 was loaded.
                Assert.Equal("1", list["clmRadif", 0].Value.ToString());
                Assert.Equal("نان شیرین", form.Control<Control>("txtName_Formol_Tld").Text);
            }
        }

        [Fact]
        public void An_overhead_of_a_formula_is_saved_with_its_account_and_listed()
        {
            Goods();
            Formula();
            // The overhead account 810101 is in the chart but not in the settings, so it is
            // reached only through the picker.
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Tafsir_Pazir) values(N'سربار تولید',N'810101',3,0)");
            using (var form = new frmSarbar_Tld())
            {
                Assert.Empty(Company.Show(form));
                var formula = form.Control<ComboBox>("cmbFormol_Tld");
                Assert.Single(Pick(form, () => Raise(formula, "OnDropDown", EventArgs.Empty), "انتخاب (f2)"));
                Assert.Equal("نان ساده", formula.Text);
                form.Type("txtMblg_Dastmozd_Tld", "300");
                var accounts = form.Control<DataGridView>("dgHesab_Sarbar");
                accounts.CurrentCell = accounts["Cd_Moen_Sarbar", 0];
                // F3 on the account cell opens the account picker, and the row showing 810101 is
                // chosen by value and not by position.
                Assert.Equal(new[] { "انتخاب حساب معین" }, Pick(form, () => Raise(accounts, "OnKeyDown", new KeyEventArgs(Keys.F3)), "انتخاب (Enter)", value: "810101"));
                // The pick also fills the account's name from the chart.
                Assert.Equal("سربار تولید", accounts["Nam_Moen_Sarbar", 0].Value);
                Assert.Equal(new[] { ".سربار تولید ثبت گردید" }, form.Press("btnSave"));
                Assert.Equal(1, form.Control<DataGridView>("dg").Rows.Count);
            }
            DataTable saved = Company.Read("select ID_tbl_Formol_Tld,Mblg_Dastmozd_Tld,Cd_Moen_Sarbar,Name_tbl_Hesab_Sarbar,ID_tbl_Hesab_Sarbar from tbl_Sarbar_Tld");
            // The stored overhead holds formula 1, the 300, the account code, its table name
            // tbl_Sarfasl and its chart id.
            Assert.Equal(new object[] { 1, 300m, "810101", "tbl_Sarfasl", Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'810101'").Rows[0][0] }, saved.Rows[0].ItemArray);
        }

        [Fact]
        public void A_production_shortfall_and_extra_document_is_saved_listed_and_reopened()
        {
            // two employees on a decree with Azar's attendance, as the pay run reads them
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Karmand_TarafHesab,State) values(N'علی رضایی',1001,1,1),(N'سارا احمدی',1002,1,1)");
            PayrollTests.KindUnitTax();
            PayrollTests.Insurance(200000000);
            PayrollTests.Decree(5000000);
            PayrollTests.Decree(5000000, 3);
            PayrollTests.Attendance(30, 9, 2);
            using (var form = new frmKasar_Ezaf_Tolid(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<TextBox>("txtN_Ksr_Ezf_Tld").Text);
                // Index 8 is stored as month 9 and shown back as آذر when the document is
                // reopened.
                form.Control<ComboBox>("cmbMh").SelectedIndex = 8;
                form.Type("txtDt", "1405/09/30");
                // two lines typed into the grid's new row: Ali's shortfall, then Sara's surplus
                var lines = form.Control<DataGridView>("dg");
                // Typing a name into the new row's party cell makes row 0. Its amount then goes
                // into that row, and the next name again uses NewRowIndex to make row 1.
                BaseTablesTests.TypeCell(lines, lines.NewRowIndex, "ID_tbl_TarafHesab", "علی رضایی");
                BaseTablesTests.TypeCell(lines, 0, "Ksr_Tld", "120000");
                BaseTablesTests.TypeCell(lines, lines.NewRowIndex, "ID_tbl_TarafHesab", "سارا احمدی");
                BaseTablesTests.TypeCell(lines, 1, "Ezf_Tld", "30000");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            Assert.Equal(new object[] { 1L, 9, "1405/09/30", 1 }, Company.Read("select N_Ksr_Ezf_Tld,Mh,Dt,ID_tbl_SalMaly from tbl_Ksr_Ezf_Tld").Rows[0].ItemArray);
            // Read in line order: party 2 with a 120,000 shortfall and no surplus, then party 3
            // with no shortfall and a 30,000 surplus.
            Assert.Equal(new object[] { 2L, 120000m, 0m, 3L, 0m, 30000m }, Company.Read("select ID_tbl_TarafHesab,Ksr_Tld,Ezf_Tld from tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=1 order by ID_tbl_Aglm_Ksr_Ezf_Tld")
                .Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            using (var list = new frmLists1("tbl_Ksr_Ezf_Tld"))
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dg");
                Assert.Equal(1, grid.Rows.Count);
                // The list's id cell is the id the form reopens.
                using (var form = new frmKasar_Ezaf_Tolid((long)grid["ID_tbl_Ksr_Ezf_Tld", 0].Value))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Equal("آذر", form.Control<ComboBox>("cmbMh").Text);
                    var lines = form.Control<DataGridView>("dg");
                    // FormattedValue shows the parties by name where the cell's value is their id.
                    Assert.Equal(new object[] { "علی رضایی", "سارا احمدی" }, new[] { lines["ID_tbl_TarafHesab", 0].FormattedValue, lines["ID_tbl_TarafHesab", 1].FormattedValue });
                }
            }
            // Azar's pay run of both: the shortfall and the surplus of each one's line
            using (var form = new frmMohasebe(0))
            {
                Assert.Empty(Company.Show(form));
                // rdo9 chooses the month of the pay run.
                form.Control<RadioButton>("rdo9").Checked = true;
                // Every employee in the run's grid is ticked.
                foreach (DataGridViewRow employee in form.Control<DataGridView>("dg").Rows) employee.Cells["Select_TarafHesab"].Value = true;
                Assert.Equal(new[] { ".محاسبه حقوق با موفقیت ثبت گردید" }, form.Press("btnMohasebe"));
            }
            // Each pay line carries its own employee's shortfall and surplus from the document,
            // not the other's.
            Assert.Equal(new object[] { 2L, 120000m, 0m, 3L, 0m, 30000m }, Company.Read("select ID_tbl_TarafHesab,Mbg_Kasr_Tolid,Mbg_Ezafe_Tolid from tbl_Aglm_Moh_Hog order by ID_tbl_TarafHesab")
                .Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }

        [Fact]
        public void An_outsourcing_send_to_a_contractor_is_saved_and_listed()
        {
            Goods();
            Chart("110302", "کالای نزد پیمانکاران");
            // BS_Tld points to 110302, the account added just above.
            Company.Exec(@"update tbl_Settings set Cd_Moen_BS_Tld=N'110302',Cd_Tafsl_BS_Tld=N'',Name_tbl_Hesab_BS_Tld=N'tbl_Sarfasl',
                           ID_tbl_Hesab_BS_Tld=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110302')");
            Company.Exec("insert into tbl_Group_TF(Name_Group) values(N'پیمانکاران')");
            // The contractor is a supplier in group 1.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Tamin_Konande_TarafHesab,State,ID_tbl_Group_TF) values(N'کارگاه نان',2001,1,1,1)");
            // the flour's warehouse receipt, which the send's stock check reads
            Company.Exec("insert into tbl_Rsd(N_Rsd,ID_tbl_Anbar,Dt_Rsd,ID_tbl_SalMaly) values(1,1,N'1405/01/05',1)");
            // 100 kilos of flour received into warehouse 1, the row the send's stock check reads.
            Company.Exec("insert into tbl_F_Aglm_Rsd_HV(ID_tbl_Kala,ID_tblVahede_Kala,ID_tbl_Anbar,V_Asl,V_Fare,Tedad,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values(1,1,1,100,0,100,1,N'tbl_Rsd',1)");
            using (var form = new frmSend_BronSepari(0, ""))
            {
                Assert.Empty(Company.Show(form));
                // The first send of a new company is numbered 1.
                Assert.Equal("1", form.Control<TextBox>("txtNumber_BS_Tld").Text);
                // The party picker's first row is the one contractor.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_TarafHesab"), "OnDropDown", EventArgs.Empty), "انتخاب (F2)"));
                Assert.Equal("کارگاه نان", form.Control<ComboBox>("cmbName_TarafHesab").Text);
                form.Type("txtDt_BS_Tld", "1405/02/10");
                // btnAdd_Row opens the goods picker, and its first row is flour.
                Assert.Single(Pick(form, form.Control<Button>("btnAdd_Row").PerformClick, "انتخاب (f2)"));
                var materials = form.Control<DataGridView>("dg");
                // The added line shows flour, its warehouse, its unit and the 100 in stock to
                // date.
                Assert.Equal(new object[] { "آرد", "انبار مواد", "کیلو", "100" }, new[] { "Name_Kala_Mavad", "Name_Anbar_Mavad", "Vahede_Name", "Mnd_Kala_Ta_Tarikh_Jary" }.Select(c => materials[c, 0].Value).ToArray());
                materials["V_Asl", 0].Value = "10";
                // The end-edit is raised by hand because setting Value does not leave the cell. It
                // runs the line's handler for the typed 10 kilos.
                Raise(materials, "OnCellEndEdit", new DataGridViewCellEventArgs(materials.Columns["V_Asl"].Index, 0));
                Assert.Equal(new[] { ".برون سپاری ثبت گردید" }, form.Press("btnSave"));
            }
            // ten kilos of flour at 1,000 issued from the materials' warehouse to the contractor
            Assert.Equal(new object[] { 1L, 1, 10m, 10000m }, Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Mablagh_Sadere from tbl_F_Aglm where Type_tbl_F=N'tbl_BS_Tld'").Rows[0].ItemArray);
            using (var list = new frmList_BronSepari("tbl_BS_Tld"))
            {
                Assert.Empty(Company.Show(list));
                // The outsourcing list shows the one send.
                Assert.Equal(1, list.Control<DataGridView>("dg").Rows.Count);
            }
        }

        // way 1 per invoice, 2 all invoices together, 3 typed by hand; basis 1 amount, 2 count; 2% below 2,000,000 (25 pieces), 4% from it
        [Theory]
        // whole invoices, per invoice: Reza 2,500,000 x 4% + 1,500,000 x 2%, Sara 4,000,000 x 4% + 800,000 x 2%
        [InlineData(1, 1, false, 130000, 176000)]
        // پیچ only, together by amount: Reza 3,000,000 x 4%, Sara 3,200,000 x 4%
        [InlineData(2, 1, true, 120000, 128000)]
        // پیچ only, together by count: Reza 30 pieces, Sara 32, each 4% of his amount
        [InlineData(2, 2, true, 120000, 128000)]
        // پیچ only, per invoice by count: Reza 20 and 10 pieces, 2% of 2,000,000 and 1,000,000; Sara 32, 4% of 3,200,000
        [InlineData(1, 2, true, 60000, 128000)]
        // by hand: 150,000 and 60,000 typed on Reza's invoices and 10,000 on his return, 250,000 on Sara's first
        [InlineData(3, 1, false, 210000, 250000)]
        // by hand on the پیچ lines: 100,000 and 200,000 on Reza's invoices and 10,000 on his return, 300,000 on Sara's
        [InlineData(3, 1, true, 300000, 300000)]
        public void A_marketers_commission_is_computed_on_his_invoices_and_saved_with_its_voucher(int way, int basis, bool screws, int reza, int sara)
        {
            // Two commission accounts for the voucher, added only if the chart does not hold them
            // yet.
            Chart("210209", "پورسانت پرداختنی بازاریابان");
            Chart("610105", "هزینه پورسانت");
            // Pors_F_D points to 610105, the account the voucher debits.
            Company.Exec("update tbl_Settings set Cd_Moen_Pors_F_D=N'610105',Cd_Tafsl_Pors_F_D=N'',Name_tbl_Hesab_Pors_F_D=N'tbl_Sarfasl',ID_tbl_Hesab_Pors_F_D=2");
            // Party 2 is Reza, party 3 the customer on every invoice, and party 4 Sara.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001),(N'مشتری',1002),(N'سارا بازاریاب',1003)");
            // Marketer 1 is party 2 (Reza) and marketer 2 is party 4 (Sara).
            Company.Exec("insert into tbl_Bzy(ID_tbl_TarafHesab,State,State_Pors) values(2,1,1),(4,1,1)");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala) values(N'پیچ',101),(N'مهره',102)");
            // @p0 is the basis and @p1 the way, as set by the case.
            Company.Exec(@"insert into tbl_Porsant(NuPorsant,NaPorsant,Dt1Porsant,Dt2Porsant,TypeFactor,TypeMohasebe_TedMbg_KalaForosh,TypeMohasebe_DarsadMbg_Porsant,TypeMohasebe_SadePelekani_Porsant,TypeMohasebe_TedMbg_FactorForosh)
                           values(1,N'دو و چهار درصد',N'1405/01/01',N'1405/12/29',1,@p0,2,1,@p1)", basis, way);
            // The amount basis gives bands 0 to 1,999,999 at 2% and 2,000,000 up at 4%. The count
            // basis gives 0 to 24 at 2% and 25 up at 4%.
            Company.Exec("insert into tbl_Aglm_Porsant(ID_tbl_Porsant,Az,Ta,Mg) values(1,0,@p0-1,2),(1,@p0,1000000000000,4)", basis == 1 ? 2000000 : 25);
            // When screws is true, the plan is limited to good 1 (پیچ), so only its lines earn
            // commission.
            if (screws) Company.Exec("insert into tbl_KalaPorsant(ID_tbl_Porsant,ID_tbl_Kala_Khedmat,Type_Kala_Khedmat) values(1,1,N'tbl_Kala')");
            // Both marketers are on plan 1 under setting 1.
            Company.Exec("insert into tbl_SetMoh_Porsant_Bazaryab(NuSetMoh_Porsant_Bazaryab,DtSetMoh_Porsant_Bazaryab,ID_tbl_Porsant,ID_tbl_Bzy) values(1,N'1405/01/01',1,1),(1,N'1405/01/01',1,2)");
            // Reza: 2,500,000 (پیچ 20 pieces 2,000,000) and 1,500,000 (پیچ 10 pieces 1,000,000); Sara: 4,000,000 (پیچ 32 pieces 3,200,000) and 800,000 (مهره);
            // Reza's return of 500,000 (پیچ 5 pieces) earns 2% in every way: 10,000
            Company.Exec(@"insert into tbl_FF(Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,ID_tbl_SalMaly,ID_tbl_Users) values(N'tbl_FF',1,3,1,2500000,0,N'1405/02/01',1,1),
                           (N'tbl_FF',2,3,1,1500000,0,N'1405/02/02',1,1),(N'tbl_FF',3,3,2,4000000,0,N'1405/02/03',1,1),(N'tbl_FF',4,3,2,800000,0,N'1405/02/04',1,1)");
            // Reza's return, whose commission is kept apart as Mbg_Porsant_tbl_FBB.
            Company.Exec("insert into tbl_FBB(N_FBB,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F_FBB,BG_FBB,Dt_FBB,ID_tbl_SalMaly,ID_tbl_Users) values(1,3,1,500000,0,N'1405/02/05',1,1)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,Tedad,M_T_Radf_K,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values(1,20,2000000,1,N'tbl_FF',1),(2,5,500000,1,N'tbl_FF',1),
                           (1,10,1000000,2,N'tbl_FF',1),(2,5,500000,2,N'tbl_FF',1),(1,32,3200000,3,N'tbl_FF',1),(2,8,800000,3,N'tbl_FF',1),(2,8,800000,4,N'tbl_FF',1),(1,5,500000,1,N'tbl_FBB',1)");
            using (var form = new frmPorsantBzy("Moh_Porsant"))
            {
                Assert.Empty(Company.Show(form));
                // Saving before computing finds nothing to save and says so.
                Assert.Equal(new[] { "هیچ پورسانتی جهت ثبت وجود ندارد" }, form.Press("btnSave_Moh_Porsant"));
                // Computing raises no dialog and fills the invoice and line grids.
                Assert.Empty(form.Press("btnMoh_Porsant"));
                var invoices = form.Control<DataGridView>("dgFactors");
                // Reza's two invoices and his return, then Sara's two invoices
                Assert.Equal(new object[] { 2500000m, 1500000m, 500000m, 4000000m, 800000m }, invoices.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["M_Kol1"].Value).ToArray());
                // A plan limited to پیچ is typed on the lines grid in Mablagh_Porsant2, and a
                // whole-invoice plan on the invoices grid in Mablagh_Porsant1.
                var typedOn = screws ? form.Control<DataGridView>("dgAglam_Factors") : invoices;
                string column = screws ? "Mablagh_Porsant2" : "Mablagh_Porsant1";
                if (way == 3)
                    foreach (var typed in (screws ? new[] { "100000", "200000", "10000", "300000" } : new[] { "150000", "60000", "10000", "250000" }).Select((amount, row) => new { amount, row }))
                    {
                        typedOn.CurrentCell = typedOn[column, typed.row];
                        typedOn.CurrentCell.Value = typed.amount;
                        Raise(typedOn, "OnCellEndEdit", new DataGridViewCellEventArgs(typedOn.Columns[column].Index, typed.row));
                    }
                // The label holds both marketers' invoice commissions and leaves out the return.
                // For way 1 on whole invoices that is 130,000 + 176,000 = 306,000.
                Assert.Equal((reza + sara).ToString(), form.Control<Label>("Lbl_Mbg_Porsant_tbl_FF").Text);
                Assert.Equal(new[] { "محاسبه پورسانت با موفقیت ثبت گردید" }, form.Press("btnSave_Moh_Porsant"));
                // After the save, the list of past periods holds the new one.
                Assert.Equal(1, form.Control<ComboBox>("cmbOld_Moh_Porsant").Items.Count);
            }
            DataTable commissions = Company.Read("select ID_tbl_Bzy,Mbg_Porsant_tbl_FF,Mbg_Porsant_tbl_FBB from tbl_Bzy_Moh_Porsant order by ID_tbl_Bzy");
            // Reza's row carries the return's 10,000 in its own column. Sara, with no return, has
            // 0.
            Assert.Equal(new object[] { 1L, (decimal)reza, 10000m, 2L, (decimal)sara, 0m }, commissions.Rows[0].ItemArray.Concat(commissions.Rows[1].ItemArray));
            // each marketer's commission debited to the commission expense and credited to him
            DataTable voucher = Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Moh_Porsant) order by ID_tbl_S2");
            // One debit and credit pair for each marketer, Reza first. The return's 10,000 is not
            // in the voucher.
            Assert.Equal(new object[] { "610105", (decimal)reza, 0m, "210209", 0m, (decimal)reza, "610105", (decimal)sara, 0m, "210209", 0m, (decimal)sara },
                voucher.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }
    
        [Fact]
        public void A_marketer_of_the_first_sales_tier_is_saved_though_a_rate_box_was_emptied()
        {
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001)");
            using (var form = new frmPorsantBzy("Bzy"))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTaraf_Hesab", "رضا بازاریاب");
                // The marketer's party id is typed into its box as well as the name.
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtAZ_Sagf_Frosh1", "1000000");
                form.Type("txtTA_Sagf_Frosh1", "5000000");
                form.Type("txtDarsad_Forosh1", "");
                // The rate box is emptied and then left, so its Leave handler runs on an empty
                // box.
                Raise(form.Control<TextBox>("txtDarsad_Forosh1"), "OnLeave", EventArgs.Empty);
                // Tier one keeps 2% in the end.
                form.Type("txtDarsad_Forosh1", "2");
                // Tier two is switched on, its rate is emptied and left, and it is switched off
                // again before the save.
                form.Control<CheckBox>("chkDefine_Sagf_Forosh2").Checked = true;
                form.Type("txtDarsad_Forosh2", "");
                Raise(form.Control<TextBox>("txtDarsad_Forosh2"), "OnLeave", EventArgs.Empty);
                form.Control<CheckBox>("chkDefine_Sagf_Forosh2").Checked = false;
                // The save raises no dialog despite the emptied boxes.
                Assert.Empty(form.Press("btnSave_Bazaryab"));
            }
            // Tier one is stored as 1,000,000 to 5,000,000 at 2%. Tier two is stored off, with
            // zeros.
            Assert.Equal(new object[] { true, 1000000m, 5000000m, 2m, false, 0m, 0m, 0m }, Company.Read("select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy,chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy from tbl_Bzy").Rows[0].ItemArray);
        }

        [Fact]
        public void The_only_saved_commission_period_is_reopened_from_the_list()
        {
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001)");
            Company.Exec("insert into tbl_Bzy(ID_tbl_TarafHesab,State,State_Pors) values(2,1,1)");
            // One period numbered 7, with no voucher (ID_tbl_S1 0).
            Company.Exec("insert into tbl_Moh_Porsant(Nu,Dc,Dt1,Dt2,NuSetMoh_Porsant_Bazaryab,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users) values(7,N'',N'1405/02/01',N'1405/02/31',1,0,1,1)");
            // 120,000 of invoice commission for marketer 1 in that period.
            Company.Exec("insert into tbl_Bzy_Moh_Porsant(ID_tbl_Moh_Porsant,ID_tbl_Bzy,Mbg_Porsant_tbl_FF,Mbg_Porsant_tbl_FBB,Mbg_Porsant_tbl_FF_KHed,Mbg_Porsant_tbl_FFB_KHed) values(1,1,120000,0,0,0)");
            using (var form = new frmPorsantBzy("Moh_Porsant"))
            {
                Assert.Empty(Company.Show(form));
                var periods = form.Control<ComboBox>("cmbOld_Moh_Porsant");
                Assert.Equal(1, periods.Items.Count);
                // Choosing the only item loads the period and raises no dialog.
                Assert.Empty(Dialogs.Answer(() => periods.SelectedIndex = 0));
                Assert.Equal("7", form.Control<Control>("txtNu_Moh_Porsant").Text);
                // The label shows the stored 120,000 without computing it again.
                Assert.Equal("120000", form.Control<Label>("Lbl_Mbg_Porsant_tbl_FF").Text);
            }
        }

        /// <summary>
        /// Reza, a marketer, under a percentage plan (tbl_Porsant.TypeMohasebe_SadePelekani_Porsant 1 simple, 2 staircase;
        /// TypeMohasebe_TedMbg_FactorForosh 1 per invoice, 2 all together) with its bands, limited to the goods and services
        /// given, and his one invoice of پیچ (good 1) and مهره (good 2) lines; the commission the screen computes.
        /// </summary>
        private static string Commission(int stairs, int way, string bands, string limitedTo, string lines, Action<frmPorsantBzy> then = null)
        {
            // Party 2 is Reza and party 3 the customer.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001),(N'مشتری',1002)");
            Company.Exec("insert into tbl_Bzy(ID_tbl_TarafHesab,State,State_Pors) values(2,1,1)");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala) values(N'پیچ',101),(N'مهره',102)");
            // Basis 1 on amount and TypeMohasebe_DarsadMbg_Porsant 2, with stairs and way taken
            // from the caller.
            Company.Exec(@"insert into tbl_Porsant(NuPorsant,NaPorsant,Dt1Porsant,Dt2Porsant,TypeFactor,TypeMohasebe_TedMbg_KalaForosh,TypeMohasebe_DarsadMbg_Porsant,TypeMohasebe_SadePelekani_Porsant,TypeMohasebe_TedMbg_FactorForosh)
                           values(1,N'درصدی',N'1405/01/01',N'1405/12/29',1,1,2,@p0,@p1)", stairs, way);
            // Each band is written as (plan, from, to, percent).
            Company.Exec("insert into tbl_Aglm_Porsant(ID_tbl_Porsant,Az,Ta,Mg) values" + bands);
            // An empty limitedTo leaves the plan on every good.
            if (limitedTo != "") Company.Exec("insert into tbl_KalaPorsant(ID_tbl_Porsant,ID_tbl_Kala_Khedmat,Type_Kala_Khedmat) values" + limitedTo);
            Company.Exec("insert into tbl_SetMoh_Porsant_Bazaryab(NuSetMoh_Porsant_Bazaryab,DtSetMoh_Porsant_Bazaryab,ID_tbl_Porsant,ID_tbl_Bzy) values(1,N'1405/01/01',1,1)");
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,Tedad,M_T_Radf_K,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values" + lines);
            // J_F is the sum of all the lines, so the header goes in after them. The lines name
            // invoice 1, the id this header is expected to take.
            Company.Exec("insert into tbl_FF(Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,ID_tbl_SalMaly,ID_tbl_Users) select N'tbl_FF',1,3,1,sum(M_T_Radf_K),0,N'1405/02/01',1,1 from tbl_F_Aglm");
            using (var form = new frmPorsantBzy("Moh_Porsant"))
            {
                Assert.Empty(Company.Show(form));
                // Computing raises no dialog.
                Assert.Empty(form.Press("btnMoh_Porsant"));
                // then runs while the computed screen is still open, so it can act on its grids.
                then?.Invoke(form);
                // The label is read before the using block disposes the form.
                return form.Control<Label>("Lbl_Mbg_Porsant_tbl_FF").Text;
            }
        }

        // bands 2% to 1,000,000 and 4% to 5,000,000; a 3,000,000 invoice of پیچ: Round(1,000,000 x 2%) + Round((3,000,000 - 1,000,000) x 4%)
        // = 20,000 + 80,000, not the 4% of the band's top 5,000,000 (200,000) nor of the whole sale (120,000)
        [Theory]
        [InlineData(1, false)]
        [InlineData(1, true)]
        [InlineData(2, false)]
        [InlineData(2, true)]
        public void A_staircase_percentage_takes_the_band_a_sale_stops_in_on_the_sale_not_on_the_bands_top(int way, bool screws)
        {
            // Stairs 2 under both ways, with the plan on every good or on پیچ alone. The one
            // invoice gives the same 100,000 in each case.
            Assert.Equal("100000", Commission(2, way, "(1,0,1000000,2),(1,1000000,5000000,4)", screws ? "(1,1,N'tbl_Kala')" : "", "(1,30,3000000,1,N'tbl_FF',1)"));
        }

        // the same bands and a 5,000,000 invoice of پیچ, which fills both: Round(1,000,000 x 2%) + Round((5,000,000 - 1,000,000) x 4%)
        // = 20,000 + 160,000, not 20,000 + the 4% of the whole 5,000,000 (200,000)
        [Theory]
        [InlineData(1, false)]
        [InlineData(1, true)]
        [InlineData(2, false)]
        [InlineData(2, true)]
        public void A_staircase_percentage_takes_each_full_band_on_its_width_not_on_its_top(int way, bool screws)
        {
            Assert.Equal("180000", Commission(2, way, "(1,0,1000000,2),(1,1000000,5000000,4)", screws ? "(1,1,N'tbl_Kala')" : "", "(1,50,5000000,1,N'tbl_FF',1)"));
        }

        // a plan typed by hand: Backspace in an invoice's commission amount is let through to its box
        [Fact]
        public void A_commission_typed_by_hand_takes_a_backspace_in_its_amount()
        {
            // The event args are kept so their Handled flag can be read after the form has closed.
            var backspace = new KeyPressEventArgs('\b');
            Commission(1, 3, "(1,0,1000000000000,2)", "", "(1,10,1000000,1,N'tbl_FF',1)", form =>
            {
                var invoices = form.Control<DataGridView>("dgFactors");
                invoices.CurrentCell = invoices["Mablagh_Porsant1", 0];
                // BeginEdit(true) must succeed, so the cell has an editing control to send the key
                // to.
                Assert.True(invoices.BeginEdit(true));
                // The key goes to the editing box's own KeyPress handler, where the screen filters
                // what is typed.
                Raise(invoices.EditingControl, "OnKeyPress", backspace);
            });
            // Handled left false means the handler let the backspace through to the box.
            Assert.False(backspace.Handled);
        }

        // a plan on پیچ, a service and مهره, in that order: 2% of the invoice's پیچ 1,000,000 and مهره 500,000 lines
        [Fact]
        public void A_plan_on_goods_with_a_service_between_them_takes_each_of_its_goods()
        {
            // 1,000,000 of پیچ plus 500,000 of مهره is 1,500,000, and 2% of that gives 30,000. A
            // plan that lost the good after the service would give 20,000.
            Assert.Equal("30000", Commission(1, 1, "(1,0,1000000000000,2)", "(1,1,N'tbl_Kala'),(1,1,N'tbl_Khedmat'),(1,2,N'tbl_Kala')",
                "(1,10,1000000,1,N'tbl_FF',1),(2,5,500000,1,N'tbl_FF',1)"));
        }

        [Fact]
        public void A_marketers_sales_target_is_saved_with_its_goods_and_reopened()
        {
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001),(N'سارا بازاریاب',1002)");
            // Marketer 1 is Reza (party 2) and marketer 2 is Sara (party 3).
            Company.Exec("insert into tbl_Bzy(ID_tbl_TarafHesab,State,State_Pors) values(2,1,1),(3,1,1)");
            // Goods 1, 2 and 3 are آرد, نان and شیرینی.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala) values(N'آرد',101),(N'نان',102),(N'شیرینی',103)");
            using (var form = new frmDefineTargetForosh())
            {
                Assert.Empty(Company.Show(form));
                // a new row of the target grid, saved; then its number typed over and two goods lines typed, saved together
                var targets = form.Control<DataGridView>("dg");
                // The marketer column is captioned by name.
                Assert.Equal("بازاریاب", targets.Columns["ID_tbl_Bzy"].HeaderText);
                ((DataTable)targets.DataSource).Rows.Add(null, 1, 1L, "1405/01/01", "1405/06/31", 1);
                // The row added straight to the grid's table is saved with no lines.
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                // Marketer 1 is shown by name.
                Assert.Equal("رضا بازاریاب", targets["ID_tbl_Bzy", 0].FormattedValue);
                // The saved target's number is typed over to 11.
                BaseTablesTests.TypeCell(targets, 0, "NuTargetForosh", "11");
                // Each line's amount is left in edit, so the save that follows has to take the
                // last one.
                Line(form, "آرد", "5", "500000");
                Line(form, "نان", "7", "700000");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                // on the same opening: a second target typed into the grid's new row, its marketer picked by name, saved;
                // then chosen and a line typed for it, saved
                BaseTablesTests.TypeCell(targets, targets.NewRowIndex, "NuTargetForosh", "12");
                BaseTablesTests.TypeCell(targets, 1, "ID_tbl_Bzy", "سارا بازاریاب");
                BaseTablesTests.TypeCell(targets, 1, "Dt1TargetForosh", "1405/07/01");
                BaseTablesTests.TypeCell(targets, 1, "Dt2TargetForosh", "1405/12/29");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                // Choosing target 2 shows its lines, so the next line is added to it.
                BaseTablesTests.ClickCell(targets, 1, "NuTargetForosh");
                Line(form, "شیرینی", "3", "300000");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                // Target 2 holds one line: good 3, a quantity of 3, and 300,000.
                Assert.Equal(new object[] { 3L, 3m, 300000m }, Company.Read("select ID_tbl_Kala_Khedmat,Vz_TargetForosh,Mg_TargetForosh from tbl_Aglm_TargetForosh where ID_tbl_TargetForosh=2").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                // a line typed for each of the two targets, the other chosen by a click while the amount is still being edited, and one save:
                // the clicked grid takes the focus that the amount's editor had, so the keys typed next reach the screen
                BaseTablesTests.ClickCell(targets, 0, "NuTargetForosh");
                Line(form, "شیرینی", "1", "100000");
                // Before the click, the amount's editor holds the focus.
                Assert.True(form.Control<DataGridView>("dgAglam").EditingControl.Focused);
                // The click goes through MouseDown, as Click below does it, and not through
                // BaseTablesTests.ClickCell.
                Click(targets, 1, "NuTargetForosh");
                // The target grid now has the focus, taken from the amount's editor.
                Assert.True(targets.Focused);
                // This line goes to target 2, which the click chose.
                Line(form, "آرد", "2", "200000");
                // One save stores the pending lines of both targets.
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                BaseTablesTests.ClickCell(targets, 0, "NuTargetForosh");
                // Target 1 shows its three goods in the order they were typed.
                Assert.Equal(new object[] { "آرد", "نان", "شیرینی" }, Goods_Shown(form));
                BaseTablesTests.ClickCell(targets, 1, "NuTargetForosh");
                // Target 2 shows شیرینی, then the آرد just added.
                Assert.Equal(new object[] { "شیرینی", "آرد" }, Goods_Shown(form));
            }
            using (var form = new frmDefineTargetForosh())
            {
                Assert.Empty(Company.Show(form));
                var targets = form.Control<DataGridView>("dg");
                // Row 1 is Sara's target, shown by name after reopening.
                Assert.Equal("سارا بازاریاب", targets["ID_tbl_Bzy", 1].FormattedValue);
                // On opening, the first target's lines are shown.
                Assert.Equal(new object[] { "آرد", "نان", "شیرینی" }, Goods_Shown(form));
                // This line goes to target 1, the one shown.
                Line(form, "شیرینی", "3", "300000");
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                BaseTablesTests.ClickCell(targets, 1, "NuTargetForosh");
                // Target 2's lines are unchanged by the save on target 1.
                Assert.Equal(new object[] { "شیرینی", "آرد" }, Goods_Shown(form));
            }
            // each target's lines in the order typed: 11 (Reza) آرد, نان, شیرینی 1 and the reopened شیرینی 3; 12 (Sara) شیرینی 3, آرد 2
            Assert.Equal(new object[] { 11L, 1L, 1L, "tbl_Kala", 5m, 500000m, 11L, 1L, 2L, "tbl_Kala", 7m, 700000m, 11L, 1L, 3L, "tbl_Kala", 1m, 100000m, 11L, 1L, 3L, "tbl_Kala", 3m, 300000m,
                12L, 2L, 3L, "tbl_Kala", 3m, 300000m, 12L, 2L, 1L, "tbl_Kala", 2m, 200000m },
                Company.Read(@"select NuTargetForosh,ID_tbl_Bzy,ID_tbl_Kala_Khedmat,Type_Kala_Khedmat,Vz_TargetForosh,Mg_TargetForosh from tbl_TargetForosh
                inner join tbl_Aglm_TargetForosh on tbl_TargetForosh.ID_tbl_TargetForosh=tbl_Aglm_TargetForosh.ID_tbl_TargetForosh order by NuTargetForosh,ID_tbl_Aglm_TargetForosh").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }

        /// <summary>The goods of the shown target's lines, by name.</summary>
        private static object[] Goods_Shown(Form form)
        {
            var lines = form.Control<DataGridView>("dgAglam");
            // The grid's new-row placeholder is left out, so only real lines are counted.
            return lines.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ID_tbl_Kala_Khedmat"].FormattedValue).ToArray();
        }

        /// <summary>A goods line of the shown target typed into its grid's new row: the goods picked by name, quantity, amount (left in edit).</summary>
        private static void Line(Form form, string goods, string quantity, string amount)
        {
            var lines = form.Control<DataGridView>("dgAglam");
            // The new row's index is read before typing, since typing into it moves NewRowIndex
            // on.
            int row = lines.NewRowIndex;
            BaseTablesTests.TypeCell(lines, row, "ID_tbl_Kala_Khedmat", goods);
            BaseTablesTests.TypeCell(lines, row, "Vz_TargetForosh", quantity);
            lines.CurrentCell = lines["Mg_TargetForosh", row];
            // The amount is left in the editing control without being committed. The caller's
            // save, or a click elsewhere, has to take it.
            lines.BeginEdit(true);
            lines.EditingControl.Text = amount;
        }

        /// <summary>A click on a cell as Mono's grid takes it: the grid made the form's active control, then its MouseDown on the cell.</summary>
        internal static void Click(DataGridView grid, int row, string column)
        {
            // The grid is made the active control first, so the MouseDown that follows reaches a
            // grid that holds the focus.
            grid.FindForm().ActiveControl = grid;
            // The cell's display rectangle locates its centre for the MouseDown. Its width and
            // height are halved to find the point.
            var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
        }

        /// <summary>5 loaves of the project سفارش نانوایی sent to order production on the date, at 2 kilos of flour each, or at the kilos of each flour row given.</summary>
        private static List<string> SendOrder(string date, params string[] kilos)
        {
            // Id 0 opens a new order send.
            using (var form = new frmSend_Tld_Sofaresh(0))
            {
                Assert.Empty(Company.Show(form));
                // The product is chosen by the name نان and not by the picker's row order.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Kala_Product"), "OnDropDown", EventArgs.Empty), "انتخاب (f2)", value: "نان"));
                // The first project in the picker, the one the tests add.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Tld_Prj"), "OnDropDown", EventArgs.Empty), "انتخاب (f2)"));
                form.Type("txtDt_Begin", date);
                form.Type("txtTedad_Send_Tld_Sofaresh", "5");
                // The second tab holds the materials grid.
                form.Control<TabControl>("tabControl2").SelectedIndex = 1;
                var materials = form.Control<DataGridView>("dgMavad");
                // With no kilos given, one flour row of 2 kilos is added.
                foreach (var each in kilos.Length == 0 ? new[] { "2" } : kilos)
                {
                    // Each press adds a row at the end of the grid, and that row is then filled.
                    Assert.Empty(form.Press("btnAdd_Mavad"));
                    int row = materials.Rows.Count - 1;
                    materials.CurrentCell = materials["Name_Kala", row];
                    // A double click on column 1 of the new row opens the goods picker, and flour
                    // is chosen by name.
                    Assert.Single(Pick(form, () => Raise(materials, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))), "انتخاب (f2)", value: "آرد"));
                    materials["V_Asl", row].Value = each;
                    // The end-edit runs the row's handler for the typed kilos.
                    Raise(materials, "OnCellEndEdit", new DataGridViewCellEventArgs(materials.Columns["V_Asl"].Index, row));
                }
                // Returns the save's dialog texts, which are empty when the send is stored.
                return form.Press("btnSave");
            }
        }

        /// <summary>
        /// 5 loaves at 2 kilos of flour sent to order production on 1405/02/15: 10 of the 100 kilos out at 1,000 (10,000).
        /// 85 kilos sold on 1405/02/20 leave 5, so a send of 10 back-dated 1405/02/16 (90 on hand then) is refused on the year's stock.
        /// </summary>
        [Fact]
        public void An_order_production_send_is_saved_and_a_back_dated_one_is_refused_on_the_years_stock()
        {
            Goods();
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            // A send dated 1405/02/15 is stored with no dialog.
            Assert.Empty(SendOrder("1405/02/15"));
            // 5 loaves at 2 kilos take 10 kilos of flour at 1,000 each, 10,000 in all, out of
            // warehouse 1.
            Assert.Equal(new object[] { "1405/02/15", 5m, 1L, 1, 10m, 1000m, 10000m }, Company.Read(@"select Dt_Begin,Tedad_Send_Tld_Sofaresh,ID_tbl_Kala,ID_tbl_Anbar,Tedad,Fi_Sadere,Mablagh_Sadere
                from tbl_Send_Tld_Sofaresh inner join tbl_F_Aglm on ID_tbl_F=ID_tbl_Send_Tld_Sofaresh and Type_tbl_F=N'tbl_Send_Tld_Sofaresh'").Rows[0].ItemArray);
            WarehouseJobsTests.Sales_Accounts();
            // Flour is given a sale price of 1,500 so it can be sold.
            Company.Exec("update tbl_Kala set ID_tbl_A_P=1,Price_Forosh_Kala=1500,Price_Forosh_Kala_Farei=0,Price_Kharid_Kala_Farei=0,D_Ma_Kala=0,D_Av_Kala=0,MO_Az_FO_Kala=0,Fo_Payn_Kh_No=0 where ID_tbl_Kala=1");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
            // Selling 85 leaves 100 - 10 - 85 = 5 kilos in the year.
            Assert.Empty(WarehouseJobsTests.Sell("بازرگانی نوین", "1405/02/20", "آرد", "85"));
            // The refusal names the check over the whole year. 90 kilos on hand at 1405/02/16
            // would cover 10, but the year's 5 would not.
            Assert.Equal(new[] { " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine + " در حالت کلی " + Environment.NewLine
                + " .در ردیف 1 ناقص می باشد " + Environment.NewLine + " .و مواد مجوز موجودی منفی را ندارد " + Environment.NewLine }, SendOrder("1405/02/16"));
            // Only the first send is stored.
            Assert.Single(Company.Read("select * from tbl_Send_Tld_Sofaresh").Rows);
        }

        /// <summary>
        /// Two flour rows of 12 kilos a loaf for 5 loaves ask 60 kilos each, 120 in all, of the 100 in stock: each row alone
        /// is within stock, together they are 20 short, so the send is refused up to its date and nothing is saved.
        /// </summary>
        [Fact]
        public void An_order_send_of_two_rows_of_one_material_short_together_is_refused()
        {
            Goods();
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            // This refusal names the check up to the send's date. Each 60-kilo row fits in 100 on
            // its own, but together they are 20 short.
            Assert.Equal(new[] { " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine + " تا تاریخ ارسال به تولید جاری : 1405/02/15" + Environment.NewLine
                + " .در ردیف 1 ناقص می باشد " + Environment.NewLine + " .و مواد مجوز موجودی منفی را ندارد " + Environment.NewLine }, SendOrder("1405/02/15", "12", "12"));
            // Nothing is stored for the refused send.
            Assert.Empty(Company.Read("select * from tbl_Send_Tld_Sofaresh").Rows);
        }

        /// <summary>
        /// An order send with one stored attachment, reopened and saved twice: the send keeps that one attachment.
        /// </summary>
        [Fact]
        public void An_order_send_saved_twice_keeps_its_one_attachment()
        {
            Goods();
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            Assert.Empty(SendOrder("1405/02/15"));
            // One attachment is written directly against send 1.
            Company.Exec("insert into tbl_Files_F(Desc_Files_F,Extention_Files_F,Byte_Files_F,ID_tbl_F,Type_tbl_F) values(N'رسید',N'.pdf',@p0,1,N'tbl_Send_Tld_Sofaresh')", new byte[] { 1, 2 });
            using (var form = new frmSend_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                // Two saves one after the other, each with no dialog.
                Assert.Empty(form.Press("btnSave"));
                Assert.Empty(form.Press("btnSave"));
                // The label reports an edit, not a new send.
                Assert.Equal("ارسال به تولید سفارشی ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            // The send still has exactly its one attachment.
            Assert.Equal(new[] { "رسید" }, Company.Read("select Desc_Files_F from tbl_Files_F where ID_tbl_F=1 and Type_tbl_F=N'tbl_Send_Tld_Sofaresh'").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>
        /// A cost sheet of 300,000 and 200,000 with 45,000 of tax, for an order send that has no voucher yet: the send's new
        /// voucher debits the project 500,000 against the two cost lines. Moved to send 2, which has no voucher yet either,
        /// the sheet gives send 2 such a voucher and leaves send 1 no cost. Reopened, its 200,000 line deleted leaves send 2's
        /// cost 300,000.
        /// </summary>
        [Fact]
        public void A_cost_sheet_of_an_order_send_balances_the_sends_voucher_and_a_deleted_line_leaves_its_cost()
        {
            Goods();
            // The cost account 610110 and the credit account 210190 used on the cost sheet.
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Tafsir_Pazir) values(N'هزینه حمل',N'610110',3,0),(N'سایر بستانکاران',N'210190',3,0)");
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            // Send 1 has no voucher (ID_tbl_S1 0) and a cost of 0.
            Company.Exec(@"insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,ID_tbl_Tld_Prj,ID_tbl_Kala_Product,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Begin,Tedad_Send_Tld_Sofaresh,Mblg_Haz,ID_tbl_SalMaly,ID_tbl_Users)
                           values(1,1,2,0,1,N'1405/02/15',5,0,1,1)");
            using (var form = new frmHaz_Send_Tld_Sofaresh(0))
            {
                Assert.Empty(Company.Show(form));
                // The project picker's first row leads to send 1.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Project"), "OnDropDown", EventArgs.Empty), "انتخاب (Enter)"));
                form.Type("txtDt", "1405/02/20");
                var party = form.Control<DataGridView>("dgTarafHesab_Hazine");
                party.CurrentCell = party["Code_HsMt_S2_Bes", 0];
                // A double click on the credit cell opens the account picker, and 210190 is chosen
                // by value.
                Assert.Single(Pick(form, () => Raise(party, "OnCellDoubleClick", new DataGridViewCellEventArgs(party.CurrentCell.ColumnIndex, 0)), "انتخاب (Enter)", value: "210190"));
                var costs = form.Control<DataGridView>("dgHaz");
                foreach (string amount in new[] { "300000", "200000" })
                {
                    // Each cost gets its own row, which is then filled.
                    Assert.Empty(form.Press("btnAdd_Haz"));
                    int row = costs.Rows.Count - 1;
                    costs.CurrentCell = costs["Code_HsMt_S2_Bed", row];
                    // Each row is debited to 610110, chosen by value.
                    Assert.Single(Pick(form, () => Raise(costs, "OnCellDoubleClick", new DataGridViewCellEventArgs(costs.CurrentCell.ColumnIndex, row)), "انتخاب (Enter)", value: "610110"));
                    costs["Mblg_Bed", row].Value = amount;
                    // The end-edit takes the typed amount into the sheet.
                    Raise(costs, "OnCellEndEdit", new DataGridViewCellEventArgs(costs.Columns["Mblg_Bed"].Index, row));
                }
                form.Control<CheckBox>("chkMA").Checked = true;
                // With chkMA ticked, 110601 is chosen as the account for the 45,000.
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Hesab_MA"), "OnDropDown", EventArgs.Empty), "انتخاب (F2)", value: "110601"));
                form.Type("txtMA", "45000");
                // Leave is raised by hand so the box's handler takes the typed 45,000.
                Raise(form.Control<TextBox>("txtMA"), "OnLeave", EventArgs.Empty);
                Assert.Empty(form.Press("btnSave"));
            }
            // the project's debit is the costs alone; the tax stays on the cost sheet's own voucher
            Assert.Equal(new object[] { "110801", 500000m, 0m, "610110", 0m, 300000m, "610110", 0m, 200000m },
                Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Send_Tld_Sofaresh) order by ID_tbl_S2").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            // moved to send 2, which has no voucher yet: its new voucher debits the project 500,000 against the two cost lines
            Company.Exec(@"insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,ID_tbl_Tld_Prj,ID_tbl_Kala_Product,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Begin,Tedad_Send_Tld_Sofaresh,Mblg_Haz,ID_tbl_SalMaly,ID_tbl_Users)
                           values(2,1,2,0,1,N'1405/02/16',5,0,1,1)");
            // The saved sheet is reopened and the project picked again, and the next assert checks
            // that the pick lands on send 2.
            using (var form = new frmHaz_Send_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Project"), "OnDropDown", EventArgs.Empty), "انتخاب (Enter)"));
                Assert.Equal("2", form.Control<TextBox>("txtNumber_Send_Tld_Sofaresh").Text);
                Assert.Empty(form.Press("btnSave"));
            }
            // After the move, send 1 carries no cost and send 2 carries 500,000.
            Assert.Equal(new object[] { 0m, 500000m }, Company.Read("select Mblg_Haz from tbl_Send_Tld_Sofaresh order by Number_Send_Tld_Sofaresh").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new object[] { "110801", 500000m, 0m, "610110", 0m, 300000m, "610110", 0m, 200000m },
                Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Send_Tld_Sofaresh where Number_Send_Tld_Sofaresh=2) order by ID_tbl_S2").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            using (var form = new frmHaz_Send_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                var costs = form.Control<DataGridView>("dgHaz");
                // Row 1 is the 200,000 line.
                costs.CurrentCell = costs["Mblg_Bed", 1];
                // The delete asks first, and "بله" confirms it.
                Assert.Equal(new[] { "ردیف مورد نظر حذف می شود آیا مطمئن هستید" }, form.Press("btnDel_Haz", "بله"));
                Assert.Equal(1, costs.Rows.Count);
            }
            // Only the 300,000 line is left in send 2's cost.
            Assert.Equal(300000m, Company.Read("select Mblg_Haz from tbl_Send_Tld_Sofaresh where Number_Send_Tld_Sofaresh=2").Rows[0][0]);
        }

        /// <summary>
        /// A cost sheet of 300,000 for an order send, reopened, its line typed as 400,000 and the screen closed with
        /// "خیر" to saving the change: it closes, and the send's cost stays 300,000. So does a new sheet asked for with "خیر".
        /// </summary>
        [Fact]
        public void A_cost_sheet_closed_with_no_to_saving_keeps_its_stored_cost()
        {
            Goods();
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Tafsir_Pazir) values(N'هزینه حمل',N'610110',3,0),(N'سایر بستانکاران',N'210190',3,0)");
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            Company.Exec(@"insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,ID_tbl_Tld_Prj,ID_tbl_Kala_Product,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Begin,Tedad_Send_Tld_Sofaresh,Mblg_Haz,ID_tbl_SalMaly,ID_tbl_Users)
                           values(1,1,2,0,1,N'1405/02/15',5,0,1,1)");
            using (var form = new frmHaz_Send_Tld_Sofaresh(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Single(Pick(form, () => Raise(form.Control<ComboBox>("cmbName_Project"), "OnDropDown", EventArgs.Empty), "انتخاب (Enter)"));
                form.Type("txtDt", "1405/02/20");
                var party = form.Control<DataGridView>("dgTarafHesab_Hazine");
                party.CurrentCell = party["Code_HsMt_S2_Bes", 0];
                Assert.Single(Pick(form, () => Raise(party, "OnCellDoubleClick", new DataGridViewCellEventArgs(party.CurrentCell.ColumnIndex, 0)), "انتخاب (Enter)", value: "210190"));
                var costs = form.Control<DataGridView>("dgHaz");
                Assert.Empty(form.Press("btnAdd_Haz"));
                costs.CurrentCell = costs["Code_HsMt_S2_Bed", 0];
                Assert.Single(Pick(form, () => Raise(costs, "OnCellDoubleClick", new DataGridViewCellEventArgs(costs.CurrentCell.ColumnIndex, 0)), "انتخاب (Enter)", value: "610110"));
                costs["Mblg_Bed", 0].Value = "300000";
                Raise(costs, "OnCellEndEdit", new DataGridViewCellEventArgs(costs.Columns["Mblg_Bed"].Index, 0));
                // The save raises no dialog, and the 300,000 is stored on send 1.
                Assert.Empty(form.Press("btnSave"));
            }
            Assert.Equal(300000m, Company.Read("select Mblg_Haz from tbl_Send_Tld_Sofaresh").Rows[0][0]);
            using (var form = new frmHaz_Send_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                var costs = form.Control<DataGridView>("dgHaz");
                costs["Mblg_Bed", 0].Value = "400000";
                // The end-edit takes 400,000 into the grid only, without saving it.
                Raise(costs, "OnCellEndEdit", new DataGridViewCellEventArgs(costs.Columns["Mblg_Bed"].Index, 0));
                // Closing with an unsaved change asks whether to save it, and "خیر" is the answer.
                Assert.Equal(new[] { "آیا مایل هستید تغییرات ثبت گردد؟" }, Dialogs.Answer(form.Close, "خیر"));
                // The form closes even though the change was not saved.
                Assert.True(form.IsDisposed);
            }
            // The stored cost is still 300,000.
            Assert.Equal(300000m, Company.Read("select Mblg_Haz from tbl_Send_Tld_Sofaresh").Rows[0][0]);
            // the same change left for a new sheet with "خیر": the screen is cleared and the cost stays 300,000
            using (var form = new frmHaz_Send_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                var costs = form.Control<DataGridView>("dgHaz");
                costs["Mblg_Bed", 0].Value = "400000";
                Raise(costs, "OnCellEndEdit", new DataGridViewCellEventArgs(costs.Columns["Mblg_Bed"].Index, 0));
                // btnNew asks the same question, and "خیر" clears the screen without saving.
                Assert.Equal(new[] { "آیا مایل هستید تغییرات ثبت گردد؟" }, form.Press("btnNew", "خیر"));
                // The cost grid is empty after the clear.
                Assert.Equal(0, costs.Rows.Count);
            }
            // The stored cost is still 300,000.
            Assert.Equal(300000m, Company.Read("select Mblg_Haz from tbl_Send_Tld_Sofaresh").Rows[0][0]);
        }
    }
}
