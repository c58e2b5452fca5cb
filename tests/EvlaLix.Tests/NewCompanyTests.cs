/*
 * Runs a user's screens on a company as the schema scripts create it, relying on the rows and
 * files that come with it. The constructor opens the shared database and fills
 * GlobalVars.dtSubSystems from a join that is empty on such a company. Tests show each form with
 * Company.Show and press buttons or type by control name. Protected grid and combo-box events are
 * raised through reflection, inside Dialogs.Answer, which records each box's text and can press a
 * named button. Order and ReceiveOrder build one order and its receipt, and two tests share them.
 * Every other test seeds its own rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Settings;
using EvlaLix.Tolid;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>A brand-new company, as the schema scripts make it, used by a user on the screens that read its seeded rows and files.</summary>
    [Collection("SqlServer")]
    public class NewCompanyTests
    {
        public NewCompanyTests(SqlServerFixture server)
        {
            Company.Open(server);
            // The splash reads the version lock's sub-systems before frmMain; a fresh company holds none.
            ClassLayer.GlobalVars.dtSubSystems = Company.Read(@"select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1
                inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
        }

        /// <summary>
        /// The current cell is set before the event is raised, so CellClick handlers that read it
        /// see the clicked cell. The column is looked up by name, and an unknown name throws.
        /// </summary>
        private static void ClickCell(DataGridView grid, int row, string column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void The_screens_that_read_fixed_accounts_open_with_their_accounts()
        {
            using (var form = new frmTankhah(0))
            {
                // The form must load without a box, as must each form opened after it.
                Assert.Empty(Company.Show(form));
                // The name box is filled from the chart of accounts the new company ships with.
                Assert.Equal("تنخواه گردان ریالی", form.Control<Control>("TName_Hesab_Sarfasl_Moein_Tankhah").Text);
            }
            using (var form = new frmSarmaye_Avalye(0))
                Assert.Empty(Company.Show(form));
            using (var form = new frmBank_Shobe_Hesab("Hesab", 0))
                Assert.Empty(Company.Show(form));
            using (var form = new frmDefine_Project())
                Assert.Empty(Company.Show(form));
            using (var form = new frmBastan_Hesab_Sod_Zyan())
            {
                Assert.Empty(Company.Show(form));
                // The first rows of both grids already hold account codes that exist in the seeded
                // chart.
                Assert.Equal("210224", form.Control<DataGridView>("dg1").Rows[0].Cells[0].Value);
                Assert.Equal("310302001", form.Control<DataGridView>("dg2").Rows[0].Cells[2].Value);
            }
        }

        [Fact]
        public void The_production_cost_screen_opens_before_any_production_line_and_exports_the_wage_under_its_header()
        {
            using (var form = new frmBaha_Kala_In_Tolid())
            {
                Assert.Empty(Company.Show(form));
                // No production formula exists yet, so the combo has no lines to list.
                Assert.Equal(0, form.Control<ComboBox>("cmbKhat_Tld").Items.Count);
                Assert.Equal(0, form.Control<ComboBox>("cmbSort").SelectedIndex);
            }
            // sends of 4 and 20 cakes, each with its flour row, at a wage of 100 and an overhead rate of 50 a cake
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala) values(N'آرد',101),(N'کیک',102)");
            // Formula 1 makes one cake, with the cake (goods 2) as its product.
            Company.Exec("insert into tbl_Formol_Tld(Number_Formol_Tld,Name_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,ID_tbl_SalMaly) values(1,N'کیک',1,2,1)");
            // The formula uses one flour per cake.
            Company.Exec("insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,Tedad,ID_tbl_Formol_Tld,ID_tbl_SalMaly) values(1,1,1,1)");
            // The formula's wage is 100 per cake.
            Company.Exec("insert into tbl_Sarbar_Tld(ID_tbl_Formol_Tld,Mblg_Dastmozd_Tld,ID_tbl_SalMaly) values(1,100,1)");
            // Two sends of the formula, for 4 and 20 cakes, each with a Mablag_Sarbar of 50.
            Company.Exec(@"insert into tbl_Send_Tld(Number_Send_Tld,ID_tbl_Formol_Tld,ID_tbl_Sarbar_Tld,Mablag_Sarbar,Dt_Send_Tld,Tedad_Send_Tld,Trns_F_Old,ID_tbl_SalMaly)
                values(1,1,1,50,N'1405/02/10',4,0,1),(2,1,1,50,N'1405/02/11',20,0,1)");
            // Each send's flour issue carries the send's count with an issued amount of 400 and
            // 2000.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,Tedad,Tedad_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values(1,4,4,400,1,N'tbl_Send_Tld',1),(1,20,20,2000,2,N'tbl_Send_Tld',1)");
            // flour's 1405 opening of 20 at 900 as the goods screen writes it, and 100 bought at 1,000
            Company.Exec("insert into tbl_TF_Kala(ID_tbl_Kala,ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala,ID_tbl_SalMaly) values(1,1,20,900,1)");
            // The purchase of 100 flour has an M_KHLS of 100,000, which is the 1,000 a unit in the
            // comment above.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,Tedad,M_KHLS,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly) values(1,100,100000,1,N'tbl_F_Kh',1)");
            // A new GUID file name keeps runs from overwriting each other's export.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (var form = new frmBaha_Kala_In_Tolid())
            {
                Assert.Empty(Company.Show(form));
                // The file path is handed to Press, and the export writes the workbook there.
                Assert.Equal(new[] { "فایل با موفقیت ذخیره گردید" }, form.Press("btnExport_Excel_Sabt_Karkard", file));
            }
            var cells = new Microsoft.Office.Interop.Excel.Application().Workbooks.Open(file).ActiveSheet.Cells;
            // Excel cells are 1-based (row, column). An empty cell has a null Value2, so this
            // helper throws on it.
            Func<int, int, string> cell = (row, column) => ((Microsoft.Office.Interop.Excel.Range)cells[row, column]).Value2.ToString();
            // the flour row: 24 cakes at 100 = 2,400 under the wage header, 4 x 50 + 20 x 50 = 1,200 under the overhead one
            Assert.Equal(new[] { " هزینه دستمزد طی دوره(مبلغی) برای کیک", " سربار طی دوره(مبلغی) برای کیک" }, new[] { cell(1, 16), cell(1, 17) });
            // Wage: (4 + 20) × 100 = 2,400. Overhead: 4 × 50 + 20 × 50 = 1,200.
            Assert.Equal(new[] { 2400m, 1200m }, new[] { cell(2, 16), cell(2, 17) }.Select(decimal.Parse));
            // opening 20 and 20 x 900 = 18,000; ready for use 20 + 100 = 120 and 18,000 + 100,000 = 118,000
            Assert.Equal(new[] { 20m, 120m, 18000m, 118000m }, new[] { cell(2, 3), cell(2, 5), cell(2, 6), cell(2, 8) }.Select(decimal.Parse));
        }

        /// <summary>An order (send 1) for 5 cakes that took 10 of flour issued at 50,000.</summary>
        private static void Order()
        {
            // Warehouse 1, which the flour issue below refers to, with its own account code.
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار',N'1',N'110501')");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala) values(N'آرد',101),(N'کیک',102)");
            // A factor of 1 between the cake's two unit columns, so 5 cakes stay 5.
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(2,1,1,1)");
            // Order (send) 1 asks for 5 of goods 2, the cake.
            Company.Exec("insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,ID_tbl_Kala_Product,Dt_Begin,Tedad_Send_Tld_Sofaresh,ID_tbl_SalMaly,ID_tbl_Users) values(1,2,N'1405/02/10',5,1,1)");
            // The flour issue is tied to order 1 through ID_tbl_F and Type_tbl_F. Its 50,000 is
            // the cost the receipt divides by 5.
            Company.Exec("insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,Tedad,Tedad_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly) values(1,1,10,10,50000,1,N'tbl_Send_Tld_Sofaresh',0,1)");
        }

        /// <summary>A receipt of the order on 1405/02/15, the order picked from its list as a user does.</summary>
        private static void ReceiveOrder()
        {
            // Opened with 0L for a new receipt; the edit test later reopens receipt 1 with 1L.
            using (var form = new frmDaryaft_Tld_Sofaresh_Sofaresh(0L))
            {
                Assert.Empty(Company.Show(form));
                // the user drops the order list down, puts the cursor on its row and selects it
                Assert.Equal(new[] { "انتخاب ارسال به تولید سفارشی" }, Dialogs.Answer(picker =>
                {
                    // The callback runs for each form shown. When the picker's grid has rows but
                    // no current row, it puts the cursor on row 0, so the Enter button picks the
                    // order. The null check leaves the cursor alone on later calls.
                    if (picker.Controls.Find("DG", true).FirstOrDefault() is DataGridView grid && grid.Rows.Count > 0 && grid.CurrentRow == null)
                        grid.CurrentCell = grid.Rows[0].Cells["Number"];
                }, () => typeof(ComboBox).GetMethod("OnDropDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form.Control<ComboBox>("cmbNumber_Send_Tld_Sofaresh"), new object[] { EventArgs.Empty }), "انتخاب (Enter)"));
                // The receipt date is typed after the order is picked.
                form.Type("txtDt_Daryaft_Tld_Sofaresh", "1405/02/15");
                // The save must show no box.
                Assert.Empty(form.Press("btnSave"));
            }
        }

        [Fact]
        public void An_order_receipt_saved_again_unchanged_keeps_its_running_figures()
        {
            // an order for 5 cakes that took 10 of flour issued at 50,000, so a cake costs 10,000
            Order();
            // The receipt is stored as tbl_Daryaft_Tld_Sofaresh row 1, which the edit below
            // reopens.
            ReceiveOrder();
            // reopened as its list opens it and saved again unchanged: 5 at 10,000 = 50,000 stays
            using (var form = new frmDaryaft_Tld_Sofaresh_Sofaresh(1L))
            {
                // The reopened receipt loads without a box.
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnSave"));
                // The label, not a box, reports that the save edited the existing receipt.
                Assert.Equal("دریافت از تولید سفارشی ویرایش گردید.", form.Control<Label>("LState").Text);
            }
            // 50,000 / 5 = 10,000 a cake, and 5 × 10,000 = 50,000. The second save must not change
            // any of the three figures.
            Assert.Equal(new object[] { 5m, 10000m, 50000m }, Company.Read("select Mnd_Megdar,Mnd_Fi,Mnd_Mablagh from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh'").Rows[0].ItemArray);
        }

        [Fact]
        public void An_order_receipt_posts_a_voucher_of_its_cost_with_the_overhead_once()
        {
            // an order for 5 cakes: 10 of flour issued at 50,000 and an overhead of 20,000, so 70,000 in all
            Order();
            // An overhead header for order 1 with ID_tbl_S1 set to 0.
            Company.Exec("insert into tbl_Haz_STld_Sofaresh(Dt,ID_tbl_S1,ID_tbl_Send_Tld_Sofaresh,ID_tbl_SalMaly,ID_tbl_Users) values(N'1405/02/12',0,1,1,1)");
            // One overhead row of 20,000 on each side, tied to the same order.
            Company.Exec("insert into tbl_Aglm_Haz_STld(Mblg_Bed,Mblg_Bes,ID_tbl_Haz_STld_Sofaresh,ID_tbl_Send_Tld_Sofaresh) values(20000,20000,1,1)");
            ReceiveOrder();
            // the voucher's total is the 70,000 that its debit and its credit line each carry
            Assert.Equal(70000m, Company.Read("select J_S1 from tbl_S1 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Daryaft_Tld_Sofaresh)").Rows[0][0]);
            // Ordering by ID puts the debit line before the credit line. Each amount is parsed and
            // formatted with "0", so stored decimals such as 70000.0000 compare as 70000.
            Assert.Equal(new[] { "70000 0", "0 70000" }, Company.Read("select Bedehkar_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=(select ID_tbl_S1 from tbl_Daryaft_Tld_Sofaresh) order by ID_tbl_S2")
                .Rows.Cast<DataRow>().Select(r => decimal.Parse(r[0].ToString()).ToString("0") + " " + decimal.Parse(r[1].ToString()).ToString("0")));
        }

        [Fact]
        public void The_first_party_group_of_the_user_is_edited_and_deleted_while_row_1_stays()
        {
            using (var form = new frmGroup_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                // The new group is saved beside the seeded row 1.
                form.Type("txtName_Group", "عمده فروشان");
                form.Press("btnSave");
                var grid = form.Control<DataGridView>("dg");
                Assert.Equal(2, grid.Rows.Count);
                // Clicking the seeded row 0 is refused with one box.
                Assert.Equal(new[] { ".مجاز به ویرایش و حذف این گزینه نمی باشید" }, Dialogs.Answer(() => ClickCell(grid, 0, "Name_Group")));
                // the user's own group is deleted (the box's second button goes on)
                Assert.Equal(new[] { "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟" }, Dialogs.Answer(() => ClickCell(grid, 1, "clmDel"), "بله"));
            }
            DataTable groups = Company.Read("select ID_tbl_Group_TF,Name_Group from tbl_Group_TF");
            Assert.Equal(new object[] { 1, "نامشخص" }, groups.Rows[0].ItemArray);
            Assert.Single(groups.Rows);
        }

        [Fact]
        public void A_user_with_the_party_group_right_but_not_the_goods_group_right_saves_a_party_group()
        {
            // itmGroup_Save_Edit is removed from the shared permissions. AcceptChanges drops the
            // deleted rows, so the form loads without that right.
            foreach (DataRow right in ClassLayer.GlobalVars.dtPermissionUser.Select("UserPermission='itmGroup_Save_Edit'")) right.Delete();
            ClassLayer.GlobalVars.dtPermissionUser.AcceptChanges();
            using (var form = new frmGroup_TarafHesab())
            {
                Assert.Empty(Company.Show(form));
                // The save button stays enabled without the removed right.
                Assert.True(form.Control<Button>("btnSave").Enabled);
                form.Type("txtName_Group", "عمده فروشان");
                Assert.Empty(form.Press("btnSave"));
            }
            // The seeded group is row 1, so the saved group is row 2.
            Assert.Equal("عمده فروشان", Company.Read("select Name_Group from tbl_Group_TF where ID_tbl_Group_TF=2").Rows[0][0]);
        }

        [Fact]
        public void A_party_is_saved_with_the_first_job_title_and_its_accounts()
        {
            using (var form = new frmNew_TarafHesab(0))
            {
                Assert.Empty(Company.Show(form));
                // The job combo comes up on the seeded first job.
                Assert.Equal("نامشخص", form.Control<ComboBox>("cmbJob_TarafHesab").Text);
                form.Type("TName_TarafHesab", "بازرگانی نوین");
                form.Control<CheckBox>("chkKharidar_TarafHesab").Checked = true;
                // Contains rather than Equal, because only this box's text is required among those
                // shown.
                Assert.Contains(".اطلاعات طرف حساب با موفقیت ثبت گردید", form.Press("btnSave"));
            }
            DataTable party = Company.Read("select Name_TarafHesab,Code_TarafHesab,ID_tbl_Job,ID_tbl_Group_TF from tbl_TarafHesab order by ID_tbl_TarafHesab");
            // The seeded party row has no code.
            Assert.Equal(new object[] { "نامشخص", DBNull.Value, 1, 1 }, party.Rows[0].ItemArray);
            // The new party gets the code 1000, read as a long, and the seeded job 1 and group 1.
            Assert.Equal(new object[] { "بازرگانی نوین", 1000L, 1, 1 }, party.Rows[1].ItemArray);
        }

        [Fact]
        public void A_unit_of_goods_is_defined_with_the_first_tax_office_unit()
        {
            using (var form = new fmKala("Vahed_Kala"))
            {
                Assert.Empty(Company.Show(form));
                form.Type("TVahede_Name", "کارتن");
                // Adding the unit must show no box.
                Assert.Empty(form.Press("btnAdd_VahedKala"));
            }
            DataTable unit = Company.Read("select Vahede_Name,ID_tblVahede_Kala_Moadyan from tblVahede_Kala where Vahede_Name=N'کارتن'");
            // The new unit is linked to ID_tblVahede_Kala_Moadyan 1.
            Assert.Equal(new object[] { "کارتن", 1 }, unit.Rows[0].ItemArray);
        }

        [Fact]
        public void The_settings_are_saved_with_the_background_image_option_off()
        {
            using (var form = new frmSettings())
            {
                Assert.Empty(Company.Show(form));
                // The background-image option is off when the form opens.
                Assert.False(form.Control<CheckBox>("chkChange_Background_Image").Checked);
                form.Control<CheckBox>("chkPrint_Date").Checked = true;
                Assert.Equal(new[] { ".اطلاعات با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            Assert.Equal(true, Company.Read("select chkPrint_Date from tbl_Settings where ID_tbl_Settings=1").Rows[0][0]);
        }

        [Fact]
        public void The_service_tax_account_keeps_its_detail_account_when_its_ledger_picker_is_closed_unchanged()
        {
            // the service-invoice tax account set to ledger 310302 with its detail account 310302001
            long detail = Convert.ToInt64(Company.Read("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'310302001'").Rows[0][0]);
            // The ledger code, detail code, table name and row ID are set together as one
            // consistent account.
            Company.Exec(@"update tbl_Settings set Cd_Moen_Hesab_Mal_Khed=N'310302',Cd_Tafsl_Hesab_Mal_Khed=N'310302001',
                Name_tbl_Hesab_Mal_Khed=N'tbl_Sarfasl',ID_tbl_Hesab_Mal_Khed=@p0 where ID_tbl_Settings=1", detail);
            using (var form = new frmSettings())
            {
                Assert.Empty(Company.Show(form));
                // the ledger cell double-clicked and its picker closed unchanged
                var grid = form.Control<DataGridView>("dgMalyat_Khedmat");
                // The grid indexer takes (column name, row index).
                grid.CurrentCell = grid["Cd_Moen_Hesab_Mal_Khed", 0];
                // One box is expected: the picker itself, closed with its Esc button so nothing is
                // picked.
                Assert.Single(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0) }), "بازگشت (Esc)"));
                Assert.Equal(new[] { ".اطلاعات با موفقیت ثبت گردید" }, form.Press("btnSave"));
            }
            // the account stays on the detail account's row, not on ledger 310302's
            Assert.Equal(new object[] { "310302", "310302001", "tbl_Sarfasl", detail }, Company.Read(@"select Cd_Moen_Hesab_Mal_Khed,Cd_Tafsl_Hesab_Mal_Khed,
                Name_tbl_Hesab_Mal_Khed,ID_tbl_Hesab_Mal_Khed from tbl_Settings where ID_tbl_Settings=1").Rows[0].ItemArray);
        }

        [Fact]
        public void An_arrow_key_on_an_account_cell_opens_no_picker_while_another_key_opens_it()
        {
            using (var form = new frmSettings())
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgTkh_Kh_V");
                grid.CurrentCell = grid["Cd_Moen_Tkh_Kh_V", 0];
                // Raises the protected OnKeyDown for one key, closes any picker with its Esc
                // button, and returns the texts of the boxes shown.
                Func<Keys, List<string>> press = key => Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new KeyEventArgs(key) }), "بازگشت (Esc)");
                // Space on the ledger cell opens its picker (closed unchanged); the arrow key only moves on
                Assert.Single(press(Keys.Space));
                // An empty list means the arrow key opened no picker.
                Assert.Empty(press(Keys.Right));
            }
        }

        /// <summary>
        /// frmDropBox (itmDropBox) sends a backup with the settings file that ships with the program
        /// (Database\CloudSpace); the Dropbox stand-in keeps it in DROPBOX_LOCAL_FOLDER.
        /// </summary>
        [Fact]
        public void The_cloud_upload_sends_a_file_with_the_shipped_settings()
        {
            // A new folder per run, so a file found there can only come from this upload.
            string cloud = Path.Combine(Path.GetTempPath(), "dropbox-" + Guid.NewGuid().ToString("N"));
            string backup = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".bak");
            File.WriteAllText(backup, "backup");
            // The environment variable points the upload at the new folder.
            Environment.SetEnvironmentVariable("DROPBOX_LOCAL_FOLDER", cloud);
            using (var form = new frmDropBox())
            {
                Assert.Empty(Company.Show(form));
                form.Control<TextBox>("txtPathBK").Text = backup;
                // the upload runs on after the click and ends with its box: wait until a box has been shown;
                // its continuation comes back through the UI context that Application.Run would have installed
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                bool boxShown = false;
                // The callback sets the flag once a shown form has an lblText control, which marks
                // the closing box.
                List<string> texts = Dialogs.Answer(box => boxShown |= box.Controls.Find("lblText", true).Length > 0, () =>
                {
                    form.Control<Button>("btnUpload").PerformClick();
                    // The loop waits at most 500 × 10 ms, about 5 seconds. DoEvents pumps messages
                    // so the upload's continuation can run and show its box.
                    for (int i = 0; i < 500 && !boxShown; i++) { System.Threading.Thread.Sleep(10); Application.DoEvents(); }
                });
                // The upload puts the file under CyvivanFolder with its original name.
                Assert.Equal("backup", File.ReadAllText(Path.Combine(cloud, "CyvivanFolder", Path.GetFileName(backup))));
                Assert.All(texts, text => Assert.Equal(".فایل با موفقیت ارسال گردید", text));
            }
        }

        [Fact]
        public void Instalments_and_a_staff_loan_receipt_propose_their_fixed_accounts()
        {
            using (var form = new AmaliyatKala_Anbar.frmGest(0L, "", 0L, "frmFactor_List"))
            {
                Assert.Empty(Company.Show(form));
                // the user picks the first kind of instalment (a loan)
                var kind = form.Control<ComboBox>("cmbType");
                // Resetting to -1 makes the next assignment a real change. Setting the index it
                // already holds would raise no SelectedIndexChanged.
                kind.SelectedIndex = -1;
                Assert.Empty(Dialogs.Answer(() => kind.SelectedIndex = 0));
                // The first row of dg1 proposes account 410207 with its name.
                Assert.Equal(new object[] { "410207", "درآمد کارمزد اقساط" }, new[] { form.Control<DataGridView>("dg1").Rows[0].Cells[0].Value, form.Control<DataGridView>("dg1").Rows[0].Cells[1].Value });
                Assert.Equal("410206", form.Control<DataGridView>("dg2").Rows[0].Cells[0].Value);
            }
            // an employee's loan instalment is received (frmGest's receive button passes the instalment)
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Karmand_TarafHesab,State) values(N'مریم احمدی',1000,1,1)");
            // Instalment header 1 for party 1.
            Company.Exec("insert into tbl_G1(ID_tbl_TarafHesab,N_G,ID_tbl_Users,ID_tbl_SalMaly) values(1,1,1,1)");
            // Instalment row 1 of 500,000 under that header.
            Company.Exec("insert into tbl_G2(ID_tbl_G1,M_GT_G2) values(1,500000)");
            using (var form = new frmDaryaft(0L, 1L, "Called_For_Daryaft_Vam_For_Karmand", ""))
            {
                Assert.Empty(Company.Show(form));
                // The loan receipt proposes account 110406 along with its name in the combo.
                Assert.Equal("110406", form.Control<Control>("txtCode_Moein").Text);
                Assert.Equal("وام کارکنان", form.Control<Control>("cmbMoein").Text);
            }
        }

        [Fact]
        public void An_arrow_key_or_Tab_on_the_service_levy_account_cell_opens_no_picker()
        {
            using (var form = new frmSettings())
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgAvarez_Khedmat");
                grid.CurrentCell = grid["Cd_Moen_Hesab_Av_Khed", 0];
                // Same helper as in the earlier key test, here for the levy grid.
                Func<Keys, List<string>> press = key => Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new KeyEventArgs(key) }), "بازگشت (Esc)");
                // the arrow key and Tab only move on, as in the other account grids
                Assert.Empty(press(Keys.Right));
                // Tab, like the arrow key, must open no picker.
                Assert.Empty(press(Keys.Tab));
            }
        }
    }
}
