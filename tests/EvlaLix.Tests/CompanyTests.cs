/*
 * Runs the company chooser, which picks the CyvivanT_ database the program connects to. Choosing
 * writes DataAccessLayer.Main_ConnectionString and, when the check box is ticked, sets
 * Set_To_Start_Software in the company row. The next time the form is shown with an empty
 * connection string and no cached GlobalVars.dtCompany, it opens that company by itself and hides.
 * The static connection string and the stored flag outlive a test, so both are reset in the
 * constructor and in finally.
 */
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// frmDefine_Select_Company, the start's step 50: companies are the CyvivanT_ databases on
    /// the server of GlobalVars.Master_ConnectionString (here the stand-in's master).
    /// </summary>
    [Collection("SqlServer")]
    public class CompanyTests
    {
        private readonly string englishName;

        public CompanyTests(SqlServerFixture server)
        {
            englishName = Company.Open(server);
            // Cleared so that the form behaves as at a start where no company is chosen yet.
            DataAccessLayer.Main_ConnectionString = "";
        }

        private static void Choose(Form form, string database, bool atEveryStart)
        {
            // SelectedValue is the database name: CyvivanT_ followed by the Latin name.
            form.Control<ComboBox>("cmbCompany").SelectedValue = database;
            form.Control<CheckBox>("chkSet_To_Start_Software").Checked = atEveryStart;
            Assert.Empty(form.Press("btnSelect"));
        }

        [Fact]
        public void A_company_chosen_for_every_start_is_opened_at_the_next_start_without_asking()
        {
            string database = "CyvivanT_" + englishName;
            try
            {
                using (var form = new frmDefine_Select_Company())
                {
                    Assert.Empty(Company.Show(form));
                    // Each list entry's Name_Comp shows the company name with the Latin name in
                    // parentheses.
                    Assert.Contains("شرکت  (" + englishName + ")", form.Control<ComboBox>("cmbCompany").Items.Cast<System.Data.DataRowView>().Select(row => row["Name_Comp"]));
                    Choose(form, database, true);
                    Assert.False(form.Visible);
                }
                // The chosen database becomes the Initial Catalog of the main connection string.
                Assert.Contains("Initial Catalog=" + database + ";", DataAccessLayer.Main_ConnectionString);
                Assert.Equal("1", Company.Read("select Set_To_Start_Software from tbl_Comp").Rows[0][0].ToString());

                // Clearing both statics imitates a fresh start of the program.
                DataAccessLayer.Main_ConnectionString = "";
                GlobalVars.dtCompany = null;
                using (var form = new frmDefine_Select_Company())
                {
                    Assert.Empty(Company.Show(form));
                    // With the flag at 1, the form chooses the company and hides on its own,
                    // without a button being pressed.
                    Assert.False(form.Visible);
                }
                Assert.Contains("Initial Catalog=" + database + ";", DataAccessLayer.Main_ConnectionString);
                // The reopened company's row is loaded into GlobalVars.dtCompany as part of that
                // automatic choice.
                Assert.Equal(englishName, GlobalVars.dtCompany.Rows[0]["Name_EComp"]);
            }
            finally
            {
                // The flag lives in the shared database, so it is put back to 0 for the other
                // tests even if an assertion failed.
                Company.Exec("update tbl_Comp set Set_To_Start_Software=N'0'");
            }
        }

        [Fact]
        public void A_new_company_needs_a_name_a_latin_name_and_one_not_taken()
        {
            using (var form = new frmDefine_Select_Company())
            {
                Company.Show(form);
                form.Type("txtName_EComp", "Other");
                Assert.Equal(new[] { ".نام شرکت وارد نشده است" }, form.Press("btnNew"));

                form.Type("txtName_Comp", "شرکت دیگر");
                form.Type("txtName_EComp", "Other Co");
                // A space alone is enough to reject the Latin name.
                Assert.Equal(new[] { ".نام لاتین شرکت فقط شامل حروف انگلیسی، عدد و _ می باشد" }, form.Press("btnNew"));

                form.Type("txtName_EComp", englishName);
                // A Latin name that already has a database is refused.
                Assert.Equal(new[] { ".شرکتی با این نام لاتین موجود می باشد" }, form.Press("btnNew"));

                // the user then opens the existing company, as the start needs one
                Choose(form, "CyvivanT_" + englishName, false);
            }
            // Choosing without the check box leaves the flag at 0.
            Assert.Equal("0", Company.Read("select Set_To_Start_Software from tbl_Comp").Rows[0][0].ToString());
        }
    }
}
