/*
 * Runs a turnover query for one counterparty account and shows the rows in grid dg. From there the
 * user can narrow the shown rows, open a voucher, or send the result by SMS or email. The search
 * button handler is the entry point. It builds SQL filter fragments from the form's controls,
 * passes them to the Gardesh procedure wrapper, and keeps the returned table in the shared field
 * dt. It also fills the total boxes, txt1, Persian_Date_In_Where_Query and the message text
 * FullNameHesab_To_Send_SmsEmail_Boss. The search boxes filter dt in memory and rebind dg without
 * querying again, while the send and voucher handlers read the values the last search left behind.
 */
using EvlaLix.Reports;
using ClassLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;






namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmGardesh : Form
    {
        /// <summary>
        /// Gets its result in four stages: reset the shared state, build one base filter plus three
        /// voucher-type variants of it, call the procedure, then read the totals and closing
        /// balance from the returned rows. Any exception, including a bad user selection, lands in
        /// the catch, which disables the customer send buttons and blanks the balance boxes.
        /// </summary>
        private void btnSearch_TarafHesab_Click(object sender, EventArgs e)
        {
            try
            {
                Clear_TexBoxes();

                Where_Querey1 = "";
                Where_Querey2 = "";
                txt1.Text = "";
                // The message text is built with += below and again in the boss send handlers, so
                // it must be emptied here or it would keep growing across searches.
                FullNameHesab_To_Send_SmsEmail_Boss = "";
                string Where_Str1 = "";
                string Where_Str2 = "";
                string Where_Str3 = "";
                where_Sort = "";
                // Maps the sort combo to an ORDER BY column list, with ID_tbl_S2 as the final
                // tie-breaker. For example, index 1 gives "Date_S1,ID_tbl_S2". Any other index,
                // such as -1 when nothing is selected, leaves where_Sort empty.
                if (cmbSort.SelectedIndex == 0)
                    where_Sort = "ID_tbl_S2";
                else if (cmbSort.SelectedIndex == 1)
                    where_Sort = "Date_S1,ID_tbl_S2"; //دوره
                else if (cmbSort.SelectedIndex == 2)
                    where_Sort = "Number_S1,ID_tbl_S2"; //شماره سند+شماره ستر سند


                // Every fragment starts with AND, so fragments can be chained in any order.
                // Concatenating the bool false gives the text "False", so these flag columns are
                // compared with N'False'. The account code is trimmed and its single quotes are
                // doubled so it stays inside the N'...' literal.
                Where_Querey1 = "AND(tbl_S1.Comb_S1=N'" + false + "')AND(tbl_S2.Comb_S2=N'" + false + "')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'" + false + "')AND(Code_Hst_S2=N'" + txtCode_TarafHesab.Text.Trim().Replace("'", "''") + "')AND(Name_tbl_Self_Hesab_S2=N'tbl_TarafHesab')"; 
                if (chkUser.Checked)
                {
                    // If no user is selected, SelectedValue is null, ToString throws, and the
                    // catch shows the error instead of running the query.
                    Where_Querey1 +="AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ") ";
                }
                if (chkDate.Checked)
                {
                    // BETWEEN includes both ends. Date_S1 is read as a string column elsewhere in
                    // this form, so the comparison is textual and needs stored dates and both
                    // bounds in the same fixed-width format.
                    Where_Querey1 += "AND(tbl_S1.Date_S1 BETWEEN N'"+ TDate1.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2.Text.Trim().Replace("'", "''") + "')";

                    // This text is used only as the date line of the emailed report. Without
                    // chkDate it is set to the fiscal-year bounds in the else branch below.
                    Persian_Date_In_Where_Query = "از تاریخ : " + TDate1.Text.Trim() + "   تا تاریخ : " + TDate2.Text.Trim();
                    // Starts the summary text sent to the boss with the account name and the
                    // chosen date range, one item per line; the balance lines are added after the
                    // query.
                    FullNameHesab_To_Send_SmsEmail_Boss += cmbName_TarafHesab.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss += " از تاریخ: " + TDate1.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss += " تا تاریخ: " + TDate2.Text + Environment.NewLine;


                }
                else
                {
                    // Without a chosen range, both the report line and the summary use the current
                    // fiscal year's bounds from GlobalVars.
                    Persian_Date_In_Where_Query = "از تاریخ : " + GlobalVars.Global_BeginDate_SalMaly + "   تا تاریخ : " + GlobalVars.Global_EndDate_SalMaly;
                    FullNameHesab_To_Send_SmsEmail_Boss += cmbName_TarafHesab.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss += " از تاریخ: " + GlobalVars.Global_BeginDate_SalMaly + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss += " تا تاریخ: " + GlobalVars.Global_EndDate_SalMaly + Environment.NewLine;
                }

                //-------------------------------
                if (chkEftetahye.Checked) Where_Str1 = "AND(tbl_S1.Type_ES1=N'Eftetahye')";
                // Each checkbox has an if and an opposite if, so every run assigns its fragment
                // exactly once. Checked means "only this voucher type" and unchecked means
                // "exclude this type".
                if (!chkEftetahye.Checked) Where_Str1 = "AND(tbl_S1.Type_ES1!=N'Eftetahye')";
                if (chkSod_Zyani.Checked) Where_Str2 = "AND(tbl_S1.Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')";
                if (!chkSod_Zyani.Checked) Where_Str2 = "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";
                if (chkEkhtetamye.Checked) Where_Str3 = "AND(tbl_S1.Type_ES1=N'Ekhtetamye')";
                if (!chkEkhtetamye.Checked) Where_Str3 = "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')";

                // Each of the three strings excludes the other two special voucher types, applies
                // its own checkbox choice, and then appends the base filter. For example, with
                // chkEftetahye checked, Str_Eftetahye keeps only Eftetahye vouchers; unchecked, it
                // excludes all three special types. The base filter is copied into these strings
                // here, so anything added to Where_Querey1 later must also be added to all three.
                Str_Eftetahye = Where_Str1 + "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                Str_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Eftetahye')" + Where_Str2 + "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                Str_Ekhtetamye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')" + Where_Str3 + Where_Querey1;
                //-------------------------------

                if (cmbType_TarafHesab.SelectedIndex == 0)
                {
                    // Index 0 only sets the "name:code" label and adds no Code_Hsmt_S2
                    // restriction. An index outside 0 to 3 leaves txt1 empty and adds no
                    // restriction either.
                    txt1.Text = cmbName_TarafHesab.Text.Trim()
                           + ":" + txtCode_TarafHesab.Text.Trim();
                   
                }
                else if (cmbType_TarafHesab.SelectedIndex == 1)// حسابها و اسناد دریافتنی تجاری
                {

                    // The label shows the account's place in the chart of accounts as a
                    // ">"-separated path of group names with their codes in parentheses, ending
                    // with the counterparty.
                    txt1.Text = @"دارایی های جاری" + "(11)"
                           + ">" + @"حسابها و اسناد دریافتنی تجاری" + "(1103)"
                           + ">" + @"بدهکاران تجاری" + "(110301)"
                           + ">" + cmbName_TarafHesab.Text.Trim()
                           + "(" + txtCode_TarafHesab.Text.Trim();
                    // Narrows to one subsidiary code. It is added to all four strings because each
                    // was copied from the base filter above.
                    Where_Querey1 +=  "AND(Code_Hsmt_S2=N'110301')";
                    Str_Eftetahye += "AND(Code_Hsmt_S2=N'110301')";
                    Str_Sod_Zyani += "AND(Code_Hsmt_S2=N'110301')";
                    Str_Ekhtetamye += "AND(Code_Hsmt_S2=N'110301')";
                }
                else if (cmbType_TarafHesab.SelectedIndex == 2)//حسابها و اسناد پرداختنی تجاری
                {

                    txt1.Text = @"بدهی های جاری" + "(21)"
                           + ">" + @"حسابها و اسناد پرداختنی تجاری" + "(2101)"
                           + ">" + @"بستانکاران تجاری" + "(210101)"
                           + ">" + cmbName_TarafHesab.Text.Trim()
                           + "(" + txtCode_TarafHesab.Text.Trim();

                    Where_Querey1 +=  "AND(Code_Hsmt_S2=N'210101')";
                    Str_Eftetahye += "AND(Code_Hsmt_S2=N'210101')";
                    Str_Sod_Zyani += "AND(Code_Hsmt_S2=N'210101')";
                    Str_Ekhtetamye += "AND(Code_Hsmt_S2=N'210101')";
                }
                else if (cmbType_TarafHesab.SelectedIndex == 3)//حسابها و اسناد پرداختنی غیر تجاری
                {

                    txt1.Text = @"بدهی های جاری" + "(21)"
                           + ">" + @"حسابها و اسناد پرداختنی غیر تجاری" + "(2102)"
                           + ">" + @"بستانکاران غیر تجاری" + "(210209)"
                           + ">" + cmbName_TarafHesab.Text.Trim()
                           + "(" + txtCode_TarafHesab.Text.Trim();
                    

                    Where_Querey1 +=  "AND(Code_Hsmt_S2=N'210209')";
                    Str_Eftetahye += "AND(Code_Hsmt_S2=N'210209')";
                    Str_Sod_Zyani += "AND(Code_Hsmt_S2=N'210209')";
                    Str_Ekhtetamye += "AND(Code_Hsmt_S2=N'210209')";
                }


               
              // Passes the procedure name, a mode tag, the base filter, the sort list, the three
              // type-specific filters, the fiscal-year id and the caller's form name. The table it
              // returns becomes dt, which every other handler here reads.
              dt = GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G_Taraf"
                   , Where_Querey1, where_Sort, Str_Eftetahye, Str_Sod_Zyani, Str_Ekhtetamye
                   , GlobalVars.Global_ID_tbl_SalMaly, "frmGardesh");

                dg.DataSource = dt;


                // The opening-period boxes are cleared here and are not refilled by this handler.
                txtAvalDore_Bedehkar.Text = "";
                txtAvalDore_Bestankar.Text = "";
                txtFinal_Bedehkar.Text = "";
                txtFinal_Bestankar.Text = "";
                // J_Bedehkar and J_Bestankar are read from the first row, and the closing balance
                // from Mande_Hesab of the last row. A Type_Mande_Hesab equal to the debtor label
                // fills the debtor box; any other value, including empty, fills the creditor box.
                if (dt.Rows.Count > 0)
                {
                    txtJ_Bedehkar.Text = dt.Rows[0]["J_Bedehkar"].ToString();
                    txtJ_Bestankar.Text = dt.Rows[0]["J_Bestankar"].ToString();
                    if (dt.Rows[dt.Rows.Count - 1]["Type_Mande_Hesab"].ToString()== "بدهکار")
                    {
                        txtFinal_Bedehkar.Text = dt.Rows[dt.Rows.Count - 1]["Mande_Hesab"].ToString();
                        FullNameHesab_To_Send_SmsEmail_Boss += " مانده مبلغ : " + txtFinal_Bedehkar.Text + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss += " تشخیص :بدهکار " + Environment.NewLine;
                    }
                    else
                    {
                        txtFinal_Bestankar.Text = dt.Rows[dt.Rows.Count - 1]["Mande_Hesab"].ToString();
                        FullNameHesab_To_Send_SmsEmail_Boss += " مانده مبلغ : " + txtFinal_Bestankar.Text + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss += " تشخیص :بستانکار " + Environment.NewLine;
                    }


                }
                // Enabled even when the query returns zero rows, because the send handlers check
                // dt.Rows.Count themselves.
                SmsCustomer.Enabled = true;
                EmailCustomer.Enabled = true;

            }
            catch (Exception exp)
            {
                SmsCustomer.Enabled = false;
                EmailCustomer.Enabled = false;


                txtAvalDore_Bedehkar.Text = "";
                txtAvalDore_Bestankar.Text = "";
                txtFinal_Bedehkar.Text = "";
                txtFinal_Bestankar.Text = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmGardesh_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void frmGardesh_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the tables the form holds when it closes.
            dt.Dispose();
            dtUsers.Dispose();

        }


        /// <summary>
        /// Every search box uses the same pattern, always filtering the full dt rather than what
        /// the grid currently shows. So the boxes do not combine: typing in one box replaces the
        /// filter set by another. Emptying a box rebinds the whole dt.
        /// </summary>
        private void txtSearchDate_S1_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchDate_S1.Text.Trim();
                if (txtSearchDate_S1.Text.Trim() != string.Empty)
                {
                    // DataSource is set to null first because a DataGridView refuses Rows.Clear
                    // while it is bound.
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // Contains is a case-sensitive substring match. A DBNull date comes back as
                    // null from Field<string>, so Contains throws and the catch shows the message.
                    // The count check below is needed because CopyToDataTable throws on an empty
                    // sequence, so with no match the grid simply stays empty.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<string>("Date_S1").Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearchNumber_S1_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchNumber_S1.Text.Trim();
                if (txtSearchNumber_S1.Text.Trim() != string.Empty)
                {
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // The long is turned into text before matching, so a search for "12" finds 12,
                    // 120 and 312.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<long>("Number_S1").ToString().Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearchID_tbl_S1_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchID_tbl_S1.Text.Trim();
                if (txtSearchID_tbl_S1.Text.Trim() != string.Empty)
                {
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // Same substring match on the voucher id as text; it matches any id containing
                    // the typed digits, not only equal ones.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<long>("ID_tbl_S1").ToString().Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearchDesc_S2_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchDesc_S2.Text.Trim();
                if (txtSearchDesc_S2.Text.Trim() != string.Empty)
                {
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // Rows with a null Desc_S2 make Contains throw, which ends this search with
                    // the error message.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<string>("Desc_S2").Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearchBedehkar_S2_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchBedehkar_S2.Text.Trim();
                if (txtSearchBedehkar_S2.Text.Trim() != string.Empty)
                {
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // The decimal is formatted with the current culture before matching, so the
                    // typed text must use the same decimal separator. "50" matches 500 as well as
                    // 1250.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<decimal>("Bedehkar_S2").ToString().Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearchBestankar_S2_TextChanged(object sender, EventArgs e)
        {
            string Search = "";
            try
            {
                Search = txtSearchBestankar_S2.Text.Trim();
                if (txtSearchBestankar_S2.Text.Trim() != string.Empty)
                {
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    //---------------------------------
                    List<DataRow> found_Rows;
                    // Same text match as the debtor search, applied to the creditor amount column.
                    found_Rows = (from DataRow x in dt.AsEnumerable()
                                  where (x.Field<decimal>("Bestankar_S2").ToString().Contains(Search)) // your search criteria
                                  select x).ToList();
                    //---------------------------------
                    if (found_Rows.Count > 0)
                        dg.DataSource = found_Rows.CopyToDataTable();
                }
                else
                {
                    dg.DataSource = dt;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sends the current dt to the customer; it does nothing when the last search returned no
        /// rows. The wait cursor is set before sending and reset on both the success and the
        /// exception path.
        /// </summary>
        private void SmsCustomer_Click(object sender, EventArgs e)
        {

            try
            {
                if (dt.Rows.Count > 0)
                {
                    Application.UseWaitCursor = true;
                    // The account id is parsed from txtID_tbl_TarafHesab. Empty or non-numeric
                    // text throws a FormatException, which the catch reports.
                    SmsEmail_Class c1 = new SmsEmail_Class(dt, "Customer", long.Parse(txtID_tbl_TarafHesab.Text), cmbName_TarafHesab.Text.Trim(), 0, "GardeshHesab", "گردش حساب طرفحساب", FullNameHesab_To_Send_SmsEmail_Boss);


                    // SendSms returns the status text that is shown to the user.
                    FarsiMessageBox.MsgBox.ShowMessage(0, c1.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;

                }
            }
            catch (Exception exp)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        private void SmsBoss_Click(object sender, EventArgs e)
        {

            try
            {
                if (dt.Rows.Count > 0)
                {
                    Application.UseWaitCursor = true;

                    // The system user line is appended to the shared summary, so it stays there
                    // until the next search resets the text. It comes from the first row of
                    // GlobalVars.dtPermissionUser.
                    FullNameHesab_To_Send_SmsEmail_Boss += " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;

                    // The boss message passes 0 and an empty string where the customer version
                    // passes the account id and name.
                    SmsEmail_Class c1 = new SmsEmail_Class(dt, "Boss", 0, "", 0, "GardeshHesab", "گردش حساب", FullNameHesab_To_Send_SmsEmail_Boss);


                    FarsiMessageBox.MsgBox.ShowMessage(0, c1.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Application.UseWaitCursor = false;

                }
            }
            catch (Exception exp)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// A report file is built from dt, the txt1 label and the date line first. An empty file
        /// name means creation failed: an error is shown, the cursor is reset, and nothing is sent.
        /// </summary>
        private void EmailCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt.Rows.Count > 0)
                {
                    Application.UseWaitCursor = true;


                    Report_To_SendEmail rpt = new Report_To_SendEmail(dt, "چاپ گردش حساب با کد معین", txt1.Text, Persian_Date_In_Where_Query, "Gardesh1");
                    string FileName_To_SendEmail = rpt.GetFileName_To_SendEmail().ToString();


                    if (FileName_To_SendEmail == "")
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        Application.UseWaitCursor = false;
                        return;

                    }

                    // Unlike the SMS version, this one passes the summary text in the name
                    // position and the generated file name as the last argument.
                    SmsEmail_Class s1 = new SmsEmail_Class(dt, "Customer", long.Parse(txtID_tbl_TarafHesab.Text), FullNameHesab_To_Send_SmsEmail_Boss, 0, "GardeshHesab",
                                    "گردش حساب طرفحساب", FileName_To_SendEmail);


                    FarsiMessageBox.MsgBox.ShowMessage(0, s1.SendEmail(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);



                    Application.UseWaitCursor = false;

                }
            }
            catch (Exception exp)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Same flow as the customer email, except the system user line is added only after the
        /// report file has been built, so it is in the message but not in the report.
        /// </summary>
        private void EmailBoss1_Click(object sender, EventArgs e)
        {

            try
            {
                if (dt.Rows.Count > 0)
                {
                    Application.UseWaitCursor = true;


                    Report_To_SendEmail rpt = new Report_To_SendEmail(dt, "چاپ گردش حساب با کد معین", txt1.Text, Persian_Date_In_Where_Query, "Gardesh1");
                    string FileName_To_SendEmail = rpt.GetFileName_To_SendEmail().ToString();


                    if (FileName_To_SendEmail == "")
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        Application.UseWaitCursor = false;
                        return;

                    }
                    FullNameHesab_To_Send_SmsEmail_Boss += " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;

                    SmsEmail_Class s1 = new SmsEmail_Class(dt, "Boss", 0, FullNameHesab_To_Send_SmsEmail_Boss, 0, "GardeshHesab",
                                    "گردش حساب", FileName_To_SendEmail);


                    FarsiMessageBox.MsgBox.ShowMessage(0, s1.SendEmail(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);



                    Application.UseWaitCursor = false;

                }
            }
            catch (Exception exp)
            {
                Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Opens the voucher for the grid's current row. It reads dg, not dt, so it also works on
        /// rows shown by a search box filter.
        /// </summary>
        private void itmSanad_Click(object sender, EventArgs e)
        {
            if(dg.Rows.Count>0)
            {
                // Packs four cells of the current row into one "@"-separated string. For example,
                // table name tbl_TarafHesab, id 15, debit 2000 and credit 0 give
                // "tbl_TarafHesab@15@2000@0".
                string Value_Grid = dg["Name_tbl_Self_Hesab_S2", dg.CurrentRow.Index].Value.ToString()
                    + "@" + dg["ID_tbl_Self_Hesab_S2", dg.CurrentRow.Index].Value.ToString()
                      + "@" + dg["Bedehkar_S2", dg.CurrentRow.Index].Value.ToString()
                      + "@" + dg["Bestankar_S2", dg.CurrentRow.Index].Value.ToString();


                // The voucher id comes from ID_tbl_S1 of the same row, and the form is shown
                // modally, so this handler waits until it closes.
                frmSanad frmSanad1 = new frmSanad(long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString()), "frmGardesh", Value_Grid);
               
                frmSanad1.ShowDialog();



            }

            
        }
    }

}
