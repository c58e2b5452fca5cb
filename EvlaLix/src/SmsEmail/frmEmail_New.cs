/*
 * Opened with ID 0, the form starts empty. With another ID, the load step fills recipient, subject
 * and body from that tbl_Email row. Send checks the recipient and the account settings, builds an
 * SmtpClient over SSL from them with the stored password decrypted, and sends the message with the
 * optional file chosen through btnFile. Log rows are written only after the send succeeds, and the
 * form then closes.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.SmsEmail;
using Encryptor_Decryptor_Text__CS_;

namespace EvlaLix.SmsEmail
{
    /// <summary>
    /// Writes and sends one e-mail through the default account of tbl_Email_Setting (row 1), the
    /// same way SmsEmail_Class.SendEmail does, and logs it in tbl_Email (with its attachment in
    /// tbl_Files_Email). Opened with the ID of a logged e-mail, it shows that e-mail, which can
    /// be sent again.
    /// </summary>
    public partial class frmEmail_New : Form
    {
        #region Variables
        /// <summary>
        /// 0 means a new e-mail. Any other value is the tbl_Email row to show.
        /// </summary>
        long ID_tbl_Email1 = 0;
        tbl_Email_Class email_class = new tbl_Email_Class();
        tbl_Files_Email_Class files_Email_class = new tbl_Files_Email_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmEmail_New(long ID_tbl_Email2)
        {
            ID_tbl_Email1 = ID_tbl_Email2;
            InitializeComponent();
        }

        private void frmEmail_New_Load(object sender, EventArgs e)
        {
            try
            {
                // The attachment path can only be set through the file dialog.
                txtFile.ReadOnly = true;
                if (ID_tbl_Email1 == 0)
                    return;
                dtSearch = email_class.select("select Email_To,Email_Subject,Email_Matn from tbl_Email where ID_tbl_Email=" + ID_tbl_Email1.ToString());
                // A missing row leaves all three fields empty without any message.
                if (dtSearch.Rows.Count <= 0)
                    return;
                txtEmail_To.Text = dtSearch.Rows[0]["Email_To"].ToString();
                txtEmail_Subject.Text = dtSearch.Rows[0]["Email_Subject"].ToString();
                txtEmail_Matn.Text = dtSearch.Rows[0]["Email_Matn"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    txtFile.Text = openFileDialog.FileName;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // A recipient made only of spaces counts as empty.
                if (txtEmail_To.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".گیرنده ایمیل وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtEmail_To.Focus();
                    return;
                }
                DataTable dtEmailSetting = email_class.select("select * from tbl_Email_Setting where ID_tbl_Email_Setting=1");
                // All four of address, password, SMTP host and port must be non-empty. Sender_Name
                // is not checked and may be empty.
                if (dtEmailSetting.Rows.Count <= 0 ||
                    dtEmailSetting.Rows[0]["Email_Address"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_Password"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_SMTP"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_Port"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات ایمیل پیش فرض در سیستم تکمیل نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The wait cursor is set before the network work. It is reset both on success and
                // in the catch block.
                Application.UseWaitCursor = true;
                AZ_Encryptor_Decryptor AZ_Encryptor_Decryptor = new AZ_Encryptor_Decryptor();
                // A port that is not a whole number makes int.Parse throw, so the catch shows the
                // error before anything is sent.
                SmtpClient smtp = new SmtpClient
                {
                    Host = dtEmailSetting.Rows[0]["Email_SMTP"].ToString(),
                    Port = int.Parse(dtEmailSetting.Rows[0]["Email_Port"].ToString()),
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(dtEmailSetting.Rows[0]["Email_Address"].ToString(), AZ_Encryptor_Decryptor.Decryption_Text(dtEmailSetting.Rows[0]["Email_Password"].ToString(), "DECRYPTION_KEY_PLACEHOLDER")),
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    EnableSsl = true
                };
                // Disposing the message also disposes its attachments, which releases the file
                // before File.ReadAllBytes reads it again below.
                using (MailMessage message = new MailMessage())
                {
                    message.From = new MailAddress(dtEmailSetting.Rows[0]["Email_Address"].ToString(), dtEmailSetting.Rows[0]["Sender_Name"].ToString());
                    message.To.Add(txtEmail_To.Text.Trim());
                    message.Subject = txtEmail_Subject.Text.Trim();
                    message.Body = txtEmail_Matn.Text;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    if (txtFile.Text != "")
                        message.Attachments.Add(new Attachment(txtFile.Text));
                    // If Send throws, the catch runs and no tbl_Email or tbl_Files_Email row is
                    // written.
                    smtp.Send(message);
                }

                email_class._Email_Subject = txtEmail_Subject.Text.Trim();
                email_class._Email_Matn = txtEmail_Matn.Text;
                email_class._Email_From = dtEmailSetting.Rows[0]["Email_Address"].ToString();
                email_class._Email_To = txtEmail_To.Text.Trim();
                // The date is stored in the Shamsi calendar and the time as 24-hour HH:mm, for
                // example 14:05.
                email_class._Email_Date = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                email_class._Email_Time = DateTime.Now.ToString("HH:mm");
                email_class._Type_Email = "ارسال دستی";
                // The sending user is taken from the first row of GlobalVars.dtPermissionUser.
                email_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                email_class.insert();
                if (txtFile.Text != "")
                {
                    // The highest ID_tbl_Email of this user, ordered descending, is taken as the
                    // row just inserted, and the file is linked to it.
                    dtSearch = email_class.select("select ID_tbl_Email from tbl_Email where ID_tbl_Users=" + email_class._ID_tbl_Users.ToString() + " order by ID_tbl_Email desc");
                    // For C:\docs\report.pdf, the description is report and the extension is .pdf
                    // with its dot.
                    files_Email_class._Desc_Files_Email = Path.GetFileNameWithoutExtension(txtFile.Text);
                    files_Email_class._Extention_Files_Email = Path.GetExtension(txtFile.Text);
                    files_Email_class._Byte_Files_Email = File.ReadAllBytes(txtFile.Text);
                    files_Email_class._ID_tbl_Email = long.Parse(dtSearch.Rows[0]["ID_tbl_Email"].ToString());
                    files_Email_class.insert();
                }
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".ایمیل ارسال شد", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The form closes only after success. On an error it stays open with the inputs
                // intact, so sending can be retried.
                Close();
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEmail_New_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc does the same as the back button.
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
