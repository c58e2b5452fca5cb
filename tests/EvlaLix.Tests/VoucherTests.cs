/*
 * Each test fills frmSanad's DGS2 grid line by line and checks the saved tbl_S1 header and tbl_S2
 * lines. Accounts are written straight into a line's code and name cells instead of going through
 * the picker. Amounts are typed through a real cell edit, so the grid's CellEndEdit logic runs.
 * The constructor gives each test a small chart of accounts: group 11, its child 1101, and the
 * leaves 110101 and 110102.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>frmSanad as frmMain opens it (new frmSanad(0, "", "")): a voucher typed line by line into DGS2 and saved.</summary>
    [Collection("SqlServer")]
    public class VoucherTests
    {
        public VoucherTests(SqlServerFixture server)
        {
            Company.Open(server);
            // The splash reads the version lock's sub-systems before frmMain; a fresh company holds none.
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // The chart is emptied first, then rebuilt with Code_Parent_Sarfasl linking each
            // level: 11 → 1101 → 110101 and 110102.
            Company.Exec(@"delete from tbl_Sarfasl; insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'دارایی های جاری',N'11',1,N'',0,N'بدهکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'موجودی نقد',N'1101',2,N'11',0,N'بدهکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'صندوق مرکزی',N'110101',3,N'1101',0,N'بدهکار');
                           insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl) values(N'تنخواه',N'110102',3,N'1101',0,N'بدهکار')");
        }

        /// <summary>
        /// DGS2 is a container whose first child control is the grid of voucher lines.
        /// </summary>
        private static DataGridView Lines(frmSanad form) => (DataGridView)form.Control<Control>("DGS2").Controls[0];

        /// <summary>The account as the Moein picker (frmSearch_Select_Moein) hands it back into the line's read-only code and name cells.</summary>
        private static void PickAccount(frmSanad form, int row, string code, string name)
        {
            Lines(form).Rows[row].Cells["Code_HsMt_S2"].Value = code;
            Lines(form).Rows[row].Cells["Name_HsMt_S2"].Value = name;
        }

        /// <summary>Types the text into a cell of DGS2's row as a user does: the cell is edited and left, so the grid's CellEndEdit runs.</summary>
        private static List<string> TypeCell(frmSanad form, int row, string column, string text) => Dialogs.Answer(() =>
        {
            // BeginEdit(true) opens the cell's editor with its text selected. Setting the editor's
            // text and calling EndEdit commits the value and raises CellEndEdit. Dialogs.Answer
            // gathers any message boxes shown along the way.
            DataGridView grid = Lines(form);
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        });

        [Fact]
        public void Two_balanced_lines_are_saved_as_a_voucher_with_its_header_and_lines()
        {
            using (var form = new frmSanad(0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                // The number the form proposes is read before saving, to check that tbl_S1 stores
                // the same number.
                string number = form.Control<Control>("cmbNumber_S1").Text;
                form.Type("txtDesc_S1", "تنخواه آذر");
                PickAccount(form, 0, "110102", "تنخواه");
                Assert.Empty(TypeCell(form, 0, "Bedehkar_S2", "2500000"));
                // The added line takes the balancing credit of 2,500,000, so only its account is
                // still needed.
                Assert.Empty(form.Press("btnAdd_Row"));
                PickAccount(form, 1, "110101", "صندوق مرکزی");
                // LDiffrence shows "0" once the debits and credits are equal.
                Assert.Equal("0", form.Control<Control>("LDiffrence").Text);
                Assert.Equal(new[] { ".سند ثبت گردید" }, form.Press("btnSave"));
                Assert.Equal(number, Company.Read("select Number_S1 from tbl_S1").Rows[0][0].ToString());
            }
            var voucher = Company.Read("select Vazyat_S1,J_S1,Desc_S1,ID_tbl_SalMaly,Type_ES1 from tbl_S1");
            Assert.Single(voucher.Rows);
            Assert.Equal(new object[] { "موقت", 2500000d, "تنخواه آذر", 1L, "Omomy" }, Array.ConvertAll(voucher.Rows[0].ItemArray, Plain));
            var lines = Company.Read("select Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Code_HsGt_S2,Name_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 order by Bedehkar_S2 desc");
            // The test set only the account code 110102. The form filled in its parent codes 1101
            // and 11 from the chart.
            Assert.Equal(new object[] { "110102", "تنخواه", "1101", "11", "tbl_Sarfasl", 2500000d, 0d }, Array.ConvertAll(lines.Rows[0].ItemArray, Plain));
            Assert.Equal(new object[] { "110101", "صندوق مرکزی", "1101", "11", "tbl_Sarfasl", 0d, 2500000d }, Array.ConvertAll(lines.Rows[1].ItemArray, Plain));
        }

        [Fact]
        public void Going_up_from_a_line_that_holds_an_amount_but_no_account_yet_keeps_the_line()
        {
            using (var form = new frmSanad(0, "", ""))
            {
                Company.Show(form);
                Assert.Empty(TypeCell(form, 0, "Bedehkar_S2", "2500000"));
                // the added line takes the balancing credit of 2,500,000; no account is picked yet
                Assert.Empty(form.Press("btnAdd_Row"));
                Assert.Equal(1, Lines(form).CurrentCell.RowIndex);
                Control grid = form.Control<Control>("DGS2");
                Assert.Empty(Dialogs.Answer(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Up) })));
                Assert.Equal(2, Lines(form).Rows.Count);
                // The cell holds the amount with thousands separators ("2,500,000"), which are
                // removed before parsing.
                Assert.Equal(2500000d, double.Parse(Lines(form).Rows[1].Cells["Bestankar_S2"].Value.ToString().Replace(",", "")));
                Assert.Equal("0", form.Control<Control>("LDiffrence").Text);
            }
        }

        [Fact]
        public void A_voucher_whose_debits_and_credits_differ_is_refused_and_nothing_is_written()
        {
            using (var form = new frmSanad(0, "", ""))
            {
                Company.Show(form);
                PickAccount(form, 0, "110102", "تنخواه");
                TypeCell(form, 0, "Bedehkar_S2", "100");
                form.Press("btnAdd_Row");
                PickAccount(form, 1, "110101", "صندوق مرکزی");
                Assert.Empty(TypeCell(form, 1, "Bestankar_S2", "90"));
                Assert.Equal("10بس", form.Control<Control>("LDiffrence").Text);
                Assert.Equal(new[] { ".سند تراز نمی باشد" }, form.Press("btnSave"));
            }
            // The refused save writes neither a header nor any lines.
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S2").Rows.Count);
        }

        [Fact]
        public void Combining_a_voucher_whose_line_fails_to_copy_leaves_no_part_of_the_combined_voucher()
        {
            // a voucher of user 1 whose second line holds a koll code of two characters, too short for the combined line's Substring(0, 4)
            Company.Exec(@"insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_S1,Type_ES1,Vazyat_S1,J_S1,ID_tbl_SalMaly,ID_tbl_Users) values(1,1,N'1405/02/10',N'',N'عمومی',N'Omomy',N'موقت',500,1,1);
                           insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Code_HsGt_S2,Name_tbl_Self_Hesab_S2,Desc_S2,Bedehkar_S2,Bestankar_S2,Created_By_Tb_N_S2,ID_tbl_SalMaly) values(1,N'110102',N'تنخواه',N'1101',N'11',N'tbl_Sarfasl',N'',500,0,N'tbl_S1',1);
                           insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_HsMt_S2,Code_HsKt_S2,Code_HsGt_S2,Name_tbl_Self_Hesab_S2,Desc_S2,Bedehkar_S2,Bestankar_S2,Created_By_Tb_N_S2,ID_tbl_SalMaly) values(1,N'110101',N'صندوق مرکزی',N'11',N'11',N'tbl_Sarfasl',N'',0,500,N'tbl_S1',1)");
            using (var form = new frmCombination_Sanad())
            {
                Assert.Empty(Company.Show(form));
                // chkUser is checked so that the source voucher, which belongs to user 1, is
                // included.
                form.Control<CheckBox>("chkUser").Checked = true;
                Assert.DoesNotContain(".ترکیب اسناد با موفقیت انجام شد", form.Press("btnSave"));
            }
            // only the source voucher and its two lines: the combined header and its first line are gone with the failed line
            Assert.Equal(1, Company.Read("select * from tbl_S1").Rows.Count);
            // The source voucher and its two lines remain. Nothing the combination wrote is left
            // in either table.
            Assert.Equal(2, Company.Read("select * from tbl_S2").Rows.Count);
        }

        /// <summary>
        /// SQL decimal columns come back as decimal and ID columns as int or long. Converting them
        /// to double and long lets one literal match either form: for example, decimal 2500000
        /// becomes 2500000d, and int 1 becomes 1L.
        /// </summary>
        private static object Plain(object value) => value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value;
    }
}
