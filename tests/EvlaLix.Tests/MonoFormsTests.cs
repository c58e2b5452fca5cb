/*
 * Drives receipt, payment, delivery note, production, payroll, backup and outsourcing screens
 * against a seeded company database. It checks both the message boxes they raise and the rows they
 * store. Each test seeds its own tables with Company.Exec, and most save a record, reopen it by ID
 * as its list would, change it and save again, so the stored row must keep its combo choices and
 * take the edit. Account adds the chart accounts the vouchers need, while Pick and TypeCell stand
 * in for picker dialogs and cell edits.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Anbar_Gardany;
using EvlaLix.Hogog;
using EvlaLix.Settings;
using EvlaLix.Tolid;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Screens whose first-commit lines leaned on what .NET's Windows Forms forgives (a combo key set
    /// as text, a row of more values than the grid has columns, a column read under another letter
    /// case, an unknown culture name), run under Mono the way frmMain and their lists open them.
    /// </summary>
    [Collection("SqlServer")]
    public class MonoFormsTests
    {
        /// <summary>
        /// Kept so that each test chooses its own setup. Most tests call Company.Open, while the
        /// production test hands the server to ProductionTests' constructor instead.
        /// </summary>
        private readonly SqlServerFixture server;

        public MonoFormsTests(SqlServerFixture server) => this.server = server;

        /// <summary>ProductionTests' picker: opens the combo's picker dialog and takes its first row.</summary>
        private static List<string> Pick(Form form, string combo, string button) => (List<string>)typeof(ProductionTests)
            .GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { form, combo, button });

        /// <summary>
        /// Adds a level-3 account with debit nature under the parent made of the code's first four
        /// characters, and detailed sets Tafsir_Pazir. The not-exists guard makes a call with a
        /// code already in the chart do nothing.
        /// </summary>
        private static void Account(string code, string name, bool detailed = true) =>
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                select @p0,@p1,3,@p2,@p3,N'بدهکار' where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code, code.Substring(0, 4), detailed);

        [Fact]
        public void A_receipt_and_a_group_payment_reopened_keep_their_cash_box_and_a_delivery_note_from_a_sale_takes_its_warehouse_and_number()
        {
            Company.Open(server);
            Account("110103", "صندوق");
            Account("110301", "حساب های دریافتنی تجاری");
            // The shop box is inserted second, so combo index 1 picks it, and the saved receipt is
            // expected to hold ID 2 for it. Its detail code 110103001 is what the payment voucher
            // later credits.
            Company.Exec(@"insert into tbl_Sandog(Name_Sandog,Alw_To_Mnus,Code_Hesab_Sarfasl_Moein_Sandog,Code_Hesab_Sarfasl_Tafsil_Sandog,Aval_Mnd,State,ID_tbl_Users)
                values(N'صندوق دوم',0,N'110103',N'110103002',0,1,1),(N'صندوق فروشگاه',0,N'110103',N'110103001',5000000,1,1)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                form.Control<ComboBox>("cmbSandog").SelectedIndex = 1;
                form.Type("cmbTarafHesab", "بازرگانی نوین");
                // The party's code and ID are typed straight into their boxes, and the saved
                // records are expected to carry that ID 2.
                form.Type("txtCode_TarafHesab", "1001");
                form.Type("txtID_tbl_TarafHesab", "2");
                form.Type("txtDate_DA", "1405/02/15");
                form.Type("TDate_Daryaft_Be_Sandog", "1405/02/15");
                form.Type("T_Mablag_to_S", "3000000");
                Assert.Empty(form.Press("btnSave"));
            }
            // frmDaryaft(1, ...) opens receipt 1, the one just saved, the way its list opens it.
            using (var form = new frmDaryaft(1, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                // The reopened form must select the box stored on the receipt, not the combo's
                // first entry.
                Assert.Equal("صندوق فروشگاه", form.Control<ComboBox>("cmbSandog").Text);
                form.Type("T_Mablag_to_S", "4000000");
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(" برگه دریافت به شماره 1 ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            DataTable receipt = Company.Read("select ID_tbl_Sandog,J_DA from tbl_DA");
            // The row keeps box 2 and the edited 4,000,000 instead of the first 3,000,000.
            Assert.Equal(new object[] { 2, 4000000m }, receipt.Rows[0].ItemArray);

            // a group payment (itmPardakht1) of 3,000,000 to the party in cash from the second box, re-saved unchanged as its list reopens it
            using (var form = new frmPardakht1(0, 0, ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtDate_PA", "1405/02/20");
                // Adds an empty payee row, whose cells are then filled as the account pickers
                // would fill them.
                Assert.Empty(form.Press("btnAdd_Daryaft_Konandegan"));
                var payees = form.Control<DataGridView>("dgDaryaft_Konandegan");
                foreach (var (column, value) in new[] { ("Code_HsMt_Riz_PA1", "110301"), ("Name_HsMt_Riz_PA1", "حساب های دریافتنی تجاری"), ("Code_Hst_Riz_PA1", "1001"),
                    ("Name_Hst_Riz_PA1", "بازرگانی نوین"), ("Name_tbl_Self_Hesab_Riz_PA1", "tbl_TarafHesab"), ("ID_tbl_Self_Hesab_Riz_PA1", "2") })
                    payees[column, 0].Value = value;
                // The amount goes through TypeCell so that the grid's end-edit handling runs on
                // it, as it does when typing.
                Assert.Empty(TypeCell(payees, 0, "Mbg", "3000000"));
                form.Control<ComboBox>("cmbSandog").SelectedIndex = 1;
                form.Type("T_Mablag_From_S", "3000000");
                form.Type("TDate_Pardakht_Be_Sandog", "1405/02/20");
                Assert.Empty(form.Press("btnSave"));
            }
            string voucher = "select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_PA1) order by ID_tbl_S2";
            object[] lines = Company.Read(voucher).Rows.Cast<DataRow>().SelectMany(row => row.ItemArray).ToArray();
            // The voucher debits the payee's receivable 110301, detail 1001, with 3,000,000. It
            // credits the box's moein 110103, with the shop box's detail 110103001, for the same
            // amount.
            Assert.Equal(new object[] { "110301", "1001", 3000000m, 0m, "110103", "110103001", 0m, 3000000m }, lines);
            using (var form = new frmPardakht1(1, 0, ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("صندوق فروشگاه", form.Control<ComboBox>("cmbSandog").Text);
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(" برگه پرداخت گروهی به شماره 1 ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            Assert.Equal(new object[] { 2, 3000000m }, Company.Read("select ID_tbl_Sandog,M_Frm_S from tbl_PA1").Rows[0].ItemArray);
            // Saving again unchanged must leave the same lines in the same order.
            Assert.Equal(lines, Company.Read(voucher).Rows.Cast<DataRow>().SelectMany(row => row.ItemArray));

            // a delivery note (itmHavale_Anbar) of sale 7, whose 3 screws left the second warehouse, picked on the note
            Account("110501", "موجودی کالا");
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501'),(N'انبار دوم',N'2',N'110501')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // The screw may be held in warehouses 1 and 2, and a factor of 1 makes its secondary
            // unit equal to its main one.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'پیچ',101,N'1-2')");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1)");
            Company.Exec("insert into tbl_FF(N_F,Dt_F,ID_tbl_TarafHesab,Type_Forosh,ID_tbl_SalMaly) values(7,N'1405/02/05',2,N'Forosh_Dakheli',1)");
            // Both rows belong to document ID 1 and warehouse 2. The tbl_FF row is the sale's line
            // that the note takes its warehouse from.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                values(1,2,1,10,10,0,1,N'tbl_F_Kh',1),(1,2,1,3,3,0,1,N'tbl_FF',1)");
            using (var form = new frmHavale_Anbar(0L))
            {
                Assert.Empty(Company.Show(form));
                // Picking the sale fills the warehouse, the note number and the receiving party,
                // which the next line checks.
                Assert.Equal(new[] { "انتخاب فاکتور" }, Pick(form, "cmbN_Typ_HV", "انتخاب (F2)"));
                Assert.Equal(new[] { "انبار دوم", "7", "بازرگانی نوین" }, new[] { "cmbAnbar", "txtN_HV", "cmbTarafHesab_TahvilGirande" }.Select(name => form.Control<Control>(name).Text));
                form.Type("txtDt_HV", "1405/02/10");
                Assert.Empty(form.Press("btnSave"));
            }
            // The note stores the sale's number as text, its sale type, the sale's ID 1, warehouse
            // 2 and party 2.
            Assert.Equal(new object[] { "7", "Forosh_Dakheli", 1L, 2, 2L }, Company.Read("select N_HV,Typ_HV,ID_Typ_HV,ID_tbl_Anbar,ID_tbl_Taraf_T_Girande from tbl_HV").Rows[0].ItemArray);
        }

        [Fact]
        public void A_production_send_and_its_receipt_reopened_from_their_lists_keep_their_line_and_warehouse_and_save_the_change()
        {
            // Running ProductionTests' constructor builds the data this test uses: a formula, the
            // line named خط یک and the product warehouse.
            new ProductionTests(server);
            using (var form = new frmSend_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                // Picking the formula fills the production line that must show again when the send
                // is reopened.
                Assert.Single(Pick(form, "cmbFormol_Tld", "انتخاب (f2)"));
                form.Type("txtDt_Send_Tld", "1405/02/10");
                form.Type("txtTedad_Send_Tld", "5");
                Assert.Equal(new[] { ".ارسال به تولید ثبت گردید" }, form.Press("btnSave"));
            }
            // Send 1 is reopened by ID, and the edit from 5 to 4 must reach the stored row.
            using (var form = new frmSend_Tld(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("خط یک", form.Control<ComboBox>("cmbKhat_Tld").Text);
                form.Type("txtTedad_Send_Tld", "4");
                Assert.Equal(new[] { ".ارسال به تولید ویرایش گردید" }, form.Press("btnSave"));
            }
            Assert.Equal(4m, Company.Read("select Tedad_Send_Tld from tbl_Send_Tld").Rows[0][0]);
            using (var form = new frmDaryaft_Tld(0L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(new[] { "انتخاب ارسال به تولید" }, Pick(form, "cmbNumber_Send_Tld", "انتخاب (Enter)"));
                Assert.Equal("انبار محصول", form.Control<ComboBox>("cmbAnbar").Text);
                form.Type("txtDt_Daryaft_Tld", "1405/02/11");
                Assert.Equal(new[] { ".دریافت از تولید ثبت گردید" }, form.Press("btnSave"));
            }
            using (var form = new frmDaryaft_Tld(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("انبار محصول", form.Control<ComboBox>("cmbAnbar").Text);
                form.Type("txtTedad_Daryaft_Tld", "3");
                // OnLeave is protected, so it is invoked by reflection. This runs the quantity
                // box's leave handling before saving, as leaving the box would.
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Control<Control>("txtTedad_Daryaft_Tld"), new object[] { System.EventArgs.Empty });
                Assert.Equal(new[] { ".دریافت از تولید ویرایش گردید" }, form.Press("btnSave"));
            }
            // The new quantity 3 and warehouse 2 must survive the edit, and the running row then
            // holds 3 × 2,100 = 6,300.
            Assert.Equal(new object[] { 3m, 2 }, Company.Read("select Tedad_Daryaft_Tld,ID_tbl_Anbar from tbl_Daryaft_Tld").Rows[0].ItemArray);
            // the loaf's running row: 3 loaves at 2,100 (2 kilos of flour at 1,000 and a wage of 100 each)
            Assert.Equal(new object[] { 3m, 2100m, 6300m }, Company.Read("select Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld'").Rows[0].ItemArray);
        }

        /// <summary>Types the text into a cell as a user does: the cell is edited and left, so the grid's CellEndEdit runs.</summary>
        private static List<string> TypeCell(DataGridView grid, int row, string column, string text) => Dialogs.Answer(() =>
        {
            // BeginEdit edits the current cell, so the target cell must be made current first.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) selects the cell's text so the new text replaces it. EditingControl
            // is null if the cell cannot be edited, and the next line would then throw.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // EndEdit commits the text and raises CellEndEdit. The callers assert that the list
            // Dialogs.Answer returns is empty.
            grid.EndEdit();
        });

        [Fact]
        public void Leave_reserved_for_an_employee_is_saved_with_its_hours_and_amount()
        {
            Company.Open(server);
            Account("510421", "هزینه ذخیره مرخصی", false);
            Account("210602", "ذخیره مرخصی", false);
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,State,Karmand_TarafHesab) values(N'علی رضایی',1001,1,1)");
            // The contract sets 8 working hours a day, and the decree below gives party 2 an
            // hourly wage of 100,000, which prices the reserved hours.
            Company.Exec("insert into tbl_Hkm(Nam_Hkm,Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml,Sg_Mks,Sg_Mks_Mh_Kaml) values(N'قرارداد موقت',8,0,8,26,20)");
            Company.Exec("insert into tbl_VSzman(Nam_VSzman) values(N'اداری')");
            Company.Exec(@"insert into tbl_Sdr_Hkm(N_Sdr_Hkm,ID_tbl_TarafHesab,ID_tbl_Hkm,ID_tbl_VSzman,Dt_Sdr,Dt_RSdr,Dt_ESdr,Hog_P_Sat,ID_tbl_Users)
                values(1,2,1,1,N'1405/01/01',N'1405/01/01',N'1405/12/29',100000,1)");
            // Farvardin's attendance left 16 hours of leave unused
            Company.Exec("insert into tbl_Sabt_Karkard(N_Sabt_Karkard,Dt,Mh,ID_tbl_SalMaly,ID_tbl_Users) values(1,N'1405/01/31',1,1,1)");
            Company.Exec("insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,ID_tbl_VSzman,Karkard_Roz,Zkh_Morkhs) values(1,2,1,1,31,16)");
            using (var form = new frmZakhire_Morakhasi(0))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnRefresh"));
                DataGridView grid = form.Control<DataGridView>("dg");
                // The 16 unused hours at 8 hours a day show as 002:00:00, that is two days, no
                // hours and no minutes.
                Assert.Equal("002:00:00", grid["Ted_Mande_Morks_Str", 0].Value);
                // selectt ticks the row so that the save includes it.
                grid["selectt", 0].Value = true;
                // 001:04:00 is one day and four hours, 8 + 4 = 12 hours. At 100,000 an hour that
                // is 1,200,000, the amount checked below.
                Assert.Empty(TypeCell(grid, 0, "Ted_Morks_Str", "001:04:00"));
                Assert.Equal(new[] { "دخیره مرخصی پرسنل با موفقیت ثبت شد" }, form.Press("btnSave"));
            }
            DataTable reserved = Company.Read("select ID_tbl_TarafHesab,Ted_Morks_Sat,Mbg from tbl_Aglm_Zkh_BazKh_Morkhs where Type_tbl_F=N'tbl_Zkh_Morkhs'");
            Assert.Equal(new object[] { 2L, 12d, 1200000d }, new[] { reserved.Rows[0][0], System.Convert.ToDouble(reserved.Rows[0][1]), System.Convert.ToDouble(reserved.Rows[0][2]) });
        }

        [Fact]
        public void The_database_backup_schedule_is_saved_as_an_agent_job()
        {
            Company.Open(server);
            using (var form = new frmSchedules_Backup("from_Sql_Job", "تنظیمات اتوماتیک پشتیبانگیری با امکانات پایگاه داده"))
            {
                Assert.Empty(Company.Show(form));
                // Chooses a daily schedule, so the saved row must have rdoEver_Day set and
                // rdoEver_Hour cleared.
                form.Control<RadioButton>("rdoEver_Day").Checked = true;
                Assert.Equal(new[] { ".عملیات با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable schedule = Company.Read("select rdoEver_Day,rdoEver_Hour from tbl_Schedules_Backup");
            Assert.Equal(new object[] { true, false }, schedule.Rows[0].ItemArray);
        }

        [Fact]
        public void The_benefit_insurance_and_leave_buy_back_screens_open_without_an_error_box()
        {
            Company.Open(server);
            // All three forms are created before the loop, then each is shown and disposed in
            // turn.
            foreach (Form form in new Form[] { new frmMazaya_Kosorat("Mazayaye_Mostar"), new frmVam_Bime_Hokm("Bime"), new frmBazkh_Morakhasi(0) })
                using (form)
                {
                    Assert.Empty(Company.Show(form));
                    // The grid checked depends on the form's type, and each must hold exactly one
                    // row right after opening.
                    Assert.Single(form.Control<DataGridView>(form is frmMazaya_Kosorat ? "dgHaz_MzyMostr" : form is frmVam_Bime_Hokm ? "dg1" : "dgBed_Zkh_Morkhs").Rows);
                }
        }

        [Fact]
        public void Materials_received_back_from_outsourcing_are_saved()
        {
            Company.Open(server);
            Account("110201", "موجودی مواد", false);
            Account("110401", "کالای نزد دیگران", false);
            // Points the outsourcing settings at 110401 with an empty detail code, and looks the
            // account's ID up in the chart.
            Company.Exec(@"update tbl_Settings set Cd_Moen_BS_Tld=N'110401',Cd_Tafsl_BS_Tld=N'',Name_tbl_Hesab_BS_Tld=N'tbl_Sarfasl',
                ID_tbl_Hesab_BS_Tld=(select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110401')");
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مواد',N'1',N'110201')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'کیلو')");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus) values(N'آرد',101,N'1',0)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,1,1)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,State) values(N'کارگاه نوین',2001,1)");
            // ten kilos of flour sent to the contractor (frmSend_BronSepari)
            Company.Exec("insert into tbl_BS_Tld(Number_BS_Tld,ID_tbl_TarafHesab,Dt_BS_Tld,ID_tbl_SalMaly,ID_tbl_Users) values(1,2,N'1405/02/01',1,1)");
            // Tedad_Sadere, Fi_Sadere and Mablagh_Sadere carry the issued cost, 10 × 1,000 =
            // 10,000. The returned goods are costed from these fields.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                values(1,1,1,10,10,0,10,1000,10000,1,N'tbl_BS_Tld',1)");
            using (var form = new frmDaryaft_BronSepari(0, ""))
            {
                Assert.Empty(Company.Show(form));
                // Picking the send fills the contractor and the grid with the send's single
                // material line.
                Assert.Equal(new[] { "انتخاب ارسال برون سپاری" }, Pick(form, "cmbtbl_BS_Tld", "انتخاب (Enter)"));
                Assert.Equal("کارگاه نوین", form.Control<ComboBox>("cmbName_TarafHesab").Text);
                form.Type("txtDt_DS_Tld", "1405/02/05");
                Assert.Single(form.Control<DataGridView>("dg").Rows);
                Assert.Equal(new[] { ".دریافت برون سپاری با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable received = Company.Read("select Number_DS_Tld,ID_tbl_BS_Tld,ID_tbl_TarafHesab from tbl_DS_Tld");
            Assert.Equal(new object[] { 1L, 1L, 2L }, received.Rows[0].ItemArray);
            // With no product chosen, the full 10 kilos come back as flour.
            Assert.Equal(10m, Company.Read("select Tedad from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld'").Rows[0][0]);
            // a second send, twelve kilos of flour at 1,000 and three of sugar at 2,000 (18,000), comes back
            // as four cakes at a wage of 2,000 each: (18,000 + 8,000) / 4 = 6,500 a cake
            Account("210101", "حساب های پرداختنی", false);
            Company.Exec("insert into tbl_G_Tee(Ful_Bach_Nam) values(N'شیرینی')");
            // Of the two new goods only the cake gets tbl_G_Tee group 1 and St_Kala 1, and it is
            // the product picked below.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus,ID_tbl_G_Tee,St_Kala) values(N'شکر',102,N'1',0,0,0),(N'کیک',103,N'1',0,1,1)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(2,1,1,1),(3,1,1,1)");
            Company.Exec("insert into tbl_BS_Tld(Number_BS_Tld,ID_tbl_TarafHesab,Dt_BS_Tld,ID_tbl_SalMaly,ID_tbl_Users) values(2,2,N'1405/02/06',1,1)");
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                values(1,1,1,12,12,0,12,1000,12000,2,N'tbl_BS_Tld',1),(2,1,1,3,3,0,3,2000,6000,2,N'tbl_BS_Tld',1)");
            using (var form = new frmDaryaft_BronSepari(0, ""))
            {
                Assert.Empty(Company.Show(form));
                Pick(form, "cmbtbl_BS_Tld", "انتخاب (Enter)");
                form.Type("txtDt_DS_Tld", "1405/02/07");
                // rdo2 turns the receipt into one of a product made from the sent materials, with
                // a quantity and a per-unit wage.
                form.Control<RadioButton>("rdo2").Checked = true;
                Pick(form, "cmbName_Kala_Product", "انتخاب (f2)");
                form.Type("txtTedad_DS_Tld", "4");
                form.Type("txtMbg_Dstm2", "2000");
                var wage = form.Control<DataGridView>("dgBes_Haz_Dstm");
                // The wage's credit goes to payables 210101, which is set straight into the grid.
                wage["Cd_Moen_Bes_Haz_Dstm", 0].Value = "210101";
                wage["Nam_Moen_Bes_Haz_Dstm", 0].Value = "حساب های پرداختنی";
                Assert.Equal(new[] { ".دریافت برون سپاری با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            string cakes = "select Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld' and ID_tbl_Kala=3";
            Assert.Equal(new object[] { 4m, 6500m, 26000m }, Company.Read(cakes).Rows[0].ItemArray);
            // reopened from its voucher's turnover (frmGardesh) and cut to three: (18,000 + 6,000) / 3 = 8,000
            using (var form = new frmDaryaft_BronSepari((long)Company.Read("select Created_By_Tb_I_S2 from tbl_S2 where Created_By_Tb_N_S2=N'tbl_DS_Tld' order by ID_tbl_S2 desc").Rows[0][0], ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtTedad_DS_Tld", "3");
                Assert.Equal(new[] { ".دریافت برون سپاری با موفقیت ویرایش گردید" }, form.Press("btnSave"));
            }
            // Going from four cakes to three cuts the wage to 3 × 2,000 = 6,000, while the
            // materials stay at 18,000.
            Assert.Equal(new object[] { 3m, 8000m, 24000m }, Company.Read(cakes).Rows[0].ItemArray);
        }
    }
}
