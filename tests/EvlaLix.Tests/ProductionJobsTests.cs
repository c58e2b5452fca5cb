using System.Data;
using System.Windows.Forms;
using EvlaLix.Forosh_Bzy;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Production and marketing jobs as frmMain opens them: shortfall/extra documents, a formula
    /// made on its screen and sent, overheads, outsourcing sends, commissions and sales targets.
    /// </summary>
    [Collection("SqlServer")]
    public class ProductionJobsTests
    {
        public ProductionJobsTests(SqlServerFixture server) => Company.Open(server);

        private static void Chart(string code, string name) =>
            Company.Exec("insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl) select @p0,@p1 where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p1)", name, code);

        [Fact]
        public void A_marketers_commission_is_computed_on_his_invoices_and_saved_with_its_voucher()
        {
            Chart("210209", "پورسانت پرداختنی بازاریابان");
            Chart("610105", "هزینه پورسانت");
            Company.Exec("update tbl_Settings set Cd_Moen_Pors_F_D=N'610105',Cd_Tafsl_Pors_F_D=N'',Name_tbl_Hesab_Pors_F_D=N'tbl_Sarfasl',ID_tbl_Hesab_Pors_F_D=2");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا بازاریاب',1001),(N'مشتری',1002)");
            Company.Exec("insert into tbl_Bzy(ID_tbl_TarafHesab,State,State_Pors) values(1,1,1)");
            // 2% of each invoice, from the first rial
            Company.Exec(@"insert into tbl_Porsant(NuPorsant,NaPorsant,Dt1Porsant,Dt2Porsant,TypeFactor,TypeMohasebe_TedMbg_KalaForosh,TypeMohasebe_DarsadMbg_Porsant,TypeMohasebe_SadePelekani_Porsant,TypeMohasebe_TedMbg_FactorForosh)
                           values(1,N'دو درصد',N'1405/01/01',N'1405/12/29',1,1,2,1,1)");
            Company.Exec("insert into tbl_Aglm_Porsant(ID_tbl_Porsant,Az,Ta,Mg) values(1,0,1000000000000,2)");
            Company.Exec("insert into tbl_SetMoh_Porsant_Bazaryab(NuSetMoh_Porsant_Bazaryab,DtSetMoh_Porsant_Bazaryab,ID_tbl_Porsant,ID_tbl_Bzy) values(1,N'1405/01/01',1,1)");
            Company.Exec("insert into tbl_FF(Type_tbl_F,N_F,ID_tbl_TarafHesab,ID_tbl_Bzy,J_F,BG_F,Dt_F,ID_tbl_SalMaly,ID_tbl_Users) values(N'tbl_FF',1,2,1,1000000,0,N'1405/02/01',1,1)");
            using (var form = new frmPorsantBzy("Moh_Porsant"))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnMoh_Porsant"));
                Assert.Equal("20000", form.Control<Label>("Lbl_Mbg_Porsant_tbl_FF").Text);
                Assert.Equal(new[] { "محاسبه پورسانت با موفقیت ثبت گردید" }, form.Press("btnSave_Moh_Porsant"));
                Assert.Equal(1, form.Control<ComboBox>("cmbOld_Moh_Porsant").Items.Count);
            }
            Assert.Equal(new object[] { 1L, 20000m }, Company.Read("select ID_tbl_Bzy,Mbg_Porsant_tbl_FF from tbl_Bzy_Moh_Porsant").Rows[0].ItemArray);
            DataTable voucher = Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Moh_Porsant) order by Code_HsMt_S2");
            Assert.Equal(new object[] { "210209", 0m, 20000m }, voucher.Rows[0].ItemArray);
            Assert.Equal(new object[] { "610105", 20000m, 0m }, voucher.Rows[1].ItemArray);
        }
    }
}
