/*
 * Builds the sales-invoice search for the tax-system form and fills the grid with its results.
 * Search_Forosh reads the form's filter controls into two SQL condition fragments: one for the
 * invoice tables and one for the send-record table. It also builds a Persian description of the
 * chosen filters in Report_Query_Persian_Conditions. The fragments go to the stored procedure
 * Proc_tbl_Samane_Moadayan together with the current fiscal year, and the returned table fills
 * dtFactor_Forosh and dgForosh and then sets the button states and total labels.
 * dgForosh_CellFormatting numbers the rows and formats the amount columns as the grid paints them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// فرم بررسی سامانه معدیان - نمایش و استعلام فاکتورهای فروش جهت ارسال به سامانه
    /// </summary>
    public partial class frmSamane_Moadayan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles each single quote so user text can sit inside an N'...' literal, for example
        /// ab'c becomes ab''c. Every free-text value spliced into the filters below passes through
        /// it, while the report description uses the raw text.
        /// </summary>
        private static string Escape_Sql(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// جستجوی فاکتورهای فروش و نمایش در جدول
        /// </summary>
        private void Search_Forosh()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // All three strings are form fields reset on every search, so conditions from an
                // earlier search do not carry over. The search-type block below tests the two
                // fragments for emptiness to decide which one gets the comparison.
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Forosh = "";
                Where_Querey_In_tbl_Samane = "";

                // --- فیلتر بر اساس انتخاب کاربر ---
                switch (cmbSearch.SelectedIndex)
                {
                    case 0: // طرف حساب
                        // Each column case opens a parenthesis and leaves the comparison
                        // unfinished. The search-type block appends the operator, the value and
                        // the closing parenthesis. Cases 0, 1, 2 and 6 to 9 write to the invoice
                        // fragment; cases 3 to 5 write to the send-record fragment.
                        Where_Querey_In_Forosh += " AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Forosh += " AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2: // شماره فاکتور
                        Where_Querey_In_Forosh += " AND(N_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3: // تاریخ ارسال
                        Where_Querey_In_tbl_Samane += " AND(Date_Send ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4: // شماره مالیاتی
                        Where_Querey_In_tbl_Samane += " AND(inno ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_tbl_Samane += " AND(Sstid_Sorathesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_Forosh += " AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7: // جمع فاکتور
                        Where_Querey_In_Forosh += " AND(J_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8: // نام ارز
                        Where_Querey_In_Forosh += " AND(Name_Arz ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_Forosh += " AND(Dc_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 10: // وضعیت کنترل / عدم کنترل
                        // Case 10 writes a complete condition by itself. If neither radio button
                        // is checked, it adds no condition and no description text.
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_Forosh += " AND(Conred_F=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_Forosh += " AND(Conred_F=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل نشده";
                        }
                        break;
                }

                // --- فیلتر بر اساس نوع جستجو (شامل/مساوی/نامساوی/بازه) ---
                if (rdoShamel.Checked)
                {
                    // Only the fragment the switch started is nonempty here, so only that fragment
                    // receives the comparison. The % on both sides matches any value that contains
                    // the typed text.
                    if (Where_Querey_In_Forosh != "") Where_Querey_In_Forosh = Where_Querey_In_Forosh + " LIKE N'%" + Escape_Sql(txtShamel.Text.Trim()) + "%')";
                    if (Where_Querey_In_tbl_Samane != "") Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + " LIKE N'%" + Escape_Sql(txtShamel.Text.Trim()) + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked)
                {
                    // Example: column case 2 with equality and the value 1050 gives " AND(N_F
                    // =N'1050')".
                    if (Where_Querey_In_Forosh != "") Where_Querey_In_Forosh = Where_Querey_In_Forosh + "=N'" + Escape_Sql(txtMosavi.Text.Trim()) + "')";
                    if (Where_Querey_In_tbl_Samane != "") Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + "=N'" + Escape_Sql(txtMosavi.Text.Trim()) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh != "") Where_Querey_In_Forosh = Where_Querey_In_Forosh + "!=N'" + Escape_Sql(txtNaMosavi.Text.Trim()) + "')";
                    if (Where_Querey_In_tbl_Samane != "") Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + "!=N'" + Escape_Sql(txtNaMosavi.Text.Trim()) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked)
                {
                    // txtBozorgtar gives the lower bound and txtKochektar the upper bound, both as
                    // N'' literals. For example, J_F with 100 and 500 gives " AND(J_F  BETWEEN
                    // N'100' AND N'500')", and BETWEEN includes both ends.
                    if (Where_Querey_In_Forosh != "") Where_Querey_In_Forosh = Where_Querey_In_Forosh + " BETWEEN N'" + Escape_Sql(txtBozorgtar.Text.Trim()) + "' AND N'" + Escape_Sql(txtKochektar.Text.Trim()) + "')";
                    if (Where_Querey_In_tbl_Samane != "") Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + " BETWEEN N'" + Escape_Sql(txtBozorgtar.Text.Trim()) + "' AND N'" + Escape_Sql(txtKochektar.Text.Trim()) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }

                // --- فیلتر بر اساس کاربر ایجاد کننده ---
                if (chkUser.Checked)
                {
                    // The selected user id is parsed to int and back, so only digits reach the
                    // query. A SelectedValue that is not numeric throws and ends in the catch
                    // block.
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                }

                // --- فیلتر بر اساس تاریخ ---
                if (chkDate.Checked)
                {
                    // The invoice date must fall between the two text-box values, both ends
                    // included.
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " AND(Dt_F BETWEEN N'" + Escape_Sql(txtDate1.Text.Trim()) + "' AND N'" + Escape_Sql(txtDate2.Text.Trim()) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                }

                // --- فیلتر بر اساس وضعیت فاکتور ---
                if (rdoNot_Send.Checked)
                {
                    // The send-status branches append the status to the report description built
                    // above.
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال نشده";
                }
                else if (rdoSend.Checked)
                {
                    // Records in states 0 to 3 are listed as sent, state 4 as edited and state 5
                    // as cancelled, matching the description text each branch adds.
                    Where_Querey_In_tbl_Samane += " AND(State_Sorathesab=0 OR State_Sorathesab=1 OR State_Sorathesab=2 OR State_Sorathesab=3)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال شده";
                }
                else if (rdoEdit.Checked)
                {
                    Where_Querey_In_tbl_Samane += " AND(State_Sorathesab=4)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای اصلاح شده";
                }
                else if (rdoDown.Checked)
                {
                    Where_Querey_In_tbl_Samane += " AND(State_Sorathesab=5)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ابطال شده";
                }

                // --- فقط فاکتورهای فروش (Spnd_F = False) با تفکیک ارسال نشده / ارسال شده ---
                Where_Querey_In_Forosh += " AND(Spnd_F='False') ";
                // For the not-sent list only the invoice fragment is passed. Any send-record
                // condition from cases 3 to 5 therefore has no effect on this list.
                if (rdoNot_Send.Checked)
                {
                    dtFactor_Forosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                        "Proc_tbl_Samane_Moadayan", "List_F_NotSend", 0L,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh,
                        "frmSamane_Moadayan");
                }
                // The sent, edited and cancelled lists pass both fragments as one argument joined
                // by '@'. If no status radio button is checked, neither call runs and
                // dtFactor_Forosh keeps the table it held before.
                if (rdoSend.Checked || rdoEdit.Checked || rdoDown.Checked)
                {
                    dtFactor_Forosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                        "Proc_tbl_Samane_Moadayan", "List_F_Send", 0L,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                        Where_Querey_In_Forosh + "@" + Where_Querey_In_tbl_Samane,
                        "frmSamane_Moadayan");
                }

                dgForosh.DataSource = dtFactor_Forosh;

                // --- تنظیم ستون نوع تسویه ---
                string[] strType_PF = { "نقدی", "نسیه", "نقدی/نسیه" };
                // i is a form field used as the loop counter. Grid row i is read alongside table
                // row i, which relies on the grid being bound to dtFactor_Forosh in the same
                // order.
                i = 0;
                while (i < dgForosh.Rows.Count)
                {
                    // Column 9 must be a combo-box cell. Each cell gets the three settlement
                    // labels as its list before its value is set.
                    DataGridViewComboBoxCell cmbCell = dgForosh.Rows[i].Cells[9] as DataGridViewComboBoxCell;
                    cmbCell.DataSource = strType_PF;

                    // An empty Type_Tasviye is shown as the cash label. A number outside the three
                    // enum values leaves the cell as it was.
                    if (dtFactor_Forosh.Rows[i]["Type_Tasviye"].ToString() == "")
                    {
                        dgForosh["Type_Tasviye1", i].Value = strType_PF[0];
                    }
                    else
                    {
                        switch (int.Parse(dtFactor_Forosh.Rows[i]["Type_Tasviye"].ToString()))
                        {
                            case (int)ClassLayer.Factor.HamatRule_Factor_Sell_enm.Cash:
                                dgForosh["Type_Tasviye1", i].Value = strType_PF[0];
                                break;
                            case (int)ClassLayer.Factor.HamatRule_Factor_Sell_enm.credit:
                                dgForosh["Type_Tasviye1", i].Value = strType_PF[1];
                                break;
                            case (int)ClassLayer.Factor.HamatRule_Factor_Sell_enm.Both:
                                dgForosh["Type_Tasviye1", i].Value = strType_PF[2];
                                break;
                        }
                    }
                    i++;
                }

                // --- فعال/غیرفعال کردن دکمه‌ها بر اساس نتیجه جستجو ---
                if (dtFactor_Forosh.Rows.Count > 0)
                {
                    btnExport_Excel_Forosh.Enabled = true;
                    btnSend.Enabled = true;
                    btnEstelam.Enabled = true;

                    lblTotal_Search_Forosh.Text = dtFactor_Forosh.Rows.Count.ToString();
                    // The total amount is read from the first row only, so the procedure's result
                    // has to carry Total_Mablagh_Search_Forosh on that row.
                    lblTotal_Mablagh_Search_Forosh.Text = dtFactor_Forosh.Rows[0]["Total_Mablagh_Search_Forosh"].ToString();
                }
                else
                {
                    // With no rows, export, send and inquiry are disabled and both search totals
                    // show 0.
                    btnExport_Excel_Forosh.Enabled = false;
                    btnSend.Enabled = false;
                    btnEstelam.Enabled = false;

                    lblTotal_Search_Forosh.Text = "0";
                    lblTotal_Mablagh_Search_Forosh.Text = "0";
                }

                // --- محاسبه تعداد و جمع کل فاکتورهای فروش سال مالی ---
                dtSearch = Forosh_class.select(@"select count(ID_tbl_FF) as Count_Factor,sum(J_F) as jam from tbl_FF 
                                                    where Spnd_F='False'
                                                    AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // These totals ignore every filter: they are the count and sum of all invoices in
                // the fiscal year with Spnd_F set to False. With no such invoices, SUM returns
                // NULL, whose DBNull text is empty, so the amount label goes blank while the count
                // shows 0.
                lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();

                // This permission check runs after the result-based enabling, so a missing
                // permission row disables export even when rows were found.
                DataRow drUserPermission_Excel_Forosh = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                if (drUserPermission_Excel_Forosh == null)
                    btnExport_Excel_Forosh.Enabled = false;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The catch block clears the invoice fragment, the description and the search
                // totals, so these fields do not keep a half-built filter after an error.
                Where_Querey_In_Forosh = "";
                Report_Query_Persian_Conditions = "";
                lblTotal_Search_Forosh.Text = "0";
                lblTotal_Mablagh_Search_Forosh.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// فرمت کردن سلول‌های جدول فاکتور فروش
        /// </summary>
        private void dgForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into column 0 each time any cell of the row is
                // formatted, so the numbering follows the row's current position in the grid.
                dgForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // فرمت مبالغ (بدون اعشار)
                if (e.ColumnIndex == dgForosh["J_F", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgForosh["BG_F", e.RowIndex].ColumnIndex)
                {
                    // The format #,##0 rounds to whole units and adds thousands separators, so
                    // 1234567.6 shows as 1,234,568. Parsing uses the current culture.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

                // فرمت مبالغ ارزی (با اعشار)
                if (e.ColumnIndex == dgForosh["Mbg_Arz", e.RowIndex].ColumnIndex)
                {
                    // The format #,##0.##### keeps up to five decimals and drops trailing zeros,
                    // so 1234.50 shows as 1,234.5.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception ex)
            {
                // A value that double.Parse rejects ends up here and shows a message box, and the
                // cell keeps its unformatted value.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }
    }
}
