/*
 * Drives the search, grid display, Excel export and print of two cheque lists on the marketer
 * form: returned received cheques (the Bargashty tab) and paid cheques (the Pardakht tab). On each
 * tab the search combo, text boxes and user filter feed one search method, which builds an SQL
 * filter fragment plus a Persian caption and fetches rows through Detail_Bzy with the agent id
 * from txtID_tbl_TarafHesab_Bzy and the global fiscal year. The fetched DataTable is held in
 * dtCh_Bargashty or dtCh_Pardakht, and the grid, export and print all read from that shared table.
 * Refresh, export and print stay enabled only while the last result has rows. A few handlers at
 * the end manage the sales-detail date and filter controls.
 */
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using EvlaLix.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;


namespace EvlaLix.Reports
{
    public partial class frmTransaction_Maly_Bzy : Form
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Nothing else in the text is changed.
        /// </summary>
        private static string Quote_Search_Text(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as a decimal under the current culture and writes it back with the
        /// invariant culture, so the SQL always gets a dot as decimal separator, e.g. "1500" gives
        /// "1500". Non-numeric text throws FormatException, which the search methods catch.
        /// </summary>
        private static string Check_Search_Number(string value)
        {
            return decimal.Parse(value).ToString(CultureInfo.InvariantCulture);
        }

        #region Bargashty

        /// <summary>
        /// Indexes 0 to 4 are single-value searches, so the second box and its label are hidden.
        /// Clearing a box that held text raises its TextChanged handler, which reruns the search.
        /// With no selection (-1), neither branch runs.
        /// </summary>
        private void cmbSearch_Bargashty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSearch_Bargashty.SelectedIndex == 0 || cmbSearch_Bargashty.SelectedIndex == 1 || cmbSearch_Bargashty.SelectedIndex == 2 || cmbSearch_Bargashty.SelectedIndex == 3 || cmbSearch_Bargashty.SelectedIndex == 4)
            {
                this.txt1_Bargashty.Text = "";
                this.txt2_Bargashty.Text = "";
                this.txt2_Bargashty.Visible = false;
                this.lbl2_Search_Bargashty.Visible = false;
            }

            // Indexes 5 to 7 are range searches (amount, and the two dates), so the second box and
            // its label are shown for the upper bound.
            if (cmbSearch_Bargashty.SelectedIndex == 5 || cmbSearch_Bargashty.SelectedIndex == 6 || cmbSearch_Bargashty.SelectedIndex == 7)
            {
                this.txt1_Bargashty.Text = "";
                this.txt2_Bargashty.Text = "";
                this.txt2_Bargashty.Visible = true;
                this.lbl2_Search_Bargashty.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds Str_Search_Where_Bargashty and Report_Query_Persian_Bargashty from the current
        /// controls, then loads either the full list or the filtered list into dtCh_Bargashty. It
        /// then binds the table to the grid and sets the button states. Every text box, user
        /// checkbox and user combo change on this tab calls it.
        /// </summary>
        private void Search_Check_Pas_Bargashty()
        {
            try
            {
                // Skips all work while the form is still loading, so control events raised during
                // setup do not query the database.
                if (this.First_Page_Load)
                    return;

                try
                {
                    // Both strings are cleared first, so a filter from an earlier call never leaks
                    // into this one.
                    Report_Query_Persian_Bargashty = "";
                    Str_Search_Where_Bargashty = "";

                    // An empty first box means no field filter at all, even in range mode when the
                    // second box has text. Only the user filter can then apply.
                    if (this.txt1_Bargashty.Text.Trim() != "")
                    {
                        switch (this.cmbSearch_Bargashty.SelectedIndex)
                        {
                            // Each text case builds a full "where" clause with a contains-match,
                            // e.g. typing ab in case 0 gives where Name_TarafHesab LIKE N'%ab%'.
                            // The caption pairs the combo text with the typed value.
                            case 0:
                                Str_Search_Where_Bargashty = "where Name_TarafHesab LIKE N'%" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) +
                                                 "%'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim();
                                break;
                            case 1:
                                Str_Search_Where_Bargashty = "where Shomare_Chek LIKE N'%" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) +
                                                 "%'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim();
                                break;
                            case 2:
                                Str_Search_Where_Bargashty = "where Name_BankBanch LIKE N'%" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) +
                                                 "%'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim();
                                break;
                            case 3:
                                // Cases 3 and 4 use a plain quoted literal, without the N prefix
                                // used by the name, cheque-number and bank cases.
                                Str_Search_Where_Bargashty = "where N_F LIKE '%" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) + "%'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim();
                                break;
                            case 4:
                                Str_Search_Where_Bargashty = "where ID_tbl_DA LIKE '%" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) + "%'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim();
                                break;
                            case 5:
                                // An empty upper bound becomes "0". That assignment raises txt2's
                                // TextChanged, so the search runs once more, nested inside this
                                // call, before this call goes on.
                                if (this.txt2_Bargashty.Text.Trim() == "")
                                    this.txt2_Bargashty.Text = "0";
                                // Both bounds pass through Check_Search_Number, e.g. txt1 "1000"
                                // and txt2 empty give where Mablagh_Chek BETWEEN 1000 AND 0. A
                                // non-numeric bound throws and lands in the inner catch.
                                Str_Search_Where_Bargashty = "where Mablagh_Chek BETWEEN " + Check_Search_Number(this.txt1_Bargashty.Text.Trim()) +
                                                  " AND " + Check_Search_Number(this.txt2_Bargashty.Text.Trim());
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim() + " تا " + txt2_Bargashty.Text.Trim();
                                break;
                            case 6:
                                // Date bounds are compared as quoted Unicode strings, not as
                                // numbers. An empty second box gives an empty upper literal. The
                                // caption joins the two bounds with " تا ".
                                Str_Search_Where_Bargashty = "where Dt_D_Chek BETWEEN N'" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) + "' AND N'" +
                                                 Quote_Search_Text(this.txt2_Bargashty.Text.Trim()) + "'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim() + " تا " + txt2_Bargashty.Text.Trim();
                                break;
                            case 7:
                                Str_Search_Where_Bargashty = "where Dt_S_Chek BETWEEN N'" + Quote_Search_Text(this.txt1_Bargashty.Text.Trim()) + "' AND N'" +
                                                 Quote_Search_Text(this.txt2_Bargashty.Text.Trim()) + "'";
                                Report_Query_Persian_Bargashty = cmbSearch_Bargashty.Text + " : " + txt1_Bargashty.Text.Trim() + " تا " + txt2_Bargashty.Text.Trim();
                                break;
                        }
                    }


                    // The user filter applies only while the checkbox is ticked, and it works with
                    // or without a field filter.
                    if (this.chkUser_Bargashty.Checked == true)
                    {
                        if (Str_Search_Where_Bargashty == "")
                        {
                            // With no field filter, the user clause has to start the fragment with
                            // "where". The caption then holds only the creating-user label.
                            Str_Search_Where_Bargashty = "where (t.ID_tbl_Users=" + int.Parse(this.cmbUser_Bargashty.SelectedValue.ToString()).ToString() +
                                                     ")";
                            Report_Query_Persian_Bargashty = "کاربر ایجاد کننده : " + cmbUser_Bargashty.Text;
                        }
                        else if (Str_Search_Where_Bargashty != "")
                        {
                            // With a field filter, the user clause is appended with AND, and the
                            // caption gets " - " and the user label. int.Parse throws if the combo
                            // has no selected value, and that lands in the inner catch.
                            Str_Search_Where_Bargashty = Str_Search_Where_Bargashty + " AND (t.ID_tbl_Users=" +
                                                     int.Parse(this.cmbUser_Bargashty.SelectedValue.ToString()) + ")";
                            Report_Query_Persian_Bargashty = Report_Query_Persian_Bargashty + "  -  کاربر ایجاد کننده : " + cmbUser_Bargashty.Text;
                        }
                    }

                    // No filter at all means the plain full load. Otherwise the filtered
                    // "All_Ch_D_B1" variant is run for the same agent and fiscal year.
                    if (this.Str_Search_Where_Bargashty == "")
                    {
                        Load_Check_Pas_Bargashty();
                    }
                    else if (this.Str_Search_Where_Bargashty != "")
                    {
                        // The filtered variant gets the fragment in two argument positions,
                        // together with the agent id parsed as long from txtID_tbl_TarafHesab_Bzy
                        // and the global fiscal year. A non-numeric agent id throws here.
                        this.dtCh_Bargashty = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy" , "All_Ch_D_B1" ,this.Str_Search_Where_Bargashty , "" ,long.Parse(this.txtID_tbl_TarafHesab_Bzy.Text) ,GlobalVars.Global_ID_tbl_SalMaly ,Str_Search_Where_Bargashty ,"frmTransaction_Maly_Bzy");
                    }

                    // Rebinding happens on both paths, so the grid always shows dtCh_Bargashty as
                    // it stands after the load.
                    this.dgBargashty.DataSource = this.dtCh_Bargashty;

                    // Refresh, export and print are enabled only when there are rows. After an
                    // empty result, even Refresh is disabled until a later search returns rows.
                    if (this.dtCh_Bargashty.Rows.Count > 0)
                    {
                        this.btnRefresh_Bargashty.Enabled = true;
                        this.btnExport_Excel_Bargashty.Enabled = true;
                        this.btnPrint_List_Bargashty.Enabled = true;
                    }
                    else
                    {
                        this.btnRefresh_Bargashty.Enabled = false;
                        this.btnExport_Excel_Bargashty.Enabled = false;
                        this.btnPrint_List_Bargashty.Enabled = false;
                    }
                }
                catch (Exception s)
                {
                    // Any failure while building or running the filter falls back to the full
                    // list, with both the filter and the caption cleared, so print shows no filter
                    // text. The error message is shown after the reload.
                    this.Str_Search_Where_Bargashty = "";
                    Report_Query_Persian_Bargashty = "";
                    Load_Check_Pas_Bargashty();
                    MsgBox.ShowMessage(0, s.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception t)
            {
                // Catches anything escaping the inner handler, such as a failure in its fallback
                // reload.
                MsgBox.ShowMessage(0, t.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Formats the returned-cheque grid: it writes row numbers and shows amounts with thousands
        /// grouping.
        /// </summary>
        private void dgBargashty_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is overwritten with a 1-based row number on every formatting pass, e.g. row
            // index 4 shows 5. The numbers therefore follow the displayed order, not any stored
            // value.
            this.dgBargashty.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // The amount column's index is resolved by name from the column collection, which
            // does not depend on a current row.
            if (e.ColumnIndex == dgBargashty.Columns["Mablagh_Chek_dgBargashty"].Index)
            {
                // The new-row placeholder has no data, so it is left unformatted.
                if (e.RowIndex == this.dgBargashty.NewRowIndex)
                {
                    return;
                }

                // Only non-empty values are reformatted. They are parsed as double under the
                // current culture and shown with no decimals, e.g. 1234567 becomes 1,234,567 under
                // a culture whose group separator is a comma. Text that is not a number throws
                // inside the grid event.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                {
                    double Mablagh = double.Parse(e.Value.ToString());
                    e.Value = Mablagh.ToString("#,##0");
                }
            }
        }

        /// <summary>
        /// Each keystroke in either box reruns the whole search and database query.
        /// </summary>
        private void txt1_Bargashty_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Bargashty();
        }

        private void txt2_Bargashty_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Bargashty();
        }

        /// <summary>
        /// The user combo is enabled only while the box is ticked, and the search reruns so the
        /// user clause is added or dropped at once.
        /// </summary>
        private void chkUser_Bargashty_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUser_Bargashty.Checked == true)
                this.cmbUser_Bargashty.Enabled = true;
            else
                this.cmbUser_Bargashty.Enabled = false;

            Search_Check_Pas_Bargashty();
        }

        private void cmbUser_Bargashty_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Bargashty();
        }

        /// <summary>
        /// Reloads the unfiltered list. The search boxes are left as they are, so the grid can
        /// differ from the text shown in them.
        /// </summary>
        private void btnRefresh_Bargashty_Click(object sender, EventArgs e)
        {
            Load_Check_Pas_Bargashty();
        }

        /// <summary>
        /// Writes dtCh_Bargashty into a new Excel workbook, one header row and then one row per
        /// record. The rows come from the held table, so they follow the table's order rather than
        /// any sort applied in the grid.
        /// </summary>
        private void btnExport_Excel_Bargashty_Click(object sender, EventArgs e)
        {
            try
            {
                var saveFileDialog1 = new SaveFileDialog
                {
                    FileName = "لیست چکهای دریافتی برگشتی توسط بازاریاب.xls",
                    Title = "انتخاب مسیر ذخیره فایل اکسل",
                    Filter = "Excel File|*.xls"
                };

                // Cancelling the dialog does nothing. Excel is started only after a path is
                // chosen.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    // The Excel instance is driven hidden. Excel must be installed for the interop
                    // calls to work.
                    var oXL = new Microsoft.Office.Interop.Excel.Application { Visible = false };
                    var oWB = (Workbook)(oXL.Workbooks.Add());
                    var oSheet = (Worksheet)oWB.ActiveSheet;
                    oXL.Visible = false;
                    oSheet.Name = "check List";
                    // Nine header cells in row 1. Their order must match the column order written
                    // in the loop below.
                    oSheet.Cells[1, 1] = "نام طرفحساب";
                    oSheet.Cells[1, 2] = "پشت نمره چک";
                    oSheet.Cells[1, 3] = "شماره چک";
                    oSheet.Cells[1, 4] = "مبلغ";
                    oSheet.Cells[1, 5] = "تاریخ دریافت";
                    oSheet.Cells[1, 6] = "تاریخ سررسید";
                    oSheet.Cells[1, 7] = "بانک-شعبه";
                    oSheet.Cells[1, 8] = "شماره رسید دریافت";
                    oSheet.Cells[1, 9] = "شماره فاکتور";

                    // Worksheet cells are 1-based and row 1 holds the headers, so table row i goes
                    // to sheet row i + 2, e.g. the first record lands in row 2.
                    for (var i = 0 ; i < this.dtCh_Bargashty.Rows.Count ; i++)
                    {
                        oSheet.Cells[i + 2, 1] =
                            this.dtCh_Bargashty.Rows[i]["Name_TarafHesab"].ToString();
                        oSheet.Cells[i + 2, 2] =
                            this.dtCh_Bargashty.Rows[i]["PN"].ToString();
                        oSheet.Cells[i + 2, 3] =
                         this.dtCh_Bargashty.Rows[i]["Shomare_Chek"].ToString();
                        // The amount is parsed as a double and written back as plain text with no
                        // grouping. An empty or non-numeric amount throws and aborts the export.
                        oSheet.Cells[i + 2, 4] =
                           double.Parse(this.dtCh_Bargashty.Rows[i]["Mablagh_Chek"].ToString()).ToString();
                        oSheet.Cells[i + 2, 5] =
                           this.dtCh_Bargashty.Rows[i]["Dt_D_Chek"].ToString();
                        oSheet.Cells[i + 2, 6] =
                          this.dtCh_Bargashty.Rows[i]["Dt_S_Chek"].ToString();
                        oSheet.Cells[i + 2, 7] =
                         this.dtCh_Bargashty.Rows[i]["Name_BankBanch"].ToString();
                        oSheet.Cells[i + 2, 8] =
                        this.dtCh_Bargashty.Rows[i]["ID_tbl_DA"].ToString();
                        oSheet.Cells[i + 2, 9] =
                        this.dtCh_Bargashty.Rows[i]["N_F"].ToString();
                    }

                    var xlFile = saveFileDialog1.FileName;
                    // Saves to the chosen path with exclusive access mode, leaving the other
                    // SaveAs options at their defaults.
                    oWB.SaveAs(xlFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing);
                    // Quit closes the hidden Excel process once the file is written.
                    oXL.Quit();

                    Cursor = Cursors.Default;
                    // The wait cursor is restored before the success message is shown.
                    MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                }
            }

            catch (Exception ex)
            {
                // On failure, the cursor is reset and the error text shown. Quit is not reached
                // from this path.
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the report viewer only when there are rows. Otherwise the click does nothing.
        /// </summary>
        private void btnPrint_List_Bargashty_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dtCh_Bargashty.Rows.Count > 0)
                {
                    // Passes the held table, the report title, the current filter caption, an
                    // empty string and the key "frmTransaction_Maly_Bzy".
                    var f = new frmReport_Factor(this.dtCh_Bargashty, "لیست چکهای دریافتی برگشتی توسط بازاریاب", Report_Query_Persian_Bargashty, "", "frmTransaction_Maly_Bzy");
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion

        #region  Pardakht
        /// <summary>
        /// Loads the full paid-cheque list for the agent and fiscal year into dtCh_Pardakht, binds
        /// the grid, and enables the buttons only when rows came back.
        /// </summary>
        private void Load_Check_Pardakht()
        {
            try
            {
                // Uses the "All_Ch_P" variant with empty filter arguments. A non-numeric agent id
                // throws and is reported by the catch below.
                this.dtCh_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_P", "", "", long.Parse(this.txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");
                this.dgPardakht.DataSource = this.dtCh_Pardakht;

                // Same rule as in the search: Refresh, export and print are usable only when the
                // table has rows.
                if (this.dtCh_Pardakht.Rows.Count > 0)
                {
                    this.btnRefresh_Pardakht.Enabled = true;
                    this.btnExport_Excel_Pardakht.Enabled = true;
                    this.btnPrint_List_Pardakht.Enabled = true;
                }
                else
                {
                    this.btnRefresh_Pardakht.Enabled = false;
                    this.btnExport_Excel_Pardakht.Enabled = false;
                    this.btnPrint_List_Pardakht.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same switch between single-value and range mode as on the returned tab, using the
        /// Pardakht controls.
        /// </summary>
        private void cmbSearch_Pardakht_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSearch_Pardakht.SelectedIndex == 0 || cmbSearch_Pardakht.SelectedIndex == 1 || cmbSearch_Pardakht.SelectedIndex == 2 || cmbSearch_Pardakht.SelectedIndex == 3 || cmbSearch_Pardakht.SelectedIndex == 4)
            {
                this.txt1_Pardakht.Text = "";
                this.txt2_Pardakht.Text = "";
                this.txt2_Pardakht.Visible = false;
                this.lbl2_Search_Pardakht.Visible = false;
            }

            if (cmbSearch_Pardakht.SelectedIndex == 5 || cmbSearch_Pardakht.SelectedIndex == 6 || cmbSearch_Pardakht.SelectedIndex == 7)
            {
                this.txt1_Pardakht.Text = "";
                this.txt2_Pardakht.Text = "";
                this.txt2_Pardakht.Visible = true;
                this.lbl2_Search_Pardakht.Visible = true;
            }
        }


        /// <summary>
        /// Mirrors the returned-cheque search, but each clause is an " AND(...)" fragment with no
        /// leading "where". This is because it is appended to a condition inside the "All_Ch_P1"
        /// query variant. The results go into dtCh_Pardakht and Report_Query_Persian_Pardakht.
        /// </summary>
        private void Search_Check_Pas_Pardakht()
        {
            try
            {
                if (this.First_Page_Load)
                    return;

                try
                {
                    Report_Query_Persian_Pardakht = "";
                    Str_Search_Where_Pardakht = "";

                    if (this.txt1_Pardakht.Text.Trim() != "")
                    {
                        switch (this.cmbSearch_Pardakht.SelectedIndex)
                        {
                            case 0:
                                // Example: typing 12 in case 0 gives " AND(Name_TarafHesab LIKE
                                // N'%12%')". Each text case is wrapped in its own parentheses.
                                Str_Search_Where_Pardakht = " AND(Name_TarafHesab LIKE N'%" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) +
                                                 "%')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim();
                                break;
                            case 1:
                                Str_Search_Where_Pardakht = " AND(Number_Hesab LIKE N'%" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) +
                                                 "%')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim();
                                break;
                            case 2:
                                Str_Search_Where_Pardakht = " AND(N_Ch LIKE N'%" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) +
                                                 "%')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim();
                                break;
                            case 3:
                                Str_Search_Where_Pardakht = " AND(N_FBB LIKE '%" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) +
                                                 "%')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim();
                                break;
                            case 4:
                                Str_Search_Where_Pardakht = " AND(ID_tbl_PA LIKE '%" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) +
                                                 "%')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim();
                                break;
                            case 5:
                                // As on the returned tab, an empty upper bound becomes "0". The
                                // assignment reruns this search once, nested, through
                                // txt2_Pardakht's TextChanged.
                                if (this.txt2_Pardakht.Text.Trim() == "")
                                    this.txt2_Pardakht.Text = "0";
                                Str_Search_Where_Pardakht = " AND(M_P_Ch BETWEEN " + Check_Search_Number(this.txt1_Pardakht.Text.Trim()) +
                                                  " AND " + Check_Search_Number(this.txt2_Pardakht.Text.Trim()) + ")";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim() + " تا " + txt2_Pardakht.Text.Trim();
                                break;
                            case 6:
                                Str_Search_Where_Pardakht = " AND(Dt_P_P_Ch BETWEEN N'" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) + "' AND N'" +
                                                 Quote_Search_Text(this.txt2_Pardakht.Text.Trim()) + "')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim() + " تا " + txt2_Pardakht.Text.Trim();
                                break;
                            case 7:
                                Str_Search_Where_Pardakht = " AND(Dt_S_P_Ch BETWEEN N'" + Quote_Search_Text(this.txt1_Pardakht.Text.Trim()) + "' AND N'" +
                                                 Quote_Search_Text(this.txt2_Pardakht.Text.Trim()) + "')";
                                Report_Query_Persian_Pardakht = cmbSearch_Pardakht.Text + " : " + txt1_Pardakht.Text.Trim() + " تا " + txt2_Pardakht.Text.Trim();
                                break;
                        }
                    }


                    if (this.chkUser_Pardakht.Checked == true)
                    {
                        if (Str_Search_Where_Pardakht == "")
                        {
                            // The user condition is qualified with tbl_FBB. With no field filter
                            // it becomes the whole fragment, otherwise it is appended after the
                            // field clause.
                            Str_Search_Where_Pardakht = " AND(tbl_FBB.ID_tbl_Users=" + int.Parse(this.cmbUser_Pardakht.SelectedValue.ToString()).ToString() +
                                                     ")";
                            Report_Query_Persian_Pardakht = "کاربر ایجاد کننده : " + cmbUser_Pardakht.Text;
                        }
                        else if (Str_Search_Where_Pardakht != "")
                        {
                            Str_Search_Where_Pardakht = Str_Search_Where_Pardakht + " AND(tbl_FBB.ID_tbl_Users=" +
                                                     int.Parse(this.cmbUser_Pardakht.SelectedValue.ToString()) + ")";
                            Report_Query_Persian_Pardakht = Report_Query_Persian_Pardakht + "  -  کاربر ایجاد کننده : " + cmbUser_Pardakht.Text;
                        }
                    }

                    if (this.Str_Search_Where_Pardakht == "")
                    {
                        Load_Check_Pardakht();
                    }
                    else if (this.Str_Search_Where_Pardakht != "")
                    {
                        // The "All_Ch_P1" variant gets the fragment in two argument positions,
                        // along with the agent id and fiscal year.
                        this.dtCh_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_P1", this.Str_Search_Where_Pardakht, "", long.Parse(this.txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_Pardakht, "frmTransaction_Maly_Bzy");
                    }

                    // When the empty-filter path ran Load_Check_Pardakht, this rebinds the same
                    // table it has just bound.
                    this.dgPardakht.DataSource = this.dtCh_Pardakht;

                    if (this.dtCh_Pardakht.Rows.Count > 0)
                    {
                        this.btnRefresh_Pardakht.Enabled = true;
                        this.btnExport_Excel_Pardakht.Enabled = true;
                        this.btnPrint_List_Pardakht.Enabled = true;
                    }
                    else
                    {
                        this.btnRefresh_Pardakht.Enabled = false;
                        this.btnExport_Excel_Pardakht.Enabled = false;
                        this.btnPrint_List_Pardakht.Enabled = false;
                    }
                }
                catch (Exception s)
                {
                    // The fallback clears the filter and caption, reloads the full paid list, and
                    // then shows the error.
                    this.Str_Search_Where_Pardakht = "";
                    Report_Query_Persian_Pardakht = "";
                    Load_Check_Pardakht();
                    MsgBox.ShowMessage(0, s.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception t)
            {
                MsgBox.ShowMessage(0, t.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Gives the paid-cheque grid the same row numbering and amount formatting, for the amount
        /// column named M_P_Ch.
        /// </summary>
        private void dgPardakht_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 gets a 1-based row number on each formatting pass.
            this.dgPardakht.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // This uses the same column lookup by name as the returned grid.
            if (e.ColumnIndex == dgPardakht.Columns["M_P_Ch"].Index)
            {
                if (e.RowIndex == this.dgPardakht.NewRowIndex)
                {
                    return;
                }

                if (e.Value != null && e.Value.ToString() != string.Empty)
                {
                    double Mablagh = double.Parse(e.Value.ToString());
                    e.Value = Mablagh.ToString("#,##0");
                }
            }
        }

        /// <summary>
        /// Every keystroke reruns the paid-cheque search.
        /// </summary>
        private void txt1_Pardakht_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Pardakht();
        }

        private void txt2_Pardakht_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Pardakht();
        }

        /// <summary>
        /// This handler only reruns the search. The user combo's Enabled state is not changed here.
        /// </summary>
        private void chkUser_Pardakht_CheckedChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Pardakht();
        }

        private void cmbUser_Pardakht_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Pardakht();
        }

        private void btnRefresh_Pardakht_Click(object sender, EventArgs e)
        {
            Load_Check_Pardakht();
        }

        /// <summary>
        /// Exports dtCh_Pardakht the same way as the returned-cheque export, with nine columns in
        /// the order set by the header row.
        /// </summary>
        private void btnExport_Excel_Pardakht_Click(object sender, EventArgs e)
        {
            try
            {
                var saveFileDialog1 = new SaveFileDialog
                {
                    FileName = "لیست چکهای پرداختی توسط بازاریاب.xls",
                    Title = "انتخاب مسیر ذخیره فایل اکسل",
                    Filter = "Excel File|*.xls"
                };

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    var oXL = new Microsoft.Office.Interop.Excel.Application { Visible = false };
                    var oWB = (Workbook)(oXL.Workbooks.Add());
                    var oSheet = (Worksheet)oWB.ActiveSheet;
                    oXL.Visible = false;
                    oSheet.Name = "check List";
                    oSheet.Cells[1, 1] = "نام طرفحساب";
                    oSheet.Cells[1, 2] = "مشخصات حساب چک";
                    oSheet.Cells[1, 3] = "شماره چک";
                    oSheet.Cells[1, 4] = "مبلغ";
                    oSheet.Cells[1, 5] = "تاریخ پرداخت";
                    oSheet.Cells[1, 6] = "تاریخ سررسید";
                    oSheet.Cells[1, 7] = "شماره رسید پرداخت";
                    oSheet.Cells[1, 8] = "شماره فاکتور";
                    oSheet.Cells[1, 9] = "وضعیت چک";

                    for (var i = 0; i < this.dtCh_Pardakht.Rows.Count; i++)
                    {
                        oSheet.Cells[i + 2, 1] = this.dtCh_Pardakht.Rows[i]["Name_TarafHesab"].ToString();
                        oSheet.Cells[i + 2, 2] = this.dtCh_Pardakht.Rows[i]["Number_Hesab"].ToString();
                        oSheet.Cells[i + 2, 3] = this.dtCh_Pardakht.Rows[i]["N_Ch"].ToString();
                        oSheet.Cells[i + 2, 4] = double.Parse(this.dtCh_Pardakht.Rows[i]["M_P_Ch"].ToString()).ToString();
                        oSheet.Cells[i + 2, 5] = this.dtCh_Pardakht.Rows[i]["Dt_P_P_Ch"].ToString();
                        oSheet.Cells[i + 2, 6] = this.dtCh_Pardakht.Rows[i]["Dt_S_P_Ch"].ToString();
                        oSheet.Cells[i + 2, 7] = this.dtCh_Pardakht.Rows[i]["ID_tbl_PA"].ToString();
                        oSheet.Cells[i + 2, 8] = this.dtCh_Pardakht.Rows[i]["N_FBB"].ToString();
                        // The ninth column takes the L_rdoPersian_V_P_Ch value as text.
                        oSheet.Cells[i + 2, 9] = this.dtCh_Pardakht.Rows[i]["L_rdoPersian_V_P_Ch"].ToString();
                    }

                    var xlFile = saveFileDialog1.FileName;
                    oWB.SaveAs(xlFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing);
                    oXL.Quit();

                    Cursor = Cursors.Default;
                    MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        private void btnPrint_List_Pardakht_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dtCh_Pardakht.Rows.Count > 0)
                {
                    // Prints the paid list with its own caption, and passes
                    // "frmTransaction_Maly_Bzy_P" as the last argument where the returned list
                    // passes "frmTransaction_Maly_Bzy".
                    var f = new frmReport_Factor(this.dtCh_Pardakht, "لیست چکهای پرداختی توسط بازاریاب", Report_Query_Persian_Pardakht ,  "" , "frmTransaction_Maly_Bzy_P");
                    f.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion

        #region  Detail_Forosh
        /// <summary>
        /// Clears the first sales-detail date box, so that bound is left empty.
        /// </summary>
        private void btnDel_Date1_Click(object sender, EventArgs e)
        {
            this.txtDate1_DetilForosh.Text = "";
        }

        private void btnSet_Date1_Click(object sender, EventArgs e)
        {
            // Fills the first date box with the string tarikh_shamsi.miladi_to_shamsi returns for
            // the current local time.
            this.txtDate1_DetilForosh.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date2_Click(object sender, EventArgs e)
        {
            this.txtDate2_DetilForosh.Text = "";
        }

        private void btnSet_Date2_Click(object sender, EventArgs e)
        {
            this.txtDate2_DetilForosh.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
        }

        /// <summary>
        /// The user combo on the sales-detail tab is enabled only while its checkbox is ticked. No
        /// search is run here.
        /// </summary>
        private void chkUser_DetilForosh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUser_DetilForosh.Checked == true)
                this.cmbUser_DetilForosh.Enabled = true;
            else
                this.cmbUser_DetilForosh.Enabled = false;
        }

        /// <summary>
        /// The group combo follows its checkbox the same way. Nothing is reloaded.
        /// </summary>
        private void chkGroup_DetailForosh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkGroup_DetailForosh.Checked == true)
                this.cmbGroup_DetailForosh.Enabled = true;
            else
                this.cmbGroup_DetailForosh.Enabled = false;
        }
        #endregion
    }
}
