/*
 * Seeds a company with one warehouse, one unit, two goods, two customers and three sales invoices,
 * then opens the sales-volume form under each report key and checks the rows it gathers. Each test
 * shows the form, may pick a search field and type a value, presses the report button through
 * Report, and reads the form's private result table through Rows. Invoice 3 is suspended, so every
 * expected total comes from invoices 1 and 2 alone, plus invoice 4 where a test adds it. The
 * constructor's rows must exist before any form is shown.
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
    /// The sales-volume reports of frmMoshtary_Forosh as frmMain_Reports opens them:
    /// new frmMoshtary_Forosh(key, Persian title). The report window opens on the placeholder layout;
    /// the rows are the table the form hands to it (dtSearch).
    /// </summary>
    [Collection("SqlServer")]
    public class SalesReportTests
    {
        /// <summary>
        /// Runs before each test. Parties 2 and 3 in the invoices below are the two customers
        /// inserted here, in insertion order: the detail test expects invoice 2 under the second
        /// name.
        /// </summary>
        public SalesReportTests(SqlServerFixture server)
        {
            Company.Open(server);
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مرکزی',N'1')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // Both goods belong to the warehouse with code 1. Their ids 1 and 2 are the first
            // number of each invoice row: 1 is the screw, 2 the nut.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'پیچ',101,N'1'),(N'مهره',102,N'1')");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'علی رضایی',1001),(N'شرکت نوین',1002)");
            // as frmFactor_Forosh saves them: the invoice, then its rows (Type_tbl_F tbl_FF); invoice 3 is suspended
            Invoice(1, 2, "1405/01/10", false, new[] { 1, 2, 1000 }, new[] { 2, 1, 500 });
            Invoice(2, 3, "1405/01/12", false, new[] { 1, 3, 1000 });
            Invoice(3, 2, "1405/01/15", true, new[] { 1, 7, 1000 });
        }

        /// <summary>One sales invoice of the party with rows {goods, quantity, price}.</summary>
        private static void Invoice(int number, int party, string date, bool suspended, params int[][] rows)
        {
            // The header total is the sum of quantity times price. For invoice 1 that is 2 × 1000
            // + 1 × 500 = 2500, which the volume-by-invoice test reads back as J_F.
            decimal total = rows.Sum(r => (decimal)r[1] * r[2]);
            // @p2 fills both J_F and BG_F with that total, and the suspended flag goes to Spnd_F.
            // The rows repeat the flag in Spnd_tbl_F.
            Company.Exec(@"insert into tbl_FF(Type_tbl_F,Type_Forosh,N_F,ID_tbl_TarafHesab,ID_tbl_Partner_Branch,ID_tbl_Bzy,Tkh_N_F,Tkh_K_F,Tkh_A_F,JM_F,JAv_F,J_Hz_F,
                J_F,BG_F,Dc_F,Dt_F,Conred_F,Haz_Shekan,Spnd_F,ID_tbl_SalMaly,ID_tbl_Users)
                values(N'tbl_FF',N'Forosh_Dakheli',@p0,@p1,0,0,0,0,0,0,0,0,@p2,@p2,N'',@p3,0,0,@p4,1,1)", number, party, total, date, suspended);
            // The rows are tied to the header just inserted by taking the largest header id. This
            // holds only while no other header is inserted in between.
            long id = Convert.ToInt64(Company.Read("select max(ID_tbl_FF) from tbl_FF").Rows[0][0]);
            // Each row also stores its quantity in V_Asl and its line amount in M_KHLS; 3 screws
            // at 1000 give M_KHLS 3000.
            foreach (int[] row in rows)
                Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,Fi_Bed_Haz,Fi_Ba_Takh,Fi_Ba_Haz,M_T_Radf_K,MA_Radf_K,AV_Radf_K,
                    V_Asl,V_Fare,M_KHLS,jj,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly)
                    values(@p0,1,1,@p1,@p2,@p2,@p2,0,0,0,@p1,0,@p3,0,@p4,N'tbl_FF',@p5,1)",
                    row[0], row[1], row[2], (decimal)row[1] * row[2], id, suspended);
        }

        /// <summary>The user presses the report button: the report window opens on its layout, with no box.</summary>
        private static void Report(frmMoshtary_Forosh form)
        {
            // Dialogs.Answer runs the click and returns the texts of the message boxes it met, so
            // an empty list means the report ran without any message. Single then requires exactly
            // one report window owned by the form, and it is closed so no window outlives the
            // test.
            Assert.Empty(Dialogs.Answer(() => form.Control<ToolStrip>("toolStrip1").Items["tolBtn_Report"].PerformClick()));
            form.OwnedForms.OfType<frmReport_Factor>().Single().Close();
        }

        /// <summary>
        /// dtSearch is private, so it is read by reflection. It holds the rows the form handed to
        /// the report window.
        /// </summary>
        private static DataTable Rows(frmMoshtary_Forosh form) =>
            (DataTable)typeof(frmMoshtary_Forosh).GetField("dtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Screws: 2 + 3 = 5 pieces and 2000 + 3000 = 5000 over two invoices, leaving out invoice
        /// 3's 7 screws. Nuts: 1 piece and 500 in one invoice. Screws come first.
        /// </summary>
        [Fact]
        public void The_sales_of_each_goods_are_summed_over_the_invoices_that_are_not_suspended()
        {
            using (var form = new frmMoshtary_Forosh("Tajm_Forosh_Ba_Kal", "تجمیع فروش به تفکیک کالا"))
            {
                // Company.Show returns the message texts raised while the form opened; none are
                // expected.
                Assert.Empty(Company.Show(form));
                Report(form);
                DataTable rows = Rows(form);
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal(new object[] { "پیچ", 5m, 5000m, 2L }, new object[] { rows.Rows[0]["Name_Kala"], Convert.ToDecimal(rows.Rows[0]["Tedad"]),
                    Convert.ToDecimal(rows.Rows[0]["M_KHLS"]), Convert.ToInt64(rows.Rows[0]["Tedad_Factor"]) });
                Assert.Equal(new object[] { "مهره", 1m, 500m, 1L }, new object[] { rows.Rows[1]["Name_Kala"], Convert.ToDecimal(rows.Rows[1]["Tedad"]),
                    Convert.ToDecimal(rows.Rows[1]["M_KHLS"]), Convert.ToInt64(rows.Rows[1]["Tedad_Factor"]) });
            }
        }

        [Fact]
        public void The_detail_by_goods_keeps_only_the_customer_asked_for()
        {
            using (var form = new frmMoshtary_Forosh("Riz_Forosh_Ba_Kal", "ریز فروش با کالا"))
            {
                Assert.Empty(Company.Show(form));
                // Searches by customer name. The typed fragment matches only the second customer,
                // whose one invoice holds 3 screws.
                form.Control<ListBox>("ListForosh").SelectedItem = "نام مشتری";
                form.Type("txtStr_Entebag_Aval", "شرکت");
                Report(form);
                DataTable rows = Rows(form);
                Assert.Single(rows.Rows);
                Assert.Equal(new object[] { "شرکت نوین", 2L, "پیچ", 3m }, new object[] { rows.Rows[0]["Name_TarafHesab"], Convert.ToInt64(rows.Rows[0]["N_F"]),
                    rows.Rows[0]["Name_Kala"], Convert.ToDecimal(rows.Rows[0]["Tedad"]) });
            }
        }

        [Fact]
        public void The_detail_by_warehouse_finds_a_customer_whose_name_holds_an_apostrophe()
        {
            // The quote in the name is doubled only for the SQL literal; the form must match the
            // single-quoted text typed below.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'O''Brien Trading',1003)");
            // The party id is read back by its code rather than assumed. Invoice 4 sells this
            // customer 4 nuts at 500.
            Invoice(4, Convert.ToInt32(Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab=1003").Rows[0][0]), "1405/01/20", false, new[] { 2, 4, 500 });
            using (var form = new frmMoshtary_Forosh("Riz_Forosh_Ba_Anbar", "ریز فروش کالا بر اساس انبار"))
            {
                Assert.Empty(Company.Show(form));
                form.Control<ListBox>("ListForosh").SelectedItem = "نام مشتری";
                form.Type("txtStr_Mosavi", "O'Brien Trading");
                Report(form);
                DataTable rows = Rows(form);
                Assert.Single(rows.Rows);
                Assert.Equal(new object[] { "O'Brien Trading", 4L, "مهره", "انبار مرکزی", 4m }, new object[] { rows.Rows[0]["Name_TarafHesab"], Convert.ToInt64(rows.Rows[0]["N_F"]),
                    rows.Rows[0]["Name_Kala"], rows.Rows[0]["Name_Anbar"], Convert.ToDecimal(rows.Rows[0]["Tedad"]) });
            }
        }

        [Fact]
        public void The_monthly_sales_keep_to_the_goods_asked_for()
        {
            using (var form = new frmMoshtary_Forosh("Hajm_Forosh_Kala_Ba_Mah", "حجم فروش کالا به تفکیک ماه"))
            {
                Assert.Empty(Company.Show(form));
                // Filters on the goods name. Both unsuspended screw invoices fall in month 1, so a
                // single row sums them.
                form.Control<ListBox>("ListForosh").SelectedItem = "نام کالا";
                form.Type("txtStr_Mosavi", "پیچ");
                Report(form);
                DataTable rows = Rows(form);
                // screws in Farvardin: 2 + 3 of invoices 1 and 2 (invoice 3 is suspended), 2000 + 3000
                Assert.Single(rows.Rows);
                Assert.Equal(new object[] { "پیچ", 1, 5m, 5000m }, new object[] { rows.Rows[0]["Name_Kala"], Convert.ToInt32(rows.Rows[0]["Mah"]),
                    Convert.ToDecimal(rows.Rows[0]["Tedad"]), Convert.ToDecimal(rows.Rows[0]["M_KHLS"]) });
            }
        }

        [Fact]
        public void The_volume_by_invoice_of_a_customer_leaves_out_the_suspended_invoices()
        {
            using (var form = new frmMoshtary_Forosh("Hajm_Forosh_Ba_Factor", "گزارش حجم فروش بر اساس فاکتور"))
            {
                Assert.Empty(Company.Show(form));
                form.Control<ListBox>("ListForosh").SelectedItem = "نام مشتری";
                // The first customer owns invoices 1 and 3, and only invoice 1 may be listed, with
                // its header total J_F.
                form.Type("txtStr_Mosavi", "علی رضایی");
                Report(form);
                // invoices 1 (2 x 1000 + 1 x 500 = 2500) and 3 (suspended) are the customer's
                Assert.Equal(new[] { "1 2500" }, Rows(form).Rows.Cast<DataRow>().Select(r => r["N_F"] + " " + Convert.ToDecimal(r["J_F"]).ToString("0")));
            }
        }
    }
}
