/*
 * Prints the loaded receipt in one of four report layouts, sends it by SMS or e-mail to the
 * customer or the boss, and opens a description picker when Space is pressed twice in the
 * description box. Every print, SMS and e-mail action runs only when ID_tbl_DA1 is positive.
 * Printing and e-mailing first write the amount from T_J_DA in words into txtMablagh_Horof, then
 * fetch rows through the shared Factors helper and pass them to a report form. E-mail also renders
 * the report to a file and passes its path to SmsEmail_Class. Each handler catches its own errors,
 * shows them in a right-aligned message box and resets the wait cursor.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Chooses the layout from indexx: 1 is A4 from Print_DA with no extra condition, 2 is A5
        /// from Print_DA filtered to this receipt, and 3 and 4 are A4 and A5 currency layouts from
        /// Print_DA3 filtered to this receipt. Any other value still rewrites the amount in words
        /// but opens no report.
        /// </summary>
        private void printt(int indexx)
        {
            try
            {
                // A non-positive ID means no saved receipt is loaded, so nothing is printed.
                if (ID_tbl_DA1 > 0)
                {
                    ClassLayer.Number_To_Harf_Class cls_H_T = new ClassLayer.Number_To_Harf_Class();
                    // Commas are stripped before parsing, so "1,250,000" becomes 1250000 and that
                    // number's string form goes to num2str. Empty or non-numeric text throws and
                    // ends in the catch below.
                    txtMablagh_Horof.Text = cls_H_T.num2str(double.Parse(T_J_DA.Text.Replace(",", "").Trim()).ToString());
                    // The suffix is added after conversion, so the report receives the words
                    // followed by the currency name.
                    txtMablagh_Horof.Text += " ریال";
                    // Case 1 passes an empty condition, so only the ID and fiscal-year arguments
                    // decide which rows Print_DA returns.
                    if (indexx == 1)
                    {
                        //چاپ فرم A4
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        EvlaLix.Reports.frmReport_Factor frm = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ برگه دریافت", "", txtMablagh_Horof.Text, "DA");
                        frm.ShowDialog();
                    }
                    else if (indexx == 2)
                    {//فرم A5
                        // The fragment " and(ID_tbl_DA=<id>)" is built from the integer ID and
                        // limits the rows to this receipt; the last argument selects the A5
                        // layout.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and(ID_tbl_DA=" + ID_tbl_DA1.ToString() + ")", "frmDaryaft");
                        EvlaLix.Reports.frmReport_Factor frm = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ برگه دریافت", "", txtMablagh_Horof.Text, "DA_A5");
                        frm.ShowDialog();
                    }
                    else if (indexx == 3)
                    {
                        //چاپ فرم A4
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA3", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and(ID_tbl_DA=" + ID_tbl_DA1.ToString() + ")", "frmDaryaft");
                        // Same rows as case 4, but the last argument selects the A4 currency
                        // layout.
                        EvlaLix.Reports.frmReport_Factor frm = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ برگه دریافت ارزی", "", txtMablagh_Horof.Text, "DA_A4_Az");
                        frm.ShowDialog();
                    }
                    else if (indexx == 4)
                    {//فرم A5
                        // Uses Print_DA3 rather than Print_DA, and the currency layout key is
                        // passed to the report form.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA3", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and(ID_tbl_DA=" + ID_tbl_DA1.ToString() + ")", "frmDaryaft");
                        EvlaLix.Reports.frmReport_Factor frm = new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ برگه دریافت ارزی", "", txtMablagh_Horof.Text, "DA_A5_Az");
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors and any exception from the query or the report form are shown here
                // instead of reaching the caller.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each of the four print buttons only forwards its layout number to printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            printt(2);
        }

        private void p3_Click(object sender, EventArgs e)
        {
            printt(3);
        }

        private void p4_Click(object sender, EventArgs e)
        {
            printt(4);
        }

        /// <summary>
        /// Counts Space presses in tbl_DA_Descript_KeyDown. The first press stores "Space", the
        /// second opens the picker, and any other key clears the count. So Space, Space opens the
        /// picker, while Space, A, Space does not.
        /// </summary>
        private void txtDesc_DA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_DA_Descript_KeyDown == "Space")
                {
                    // The current text goes into a shared global before the dialog opens. Whatever
                    // the global holds after the modal dialog closes becomes the new text, so this
                    // order must be kept.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = txtDesc_DA.Text.Trim();
                    Search_Select.frmSearch_Select_Descript frm = new Search_Select.frmSearch_Select_Descript("tbl_DA");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    txtDesc_DA.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    // Clearing the count after the picker closes means the next Space starts a new
                    // pair.
                    tbl_DA_Descript_KeyDown = "";
                }
                else
                    tbl_DA_Descript_KeyDown = "Space";
            }
            else
                tbl_DA_Descript_KeyDown = "";
        }

        private void txtDesc_DA_Leave(object sender, EventArgs e)
        {
            // Clears a pending Space so that a later return to the box needs two fresh presses.
            tbl_DA_Descript_KeyDown = "";
        }

        #region ارسال پیامک و ایمیل
        /// <summary>
        /// Sends only for receipt types at index 0, 1 or 2. It uses the rows already held in
        /// dt_Old_DA, not a fresh query, and passes an empty attachment path.
        /// </summary>
        private void SmsCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 > 0)
                {
                    if (cmbType_Daryaft.SelectedIndex == 0 || cmbType_Daryaft.SelectedIndex == 1
                        || cmbType_Daryaft.SelectedIndex == 2)
                    {
                        // The wait cursor is cleared after the status message and also in the
                        // catch, so it does not stay on after a failure.
                        Application.UseWaitCursor = true;
                        // An empty or non-numeric account ID makes long.Parse throw, which ends in
                        // the catch.
                        ClassLayer.SmsEmail_Class cls_S_E = new ClassLayer.SmsEmail_Class(dt_Old_DA, "Customer", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab.Text.Trim()
                            , ID_tbl_DA1, "tbl_DA", cmbType_Daryaft.Text, "");
                        // SendSms returns a status text, which is shown as the message body.
                        FarsiMessageBox.MsgBox.ShowMessage(0, cls_S_E.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Unlike the customer SMS, this has no check on the receipt type.
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 > 0)
                {
                    Application.UseWaitCursor = true;
                    ClassLayer.SmsEmail_Class cls_S_E = new ClassLayer.SmsEmail_Class(dt_Old_DA, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab.Text.Trim(), ID_tbl_DA1, "tbl_DA", cmbType_Daryaft.Text, "");
                    FarsiMessageBox.MsgBox.ShowMessage(0, cls_S_E.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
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
        /// Rebuilds the amount in words, queries Print_DA into dtSearch1 and renders a file for the
        /// attachment. Like the customer SMS, it runs only for receipt types 0 to 2.
        /// </summary>
        private void EmailCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 > 0)
                {
                    if (cmbType_Daryaft.SelectedIndex == 0 || cmbType_Daryaft.SelectedIndex == 1
                        || cmbType_Daryaft.SelectedIndex == 2)
                    {
                        Application.UseWaitCursor = true;
                        ClassLayer.Number_To_Harf_Class cls_H_T = new ClassLayer.Number_To_Harf_Class();
                        txtMablagh_Horof.Text = cls_H_T.num2str(double.Parse(T_J_DA.Text.Replace(",", "").Trim()).ToString());
                        txtMablagh_Horof.Text += " ریال";
                        //پیدا کردن فاکتور
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        EvlaLix.Reports.Report_To_SendEmail frm = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ برگه دریافت", "", txtMablagh_Horof.Text, "DA");
                        string FileComplet_FileName_To_File1 = frm.GetFileName_To_SendEmail().ToString();
                        // An empty path means the file was not created. The return skips the
                        // catch, so the cursor is reset here as well.
                        if (FileComplet_FileName_To_File1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Application.UseWaitCursor = false;
                            return;
                        }
                        // The same rows used for the file go to SmsEmail_Class, together with the
                        // file path as the last argument.
                        ClassLayer.SmsEmail_Class cls_S_E = new ClassLayer.SmsEmail_Class(dtSearch1, "Customer", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab.Text.Trim()
                            , ID_tbl_DA1, "tbl_DA", cmbType_Daryaft.Text, FileComplet_FileName_To_File1);
                        FarsiMessageBox.MsgBox.ShowMessage(0, cls_S_E.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Follows the same steps as the customer e-mail with the "Boss" target, and has no
        /// receipt-type check.
        /// </summary>
        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_DA1 > 0)
                {
                    Application.UseWaitCursor = true;
                    ClassLayer.Number_To_Harf_Class cls_H_T = new ClassLayer.Number_To_Harf_Class();
                    txtMablagh_Horof.Text = cls_H_T.num2str(double.Parse(T_J_DA.Text.Replace(",", "").Trim()).ToString());
                    txtMablagh_Horof.Text += " ریال";
                    //پیدا کردن فاکتور
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                    EvlaLix.Reports.Report_To_SendEmail frm = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ برگه دریافت", "", txtMablagh_Horof.Text, "DA");
                    string FileComplet_FileName_To_File1 = frm.GetFileName_To_SendEmail().ToString();
                    // Same failure path as the customer e-mail: show the message, reset the cursor
                    // and return before any send.
                    if (FileComplet_FileName_To_File1 == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                        return;
                    }
                    ClassLayer.SmsEmail_Class cls_S_E = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab.Text.Trim()
                        , ID_tbl_DA1, "tbl_DA", cmbType_Daryaft.Text, FileComplet_FileName_To_File1);
                    FarsiMessageBox.MsgBox.ShowMessage(0, cls_S_E.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created objects and is disposed only on an explicit
            // Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
