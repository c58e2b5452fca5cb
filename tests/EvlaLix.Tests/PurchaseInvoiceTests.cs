/*
 * Drives the purchase invoice form end to end against a SQL Server database and checks what it
 * writes. The constructor seeds a fresh company for each test: the chart accounts, the settings
 * that point the purchase tax, levy and discount kinds at them, one warehouse, two units, one good
 * with carried-over stock, and the supplier. Fill types an invoice into the open form the way a
 * user would. Each test then presses a save button and reads the tables back. Plain turns the rows
 * it reads into values that compare with the expected literals.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The purchase invoice (frmFactor_Kharid) as frmMain opens it: new frmFactor_Kharid(0). The
    /// domestic purchase accounts are set; the supplier's ledger account is the chart's 210101.
    /// </summary>
    [Collection("SqlServer")]
    public class PurchaseInvoiceTests
    {
        /// <summary>
        /// Company.Open runs first so every insert below lands in the new company. The warehouse
        /// row refers to account code 110501, which is added just above it.
        /// </summary>
        public PurchaseInvoiceTests(SqlServerFixture server)
        {
            Company.Open(server);
            Account(null, "210101", "حساب های پرداختنی تجاری");
            Account(null, "110501", "موجودی کالا");
            Account("Mal_Kh_D", "110601", "مالیات بر ارزش افزوده خرید");
            Account("AV_Kh_D", "110602", "عوارض خرید");
            Account("Tkh_Kh_D", "610301", "تخفیفات خرید");
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد'),(N'کارتن')");
            // bought at 800,000 with 9% tax; three carried over from last year at 600,000 each
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Kharid_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_KH_Kala,Alw_To_Mnus)
                values(N'پیچ',101,N'1',1,1000000,800000,0,0,9,0,0,0)");
            Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,Last_Bah_Tam_Kala,ID_tbl_SalMaly) values(1,1,3,600000,600000,1)");
            // Ties unit 1 to unit 2 of good 1 with a factor of 12. The line is typed in the main
            // unit, and the saved line keeps unit 1.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,2,12)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش آهن',1001)");
        }

        /// <summary>The row of the chart that Account added last for the code.</summary>
        private static long Id(string code) => Convert.ToInt64(Company.Read("select max(ID_tbl_Sarfasl) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0]);

        /// <summary>A ledger account of the chart; with a kind, the settings' account of that kind (Cd_Moen_&lt;kind&gt;...).</summary>
        private static void Account(string kind, string code, string name)
        {
            // Each account is a level-3 row whose parent code is its own first four digits; for
            // example, 110601 sits under 1106.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                values(@p0,@p1,3,@p2,0,N'بدهکار')", name, code, code.Substring(0, 4));
            // The update runs straight after the insert, so max(ID_tbl_Sarfasl) is the row just
            // added. The kind is pasted into the column names, so a kind the settings table has no
            // columns for makes the statement fail.
            if (kind != null)
                Company.Exec("update tbl_Settings set Cd_Moen_" + kind + "=@p0,Name_tbl_Hesab_" + kind + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + kind
                    + "=(select max(ID_tbl_Sarfasl) from tbl_Sarfasl)", code);
        }

        /// <summary>
        /// The supplier as the account picker hands it back, the date, and the good picked in the search
        /// list, added, its main-unit quantity typed and the cell left.
        /// </summary>
        private static void Fill(Form form, string quantity)
        {
            // The id 2 set here is the one the first test then finds in txtID_tbl_TarafHesab and
            // in the saved header and voucher.
            GlobalVars.Global_Name_Hesab_Sarfasl = "پخش آهن";
            GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
            GlobalVars.Global_ID_tbl = "2";
            form.Type("cmbTarafHesab_Factor", "پخش آهن");
            form.Type("txtDate_Factor", "1405/02/12");
            var search = form.Control<DataGridView>("DGSearch");
            search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
            Assert.Empty(form.Press("btnAdd"));
            var lines = form.Control<DataGridView>("DgFactor");
            lines.CurrentCell = lines.Rows[0].Cells["V_Asl"];
            lines.CurrentCell.Value = quantity;
            // OnCellEndEdit is protected, so it is invoked through reflection to make the grid act
            // as if the user had left the quantity cell. No dialog is expected here even for a
            // quantity of 0, which is refused only on save.
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns["V_Asl"].Index, 0) })));
        }

        /// <summary>
        /// A DataRow holds decimal, int or long values depending on the column type. Decimal
        /// becomes double and both integer kinds become long, so each row compares item by item
        /// with literals such as 5d and 1L. Strings and bools pass through unchanged.
        /// </summary>
        private static object[] Plain(DataRow row) => Array.ConvertAll(row.ItemArray, value =>
            value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value);

        [Fact]
        public void A_purchase_on_credit_is_saved_with_its_line_its_stock_and_its_voucher()
        {
            using (var form = new frmFactor_Kharid(0L))
            {
                Assert.Empty(Company.Show(form));
                // A new invoice in an empty company is offered number 1, and the saved header
                // keeps that number.
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "5");
                Assert.Equal("2", form.Control<Control>("txtID_tbl_TarafHesab").Text);
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("فاکتور خرید ثبت گردید.", form.Control<Label>("LState").Text);
            }
            DataTable header = Company.Read("select N_F_Kh,Type_Kharid,ID_tbl_TarafHesab,Date_F_Kh,JM_F_Kh,J_F_Kh,J_Tedad_Asl_F_Kh,Is_Suspend_F_Kh,ID_tbl_SalMaly from tbl_F_Kh");
            Assert.Single(header.Rows);
            // Worked: 5 × 800,000 = 4,000,000; 9% tax on that is 360,000; the total is 4,360,000.
            // The header also records 5 main units, no suspension and year 1.
            Assert.Equal(new object[] { 1L, "Kharid_Dakheli", 2L, "1405/02/12", 360000d, 4360000d, 5d, false, 1L }, Plain(header.Rows[0]));
            // the stock the line adds: five at 800,000 on top of the three carried over at 600,000
            DataTable lines = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,Fi_Bed_Haz,M_AV_Radf_K,M_KHLS,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,Type_tbl_F from tbl_F_Aglm");
            Assert.Single(lines.Rows);
            // Running stock: 3 × 600,000 + 5 × 800,000 = 5,800,000 over 8 units, which gives an
            // average of 725,000. The good's purchase price stays at 800,000.
            Assert.Equal(new object[] { 1L, 1L, 1L, 5d, 800000d, 360000d, 4360000d, 8d, 725000d, 5800000d, "tbl_F_Kh" }, Plain(lines.Rows[0]));
            Assert.Equal(800000d, Plain(Company.Read("select Price_Kharid_Kala from tbl_Kala").Rows[0])[0]);

            // the voucher: the goods enter the warehouse and the tax is claimed; the supplier is owed the invoice
            DataTable voucher = Company.Read("select Vazyat_S1,J_S1,Type_ES1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_F_Kh)");
            Assert.Equal(new object[] { "موقت", 4360000d, "Sayer" }, Plain(voucher.Rows[0]));
            DataTable entries = Company.Read(@"select Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                where ID_tbl_S1=(select ID_tbl_S1 from tbl_F_Kh) order by ID_tbl_S2");
            // Exactly three rows: levy and discount, both 0 here, get no row. The debits of
            // 4,000,000 to the warehouse and 360,000 to the tax account balance the 4,360,000
            // credited to the supplier.
            Assert.Equal(3, entries.Rows.Count);
            Assert.Equal(new object[] { "110501", "tbl_Anbar", 1L, 4000000d, 0d }, Plain(entries.Rows[0]));
            Assert.Equal(new object[] { "110601", "tbl_Sarfasl", Id("110601"), 360000d, 0d }, Plain(entries.Rows[1]));
            Assert.Equal(new object[] { "210101", "tbl_TarafHesab", 2L, 0d, 4360000d }, Plain(entries.Rows[2]));
        }

        [Fact]
        public void The_purchase_invoice_list_shows_each_search_fields_own_inputs()
        {
            // The list form is opened for purchase invoices by its kind string.
            using (var list = new frmFactor_List("Factor_Kharid"))
            {
                Assert.Empty(Company.Show(list));
                var field = list.Control<ComboBox>("cmbSearch");
                var yes = list.Control<RadioButton>("rdo1");
                // the instalment number is typed, and searched for
                field.SelectedIndex = 11;
                Assert.True(list.Control<TextBox>("txtShamel").Visible);
                Assert.False(yes.Visible);
                list.Type("txtShamel", "1");
                Assert.Empty(list.Press("btnSearch"));
                // controlled and cost-spread are each a yes/no of their own
                foreach (var (index, caption) in new[] { (12, "کنترل شده"), (13, "سرشکن شده") })
                {
                    // Each index is reached from 0, so the radio button's visibility and caption
                    // come from selecting that field and not from the one before it.
                    field.SelectedIndex = 0;
                    field.SelectedIndex = index;
                    Assert.True(yes.Visible);
                    Assert.Equal(caption, yes.Text);
                }
            }
        }

        [Fact]
        public void A_line_without_a_quantity_is_refused_and_nothing_is_written()
        {
            using (var form = new frmFactor_Kharid(0L))
            {
                Company.Show(form);
                // A quantity of 0 gets through the cell edit and is refused only by the save,
                // whose message names row 1.
                Fill(form, "0");
                Assert.Equal(new[] { ".مقدار وارد شده در قسمت تعداد در ردیف 1 نامعتبر می باشد " }, form.Press("btnSave_Nesye"));
            }
            // The refusal comes before any write: no header, line or voucher exists afterwards.
            Assert.Equal(0, Company.Read("select * from tbl_F_Kh").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_F_Aglm").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
        }
    }
}
