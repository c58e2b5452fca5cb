using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using Encryptor_Decryptor_Text__CS_;

namespace EvlaLix
{
    /// <summary>
    /// Asks for a user name and password when the settings require one (frmSplash step 100) and when
    /// the main window is locked. A match against an active row of tbl_Users loads that user's
    /// permissions into GlobalVars.dtPermissionUser and opens frmMain; closing without a match ends
    /// the program.
    /// </summary>
    public partial class frmLogin : Form
    {
        AZ_Encryptor_Decryptor Encript_Decript = new AZ_Encryptor_Decryptor();
        DataTable dtUser = new DataTable();
        bool Logged_In = false;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtUsername.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام کاربری وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtUsername.Focus();
                    return;
                }

                // Passwords are stored encrypted, as frmUsers saves them.
                GlobalVars.userr_class.cmd.Parameters.AddWithValue("Username", txtUsername.Text.Trim());
                GlobalVars.userr_class.cmd.Parameters.AddWithValue("Password", Encript_Decript.Encryption_Text(txtPassword.Text.Trim(), "ENCRYPTION_KEY"));
                dtUser = GlobalVars.userr_class.select("select ID_tbl_Users,State_User from tbl_Users where Username=@Username and Password=@Password");
                GlobalVars.userr_class.cmd.Parameters.Clear();

                if (dtUser.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".نام کاربری یا رمز عبور اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                if (dtUser.Rows[0]["State_User"] == DBNull.Value || !Convert.ToBoolean(dtUser.Rows[0]["State_User"]))
                {
                    MsgBox.ShowMessage(0, ".کاربر غیر فعال می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users 
                                                       inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users
                                                       where tbl_Users.ID_tbl_Users=" + int.Parse(dtUser.Rows[0]["ID_tbl_Users"].ToString()));

                Logged_In = true;
                new frmMain().Show();
                Close();
            }
            catch (Exception ex)
            {
                GlobalVars.userr_class.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnLogin_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// The splash, the program's hidden main form, stays open behind this one, so leaving
        /// without logging in has to end the program itself.
        /// </summary>
        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtUser.Dispose();
            if (!Logged_In)
                Application.Exit();
        }
    }
}
