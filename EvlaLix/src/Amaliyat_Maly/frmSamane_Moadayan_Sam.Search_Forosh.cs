/*
 * Runs the sales-invoice search for frmSamane_Moadayan_Sam and fills dgForosh with the results.
 * Search_Forosh turns the chosen field, the comparison option, the control-state option, the
 * creator, the date range and the send state into two SQL condition fragments, one over the
 * invoice tables and one over tbl_Samane. It also builds a readable summary in
 * Report_Query_Persian_Conditions. It calls Proc_tbl_Samane_Moadayan through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors, binds the result, fills the settlement combo cells
 * and sets the buttons and total labels. dgForosh_CellFormatting numbers the rows and formats
 * amounts when the grid draws them.
 */
using ClassLayer;
using ClassLayer.Factor;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        /// <summary>
        /// The search state lives in form fields (Where_Querey_In_Forosh,
        /// Where_Querey_In_tbl_Samane, dtFactor_Forosh and Report_Query_Persian_Conditions) and is
        /// rebuilt from empty on every call.
        /// </summary>
        private void Search_Forosh()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Forosh = "";
                Where_Querey_In_tbl_Samane = "";
                // Cases 0 to 9 open an ' AND(column ' clause with no operator, which the
                // comparison block closes. Cases 3 to 5 go to the tbl_Samane fragment and the rest
                // go to the invoice fragment. When nothing is selected (index -1), both fragments
                // stay empty.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:  //طرف حساب
                        Where_Querey_In_Forosh += " AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1://فروشنده
                        Where_Querey_In_Forosh += " AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2://شماره فاکتور
                        Where_Querey_In_Forosh += " AND(N_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3://تاریخ ارسال فاکتور
                        Where_Querey_In_tbl_Samane += " AND(Date_Send ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4://شماره ارسالی
                        Where_Querey_In_tbl_Samane += " AND(inno ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5://شماره پاسخدهی
                        Where_Querey_In_tbl_Samane += " AND(Sstid_Sorathesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                   
                    case 6://فاکتور دستی
                        Where_Querey_In_Forosh += " AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7://جمع فاکتور
                        Where_Querey_In_Forosh += " AND(J_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8://ارز فاکتور
                        Where_Querey_In_Forosh += " AND(Name_Arz ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9://توضیحات فاکتور
                        Where_Querey_In_Forosh += " AND(Dc_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    // Case 10 writes a complete Conred_F clause chosen by rdo1 or rdo2 and sets
                    // the summary itself. If neither option is checked, no clause is added.
                    case 10://فاکتورهای کنترل شده / کنترل نشده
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

                // The operator, the quoted value and the closing parenthesis are appended only to
                // the non-empty fragment. Quotes are doubled for the literal: case 9 with Shamel
                // text a'b gives ' AND(Dc_F LIKE N'%a''b%')'.
                if (rdoShamel.Checked)
                {
                    if (Where_Querey_In_Forosh != "")
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    if (Where_Querey_In_tbl_Samane != "")
                        Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();

                }
                else if (rdoMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh != "")
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane != "")
                        Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();

                }
                else if (rdoNaMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh != "")
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane != "")
                        Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();

                }
                else if (rdoBozorgtar_Kochektar.Checked)
                {
                    // BETWEEN includes both ends; txtBozorgtar gives the start value and
                    // txtKochektar the end value, both as N'' literals.
                    if (Where_Querey_In_Forosh != "")
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    if (Where_Querey_In_tbl_Samane != "")
                        Where_Querey_In_tbl_Samane = Where_Querey_In_tbl_Samane + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;

                }

                // The creator id must parse as an int; a null or non-numeric SelectedValue throws
                // and control passes to the catch.
                if (chkUser.Checked)
                {
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                }
                if (chkDate.Checked)
                {
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " AND(Dt_F BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                }


                // rdoNot_Send adds no SQL and only selects the List_F_NotSend call. The other
                // options filter State_Sorathesab on the tbl_Samane fragment: 0 to 3 for rdoSend,
                // 4 for rdoEdit and 5 for rdoDown.
                if (rdoNot_Send.Checked)
                {
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال نشده";

                }
                else if (rdoSend.Checked)
                {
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
                // This clause is always added last, so every listing keeps only rows with
                // Spnd_F='False', the same rule the unfiltered totals query below uses.
                Where_Querey_In_Forosh += " AND(Spnd_F='False') ";

                // The not-sent call receives only the invoice fragment, so conditions from search
                // cases 3 to 5 do not reach it. If no send-state option is checked, neither call
                // runs and dtFactor_Forosh keeps its previous table.
                if (rdoNot_Send.Checked)
                {

                    dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors
                                           ("Proc_tbl_Samane_Moadayan", "List_F_NotSend", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "frmSamane_Moadayan_Sam");

                }
                if (rdoSend.Checked || rdoEdit.Checked || rdoDown.Checked)
                {

                    // Both fragments are passed as one argument joined by '@', with the invoice
                    // part first, even when one part is empty.
                    dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors
                                           ("Proc_tbl_Samane_Moadayan", "List_F_Send", 0,
                                           GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh + "@" + Where_Querey_In_tbl_Samane, "frmSamane_Moadayan_Sam");

                }
                dgForosh.DataSource = dtFactor_Forosh;

                #region نقدی/نسیه
                // The label order matches Type_Tasviye codes 1, 2 and 3; an empty code shows the
                // first label.
                var ComTel_items = new string[] { "نقدی", "نسیه", "نقدی/نسیه" };
                // The loop assumes grid row i shows DataTable row i and that column 9 is a combo
                // box column. A null cast result or a non-numeric Type_Tasviye throws into the
                // catch, and codes outside 1 to 3 leave the cell unchanged.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    var comboCell = dgForosh.Rows[i].Cells[9] as DataGridViewComboBoxCell;
                    comboCell.DataSource = ComTel_items;
                    if (dtFactor_Forosh.Rows[i]["Type_Tasviye"].ToString() == "")
                        dgForosh["Type_Tasviye1", i].Value = ComTel_items[0];
                    else
                        switch (int.Parse(dtFactor_Forosh.Rows[i]["Type_Tasviye"].ToString()))
                        {
                            case 1:
                                dgForosh["Type_Tasviye1", i].Value = ComTel_items[0];
                                break;
                            case 2:
                                dgForosh["Type_Tasviye1", i].Value = ComTel_items[1];
                                break;
                            case 3:
                                dgForosh["Type_Tasviye1", i].Value = ComTel_items[2];
                                break;
                        }
                }
                #endregion
                // The result actions are enabled only when rows came back. The filtered amount
                // total comes from the first row's Total_Mablagh_Search_Forosh column, which the
                // procedure must return.
                if (dtFactor_Forosh.Rows.Count > 0)
                {
                    btnExport_Excel_Forosh.Enabled = true;
                    btnSend.Enabled = true;
                    btnEstelam.Enabled = true;
                    lblTotal_Search_Forosh.Text = dtFactor_Forosh.Rows.Count.ToString();
                    lblTotal_Mablagh_Search_Forosh.Text = dtFactor_Forosh.Rows[0]["Total_Mablagh_Search_Forosh"].ToString();
                }
                else
                {
                    btnExport_Excel_Forosh.Enabled = false;
                    btnSend.Enabled = false;
                    btnEstelam.Enabled = false;
                    lblTotal_Search_Forosh.Text = "0";
                    lblTotal_Mablagh_Search_Forosh.Text = "0";
                }



                // These are the unfiltered count and sum for the current fiscal year, excluding
                // Spnd_F rows. For a year with no such invoices SUM is NULL, and the amount label
                // shows empty text.
                dtSearch = Forosh_class.select(@"select count(ID_tbl_FF) as Count_Factor,sum(J_F) as jam from tbl_FF 
                                                    where Spnd_F='False'
                                                    AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();

                #region GiveAccess_Users
                // This check comes after the row-count block, so a missing
                // itmFactor_Forosh_List_Print permission disables export even when rows were
                // found.
                DataRow dtPermission = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                if (dtPermission == null)
                    btnExport_Excel_Forosh.Enabled = false;

                #endregion

                this.Cursor = Cursors.Default;
            }
            catch (Exception exp)
            {
                // On failure the cursor, the invoice fragment, the summary and the filtered totals
                // are reset before the message appears; the grid keeps its previous data source.
                this.Cursor = Cursors.Default;
                Where_Querey_In_Forosh = "";
                Report_Query_Persian_Conditions = "";
                lblTotal_Search_Forosh.Text = "0";
                lblTotal_Mablagh_Search_Forosh.Text = "0";
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // This runs for each formatted cell, so column 0 is rewritten with the row index
                // plus one every time the row is drawn.
                dgForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // J_F and BG_F show whole numbers with group separators, so 98765.4 becomes
                // 98,765; null or empty values are skipped.
                if (e.ColumnIndex == dgForosh["J_F", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgForosh["BG_F", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
                // Mbg_Arz keeps up to five decimals and drops trailing zeros, so 1500.25 shows as
                // 1,500.25 and 1500 shows as 1,500.
                if (e.ColumnIndex == dgForosh["Mbg_Arz", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception exp)
            {
                // A non-numeric amount makes double.Parse throw, and the error is shown in a
                // message box instead of being rethrown.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
