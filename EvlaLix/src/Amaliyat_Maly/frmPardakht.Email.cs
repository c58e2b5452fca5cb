/*
 * Two click handlers email a payment report for the loaded record, one with the "Customer" role
 * and one with "Boss". Each follows the same order: it writes the amount from T_J_PA in words into
 * txtMablagh_Horof, loads rows through Factors into the form field dtSearch1, builds a file with
 * Report_To_SendEmail, and sends through SmsEmail_Class only if a file name comes back. Once the
 * wait cursor is turned on, each branch and the catch turn it off again.
 */
using FarsiMessageBox;
using EvlaLix.Reports;
using System;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        private void EmailCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // An ID_tbl_PA1 of zero or below leaves the handler silent, with no message and no
                // cursor change.
                if (ID_tbl_PA1 > 0L)
                {
                    // Only the first three entries of cmbType_Pardakht go on. Any other index,
                    // including -1 when nothing is selected, does nothing.
                    if (cmbType_Pardakht.SelectedIndex == 0 || cmbType_Pardakht.SelectedIndex == 1 || cmbType_Pardakht.SelectedIndex == 2)
                    {
                        Application.UseWaitCursor = true;
                        ClassLayer.Number_To_Harf_Class number_To_Harf_Class = new ClassLayer.Number_To_Harf_Class();
                        // Commas are removed before parsing, so "1,250,000" becomes 1250000 and
                        // num2str gets "1250000". Empty or non-numeric text throws, and the catch
                        // below reports it.
                        txtMablagh_Horof.Text = number_To_Harf_Class.num2str(double.Parse(T_J_PA.Text.Replace(",", "").Trim()).ToString());
                        txtMablagh_Horof.Text += " ریال";
                        // The fetched rows replace dtSearch1 and are passed both to the report and
                        // to the sender.
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA", ID_tbl_PA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                        Report_To_SendEmail report_To_SendEmail = new Report_To_SendEmail(dtSearch1, "چاپ برگه پرداخت", "", txtMablagh_Horof.Text, "PA");
                        string text = report_To_SendEmail.GetFileName_To_SendEmail().ToString();
                        // An empty file name means the report file was not made, so nothing is
                        // sent.
                        if (text == "")
                        {
                            MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Application.UseWaitCursor = false;
                        }
                        else
                        {
                            // long.Parse throws on an empty or non-numeric txtID_tbl_TarafHesab,
                            // which the catch below reports. The report file name goes in as the
                            // last argument.
                            ClassLayer.SmsEmail_Class smsEmail_Class = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer",
                                long.Parse(txtID_tbl_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_PA1, "tbl_PA", cmbType_Pardakht.Text, text);
                            // The string returned by SendEmail becomes the dialog text, so the
                            // send result reaches the user from SmsEmail_Class.
                            MsgBox.ShowMessage(0, smsEmail_Class.SendEmail(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Application.UseWaitCursor = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the dialog opens, so it does not stay busy while the
                // error is shown.
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Works like EmailCustomer_Click but skips the payment-type check and passes "Boss" as the
        /// role.
        /// </summary>
        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_PA1 > 0L)
                {
                    Application.UseWaitCursor = true;
                    ClassLayer.Number_To_Harf_Class number_To_Harf_Class = new ClassLayer.Number_To_Harf_Class();
                    txtMablagh_Horof.Text = number_To_Harf_Class.num2str(double.Parse(T_J_PA.Text.Replace(",", "").Trim()).ToString());
                    txtMablagh_Horof.Text += " ریال";
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA", ID_tbl_PA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    Report_To_SendEmail report_To_SendEmail = new Report_To_SendEmail(dtSearch1, "چاپ برگه پرداخت", "", txtMablagh_Horof.Text, "PA");
                    string text = report_To_SendEmail.GetFileName_To_SendEmail().ToString();
                    if (text == "")
                    {
                        MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                    }
                    else
                    {
                        ClassLayer.SmsEmail_Class smsEmail_Class = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss",
                            long.Parse(txtID_tbl_TarafHesab.Text), cmbTaraf_Hesab.Text.Trim(), ID_tbl_PA1, "tbl_PA", cmbType_Pardakht.Text, text);
                        MsgBox.ShowMessage(0, smsEmail_Class.SendEmail(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The components container is released only when disposing is true, and the base Form is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
