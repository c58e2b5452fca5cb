/*
 * Sends an SMS or email about the current record and releases the form's designer components on
 * disposal. Each of the five click handlers acts only when ID_tbl_G11 is positive. It builds an
 * SmsEmail_Class from dtOld_Gest, the party id and name read from txtID_TarafHesab and
 * cmbTaraf_Hesab, the record id, the table name "tbl_G1" and a subject string. It then calls
 * SendSms or SendEmail and shows the result in a right-aligned message box. The handlers differ
 * only in recipient kind ("Customer" or "Boss"), channel and subject text, and all share the same
 * wait-cursor and error-dialog pattern.
 */
using ClassLayer;
using DataLayer;
using System;
using System.Windows.Forms;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Identical to SmsCustomer_Click except for the subject string passed to SmsEmail_Class.
        /// </summary>
        private void SmsCustomer1_Click(object sender, EventArgs e)
        {
            try
            {
                // When ID_tbl_G11 is zero or negative, the click does nothing at all, with no
                // message shown.
                if (ID_tbl_G11 > 0)
                {
                    // The wait cursor is set before the id is parsed, so a parse failure happens
                    // while it is on; the catch block turns it back off.
                    Application.UseWaitCursor = true;

                    // Int64.Parse throws FormatException for empty or non-numeric text such as ""
                    // or "12a", and OverflowException for values outside the long range. Both are
                    // caught below and shown as an error dialog.
                    SmsEmail_Class obj_t = new SmsEmail_Class(dtOld_Gest, "Customer", Int64.Parse(txtID_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_G11, "tbl_G1", "اطلاع رسانی موعد قسط","");
                    FarsiMessageBox.MsgBox.ShowMessage(0, obj_t.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Reached only when sending returns normally; on an exception, control jumps
                    // past this line.
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                // This reset is needed because any exception skips the reset inside the try block.
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void SmsCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_G11 > 0)
                {
                    Application.UseWaitCursor = true;

                    SmsEmail_Class obj_t = new SmsEmail_Class(dtOld_Gest, "Customer", Int64.Parse(txtID_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_G11, "tbl_G1", "پرداخت قسظ", "");
                    FarsiMessageBox.MsgBox.ShowMessage(0, obj_t.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same flow as SmsCustomer_Click, but with the recipient kind "Boss".
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {

            try
            {
                if (ID_tbl_G11 > 0)
                {
                    Application.UseWaitCursor = true;

                    SmsEmail_Class obj_t = new SmsEmail_Class(dtOld_Gest, "Boss", Int64.Parse(txtID_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_G11, "tbl_G1", "پرداخت قسظ","");
                    FarsiMessageBox.MsgBox.ShowMessage(0, obj_t.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same arguments as SmsCustomer_Click, but it calls SendEmail and titles the result dialog
        /// for email.
        /// </summary>
        private void EmailCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_G11 > 0)
                {
                    Application.UseWaitCursor = true;

                    SmsEmail_Class obj_t = new SmsEmail_Class(dtOld_Gest, "Customer", Int64.Parse(txtID_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_G11, "tbl_G1","پرداخت قسظ", "");
                    FarsiMessageBox.MsgBox.ShowMessage(0, obj_t.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_G11 > 0)
                {
                    Application.UseWaitCursor = true;

                    // long.Parse is the same method as Int64.Parse used in the other handlers.
                    SmsEmail_Class obj_t = new SmsEmail_Class(dtOld_Gest, "Boss", long.Parse(txtID_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_G11, "tbl_G1", "پرداخت قسظ","");
                    FarsiMessageBox.MsgBox.ShowMessage(0, obj_t.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Standard Windows Forms disposal override for the designer-created components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal (disposing true), and is skipped
            // when null, which happens if the designer created no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case, so the Form's own cleanup happens whether or not
            // components existed.
            base.Dispose(disposing);
        }
    }
}
