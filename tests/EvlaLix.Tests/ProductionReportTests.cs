/*
 * Seeds one warehouse, one unit and two goods: a table made by a one-to-one formula, and wood. It
 * then records two sends of that formula, a receipt of the first send and a single-stage
 * production, each with a wood issue row in tbl_F_Aglm at 1,000 a unit. xUnit builds the class
 * anew for each fact, so every test starts from these same rows. Most tests open frmTolid with a
 * report key, press its report button through Report and read the rows from the form's private
 * dtSearch field. The last test exports production cost from frmBaha_Kala_In_Tolid to an Excel
 * file and reads back its cells.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvlaLix.Reports;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The production report screen (frmTolid) as frmMain_Reports opens it:
    /// new frmTolid(report key, Persian title), over sends to production stored as frmSend_Tld,
    /// frmDaryaft_Tld and frmTolid_Tak_Marhale store them.
    /// </summary>
    [Collection("SqlServer")]
    public class ProductionReportTests
    {
        public ProductionReportTests(SqlServerFixture server)
        {
            // Opens the company on the shared SQL Server fixture before any of the inserts below
            // run.
            Company.Open(server);
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مواد',N'1')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'کیلوگرم')");
            // The rows below refer to the table as goods 1 and the wood as goods 2, so the order
            // of this values list decides which is which.
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa) values(N'میز',201,N'1'),(N'چوب',101,N'1')");
            Company.Exec("insert into tbl_Khat_Tld(Name_Khat_Tld,State) values(N'خط یک',1)");
            Company.Exec(@"insert into tbl_Formol_Tld(Number_Formol_Tld,Name_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,ID_tbl_Anbar,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,N'فرمول میز',1,1,1,1,1)");
            // two sends of the formula, each with its wood row issued at 1000; the first one received
            Send(1, "1405/02/10", 2, 4);
            // Send 2 (3 tables, 6 wood) gets no receipt, which the received-status test relies on
            // to leave it out.
            Send(2, "1405/02/12", 3, 6);
            // ID_tbl_Send_Tld 1 ties this receipt of 2 to send 1, so the report shows 2 as send
            // 1's received count and 0 for send 2.
            Company.Exec(@"insert into tbl_Daryaft_Tld(Number_Daryaft_Tld,ID_tbl_Send_Tld,Tedad_Daryaft_Tld,Dt_Daryaft_Tld,Dc_Daryaft_Tld,ID_tbl_Anbar,ID_tbl_S1,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,1,2,N'1405/02/15',N'',1,0,1,1)");
            // a single-stage production of one table from 2 of wood
            Company.Exec(@"insert into tbl_TK_Tld(Number_TK_Tld,ID_tbl_Formol_Tld,ID_tbl_Khat_Tld,ID_tbl_Kala_Product,ID_tbl_Anbar_Product,Tedad_TK_Tld,Dt_TK_Tld,Dc_TK_Tld,ID_tbl_SalMaly,ID_tbl_Users)
                values(1,1,1,1,1,1,N'1405/02/11',N'',1,1)");
            // This row shares document number 1 with send 1 and differs only in Type_tbl_F, so the
            // report lists both as number 1 under different types.
            Material_Row(1, "tbl_TK_Tld_snd", 2);
        }

        /// <summary>
        /// Records a send of formula 1 with its own number, date and quantity, then issues the
        /// given wood against it; Send(1, ..., 2, 4) sends 2 tables with 4 wood worth 4,000.
        /// </summary>
        private static void Send(int number, string date, decimal quantity, decimal wood)
        {
            // @p0, @p1 and @p2 bind in order to number, date and quantity; overhead, voucher and
            // carry-over fields start at zero.
            Company.Exec(@"insert into tbl_Send_Tld(Number_Send_Tld,ID_tbl_Formol_Tld,ID_tbl_Sarbar_Tld,Mablag_Sarbar,ID_tbl_S1,ID_tbl_Khat_Tld,Dt_Send_Tld,Dc_Send_Tld,Tedad_Send_Tld,ID_tbl_SalMaly,ID_tbl_Users,Trns_F_Old,Mbg_Old_Bah)
                values(@p0,1,0,0,0,1,@p1,N'',@p2,1,1,0,0)", number, date, quantity);
            // The issue row takes the send's number as its document, so each send owns exactly one
            // wood row.
            Material_Row(number, "tbl_Send_Tld", wood);
        }

        private static void Material_Row(long document, string type, decimal wood)
        {
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,V_Asl,V_Fare,Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,ID_tbl_F,Type_tbl_F,Spnd_tbl_F,ID_tbl_SalMaly)
                values(2,1,1,@p0,@p0,0,@p0,1000,@p1,@p2,@p3,0,1)", wood, wood * 1000, document, type);
        }

        /// <summary>
        /// Presses the report button: the report window opens on the rows (no other box, i.e. no SQL
        /// error); the rows handed to the report.
        /// </summary>
        private static DataTable Report(frmTolid form)
        {
            var toolStrip = form.Control<ToolStrip>("toolStrip1");
            // Dialogs.Answer runs the click and returns the titles of the windows it raised, so a
            // single report title proves no error box appeared.
            List<string> texts = Dialogs.Answer(toolStrip.Items["tolBtn_Report"].PerformClick);
            Assert.Equal(new[] { "گزارش ریز مواد مصرفی- ارسال به تولید انبوه - بر اساس مواد" }, texts);
            // dtSearch is non-public, so reflection reads the table the report was built from
            // after the click.
            return (DataTable)typeof(frmTolid).GetField("dtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Quantities and amounts go through Convert.ToDecimal and the number through ToString, so
        /// the comparisons do not depend on the column types the query returns.
        /// </summary>
        private static object[] Columns(DataRow row) =>
            new object[] { row["Typee"], row["Number_Send_Tld"].ToString(), row["Name_Kala"], row["Name_Kala_Mavad"], row["Name_Khat_Tld"], row["Name_Anbar"],
                System.Convert.ToDecimal(row["Tedad"]), System.Convert.ToDecimal(row["Mablagh_Sadere"]), System.Convert.ToDecimal(row["Tedad_Daryaft_Tld"]) };

        [Fact]
        public void The_detail_of_materials_sent_lists_each_send_and_single_stage_row_by_date()
        {
            using (var form = new frmTolid("Riz_Send_Tld_Anboh_Ba_Kal", "گزارش ریز مواد مصرفی"))
            {
                // Company.Show returns the messages raised while the form opens; empty means it
                // loaded without complaint.
                Assert.Empty(Company.Show(form));
                DataTable rows = Report(form);
                // One row per send and one for the production, sorted by date: send 1 on the 10th,
                // the production on the 11th, send 2 on the 12th.
                Assert.Equal(3, rows.Rows.Count);
                // Send 1: 4 wood at 1,000 gives 4,000, and 2 of it received.
                Assert.Equal(new object[] { "ارسال به تولید", "1", "میز", "چوب", "خط یک", "انبار مواد", 4m, 4000m, 2m }, Columns(rows.Rows[0]));
                // The production's wood row is 2 wood worth 2,000, and its made count of 1 appears
                // in the received column.
                Assert.Equal(new object[] { "تولید تک مرحله ای", "1", "میز", "چوب", "خط یک", "انبار مواد", 2m, 2000m, 1m }, Columns(rows.Rows[1]));
                // Send 2 has no receipt, so its received count is 0.
                Assert.Equal(new object[] { "ارسال به تولید", "2", "میز", "چوب", "خط یک", "انبار مواد", 6m, 6000m, 0m }, Columns(rows.Rows[2]));
            }
        }

        [Fact]
        public void The_received_status_leaves_out_the_send_not_yet_received()
        {
            using (var form = new frmTolid("Riz_Send_Tld_Anboh_Ba_Kal", "گزارش ریز مواد مصرفی"))
            {
                Company.Show(form);
                var list = form.Control<ListBox>("ListKala");
                // Choosing this field in the list brings up the status choices, and rdo1 then
                // limits the report to what was received.
                list.SelectedItem = "وضعیت ارسال به تولیدها";
                form.Control<RadioButton>("rdo1").Checked = true;
                DataTable rows = Report(form);
                // Send 2 drops out, while the production stays with send 1.
                Assert.Equal(new[] { "1:ارسال به تولید", "1:تولید تک مرحله ای" },
                    rows.Rows.Cast<DataRow>().Select(row => row["Number_Send_Tld"] + ":" + row["Typee"]));
            }
        }

        [Fact]
        public void The_receipt_detail_keeps_the_product_name_once_the_warehouse_field_was_opened()
        {
            using (var form = new frmTolid("Riz_Daryaft_Tld_Anboh_Ba_Kal", "گزارش ریز محصول دریافتی"))
            {
                Assert.Empty(Company.Show(form));
                var list = form.Control<ListBox>("ListKala_Daryaft");
                // The product name is typed while the product field is selected; switching to the
                // warehouse field must empty the box.
                list.SelectedItem = "نام محصول دریافتی";
                form.Type("txtStr_Mosavi", "میز");
                list.SelectedItem = "نام انبار دریافت محصول";
                Assert.Equal("", form.Control<TextBox>("txtStr_Mosavi").Text);
                var toolStrip = form.Control<ToolStrip>("toolStrip1");
                Assert.Equal(new[] { "گزارش ریز محصول دریافتی - از تولید انبوه - بر اساس محصول" }, Dialogs.Answer(toolStrip.Items["tolBtn_Report"].PerformClick));
                DataTable rows = (DataTable)typeof(frmTolid).GetField("dtSearch", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // The one receipt still comes back with its product name even though the box was
                // cleared: number 1, the table, the materials warehouse, 2 received.
                Assert.Equal(new object[] { 1L, "میز", "انبار مواد", 2m }, new object[] { System.Convert.ToInt64(rows.Rows[0]["Number_Daryaft_Tld"]),
                    rows.Rows[0]["Name_Kala"], rows.Rows[0]["Name_Anbar"], System.Convert.ToDecimal(rows.Rows[0]["Tedad_Daryaft_Tld"]) });
                Assert.Single(rows.Rows);
            }
        }

        /// <summary>
        /// The production cost export with a third send of 1 wood (1,000) carried over from last year: of the 1 + 4 + 6 = 11
        /// wood (11,000) sent so far, send 2's 6 (6,000) is not received, so 11 - 6 = 5 wood (11,000 - 6,000 = 5,000) is ready
        /// for sale, where the year's received send 1 alone is 4 (4,000).
        /// </summary>
        [Fact]
        public void The_production_cost_export_writes_the_goods_ready_for_sale_apart_from_the_received_sends()
        {
            // Adds the formula's material: 2 wood per table, which the cost export reads.
            Company.Exec("insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,ID_tblVahede_Kala,Tedad,ID_tbl_Formol_Tld,ID_tbl_SalMaly) values(2,1,2,1,1)");
            Send(3, "1405/01/05", 1, 1);
            // Trns_F_Old=1 marks send 3 as carried over from last year.
            Company.Exec("update tbl_Send_Tld set Trns_F_Old=1 where Number_Send_Tld=3");
            // A fresh GUID file name in the temp folder keeps runs from overwriting each other.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".xls");
            using (var form = new EvlaLix.Tolid.frmBaha_Kala_In_Tolid())
            {
                Assert.Empty(Company.Show(form));
                // The file path travels with the press, and the only message expected is the save
                // confirmation.
                Assert.Equal(new[] { "فایل با موفقیت ذخیره گردید" }, form.Press("btnExport_Excel_Sabt_Karkard", file));
            }
            // Reads the saved workbook through Excel interop, so the test needs Excel installed.
            var cells = new Microsoft.Office.Interop.Excel.Application().Workbooks.Open(file).ActiveSheet.Cells;
            // Excel cells are 1-based; Value2 is the raw cell value, turned into text for
            // comparison.
            System.Func<int, int, string> cell = (row, column) => ((Microsoft.Office.Interop.Excel.Range)cells[row, column]).Value2.ToString();
            // Columns 24 and 25 of the header row hold the ready-for-sale count and amount for the
            // formula.
            Assert.Equal(new[] { " کالای آماده برای فروش (تعدادی) برای فرمول میز", " کالای آماده برای فروش (مبلغی) برای فرمول میز" }, new[] { cell(1, 24), cell(1, 25) });
            // received 4 and 4,000; ready for sale 5 and 5,000
            Assert.Equal(new[] { 4m, 4000m, 5m, 5000m }, new[] { cell(2, 22), cell(2, 23), cell(2, 24), cell(2, 25) }.Select(decimal.Parse));
        }
    }
}
