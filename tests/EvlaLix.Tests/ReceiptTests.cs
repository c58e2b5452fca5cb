/*
 * Drives the receipt and payment forms against a SQL Server database and reads back what a save
 * writes. The constructor seeds three chart accounts, one cash box with an opening amount and one
 * party. PickParty and CashToSupplier type what a user would enter. The tests cover four cases: a
 * saved receipt and a saved payment, each with a two-line voucher; a receipt refused for lacking a
 * party; a receipt locked once an opening voucher is issued and the save permission is removed;
 * and a payment refused at save because a closing voucher appeared after the form opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The receipt (frmDaryaft) and the payment (frmPardakht) as frmMain opens them from its toolbar
    /// (toolbtnRasid_D / toolbtnRasid_P: new frmDaryaft(0, 0, "", ""), new frmPardakht(0, 0, "", "")):
    /// cash taken into or paid out of the cash box, saved with its voucher.
    /// </summary>
    [Collection("SqlServer")]
    public class ReceiptTests
    {
        /// <summary>
        /// The cash box points at ledger 110103 and detail 110103001, the codes its voucher lines
        /// later carry. It is the first box, with id 1, which the saved receipt and payment both
        /// reference.
        /// </summary>
        public ReceiptTests(SqlServerFixture server)
        {
            Company.Open(server);
            Account("110103", "صندوق");
            Account("110301", "حساب های دریافتنی تجاری");
            Account("210101", "حساب های پرداختنی تجاری");
            Company.Exec(@"insert into tbl_Sandog(Name_Sandog,Alw_To_Mnus,Code_Hesab_Sarfasl_Moein_Sandog,Code_Hesab_Sarfasl_Tafsil_Sandog,Aval_Mnd,State,ID_tbl_Users)
                values(N'صندوق فروشگاه',0,N'110103',N'110103001',5000000,1,1)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
        }

        /// <summary>
        /// These rows set Tafsir_Pazir to 1. Every other column is filled the same way as for the
        /// purchase tests' accounts, including a parent code made of the first four digits.
        /// </summary>
        private static void Account(string code, string name) =>
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                values(@p0,@p1,3,@p2,1,N'بدهکار')", name, code, code.Substring(0, 4));

        /// <summary>The party as the account picker (frmSearch_Select_Tafsil1) hands it back into the party fields.</summary>
        private static void PickParty(Form form)
        {
            // Typing the name, code and id fills the same three party fields the picker fills. The
            // id 2 is what the saved rows then carry.
            form.Type("cmbTarafHesab", "بازرگانی نوین");
            form.Type("txtCode_TarafHesab", "1001");
            form.Type("txtID_tbl_TarafHesab", "2");
        }

        /// <summary>2,000,000 to the supplier from the cash box, typed on the payment screen on 1405/02/20.</summary>
        private static List<string> CashToSupplier(frmPardakht form)
        {
            // Choosing payment type index 1 can raise dialogs, so their texts are collected. Texts
            // raised by typing the amount are added to the same list, and the callers expect it to
            // stay empty.
            var texts = Dialogs.Answer(() => form.Control<ComboBox>("cmbType_Pardakht").SelectedIndex = 1);
            form.Type("cmbTaraf_Hesab", "بازرگانی نوین");
            form.Type("txtCode_TarafHesab", "1001");
            form.Type("txtID_tbl_TarafHesab", "2");
            form.Type("txtDate_PA", "1405/02/20");
            form.Type("TDate_Pardakht_Be_Sandog", "1405/02/20");
            texts.AddRange(Dialogs.Answer(() => form.Type("T_Mablag_From_S", "2000000")));
            return texts;
        }

        /// <summary>
        /// Same conversion as in the purchase tests: decimal becomes double, and int and long both
        /// become long, so rows compare with typed literals.
        /// </summary>
        private static object[] Plain(DataRow row) => Array.ConvertAll(row.ItemArray, value =>
            value is decimal number ? (object)(double)number : value is int || value is long ? (object)Convert.ToInt64(value) : value);

        [Fact]
        public void Cash_received_from_a_customer_into_the_cash_box_is_saved_with_its_voucher()
        {
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                // The form opens with the only cash box already selected.
                Assert.Equal("صندوق فروشگاه", form.Control<ComboBox>("cmbSandog").Text);
                PickParty(form);
                form.Type("txtDate_DA", "1405/02/15");
                form.Type("TDate_Daryaft_Be_Sandog", "1405/02/15");
                // Typing the amount raises no dialog and updates the total, which is shown with
                // thousands separators.
                Assert.Empty(Dialogs.Answer(() => form.Type("T_Mablag_to_S", "3000000")));
                Assert.Equal("3,000,000", form.Control<Control>("T_J_DA").Text);
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(" برگه دریافت به شماره 1 ذخیره گردید.", form.Control<Label>("LState").Text);
            }
            DataTable receipt = Company.Read("select ID_tbl_DA,ID_tbl_TarafHesab,Typ_DA,Code_HsMt_S2_DA,Dt_DA,ID_tbl_Sandog,M_to_S,J_DA_Ch,J_DA,C_B_frm,ID_tbl_SalMaly from tbl_DA");
            Assert.Single(receipt.Rows);
            // Kind Typ_DA_MSH, posted against the receivable account 110301. The 3,000,000 in cash
            // plus 0 in cheques makes the 3,000,000 total.
            Assert.Equal(new object[] { 1L, 2L, "Typ_DA_MSH", "110301", "1405/02/15", 1L, 3000000d, 0d, 3000000d, "BG_D", 1L }, Plain(receipt.Rows[0]));

            // the voucher: the cash box takes the money, the customer's receivable is credited
            DataTable voucher = Company.Read("select Number_S1,Date_S1,Type_ES1,Vazyat_S1,J_S1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_DA)");
            // The receipt's voucher is the only row in tbl_S1, yet it carries number 2.
            Assert.Single(Company.Read("select * from tbl_S1").Rows);
            Assert.Equal(new object[] { 2L, "1405/02/15", "Sayer", "موقت", 3000000d }, Plain(voucher.Rows[0]));
            DataTable entries = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,Created_By_Tb_N_S2,Created_By_Tb_I_S2
                from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_DA) order by ID_tbl_S2");
            Assert.Equal(2, entries.Rows.Count);
            // The cash box is debited under its ledger and detail codes, and the party is credited
            // under 110301 with its code 1001 as the detail. Both lines name tbl_DA row 1 as their
            // source.
            Assert.Equal(new object[] { "110103", "110103001", "tbl_Sandog", 1L, 3000000d, 0d, "tbl_DA", 1L }, Plain(entries.Rows[0]));
            Assert.Equal(new object[] { "110301", "1001", "tbl_TarafHesab", 2L, 0d, 3000000d, "tbl_DA", 1L }, Plain(entries.Rows[1]));
        }

        [Fact]
        public void A_receipt_without_a_party_is_refused_and_nothing_is_written()
        {
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Company.Show(form);
                form.Type("txtDate_DA", "1405/02/15");
                form.Type("TDate_Daryaft_Be_Sandog", "1405/02/15");
                form.Type("T_Mablag_to_S", "3000000");
                // With no party chosen, the save stops on its message and writes nothing to the
                // receipt or voucher tables.
                Assert.Equal(new[] { ".طرف حساب را انتخاب نمایید" }, form.Press("btnSave"));
            }
            Assert.Equal(0, Company.Read("select * from tbl_DA").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S1").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_S2").Rows.Count);
        }

        [Fact]
        public void A_receipt_in_the_issued_opening_voucher_stays_read_only_for_a_user_without_the_right_to_save()
        {
            using (var form = new frmDaryaft(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                PickParty(form);
                form.Type("txtDate_DA", "1405/02/15");
                form.Type("TDate_Daryaft_Be_Sandog", "1405/02/15");
                Assert.Empty(Dialogs.Answer(() => form.Type("T_Mablag_to_S", "3000000")));
                Assert.Empty(form.Press("btnSave"));
            }
            // the receipt is used in the opening operations, and the opening voucher is issued
            Company.Exec("update tbl_DA set Use_AvalD=1");
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values(1000,1,N'1405/01/01',N'Eftetahye',N'موقت',1)");
            DataTable permissions = ClassLayer.GlobalVars.dtPermissionUser;
            // The permission row is removed from the shared global table. Select(...)[0] throws if
            // no such row exists, so the permission has to be present beforehand.
            permissions.Rows.Remove(permissions.Select("UserPermission='itmDaryaft_Save_Edit'")[0]);
            // The form is opened with 1, the id of the receipt just saved. Both the save button
            // and the cheque grid come up disabled.
            using (var form = new frmDaryaft(1, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.False(form.Control<Button>("btnSave").Enabled);
                Assert.False(form.Control<Control>("DGChek").Enabled);
            }
        }

        [Fact]
        public void Cash_paid_to_a_supplier_from_the_cash_box_is_saved_with_its_voucher()
        {
            // the opening voucher puts the box's opening balance in it
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values(1,1,N'1405/01/01',N'Eftetahye',N'موقت',1)");
            // A 5,000,000 debit to cash box 1 in that opening voucher gives the box more than the
            // 2,000,000 paid out below.
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(1,N'110103',N'tbl_Sandog',1,5000000,0,1)");
            using (var form = new frmPardakht(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(CashToSupplier(form));
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(" برگه پرداخت به شماره 1 ذخیره گردید.", form.Control<Label>("LState").Text);
            }
            DataTable payment = Company.Read("select ID_tbl_PA,ID_tbl_TarafHesab,Typ_PA,Code_HsMt_S2_PA,Date_PA,ID_tbl_Sandog,M_Frm_S,J_PA,C_B_frm from tbl_PA");
            Assert.Single(payment.Rows);
            // Kind Typ_PA_TA, posted against the payable account 210101. The 2,000,000 taken from
            // the box is the whole total.
            Assert.Equal(new object[] { 1L, 2L, "Typ_PA_TA", "210101", "1405/02/20", 1L, 2000000d, 2000000d, "BG_P" }, Plain(payment.Rows[0]));

            // the voucher: the supplier's payable is debited, the cash box gives the money
            Assert.Equal(2, Company.Read("select * from tbl_S1").Rows.Count);
            // Next to the opening voucher, the payment adds one voucher of its own, numbered 2.
            DataTable voucher = Company.Read("select Number_S1,Type_ES1,J_S1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_PA)");
            Assert.Equal(new object[] { 2L, "Sayer", 2000000d }, Plain(voucher.Rows[0]));
            DataTable entries = Company.Read(@"select Code_HsMt_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2
                from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_PA) order by Bedehkar_S2 desc");
            // Sorted by debit, the supplier's 2,000,000 debit line comes first and the box's
            // matching credit second, each with its detail code.
            Assert.Equal(2, entries.Rows.Count);
            Assert.Equal(new object[] { "210101", "1001", "tbl_TarafHesab", 2L, 2000000d, 0d }, Plain(entries.Rows[0]));
            Assert.Equal(new object[] { "110103", "110103001", "tbl_Sandog", 1L, 0d, 2000000d }, Plain(entries.Rows[1]));
        }

        [Fact]
        public void A_payment_over_the_supplier_cash_credit_limit_is_refused_when_the_year_is_closed_meanwhile()
        {
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values(1,1,N'1405/01/01',N'Eftetahye',N'موقت',1)");
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(1,N'110103',N'tbl_Sandog',1,5000000,0,1)");
            // the supplier, with no balance, may be paid 1,000,000 in cash, not blocking: 2,000,000 is over it
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Ngd_TarafHesab=1000000,Jelogiri_Had_Etebar_TarafHesab=0 where ID_tbl_TarafHesab=2");
            using (var form = new frmPardakht(0, 0, "", ""))
            {
                Assert.Empty(Company.Show(form));
                // Typing the payment raises no dialog, so the credit limit is checked only on
                // save.
                Assert.Empty(CashToSupplier(form));
                // the year's closing voucher is issued in another window while the payment is typed
                Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,Vazyat_S1,ID_tbl_SalMaly) values(2,2,N'1405/12/29',N'Ekhtetamye',N'موقت',1)");
                // The save first asks about the credit limit (2,000,000 against 1,000,000) and is
                // answered with the yes caption. It then finds the closing voucher inserted after
                // the form opened and refuses.
                Assert.Equal(new[] { "مبلغ پرداخت از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", ".سال مالی بسته شده است" },
                    form.Press("btnSave", "بله"));
            }
            // Even after the warning is confirmed, the refusal leaves no payment row.
            Assert.Equal(0, Company.Read("select * from tbl_PA").Rows.Count);
        }
    }
}
