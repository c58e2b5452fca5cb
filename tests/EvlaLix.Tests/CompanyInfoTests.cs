/*
 * Edits the single tbl_Comp row through frmCompanyy. The test checks that a save writes the typed
 * fields and leaves the Latin name and the columns the form never shows unchanged.
 */
using EvlaLix.Settings;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>frmCompanyy: the company's identity, contact and address fields.</summary>
    [Collection("SqlServer")]
    public class CompanyInfoTests
    {
        private readonly string englishName;

        /// <summary>
        /// Open returns the company's Latin name, kept to compare with the form and with the stored
        /// row.
        /// </summary>
        public CompanyInfoTests(SqlServerFixture server) => englishName = Company.Open(server);

        [Fact]
        public void The_company_row_is_edited_and_keeps_its_latin_name_and_the_columns_not_shown()
        {
            // Columns the form doesn't show get known values first, so the final read proves the
            // save kept them.
            Company.Exec("update tbl_Comp set Set_To_Start_Software=N'1',Sam_UserName=N'sam'");
            using (var form = new frmCompanyy(1))
            {
                Company.Show(form);
                Assert.Equal(englishName, form.Control<System.Windows.Forms.TextBox>("txtName_EComp").Text);
                form.Type("txtName_Comp", "");
                // Clearing the name blocks the save with the missing-name message.
                Assert.Equal(new[] { ".نام شرکت وارد نشده است" }, form.Press("btnSave"));

                form.Type("txtName_Comp", "پخش البرز");
                form.Type("txtTell1_Comp", "02612345678");
                form.Type("txtAddress1_Comp", "کرج، میدان آزادی");
                Assert.Empty(form.Press("btnSave"));
                // A successful save hides the form instead of showing a message.
                Assert.False(form.Visible);
            }
            var row = Company.Read("select Name_Comp,Tell1_Comp,Address1_Comp,Name_EComp,Set_To_Start_Software,Sam_UserName from tbl_Comp").Rows[0].ItemArray;
            Assert.Equal(new object[] { "پخش البرز", "02612345678", "کرج، میدان آزادی", englishName, "1", "sam" }, row);
        }
    }
}
