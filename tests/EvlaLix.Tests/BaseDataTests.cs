/*
 * Drives the base-data screens of a new company through their real WinForms controls and checks
 * what they save and show. Each test first seeds the rows the screen needs with SQL through
 * Company.Exec, then opens the form with Company.Show and fills controls by name. It then presses
 * buttons through Press or Dialogs.Answer, which return the texts of the message boxes raised, so
 * a test can assert that a step was silent or produced exactly the expected messages. Every test
 * ends by reading the tables back with Company.Read. The Chart, First_Row, PartyAccounts and
 * BankAccount helpers hold the shared seed data.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using EvlaLix.SarFasl;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Base data as frmMain opens it: parties (frmManage_TarafHesab, frmNew_TarafHesab), goods, units,
    /// groups and warehouses (fmKala), job titles (frmJob), chart groups (frmBase_Global_Group1), the
    /// account tree (frmTreeView_Sarfasl) and bank accounts (frmBank_Shobe_Hesab).
    /// </summary>
    [Collection("SqlServer")]
    public class BaseDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Company.Open runs ahead of each one. The
        /// tests use fixed row IDs such as 1 for the fiscal year, bank, branch and user, so they
        /// depend on the company opened here.
        /// </summary>
        public BaseDataTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>A chart row the screens read by its fixed code, unless the new company holds it already.</summary>
        private static void Chart(string code, string name, int level, string parent) =>
            Company.Exec(@"insert into tbl_Sarfasl(Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl,Tafsir_Pazir,Mahiyat_Hesab_Sarfasl)
                select @p1,@p0,@p2,@p3,1,N'بدهکار' where not exists (select 1 from tbl_Sarfasl where Code_Hesab_Sarfasl=@p0)", code, name, level, parent);

        /// <summary>Row 1 of a list table (party groups, job titles, tax-office units), unless the new company holds it already.</summary>
        private static void First_Row(string table, string column) =>
            Company.Exec("insert into " + table + "(" + column + ") select N'نامشخص' where not exists (select 1 from " + table + ")");

        /// <summary>The ledgers a new party's accounts go under, and row 1 of its group and job lists.</summary>
        private static void PartyAccounts()
        {
            // Parent codes differ in form between callers: here a bare number, while
            // The_account_tree_opens_with_the_chart passes the parent row's ID read back from
            // tbl_Sarfasl.
            Chart("110301", "بدهکاران تجاری", 3, "9");
            Chart("210101", "بستانکاران تجاری", 3, "31");
            Chart("210209", "حقوق پرداختنی", 3, "32");
            // Row 1 of the party groups is what the list later shows in the group column for a
            // party saved without choosing one.
            First_Row("tbl_Group_TF", "Name_Group");
            First_Row("tbl_Job", "Title_Job");
        }

        /// <summary>
        /// Single throws if no row or more than one row carries the value, so calling it without
        /// using the result, as the warehouse and goods steps do, asserts that exactly one listed
        /// row matches. Convert.ToString turns a null cell into an empty string rather than
        /// failing.
        /// </summary>
        private static DataGridViewRow Row(DataGridView grid, string column, string value) =>
            grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToString(row.Cells[column].Value) == value);

        [Fact]
        public void A_party_is_saved_listed_and_reopened_for_edit_with_its_work_history()
        {
            // The save below must find these ledgers and list rows, because the new party's
            // accounts are placed under 110301, 210101 and 210209.
            PartyAccounts();
            using (var form = new frmNew_TarafHesab(0))
            {
                // An empty result means the form opened without raising any message box.
                Assert.Empty(Company.Show(form));
                form.Type("TName_TarafHesab", "پخش البرز");
                form.Type("TChelPhone_TarafHesab", "09121234567");
                form.Control<CheckBox>("chkKharidar_TarafHesab").Checked = true;
                // Index 0 picks the debit side of the opening balance and index 1 the credit side,
                // as the detail screen later shows 1,500,000 as debit and 400,000 as credit.
                form.Control<ComboBox>("cmbType_Mande_AvalDore_Kharidar").SelectedIndex = 0;
                form.Type("TMande_AvalDore_Kharidar", "1500000");
                // a supplier too, owed from before the year
                form.Control<CheckBox>("chkTamin_Konande_TarafHesab").Checked = true;
                form.Control<ComboBox>("cmbType_Mande_AvalDore_TaminKonande").SelectedIndex = 1;
                form.Type("TMande_AvalDore_TaminKonande", "400000");
                // an employee too: the employee tab's work-history page
                form.Control<CheckBox>("chk_Karmand_TarafHesab").Checked = true;
                form.Type("txtDt_Es", "1401/02/01");
                // The work-history page is reached by choosing tab 5 of the outer control and then
                // tab 2 of the employee tab, before the add button is pressed.
                form.Control<TabControl>("tabControl1").SelectedIndex = 5;
                form.Control<TabControl>("tabKarmand").SelectedIndex = 2;
                // Adding a history line creates grid row 0, which the next lines fill cell by
                // cell.
                Assert.Empty(form.Press("btnAdd_SavabegKary"));
                var history = form.Control<DataGridView>("DG_SavabegKary_TarafHesab");
                history["SavabegKary_Begin_Date_TarafHesab", 0].Value = "1400/01/01";
                history["SavabegKary_End_Date_TarafHesab", 0].Value = "1401/01/01";
                history["SavabegKaryk_Makan_TarafHesab", 0].Value = "شرکت نمونه";
                history["SavabegKary_Semat_TarafHesab", 0].Value = "فروشنده";
                Assert.Equal(new[] { ".اطلاعات طرف حساب با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            // The ID column comes back as a long; the value is reused as @p0 in every insert
            // below.
            long id = (long)Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'پخش البرز'").Rows[0][0];
            // its year: a sale of 2,000,000 with 500,000 received on it, a purchase of 700,000 from it;
            // a sale of 900,000 and a purchase of 300,000 suspended (no voucher)
            Company.Exec("insert into tbl_S1(ID_tbl_S1,Number_S1,Date_S1,Type_ES1,ID_tbl_SalMaly) values(1,1,N'1405/01/10',N'Omomy',1),(2,2,N'1405/01/20',N'Omomy',1)");
            // The vouchers balance: voucher 1 is 2,000,000 debit on the party against 2,000,000
            // credit on 410101. Voucher 2 credits the party 500,000 on 110301 and 700,000 on
            // 210101, and debits 110101 with 1,200,000, which equals 500,000 plus 700,000.
            Company.Exec(@"insert into tbl_S2(ID_tbl_S1,Code_HsMt_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2,Bedehkar_S2,Bestankar_S2,ID_tbl_SalMaly)
                values(1,N'110301',N'tbl_TarafHesab',@p0,2000000,0,1),(1,N'410101',N'tbl_Sarfasl',0,0,2000000,1),(2,N'110301',N'tbl_TarafHesab',@p0,0,500000,1),
                (2,N'210101',N'tbl_TarafHesab',@p0,0,700000,1),(2,N'110101',N'tbl_Sarfasl',0,1200000,0,1)", id);
            // The second invoice row has Spnd_F set to 1, and the expected sales total of
            // 2,000,000 leaves its 900,000 out.
            Company.Exec("insert into tbl_FF(ID_tbl_TarafHesab,J_F,ID_tbl_SalMaly,Spnd_F) values(@p0,2000000,1,0),(@p0,900000,1,1)", id);
            // Likewise Is_Suspend_F_Kh set to 1 keeps 300,000 out of the expected purchase total
            // of 700,000.
            Company.Exec("insert into tbl_F_Kh(ID_tbl_TarafHesab,J_F_Kh,ID_tbl_SalMaly,Is_Suspend_F_Kh) values(@p0,700000,1,0),(@p0,300000,1,1)", id);
            // One attached file row, whose description the detail form must list.
            Company.Exec("insert into tbl_Files_TarafHesab(Desc_Files_TarafHesab,Extention_Files_TarafHesab,ID_tbl_TarafHesab) values(N'قرارداد',N'.pdf',@p0)", id);
            using (var list = new frmManage_TarafHesab())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dgTarafHesab");
                DataGridViewRow row = Row(grid, "Name_TarafHesab", "پخش البرز");
                // The type column is expected to join all three ticked roles into one text, and
                // the group column to show row 1 from tbl_Group_TF.
                Assert.Equal(new object[] { "09121234567", "خریدار_ تامین کننده_ کارمند", "نامشخص" },
                    new[] { row.Cells["ChelPhone_TarafHesab"].Value, row.Cells["Type_TarafHesab1"].Value, row.Cells["Name_Group"].Value });

                // btnEdit acts on the grid's current cell, so the party's row must be made current
                // first.
                grid.CurrentCell = row.Cells["Name_TarafHesab"];
                Assert.Empty(list.Press("btnEdit"));
                // btnEdit opens the edit form without returning it, so it is found among the open
                // forms. Single requires the first entry form to have been disposed already by its
                // using block.
                using (var edit = Application.OpenForms.OfType<frmNew_TarafHesab>().Single())
                {
                    Assert.Equal("پخش البرز", edit.Control<Control>("TName_TarafHesab").Text);
                    Assert.True(edit.Control<CheckBox>("chkKharidar_TarafHesab").Checked);
                    var history = edit.Control<DataGridView>("DG_SavabegKary_TarafHesab");
                    // Reopening must reload the work history saved with the party, row 0 with the
                    // dates, workplace and title typed earlier.
                    Assert.Equal(new object[] { "1400/01/01", "شرکت نمونه", "فروشنده" },
                        new[] { history["SavabegKary_Begin_Date_TarafHesab", 0].Value, history["SavabegKaryk_Makan_TarafHesab", 0].Value, history["SavabegKary_Semat_TarafHesab", 0].Value });
                    edit.Type("TChelPhone_TarafHesab", "09351112233");
                    // Saving from the edit form must report an edit, not a new entry, and the
                    // database check after the list closes confirms the phone change.
                    Assert.Equal(new[] { ".اطلاعات طرف حساب با موفقیت ویرایش گردید" }, edit.Press("btnSave"));
                }
                // Detail opens the party's balances and files (shown here as the list's button shows it, without waiting on it)
                using (var detail = new EvlaLix.AmaliyatKala_Anbar.frmDetail_TarafHesab(long.Parse(row.Cells["ID_tbl_TarafHesab"].Value.ToString())))
                {
                    Assert.Empty(Company.Show(detail));
                    // Each balance box is read as its amount followed by its debit or credit side.
                    // The customer balance 1,500,000 matches the voucher lines alone, 2,000,000
                    // debit less 500,000 credit. The supplier balance is the 700,000 credited on
                    // 210101. The party total of 800,000 debit is 1,500,000 less 700,000. The last
                    // two boxes are the sales and purchase totals without the flagged invoices.
                    Assert.Equal(new[] { "1,500,000 بدهکار", "1,500,000 بدهکار", "400,000 بستانکار", "700,000 بستانکار", "800,000 بدهکار", "2,000,000", "700,000" },
                        new[] { "Mande_AvalDore_Kharidar", "Mnd_Kharidar", "Mande_AvalDore_TaminKonande", "Mnd_TaminKonande", "Mnd_TarafHesab" }
                            .Select(box => detail.Control<Control>("txt" + box).Text + " " + detail.Control<Control>("cmbType_" + box).Text)
                            .Concat(new[] { detail.Control<Control>("txtJam_Forosh").Text, detail.Control<Control>("txtJam_Kharid").Text }));
                    // The file's description appears in row 0 of the detail form's file grid.
                    Assert.Equal("قرارداد", detail.Control<DataGridView>("DG_TarafHesab_Files")["Desc_Files_TarafHesab", 0].Value);
                }
            }
            // The edited phone number must have reached the table, not just the form.
            Assert.Equal("09351112233", Company.Read("select ChelPhone_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=@p0", id).Rows[0][0]);
        }

        [Fact]
        public void An_employees_work_history_counts_its_days_by_the_persian_calendar()
        {
            // Only the employee side is used here, but the save still needs the ledgers and list
            // rows that PartyAccounts provides.
            PartyAccounts();
            using (var form = new frmNew_TarafHesab(0))
            {
                Assert.Empty(Company.Show(form));
                form.Type("TName_TarafHesab", "مریم کاری");
                form.Control<CheckBox>("chk_Karmand_TarafHesab").Checked = true;
                form.Type("txtDt_Es", "1401/02/01");
                form.Control<TabControl>("tabControl1").SelectedIndex = 5;
                form.Control<TabControl>("tabKarmand").SelectedIndex = 2;
                Assert.Empty(form.Press("btnAdd_SavabegKary"));
                var history = form.Control<DataGridView>("DG_SavabegKary_TarafHesab");
                history["SavabegKary_Begin_Date_TarafHesab", 0].Value = "1400/01/01";
                // From 1400/01/01 to 1400/07/01 spans the first six Persian months, each of 31
                // days, so 6 times 31 gives the 186 days checked below.
                history["SavabegKary_End_Date_TarafHesab", 0].Value = "1400/07/01";
                history["SavabegKaryk_Makan_TarafHesab", 0].Value = "شرکت نمونه";
                history["SavabegKary_Semat_TarafHesab", 0].Value = "حسابدار";
                Assert.Equal(new[] { ".اطلاعات طرف حساب با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            // The stored total is read back by joining the history row to its party by name, so
            // the count comes from what the save computed.
            Assert.Equal(186, Convert.ToInt32(Company.Read(@"select SavabegKary_Totall_Days_TarafHesab from Tbl_SavabegKary_TarafHesab
                inner join tbl_TarafHesab on Tbl_SavabegKary_TarafHesab.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab where Name_TarafHesab=N'مریم کاری'").Rows[0][0]));
        }

        [Fact]
        public void A_party_set_as_the_service_tax_account_is_not_deleted()
        {
            // The party is inserted directly rather than through the form, so the delete guard is
            // met without any voucher or invoice rows.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Kharidar_TarafHesab) values(N'مالیات خدمات',1002,1)");
            long id = (long)Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab=1002").Rows[0][0];
            // tbl_Settings names the service tax account by table name plus row ID; pointing both
            // at this party is what blocks its deletion.
            Company.Exec("update tbl_Settings set Name_tbl_Hesab_Mal_Khed=N'tbl_TarafHesab',ID_tbl_Hesab_Mal_Khed=@p0", id);
            using (var list = new frmManage_TarafHesab())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dgTarafHesab");
                grid.CurrentCell = Row(grid, "Name_TarafHesab", "مالیات خدمات").Cells["Name_TarafHesab"];
                // The second argument answers the confirmation with yes, and the expected list
                // holds that confirmation followed by the refusal, so the delete got past the
                // prompt and was stopped by the settings check.
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "مجاز به حذف این طرفحساب نمی باشید" + Environment.NewLine
                    + "از این طرفحساب در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine + ".استفاده شده است" + Environment.NewLine },
                    list.Press("btnDel", "بله"));
            }
            // The party row must still exist after the refused delete.
            Assert.Equal(1, Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=@p0", id).Rows.Count);
        }

        [Fact]
        public void The_party_list_searched_by_province_prints_its_rows()
        {
            // The party's province, city, job and group IDs are all 1, so it points at row 1 of
            // each of those lists.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Kharidar_TarafHesab,ID_tbl_Ostan,ID_tbl_SharOstan,ID_tbl_Job,ID_tbl_Group_TF) values(N'علی نادری',1003,1,1,1,1,1)");
            using (var list = new frmManage_TarafHesab())
            {
                Assert.Empty(Company.Show(list));
                // Search option 6 is the province search, which the test name names; searching for
                // the text of row 1 must find the party whose province is row 1.
                list.Control<ComboBox>("cmbFind").SelectedIndex = 6;
                // Typing runs the search; wrapping it in Dialogs.Answer lets the test assert that
                // no message box appears.
                Assert.Empty(Dialogs.Answer(() => list.Type("TFind", "نامشخص")));
                // The print button must yield exactly one report table with exactly one row, the
                // searched party.
                Assert.Equal("علی نادری", ReportTests.Print(list.Control<Button>("btnPrint_List").PerformClick).Single().Rows.Cast<DataRow>().Single()["Name_TarafHesab"]);
            }
        }

        [Fact]
        public void A_warehouse_unit_group_and_good_are_saved_and_listed()
        {
            // the splash reads the version lock's sub-systems before frmMain; a new company holds none
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // The warehouse's inventory ledger 110501 must exist before its ID is read for the
            // ledger box below.
            Chart("110501", "موجودی کالا", 3, "17");
            // The goods screen needs row 1 of this unit list to exist before it can save.
            First_Row("tblVahede_Kala_Moadyan", "Vahede_Name_Moadyan");
            // The warehouse keeper is inserted with only the employee flag set, as the party
            // picker would offer it.
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Karmand_TarafHesab) values(N'رضا انباردار',1001,1)");
            using (var form = new fmKala("Anbar"))
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtName_Anbar", "انبار مرکزی");
                // what the party and ledger pickers hand back
                form.Type("cmbTaraf_Hesab", "رضا انباردار");
                form.Type("txtCode_TarafHesab", "1001");
                // The hidden ID boxes must match the typed names and codes, so they are filled
                // from the rows just inserted.
                form.Type("txtid_tbl_TarafHesab", Company.Read("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab=1001").Rows[0][0].ToString());
                form.Type("cmbName_Hesab_Sarfasl", "موجودی کالا");
                form.Type("txtCode_Hesab_Sarfasl_Moein_Anbar", "110501");
                form.Type("txtID_tbl_Sarfasl", Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110501'").Rows[0][0].ToString());
                Assert.Empty(form.Press("btnAdd_Anbar"));
                // The warehouse list must join the keeper's name onto the new warehouse row.
                Assert.Equal("رضا انباردار", Row(form.Control<DataGridView>("dgAnbar"), "Name_Anbar", "انبار مرکزی").Cells["Name_TarafHesab"].Value);
            }
            using (var form = new fmKala("Vahed_Kala"))
            {
                Assert.Empty(Company.Show(form));
                form.Type("TVahede_Name", "کارتن");
                Assert.Empty(form.Press("btnAdd_VahedKala"));
                // The unit must appear once in the list; the unit name is used again when the
                // goods are saved.
                Row(form.Control<DataGridView>("dgVahede_Kala"), "Vahede_Name", "کارتن");
            }
            using (var form = new fmKala("Group_Kala"))
            {
                Assert.Empty(Company.Show(form));
                var tree = form.Control<TreeView>("treeGroup");
                // Selecting the root node may raise a dialog; Dialogs.Answer answers it and the
                // test asserts that none was shown.
                Assert.Empty(Dialogs.Answer(() => tree.SelectedNode = tree.Nodes[0]));
                form.Type("TName_Group", "لوازم اداری");
                Assert.Empty(form.Press("btnSave_Group"));
                // The saved group appears as the first child of the root node selected above.
                Assert.Equal("لوازم اداری", tree.Nodes[0].Nodes[0].Text);
            }
            using (var form = new fmKala("Kala"))
            {
                Assert.Empty(Company.Show(form));
                // what the group picker hands back
                form.Type("cmbKala_Selected_Group", "گروه ها>لوازم اداری");
                // Only one group exists in tbl_G_Tee at this point, so row 0 is the group saved in
                // the previous step.
                form.Type("TSelected_ID_tbl_G_Tee_Selected", Company.Read("select ID_tbl_G_Tee from tbl_G_Tee").Rows[0][0].ToString());
                form.Type("TName_Kala", "خودکار آبی");
                form.Type("TCode_Kala", "101");
                form.Control<ComboBox>("cmbVahed_Kala").Text = "کارتن";
                var warehouses = form.Control<DataGridView>("DGAnbar_Mortabet");
                // Row 0 of the warehouse grid is the one warehouse saved earlier; it is both
                // selected and made the default.
                warehouses["clmSelect_Anbar", 0].Value = true;
                warehouses["Selected_Anbar_Pishfarz", 0].Value = true;
                Assert.Equal(new[] { ".کالا با موفقیت ثبت گرديد" }, form.Press("btnSave_Kala"));
                Row(form.Control<DataGridView>("DGKala"), "Name_Kala", "خودکار آبی");
            }
            // Reading the warehouse again after the goods steps confirms its name and ledger code
            // were stored as typed.
            Assert.Equal(new object[] { "انبار مرکزی", "110501" }, Company.Read("select Name_Anbar,Code_Hesab_Sarfasl_Moein_Anbar from tbl_Anbar").Rows[0].ItemArray);
        }

        [Fact]
        public void A_renamed_group_gives_each_subgroup_its_own_path()
        {
            // Row IDs run 1 to 4 in insert order, and G_Parnt_Cod holds a parent's ID: the two
            // level-2 rows hang under 1 and the level-3 row under 2.
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'الف',0,1,N'گروه ها>الف')");
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'ب',1,2,N'گروه ها>الف>ب'),(N'ج',1,2,N'گروه ها>الف>ج')");
            Company.Exec("insert into tbl_G_Tee(G_Nam,G_Parnt_Cod,G_Bnch_Level,Ful_Bach_Nam) values(N'د',2,3,N'گروه ها>الف>ب>د')");
            using (var form = new fmKala("Group_Kala"))
            {
                Assert.Empty(Company.Show(form));
                var tree = form.Control<TreeView>("treeGroup");
                // Nodes[0].Nodes[0] is the top group under the tree's root, the row inserted
                // first.
                Assert.Empty(Dialogs.Answer(() => tree.SelectedNode = tree.Nodes[0].Nodes[0]));
                Assert.Empty(form.Press("btnEdit_Group"));
                form.Type("TName_Group", "لوازم");
                Assert.Empty(form.Press("btnSave_Group"));
            }
            // Renaming the top group must rewrite the stored path of every row below it, including
            // the grandchild under the second-level row, read in ID order.
            Assert.Equal(new object[] { "گروه ها>لوازم", "گروه ها>لوازم>ب", "گروه ها>لوازم>ج", "گروه ها>لوازم>ب>د" },
                Company.Read("select Ful_Bach_Nam from tbl_G_Tee order by ID_tbl_G_Tee").Rows.Cast<DataRow>().Select(row => row[0]).ToArray());
        }

        [Fact]
        public void A_job_title_is_saved_and_listed_and_later_saves_go_through()
        {
            using (var form = new frmJob())
            {
                Assert.Empty(Company.Show(form));
                form.Type("txtTitle_Job", "حسابدار");
                Assert.Empty(form.Press("btnSave"));
                form.Type("txtTitle_Job", "انباردار");
                // A second save from the same open form must insert again rather than fail, giving
                // two job rows.
                Assert.Empty(form.Press("btnSave"));
                Row(form.Control<DataGridView>("dg"), "Title_Job", "انباردار");
            }
            // Counting by both titles shows each save added a row.
            Assert.Equal(2, Company.Read("select * from tbl_Job where Title_Job in (N'حسابدار',N'انباردار')").Rows.Count);
        }

        [Fact]
        public void A_chart_group_is_saved_listed_edited_and_deleted()
        {
            using (var form = new frmBase_Global_Group1())
            {
                Assert.Empty(Company.Show(form));
                form.Type("TName_Hesab", "دارایی های غیر جاری");
                form.Type("TCode_Hesab", "12");
                // A group saved at this screen is expected to be stored at level 1 with parent
                // "0", as the read after the edit shows.
                Assert.Empty(form.Press("btnSave"));
                var grid = form.Control<DataGridView>("dgSarfasl");
                Assert.Equal("دارایی های غیر جاری", Row(grid, "Code_Hesab_Sarfasl", "12").Cells["Name_Hesab_Sarfasl"].Value);

                // Clicking the name cell loads the row into the edit boxes, which the next
                // assertion checks.
                Assert.Empty(Dialogs.Answer(() => BaseTablesTests.ClickCell(grid, Row(grid, "Code_Hesab_Sarfasl", "12").Index, "Name_Hesab_Sarfasl")));
                Assert.Equal("دارایی های غیر جاری", form.Control<Control>("TName_Hesab").Text);
                form.Type("TName_Hesab", "دارایی های غیر جاری و سرمایه گذاری");
                // This save must update the same code 12 row; the read below takes row 0 of that
                // code and expects the new name.
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal(new object[] { "دارایی های غیر جاری و سرمایه گذاری", 1, "0" },
                    Company.Read("select Name_Hesab_Sarfasl,Code_Level_Sarfasl,Code_Parent_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'12'").Rows[0].ItemArray);

                // Clicking the delete column and answering yes must raise only the confirmation,
                // with no refusal after it.
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟" },
                    Dialogs.Answer(() => BaseTablesTests.ClickCell(grid, Row(grid, "Code_Hesab_Sarfasl", "12").Index, "ClmDel"), "بله"));
            }
            Assert.Empty(Company.Read("select * from tbl_Sarfasl where Code_Hesab_Sarfasl=N'12'").Rows);
        }

        [Fact]
        public void The_account_tree_opens_with_the_chart()
        {
            // The parent of 1101 is given as the ID of code 11 read back from the table, and the
            // read works whether Chart inserted 11 or found it already there.
            Chart("11", "دارایی های جاری", 1, "0");
            Chart("1101", "موجودی نقد و بانک", 2, Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'11'").Rows[0][0].ToString());
            using (var form = new frmTreeView_Sarfasl())
            {
                Assert.Empty(Company.Show(form));
                // Tree node texts start with the code and an underscore, so code 11 is matched by
                // the prefix "11_" and must occur once at the top level.
                TreeNode group = form.Control<TreeView>("treeSarfasl").Nodes.Cast<TreeNode>().Single(node => node.Text.StartsWith("11_"));
                Assert.Contains(group.Nodes.Cast<TreeNode>(), node => node.Text.StartsWith("1101_"));
            }
        }

        [Fact]
        public void A_ledger_name_refused_as_taken_is_saved_once_changed()
        {
            // No chart rows are added, so this relies on the new company already holding the 11
            // group and its 1101 ledger.
            using (var form = new frmTreeView_Sarfasl())
            {
                Assert.Empty(Company.Show(form));
                var tree = form.Control<TreeView>("treeSarfasl");
                TreeNode group = tree.Nodes.Cast<TreeNode>().Single(node => node.Text.StartsWith("11_"));
                Assert.Empty(Dialogs.Answer(() => tree.SelectedNode = group.Nodes.Cast<TreeNode>().Single(node => node.Text.StartsWith("1101_"))));
                form.Type("TName_Hesab", "حساب ها و اسناد دریافتنی تجاری");
                // A name another chart row already carries is refused with a message and nothing
                // is saved; the same open form then accepts a different name.
                Assert.Equal(new[] { ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است" }, form.Press("btnSave"));
                form.Type("TName_Hesab", "موجودی نقد");
                Assert.Equal(new[] { ".اطلاعات حساب با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            // The rename is checked in the table by code 1101.
            Assert.Equal("موجودی نقد", Company.Read("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'1101'").Rows[0][0]);
        }

        /// <summary>The bank account 110101001 of the unnamed bank and branch, under its ledger.</summary>
        private static void BankAccount()
        {
            // The ledger must exist because the account's code 110101001 is the ledger code
            // followed by a three-digit serial.
            Chart("110101", "حساب های بانکی ریالی", 3, "2");
            Company.Exec(@"insert into tbl_Hesab(ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_TypeHesab,Date_Hesab,Number_Hesab,NameSaheb_Hesab,Alw_To_Mnus,
                           is_Kartkhan_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Aval_Mnd,State,ID_tbl_Users)
                           values(1,1,1,N'1405/01/01',N'نامشخص-نامشخص-نامشخص-7788',N'شرکت',0,0,N'110101001',0,1,1)");
        }

        /// <summary>The user opens the form's tab (Mono's TabControl raises no SelectedIndexChanged before it is painted).</summary>
        private static void OpenTab(frmBank_Shobe_Hesab form, int index)
        {
            // Setting the index alone selects the tab; the next step raises the handler itself, as
            // the summary explains.
            form.Control<TabControl>("tabControl2").SelectedIndex = index;
            // The private handler is found by name through reflection; if that handler is renamed,
            // GetMethod returns null and Invoke throws, so this step fails.
            Assert.Empty(Dialogs.Answer(() => typeof(frmBank_Shobe_Hesab).GetMethod("tabControl2_SelectedIndexChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty })));
        }

        [Fact]
        public void An_account_class_takes_a_ticked_ledger_without_its_unticked_bank_account()
        {
            BankAccount();
            // One account class row, which becomes the tree's first node below.
            Company.Exec("insert into tbl_Tbg_Sarfasl(Code_Tbg_Sarfasl,Name_Tbg_Sarfasl) values(N'1',N'نقدینگی')");
            using (var form = new frmTreeView_Sarfasl())
            {
                Assert.Empty(Company.Show(form));
                var classes = form.Control<TreeView>("treeTabage");
                Assert.Empty(Dialogs.Answer(() => classes.SelectedNode = classes.Nodes[0]));
                // Nodes are keyed by table name and row ID, and the ledger node is searched
                // through the whole tree while its bank account node is searched among its direct
                // children.
                TreeNode ledger = form.Control<TreeView>("treeSarfasl").Nodes.Find("tbl_Sarfasl/3", true).Single();
                ledger.Checked = true;
                // Ticking the ledger must not tick the bank account beneath it, so the save stores
                // the ledger alone.
                Assert.False(ledger.Nodes.Find("tbl_Hesab/1", false).Single().Checked);
                Assert.Equal(new[] { ".طبقه حساب ها با موفقیت ثبت گردید" }, form.Press("btnUpdate_Tabage_Hesab"));
            }
            // Exactly one link row must exist, and it names ledger row 3 in tbl_Sarfasl, not the
            // tbl_Hesab row.
            Assert.Equal(new object[] { 3L, "tbl_Sarfasl" }, Company.Read("select ID_tbl,Type_tbl from tbl_Lnk_Tbg_Sarfasl").Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void A_bank_account_is_deleted_once_no_reconciliation_holds_it()
        {
            BankAccount();
            // A reconciliation numbered 4 in year 1 refers to bank account 1, the one BankAccount
            // inserted.
            Company.Exec("insert into tbl_Conflict(N_Conflict,ID_tbl_Hesab1,ID_tbl_SalMaly) values(4,1,1)");
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
            {
                Assert.Empty(Company.Show(form));
                // Tab 3 is the accounts tab, and its grid must be loaded before the delete cell is
                // clicked.
                OpenTab(form, 3);
                var grid = form.Control<DataGridView>("DGHesab");
                // The refusal text includes the reconciliation number and the year title, so the
                // title is read from tbl_SalMaly to build the expected text.
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟",
                                     "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine + " از این در مغایرت بانکی به شماره 4" + Environment.NewLine
                                     + " در سال مالی " + Company.Read("select Title_SalMaly from tbl_SalMaly").Rows[0][0] + Environment.NewLine + ".استفاده شده است" + Environment.NewLine },
                    Dialogs.Answer(() => BaseTablesTests.ClickCell(grid, 0, "clmDel_Hesab"), "بله"));
                // The refused delete leaves the account row in place.
                Assert.Single(Company.Read("select * from tbl_Hesab").Rows);

                Company.Exec("delete from tbl_Conflict");
                // With the reconciliation gone, only the confirmation is raised and the delete
                // goes through.
                Assert.Single(Dialogs.Answer(() => BaseTablesTests.ClickCell(grid, 0, "clmDel_Hesab"), "بله"));
            }
            Assert.Empty(Company.Read("select * from tbl_Hesab").Rows);
        }

        [Fact]
        public void The_bank_account_after_the_ninety_ninth_gets_the_next_code()
        {
            Chart("110101", "حساب های بانکی ریالی", 3, "2");
            // Only serial 099 exists under ledger 110101, so the next code is that serial plus
            // one: 110101099 becomes 110101100.
            Company.Exec(@"insert into tbl_Hesab(ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_TypeHesab,Number_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Aval_Mnd,State,ID_tbl_Users)
                           values(1,1,1,N'نامشخص-نامشخص-نامشخص-7788',N'110101099',0,1,1)");
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
            {
                Assert.Empty(Company.Show(form));
                // The new-account box is filled when the form opens, without any button.
                Assert.Equal("110101100", form.Control<Control>("TCode_Hesab_Sarfasl_Tafsil_Hesab").Text);
            }
        }

        [Fact]
        public void A_branch_moved_to_another_bank_takes_its_accounts_along()
        {
            // These two banks take IDs 2 and 3 after the company's row 1, and the branch below
            // takes ID 2 under bank 2.
            Company.Exec("insert into tbl_Bank(Name_Bank) values(N'ملت'),(N'ملی')");
            Company.Exec("insert into tbl_BanchBank(Name_BanchBank,ID_tbl_Bank) values(N'مرکزی',2)");
            // The account number begins with the bank and branch names, so moving the branch must
            // rewrite that prefix.
            Company.Exec(@"insert into tbl_Hesab(ID_tbl_Bank,ID_tbl_BanchBank,ID_tbl_TypeHesab,Number_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab,Aval_Mnd,State,ID_tbl_Users)
                           values(2,2,1,N'ملت-مرکزی-نامشخص-7788',N'110101001',0,1,1)");
            using (var form = new frmBank_Shobe_Hesab("Banch_Bank", 0))
            {
                Assert.Empty(Company.Show(form));
                OpenTab(form, 1);
                var branches = form.Control<DataGridView>("DGBanch");
                // Clicking the branch name loads it for editing before the bank combo is changed.
                Assert.Empty(Dialogs.Answer(() => BaseTablesTests.ClickCell(branches, Row(branches, "Name_BanchBank", "مرکزی").Index, "Name_BanchBank")));
                // Value 3 is the second bank inserted above.
                form.Control<ComboBox>("cmbBank").SelectedValue = 3;
                Assert.Equal(new[] { ".اطلاعات شعبه بانک با موفقیت ثبت گردید" }, form.Press("btnSave_Banch"));
            }
            // The account must follow its branch to bank 3 and have the bank part of its number
            // rebuilt from that bank's name.
            Assert.Equal(new object[] { 3, "ملی-مرکزی-نامشخص-7788" }, Company.Read("select ID_tbl_Bank,Number_Hesab from tbl_Hesab").Rows[0].ItemArray);
        }

        [Fact]
        public void A_bank_account_set_as_the_service_tax_account_is_not_deleted()
        {
            BankAccount();
            // Here tbl_Settings points at bank account row 1 together with its code, which blocks
            // its deletion.
            Company.Exec("update tbl_Settings set Cd_Tafsl_Hesab_Mal_Khed=N'110101001',Name_tbl_Hesab_Mal_Khed=N'tbl_Hesab',ID_tbl_Hesab_Mal_Khed=1");
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
            {
                Assert.Empty(Company.Show(form));
                OpenTab(form, 3);
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟",
                                     "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine + "از این در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت"
                                     + Environment.NewLine + ".استفاده شده است" + Environment.NewLine },
                    Dialogs.Answer(() => BaseTablesTests.ClickCell(form.Control<DataGridView>("DGHesab"), 0, "clmDel_Hesab"), "بله"));
            }
            // The refused delete leaves the single account row in place.
            Assert.Single(Company.Read("select * from tbl_Hesab").Rows);
        }

        [Fact]
        public void A_petty_cash_holder_is_deleted_by_a_user_with_the_petty_cash_delete_right_alone()
        {
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'رضا تنخواه دار',1004)");
            // The holder row is built from the party just inserted, found by its code 1004.
            Company.Exec("insert into tbl_Tankhah(ID_tbl_TarafHesab,Code_Hesab_Sarfasl_Moein_Tankhah,Code_Hesab_Sarfasl_Tafsil_Tankhah,State,ID_tbl_Users) select ID_tbl_TarafHesab,N'110105',N'110105001',1,1 from tbl_TarafHesab where Code_TarafHesab=1004");
            // a user who may delete petty-cash holders but not services
            foreach (DataRow right in ClassLayer.GlobalVars.dtPermissionUser.Select("UserPermission='itmKhedmat_Del'")) right.Delete();
            // AcceptChanges removes the rows marked deleted, so the remaining permissions no
            // longer include the service delete right and the petty-cash delete right is what lets
            // the delete through.
            ClassLayer.GlobalVars.dtPermissionUser.AcceptChanges();
            using (var form = new frmTankhah(0))
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgTankhah");
                // Only the confirmation is expected, so the missing service right does not block
                // deleting a petty-cash holder.
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟" },
                    Dialogs.Answer(() => BaseTablesTests.ClickCell(grid, Row(grid, "Name_TarafHesab", "رضا تنخواه دار").Index, "clmDel"), "بله"));
            }
            // The holder row is gone once the confirmation is answered yes.
            Assert.Empty(Company.Read("select * from tbl_Tankhah").Rows);
        }
    }
}
