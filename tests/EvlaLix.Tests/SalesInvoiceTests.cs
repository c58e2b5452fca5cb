/*
 * Drives the sales invoice form end to end against a company database and checks what it writes.
 * The constructor builds a small chart of accounts, points the settings at the sales accounts and
 * reloads the global settings table. It also seeds one warehouse, two units, one taxed item with
 * opening stock and one customer. Receive books stock through the receipt form, Fill picks the
 * customer and adds one line, and Add_Item drives the item grids. Each test then reads tbl_FF,
 * tbl_F_Aglm, tbl_S1 and tbl_S2 back, flattening rows with Plain so they can be compared with
 * literal arrays.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Anbar_Gardany;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The sales invoice (frmFactor_Forosh) as frmMain opens it: new frmFactor_Forosh(0). The settings issue
    /// the goods from the warehouse with the invoice (chkGenerate_And_Sanad_Baha_Kala) and take the stock
    /// from the warehouse receipts (chkMnd_Kala_From_Rasid_Havale); the domestic sales accounts are set.
    /// </summary>
    [Collection("SqlServer")]
    public class SalesInvoiceTests
    {
        public SalesInvoiceTests(SqlServerFixture server)
        {
            // Every statement below goes through Company, so it is opened before anything is
            // written.
            Company.Open(server);
            // These two accounts have no settings kind: the receivables code that the voucher
            // debits for the customer, and the inventory code that the warehouse row links to.
            Account(null, "110301", "حساب های دریافتنی تجاری");
            Account(null, "110501", "موجودی کالا");
            // Each kind fills the settings columns with that suffix, so the voucher finds 610101
            // for sales, 210101 for tax and 710101 for cost of goods sold.
            Account("F_D", "610101", "فروش داخلی");
            Account("Mal_F_D", "210101", "مالیات بر ارزش افزوده فروش");
            Account("AV_F_D", "210102", "عوارض فروش");
            Account("Tkh_F_D", "610201", "تخفیفات فروش");
            Account("Bah_F_D", "710101", "بهای تمام شده کالای فروش رفته");
            Account("Jayeze_F_D", "710201", "جوایز فروش");
            // Both flags are written before the settings are read on the next line.
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=1,chkMnd_Kala_From_Rasid_Havale=1");
            // The global settings table is reloaded only after every update above, so it carries
            // all the sales accounts and both flags; reloading earlier would miss them.
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // The warehouse's ledger code 110501 is the one that the last voucher entry credits,
            // under tbl_Anbar with ID 1.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501')");
            // Unit 1 is the main unit, which the saved line stores as ID_tblVahede_Kala 1, and
            // unit 2 is the sub unit; tbl_Zarayeb relates the two with factor 12.
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد'),(N'کارتن')");
            // sold at 1,000,000 with 9% tax; three carried over from last year at 600,000 each
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'پیچ',101,N'1',1,1000000,0,0,9,0,0,0,0)");
            // Opening stock for item 1 in warehouse 1 and fiscal year 1: 3 units at 600,000 each,
            // the cost the voucher charges per unit sold.
            Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,Last_Bah_Tam_Kala,ID_tbl_SalMaly) values(1,1,3,600000,600000,1)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,2,12)");
            // This customer is referred to as ID 2 throughout: Fill and Receive pass "2", and the
            // saved header is expected to hold ID_tbl_TarafHesab 2.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
        }

        /// <summary>The row of the chart that Account added last for the code.</summary>
        private static long Id(string code) => Convert.ToInt64(Company.Read("select max(ID_tbl_Sarfasl) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0]);

        /// <summary>A ledger account of the chart; with a kind, the settings' account of that kind (Cd_Moen_&lt;kind&gt;...).</summary>
        private static void Account(string kind, string code, string name)
        {
            // Every account is level 3 with debit nature, and its parent is the first four digits
            // of its code, e.g. 610101 has parent 6101.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                values(@p0,@p1,3,@p2,0,N'بدهکار')", name, code, code.Substring(0, 4));
            // The column names are built from the kind, e.g. F_D gives Cd_Moen_F_D. The ID is the
            // highest chart row, which is the account just inserted, so the insert must come
            // first.
            if (kind != null)
                Company.Exec("update tbl_Settings set Cd_Moen_" + kind + "=@p0,Name_tbl_Hesab_" + kind + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + kind
                    + "=(select max(ID_tbl_Sarfasl) from tbl_Sarfasl)", code);
        }

        /// <summary>The user picks the item in the search list, adds it, types the main-unit quantity and leaves the cell.</summary>
        private static void Add_Item(Form form, string grid, string quantity, int item = 0)
        {
            // The search grid's current cell decides which item btnAdd adds; item is the row index
            // in that grid.
            var search = form.Control<DataGridView>("DGSearch");
            search.CurrentCell = search.Rows[item].Cells["Name_Kala_DGSearch"];
            // Press returns the messages shown during the click, and none are expected here.
            Assert.Empty(form.Press("btnAdd"));
            var lines = form.Control<DataGridView>(grid);
            // The new line is always taken as row 0, so this helper only fills the first line of a
            // grid; the gift test adds its second line by hand.
            lines.CurrentCell = lines.Rows[0].Cells["V_Asl"];
            lines.CurrentCell.Value = quantity;
            // Setting Value in code raises no CellEndEdit, so the protected OnCellEndEdit is
            // invoked by reflection for the V_Asl cell of row 0. This lets the grid's end-edit
            // handling run, and no message is expected from it.
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns["V_Asl"].Index, 0) })));
        }

        /// <summary>Five of the goods received into the warehouse through frmRasid_Anbar.</summary>
        private static void Receive()
        {
            using (var form = new frmRasid_Anbar(0L))
            {
                // The receipt form must open without showing any message.
                Assert.Empty(Company.Show(form));
                form.Type("txtDt_Rsd", "1405/02/10");
                // Party 2, the customer seeded by the constructor, is entered here as the one
                // handing over the goods.
                form.Type("txtID_tbl_TarafHesab_TahvilDahande", "2");
                // Five units go on the first line, and no price is typed.
                Add_Item(form, "dg", "5");
                Assert.Empty(form.Press("btnSave"));
            }
        }

        /// <summary>The customer as the account picker (frmSearch_Select_Tafsil1) hands it back, the date, a domestic sale, and one line.</summary>
        private static void Fill(frmFactor_Forosh form, string quantity, int item = 0)
        {
            // These three globals are set before the customer box is typed; the first test then
            // expects txtID_tbl_TarafHesab to read 2.
            GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
            GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
            GlobalVars.Global_ID_tbl = "2";
            form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
            form.Type("txtDate_Factor", "1405/02/12");
            // With this choice the saved header stores Type_Forosh as Forosh_Dakheli.
            form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
            Add_Item(form, "DG", quantity, item);
        }

        /// <summary>
        /// Decimals become doubles and int or long values become long, so a decimal 180000 equals
        /// 180000d and an int ID equals 2L in Assert.Equal. Strings, bools and DBNull pass through
        /// unchanged.
        /// </summary>
        private static object[] Plain(DataRow row) => Array.ConvertAll(row.ItemArray, value =>
            value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value);

        [Fact]
        public void A_sale_of_goods_in_stock_is_saved_with_its_line_and_its_voucher()
        {
            // Five received units put the item in stock before the invoice opens.
            Receive();
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                // No invoice has been saved yet, so the new invoice is numbered 1.
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "2");
                Assert.Equal("2", form.Control<Control>("txtID_tbl_TarafHesab").Text);
                // The save must pass without any message, including the stock check.
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("فاکتور فروش ثبت گردید.", form.Control<Label>("LState").Text);
            }
            DataTable header = Company.Read("select N_F,Type_Forosh,ID_tbl_TarafHesab,Dt_F,JM_F,J_F,BG_F,Pf_F,IsHavale,Spnd_F,ID_tbl_SalMaly from tbl_FF");
            Assert.Single(header.Rows);
            // 2 × 1,000,000 = 2,000,000, plus 9% tax of 180,000, gives the total 2,180,000; the
            // profit of 800,000 is 2,000,000 less 2 × 600,000 opening cost.
            Assert.Equal(new object[] { 1L, "Forosh_Dakheli", 2L, "1405/02/12", 180000d, 2180000d, 2180000d, 800000d, true, false, 1L }, Plain(header.Rows[0]));
            DataTable lines = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,Fi_Bed_Haz,MA_Radf_K,M_AV_Radf_K,M_KHLS,Fi_Sadere,Mnd_Megdar,Type_tbl_F from tbl_F_Aglm");
            Assert.Single(lines.Rows);
            // The line holds quantity 2 in main unit 1 at 1,000,000, 9% giving 180,000 tax, a net
            // of 2,180,000 and a unit cost of 600,000.
            Assert.Equal(new object[] { 1L, 1L, 1L, 2d, 1000000d, 9d, 180000d, 2180000d, 600000d, 1d, "tbl_FF" }, Plain(lines.Rows[0]));

            // the voucher: the customer owes the invoice, sales and tax take it; the goods leave the warehouse at their opening cost
            Assert.Single(Company.Read("select * from tbl_S1").Rows);
            // Reading through the header's ID_tbl_S1 ties the voucher to this invoice rather than
            // to any voucher.
            DataTable voucher = Company.Read("select Vazyat_S1,J_S1,Type_ES1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF)");
            Assert.Equal(new object[] { "موقت", 2180000d, "Sayer" }, Plain(voucher.Rows[0]));
            DataTable entries = Company.Read(@"select Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                where ID_tbl_S1=(select ID_tbl_S1 from tbl_FF) order by ID_tbl_S2");
            // Debits of 2,180,000 + 1,200,000 equal credits of 2,000,000 + 180,000 + 1,200,000, or
            // 3,380,000 each, so the five entries balance.
            Assert.Equal(5, entries.Rows.Count);
            // The customer entry points at tbl_TarafHesab row 2 under the receivables code, not at
            // a chart row.
            Assert.Equal(new object[] { "110301", "tbl_TarafHesab", 2L, 2180000d, 0d }, Plain(entries.Rows[0]));
            Assert.Equal(new object[] { "610101", "tbl_Sarfasl", Id("610101"), 0d, 2000000d }, Plain(entries.Rows[1]));
            Assert.Equal(new object[] { "210101", "tbl_Sarfasl", Id("210101"), 0d, 180000d }, Plain(entries.Rows[2]));
            // Cost of goods sold is 2 × 600,000 = 1,200,000, and the warehouse entry below credits
            // the same amount.
            Assert.Equal(new object[] { "710101", "tbl_Sarfasl", Id("710101"), 1200000d, 0d }, Plain(entries.Rows[3]));
            Assert.Equal(new object[] { "110501", "tbl_Anbar", 1L, 0d, 1200000d }, Plain(entries.Rows[4]));
        }

        [Fact]
        public void Selling_more_than_the_received_stock_of_goods_that_may_not_go_negative_is_refused()
        {
            Receive();
            using (var form = new frmFactor_Forosh(0L))
            {
                Company.Show(form);
                // Six units exceed the five received, and the item's Alw_To_Mnus is 0.
                Fill(form, "6");
                // The refusal is the only message, naming the item and the invoice date.
                Assert.Equal(new[] { " موجودی کالای پیچ" + Environment.NewLine + " تا تاریخ فاکتور جاری : 1405/02/12" + Environment.NewLine
                    + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " }, form.Press("btnSave_Nesye"));
            }
            // A refused save writes nothing: no header, no line and no voucher.
            Assert.Equal(0, Company.Read("select * from tbl_FF").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_F_Aglm").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
        }

        [Fact]
        public void A_sale_of_goods_with_no_cost_on_record_is_saved_with_the_profit_of_its_line()
        {
            // goods that may go negative, never bought nor carried over: the line's own price stands in as its cost
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'مهره',102,N'1',1,500000,0,0,0,0,0,0,1)");
            // Item 2 gets the same factor-12 unit pair, but it has no tbl_TF_Kala row and nothing
            // is received.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(2,1,2,12)");
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                var search = form.Control<DataGridView>("DGSearch");
                // The item's row is looked up by name, so the test does not depend on the search
                // grid's row order.
                Fill(form, "2", search.Rows.Cast<DataGridViewRow>().First(row => row.Cells["Name_Kala_DGSearch"].Value.ToString() == "مهره").Index);
                // asked whether to sell below the stock, the user goes on
                Assert.Single(form.Press("btnSave_Nesye", "بله"));
                Assert.Equal("فاکتور فروش ثبت گردید.", form.Control<Label>("LState").Text);
            }
            // 2 at 500,000 sell for 1,000,000 and cost 2 x 500,000: no profit (not minus the 1,000,000 sold)
            Assert.Equal(new object[] { 1000000d, 0d }, Plain(Company.Read("select J_F,Pf_F from tbl_FF").Rows[0]));
        }

        [Fact]
        public void A_gift_line_below_a_sold_line_bears_no_tax()
        {
            // Unlike the previous test's item, item 2 here carries 9% tax and may not go negative.
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'مهره',102,N'1',1,500000,0,0,9,0,0,0,0)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(2,1,2,12)");
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                var search = form.Control<DataGridView>("DGSearch");
                // One unit of the first item is sold at 1,000,000.
                Fill(form, "1", search.Rows.Cast<DataGridViewRow>().First(row => row.Cells["Name_Kala_DGSearch"].Value.ToString() == "پیچ").Index);
                // the second goods added below the first and ticked as a gift
                search.CurrentCell = search.Rows.Cast<DataGridViewRow>().First(row => row.Cells["Name_Kala_DGSearch"].Value.ToString() == "مهره").Cells["Name_Kala_DGSearch"];
                // btnAdd puts the second item on row 1 of DG, below the first line.
                Assert.Empty(form.Press("btnAdd"));
                var lines = form.Control<DataGridView>("DG");
                // Row 1's jj cell is ticked, and as with quantities, OnCellEndEdit is invoked by
                // reflection so the tick is handled as a finished edit.
                lines["jj", 1].Value = true;
                Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns["jj"].Index, 1) })));
                // 9% of the 1,000,000 sold is 90,000; the gift of 500,000 adds none (not 45,000 more)
                Assert.Equal(90000d, double.Parse(form.Control<Control>("TMablagh_Maliyat").Text.Replace(",", "")));
                // The gift line's own tax cell is zero as well.
                Assert.Equal("0", lines["M_AV_Radf_K", 1].Value.ToString());
            }
        }

        [Fact]
        public void A_sale_to_a_customer_in_credit_is_measured_against_the_credit_limit_net_of_that_credit()
        {
            // the customer paid 3,000,000 in advance and may owe up to 500,000
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Ngd_TarafHesab=500000,Jelogiri_Had_Etebar_TarafHesab=1 where Name_TarafHesab=N'بازرگانی نوین'");
            // A prior voucher with explicit ID 1, in fiscal year 1, entered by user 1.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,N'1405/02/01',N'پیش دریافت',N'Sayer',N'موقت',3000000,1,1)");
            // Its one entry credits party 2 on receivables by 3,000,000, and this is the
            // customer's credit.
            Company.Exec("insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly) values(1,N'110301',N'tbl_TarafHesab',2,0,3000000,1)");
            Receive();
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "2");
                // 2,180,000 less the 3,000,000 in credit leaves nothing owed: saved without asking (not 820,000 over the 500,000)
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("فاکتور فروش ثبت گردید.", form.Control<Label>("LState").Text);
            }
            // Exactly one invoice is stored.
            Assert.Single(Company.Read("select * from tbl_FF").Rows);
        }
    }
}
