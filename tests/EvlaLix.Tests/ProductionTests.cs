/*
 * Builds a company with a materials and a product warehouse, flour and bread with a unit factor of
 * 1, production accounts in the settings, 100 kilos of flour bought at 1,000 and a bread formula
 * of 2 kilos a loaf with a wage of 100. The tests drive the send, receipt, single-stage,
 * outsourced-receipt and order-send forms through the Company and Dialogs helpers. They check both
 * the figures the forms display and the rows stored in tbl_F_Aglm, tbl_S2, tbl_S1 and the document
 * tables. Pick, Leave and Produce stand in for user actions: opening a combo's picker, leaving a
 * box so its handlers recompute, and saving a 5-loaf production.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Tolid;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Production by formula as frmMain opens it: new frmSend_Tld(0) sends the formula's materials
    /// to a production line, new frmDaryaft_Tld(0) takes the product from that send into stock;
    /// new frmTolid_Tak_Marhale(0, "") does both in one step.
    /// </summary>
    [Collection("SqlServer")]
    public class ProductionTests
    {
        public ProductionTests(SqlServerFixture server)
        {
            Company.Open(server);
            // Inserted in this order the accounts get ids 1, 2 and 3; the settings below point at
            // 2 for work in progress and 3 for wages.
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) values(N'موجودی مواد',N'110201'),(N'کالای در جریان ساخت',N'110301'),(N'حقوق تولید',N'210101')");
            // Both warehouses post to 110201, which is why the production voucher debits and
            // credits that same code.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مواد',N'1',N'110201'),(N'انبار محصول',N'2',N'110201')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'کیلو')");
            // Alw_To_Mnus=0 on both goods is the setting the later stock refusals for flour and
            // bread test against.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus) values(N'آرد',101,N'1',0),(N'نان',102,N'2',0)");
            // A factor of 1 between main and sub unit keeps quantities in either unit equal.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1),(2,1,1,1)");
            Company.Exec(@"update tbl_Settings set Cd_Moen_Jaryan_Tld=N'110301',Cd_Tafsl_Jaryan_Tld=N'',Name_tbl_Hesab_Jaryan_Tld=N'',ID_tbl_Hesab_Jaryan_Tld=2,
                           Cd_Moen_Hog_Tld=N'210101',Cd_Tafsl_Hog_Tld=N'',Name_tbl_Hesab_Hog_Tld=N'',ID_tbl_Hesab_Hog_Tld=3");
            // 100 kilos of flour bought at 1,000 a kilo
            Company.Exec("insert into tbl_F_Kh(Type_tbl_F,N_F_Kh,Date_F_Kh,ID_tbl_SalMaly) values(N'Kharid_Dakheli',1,N'1405/01/05',1)");
            // The Mnd_ columns carry the running stock after this purchase: 100 kilos at 1,000,
            // worth 100,000.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,100,100,0,100,1000,100000,1,N'tbl_F_Kh',1)");
            Company.Exec("insert into tbl_Khat_Tld(Name_Khat_Tld,State) values(N'خط یک',1)");
            // one loaf takes two kilos of flour and a wage of 100
            Company.Exec(@"insert into tbl_Formol_Tld(Number_Formol_Tld,Name_Formol_Tld,Dt_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,ID_tbl_Anbar,UseReplace_Alarm_Prevent_IS_Less_Mavad,St_Formol_Tld,ID_tbl_SalMaly,ID_tbl_Users)
                           values(1,N'نان ساده',N'1405/01/01',1,2,2,N'Prevent_IS_Less_Mavad',1,1,1)");
            // Flour from warehouse 1 at 2 per loaf, with zero allowed increase or decrease
            // percentages.
            Company.Exec(@"insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,ID_tblVahede_Kala,ID_tbl_Kala_Replace,ID_tbl_Anbar_Mavad,V_Asl,V_Fare,Tedad,Drsd_Afzayesh,Drsd_Kahesh,ID_tbl_Formol_Tld,ID_tbl_SalMaly)
                           values(1,1,1,1,2,0,2,0,0,1,1)");
            // All overhead rates are 0 here, so only the wage of 100 a loaf adds to material cost
            // until the single-stage test raises Rate1.
            Company.Exec("insert into tbl_Sarbar_Tld(ID_tbl_Formol_Tld,Dt_Sarbar_Tld,St_Sarbar_Tld,Mblg_Dastmozd_Tld,Rate1,Rate2,Rate3,Rate4,ID_tbl_SalMaly) values(1,N'1405/01/01',1,100,0,0,0,0,1)");
        }

        /// <summary>
        /// The user opens a combo box whose drop-down is a picker, puts the cursor on the picker's
        /// first row and presses its select button.
        /// </summary>
        private static List<string> Pick(Form form, string combo, string pickButton) =>
            Dialogs.Answer(picker =>
            {
                // The callback runs for each window shown; outside the form itself, a picker grid
                // DG with rows but no current row gets its first visible cell selected so the
                // select button has a row to take.
                if (picker != form && picker.Controls.Find("DG", true).FirstOrDefault() is DataGridView grid && grid.Rows.Count > 0 && grid.CurrentRow == null)
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
            }, () => typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.Control<ComboBox>(combo), new object[] { EventArgs.Empty }), pickButton);

        [Fact]
        public void Materials_sent_by_a_formula_come_back_as_the_product_at_their_cost()
        {
            // An id of 0 opens the form on a new send.
            using (var form = new frmSend_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                // With no sends stored, the next number offered is 1.
                Assert.Equal("1", form.Control<TextBox>("txtNumber_Send_Tld").Text);
                Assert.Single(Pick(form, "cmbFormol_Tld", "انتخاب (f2)"));
                Assert.Equal("نان ساده", form.Control<ComboBox>("cmbFormol_Tld").Text);
                form.Type("txtDt_Send_Tld", "1405/02/10");
                form.Type("txtTedad_Send_Tld", "5");
                Assert.Equal(new[] { ".ارسال به تولید ثبت گردید" }, form.Press("btnSave"));
                // Price per loaf = (10 kilos x 1,000 + 5 x wage 100) / 5 = 10,500 / 5 = 2,100,
                // with no overhead since every rate is 0.
                Assert.Equal("2,100", form.Control<TextBox>("txtFi").Text);
            }
            DataTable send = Company.Read("select Number_Send_Tld,ID_tbl_Formol_Tld,ID_tbl_Khat_Tld,Tedad_Send_Tld from tbl_Send_Tld");
            Assert.Equal(new object[] { 1L, 1, 1, 5m }, send.Rows[0].ItemArray);
            DataTable issued = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Mablagh_Sadere from tbl_F_Aglm where Type_tbl_F=N'tbl_Send_Tld'");
            // 5 loaves x 2 kilos = 10 kilos of flour issued from warehouse 1, worth 10,000.
            Assert.Equal(new object[] { 1L, 1, 10m, 10000m }, issued.Rows[0].ItemArray);

            using (var form = new frmDaryaft_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "انتخاب ارسال به تولید" }, Pick(form, "cmbNumber_Send_Tld", "انتخاب (Enter)"));
                Assert.Equal("نان", form.Control<TextBox>("txtName_Kala_Product").Text);
                // Picking the send fills the product, a received count equal to the 5 sent and the
                // send's price of 2,100.
                Assert.Equal("5", form.Control<TextBox>("txtTedad_Daryaft_Tld").Text);
                Assert.Equal("2,100", form.Control<TextBox>("txtFi").Text);
                form.Type("txtDt_Daryaft_Tld", "1405/02/11");
                // Receives the bread into warehouse 2, the product warehouse.
                form.Control<ComboBox>("cmbAnbar").SelectedValue = 2;
                Assert.Equal(new[] { ".دریافت از تولید ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable received = Company.Read("select Number_Daryaft_Tld,ID_tbl_Send_Tld,Tedad_Daryaft_Tld,ID_tbl_Anbar from tbl_Daryaft_Tld");
            Assert.Equal(new object[] { 1, 1L, 5m, 2 }, received.Rows[0].ItemArray);
            DataTable product = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Fi_Ba_Haz from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld'");
            // The product row enters stock at the send's price: 5 loaves at 2,100.
            Assert.Equal(new object[] { 2L, 2, 5m, 2100m }, product.Rows[0].ItemArray);
        }

        /// <summary>
        /// OnLeave is protected, so reflection runs the box's Leave handlers as if focus moved
        /// away, letting the form recompute from the typed value.
        /// </summary>
        private static void Leave(Form form, string box) =>
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Control<Control>(box), new object[] { EventArgs.Empty });

        /// <summary>
        /// 5 loaves on 1405/02/15 take 10 kilos of the 100 bought at 1,000 (materials 10,000) and cost
        /// 10,000 + overhead 5 x 50 + wage 5 x 100 = 10,750, or 2,150 a loaf: the flour row leaves
        /// 90 worth 90,000, the bread row 5 at 2,150 worth 10,750, and saving it again unchanged
        /// keeps both rows and figures. 50 more loaves need 100 kilos with 90 left: refused.
        /// Reopened and changed to 3 loaves, it shows 6 kilos (materials 6,000) and 6,000 + 3 x 50 + 3 x 100
        /// = 6,450, or 2,150 a loaf, before saving, and saves the flour row as 6 leaving 94 worth
        /// 94,000 and the bread row as 3 at 2,150 worth 6,450. The 3 loaves sold at 3,000 on 1405/02/14,
        /// before they were made, are refused; on 1405/02/16 the sale (9,000) takes them at 2,150, none left.
        /// </summary>
        [Fact]
        public void A_single_stage_production_moves_its_flour_and_bread_at_cost()
        {
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) values(N'سربار تولید',N'210103')");
            // Overhead of 50 a loaf on account 210103 makes a loaf cost (10,000 + 5 x 50 + 5 x
            // 100) / 5 = 2,150.
            Company.Exec("update tbl_Sarbar_Tld set Rate1=50,Cd_Moen_Sarbar=N'210103'");
            Assert.Equal(new[] { "10,000", "2,150" }, Produce());
            // Ordered by id, row 1 is the purchase, so the production's flour and bread rows are 2
            // and 3.
            const string Rows = "select ID_tbl_F_Aglm,Type_tbl_F,ID_tbl_Kala,Tedad,Fi_Ba_Haz,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F like N'tbl_TK_Tld%' order by ID_tbl_F_Aglm";
            DataTable rows = Company.Read(Rows);
            // Flour row: 10 kilos taken, leaving 100 - 10 = 90 at 1,000, worth 90,000.
            Assert.Equal(new object[] { 2L, "tbl_TK_Tld_snd", 1L, 10m, 0m, 90m, 1000m, 90000m }, rows.Rows[0].ItemArray);
            Assert.Equal(new object[] { 3L, "tbl_TK_Tld_Dr", 2L, 5m, 2150m, 5m, 2150m, 10750m }, rows.Rows[1].ItemArray);
            DataTable voucher = Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_TK_Tld_Dr' order by ID_tbl_S2");
            // Debit 10,750 to the product warehouse's account against credits of 10,000 materials,
            // 250 overhead and 500 wages: 10,000 + 250 + 500 = 10,750, so it balances.
            Assert.Equal(new[] { "110201 10750 0", "110201 0 10000", "210103 0 250", "210101 0 500" },
                voucher.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + Convert.ToDouble(r[2])));
            // The stock procedure reports the 5 loaves now held.
            Assert.Equal(5d, Convert.ToDouble(ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 2, 2, 1, "One_To_Date", "@frmFactor_Forosh").Rows[0]["Mnd_Kala"]));

            // Reopens production 1 and saves it without changes; every stored row and figure must
            // come back identical.
            using (var form = new frmTolid_Tak_Marhale(1L, ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { ".تولید تک مرحله ای ویرایش گردید" }, form.Press("btnSave"));
            }
            DataTable again = Company.Read(Rows);
            // Compares the rows value by value, ids included, so a delete and re-insert would also
            // fail.
            Assert.Equal(rows.Rows.Cast<DataRow>().Select(r => r.ItemArray), again.Rows.Cast<DataRow>().Select(r => r.ItemArray));

            using (var form = new frmTolid_Tak_Marhale(0L, ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Single(Pick(form, "cmbFormol_Tld", "انتخاب (f2)"));
                form.Type("txtDt_TK_Tld", "1405/02/16");
                // 50 loaves need 100 kilos, but only 90 remain by the 16th.
                form.Type("txtV_Asl_TK_Tld", "50");
                Leave(form, "txtV_Asl_TK_Tld");
                // After the Leave the grid shows the 90 kilos in stock up to the production date.
                Assert.Equal("90", form.Control<DataGridView>("dg")["Mnd_Kala_Ta_Tarikh_Jary", 0].Value);
                Assert.Equal(new[] { " موجودی مواد آرد" + Environment.NewLine + " تا تاریخ تولید جاری : 1405/02/16" + Environment.NewLine
                    + " جهت استفاده کمتر می باشد، مواد مجوز موجودی منفی ندارد " + Environment.NewLine }, form.Press("btnSave"));
            }
            // The refused save left only the first production.
            Assert.Single(Company.Read("select * from tbl_TK_Tld").Rows);

            using (var form = new frmTolid_Tak_Marhale(1L, ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtV_Asl_TK_Tld", "3");
                Leave(form, "txtV_Asl_TK_Tld");
                // 3 loaves x 2 kilos = 6 kilos in the flour row.
                Assert.Equal("6", form.Control<DataGridView>("dg")["Tedad", 0].Value);
                // Materials 6,000, and a loaf at (6,000 + 3 x 50 + 3 x 100) / 3 = 6,450 / 3 =
                // 2,150.
                Assert.Equal(new[] { "6,000", "2,150" }, new[] { form.Control<TextBox>("txtMablagh_Bahaye_Tamam_Shode").Text, form.Control<TextBox>("txtFi").Text });
                Assert.Equal(new[] { ".تولید تک مرحله ای ویرایش گردید" }, form.Press("btnSave"));
            }
            rows = Company.Read(Rows);
            // The flour row now takes 6, leaving 100 - 6 = 94, worth 94,000.
            Assert.Equal(new object[] { 2L, "tbl_TK_Tld_snd", 1L, 6m, 0m, 94m, 1000m, 94000m }, rows.Rows[0].ItemArray);
            Assert.Equal(new object[] { 3L, "tbl_TK_Tld_Dr", 2L, 3m, 2150m, 3m, 2150m, 6450m }, rows.Rows[1].ItemArray);

            // the 3 loaves sold on credit from warehouse 2, the sale checking their stock up to its date (the goods' cost posted with it)
            WarehouseJobsTests.Sales_Accounts();
            // Readies bread for sale at 3,000 a loaf with no discounts or other price fields.
            Company.Exec("update tbl_Kala set ID_tbl_A_P=2,Price_Forosh_Kala=3000,Price_Forosh_Kala_Farei=0,Price_Kharid_Kala_Farei=0,D_Ma_Kala=0,D_Av_Kala=0,MO_Az_FO_Kala=0,Fo_Payn_Kh_No=0 where ID_tbl_Kala=2");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
            // A sale dated the 14th precedes the production on the 15th, so no bread is in stock
            // up to that date and the sale is refused.
            Assert.Equal(new[] { " موجودی کالای نان" + Environment.NewLine + " تا تاریخ فاکتور جاری : 1405/02/14" + Environment.NewLine
                + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine }, WarehouseJobsTests.Sell("بازرگانی نوین", "1405/02/14", "نان", "3"));
            // Nothing was saved for the refused sale.
            Assert.Empty(Company.Read("select * from tbl_FF").Rows);
            Assert.Empty(WarehouseJobsTests.Sell("بازرگانی نوین", "1405/02/16", "نان", "3"));
            // 3 loaves x 3,000 = 9,000 on the 16th.
            Assert.Equal(new object[] { "1405/02/16", 9000m }, ((DataRow)Assert.Single(Company.Read("select Dt_F,J_F from tbl_FF").Rows)).ItemArray);
            // The sale takes the 3 loaves at the cost of 2,150 and leaves stock at 0.
            Assert.Equal(new object[] { 2L, 2, 3m, 0m, 2150m, 0m }, Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_FF'").Rows[0].ItemArray);
        }

        [Fact]
        public void A_receipt_of_more_than_was_sent_is_refused()
        {
            // A send of 5 loaves written directly to the tables, with its 10 kilos of flour issued
            // below.
            Company.Exec(@"insert into tbl_Send_Tld(Number_Send_Tld,ID_tbl_Formol_Tld,ID_tbl_Sarbar_Tld,Mablag_Sarbar,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Send_Tld,Tedad_Send_Tld,ID_tbl_SalMaly,ID_tbl_Users,Trns_F_Old,Mbg_Old_Bah)
                           values(1,1,1,0,0,1,N'1405/02/10',5,1,1,0,0)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,10,10,0,10,1000,10000,90,1000,90000,1,N'tbl_Send_Tld',1)");
            using (var form = new frmDaryaft_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "انتخاب ارسال به تولید" }, Pick(form, "cmbNumber_Send_Tld", "انتخاب (Enter)"));
                Assert.Equal("5", form.Control<TextBox>("txtTedad_Send_Tld").Text);
                form.Type("txtDt_Daryaft_Tld", "1405/02/11");
                form.Control<ComboBox>("cmbAnbar").SelectedValue = 2;
                // 6 received against 5 sent must be refused on save.
                form.Type("txtTedad_Daryaft_Tld", "6");
                Assert.Equal(new[] { "تعداد دریافت از تولید نمی تواند بیشتر از تعداد ارسال به تولید باشد" }, form.Press("btnSave"));
            }
            // The refusal leaves neither a receipt nor a product row behind.
            Assert.Equal(0, Company.Read("select * from tbl_Daryaft_Tld").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld'").Rows.Count);
        }

        /// <summary>
        /// A send of 10 loaves received as 7 and then 2: the second receipt raised to 3 makes
        /// 7 + 3 = 10, all that was sent, and is saved.
        /// </summary>
        [Fact]
        public void A_receipt_raised_to_what_is_left_of_its_send_is_saved()
        {
            // A send of 10 loaves, with 20 kilos issued.
            Company.Exec(@"insert into tbl_Send_Tld(Number_Send_Tld,ID_tbl_Formol_Tld,ID_tbl_Sarbar_Tld,Mablag_Sarbar,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Send_Tld,Tedad_Send_Tld,ID_tbl_SalMaly,ID_tbl_Users,Trns_F_Old,Mbg_Old_Bah)
                           values(1,1,1,0,0,1,N'1405/02/10',10,1,1,0,0)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,20,20,0,20,1000,20000,80,1000,80000,1,N'tbl_Send_Tld',1)");
            // Two new receipts against the same send: 7, then 2.
            foreach (string loaves in new[] { "7", "2" })
                using (var form = new frmDaryaft_Tld(0L))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Single(Pick(form, "cmbNumber_Send_Tld", "انتخاب (Enter)"));
                    form.Type("txtDt_Daryaft_Tld", "1405/02/11");
                    form.Control<ComboBox>("cmbAnbar").SelectedValue = 2;
                    form.Type("txtTedad_Daryaft_Tld", loaves);
                    Leave(form, "txtTedad_Daryaft_Tld");
                    Assert.Equal(new[] { ".دریافت از تولید ثبت گردید" }, form.Press("btnSave"));
                }
            // Reopens the second receipt by its id, 2.
            using (var form = new frmDaryaft_Tld(2L))
            {
                Assert.Empty(Company.Show(form));
                // What is left of the send is 10 - 7 = 3 once the receipt's own stored 2 is not
                // counted, so 3 fits exactly.
                form.Type("txtTedad_Daryaft_Tld", "3");
                Leave(form, "txtTedad_Daryaft_Tld");
                Assert.Equal(new[] { ".دریافت از تولید ویرایش گردید" }, form.Press("btnSave"));
            }
            // The first receipt stays 7 and the second now holds 3.
            Assert.Equal(new object[] { 7m, 3m }, Company.Read("select Tedad_Daryaft_Tld from tbl_Daryaft_Tld order by ID_tbl_Daryaft_Tld").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        /// <summary>
        /// 5 loaves made on 1405/02/15 by the bread formula: its flour row takes 10 kilos. Gives the
        /// cost and the loaf's price as the form shows them after the save.
        /// </summary>
        private static string[] Produce()
        {
            // A new production on formula 1, saved with 5 loaves and returning the two figures the
            // form shows.
            using (var form = new frmTolid_Tak_Marhale(0L, ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Single(Pick(form, "cmbFormol_Tld", "انتخاب (f2)"));
                form.Control<RadioButton>("rdoHaz1").Checked = true;
                form.Type("txtDt_TK_Tld", "1405/02/15");
                form.Type("txtV_Asl_TK_Tld", "5");
                // Leave makes the form recompute the flour row and the cost from the typed count
                // before the save.
                Leave(form, "txtV_Asl_TK_Tld");
                Assert.Equal(new[] { ".تولید تک مرحله ای ثبت گردید" }, form.Press("btnSave"));
                // Read after the save, these are the materials cost and the per-loaf price.
                return new[] { form.Control<TextBox>("txtMablagh_Bahaye_Tamam_Shode").Text, form.Control<TextBox>("txtFi").Text };
            }
        }

        /// <summary>
        /// The saved production reopened, 1 kilo of its flour typed as waste (the row shows 10 - 1 = 9),
        /// and the screen closed with "خیر" to saving the change: it closes, and the flour row keeps 10 kilos.
        /// </summary>
        [Fact]
        public void A_production_closed_with_no_to_saving_keeps_its_stored_flour()
        {
            // Saves the 5-loaf production first so there is a stored production to reopen.
            Produce();
            using (var form = new frmTolid_Tak_Marhale(1L, ""))
            {
                Assert.Empty(Company.Show(form));
                DataGridView materials = form.Control<DataGridView>("dg");
                // Typing 1 into the TD_K_M cell raises no message.
                Assert.Empty(Dialogs.Answer(() => BaseTablesTests.TypeCell(materials, 0, "TD_K_M", "1")));
                Assert.Equal("9", materials["Tedad", 0].Value);
                // Closing with unsaved changes asks whether to save them; answering with the no
                // button must still close the form.
                Assert.Equal(new[] { "آیا مایل هستید تغییرات تولید تک مرحله جاری ثبت گردد؟" }, Dialogs.Answer(form.Close, "خیر"));
                Assert.True(form.IsDisposed);
            }
            // The stored flour row keeps its 10 kilos, so nothing was written.
            Assert.Equal(10m, Company.Read("select Tedad from tbl_F_Aglm where Type_tbl_F=N'tbl_TK_Tld_snd'").Rows[0][0]);
        }

        /// <summary>
        /// The saved production moved a day earlier, to 1405/02/14, with a second flour row from the same
        /// warehouse (1 kilo, the count a picked row starts with): its stock is checked without its own
        /// saved flour row (100 kilos for 10 + 1), and both rows are saved, 10 and 1 kilo.
        /// </summary>
        [Fact]
        public void A_production_moved_earlier_takes_a_second_row_of_the_same_flour()
        {
            Produce();
            // the goods picker lists the active goods of a group
            Company.Exec("insert into tbl_G_Tee(Ful_Bach_Nam) values(N'مواد غذایی')");
            // Puts every goods in group 1 and marks it active so the goods picker can list flour.
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1,St_Kala=1");
            using (var form = new frmTolid_Tak_Marhale(1L, ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtDt_TK_Tld", "1405/02/14");
                // Leave makes the form take the new date before rows are added.
                Leave(form, "txtDt_TK_Tld");
                // Adds an empty second material row without raising any message.
                Assert.Empty(form.Press("btnAdd_Row"));
                DataGridView materials = form.Control<DataGridView>("dg");
                // Double-clicking the Name_Kala_Mavad cell of row 1 opens the goods picker;
                // OnCellDoubleClick is protected, hence reflection.
                Action open = () => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(materials, new object[] { new DataGridViewCellEventArgs(materials.Columns["Name_Kala_Mavad"].Index, 1) });
                // Reflection calls the non-public static Pick of ProductionJobsTests with the
                // form, the open action and the picker's button; one window must come up.
                Assert.Single((List<string>)typeof(ProductionJobsTests).GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { form, open, "انتخاب (f2)", 0, "آرد" }));
                // The picked row takes flour (1), its warehouse 1 and a count of 1.
                Assert.Equal(new object[] { "1", "1", "1" }, new[] { materials["ID_tbl_Kala_Mavad", 1].Value, materials["ID_tbl_Anbar_Mavad", 1].Value, materials["Tedad", 1].Value });
                Assert.Equal(new[] { ".تولید تک مرحله ای ویرایش گردید" }, form.Press("btnSave"));
            }
            Assert.Equal(new[] { 10m, 1m }, Company.Read("select Tedad from tbl_F_Aglm where Type_tbl_F=N'tbl_TK_Tld_snd' order by ID_tbl_F_Aglm").Rows.Cast<DataRow>().Select(r => (decimal)r[0]));
        }

        /// <summary>
        /// Ten kilos of flour at 1,000 (10,000) sent to a contractor come back as 3 loaves at a wage of 1,000 each:
        /// (10,000 + 3,000) / 3 = 4,333.33, a loaf at 4,333, and the voucher debits the bread's warehouse 13,000 against
        /// the 10,000 and 3,000 it credits. Reopened as 6 loaves: (10,000 + 6,000) / 6 = 2,666.67, a loaf at 2,667, and
        /// the voucher debits 16,000 against 10,000 and 6,000.
        /// </summary>
        [Fact]
        public void An_outsourced_product_at_a_rounded_cost_leaves_its_voucher_balanced()
        {
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) values(N'کالای نزد دیگران',N'110401')");
            // Points the outsourcing account at 110401, looked up by code for its id.
            Company.Exec(@"update tbl_Settings set Cd_Moen_BS_Tld=N'110401',Cd_Tafsl_BS_Tld=N'',Name_tbl_Hesab_BS_Tld=N'tbl_Sarfasl',
                           ID_tbl_Hesab_BS_Tld=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110401')");
            Company.Exec("insert into tbl_G_Tee(Ful_Bach_Nam) values(N'مواد غذایی')");
            // Only bread is active in the group, so the product picker offers bread.
            Company.Exec("update tbl_Kala set ID_tbl_G_Tee=1,St_Kala=1 where ID_tbl_Kala=2");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,State) values(N'کارگاه نان',2001,1)");
            Company.Exec("insert into tbl_BS_Tld(Number_BS_Tld,ID_tbl_TarafHesab,Dt_BS_Tld,ID_tbl_SalMaly,ID_tbl_Users) values(1,2,N'1405/02/01',1,1)");
            // The 10 kilos of flour at 1,000 issued under outsourcing send 1 come to 10,000.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,10,10,0,10,1000,10000,1,N'tbl_BS_Tld',1)");
            using (var form = new frmDaryaft_BronSepari(0, ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "انتخاب ارسال برون سپاری" }, Pick(form, "cmbtbl_BS_Tld", "انتخاب (Enter)"));
                form.Type("txtDt_DS_Tld", "1405/02/05");
                form.Control<RadioButton>("rdo2").Checked = true;
                Pick(form, "cmbName_Kala_Product", "انتخاب (f2)");
                Assert.Equal("نان", form.Control<ComboBox>("cmbName_Kala_Product").Text);
                form.Type("txtTedad_DS_Tld", "3");
                // A wage of 1,000 a loaf, so 3 loaves add 3,000.
                form.Type("txtMbg_Dstm2", "1000");
                var wage = form.Control<DataGridView>("dgBes_Haz_Dstm");
                // The wage is credited to 210101, the production wage account.
                wage["Cd_Moen_Bes_Haz_Dstm", 0].Value = "210101";
                wage["Nam_Moen_Bes_Haz_Dstm", 0].Value = "حقوق تولید";
                Assert.Equal(new[] { ".دریافت برون سپاری با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            const string Voucher = "select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_DS_Tld' order by ID_tbl_S2";
            // (10,000 + 3,000) / 3 = 4,333.33 is stored as a whole 4,333.
            Assert.Equal(new object[] { 3m, 4333m }, Company.Read("select Tedad,Fi_Ba_Haz from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld'").Rows[0].ItemArray);
            // The debit is the whole 13,000 rather than 3 x 4,333 = 12,999, so the voucher
            // balances despite the rounding.
            Assert.Equal(new[] { "110201 13000 0", "110401 0 10000", "210101 0 3000" },
                Company.Read(Voucher).Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + Convert.ToDouble(r[2])));
            // The voucher header total equals the 13,000 debit.
            Assert.Equal(13000d, Convert.ToDouble(Company.Read("select J_S1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_DS_Tld)").Rows[0][0]));
            using (var form = new frmDaryaft_BronSepari(1L, ""))
            {
                Assert.Empty(Company.Show(form));
                // At 6 loaves the wage becomes 6 x 1,000 = 6,000.
                form.Type("txtTedad_DS_Tld", "6");
                Assert.Equal(new[] { ".دریافت برون سپاری با موفقیت ویرایش گردید" }, form.Press("btnSave"));
            }
            // (10,000 + 6,000) / 6 = 2,666.67, stored as 2,667.
            Assert.Equal(new object[] { 6m, 2667m }, Company.Read("select Tedad,Fi_Ba_Haz from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld'").Rows[0].ItemArray);
            // The debit follows the 16,000 total, not 6 x 2,667 = 16,002.
            Assert.Equal(new[] { "110201 16000 0", "110401 0 10000", "210101 0 6000" },
                Company.Read(Voucher).Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + Convert.ToDouble(r[2])));
            Assert.Equal(16000d, Convert.ToDouble(Company.Read("select J_S1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_DS_Tld)").Rows[0][0]));
        }

        /// <summary>
        /// An order send carrying last year's cost sheet of 300,000 (Trns_F_Old): its cost row stays marked transferred
        /// after the "add cost" screen is opened from the send and left with بازگشت, so it stays closed to editing.
        /// </summary>
        [Fact]
        public void A_cost_added_to_an_order_send_keeps_last_years_cost_row_transferred()
        {
            Company.Exec("insert into tbl_Tld_Prj(Name_Tld_Prj,Code_Tld_Prj,State) values(N'سفارش نانوایی',N'1',1)");
            // An order send for 5 loaves carrying a cost of 300,000.
            Company.Exec(@"insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,ID_tbl_Tld_Prj,ID_tbl_Kala_Product,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Begin,Tedad_Send_Tld_Sofaresh,Mblg_Haz,Mbg_Old_Bah,ID_tbl_SalMaly,ID_tbl_Users)
                           values(1,1,2,0,1,N'1405/01/01',5,300000,0,1,1)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,MA_Radf_K,AV_Radf_K,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_F_Aglm_Ref_Sofa_Tld,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly)
                           values(1,1,1,10,2,0,0,0,10,1000,10000,0,1,N'tbl_Send_Tld_Sofaresh',0,1)");
            // The cost header and its row below both carry Trns_F_Old=1, the carried-over marking
            // this test keeps.
            Company.Exec("insert into tbl_Haz_STld_Sofaresh(Dt,ID_tbl_S1,ID_tbl_Send_Tld_Sofaresh,chkMA,Mblg_MA,ID_tbl_Sarfasl_MA,ID_tbl_SalMaly,ID_tbl_Users,Trns_F_Old) values(N'1405/01/01',0,1,0,0,0,1,1,1)");
            Company.Exec("insert into tbl_Aglm_Haz_STld(Code_Hst_S2_Bed,Code_HsMt_S2_Bed,Dc_S2_Bed,Mblg_Bed,ID_tbl_Haz_STld_Sofaresh,ID_tbl_Send_Tld_Sofaresh,Trns_F_Old) values(N'',N'210101',N'',300000,1,1,1)");
            using (var form = new frmSend_Tld_Sofaresh(1))
            {
                Assert.Empty(Company.Show(form));
                var costs = form.Control<DataGridView>("dgHaz");
                // The grid shows the flag as the text True.
                Assert.Equal("True", costs["Trns_F_Old", 0].Value);
                // Selects the third tab before pressing btnAdd_Haz.
                form.Control<TabControl>("tabControl2").SelectedIndex = 2;
                // Opens the add-cost screen and leaves it with its back button.
                Assert.Equal(new[] { "ثبت هزینه برای ارسال به تولید سفارشی" }, form.Press("btnAdd_Haz", "بازگشت (Esc)"));
                // The amount comes back as the stored decimal text with four places, and the row
                // is still marked transferred.
                Assert.Equal(new object[] { "300000.0000", "True" }, new[] { costs["Mblg_Bed", 0].Value, costs["Trns_F_Old", 0].Value });
            }
        }
    }
}
