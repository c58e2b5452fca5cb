/*
 * Runs the treasury forms against a live SQL Server company. Each fact seeds rows directly with
 * SQL, then either shows a form and reads its grid or calls the stored-procedure search that the
 * cheque form uses. Turnover comes from vouchers written by Voucher into tbl_S1 and tbl_S2, so
 * each debit, credit and balance column the forms list can be traced back to those rows. Cells
 * renders decimals with no fraction digits and everything else as a string, so database values and
 * grid values are compared in the same text form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>Cash boxes (frmSandog), bank accounts (frmBank_Shobe_Hesab) and paid cheques (frmChek) as frmMain opens them.</summary>
    [Collection("SqlServer")]
    public class TreasuryTests
    {
        /// <summary>
        /// Every fact opens the company on the collection's shared server, and xUnit runs the facts
        /// of one collection one at a time, so they never touch that company at the same time.
        /// </summary>
        public TreasuryTests(SqlServerFixture server)
        {
            Company.Open(server);
        }

        /// <summary>A voucher of the year with one line naming the cash box or bank account.</summary>
        private static void Voucher(long id, string kind, string table, long account, decimal debit, decimal credit)
        {
            // Header and line share the same id, and @p0 fills both the id and the number, so the
            // voucher number equals its id; both rows are placed in fiscal year 1.
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values(@p0,@p0,N'1405/01/15',@p1,N'موقت',1)", id, kind);
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                           values(@p0,@p1,@p2,@p3,@p4,1)", id, table, account, debit, credit);
        }

        /// <summary>A control of the form by its field, for the controls that sit on tab pages.</summary>
        private static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);

        /// <summary>The row of the table the grid shows.</summary>
        private static object[] Cells(DataGridView grid, int row, params string[] columns) =>
            Cells((DataTable)grid.DataSource, row, columns);

        /// <summary>
        /// Decimals are formatted with "0", so 1500000.00 reads 1500000, and other values go
        /// through Convert.ToString, which turns DBNull into an empty string.
        /// </summary>
        private static object[] Cells(DataTable table, int row, params string[] columns) =>
            Array.ConvertAll(columns, column => table.Rows[row][column] is decimal amount ? amount.ToString("0") : (object)Convert.ToString(table.Rows[row][column]));

        [Fact]
        public void A_cash_box_is_saved_and_listed_with_its_turnover_and_balance()
        {
            using (var form = new frmSandog(0))
            {
                Assert.Empty(Company.Show(form));
                // With no boxes yet, the new form already shows the first detail code under the
                // cash-box account 110103.
                Assert.Equal("110103001", form.Control<Control>("txtCode_Hesab_Sarfasl_Tafsil_Sandog").Text);
                form.Type("txtName_Sandog", "صندوق فروشگاه");
                form.Type("txtMojodi_AvalDore_Sandog", "1500000");
                Assert.Empty(form.Press("btnSave"));
                var grid = form.Control<DataGridView>("dgSandog");
                Assert.Equal(1, ((DataTable)grid.DataSource).Rows.Count);
                // With no vouchers, the grid shows the opening amount while both turnover columns
                // and the balance stay 0; the balance comes only from vouchers.
                Assert.Equal(new object[] { "110103001", "صندوق فروشگاه", "1500000", "0", "0", "0" },
                    Cells(grid, 0, "Code_Hesab_Sarfasl_Tafsil_Sandog", "Name_Sandog", "Aval_Mnd", "J_D_To_Sndg", "J_P_Frm_Sndg", "Mnd"));
            }
            DataTable box = Company.Read("select ID_tbl_Sandog,Name_Sandog,Code_Hesab_Sarfasl_Moein_Sandog,Aval_Mnd from tbl_Sandog");
            // The ID column is an int and Aval_Mnd a decimal, hence 1 and 1500000m; the stored
            // Moein code is the first six digits of the detail code.
            Assert.Equal(new object[] { 1, "صندوق فروشگاه", "110103", 1500000m }, box.Rows[0].ItemArray);

            // the opening voucher carries the opening balance; a receipt and a payment move the box
            Voucher(1, "Eftetahye", "tbl_Sandog", 1, 1500000, 0);
            Voucher(2, "Omomy", "tbl_Sandog", 1, 400000, 0);
            Voucher(3, "Omomy", "tbl_Sandog", 1, 0, 250000);
            using (var form = new frmSandog(0))
            {
                Assert.Empty(Company.Show(form));
                // Turnover leaves out the opening (Eftetahye) voucher, giving 400000 received and
                // 250000 paid, while the balance takes every voucher: 1500000 + 400000 − 250000 =
                // 1650000.
                Assert.Equal(new object[] { "400000", "250000", "1650000" },
                    Cells(form.Control<DataGridView>("dgSandog"), 0, "J_D_To_Sndg", "J_P_Frm_Sndg", "Mnd"));
            }
        }

        [Fact]
        public void A_bank_account_is_listed_with_its_turnover_outside_the_opening_voucher()
        {
            // The account is inserted directly, with an opening amount of 2000000 and the detail
            // code 110104001 that the list shows.
            Company.Exec(@"insert into tbl_Hesab(ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_TypeHesab,Date_Hesab,Number_Hesab,NameSaheb_Hesab,Alw_To_Mnus,
                           is_Kartkhan_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Aval_Mnd,State,ID_tbl_Users)
                           values(1,1,1,N'1405/01/01',N'نامشخص-نامشخص-نامشخص-7788',N'شرکت',0,0,N'110104001',2000000,1,1)");
            Voucher(1, "Eftetahye", "tbl_Hesab", 1, 2000000, 0);
            // A credit larger than what the account holds drives the balance below zero: 2000000 −
            // 2300000 = −300000.
            Voucher(2, "Omomy", "tbl_Hesab", 1, 0, 2300000);
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
            {
                Assert.Empty(Company.Show(form));
                // the user opens the account tab (Mono's TabControl raises no SelectedIndexChanged before it is painted)
                Field<TabControl>(form, "tabControl2").SelectedIndex = 3;
                // The handler is invoked through reflection with a null sender; Dialogs.Answer
                // collects the texts of any message boxes it raises, and an empty list means the
                // tab loaded without any.
                Assert.Empty(Dialogs.Answer(() => form.GetType().GetMethod("tabControl2_SelectedIndexChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, EventArgs.Empty })));
                var accounts = Field<DataTable>(form, "dtHesab");
                Assert.Equal(1, accounts.Rows.Count);
                // The opening amount is on the debit side, so its type column shows the debit
                // label, and the turnover columns leave out the opening voucher (0 debit, 2300000
                // credit); Username is the creating user 1.
                Assert.Equal(new object[] { "110104001", "2000000", "بدهکار", "0", "2300000", "-300000", "admin" },
                    Cells(accounts, 0, "Code_Hesab_Sarfasl_Tafsil_Hesab", "Aval_Mnd", "Aval_Type_Mnd", "J_D_To_Hesab", "J_P_Frm_Hesab", "Mnd", "Username"));
            }
        }

        [Fact]
        public void The_paid_cheque_list_keeps_only_the_cheques_in_the_chosen_state()
        {
            // A bare account row is enough for the search to return Number_Hesab.
            Company.Exec("insert into tbl_Hesab(Number_Hesab,Aval_Mnd,State) values(N'1-1-1-7788',0,1)");
            // One cheque book runs from 100 to 101 with both leaves used, and cheque rows 1 and 2
            // below point at leaves 100 and 101.
            Company.Exec("insert into tbl_D_Ch(S_Shoro,S_Payan,N_Ch,Used_N_Ch,ID_tbl_Hesab) values(100,101,100,1,1),(100,101,101,1,1)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'پخش البرز',1001)");
            Company.Exec("insert into tbl_PA(ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Date_PA,ID_tbl_SalMaly,ID_tbl_Users) values(1,2,N'Typ_PA_TarafHesab',N'1405/01/20',1,1)");
            // Both paid cheques go to party 2 under payment document 1: 700000 on leaf 100 and
            // 900000 on leaf 101.
            Company.Exec(@"insert into tbl_P_Ch(ID_tbl_TarafHesab,M_P_Ch,Dt_S_P_Ch,ID_tbl_D_Ch,ID_tbl_PA,ID_tbl_SalMaly,ID_tbl_Users)
                           values(2,700000,N'1405/02/01',1,1,1,1),(2,900000,N'1405/03/01',2,1,1,1)");
            // Cheque 1 has only a not-cashed state row, while cheque 2 has a not-cashed row
            // followed by a cashed one; the single row expected below shows cheque 2 is dropped
            // although one of its state rows matches the filter.
            Company.Exec(@"insert into tbl_V_P_Ch(ID_tbl_P_Ch,rdoEnglish_V_P_Ch,rdoPersian_V_P_Ch) values(1,N'rdoPas_Nashode',N'پاس نشده'),
                           (2,N'rdoPas_Nashode',N'پاس نشده'),(2,N'rdoPas_Shode',N'پاس شده')");
            // frmChek's search with "not cashed" chosen and sorted by cheque number (btnSearch_Pardakht_Check)
            DataTable cheques = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Search_Pardakht_Check", 0, 1,
                "AND(rdoEnglish_V_P_Ch=N'rdoPas_Nashode')order by N_Ch", "frmChek");
            Assert.Equal(1, cheques.Rows.Count);
            DataRow cheque = cheques.Rows[0];
            Assert.Equal(new object[] { "100", "1-1-1-7788", "پخش البرز", "پاس نشده" },
                new object[] { cheque["N_Ch"].ToString(), cheque["Number_Hesab"], cheque["Name_TarafHesab"], cheque["L_rdoPersian_V_P_Ch"] });
            // J_F must equal cheque 1's M_P_Ch of 700000; Convert.ToDecimal accepts whichever
            // numeric type the procedure returns.
            Assert.Equal(700000m, Convert.ToDecimal(cheque["J_F"]));
        }
    }
}
