/*
 * Drives the payroll screens through their grids and buttons against the SQL Server fixture, then
 * checks the rows, amounts and voucher lines they leave in the database. Employee seeds one
 * employee with a decree, a unit, a working-hours table and one month of attendance; PayAccounts
 * adds to that the tax table, the insurance and every unit and insurance account; PayVoucher
 * computes and posts a month's pay and returns its voucher lines as text. Each test seeds what it
 * needs, opens a form with Company.Show, presses buttons with form.Press, and compares the message
 * texts those calls return before reading the tables back.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Hogog;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Payroll jobs as frmMain opens them: the decree kinds' working-hours table (frmHokm), the
    /// end of service (frmPayanKar), the new-year bonus (frmEydi) and the pay voucher (frmMohasebe).
    /// </summary>
    [Collection("SqlServer")]
    public class PayrollJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Company.Open runs before each one.
        /// </summary>
        public PayrollJobsTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>
        /// An employee on a decree of a kind with 30 days of end-of-service and 60 days of bonus a
        /// year, 8 hours a day, 176 hours a month in its working-hours table; a unit with its
        /// accounts; his Farvardin attendance of 30 days (240 hours) at 5,000,000 a day.
        /// </summary>
        private static void Employee()
        {
            // The insert only runs when no account has that code yet, so accounts that already
            // exist are not added twice.
            foreach (var account in new[] { ("830101", "هزینه پایانکار"), ("210301", "پایانکار پرداختنی"), ("210303", "ذخیره پایانکار"),
                                            ("830102", "هزینه عیدی"), ("210302", "عیدی پرداختنی"), ("210304", "ذخیره عیدی"),
                                            ("210101", "حقوق پرداختنی"), ("210501", "مالیات حقوق") })
                Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl) select @p1,@p0,3 where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", account.Item1, account.Item2);
            // The decree and attendance rows below refer to this employee as party 2, and the
            // end-of-service test reads 2 back from its result.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Karmand_TarafHesab,State) values(N'علی رضایی',1001,1,1)");
            // The decree kind gives 30 days of end of service and 60 days of bonus a year, capped
            // at 90, on an 8-hour day.
            Company.Exec("insert into tbl_Hkm(Nam_Hkm,Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml,Td_Rz_PyK,Td_Rz_Eyd,Td_Sgf_Eyd,Eydi_Zar_Kar_Roz,Eydi_Zar_Morkhs_Estlj) values(N'قرارداد موقت',8,0,8,30,60,90,0,0)");
            Company.Exec("insert into tbl_JD_Sat_Kr_Hkm(ID_tbl_Hkm,ID_tbl_SalMaly) values(1,1)");
            // Each of the 12 months gets 30 days, 22 working days and 176 hours (22 × 8); the end
            // of service and the bonus compare the hours worked against these 176.
            for (int month = 1; month <= 12; month++)
                Company.Exec("insert into tbl_Aglm_JD_St_Kr_Hkm(ID_tbl_JD_Sat_Kr_Hkm,Mh,Rz,Jome,GJome,Td_Rz_Kar,JM_Sat_Kar) values(1,@p0,30,4,0,22,176)", month);
            Company.Exec("insert into tbl_VSzman(Nam_VSzman) values(N'اداری')");
            // For each of the unit's eight account slots, the code, an empty detail code, the
            // account table name and the looked-up account ID are set together.
            foreach (var unitAccount in new[] { ("Haz_PayanKar", "830101"), ("PayanKar_Pardakhtani", "210301"), ("Zakhire_PayanKar", "210303"),
                                                ("Haz_Eydi", "830102"), ("Eydi_Pardakhtani", "210302"), ("Zakhire_Eydi", "210304"),
                                                ("Dastm_PA", "210101"), ("Edare_Darayi", "210501") })
                Company.Exec($@"update tbl_VSzman set Cd_Moen_{unitAccount.Item1}=@p0,Cd_Tafsl_{unitAccount.Item1}=N'',Name_tbl_Hesab_{unitAccount.Item1}=N'tbl_Sarfasl',
                               ID_tbl_Hesab_{unitAccount.Item1}=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", unitAccount.Item2);
            // The daily wage is 5,000,000 and the hourly wage 625,000, which is 5,000,000 over the
            // 8-hour day; the decree runs through fiscal year 1405.
            Company.Exec(@"insert into tbl_Sdr_Hkm(N_Sdr_Hkm,ID_tbl_TarafHesab,ID_tbl_Hkm,ID_tbl_VSzman,Dt_Sdr,Dt_RSdr,Dt_ESdr,MblgHog_P_Roz,Hog_P_Sat,ID_tbl_Users)
                           values(1,2,1,1,N'1405/01/01',N'1405/01/01',N'1405/12/29',5000000,625000,1)");
            // Attendance header for month 1 of fiscal year 1, which the later tests select with
            // rdo1.
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(1,N'1405/01/31',1,1,1)");
            // 30 days and 240 hours (30 × 8) worked, with no absence and no shortfall.
            Company.Exec(@"insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Karkard_Roz,Karkard,Ghibt_Roz,Kasr_Kar_Sat,Kasr_Kar_Sat1,Kasr_Kar_Sat_Bedon_Tamas,Kasr_Kar_Sat_Bedon_Tamas1)
                           values(1,2,1,1,30,240,0,0,0,0,0)");
        }

        /// <summary>The user types the value into a cell and leaves it.</summary>
        private static void TypeCell(DataGridView grid, int row, string column, object value)
        {
            // Making the cell current first puts the value into the given row and column rather
            // than into whatever cell had the focus.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.CurrentCell.Value = value;
            // EndEdit leaves the cell so the grid commits the value before the next cell or a
            // Save.
            grid.EndEdit();
        }

        [Fact]
        public void A_decree_kind_is_saved_with_its_working_hours_table_of_the_year()
        {
            // Show returns the message texts the load raised; an empty list means it loaded
            // without an error box.
            using (var form = new frmHokm())
            {
                Assert.Empty(Company.Show(form));
                var kinds = form.Control<DataGridView>("dg");
                // a new row of the grid
                DataRow kind = ((DataTable)kinds.DataSource).NewRow();
                kind["Nam_Hkm"] = "قرارداد موقت";
                kind["Sat_Kar_Yek_Rz_Kaml"] = 8;
                ((DataTable)kinds.DataSource).Rows.Add(kind);
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
                // Selecting the saved kind makes dgJadval show that kind's working-hours table for
                // the year.
                kinds.CurrentCell = kinds["Nam_Hkm", 0];
                var hours = form.Control<DataGridView>("dgJadval");
                // The table has one row per month, with 31 as the first month's day count.
                Assert.Equal(12, hours.Rows.Count);
                Assert.Equal(31, hours["Rz", 0].Value);
                // the kind's code left in edit, then a month clicked: the table takes the focus that the code's editor had, so the keys typed next reach it
                kinds.CurrentCell = kinds["Cod_Hkm", 0];
                kinds.BeginEdit(true);
                Assert.True(kinds.EditingControl.Focused);
                // Clicking a month must move the focus off the code's editor and onto the table;
                // without that, the keys typed next would still go to the code cell.
                ProductionJobsTests.Click(hours, 0, "Td_Rz_Kar");
                Assert.True(hours.Focused);
                for (int month = 0; month < 12; month++)
                {
                    TypeCell(hours, month, "Td_Rz_Kar", 22);
                    TypeCell(hours, month, "JM_Sat_Kar", 176);
                }
                // The second Save writes the hours typed for the new kind.
                Assert.Equal(new[] { ".اطلاعات با موفقیت ذخیره شد" }, form.Press("btnSave"));
            }
            // the numbers not typed are 0, as the bonus and end of service parse them
            Assert.Equal(new object[] { "قرارداد موقت", 8m, 0m, 0m }, Company.Read("select Nam_Hkm,Sat_Kar_Yek_Rz_Kaml,Td_Rz_PyK,Td_Rz_Eyd from tbl_Hkm").Rows[0].ItemArray);
            DataTable table = Company.Read(@"select ID_tbl_Hkm,ID_tbl_SalMaly,count(*),sum(Td_Rz_Kar),sum(JM_Sat_Kar) from tbl_JD_Sat_Kr_Hkm
                inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm group by ID_tbl_Hkm,ID_tbl_SalMaly");
            // One table for kind 1 in fiscal year 1 with 12 months: 12 × 22 = 264 working days and
            // 12 × 176 = 2112 hours.
            Assert.Equal(new object[] { 1, 1, 12, 264, 2112 }, table.Rows[0].ItemArray);
            using (var form = new frmHokm())
            {
                Assert.Empty(Company.Show(form));
                // A fresh form reads the table back from the database, so the last month shows the
                // 176 that was saved.
                Assert.Equal(176, form.Control<DataGridView>("dgJadval")["JM_Sat_Kar", 11].Value);
            }
        }
    
        [Fact]
        public void Leave_of_an_earlier_fiscal_year_is_left_out_of_the_annual_leave_cap()
        {
            Employee();
            // Sets the decree kind's leave caps to 26 days and 20 days.
            Company.Exec("update tbl_Hkm set Sg_Mks=26,Sg_Mks_Mh_Kaml=20");
            Company.Exec("insert into tbl_SalMaly(Title_SalMaly,BeginDate_SalMaly,EndDate_SalMaly,ID_tbl_Users) values(N'1404',N'1404/01/01',N'1404/12/29',1)");
            // This attendance of the earlier fiscal year 1404 (year ID 2) is record 2, so the
            // attendance saved below becomes record 3.
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(1,N'1404/12/29',12,2,1)");
            // 25 leave days already taken in 1404; if they counted against the cap of 26, the 2
            // days typed below would pass it.
            Company.Exec("insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,M_R_S) values(2,2,1,25)");
            using (var form = new frmSabt_Karkard(0))
            {
                Assert.Empty(Company.Show(form));
                // rdo2 selects the second month for the attendance being entered.
                form.Control<RadioButton>("rdo2").Checked = true;
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(1, grid.Rows.Count);
                TypeCell(grid, 0, "Karkard_Roz", "31");
                TypeCell(grid, 0, "Karkard_Roz_Bim", "31");
                TypeCell(grid, 0, "Morkhs_Roz", "2");
                Assert.Equal(new[] { ".کارکرد پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
            }
            // The new record keeps the full 2 days, so the 25 days of 1404 were not counted
            // against 1405's cap.
            Assert.Equal(2m, Company.Read("select M_R_S from tbl_Aglm_Sabt_Karkard where ID_tbl_Sabt_Karkard=3").Rows[0][0]);
        }

        [Fact]
        public void The_end_of_service_of_a_month_is_computed_saved_and_listed()
        {
            Employee();
            using (var form = new frmPayanKar(0))
            {
                Assert.Empty(Company.Show(form));
                // rdo1 selects Farvardin, the month with the seeded attendance; the result is
                // saved with Mh 1.
                form.Control<RadioButton>("rdo1").Checked = true;
                // Computing raises no message box for an employee whose decree and attendance are
                // complete.
                Assert.Empty(form.Press("btnMohasebe"));
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new[] { "پایانکار پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
            }
            // 30 days a year: 2.5 days of Farvardin at 5,000,000, the month's 176 hours worked in full
            Assert.Equal(new object[] { 1, 2L, 12500000m }, Company.Read("select Mh,ID_tbl_TarafHesab,Mbg from tbl_Pyk inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk").Rows[0].ItemArray);
            using (var list = new frmLists("tbl_Pyk"))
            {
                Assert.Empty(Company.Show(list));
                // The list screen for tbl_Pyk shows the one settlement just saved.
                Assert.Equal(1, list.Control<DataGridView>("dgPayankar").Rows.Count);
            }
        }
    
        [Fact]
        public void The_end_of_service_of_a_month_after_a_settled_one_sums_that_month_alone()
        {
            Employee();
            // A second month of the same 30 days and 240 hours, so both months should give the
            // same amount.
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(2,N'1405/02/31',2,1,1)");
            Company.Exec(@"insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Karkard_Roz,Karkard,Ghibt_Roz,Kasr_Kar_Sat,Kasr_Kar_Sat1,Kasr_Kar_Sat_Bedon_Tamas,Kasr_Kar_Sat_Bedon_Tamas1)
                           values(2,2,1,1,30,240,0,0,0,0,0)");
            // Month 1 is computed and saved first; month 2 is then computed with month 1 already
            // settled.
            foreach (string month in new[] { "rdo1", "rdo2" })
                using (var form = new frmPayanKar(0))
                {
                    Assert.Empty(Company.Show(form));
                    form.Control<RadioButton>(month).Checked = true;
                    Assert.Empty(form.Press("btnMohasebe"));
                    Assert.Equal(new[] { "پایانکار پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
                }
            DataTable settled = Company.Read("select Mh,Mbg from tbl_Pyk inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk order by Mh");
            // Month 2 gives 12,500,000 (2.5 days × 5,000,000) rather than 25,000,000, so the
            // settled month 1 is not added into it.
            Assert.Equal(new[] { "1 12500000", "2 12500000" }, settled.Rows.Cast<DataRow>().Select(r => $"{r[0]} {System.Convert.ToDecimal(r[1]):0}"));
        }

        [Fact]
        public void The_new_year_bonus_of_a_month_is_computed_saved_and_listed()
        {
            Employee();
            // Two annual tax bands: 0 to 1,200,000,000 at 0, and 1,200,000,000 to 3,000,000,000 at
            // 10.
            Company.Exec("insert into tbl_Calc_Malyat(AzM_Calc_Malyat,TaM_Calc_Malyat,rdoMal1,Mal1,rdoMal2,Mal2) values(0,1200000000,0,0,1,0),(1200000000,3000000000,0,0,1,10)");
            using (var form = new frmEydi(0))
            {
                Assert.Empty(Company.Show(form));
                form.Control<RadioButton>("rdo1").Checked = true;
                Assert.Empty(form.Press("btnMohasebe"));
                // One grid row for the one employee with attendance in the month.
                Assert.Equal(1, form.Control<DataGridView>("dg").Rows.Count);
                Assert.Equal(new[] { "عیدی پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
            }
            // 60 days a year: 5 days of Farvardin at 5,000,000, the month's 176 hours worked in full
            Assert.Equal(new object[] { 1, 2L, 25000000m }, Company.Read("select Mh,ID_tbl_TarafHesab,Mbg1 from tbl_Eyd inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd").Rows[0].ItemArray);
            // Only the voucher lines created by the bonus are read, summed by account.
            DataTable voucher = Company.Read("select Code_HsMt_S2,sum(Bedehkar_S2),sum(Bestankar_S2) from tbl_S2 where Created_By_Tb_N_S2=N'tbl_Eyd' group by Code_HsMt_S2 order by Code_HsMt_S2");
            Assert.Equal(new[] { "210302 0 25000000", "210501 0 0", "830102 25000000 0" },
                voucher.Rows.Cast<DataRow>().Select(r => $"{r[0]} {System.Convert.ToDecimal(r[1]):0} {System.Convert.ToDecimal(r[2]):0}"));
            using (var list = new frmLists("tbl_Eyd"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Equal(1, list.Control<DataGridView>("dgEydi").Rows.Count);
            }
        }
    
        [Fact]
        public void An_employee_whose_decree_has_no_daily_salary_is_listed_once_with_a_zero_bonus()
        {
            Employee();
            // With no daily salary the amounts can only come out 0, and the screen should warn
            // about it.
            Company.Exec("update tbl_Sdr_Hkm set MblgHog_P_Roz=0");
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(2,N'1405/02/31',2,1,1)");
            Company.Exec("insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Karkard_Roz,Karkard,Ghibt_Roz,Kasr_Kar_Sat,Kasr_Kar_Sat1,Kasr_Kar_Sat_Bedon_Tamas,Kasr_Kar_Sat_Bedon_Tamas1) values(2,2,1,1,30,240,0,0,0,0,0)");
            using (var form = new frmEydi(0))
            {
                Assert.Empty(Company.Show(form));
                form.Control<RadioButton>("rdo2").Checked = true;
                // Distinct collapses repeated copies of the warning, so the assertion checks its
                // text and not how often it appeared.
                Assert.Equal(new[] { " برای پرسنل علی رضایی حقوق پایه روزانه به ثبت نرسیده است " }, form.Press("btnMohasebe").Distinct());
                // The employee appears once with 0 even though he has attendance in two months.
                Assert.Equal(new[] { "علی رضایی 0" }, form.Control<DataGridView>("dg").Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["Name_TarafHesab"].Value} {r.Cells["Mbg"].Value}"));
            }
        }

        [Fact]
        public void An_employee_whose_decree_has_no_daily_salary_is_listed_once_with_a_zero_end_of_service()
        {
            Employee();
            Company.Exec("update tbl_Sdr_Hkm set MblgHog_P_Roz=0");
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(2,N'1405/02/31',2,1,1)");
            Company.Exec("insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Karkard_Roz,Karkard,Ghibt_Roz,Kasr_Kar_Sat,Kasr_Kar_Sat1,Kasr_Kar_Sat_Bedon_Tamas,Kasr_Kar_Sat_Bedon_Tamas1) values(2,2,1,1,30,240,0,0,0,0,0)");
            using (var form = new frmPayanKar(0))
            {
                Assert.Empty(Company.Show(form));
                form.Control<RadioButton>("rdo2").Checked = true;
                Assert.Equal(new[] { " برای پرسنل علی رضایی حقوق پایه روزانه به ثبت نرسیده است " }, form.Press("btnMohasebe").Distinct());
                Assert.Equal(new[] { "علی رضایی 0" }, form.Control<DataGridView>("dg").Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["Name_TarafHesab"].Value} {r.Cells["Mbg"].Value}"));
            }
        }

        [Fact]
        public void A_whole_day_of_reserved_leave_is_bought_back_at_the_hourly_wage()
        {
            Employee();
            // Leave reserve expense account used by the buy-back.
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl) values(N'هزینه ذخیره مرخصی',N'510421',3)");
            Company.Exec("insert into tbl_Zkh_Morkhs(N_Zkh_Morkhs,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,1,1)");
            // 16 hours of reserved leave for the employee under reserve record 1.
            Company.Exec("insert into tbl_Aglm_Zkh_BazKh_Morkhs(ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Ted_Morks_Sat,Mbg,ID_tbl_F,Type_tbl_F) values(2,1,1,16,0,1,N'tbl_Zkh_Morkhs')");
            using (var form = new frmBazkh_Morakhasi(0))
            {
                Assert.Empty(Company.Show(form));
                // Dialogs.Answer handles any box that checking rdo2 raises; the empty result shows
                // none was raised.
                Assert.Empty(Dialogs.Answer(() => form.Control<RadioButton>("rdo2").Checked = true));
                DataGridView grid = form.Control<DataGridView>("dg");
                grid["selectt", 0].Value = true;
                // The typed text is one whole day of leave; it is stored as 8 hours, the kind's
                // 8-hour day.
                Assert.Empty(Dialogs.Answer(() => BaseTablesTests.TypeCell(grid, 0, "Ted_Morks_Str", "001:00:00")));
                Assert.Equal(new[] { "بازخرید مرخصی پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
            }
            DataTable bought = Company.Read("select Ted_Morks_Sat,Mbg from tbl_Aglm_Zkh_BazKh_Morkhs where Type_tbl_F=N'tbl_Bazkh_Morkhs'");
            // 8 hours at the hourly wage of 625,000 give 5,000,000.
            Assert.Equal(new object[] { 8m, 5000000m }, bought.Rows[0].ItemArray);
        }

        /// <summary>The employee of Employee() insured at 5,000,000 a day and taxed by the table, every account of his unit and insurance set.</summary>
        private static void PayAccounts()
        {
            Employee();
            // The same two tax bands as the bonus test.
            Company.Exec("insert into tbl_Calc_Malyat(AzM_Calc_Malyat,TaM_Calc_Malyat,rdoMal1,Mal1,rdoMal2,Mal2) values(0,1200000000,0,0,1,0),(1200000000,3000000000,0,0,1,10)");
            // Employer share 20, employee share 7, unemployment 3, with an insured cap of
            // 200,000,000 that a month of 150,000,000 stays under.
            Company.Exec("insert into tbl_Bime(Nam_Bime,Drsd_Karfrma,Drsd_Sahm_Bimeshode,Drsd_Bime_Bikary,Drsd_Bime_Darman,Drsd_Mashagel,Sagf_Bime) values(N'تامین اجتماعی',20,7,3,0,0,200000000)");
            // Every other rate on the decree is zeroed so that only the 30 days at 5,000,000 and
            // the insured 5,000,000 a day count.
            Company.Exec(@"update tbl_Sdr_Hkm set ID_tbl_Bime=1,Mblg_PMorkhsi_Roz=0,Mblg_PGhybt_Roz=5000000,Mblg_PMamor_Roz=0,Mblg_PEzaf_Sat=0,Mblg_PEzaf_Kar_Tatil_Sat=0,Mblg_PKar_Tatil_Sat=0,
                           Mblg_PTakh_Sat=0,Mblg_PKasr_Sat=0,Mblg_PMamor_Sat=0,Mblg_PEzaf_Tld_Sat=0,chkBime_Mzy=0,Hog_PRoz_Bime=5000000,Type_Malyat=1,D_Mlyat=0,D_Moaf=0,
                           rdoMala_Ba_Karkard=0,rdoMala_Ba_Karkard_Bim=0,Moaf_DMal_Mzy_GMzy=0,Moaf_MMal_Mzy_GMzy=0,chkEzaf_K_B=0,chkEzaf_T_B=0,chkEzaf_M_B=0,chkEzaf_K_M=0,chkEzaf_T_M=0,chkM_M=0,Mbg_M_M=0");
            // Every overtime, leave, mission and lateness figure of the attendance is zeroed; 30
            // days worked and 30 insured.
            Company.Exec(@"update tbl_Aglm_Sabt_Karkard set Karkard_Sat=0,Karkard_Sat1=0,Karkard_K_Rz=30,Karkard_Roz_Bim=30,EzefKar_Sat_Sat=0,EzefKar_Sat_Sat1=0,EzefKar_Tatil_Sat=0,EzefKar_Tatil_Sat1=0,
                           Kar_Tatil_Sat=0,Kar_Tatil_Sat1=0,Ezef_Tld_Sat=0,Ezef_Tld_Sat1=0,Mamor_Roz=0,Mamor_Sat=0,Mamor_Sat1=0,Morkhs_Roz=0,Morkhs_Sat=0,Morkhs_Sat1=0,M_R_S=0,M_R_S1=0,Zkh_Morkhs=0,
                           Bimary_Roz=0,Takhir_Sat=0,Takhir_Sat1=0,Baz_Kh_Morkhs_Roz=0,Sat_Baz_Kh_Morkhs=0,Sat_Baz_Kh_Morkhs1=0");
            // Adds the pay expense and the insurance payable accounts, skipping any code that
            // already exists.
            foreach (var account in new[] { ("830201", "هزینه حقوق و دستمزد"), ("210401", "بیمه پرداختنی") })
                Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl) select @p1,@p0,3 where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", account.Item1, account.Item2);
            // every other account of the unit is the pay expense, every account of the insurance its payable
            foreach (string name in Company.Read("select * from tbl_VSzman").Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c.StartsWith("Cd_Moen_")).Select(c => c.Substring(8)))
                Company.Exec($@"update tbl_VSzman set Cd_Moen_{name}=N'830201',Cd_Tafsl_{name}=N'',Name_tbl_Hesab_{name}=N'tbl_Sarfasl',
                               ID_tbl_Hesab_{name}=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'830201') where Cd_Moen_{name} is null");
            // All six insurance account slots point to the one payable 210401.
            foreach (string name in new[] { "Saz_Bime", "Saz_Bime_Karkon", "Bim_Bime", "Mal_Bime", "Dar_Bime", "Mash_Bime" })
                Company.Exec($@"update tbl_Bime set Cd_Moen_{name}=N'210401',Cd_Tafsl_{name}=N'',Name_tbl_Hesab_{name}=N'tbl_Sarfasl',
                               ID_tbl_Hesab_{name}=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210401')");
        }

        /// <summary>The user computes Farvardin for the employee and posts its voucher: the voucher's debit and credit by account.</summary>
        private static System.Collections.Generic.IEnumerable<string> PayVoucher()
        {
            // The month is computed, then posted; posting needs the computed month.
            using (var form = new frmMohasebe(0))
            {
                Assert.Empty(Company.Show(form));
                form.Control<RadioButton>("rdo1").Checked = true;
                // Ticks the first employee of the grid, the only one seeded, for the computation.
                form.Control<DataGridView>("dg")["Select_TarafHesab", 0].Value = true;
                Assert.Equal(new[] { ".محاسبه حقوق با موفقیت ثبت گردید" }, form.Press("btnMohasebe"));
                Assert.Equal(new[] { ".سند حسابداری حقوق با موفقیت ثبت گردید" }, form.Press("btnSabt_Sanad"));
            }
            // The voucher is the one whose ID tbl_Moh_Hog holds; the subquery expects a single
            // computed month in that table.
            DataTable voucher = Company.Read("select Code_HsMt_S2,sum(Bedehkar_S2),sum(Bestankar_S2) from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Moh_Hog) group by Code_HsMt_S2 order by Code_HsMt_S2");
            return voucher.Rows.Cast<DataRow>().Select(r => $"{r[0]} {System.Convert.ToDecimal(r[1]):0} {System.Convert.ToDecimal(r[2]):0}");
        }

        [Fact]
        public void A_computed_month_gets_its_pay_voucher_from_the_units_accounts()
        {
            PayAccounts();
            // the pay and the employer's insurance shares as expense; the insurance, the tax and the net pay as payables
            Assert.Equal(new[] { "210101 0 134500000", "210401 0 45000000", "210501 0 5000000", "830201 184500000 0" }, PayVoucher());
        }

        [Fact]
        public void A_net_pay_equal_to_the_employees_insurance_share_posts_no_payable_line()
        {
            PayAccounts();
            // Pay 30 × 700,000 = 21,000,000, insured 30 × 10,000,000 = 300,000,000, so the
            // employee's 7% share, 21,000,000, takes the whole pay.
            Company.Exec("update tbl_Sdr_Hkm set MblgHog_P_Roz=700000,Mblg_PGhybt_Roz=700000,Hog_PRoz_Bime=10000000");
            // The cap is raised to 400,000,000 so the 300,000,000 insured is not cut.
            Company.Exec("update tbl_Bime set Sagf_Bime=400000000");
            // Insurance 30% of 300,000,000 = 90,000,000; expense 21,000,000 + 60,000,000 +
            // 9,000,000 = 90,000,000; net pay and tax are 0, so neither 210101 nor 210501 gets a
            // line.
            Assert.Equal(new[] { "210401 0 90000000", "830201 90000000 0" }, PayVoucher());
        }
    }
}
