/*
 * Drives the accounting screens end to end against a SQL Server company database. Each test seeds
 * rows with Company.Exec or types them into the screens, presses buttons with the message boxes
 * answered, and then reads the tables back to check what was stored. The constructor gives every
 * test the same chart of accounts, one party and one bank account. The helpers drive the grids and
 * modal dialogs as a user would, and Plain and Lines turn read rows into values that compare by
 * number. Screens read the static ClassLayer.GlobalVars (fiscal year, settings, subsystems), so
 * those must be set before a screen is constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Etelaate_Paye;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The accounting screens as frmMain opens them, on vouchers entered through frmSanad: the voucher
    /// list (frmSanad_List), the account transfer (frmTransfer_Sarfasl_Sanad), the bank reconciliation
    /// (frmMoghayerat), the profit-and-loss close (frmBastan_Hesab_Sod_Zyan), the opening voucher
    /// (frmAmaliyat_AvalDore), the year closing (frmBastan_SaleMaly), the cheques paid (frmPardakht_Chek) and received (frmDaryaft_Chek_New) and the
    /// group payment by cheques (frmPardakht1 with frmPardakht_Chek1).
    /// </summary>
    [Collection("SqlServer")]
    public class AccountingJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every [Fact], so this setup runs before each test. The
        /// shared SqlServerFixture comes from the "SqlServer" collection, and xUnit does not run
        /// tests of one collection in parallel. Tests may therefore change GlobalVars and the
        /// tables without racing each other.
        /// </summary>
        public AccountingJobsTests(SqlServerFixture server)
        {
            // Comes first: every Exec and Read below and in the tests goes through the company it
            // opens.
            Company.Open(server);
            // The screens read dtSubSystems from the static GlobalVars, so it is loaded before any
            // screen is shown. The inner join keeps only tbl_TK_Tld1 rows that have a matching
            // tbl_TK_Tld2 row, and it adds their Typp column.
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // The order matters: Account looks a parent up by its code at insert time, so each
            // parent (21, then 2102) must exist before its child (210224). A child added first
            // would get the parent id '0'.
            Account("21", "بدهی های جاری", "ترازنامه ای");
            Account("2102", "سایر حساب ها و اسناد پرداختنی", "بستانکار");
            Account("210224", "مالیات عملکرد پرداختنی", "بستانکار");
            Account("31", "حقوق صاحبان سهام", "ترازنامه ای");
            Account("3103", "سود و زیان انباشته", "بستانکار");
            // The detail flag (1) is set on 310302, whose nine-digit child 310302001 follows. The
            // profit-and-loss tests expect the profit line on 310302 with 310302001 as its detail
            // code.
            Account("310302", "سود و زیان انباشته", "بستانکار", 1);
            Account("310302001", "سود و زیان انباشته سال جاری", "بستانکار");
            Account("41", "درآمدها", "سود و زیانی");
            Account("4102", "سایر درآمدها", "بستانکار");
            Account("410206", "درآمد فروش اقساطی", "بستانکار");
            Account("51", "هزینه ها", "سود و زیانی");
            Account("5102", "هزینه های مالی", "بدهکار");
            Account("510201", "کارمزد بانکی", "بدهکار");
            Account("510202", "هزینه کارمزد اقساط", "بدهکار");
            // The 11 group comes after the 5x accounts. Order only counts between a parent and its
            // own children, not between groups.
            Account("11", "دارایی های جاری", "ترازنامه ای");
            Account("1101", "موجودی نقد و بانک", "بدهکار");
            // 110101 takes the detail flag; the bank account row inserted below hangs under it
            // with the detail code 110101001.
            Account("110101", "حساب های بانکی ریالی", "بدهکار", 1);
            Account("1103", "حساب ها و اسناد دریافتنی تجاری", "بدهکار");
            Account("110301", "بدهکاران تجاری", "بدهکار", 1);
            Account("110302", "اسناد دریافتنی تجاری", "بدهکار", 1);
            Account("110302001", "اسناد دریافتنی نزد صندوق", "بدهکار");
            Account("1107", "اسناد در جریان وصول", "بدهکار");
            Account("110701", "اسناد دریافتنی در جریان وصول", "بدهکار", 1);
            Account("110701001", "اسناد دریافتنی نزد بانک", "بدهکار");
            // 2101 comes after 21, which was added earlier, so its parent lookup finds that row.
            Account("2101", "حساب ها و اسناد پرداختنی تجاری", "بستانکار");
            Account("210102", "اسناد پرداختنی تجاری", "بستانکار", 1);
            Account("210102001", "اسناد پرداختنی", "بستانکار");
            // This party is the one the tests type as code 1001 and id 2. The receipts, cheques
            // and payments use those values as the pickers would hand them back.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
            // The bank account hangs under the chart row 110101 through @p0 (Id looks it up).
            // Alw_To_Mnus=1 lets it go negative; tests that expect a refusal set it to 0 first.
            // Its number and detail code (110101001) are the values PickBank and the cheque
            // screens use, and PickBank hands back its id as 1.
            Company.Exec(@"insert into tbl_Hesab(ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_TypeHesab,Date_Hesab,Number_Hesab,NameSaheb_Hesab,Alw_To_Mnus,is_Kartkhan_Hesab,
                Code_Hesab_Sarfasl_Tafsil_Hesab,Parent_ID_tbl_Sarfasl,Aval_Mnd,State,ID_tbl_Users) values(1,1,1,N'1405/01/01',N'ملی-7788',N'شرکت',1,0,N'110101001',@p0,0,1,1)", Id("110101"));
        }

        /// <summary>A chart row, unless the new company's chart has it already; its parent is the row of its code's prefix.</summary>
        private static void Account(string code, string name, string nature, int detailed = 0)
        {
            // The level comes from the code's length: 2 digits give level 1, 4 give 2, 6 give 3,
            // and any other length gives 4. For example "310302001" (9 digits) gives level 4.
            int level = code.Length == 2 ? 1 : code.Length == 4 ? 2 : code.Length == 6 ? 3 : 4;
            // A level-4 code's parent is its first six digits ("310302001" gives "310302"). Levels
            // 2 and 3 drop the last two digits ("2102" gives "21"), and level 1 has none. An empty
            // parent matches no row, so the insert's isnull stores '0'.
            string parent = level == 1 ? "" : code.Substring(0, level == 4 ? 6 : code.Length - 2);
            // An insert-select guarded by not exists, so calling it again with the same code adds
            // nothing. The parent's id is cast to nvarchar because it is stored as text in
            // Code_Parent_Sarfasl. The own code is the last three digits at level 4 and the last
            // two otherwise: "210224" gives "24" and "310302001" gives "001". Values bind to @p0
            // to @p6 in argument order.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl,Code_Self_Hesab_Sarfasl)
                select @p0,@p1,@p2,isnull((select cast(ID_tbl_Sarfasl as nvarchar(20)) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p3),N'0'),@p4,@p5,@p6
                where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code, level, parent, detailed, nature, code.Substring(code.Length - (level == 4 ? 3 : 2)));
        }

        /// <summary>
        /// Takes the first row, so a code missing from the chart throws instead of returning a
        /// default. Convert.ToInt64 makes the id a long, whatever the column's integer type, to
        /// match Plain's output in the asserts.
        /// </summary>
        private static long Id(string code) => Convert.ToInt64(Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0]);

        /// <summary>A two-line voucher typed into frmSanad (new frmSanad(0, "", "")) and saved: debit to the first account, credit to the second.</summary>
        private static void EnterVoucher(string date, string description, string debitCode, string creditCode, string amount)
        {
            // The first argument 0 opens an empty voucher. The year-closing test passes 2 instead,
            // to reopen the voucher with that id.
            using (var form = new frmSanad(0, "", ""))
            {
                // Showing the screen must raise no message box.
                Assert.Empty(Company.Show(form));
                form.Type("TDate_S1", date);
                form.Type("txtDesc_S1", description);
                // The lines grid is the first child of the DGS2 control. Typing goes to that
                // DataGridView directly.
                var grid = (DataGridView)form.Control<Control>("DGS2").Controls[0];
                // Only the debit line gets a description and an amount, both through TypeCell so
                // CellEndEdit runs. The credit line added by btnAdd_Row gets only its account, and
                // the save must still give exactly the one confirmation message.
                PickAccount(grid, 0, debitCode);
                Assert.Empty(TypeCell(grid, 0, "Desc_S2", description));
                Assert.Empty(TypeCell(grid, 0, "Bedehkar_S2", amount));
                Assert.Empty(form.Press("btnAdd_Row"));
                PickAccount(grid, 1, creditCode);
                // The asserted list holds a single text, so any extra message during the save
                // fails the test.
                Assert.Equal(new[] { ".سند ثبت گردید" }, form.Press("btnSave"));
            }
        }

        /// <summary>The account as the Moein picker hands it back into the line's code and name cells.</summary>
        private static void PickAccount(DataGridView grid, int row, string code)
        {
            // Sets the cell values without an edit, so no CellEndEdit runs for them, as when a
            // picker fills the cells.
            grid.Rows[row].Cells["Code_HsMt_S2"].Value = code;
            // The name is read from the chart so code and name agree. A code not in the chart
            // throws on Rows[0].
            grid.Rows[row].Cells["Name_HsMt_S2"].Value = Company.Read("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0];
        }

        /// <summary>Types into a grid cell as a user does: the cell is edited and left, so CellEndEdit runs.</summary>
        private static List<string> TypeCell(DataGridView grid, int row, string column, string text) => Dialogs.Answer(() =>
        {
            // The current cell is set first so that BeginEdit edits this cell.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // With true, the cell's text is selected, and the typed text below replaces it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // EndEdit commits the text and raises CellEndEdit. Any message box the handler shows
            // is answered and collected by Dialogs.Answer, and the caller asserts on that list.
            grid.EndEdit();
        });

        /// <summary>
        /// Reads a private instance field by reflection, such as a designer-made menu item or
        /// TabControl. A wrong name makes GetField return null, and the call then throws.
        /// </summary>
        private static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Makes row values compare by value: decimal becomes double, int and long become long, and
        /// anything else (strings, bools, DBNull) passes through. For example, a decimal(18,2)
        /// 400000.00 becomes 400000d, and an int id of 1 becomes 1L, matching the literals in the
        /// asserts.
        /// </summary>
        private static object[] Plain(DataRow row) => Array.ConvertAll(row.ItemArray, value =>
            value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value);

        /// <summary>
        /// Two vouchers in different months; the list is filtered first by date range and then by a
        /// text search, and each time the shown total must follow the rows found.
        /// </summary>
        [Fact]
        public void The_voucher_list_filters_by_date_and_by_a_line_and_shows_the_total_found()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            EnterVoucher("1405/03/20", "فروش اقساطی خرداد", "210224", "410206", "1400000");
            using (var form = new frmSanad_List())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<DataGridView>("DGS1");
                // Before any filter, both saved vouchers are in the grid's DataTable.
                Assert.Equal(2, ((DataTable)list.DataSource).Rows.Count);

                // Both dates are typed before the box is checked; checking chkDate applies the
                // filter, so the range must already be in place.
                form.Type("txtDate1", "1405/03/01");
                form.Type("txtDate2", "1405/03/31");
                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkDate").Checked = true));
                DataTable found = (DataTable)list.DataSource;
                Assert.Single(found.Rows);
                Assert.Equal("فروش اقساطی خرداد", found.Rows[0]["Desc_S1"]);
                // The label shows the found amount with thousands separators: 1400000 is shown as
                // "1,400,000".
                Assert.Equal("1,400,000", form.Control<Control>("lblTotal_Mablagh_Search").Text);

                // The date filter is turned off first, so the text search below runs over both
                // vouchers.
                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkDate").Checked = false));
                // Search field 7 with rdoShamel searches for the text anywhere in the field. The
                // text is the start of the first voucher's description only, so a single row from
                // the earlier month is expected.
                form.Control<ComboBox>("cmbSearch").SelectedIndex = 7;
                form.Control<RadioButton>("rdoShamel").Checked = true;
                form.Type("txtShamel", "کارمزد");
                Assert.Empty(form.Press("btnSearch"));
                found = (DataTable)list.DataSource;
                Assert.Single(found.Rows);
                Assert.Equal("1405/02/10", found.Rows[0]["Date_S1"]);
                Assert.Equal("400,000", form.Control<Control>("lblTotal_Mablagh_Search").Text);
            }
        }

        /// <summary>
        /// The bank account allows no negative balance here. The edited withdrawal must be checked
        /// against the balance without its own stored lines, or the edit would be refused.
        /// </summary>
        [Fact]
        public void A_voucher_that_drew_on_the_bank_is_edited_from_the_list_without_its_old_lines_counted_twice()
        {
            // the bank account allows no negative balance: 1,000,000 paid in, 600,000 drawn, 400,000 left
            Company.Exec("update tbl_Hesab set Alw_To_Mnus=0");
            // Like EnterVoucher, but no line description is typed. A line on 110101 also gets the
            // bank account as its detail through PickBank.
            void Enter(string date, string description, string debitCode, string creditCode, string amount)
            {
                using (var form = new frmSanad(0, "", ""))
                {
                    Assert.Empty(Company.Show(form));
                    form.Type("TDate_S1", date);
                    form.Type("txtDesc_S1", description);
                    var grid = (DataGridView)form.Control<Control>("DGS2").Controls[0];
                    PickAccount(grid, 0, debitCode);
                    if (debitCode == "110101") PickBank(grid, 0);
                    Assert.Empty(TypeCell(grid, 0, "Bedehkar_S2", amount));
                    Assert.Empty(form.Press("btnAdd_Row"));
                    PickAccount(grid, 1, creditCode);
                    if (creditCode == "110101") PickBank(grid, 1);
                    Assert.Equal(new[] { ".سند ثبت گردید" }, form.Press("btnSave"));
                }
            }
            // The deposit comes first so the bank's balance can carry the withdrawal.
            Enter("1405/02/10", "واریز به بانک", "110101", "410206", "1000000");
            Enter("1405/02/20", "برداشت از بانک", "510201", "110101", "600000");

            using (var list = new frmSanad_List())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("DGS1");
                // The row is found by its description because the list's order is not asserted.
                int withdrawal = grid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells["Desc_S1"].Value.ToString() == "برداشت از بانک").Index;
                // The double click opens the voucher screen. Single() then requires exactly one
                // open frmSanad.
                Assert.Empty(Dialogs.Answer(() => DoubleClick(grid, "Desc_S1", withdrawal)));
                using (var voucher = Application.OpenForms.OfType<frmSanad>().Single())
                {
                    // Only the voucher's description changes; its lines stay as saved.
                    voucher.Type("txtDesc_S1", "برداشت از بانک ملی");
                    // the new net on the bank (-600,000) less the stored net of the same lines (-600,000) leaves 400,000
                    Assert.Equal(new[] { ".سند ویرایش گردید" }, voucher.Press("btnSave"));
                }
            }
            Assert.Equal("برداشت از بانک ملی", Company.Read("select Desc_S1 from tbl_S1 where Date_S1=N'1405/02/20'").Rows[0][0]);
            // Ordered by id: the deposit line, then the withdrawal line. Each still holds its
            // amount once, so the edit replaced its lines rather than adding them again.
            DataTable bank = Company.Read("select Bedehkar_S2,Bestankar_S2 from tbl_S2 where Name_tbl_Self_Hesab_S2=N'tbl_Hesab' order by ID_tbl_S2");
            Assert.Equal(new object[] { 1000000d, 0d }, Plain(bank.Rows[0]));
            Assert.Equal(new object[] { 0d, 600000d }, Plain(bank.Rows[1]));
        }

        /// <summary>The bank account as the detail picker hands it back into the line's detail cells.</summary>
        private static void PickBank(DataGridView grid, int row)
        {
            // The four cells a detail picker fills for the bank account. The table name and id 1
            // point the line at the tbl_Hesab row added in the constructor.
            grid.Rows[row].Cells["Code_Hst_S2"].Value = "110101001";
            grid.Rows[row].Cells["Name_Hst_S2"].Value = "ملی-7788";
            grid.Rows[row].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Hesab";
            grid.Rows[row].Cells["ID_tbl_Self_Hesab_S2"].Value = "1";
        }

        /// <summary>
        /// The account transfer moves the saved fee line from 510201 to 510202. Before that, it is
        /// pressed once without a source account to get its refusal.
        /// </summary>
        [Fact]
        public void The_account_transfer_opens_with_a_valid_end_date_and_moves_the_lines_to_the_other_account()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            using (var form = new frmTransfer_Sarfasl_Sanad())
            {
                Assert.Empty(Company.Show(form));
                // The end date is read as the screen fills it on opening. ShamsiDate.Check_Date
                // must accept it, and the same date must appear on the detail tab.
                string end = form.Control<Control>("TDate2_Moein").Text;
                Assert.True(new ClassLayer.ShamsiDate().Check_Date(end), end);
                Assert.Equal(end, form.Control<Control>("TDate2_Tafsil").Text);
                // The date filter is turned on with a range that covers the voucher.
                form.Control<CheckBox>("chkDate_Moein").Checked = true;
                form.Type("TDate1_Moein", "1405/01/01");
                form.Type("TDate2_Moein", "1405/12/29");
                // The transfer is pressed before any account is given and gives only the refusal
                // about the source account.
                Assert.Equal(new[] { "حساب معین از، در قسمت انتقال معین نامعتبر می باشد" }, form.Press("btnTransfer_Moein"));
                // Each side needs its id, code and name. The ids come from the chart through Id,
                // as a picker would supply them.
                form.Type("txtAz_ID_Hesab_Sarfasl_Moein", Id("510201").ToString());
                form.Type("txtAz_Code_Hesab_Sarfasl_Moein", "510201");
                form.Type("cmbAz_Name_Hesab_Sarfasl_Moein", "کارمزد بانکی");
                form.Type("txtTo_ID_Hesab_Sarfasl_Moein", Id("510202").ToString());
                form.Type("txtTo_Code_Hesab_Sarfasl_Moein", "510202");
                form.Type("cmbTo_Name_Hesab_Sarfasl_Moein", "هزینه کارمزد اقساط");
                Assert.Equal(new[] { ".انتقال حساب معین با موفقیت انجام پذیرفت" }, form.Press("btnTransfer_Moein"));
            }
            // Only the debit line is read. Its ledger code, name and parent code (5102, shared by
            // both accounts) are now those of 510202, with the amount unchanged.
            DataTable line = Company.Read("select Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Bedehkar_S2 from tbl_S2 where Bedehkar_S2>0");
            Assert.Equal(new object[] { "510202", "هزینه کارمزد اقساط", "5102", 400000d }, Plain(line.Rows[0]));
        }

        /// <summary>
        /// The bank side (dg1) and the books side (dg2) each get one row, typed straight into the
        /// cells, and are saved under one header.
        /// </summary>
        [Fact]
        public void A_bank_reconciliation_opens_with_a_valid_end_date_and_its_two_sides_are_saved()
        {
            using (var form = new frmMoghayerat())
            {
                Assert.Empty(Company.Show(form));
                Assert.True(new ClassLayer.ShamsiDate().Check_Date(form.Control<Control>("txtDt2_Conflict").Text), form.Control<Control>("txtDt2_Conflict").Text);
                form.Type("txtDt1_Conflict", "1405/01/01");
                form.Type("txtDt2_Conflict", "1405/06/31");
                form.Type("txtDC_Conflict", "مغایرت شهریور");
                var bank = form.Control<DataGridView>("dg1");
                var books = form.Control<DataGridView>("dg2");
                // Each grid must hold a row before its cells can be set, so the add buttons are
                // pressed first.
                Assert.Empty(form.Press("btnAdd_Row1"));
                Assert.Empty(form.Press("btnAdd_Row2"));
                bank["N_Barge1", 0].Value = "5501";
                bank["Dt1", 0].Value = "1405/06/10";
                bank["Bed1", 0].Value = "750000";
                books["N_Barge2", 0].Value = "5501";
                books["Dt2", 0].Value = "1405/06/10";
                books["Nsd2", 0].Value = "12";
                books["Bes2", 0].Value = "750000";
                Assert.Equal(new[] { ".مغایرت بانکی با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable header = Company.Read("select N_Conflict,DC_Conflict,Dt1_Conflict,Dt2_Conflict,ID_tbl_SalMaly from tbl_Conflict");
            // The first reconciliation is numbered 1 and saved under fiscal year 1 with the typed
            // range and description.
            Assert.Equal(new object[] { 1L, "مغایرت شهریور", "1405/01/01", "1405/06/31", 1L }, Plain(header.Rows[0]));
            // Ordered by Type_Conflict: Conflict1 is the bank grid's line and Conflict2 the books
            // grid's. The bank line had no Nsd typed and is stored with an empty string; each
            // side's empty amount is stored as 0.
            DataTable lines = Company.Read("select Type_Conflict,N_Barge,Dt,Nsd,Bed,Bes from tbl_Aglm_Conflict order by Type_Conflict");
            Assert.Equal(new object[] { "Conflict1", "5501", "1405/06/10", "", 750000d, 0d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "Conflict2", "5501", "1405/06/10", "12", 0d, 750000d }, Plain(lines.Rows[1]));
        }

        /// <summary>
        /// Income 410206 holds a 1,400,000 credit and expense 510201 a 400,000 debit. Closing
        /// reverses both and puts the 1,000,000 difference on 310302 with its detail 310302001.
        /// </summary>
        [Fact]
        public void The_profit_and_loss_close_makes_a_voucher_of_the_balances_and_reopens_it()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            EnterVoucher("1405/03/20", "فروش اقساطی خرداد", "210224", "410206", "1400000");
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                // The grid lists the two profit-and-loss accounts with a balance. 210224 is a
                // balance-sheet account and its two lines cancel.
                Assert.Equal(2, form.Control<DataGridView>("dg").Rows.Count);
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("سند ثبت گردید.", form.Control<Control>("LState").Text);
            }
            DataTable lines = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                inner join tbl_S1 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 where Type_ES1=N'Bastan_HesabHaye_Sod_Zyany' order by Code_HsMt_S2");
            // Three lines, ordered by code. 410206 is debited 1,400,000, 510201 credited 400,000,
            // and 310302 credited 1,400,000 - 400,000 = 1,000,000.
            Assert.Equal(3, lines.Rows.Count);
            Assert.Equal(new object[] { "310302", "310302001", 0d, 1000000d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "410206", "", 1400000d, 0d }, Plain(lines.Rows[1]));
            Assert.Equal(new object[] { "510201", "", 0d, 400000d }, Plain(lines.Rows[2]));
            // the voucher's total is one side of it: 1,400,000 debit against 400,000 + 1,000,000 credit
            Assert.Equal(1400000d, Convert.ToDouble(Company.Read("select J_S1 from tbl_S1 where Type_ES1=N'Bastan_HesabHaye_Sod_Zyany'").Rows[0][0]));
            // Opened again after the close, the screen reports the close already made, shows the
            // user who made it, and keeps btnSave disabled. The close is made once per year.
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("عملیات بستن حساب های سود و زیانی صورت گرفته است.", form.Control<Control>("LState").Text);
                Assert.Equal("admin", form.Control<Control>("txtUsername").Text);
                Assert.False(form.Control<Button>("btnSave").Enabled);
            }
        }

        /// <summary>
        /// Only the 400,000 fee is booked, so the close gives a loss: 510201 credited 400,000 and
        /// 310302 debited 400,000. The test checks that opening and closing the ledger picker keeps
        /// the detail account.
        /// </summary>
        [Fact]
        public void The_profit_account_keeps_its_detail_account_when_its_ledger_picker_is_closed_unchanged()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                // the ledger cell of the proposed row (310302 with its detail 310302001) double-clicked and its picker closed unchanged
                Assert.Empty(InDialog<EvlaLix.Search_Select.frmSearch_Select_Moein>(() => DoubleClick(form.Control<DataGridView>("dg2"), "Code_Moein_Hesab_Sod", 0),
                    picker => picker.Press("btnBack")));
                // Saved after the picker was closed with btnBack and nothing picked.
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("سند ثبت گردید.", form.Control<Control>("LState").Text);
            }
            // the profit line stays on the detail account 310302001 (400,000 debit), by its code and by its row
            Assert.Equal(new object[] { "310302001", "tbl_Sarfasl", Id("310302001"), 400000d }, Plain(Company.Read(@"select Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2
                from tbl_S2 where Created_By_Tb_N_S2=N'Bastan_HesabHaye_Sod_Zyany' and Code_HsMt_S2=N'310302'").Rows[0]));
        }

        /// <summary>
        /// The close runs with the tax voucher checked: a 1,000,000 profit is typed with 250,000
        /// tax, and two vouchers must be saved.
        /// </summary>
        [Fact]
        public void The_profit_and_loss_close_with_its_income_tax_voucher_saves_both_vouchers()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            EnterVoucher("1405/03/20", "فروش اقساطی خرداد", "210224", "410206", "1400000");
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                // The box is checked before the two amounts are typed.
                form.Control<CheckBox>("chkSabat_Sanad_Malyat_Amalkardi").Checked = true;
                form.Type("txtMbg_Sod_Zyan", "1000000");
                form.Type("txtMablagh_Malyat_Amlakardi", "250000");
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("سند ثبت گردید.", form.Control<Control>("LState").Text);
            }
            // after the two vouchers (2 and 3) and the close (4), the tax voucher is number 5, of 250,000
            Assert.Equal(new object[] { 5L, 250000d }, Plain(Company.Read("select Number_S1,J_S1 from tbl_S1 where Type_S1=N'مالیات بر عملکرد سود و زیان'").Rows[0]));
            // The tax voucher's two lines, ordered by code. 210224 is credited 250,000 and 310302
            // debited 250,000 on its detail 310302001. Each line points at its own chart row by
            // table name and id.
            DataTable lines = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                inner join tbl_S1 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 where Type_S1=N'مالیات بر عملکرد سود و زیان' order by Code_HsMt_S2");
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(new object[] { "210224", "", "tbl_Sarfasl", Id("210224"), 0d, 250000d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "310302", "310302001", "tbl_Sarfasl", Id("310302001"), 250000d, 0d }, Plain(lines.Rows[1]));
        }

        /// <summary>
        /// An opening voucher of 900,000 and its two lines are seeded directly. Deleting it from
        /// its screen must remove both tables' rows and leave a log entry.
        /// </summary>
        [Fact]
        public void The_opening_voucher_is_deleted_with_its_lines()
        {
            // ID_tbl_S1 is given explicitly as 1 so the two lines below can point at it.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,N'1405/01/01',N'ثبت از بابت سند افتتاحیه',N'Eftetahye',N'موقت',900000,1,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly) values(1,N'210224',N'tbl_Sarfasl',900000,0,1),
                (1,N'310302',N'tbl_Sarfasl',0,900000,1)");
            using (var form = new frmAmaliyat_AvalDore())
            {
                Assert.Empty(Company.Show(form));
                // The delete button is enabled only because an opening voucher exists.
                Assert.True(form.Control<Button>("btnDel").Enabled);
                // Press answers the one message with the reply given; with that reply the delete
                // goes ahead and the button is disabled after it.
                Assert.Equal(new[] { "سند افتتاحیه حذف می شود، آیا مطمئن هستید؟" }, form.Press("btnDel", "بله"));
                Assert.False(form.Control<Button>("btnDel").Enabled);
            }
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S2").Rows.Count);
            // The log entry keeps the deleted voucher's total. The text, with its two spaces
            // before the colon, must match exactly.
            Assert.Contains("جمع سند  : 900000", Company.Read("select Log_Description from tbl_Log").Rows[0][0].ToString());
        }
        /// <summary>The fiscal year picked in frmMain's year box: the globals its change sets.</summary>
        private static void Year(string title)
        {
            // The year's row is read by title; an unknown title throws on Rows[0].
            DataRow year = Company.Read("select * from tbl_SalMaly where Title_SalMaly=@p0", title).Rows[0];
            // The four globals that screens read on opening. Call this before constructing a
            // screen, since a screen already open keeps the year it started with.
            ClassLayer.GlobalVars.Global_Title_SalMaly = title;
            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly = Convert.ToInt32(year["ID_tbl_SalMaly"]);
            ClassLayer.GlobalVars.Global_BeginDate_SalMaly = year["BeginDate_SalMaly"].ToString();
            ClassLayer.GlobalVars.Global_EndDate_SalMaly = year["EndDate_SalMaly"].ToString();
        }

        /// <summary>A fiscal year saved from its screen with the title, and the dates where given (else those it proposes).</summary>
        private static void SaveYear(string title, params string[] dates)
        {
            // Argument 0 opens the screen for a new year.
            using (var form = new EvlaLix.Settings.frmSal_Maly(0))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtTitle_SalMaly", title);
                // Without dates, the fields keep what the screen proposed. With dates, both a
                // begin and an end are needed: one date alone throws on dates[1].
                if (dates.Length > 0)
                {
                    form.Type("txtBeginDate_SalMaly", dates[0]);
                    form.Type("txtEndDate_SalMaly", dates[1]);
                }
                Assert.Empty(form.Press("btnSave"));
            }
        }

        /// <summary>
        /// Each row becomes one space-joined string. Decimals are formatted without decimals, so
        /// 150.0000 is shown as "150", and a row (1, 1, 10, 150.00, 2) gives "1 1 10 150 2". The
        /// "0" format rounds any fraction.
        /// </summary>
        private static string[] Lines(string query, params object[] values) => Company.Read(query, values).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal d ? d.ToString("0") : v.ToString()))).ToArray();

        [Fact]
        public void A_new_year_after_one_ending_before_a_leap_year_is_saved_with_the_dates_the_form_proposes()
        {
            // the years run to 1407/12/29; the next, 1408, is a leap year (its Esfand has 30 days)
            Company.Exec(@"insert into tbl_SalMaly(Title_SalMaly,BeginDate_SalMaly,EndDate_SalMaly,ID_tbl_SalMaly_Set_To_Start_Software,ID_tbl_Users)
                values(N'1406',N'1406/01/01',N'1406/12/29',0,1),(N'1407',N'1407/01/01',N'1407/12/29',0,1)");
            // frmMain is shown around the save, and it is hidden and disposed in finally so a
            // failing assert does not leave it open for the next test.
            var main = new frmMain();
            try
            {
                Company.Show(main);
                // No dates are given, so the year is saved with the begin and end the screen
                // proposes after 1407.
                SaveYear("1408");
            }
            finally { main.Hide(); main.Dispose(); }
            // the day after 1407/12/29 to the day before 1409/01/01: 6 x 31 + 5 x 30 + 30 = 366 days, 365 days apart
            Assert.Equal(new[] { "1408/01/01 1408/12/30" }, Lines("select BeginDate_SalMaly,EndDate_SalMaly from tbl_SalMaly where Title_SalMaly=N'1408'"));
        }

        /// <summary>
        /// Year 1406 is added and then deleted from the year list while 1405 stays active. Its
        /// opening stock row must go with it, and 1405's must stay.
        /// </summary>
        [Fact]
        public void The_latest_year_deleted_from_the_list_takes_its_goods_figures_and_leaves_the_active_years()
        {
            var main = new frmMain();
            try
            {
                Company.Show(main);
                SaveYear("1406", "1406/01/01", "1406/12/29");
                // back in 1405, the active year; a good's opening of 20 in each year
                Year("1405");
                // The same good and warehouse get an opening of 20 in year 1 and year 2. Only the
                // year-2 row should disappear.
                Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,ID_tbl_SalMaly) values(1,1,20,900,1),(1,1,20,900,2)");
                using (var list = new EvlaLix.Settings.frmList_SalMaly())
                {
                    Assert.Empty(Company.Show(list));
                    // Row 1 of the year list is the one deleted, and the confirmation is answered
                    // with the reply given.
                    Assert.Equal(new[] { "سال مالی مورد نظر حذف می شود آیا مطمئن هستید" },
                        Dialogs.Answer(() => BaseTablesTests.ClickCell(list.Control<DataGridView>("dg"), 1, "clmDel"), "بله"));
                }
            }
            finally { main.Hide(); main.Dispose(); }
            // Only 1405 is left.
            Assert.Equal(new[] { "1405" }, Lines("select Title_SalMaly from tbl_SalMaly"));
            // Only year 1's opening row is left.
            Assert.Equal(new[] { "1 20" }, Lines("select ID_tbl_SalMaly,Avl_Td_Kala from tbl_TF_Kala"));
        }

        [Fact]
        public void The_year_is_closed_and_the_next_year_opens_with_its_balances_and_stock_apart_from_the_old_years_vouchers()
        {
            // 1405: ten screws bought at 100 into warehouse 1 on credit (voucher 1, made permanent) and ten at 200 into warehouse 2 (invoice 2,
            // no voucher), costed on one running average over both (20 at 150, 3,000), the cost rebuilt to the year's end
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=1");
            // Settings are reread into GlobalVars.dtSettings after the update, because screens
            // read the loaded table rather than tbl_Settings.
            ClassLayer.GlobalVars.dtSettings = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // Both warehouses post to the same stock account 110501.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501'),(N'انبار فروشگاه',N'2',N'110501')");
            // The good is kept in warehouses "1-2" and may not go below zero.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus) values(N'پیچ',101,N'1-2',0)");
            // Invoice 1 is tied to voucher 1 (added below) and invoice 2 to none (ID_tbl_S1 0).
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_S1,ID_tbl_SalMaly) values(1,N'1405/02/12',2,1,1)");
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_S1,ID_tbl_SalMaly) values(2,N'1405/02/20',2,0,1)");
            // The running average after both lines: (10 × 100 + 10 × 200) / 20 = 150, and 20 × 150
            // = 3,000, as the second line's Mnd columns hold.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,Fi_Ba_Haz,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                values(1,1,10,100,10,100,1000,1,N'tbl_F_Kh',1),(1,2,10,200,20,150,3000,2,N'tbl_F_Kh',1)");
            // Voucher id 1 carries the number 2 and is permanent. Its two lines debit stock to
            // warehouse 1 and credit the creditors account to party id 2.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,2,N'1405/02/12',N'خرید پیچ',N'Sayer',N'دائم',1000,1,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsGt_S2,Code_HsKt_S2,Code_HsMt_S2,Name_HsMt_S2,Code_Hst_S2,Name_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(1,N'11',N'1105',N'110501',N'موجودی کالا',N'1',N'انبار مرکزی',N'tbl_Anbar',1,1000,0,1),(1,N'21',N'2101',N'210101',N'بستانکاران تجاری',N'1001',N'بازرگانی نوین',N'tbl_TarafHesab',2,0,1000,1)");
            // The cost rebuild's range covers the whole of year 1.
            Company.Exec("insert into tbl_ReC_Bah(Begin_Date,End_Date,ID_tbl_SalMaly) values(N'1405/01/01',N'1405/12/29',1)");
            // a cash receipt of 700 from بازرگانی نوین and a cash payment of 300 to پخش آهن, each id 1 of 1405, with no voucher
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش آهن',1002)");
            Company.Exec("insert into tbl_Sandog(Name_Sandog,Alw_To_Mnus,Code_Hesab_Sarfasl_Moein_Sandog,Code_Hesab_Sarfasl_Tafsil_Sandog,Aval_Mnd,State) values(N'صندوق فروشگاه',1,N'110103',N'110103001',0,1)");
            // The receipt (700 from party 2) and the payment below (300 to party 3) have id 1 and
            // no voucher. They must survive 1406's own id-1 receipt and payment being deleted
            // later.
            Company.Exec(@"insert into tbl_DA(ID_tbl_DA,ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,ID_tbl_Arz,Dt_DA,ID_tbl_Sandog,M_to_S,J_DA,Use_AvalD,C_B_frm,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,2,N'Typ_DA_MSH',N'110301',0,N'1405/03/01',1,700,700,0,N'BG_D',0,1,1)");
            Company.Exec(@"insert into tbl_PA(ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Code_HsMt_S2_PA,ID_tbl_Arz,Date_PA,ID_tbl_Sandog,M_Frm_S,J_PA,Use_AvalD,C_B_frm,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,3,N'Typ_PA_TA',N'210101',0,N'1405/03/05',1,300,300,0,N'BG_P',0,1,1)");
            var main = new frmMain();
            try
            {
                Company.Show(main);
                // Year 1406 is saved with explicit dates while frmMain is shown; closing 1405
                // needs a following year.
                SaveYear("1406", "1406/01/01", "1406/12/29");
            }
            finally { main.Hide(); main.Dispose(); }
            // The close runs in 1405, so Year is set before the screen is built.
            Year("1405");
            using (var form = new frmBastan_SaleMaly())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtDesc_S1_Ekhtetamye", "اختتامیه 1405");
                // The close is confirmed with the reply given.
                Assert.Equal(new[] { "عملیات بستن سال مالی انجام می شود، آیا مطمئن هستید؟" }, form.Press("btnBastan", "بله"));
            }
            // From here on the screens run in 1406.
            Year("1406");
            using (var form = new frmBastan_SaleMaly())
            {
                Assert.Empty(Company.Show(form));
                // Pressed before its description is typed, the create gives only the message about
                // the missing description, and no voucher of year 2 is made.
                Assert.Equal(new[] { " توضیحات سند افتتاحیه وارد نشده است " }, form.Press("btnCreate_Sanad_Eftetahye", "بله"));
                Assert.Empty(Company.Read("select * from tbl_S1 where ID_tbl_SalMaly=2").Rows);
                form.Type("txtDesc_S1_Eftetahye", "افتتاحیه 1406");
                Assert.Equal(new[] { "سند افتتاحیه سال مالی صادر می شود، آیا مطمئن هستید؟" }, form.Press("btnCreate_Sanad_Eftetahye", "بله"));
                // The opening voucher is deleted right after being created. With it go year 2's
                // vouchers and every tbl_TF_Kala row, checked on the next two lines.
                Assert.Equal(new[] { "سند افتتاحیه سال مالی جاری حذف می شود، آیا مطمئن هستید؟" }, form.Press("btnDel_Sanad_Eftetahye", "بله"));
                Assert.Empty(Company.Read("select * from tbl_S1 where ID_tbl_SalMaly=2").Rows);
                Assert.Empty(Company.Read("select * from tbl_TF_Kala").Rows);
                // Created again after the delete, it must succeed and report that on LState. The
                // assertions below check this second opening.
                Assert.Equal(new[] { "سند افتتاحیه سال مالی صادر می شود، آیا مطمئن هستید؟" }, form.Press("btnCreate_Sanad_Eftetahye", "بله"));
                Assert.Equal("سند افتتاحیه با موفقیت صادر گردید.", form.Control<Control>("LState").Text);
            }
            // the closing voucher's lines the other way round, numbered 1 in 1406 (voucher 2 of its own sequence, as 1405's closing voucher is)
            Assert.Equal(new[] { "2 1 2 210101 0 1000", "2 1 2 110501 1000 0" }, Lines(@"select tbl_S1.ID_tbl_S1,Number_S1,tbl_S1.ID_tbl_SalMaly,Code_HsMt_S2,Bedehkar_S2,Bestankar_S2
                from tbl_S1 inner join tbl_S2 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1 and tbl_S2.ID_tbl_SalMaly=tbl_S1.ID_tbl_SalMaly where Type_ES1=N'Eftetahye' order by ID_tbl_S2"));
            // the closing voucher's total is one side of it (1,000 debit against 1,000 credit), and the opening voucher takes it over
            Assert.Equal(new[] { "1 Ekhtetamye 1000", "2 Eftetahye 1000" }, Lines("select ID_tbl_SalMaly,Type_ES1,J_S1 from tbl_S1 where Type_ES1 in (N'Ekhtetamye',N'Eftetahye') order by ID_tbl_SalMaly"));
            // each warehouse carried at the goods' last running cost over both: 10 at 150 and 10 at 150, 3,000 in all
            Assert.Equal(new[] { "1 1 10 150 2", "1 2 10 150 2" }, Lines("select ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,ID_tbl_SalMaly from tbl_TF_Kala order by ID_tbl_Anbar"));
            // The stock procedure gives 10 for these arguments in year 2, the quantity each
            // warehouse's opening row holds.
            Assert.Equal(10d, Convert.ToDouble(ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 1, 1, 2, "One_To_Date", "@frmFactor_Forosh").Rows[0]["Mnd_Kala"]));
            // each year lists its own vouchers with their own lines' totals, and reopens a voucher with its own lines
            using (var form = new frmSanad_List())
            {
                Assert.Empty(Company.Show(form));
                // 1406's list holds only its opening voucher: id 2, number 1, debit total 1,000.
                // 1405's vouchers with the same ids are not listed.
                Assert.Equal(new[] { "2 1 1000" }, ((DataTable)form.Control<DataGridView>("DGS1").DataSource).Rows.Cast<DataRow>()
                    .Select(r => r["ID_tbl_S1"] + " " + r["Number_S1"] + " " + Convert.ToDouble(r["J_Bedehkar"])).ToArray());
            }
            // Voucher id 2 exists in both years. Reopened in 1406, it must show only its own 2
            // lines; the grid's new-row line is not counted.
            using (var form = new frmSanad(2, "frmSanad_List", ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2, ((DataGridView)form.Control<Control>("DGS2").Controls[0]).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
            // 1406's stocktaking counts warehouse 2's opening stock, its first sale from warehouse 2 is costed at the goods' whole opening
            // (20 at 3,000 / 20 = 150: 3 cost 450, 17 left worth 2,550) and the second at the first's running row (2 cost 300, 15 left
            // worth 2,250), and the cost-of-goods screen opens with it (the sales accounts set, screws sold at 200 a unit)
            foreach (var kind in new[] { "F_D", "Mal_F_D", "AV_F_D", "Tkh_F_D", "Jayeze_F_D", "Bah_F_D" })
                Company.Exec("update tbl_Settings set Cd_Moen_" + kind + "=@p0,Name_tbl_Hesab_" + kind + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + kind + "=@p1",
                    kind == "Bah_F_D" ? "710101" : "610101", Id(kind == "Bah_F_D" ? "710101" : "610101"));
            // The sale price is 200 a unit; the other price, discount and margin fields are
            // cleared to 0.
            Company.Exec("update tbl_Kala set ID_tbl_A_P=2,Price_Forosh_Kala=200,Price_Forosh_Kala_Farei=0,Price_Kharid_Kala_Farei=0,D_Ma_Kala=0,D_Av_Kala=0,MO_Az_FO_Kala=0,Fo_Payn_Kh_No=0");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // Factor 1 between the same unit on both sides, so a sold quantity counts as is.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1)");
            // Without a count, Count only reads warehouse 2's stock: its opening 10.
            Assert.Equal("10", Count(null));
            Assert.Empty(WarehouseJobsTests.Sell("بازرگانی نوین", "1406/02/12", "پیچ", "3"));
            // The stock read before the count is 10 - 3 = 7, and the count saved is also 7.
            Assert.Equal("7", Count("7"));
            // The stocktaking row stores the system stock and the counted figure: both 7.
            Assert.Equal(new[] { "7 7" }, Lines("select Mnd_Kala_In_Sys,Sh1 from tbl_F_Aglm_Anb_G"));
            Assert.Equal("20 150 3000 3 450 17 2550", Cost());
            Assert.Empty(WarehouseJobsTests.Sell("بازرگانی نوین", "1406/02/12", "پیچ", "2"));
            // The two sale lines' running rows: 20 - 3 = 17 at 150 (2,550), then 17 - 2 = 15 at
            // 150 (2,250).
            Assert.Equal(new[] { "17 150 2550", "15 150 2250" }, Lines("select Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_FF' order by ID_tbl_F_Aglm"));
            // Each sale's cost voucher debits 710101 and credits stock 110501 with its cost: 3 ×
            // 150 = 450, then 2 × 150 = 300.
            Assert.Equal(new[] { "710101 450 0", "110501 0 450", "710101 300 0", "110501 0 300" }, Lines(@"select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                where Created_By_Tb_N_S2=N'tbl_FF' and Code_HsMt_S2 in (N'710101',N'110501') order by ID_tbl_S2"));
            // Back in 1405, the list must show its own two vouchers. They are ordered by number
            // because the grid's order is not asserted.
            Year("1405");
            using (var form = new frmSanad_List())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "1 2 1000", "2 3 1000" }, ((DataTable)form.Control<DataGridView>("DGS1").DataSource).Rows.Cast<DataRow>()
                    .OrderBy(r => r["Number_S1"]).Select(r => r["ID_tbl_S1"] + " " + r["Number_S1"] + " " + Convert.ToDouble(r["J_Bedehkar"])).ToArray());
            }
            // 1406's first receipt (500) and payment (200) are ids 1 too: each reopens from its list as itself, saves unchanged, prints alone and is deleted alone
            Year("1406");
            // 1406's first receipt, of 500, gets id 1 like 1405's.
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTarafHesab", "بازرگانی نوین");
                form.Type("txtCode_TarafHesab", "1001");
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtDate_DA", "1406/01/15");
                form.Type("TDate_Daryaft_Be_Sandog", "1406/01/15");
                // The amount is typed inside Dialogs.Answer because typing it may raise a message
                // box, and the list must stay empty.
                Assert.Empty(Dialogs.Answer(() => form.Type("T_Mablag_to_S", "500")));
                Assert.Empty(form.Press("btnSave"));
            }
            using (var form = new frmPardakht(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                // Payment type index 1 is picked inside Dialogs.Answer because the change may
                // raise a message box.
                Assert.Empty(Dialogs.Answer(() => form.Control<ComboBox>("cmbType_Pardakht").SelectedIndex = 1));
                form.Type("cmbTaraf_Hesab", "پخش آهن");
                form.Type("txtCode_TarafHesab", "1002");
                form.Type("txtID_tbl_TarafHesab", "3");
                form.Type("txtDate_PA", "1406/01/20");
                form.Type("TDate_Pardakht_Be_Sandog", "1406/01/20");
                Assert.Empty(Dialogs.Answer(() => form.Type("T_Mablag_From_S", "200")));
                Assert.Empty(form.Press("btnSave"));
            }
            // 1406's receipt and payment reopen, print and are deleted; both have id 1.
            Reopen<frmList_Daryaft, frmDaryaft>("ID_tbl_DA", "txtDate_DA", "T_J_DA", "Dt_DA", "J_DA", "1406/01/15 500", "برگه دریافت جاری به همراه سند مربوطه حذف خواهد شد ، آیا مطمئن هستید؟");
            Reopen<frmList_Pardakht, frmPardakht>("ID_tbl_PA", "txtDate_PA", "T_J_PA", "Date_PA", "J_PA", "1406/01/20 200", "برگه پرداخت جاری به همراه سند مربوطه حذف خواهد شد ، آیا مطمئن هستید؟");
            // Deleting 1406's id-1 receipt and payment left 1405's rows with the same ids in
            // place.
            Assert.Equal(new[] { "1 1 700" }, Lines("select ID_tbl_DA,ID_tbl_SalMaly,J_DA from tbl_DA"));
            Assert.Equal(new[] { "1 1 300" }, Lines("select ID_tbl_PA,ID_tbl_SalMaly,J_PA from tbl_PA"));
            Year("1405");
            // With no delete text, 1405's receipt and payment are only reopened and printed.
            Reopen<frmList_Daryaft, frmDaryaft>("ID_tbl_DA", "txtDate_DA", "T_J_DA", "Dt_DA", "J_DA", "1405/03/01 700", null);
            Reopen<frmList_Pardakht, frmPardakht>("ID_tbl_PA", "txtDate_PA", "T_J_PA", "Date_PA", "J_PA", "1405/03/05 300", null);
            // In 1405: no opening stock and no sales, so the closing stock is 20 worth 3,000 from
            // the two purchases.
            Assert.Equal("0 0 0 0 0 20 3000", Cost());
        }

        /// <summary>
        /// The year's first receipt or payment double-clicked in its list: its date and total on the screen and in each print layout's
        /// rows (menu items p1 to p4); given the delete question, it is saved unchanged first and deleted after.
        /// </summary>
        private static void Reopen<TList, TForm>(string id, string date, string total, string dateColumn, string totalColumn, string expected, string delete)
            where TList : Form, new() where TForm : Form
        {
            // TList needs a parameterless constructor; the form the double click opens is found
            // among the open forms.
            using (var list = new TList())
            {
                Assert.Empty(Company.Show(list));
                // The first row is double-clicked on its id column, and any message box raised is
                // answered.
                Assert.Empty(Dialogs.Answer(() => DoubleClick(list.Control<DataGridView>("dg"), id, 0)));
                using (var form = Application.OpenForms.OfType<TForm>().Single())
                {
                    // The screen's date and total, joined by a space, must read as expected, e.g.
                    // "1406/01/15 500".
                    Assert.Equal(expected, form.Control<Control>(date).Text + " " + form.Control<Control>(total).Text);
                    // Only before a delete is the reopened form saved unchanged; the save must
                    // raise no message.
                    if (delete != null) Assert.Empty(form.Press("btnSave"));
                    // Each print layout p1 to p4 is clicked through its private menu field.
                    // ReportTests.Print returns the report's tables, and there must be a single
                    // one. Its rows must read exactly the expected line, with the total converted
                    // to double so 500.00 prints as "500".
                    foreach (string item in new[] { "p1", "p2", "p3", "p4" })
                        Assert.Equal(new[] { expected }, ReportTests.Print(() => Field<ToolStripMenuItem>(form, item).PerformClick()).Single().Rows.Cast<DataRow>()
                            .Select(r => r[dateColumn] + " " + Convert.ToDouble(r[totalColumn])));
                    // The delete is confirmed with the reply given and must show only the given
                    // message.
                    if (delete != null) Assert.Equal(new[] { delete }, form.Press("btnDel", "بله"));
                }
            }
        }

        /// <summary>The screws' stock on the stocktaking screen (warehouse 2, picked); with a count, the count tagged, typed and saved.</summary>
        private static string Count(string counted)
        {
            // Argument 0 opens an empty stocktaking.
            using (var form = new EvlaLix.Anbar_Gardany.frmAnbar_Gardany(0))
            {
                Assert.Empty(Company.Show(form));
                // Index 1 picks warehouse 2.
                form.Control<ComboBox>("cmbAnbar").SelectedIndex = 1;
                var grid = form.Control<DataGridView>("dg");
                // The first row's stock is parsed as decimal and formatted without decimals, so
                // "10.0000" reads as "10".
                string stock = decimal.Parse(grid.Rows[0].Cells["Mnd_Kala"].Value.ToString()).ToString("0");
                if (counted != null)
                {
                    form.Type("txtDt", "1406/03/01");
                    form.Type("cmbTaraf_Hesab", "بازرگانی نوین");
                    form.Type("txtID_tbl_TarafHesab", "2");
                    // btnTag is pressed after the date and party are filled and before the count
                    // is put into Sh1.
                    Assert.Empty(form.Press("btnTag"));
                    grid.Rows[0].Cells["Sh1"].Value = counted;
                    Assert.Empty(form.Press("btnSave"));
                }
                // Returns the stock read before the count was saved, not the counted figure.
                return stock;
            }
        }

        /// <summary>The screws' row of the cost-of-goods screen: opening quantity, unit cost and value, sold and its cost, closing quantity and value.</summary>
        private static string Cost()
        {
            using (var form = new EvlaLix.Anbar_Gardany.frmBahaye_Tamam_Shode())
            {
                Assert.Empty(Company.Show(form));
                // The first row is the screws', the only good with movements.
                var row = form.Control<DataGridView>("dg").Rows[0];
                // Each of the seven cells is parsed as decimal and formatted without decimals,
                // then joined with spaces in the order listed.
                return string.Join(" ", new[] { "Avl_Td_Kala", "Avl_Fi_Kala", "Avl_Mablagh", "Forosh", "Bahaye_Tamam_Shode", "Mojodi_Payan", "Mablagh_Mojodi_Payan" }
                    .Select(c => decimal.Parse(row.Cells[c].Value.ToString()).ToString("0")));
            }
        }

        /// <summary>Opens a modal screen by the action and, once it shows, fills and saves it (the message boxes it opens are answered).</summary>
        private static List<string> InDialog<T>(Action open, Action<T> fill) where T : Form
        {
            // The messages answered inside fill are collected here and returned.
            var texts = new List<string>();
            // A WinForms timer, because open() does not return while the dialog is shown modally.
            // Its Tick still fires on the UI thread inside the dialog's message loop, and that is
            // where fill runs.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Waits for a dialog of type T that is visible and has its handle; until then
                    // each Tick does nothing.
                    foreach (Form f in Application.OpenForms)
                        if (f is T dialog && dialog.Visible && dialog.IsHandleCreated)
                        {
                            // Stopped before fill runs. Message boxes opened inside fill pump
                            // messages, and a second Tick must not start fill again.
                            timer.Stop();
                            texts.AddRange(Dialogs.Answer(() => fill(dialog)));
                            if (!dialog.IsDisposed && dialog.Visible) dialog.Close(); // a refused save leaves it open: the test fails, it does not wait
                            return;
                        }
                };
                // Started before open() because open() blocks until the dialog closes. If open
                // shows no T, open returns, the timer is disposed, and the list stays empty.
                timer.Start();
                open();
            }
            return texts;
        }

        /// <summary>
        /// Two blank leaves of the bank account's cheque book are seeded. The second is picked, and
        /// the paid cheque must take that leaf and mark only it used.
        /// </summary>
        [Fact]
        public void A_cheque_is_paid_from_a_blank_leaf_of_the_bank_account()
        {
            // Both leaves belong to the range 3001-3002 of account id 1 and are unused (Used_N_Ch
            // 0).
            Company.Exec("insert into tbl_D_Ch(S_Shoro,S_Payan,N_Ch,Used_N_Ch,ID_tbl_Hesab) values(3001,3002,3001,0,1),(3001,3002,3002,0,1)");
            // the cheque part as frmPardakht opens it for a supplier's payment
            using (var form = new frmPardakht_Chek(0, 0, 1, "Typ_PA_TA", "tbl_TarafHesab", "1405/02/20", 1, false, "frmPardakht"))
            {
                Assert.Empty(Company.Show(form));
                var leaves = form.Control<DataGridView>("DGBlank_Chek");
                // The leaves are listed in number order: 3001, then 3002.
                Assert.Equal(new[] { "3001", "3002" }, new[] { leaves["N_Ch_DGBlank_Chek", 0].Value.ToString(), leaves["N_Ch_DGBlank_Chek", 1].Value.ToString() });
                Assert.Equal("ملی-7788", leaves["Number_Hesab_DGBlank_Chek", 1].Value);
                // Making the second leaf's cell current fills the cheque number from it.
                Assert.Empty(Dialogs.Answer(() => leaves.CurrentCell = leaves["N_Ch_DGBlank_Chek", 1]));
                Assert.Equal("3002", form.Control<Control>("TN_Chek").Text);
                form.Type("TMablagh_Chek", "1200000");
                form.Type("TDate_Saresid_Chek", "1405/03/15");
                Assert.Empty(form.Press("btnSave"));
            }
            DataTable cheque = Company.Read("select ID_tbl_TarafHesab,M_P_Ch,Dt_S_P_Ch,ID_tbl_D_Ch,ID_tbl_PA,L_rdoPersian_V_P_Ch from tbl_P_Ch");
            // The cheque is tied to party 1, given to the constructor, and to leaf id 2 (3002).
            // Its ID_tbl_PA is still 0: no payment has been saved.
            Assert.Equal(new object[] { 1L, 1200000d, "1405/03/15", 2L, 0L, "پاس نشده" }, Plain(cheque.Rows[0]));
            // Only the picked leaf 3002 is now used.
            Assert.Equal(new object[] { false, true }, Array.ConvertAll(Company.Read("select Used_N_Ch from tbl_D_Ch order by N_Ch").Select(), row => row[0]));
            // Its first status row is the not-cleared one, on detail account 210102001.
            Assert.Equal(new object[] { "rdoPas_Nashode", "210102001" }, Company.Read("select rdoEnglish_V_P_Ch,Code_Hesab_Sarfasl_Tafsil_V_P_Ch from tbl_V_P_Ch").Rows[0].ItemArray);
        }

        /// <summary>
        /// A cheque is added to a receipt through its dialog and saved with it, then reopened as
        /// from the received-cheque list and cleared into the bank account.
        /// </summary>
        [Fact]
        public void A_received_cheque_is_saved_with_its_receipt_and_cleared_into_the_bank()
        {
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTarafHesab", "بازرگانی نوین");
                form.Type("txtCode_TarafHesab", "1001");
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtDate_DA", "1405/02/15");
                // The dialog is filled and saved inside InDialog while btnAdd_Daryaft_Konandegan's
                // modal call is running; no message may come from it.
                Assert.Empty(InDialog<frmDaryaft_Chek_New>(() => form.Control<Button>("btnAdd_Daryaft_Chek").PerformClick(), cheque =>
                {
                    cheque.Type("TShomare_Chek", "884411");
                    cheque.Type("TMablagh_Chek", "2500000");
                    cheque.Type("TPN", "1");
                    cheque.Type("TDate_Daryaft_Chek", "1405/02/15");
                    cheque.Type("TDate_Saresid_Chek", "1405/04/01");
                    cheque.Press("btnSave");
                }));
                Assert.Equal(1, form.Control<DataGridView>("DGChek").Rows.Count);
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(" برگه دریافت به شماره 1 ذخیره گردید.", form.Control<Label>("LState").Text);
            }
            // The cheque is stored with receipt 1, marked final, and still not cleared.
            Assert.Equal(new object[] { "884411", 2500000d, 1L, true, "پاس نشده" },
                Plain(Company.Read("select Shomare_Chek,Mablagh_Chek,ID_tbl_DA,Is_Final_Reg,L_rdoPersian_V_Ch from tbl_Daryaft_Chek").Rows[0]));

            // cleared from the received-cheque list (frmChek) into the bank account
            using (var form = new frmDaryaft_Chek_New(1, 1, "Typ_DA_MSH", "Typ_DA_MSH", "1405/02/15", 1, 1, false, "frmChek"))
            {
                Assert.Empty(Company.Show(form));
                // Picking the cleared state inside Dialogs.Answer, since the change may raise a
                // message box.
                Assert.Empty(Dialogs.Answer(() => form.Control<RadioButton>("rdoPas_Shode").Checked = true));
                // The receiving account is the bank's, by name and detail code, as in the
                // constructor's tbl_Hesab row.
                form.Type("cmbName_Hesab_Daryaft_Konande", "ملی-7788");
                form.Type("TCode_Hesab_Daryaft_Konande", "110101001");
                form.Type("txtDate_Sabt_Sanad", "1405/04/01");
                Assert.Empty(form.Press("btnSave"));
            }
            Assert.Equal("پاس شده", Company.Read("select L_rdoPersian_V_Ch from tbl_Daryaft_Chek").Rows[0][0]);
            // The clearing voucher's lines are the ones created from tbl_V_Ch, in id order.
            DataTable lines = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Code_HsKt_S2,Code_HsGt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                where Created_By_Tb_N_S2=N'tbl_V_Ch' order by ID_tbl_S2");
            Assert.Equal(2, lines.Rows.Count);
            // The bank 110101/110101001 is debited 2,500,000, and the receivable 110302/110302001
            // credited the same. Each line carries its chart parents (1101 or 1103, then 11).
            Assert.Equal(new object[] { "110101", "110101001", "1101", "11", 2500000d, 0d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "110302", "110302001", "1103", "11", 0d, 2500000d }, Plain(lines.Rows[1]));
        }

        [Fact]
        public void A_cleared_status_with_a_final_voucher_stays_on_the_received_cheque_when_its_delete_is_refused()
        {
            // Runs the previous test as setup: a cleared cheque with its clearing voucher.
            A_received_cheque_is_saved_with_its_receipt_and_cleared_into_the_bank();
            // The clearing voucher is made permanent, so deleting the cleared status must be
            // refused.
            Company.Exec("update tbl_S1 set Vazyat_S1=N'دائم' where ID_tbl_S1 in (select ID_tbl_S1 from tbl_V_Ch where rdoEnglish_V_Ch=N'rdoPas_Shode')");
            using (var form = new frmDaryaft_Chek_New(1, 1, "Typ_DA_MSH", "Typ_DA_MSH", "1405/02/15", 1, 1, false, "frmChek"))
            {
                Assert.Empty(Company.Show(form));
                var history = form.Control<DataGridView>("DGSabege_Chek");
                Assert.Equal(new[] { "ردیف مورد نظر به همراه سند مربوطه حذف می شود، آیا مطمئن هستید؟", ".سند وضعیت چک انتخاب شده قطعی شده است، امکان حذف وجود ندارد" },
                    Dialogs.Answer(() =>
                {
                    // Row 1 of the history is the cleared status. OnCellClick is protected, so it
                    // is invoked by reflection with that cell made current first.
                    history.CurrentCell = history["clmDel", 1];
                    // Two messages in order: the delete question, answered with the reply given,
                    // and then the refusal.
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(history, new object[] { new DataGridViewCellEventArgs(history.Columns["clmDel"].Index, 1) });
                }, "بله"));
                // Saving after the refusal must keep the cleared status.
                form.Type("txtDate_Sabt_Sanad", "1405/04/01");
                Assert.Empty(form.Press("btnSave"));
            }
            Assert.Equal("پاس شده", Company.Read("select L_rdoPersian_V_Ch from tbl_Daryaft_Chek").Rows[0][0]);
            // Both status rows, not cleared and cleared, are still there.
            Assert.Equal(2, Company.Read("select * from tbl_V_Ch").Rows.Count);
        }

        /// <summary>
        /// The party's cheque limit is 1,000,000. Its earlier 1,200,000 cheque is cleared, and the
        /// test expects a new 400,000 cheque to be taken.
        /// </summary>
        [Fact]
        public void A_received_cheque_within_the_party_cheque_limit_is_taken_when_its_earlier_cheque_was_cleared()
        {
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Snd_TarafHesab=1000000 where Code_TarafHesab=1001");
            // The earlier receipt, of 1,200,000 all by cheque, is seeded with its cheque and a
            // cleared status row.
            Company.Exec("insert into tbl_DA(ID_tbl_DA,ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,Dt_DA,J_DA_Ch,J_DA,ID_tbl_SalMaly) values(1,2,N'Typ_DA_MSH',N'110301',N'1405/02/01',1200000,1200000,1)");
            Company.Exec(@"insert into tbl_Daryaft_Chek(ID_tbl_TarafHesab,Shomare_Chek,Mablagh_Chek,Dt_D_Chek,Dt_S_Chek,Number_Hesab_Chek,PN,ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_DA,L_rdoPersian_V_Ch,Is_Final_Reg,ID_tbl_SalMaly,ID_tbl_Users)
                values(2,N'770001',1200000,N'1405/02/01',N'1405/03/01',N'4455',1,1,1,1,N'پاس شده',1,1,1)");
            Company.Exec(@"insert into tbl_V_Ch(ID_tbl_Daryaft_Chek,Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,rdoEnglish_V_Ch,rdoPersian_V_Ch,Code_Hesab_Sarfasl_Tafsil_Kh_Chek,ID_tbl_Users)
                values(1,N'110701001',N'rdoPas_Shode',N'پاس شده',N'110101001',1)");
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTarafHesab", "بازرگانی نوین");
                form.Type("txtCode_TarafHesab", "1001");
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtDate_DA", "1405/02/15");
                Assert.Empty(InDialog<frmDaryaft_Chek_New>(() => form.Control<Button>("btnAdd_Daryaft_Chek").PerformClick(), cheque =>
                {
                    cheque.Type("TShomare_Chek", "770002");
                    cheque.Type("TMablagh_Chek", "400000");
                    cheque.Type("TNumber_Hesab_Chek", "4455");
                    cheque.Type("TPN", "1");
                    cheque.Type("TDate_Daryaft_Chek", "1405/02/15");
                    cheque.Type("TDate_Saresid_Chek", "1405/04/01");
                    cheque.Press("btnSave");
                }));
                // The new cheque is in the receipt's grid, and the row is stored with 400,000.
                Assert.Equal(1, form.Control<DataGridView>("DGChek").Rows.Count);
            }
            Assert.Equal(400000d, Convert.ToDouble(Company.Read("select Mablagh_Chek from tbl_Daryaft_Chek where Shomare_Chek=N'770002'").Rows[0][0]));
        }

        /// <summary>
        /// One uncleared 600,000 cheque of the party is seeded and reopened for editing from its
        /// receipt.
        /// </summary>
        [Fact]
        public void A_received_cheque_raised_on_editing_above_the_party_cheque_limit_is_refused()
        {
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Snd_TarafHesab=1000000 where Code_TarafHesab=1001");
            Company.Exec("insert into tbl_DA(ID_tbl_DA,ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,Dt_DA,J_DA_Ch,J_DA,ID_tbl_SalMaly) values(1,2,N'Typ_DA_MSH',N'110301',N'1405/02/01',600000,600000,1)");
            Company.Exec(@"insert into tbl_Daryaft_Chek(ID_tbl_TarafHesab,Shomare_Chek,Mablagh_Chek,Dt_D_Chek,Dt_S_Chek,Number_Hesab_Chek,PN,ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_DA,L_rdoPersian_V_Ch,Is_Final_Reg,ID_tbl_SalMaly,ID_tbl_Users)
                values(2,N'770001',600000,N'1405/02/01',N'1405/03/01',N'4455',1,1,1,1,N'پاس نشده',1,1,1)");
            Company.Exec(@"insert into tbl_V_Ch(ID_tbl_Daryaft_Chek,Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,rdoEnglish_V_Ch,rdoPersian_V_Ch,ID_tbl_Users)
                values(1,N'110302001',N'rdoPas_Nashode',N'پاس نشده',1)");
            // the 600,000 cheque raised to 1,500,000 is above the party's limit of 1,000,000
            using (var form = new frmDaryaft_Chek_New(1, 2, "Typ_DA_MSH", "Typ_DA_MSH", "1405/02/01", 1, 1, false, "frmDaryaft"))
            {
                Assert.Empty(Company.Show(form));
                // Raised to 1,500,000, above the 1,000,000 limit.
                form.Type("TMablagh_Chek", "1500000");
                Assert.Equal(new[] { "مبلغ دریافتی از کاربر با چک، بیشتر از سقف تعیین شده برای اعتبار اسنادی طرف حساب می باشد" }, form.Press("btnSave"));
            }
            // The refused edit left the stored amount at 600,000.
            Assert.Equal(600000d, Convert.ToDouble(Company.Read("select Mablagh_Chek from tbl_Daryaft_Chek").Rows[0][0]));
        }

        /// <summary>A double click on the grid's cell, as the user gives it.</summary>
        private static void DoubleClick(DataGridView grid, string column, int row)
        {
            // The current cell is set first so that handlers reading CurrentCell see the clicked
            // cell.
            grid.CurrentCell = grid[column, row];
            // OnCellDoubleClick is protected, so it is invoked by reflection. It raises
            // CellDoubleClick with the column's index and the row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>A saved group payment of 3,000,000 to the party by cheque 5001, with its voucher.</summary>
        private static void SavedChequePayment()
        {
            // Leaf 5001 of the range 5001-5005 is seeded as already used.
            Company.Exec("insert into tbl_D_Ch(S_Shoro,S_Payan,N_Ch,Used_N_Ch,ID_tbl_Hesab) values(5001,5005,5001,1,1)");
            // Voucher id 1 (number 2): the party debited 3,000,000 and cheques payable credited
            // the same.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly) values(1,2,N'1405/09/20',N'Sayer',N'موقت',3000000,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(1,N'210101',N'1001',3000000,0,1),(1,N'210102',N'210102001',0,3000000,1)");
            // Payment 1 is all by cheque: J_PA_Chek 3,000,000, no withdrawal (J_PA_H 0), and tied
            // to voucher 1.
            Company.Exec(@"insert into tbl_PA1(N_PA1,Date_PA,ID_tbl_Sandog,M_Frm_S,J_PA_Chek,J_PA_H,J_PA,Use_AvalD,C_B_frm,ID_tbl_S1,Trans_Frm_Old_PA,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'1405/09/20',0,0,3000000,0,3000000,0,N'BG_P',1,0,1,1)");
            // One payee row for party 1001 with the whole 3,000,000; its id is looked up rather
            // than assumed.
            Company.Exec(@"insert into tbl_Riz_PA1(Code_HsMt_Riz_PA1,Code_Hst_Riz_PA1,Name_tbl_Self_Hesab_Riz_PA1,ID_tbl_Self_Hesab_Riz_PA1,Mbg,ID_tbl_PA1)
                select N'210101',N'1001',N'tbl_TarafHesab',ID_tbl_TarafHesab,3000000,1 from tbl_TarafHesab where Code_TarafHesab=1001");
            // The cheque is on leaf id 1, belongs to payment 1, is final, not cleared, and by user
            // 1.
            Company.Exec(@"insert into tbl_P_Ch1(M_P_Ch,Dt_P_P_Ch,Dt_S_P_Ch,Desc_P_Ch,ID_tbl_D_Ch,ID_tbl_PA1,L_rdoPersian_V_P_Ch,Is_Final_Reg,Trans_Frm_Old_PCh,ID_tbl_SalMaly,ID_tbl_Users)
                values(3000000,N'1405/09/20',N'1405/10/30',N'',1,1,N'پاس نشده',1,0,1,1)");
            // Its single status row, not cleared, points at voucher 1.
            Company.Exec(@"insert into tbl_V_P_Ch1(ID_tbl_P_Ch1,Code_Hesab_Sarfasl_Tafsil_V_P_Ch,Code_Hesab_Sarfasl_Moein_V_P_Ch,rdoEnglish_V_P_Ch,rdoPersian_V_P_Ch,Dat_V_P_Ch,Tim_V_P_Ch,ID_tbl_Users,Use_AvalD_V_P_Ch,Trans_Frm_Old,ID_tbl_S1)
                values(1,N'210102001',N'210102',N'rdoPas_Nashode',N'پاس نشده',N'1405/09/20',N'10:00:00',1,0,0,1)");
        }

        /// <summary>The party on the payee row (its creditor account 210101 and the party as the pickers hand them back) and the amount typed.</summary>
        private static List<string> PayParty(frmPardakht1 payment, string amount)
        {
            // The pickers' cells are set directly. Only the amount is typed, so CellEndEdit runs
            // for it alone.
            var payees = payment.Control<DataGridView>("dgDaryaft_Konandegan");
            payees["Code_HsMt_Riz_PA1", 0].Value = "210101";
            payees["Name_HsMt_Riz_PA1", 0].Value = "بستانکاران تجاری";
            payees["Code_Hst_Riz_PA1", 0].Value = "1001";
            payees["Name_Hst_Riz_PA1", 0].Value = "بازرگانی نوین";
            payees["Name_tbl_Self_Hesab_Riz_PA1", 0].Value = "tbl_TarafHesab";
            // The party's id is read from tbl_TarafHesab and stored as text, as the picker would
            // leave it.
            payees["ID_tbl_Self_Hesab_Riz_PA1", 0].Value = Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab=1001").Rows[0][0].ToString();
            return TypeCell(payees, 0, "Mbg", amount);
        }

        /// <summary>A cheque added to the group payment (btnAdd_Pardakht_Chek): the first blank leaf picked, its amount and due date typed and saved.</summary>
        private static List<string> AddCheque(frmPardakht1 payment, string amount, string due) =>
            InDialog<frmPardakht_Chek1>(() => payment.Control<Button>("btnAdd_Pardakht_Chek").PerformClick(), cheque =>
            {
                // The first blank leaf listed is picked. Once 5001 is used, the next call picks
                // 5002.
                var leaves = cheque.Control<DataGridView>("DGBlank_Chek");
                leaves.CurrentCell = leaves["N_Ch_DGBlank_Chek", 0];
                cheque.Type("TMablagh_Chek", amount);
                cheque.Type("TDate_Saresid_Chek", due);
                cheque.Press("btnSave");
            });

        /// <summary>
        /// A cheque book of five leaves is entered, a save without an amount is refused, and then a
        /// payment of 5,000,000 by two cheques is saved and reopened from its list.
        /// </summary>
        [Fact]
        public void A_group_payment_by_two_cheques_of_the_cheque_book_is_saved_with_its_voucher_and_reopens_from_its_list()
        {
            // the cheque book 5001-5005 of the bank account, entered on frmChek (itmPardakht_Chek1)
            using (var book = new frmChek("Pardakht_Chek1"))
            {
                Assert.Empty(Company.Show(book));
                // The tab is set to 0 and its handler invoked directly. Setting SelectedIndex to
                // the index it already holds raises no SelectedIndexChanged.
                Field<TabControl>(book, "tabControl2").SelectedIndex = 0;
                Assert.Empty(Dialogs.Answer(() => book.GetType().GetMethod("tabControl2_SelectedIndexChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(book, new object[] { null, EventArgs.Empty })));
                book.Type("TSerial_Shoro", "5001");
                book.Type("TSerial_Payan", "5005");
                Assert.Empty(book.Press("btnSave_DasteChek"));
            }
            // the cheque dialog as the payment opens it: a leaf picked and no amount typed
            using (var cheque = new frmPardakht_Chek1(0, 0, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                var leaves = cheque.Control<DataGridView>("DGBlank_Chek");
                // All five leaves are listed as blank, in number order.
                Assert.Equal(new[] { "5001", "5002", "5003", "5004", "5005" }, leaves.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["N_Ch_DGBlank_Chek"].Value)));
                Assert.Empty(Dialogs.Answer(() => leaves.CurrentCell = leaves["N_Ch_DGBlank_Chek", 0]));
                Assert.Equal("5001", cheque.Control<Control>("TN_Chek").Text);
                // With a leaf picked but no amount, the save gives only the required-fields
                // message.
                Assert.Equal(new[] { ".قسمت های ستاره دار را تکمیل نمایید" }, cheque.Press("btnSave"));
            }
            // The refused save stored no cheque.
            Assert.Equal(0, Company.Read("select * from tbl_P_Ch1").Rows.Count);

            // 5,000,000 to the party (its creditor account 210101 and the party as the pickers hand them back) by two cheques
            using (var payment = new frmPardakht1(0, 0, ""))
            {
                Assert.Empty(Company.Show(payment));
                payment.Type("txtDate_PA", "1405/09/20");
                // btnAdd_Daryaft_Konandegan adds the payee row that PayParty fills at index 0.
                Assert.Empty(payment.Press("btnAdd_Daryaft_Konandegan"));
                Assert.Empty(PayParty(payment, "5000000"));
                // The two cheques add up to the payee's amount: 3,000,000 + 2,000,000 = 5,000,000.
                Assert.Empty(AddCheque(payment, "3000000", "1405/10/30"));
                Assert.Empty(AddCheque(payment, "2000000", "1405/11/30"));
                Assert.Equal(2, payment.Control<DataGridView>("DGChek").Rows.Count);
                Assert.Empty(payment.Press("btnSave"));
                // The payment is numbered 1.
                Assert.Equal(" برگه پرداخت گروهی به شماره 1 ذخیره گردید.", payment.Control<Label>("LState").Text);
            }
            DataTable cheques = Company.Read(@"select N_Ch,M_P_Ch,Dt_S_P_Ch,L_rdoPersian_V_P_Ch,ID_tbl_PA1 from tbl_P_Ch1
                inner join tbl_D_Ch on tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch order by N_Ch");
            Assert.Equal(2, cheques.Rows.Count);
            Assert.Equal(new object[] { 5001L, 3000000d, "1405/10/30", "پاس نشده", 1L }, Plain(cheques.Rows[0]));
            Assert.Equal(new object[] { 5002L, 2000000d, "1405/11/30", "پاس نشده", 1L }, Plain(cheques.Rows[1]));
            // Leaves 5001 and 5002 are marked used, and the other three stay blank.
            Assert.Equal(new object[] { true, true, false, false, false }, Array.ConvertAll(Company.Read("select Used_N_Ch from tbl_D_Ch order by N_Ch").Select(), row => row[0]));
            // the voucher: the party debited with the payment, the cheques payable credited with each cheque
            DataTable lines = Company.Read("select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 order by ID_tbl_S2");
            // Three lines: the party debited with the whole payment, then one credit to cheques
            // payable for each cheque.
            Assert.Equal(3, lines.Rows.Count);
            Assert.Equal(new object[] { "210101", "1001", 5000000d, 0d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "210102", "210102001", 0d, 3000000d }, Plain(lines.Rows[1]));
            Assert.Equal(new object[] { "210102", "210102001", 0d, 2000000d }, Plain(lines.Rows[2]));

            // listed on itmList_Pardakht1 and reopened with a double click
            using (var list = new frmList_Pardakht1())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dg");
                Assert.Equal(1, grid.Rows.Count);
                // Double-clicking the number column of the first row opens the saved payment.
                Assert.Empty(Dialogs.Answer(() => DoubleClick(grid, "N_PA1", 0)));
                using (var payment = Application.OpenForms.OfType<frmPardakht1>().Single())
                {
                    var rows = payment.Control<DataGridView>("DGChek");
                    Assert.Equal(2, rows.Rows.Count);
                    // The cheques come back in the order saved, each with its number, amount and
                    // due date.
                    Assert.Equal(new object[] { "5001", 3000000d, "1405/10/30", "5002", 2000000d, "1405/11/30" }, new object[] {
                        rows["N_Ch", 0].Value, Convert.ToDouble(rows["M_P_Ch", 0].Value), rows["Dt_S_P_Ch", 0].Value,
                        rows["N_Ch", 1].Value, Convert.ToDouble(rows["M_P_Ch", 1].Value), rows["Dt_S_P_Ch", 1].Value });
                    Assert.Equal(1, payment.Control<DataGridView>("dgDaryaft_Konandegan").Rows.Count);
                }
            }
        }

        /// <summary>
        /// Leaf 5001 is held by another user's unsaved cheque, so the new payment must list and pay
        /// only its own cheque on 5002.
        /// </summary>
        [Fact]
        public void A_new_group_payment_lists_only_its_own_cheques_and_leaves_another_user_s_unsaved_cheque_alone()
        {
            // leaf 5001 taken by user 2 for a group payment he has not saved yet; leaf 5002 still blank
            Company.Exec("insert into tbl_D_Ch(S_Shoro,S_Payan,N_Ch,Used_N_Ch,ID_tbl_Hesab) values(5001,5005,5001,1,1),(5001,5005,5002,0,1)");
            // User 2's cheque is not yet tied to a payment (ID_tbl_PA1 0) and is not final.
            Company.Exec(@"insert into tbl_P_Ch1(M_P_Ch,Dt_P_P_Ch,Dt_S_P_Ch,Desc_P_Ch,ID_tbl_D_Ch,ID_tbl_PA1,L_rdoPersian_V_P_Ch,Is_Final_Reg,Trans_Frm_Old_PCh,ID_tbl_SalMaly,ID_tbl_Users)
                values(7000000,N'1405/09/20',N'1405/10/30',N'',1,0,N'پاس نشده',0,0,1,2)");
            Company.Exec(@"insert into tbl_V_P_Ch1(ID_tbl_P_Ch1,Code_Hesab_Sarfasl_Tafsil_V_P_Ch,Code_Hesab_Sarfasl_Moein_V_P_Ch,rdoEnglish_V_P_Ch,rdoPersian_V_P_Ch,Dat_V_P_Ch,Tim_V_P_Ch,ID_tbl_Users,Use_AvalD_V_P_Ch,Trans_Frm_Old,ID_tbl_S1)
                values(1,N'210102001',N'210102',N'rdoPas_Nashode',N'پاس نشده',N'1405/09/20',N'10:00:00',2,0,0,0)");

            // user 1 pays 2,000,000 to the party by one cheque: only his own cheque 5002 is listed and paid
            using (var payment = new frmPardakht1(0, 0, ""))
            {
                Assert.Empty(Company.Show(payment));
                payment.Type("txtDate_PA", "1405/09/20");
                Assert.Empty(payment.Press("btnAdd_Daryaft_Konandegan"));
                Assert.Empty(PayParty(payment, "2000000"));
                // AddCheque picks the first blank leaf: 5002, since 5001 is used.
                Assert.Empty(AddCheque(payment, "2000000", "1405/11/30"));
                var cheques = payment.Control<DataGridView>("DGChek");
                Assert.Equal(new[] { "5002" }, cheques.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["N_Ch"].Value)));
                // The cheque total shows only this payment's cheque, 2,000,000, not user 2's
                // 7,000,000.
                Assert.Equal("2,000,000", payment.Control<Control>("T_J_PA_Chek").Text);
                Assert.Empty(payment.Press("btnSave"));
            }
            // user 2's cheque is still his, not attached to user 1's payment 1
            Assert.Equal(new object[] { 7000000d, 0L, 2L, 2000000d, 1L, 1L },
                Company.Read("select M_P_Ch,ID_tbl_PA1,ID_tbl_Users from tbl_P_Ch1 order by ID_tbl_P_Ch1").Rows.Cast<DataRow>().SelectMany(Plain).ToArray());
        }

        /// <summary>
        /// A saved payment is reopened, raised by 1,000,000 and given a withdrawal from the bank
        /// account. The account holds nothing and may not go negative, so the save must be refused.
        /// </summary>
        [Fact]
        public void A_withdrawal_added_to_a_saved_group_payment_may_not_overdraw_a_bank_account_that_allows_no_negative_balance()
        {
            // a saved group payment of 3,000,000 to the party by cheque 5001, with no withdrawal; the bank account has no balance and allows none below zero
            Company.Exec("update tbl_Hesab set Alw_To_Mnus=0");
            SavedChequePayment();

            // reopened, the party now paid 4,000,000: the extra 1,000,000 withdrawn from the account would leave it at 0 - 1,000,000
            using (var payment = new frmPardakht1(1, 0, ""))
            {
                Assert.Empty(Company.Show(payment));
                Assert.Empty(TypeCell(payment.Control<DataGridView>("dgDaryaft_Konandegan"), 0, "Mbg", "4000000"));
                // The withdrawal grid is on tabPage7, so that tab is shown before its add button
                // is pressed.
                payment.Control<TabControl>("tabControl2").SelectedTab = payment.Control<TabPage>("tabPage7");
                Assert.Empty(payment.Press("btnAdd_Bardasht_Az_Hesab"));
                var withdrawals = payment.Control<DataGridView>("DGBardasht_Az_Hesab");
                // The account is set by its name in the combo column; the amount is typed so
                // CellEndEdit runs.
                withdrawals["cmbHesab_DGBardasht_Az_Hesab", 0].Value = "ملی-7788";
                Assert.Empty(TypeCell(withdrawals, 0, "Mablag_PA_H_DGBardasht_Az_Hesab", "1000000"));
                Assert.Equal(new[] { " با برداشت مبلغ از حساب ملی-7788  موجودی این حساب منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد" }, payment.Press("btnSave"));
            }
            // The refused save stored no withdrawal row, and the payment total stays 3,000,000.
            Assert.Equal(0, Company.Read("select * from tbl_PA_H1").Rows.Count);
            Assert.Equal(3000000d, Convert.ToDouble(Company.Read("select J_PA from tbl_PA1").Rows[0][0]));
        }

        [Fact]
        public void A_cheque_of_a_saved_group_payment_is_edited_from_the_payment_and_from_the_cheque_list()
        {
            // a saved group payment of 3,000,000 to the party by cheque 5001, with its voucher
            SavedChequePayment();

            // the cheque as the payment opens it for editing: its fields, its payee and its status history, each once
            using (var cheque = new frmPardakht_Chek1(1, 1, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                // The amount is shown with separators: 3000000 as "3,000,000".
                Assert.Equal(new[] { "5001", "3,000,000", "1405/10/30" },
                    new[] { cheque.Control<Control>("TN_Chek").Text, cheque.Control<Control>("TMablagh_Chek").Text, cheque.Control<Control>("TDate_Saresid_Chek").Text });
                var payees = cheque.Control<DataGridView>("dgDaryaft_Konandegan");
                Assert.Equal(1, payees.Rows.Count);
                Assert.Equal(new object[] { "210101", "1001", "بازرگانی نوین", 3000000d },
                    new object[] { payees["Code_HsMt_S2", 0].Value, payees["Code_Hst_S2", 0].Value, payees["Name_Hst_S2", 0].Value, Convert.ToDouble(payees["Bedehkar_S2", 0].Value) });
                var history = cheque.Control<DataGridView>("DGSabege_Chek");
                Assert.Equal(1, history.Rows.Count);
                Assert.Equal("پاس نشده", history["rdoPersian_V_P_Ch", 0].Value);
            }

            // edited from the payment as its list opens it: the cheque double-clicked in its grid
            using (var payment = new frmPardakht1(1, 0, ""))
            {
                Assert.Empty(Company.Show(payment));
                var rows = payment.Control<DataGridView>("DGChek");
                Assert.Equal(1, rows.Rows.Count);
                // The cheque is reopened by a double click in the payment's grid, and only its
                // description is changed.
                Assert.Empty(InDialog<frmPardakht_Chek1>(() => DoubleClick(rows, "N_Ch", 0), cheque =>
                {
                    cheque.Type("TDesc_Chek", "تحویل به نماینده فروشنده");
                    cheque.Press("btnSave");
                }));
            }
            Assert.Equal("تحویل به نماینده فروشنده", Company.Read("select Desc_P_Ch from tbl_P_Ch1").Rows[0][0]);

            // edited from the paid-cheque list (itmPardakht_Chek1 -> frmChek), its Edit button
            using (var list = new frmChek("Pardakht_Chek1"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Equal(1, list.Control<DataGridView>("DGPardakht_Chek1").Rows.Count);
                // frmChek's Edit button opens the cheque of the grid's current row; the list holds
                // just that one.
                Assert.Empty(InDialog<frmPardakht_Chek1>(() => list.Control<Button>("btnEdit_Pardakht_Chek1").PerformClick(), cheque =>
                {
                    cheque.Type("TDesc_Chek", "وصول در سررسید");
                    cheque.Press("btnSave");
                }));
            }
            DataTable saved = Company.Read("select Desc_P_Ch,Dt_S_P_Ch,M_P_Ch,L_rdoPersian_V_P_Ch from tbl_P_Ch1");
            // The later description is kept, and the due date, amount and status are unchanged.
            Assert.Equal(new object[] { "وصول در سررسید", "1405/10/30", 3000000d, "پاس نشده" }, Plain(saved.Rows[0]));
            // Editing the description added no status row.
            Assert.Equal(1, Company.Read("select * from tbl_V_P_Ch1").Rows.Count);

            // raised to 5,000,000 and marked paid while the bank account holds 4,000,000 and may not go negative:
            // 4,000,000 - 5,000,000 < 0, so the typed amount is refused and nothing changes
            Company.Exec("update tbl_Hesab set Alw_To_Mnus=0");
            // Voucher 9 puts 4,000,000 on the bank account, its balance for the check below.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly) values(9,9,N'1405/09/01',N'Sayer',N'موقت',4000000,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(9,N'110101',N'110101001',N'tbl_Hesab',1,4000000,0,1)");
            using (var cheque = new frmPardakht_Chek1(1, 1, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                cheque.Type("TMablagh_Chek", "5000000");
                // The cleared state is picked inside Dialogs.Answer, since the change may raise a
                // message box.
                Assert.Empty(Dialogs.Answer(() => cheque.Control<RadioButton>("rdoPas_Shode").Checked = true));
                Assert.Equal(new[] { "باانتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد" }, cheque.Press("btnSave"));
            }
            // The refused save left every field and the single status row as they were.
            Assert.Equal(new object[] { "وصول در سررسید", "1405/10/30", 3000000d, "پاس نشده" }, Plain(Company.Read("select Desc_P_Ch,Dt_S_P_Ch,M_P_Ch,L_rdoPersian_V_P_Ch from tbl_P_Ch1").Rows[0]));
            Assert.Equal(1, Company.Read("select * from tbl_V_P_Ch1").Rows.Count);
        }

        [Fact]
        public void The_group_paid_cheque_list_is_searched_by_an_amount_range()
        {
            // a saved group payment of 3,000,000 to the party by cheque 5001
            SavedChequePayment();
            using (var list = new frmChek("Pardakht_Chek1"))
            {
                Assert.Empty(Company.Show(list));
                // "by cheque amount" asks for a range: both its boxes show
                Assert.Empty(Dialogs.Answer(() => list.Control<ComboBox>("cmbSearch_Pardakht_Chek1").SelectedIndex = 3));
                Assert.True(list.Control<TextBox>("TSearch2_Pardakht_Chek1").Visible);
                // 3,000,000 lies outside 4,000,000 - 5,000,000 and inside 2,000,000 - 4,000,000
                list.Type("TSearch1_Pardakht_Chek1", "4000000");
                list.Type("TSearch2_Pardakht_Chek1", "5000000");
                Assert.Empty(list.Press("btnSearch_Pardakht_Check1"));
                // No row for 4,000,000 - 5,000,000, and one for 2,000,000 - 4,000,000, so the
                // bounds are read as an amount range around 3,000,000.
                Assert.Equal(0, list.Control<DataGridView>("DGPardakht_Chek1").Rows.Count);
                list.Type("TSearch1_Pardakht_Chek1", "2000000");
                list.Type("TSearch2_Pardakht_Chek1", "4000000");
                Assert.Empty(list.Press("btnSearch_Pardakht_Check1"));
                Assert.Equal(1, list.Control<DataGridView>("DGPardakht_Chek1").Rows.Count);
            }
        }
    

        /// <summary>
        /// The cheque pays two payees. It is bounced and later cleared, and each voucher must split
        /// the cheque by each payee's part of the payment.
        /// </summary>
        [Fact]
        public void A_bounced_and_later_cashed_cheque_of_a_group_payment_to_two_payees_moves_each_payee_by_its_share()
        {
            // a saved group payment of 3,000,000 by cheque 5001: 2,000,000 to the party 1001 and 1,000,000 to the party 1002
            SavedChequePayment();
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش البرز',1002)");
            // The seeded payee row drops to 2,000,000 before the second payee's 1,000,000 is
            // added, so the parts still sum to the cheque.
            Company.Exec("update tbl_Riz_PA1 set Mbg=2000000");
            Company.Exec(@"insert into tbl_Riz_PA1(Code_HsMt_Riz_PA1,Code_Hst_Riz_PA1,Name_tbl_Self_Hesab_Riz_PA1,ID_tbl_Self_Hesab_Riz_PA1,Mbg,ID_tbl_PA1)
                select N'210101',N'1002',N'tbl_TarafHesab',ID_tbl_TarafHesab,1000000,1 from tbl_TarafHesab where Code_TarafHesab=1002");
            using (var cheque = new frmPardakht_Chek1(1, 1, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                Assert.Empty(Dialogs.Answer(() => cheque.Control<RadioButton>("rdoBargashti").Checked = true));
                // The bounce voucher's date.
                cheque.Type("txtDate_Sabt_Sanad", "1405/10/30");
                Assert.Empty(cheque.Press("btnSave"));
            }
            // cashed later from the bank account, which holds 4,000,000
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly) values(9,9,N'1405/09/01',N'Sayer',N'موقت',4000000,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(9,N'110101',N'110101001',N'tbl_Hesab',1,4000000,0,1)");
            using (var cheque = new frmPardakht_Chek1(1, 1, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                Assert.Empty(Dialogs.Answer(() => cheque.Control<RadioButton>("rdoPas_Shode").Checked = true));
                cheque.Type("txtDate_Sabt_Sanad", "1405/11/15");
                Assert.Empty(cheque.Press("btnSave"));
            }
            // the bounce: cheques payable debited with the cheque, each payee credited back with 3,000,000 x its part of 3,000,000;
            // the cash: each payee debited again with the same part, the bank credited with the cheque
            DataTable lines = Company.Read("select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_V_P_Ch1' order by ID_tbl_S2");
            // Six lines in id order. The bounce debits cheques payable 3,000,000 and credits 1001
            // with 3,000,000 × 2,000,000 / 3,000,000 = 2,000,000 and 1002 with 1,000,000. The
            // clearing debits each payee again with the same part and credits the bank 3,000,000.
            Assert.Equal(new object[] { "210102", "210102001", 3000000d, 0d, "210101", "1001", 0d, 2000000d, "210101", "1002", 0d, 1000000d,
                    "210101", "1001", 2000000d, 0d, "210101", "1002", 1000000d, 0d, "110101", "110101001", 0d, 3000000d },
                lines.Rows.Cast<DataRow>().SelectMany(Plain).ToArray());
            // every line says which cheque it is for (SQL Server refuses a line whose description is left unset)
            Assert.Equal(0, Company.Read("select ID_tbl_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_V_P_Ch1' and Desc_S2 is null").Rows.Count);
        }

        /// <summary>
        /// A voided cheque to two payees is saved; the void voucher must credit each payee by its
        /// part.
        /// </summary>
        [Fact]
        public void A_voided_cheque_of_a_group_payment_to_two_payees_credits_each_payee_with_its_share()
        {
            // a saved group payment of 3,000,000 by cheque 5001: 2,000,000 to the party 1001 and 1,000,000 to the party 1002
            SavedChequePayment();
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش البرز',1002)");
            Company.Exec("update tbl_Riz_PA1 set Mbg=2000000");
            Company.Exec(@"insert into tbl_Riz_PA1(Code_HsMt_Riz_PA1,Code_Hst_Riz_PA1,Name_tbl_Self_Hesab_Riz_PA1,ID_tbl_Self_Hesab_Riz_PA1,Mbg,ID_tbl_PA1)
                select N'210101',N'1002',N'tbl_TarafHesab',ID_tbl_TarafHesab,1000000,1 from tbl_TarafHesab where Code_TarafHesab=1002");
            using (var cheque = new frmPardakht_Chek1(1, 1, "1405/09/20", 1, false, "frmPardakht1"))
            {
                Assert.Empty(Company.Show(cheque));
                // The voided state is picked inside Dialogs.Answer, since the change may raise a
                // message box.
                Assert.Empty(Dialogs.Answer(() => cheque.Control<RadioButton>("rdoBatel_Shode").Checked = true));
                cheque.Type("txtDate_Sabt_Sanad", "1405/10/30");
                Assert.Empty(cheque.Press("btnSave"));
            }
            // cheques payable debited with the cheque; the party 1001 credited with 3,000,000 x 2,000,000 / 3,000,000, the party 1002 with the rest
            DataTable lines = Company.Read("select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_V_P_Ch1' order by ID_tbl_S2");
            // Three lines: cheques payable debited 3,000,000, then 1001 credited 2,000,000 and
            // 1002 credited 1,000,000.
            Assert.Equal(new object[] { "210102", "210102001", 3000000d, 0d, "210101", "1001", 0d, 2000000d, "210101", "1002", 0d, 1000000d },
                lines.Rows.Cast<DataRow>().SelectMany(Plain).ToArray());
        }
    }
}
