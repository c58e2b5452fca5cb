using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The accounting screens as frmMain opens them, on vouchers entered through frmSanad: the voucher
    /// list (frmSanad_List), the account transfer (frmTransfer_Sarfasl_Sanad), the bank reconciliation
    /// (frmMoghayerat), the profit-and-loss close (frmBastan_Hesab_Sod_Zyan) and the opening voucher
    /// (frmAmaliyat_AvalDore).
    /// </summary>
    [Collection("SqlServer")]
    public class AccountingJobsTests
    {
        public AccountingJobsTests(SqlServerFixture server)
        {
            Company.Open(server);
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            Account("21", "بدهی های جاری", "ترازنامه ای");
            Account("2102", "سایر حساب ها و اسناد پرداختنی", "بستانکار");
            Account("210224", "مالیات عملکرد پرداختنی", "بستانکار");
            Account("31", "حقوق صاحبان سهام", "ترازنامه ای");
            Account("3103", "سود و زیان انباشته", "بستانکار");
            Account("310302", "سود و زیان انباشته", "بستانکار", 1);
            Account("310302001", "سود و زیان انباشته سال جاری", "بستانکار");
            Account("41", "درآمدها", "سود و زیانی");
            Account("4102", "سایر درآمدها", "بستانکار");
            Account("410206", "درآمد فروش اقساطی", "بستانکار");
            Account("51", "هزینه ها", "سود و زیانی");
            Account("5102", "هزینه های مالی", "بدهکار");
            Account("510201", "کارمزد بانکی", "بدهکار");
            Account("510202", "هزینه کارمزد اقساط", "بدهکار");
        }

        /// <summary>A chart row, unless the new company's chart has it already; its parent is the row of its code's prefix.</summary>
        private static void Account(string code, string name, string nature, int detailed = 0)
        {
            int level = code.Length == 2 ? 1 : code.Length == 4 ? 2 : code.Length == 6 ? 3 : 4;
            string parent = level == 1 ? "" : code.Substring(0, level == 4 ? 6 : code.Length - 2);
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl,Code_Self_Hesab_Sarfasl)
                select @p0,@p1,@p2,isnull((select cast(ID_tbl_Sarfasl as nvarchar(20)) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p3),N'0'),@p4,@p5,@p6
                where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code, level, parent, detailed, nature, code.Substring(code.Length - (level == 4 ? 3 : 2)));
        }

        private static long Id(string code) => Convert.ToInt64(Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0]);

        /// <summary>A two-line voucher typed into frmSanad (new frmSanad(0, "", "")) and saved: debit to the first account, credit to the second.</summary>
        private static void EnterVoucher(string date, string description, string debitCode, string creditCode, string amount)
        {
            using (var form = new frmSanad(0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                form.Type("TDate_S1", date);
                form.Type("txtDesc_S1", description);
                var grid = (DataGridView)form.Control<Control>("DGS2").Controls[0];
                PickAccount(grid, 0, debitCode);
                Assert.Empty(TypeCell(grid, 0, "Desc_S2", description));
                Assert.Empty(TypeCell(grid, 0, "Bedehkar_S2", amount));
                Assert.Empty(form.Press("btnAdd_Row"));
                PickAccount(grid, 1, creditCode);
                Assert.Equal(new[] { ".سند ثبت گردید" }, form.Press("btnSave"));
            }
        }

        /// <summary>The account as the Moein picker hands it back into the line's code and name cells.</summary>
        private static void PickAccount(DataGridView grid, int row, string code)
        {
            grid.Rows[row].Cells["Code_HsMt_S2"].Value = code;
            grid.Rows[row].Cells["Name_HsMt_S2"].Value = Company.Read("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0", code).Rows[0][0];
        }

        /// <summary>Types into a grid cell as a user does: the cell is edited and left, so CellEndEdit runs.</summary>
        private static List<string> TypeCell(DataGridView grid, int row, string column, string text) => Dialogs.Answer(() =>
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        });

        private static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);

        private static object[] Plain(DataRow row) => Array.ConvertAll(row.ItemArray, value =>
            value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value);

        [Fact]
        public void The_voucher_list_filters_by_date_and_by_a_line_and_shows_the_total_found()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            EnterVoucher("1405/03/20", "فروش اقساطی خرداد", "210224", "410206", "1400000");
            using (var form = new frmSanad_List())
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<DataGridView>("DGS1");
                Assert.Equal(2, ((DataTable)list.DataSource).Rows.Count);

                form.Type("txtDate1", "1405/03/01");
                form.Type("txtDate2", "1405/03/31");
                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkDate").Checked = true));
                DataTable found = (DataTable)list.DataSource;
                Assert.Single(found.Rows);
                Assert.Equal("فروش اقساطی خرداد", found.Rows[0]["Desc_S1"]);
                Assert.Equal("1,400,000", form.Control<Control>("lblTotal_Mablagh_Search").Text);

                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkDate").Checked = false));
                form.Control<ComboBox>("cmbSearch").SelectedIndex = 7;
                form.Control<RadioButton>("rdoShamel").Checked = true;
                form.Type("txtShamel", "کارمزد");
                Assert.Empty(form.Press("btnSearch"));
                found = (DataTable)list.DataSource;
                Assert.Single(found.Rows);
                Assert.Equal("1405/02/10", found.Rows[0]["Date_S1"]);
                Assert.Equal("400,000", form.Control<Control>("lblTotal_Mablagh_Search").Text);
            }
        }

        [Fact]
        public void The_account_transfer_opens_with_a_valid_end_date_and_moves_the_lines_to_the_other_account()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            using (var form = new frmTransfer_Sarfasl_Sanad())
            {
                Assert.Empty(Company.Show(form));
                string end = form.Control<Control>("TDate2_Moein").Text;
                Assert.True(new ClassLayer.ShamsiDate().Check_Date(end), end);
                Assert.Equal(end, form.Control<Control>("TDate2_Tafsil").Text);
                form.Control<CheckBox>("chkDate_Moein").Checked = true;
                form.Type("TDate1_Moein", "1405/01/01");
                form.Type("TDate2_Moein", "1405/12/29");
                form.Type("txtAz_ID_Hesab_Sarfasl_Moein", Id("510201").ToString());
                form.Type("txtAz_Code_Hesab_Sarfasl_Moein", "510201");
                form.Type("cmbAz_Name_Hesab_Sarfasl_Moein", "کارمزد بانکی");
                form.Type("txtTo_ID_Hesab_Sarfasl_Moein", Id("510202").ToString());
                form.Type("txtTo_Code_Hesab_Sarfasl_Moein", "510202");
                form.Type("cmbTo_Name_Hesab_Sarfasl_Moein", "هزینه کارمزد اقساط");
                Assert.Equal(new[] { ".انتقال حساب معین با موفقیت انجام پذیرفت" }, form.Press("btnTransfer_Moein"));
            }
            DataTable line = Company.Read("select Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Bedehkar_S2 from tbl_S2 where Bedehkar_S2>0");
            Assert.Equal(new object[] { "510202", "هزینه کارمزد اقساط", "5102", 400000d }, Plain(line.Rows[0]));
        }

        [Fact]
        public void A_bank_reconciliation_opens_with_a_valid_end_date_and_its_two_sides_are_saved()
        {
            using (var form = new frmMoghayerat())
            {
                Assert.Empty(Company.Show(form));
                Assert.True(new ClassLayer.ShamsiDate().Check_Date(form.Control<Control>("txtDt2_Conflict").Text), form.Control<Control>("txtDt2_Conflict").Text);
                form.Type("txtDt1_Conflict", "1405/01/01");
                form.Type("txtDt2_Conflict", "1405/06/31");
                form.Type("txtDC_Conflict", "مغایرت شهریور");
                var bank = form.Control<DataGridView>("dg1");
                var books = form.Control<DataGridView>("dg2");
                Assert.Empty(form.Press("btnAdd_Row1"));
                Assert.Empty(form.Press("btnAdd_Row2"));
                bank["N_Barge1", 0].Value = "5501";
                bank["Dt1", 0].Value = "1405/06/10";
                bank["Bed1", 0].Value = "750000";
                books["N_Barge2", 0].Value = "5501";
                books["Dt2", 0].Value = "1405/06/10";
                books["Nsd2", 0].Value = "12";
                books["Bes2", 0].Value = "750000";
                Assert.Equal(new[] { ".مغایرت بانکی با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            DataTable header = Company.Read("select N_Conflict,DC_Conflict,Dt1_Conflict,Dt2_Conflict,ID_tbl_SalMaly from tbl_Conflict");
            Assert.Equal(new object[] { 1L, "مغایرت شهریور", "1405/01/01", "1405/06/31", 1L }, Plain(header.Rows[0]));
            DataTable lines = Company.Read("select Type_Conflict,N_Barge,Dt,Nsd,Bed,Bes from tbl_Aglm_Conflict order by Type_Conflict");
            Assert.Equal(new object[] { "Conflict1", "5501", "1405/06/10", "", 750000d, 0d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "Conflict2", "5501", "1405/06/10", "12", 0d, 750000d }, Plain(lines.Rows[1]));
        }

        [Fact]
        public void The_profit_and_loss_close_makes_a_voucher_of_the_balances_and_reopens_it()
        {
            EnterVoucher("1405/02/10", "کارمزد اردیبهشت", "510201", "210224", "400000");
            EnterVoucher("1405/03/20", "فروش اقساطی خرداد", "210224", "410206", "1400000");
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal(2, form.Control<DataGridView>("dg").Rows.Count);
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("سند ثبت گردید.", form.Control<Control>("LState").Text);
            }
            DataTable lines = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2
                inner join tbl_S1 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 where Type_ES1=N'Bastan_HesabHaye_Sod_Zyany' order by Code_HsMt_S2");
            Assert.Equal(3, lines.Rows.Count);
            Assert.Equal(new object[] { "310302", "310302001", 0d, 1000000d }, Plain(lines.Rows[0]));
            Assert.Equal(new object[] { "410206", "", 1400000d, 0d }, Plain(lines.Rows[1]));
            Assert.Equal(new object[] { "510201", "", 0d, 400000d }, Plain(lines.Rows[2]));
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("عملیات بستن حساب های سود و زیانی صورت گرفته است.", form.Control<Control>("LState").Text);
                Assert.Equal("admin", form.Control<Control>("txtUsername").Text);
                Assert.False(form.Control<Button>("btnSave").Enabled);
            }
        }

        [Fact]
        public void The_opening_voucher_is_deleted_with_its_lines()
        {
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,N'1405/01/01',N'ثبت از بابت سند افتتاحیه',N'Eftetahye',N'موقت',900000,1,1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly) values(1,N'210224',N'tbl_Sarfasl',900000,0,1),
                (1,N'310302',N'tbl_Sarfasl',0,900000,1)");
            using (var form = new frmAmaliyat_AvalDore())
            {
                Assert.Empty(Company.Show(form));
                Assert.True(form.Control<Button>("btnDel").Enabled);
                Assert.Equal(new[] { "سند افتتاحیه حذف می شود، آیا مطمئن هستید؟" }, form.Press("btnDel", "بله"));
                Assert.False(form.Control<Button>("btnDel").Enabled);
            }
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S2").Rows.Count);
            Assert.Contains("جمع سند  : 900000", Company.Read("select Log_Description from tbl_Log").Rows[0][0].ToString());
        }
    }
}
