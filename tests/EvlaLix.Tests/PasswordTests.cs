/*
 * Exercises the password change form for user 1 against that user's row in tbl_Users. A change
 * that passes is stored as the encrypted text of the new password, and input that fails is refused
 * with the stored value left as it was.
 */
using ClassLayer;
using Encryptor_Decryptor_Text__CS_;
using EvlaLix.Settings;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>frmChange_Password: the logged-in user changes the password.</summary>
    [Collection("SqlServer")]
    public class PasswordTests
    {
        public PasswordTests(SqlServerFixture server) => Company.Open(server);

        /// <summary>
        /// Reads user 1's stored password as text. In a new company it is empty, as the second fact
        /// asserts.
        /// </summary>
        private static string StoredPassword() => Company.Read("select Password from tbl_Users where ID_tbl_Users=1").Rows[0][0].ToString();

        [Fact]
        public void Admin_changes_the_empty_password_and_it_is_stored_encrypted()
        {
            using (var form = new frmChange_Password(1))
            {
                Company.Show(form);
                // No old password is typed, and the change still succeeds because the stored one
                // is empty.
                form.Type("txtNew_Password", "1234");
                form.Type("txtRepeat_Password", "1234");

                Assert.Equal(new[] { ".رمز عبور با موفقیت تغییر کرد" }, form.Press("btnSave"));
            }
            // The expected value is made with the same encryptor and key, so the check compares
            // encrypted texts and never decrypts.
            Assert.Equal(new AZ_Encryptor_Decryptor().Encryption_Text("1234", "ENCRYPTION_KEY"), StoredPassword());
        }

        [Fact]
        public void A_wrong_old_password_or_a_different_repeat_is_refused_and_nothing_changes()
        {
            using (var form = new frmChange_Password(1))
            {
                Company.Show(form);
                form.Type("txtOld_Password", "guess");
                form.Type("txtNew_Password", "1234");
                form.Type("txtRepeat_Password", "1234");
                Assert.Equal(new[] { ".رمز عبور فعلی اشتباه است" }, form.Press("btnSave"));

                // The old password is cleared to match the empty stored one, so the mismatched
                // repeat is the only error left.
                form.Type("txtOld_Password", "");
                form.Type("txtRepeat_Password", "12345");
                Assert.Equal(new[] { ".رمز عبور جدید با تکرار آن یکسان نیست" }, form.Press("btnSave"));
                // A refused save leaves the form open.
                Assert.True(form.Visible);
            }
            Assert.Equal("", StoredPassword());
        }
    }
}
