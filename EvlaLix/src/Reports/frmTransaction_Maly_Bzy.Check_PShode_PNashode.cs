/*
 * Loads, filters, exports and prints lists of checks for the counterparty whose id is typed in
 * txtID_tbl_TarafHesab_Bzy, each list fetched through
 * GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy with a mode string and
 * GlobalVars.Global_ID_tbl_SalMaly. The PShode and PNashode lists follow one pattern. A Load
 * method fetches the unfiltered list, binds it to its grid and enables or disables that list's
 * buttons. A Search method turns the search combo, one or two text boxes and an optional user
 * filter into WHERE text, or falls back to Load when no filter applies. The change handlers rerun
 * the search on every edit. The export and print handlers read the DataTable field and summary
 * string that the last Load or Search left behind, and searches do nothing while First_Page_Load
 * is true.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using Microsoft.Office.Interop.Excel;
using System.IO;


namespace EvlaLix.Reports
{
    public partial class frmTransaction_Maly_Bzy : Form
    {
        #region Functions

        #region Sql_Text
        /// <summary>
        /// Doubles each single quote so the value stays inside the N'...' or '...' literal it is
        /// concatenated into. For example, O'Neil becomes O''Neil. Only quotes are changed, so %
        /// and _ typed by the user keep their LIKE wildcard meaning.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value.Replace("'", "''");
        }
        #endregion

        #region Sql_Number
        /// <summary>
        /// Round-trips the text through decimal so that only a number reaches the SQL text, written
        /// with a dot and no grouping. Parsing uses the invariant culture with the default Number
        /// style, so "1,500" gives 1500 and "1500.50" gives 1500.50. Empty or non-numeric text
        /// throws a FormatException, which the calling search's catch handles.
        /// </summary>
        private static string Sql_Number(string value)
        {
            return decimal.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region Load_Check_Pas_Shode
        /// <summary>
        /// Fetches the unfiltered list with mode "All_Ch_D_P" and no WHERE text, then rebinds
        /// dgPShode. It is also the fallback that Search_Check_Pas_Shode uses when no filter is
        /// active and when a search fails.
        /// </summary>
        private void Load_Check_Pas_Shode()
        {
            try
            {
                // long.Parse throws if the counterparty id box is empty or not a number. The catch
                // then shows the message, and dtCh_PShode and the grid keep whatever they held
                // before.
                dtCh_PShode = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_D_P", "", "",
                    long.Parse(txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                dgPShode.DataSource = dtCh_PShode;

                // Refresh, export and print are switched together and stay enabled only while the
                // list has at least one row. An empty result therefore also disables the refresh
                // button.
                if (dtCh_PShode.Rows.Count > 0)
                {
                    btnRefresh_PShode.Enabled = true;
                    btnExport_Excel_PShode.Enabled = true;
                    btnPrint_List_PShode.Enabled = true;
                }
                else
                {
                    btnRefresh_PShode.Enabled = false;
                    btnExport_Excel_PShode.Enabled = false;
                    btnPrint_List_PShode.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a right-aligned message box and swallowed, so callers
                // continue as if the load had finished.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region cmbSearch_PShode_SelectedIndexChanged
        /// <summary>
        /// Indices 0 to 4 are single-value text searches and hide the second box. Indices 5 to 7
        /// are range searches and show it. Both branches empty the two boxes so that no text from
        /// the previous mode is carried into the new one.
        /// </summary>
        private void cmbSearch_PShode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSearch_PShode.SelectedIndex == 0 || cmbSearch_PShode.SelectedIndex == 1 ||
                cmbSearch_PShode.SelectedIndex == 2 || cmbSearch_PShode.SelectedIndex == 3 || cmbSearch_PShode.SelectedIndex == 4)
            {
                txt1_PShode.Text = "";
                txt2_PShode.Text = "";
                txt2_PShode.Visible = false;
                lbl2_Search_PShode.Visible = false;
            }

            if (cmbSearch_PShode.SelectedIndex == 5 || cmbSearch_PShode.SelectedIndex == 6 ||
                cmbSearch_PShode.SelectedIndex == 7)//جستجو بازه ای بین 5 تا 7
            {
                txt1_PShode.Text = "";
                txt2_PShode.Text = "";
                txt2_PShode.Visible = true;
                lbl2_Search_PShode.Visible = true;

            }
        }
        #endregion

        #region Search_Check_Pas_Shode 
        /// <summary>
        /// Rebuilds Str_Search_Where_PShode and Report_Query_Persian_PShode from scratch on every
        /// call, so each filter reflects only the current state of the controls. The WHERE text
        /// goes to mode "All_Ch_D_P1", and the summary string is later printed with the report.
        /// </summary>
        private void Search_Check_Pas_Shode()
        {
            try
            {
                // While First_Page_Load is set, control changes made during form setup do not
                // trigger database queries.
                if (First_Page_Load) return;

                try
                {
                    // Both strings are cleared first. Any later path that adds nothing leaves them
                    // empty, which selects the unfiltered load below.
                    Report_Query_Persian_PShode = "";
                    Str_Search_Where_PShode = "";

                    // The combo filter is applied only when the first box has text. With the first
                    // box empty, a range search is ignored even if the second box is filled.
                    if (txt1_PShode.Text.Trim() != "")
                    {
                        switch (cmbSearch_PShode.SelectedIndex)
                        {
                            case 0:
                                // Cases 0 to 4 build a substring match with % on both sides. For
                                // example, typing 12 with index 1 gives where Shomare_Chek LIKE
                                // N'%12%'. The summary is the combo's display text, then " : ",
                                // then the typed value.
                                Str_Search_Where_PShode = "where Name_TarafHesab LIKE N'%" +
                                                    Sql_Text(txt1_PShode.Text.Trim()) + "%'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim();
                                break;
                            case 1:
                                Str_Search_Where_PShode = "where Shomare_Chek LIKE N'%" +
                                                    Sql_Text(txt1_PShode.Text.Trim()) + "%'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim();
                                break;
                            case 2:
                                Str_Search_Where_PShode = "where Name_BankBanch LIKE N'%" +
                                                    Sql_Text(txt1_PShode.Text.Trim()) + "%'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim();
                                break;
                            case 3:
                                // Cases 3 and 4 use a plain '...' literal instead of N'...',
                                // unlike cases 0 to 2.
                                Str_Search_Where_PShode = "where N_F LIKE '%" +
                                                   Sql_Text(txt1_PShode.Text.Trim()) + "%'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim();
                                break;
                            case 4:
                                Str_Search_Where_PShode = "where ID_tbl_DA LIKE '%" +
                                               Sql_Text(txt1_PShode.Text.Trim()) + "%'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim();
                                break;
                            case 5:
                                // An empty upper bound is replaced by "0" before parsing, so
                                // Sql_Number never receives an empty string in this case.
                                if (txt2_PShode.Text.Trim() == "")
                                    txt2_PShode.Text = "0";
                                // Both bounds are normalised through Sql_Number. For example,
                                // "1,000" and "5000" give where Mablagh_Chek BETWEEN 1000 AND
                                // 5000. A non-numeric bound throws here and ends in the inner
                                // catch.
                                Str_Search_Where_PShode = "where Mablagh_Chek BETWEEN " + Sql_Number(txt1_PShode.Text.Trim()) +
                                                    " AND " + Sql_Number(txt2_PShode.Text.Trim());
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim() +
                                                       " تا " + txt2_PShode.Text.Trim();
                                break;
                            case 6:
                                // Cases 6 and 7 pass the two date boxes as quoted text literals,
                                // with quotes doubled, into a BETWEEN on the received and due date
                                // columns. The summary joins the two values with the Persian word
                                // for "to".
                                Str_Search_Where_PShode = "where Dt_D_Chek BETWEEN N'" + Sql_Text(txt1_PShode.Text.Trim()) +
                                                    "' AND N'" + Sql_Text(txt2_PShode.Text.Trim()) + "'";
                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim() +
                                                      " تا " + txt2_PShode.Text.Trim();
                                break;
                            case 7:
                                Str_Search_Where_PShode = "where Dt_S_Chek BETWEEN N'" + Sql_Text(txt1_PShode.Text.Trim()) +
                                                    "' AND N'" + Sql_Text(txt2_PShode.Text.Trim()) + "'";

                                Report_Query_Persian_PShode = cmbSearch_PShode.Text + " : " + txt1_PShode.Text.Trim() +
                                                      " تا " + txt2_PShode.Text.Trim();
                                break;
                        }
                    }

                    // The creator-user filter is combined with any combo filter. It starts a new
                    // WHERE clause when none exists, or is appended with AND when one does, and
                    // the summary is extended in the same way.
                    if (chkUser_PShode.Checked)
                    {
                        if (Str_Search_Where_PShode == "")
                        {
                            // The selected value is parsed as int and turned back into text, so
                            // only an integer is placed in the SQL. A null SelectedValue or a
                            // non-integer value throws, and the inner catch handles it.
                            Str_Search_Where_PShode = "where (t.ID_tbl_Users=" +
                                                int.Parse(cmbUser_PShode.SelectedValue.ToString()).ToString() + ")";
                            Report_Query_Persian_PShode = "کاربر ایجاد کننده : " + cmbUser_PShode.Text;
                        }
                        else
                            if (Str_Search_Where_PShode != "")
                        {
                            // For example, with where Name_TarafHesab LIKE N'%ab%' already built
                            // and user 3 selected, this gives ... LIKE N'%ab%' AND
                            // (t.ID_tbl_Users=3).
                            Str_Search_Where_PShode = Str_Search_Where_PShode + " AND (t.ID_tbl_Users=" +
                                                int.Parse(cmbUser_PShode.SelectedValue.ToString()).ToString() + ")";
                            Report_Query_Persian_PShode = Report_Query_Persian_PShode + "  -  کاربر ایجاد کننده : "
                                                   + cmbUser_PShode.Text;
                        }
                    }

                    // With no filter at all, the plain load runs and rebinds the grid and buttons.
                    // The assignments after this if then repeat that work on the same table.
                    if (Str_Search_Where_PShode == "")
                    {
                        Load_Check_Pas_Shode();
                    }
                    else
                    if (Str_Search_Where_PShode != "")
                    {
                        // The WHERE text is passed in both the third argument and the seventh
                        // argument of Detail_Bzy.
                        dtCh_PShode = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_D_P1", Str_Search_Where_PShode, "",
                            long.Parse(txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_PShode
                            , "frmTransaction_Maly_Bzy");
                    }
                    // Rebinding and the button checks run after either branch, so the grid and the
                    // buttons always match the table that was fetched last.
                    dgPShode.DataSource = dtCh_PShode;

                    if (dtCh_PShode.Rows.Count > 0)
                    {
                        btnRefresh_PShode.Enabled = true;
                        btnExport_Excel_PShode.Enabled = true;
                        btnPrint_List_PShode.Enabled = true;
                    }
                    else
                    {
                        btnRefresh_PShode.Enabled = false;
                        btnExport_Excel_PShode.Enabled = false;
                        btnPrint_List_PShode.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // On any failure while building the filter or querying, the filter and summary
                    // are reset and the unfiltered list is reloaded before the error is shown.
                    // Print and export then work on an unfiltered list whose summary matches it.
                    Str_Search_Where_PShode = "";
                    Report_Query_Persian_PShode = "";
                    Load_Check_Pas_Shode();

                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // The outer catch handles anything thrown from inside the inner catch, such as a
                // failing reload or message box call.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region dgPShode_CellFormatting
        /// <summary>
        /// Runs for each cell the grid formats. It writes the 1-based row number into column 0 and
        /// formats the amount column for display only, leaving the bound DataTable value unchanged.
        /// </summary>
        private void dgPShode_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row i shows i + 1, so the first data row shows 1. The number follows the row's
            // current display position.
            dgPShode.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // The amount column's index is resolved by name from the column collection, which
            // does not depend on a current row.
            if (e.ColumnIndex == dgPShode.Columns["Mablagh_Chek_dgPShode"].Index &&
                e.RowIndex != dgPShode.NewRowIndex)//فرمت دهی مبالغ
            {
                // DBNull values turn into an empty string through ToString, so null and empty
                // amounts are shown as they are and are never parsed.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                {
                    // The value is parsed with the current culture, then shown with group
                    // separators and no decimals. For example, 1234567.8 is displayed as 1,234,568
                    // where the group separator is a comma.
                    double Mablagh = double.Parse(e.Value.ToString());
                    e.Value = Mablagh.ToString("#,##0");
                }
            }
        }
        #endregion

        #region txt1_PShode_TextChanged
        /// <summary>
        /// Each keystroke reruns the full search and therefore a database query.
        /// </summary>
        private void txt1_PShode_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Shode();
        }
        #endregion

        #region txt2_PShode_TextChanged
        private void txt2_PShode_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Shode();
        }
        #endregion

        #region chkUser_PShode_CheckedChanged
        /// <summary>
        /// The user combo can be used only while the user filter is on. Unchecking removes that
        /// part of the filter on the immediate rerun of the search.
        /// </summary>
        private void chkUser_PShode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser_PShode.Checked)
                cmbUser_PShode.Enabled = true;
            else
                cmbUser_PShode.Enabled = false;

            Search_Check_Pas_Shode();
        }
        #endregion

        #region cmbUser_PShode_SelectedIndexChanged
        private void cmbUser_PShode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_Shode();
        }
        #endregion

        #region btnRefresh_PShode_Click
        /// <summary>
        /// Refresh reloads the unfiltered list and leaves the search controls as they are, so the
        /// grid and the filter controls can differ until the next change.
        /// </summary>
        private void btnRefresh_PShode_Click(object sender, EventArgs e)
        {
            Load_Check_Pas_Shode();
        }
        #endregion

        #region btnExport_Excel_PShode_Click
        /// <summary>
        /// Writes the rows of dtCh_PShode, meaning the last loaded or filtered result, into a new
        /// Excel workbook through COM interop. It then saves the workbook to the chosen path and
        /// quits Excel. If the user cancels the dialog, nothing happens.
        /// </summary>
        private void btnExport_Excel_PShode_Click(object sender, EventArgs e)
        {
            try
            {
                // Suggests a default file name and limits the dialog to .xls files.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "لیست چکهای دریافتی پاس شده توسط بازاریاب.xls";
                saveFileDialog1.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveFileDialog1.Filter = "Excel File|*.xls";

                //شرط فعال شدن دکمه سیو
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor stays on until the save finishes. Both the success path and
                    // the catch restore the default cursor.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // Starts a separate hidden Excel instance and writes into the active sheet of
                    // a new workbook.
                    Microsoft.Office.Interop.Excel.Application ExcelObj
                        = new Microsoft.Office.Interop.Excel.Application();

                    Microsoft.Office.Interop.Excel._Workbook workbook;
                    workbook = ExcelObj.Workbooks.Add();

                    Worksheet worksheet = (Worksheet)workbook.ActiveSheet;
                    ExcelObj.Visible = false;

                    worksheet.Name = "check List";

                    //اسم فیلد 
                    worksheet.Cells[1, 1] = "نام طرفحساب";
                    worksheet.Cells[1, 2] = "پشت نمره چک";
                    worksheet.Cells[1, 3] = "شماره چک";
                    worksheet.Cells[1, 4] = "مبلغ";
                    worksheet.Cells[1, 5] = "تاریخ دریافت";
                    worksheet.Cells[1, 6] = "تاریخ سررسید";
                    worksheet.Cells[1, 7] = "بانک-شعبه";
                    worksheet.Cells[1, 8] = "شماره رسید دریافت";
                    worksheet.Cells[1, 9] = "شماره فاکتور";

                    //مقدار فیلد


                    for (int i = 0; i < dtCh_PShode.Rows.Count; i++)
                    {
                        // Excel rows and columns start at 1 and row 1 holds the nine headers, so
                        // data row i goes to sheet row i + 2, and the column order matches the
                        // header order. Each cell is a separate COM call.
                        worksheet.Cells[i + 2, 1] = dtCh_PShode.Rows[i]["Name_TarafHesab"].ToString();
                        worksheet.Cells[i + 2, 2] = dtCh_PShode.Rows[i]["PN"].ToString();
                        worksheet.Cells[i + 2, 3] = dtCh_PShode.Rows[i]["Shomare_Chek"].ToString();
                        // The amount is parsed as double and written back as text in the current
                        // culture. A null or non-numeric amount throws here, which stops the
                        // export and shows the error.
                        worksheet.Cells[i + 2, 4] = double.Parse(dtCh_PShode.Rows[i]["Mablagh_Chek"].ToString()).ToString();
                        worksheet.Cells[i + 2, 5] = dtCh_PShode.Rows[i]["Dt_D_Chek"].ToString();
                        worksheet.Cells[i + 2, 6] = dtCh_PShode.Rows[i]["Dt_S_Chek"].ToString();
                        worksheet.Cells[i + 2, 7] = dtCh_PShode.Rows[i]["Name_BankBanch"].ToString();
                        worksheet.Cells[i + 2, 8] = dtCh_PShode.Rows[i]["ID_tbl_DA"].ToString();
                        worksheet.Cells[i + 2, 9] = dtCh_PShode.Rows[i]["N_F"].ToString();
                    }

                    string the_File = saveFileDialog1.FileName;
                    // Saves to the path chosen in the dialog with exclusive access mode, and
                    // passes Type.Missing for every other option.
                    workbook.SaveAs(the_File, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Closes the Excel instance started above once the file is written.
                    ExcelObj.Quit();

                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor that the success path would otherwise have restored.
                this.Cursor = System.Windows.Forms.Cursors.Default;

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region btnPrint_List_PShode_Click
        /// <summary>
        /// Opens the report form modally with the current table, a fixed title and
        /// Report_Query_Persian_PShode, so the printed list shows which filter produced it. When
        /// the table is empty, nothing opens.
        /// </summary>
        private void btnPrint_List_PShode_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtCh_PShode.Rows.Count > 0)
                {
                    new frmReport_Factor(dtCh_PShode, "لیست چکهای دریافتی پاس شده توسط بازاریاب", Report_Query_Persian_PShode, "", "frmTransaction_Maly_Bzy").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Load_Check_Pas_PNashode
        /// <summary>
        /// Counterpart of Load_Check_Pas_Shode for the PNashode grid and buttons. It uses mode
        /// "All_Ch_D_P_N" and the same id and year arguments.
        /// </summary>
        private void Load_Check_Pas_PNashode()
        {
            try
            {
                // long.Parse fails in the same way as in the PShode load, and in that case
                // dtCh_PNashode keeps its earlier contents.
                dtCh_PNashode = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_D_P_N", "", "",
                    long.Parse(txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                dgPNashode.DataSource = dtCh_PNashode;

                if (dtCh_PNashode.Rows.Count > 0)
                {
                    btnRefresh_PNashode.Enabled = true;
                    btnExport_Excel_PNashode.Enabled = true;
                    btnPrint_List_PNashode.Enabled = true;
                }
                else
                {
                    btnRefresh_PNashode.Enabled = false;
                    btnExport_Excel_PNashode.Enabled = false;
                    btnPrint_List_PNashode.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region cmbSearch_PNashode_SelectedIndexChanged
        /// <summary>
        /// Same mode switch as the PShode combo. Indices 5 to 7 show the second box and label, all
        /// other listed indices hide them, and both boxes are emptied each time.
        /// </summary>
        private void cmbSearch_PNashode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSearch_PNashode.SelectedIndex == 0 || cmbSearch_PNashode.SelectedIndex == 1 ||
                cmbSearch_PNashode.SelectedIndex == 2 || cmbSearch_PNashode.SelectedIndex == 3 || cmbSearch_PNashode.SelectedIndex == 4)
            {
                txt1_PNashode.Text = "";
                txt2_PNashode.Text = "";
                txt2_PNashode.Visible = false;
                lbl2_Search_PNashode.Visible = false;
            }

            if (cmbSearch_PNashode.SelectedIndex == 5 || cmbSearch_PNashode.SelectedIndex == 6 ||
                cmbSearch_PNashode.SelectedIndex == 7)//جستجو بازه ای بین 5 تا 7
            {
                txt1_PNashode.Text = "";
                txt2_PNashode.Text = "";
                txt2_PNashode.Visible = true;
                lbl2_Search_PNashode.Visible = true;

            }
        }
        #endregion

        #region Search_Check_Pas_PNashode
        /// <summary>
        /// Builds the same WHERE and summary text as Search_Check_Pas_Shode from the PNashode
        /// controls, and stores them in the PNashode fields so the two lists filter independently
        /// of each other.
        /// </summary>
        private void Search_Check_Pas_PNashode()
        {
            try
            {
                // Shares the First_Page_Load guard with the PShode search, so both lists start
                // querying once that flag is cleared.
                if (First_Page_Load) return;

                try
                {
                    Report_Query_Persian_PNashode = "";
                    Str_Search_Where_PNashode = "";

                    if (txt1_PNashode.Text.Trim() != "")
                    {
                        switch (cmbSearch_PNashode.SelectedIndex)
                        {
                            case 0:
                                Str_Search_Where_PNashode = "where Name_TarafHesab LIKE N'%" +
                                                    Sql_Text(txt1_PNashode.Text.Trim()) + "%'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim();
                                break;
                            case 1:
                                Str_Search_Where_PNashode = "where Shomare_Chek LIKE N'%" +
                                                    Sql_Text(txt1_PNashode.Text.Trim()) + "%'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim();
                                break;
                            case 2:
                                Str_Search_Where_PNashode = "where Name_BankBanch LIKE N'%" +
                                                    Sql_Text(txt1_PNashode.Text.Trim()) + "%'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim();
                                break;
                            case 3:
                                Str_Search_Where_PNashode = "where N_F LIKE '%" +
                                                   Sql_Text(txt1_PNashode.Text.Trim()) + "%'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim();
                                break;
                            case 4:
                                Str_Search_Where_PNashode = "where ID_tbl_DA LIKE '%" +
                                               Sql_Text(txt1_PNashode.Text.Trim()) + "%'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim();
                                break;
                            case 5:
                                if (txt2_PNashode.Text.Trim() == "")
                                    txt2_PNashode.Text = "0";
                                // The amount range relies on Sql_Number, with an empty upper bound
                                // first set to "0", just as in the PShode search.
                                Str_Search_Where_PNashode = "where Mablagh_Chek BETWEEN " + Sql_Number(txt1_PNashode.Text.Trim()) +
                                                    " AND " + Sql_Number(txt2_PNashode.Text.Trim());
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim() +
                                                       " تا " + txt2_PNashode.Text.Trim();
                                break;
                            case 6:
                                Str_Search_Where_PNashode = "where Dt_D_Chek BETWEEN N'" + Sql_Text(txt1_PNashode.Text.Trim()) +
                                                    "' AND N'" + Sql_Text(txt2_PNashode.Text.Trim()) + "'";
                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim() +
                                                      " تا " + txt2_PNashode.Text.Trim();
                                break;
                            case 7:
                                Str_Search_Where_PNashode = "where Dt_S_Chek BETWEEN N'" + Sql_Text(txt1_PNashode.Text.Trim()) +
                                                    "' AND N'" + Sql_Text(txt2_PNashode.Text.Trim()) + "'";

                                Report_Query_Persian_PNashode = cmbSearch_PNashode.Text + " : " + txt1_PNashode.Text.Trim() +
                                                      " تا " + txt2_PNashode.Text.Trim();
                                break;
                        }
                    }

                    if (chkUser_PNashode.Checked)
                    {
                        if (Str_Search_Where_PNashode == "")
                        {
                            // The user id is checked as an integer before it is concatenated, and
                            // a missing selection throws into the inner catch.
                            Str_Search_Where_PNashode = "where (t.ID_tbl_Users=" +
                                                int.Parse(cmbUser_PNashode.SelectedValue.ToString()).ToString() + ")";
                            Report_Query_Persian_PNashode = "کاربر ایجاد کننده : " + cmbUser_PNashode.Text;
                        }
                        else
                            if (Str_Search_Where_PNashode != "")
                        {
                            Str_Search_Where_PNashode = Str_Search_Where_PNashode + " AND (t.ID_tbl_Users=" +
                                                int.Parse(cmbUser_PNashode.SelectedValue.ToString()).ToString() + ")";
                            Report_Query_Persian_PNashode = Report_Query_Persian_PNashode + "  -  کاربر ایجاد کننده : "
                                                   + cmbUser_PNashode.Text;
                        }
                    }

                    // An empty WHERE text falls back to the unfiltered PNashode load.
                    if (Str_Search_Where_PNashode == "")
                    {
                        Load_Check_Pas_PNashode();
                    }
                    else
                    if (Str_Search_Where_PNashode != "")
                    {
                        // The filtered query for this tab uses the mode string "All_Ch_D_P_N1",
                        // the filtered form of the uncleared mode.
                        dtCh_PNashode = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_D_P_N1", Str_Search_Where_PNashode, "",
                            long.Parse(txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_PNashode
                            , "frmTransaction_Maly_Bzy");
                    }
                    // Rebinds the grid and resets the three PNashode buttons from the fetched row
                    // count, whichever branch ran.
                    dgPNashode.DataSource = dtCh_PNashode;

                    if (dtCh_PNashode.Rows.Count > 0)
                    {
                        btnRefresh_PNashode.Enabled = true;
                        btnExport_Excel_PNashode.Enabled = true;
                        btnPrint_List_PNashode.Enabled = true;
                    }
                    else
                    {
                        btnRefresh_PNashode.Enabled = false;
                        btnExport_Excel_PNashode.Enabled = false;
                        btnPrint_List_PNashode.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // Resets the PNashode filter state and reloads the full list, so print and
                    // export match what is shown.
                    Str_Search_Where_PNashode = "";
                    Report_Query_Persian_PNashode = "";
                    Load_Check_Pas_PNashode();

                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region dgPNashode_CellFormatting
        /// <summary>
        /// Same row numbering and amount display format as the PShode grid, applied to dgPNashode
        /// and its Mablagh_Chek_dgPNashode column.
        /// </summary>
        private void dgPNashode_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 receives the 1-based row position each time any cell in that row is
            // formatted.
            dgPNashode.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == dgPNashode.Columns["Mablagh_Chek_dgPNashode"].Index &&
                e.RowIndex != dgPNashode.NewRowIndex)//فرمت دهی مبالغ
            {
                // Empty or DBNull amounts are left as they are. Other values must parse as a
                // double under the current culture.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                {
                    double Mablagh = double.Parse(e.Value.ToString());
                    e.Value = Mablagh.ToString("#,##0");
                }
            }
        }
        #endregion

        #region txt1_PNashode_TextChanged
        /// <summary>
        /// Each edit of either PNashode box reruns the PNashode search.
        /// </summary>
        private void txt1_PNashode_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_PNashode();
        }
        #endregion

        #region txt2_PNashode_TextChanged
        private void txt2_PNashode_TextChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_PNashode();
        }
        #endregion

        #region chkUser_PNashode_CheckedChanged
        /// <summary>
        /// Enables the user combo only while the box is checked, then reapplies the filter.
        /// </summary>
        private void chkUser_PNashode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser_PNashode.Checked)
                cmbUser_PNashode.Enabled = true;
            else
                cmbUser_PNashode.Enabled = false;

            Search_Check_Pas_PNashode();
        }
        #endregion

        #region cmbUser_PNashode_SelectedIndexChanged
        private void cmbUser_PNashode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Check_Pas_PNashode();
        }
        #endregion

        #region btnRefresh_PNashode_Click
        private void btnRefresh_PNashode_Click(object sender, EventArgs e)
        {
            Load_Check_Pas_PNashode();
        }
        #endregion

        #region btnExport_Excel_PNashode_Click
        /// <summary>
        /// Same export as the PShode list: the nine headers in row 1, then the rows of
        /// dtCh_PNashode from row 2, saved to an .xls path through a hidden Excel instance.
        /// </summary>
        private void btnExport_Excel_PNashode_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "لیست چکهای دریافتی پاس نشده توسط بازاریاب.xls";
                saveFileDialog1.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveFileDialog1.Filter = "Excel File|*.xls";

                //شرط فعال شدن دکمه سیو
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    Microsoft.Office.Interop.Excel.Application ExcelObj
                        = new Microsoft.Office.Interop.Excel.Application();

                    Microsoft.Office.Interop.Excel._Workbook workbook;
                    workbook = ExcelObj.Workbooks.Add();

                    Worksheet worksheet = (Worksheet)workbook.ActiveSheet;
                    ExcelObj.Visible = false;

                    worksheet.Name = "check List";

                    //اسم فیلد 
                    worksheet.Cells[1, 1] = "نام طرفحساب";
                    worksheet.Cells[1, 2] = "پشت نمره چک";
                    worksheet.Cells[1, 3] = "شماره چک";
                    worksheet.Cells[1, 4] = "مبلغ";
                    worksheet.Cells[1, 5] = "تاریخ دریافت";
                    worksheet.Cells[1, 6] = "تاریخ سررسید";
                    worksheet.Cells[1, 7] = "بانک-شعبه";
                    worksheet.Cells[1, 8] = "شماره رسید دریافت";
                    worksheet.Cells[1, 9] = "شماره فاکتور";

                    //مقدار فیلد


                    for (int i = 0; i < dtCh_PNashode.Rows.Count; i++)
                    {
                        worksheet.Cells[i + 2, 1] = dtCh_PNashode.Rows[i]["Name_TarafHesab"].ToString();
                        worksheet.Cells[i + 2, 2] = dtCh_PNashode.Rows[i]["PN"].ToString();
                        worksheet.Cells[i + 2, 3] = dtCh_PNashode.Rows[i]["Shomare_Chek"].ToString();
                        // Amounts are converted through double, so a DBNull or non-numeric value
                        // aborts the export with a message.
                        worksheet.Cells[i + 2, 4] = double.Parse(dtCh_PNashode.Rows[i]["Mablagh_Chek"].ToString()).ToString();
                        worksheet.Cells[i + 2, 5] = dtCh_PNashode.Rows[i]["Dt_D_Chek"].ToString();
                        worksheet.Cells[i + 2, 6] = dtCh_PNashode.Rows[i]["Dt_S_Chek"].ToString();
                        worksheet.Cells[i + 2, 7] = dtCh_PNashode.Rows[i]["Name_BankBanch"].ToString();
                        worksheet.Cells[i + 2, 8] = dtCh_PNashode.Rows[i]["ID_tbl_DA"].ToString();
                        worksheet.Cells[i + 2, 9] = dtCh_PNashode.Rows[i]["N_F"].ToString();
                    }

                    string the_File = saveFileDialog1.FileName;
                    workbook.SaveAs(the_File, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Quits Excel after the save. The success message follows only if SaveAs did
                    // not throw.
                    ExcelObj.Quit();

                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region btnPrint_List_PNashode_Click
        /// <summary>
        /// Opens the report with dtCh_PNashode and the PNashode summary, and only when rows exist.
        /// </summary>
        private void btnPrint_List_PNashode_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtCh_PNashode.Rows.Count > 0)
                {
                    new frmReport_Factor(dtCh_PNashode, "لیست چکهای دریافتی پاس نشده توسط بازاریاب", Report_Query_Persian_PNashode, "", "frmTransaction_Maly_Bzy").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Load_Check_Pas_Bargashty
        /// <summary>
        /// Loads a third list with mode "All_Ch_D_B", using the same counterparty id and year
        /// arguments, into dtCh_Bargashty and dgBargashty.
        /// </summary>
        private void Load_Check_Pas_Bargashty()
        {
            try
            {
                // A non-numeric or empty counterparty id makes long.Parse throw. The catch then
                // leaves the Bargashty grid unchanged.
                dtCh_Bargashty = GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "All_Ch_D_B", "", "",
                    long.Parse(txtID_tbl_TarafHesab_Bzy.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                dgBargashty.DataSource = dtCh_Bargashty;

                // As in the other loads, Bargashty's refresh, export and print buttons are enabled
                // only when at least one row came back.
                if (dtCh_Bargashty.Rows.Count > 0)
                {
                    btnRefresh_Bargashty.Enabled = true;
                    btnExport_Excel_Bargashty.Enabled = true;
                    btnPrint_List_Bargashty.Enabled = true;
                }
                else
                {
                    btnRefresh_Bargashty.Enabled = false;
                    btnExport_Excel_Bargashty.Enabled = false;
                    btnPrint_List_Bargashty.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #endregion


    }
}
