/*
 * Tests the warehouse receipt form from start to finish against a seeded SQL Server company. The
 * constructor gives each test one warehouse, two units linked by a factor of 12, one item that may
 * not go below zero stock, and one party. The helpers copy the user's steps: pick the item, add
 * it, type the main-unit quantity and end the cell edit, then fill the header. The tests assert on
 * the messages that Show and Press return, on the form's status label, and on the rows written to
 * the receipt header and line tables.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Anbar_Gardany;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>The warehouse receipt (frmRasid_Anbar) as frmMain opens it: new frmRasid_Anbar(0).</summary>
    [Collection("SqlServer")]
    public class WarehouseTests
    {
        public WarehouseTests(SqlServerFixture server)
        {
            Company.Open(server);
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar) values(N'انبار مرکزی',N'1')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد'),(N'کارتن')");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,Alw_To_Mnus) values(N'پیچ',101,N'1',0)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,2,12)");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab) values(N'تامین کالا',1001)");
        }

        /// <summary>The user picks the item in the search list, adds it, types the main-unit quantity and leaves the cell.</summary>
        private static void Add_Item(frmRasid_Anbar form, string quantity)
        {
            var search = form.Control<DataGridView>("DGSearch");
            // Making the search row's name cell current is what tells btnAdd which item to add.
            // The add must raise no message.
            search.CurrentCell = search.Rows[0].Cells["Name_Kala_DGSearch"];
            Assert.Empty(form.Press("btnAdd"));
            Type_Quantity(form, quantity);
        }

        /// <summary>The user types the first line's main-unit quantity and leaves the cell.</summary>
        private static void Type_Quantity(frmRasid_Anbar form, string quantity)
        {
            var grid = form.Control<DataGridView>("dg");
            grid.CurrentCell = grid.Rows[0].Cells["V_Asl"];
            grid.CurrentCell.Value = quantity;
            // Setting Value in code does not end an edit, so the protected OnCellEndEdit is
            // invoked by reflection. This runs the form's CellEndEdit handlers as if the user had
            // left the cell.
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["V_Asl"].Index, 0) });
        }

        private static void Fill_Header(frmRasid_Anbar form)
        {
            form.Type("txtDt_Rsd", "1405/02/10");
            form.Type("txtID_tbl_TarafHesab_TahvilDahande", "2");
        }

        [Fact]
        public void A_receipt_of_one_line_is_saved_and_its_quantity_is_in_stock()
        {
            // The setting row is updated, then GlobalVars.dtSettings is reloaded so the settings
            // held in memory match the database before the form is built.
            Company.Exec("update tbl_Settings set chkMnd_Kala_From_Rasid_Havale=1");
            GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett", 1, 1, "", "frmSplash");
            using (var form = new frmRasid_Anbar(0L))
            {
                Assert.Empty(Company.Show(form));
                // On an empty receipt table the form proposes number 1.
                Assert.Equal("1", form.Control<TextBox>("txtN_Rsd").Text);
                Fill_Header(form);
                Add_Item(form, "5");
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("رسید انبار ثبت گردید.", form.Control<Label>("LState").Text);
            }
            DataTable header = Company.Read("select N_Rsd,Typ_Rsd,ID_tbl_Anbar,ID_tbl_Taraf_T_Dahande,Dt_Rsd,J_Td_Rsd,ID_tbl_SalMaly from tbl_Rsd");
            Assert.Single(header.Rows);
            // The header total equals the single line's quantity, 5.
            Assert.Equal(new object[] { "1", "Kharid_Dakheli", 1, 2L, "1405/02/10", 5m, 1 }, header.Rows[0].ItemArray);
            DataTable lines = Company.Read("select ID_tbl_Kala,ID_tblVahede_Kala,ID_tbl_Anbar,V_Asl,Tedad,Type_tbl_F,ID_tbl_SalMaly from tbl_F_Aglm_Rsd_HV");
            Assert.Single(lines.Rows);
            // The line keeps 5 in V_Asl and in Tedad because the chosen unit is the main one, so
            // the factor of 12 is not applied.
            Assert.Equal(new object[] { 1L, 1, 1m, 5m, 5m, "tbl_Rsd", 1 }, lines.Rows[0].ItemArray);

            // the stock as the screens read it when it comes from receipts and issues (frmSend_BronSepari, frmFactor_List)
            DataTable stock = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", 1, 1, GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date",
                "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'@frmRasid_Anbar");
            Assert.Equal(5m, System.Convert.ToDecimal(stock.Rows[0]["Mnd_Kala"]));

            // 4 issued the same day leave 1: the reopened receipt saves again unchanged, but lowered to 3 it would leave -1
            Company.Exec("insert into tbl_HV(N_HV,ID_tbl_Anbar,Dt_HV,ID_tbl_SalMaly) values(N'1',1,N'1405/02/10',1)");
            Company.Exec("insert into tbl_F_Aglm_Rsd_HV(ID_tbl_F,Type_tbl_F,ID_tbl_Kala,ID_tbl_Anbar,Tedad,ID_tbl_SalMaly) values(1,N'tbl_HV',1,1,4,1)");
            using (var form = new frmRasid_Anbar(1L))
            {
                Assert.Empty(Company.Show(form));
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("رسید انبار ویرایش گردید.", form.Control<Label>("LState").Text);
                Type_Quantity(form, "3");
                // The refusal comes back as one message made of several lines joined by newlines,
                // with a trailing empty line.
                Assert.Equal(new[] { string.Join(System.Environment.NewLine, "امکان کاهش موجودی کالا وجود ندارد:پیچ", " تا تاریخ رسید انبار جاری : 1405/02/10",
                    ".موجوی کالا منفی می شود", ".کالا مجوز موجودی منفی ندارد", "") }, form.Press("btnSave"));
            }
            // The refused save left the stored line at its earlier quantity of 5.
            Assert.Equal(5m, Company.Read("select Tedad from tbl_F_Aglm_Rsd_HV where Type_tbl_F=N'tbl_Rsd'").Rows[0][0]);
        }

        [Fact]
        public void A_line_without_a_quantity_is_refused()
        {
            using (var form = new frmRasid_Anbar(0L))
            {
                Company.Show(form);
                Fill_Header(form);
                Add_Item(form, "0");
                // A quantity of 0 is refused, and the message names row 1.
                Assert.Equal(new[] { ".مقدار وارد شده در قسمت تعداد در ردیف 1 نامعتبر می باشد " }, form.Press("btnSave"));
            }
            // Neither the header table nor the line table receives a row from the refused save.
            Assert.Equal(0, Company.Read("select * from tbl_Rsd").Rows.Count);
            Assert.Equal(0, Company.Read("select * from tbl_F_Aglm_Rsd_HV").Rows.Count);
        }
    }
}
