/*
 * Drives the sales and purchase pro-forma screens and their lists from start to finish against the
 * fixture's database, and asserts on the stored rows and on the dialog texts each press raises.
 * The constructor builds the company every test starts from. Fill and Quantity play the user's
 * typing into a form, and Number reads one value back. Each test opens its forms one after another
 * in using blocks, so a later form sees what an earlier one saved. The purchase test also posts a
 * sale between saving and converting its pro-forma, which checks that the pro-forma moved no
 * stock. Other tests cover the credit-limit question on conversion, an extra charge kept through a
 * failed save, and the purchase list's search inputs.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The sales and purchase pro-formas as frmMain (itmPish_Factor_Forosh, itmPish_Factor_Kharid)
    /// and their lists open them: saved, listed, reopened by id, edited, converted and deleted, on a
    /// new company with one good (five in the warehouse), one party and the domestic sales and purchase
    /// accounts set, the cost of goods posted with the invoice (so a conversion checks the stock).
    /// </summary>
    [Collection("SqlServer")]
    public class ProFormaJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one of them: chart
        /// accounts and settings, one warehouse, one unit, one good with five in stock and one
        /// party.
        /// </summary>
        public ProFormaJobsTests(SqlServerFixture server)
        {
            // Opens the company first, so every Exec below goes to it.
            Company.Open(server);
            // Each entry is a settings kind and an account code joined by a colon. The kind gives
            // the settings columns to fill and the code gives the account they point to.
            foreach (string kind in new[] { "F_D:610101", "Mal_F_D:210201", "AV_F_D:210202", "Tkh_F_D:610201", "Bah_F_D:710101", "Jayeze_F_D:710201", "Mal_Kh_D:110601", "AV_Kh_D:110602", "Tkh_Kh_D:610301" })
            {
                // For "F_D:610101", k[0] is "F_D" and k[1] is "610101".
                string[] k = kind.Split(':');
                // The account is added at level 3, with its parent taken as the code's first four
                // digits (610101 gets 6101). The where not exists guard skips a code the chart
                // already holds, so running this again adds no duplicate.
                Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                    select @p0,@p0,3,@p1,0,N'بدهکار' where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", k[1], k[1].Substring(0, 4));
                // The kind is spliced into the column names, so "F_D" sets Cd_Moen_F_D,
                // Name_tbl_Hesab_F_D and ID_tbl_Hesab_F_D. If the code were held more than once,
                // max would pick its newest chart row.
                Company.Exec("update tbl_Settings set Cd_Moen_" + k[0] + "=@p0,Name_tbl_Hesab_" + k[0] + "=N'tbl_Sarfasl',ID_tbl_Hesab_" + k[0]
                    + "=(select max(ID_tbl_Sarfasl) from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", k[1]);
            }
            // chkGenerate_And_Sanad_Baha_Kala 1 makes the invoice post the cost of goods, which is
            // why a conversion below checks the stock.
            Company.Exec("update tbl_Settings set chkGenerate_And_Sanad_Baha_Kala=1,chkMnd_Kala_From_Rasid_Havale=0");
            // The settings are read back into GlobalVars.dtSettings only after all the updates
            // above. A read placed earlier would hold the old values for every form the tests
            // open.
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            // The warehouse's ledger account, 110501, is the one the purchase voucher debits in
            // the purchase test.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            // Sale price 1,000,000, purchase price 800,000, D_Ma_Kala 9. The 9% turns 2 sold at
            // 1,000,000 into 2,180,000 and 4 bought at 800,000 into 3,488,000.
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Price_Kharid_Kala,Price_Forosh_Kala_Farei,Price_Kharid_Kala_Farei,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala,MO_Az_KH_Kala,Fo_Payn_Kh_No,Alw_To_Mnus)
                values(N'پیچ',101,N'1',1,1000000,800000,0,0,9,0,0,0,0,0)");
            // The good's unit row: unit 1 with a factor of 1.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,0,1)");
            // five in the warehouse, as a warehouse receipt row (no dated header) leaves them
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_F,Type_tbl_F,ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,Fi_Ba_Haz,Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,ID_tbl_SalMaly) values(1,N'tbl_EAnb_Up',1,1,1,5,600000,5,600000,3000000,1)");
            // The one party. Fill types this name and hands back code 1001 through the globals.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'بازرگانی نوین',1001)");
        }

        /// <summary>The good picked in the search list is refused before a party is chosen; then the party as the account picker hands it back, the good added, its quantity typed; Save with the party cleared is refused.</summary>
        private static void Fill(Form form, string quantity)
        {
            // The first row of the search grid is the one good the constructor made.
            var search = form.Control<DataGridView>("DGSearch");
            search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
            // Before a party is set, btnAdd answers with the party-needed message and adds no
            // line.
            Assert.Equal(new[] { ".طرف حساب فاکتور را مشخص نمایید" }, form.Press("btnAdd"));
            // The party's name, code and id go into the globals the account picker fills. This
            // happens before the combo's text is typed, in the order a real pick takes.
            GlobalVars.Global_Name_Hesab_Sarfasl = "بازرگانی نوین";
            GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
            GlobalVars.Global_ID_tbl = "2";
            form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
            // With the party set, the same press adds the good as the first line of DG and raises
            // no dialog.
            Assert.Empty(form.Press("btnAdd"));
            Quantity(form, quantity);
            // The party is cleared after the line is in, to show that Save checks the party itself
            // and not only btnAdd.
            form.Type("cmbTarafHesab_Factor", "");
            Assert.Equal(new[] { ".طرف حساب فاکتور را مشخص نمایید" }, form.Press("btnSave_Nesye"));
            // The party is restored, so the caller's own save finds one.
            form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
        }

        /// <summary>The user types the quantity (or another cell) of the first line and leaves the cell.</summary>
        private static void Quantity(Form form, string quantity, string column = "V_Asl")
        {
            // The default column V_Asl is the quantity. Callers pass another column name to type a
            // line discount.
            var lines = form.Control<DataGridView>("DG");
            lines.CurrentCell = lines.Rows[0].Cells[column];
            // Setting Value raises no CellEndEdit, so the protected OnCellEndEdit is then called
            // by reflection to run the form's handler, as leaving the cell would.
            lines.CurrentCell.Value = quantity;
            // Dialogs.Answer returns the texts of the dialogs raised during the call, and
            // Assert.Empty requires that the edit raised none.
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns[column].Index, 0) })));
        }

        /// <summary>
        /// Returns the first cell of the first row as a double. An empty result throws on Rows[0]
        /// and a NULL cell throws in the conversion, so a missing value fails the test instead of
        /// reading as zero.
        /// </summary>
        private static double Number(string query) => System.Convert.ToDouble(Company.Read(query).Rows[0][0]);

        /// <summary>
        /// One pro-forma is carried through its whole life. Each using block disposes its form
        /// before the next one opens, and each assert after a block reads what that form stored.
        /// </summary>
        [Fact]
        public void A_sales_pro_forma_is_saved_listed_reopened_edited_converted_and_deleted()
        {
            // Id 0 opens a new pro-forma. A saved id, as 1L below, reopens that one.
            using (var form = new frmPish_Factor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                // The first pro-forma of a new company is numbered 1.
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                Fill(form, "2");
                // Fill pressed only btnAdd and a refused Save, so no header is stored yet.
                Assert.Equal(0d, Number("select count(*) from tbl_PF"));
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("پیش فاکتور فروش ثبت گردید.", form.Control<Label>("LState").Text);
            }
            // 2 at 1,000,000 is 2,000,000, and 9% tax on top gives 2,180,000.
            Assert.Equal(2180000d, Number("select J_PF from tbl_PF where N_PF=1"));
            using (var list = new Factor_Forosh_List("Pish_Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                // The list's search returns the saved pro-forma as id 1.
                Assert.Equal("1", list.Control<DataGridView>("dgPForosh")["ID_tbl_PF", 0].Value.ToString());
            }
            using (var form = new frmPish_Factor_Forosh(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("بازرگانی نوین", form.Control<Control>("cmbTarafHesab_Factor").Text);
                // The reopened line keeps the saved quantity of 2.
                Assert.Equal(2d, double.Parse(form.Control<DataGridView>("DG")["V_Asl", 0].Value.ToString()));
                // The quantity is cut from 2 to 1 before the discount, which is what makes the
                // total 981,000.
                Quantity(form, "1");
                // a 10% line discount: 1 at 1,000,000 less 100,000 is 900,000, with 9% tax 981,000; kept by a second save
                Quantity(form, "10", "Takhfif_Radif_Darsad_Kala");
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("پیش فاکتور فروش ویرایش گردید.", form.Control<Label>("LState").Text);
                // After the first save, the 10% is stored on the pro-forma's own line.
                Assert.Equal(10d, Number("select D_T_Radf_K from tbl_F_Aglm where Type_tbl_F='tbl_PF'"));
                // A second save must keep the discount, so the total stays 981,000 instead of
                // going back to 1,090,000.
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal(981000d, Number("select J_PF from tbl_PF where N_PF=1"));
            }
            using (var form = new frmPish_Factor_Forosh(1L))
            {
                Assert.Empty(Company.Show(form));
                // The form reopened from the database shows the discount read back from its stored
                // line.
                Assert.Equal(10d, double.Parse(form.Control<DataGridView>("DG")["Takhfif_Radif_Darsad_Kala", 0].Value.ToString()));
                Assert.Empty(form.Press("btnConvert_To_Factor_Forosh"));
            }
            // Conversion leaves the pro-forma's own line at its quantity of 1.
            Assert.Equal(1d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_PF'"));
            // the invoice's line counts 5 in stock less 1 sold, the pro-forma's line left out
            Assert.Equal(4d, Number("select Mnd_Megdar from tbl_F_Aglm where Type_tbl_F='tbl_FF'"));
            Assert.Equal(10d, Number("select D_T_Radf_K from tbl_F_Aglm where Type_tbl_F='tbl_FF'"));
            // ID_tbl_S1 > 0 requires the converted invoice to carry a voucher. J_F keeps the
            // discounted 981,000.
            Assert.Equal(981000d, Number("select J_F from tbl_FF where N_PF=1 and ID_tbl_S1>0"));
            using (var list = new Factor_Forosh_List("Pish_Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                // The list asks before deleting. The answer "بله" is given, and the row goes, as
                // the count that follows checks.
                Assert.Equal(new[] { "پیش فاکتور فروش نظر حذف می شود آیا مطمئن هستید" }, list.Press("btnDel_PForosh", "بله"));
            }
            Assert.Equal(0d, Number("select count(*) from tbl_PF"));
            // a period discount of 10% on the goods this year (itmTakhfif_Dore): the line added from the search panel
            // takes it, as one picked on the line does; 1 at 1,000,000 less 10% is 900,000, with 9% tax 981,000
            Company.Exec(@"insert into tbl_Tkhfif_Dor(Title_Tkhfif_Dor,Frm_Dt_Tkhfif_Dor,End_Dt_Tkhfif_Dor,Typ_Tkhfif_Dor,Mgdar_Tkhfif_Dor,St_Tkhfif_Dor)
                values(N'فروش فصلی',N'1405/01/01',N'1405/12/29',N'تخفیف درصدی',10,1)");
            // The period's line ties its 10% to good 1 as a tbl_Kala, the same percentage as its
            // header.
            Company.Exec("insert into tbl_Aglm_Tkhfif_Dor(ID_tbl_Tkhfif_Dor,ID_tbl_Kala_Khedmat,Type_Kala_Khedmat,Typ_Aglm_Tkhfif_Dor,Mgdar_Aglm_Tkhfif_Dor) values(1,1,N'tbl_Kala',N'تخفیف درصدی',10)");
            using (var form = new frmPish_Factor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "1");
                // The line added from the search panel carries the period's 10% without the user
                // typing it.
                Assert.Equal(10d, double.Parse(form.Control<DataGridView>("DG")["Takhfif_Radif_Darsad_Kala", 0].Value.ToString()));
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // The earlier pro-forma was deleted, so this new one is the table's only row and the
            // select needs no number filter.
            Assert.Equal(981000d, Number("select J_PF from tbl_PF"));
        }

        /// <summary>
        /// The list converts the rows ticked in its Selectt column, and asks the credit-limit
        /// question before it does.
        /// </summary>
        [Fact]
        public void A_sales_pro_forma_over_the_customers_credit_limit_is_converted_from_its_list_only_when_the_user_agrees()
        {
            using (var form = new frmPish_Factor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "2");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // a cash credit limit of 1,000,000, not blocking, and no balance: the 2,180,000 of the pro-forma is over it
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Ngd_TarafHesab=1000000,Jelogiri_Had_Etebar_TarafHesab=0");
            string question = " مبلغ فاکتور از سقف اعتبار نقدی طرفحساب  بازرگانی نوین بیشتر می باشد در ردیف شماره 1 آیا مایل به ثبت فاکتور می باشید ";
            using (var list = new Factor_Forosh_List("Pish_Factor_Forosh"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                // Ticking the first row marks the one saved pro-forma for conversion.
                list.Control<DataGridView>("dgPForosh")["Selectt", 0].Value = true;
                // Answering "خیر" converts nothing, as the invoice count that follows checks.
                Assert.Equal(new[] { question }, list.Press("btnConvert_To_Forosh", "خیر"));
                Assert.Equal(0d, Number("select count(*) from tbl_FF"));
                // Answering "بله" converts it, and a second dialog reports the success.
                Assert.Equal(new[] { question, ".پیش فاکتورهای انتخاب شده با موفقیت به فاکتور فروش تبدیل شدند" }, list.Press("btnConvert_To_Forosh", "بله"));
            }
            // The invoice keeps the pro-forma's 2,180,000 and carries a voucher.
            Assert.Equal(2180000d, Number("select J_F from tbl_FF where N_PF=1 and ID_tbl_S1>0"));
        }

        [Fact]
        public void A_sales_pro_forma_over_the_customers_credit_limit_is_converted_from_its_form_only_when_the_user_agrees_and_the_limit_allows()
        {
            using (var form = new frmPish_Factor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                Fill(form, "2");
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // a blocking cash credit limit of 1,000,000 and no balance: the 2,180,000 of the pro-forma is over it
            Company.Exec("update tbl_TarafHesab set Sagf_Eteb_Ngd_TarafHesab=1000000,Jelogiri_Had_Etebar_TarafHesab=1");
            // The form asks this question, whose text differs from the list's question for the
            // same case.
            string question = "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید";
            using (var form = new frmPish_Factor_Forosh(1L))
            {
                Assert.Empty(Company.Show(form));
                // refused whatever the answer, "خیر" or "بله"
                string refused = " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب بازرگانی نوین وجود ندارد ";
                // With the block on, the question comes first and the refusal follows for either
                // answer. Neither press stores an invoice.
                Assert.Equal(new[] { question, refused }, form.Press("btnConvert_To_Factor_Forosh", "خیر"));
                Assert.Equal(new[] { question, refused }, form.Press("btnConvert_To_Factor_Forosh", "بله"));
                Assert.Equal(0d, Number("select count(*) from tbl_FF"));
                // the same limit, not blocking: "خیر" keeps it a pro-forma, "بله" converts it
                Company.Exec("update tbl_TarafHesab set Jelogiri_Had_Etebar_TarafHesab=0");
                // Not blocking now, so "خیر" ends with the question alone and no refusal, and no
                // invoice is stored.
                Assert.Equal(new[] { question }, form.Press("btnConvert_To_Factor_Forosh", "خیر"));
                Assert.Equal(0d, Number("select count(*) from tbl_FF"));
                // "بله" raises the question once more and converts with no further dialog.
                Assert.Equal(new[] { question }, form.Press("btnConvert_To_Factor_Forosh", "بله"));
            }
            Assert.Equal(2180000d, Number("select J_F from tbl_FF where N_PF=1 and ID_tbl_S1>0"));
        }

        [Fact]
        public void A_sales_invoices_extra_charge_stays_when_a_second_save_fails_on_a_line()
        {
            // the extras of service sales invoice 1, as frmForosh_Khedmat opens them: 100,000 paid by the customer on 520207
            using (var form = new frmEzafat_Forosh(1L, "tbl_FF_KHed", "1", 1000000))
            {
                Assert.Empty(Company.Show(form));
                var lines = form.Control<DataGridView>("DGHazine");
                // 100,000 is typed in the income column and P_User is ticked, the customer paying
                // it.
                lines["Mbg_DarAmad", 0].Value = "100000";
                lines["P_User", 0].Value = true;
                // The first save stores the charge, as the read that follows checks.
                Assert.Equal(new[] { ".اطلاعات با موفقیت ثبت گردید" }, form.Press("btnSave"));
                Assert.Equal(100000d, Number("select Mbg_DarAmad from tbl_Haz_Forosh where Type_tbl_F='tbl_FF_KHed' and ID_tbl_F=1"));
                // a cost account code mistyped, which the chart does not hold: the save fails and the saved charge stays
                lines["Cd_Moen_Bahaye_DarAmad", 0].Value = "520299";
                // Assert.Single requires exactly one dialog, the failure's message.
                Assert.Single(form.Press("btnSave"));
            }
            // After the form is disposed, the first save's 100,000 is still stored: the failed
            // save removed nothing.
            Assert.Equal(100000d, Number("select Mbg_DarAmad from tbl_Haz_Forosh where Type_tbl_F='tbl_FF_KHed' and ID_tbl_F=1"));
        }

        [Fact]
        public void The_purchase_pro_forma_list_shows_each_search_fields_own_inputs()
        {
            // "Pish_Factor_Kharid" makes frmFactor_List show purchase pro-formas.
            using (var list = new frmFactor_List("Pish_Factor_Kharid"))
            {
                Assert.Empty(Company.Show(list));
                var field = list.Control<ComboBox>("cmbSearch");
                var yes = list.Control<RadioButton>("rdo1");
                // the description is typed
                field.SelectedIndex = 7;
                Assert.True(list.Control<TextBox>("txtShamel").Visible);
                Assert.False(yes.Visible);
                // controlled, converted and cost-spread are each a yes/no of their own
                foreach (var (index, caption) in new[] { (8, "کنترل شده"), (9, "تبدیل شده"), (10, "سرشکن شده") })
                {
                    // Going back to field 0 before each pick means every check starts from the
                    // same field's inputs. Each caption then comes from that field's own selection
                    // and not from the yes/no shown before it.
                    field.SelectedIndex = 0;
                    field.SelectedIndex = index;
                    Assert.True(yes.Visible);
                    // Each of fields 8, 9 and 10 shows the same radio, captioned with that field's
                    // own name.
                    Assert.Equal(caption, yes.Text);
                }
            }
        }

        /// <summary>
        /// The purchase pro-forma follows the sales one, and a sale is posted in between to check
        /// that the pro-forma moved no stock.
        /// </summary>
        [Fact]
        public void A_purchase_pro_forma_is_saved_listed_reopened_edited_converted_and_deleted()
        {
            using (var form = new frmPish_Factor_Kharid(0L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("1", form.Control<Control>("cmbNumber_Factor").Text);
                // 5 at 800,000 is 4,000,000, and 9% on top gives 4,360,000.
                Fill(form, "5");
                // Nothing is stored before Save is pressed.
                Assert.Equal(0d, Number("select count(*) from tbl_P_Kh"));
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("پیش فاکتور خرید ثبت گردید.", form.Control<Label>("LState").Text);
            }
            Assert.Equal(4360000d, Number("select J_P_Kh from tbl_P_Kh where N_P_Kh=1"));
            // a sale of 1 after the pro-forma, which moves no stock, is costed at the 600,000 of the 5 in stock
            using (var form = new frmFactor_Forosh(0L))
            {
                Assert.Empty(Company.Show(form));
                form.Type("cmbTarafHesab_Factor", "بازرگانی نوین");
                var search = form.Control<DataGridView>("DGSearch");
                // The sales invoice's first search row is the same good.
                search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
                Assert.Empty(form.Press("btnAdd"));
                Quantity(form, "1");
                // rdoForosh_Dakheli picks the domestic sale, whose accounts the constructor set.
                form.Control<RadioButton>("rdoForosh_Dakheli").Checked = true;
                // The sale is saved with no dialog, so its voucher is posted.
                Assert.Empty(form.Press("btnSave_Nesye"));
            }
            // 710101 is the Bah_F_D account set in the constructor. Its debit of 600,000 is one
            // unit at the stock row's 600,000, so the five on the pro-forma did not enter the
            // cost.
            Assert.Equal(600000d, Number("select Bedehkar_S2 from tbl_S2 where Code_HsMt_S2='710101'"));
            using (var form = new frmPish_Factor_Kharid(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Equal("بازرگانی نوین", form.Control<Control>("cmbTarafHesab_Factor").Text);
                // The reopened pro-forma still shows its 5.
                Assert.Equal(5d, double.Parse(form.Control<DataGridView>("DG")["V_Asl", 0].Value.ToString()));
                // Cut to 4: 4 at 800,000 is 3,200,000.
                Quantity(form, "4");
                Assert.Empty(form.Press("btnSave_Nesye"));
                Assert.Equal("پیش فاکتور خرید ویرایش گردید.", form.Control<Label>("LState").Text);
                // Converted in the same form, right after the edit's save.
                Assert.Empty(form.Press("btnConvert_To_Factor_Kharid"));
            }
            // The pro-forma's line keeps the edited 4.
            Assert.Equal(4d, Number("select Tedad from tbl_F_Aglm where Type_tbl_F='tbl_P_Kh'"));
            // 3,200,000 plus 9% (288,000) gives 3,488,000.
            Assert.Equal(3488000d, Number("select J_F_Kh from tbl_F_Kh where N_F_Kh=1"));
            DataTable entries = Company.Read("select Code_HsMt_S2,Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_F_Kh) order by ID_tbl_S2");
            // Three voucher lines in ID_tbl_S2 order: the warehouse debit, the Mal_Kh_D debit and
            // the credit.
            Assert.Equal(3, entries.Rows.Count);
            // 110501 is the warehouse's account from the constructor, debited with the goods'
            // 3,200,000.
            Assert.Equal(new object[] { "110501", 3200000m, 0m }, entries.Rows[0].ItemArray);
            // 110601 is the account set for Mal_Kh_D, debited with the 288,000 of tax.
            Assert.Equal(new object[] { "110601", 288000m, 0m }, entries.Rows[1].ItemArray);
            // The credit of 3,488,000 equals the two debits, 3,200,000 + 288,000.
            Assert.Equal(new object[] { "210101", 0m, 3488000m }, entries.Rows[2].ItemArray);
            using (var list = new frmFactor_List("Pish_Factor_Kharid"))
            {
                Assert.Empty(Company.Show(list));
                Assert.Empty(list.Press("btnSearch"));
                Assert.Equal("1", list.Control<DataGridView>("dgPKharid")["ID_tbl_P_Kh", 0].Value.ToString());
                // The delete asks first, "بله" answers it, and the count that follows checks the
                // row is gone.
                Assert.Equal(new[] { "پیش فاکتور خرید نظر حذف می شود آیا مطمئن هستید" }, list.Press("btnDel_PKharid", "بله"));
            }
            Assert.Equal(0d, Number("select count(*) from tbl_P_Kh"));
        }
    }
}
