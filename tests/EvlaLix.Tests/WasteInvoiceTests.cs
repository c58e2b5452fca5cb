/*
 * Tests the waste invoice form against a new company seeded with one unit, one party, one
 * warehouse and one good. The good has a single unit with a factor of 1. One test saves an
 * invoice, finds it in the list form, reopens it from there and edits its quantity. Each step is
 * checked through the form's messages and status label and through single-row queries that Row
 * renders as text.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>The waste invoice (itmZayeat -> frmFactor_Zayeat) on a new company with a unit, a good in a warehouse and a party.</summary>
    [Collection("SqlServer")]
    public class WasteInvoiceTests
    {
        public WasteInvoiceTests(SqlServerFixture server)
        {
            Company.Open(server);
            Company.Exec("insert into tblVahede_Kala(Vahede_Name) values(N'عدد')");
            Company.Exec("insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,State,Tamin_Konande_TarafHesab,Kharidar_TarafHesab,ID_tbl_Group_TF) values(N'پخش آهن',1001,1,1,1,1)");
            Company.Exec("insert into tbl_Anbar(Name_Anbar,Code_Anbar,Code_Hesab_Sarfasl_Moein_Anbar) values(N'انبار مرکزی',N'1',N'110501')");
            Company.Exec("insert into tbl_Kala(Name_Kala,Code_Kala,ID_tbl_AnbarHa,ID_tbl_A_P,Price_Forosh_Kala,Avl_ID_tbl_Anbar,Avl_Td_Kala,Avl_Fi_Kala) values(N'پیچ',101,N'1',1,800000,1,5,600000)");
            Company.Exec("insert into tbl_Zarayeb(ID_tbl_Kala,ID_tblVahede_Asli,ID_tblVahede_Farei,Zarib) values(1,1,0,1)");
        }

        /// <summary>The quantity typed into the line and its edit ended, as a user does.</summary>
        private static void Quantity(Form form, string quantity)
        {
            var lines = form.Control<DataGridView>("DG");
            // Writing to the cell does not end an edit, so OnCellEndEdit is invoked by reflection
            // to run the form's handlers. The call is wrapped in Dialogs.Answer, and its result
            // must be empty.
            lines["V_Asl", 0].Value = quantity;
            Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(lines, new object[] { new DataGridViewCellEventArgs(lines.Columns["V_Asl"].Index, 0) })));
        }

        /// <summary>The first row's values joined by '|', numbers without trailing zeros.</summary>
        private static string Row(string query)
        {
            DataTable table = Company.Read(query);
            Assert.Single(table.Rows);
            // A decimal goes through double so that a stored 600000.0000 renders as "600000". The
            // fields are joined in column order.
            return string.Join("|", Array.ConvertAll(table.Rows[0].ItemArray, v => v is decimal d ? ((double)d).ToString() : v.ToString()));
        }

        [Fact]
        public void A_waste_invoice_is_saved_listed_reopened_and_edited()
        {
            using (var form = new frmFactor_Zayeat(0L))
            {
                Assert.Empty(Company.Show(form));
                // The single seeded warehouse is already selected when the form opens.
                Assert.Equal("انبار مرکزی", form.Control<ComboBox>("cmbAnbar").Text);
                // the party as the account picker hands it back, and the date
                GlobalVars.Global_Name_Hesab_Sarfasl = "پخش آهن";
                GlobalVars.Global_Code_Hesab_Sarfasl = "1001";
                GlobalVars.Global_ID_tbl = "2";
                form.Type("cmbTarafHesab_Factor", "پخش آهن");
                form.Type("txtDate_Factor", "1405/02/12");
                // The party id is also written straight into its text box, next to the globals set
                // above.
                form.Control<TextBox>("txtID_tbl_TarafHesab").Text = "2";
                var lines = form.Control<DataGridView>("DG");
                lines["Name_Kala", 0].Value = "پیچ";
                lines["Vahede_Name", 0].Value = "عدد";
                lines["Fi_Bed_Haz", 0].Value = "300000";
                Quantity(form, "2");
                Assert.Empty(form.Press("btnSave"));
                Assert.Equal("فاکتور ضایعات ثبت گردید.", form.Control<Label>("LState").Text);
            }
            // J_Z is 2 × 300000 = 600000.
            Assert.Equal("1|2|1405/02/12|600000", Row("select N_Z,ID_tbl_TarafHesab,Dt_Z,J_Z from tbl_Z"));
            Assert.Equal("1|1|2|300000", Row("select ID_tbl_Kala,ID_tbl_Anbar,Tedad,Fi_Bed_Haz from tbl_F_Aglm where Type_tbl_F=N'tbl_Z'"));
            using (var list = new Factor_Zayeat_List())
            {
                Assert.Empty(Company.Show(list));
                var grid = list.Control<DataGridView>("dg");
                // The placeholder new row is not counted, so exactly one saved invoice is listed.
                Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The invoice is reopened with the id that the list shows, the same way the list
                // hands it on.
                using (var form = new frmFactor_Zayeat(long.Parse(grid["ID_tbl_Z", 0].Value.ToString())))
                {
                    Assert.Empty(Company.Show(form));
                    Assert.Equal("پخش آهن", form.Control<ComboBox>("cmbTarafHesab_Factor").Text);
                    Quantity(form, "3");
                    Assert.Empty(form.Press("btnSave"));
                }
            }
            // The join has no condition, so Row's single-row check passes only if each table holds
            // exactly one row. This shows that the edit replaced the line rather than adding one.
            // The total is 3 × 300000 = 900000.
            Assert.Equal("3|900000", Row("select Tedad,J_Z from tbl_F_Aglm,tbl_Z"));
        }
    }
}
