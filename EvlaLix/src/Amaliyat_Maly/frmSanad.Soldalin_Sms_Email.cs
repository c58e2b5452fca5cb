/*
 * Balances the accounting voucher shown in the grid DGS2 and sends the saved voucher by SMS or
 * email, passing the recipient "Boss". The balance handler reads the header table dtOld_S1 and the
 * grid rows, writes the totals into the shared fields J_Bedehkar and J_Bestankar and into the
 * total text boxes, and puts any difference on the last row. The SMS and email handlers act only
 * when _ID_tbl_S1 is above zero. They switch on the application wait cursor while sending, and
 * show the result text or any exception in a right-aligned message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using Telerik.WinControls.UI;
using FarsiMessageBox;
using ClassLayer;
using System.Data.SqlClient;
using EvlaLix.Reports;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {

        /// <summary>
        /// Balances debit and credit by giving the whole difference to the last grid row. It does
        /// this only when the form itself created that row, and it does nothing when the grid has
        /// one row or none.
        /// </summary>
        private void btnSoldalin_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGS2.Rows.Count <= 1)
                    return;

                // Vouchers of the two listed types, or with the status "دائم", are left untouched.
                if (dtOld_S1.Rows.Count > 0)
                {
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany")
                        return;
                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye")
                        return;
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        return;
                }

                // T holds only when the last row's creator cells read "tbl_S1" and "فرم سند", so a
                // row typed in by the user is never overwritten.
                bool T = (DGS2.Rows[DGS2.Rows.Count - 1].Cells["Created_By_Tb_N_S2"].Value.ToString() != ""
                    && DGS2.Rows[DGS2.Rows.Count - 1].Cells["Created_By_Tb_N_S2"].Value.ToString() == "tbl_S1"
                    && DGS2.Rows[DGS2.Rows.Count - 1].Cells["Create_By_Frm_P_s2"].Value.ToString() == "فرم سند");
                if (T == true)
                {
                    // The last row is zeroed before summing, so its earlier balancing amount is
                    // left out of the totals and repeated clicks do not pile up.
                    DGS2.Rows[DGS2.Rows.Count - 1].Cells["Bedehkar_S2"].Value = "0";
                    DGS2.Rows[DGS2.Rows.Count - 1].Cells["Bestankar_S2"].Value = "0";

                    J_Bedehkar = 0;
                    J_Bestankar = 0;
                    // Each cell has its thousands commas removed and is rounded to a whole number,
                    // so "1,250.6" counts as 1251.
                    for (int j = 0; j < DGS2.Rows.Count; j++)
                    {
                        J_Bedehkar += Math.Round(double.Parse(DGS2.Rows[j].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                        J_Bestankar += Math.Round(double.Parse(DGS2.Rows[j].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                    }

                    TJ_Bedehkar_S1.Text = J_Bedehkar.ToString();
                    TJ_Bestankar_S1.Text = J_Bestankar.ToString();

                    if (J_Bedehkar == J_Bestankar)
                    {
                        LDiffrence.Text = "0";
                        LDiffrence.ForeColor = Color.Green;
                    }
                    else if (J_Bedehkar > J_Bestankar)
                    {
                        // Example: with a debit total of 1000 and a credit total of 700, the last
                        // row gets a credit of 300 and the credit box shows 700 + 300 = 1000.
                        DGS2.Rows[DGS2.Rows.Count - 1].Cells["Bestankar_S2"].Value = J_Bedehkar - J_Bestankar;
                        TJ_Bestankar_S1.Text = (double.Parse(TJ_Bestankar_S1.Text.Replace(",", "").Trim()) + (J_Bedehkar - J_Bestankar)).ToString();
                        LDiffrence.Text = "0";
                        LDiffrence.ForeColor = Color.Green;
                    }
                    else if (J_Bedehkar < J_Bestankar)
                    {
                        // This is the mirror case: with a credit total of 900 and a debit total of
                        // 600, the last row gets a debit of 300.
                        DGS2.Rows[DGS2.Rows.Count - 1].Cells["Bedehkar_S2"].Value = J_Bestankar - J_Bedehkar;
                        TJ_Bedehkar_S1.Text = (double.Parse(TJ_Bedehkar_S1.Text.Replace(",", "").Trim()) + (J_Bestankar - J_Bedehkar)).ToString();
                        LDiffrence.Text = "0";
                        LDiffrence.ForeColor = Color.Green;
                    }
                }


            }
            catch (Exception ex)
            {
                // A parse or grid error lands here, and any cells already changed keep their new
                // values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Moving the mouse over the grid clears any wait cursor left on the grid or the form.
        /// </summary>
        private void DGS2_CellMouseMove(object sender, MouseEventArgs e)
        {
            DGS2.UseWaitCursor = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// This handler and the grid handlers after it have no body, so the events they receive
        /// change nothing.
        /// </summary>
        private void DGS2_CurrentCellChanged(object sender, CurrentCellChangedEventArgs e)
        {

        }

        private void DGS2_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {

        }

        private void DGS2_CurrentRowChanging(object sender, CurrentRowChangingEventArgs e)
        {

        }

        private void DGS2_CellValueChanged(object sender, GridViewCellEventArgs e)
        {

        }

        private void DGS2_CellValidating(object sender, CellValidatingEventArgs e)
        {

        }

        private void DGS2_CellValuePushed(object sender, GridViewCellValueEventArgs e)
        {
        }

        private void DGS2_CellValidated(object sender, CellValidatedEventArgs e)
        {

        }

        private void DGS2_ValueChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                tbl_S2_Descript_KeyDown = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sends an SMS built from the header table dtOld_S1 and shows the status text that SendSms
        /// returns.
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ID_tbl_S1 > 0)
                {
                    Application.UseWaitCursor = true;

                    SmsEmail_Class Sms = new SmsEmail_Class(dtOld_S1, "Boss", 0, "", _ID_tbl_S1, "tbl_S", "سند حسابداری","");
                    FarsiMessageBox.MsgBox.ShowMessage(0, Sms.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    Application.UseWaitCursor = false;
                }
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here as well, so a failed send does not leave it on.
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the voucher lines from the database, turns them into a report file, and emails
        /// that file.
        /// </summary>
        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ID_tbl_S1 > 0)
                {
                    Application.UseWaitCursor = true;

                    // The condition keeps only this voucher's lines, in ascending line ID order.
                    // The variable cond is later reused to hold the report file name.
                    string cond = " AND(tbl_S2.ID_tbl_S1=" + _ID_tbl_S1.ToString() + ") order by ID_tbl_S2 asc";

                    System.Data.DataTable dt = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0, GlobalVars.Global_ID_tbl_SalMaly, cond, "frmSanad");
                    // An empty result means the voucher no longer exists in the database, so the
                    // user is told and nothing is sent.
                    if (dt.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                        return;
                    }
                    

                    Number_To_Harf_Class num2str = new Number_To_Harf_Class();
                    // The header total is parsed, written out in words, and given the suffix "
                    // ریال" for the report.
                    string Harf = num2str.num2str(double.Parse(dtOld_S1.Rows[0]["JBedehkar_Bestankar"].ToString()).ToString());
                    Harf += " ریال";

                    Report_To_SendEmail rptFactorRight_A4 = new Report_To_SendEmail(dt, "چاپ سند به ترتیب کل-معین-تفصیل", "", Harf, "Sanad3");

                    cond = rptFactorRight_A4.GetFileName_To_SendEmail().ToString();
                    // An empty file name means the report file could not be made, so the email is
                    // not sent.
                    if (cond == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.UseWaitCursor = false;
                        return;
                    }

                    // Unlike the SMS, the email is built from the freshly loaded table dt and
                    // carries the report file name as its last argument.
                    SmsEmail_Class email = new SmsEmail_Class(dt, "Boss", 0, "", _ID_tbl_S1, "tbl_S", "سند حسابداری",cond);
                    FarsiMessageBox.MsgBox.ShowMessage(0, email.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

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
        /// When disposing, the form's components container is released first, then the base form.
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
