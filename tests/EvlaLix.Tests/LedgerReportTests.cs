/*
 * Checks the trial-balance form frmSoldalin against a small chart of accounts and two vouchers
 * written straight into tbl_S1 and tbl_S2. The constructor opens the shared company database and
 * replaces tbl_Sarfasl with two level-1 groups (11 and 31), each with one level-2 account (1101
 * and 3101). It then posts an opening voucher and an ordinary one through Voucher. Each test shows
 * a new form and drives its grids by raising DataGridView's protected double-click handler through
 * reflection inside Dialogs.Answer. Row flattens each grid row's eight amount columns into one
 * string, and the tests compare those strings to totals worked from the two vouchers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>frmSoldalin (the trial balance) over an opening voucher and an ordinary voucher, stored as frmSanad stores them.</summary>
    [Collection("SqlServer")]
    public class LedgerReportTests
    {
        public LedgerReportTests(SqlServerFixture server)
        {
            // The tbl_Sarfasl rows below replace whatever the opened company held, so each group
            // total here comes only from this chart.
            Company.Open(server);
            // Both level-2 accounts name their group in Code_Parent_Sarfasl, and the level-1 rows
            // leave it empty.
            Company.Exec(@"delete from tbl_Sarfasl; insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'دارایی های جاری',N'11',1,N'',0,N'بدهکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'موجودی نقد',N'1101',2,N'11',0,N'بدهکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'حقوق صاحبان سهام',N'31',1,N'',0,N'بستانکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'سرمایه',N'3101',2,N'31',0,N'بستانکار')");
            // The opening voucher balances 1000 debit on 110101 against 1000 credit on 310101, so
            // both groups start with an opening amount.
            Voucher(1, "Eftetahye", "1405/01/01", ("110101", "صندوق مرکزی", 1000, 0), ("310101", "سرمایه ثبت شده", 0, 1000));
            // The ordinary voucher moves 300 inside group 11, from 110101 to 110102, so group 11
            // gets period turnover on both sides while group 31 gets none.
            Voucher(2, "Omomy", "1405/02/10", ("110102", "تنخواه", 300, 0), ("110101", "صندوق مرکزی", 0, 300));
        }

        /// <summary>
        /// Writes one tbl_S1 header whose ID and number are both `number`, with `kind` in Type_ES1
        /// and the sum of the lines' debits in J_S1 (1000 for the opening voucher). It then writes
        /// one tbl_S2 row per line. The line's code is cut to its first four characters for the
        /// Code_HsKt_S2 column and its first two for Code_HsGt_S2 (110102 gives 1101 and 11). Every
        /// line code must therefore be at least four characters long, or Substring throws. Fiscal
        /// year 1 and user 1 are fixed.
        /// </summary>
        private static void Voucher(long number, string kind, string date, params (string Moein, string Name, decimal Debit, decimal Credit)[] lines)
        {
            Company.Exec(@"insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users)
                           values(@p0,@p0,@p1,N'',N'Dasti',@p2,N'موقت',@p3,1,1)", number, date, kind, lines.Sum(l => l.Debit));
            foreach (var line in lines)
                Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Code_HsGt_S2,Name_tbl_Self_Hesab_S2,Desc_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                               values(@p0,@p1,@p2,@p3,@p4,N'tbl_Sarfasl',N'',@p5,@p6,1)", number, line.Moein, line.Name, line.Moein.Substring(0, 4), line.Moein.Substring(0, 2), line.Debit, line.Credit);
        }

        /// <summary>
        /// Returns one string per row whose code cell (column name plus suffix) equals `code`, and
        /// an empty array when no row matches. Each of the eight amount cells goes through
        /// double.Parse and back to a string in the current culture, so a cell holding 1000.0000
        /// reads as 1000. A row whose code cell is null throws.
        /// </summary>
        private static string[] Row(DataGridView grid, string code, string suffix) =>
            grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Code_Hesab_Sarfasl" + suffix].Value.ToString() == code)
                .Select(r => string.Join(" ", new[] { "Bed_Aval", "Bes_Aval", "Bed_Tey_Dore", "Bes_Tey_Dore", "Bed_Ta_Konon", "Bes_Ta_Konon", "Bed_Mnd", "Bes_Mnd" }
                    .Select(c => double.Parse(r.Cells[c + suffix].Value.ToString()).ToString()))).ToArray();

        [Fact]
        public void The_group_balance_shows_opening_turnover_and_balance_and_a_group_opens_its_koll_accounts()
        {
            // Every test builds its own form, so no grid state carries over between tests.
            using (var form = new frmSoldalin())
            {
                // An empty list means the form showed no message box while loading.
                Assert.Empty(Company.Show(form));
                var groups = form.Control<DataGridView>("dgGroup");
                Assert.Equal(2, groups.Rows.Count);
                // Group 11 traced column by column: Bed_Aval 1000 from the opening voucher,
                // Bed_Tey_Dore and Bes_Tey_Dore 300 each from voucher 2, Bed_Ta_Konon 1000 + 300 =
                // 1300, Bes_Ta_Konon 300, and Bed_Mnd 1300 − 300 = 1000.
                Assert.Equal(new[] { "1000 0 300 300 1300 300 1000 0" }, Row(groups, "11", "_dgGroup"));
                // Group 31 has only the opening credit of 1000, so its period columns are 0 and
                // its balance stays on the credit side.
                Assert.Equal(new[] { "0 1000 0 0 0 1000 0 1000" }, Row(groups, "31", "_dgGroup"));
                // Bed_Mnd over the groups is 1000 + 0 and Bes_Mnd is 0 + 1000, so both totals read
                // 1,000, shown with a thousands separator.
                Assert.Equal("1,000", form.Control<Control>("txtBed_Mnd_Group").Text);
                Assert.Equal("1,000", form.Control<Control>("txtBes_Mnd_Group").Text);

                // The current cell is moved to group 11's code cell first, as a user's click would
                // do, and the double-click event is then raised on that same cell.
                groups.CurrentCell = groups.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Code_Hesab_Sarfasl_dgGroup"].Value.ToString() == "11").Cells["Code_Hesab_Sarfasl_dgGroup"];
                // OnCellDoubleClick is protected, so reflection raises it. Dialogs.Answer collects
                // any box texts, and an empty result means the drill-down showed none.
                Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(groups, new object[] { new DataGridViewCellEventArgs(groups.CurrentCell.ColumnIndex, groups.CurrentCell.RowIndex) })));
                var koll = form.Control<DataGridView>("dgKoll");
                // Group 11 has the single level-2 account 1101, so exactly one row opens.
                Assert.Equal(1, koll.Rows.Count);
                // 1101 carries every line of group 11, so its eight figures repeat the group's.
                Assert.Equal(new[] { "1000 0 300 300 1300 300 1000 0" }, Row(koll, "1101", "_dgKoll"));
                Assert.Equal("موجودی نقد", koll.Rows[0].Cells["Name_Hesab_Sarfasl_dgKoll"].Value);
            }
        }

        /// <summary>
        /// Same steps as the drill-down above, for any grid and column. First throws when no row
        /// holds `code`.
        /// </summary>
        private static void DoubleClick(DataGridView grid, string column, string code)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == code).Cells[column];
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex) })));
        }

        [Fact]
        public void Choosing_another_koll_account_after_a_moein_account_leaves_the_moein_account_out_of_the_voucher_list()
        {
            using (var form = new frmSoldalin())
            {
                Company.Show(form);
                var tabs = form.Control<TabControl>("tabControl2");
                // Each tab change is wrapped in Dialogs.Answer and must show no box.
                Assert.Empty(Dialogs.Answer(() => tabs.SelectedIndex = 1));
                DoubleClick(form.Control<DataGridView>("dgKoll"), "Code_Hesab_Sarfasl_dgKoll", "1101");
                // A moein account (110101) is chosen under 1101 before another koll account is
                // picked, so the order of these steps is what the test checks.
                DoubleClick(form.Control<DataGridView>("dgMoein"), "Code_Hesab_Sarfasl_dgMoein", "110101");
                Assert.Empty(Dialogs.Answer(() => tabs.SelectedIndex = 1));
                DoubleClick(form.Control<DataGridView>("dgKoll"), "Code_Hesab_Sarfasl_dgKoll", "3101");
                Assert.Empty(Dialogs.Answer(() => tabs.SelectedIndex = 4));
                // koll 3101 is chosen and no moein or tafsil account: 110101's two lines (1000 debit, 300 credit) are no longer listed
                Assert.Equal(0, form.Control<DataGridView>("dgSanad").Rows.Count);
            }
        }

        [Fact]
        public void Unticking_the_opening_voucher_leaves_its_amounts_out_of_the_balance()
        {
            using (var form = new frmSoldalin())
            {
                Company.Show(form);
                // Unticking the box makes the form recompute its grids, and the recompute must
                // show no box.
                Assert.Empty(Dialogs.Answer(() => form.Control<CheckBox>("chkEftetahye").Checked = false));
                var groups = form.Control<DataGridView>("dgGroup");
                // Without the opening voucher, group 11 keeps only voucher 2's 300 on each side,
                // so Bed_Ta_Konon is 300 and Bed_Mnd is 300 − 300 = 0.
                Assert.Equal(new[] { "0 0 300 300 300 300 0 0" }, Row(groups, "11", "_dgGroup"));
                // Group 31's only line was in the opening voucher, so its row is gone rather than
                // showing zeros.
                Assert.Empty(Row(groups, "31", "_dgGroup"));
                Assert.Equal("0", form.Control<Control>("txtBed_Mnd_Group").Text);
            }
        }
    }
}
