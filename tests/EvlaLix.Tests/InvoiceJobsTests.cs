/*
 * Drives the program's invoice screens the way a user does and checks what they write to a fresh
 * company database. xUnit builds a new instance for each test, so the constructor opens a new
 * database through Company.Open and seeds it with the same data every time: chart accounts,
 * settings, one warehouse, two units, one good with three opening units at 600,000, and one party.
 * The helpers open forms with Company.Show, type with Form.Type and press buttons with Form.Press.
 * Every dialog a step opens is answered and its text returned, and the tests assert that list,
 * empty or exact, and then the rows read back with Company.Read. The tests share GlobalVars
 * statics with the forms, so each settings change is followed by reloading GlobalVars.dtSettings
 * before the next form opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The invoice screens' other jobs: reopening, editing, listing and suspending sales and purchase
    /// invoices, as frmMain and the lists open them. The settings issue the goods with the invoice and
    /// take the stock from the warehouse receipts; the sales and purchase accounts are set.
    /// </summary>
    [Collection("SqlServer")]
    public class InvoiceJobsTests
    {
        /// <summary>
        /// Because each test gets its own instance, every test starts from this seeding alone.
        /// Nothing written by one test can reach another, since each Company.Open creates a
        /// database under a new random name.
        /// </summary>
        public InvoiceJobsTests(SqlServerFixture server)
        {
            // Company.Open must run before anything else here. It points the connections at the
            // new database, clears DataAccessLayer.objTrans and sets fiscal year 1 with its begin
            // and end dates, all of which the Exec calls and the forms below depend on.
            Company.Open(server);
            // The splash reads the version lock's sub-systems before frmMain; a fresh company holds none.
            GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // Passing no kind only adds the account to the chart. The vouchers asserted later use
            // these three codes: 110301 on the customer's side, 110501 for the warehouse, and
            // 210101 on the supplier's side.
            Account(null, "110301", "حساب های دریافتنی تجاری");
            Account(null, "110501", "موجودی کالا");
            Account(null, "210101", "حساب های پرداختنی تجاری");
            // Passing a kind also points the settings at the account. The kind names a column
            // family in tbl_Settings, so "F_D" fills Cd_Moen_F_D, Name_tbl_Hesab_F_D and
            // ID_tbl_Hesab_F_D.
            Account("F_D", "610101", "فروش داخلی");
            Account("Mal_F_D", "210201", "مالیات بر ارزش افزوده فروش");
            Account("Bah_F_D", "710101", "بهای تمام شده کالای فروش رفته");
            Account("AV_F_D", "210202", "عوارض فروش");
            Account("Tkh_F_D", "610201", "تخفیفات فروش");
            Account("Jayeze_F_D", "710201", "جوایز فروش");
            Account("Mal_Kh_D", "110601", "مالیات بر ارزش افزوده خرید");
            Account("AV_Kh_D", "110602", "عوارض خرید");
            Account("Tkh_Kh_D", "610301", "تخفیفات خرید");
            // Both flags are switched on in the database, but the forms read the cached
            // GlobalVars.dtSettings table. The next line reloads it, and without that reload the
            // change would stay in the database only.
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=1,chkMnd_Kala_From_Rasid_Havale=1");
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // In a fresh database this becomes warehouse ID 1, which Stock() reads by default. Its
            // ledger, 110501, is the stock account, and 110501 is the code the sales vouchers
            // credit when goods leave.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501')");
            // These become unit IDs 1 and 2. tbl_Zarayeb below makes unit 1 the good's main unit
            // and unit 2 its secondary one, with 12 of the first in each of the second.
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد'),(N'کارتن')");
            // This is the one good that every search panel lists in its first row. Code 101 is the
            // code the Excel import test reads back. The sale price is 1,000,000 and the purchase
            // price 800,000, and D_Ma_Kala 9 is the tax rate the totals bear out: 2 × 1,000,000 ×
            // 1.09 = 2,180,000. ID_tbl_AnbarHa holds warehouse IDs as text ("1"), which
            // Two_Warehouses turns into "1-2". Alw_To_Mnus 0 stops the good from going negative.
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Kharid_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,MO_Az_KH_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'پیچ',101,N'1',1,1000000,800000,0,0,9,0,0,0,0,0)");
            // This is the opening balance behind the average costs asserted later. For example, 3
            // at 600,000 plus 5 bought at 800,000 gives (1,800,000 + 4,000,000) / 8 = 725,000
            // each.
            Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,Last_Bah_Tam_Kala,ID_tbl_SalMaly) values(1,1,3,600000,600000,1)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,2,12)");
            // Later code refers to this party by ID 2, through Global_ID_tbl and
            // ID_tbl_TarafHesab=2, and by code 1001.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
        }

        /// <summary>A ledger account of the chart unless the chart has it; with a kind, the settings' account of that kind.</summary>
        private static void Account(string kind, string code, string name)
        {
            // The not-exists guard lets Account run again for a code already in the chart without
            // adding a duplicate. @p2 is the parent code, the first four digits of the code:
            // "610101" gets parent "6101", at level 3.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                select @p0,@p1,3,@p2,0,N'بدهکار' where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code, code.Substring(0, 4));
            // The kind is pasted into the column names and is not a parameter, so it has to be a
            // real column suffix. The ID comes from the chart row with that code; taking max keeps
            // the subquery to one value.
            if (kind != null)
                Company.Exec("update tbl_Settings set Cd_Moen_" + kind + "=@p0,Name_tbl_Hesab_" + kind + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + kind
                    + "=(select max(ID_tbl_Sarfasl) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", code);
        }

        /// <summary>The user leaves the cell of the grid's first line after typing into it.</summary>
        private static void Type_Cell(Form form, string grid, string column, string text)
        {
            // Throws if the form has no grid of that name. Control<T> takes the first match found
            // anywhere in the control tree.
            var lines = form.Control<DataGridView>(grid);
            lines.CurrentCell = lines.Rows[0].Cells[column];
            // Setting Value directly does not raise CellEndEdit, so the form's own recalculation,
            // such as line amounts and tax, would not run on its own.
            lines.CurrentCell.Value = text;
            // The protected OnCellEndEdit is called by reflection so that the form's CellEndEdit
            // handlers run as if the user had left the cell. It is called with no answers, and
            // Assert.Empty requires that leaving the cell opens no dialog.
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns[column].Index, 0) })));
        }

        /// <summary>The party as the account picker hands it back, the date, and the good picked, added and its quantity typed.</summary>
        private static void Fill(Form form, string grid, string quantity)
        {
            // These globals are what the account picker leaves behind. The form reads them when
            // the party box is typed into, so they are set before the Type call and point at the
            // seeded party, ID 2.
            GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
            GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
            GlobalVars.Global_ID_tbl = "2";
            form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
            form.Type("txtDate_Factor", "1405/02/12");
            // Row 0 of the search panel is the seeded good, because the fresh database holds no
            // other. The Add helper is used where the panel lists more than one good.
            var search = form.Control<DataGridView>("DGSearch");
            search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
            // btnAdd puts the good chosen in the panel onto the invoice lines with its prices.
            // Assert.Empty requires that no warning comes with it.
            Assert.Empty(form.Press("btnAdd"));
            // The quantity is typed in the main-unit column V_Asl, so "5" means 5 units and not 5
            // cartons of 12.
            Type_Cell(form, grid, "V_Asl", quantity);
        }

        /// <summary>
        /// Five of the goods bought on credit through frmFactor_Kharid, the stock taken from the invoices
        /// (chkMnd_Kala_From_Rasid_Havale off), so that an edited sale is checked against it.
        /// </summary>
        private static void Buy(string date = "1405/02/12")
        {
            // This switches the stock source off and leaves it off for the rest of the test. Sell
            // calls Buy, so every sale after Sell counts stock from the invoices.
            Company.Exec("update tbl_Settings set chkMnd_Kala_From_Rasid_Havale=0");
            // The reload comes before the form opens, so frmFactor_Kharid sees the changed flag.
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            using (var form = new frmFactor_Kharid(0L))
            {
                // Show returns the texts of any dialogs raised while the form loads, so an empty
                // list means the screen opened cleanly.
                Assert.Empty(Company.Show(form));
                // The purchase grid is named DgFactor, while the simple sales screen's grid is DG.
                Fill(form, "DgFactor", "5");
                // Fill always types its fixed date, so the requested date is typed over it
                // afterwards.
                form.Type("txtDate_Factor", date);
                // The credit save books 5 × 800,000 = 4,000,000 plus 9% tax, 4,360,000 in all, as
                // the freight test asserts for tbl_F_Kh. Stock rises from 3 to 8.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
        }

        /// <summary>Two of the goods sold on credit through frmFactor_Forosh, after five were bought.</summary>
        private static void Sell()
        {
            Buy();
            using (var form = new frmFactor_Forosh(0L))
            {
                // The sale opens on a new invoice because of ID 0; the ID passed to the
                // constructor is the invoice to reopen.
                Assert.Empty(Company.Show(form));
                Fill(form, "DG", "2");
                // Choosing a domestic sale makes the voucher use the F_D accounts set in the
                // constructor. The sales line asserted later credits 610101 for this reason.
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                // After this sale the stock is 8 − 2 = 6 and the sale's total is 2,180,000, the
                // figures the tests that call Sell check against.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
        }

        /// <summary>The service picked in the search list with a double click.</summary>
        private static void Pick(Form form)
        {
            var search = form.Control<DataGridView>("DGSearch");
            // The current cell must be on the service's name column, because the form's
            // double-click handler acts on the row under the cursor.
            search.CurrentCell = search.Rows[0].Cells["Name_Khedmat_DGSearch"];
            // The protected OnCellDoubleClick is called by reflection to raise the CellDoubleClick
            // event for column 0, row 0, which is how the user picks a service in the search list.
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(search, new object[] { new DataGridViewCellEventArgs(0, 0) })));
        }

        private static double Number(string query) => Convert.ToDouble(Company.Read(query).Rows[0][0]);

        /// <summary>The goods' stock in the warehouse as the invoices' stock check reads it (Proc_Mnd_Kala).</summary>
        private static double Stock(int warehouse = 1) =>
            Convert.ToDouble(GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 1, warehouse, 1, "One_To_Date", "@frmFactor_Forosh").Rows[0]["Mnd_Kala"]);

        /// <summary>A second warehouse, and the goods kept in both (the central one its main).</summary>
        private static void Two_Warehouses()
        {
            // In a fresh database this becomes warehouse ID 2, and it uses the same stock ledger,
            // 110501, as the central warehouse.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار دوم',N'2',N'110501')");
            // The good's warehouse list is text with the IDs joined by "-", so the line's
            // warehouse combo then offers both names in that order.
            Company.Exec("update tbl_Kala set ID_tbl_AnbarHa=N'1-2'");
        }

        /// <summary>The first line's warehouse list offers the goods' two warehouses; the second is picked.</summary>
        private static void Second_Warehouse(Form form)
        {
            // The indexer is [column, row]. The combo cell's DataSource is read as a string array
            // of warehouse names, and "as" yields null if it is some other type, which then fails
            // the Equal.
            var line = (DataGridViewComboBoxCell)form.Control<DataGridView>("DgFactor")["Name_Anbar", 0];
            Assert.Equal(new[] { "انبار مرکزی", "انبار دوم" }, line.DataSource as string[]);
            // The name is set through Type_Cell so the form's end-edit handler runs and moves the
            // line to warehouse 2.
            Type_Cell(form, "DgFactor", "Name_Anbar", "انبار دوم");
        }

        /// <summary>The voucher lines (account, debit, credit) of the invoice of the table with the number.</summary>
        private static object[] Voucher(string table, string column, int number) =>
            Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from " + table + " where " + column + "=@p0) and ID_tbl_S1>0 order by ID_tbl_S2", number)
                .Rows.Cast<DataRow>().Select(r => (object)(r[0] + " " + Convert.ToDouble(r[1]) + " " + Convert.ToDouble(r[2]))).ToArray();

        [Fact]
        public void A_sale_is_listed_with_its_total_then_reopened_and_edited()
        {
            // After Sell there is one credit sale, number 1, for 2 × 1,000,000 × 1.09 = 2,180,000.
            Sell();
            using (var list = new Factor_Forosh_List("Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                // The list is empty until Search is pressed. The total label is formatted with
                // thousands separators, which is why the expected text is built with
                // ToString("N0") in the current culture.
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal("1", list.Control<Label>("lblTotal_Search_Forosh").Text);
                Assert.Equal(2180000d.ToString("N0"), list.Control<Label>("lblTotal_Mablagh_Search_Forosh").Text);
            }
            // This second list screen reuses the sales list's label names. Its total is parsed
            // with double.Parse, so the check does not depend on how the label groups digits.
            using (var list = new EvlaLix.Amaliyat_Maly.frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal(2180000d, double.Parse(list.Control<Label>("lblTotal_Mablagh_Search_Forosh").Text));
            }
            // The ID 1 reopens the saved sale. The checks that follow confirm that the party and
            // the quantity come back from the database.
            using (var form = new frmFactor_Forosh(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("بازرگانی نوین", form.Control<Control>("cmbTarafHesab_Factor").Text);
                Assert.Equal(2d, double.Parse(form.Control<DataGridView>("DG")["V_Asl", 0].Value.ToString()));
                // more than the stock: the edit's check (chkIsHavale) answers with its own warning
                Type_Cell(form, "DG", "V_Asl", "9");
                // 9 is more than the 8 held before this sale (3 opening and 5 bought), so the save
                // is refused with exactly one warning and nothing is written.
                Assert.StartsWith(" موجودی کالای پیچ", Assert.Single(form.Press("btnSave_Nesye")));
                // 1 is within the stock, so the same form saves and the edited line replaces the
                // old one.
                Type_Cell(form, "DG", "V_Asl", "1");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            Assert.Equal(1d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_FF'"));
            // 1 × 1,000,000 plus 9% tax is 1,090,000.
            Assert.Equal(1090000d, Number("select J_F from tbl_FF"));
            // with a sale of 500,000 of another fiscal year, the sale suspended in the editor the list's edit opens, then
            // edited again before a refresh: found suspended, this year's count and total are taken again, none left
            Company.Exec("insert into tbl_FF(N_F,Dt_F,J_F,Spnd_F,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(9,N'1404/12/20',500000,0,2,2)");
            // The list's grid holds the one sale of this year, which the next lines select and
            // edit.
            using (var list = new Factor_Forosh_List("Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dgForosh");
                grid.CurrentCell = grid.Rows[0].Cells["J_F"];
                // The editor opens as a normal window and not a modal one, so it is found in
                // Application.OpenForms. Single requires exactly one open, which is why the first
                // editor is disposed before Edit is pressed again.
                Assert.Empty(list.Press("btnEdit_Forosh"));
                using (var form = Application.OpenForms.OfType<frmFactor_Forosh>().Single())
                    Assert.Empty(form.Press("btnSuspend"));
                Assert.Empty(list.Press("btnEdit_Forosh"));
                // The second editor is disposed without saving. The labels read after it show only
                // what the list took after finding the sale suspended.
                Application.OpenForms.OfType<frmFactor_Forosh>().Single().Dispose();
                Assert.Equal(new[] { "0", "0" }, new[] { list.Control<Label>("lblTotal_Forosh").Text, list.Control<Control>("lblMablagh_Forosh").Text });
            }
        }

        [Fact]
        public void A_sale_whose_voucher_has_a_line_added_by_hand_is_not_deleted_from_its_list()
        {
            // This sale's voucher holds five lines of its own, as the count below shows.
            Sell();
            // a line added by hand to the sale's voucher (as frmSanad adds one)
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Created_By_Tb_I_S2,Code_HsMt_S2,Bedehkar_S2,Bestankar_S2,Created_By_Tb_N_S2,ID_tbl_SalMaly)
                select ID_tbl_S1,0,N'110301',1000,0,N'tbl_S1',1 from tbl_FF");
            using (var list = new Factor_Forosh_List("Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                // Two texts come back: the delete confirmation, answered with the button given,
                // and then the refusal, which is answered with its first button because no answer
                // is left.
                Assert.Equal(new[] { "فاکتور فروش مورد نظر حذف می شود آیا مطمئن هستید", "امکان حذف سند فاکتور فروش وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است" },
                    list.Press("btnDel_Forosh", "بله"));
            }
            // The refusal leaves the sale in place.
            Assert.Equal(1d, Number("select count(*) from tbl_FF"));
            // the sale's five lines (customer, sales, tax, cost of goods, warehouse) and the one added by hand
            Assert.Equal(6d, Number("select count(*) from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF)"));
            // with the hand line taken out again the sale goes, its voucher with it
            Company.Exec("delete from tbl_S2 where Created_By_Tb_N_S2=N'tbl_S1'");
            using (var list = new Factor_Forosh_List("Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal(new[] { "فاکتور فروش مورد نظر حذف می شود آیا مطمئن هستید" }, list.Press("btnDel_Forosh", "بله"));
            }
            Assert.Equal(0d, Number("select count(*) from tbl_FF"));
            // None of the lines marked as the sale's remain, so the delete took the voucher lines
            // together with the invoice.
            Assert.Equal(0d, Number("select count(*) from tbl_S2 where Created_By_Tb_N_S2=N'tbl_FF'"));
        }

        [Fact]
        public void The_sales_list_reads_its_dates_through_the_mask_and_lists_the_sales_between_them()
        {
            // The purchase is dated before both sales, so both sales find stock: 3 opening and 5
            // bought give 8 against two sales of 1.
            Buy("1405/02/01");
            // One date falls inside the range searched below and the other after it, so the search
            // must return exactly one sale.
            foreach (var date in new[] { "1405/02/10", "1405/03/05" })
                using (var form = new frmFactor_Forosh(0L))
                {
                    Assert.Empty(Company.Show(form));
                    Fill(form, "DG", "1");
                    form.Type("txtDate_Factor", date);
                    form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                    Assert.Empty(form.Press("btnSave_Nesye"));
                }
            using (var list = new Factor_Forosh_List("Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                var persian = new System.Globalization.PersianCalendar();
                // The second date box opens with the year of the fiscal year's end and today's
                // Persian month and day. The expected value is therefore built at run time, not
                // written out.
                Assert.Equal(string.Format("{0}/{1:00}/{2:00}", GlobalVars.Global_EndDate_SalMaly.Substring(0, 4), persian.GetMonth(DateTime.Now), persian.GetDayOfMonth(DateTime.Now)),
                    list.Control<Control>("txtDate2").Text);
                // Ticking chkDate turns on the date filter. Without it the two date boxes would
                // not limit the search.
                list.Control<CheckBox>("chkDate").Checked = true;
                list.Type("txtDate1", "1405/01/01");
                list.Type("txtDate2", "1405/02/12");
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal("1", list.Control<Label>("lblTotal_Search_Forosh").Text);
                // The one sale listed is the one dated inside the range, so the later sale was
                // left out.
                Assert.Equal("1405/02/10", list.Control<DataGridView>("dgForosh")["Dt_F", 0].Value);
            }
        }

        [Fact]
        public void Five_invoice_lists_search_by_date_and_by_party_and_total_what_they_find()
        {
            // of each kind (purchase, purchase pro-forma, purchase return, consignment, service sale) پخش آهن's of
            // 1405/02/10 for 1,000 and بازرگانی نوین's of 1405/03/20 for 2,000; the service sales' commission a tenth
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش آهن',1002)");
            // Each entry is a table name with its number, date and total columns. Concatenated, it
            // gives for example "insert into
            // tbl_F_Kh(N_F_Kh,Date_F_Kh,J_F_Kh,ID_tbl_TarafHesab,ID_tbl_SalMaly)
            // values(1,…,1000,3,1),(2,…,2000,2,1)". Party 3 is the one just inserted and party 2
            // the seeded one.
            foreach (var t in new[] { "F_Kh(N_F_Kh,Date_F_Kh,J_F_Kh", "P_Kh(N_P_Kh,Dte_P_Kh,J_P_Kh", "BB(N_BB,Dte_BB,J_F_BB", "Am_D_Nz_Ma(N_AM,Dt_AM,J_AM", "FF_KHed(N_FF_KHed,Dt_FF_KHed,J_FF_KHed" })
                Company.Exec("insert into tbl_" + t + ",ID_tbl_TarafHesab,ID_tbl_SalMaly) values(1,N'1405/02/10',1000,3,1),(2,N'1405/03/20',2000,2,1)");
            // The commission is a tenth of each total, so the search results carry 200 for the
            // 2,000 invoice and 100 for the 1,000 invoice.
            Company.Exec("update tbl_FF_KHed set Pors_Mbg=J_FF_KHed/10");
            // Each form is paired with the suffix its controls carry. "_Kharid" gives grid
            // "dgKharid" and label "lblTotal_Search_Kharid", and the consignment list's "1" gives
            // "dg1" and "lblTotal_Search1".
            foreach (var (form, tab) in new (Form, string)[] { (new frmFactor_List("Factor_Kharid"), "_Kharid"), (new frmFactor_List("Pish_Factor_Kharid"), "_PKharid"),
                (new frmFactor_List("Factor_BargashtAz_Kharid"), "_BKharid"), (new frmFactor_Amani_List("tbl_Am_D_Nz_Ma"), "1"), (new frmList_Forosh_Khedmat("frmForosh_Khedmat"), "_Forosh") })
                using (form)
                {
                    Assert.Empty(Company.Show(form));
                    // Builds one string for comparison: the party names of the rows found, the
                    // count label and the parsed total, and on the service sales list the
                    // commission too.
                    Func<string> found = () => string.Join(" ", ((DataTable)form.Control<DataGridView>("dg" + tab.TrimStart('_')).DataSource).Rows.Cast<DataRow>().Select(r => r["Name_TarafHesab"]))
                        + " " + form.Control<Label>("lblTotal_Search" + tab).Text + " " + double.Parse(form.Control<Label>("lblTotal_Mablagh_Search" + tab).Text)
                        + (tab == "_Forosh" ? " " + form.Control<Label>("lblPorsant_Search_Forosh").Text : "");
                    form.Control<CheckBox>("chkDate").Checked = true;
                    form.Type("txtDate1", "1405/03/01");
                    form.Type("txtDate2", "1405/03/31");
                    // The date range covers only party 2's invoice, so one row with 2,000 is
                    // expected from each of the five lists.
                    Assert.Empty(form.Press("btnSearch"));
                    Assert.Equal("بازرگانی نوین 1 2000" + (tab == "_Forosh" ? " 200" : ""), found());
                    form.Control<CheckBox>("chkDate").Checked = false;
                    // Index 0 of cmbSearch together with rdoShamel searches by text. The typed
                    // text is the start of party 3's name, so only its 1,000 invoice matches.
                    form.Control<ComboBox>("cmbSearch").SelectedIndex = 0;
                    form.Control<RadioButton>("rdoShamel").Checked = true;
                    form.Type("txtShamel", "پخش");
                    Assert.Empty(form.Press("btnSearch"));
                    Assert.Equal("پخش آهن 1 1000" + (tab == "_Forosh" ? " 100" : ""), found());
                }
        }

        [Fact]
        public void The_service_sales_list_lists_a_sale_saved_meanwhile_when_F5_is_pressed_on_its_sales_tab()
        {
            using (var form = new frmList_Forosh_Khedmat("frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                // The list opens on the sales tab, index 1, which is the tab the F5 refresh below
                // must reload.
                Assert.Equal(1, form.Control<TabControl>("tabControl2").SelectedIndex);
                // The sale is written after the list has loaded, so it can only appear if F5 reads
                // the table again.
                Company.Exec("insert into tbl_FF_KHed(N_FF_KHed,Dt_FF_KHed,J_FF_KHed,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(1,N'1405/02/10',1000,2,1)");
                // The form's protected OnKeyDown is called by reflection with F5, which raises the
                // form's KeyDown handlers as a key press would.
                Assert.Empty(Dialogs.Answer(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new KeyEventArgs(Keys.F5) })));
                Assert.Equal(1, ((DataTable)form.Control<DataGridView>("dgForosh").DataSource).Rows.Count);
            }
        }

        [Fact]
        public void The_pro_forma_tab_of_the_service_sales_list_offers_the_boxes_or_options_of_each_field()
        {
            using (var form = new frmList_Forosh_Khedmat("frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                // opened on the sales tab, then the pro-forma tab chosen: its fields picked by their names
                form.Control<TabControl>("tabControl2").SelectedIndex = 0;
                var field = form.Control<ComboBox>("cmbSearch");
                Assert.Equal(new[] { "True", "False تبدیل شده تبدیل نشده", "False کنترل شده کنترل نشده" }, new[] { "جستجو بر اساس شرح", "به فاکتور فروش تبدیل شده/نشده", "فاکتور های کنترل شده/نشده" }.Select(name =>
                {
                    // Items.IndexOf finds each field by its text. If a name were absent it would
                    // return −1, and setting SelectedIndex to −1 clears the selection.
                    field.SelectedIndex = field.Items.IndexOf(name);
                    // The result is the text box's visibility, followed by the two radio captions
                    // when the first radio is shown. A field searched by text shows the box, while
                    // the yes/no fields hide it and show two choices.
                    return form.Control<TextBox>("txtShamel").Visible + (form.Control<RadioButton>("rdo1").Visible
                        ? " " + form.Control<RadioButton>("rdo1").Text + " " + form.Control<RadioButton>("rdo2").Text : "");
                }).ToArray());
            }
        }

        [Fact]
        public void The_card_reader_and_the_instalment_plan_open_on_the_sale_they_are_called_for()
        {
            Account(null, "410206", "درآمد بهره اقساط");
            Account(null, "410207", "درآمد دیرکرد اقساط");
            Sell();
            using (var card = new frmKart_Khan(1L, "Daryaft_KartKhan_Factor_Forosh", ""))
            {
                // The card reader is opened for invoice ID 1. It shows that invoice's number and
                // its unpaid balance, the whole 2,180,000, since the sale was on credit.
                Assert.Empty(Company.Show(card));
                Assert.Equal("1", card.Control<Control>("txtNumber_Factor").Text);
                Assert.Equal(2180000d, double.Parse(card.Control<Control>("txtBagimande").Text));
            }
            // The instalment screen is given the sales table, the invoice ID 1 and the calling
            // screen's name, from which it fills the party, the invoice number and the amount.
            using (var plan = new frmGest(0L, "tbl_FF", 1L, "frmFactor_Forosh"))
            {
                Assert.Empty(Company.Show(plan));
                Assert.Equal("بازرگانی نوین", plan.Control<Control>("cmbTaraf_Hesab").Text);
                Assert.Equal("1", plan.Control<Control>("cmbMored").Text);
                // The amount box shows thousands separators, which are stripped before parsing.
                Assert.Equal(2180000d, double.Parse(plan.Control<Control>("txtMablagh").Text.Replace(",", "")));
                plan.Type("txtTedad_Gest", "2");
                plan.Type("txtModat_Gest", "1");
                plan.Type("txtDate_Start_Gest", "1405/03/01");
                // btnijad_Gest builds the instalment rows from the count, period and start date
                // typed above, and btnSave then writes them.
                Assert.Empty(plan.Press("btnijad_Gest"));
                Assert.Empty(plan.Press("btnSave"));
            }
            // The plan's header row points back to the sale through Created_By_Tb_N_G1 'tbl_FF'
            // and Created_By_Tb_I_G1 1, and it carries the sale's whole total.
            Assert.Equal(2180000d, Number("select J_G1 from tbl_G1 where Created_By_Tb_N_G1='tbl_FF' and Created_By_Tb_I_G1=1"));
        }

        [Fact]
        public void The_instalment_plans_picker_of_sales_returns_lists_the_returns_left_to_pay()
        {
            // two sales returns of the party, the second settled
            Company.Exec(@"insert into tbl_FBB(ID_tbl_FBB,Type_tbl_F,N_FBB,ID_tbl_TarafHesab,J_F_FBB,BG_FBB,Dt_FBB,ID_tbl_G1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'tbl_FBB',1,2,300000,300000,N'1405/02/20',0,1,1),(2,N'tbl_FBB',2,2,100000,0,N'1405/02/21',0,1,1)");
            // The picker is asked for sales returns (tbl_FBB) to build a plan from. The first
            // return still owes 300,000, and the second, with BG_FBB 0, is settled.
            using (var picker = new Search_Select.frmSearch_For_Gest("tbl_FBB", "Called_For_Create_Gest"))
            {
                Assert.Empty(Company.Show(picker));
                // The picker's columns keep purchase-style names (N_F_Kh, BAG_F_Kh) even for
                // returns. The blank new row at the bottom is skipped, and exactly one row, the
                // unsettled return, must remain.
                Assert.Equal(new[] { "1 300000 بازرگانی نوین" }, picker.Control<DataGridView>("DG").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["N_F_Kh"].Value + " " + Convert.ToDecimal(r.Cells["BAG_F_Kh"].Value).ToString("0") + " " + r.Cells["Name_TarafHesab"].Value));
            }
        }

        [Fact]
        public void An_instalment_plan_whose_rounded_shares_come_to_more_than_the_sale_takes_the_excess_off_the_first_instalment()
        {
            Account(null, "410206", "درآمد بهره اقساط");
            Account(null, "410207", "درآمد دیرکرد اقساط");
            Sell();
            using (var plan = new frmGest(0L, "tbl_FF", 1L, "frmFactor_Forosh"))
            {
                Assert.Empty(Company.Show(plan));
                // Eleven instalments do not divide 2,180,000 evenly, which forces the rounding
                // case described below.
                plan.Type("txtTedad_Gest", "11");
                plan.Type("txtModat_Gest", "30");
                plan.Type("txtDate_Start_Gest", "1405/03/01");
                Assert.Empty(plan.Press("btnijad_Gest"));
                // 2,180,000 in 11: 198,181.8 rounds to 198,182, and 11 of them are not the sale, so the first takes
                // 198,183 and the other 10 share 1,981,817 at 198,181.7, rounded 198,182 each: 2,180,003 in all, and
                // the 3 over come off the first, 198,180
                Assert.Equal(new[] { 2180000d, 198180d, 198182d }, new[] { plan.Control<Control>("txtJam_Malagh_Gest").Text, plan.Control<DataGridView>("dgGest")["M_G2", 0].Value.ToString(),
                    plan.Control<DataGridView>("dgGest")["M_G2", 10].Value.ToString() }.Select(double.Parse).ToArray());
                // Saving writes the rows as adjusted on screen.
                Assert.Empty(plan.Press("btnSave"));
            }
            // Row turns decimals into doubles, so the sum and the minimum read "2180000" and
            // "198180" without a decimal part.
            Assert.Equal("11 2180000 198180", Row("select count(*),sum(M_G2),min(M_G2) from tbl_G2"));
        }

        [Fact]
        public void A_service_pro_forma_takes_the_picked_service_and_is_saved_reopened_and_edited()
        {
            // The service costs 500,000, and with M_Khedmat 10 the saved totals below come to
            // 550,000, i.e. 500,000 plus 10%.
            Company.Exec("insert into tbl_Khedmat(Name_Khedmat,Cde_Khedmat,ID_tblVahede_Kala,P_F_Khedmat,M_Khedmat,A_Khedmat,IS_A_M_Khedmat) values(N'نصب',1,1,500000,10,0,0)");
            using (var form = new frmPish_Forosh_Khedmat(0L))
            {
                Assert.Empty(Company.Show(form));
                GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
                GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
                // These are the globals the account picker leaves for the seeded party, set before
                // the party box is typed into.
                GlobalVars.Global_ID_tbl = "2";
                form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
                Pick(form);
                Assert.Equal("نصب", form.Control<DataGridView>("DG_F")["Name_Khedmat", 0].Value);
                Assert.Empty(form.Press("btnSave_Nesye"));
                // The pro-forma's save reports through the status label LState and not through a
                // message box, which is why Press returns nothing here.
                Assert.Equal("فاکتور پیش فروش خدمت ثبت گردید.", form.Control<Label>("LState").Text);
            }
            using (var form = new frmPish_Forosh_Khedmat(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("نصب", form.Control<DataGridView>("DG_F")["Name_Khedmat", 0].Value);
                // The new quantity is typed on the reopened pro-forma, and the status text then
                // confirms an edit rather than a new save.
                Type_Cell(form, "DG_F", "Tedad", "2");
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("فاکتور پیش فروش خدمت ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            // Pro-forma lines are kept in tbl_F_Aglm_Khed, marked with Type_tbl_F 'tbl_PFF_KHed'.
            Assert.Equal(2d, Number("select Tedad from tbl_F_Aglm_Khed where Type_tbl_F='tbl_PFF_KHed'"));
        }

        /// <summary>The service accounts of the settings (Cd_Moen_Hesab_&lt;kind&gt;...) and the service نصب.</summary>
        private static void Service()
        {
            // Each entry is "kind:code". The settings columns for services are named
            // Cd_Moen_Hesab_<kind>, unlike the Cd_Moen_<kind> pattern that Account writes, so the
            // settings update is done here and Account is given no kind.
            foreach (var kind in new[] { "DrAmad_Khed:610102", "Bargasht_Khed:610103", "Mal_Khed:210201", "Av_Khed:210202", "Tkhf_Khed:610201", "PorsMoj_Khed:710201" })
            {
                string[] k = kind.Split(':');
                // The kind is used as the account's name, since the chart only needs a name here.
                Account(null, k[1], k[0]);
                Company.Exec("update tbl_Settings set Cd_Moen_Hesab_" + k[0] + "=@p0,Name_tbl_Hesab_" + k[0] + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + k[0]
                    + "=(select max(ID_tbl_Sarfasl) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", k[1]);
            }
            // This is the same service the pro-forma test inserts: 500,000 with M_Khedmat 10, so a
            // sale of one comes to 550,000.
            Company.Exec("insert into tbl_Khedmat(Name_Khedmat,Cde_Khedmat,ID_tblVahede_Kala,P_F_Khedmat,M_Khedmat,A_Khedmat,IS_A_M_Khedmat) values(N'نصب',1,1,500000,10,0,0)");
        }

        /// <summary>The service sold, or with the page's type returned, to the party through frmForosh_Khedmat.</summary>
        private static void Service_Invoice(string page)
        {
            // The page string chooses between a service sale and a service return on the same form
            // class. The reopening tests pass it again with ID 1.
            using (var form = new frmForosh_Khedmat(0L, page))
            {
                Assert.Empty(Company.Show(form));
                GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
                GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
                GlobalVars.Global_ID_tbl = "2";
                form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
                Pick(form);
                Assert.Equal("نصب", form.Control<DataGridView>("DG_F")["Name_Khedmat", 0].Value);
                // The save must raise no dialog. It writes invoice ID 1 of the chosen type.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
        }

        [Fact]
        public void A_service_invoice_takes_the_picked_service_and_is_saved_and_reopened()
        {
            Service();
            Service_Invoice("frmForosh_Khedmat");
            // One service at 500,000 plus 10% is 550,000.
            Assert.Equal(550000d, Number("select J_FF_KHed from tbl_FF_KHed"));
            using (var form = new frmForosh_Khedmat(1L, "frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("نصب", form.Control<DataGridView>("DG_F")["Name_Khedmat", 0].Value);
            }
        }

        [Fact]
        public void A_service_return_reopened_after_another_party_was_picked_shows_its_party_as_an_account_not_a_new_one()
        {
            Service();
            Service_Invoice("frmBargashtAz_Forosh_Khedmat");
            // This mimics the user having picked another account in between: the picker globals
            // now hold a ledger name and not the party.
            GlobalVars.Global_Name_Hesab_Sarfasl = "حساب های دریافتنی تجاری";
            using (var form = new frmForosh_Khedmat(1L, "frmBargashtAz_Forosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                // The form must read the party from the saved return, its name and code 1001, and
                // not from the stale picker globals.
                Assert.Equal("بازرگانی نوین 1001", form.Control<Control>("cmbTarafHesab_Factor").Text + " " + form.Control<Control>("txtDev_Code_TarafHesab").Text);
                // An unticked box shows that the form treats the party as an existing account and
                // not as a new one to create.
                Assert.False(form.Control<CheckBox>("chkSave_TarafHesab").Checked);
            }
        }

        [Theory]
        [InlineData("frmForosh_Khedmat")]
        [InlineData("frmBargashtAz_Forosh_Khedmat")]
        public void A_service_sale_or_return_left_unsaved_is_not_written_back_with_a_line_whose_service_is_gone(string page)
        {
            Service();
            Service_Invoice(page);
            using (var form = new frmForosh_Khedmat(1L, page))
            {
                Assert.Empty(Company.Show(form));
                // meanwhile another user takes the line off the invoice and deletes the service
                Company.Exec("delete from tbl_F_Aglm_Khed; delete from tbl_Khedmat");
                // New first asks whether to save, and the answer given declines. A second message
                // then reports that the service on row 1 is missing.
                Assert.Equal(new[] { "آیا مایل هستید اطلاعات ثبت گردد؟", ".خدمت قبلی وارد شده در ردیف شماره 1 در سیستم موجود نمی باشد " }, form.Press("btnNew", "خیر"));
            }
            // No line was written back for the deleted service.
            Assert.Equal(0d, Number("select count(*) from tbl_F_Aglm_Khed"));
        }

        [Fact]
        public void A_service_return_paid_with_opening_papers_and_so_without_a_payment_voucher_is_deleted_from_its_list()
        {
            Service();
            Service_Invoice("frmBargashtAz_Forosh_Khedmat");
            // its payment, made with the opening balance's papers (frmPardakht's chkUse_AvalD), has no voucher
            Company.Exec(@"insert into tbl_PA(ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Date_PA,J_PA,Use_AvalD,C_B_frm,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,2,N'Typ_PA_TarafHesab',N'1405/02/12',550000,1,N'P_FFB_KHed',0,1,1)");
            // Linking the payment to the return is what makes the list's delete deal with a
            // payment that has no voucher.
            Company.Exec("update tbl_FFB_KHed set ID_tbl_PA=1");
            using (var list = new frmList_Forosh_Khedmat("frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(list));
                // The tab is changed inside Dialogs.Answer because selecting it loads that tab's
                // list, and any dialog raised then must be caught. Tab 2 holds the service
                // returns.
                Assert.Empty(Dialogs.Answer(() => list.Control<TabControl>("tabControl2").SelectedIndex = 2));
                Assert.Equal(new[] { "ردیف مورد نظر حذف می شود آیا مطمئن هستید" }, list.Press("btnDel_BForosh", "بله"));
            }
            // The return is gone, so the missing payment voucher did not stop the delete.
            Assert.Equal(0d, Number("select count(*) from tbl_FFB_KHed"));
        }

        [Fact]
        public void A_service_sale_reopened_and_left_unsaved_by_New_is_written_back_as_it_was()
        {
            Service();
            Service_Invoice("frmForosh_Khedmat");
            using (var form = new frmForosh_Khedmat(1L, "frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                // The question to save is declined. The reopened sale must then stay in the
                // database exactly as saved.
                Assert.Equal(new[] { "آیا مایل هستید اطلاعات ثبت گردد؟" }, form.Press("btnNew", "خیر"));
            }
            // The total is unchanged at 550,000, so nothing was deleted or rewritten with other
            // values.
            Assert.Equal(550000d, Number("select J_FF_KHed from tbl_FF_KHed"));
        }

        [Fact]
        public void A_purchase_return_is_saved_with_its_voucher_edited_listed_and_deleted()
        {
            using (var form = new frmBargasht_AZ_Kharid(0L))
            {
                Assert.Empty(Company.Show(form));
                // the supplier as its picker hands it back, one good as the goods picker adds it, its quantity and price typed
                typeof(frmBargasht_AZ_Kharid).GetField("ID_tbl_TarafHesab1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 2L);
                form.Type("txtName_TarafHesab", "بازرگانی نوین");
                form.Type("txtDte_BB", "1405/02/12");
                // The lines grid is bound to a DataTable, so rows added to the table appear as
                // lines without going through the goods picker.
                var lines = (DataTable)form.Control<DataGridView>("dg").DataSource;
                // The values are, in order, the good's ID 1, code "101", name, quantity 2, price
                // 800,000 and amount 1,600,000.
                lines.Rows.Add(1L, "101", "پیچ", 2d, 800000d, 1600000d);
                Assert.Equal(new[] { ".فاکتور برگشت از خرید ذخیره شد" }, form.Press("btnSave"));
                // The table's values are changed in place and saved again on the same form. The
                // second save must edit the first return and not add another.
                lines.Rows[0]["Tedad"] = 1d;
                lines.Rows[0]["Mablagh"] = 800000d;
                Assert.Equal(new[] { ".فاکتور برگشت از خرید ذخیره شد" }, form.Press("btnSave"));
            }
            Assert.Equal(1d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_BB'"));
            // Only the lines marked as made by the return (Created_By_Tb_N_S2 'tbl_BB') are read,
            // in the order they were written.
            DataTable entries = Company.Read(@"select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                where ID_tbl_S1=(select ID_tbl_S1 from tbl_BB) and Created_By_Tb_N_S2='tbl_BB' order by ID_tbl_S2");
            Assert.Equal(2, entries.Rows.Count);
            // The return debits the supplier 210101 and credits stock 110501 with the edited
            // 800,000. ItemArray holds decimals, hence 800000m and 0m.
            Assert.Equal(new object[] { "210101", 800000m, 0m }, entries.Rows[0].ItemArray);
            Assert.Equal(new object[] { "110501", 0m, 800000m }, entries.Rows[1].ItemArray);
            using (var list = new frmFactor_List("Factor_BargashtAz_Kharid"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal("1", list.Control<DataGridView>("dgBKharid")["ID_tbl_BB", 0].Value.ToString());
                Assert.Equal(new[] { "ردیف مورد نظر حذف می شود آیا مطمئن هستید" }, list.Press("btnDel_BKharid", "بله"));
            }
            Assert.Equal(0d, Number("select count(*) from tbl_BB"));
            // With the return deleted no voucher header is left at all, so its header went with
            // it.
            Assert.Equal(0d, Number("select count(*) from tbl_S1"));
        }

        [Fact]
        public void A_pro_forma_sheet_written_as_the_program_exports_is_read_back_by_the_import()
        {
            // A random name in the temp folder, so runs never share a file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // Microsoft Excel is started through COM interop, so the test needs Excel installed on
            // the machine that runs it.
            var app = new Excel.Application();
            Excel.Workbook book = app.Workbooks.Add(Type.Missing);
            Excel.Worksheet sheet = book.ActiveSheet;
            sheet.Cells[1, 1] = "کد کالا";
            sheet.Cells[1, 2] = "تعداد";
            sheet.Cells[2, 1] = "101";
            sheet.Cells[2, 2] = "3";
            // Only the file name and the exclusive access mode are passed; Type.Missing leaves the
            // other arguments at Excel's defaults.
            book.SaveAs(file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            app.Quit();
            using (var form = new frmImport_PishFactor("Kharid"))
            {
                Assert.Empty(Company.Show(form));
                // btnOpen opens a file dialog, and Dialogs types the file path into it and presses
                // open. The list is empty because file dialogs add no text.
                Assert.Empty(form.Press("btnOpen", file));
                var dt = (DataTable)form.Control<DataGridView>("dg").DataSource;
                // The sheet's first row becomes the column names, and the next row becomes the
                // data row, read as strings.
                Assert.Equal(new[] { "کد کالا", "تعداد" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
                Assert.Equal(new object[] { "101", "3" }, dt.Rows[0].ItemArray);
            }
        }

        [Fact]
        public void An_advanced_sale_is_saved_reopened_and_edited_and_another_saved_after_a_suspended_one()
        {
            Buy();
            // The income account used on the income tab below.
            Account(null, "410208", "درآمد حمل");
            // the customer's lines and the income's on the voucher of the first invoice
            Func<object[]> Customer_Income = () => Voucher("tbl_FF", "N_F", 1).Where(line => line.ToString().StartsWith("110301") || line.ToString().StartsWith("410208")).ToArray();
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                // On a new advanced sale the number box shows the next number, 1.
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                // the costs tab sums its (empty) grid on opening
                Assert.Empty(Dialogs.Answer(() => form.Control<DevComponents.DotNetBar.TabControl>("tabControl2").SelectedTabIndex = 1));
                Fill(form, "DgFactor", "2");
                // an income of 30,000 charged to the customer on the income tab, credited to 410208 as the ledger picker hands it back
                Assert.Empty(Dialogs.Answer(() => form.Control<DevComponents.DotNetBar.TabControl>("tabControl2").SelectedTabIndex = 3));
                Assert.Empty(form.Press("btnAdd_Row_DarAmad"));
                form.Control<DataGridView>("DGDarAmad")["Cd_Moen_DarAmad_Bes", 0].Value = "410208";
                form.Control<DataGridView>("DGDarAmad")["Nam_Moen_DarAmad_Bes", 0].Value = "درآمد حمل";
                // The amount is typed through Type_Cell so the end-edit handler adds it to the
                // income total.
                Type_Cell(form, "DGDarAmad", "Mbg_DarAmad1", "30000");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            Assert.Equal(2180000d, Number("select J_F from tbl_FF where N_F=1 and ID_tbl_S1>0"));
            Assert.Equal(2d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_FF'"));
            // 2 at 1,000,000 with 9% tax and the income: the customer owes 2,210,000
            Assert.Equal(new object[] { "110301 2210000 0", "410208 0 30000" }, Customer_Income());
            using (var form = new frmFactor_Forosh_Pro(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("بازرگانی نوین", form.Control<Control>("cmbTarafHesab_Factor").Text);
                Assert.Equal(2d, double.Parse(form.Control<DataGridView>("DgFactor")["V_Asl", 0].Value.ToString()));
                // the income comes back and a save with no change keeps it
                var income = form.Control<DataGridView>("DGDarAmad");
                // The total label shows the income with a thousands separator, while the grid cell
                // is parsed back to a plain number.
                Assert.Equal("30,000 410208 درآمد حمل 30000", form.Control<Label>("txtMbg_DarAmad").Text + " " + income["Cd_Moen_DarAmad_Bes", 0].Value
                    + " " + income["Nam_Moen_DarAmad_Bes", 0].Value + " " + double.Parse(income["Mbg_DarAmad1", 0].Value.ToString()));
                // Saving with no change must neither drop the income row nor double it.
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal(1d, Number("select count(*) from tbl_DarAmad_Factor"));
                Assert.Equal(new object[] { "110301 2210000 0", "410208 0 30000" }, Customer_Income());
                // the income deleted with the edit
                Assert.Empty(Dialogs.Answer(() => form.Control<DevComponents.DotNetBar.TabControl>("tabControl2").SelectedTabIndex = 3));
                income.CurrentCell = income["Mbg_DarAmad1", 0];
                // The row deleted is the one under CurrentCell, set just above. The delete asks
                // for confirmation first.
                Assert.Equal(new[] { "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟" }, form.Press("btnDel_Row_DarAmad", "بله"));
                // With 1 unit the sale comes to 1,090,000, which is all the customer line carries
                // once the income is gone.
                Type_Cell(form, "DgFactor", "V_Asl", "1");
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal(0d, Number("select count(*) from tbl_DarAmad_Factor"));
                Assert.Equal(new object[] { "110301 1090000 0" }, Customer_Income());
                // New clears the form on the same window, and the number moves to 2.
                Assert.Empty(form.Press("btnNew"));
                Assert.Equal("2", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "DgFactor", "1");
                form.Control<CheckBox>("chkIsHavale").Checked = true;
                // Suspending with chkIsHavale ticked keeps the delivery note choice on the
                // suspended invoice, which is reopened below.
                Assert.Empty(form.Press("btnSuspend"));
                Assert.Empty(form.Press("btnNew"));
                Fill(form, "DgFactor", "1");
                // This second invoice is saved on credit after the suspended one. It takes the
                // next number and its unit leaves stock.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            Assert.Equal(1d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_FF' and ID_tbl_F=1"));
            Assert.Equal(1d, Number("select count(*) from tbl_FF where N_F=2 and Spnd_F=1"));
            // 3 opening, 5 bought, 1 sold and 1 more saved after the suspended one
            Assert.Equal(6d, Stock());
            // the suspended one reopened and saved on credit, then the first (with its voucher) suspended
            using (var form = new frmFactor_Forosh_Pro(2L))
            {
                Assert.Empty(Company.Show(form));
                Assert.True(form.Control<CheckBox>("chkIsHavale").Checked);
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            using (var form = new frmFactor_Forosh_Pro(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnSuspend"));
            }
            // Suspending invoice 1 leaves no voucher header under its ID_tbl_S1.
            Assert.Equal(0d, Number("select count(*) from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF where N_F=1)"));
            // posted with its delivery note: the customer owes 1,090,000 for the sale and its tax; the good leaves
            // at the average cost, 3 opening at 600,000 and 5 bought at 800,000 being 8 at 5,800,000, 725,000 each
            Assert.Equal(1d, Number("select count(*) from tbl_FF where N_F=2 and IsHavale=1"));
            Assert.Equal(new object[] { "110301 1090000 0", "610101 0 1000000", "210201 0 90000", "710101 725000 0", "110501 0 725000" }, Voucher("tbl_FF", "N_F", 2));
            // The stock holds at 6: invoice 2 took one out, and suspending invoice 1 put its one
            // back.
            Assert.Equal(6d, Stock());
            // the first posted again: a new voucher header with its lines, and its good leaves the warehouse
            using (var form = new frmFactor_Forosh_Pro(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            Assert.Equal(1d, Number("select count(*) from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF where N_F=1)"));
            Assert.Equal(new object[] { "110301 1090000 0", "610101 0 1000000", "210201 0 90000" }, Voucher("tbl_FF", "N_F", 1));
            // Invoice 1 posted again takes its unit out of stock: 6 − 1 = 5.
            Assert.Equal(5d, Stock());
        }

        [Fact]
        public void An_advanced_sale_within_the_credit_of_a_customer_in_credit_is_saved_without_the_limit_question()
        {
            // the customer, with a cash credit limit of 500,000, has paid 10,000,000 in advance (a voucher crediting him)
            Buy();
            // Sagf_Eteb_Ngd_TarafHesab is the credit limit the save checks against.
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Ngd_TarafHesab=500000 where ID_tbl_TarafHesab=2");
            // The voucher header gets a fixed ID of 900 so that the line below can point at it.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,ID_tbl_SalMaly,Number_S1,Date_S1) values(900,1,900,N'1405/02/01')");
            // The line credits 110301 with party 2 as its detail (Name_tbl_Self_Hesab_S2
            // 'tbl_TarafHesab', ID 2), so the party's balance stands 10,000,000 in credit.
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,ID_tbl_SalMaly,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2)
                values(900,1,N'110301',N'tbl_TarafHesab',2,0,10000000)");
            // 2 at 1,000,000 with 9% tax owed on credit, 2,180,000, leave him 7,820,000 in credit: nothing over the limit
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DgFactor", "2");
                // An empty result means no credit limit question was asked and the save went
                // through.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // ID_tbl_S1>0 requires that the sale was posted with a voucher and not left without
            // one.
            Assert.Equal(2180000d, Number("select J_F from tbl_FF where N_F=1 and ID_tbl_S1>0"));
        }

        /// <summary>
        /// The waybill tab as a user fills it: the carrier and the vehicle picked, the date, the weighing
        /// times (the advanced screen has the full one too) and the weights (the truck 3,000 empty) typed;
        /// added without a number (refused), then under its number.
        /// </summary>
        private static void Waybill(Form form, string number, string date, string from, string to, int net, int freight = 0)
        {
            // The waybill fields sit on tab 2 of the advanced screen only, and selecting the tab
            // is wrapped in Answer to catch any dialog it raises. The other screens show the
            // fields without a tab change.
            if (form is frmFactor_Forosh_Pro)
                Assert.Empty(Dialogs.Answer(() => form.Control<DevComponents.DotNetBar.TabControl>("tabControl2").SelectedTabIndex = 2));
            // Index 0 is the carrier and the truck made by Carrier_And_Truck, ID 1 each, which
            // Waybill_Line reads back as "1 1".
            form.Control<ComboBox>("cmbtbl_Comp_Barbari").SelectedIndex = 0;
            form.Control<ComboBox>("cmbtbl_Khod").SelectedIndex = 0;
            // The number is cleared first so that the first Add is refused for a missing required
            // field.
            form.Type("txtN_Barname", "");
            form.Type("txtDt_Barname", date);
            form.Type("txtNam_Taraf_Barname", "بازرگانی نوین");
            // Only the time of day matters: today's date plus the time parsed from the "hh:mm"
            // string.
            form.Control<DateTimePicker>("timPicker_Tm_Barname").Value = DateTime.Today + TimeSpan.Parse(from);
            if (form is frmFactor_Forosh_Pro)
                form.Control<DateTimePicker>("timPicker_Tm_Barname1").Value = DateTime.Today + TimeSpan.Parse(to);
            form.Type("txtVz_Khali", "3000");
            // The loaded weight is the empty truck plus the net: for a net of 5,000, 3,000 + 5,000
            // = 8,000.
            form.Type("txtVz_Por", (3000 + net).ToString());
            form.Type("txtVz_Tozin", net.ToString());
            form.Type("txtVz_DsK", "0");
            form.Type("txtVz_MgK", "0");
            form.Type("txtVz_Khales", net.ToString());
            // the waybill's four costs (freight, insurance, weighbridge, other; none paid here) booked to the account
            // the user types, and on the advanced screen its four incomes (none charged) too
            foreach (string kind in new[] { "Keraye", "Bim", "Bascol", "Sayer" })
                foreach (string grid in form is frmFactor_Forosh_Pro ? new[] { "dgBah", "dgDarAmad" } : new[] { "dgBah" })
                {
                    // The grid and column names are built from the grid prefix and the kind, for
                    // example "dgBahKeraye" with column "Cd_Moen_dgBahKeraye". Costs go to 520207
                    // and incomes to 410208.
                    form.Control<DataGridView>(grid + kind)["Cd_Moen_" + grid + kind, 0].Value = grid == "dgBah" ? "520207" : "410208";
                    form.Control<DataGridView>(grid + kind)["Nam_Moen_" + grid + kind, 0].Value = grid == "dgBah" ? "هزینه های پرداختی فاکتور فروش" : "درآمد حمل";
                }
            // on the advanced screen a freight income charged to the customer with 9% tax, its ledger 410208 as the picker hands it back
            if (freight > 0)
            {
                var income = form.Control<DataGridView>("dgDarAmadKeraye");
                income["Name_tbl_Hesab_dgDarAmadKeraye", 0].Value = "tbl_Sarfasl";
                // The ledger ID is looked up by code because Account inserts it, and its identity
                // value is not fixed.
                income["ID_tbl_Hesab_dgDarAmadKeraye", 0].Value = Number("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410208'").ToString();
                income["Darsad_Maliyat_dgDarAmadKeraye", 0].Value = "9";
                // Typing the amount last, through Type_Cell, lets the handler compute the 9% tax
                // from the percentage already set on the row.
                Type_Cell(form, "dgDarAmadKeraye", "Mbg_dgDarAmadKeraye", freight.ToString());
            }
            // The refusal for the empty number must be the only dialog. The second Add, with the
            // number typed, must raise none.
            Assert.Equal(new[] { ".موارد ستاره دار را تکمیل نمایید" }, form.Press("btnAdd_Haml_Barname"));
            form.Type("txtN_Barname", number);
            Assert.Empty(form.Press("btnAdd_Haml_Barname"));
        }

        /// <summary>The waybill lines on the screen: carrier, number, date, time and net weight.</summary>
        private static string Waybill_Line(Form form)
        {
            var list = form.Control<DataGridView>("dgHaml_Barname");
            // Each row becomes its six cells joined by spaces, and rows are joined by " / ". Cells
            // that parse as numbers are printed as numbers, so "5000.00" reads "5000", while times
            // and dates fail to parse and stay as text.
            return string.Join(" / ", list.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" ", new[] { "ID_tbl_Comp_Barbari", "ID_tbl_Khod", "N_Barname", "Dt_Barname", "Tm_Barname", "Vz_Khales" }
                .Select(column => double.TryParse(row.Cells[column].Value.ToString(), out double number) ? number.ToString() : row.Cells[column].Value.ToString()))));
        }

        static void Carrier_And_Truck()
        {
            // The carrier is saved through its own screen and not by insert, so it becomes carrier
            // ID 1 the way a user would create it.
            using (var form = new EvlaLix.Etelaate_Paye.frm_Comp_Barbari())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtNam_Comp_Barbari", "باربری البرز");
                form.Type("txtTell1_Comp_Barbari", "02155667788");
                Assert.Empty(form.Press("btnSave"));
            }
            // The truck is inserted directly and becomes ID 1, the only choice the waybill's truck
            // combo offers.
            Company.Exec("insert into tbl_Khod(Cod_Khod,Nm_Khod,SH_P_Khod,Vz_Khod,Name_Ranande,Control_VKodro,State_Khod) values(1,N'کامیون',N'45ع678',3000,N'رضایی',0,1)");
        }

        [Fact]
        public void A_waybill_is_added_saved_with_the_purchase_the_advanced_sale_and_the_sales_return_and_comes_back_on_reopening()
        {
            Carrier_And_Truck();
            Account("BF_D", "610104", "برگشت از فروش داخلی");
            Account(null, "410208", "درآمد حمل");
            // Stock is counted from the invoices so the sale and the return need no warehouse
            // receipts.
            Company.Exec("update tbl_Settings set chkMnd_Kala_From_Rasid_Havale=0");
            // The reload makes the changed flag reach the screens opened in the loop.
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // The same steps run for a purchase, an advanced sale and a sales return, in that
            // order, so the purchase supplies the stock the sale needs.
            foreach (var screen in new[] { "tbl_F_Kh", "tbl_FF", "tbl_FBB" })
            {
                // Open builds the screen for the current table, with ID 0 for a new invoice or 1
                // to reopen the first.
                Func<long, Form> Open = id => screen == "tbl_F_Kh" ? new frmFactor_Kharid(id) : screen == "tbl_FF" ? (Form)new frmFactor_Forosh_Pro(id) : new frmBargasht_AZ_Forosh(id);
                using (var form = Open(0L))
                {
                    Assert.Empty(Company.Show(form));
                    // Quantities are 5 bought, 2 sold and 1 returned, all within the stock.
                    Fill(form, "DgFactor", screen == "tbl_F_Kh" ? "5" : screen == "tbl_FF" ? "2" : "1");
                    Waybill(form, "8101", "1405/09/20", "09:15", "09:45", 5000);
                    Waybill(form, "8102", "1405/09/21", "16:40", "17:10", 3500);
                    Assert.Equal("1 1 8101 1405/09/20 09:15 5000 / 1 1 8102 1405/09/21 16:40 3500", Waybill_Line(form));
                    Assert.Empty(form.Press("btnSave_Nesye"));
                }
                // The waybill rows are stored in tbl_Barname by invoice type and carry the
                // invoice's ID, 1 in each case.
                Assert.Equal("1 1 8102 1405/09/21 16:40 3500 1", Row("select ID_tbl_Comp_Barbari,ID_tbl_Khod,N_Barname,Dt_Barname,Tm_Barname,Vz_Khales,ID_tbl_F from tbl_Barname where Type_tbl_F=N'" + screen + "' and N_Barname=N'8102'"));
                using (var form = Open(1L))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Equal("1 1 8101 1405/09/20 09:15 5000 / 1 1 8102 1405/09/21 16:40 3500", Waybill_Line(form));
                    // A third waybill added on the reopened invoice must be saved beside the two
                    // already there.
                    Waybill(form, "8103", "1405/09/22", "08:00", "08:30", 2000);
                    Assert.Empty(form.Press("btnSave_Nesye"));
                    // a new invoice starts with no waybill
                    Assert.Empty(form.Press("btnNew"));
                    // New must clear the waybill grid, or the next invoice would carry these
                    // waybills.
                    Assert.Equal(0, form.Control<DataGridView>("dgHaml_Barname").Rows.Count);
                }
                // Each invoice type ends with its three waybills, so the reopened save did not
                // duplicate the first two.
                Assert.Equal(3d, Number("select count(*) from tbl_Barname where Type_tbl_F=N'" + screen + "'"));
            }
            // Only the advanced sale has the second time box, so its waybills are read for the
            // stored Tm_Barname1.
            Assert.Equal("09:45 17:10", Row("select (select Tm_Barname1 from tbl_Barname where Type_tbl_F=N'tbl_FF' and N_Barname=N'8101'),(select Tm_Barname1 from tbl_Barname where Type_tbl_F=N'tbl_FF' and N_Barname=N'8102')"));
        }

        [Fact]
        public void An_advanced_sale_with_two_waybills_charging_freight_posts_their_tax_once_in_a_balanced_voucher()
        {
            Carrier_And_Truck();
            Account(null, "410208", "درآمد حمل");
            Buy();
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DgFactor", "2");
                // Each waybill carries 100,000 of freight income at 9% tax.
                Waybill(form, "8101", "1405/02/12", "09:15", "09:45", 5000, 100000);
                Waybill(form, "8102", "1405/02/12", "16:40", "17:10", 3500, 100000);
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // each waybill credits its 100,000 of freight to 410208, and the waybills' tax, 9% of 100,000 twice, is
            // credited to 210201 once as 18,000; the voucher balances, when saved and when reopened and saved again
            for (int save = 0; save < 2; save++)
            {
                if (save == 1)
                    using (var form = new frmFactor_Forosh_Pro(1L))
                    {
                        Assert.Empty(Company.Show(form));
                        Assert.Empty(form.Press("btnSave_Nesye"));
                    }
                var lines = Voucher("tbl_FF", "N_F", 1).Select(line => line.ToString().Split(' ')).ToArray();
                // The two freight incomes are credited to 410208 on separate lines, 100,000 each.
                Assert.Equal(new[] { "100000", "100000" }, lines.Where(line => line[0] == "410208").Select(line => line[2]));
                Assert.Single(lines, line => line[0] == "210201" && line[2] == "18000");
                // The sum of the debits must equal the sum of the credits, on the first save and
                // again after reopening.
                Assert.Equal(lines.Sum(line => double.Parse(line[1])), lines.Sum(line => double.Parse(line[2])));
            }
        }

        /// <summary>
        /// A freight line of 50,000 paid by the company on the costs tab: a line added, the debit 520207 picked in the
        /// ledger picker (its code typed into the picker's search), the credit 210101 with پخش آهن as its detail as
        /// the pickers hand them back (a new company links no details to 210101 for the detail picker to list), the
        /// company's box ticked and the amount typed.
        /// </summary>
        private static void Freight(Form form, bool customer = false)
        {
            // The costs grid may sit on any tab, so its tab is found by the control it holds and
            // selected inside Answer.
            var grid = form.Control<DataGridView>("DGHazine");
            var tabs = form.Control<DevComponents.DotNetBar.TabControl>("tabControl2");
            for (int tab = 0; tab < tabs.Tabs.Count; tab++)
                if (tabs.Tabs[tab].AttachedControl.Contains(grid))
                    Assert.Empty(Dialogs.Answer(() => tabs.SelectedTabIndex = tab));
            Assert.Empty(form.Press("btnAdd_Row"));
            // The current cell is put on the debit account column so that the double-click below
            // opens the ledger picker.
            grid.CurrentCell = grid["Cd_Moen_Bed_Haz_Fact", 0];
            // The prepare step types the code into the picker's search box just before it is
            // answered, so the row is filtered before the select button is pressed. Only the
            // ledger picker is touched, since the other answers reach only that form. The dialog's
            // text is returned as its one entry.
            Assert.Equal(new[] { "انتخاب حساب معین" }, Dialogs.Answer(picker => { if (picker is EvlaLix.Search_Select.frmSearch_Select_Moein) picker.Type("txtSearch", "520207"); },
                () => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0) }), "انتخاب (Enter)"));
            Assert.Equal("هزینه های پرداختی فاکتور فروش", grid["Nam_Moen_Bed_Haz_Fact", 0].Value);
            // The credit side is filled as the pickers would leave it: ledger 210101, detail code
            // 1002 and name, detail table tbl_TarafHesab and ID 3, the party the calling tests
            // insert.
            foreach (var cell in new[] { new[] { "Cd_Moen", "210101" }, new[] { "Nam_Moen", "بستانکاران تجاری" }, new[] { "Cd_Tafsl", "1002" },
                new[] { "Nam_Tafsl", "پخش آهن" }, new[] { "Name_tbl_Hesab", "tbl_TarafHesab" }, new[] { "ID_tbl_Hesab", "3" } })
                grid[cell[0] + "_Bes_Haz_Fact", 0].Value = cell[1];
            // or, paid by the customer, with 9% tax
            grid[customer ? "P_User_Haz_Fact" : "P_Sh_Haz_Fact", 0].Value = true;
            if (customer)
                grid["D_Maliyat_Radif", 0].Value = "9";
            // The amount is typed last through Type_Cell, so the handler computes the line with
            // the payer and the tax already set.
            Type_Cell(form, "DGHazine", "M_Haz_Fact", "50000");
        }

        [Fact]
        public void A_foreign_advanced_sale_with_freight_paid_by_the_customer_credits_its_tax_in_a_balanced_voucher()
        {
            // The foreign sale needs its own family of accounts, set under the _V kinds, for the
            // voucher to post to.
            foreach (var account in new[] { new[] { "F_V", "610102", "فروش خارجی" }, new[] { "Mal_F_V", "210203", "مالیات فروش خارجی" }, new[] { "AV_F_V", "210204", "عوارض فروش خارجی" },
                new[] { "Tkh_F_V", "610202", "تخفیفات فروش خارجی" }, new[] { "Bah_F_V", "710102", "بهای تمام شده فروش خارجی" }, new[] { "Jayeze_F_V", "710202", "جوایز فروش خارجی" } })
                Account(account[0], account[1], account[2]);
            // The party added here becomes ID 3, which the freight line's detail ID points at.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش آهن',1002)");
            Buy();
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DgFactor", "2");
                // The foreign-sale choice makes the voucher use the _V accounts, so the freight's
                // tax goes to 210203.
                form.Control<RadioButton>("rdoForosh_Khareji").Checked = true;
                Freight(form, true);
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // the freight's tax, 9% of 50,000, is credited to the foreign sales tax 210203 as 4,500, and
            // the voucher balances, when saved and when reopened and saved again
            for (int save = 0; save < 2; save++)
            {
                if (save == 1)
                    using (var form = new frmFactor_Forosh_Pro(1L))
                    {
                        Assert.Empty(Company.Show(form));
                        Assert.Empty(form.Press("btnSave_Nesye"));
                    }
                var lines = Voucher("tbl_FF", "N_F", 1).Select(line => line.ToString().Split(' ')).ToArray();
                // 9% of 50,000 is 4,500, credited once to 210203 with no debit.
                Assert.Single(lines, line => line[0] == "210203" && line[1] == "0" && line[2] == "4500");
                Assert.Equal(lines.Sum(line => double.Parse(line[1])), lines.Sum(line => double.Parse(line[2])));
            }
        }

        /// <summary>Goods that may go negative, never bought nor carried over: a line's own price stands in as its cost.</summary>
        private static void Unstocked_Goods() =>
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'مهره',102,N'1',1,500000,0,0,0,0,0,0,1);
                insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(2,1,2,12)");

        /// <summary>The goods of the name picked in the search panel and added below the lines; on a new sale, the party and date first.</summary>
        private static void Add(Form form, string name, bool party = false)
        {
            // Only a new sale needs the party and date; a reopened one already has them.
            if (party)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
                GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
                GlobalVars.Global_ID_tbl = "2";
                form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
                form.Type("txtDate_Factor", "1405/02/12");
            }
            var search = form.Control<DataGridView>("DGSearch");
            // The panel row is found by the good's name. First throws if no row has that name.
            search.CurrentCell = search.Rows.Cast<DataGridViewRow>().First(row => row.Cells["Name_Kala_DGSearch"].Value.ToString() == name).Cells["Name_Kala_DGSearch"];
            // The good is appended below any existing lines.
            Assert.Empty(form.Press("btnAdd"));
        }

        [Fact]
        public void An_advanced_sale_with_its_delivery_note_suspended_then_saved_with_a_line_of_goods_never_stocked_keeps_that_line_out_of_its_profit()
        {
            // Unstocked_Goods adds good 2 with no opening stock and no purchase.
            Unstocked_Goods();
            // Every good may now go negative. With the stock taken from warehouse receipts, of
            // which there are none, neither good is in stock.
            Company.Exec("update tbl_Kala set Alw_To_Mnus=1");
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                Add(form, "پیچ", true);
                form.Control<CheckBox>("chkIsHavale").Checked = true;
                // the stock taken from the warehouse receipts (none): asked for each goods whether to sell below it, the user goes on
                Assert.Single(form.Press("btnSuspend", "بله"));
            }
            using (var form = new frmFactor_Forosh_Pro(1L))
            {
                Assert.Empty(Company.Show(form));
                Add(form, "مهره");
                // Two questions are raised, one for each good now on the sale, and each is
                // answered the same way.
                Assert.Equal(2, form.Press("btnSave_Nesye", "بله", "بله").Count);
            }
            // 1 at 1,000,000 less its opening cost of 600,000, and the added 1 at 500,000 at its own 500,000:
            // 400,000 + (500,000 - 500,000), not 400,000 - 500,000
            Assert.Equal(400000d, Number("select Pf_F from tbl_FF"));
        }

        [Fact]
        public void A_foreign_advanced_sale_with_its_delivery_note_of_goods_never_stocked_makes_no_profit_nor_loss()
        {
            foreach (var account in new[] { new[] { "F_V", "610102", "فروش خارجی" }, new[] { "Mal_F_V", "210203", "مالیات فروش خارجی" }, new[] { "AV_F_V", "210204", "عوارض فروش خارجی" },
                new[] { "Tkh_F_V", "610202", "تخفیفات فروش خارجی" }, new[] { "Bah_F_V", "710102", "بهای تمام شده فروش خارجی" }, new[] { "Jayeze_F_V", "710202", "جوایز فروش خارجی" } })
                Account(account[0], account[1], account[2]);
            Unstocked_Goods();
            // The currencies become IDs 1 and 2, and the sale below picks 2 by typing its ID.
            Company.Exec("insert into tbl_Arz(Name_Arz,Code_Arz,Ashar_Arz,Gerd_Arz) values(N'ریال',N'IRR',0,N''),(N'دلار',N'USD',2,N'')");
            using (var form = new frmFactor_Forosh_Pro(0L))
            {
                Assert.Empty(Company.Show(form));
                Add(form, "مهره", true);
                // a sale in dollars, the currency as its picker hands it back, at 10 to the dollar
                Assert.Single(Dialogs.Answer(() => form.Control<CheckBox>("chkArz").Checked = true, "بله"));
                form.Type("txtID_tbl_Arz", "2");
                form.Type("txtMbg_Arz", "10");
                form.Control<CheckBox>("chkIsHavale").Checked = true;
                // One question is raised, for the good with no stock. The answer given lets the
                // save go through with the delivery note.
                Assert.Single(form.Press("btnSave_Nesye", "بله"));
            }
            // 1 at 500,000 dollars, 5,000,000 at the rate, costs its own 5,000,000: no profit, not a loss of 5,000,000
            Assert.Equal(0d, Number("select Pf_F from tbl_FF"));
        }

        [Fact]
        public void A_freight_line_paid_by_the_company_is_saved_with_the_purchase_the_advanced_sale_and_the_sales_return_with_its_voucher_lines_and_comes_back()
        {
            // Sales returns post to the BF_D account, which the constructor does not set.
            Account("BF_D", "610104", "برگشت از فروش داخلی");
            // The party becomes ID 3, the detail that Freight puts on the credit side.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش آهن',1002)");
            Company.Exec("update tbl_Settings set chkMnd_Kala_From_Rasid_Havale=0");
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // Each entry is the table, its number column, its total column, the quantity and the
            // expected total. For example, 5 × 800,000 × 1.09 = 4,360,000 for the purchase.
            foreach (var screen in new[] { new[] { "tbl_F_Kh", "N_F_Kh", "J_F_Kh", "5", "4360000" }, new[] { "tbl_FF", "N_F", "J_F", "2", "2180000" }, new[] { "tbl_FBB", "N_FBB", "J_F_FBB", "1", "1090000" } })
            {
                // Open builds the screen for the entry's table, with ID 0 for a new invoice or 1
                // to reopen the first.
                Func<long, Form> Open = id => screen[0] == "tbl_F_Kh" ? new frmFactor_Kharid(id) : screen[0] == "tbl_FF" ? (Form)new frmFactor_Forosh_Pro(id) : new frmBargasht_AZ_Forosh(id);
                using (var form = Open(0L))
                {
                    Assert.Empty(Company.Show(form));
                    Fill(form, "DgFactor", screen[3]);
                    Freight(form);
                    Assert.Empty(form.Press("btnSave_Nesye"));
                }
                // 5 bought at 800,000, 2 sold and 1 returned at 1,000,000, each with 9% tax: the freight the company
                // pays adds to no invoice total, its voucher debits the freight cost and credits پخش آهن
                Assert.Equal(double.Parse(screen[4]), Number("select " + screen[2] + " from " + screen[0] + " where " + screen[1] + "=1"));
                // The stored freight row has the debit and credit ledgers, the detail party 3, the
                // amount, and the company-paid flag set with the customer-paid flag clear.
                Assert.Equal("520207 210101 3 50000 True False", Row("select Cd_Moen_Bed_Haz_Fact,Cd_Moen_Bes_Haz_Fact,ID_tbl_Hesab_Bes_Haz_Fact,M_Haz_Fact,P_Sh_Haz_Fact,P_User_Haz_Fact from tbl_Haz_Fact where ID_tbl_F=1 and Type_tbl_F=N'" + screen[0] + "'"));
                // Only the voucher lines with a 50000 field are kept: the freight cost debited to
                // 520207 and the amount owed credited to 210101.
                Assert.Equal(new object[] { "520207 50000 0", "210101 0 50000" }, Voucher(screen[0], screen[1], 1).Where(line => line.ToString().Split(' ').Contains("50000")).ToArray());
                using (var form = Open(1L))
                {
                    Assert.Empty(Company.Show(form));
                    var grid = form.Control<DataGridView>("DGHazine");
                    // Reopening shows exactly the one saved freight line.
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("520207 210101 پخش آهن 50000 True", string.Join(" ", grid["Cd_Moen_Bed_Haz_Fact", 0].Value, grid["Cd_Moen_Bes_Haz_Fact", 0].Value,
                        grid["Nam_Tafsl_Bes_Haz_Fact", 0].Value, double.Parse(grid["M_Haz_Fact", 0].Value.ToString()), grid["P_Sh_Haz_Fact", 0].Value));
                }
            }
        }

        [Fact]
        public void A_sales_return_is_saved_with_its_voucher_reopened_edited_and_listed_with_its_total()
        {
            Account("BF_D", "610104", "برگشت از فروش داخلی");
            // The second warehouse is made before any invoice, so the return can be sent into it.
            Two_Warehouses();
            Sell();
            using (var form = new frmBargasht_AZ_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "DgFactor", "2");
                // The line's warehouse is switched to the second one, so the returned goods go
                // into warehouse 2.
                Second_Warehouse(form);
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // Two returned at 1,000,000 with 9% tax come to 2,180,000, and the return was posted
            // with a voucher.
            Assert.Equal(2180000d, Number("select J_F_FBB from tbl_FBB where N_FBB=1 and ID_tbl_S1>0"));
            using (var form = new frmBargasht_AZ_Forosh(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2d, double.Parse(form.Control<DataGridView>("DgFactor")["V_Asl", 0].Value.ToString()));
                // After the edit one unit is returned, so the total becomes 1,090,000, as the list
                // shows below.
                Type_Cell(form, "DgFactor", "V_Asl", "1");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            Assert.Equal(1d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_FBB'"));
            // returned into the second warehouse: the central one keeps 3 opening + 5 bought - 2 sold
            Assert.Equal(new[] { 6d, 1d }, new[] { Stock(), Stock(2) });
            using (var list = new Factor_Forosh_List("Factor_BargashtAz_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal("1", list.Control<Label>("lblTotal_Search_BForosh").Text);
                Assert.Equal(1090000d.ToString("N0"), list.Control<Label>("lblTotal_Mablagh_Search_BForosh").Text);
                // a line added by hand to the return's voucher (as frmSanad adds one) keeps the return from being deleted
                Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Created_By_Tb_I_S2,Code_HsMt_S2,Bedehkar_S2,Bestankar_S2,Created_By_Tb_N_S2,ID_tbl_SalMaly)
                    select ID_tbl_S1,0,N'110301',0,1000,N'tbl_S1',1 from tbl_FBB");
                Assert.Equal(new[] { "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "امکان حذف سند فاکتور برگشت از فروش وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است" },
                    list.Press("btnDel_BForosh", "بله"));
            }
            // The return is still there after the refusal.
            Assert.Equal(1d, Number("select count(*) from tbl_FBB"));
        }

        [Fact]
        public void A_sales_return_of_goods_held_only_from_the_opening_balance_takes_them_back_at_their_opening_cost()
        {
            Account("BF_D", "610104", "برگشت از فروش داخلی");
            // Stock is counted from the invoices, and no purchase or sale is made in this test.
            Company.Exec("update tbl_Settings set chkMnd_Kala_From_Rasid_Havale=0");
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            using (var form = new frmBargasht_AZ_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DgFactor", "1");
                // One unit is returned into the warehouse with only its opening balance behind it.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // 1 returned at 1,000,000 with 9% tax; the goods have moved nowhere this year, so they come back at the
            // opening balance's cost, 3 at 600,000: (3 x 600,000 + 1 x 600,000) / (3 + 1) = 600,000 each
            Assert.Equal(new object[] { "610104 1000000 0", "210201 90000 0", "710101 0 600000", "110501 600000 0", "110301 0 1090000" }, Voucher("tbl_FBB", "N_FBB", 1));
        }

        [Fact]
        public void A_suspended_sale_is_kept_without_a_voucher_or_stock_until_reopened_from_its_list()
        {
            // bought 5 + 5 and 3 more at 1,100,000 suspended; on one screen a sale of 1 suspended (and saved
            // suspended again), then a sale of 2 saved
            Buy();
            // Two purchases of 5 at 800,000 bring the stock to 3 + 10 = 13.
            Buy();
            using (var form = new frmFactor_Kharid(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DgFactor", "3");
                // The price is raised to 1,100,000 on this purchase, so its price must not reach
                // the average cost while it is suspended.
                Type_Cell(form, "DgFactor", "Fi_Bed_Haz", "1100000");
                Assert.Empty(form.Press("btnSuspend"));
            }
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DG", "1");
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                Assert.Empty(form.Press("btnSuspend"));
                // Suspending the suspended sale again must not add a second suspended invoice.
                Assert.Empty(form.Press("btnSuspend"));
                // New starts the second sale on the same screen, which gets number 2.
                Assert.Empty(form.Press("btnNew"));
                Fill(form, "DG", "2");
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // One suspended sale exists, with no voucher header (ID_tbl_S1 0).
            Assert.Equal(1d, Number("select count(*) from tbl_FF where Spnd_F=1 and ID_tbl_S1=0"));
            // Only the posted sale of 2 left stock: 13 − 2 = 11.
            Assert.Equal(11d, Stock());
            // the goods leave the warehouse at the average cost of the stock, the suspended purchase left out:
            // 3 opening at 600,000 and 10 bought at 800,000 are 13 at 9,800,000, 753,846 each (2 for 1,507,692)
            Assert.Equal(new object[] { "110301 2180000 0", "610101 0 2000000", "210201 0 180000", "710101 1507692 0", "110501 0 1507692" }, Voucher("tbl_FF", "N_F", 2));
            // a sale of 500,000 left suspended in another fiscal year
            Company.Exec("insert into tbl_FF(N_F,Dt_F,J_F,Spnd_F,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(9,N'1404/12/20',500000,1,2,2)");
            using (var list = new Factor_Forosh_List("Factor_Talig_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnRefresh_TForosh"));
                // The list counts the one suspended sale of this year, 1 × 1,000,000 × 1.09 =
                // 1,090,000.
                Assert.Equal(new[] { "1", "1090000" }, new[] { list.Control<Label>("lblTotal_TForosh").Text, list.Control<Control>("lblMablagh_TForosh").Text });
                var grid = list.Control<DataGridView>("dgTForosh");
                // The current cell selects the suspended sale that the edit button opens.
                grid.CurrentCell = grid.Rows[0].Cells["N_F_dgTForosh"];
                Assert.Empty(list.Press("btnEdit_TForosh"));
                // paid by cash: the invoice is saved, then its receipt screen opens (closed here unsaved)
                using (var form = Application.OpenForms.OfType<frmFactor_Forosh>().Single())
                    Assert.Equal(new[] { " برگه دریافت" }, form.Press("btnNagd", "بازگشت (Esc)"));
                // edited again before a refresh: found no longer suspended, this year's count and total are taken again, none left
                Assert.Empty(list.Press("btnEdit_TForosh"));
                Application.OpenForms.OfType<frmFactor_Forosh>().Single().Dispose();
                Assert.Equal(new[] { "0", "0" }, new[] { list.Control<Label>("lblTotal_TForosh").Text, list.Control<Control>("lblMablagh_TForosh").Text });
                Assert.Empty(list.Press("btnRefresh_TForosh"));
                // After the refresh no suspended sale of this year is left.
                Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);
                Assert.Equal("0", list.Control<Label>("lblTotal_TForosh").Text);
            }
            // posted: the customer owes 1,090,000 for sales and tax; the good leaves the warehouse at 753,846
            Assert.Equal(10d, Stock());
            // The good leaves at the same average of 753,846 computed for sale 2.
            Assert.Equal(new object[] { "110301 1090000 0", "610101 0 1000000", "210201 0 90000", "710101 753846 0", "110501 0 753846" }, Voucher("tbl_FF", "N_F", 1));
            // the posted sale of 2 suspended, then posted again: a new voucher header with its lines, at the same average cost
            foreach (string button in new[] { "btnSuspend", "btnSave_Nesye" })
                using (var form = new frmFactor_Forosh(2L))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Empty(form.Press(button));
                }
            Assert.Equal(1d, Number("select count(*) from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF where N_F=2)"));
            Assert.Equal(new object[] { "110301 2180000 0", "610101 0 2000000", "210201 0 180000", "710101 1507692 0", "110501 0 1507692" }, Voucher("tbl_FF", "N_F", 2));
            // Suspending put 2 back and posting took them out again, so the stock ends at 10.
            Assert.Equal(10d, Stock());
            // a third sale of 1 suspended, reopened from the list and sent: posted as the first
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "DG", "1");
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                // The third sale is suspended at once, so it is the only row in the suspended list
                // below.
                Assert.Empty(form.Press("btnSuspend"));
            }
            using (var list = new Factor_Forosh_List("Factor_Talig_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnRefresh_TForosh"));
                var grid = list.Control<DataGridView>("dgTForosh");
                grid.CurrentCell = grid.Rows[0].Cells["N_F_dgTForosh"];
                Assert.Empty(list.Press("btnEdit_TForosh"));
                using (var form = Application.OpenForms.OfType<frmFactor_Forosh>().Single())
                    Assert.Empty(form.Press("btnErsal"));
            }
            // The third sale's unit leaves stock: 10 − 1 = 9.
            Assert.Equal(9d, Stock());
            Assert.Equal(new object[] { "110301 1090000 0", "610101 0 1000000", "210201 0 90000", "710101 753846 0", "110501 0 753846" }, Voucher("tbl_FF", "N_F", 3));
        }

        [Fact]
        public void A_purchase_is_reopened_edited_and_a_second_one_suspended()
        {
            // as in PurchaseInvoiceTests: the purchase posts its own stock
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=0,chkMnd_Kala_From_Rasid_Havale=0");
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            Two_Warehouses();
            using (var form = new frmFactor_Kharid(0L))
            {
                Assert.Empty(Company.Show(form));
                // Five bought raise stock from 3 to 8.
                Fill(form, "DgFactor", "5");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            using (var form = new frmFactor_Kharid(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                Assert.Equal(5d, double.Parse(form.Control<DataGridView>("DgFactor")["V_Asl", 0].Value.ToString()));
                // Editing to 4 leaves warehouse 1 with 3 + 4 = 7.
                Type_Cell(form, "DgFactor", "V_Asl", "4");
                Assert.Empty(form.Press("btnSave_Nesye"));
                // The purchase save reports through the status label, and Press returns nothing.
                Assert.Equal("فاکتور خرید ویرایش گردید.", form.Control<Label>("LState").Text);
                Assert.Empty(form.Press("btnNew"));
                Assert.Equal("2", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "DgFactor", "1");
                Second_Warehouse(form);
                // The second purchase is suspended in warehouse 2, so it must not count toward
                // stock yet.
                Assert.Empty(form.Press("btnSuspend"));
            }
            Assert.Equal(4d, Number("select Tedad from tbl_F_Aglm where ID_tbl_F=1 and Type_tbl_F='tbl_F_Kh'"));
            // 4 × 800,000 × 1.09 = 3,488,000.
            Assert.Equal(3488000d, Number("select J_F_Kh from tbl_F_Kh where N_F_Kh=1"));
            Assert.Equal(1d, Number("select count(*) from tbl_F_Kh where N_F_Kh=2 and Is_Suspend_F_Kh=1"));
            Assert.Equal(7d, Stock());
            using (var list = new frmFactor_List("Factor_Talig_Kharid"))
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dgTKharid");
                // The current cell selects the suspended purchase for the edit button to reopen.
                grid.CurrentCell = grid.Rows[0].Cells["N_F_Kh_dgTKharid"];
                Assert.Empty(list.Press("btnEdit_TKharid"));
                using (var form = Application.OpenForms.OfType<frmFactor_Kharid>().Single())
                    Assert.Equal(new[] { " برگه پرداخت" }, form.Press("btnNagd", "بازگشت (Esc)"));
                Assert.Empty(list.Press("btnRefresh_TKharid"));
                // The refresh finds no suspended purchase left.
                Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);
            }
            // posted: the good enters the second warehouse at 800,000 and 72,000 tax is claimed; the supplier is owed 872,000
            Assert.Equal(new[] { 7d, 1d }, new[] { Stock(), Stock(2) });
            // The posted purchase debits stock 800,000 and tax 72,000 (9% of 800,000) and credits
            // the supplier 872,000.
            Assert.Equal(new object[] { "110501 800000 0", "110601 72000 0", "210101 0 872000" }, Voucher("tbl_F_Kh", "N_F_Kh", 2));
            // the first (4 at 800,000 and 288,000 tax) suspended, then posted again under a new voucher header
            foreach (string button in new[] { "btnSuspend", "btnSave_Nesye" })
                using (var form = new frmFactor_Kharid(1L))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Empty(form.Press(button));
                }
            Assert.Equal(1d, Number("select count(*) from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_F_Kh where N_F_Kh=1)"));
            // Posted again, purchase 1 carries 4 × 800,000 = 3,200,000 and 288,000 tax against
            // 3,488,000 to the supplier.
            Assert.Equal(new object[] { "110501 3200000 0", "110601 288000 0", "210101 0 3488000" }, Voucher("tbl_F_Kh", "N_F_Kh", 1));
            // Suspending and reposting purchase 1 leaves the stock as it was.
            Assert.Equal(new[] { 7d, 1d }, new[] { Stock(), Stock(2) });
        }

        /// <summary>
        /// A sale's first line for the party (by its id, code and name as the account picker hands it back),
        /// the goods picked on the line (the goods picker answered, "line") or added from the search panel
        /// ("panel"), or added from the advanced sales screen's panel ("pro"): its price and its discount
        /// percentage.
        /// </summary>
        private static string Line(string id, string code, string name, string how)
        {
            // Each call opens a new sale and disposes it unsaved, so only the price the screen
            // proposes is read and nothing is written.
            using (Form form = how == "pro" ? (Form)new frmFactor_Forosh_Pro(0L) : new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                GlobalVars.Global_Name_Hesab_Sarfasl = name;
                GlobalVars.Global_Code_Hesab_Sarfasl = code;
                GlobalVars.Global_ID_tbl = id;
                // The party is set before the good is added, because the price on the line depends
                // on the party's group.
                form.Type("cmbTarafHesab_Factor", name);
                form.Type("txtDate_Factor", "1405/02/12");
                var lines = form.Control<DataGridView>(how == "pro" ? "DgFactor" : "DG");
                // Both "panel" and "pro" add the good from the search panel; only "line" picks it
                // on the line itself.
                if (how != "line")
                {
                    var search = form.Control<DataGridView>("DGSearch");
                    search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
                    Assert.Empty(form.Press("btnAdd"));
                }
                else
                {
                    lines.CurrentCell = lines.Rows[0].Cells["Name_Kala"];
                    // The protected OnCellMouseDoubleClick is called by reflection with a left
                    // double click on the name cell, which opens the goods picker. That picker is
                    // answered by its select button and returns one text.
                    Assert.Single(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(lines, new object[] { new DataGridViewCellMouseEventArgs(lines.Columns["Name_Kala"].Index, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) }), "انتخاب (f2)"));
                }
                // The price may show thousands separators, which are stripped. The result is the
                // price and the discount percent, for example "1000000 10".
                return double.Parse(lines["Fi_Bed_Haz", 0].Value.ToString().Replace(",", "")) + " " + double.Parse(lines["Takhfif_Radif_Darsad_Kala", 0].Value.ToString());
            }
        }

        /// <summary>
        /// Decimals are printed as doubles, so "950000.00" reads "950000". The query must return at
        /// least one row.
        /// </summary>
        private static string Row(string query) =>
            string.Join(" ", Company.Read(query).Rows[0].ItemArray.Select(v => v is decimal d ? ((double)d).ToString() : v.ToString()));

        [Fact]
        public void A_price_list_of_a_party_group_is_saved_listed_reopened_edited_and_deleted_and_prices_the_group_sales_on_the_line_and_from_the_panel()
        {
            // no opening stock: the goods cost the 800,000 they are bought at; in a goods group and active, so the
            // line's goods picker lists them; the customer in party group 1, another in a group with no list; a period
            // discount of 10% on the goods this year
            Company.Exec("insert into tbl_G_Tee(Ful_Bach_Nam) values(N'ابزار')");
            // With the opening stock removed, the good's only cost is the 800,000 it is bought at,
            // which the cost-based price uses below.
            Company.Exec("delete from tbl_TF_Kala");
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1,St_Kala=1");
            Buy();
            // Party 2 is put into party group 1, the group the price list is made for.
            Company.Exec("update tbl_TarafHesab set ID_tbl_Group_TF=1 where ID_tbl_TarafHesab=2");
            Company.Exec("insert into tbl_Group_TF(Name_Group) values(N'عمده')");
            // The new party, ID 3, is in group 2, which gets no list, so its price stays at the
            // good's own.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,ID_tbl_Group_TF) values(N'فروشگاه امید',1002,2)");
            Company.Exec(@"insert into tbl_Tkhfif_Dor(Title_Tkhfif_Dor,Frm_Dt_Tkhfif_Dor,End_Dt_Tkhfif_Dor,Typ_Tkhfif_Dor,Mgdar_Tkhfif_Dor,St_Tkhfif_Dor)
                values(N'فروش فصلی',N'1405/01/01',N'1405/12/29',N'تخفیف درصدی',10,1)");
            // The period discount applies 10% to good 1, which is why every price read below
            // carries " 10".
            Company.Exec("insert into tbl_Aglm_Tkhfif_Dor(ID_tbl_Tkhfif_Dor,ID_tbl_Kala_Khedmat,Type_Kala_Khedmat,Typ_Aglm_Tkhfif_Dor,Mgdar_Aglm_Tkhfif_Dor) values(1,1,N'tbl_Kala',N'تخفیف درصدی',10)");
            // Before any list exists the line takes the good's own price of 1,000,000.
            Assert.Equal("1000000 10", Line("2", "1001", "بازرگانی نوین", "panel"));
            // a list for group 1 with the goods at 950,000 (type 0)
            using (var form = new frmDefine_Prices_Forosh_Pro())
            {
                Assert.Empty(Company.Show(form));
                // The number box shows 1 on a new price list.
                Assert.Equal("1", form.Control<Control>("txtNumber_Pricing").Text);
                form.Type("txtDate_Pricing", "1405/02/12");
                form.Control<ComboBox>("cmbGroup_TF").SelectedIndex = 0;
                form.Type("txtDc_Pricing", "همکاران");
                form.Control<ComboBox>("cmbKala_Khedmat").SelectedIndex = 0;
                form.Control<ComboBox>("cmbType_Price").SelectedIndex = 0;
                // Adding a row with no price is refused. Saving with no rows is refused next.
                Assert.Equal(new[] { ".مبلغ یا درصد صحیح نمی باشد" }, form.Press("btnAdd_Row"));
                Assert.Equal(new[] { ".هیچ کالا / خدمتی در لیست قیمت وارد نشده است" }, form.Press("btnSave_Pricing"));
                form.Type("txtPrice", "950000");
                Assert.Empty(form.Press("btnAdd_Row"));
                // The one row, at 950,000 of type 0, is saved.
                Assert.Equal(new[] { ".لیست قیمت ثبت گردید" }, form.Press("btnSave_Pricing"));
            }
            Assert.Equal("1 1 1405/02/12 همکاران 1", Row("select Number_Pricing,ID_tbl_Group_TF,Date_Pricing,Dc_Pricing,ID_tbl_SalMaly from tbl_Pricing"));
            Assert.Equal("1 1 1 tbl_Kala 0 950000", Row("select ID_tbl_Pricing,ID_tbl_Group_TF,ID_tbl_F,Type_tbl,Type_Price,Price from tbl_Aglm_Pricing"));
            // The three ways of adding the good for the group 1 party all take 950,000, while the
            // party in group 2 keeps 1,000,000.
            Assert.Equal(new[] { "950000 10", "950000 10", "950000 10", "1000000 10" }, new[] { Line("2", "1001", "بازرگانی نوین", "line"),
                Line("2", "1001", "بازرگانی نوین", "panel"), Line("2", "1001", "بازرگانی نوین", "pro"), Line("3", "1002", "فروشگاه امید", "panel") });
            // reopened from the list and edited: 10% on the sale price (type 1), 20% on the cost (type 2), 5% on the
            // goods' sale price (type 3)
            string Was = "0 950000";
            // Each edit is a type, a value and the price it gives: 1,000,000 + 10% = 1,100,000;
            // 800,000 + 20% = 960,000; 1,000,000 + 5% = 1,050,000.
            foreach (var edit in new[] { new[] { "1", "10", "1100000" }, new[] { "2", "20", "960000" }, new[] { "3", "5", "1050000" } })
            {
                using (var form = new frmDefine_Prices_Forosh_Pro())
                {
                    Assert.Empty(Company.Show(form));
                    var list = form.Control<DataGridView>("dgPricing");
                    Assert.Equal(1, list.Rows.Count);
                    // The protected OnCellClick is called by reflection on row 0, which loads the
                    // saved list into the editor.
                    Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { new DataGridViewCellEventArgs(0, 0) })));
                    Assert.Equal("همکاران", form.Control<Control>("txtDc_Pricing").Text);
                    var rows = form.Control<DataGridView>("dgAglm_Pricing");
                    Assert.Equal(1, rows.Rows.Count);
                    // The type column's items are in type order, so an item's index is the stored
                    // type number.
                    var types = ((DataGridViewComboBoxColumn)rows.Columns["Type_Price"]).Items;
                    Assert.Equal("پیچ " + Was, rows["Name_F", 0].Value + " " + types.IndexOf(rows["Type_Price", 0].Value) + " " + rows["Price", 0].Value);
                    // The type is set by its item, the value the combo cell holds, picked by the
                    // edit's type number.
                    rows["Type_Price", 0].Value = types[int.Parse(edit[0])];
                    rows["Price", 0].Value = edit[1];
                    Assert.Equal(new[] { ".لیست قیمت ویرایش گردید" }, form.Press("btnSave_Pricing"));
                }
                // After the save the edited pair becomes the one expected on the next reopening.
                Was = edit[0] + " " + edit[1];
                // The stored row keeps the list ID 1 with the new type and value.
                Assert.Equal("1 " + Was, Row("select ID_tbl_Pricing,Type_Price,Price from tbl_Aglm_Pricing"));
                Assert.Equal(new[] { edit[2] + " 10", edit[2] + " 10", edit[2] + " 10" },
                    new[] { Line("2", "1001", "بازرگانی نوین", "line"), Line("2", "1001", "بازرگانی نوین", "panel"), Line("2", "1001", "بازرگانی نوین", "pro") });
            }
            using (var form = new frmDefine_Prices_Forosh_Pro())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<DataGridView>("dgPricing");
                Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new DataGridViewCellEventArgs(0, 0) })));
                // Deleting asks for confirmation, and after it the list grid is empty.
                Assert.Equal(new[] { "لیست قیمت شماره 1 حذف می شود، آیا مطمئن هستید؟" }, form.Press("btnDel_Pricing", "بله"));
                Assert.Equal(0, list.Rows.Count);
            }
            // Both the list and its rows are gone.
            Assert.Equal(0d, Number("select count(*) from tbl_Pricing") + Number("select count(*) from tbl_Aglm_Pricing"));
            // With no list left the group's sale goes back to the good's own price.
            Assert.Equal("1000000 10", Line("2", "1001", "بازرگانی نوین", "panel"));
            // the screen's other tab sets the goods' own sale price
            using (var form = new frmDefine_Prices_Forosh_Pro())
            {
                Assert.Empty(Company.Show(form));
                // Tab 1 holds the goods grid with their own sale prices.
                form.Control<TabControl>("tabControl1").SelectedIndex = 1;
                var goods = form.Control<DataGridView>("dg");
                goods.CurrentCell = goods["Price_Forosh_Kala", 0];
                // BeginEdit and the editing control's text make the change a typed edit still
                // pending in the cell when Save is pressed.
                goods.BeginEdit(true);
                goods.EditingControl.Text = "1200000";
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            // The group sale now takes the new own price, 1,200,000, and still carries the 10%
            // period discount.
            Assert.Equal("1200000 10", Line("2", "1001", "بازرگانی نوین", "panel"));
        }
    }
}
