/*
 * Produces an account turnover report. Two search buttons build SQL WHERE fragments from the
 * form's filters and pass them, with a sort order and the fiscal-year id, to
 * Exec_Proc_Func_Sql_class.Gardesh, then bind the returned table to the grid. The account search
 * needs at least one chart code (group, Koll, Moein or Tafsil). It fills the total, final and
 * opening balance boxes from the result and from a second query. The all-accounts search skips the
 * code filters and sets those boxes to zero. Form fields such as Where_Querey1, where_Sort and dt,
 * and static values from GlobalVars, carry state between steps, and the party-account picker uses
 * the same globals to hand its selection back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmGardesh : Form
    {
        /// <summary>
        /// Doubles every apostrophe so a value can sit between N'...' quotes in the built SQL text
        /// without ending the literal early. For example, ab'c becomes ab''c, and null becomes an
        /// empty string.
        /// </summary>
        private static string Sql_Str(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the report for the chart codes typed into the four code boxes. Filled levels
        /// combine with AND, so filling both Koll and Moein matches only rows that carry both
        /// codes.
        /// </summary>
        private void btnSearch_Sarfasl_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Resets the shared filter and caption strings so nothing from the previous
                    // search reaches this one's SQL or message text.
                    Clear_TexBoxes();
                    Where_Querey1 = "";
                    Where_Querey2 = "";
                    Persian_Date_In_Where_Query = "";
                    txt1.Text = "";
                    FullNameHesab_To_Send_SmsEmail_Boss = "";

                    string Str1_Eftetahye = "";
                    string Str1_Sod_Zyani = "";
                    string Str1_Ekhtetamye = "";

                    // The sort keys come from the combo index. For any other index, such as -1
                    // when nothing is selected, where_Sort stays empty.
                    where_Sort = "";
                    if (cmbSort.SelectedIndex == 0) where_Sort = "ID_tbl_S2";
                    else if (cmbSort.SelectedIndex == 1) where_Sort = "Date_S1,ID_tbl_S2";
                    else if (cmbSort.SelectedIndex == 2) where_Sort = "Number_S1,ID_tbl_S2";

                    // Each filled level appends one condition and overwrites Where_Querey2, so the
                    // deepest filled level wins. With group and Moein filled, Where_Querey2 ends
                    // as Code_HsMt_S2.
                    if (txtCode_Hesab_Sarfasl_Group.Text.Trim() != "")
                    {
                        Where_Querey2 = "Code_HsGt_S2";
                        Where_Querey1 = "AND(Code_HsGt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Group.Text.Trim()) + "')";
                        // txt1 collects a readable caption of "name:code" for each filled level.
                        // It is reused later as the first line of the message text.
                        txt1.Text = cmbName_Hesab_Sarfasl_Group.Text + ":" + txtCode_Hesab_Sarfasl_Group.Text;
                    }


                    if (txtCode_Hesab_Sarfasl_Koll.Text.Trim() != "")
                    {
                        Where_Querey2 = "Code_HsKt_S2";
                        // Both branches append the same condition to Where_Querey1. The check only
                        // decides whether txt1 gets a " / " separator before this level's caption.
                        if (Where_Querey1 == "")
                        {
                            Where_Querey1 = "AND(Code_HsKt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Koll.Text.Trim()) + "')";
                            txt1.Text = cmbName_Hesab_Sarfasl_Koll.Text + ":" + txtCode_Hesab_Sarfasl_Koll.Text;
                        }
                        else
                        {
                            Where_Querey1 = Where_Querey1 + "AND(Code_HsKt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Koll.Text.Trim()) + "')";
                            txt1.Text = txt1.Text + " / " + cmbName_Hesab_Sarfasl_Koll.Text + ":" + txtCode_Hesab_Sarfasl_Koll.Text;
                        }
                    }

                    if (txtCode_Hesab_Sarfasl_Moein.Text.Trim() != "")
                    {
                        Where_Querey2 = "Code_HsMt_S2";
                        if (Where_Querey1 == "")
                        {
                            Where_Querey1 = "AND(Code_HsMt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Moein.Text.Trim()) + "')";
                            txt1.Text = cmbName_Hesab_Sarfasl_Moein.Text + ":" + txtCode_Hesab_Sarfasl_Moein.Text;
                        }
                        else
                        {
                            Where_Querey1 = Where_Querey1 + "AND(Code_HsMt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Moein.Text.Trim()) + "')";
                            txt1.Text = txt1.Text + " / " + cmbName_Hesab_Sarfasl_Moein.Text + ":" + txtCode_Hesab_Sarfasl_Moein.Text;
                        }
                    }

                    // The Tafsil level also pins Name_tbl_Self_Hesab_S2 to
                    // Name_tbl_Self_Hesab_S22, and it sets Where_Querey2 to both columns.
                    if (txtCode_Hesab_Sarfasl_Tafsil.Text.Trim() != "")
                    {
                        Where_Querey2 = "Code_Hst_S2,Name_tbl_Self_Hesab_S2";
                        if (Where_Querey1 == "")
                        {
                            Where_Querey1 = "AND(Code_Hst_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Tafsil.Text.Trim()) + "')";
                            Where_Querey1 = Where_Querey1 + "AND(Name_tbl_Self_Hesab_S2=N'" + Sql_Str(Name_tbl_Self_Hesab_S22) + "')";
                            txt1.Text = cmbName_Hesab_Sarfasl_Tafsil.Text + ":" + txtCode_Hesab_Sarfasl_Tafsil.Text;
                        }
                        else
                        {
                            Where_Querey1 = Where_Querey1 + "AND(Code_Hst_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Tafsil.Text.Trim()) + "')";
                            Where_Querey1 = Where_Querey1 + "AND(Name_tbl_Self_Hesab_S2=N'" + Sql_Str(Name_tbl_Self_Hesab_S22) + "')";
                            txt1.Text = txt1.Text + " / " + cmbName_Hesab_Sarfasl_Tafsil.Text + ":" + txtCode_Hesab_Sarfasl_Tafsil.Text;
                        }
                    }
                    // Only a chart code can make Where_Querey1 non-empty up to this point. A
                    // search with no code filled therefore stops here, before any query runs.
                    if (Where_Querey1 == "") return;

                    if (chkUser.Checked)
                    {
                        // Parsing SelectedValue as an int and printing it back puts only a number
                        // into the clause. A null or non-numeric value throws, and the catch below
                        // reports it.
                        Where_Querey1 = Where_Querey1 + "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Persian_Date_In_Where_Query = "کاربر سیستم : " + cmbUser.Text.Trim();
                    }

                    // The BETWEEN bounds include both dates. When the user and date filters are
                    // both on, the date caption overwrites the user caption in
                    // Persian_Date_In_Where_Query.
                    if (chkDate.Checked)
                    {
                        Where_Querey1 = Where_Querey1 + "AND(tbl_S1.Date_S1 BETWEEN N'" + Sql_Str(TDate1.Text.Trim()) + "' AND N'" + Sql_Str(TDate2.Text.Trim()) + "')";
                        Persian_Date_In_Where_Query = "از تاریخ : " + TDate1.Text.Trim() + "   تا تاریخ : " + TDate2.Text.Trim();

                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + cmbName_TarafHesab.Text + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " از تاریخ: " + TDate1.Text + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تا تاریخ: " + TDate2.Text + Environment.NewLine;
                    }
                    else
                    {
                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + cmbName_TarafHesab.Text + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " از تاریخ: " + Global_BeginDate_SalMaly + Environment.NewLine;
                        FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تا تاریخ: " + Global_EndDate_SalMaly + Environment.NewLine;
                    }

                    // Each checkbox either selects its own entry type or excludes it.
                    if (chkEftetahye.Checked) Str1_Eftetahye = "AND(tbl_S1.Type_ES1=N'Eftetahye')";
                    if (!chkEftetahye.Checked) Str1_Eftetahye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')";

                    if (chkSod_Zyani.Checked) Str1_Sod_Zyani = "AND(tbl_S1.Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')";
                    if (!chkSod_Zyani.Checked) Str1_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";

                    if (chkEkhtetamye.Checked) Str1_Ekhtetamye = "AND(tbl_S1.Type_ES1=N'Ekhtetamye')";
                    if (!chkEkhtetamye.Checked) Str1_Ekhtetamye = "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')";

                    // Three variants go to the procedure. Each one fixes one entry type according
                    // to its checkbox, excludes the other two types, and then adds the code, user
                    // and date filters. Example: with only chkEftetahye checked, Str_Eftetahye
                    // keeps just Type_ES1='Eftetahye' rows, while the other two strings exclude
                    // all three types.
                    Str_Eftetahye = Str1_Eftetahye + "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                    Str_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Eftetahye')" + Str1_Sod_Zyani + "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                    Str_Ekhtetamye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')" + Str1_Ekhtetamye + Where_Querey1;

                    // The grouping column(s) and the sort keys travel as one string joined by "@",
                    // for example "Code_HsMt_S2@Date_S1,ID_tbl_S2".
                    where_Sort = Where_Querey2 + "@" + where_Sort;
                    // Calls Proc_Gardesh in mode "G" with the fiscal-year id from GlobalVars. dt
                    // is kept in a field and read for the balance boxes right after.
                    dt = Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G", Where_Querey1, where_Sort, Str_Eftetahye, Str_Sod_Zyani, Str_Ekhtetamye, Global_ID_tbl_SalMaly, "frmGardesh");
                    dg.DataSource = dt;

                    // The message text is rebuilt from here. It stays empty when no rows return;
                    // otherwise it starts from the txt1 caption and gains balance lines.
                    FullNameHesab_To_Send_SmsEmail_Boss = "";
                    txtAvalDore_Bedehkar.Text = "";
                    txtAvalDore_Bestankar.Text = "";
                    txtFinal_Bedehkar.Text = "";
                    txtFinal_Bestankar.Text = "";
                    if (dt.Rows.Count > 0)
                    {
                        FullNameHesab_To_Send_SmsEmail_Boss = txt1.Text + Environment.NewLine;
                        // The totals are read from the first row only.
                        txtJ_Bedehkar.Text = dt.Rows[0]["J_Bedehkar"].ToString();
                        txtJ_Bestankar.Text = dt.Rows[0]["J_Bestankar"].ToString();

                        // The last row's Type_Mande_Hesab label decides which final box receives
                        // Mande_Hesab. Any other label leaves both final boxes empty.
                        if (dt.Rows[dt.Rows.Count - 1]["Type_Mande_Hesab"].ToString() == "بدهکار")
                        {
                            txtFinal_Bedehkar.Text = dt.Rows[dt.Rows.Count - 1]["Mande_Hesab"].ToString();
                            FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " مانده مبلغ : " + txtFinal_Bedehkar.Text + Environment.NewLine;
                            FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تشخیص :بدهکار " + Environment.NewLine;
                        }
                        else if (dt.Rows[dt.Rows.Count - 1]["Type_Mande_Hesab"].ToString() == "بستانکار")
                        {
                            txtFinal_Bestankar.Text = dt.Rows[dt.Rows.Count - 1]["Mande_Hesab"].ToString();
                            FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " مانده مبلغ : " + txtFinal_Bestankar.Text + Environment.NewLine;
                            FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تشخیص :بستانکار " + Environment.NewLine;
                        }

                        // A zero closing balance empties both final boxes again, but the message
                        // lines added above stay. double.Parse throws on an empty or non-numeric
                        // value, and the catch reports it.
                        if (double.Parse(dt.Rows[dt.Rows.Count - 1]["Mande_Hesab"].ToString()) == 0)
                        {
                            txtFinal_Bedehkar.Text = "";
                            txtFinal_Bestankar.Text = "";
                        }

                        // The opening balance comes from Eftetahye entries at the deepest filled
                        // level. Only the Tafsil branch reuses the whole Where_Querey1, so it also
                        // carries the other codes and any user or date filter; the other branches
                        // filter on their single code alone. Because the search returned earlier
                        // when no code was filled, one of these branches always assigns dtSearch.
                        if (txtCode_Hesab_Sarfasl_Tafsil.Text.Trim() != "")
                        {
                            dtSearch = s1_class.select(@"select Bedehkar_S2,Bestankar_S2 from tbl_S1 
                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                where Type_ES1=N'Eftetahye' " + Where_Querey1);
                        }
                        else
                        {
                            if (txtCode_Hesab_Sarfasl_Moein.Text.Trim() != "")
                            {

                                dtSearch = s1_class.select(@"select Bedehkar_S2,Bestankar_S2 from tbl_S1 
                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                where Type_ES1=N'Eftetahye' AND Code_HsMt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Moein.Text.Trim()) + "'");
                            }
                            else
                            {
                                if (txtCode_Hesab_Sarfasl_Koll.Text.Trim() != "")
                                {

                                    dtSearch = s1_class.select(@"select Bedehkar_S2,Bestankar_S2 from tbl_S1 
                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                where Type_ES1=N'Eftetahye' AND Code_HsKt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Koll.Text.Trim()) + "'");
                                }
                                else
                                {
                                    if (txtCode_Hesab_Sarfasl_Group.Text.Trim() != "")
                                    {

                                        dtSearch = s1_class.select(@"select Bedehkar_S2,Bestankar_S2 from tbl_S1 
                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                where Type_ES1=N'Eftetahye' AND Code_HsGt_S2=N'" + Sql_Str(txtCode_Hesab_Sarfasl_Group.Text.Trim()) + "'");
                                    }
                                }
                            }
                        }

                        // Only the first matching row is read. Its debit is shown if positive,
                        // otherwise its credit if positive; when both are zero, both opening boxes
                        // stay empty.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) > 0)
                            {
                                txtAvalDore_Bedehkar.Text = dtSearch.Rows[0]["Bedehkar_S2"].ToString();
                            }
                            else if (double.Parse(dtSearch.Rows[0]["Bestankar_S2"].ToString()) > 0)
                            {
                                txtAvalDore_Bestankar.Text = dtSearch.Rows[0]["Bestankar_S2"].ToString();
                            }
                        }
                    }

                    // SMS and email actions are disabled after every search that gets this far.
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                }
                catch (Exception ex1)
                {
                    // Any failure inside the search, including parse errors on the user id or on
                    // balances, is shown in a right-aligned message box. The boxes keep whatever
                    // values they held when the exception was thrown.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // Reached only if the inner handler itself throws. It clears the four balance
                // boxes before showing the message.
                txtAvalDore_Bedehkar.Text = "";
                txtAvalDore_Bestankar.Text = "";
                txtFinal_Bedehkar.Text = "";
                txtFinal_Bestankar.Text = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }



        /// <summary>
        /// Runs the report over all accounts. No chart code is required, another procedure and mode
        /// are used, and where_Sort is passed without the "@"-joined grouping prefix.
        /// </summary>
        private void btnSearch_All_Click(object sender, EventArgs e)
        {

            try
            {
                // The wait cursor is reset on both the success path and the exception path.
                this.Cursor = Cursors.WaitCursor;

                Clear_TexBoxes();
                Where_Querey1 = "";
                Persian_Date_In_Where_Query = "";
                txt1.Text = "";
                FullNameHesab_To_Send_SmsEmail_Boss = "";

                string Str1_Eftetahye = "";
                string Str1_Sod_Zyani = "";
                string Str1_Ekhtetamye = "";

                where_Sort = "";
                if (cmbSort.SelectedIndex == 0) where_Sort = "ID_tbl_S2";
                else if (cmbSort.SelectedIndex == 1) where_Sort = "Date_S1,ID_tbl_S2";
                else if (cmbSort.SelectedIndex == 2) where_Sort = "Number_S1,ID_tbl_S2";


                // Same user and date handling as the account search, but here these are the only
                // conditions in Where_Querey1.
                if (chkUser.Checked)
                {
                    Where_Querey1 = Where_Querey1 + "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    Persian_Date_In_Where_Query = "کاربر سیستم : " + cmbUser.Text.Trim();
                }

                if (chkDate.Checked)
                {
                    Where_Querey1 = Where_Querey1 + "AND(tbl_S1.Date_S1 BETWEEN N'" + Sql_Str(TDate1.Text.Trim()) + "' AND N'" + Sql_Str(TDate2.Text.Trim()) + "')";
                    Persian_Date_In_Where_Query = "از تاریخ : " + TDate1.Text.Trim() + "   تا تاریخ : " + TDate2.Text.Trim();

                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + cmbName_TarafHesab.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " از تاریخ: " + TDate1.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تا تاریخ: " + TDate2.Text + Environment.NewLine;
                }
                else
                {
                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + cmbName_TarafHesab.Text + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " از تاریخ: " + Global_BeginDate_SalMaly + Environment.NewLine;
                    FullNameHesab_To_Send_SmsEmail_Boss = FullNameHesab_To_Send_SmsEmail_Boss + " تا تاریخ: " + Global_EndDate_SalMaly + Environment.NewLine;
                }


                if (chkEftetahye.Checked) Str1_Eftetahye = "AND(tbl_S1.Type_ES1=N'Eftetahye')";
                if (!chkEftetahye.Checked) Str1_Eftetahye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')";

                if (chkSod_Zyani.Checked) Str1_Sod_Zyani = "AND(tbl_S1.Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')";
                if (!chkSod_Zyani.Checked) Str1_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";

                if (chkEkhtetamye.Checked) Str1_Ekhtetamye = "AND(tbl_S1.Type_ES1=N'Ekhtetamye')";
                if (!chkEkhtetamye.Checked) Str1_Ekhtetamye = "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')";

                // Same three type variants as the account search, built only from the user and
                // date filters.
                Str_Eftetahye = Str1_Eftetahye + "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                Str_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Eftetahye')" + Str1_Sod_Zyani + "AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Where_Querey1;
                Str_Ekhtetamye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')" + Str1_Ekhtetamye + Where_Querey1;

                // Proc_Gardesh_All in mode Gardesh_All receives the same argument layout as the
                // account search.
                dt = Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh_All", "Gardesh_All", Where_Querey1, where_Sort, Str_Eftetahye, Str_Sod_Zyani, Str_Ekhtetamye, Global_ID_tbl_SalMaly, "frmGardesh");
                dg.DataSource = dt;
                // The summary boxes are set to 0 rather than computed, since this mode reads no
                // totals from the result.
                FullNameHesab_To_Send_SmsEmail_Boss = "";
                txtJ_Bedehkar.Text = "0";
                txtJ_Bestankar.Text = "0";
                txtFinal_Bedehkar.Text = "0";
                txtFinal_Bestankar.Text = "0";
                txtAvalDore_Bedehkar.Text = "0";
                txtAvalDore_Bestankar.Text = "0";

                SmsCustomer.Enabled = false;
                EmailCustomer.Enabled = false;
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Space opens the party-account picker. The current name, code and id are copied into
        /// GlobalVars first and read back after the modal dialog closes, so if the picker leaves
        /// the globals untouched, the fields keep their previous values.
        /// </summary>
        private void cmbName_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    Global_Search_Str = "";
                    Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text;
                    Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text;
                    Global_ID_tbl = txtID_tbl_TarafHesab.Text;
                    Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmGardesh", "tbl_TarafHesab", "","Focus_On_Code");
                    // Places the picker at an offset from the combo's left and bottom edges, then
                    // converts that point to screen coordinates through the form.
                    System.Drawing.Point po = new Point(cmbName_TarafHesab.Left + 327, cmbName_TarafHesab.Bottom + 32);
                    System.Drawing.Point po1 = this.PointToScreen(po);
                    frm.Location = po1;
                    frm.ShowDialog();
                    cmbName_TarafHesab.Text = Global_Name_Hesab_Sarfasl;
                    txtCode_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab.Text = Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the drop-down shows the same picker, with the same global hand-off, instead of a
        /// list. Unlike the Space key handler, this one does not catch an exception locally.
        /// </summary>
        private void cmbName_TarafHesab_DropDown(object sender, EventArgs e)
        {
            Global_Search_Str = "";
            Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text;
            Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text;
            Global_ID_tbl = txtID_tbl_TarafHesab.Text;
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmGardesh", "tbl_TarafHesab", "","Focus_On_Code");
            System.Drawing.Point po = new Point(cmbName_TarafHesab.Left + 327, cmbName_TarafHesab.Bottom + 32);
            System.Drawing.Point po1 = this.PointToScreen(po);
            frm.Location = po1;
            frm.ShowDialog();
            cmbName_TarafHesab.Text = Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Global_ID_tbl;
        }

        /// <summary>
        /// Swallows digits, letters, control keys (including Backspace), punctuation, separators,
        /// surrogates and symbols, so the box cannot be typed into. Only characters outside these
        /// classes, such as combining marks, get through, and names otherwise arrive through the
        /// picker.
        /// </summary>
        private void cmbName_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
    }
}
