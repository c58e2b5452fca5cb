/*
 * Drives the stocktaking and consumption-slip forms over a company seeded with two warehouses, one
 * unit, two goods and stock movements of the screws, then checks both the grid values and the rows
 * the forms save. Stock per warehouse is purchases less sales: 10 in and 3 out give 7 screws in
 * warehouse 1. Each test saves a new document with ID 0 and reopens it by its new ID 1, comparing
 * what the reopened form shows with what was entered.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Anbar_Gardany;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The stocktaking (frmAnbar_Gardany) and the consumption slip (frmMasraf) as their lists open them: ID 0 for a new
    /// document, the document's ID to reopen it.
    /// </summary>
    [Collection("SqlServer")]
    public class StocktakingTests
    {
        public StocktakingTests(SqlServerFixture server)
        {
            // A fresh company database per instance, so the documents saved here get ID 1.
            Company.Open(server);
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مرکزی',N'1'),(N'انبار دوم',N'2')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // ID_tbl_AnbarHa names each good's warehouses: "1-2" for the screws, "2" for the nuts.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'پیچ',101,N'1-2'),(N'مهره',102,N'2')");
            // A factor of 1 between main and sub unit for both goods.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1),(2,1,1,1)");
            // The test later enters this party as ID 2.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'انباردار',1001)");
            // stock of the screws: 10 bought into warehouse 1, 3 sold from it, 4 bought into warehouse 2
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values
                (1,1,1,10,1,N'tbl_F_Kh',1),(1,1,1,3,1,N'tbl_FF',1),(1,2,1,4,2,N'tbl_F_Kh',1)");
        }

        [Fact]
        public void A_count_lists_the_warehouse_goods_with_their_stock_and_is_saved_and_reopened()
        {
            using (var form = new frmAnbar_Gardany(0))
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dg");
                // warehouse 1 holds only the screws, 10 in and 3 out
                Assert.Single(grid.Rows);
                Assert.Equal("پیچ", grid.Rows[0].Cells["Name_Kala"].Value.ToString());
                Assert.Equal("عدد", grid.Rows[0].Cells["Vahede_Name"].Value.ToString());
                // Mnd_Kala = 10 − 3 = 7; the 4 screws in warehouse 2 are not counted.
                Assert.Equal(7m, decimal.Parse(grid.Rows[0].Cells["Mnd_Kala"].Value.ToString()));

                form.Type("cmbTaraf_Hesab", "انباردار");
                form.Type("txtID_tbl_TarafHesab", "2");
                // a date typed without its month gets the date warning
                form.Type("txtDt", "1405/  /10");
                // btnTag checks the date before it tags the rows.
                Assert.Equal(new[] { ".تاریخ وارد شده نامعتبر می باشد" }, form.Press("btnTag"));
                form.Type("txtDt", "1405/02/10");
                // With a valid date the rows are tagged; the first row gets tag 1.
                Assert.Empty(form.Press("btnTag"));
                // Sh1 holds the first count, 6 against 7 in the system.
                grid.Rows[0].Cells["Sh1"].Value = "6";
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("اطلاعات ثبت گردید.", form.Control<Label>("LState").Text);
            }
            DataTable header = Company.Read("select ID_tbl_Anbar,ID_tbl_TarafHesab,Dt,cmbCheck_Sh_Kala,ID_tbl_SalMaly from tbl_Anb_G");
            // Header row: warehouse 1, party 2, the date, count mode All_Kala and fiscal year 1;
            // the boxed types follow the column types, with a long for the party ID.
            Assert.Equal(new object[] { 1, 2L, "1405/02/10", "All_Kala", 1 }, ((DataRow)Assert.Single(header.Rows)).ItemArray);
            DataTable lines = Company.Read("select ID_tbl_Kala,ID_tblVahede_Kala,Tag,Mnd_Kala_In_Sys,Sh1,ID_tbl_Anb_G from tbl_F_Aglm_Anb_G");
            // The one line keeps the system stock 7 beside the count 6 and links to header 1.
            Assert.Equal(new object[] { 1L, 1, "1", 7m, "6", 1 }, ((DataRow)Assert.Single(lines.Rows)).ItemArray);

            // Reopening by ID 1 reloads the tag, the count and the party's name.
            using (var form = new frmAnbar_Gardany(1))
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dg");
                Assert.Single(grid.Rows);
                Assert.Equal(new[] { "1", "پیچ", "6" }, new[] { "Tag", "Name_Kala", "Sh1" }
                    .Select(column => grid.Rows[0].Cells[column].Value.ToString()).ToArray());
                Assert.Equal(7m, decimal.Parse(grid.Rows[0].Cells["Mnd_Kala"].Value.ToString()));
                Assert.Equal("انباردار", form.Control<ComboBox>("cmbTaraf_Hesab").Text);
            }
        }

        [Fact]
        public void A_consumption_slip_takes_goods_out_at_their_cost_and_is_reopened()
        {
            // Stock account 1105 and expense account 8101; the warehouse is then linked to 1105.
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values
                (N'موجودی کالا',N'1105',2,N'11',0,N'بدهکار'),(N'هزینه مصرف',N'8101',2,N'81',0,N'بدهکار')");
            Company.Exec("update tbl_Anbar set Code_Hesab_Sarfasl_Moein_Anbar=N'1105'");
            Company.Exec("update tbl_F_Aglm set Mnd_Megdar=10,Mnd_Fi=100,Mnd_Mablagh=1000 where ID_tbl_F_Aglm=1");
            using (var form = new frmMasraf(0))
            {
                Assert.Empty(Company.Show(form));
                // A new slip is numbered 1 in the empty table.
                Assert.Equal("1", form.Control<TextBox>("txtN_Masraf").Text);
                form.Type("txtDt_Masraf", "1405/02/10");
                // the goods row and the expense account as their pickers hand them into the grids
                var grid = form.Control<DataGridView>("dg");
                // The row is filled as the goods picker would fill it, with ID_tbl_F_Aglm left at
                // 0 for a new line.
                grid.Rows.Add();
                foreach (var cell in new[] { ("ID_tbl_Kala", "1"), ("Name_Kala", "پیچ"), ("ID_tbl_Anbar", "1"), ("ID_tblVahede_Kala", "1"),
                    ("V_Asl", "4"), ("V_Fare", "0"), ("Tedad", "4"), ("ID_tbl_F_Aglm", "0") })
                    grid.Rows[0].Cells[cell.Item1].Value = cell.Item2;
                var account = form.Control<DataGridView>("dg1");
                account.Rows[0].Cells["Cd_Moen_Masraf"].Value = "8101";
                account.Rows[0].Cells["Nam_Moen_Masraf"].Value = "هزینه مصرف";
                // Saving shows one confirmation, answered with the confirm button.
                Assert.Equal(new[] { ".برگه مصرف ثبت گردید" }, form.Press("btnSave", "تایید"));
            }
            DataTable line = Company.Read("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Fi_Sadere,Mablagh_Sadere,ID_tbl_F from tbl_F_Aglm where Type_tbl_F=N'tbl_Masraf'");
            Assert.Equal(new object[] { 1L, 1, 4m, 100m, 400m, 1L }, ((DataRow)Assert.Single(line.Rows)).ItemArray);
            DataTable voucher = Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 order by ID_tbl_S2");
            // The voucher debits expense 8101 and credits stock 1105 by 400 each; amounts are
            // formatted without decimals so they compare as text.
            Assert.Equal(new[] { "8101 400 0", "1105 0 400" }, voucher.Rows.Cast<DataRow>()
                .Select(row => row[0] + " " + decimal.Parse(row[1].ToString()).ToString("0") + " " + decimal.Parse(row[2].ToString()).ToString("0")).ToArray());

            using (var form = new frmMasraf(1))
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(new[] { "پیچ", "1", "4" }, new[] { "Name_Kala", "ID_tbl_Anbar", "Tedad" }
                    .Select(column => decimal.TryParse(grid.Rows[0].Cells[column].Value.ToString(), out decimal number) ? number.ToString("0") : grid.Rows[0].Cells[column].Value.ToString()).ToArray());
                Assert.Equal("هزینه مصرف", form.Control<DataGridView>("dg1").Rows[0].Cells["Nam_Moen_Masraf"].Value.ToString());
            }
        }

        [Fact]
        public void A_consumption_slip_refused_for_goods_without_a_cost_is_saved_once_its_line_is_corrected()
        {
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values
                (N'موجودی کالا',N'1105',2,N'11',0,N'بدهکار'),(N'هزینه مصرف',N'8101',2,N'81',0,N'بدهکار')");
            Company.Exec("update tbl_Anbar set Code_Hesab_Sarfasl_Moein_Anbar=N'1105'");
            Company.Exec("update tbl_F_Aglm set Mnd_Megdar=10,Mnd_Fi=100,Mnd_Mablagh=1000 where ID_tbl_F_Aglm=1");
            // Alw_To_Mnus lets the nuts go below zero, so the save asks first instead of refusing
            // outright.
            Company.Exec("update tbl_Kala set Alw_To_Mnus=1 where ID_tbl_Kala=2");
            using (var form = new frmMasraf(0))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtDt_Masraf", "1405/02/10");
                var grid = form.Control<DataGridView>("dg");
                grid.Rows.Add();
                // the nuts, allowed below zero, have neither a purchase nor an opening stock, so they have no cost
                foreach (var cell in new[] { ("ID_tbl_Kala", "2"), ("Name_Kala", "مهره"), ("ID_tbl_Anbar", "1"), ("ID_tblVahede_Kala", "1"),
                    ("V_Asl", "4"), ("V_Fare", "0"), ("Tedad", "4"), ("ID_tbl_F_Aglm", "0") })
                    grid.Rows[0].Cells[cell.Item1].Value = cell.Item2;
                var account = form.Control<DataGridView>("dg1");
                account.Rows[0].Cells["Cd_Moen_Masraf"].Value = "8101";
                account.Rows[0].Cells["Nam_Moen_Masraf"].Value = "هزینه مصرف";
                // asked whether to go below zero, then warned that the nuts cannot be costed
                var texts = form.Press("btnSave", "بله", "تایید");
                Assert.Equal(2, texts.Count);
                // The warning names the good and its row, 1.
                Assert.Equal("برای کالای مهره در ردیف 1 هیچ فاکتوری و یا سندی ثبت نشده است", texts[1].Trim());
                // Nothing was saved to tbl_Masraf.
                Assert.Equal(0d, Convert.ToDouble(Company.Read("select count(*) from tbl_Masraf").Rows[0][0]));

                // the line corrected to the screws (cost 100): the slip is saved as a new one, 4 x 100 = 400
                grid.Rows[0].Cells["ID_tbl_Kala"].Value = "1";
                grid.Rows[0].Cells["Name_Kala"].Value = "پیچ";
                // The second save on the same form succeeds.
                Assert.Equal(new[] { ".برگه مصرف ثبت گردید" }, form.Press("btnSave", "تایید"));
            }
            var slip = (DataRow)Assert.Single(Company.Read("select ID_tbl_Masraf from tbl_Masraf").Rows);
            DataTable line = Company.Read("select ID_tbl_Kala,Tedad,Fi_Sadere,Mablagh_Sadere,ID_tbl_F from tbl_F_Aglm where Type_tbl_F=N'tbl_Masraf'");
            // The line links to the single slip saved, by its actual ID.
            Assert.Equal(new object[] { 1L, 4m, 100m, 400m, Convert.ToInt64(slip[0]) }, ((DataRow)Assert.Single(line.Rows)).ItemArray);
        }
    }
}
