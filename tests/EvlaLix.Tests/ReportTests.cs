/*
 * Drives the report screens end to end against a SQL Server company database and checks the rows
 * each print hands to the report window. The constructor seeds one shared set of books: two
 * parties, two warehouses, one goods item, two vouchers, two receipts and a purchase with a sale.
 * Each test adds its own rows, opens a screen directly or through the hub's tree, sets filters the
 * way a user would, and prints. Print catches each report window a timer finds open, records the
 * window's private "dt" table and closes it. It also fails the test if any other box appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Reports;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The report screens as frmMain_Reports (toolbtnReport) and itmFrmSorathesab_TarafHesab open them,
    /// on vouchers, a purchase and a receipt stored as their screens store them. A print reaches the
    /// report window (frmReport_Factor) with the placeholder layout and the rows the screen hands it.
    /// </summary>
    [Collection("SqlServer")]
    public class ReportTests
    {
        /// <summary>
        /// Each test gets a fresh instance, so these inserts run before every test. Later tests
        /// refer to the two parties as IDs 2 and 3: the receipt test reads party 2 back under the
        /// first name and party 3 under the second, and the debtors test reads party 2 with code
        /// 1001.
        /// </summary>
        public ReportTests(SqlServerFixture server)
        {
            Company.Open(server);
            // The not-exists guard adds account 1103 only when the database lacks it, so a rerun
            // never creates a second row with that code.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                select N'حسابهای دریافتنی',N'1103',2,N'11',0,N'بدهکار' where not exists(select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=N'1103')");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'علی رضایی',1001),(N'شرکت نوین',1002)");
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مرکزی',N'1'),(N'انبار دوم',N'2')");
            // This goods row is the one the stock rows below use as ID_tbl_Kala 1. The nuts added
            // in some tests become goods 2.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'پیچ',101,N'1')");
            // a sale to party 2 paid in two receipts, as frmFactor_Forosh and frmDaryaft post them
            Voucher(1, "1405/01/10", (2, 500000, 0), (0, 0, 500000));
            // With voucher 1 this leaves party 2 at 500000 debit, then 500000 - 200000 = 300000
            // debit. The ledger and statement tests expect that pair of running balances.
            Voucher(2, "1405/01/20", (2, 0, 200000), (0, 200000, 0));
            // Receipt 1 (party 2, 200000) points at voucher 2 through ID_tbl_S1. Receipt 2 (party
            // 3, 90000) carries 0 there, so no voucher backs it.
            Company.Exec(@"insert into tbl_DA(ID_tbl_DA,ID_tbl_TarafHesab,Typ_DA,Dt_DA,Dt_C_DA,J_DA,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,2,N'Typ_DA_TarafHesab',N'1405/01/20',N'1405/01/20',200000,2,1,1),(2,3,N'Typ_DA_TarafHesab',N'1405/01/25',N'1405/01/25',90000,0,1,1)");
            // a purchase of 10 screws into each warehouse from party 3, and 4 sold from the first
            Company.Exec("insert into tbl_F_Kh(ID_tbl_F_Kh,N_F_Kh,ID_tbl_TarafHesab,Date_F_Kh,Is_Suspend_F_Kh,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,3,N'1405/01/05',0,1,1)");
            // The rows join to purchase 1 or to sale 1 through ID_tbl_F plus Type_tbl_F. Warehouse
            // 1 ends at 10 - 4 = 6 screws, which at Mnd_Fi 10000 each gives the 60000 the stock
            // report expects. Warehouse 2 keeps 10 screws worth 100000.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,Mnd_Fi,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly)
                values(1,1,10,100000,10000,1,N'tbl_F_Kh',0,1),(1,2,10,100000,10000,1,N'tbl_F_Kh',0,1),(1,1,4,60000,10000,1,N'tbl_FF',0,1)");
        }

        /// <summary>A voucher whose lines are {party (0: the sales account), debit, credit}.</summary>
        private static void Voucher(long number, string date, params (int Party, decimal Debit, decimal Credit)[] lines)
        {
            // The voucher number fills both ID_tbl_S1 and Number_S1, so callers must pass numbers
            // not yet used.
            Company.Exec(@"insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(@p0,@p0,@p1,N'',N'Dasti',N'Omomy',N'موقت',0,1,1)", number, date);
            // A party line gets detail code "110301" plus the party padded to three digits (party
            // 2 gives 110301002), subsidiary 110301, total 1103 and table tbl_TarafHesab. A
            // party-0 line has an empty detail code, subsidiary 410101, total 4101 and table
            // tbl_Sarfasl. Every line gets Code_HsGt_S2 '11', and ID_tbl_Self_Hesab_S2 is the
            // party number, 0 for the sales account.
            foreach (var line in lines)
                Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_Hst_S2,Name_Hst_S2,Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Code_HsGt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                    values(@p0,@p1,@p2,@p3,N'',@p4,N'11',@p5,@p6,@p7,@p8,1)", number, line.Party == 0 ? "" : "110301" + line.Party.ToString("000"),
                    line.Party == 0 ? "" : "علی رضایی", line.Party == 0 ? "410101" : "110301", line.Party == 0 ? "4101" : "1103",
                    line.Party == 0 ? "tbl_Sarfasl" : "tbl_TarafHesab", line.Party, line.Debit, line.Credit);
        }

        /// <summary>Runs the user's print and returns the rows of each report window it opened; any other box fails.</summary>
        internal static List<DataTable> Print(Action press)
        {
            // Each report window the timer catches adds one entry. Callers call Single(), so
            // exactly one window must come up per print.
            var shown = new List<DataTable>();
            var boxes = new List<string>();
            // This is the Windows Forms timer, so Tick runs on the UI thread whenever Answer pumps
            // messages while press runs. Disposing it at the end of the using block stops it
            // before the asserts.
            using (var timer = new Timer { Interval = 10 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList snapshots the open windows first, because closing a viewer changes
                    // Application.OpenForms during the loop.
                    foreach (frmReport_Factor viewer in Application.OpenForms.OfType<frmReport_Factor>().Where(f => f.Visible).ToList())
                    {
                        var source = (CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.Control<CrystalDecisions.Windows.Forms.CrystalReportViewer>("crystalReportViewer1").ReportSource;
                        // A viewer with no ReportSource is recorded as null, and the Assert.All
                        // below then fails the test.
                        shown.Add(source == null ? null : (DataTable)Field(viewer, "dt"));
                        viewer.Close();
                    }
                };
                timer.Start();
                boxes = Dialogs.Answer(press);
            }
            // Any strings that Answer returns fail the print here, before the rows are checked.
            Assert.Empty(boxes);
            Assert.All(shown, Assert.NotNull);
            return shown;
        }

        /// <summary>
        /// This reads a private instance field through reflection. GetField returns null when no
        /// such field exists, so a renamed field shows up as a NullReferenceException.
        /// </summary>
        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static void Click(ToolStrip strip) => strip.Items["tolBtn_Report"].PerformClick();

        /// <summary>The hub opens a node's screen on a double-click; the screen it opened.</summary>
        private static T Open<T>(frmMain_Reports hub, string node) where T : Form
        {
            var tree = hub.Control<TreeView>("treeView1");
            // Find searches all levels of the tree, and Single demands that exactly one node has
            // this key.
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
            // The private double-click handler is invoked directly with the tree as sender. It
            // must raise no box.
            Assert.Empty(Dialogs.Answer(() => typeof(frmMain_Reports).GetMethod("treeView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hub, new object[] { tree, EventArgs.Empty })));
            // Last picks the newest owned form of type T. That matters when one hub opens several
            // screens of the same type, as the books test does with three frmHesabdary screens.
            return hub.OwnedForms.OfType<T>().Last();
        }

        [Fact]
        public void The_accounting_books_of_the_hub_print_each_ledger_with_its_running_balance()
        {
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var books = Open<frmHesabdary>(hub, "Daftar_Moein");
                DataTable rows = Print(() => Click(books.Control<ToolStrip>("toolStrip1"))).Single();
                // The seeded vouchers put only party 2's lines under subsidiary 110301, in voucher
                // order.
                var party = rows.Select("Code_HsMt_S2='110301'");
                Assert.Equal(new[] { "500000 بدهکار", "300000 بدهکار" }, party.Select(r => Convert.ToDecimal(r["Mande"]).ToString("0") + " " + r["Type_Mande"]));
                // Vouchers 1 and 2 have two lines each, so the journal prints 4 rows, and 4 / 2 =
                // 2.
                Assert.Equal(2, Print(() => Click(Open<frmHesabdary>(hub, "Daftar_Rozname").Control<ToolStrip>("toolStrip1"))).Single().Rows.Count / 2);
                // a cash sale: its two lines carry no detail account, in the cash and the sales account
                Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,ID_tbl_SalMaly) values(3,3,N'1405/01/25',N'Omomy',1)");
                Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_Hst_S2,Code_HsMt_S2,Code_HsKt_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                    values(3,N'',N'110103',N'1101',N'tbl_Sarfasl',90000,0,1),(3,N'',N'410101',N'4101',N'tbl_Sarfasl',0,90000,1)");
                rows = Print(() => Click(Open<frmHesabdary>(hub, "Daftar_Tafsil").Control<ToolStrip>("toolStrip1"))).Single();
                // Each subsidiary runs its own balance. The sales account 410101 goes 500000
                // credit, minus the 200000 debit gives 300000, plus the 90000 cash sale gives
                // 390000 credit. Cash 110103 shows only the 90000 debit.
                Assert.Equal(new[] { "110103 90000 بدهکار", "410101 500000 بستانکار", "410101 300000 بستانکار", "410101 390000 بستانکار", "110301 500000 بدهکار", "110301 300000 بدهکار" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Code_HsMt_S2"] + " " + Convert.ToDecimal(r["Mande"]).ToString("0") + " " + r["Type_Mande"]));
                rows = Print(() => Click(Open<frmGanony>(hub, "DafaterElektonic").Control<ToolStrip>("toolStrip1"))).Single();
                // OrderBy sorts the formatted strings, so the check does not depend on the order
                // the report returns rows in.
                Assert.Equal(new[] { "1 110301 500000 0", "1 410101 0 500000", "2 110301 0 200000", "2 410101 200000 0", "3 110103 90000 0", "3 410101 0 90000" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Number_S1"] + " " + r["Code_Hesab_Sarfasl_Moein"] + " " + Convert.ToDecimal(r["Bedehkar"]).ToString("0") + " " + Convert.ToDecimal(r["Bestankar"]).ToString("0")).OrderBy(r => r));
            }
        }

        [Fact]
        public void The_journal_filtered_on_a_voucher_description_prints_that_voucher_alone()
        {
            // Only voucher 1 gets the description. The filter must therefore drop voucher 2's
            // lines.
            Company.Exec("update tbl_S1 set Desc_S1=N'فروش نسیه' where ID_tbl_S1=1");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var journal = Open<frmHesabdary>(hub, "Daftar_Rozname");
                // Choosing the description criterion in the list must raise no box. The text is
                // typed only after the criterion is chosen.
                Assert.Empty(Dialogs.Answer(() => journal.Control<ListBox>("ListDafater_Hesabdary").SelectedItem = "شرح سند"));
                journal.Type("txtStr_Mosavi", "فروش نسیه");
                DataTable rows = Print(() => Click(journal.Control<ToolStrip>("toolStrip1"))).Single();
                // Both of voucher 1's lines come back: the party debit and the sales credit.
                Assert.Equal(new[] { "1 500000 0", "1 0 500000" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Number_S1"] + " " + Convert.ToDecimal(r["Bedehkar_S2"]).ToString("0") + " " + Convert.ToDecimal(r["Bestankar_S2"]).ToString("0")));
            }
        }

        [Fact]
        public void The_party_statement_prints_the_partys_documents_with_its_balance()
        {
            using (var form = new frmReport_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<TreeView>("PrintList");
                // The report to print is chosen by selecting its node in PrintList before pressing
                // btnPrint.
                list.SelectedNode = list.Nodes.Find("Sorathesab_TarafHesab", true).Single();
                // Party 2's running balance is 500000 debit, then 300000 debit after the receipt
                // voucher.
                form.Type("txtID_tbl_TarafHesab", "2");
                DataTable rows = Print(() => form.Control<Button>("btnPrint").PerformClick()).Single();
                Assert.Equal(new[] { "1405/01/10 500000 بدهکار", "1405/01/20 300000 بدهکار" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Date_S1"] + " " + Convert.ToDecimal(r["Mande"]).ToString("0") + " " + r["Type_Mande"]));
            }
        }

        [Fact]
        public void The_party_reports_keep_to_the_chosen_goods()
        {
            // The nuts become goods 2, and the stock rows below refer to them by that ID.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'مهره',102,N'1')");
            Company.Exec("insert into tbl_FF(ID_tbl_FF,Type_tbl_F,N_F,ID_tbl_TarafHesab,Dt_F,ID_tbl_SalMaly,ID_tbl_Users) values(1,N'tbl_FF',1,2,N'1405/01/10',1,1)");
            // Sale 1 and purchase 1 already carry screws from the constructor. The 6 nuts sold and
            // 7 nuts bought share those invoices, so each report has to drop the screw rows and
            // keep only goods 2.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly)
                values(2,1,6,90000,1,N'tbl_FF',0,1),(2,1,7,70000,1,N'tbl_F_Kh',0,1)");
            using (var form = new frmReport_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<TreeView>("PrintList");
                // The goods filter is typed before either report node is selected, and it stays in
                // effect for both prints.
                form.Type("txtID_tbl_Kala", "2");
                list.SelectedNode = list.Nodes.Find("Riz_Forosh_Ba_Msh", true).Single();
                DataTable rows = Print(() => form.Control<Button>("btnPrint").PerformClick()).Single();
                Assert.Equal(new[] { "مهره 6" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
                list.SelectedNode = list.Nodes.Find("Riz_Kharid_Ba_Tamin", true).Single();
                rows = Print(() => form.Control<Button>("btnPrint").PerformClick()).Single();
                Assert.Equal(new[] { "مهره 7" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
            }
        }

        [Fact]
        public void The_party_statement_searched_by_description_keeps_to_the_party()
        {
            // Voucher 3 credits party 3 by 90000 and debits the sales account.
            Voucher(3, "1405/01/25", (3, 0, 90000), (0, 90000, 0));
            // Both sales-account lines and party 3's line now share the description with party 2's
            // receipt line. Only party 2's credit of 200000 in voucher 2 may come through.
            Company.Exec("update tbl_S2 set Desc_S2=N'تسویه' where ID_tbl_S1 in (2,3)");
            using (var form = new frmReport_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<TreeView>("PrintList");
                list.SelectedNode = list.Nodes.Find("Sorathesab_TarafHesab", true).Single();
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtDesc", "تسویه");
                DataTable rows = Print(() => form.Control<Button>("btnPrint").PerformClick()).Single();
                Assert.Equal(new[] { "2 علی رضایی 200000" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Number_S1"] + " " + r["Name_TarafHesab"] + " " + Convert.ToDecimal(r["Bestankar_S2"]).ToString("0")));
            }
        }

        [Fact]
        public void The_debtors_balance_keeps_to_the_picked_party_group()
        {
            Company.Exec("insert into tbl_Group_TF(Name_Group) values(N'عمده')");
            // Party 2 moves into group ID 2, and the test expects that group at combo index 1.
            Company.Exec("update tbl_TarafHesab set ID_tbl_Group_TF=2 where ID_tbl_TarafHesab=2");
            // party 3, of no group picked, owes 90,000 as well
            Voucher(3, "1405/01/25", (3, 90000, 0), (0, 0, 90000));
            using (var form = new frmReport_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<TreeView>("PrintList");
                list.SelectedNode = list.Nodes.Find("Taraf_Mnd_Bed", true).Single();
                form.Control<CheckBox>("chkGroup").Checked = true;
                form.Control<ComboBox>("cmbGroup").SelectedIndex = 1;
                // Party 3 owes 90000 but sits in no group, so it must not appear.
                DataTable rows = Print(() => form.Control<Button>("btnPrint").PerformClick()).Single();
                // party 2 of the group: 500,000 - 200,000 = 300,000 owed
                Assert.Equal(new[] { "1001 300000" }, rows.Rows.Cast<DataRow>().Select(r => r["Code_TarafHesab"] + " " + Convert.ToDecimal(r["Mande_Hesab"]).ToString("0")));
            }
        }

        [Fact]
        public void The_issue_voucher_report_keeps_to_the_chosen_receiver()
        {
            // Both transfer vouchers leave warehouse 1, one to party 2 and one to party 3.
            Company.Exec("insert into tbl_HV(N_HV,Typ_HV,ID_tbl_Anbar,ID_tbl_Taraf_T_Girande,Dt_HV,ID_tbl_SalMaly,ID_tbl_Users) values(N'1',N'Enteghal',1,2,N'1405/01/12',1,1),(N'2',N'Enteghal',1,3,N'1405/01/14',1,1)");
            // The lines point at the two issue vouchers through ID_tbl_F 1 and 2 with type tbl_HV:
            // 3 screws on the first and 5 on the second.
            Company.Exec("insert into tbl_F_Aglm_Rsd_HV(ID_tbl_Kala,ID_tbl_Anbar,Tedad,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values(1,1,3,1,N'tbl_HV',1),(1,1,5,2,N'tbl_HV',1)");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var form = Open<frmTaminKonandegan_Anbar>(hub, "HAnbar_A4");
                form.Control<ListBox>("ListReport_Anbar").SelectedItem = "تحویل گیرنده";
                // The receiver is matched by party 2's name, so only voucher 1 and its 3 screws
                // remain.
                form.Type("txtStr_Mosavi", "علی رضایی");
                DataTable rows = Print(() => Click(form.Control<ToolStrip>("toolStrip1"))).Single();
                Assert.Equal(new[] { "1 علی رضایی 3" }, rows.Rows.Cast<DataRow>().Select(r => r["N_HV"] + " " + r["Name_TarafHesab"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
            }
        }

        [Fact]
        public void The_searched_user_log_prints_only_the_years_entries()
        {
            // All three entries name the same form. Entry 2 belongs to financial year 2, so only
            // entries 1 and 3 fall in the open year.
            Company.Exec(@"insert into tbl_Log(ID_tbl_Log,Log_Date,Log_Description,Form_Name,ID_tbl_Users,ID_tbl_SalMaly)
                values(1,N'1405/01/01',N'ورود',N'frmMain',1,1),(2,N'1404/01/01',N'خروج',N'frmMain',1,2),(3,N'1405/01/02',N'خروج',N'frmMain',1,1)");
            using (var form = new frmReport_User1())
            {
                Assert.Empty(Company.Show(form));
                form.Control<ComboBox>("cmbSearch").SelectedIndex = 1;
                form.Type("TSearch1", "frmMain");
                DataTable rows = Print(() => form.Control<Button>("btnPrint_List").PerformClick()).Single();
                // Entry 3 comes before entry 1, so the list comes back newest ID first.
                Assert.Equal(new[] { "3 خروج", "1 ورود" }, rows.Rows.Cast<DataRow>().Select(r => r["ID_tbl_Log"] + " " + r["Log_Description"]));
            }
        }

        [Fact]
        public void The_warehouse_reports_print_the_stock_by_warehouse_and_the_suppliers_of_each_goods()
        {
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                DataTable stock = Print(() => Click(Open<frmTaminKonandegan_Anbar>(hub, "MKala").Control<ToolStrip>("toolStrip1"))).Single();
                // Warehouse 2 holds 10 screws at 100000 and warehouse 1 holds 6 at 60000, ordered
                // as the report returns them.
                Assert.Equal(new[] { "انبار دوم 10 100000", "انبار مرکزی 6 60000" },
                    stock.Rows.Cast<DataRow>().Select(r => r["Name_Anbar"] + " " + Convert.ToDecimal(r["Mnd_Kala"]).ToString("0") + " " + Convert.ToDecimal(r["Mnd_Mablagh"]).ToString("0")));
                DataTable suppliers = Print(() => Click(Open<frmTaminKonandegan_Anbar>(hub, "Top_Low_Tamin").Control<ToolStrip>("toolStrip1"))).Single();
                // Both purchase rows come from party 3 under one purchase, so the two warehouses'
                // 10 + 10 add up to a single supplier row of 20.
                Assert.Equal(new[] { "پیچ شرکت نوین 20" }, suppliers.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + r["Name_TarafHesab"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
            }
        }

        [Fact]
        public void The_receipt_print_of_the_hub_lists_the_receipts_of_the_year()
        {
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                DataTable rows = Print(() => Click(Open<frmDA>(hub, "DA_A4").Control<ToolStrip>("toolStrip1"))).Single();
                // Both seeded receipts print, party 2 with 200000 and party 3 with 90000.
                Assert.Equal(new[] { "علی رضایی 200000", "شرکت نوین 90000" },
                    rows.Rows.Cast<DataRow>().Select(r => r["Name_TarafHesab"] + " " + Convert.ToDecimal(r["J_DA"]).ToString("0")));
            }
        }

        [Fact]
        public void The_sales_return_print_of_the_hub_reaches_the_report_window()
        {
            // A sales return numbered 1 from party 2, with its single goods line of 2 screws added
            // next.
            Company.Exec(@"insert into tbl_FBB(ID_tbl_FBB,Type_tbl_F,N_FBB,ID_tbl_TarafHesab,J_F_FBB,BG_FBB,Dt_FBB,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'tbl_FBB',1,2,30000,30000,N'1405/01/22',1,1)");
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(1,1,2,30000,1,N'tbl_FBB',0,1)");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var returns = Open<frmMoshtary_Forosh>(hub, "Bargasht_AZ_Forosh_A5_1");
                // No timer runs here, so the report window stays open and is fetched from the
                // screen's owned forms. That is why it has to be closed by hand.
                Assert.Empty(Dialogs.Answer(() => Click(returns.Control<ToolStrip>("toolStrip1"))));
                var viewer = returns.OwnedForms.OfType<frmReport_Factor>().Single();
                // Only the first row's return number is checked, against the "1" inserted above.
                Assert.Equal("1", ((DataTable)Field(viewer, "dt")).Rows[0]["N_FBB"].ToString());
                viewer.Close();
            }
        }

        [Fact]
        public void The_marketers_uncleared_cheques_filtered_by_user_are_the_uncleared_ones()
        {
            // a sale of marketer 3 paid by receipt 1 with a passed and an unpassed cheque
            Company.Exec(@"insert into tbl_FF(Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,Spnd_F,ID_tbl_DA,ID_tbl_SalMaly,ID_tbl_Users)
                values(N'tbl_FF',1,2,3,500000,0,N'1405/01/10',0,1,1,1)");
            // Both cheques belong to receipt 1, which the sale of marketer 3 points at. Only
            // cheque 222 is marked with the not-passed state.
            Company.Exec(@"insert into tbl_Daryaft_Chek(ID_tbl_TarafHesab,Shomare_Chek,Mablagh_Chek,Dt_S_Chek,ID_tbl_DA,L_rdoPersian_V_Ch,ID_tbl_SalMaly,ID_tbl_Users)
                values(2,N'111',200000,N'1405/02/01',1,N'پاس شده',1,1),(2,N'222',300000,N'1405/03/01',1,N'پاس نشده',1,1)");
            using (var form = new frmTransaction_Maly_Bzy())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtID_tbl_TarafHesab_Bzy", "3");
                // Refresh loads the marketer's data, and it must succeed with no box before the
                // user filter is ticked.
                Assert.Empty(form.Press("btnRefresh"));
                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkUser_PNashode").Checked = true));
                // The grid is read directly from dgPNashode cells. This check needs no report
                // window.
                Assert.Equal(new[] { "222 300000" }, form.Control<DataGridView>("dgPNashode").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Shomare_Chek_dgPNashode"].Value + " " + Convert.ToDecimal(r.Cells["Mablagh_Chek_dgPNashode"].Value).ToString("0")));
            }
        }

        [Fact]
        public void The_marketers_sales_detail_of_settled_invoices_lists_the_settled_ones()
        {
            // marketer 3's sales: invoice 1 (the 4 screws above) settled, invoice 2 of 2 screws still owed
            Company.Exec(@"insert into tbl_FF(ID_tbl_FF,Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,Conred_F,Spnd_F,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'tbl_FF',1,2,3,60000,0,N'1405/01/10',0,0,1,1),(2,N'tbl_FF',2,2,3,30000,30000,N'1405/01/12',0,0,1,1)");
            // Invoice 2 gets its line of 2 screws. Invoice 1's 4 screws come from the
            // constructor's sale row with ID_tbl_F 1.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(1,1,2,30000,2,N'tbl_FF',0,1)");
            using (var form = new frmTransaction_Maly_Bzy())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtID_tbl_TarafHesab_Bzy", "3");
                // The detail options live on tabPage4, which is selected before the radio button
                // is checked.
                form.Control<TabControl>("tabControl1").SelectedTab = form.Control<TabPage>("tabPage4");
                form.Control<RadioButton>("rdo5_DetilForosh").Checked = true;
                DataTable rows = Print(() => form.Control<Button>("btnPrint_DetilForosh").PerformClick()).Single();
                // Only invoice 1 and its 4 screws count as settled.
                Assert.Equal(new[] { "1 4" }, rows.Rows.Cast<DataRow>().Select(r => r["N_F"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
            }
        }

        [Fact]
        public void The_goods_in_and_out_at_net_amounts_keep_to_the_chosen_dates()
        {
            // Both in-and-out reports need the goods in a group tree node. All goods are put under
            // the new node.
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'ابزار',0,1,N'ابزار')");
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1");
            // The purchase gets the same Type_tbl_F the goods rows use to refer to it.
            Company.Exec("update tbl_F_Kh set Type_tbl_F=N'tbl_F_Kh'");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var form = Open<frmTaminKonandegan_Anbar>(hub, "Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales");
                Assert.Empty(Dialogs.Answer(() => form.Control<ListBox>("ListKala").SelectedItem = "جستجو بر اساس بازه تاریخی"));
                // The lower date bound is one day after the purchase date, so that purchase must
                // not count.
                form.Type("txtDate_Bozorgtar", "1405/01/06");
                DataTable rows = Print(() => Click(form.Control<ToolStrip>("toolStrip1"))).Single();
                // the purchase of 1405/01/05 (10 + 10 screws, 200000) falls before the dates
                Assert.Equal(new[] { "پیچ 0 0" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + Convert.ToDecimal(r["Bed_Tedad_Konon"]).ToString("0") + " " + Convert.ToDecimal(r["Bed_Ta_Konon"]).ToString("0")));
            }
        }

        [Fact]
        public void The_goods_in_and_out_at_cost_keep_to_the_chosen_dates()
        {
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'ابزار',0,1,N'ابزار')");
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1");
            Company.Exec("update tbl_F_Kh set Type_tbl_F=N'tbl_F_Kh'");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var form = Open<frmTaminKonandegan_Anbar>(hub, "Hameye_Varede_Sadere_Kala_BaMablagh_Baha");
                Assert.Empty(Dialogs.Answer(() => form.Control<ListBox>("ListKala").SelectedItem = "جستجو بر اساس بازه تاریخی"));
                form.Type("txtDate_Bozorgtar", "1405/01/06");
                DataTable rows = Print(() => Click(form.Control<ToolStrip>("toolStrip1"))).Single();
                // the 10 + 10 screws bought on 1405/01/05 fall before the dates
                Assert.Equal(new[] { "پیچ 0" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + Convert.ToDecimal(r["Bed_Tedad_Konon"]).ToString("0")));
            }
        }

        [Fact]
        public void The_goods_in_and_out_reports_keep_to_the_picked_goods_group()
        {
            // Two group nodes: screws are moved to the first, and the nuts are added under the
            // second.
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'ابزار',0,1,N'ابزار'),(N'قطعات',0,1,N'قطعات')");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_G_Tee) values(N'مهره',102,N'1',2)");
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1 where ID_tbl_Kala=1");
            Company.Exec("update tbl_F_Kh set Type_tbl_F=N'tbl_F_Kh'");
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(2,1,7,70000,1,N'tbl_F_Kh',0,1)");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                // Both in-and-out reports get the same group filter and must give the same screw
                // total.
                foreach (string node in new[] { "Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales", "Hameye_Varede_Sadere_Kala_BaMablagh_Baha" })
                {
                    var form = Open<frmTaminKonandegan_Anbar>(hub, node);
                    Assert.Empty(Dialogs.Answer(() => form.Control<ListBox>("ListKala").SelectedItem = "گروه کالا"));
                    // the user opens the combo and picks the group in the picker
                    Assert.Equal(new[] { "انتخاب گروه کالا" }, Dialogs.Answer(picker => { var tree = picker.Control<TreeView>("treeGroup"); tree.SelectedNode = tree.Nodes[0].Nodes[0]; },
                        () => typeof(frmTaminKonandegan_Anbar).GetMethod("cmb_DropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }), "تایید "));
                    DataTable rows = Print(() => Click(form.Control<ToolStrip>("toolStrip1"))).Single();
                    // the 10 + 10 screws of the group, not the 7 nuts of the other
                    Assert.Equal(new[] { "پیچ 20" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + Convert.ToDecimal(r["Bed_Tedad_Konon"]).ToString("0")));
                }
            }
        }

        [Fact]
        public void The_monthly_purchases_keep_to_the_supplier_asked_for()
        {
            // A second purchase, from party 2, dated in month 2.
            Company.Exec("insert into tbl_F_Kh(ID_tbl_F_Kh,N_F_Kh,ID_tbl_TarafHesab,Date_F_Kh,Is_Suspend_F_Kh,ID_tbl_SalMaly,ID_tbl_Users) values(2,2,2,N'1405/02/10',0,1,1)");
            // Its line holds 3 screws for 30000, joined to purchase 2 through ID_tbl_F.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(1,1,3,30000,2,N'tbl_F_Kh',0,1)");
            using (var hub = new frmMain_Reports())
            {
                Assert.Empty(Company.Show(hub));
                var form = Open<frmTaminKonandegan_Anbar>(hub, "Hajm_Kharid_Kala_Ba_Mah");
                form.Control<ListBox>("ListKharid").SelectedItem = "نام تامین کننده";
                // The supplier is matched by party 2's name. Purchase 1 from party 3 in month 1
                // must be left out.
                form.Type("txtStr_Mosavi", "علی رضایی");
                DataTable rows = Print(() => Click(form.Control<ToolStrip>("toolStrip1"))).Single();
                // the 3 screws bought from party 2 in month 2, not the 10 + 10 from party 3 in month 1
                Assert.Equal(new[] { "پیچ 2 3 30000" }, rows.Rows.Cast<DataRow>().Select(r => r["Name_Kala"] + " " + r["Mah"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0") + " " + Convert.ToDecimal(r["M_KHLS"]).ToString("0")));
            }
        }

        [Fact]
        public void The_marketers_sales_detail_keeps_to_the_picked_customer_group()
        {
            Company.Exec("insert into tbl_Group_TF(Name_Group) values(N'عمده')");
            // Party 2 joins group ID 2, taken below at combo index 1. Party 3 stays ungrouped.
            Company.Exec("update tbl_TarafHesab set ID_tbl_Group_TF=2 where ID_tbl_TarafHesab=2");
            // marketer 3's sales: invoice 1 (the 4 screws above) to party 2 of the group, invoice 2 of 2 screws to party 3
            Company.Exec(@"insert into tbl_FF(ID_tbl_FF,Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,Conred_F,Spnd_F,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'tbl_FF',1,2,3,60000,0,N'1405/01/10',0,0,1,1),(2,N'tbl_FF',2,3,3,30000,0,N'1405/01/12',0,0,1,1)");
            // Invoice 2, sold to the ungrouped party 3, gets 2 screws. Invoice 1 keeps the
            // constructor's 4.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(1,1,2,30000,2,N'tbl_FF',0,1)");
            using (var form = new frmTransaction_Maly_Bzy())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtID_tbl_TarafHesab_Bzy", "3");
                form.Control<TabControl>("tabControl1").SelectedTab = form.Control<TabPage>("tabPage4");
                form.Control<CheckBox>("chkGroup_DetailForosh").Checked = true;
                form.Control<ComboBox>("cmbGroup_DetailForosh").SelectedIndex = 1;
                DataTable rows = Print(() => form.Control<Button>("btnPrint_DetilForosh").PerformClick()).Single();
                // Only invoice 1 to the group's party comes through, with 4 screws.
                Assert.Equal(new[] { "1 4" }, rows.Rows.Cast<DataRow>().Select(r => r["N_F"] + " " + Convert.ToDecimal(r["Tedad"]).ToString("0")));
            }
        }
    }
}
