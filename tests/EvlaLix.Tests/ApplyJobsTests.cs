/*
 * These tests drive payroll screens and the voucher list against a live SQL Server company. The
 * constructor seeds two employee parties, a decree kind, one decree for each party and the working
 * days and hours for month 1, so every test starts from the same payroll data. Each payroll test
 * opens its form with ID 0, fills grid cells by column name and presses save. It then reads back
 * the stored rows and reopens the form with the header ID it just read. The voucher test seeds two
 * vouchers and checks the count and debit total the list shows.
 */
using System.Data;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Hogog;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Screens whose queries pair each employee with the newest decree by OUTER APPLY (monthly
    /// attendance frmSabt_Karkard, non-recurring benefits and deductions
    /// frmMazaya_Kosorat_Gheyr_Mostamar) and the voucher list (frmSanad_List), whose total is a
    /// windowed SUM inside OUTER APPLY and IIF; each opened as frmMain opens it.
    /// </summary>
    [Collection("SqlServer")]
    public class ApplyJobsTests
    {
        /// <summary>
        /// Runs before every test in the class, so each test gets a freshly opened company plus the
        /// rows below; the later inserts use IDs that depend on the parties taking IDs 2 and 3.
        /// </summary>
        public ApplyJobsTests(SqlServerFixture server)
        {
            Company.Open(server);
            // two employees with a decree for the year (frmSodor_Ahkam) of a decree kind (frmHokm) and its working hours for Farvardin
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,State,Karmand_TarafHesab) values(N'علی رضایی',1001,1,1),(N'مریم احمدی',1002,1,1)");
            // One decree kind with 8 hours per day; it is the decree kind that both decrees and
            // the working-hours header below reference as ID 1.
            Company.Exec("insert into tbl_Hkm(Nam_Hkm,Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml,Sg_Mks,Sg_Mks_Mh_Kaml) values(N'قرارداد موقت',8,0,8,26,20)");
            // Decree 1 belongs to party 2 and decree 2 to party 3; the attendance test later
            // expects exactly these pairs on the saved lines.
            Company.Exec(@"insert into tbl_Sdr_Hkm(N_Sdr_Hkm,ID_tbl_TarafHesab,ID_tbl_Hkm,Dt_Sdr,Dt_RSdr,Dt_ESdr,ID_tbl_Users)
                values(1,2,1,N'1405/01/01',N'1405/01/01',N'1405/12/29',1),(2,3,1,N'1405/01/01',N'1405/01/01',N'1405/12/29',1)");
            // Working-hours header for decree kind 1 in fiscal year 1; the month rows hang off it.
            Company.Exec("insert into tbl_JD_Sat_Kr_Hkm(ID_tbl_Hkm,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,1)");
            // Month 1 has 31 days and 4 Fridays, leaving 27 working days, and 27 days × 8 hours
            // gives the 216 hours stored.
            Company.Exec("insert into tbl_Aglm_JD_St_Kr_Hkm(ID_tbl_JD_Sat_Kr_Hkm,Mh,Rz,Jome,GJome,Td_Rz_Kar,JM_Sat_Kar) values(1,1,31,4,0,27,216)");
        }

        /// <summary>
        /// Every screen in this class names its main grid "dg", so tests reach it by that name.
        /// </summary>
        private static DataGridView Grid(Form form) => form.Control<DataGridView>("dg");

        [Fact]
        public void Monthly_attendance_of_two_employees_with_decrees_is_saved_and_reopened()
        {
            long id;
            using (var form = new frmSabt_Karkard(0))
            {
                // An empty result means the screen raised no dialog while loading.
                Assert.Empty(Company.Show(form));
                // The grid should list exactly the two seeded employees, one per decree picked by
                // the apply.
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Equal("مریم احمدی", Grid(form)["Name_TarafHesab", 1].Value);
                // Row 0 gets 30 days and row 1 gets 29, so the two saved lines can be told apart
                // when read back.
                for (int i = 0; i < 2; i++) { Grid(form)["Karkard_Roz", i].Value = (30 - i).ToString(); Grid(form)["Karkard_Roz_Bim", i].Value = "30"; }
                Assert.Equal(new[] { ".کارکرد پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
                // The header ID is kept for the reopening step below; it is read by month because
                // only one attendance header exists.
                id = (long)Company.Read("select ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where Mh=1").Rows[0][0];
            }
            DataTable lines = Company.Read("select ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,Karkard_Roz from tbl_Aglm_Sabt_Karkard order by ID_tbl_TarafHesab");
            // Party 2 must carry decree 1 and 30 days; the day count is converted to double
            // because the column type may differ from the value typed into the cell.
            Assert.Equal(new object[] { 2L, 1L, 30d }, new[] { lines.Rows[0][0], lines.Rows[0][1], System.Convert.ToDouble(lines.Rows[0][2]) });
            Assert.Equal(new object[] { 3L, 2L, 29d }, new[] { lines.Rows[1][0], lines.Rows[1][1], System.Convert.ToDouble(lines.Rows[1][2]) });
            // Reopening with the saved ID must reload the same lines rather than build a new
            // sheet.
            using (var form = new frmSabt_Karkard(id))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Equal("29", Grid(form)["Karkard_Roz", 1].Value.ToString());
            }
        }

        [Fact]
        public void Non_recurring_benefits_and_deductions_of_two_employees_are_saved_and_reopened()
        {
            // One benefit kind and one deduction kind, so the grid gets a single Mzy1 and a single
            // Kos1 column.
            Company.Exec("insert into tbl_GMzyMostr(Nam_GMzyMostr) values(N'پاداش')");
            Company.Exec("insert into tbl_GKosMostr(Nam_GKosMostr) values(N'جریمه')");
            long id;
            using (var form = new frmMazaya_Kosorat_Gheyr_Mostamar(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2, Grid(form).Rows.Count);
                // Party 2 gets only a benefit and party 3 only a deduction, so each stored amount
                // shows which kind column it came from.
                Grid(form)["Mzy1", 0].Value = "5000000";
                Grid(form)["Kos1", 1].Value = "200000";
                Assert.Equal(new[] { ".مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر با موفقیت ثبت شد" }, form.Press("btnSave"));
                // The header ID is read back by month so the reopening step can load this record.
                id = (long)Company.Read("select ID_tbl_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where Mh=1").Rows[0][0];
            }
            // Detail rows join to their per-employee lines; rows with a zero amount are skipped,
            // because each employee may also store rows for the kinds left empty.
            DataTable amounts = Company.Read(@"select ID_tbl_TarafHesab,Type_tbl,Mbg from tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy
                inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
                where Mbg<>0 order by ID_tbl_TarafHesab");
            // Only the two cells filled above may produce non-zero amounts.
            Assert.Equal(2, amounts.Rows.Count);
            Assert.Equal(new object[] { 2L, "tbl_GMzyMostr", 5000000d }, new[] { amounts.Rows[0][0], amounts.Rows[0][1], System.Convert.ToDouble(amounts.Rows[0][2]) });
            Assert.Equal(new object[] { 3L, "tbl_GKosMostr", 200000d }, new[] { amounts.Rows[1][0], amounts.Rows[1][1], System.Convert.ToDouble(amounts.Rows[1][2]) });
            using (var form = new frmMazaya_Kosorat_Gheyr_Mostamar(id))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Equal(5000000d, double.Parse(Grid(form)["Mzy1", 0].Value.ToString()));
            }
        }

        [Fact]
        public void The_voucher_list_opens_with_the_count_and_debit_total_of_the_year()
        {
            // The splash reads the version lock's sub-systems before frmMain; a fresh company holds none.
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // Voucher 1 balances at 3,000,000; voucher 2 has debits of 1,000,000 and 500,000
            // against one 1,500,000 credit.
            Company.Exec(@"insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,ID_tbl_SalMaly,Vazyat_S1,J_S1) values(1,2,N'1405/02/01',1,N'موقت',3000000),(2,3,N'1405/02/02',1,N'موقت',1500000);
                insert into tbl_S2(ID_tbl_S1,ID_tbl_SalMaly,Bedehkar_S2,Bestankar_S2) values(1,1,3000000,0),(1,1,0,3000000),(2,1,1000000,0),(2,1,500000,0),(2,1,0,1500000)");
            using (var form = new frmSanad_List())
            {
                Assert.Empty(Company.Show(form));
                // The count label shows the two vouchers of fiscal year 1.
                Assert.Equal("2", form.Control<Label>("lblTotal_Sanad").Text);
                // The debit total is 3,000,000 + 1,500,000 = 4,500,000, shown with thousands
                // separators.
                Assert.Equal("4,500,000", form.Control<TextBox>("TJam_Kol_S1").Text);
            }
        }
    }
}
