/*
 * Checks the current password by looking for a tbl_Users row whose ID and stored encrypted
 * password both match the encrypted old text. If one is found, the new text is encrypted and
 * written through the shared user class. Parameters go on the shared GlobalVars.userr_class
 * command, so they are added just before the select and cleared right after it, and cleared again
 * on failure. Both passwords are trimmed before they are encrypted or compared.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using Encryptor_Decryptor_Text__CS_;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Changes the password of the user the caller names (the logged-in user). The current
    /// password must match the stored one; the new one is stored encrypted, as frmUsers stores it.
    /// </summary>
    public partial class frmChange_Password : Form
    {
        /// <summary>
        /// The old-password check compares encrypted text inside SQL, so it only matches when
        /// encrypting the same text with the same key gives the stored value.
        /// </summary>
        AZ_Encryptor_Decryptor Encript_Decript = new AZ_Encryptor_Decryptor();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Row key of the user whose password changes; the constructor sets it once.
        /// </summary>
        int ID_tbl_Users;

        public frmChange_Password(int ID_tbl_Users1)
        {
            ID_tbl_Users = ID_tbl_Users1;
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.userr_class.cmd.Parameters.AddWithValue("ID_tbl_Users", ID_tbl_Users);
                GlobalVars.userr_class.cmd.Parameters.AddWithValue("Password", Encript_Decript.Encryption_Text(txtOld_Password.Text.Trim(), "ENCRYPTION_KEY"));
                // No row comes back when either the ID or the encrypted old password fails to
                // match, and the two cases are not told apart.
                dtSearch = GlobalVars.userr_class.select("select ID_tbl_Users from tbl_Users where ID_tbl_Users=@ID_tbl_Users and Password=@Password");
                GlobalVars.userr_class.cmd.Parameters.Clear();
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".رمز عبور فعلی اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtOld_Password.Focus();
                    return;
                }
                // Compared after trimming, so "abc " and "abc" count as equal, and an empty new
                // password passes when its repeat is also empty.
                if (txtNew_Password.Text.Trim() != txtRepeat_Password.Text.Trim())
                {
                    MsgBox.ShowMessage(0, ".رمز عبور جدید با تکرار آن یکسان نیست", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtRepeat_Password.Focus();
                    return;
                }

                // Update_Password reads these fields from the shared class instance, so they must
                // be set before the call.
                GlobalVars.userr_class._ID_tbl_Users = ID_tbl_Users;
                GlobalVars.userr_class._Password = Encript_Decript.Encryption_Text(txtNew_Password.Text.Trim(), "ENCRYPTION_KEY");
                GlobalVars.userr_class.Update_Password();

                MsgBox.ShowMessage(0, ".رمز عبور با موفقیت تغییر کرد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
            catch (Exception ex)
            {
                // If the select threw before its own Clear, this removes the leftover parameters
                // so the next use of the shared command does not start with them.
                GlobalVars.userr_class.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmChange_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmChange_Password_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSearch.Dispose();
        }
    }
}
