/*
 * Builds and runs the service-invoice search on this form and shows the results in dgKhed.
 * Search_Khed turns the chosen search field, the comparison option, the creator and date filters
 * and the send-state option into two SQL condition fragments, one on the invoice side and one on
 * the tbl_Samane side. It also builds a readable summary in Report_Query_Persian_Conditions. The
 * fragments go to a stored procedure through Exec_Proc_Func_Sql_class.Factors, the returned table
 * is bound to the grid, and the settlement combo cells, buttons and total labels are set from it.
 * dgKhed_CellFormatting then numbers the rows and formats amounts as the grid draws them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
        /// <summary>
        /// The three query strings and dtFactor_Forosh_Khed are form-level fields; they are cleared
        /// at the start so each search begins from empty conditions rather than adding to the
        /// previous one.
        /// </summary>
        private void Search_Khed()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Forosh_Khed = "";
                Where_Querey_In_tbl_Samane_Khed = "";
                // Each case opens a clause as ' AND(column ' with no operator, and the comparison
                // block below adds the operator, the value and the closing parenthesis. Cases 3 to
                // 5 write to the tbl_Samane fragment and the rest write to the invoice fragment,
                // so at most one fragment is non-empty after this switch. An index outside 0 to 8,
                // such as -1 when nothing is selected, leaves both fragments empty.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_Forosh_Khed += " AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Forosh_Khed += " AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Forosh_Khed += " AND(N_FF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_tbl_Samane_Khed += " AND(Date_Send ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_tbl_Samane_Khed += " AND(inno ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_tbl_Samane_Khed += " AND(Sstid_Sorathesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_Forosh_Khed += " AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_Forosh_Khed += " AND(J_FF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_Forosh_Khed += " AND(Dc_FF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }

                // The comparison is appended only to a fragment the switch opened, so each clause
                // is closed exactly once. Single quotes are doubled for the SQL literal: case 2
                // with Mosavi text O'1 gives ' AND(N_FF_KHed =N'O''1')'. The summary still gets
                // ':' and the trimmed text even when no clause was opened.
                if (rdoShamel.Checked)
                {
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked)
                {
                    // BETWEEN includes both ends; txtBozorgtar supplies the start value and
                    // txtKochektar the end value, both as N'' literals.
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }

                if (chkUser.Checked)
                {
                    // The creator filter always goes on the invoice fragment; a null or
                    // non-integer SelectedValue makes this line throw, and control passes to the
                    // catch.
                    Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                }

                if (chkDate.Checked)
                {
                    // The invoice date range compares the two textbox values as text literals and
                    // includes both ends.
                    Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " AND(Dt_FF_KHed BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                }

                // rdoNot_Send adds no SQL here; it only labels the summary and selects the
                // List_F_NotSend call below. The other three options restrict State_Sorathesab on
                // the tbl_Samane fragment: 0 to 3 for rdoSend, 4 for rdoEdit and 5 for rdoDown.
                if (rdoNot_Send.Checked)
                {
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال نشده";
                }
                else if (rdoSend.Checked)
                {
                    Where_Querey_In_tbl_Samane_Khed += " AND(State_Sorathesab=0 OR State_Sorathesab=1 OR State_Sorathesab=2 OR State_Sorathesab=3)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال شده";
                }
                else if (rdoEdit.Checked)
                {
                    Where_Querey_In_tbl_Samane_Khed += " AND(State_Sorathesab=4)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای اصلاح شده";
                }
                else if (rdoDown.Checked)
                {
                    Where_Querey_In_tbl_Samane_Khed += " AND(State_Sorathesab=5)";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ابطال شده";
                }

                // The not-sent call receives only the invoice fragment, so a tbl_Samane condition
                // from search cases 3 to 5 is not passed to it. If no send-state option is
                // checked, neither call runs and dtFactor_Forosh_Khed keeps its previous table.
                if (rdoNot_Send.Checked)
                {
                    dtFactor_Forosh_Khed = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "List_F_NotSend", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Forosh_Khed, "frmSamane_Moadayan");
                }

                if (rdoSend.Checked || rdoEdit.Checked || rdoDown.Checked)
                {
                    // The sent listings pass both fragments in one argument, with the invoice part
                    // first and '@' between the parts. An empty part still leaves the separator,
                    // for example '' + '@' + ' AND(State_Sorathesab=4)'.
                    dtFactor_Forosh_Khed = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "List_F_Send", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Forosh_Khed + "@" + Where_Querey_In_tbl_Samane_Khed, "frmSamane_Moadayan");
                }

                dgKhed.DataSource = dtFactor_Forosh_Khed;

                // The order of these labels matters: Type_Tasviye codes 1, 2 and 3 map to indexes
                // 0, 1 and 2, and an empty code falls back to index 0.
                string[] item = { "نقدی", "نسیه", "نقدی/نسیه" };

                // i is a form-level field reused as the loop counter. The loop relies on grid row
                // i showing DataTable row i, and on column 9 being a combo box column; otherwise
                // the as-cast gives null and the exception goes to the catch. A Type_Tasviye value
                // outside 1 to 3 leaves the cell as bound, and a non-numeric value makes int.Parse
                // throw.
                i = 0;
                while (i < dgKhed.Rows.Count)
                {
                    var cell = dgKhed.Rows[i].Cells[9] as DataGridViewComboBoxCell;
                    cell.DataSource = item;
                    if (dtFactor_Forosh_Khed.Rows[i]["Type_Tasviye"].ToString() == "")
                    {
                        dgKhed["Type_Tasviye1_Khed", i].Value = item[0];
                    }
                    else
                    {
                        switch (int.Parse(dtFactor_Forosh_Khed.Rows[i]["Type_Tasviye"].ToString()))
                        {
                            case 1:
                                dgKhed["Type_Tasviye1_Khed", i].Value = item[0];
                                break;
                            case 2:
                                dgKhed["Type_Tasviye1_Khed", i].Value = item[1];
                                break;
                            case 3:
                                dgKhed["Type_Tasviye1_Khed", i].Value = item[2];
                                break;
                        }
                    }

                    i++;
                }

                // The buttons that act on results are enabled only when rows came back. The
                // filtered amount total is read from the first row's Total_Mablagh_Search_Forosh
                // column, so the procedure's result must include that column.
                if (dtFactor_Forosh_Khed.Rows.Count > 0)
                {
                    btnExport_Excel_Forosh_Khed.Enabled = true;
                    btnSend_Khed.Enabled = true;
                    btnEstelam_Khed.Enabled = true;
                    lblTotal_Search_Forosh_Khed.Text = dtFactor_Forosh_Khed.Rows.Count.ToString();
                    lblTotal_Mablagh_Search_Forosh_Khed.Text = dtFactor_Forosh_Khed.Rows[0]["Total_Mablagh_Search_Forosh"].ToString();
                }
                else
                {
                    btnExport_Excel_Forosh_Khed.Enabled = false;
                    btnSend_Khed.Enabled = false;
                    btnEstelam_Khed.Enabled = false;
                    lblTotal_Search_Forosh_Khed.Text = "0";
                    lblTotal_Mablagh_Search_Forosh_Khed.Text = "0";
                }

                // These are unfiltered totals for the whole current Global_ID_tbl_SalMaly, shown
                // beside the filtered ones. SUM returns NULL when there are no rows, and the
                // amount label then shows empty text.
                dtSearch = Forosh_class.select("select count(ID_tbl_FF_KHed) as Count_Factor,sum(J_FF_KHed) as jam from tbl_FF_KHed " +
                                                    "where tbl_FF_KHed.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                lblTotal_Forosh_Khed.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                lblMablagh_Forosh_Khed.Text = dtSearch.Rows[0]["jam"].ToString();

                // This check runs after the row-count block, so a missing
                // itmForosh_Khedmat_List_Print permission turns export off even when results
                // exist. If it ran earlier, that block would enable the button again.
                DataRow dtPRm_Forosh = userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                if (dtPRm_Forosh == null)
                    btnExport_Excel_Forosh_Khed.Enabled = false;

                Cursor = Cursors.Default;
            }
            catch (Exception ss)
            {
                // On any failure the cursor is restored, the invoice fragment and the summary are
                // cleared, and the filtered counts are zeroed before the message appears. The
                // tbl_Samane fragment and the grid's data source are left as they were.
                Cursor = Cursors.Default;

                Where_Querey_In_Forosh_Khed = "";
                Report_Query_Persian_Conditions = "";

                lblTotal_Search_Forosh_Khed.Text = "0";
                lblTotal_Mablagh_Search_Forosh_Khed.Text = "0";

                FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// This runs for every cell the grid formats, so the row number in column 0 is rewritten
        /// many times; it is always the row index plus one, so row 0 shows 1.
        /// </summary>
        private void dgKhed_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgKhed.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
                // Only J_FF_KHed is reformatted, with group separators and no decimals; for
                // example 1234567.6 displays as 1,234,568. Null or empty values are left as they
                // are, and a non-numeric value throws and is shown in a message box.
                if (e.ColumnIndex == dgKhed["J_FF_KHed", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

            }
            catch (Exception ss)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
