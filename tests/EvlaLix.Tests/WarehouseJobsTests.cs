/*
 * Drives the warehouse screens end to end against a SQL Server company database. Each test seeds
 * tables with Company.Exec, opens a form through Company.Show, fills controls with Type or direct
 * cell values and presses buttons. It then reads the tables back with Company.Read to check stock
 * lines, running quantities and vouchers. The constructor seeds two warehouses, two goods and
 * three stock lines for every test, and Invoices adds the invoice headers and costs that several
 * tests build on. Grid events a user would fire are raised by Invoke, and modal pickers and
 * message boxes are answered through Pick and Dialogs.Answer, whose returned lists hold the
 * message texts shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Anbar_Gardany;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The warehouse jobs as frmMain and their lists open them: transfer between warehouses, cost of goods sold,
    /// cost-price rebuild, dispatch of invoices, stocktaking of a second warehouse and the second warehouse issue.
    /// </summary>
    [Collection("SqlServer")]
    public class WarehouseJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test; the
        /// SqlServer collection keeps these tests from running in parallel with other tests that
        /// share the fixture.
        /// </summary>
        public WarehouseJobsTests(SqlServerFixture server)
        {
            // The company must be opened first, because every Exec below runs against the database
            // it opens.
            Company.Open(server);
            // Guarded by not exists, so the ledger account 110501 is added at most once even when
            // this seeding runs again on the same database; both warehouses below name it as their
            // account.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                select N'موجودی کالا',N'110501',3,N'1105',1,N'بدهکار' where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110501')");
            // Warehouses 1 and 2 in insert order, both on account 110501 and party ID 2; the
            // transfer and shortfall vouchers post their warehouse side to this account.
            Company.Exec(@"insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar,ID_tbl_TarafHesab) values
                (N'انبار مرکزی',N'1',N'110501',2),(N'انبار دوم',N'2',N'110501',2)");
            // The single unit both goods use, found later by its name on the goods screen.
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // The goods group the new goods on the goods screen is put in by name.
            Company.Exec("insert into tbl_G_Tee(G_Nam,Ful_Bach_Nam) values(N'قطعات',N'قطعات')");
            // The screw is allowed in warehouses 1 and 2 (the dash-joined list in ID_tbl_AnbarHa),
            // the nut only in 2; Pick, Sell and the grids find them by these names.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_G_Tee,St_Kala) values(N'پیچ',101,N'1-2',1,1),(N'مهره',102,N'2',1,1)");
            // The factor between the two unit columns is 1 for both goods, so a quantity typed in
            // V_Asl comes out unchanged in Tedad, as the reopened transfer reading 4 for a typed 4
            // shows.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1),(2,1,1,1)");
            // The customer coded 1001 that Sell and the stocktaking screen pick by name; the
            // invoices refer to the party as ID 2.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'مشتری',1001)");
            // 10 screws bought into warehouse 1 and 4 into warehouse 2, 3 sold from warehouse 1
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values
                (1,1,1,10,1,N'tbl_F_Kh',1),(1,1,1,3,1,N'tbl_FF',1),(1,2,1,4,2,N'tbl_F_Kh',1)");
        }

        /// <summary>The purchases (100 a screw) and the sale above as their invoices dated them.</summary>
        private static void Invoices()
        {
            // Purchase headers 1 and 2, both dated before the sale on 1405/02/05, so a cost
            // rebuild prices the sale from both unless one is suspended.
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(1,N'1405/02/01',2,1),(2,N'1405/02/02',2,1)");
            // The sale is tied to voucher 1 through ID_tbl_S1, which is where the rebuild writes
            // its cost.
            Company.Exec("insert into tbl_FF(N_F,Dt_F,ID_tbl_TarafHesab,Type_Forosh,ID_tbl_S1,ID_tbl_SalMaly) values(1,N'1405/02/05',2,N'Forosh_Dakheli',1,1)");
            // the sale's voucher: its cost of goods sold against the warehouse, written by the cost rebuild
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Vazyat_S1,ID_tbl_SalMaly) values(1,2,N'1405/02/05',N'موقت',1)");
            // Two voucher lines with zero amounts; the rebuild fills the first as the debit and
            // the second, which points at warehouse 1 through tbl_Anbar, as the credit.
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly) values
                (1,N'610101001',N'',0,0,0,1),(1,N'1',N'tbl_Anbar',1,0,0,1)");
            // Each purchase line's running columns cover only its own quantity: 10 screws give
            // 1,000 and 4 give 400, both at 100.
            Company.Exec("update tbl_F_Aglm set Fi_Ba_Haz=100,Mnd_Megdar=Tedad,Mnd_Fi=100,Mnd_Mablagh=Tedad*100 where Type_tbl_F=N'tbl_F_Kh'");
            // The sale issues all 3 screws at zero cost, so any cost read back later was written
            // by the code under test.
            Company.Exec("update tbl_F_Aglm set Tedad_Sadere=Tedad,Fi_Sadere=0,Mablagh_Sadere=0 where Type_tbl_F=N'tbl_FF'");
            // Mirrors every line's quantity into V_Asl with V_Fare at zero, matching the unit
            // factor of 1.
            Company.Exec("update tbl_F_Aglm set V_Asl=Tedad,V_Fare=0");
        }

        /// <summary>
        /// Calls DataGridView's protected On… method by name, so the grid raises the event and the
        /// form's handler runs as if the user had acted; a misspelled name leaves GetMethod
        /// returning null and the call throws NullReferenceException.
        /// </summary>
        private static void Invoke(DataGridView grid, string method, DataGridViewCellEventArgs e) =>
            typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });

        /// <summary>Runs the action that opens a picker (a modal form with grid "DG"), puts the picker on the row and presses the button.</summary>
        private static List<string> Pick(Form form, Action open, string pickButton, int row = 0) =>
            Dialogs.Answer(picker =>
            {
                // Skips the form under test and any window without a DG grid or with too few rows;
                // the first visible cell is used because a hidden cell cannot become the current
                // cell, and the current row is what the pick button hands back.
                if (picker != form && picker.Controls.Find("DG", true).FirstOrDefault() is DataGridView grid && grid.Rows.Count > row)
                    grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
            }, open, pickButton);

        /// <summary>
        /// Covers a transfer's whole life: new entry, list, reopen and edit, then a sale that
        /// depends on the stock the transfer moved.
        /// </summary>
        [Fact]
        public void A_transfer_entered_from_scratch_is_saved_listed_reopened_and_edited()
        {
            // 10 screws bought at 100 and 6 nuts at 50, all in warehouse 1: the goods' running rows read 10 and 6
            Company.Exec("delete from tbl_F_Aglm");
            // Both goods are allowed in warehouses 1 and 2, so the nut can leave warehouse 1 here.
            Company.Exec("update tbl_Kala set ID_tbl_AnbarHa=N'1-2'");
            // Purchase 1 dated before the transfer's date, so its stock is there when the transfer
            // is saved.
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(1,N'1405/02/01',2,1)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values
                (1,1,1,10,10,0,10,100,1000,1,N'tbl_F_Kh',1),(2,1,1,6,6,0,6,50,300,1,N'tbl_F_Kh',1)");
            // then a purchase of 5 screws at 500 is suspended: its line's running row (15 worth 3,500, 233.33 each) moves neither stock nor cost
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(2,N'1405/02/02',2,1)");
            // Spnd_tbl_F=1 marks the second purchase suspended; the running quantity of 6 after 4
            // screws leave shows it is left out of the 10.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values
                (1,1,1,5,5,0,15,3500.0/15,3500,2,N'tbl_F_Kh',1,1)");
            // 0L opens an empty transfer, so its number is proposed as 1 while none exists yet.
            using (var form = new frmEntegal_Beyn_Anbar(0L))
            {
                // An empty list from Show means the form opened without any message box.
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<Control>("txtN_EAnb").Text);
                // Index 1 is the second warehouse, as the reopened form later shows by its name.
                form.Control<ComboBox>("cmbAnbar_Magsad").SelectedIndex = 1;
                form.Type("txtDt_EAnb", "1405/02/10");
                var grid = form.Control<DataGridView>("dg");
                // Row 0 takes the screw and row 1 the nut: the picker is put on the same row index
                // as the grid line being filled.
                for (int row = 0; row < 2; row++)
                {
                    // A grid line must exist before its Name_Kala cell can be made current.
                    Assert.Empty(form.Press("btnAdd_Row"));
                    grid.CurrentCell = grid.Rows[row].Cells["Name_Kala"];
                    // The double-click opens the goods picker; exactly one message box is expected
                    // while the pick runs.
                    Assert.Single(Pick(form, () => Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(grid.Columns["Name_Kala"].Index, row)), "انتخاب (f2)", row));
                    grid.Rows[row].Cells["V_Asl"].Value = row == 0 ? "4" : "2";
                    // Setting Value alone runs no handler; ending the edit lets the form work the
                    // line out from V_Asl.
                    Invoke(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns["V_Asl"].Index, row));
                }
                Assert.Equal(new object[] { "پیچ", "مهره" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name_Kala"].Value).ToArray());
                // Saving raises no message box; success is read from the status label instead.
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("انتقال بین انبار ثبت گردید.", form.Control<Label>("LState").Text);
            }
            DataTable header = Company.Read("select N_EAnb,ID_tbl_Anbar_Mbda,ID_tbl_Anbar_Mgsd,Dt_EAnb from tbl_EAnb");
            // N_EAnb comes back as a long and the warehouse IDs as ints: source 1, destination 2.
            Assert.Equal(new object[] { 1L, 1, 2, "1405/02/10" }, ((DataRow)Assert.Single(header.Rows)).ItemArray);
            // each line leaves warehouse 1 and enters warehouse 2; the running row after it: 10 - 4 = 6 screws, back to 10 (the stock there is)
            Assert.Equal(new[] { "tbl_EAnb_Down 1 4 6", "tbl_EAnb_Up 2 4 10", "tbl_EAnb_Down 1 2 4", "tbl_EAnb_Up 2 2 6" }, Lines());
            // its voucher: the goods moved, 4 x 100 + 2 x 50 = 500, into warehouse 2 and out of warehouse 1
            Assert.Equal(new[] { "500 0", "0 500" }, Voucher());

            // The transfer list shows the one saved transfer by its number.
            using (var list = new frmList_Entegal_Beyn_Anbar())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dg");
                Assert.Equal("1", ((DataGridViewRow)Assert.Single(grid.Rows.Cast<DataGridViewRow>())).Cells["N_EAnb"].Value.ToString());
            }
            // 1L reopens transfer 1, loading its destination and lines.
            using (var form = new frmEntegal_Beyn_Anbar(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("انبار دوم", form.Control<ComboBox>("cmbAnbar_Magsad").Text);
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal("پیچ", grid.Rows[0].Cells["Name_Kala"].Value);
                // Tedad reads 4, the V_Asl typed at entry times the factor of 1.
                Assert.Equal(4m, decimal.Parse(grid.Rows[0].Cells["Tedad"].Value.ToString()));
                grid.Rows[0].Cells["V_Asl"].Value = "2";
                // Only the screw line is edited; the nut line keeps 2, and the save rewrites both
                // the lines and the voucher.
                Invoke(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns["V_Asl"].Index, 0));
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("انتقال بین انبار ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            // edited to 2 screws: 8 left in warehouse 1, still 10 in stock; its voucher is rewritten: 2 x 100 + 2 x 50 = 300 a side
            Assert.Equal(new[] { "tbl_EAnb_Down 1 2 8", "tbl_EAnb_Up 2 2 10", "tbl_EAnb_Down 1 2 4", "tbl_EAnb_Up 2 2 6" }, Lines());
            // The rewritten voucher is checked through the same single transfer row.
            Assert.Equal(new[] { "300 0", "0 300" }, Voucher());

            // the 2 screws sold on credit from warehouse 2 at 200, the sale checking their stock there up to its date (the goods' cost posted with it):
            // on 1405/02/09, before the transfer brought them, refused; on 1405/02/11 saved (400), taking 2 of the 10 at 100, 8 left worth 800
            Sales_Accounts();
            // Sale price 200 with the discounts and other price columns at zero makes the invoice
            // total just 2 x 200 = 400; Alw_To_Mnus=0 forbids negative stock, so a sale beyond the
            // stock is refused rather than posted.
            Company.Exec("update tbl_Kala set ID_tbl_A_P=1,Price_Forosh_Kala=200,Price_Forosh_Kala_Farei=0,Price_Kharid_Kala_Farei=0,D_Ma_Kala=0,D_Av_Kala=0,MO_Az_FO_Kala=0,Fo_Payn_Kh_No=0,Alw_To_Mnus=0");
            // The refusal text must match exactly, newlines included; it names the invoice date up
            // to which stock was counted.
            Assert.Equal(new[] { " موجودی کالای پیچ" + Environment.NewLine + " تا تاریخ فاکتور جاری : 1405/02/09" + Environment.NewLine
                + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine }, Sell("مشتری", "1405/02/09", "پیچ", "2", "انبار دوم"));
            // A refused sale writes no invoice header at all.
            Assert.Empty(Company.Read("select * from tbl_FF").Rows);
            // The same sale two days later, after the transfer's date, saves without any message.
            Assert.Empty(Sell("مشتری", "1405/02/11", "پیچ", "2", "انبار دوم"));
            Assert.Equal(new object[] { "1405/02/11", 400m }, ((DataRow)Assert.Single(Company.Read("select Dt_F,J_F from tbl_FF").Rows)).ItemArray);
            // The sale's stock line: goods 1 (a long), warehouse 2, quantity 2 and its running row
            // of 8 at 100 worth 800.
            Assert.Equal(new object[] { 1L, 2, 2m, 8m, 100m, 800m }, Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_FF'").Rows[0].ItemArray);
        }

        /// <summary>
        /// Checks that a save failing on the voucher leaves nothing behind and that pressing save
        /// again on the same form inserts the lines it could not insert before.
        /// </summary>
        [Fact]
        public void A_transfer_whose_save_failed_saves_its_new_lines_when_pressed_again()
        {
            // 10 screws at 100 and 6 nuts at 50 in warehouse 1; a third warehouse has no ledger account yet
            Company.Exec("delete from tbl_F_Aglm");
            // The third warehouse has no ledger account, so a voucher into it cannot be made.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار سوم',N'3')");
            // Both goods are allowed in all three warehouses, so the third can be chosen as the
            // destination.
            Company.Exec("update tbl_Kala set ID_tbl_AnbarHa=N'1-2-3'");
            Company.Exec("insert into tbl_F_Kh(N_F_Kh,Date_F_Kh,ID_tbl_TarafHesab,ID_tbl_SalMaly) values(1,N'1405/02/01',2,1)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values
                (1,1,1,10,10,0,10,100,1000,1,N'tbl_F_Kh',1),(2,1,1,6,6,0,6,50,300,1,N'tbl_F_Kh',1)");
            // a new transfer of 4 screws on line 0, then transfer 1 opened again and a line 1 of 2 nuts added
            for (int row = 0; row < 2; row++)
                using (var form = new frmEntegal_Beyn_Anbar(row))
                {
                    // On the first pass the form opens a new transfer (0), on the second it
                    // reopens transfer 1.
                    Assert.Empty(Company.Show(form));
                    // Only the new transfer needs a date; the reopened one keeps its own.
                    if (row == 0) form.Type("txtDt_EAnb", "1405/02/10");
                    var grid = form.Control<DataGridView>("dg");
                    // On the reopened transfer the added line comes after the saved screw line, so
                    // its index is 1.
                    Assert.Empty(form.Press("btnAdd_Row"));
                    // The new line's index equals the pass number, which is also the row the
                    // picker is put on.
                    grid.CurrentCell = grid.Rows[row].Cells["Name_Kala"];
                    // Exactly one message box is expected while the goods are picked.
                    Assert.Single(Pick(form, () => Invoke(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(grid.Columns["Name_Kala"].Index, row)), "انتخاب (f2)", row));
                    grid.Rows[row].Cells["V_Asl"].Value = row == 0 ? "4" : "2";
                    // Ending the edit runs the form's handler for the quantity just typed.
                    Invoke(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns["V_Asl"].Index, row));
                    // sent to the third warehouse, the voucher finds no account there and all is undone
                    form.Control<ComboBox>("cmbAnbar_Magsad").SelectedIndex = 2;
                    // The failed save shows a single message box, and the status label reports the
                    // error.
                    Assert.Single(form.Press("btnSave"));
                    Assert.Equal("خطا در ثبت اطلاعات.", form.Control<Label>("LState").Text);
                    // sent to warehouse 2 instead, the save inserts the new line
                    form.Control<ComboBox>("cmbAnbar_Magsad").SelectedIndex = 1;
                    // Pressed again on the same open form, the line that failed to insert must be
                    // inserted now rather than taken as already saved.
                    Assert.Empty(form.Press("btnSave"));
                    // The first pass creates the transfer; the second only edits it, so the label
                    // text differs.
                    Assert.Equal(row == 0 ? "انتقال بین انبار ثبت گردید." : "انتقال بین انبار ویرایش گردید.", form.Control<Label>("LState").Text);
                }
            // screws: 10 - 4 = 6 left in warehouse 1, 6 + 4 = 10 after the Up line; nuts: 6 - 2 = 4, 4 + 2 = 6
            Assert.Equal(new[] { "tbl_EAnb_Down 1 4 6", "tbl_EAnb_Up 2 4 10", "tbl_EAnb_Down 1 2 4", "tbl_EAnb_Up 2 2 6" }, Lines());
            // 4 x 100 + 2 x 50 = 500 a side
            Assert.Equal(new[] { "500 0", "0 500" }, Voucher());
        }

        /// <summary>
        /// The sales accounts set (sales 610101, the goods' cost 710101), the goods' cost posted with each sale, and the settings
        /// read again as the splash reads them.
        /// </summary>
        internal static void Sales_Accounts()
        {
            // Sales account 610101 and cost-of-goods-sold account 710101, looked up by code below.
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) values(N'فروش',N'610101'),(N'بهای تمام شده کالای فروش رفته',N'710101')");
            foreach (var kind in new[] { "F_D", "Mal_F_D", "AV_F_D", "Tkh_F_D", "Jayeze_F_D", "Bah_F_D" })
                Company.Exec("update tbl_Settings set Cd_Moen_" + kind + "=@p0,Name_tbl_Hesab_" + kind + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + kind + "=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)",
                    kind == "Bah_F_D" ? "710101" : "610101");
            // Turns on posting the goods' cost with each sale, which is why the sale in the first
            // test carries a cost of 100 and a running value of 800.
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=1");
            // dtSettings holds settings read earlier; refilling it the way the splash screen does
            // lets code reading the settings from it see the accounts and flag just written.
            ClassLayer.GlobalVars.dtSettings = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
        }

        /// <summary>
        /// The goods sold on credit to the party coded 1001 (frmFactor_Forosh) on the date, the party as its picker hands it back, the goods
        /// picked by name in the search list, the warehouse picked in the line where one is given and the quantity typed; the texts of
        /// the boxes its save shows.
        /// </summary>
        internal static List<string> Sell(string party, string date, string goods, string quantity, string warehouse = null)
        {
            // The customer picker's results are read from these globals, so they are set to what
            // it would hand back for the party coded 1001 with ID 2.
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = party;
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
            ClassLayer.GlobalVars.Global_ID_tbl = "2";
            // 0L opens a new sales invoice; the using disposes it after the save.
            using (var form = new EvlaLix.AmaliyatKala_Anbar.frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTarafHesab_Factor", party);
                form.Type("txtDate_Factor", date);
                // Picks the domestic sale type before any line is added.
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                var search = form.Control<DataGridView>("DGSearch");
                // First throws InvalidOperationException when no search row carries the goods'
                // name.
                search.CurrentCell = search.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Name_Kala_DGSearch"].Value) == goods).Cells["Name_Kala_DGSearch"];
                Assert.Empty(form.Press("btnAdd"));
                var lines = form.Control<DataGridView>("DG");
                // Without a warehouse the line keeps the one the form put on it.
                if (warehouse != null) lines.Rows[0].Cells["Name_Anbar"].Value = warehouse;
                // V_Asl is made current before its value is set so the end-edit below acts on that
                // cell.
                lines.CurrentCell = lines.Rows[0].Cells["V_Asl"];
                lines.CurrentCell.Value = quantity;
                // Ending the edit must raise no message box.
                Assert.Empty(Dialogs.Answer(() => Invoke(lines, "OnCellEndEdit", new DataGridViewCellEventArgs(lines.Columns["V_Asl"].Index, 0))));
                // The credit save's messages are returned: empty on success, the stock refusal
                // when the goods fall short.
                return form.Press("btnSave_Nesye");
            }
        }

        /// <summary>The transfer's stock lines: side, warehouse, quantity and the goods' running quantity after the line.</summary>
        private static string[] Lines() => Company.Read("select Type_tbl_F,ID_tbl_Anbar,Tedad,Mnd_Megdar from tbl_F_Aglm where ID_tbl_F=1 and Type_tbl_F like N'tbl_EAnb%' order by ID_tbl_F_Aglm")
            .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + decimal.Parse(r[2].ToString()).ToString("0") + " " + decimal.Parse(r[3].ToString()).ToString("0")).ToArray();

        /// <summary>
        /// The subquery assumes a single transfer row; with two or more SQL Server would reject the
        /// query.
        /// </summary>
        private static string[] Voucher() => Company.Read("select Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_EAnb) order by ID_tbl_S2")
            .Rows.Cast<DataRow>().Select(r => decimal.Parse(r[0].ToString()).ToString("0") + " " + decimal.Parse(r[1].ToString()).ToString("0")).ToArray();

        /// <summary>
        /// Runs the rebuild for all goods twice, first with a purchase suspended and then with it
        /// posted, checking the sale's cost, its voucher and the recorded run.
        /// </summary>
        [Fact]
        public void A_cost_price_rebuild_for_all_goods_costs_the_sale_and_is_recorded()
        {
            // The sale of 3 screws on 1405/02/05 is the line the rebuild costs.
            Invoices();
            // the second purchase's 4 at 400 left suspended: the sale costs 3 of the 10 at 100 (7 left worth 700);
            // posted, 3 at 2,600 / 14 = 186 rounded, 11 left worth 2,600 - 558
            Company.Exec("update tbl_F_Aglm set Fi_Ba_Haz=400,Spnd_tbl_F=1 where ID_tbl_F=2 and Type_tbl_F=N'tbl_F_Kh'");
            // Each string holds the sale's unit cost, its total cost, the running quantity and
            // value: the second run averages (10 x 100 + 4 x 400) / 14 = 2,600 / 14 = 185.71,
            // taken as 186, so 3 x 186 = 558 and 2,600 - 558 = 2,042.
            foreach (var cost in new[] { "100 300 7 700", "186 558 11 2042" })
            {
                using (var form = new frmReCreate_Bah_Kala())
                {
                    Assert.Empty(Company.Show(form));
                    // The form opens with all goods ticked and save enabled.
                    Assert.True(form.Control<CheckBox>("chkAll_Kala").Checked);
                    Assert.True(form.Control<Button>("btnSave").Enabled);
                    form.Type("txtBegin_Date", "1405/01/01"); // the next run starts after the last one's end
                    // The one expected message box is answered with the confirming button.
                    Assert.Single(form.Press("btnSave", "بله"));
                }
                DataTable sale = Company.Read("select Fi_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_FF'");
                // Every value is printed as a whole number, so 185.71 and 186 cannot both pass.
                Assert.Equal(cost, string.Join(" ", sale.Rows[0].ItemArray.Select(v => decimal.Parse(v.ToString()).ToString("0"))));
                DataTable voucher = Company.Read("select Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=1 order by ID_tbl_S2");
                // The voucher debits and credits the same total cost taken from the expected
                // string.
                Assert.Equal(new[] { cost.Split(' ')[1] + " 0", "0 " + cost.Split(' ')[1] }, voucher.Rows.Cast<DataRow>().Select(r => decimal.Parse(r[0].ToString()).ToString("0") + " " + decimal.Parse(r[1].ToString()).ToString("0")).ToArray());
                // Unsuspends every line so the second run sees the 4 screws at 400.
                Company.Exec("update tbl_F_Aglm set Spnd_tbl_F=0");
            }
            // The first recorded run is checked against the fiscal year's begin and end dates held
            // in the globals.
            DataTable run = Company.Read("select Type_ReC_Bah,Begin_Date,End_Date from tbl_ReC_Bah");
            Assert.Equal(new object[] { " اصلاح بهای تمام شده برای همه کالاها", ClassLayer.GlobalVars.Global_BeginDate_SalMaly, ClassLayer.GlobalVars.Global_EndDate_SalMaly },
                run.Rows[0].ItemArray);
        }

        /// <summary>
        /// Checks that the form proposes its start date from the latest recorded run.
        /// </summary>
        [Fact]
        public void A_cost_price_rebuild_starts_the_day_after_the_latest_one()
        {
            // the spring run saved before the summer one: the next starts after 1405/06/31
            Company.Exec(@"insert into tbl_ReC_Bah(Type_ReC_Bah,Begin_Date,End_Date,ID_tbl_SalMaly,ID_tbl_Users) values
                (N' اصلاح بهای تمام شده برای همه کالاها',N'1405/01/01',N'1405/03/31',1,1),(N' اصلاح بهای تمام شده برای همه کالاها',N'1405/04/01',N'1405/06/31',1,1)");
            // Two runs are already recorded, the later ending on 1405/06/31.
            using (var form = new frmReCreate_Bah_Kala())
            {
                Assert.Empty(Company.Show(form));
                // The proposed start is the day after the later run's end.
                Assert.Equal("1405/07/01", form.Control<Control>("txtBegin_Date").Text);
            }
        }

        /// <summary>
        /// Checks that selling the whole opening stock costs it at the full opening value and
        /// leaves nothing.
        /// </summary>
        [Fact]
        public void A_cost_price_rebuild_costs_a_sale_of_the_whole_opening_stock_at_its_whole_value()
        {
            // The invoices and screw lines stay in place; only goods 2 lines are read back.
            Invoices();
            // 5 nuts in warehouse 2 at 200 as the opening stock (1,000), all 5 sold on 1405/02/06 on a voucher of their own
            Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,ID_tbl_SalMaly) values(2,2,5,200,1)");
            // Voucher 2 is the opening voucher and voucher 3 the sale's own, dated with the sale.
            Company.Exec(@"insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values
                (2,1,N'1405/01/01',N'Eftetahye',N'موقت',1),(3,3,N'1405/02/06',N'',N'موقت',1)");
            // Sale invoice 2, the nuts sale, is tied to voucher 3.
            Company.Exec("insert into tbl_FF(N_F,Dt_F,ID_tbl_TarafHesab,Type_Forosh,ID_tbl_S1,ID_tbl_SalMaly) values(2,N'1405/02/06',2,N'Forosh_Dakheli',3,1)");
            // The sale voucher's lines with zero amounts, its credit side pointing at warehouse 2.
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly) values
                (3,N'610101001',N'',0,0,0,1),(3,N'1',N'tbl_Anbar',2,0,0,1)");
            // The sale line issues all 5 nuts from warehouse 2 at zero cost for the rebuild to
            // fill.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,ID_tbl_F,Type_tbl_F,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_SalMaly)
                values(2,2,1,5,5,0,2,N'tbl_FF',5,0,0,1)");
            using (var form = new frmReCreate_Bah_Kala())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtBegin_Date", "1405/01/01");
                // The confirmation is the only message box.
                Assert.Single(form.Press("btnSave", "بله"));
            }
            // the sale takes the stock to zero: 5 x 200 = 1,000 leaves, nothing is left
            DataTable sale = Company.Read("select Fi_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_FF' and ID_tbl_Kala=2");
            // 5 x 200 = 1,000 issued at 200 each, and the running quantity and value both drop to
            // 0.
            Assert.Equal("200 1000 0 0", string.Join(" ", sale.Rows[0].ItemArray.Select(v => decimal.Parse(v.ToString()).ToString("0"))));
            DataTable voucher = Company.Read("select Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=3 order by ID_tbl_S2");
            Assert.Equal(new[] { "1000 0", "0 1000" }, voucher.Rows.Cast<DataRow>().Select(r => decimal.Parse(r[0].ToString()).ToString("0") + " " + decimal.Parse(r[1].ToString()).ToString("0")).ToArray());
        }

        /// <summary>
        /// Checks the cost table's columns for the screw from given costs, without a rebuild.
        /// </summary>
        [Fact]
        public void The_cost_table_shows_the_cost_of_goods_sold_and_the_closing_stock()
        {
            Invoices();
            // Costs the sale by hand (3 at 100 = 300), since no rebuild runs here.
            Company.Exec("update tbl_F_Aglm set Fi_Sadere=100,Mablagh_Sadere=300 where Type_tbl_F=N'tbl_FF'");
            using (var form = new frmBahaye_Tamam_Shode())
            {
                Assert.Empty(Company.Show(form));
                // Only the first row, the screw, is read.
                var row = form.Control<DataGridView>("dg").Rows[0];
                // 14 screws bought at 100, 3 sold at a cost of 300: 11 left worth 1100
                Assert.Equal(new[] { "پیچ", "14", "1400", "3", "300", "11", "1100" }, new[] { "Name_Kala", "Vorod", "Vorod_Mablagh", "Forosh", "Bahaye_Tamam_Shode", "Mojodi_Payan", "Mablagh_Mojodi_Payan" }
                    .Select(column => decimal.TryParse(row.Cells[column].Value.ToString(), out decimal number) ? number.ToString("0") : row.Cells[column].Value.ToString()).ToArray());
            }
        }

        /// <summary>
        /// Covers a new dispatch of a sales invoice, its listing and its reopening.
        /// </summary>
        [Fact]
        public void A_dispatch_of_a_sales_invoice_is_saved_listed_and_reopened()
        {
            Invoices();
            // A vehicle with its driver name, which the form fills in when the vehicle is chosen.
            Company.Exec("insert into tbl_Khod(Cod_Khod,Nm_Khod,SH_P_Khod,Name_Ranande,Control_VKodro,State_Khod) values(1,N'وانت',N'12ب345',N'راننده',0,1)");
            // Opened with zero IDs and empty texts for a new dispatch.
            using (var form = new frmErsal_Factor(0L, 0L, "", ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<TextBox>("txtNumber_Ers").Text);
                Assert.Equal("فاکتور فروش", form.Control<ComboBox>("cmbType_Factor").Text);
                // Choosing the vehicle fills the driver box, checked next.
                form.Control<ComboBox>("cmbKhodro").SelectedIndex = 0;
                Assert.Equal("راننده", form.Control<Control>("txtName_Ranande").Text);
                // Index 0 is the only sales invoice; choosing it loads its goods and customer.
                form.Control<ComboBox>("cmbNumber_Factor").SelectedIndex = 0;
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(new[] { "پیچ", "3" }, new[] { "Name_Kala", "Tedad_Ers" }.Select(c => decimal.TryParse(grid.Rows[0].Cells[c].Value.ToString(), out decimal n) ? n.ToString("0") : grid.Rows[0].Cells[c].Value.ToString()).ToArray());
                Assert.Equal("مشتری", form.Control<ComboBox>("cmbTarafHesab_TahvilGirande").Text);
                Assert.Single(form.Control<DataGridView>("dgFactor").Rows);
                // The save's only message box is its success text.
                Assert.Equal(new[] { ".اطلاعات ارسال فاکتور ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable dispatch = Company.Read("select Number_Ers,ID_tbl_Khod,ID_tbl_Taraf_Gir from tbl_Ers");
            // Dispatch number 1 on vehicle 1 to receiver 2, the sale's customer.
            Assert.Equal(new object[] { 1L, 1, 2L }, ((DataRow)Assert.Single(dispatch.Rows)).ItemArray);
            DataTable lines = Company.Read("select ID_tbl_F,Type_Factor_EN,ID_tbl_Kala,Tedad_Ers from tbl_Ers_Aglm");
            Assert.Equal(new object[] { 1L, "tbl_FF", 1L, 3m }, ((DataRow)Assert.Single(lines.Rows)).ItemArray);
            // The sales invoice is linked back to dispatch 1 through ID_tbl_Ers.
            Assert.Equal(1L, Company.Read("select ID_tbl_Ers from tbl_FF").Rows[0][0]);

            // The list shows the dispatch with its vehicle name and receiver.
            using (var list = new frmList_Ersal())
            {
                Assert.Empty(Company.Show(list));
                var row = (DataGridViewRow)Assert.Single(list.Control<DataGridView>("dg").Rows.Cast<DataGridViewRow>());
                Assert.Equal(new[] { "1", "وانت", "مشتری" }, new[] { "Number_Ers", "Nm_Khod", "Name_TarafHesab_TahvilGirande" }.Select(c => row.Cells[c].Value.ToString()).ToArray());
            }
            // Reopened with dispatch ID 1 and the list form's name, as the list would open it.
            using (var form = new frmErsal_Factor(1L, 0L, "", "frmList_Ersal"))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "1", "وانت", "مشتری" }, new[] { "txtNumber_Ers", "cmbKhodro", "cmbTarafHesab_TahvilGirande" }.Select(c => form.Control<Control>(c).Text).ToArray());
                Assert.Equal("پیچ", form.Control<DataGridView>("dg").Rows[0].Cells["Name_Kala"].Value);
            }
        }

        /// <summary>
        /// Covers stocktaking of warehouse 2, posting and deleting its shortfall voucher, and
        /// opening stock entered on the goods screen.
        /// </summary>
        [Fact]
        public void Stocktaking_of_the_second_warehouse_lists_its_own_stock_and_posts_its_shortfall()
        {
            // warehouse 2: a screw sent to outsourcing, 2 nuts received from it at 1,000 (the nuts' running row: 2 worth 2,000), 3 screws on a suspended sale
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values
                (1,2,1,1,1,N'tbl_BS_Tld',0,1),(2,2,1,2,1,N'tbl_DS_Tld',0,1),(1,2,1,3,2,N'tbl_FF',1,1)");
            // The nuts' running row after the outsourcing receipt: 2 at 1,000, worth 2,000.
            Company.Exec("update tbl_F_Aglm set Mnd_Megdar=2,Mnd_Fi=1000,Mnd_Mablagh=2000 where Type_tbl_F=N'tbl_DS_Tld'");
            // A new stocktaking opens on warehouse 1.
            using (var form = new frmAnbar_Gardany(0))
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dg");
                // Screws in warehouse 1: 10 bought - 3 sold = 7.
                Assert.Equal(7m, decimal.Parse(grid.Rows[0].Cells["Mnd_Kala"].Value.ToString()));
                // Switching to warehouse 2 reloads the grid without any message box.
                Assert.Empty(Dialogs.Answer(() => form.Control<ComboBox>("cmbAnbar").SelectedIndex = 1));
                // Warehouse 2: screws 4 bought - 1 sent out = 3, the suspended sale of 3 not
                // taken; nuts 2 received.
                Assert.Equal(new[] { "پیچ 3", "مهره 2" }, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Name_Kala"].Value + " " + decimal.Parse(r.Cells["Mnd_Kala"].Value.ToString()).ToString("0")).ToArray());
                form.Type("txtDt", "1405/02/10");
                form.Type("cmbTaraf_Hesab", "مشتری");
                form.Type("txtID_tbl_TarafHesab", "2");
                // Pressed before the counts are typed; no message box is expected.
                Assert.Empty(form.Press("btnTag"));
                grid.Rows[0].Cells["Sh1"].Value = "5";
                // one nut is missing: counted 1 against 2 in the books
                grid.Rows[1].Cells["Sh1"].Value = "1";
                // The difference is entered by hand alongside the count.
                grid.Rows[1].Cells["Diff_Mnd_Kala"].Value = "-1";
                Assert.Empty(form.Press("btnSave"));
            }
            // The saved count belongs to warehouse 2.
            Assert.Equal(2, Company.Read("select ID_tbl_Anbar from tbl_Anb_G").Rows[0][0]);
            // Reopens count 1 with its warehouse, book stock and counted figures.
            using (var form = new frmAnbar_Gardany(1))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("انبار دوم", form.Control<ComboBox>("cmbAnbar").Text);
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(new[] { "پیچ 3 5", "مهره 2 1" }, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Name_Kala"].Value + " " + decimal.Parse(r.Cells["Mnd_Kala"].Value.ToString()).ToString("0") + " " + r.Cells["Sh1"].Value).ToArray());

                // with no shortfall account on the settings screen the shortfall is refused and nothing is posted
                Assert.Equal(new[] { "?سند کسری انبار صادر می شود آیا مطمئن هستید", "ثبت سند کسری امکانپذیر نمی باشد، حساب کسری انبار گردانی را از صفحه تنظیمات سیستم تنظیم نمایید" },
                    form.Press("btnSabtSanad_Kasr", "بله"));
                // Nothing is posted while the shortfall account is missing.
                Assert.Equal(0d, Convert.ToDouble(Company.Read("select count(*) from tbl_S1").Rows[0][0]));
                // Shortfall account 830101 added to the ledger.
                Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                    values(N'کسری انبار',N'830101',3,N'8301',0,N'بدهکار')");
                // The settings point the shortfall at 830101 with an empty detail code.
                Company.Exec(@"update tbl_Settings set Cd_Moen_Ksr_Anb=N'830101',Cd_Tafsl_Ksr_Anb=N'',Name_tbl_Hesab_Ksr_Anb=N'tbl_Sarfasl',
                    ID_tbl_Hesab_Ksr_Anb=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'830101')");

                // the nut leaves at its running cost, 1 x 1,000: a Kasr_Anbar row, the nuts' running row 1 worth 1,000,
                // and a voucher Dr the shortfall account / Cr the warehouse's account, linked to the count
                Assert.Equal(new[] { "?سند کسری انبار صادر می شود آیا مطمئن هستید" }, form.Press("btnSabtSanad_Kasr", "بله"));
                // Only the confirmation shows; the status label reports the posting.
                Assert.Equal("ثبت سند کسری انبار.", form.Control<Label>("LState").Text);
                DataTable shortfall = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F from tbl_F_Aglm where Type_tbl_F=N'Kasr_Anbar'");
                // Goods 2 in warehouse 2: 1 issued at 1,000 = 1,000, running row 1 at 1,000 worth
                // 1,000, and ID_tbl_F 1 tying it to the count.
                Assert.Equal("2 2 1 1 1000 1000 1 1000 1000 1", string.Join(" ", ((DataRow)Assert.Single(shortfall.Rows)).ItemArray.Select(v => decimal.Parse(v.ToString()).ToString("0"))));
                // The voucher is found through the count's ID_tbl_S1_Kasr link.
                DataTable voucher = Company.Read("select Code_HsMt_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1_Kasr from tbl_Anb_G) order by ID_tbl_S2");
                Assert.Equal(new[] { "830101 tbl_Sarfasl 1000 0", "110501 tbl_Anbar 0 1000" }, voucher.Rows.Cast<DataRow>()
                    .Select(r => r[0] + " " + r[1] + " " + decimal.Parse(r[2].ToString()).ToString("0") + " " + decimal.Parse(r[3].ToString()).ToString("0")).ToArray());
                // Both stock readers agree the nuts dropped from 2 to 1.
                Assert.Equal(1d, NutsInWarehouse2());

                // Deleting asks for confirmation, answered with the confirming button.
                Assert.Equal(new[] { "?سند کسری انبار حذف می شود آیا مطمئن هستید" }, form.Press("btnDelSanad_Kasr", "بله"));
                Assert.Equal("حذف سند کسری انبار.", form.Control<Label>("LState").Text);
            }
            // the delete takes the voucher and the Kasr_Anbar row away and brings the nut back
            Assert.Equal("0 0 0", string.Join(" ", Company.Read(@"select (select count(*) from tbl_S1),(select count(*) from tbl_F_Aglm where Type_tbl_F=N'Kasr_Anbar'),
                (select ID_tbl_S1_Kasr from tbl_Anb_G)").Rows[0].ItemArray));
            // The check above also shows ID_tbl_S1_Kasr reset to 0, since a null would join as an
            // empty string; both readers see the nut back at 2.
            Assert.Equal(2d, NutsInWarehouse2());
            // 5 washers at 50 entered as opening stock in warehouse 1 on the goods screen, 1405's opening voucher being made: counted there
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,N'1405/01/01',N'Eftetahye',N'موقت',1,1)");
            // Gives the unit a value in ID_tblVahede_Kala_Moadyan before the goods screen saves
            // new goods with it.
            Company.Exec("update tblVahede_Kala set ID_tblVahede_Kala_Moadyan=1");
            // Opens the goods screen for a new goods item, the washer coded 103.
            using (var form = new EvlaLix.Etelaate_Paye.fmKala("Kala"))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbKala_Selected_Group", "قطعات");
                form.Type("TSelected_ID_tbl_G_Tee_Selected", "1");
                form.Type("TName_Kala", "واشر");
                form.Type("TCode_Kala", "103");
                form.Control<ComboBox>("cmbVahed_Kala").Text = "عدد";
                // Row 0 of the related warehouses is ticked and made the default.
                form.Control<DataGridView>("DGAnbar_Mortabet")["clmSelect_Anbar", 0].Value = true;
                form.Control<DataGridView>("DGAnbar_Mortabet")["Selected_Anbar_Pishfarz", 0].Value = true;
                // Index 0 puts the opening stock in warehouse 1.
                form.Control<ComboBox>("cmbAnbar").SelectedIndex = 0;
                form.Type("TTedad_Aval_Dore", "5");
                form.Type("TGimat_Fi_Aval_Dore", "50");
                // 5 x 50 = 250, the opening stock's total value.
                form.Type("TGimat_Kol_Aval_Dore", "250");
                // asked whether to go on though the opening voucher no longer balances (its first line shown), then saved
                Assert.Equal(new[] { "بدلیل صادر شدن سند افتتاحیه", ".کالا با موفقیت ثبت گرديد" }, form.Press("btnSave_Kala", "بله").Select(t => t.Split('\n')[0].Trim()));
            }
            // the opening-voucher screen lists the goods screen's opening stock with its value, also of goods entered before the voucher
            Company.Exec("update tbl_Kala set Avl_Tedad_Kala=10,Avl_Fii_Kala=100,Avl_ID_tbl_Anbar=1 where ID_tbl_Kala=1");
            // The opening-voucher screen lists opening stock from the goods screen.
            using (var form = new EvlaLix.Amaliyat_Maly.frmAmaliyat_AvalDore())
            {
                Assert.Empty(Company.Show(form));
                // Cells are read by position: goods name, warehouse and value; the screw gives 10
                // x 100 = 1,000.
                Assert.Equal(new[] { "پیچ انبار مرکزی 1000", "واشر انبار مرکزی 250" }, form.Control<DataGridView>("DGKala").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[2].Value + " " + r.Cells[4].Value + " " + decimal.Parse(r.Cells[5].Value.ToString()).ToString("0")).ToArray());
            }
            // Warehouse 1 again: the washer's 5 are counted, while the screw stays at 7 despite
            // the opening stock set directly on its row.
            using (var form = new frmAnbar_Gardany(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "پیچ 7", "واشر 5" }, form.Control<DataGridView>("dg").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Name_Kala"].Value + " " + decimal.Parse(r.Cells["Mnd_Kala"].Value.ToString()).ToString("0")).ToArray());
            }
        }

        /// <summary>The nuts in warehouse 2 as the invoices' stock check (Proc_Mnd_Kala) and the stocktaking screen read them.</summary>
        private static double NutsInWarehouse2()
        {
            // The nuts' stock from the same procedure the invoices use for their stock check.
            double stock = Convert.ToDouble(ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 2, 2, 1, "One_To_Date", "@frmFactor_Forosh").Rows[0]["Mnd_Kala"]);
            // Cross-checks the figure against the stocktaking screen's warehouse-2 row.
            using (var form = new frmAnbar_Gardany(0))
            {
                Assert.Empty(Company.Show(form));
                // Switching to warehouse 2 must raise no message box.
                Assert.Empty(Dialogs.Answer(() => form.Control<ComboBox>("cmbAnbar").SelectedIndex = 1));
                var grid = form.Control<DataGridView>("dg");
                // The screen's nut row must show the procedure's figure.
                Assert.Equal(stock, Convert.ToDouble(grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Name_Kala"].Value.ToString() == "مهره").Cells["Mnd_Kala"].Value.ToString()));
            }
            // Returns the figure both readers agree on, so callers assert a single number.
            return stock;
        }

        /// <summary>
        /// Checks that New after a save clears the issue so the next save inserts a second issue
        /// rather than editing the first.
        /// </summary>
        [Fact]
        public void New_on_the_warehouse_issue_leaves_it_ready_for_the_next_issue()
        {
            // One form is kept open across both issues.
            using (var form = new frmHavale_Anbar(0L))
            {
                Assert.Empty(Company.Show(form));
                // Each pass enters, saves and clears one issue.
                for (int issue = 1; issue <= 2; issue++)
                {
                    // The proposed number follows the issues already saved: 1, then 2.
                    Assert.Equal(issue.ToString(), form.Control<Control>("txtN_HV").Text);
                    Assert.Equal("انبار مرکزی", form.Control<ComboBox>("cmbAnbar").Text);
                    // The receiver ID starts at 0, both when the form opens and after New.
                    Assert.Equal("0", form.Control<TextBox>("txtID_tbl_TarafHesab_TahvilGirande").Text);
                    form.Type("txtID_tbl_TarafHesab_TahvilGirande", "2");
                    form.Type("txtDt_HV", "1405/02/10");
                    // Adds the line the grid cells below are filled into; no message box is
                    // expected.
                    Assert.Empty(form.Press("button1"));
                    var grid = form.Control<DataGridView>("dg");
                    foreach (var cell in new[] { ("Name_Kala", "پیچ"), ("ID_tbl_Kala", "1"), ("Vahede_Name", "عدد"), ("V_Asl", "2") })
                        grid.Rows[0].Cells[cell.Item1].Value = cell.Item2;
                    // Ending the edit on V_Asl runs the form's handler without any message box.
                    Assert.Empty(Dialogs.Answer(() => Invoke(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(grid.Columns["V_Asl"].Index, 0))));
                    Assert.Empty(form.Press("btnSave"));
                    Assert.Equal("حواله انبار ثبت گردید.", form.Control<Label>("LState").Text);
                    // New must clear the form, or the next save would edit issue 1.
                    Assert.Empty(form.Press("btnNew"));
                }
            }
            // Read in insert order so the two issues compare by position.
            DataTable issues = Company.Read("select N_HV,ID_tbl_Anbar,ID_tbl_Taraf_T_Girande from tbl_HV order by ID_tbl_HV");
            // Two separate issues numbered 1 and 2, both from warehouse 1 to receiver 2.
            Assert.Equal(new[] { "1 1 2", "2 1 2" }, issues.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]).ToArray());
        }
    }
}
