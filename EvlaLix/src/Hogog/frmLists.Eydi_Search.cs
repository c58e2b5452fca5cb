/*
 * Builds a SQL condition string for the Eydi list from the search controls, runs it through the
 * Proc_tbl_Eyd procedure and shows the result in dgEydi with a row count and an Mbg total. The
 * grid and button handlers open frmEydi for a new or existing row, and then call the refresh
 * handler. The form-level fields Where_Querey_In_Eydi, Report_Query_Persian_Conditions, dtEydi and
 * dtSearch are shared with the rest of frmLists. Before an existing row is opened, it is checked
 * against tbl_Eyd for the current Global_ID_tbl_SalMaly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using System.Data.SqlClient;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        #region Eydi
        /// <summary>
        /// The condition is built in a fixed order. The column choice opens a fragment such as
        /// "AND(Mh ", then the checked operator radio adds the value and the closing parenthesis,
        /// and then the user and date filters are appended. An operator radio with an empty box
        /// clears everything built so far, including the column prefix.
        /// </summary>
        private void Search_Eydi()
        {
            try
            {
                // Both shared strings are reset on each call, so conditions from an earlier search
                // do not carry over.
                Where_Querey_In_Eydi = "";
                Report_Query_Persian_Conditions = "";
                // Any index outside 0 to 3 adds no column prefix. Report_Query_Persian_Conditions
                // then also stays empty until an operator appends to it.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        // The fragment is left open on purpose; the operator branch below supplies
                        // the comparison, the value and the ")".
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(N_Eyd ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(Mh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(Mbg ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(N_PA1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    default:
                        break;
                }
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // Single quotes are doubled inside the literal. For example, column 1 with
                    // text ali gives "AND(Mh  LIKE N'%ali%')", and the report text becomes the
                    // combo text plus ":ali".
                    Where_Querey_In_Eydi = Where_Querey_In_Eydi + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked && txtShamel.Text.Trim() == "")
                {
                    // Clearing here also drops the "AND(col " prefix, so an empty box removes the
                    // column filter entirely rather than leaving half a condition.
                    Where_Querey_In_Eydi = "";
                    Report_Query_Persian_Conditions = "";
                }

                if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    // For example, column 2 with 500 gives "AND(Mbg =N'500')".
                    Where_Querey_In_Eydi = Where_Querey_In_Eydi + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Eydi = "";
                    Report_Query_Persian_Conditions = "";
                }

                if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    // This produces the same shape as the equality branch, using != instead of =.
                    Where_Querey_In_Eydi = Where_Querey_In_Eydi + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Eydi = "";
                    Report_Query_Persian_Conditions = "";
                }

                // BETWEEN compares as N'' strings, so for amounts the order is textual, not
                // numeric. If either box is empty, the condition is cleared.
                if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // For example, 10 and 20 on column 2 give "AND(Mbg  BETWEEN N'10' AND N'20')".
                    // The report text uses the untrimmed box contents.
                    Where_Querey_In_Eydi = Where_Querey_In_Eydi + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked && (txtBozorgtar.Text.Trim() == "" || txtKochektar.Text.Trim() == ""))
                {
                    Where_Querey_In_Eydi = "";
                    Report_Query_Persian_Conditions = "";
                }

                // cmbUser.SelectedValue must hold an integer; a null or non-numeric value throws
                // and ends in the catch block below.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Eydi == "")
                    {
                        // When no earlier condition exists, the report text starts without the "
                        // -  " separator that the other branch adds.
                        Where_Querey_In_Eydi = "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Eydi != "")
                    {
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // The two date boxes are compared as Unicode string literals, so the range follows
                // the text order of the dates as typed.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Eydi == "")
                    {
                        Where_Querey_In_Eydi = "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ عیدی از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Eydi != "")
                    {
                        Where_Querey_In_Eydi = Where_Querey_In_Eydi + "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ عیدی از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }

                // With no conditions, "top(3000)@" is passed, with the limit before the @ and
                // nothing after it. Both total labels stay "0" even if rows come back.
                if (Where_Querey_In_Eydi == "")
                {
                    Where_Querey_In_Eydi = "top(3000)@";
                    lblTotal_Search_Eydi.Text = "0";
                    lblTotal_Mablagh_Search_Eydi.Text = "0";
                    dtEydi = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "List1", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Eydi, "frmLists");
                }
                else
                {
                    // In the filtered case nothing precedes the @, and the built conditions follow
                    // it.
                    Where_Querey_In_Eydi = "@" + Where_Querey_In_Eydi;
                    dtEydi = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "List1", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Eydi, "frmLists");

                    lblTotal_Search_Eydi.Text = dtEydi.Rows.Count.ToString();
                    // DBNull amounts count as zero. For example, Mbg values 100, null and 250 give
                    // 350.
                    if (dtEydi.Rows.Count > 0)
                        lblTotal_Mablagh_Search_Eydi.Text = dtEydi.Rows.Cast<System.Data.DataRow>().Sum(r => r["Mbg"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Mbg"])).ToString();
                }

                // The edit, delete, document, export and print buttons are only enabled when the
                // current result has rows.
                dgEydi.DataSource = dtEydi;
                if (dtEydi.Rows.Count > 0)
                {
                    btnEdit_Eydi.Enabled = true;
                    btnDel_Eydi.Enabled = true;
                    btnShow_Sanad_Eydi.Enabled = true;
                    btnExport_Excel_Eydi.Enabled = true;
                    btnPrint_List_Eydi.Enabled = true;
                    btnExport_Excel_Riz_Eydi.Enabled = true;
                }
                else
                {
                    lblTotal_Search_Eydi.Text = "0";
                    lblTotal_Mablagh_Search_Eydi.Text = "0";
                    btnEdit_Eydi.Enabled = false;
                    btnDel_Eydi.Enabled = false;
                    btnShow_Sanad_Eydi.Enabled = false;
                    btnExport_Excel_Eydi.Enabled = false;
                    btnPrint_List_Eydi.Enabled = false;
                    btnExport_Excel_Riz_Eydi.Enabled = false;
                }
            }
            catch (Exception EX)
            {
                // dtEydi is only assigned after Factors returns, so here the grid is rebound to
                // whatever dtEydi held before the failure.
                Where_Querey_In_Eydi = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Eydi();
                dgEydi.DataSource = dtEydi;
                lblTotal_Search_Eydi.Text = "0";
                lblTotal_Mablagh_Search_Eydi.Text = "0";
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// RowIndex &gt;= 0 excludes the header row. The row that is checked and opened is
        /// dgEydi.CurrentRow, not e.RowIndex.
        /// </summary>
        private void dgEydi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgEydi.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dgEydi.Rows.Count > 0)
                    {
                        // The row is looked up again in tbl_Eyd for the current
                        // Global_ID_tbl_SalMaly, in case another form has deleted it since the
                        // grid was loaded.
                        dtSearch = s1_class.select("select ID_tbl_Eyd from tbl_Eyd where ID_tbl_Eyd=" + dgEydi["ID_tbl_Eyd", dgEydi.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Show returns at once without waiting for frmEydi to close, so the
                        // refresh below runs while the edit form is still open.
                        frmEydi frm = new frmEydi(Int64.Parse(dgEydi["ID_tbl_Eyd", dgEydi.CurrentRow.Index].Value.ToString()));
                        frm.Owner = Open_Forms.main_frm;
                        frm.Show();
                        btnRefresh_Eydi_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }
        /// <summary>
        /// On every formatting pass, column 0 is overwritten with the 1-based row number. The
        /// Mbg_dgEydi column is then shown with group separators, for example 1234567 as 1,234,567.
        /// Null or empty values are left as they are.
        /// </summary>
        private void dgEydi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgEydi.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            if (e.ColumnIndex == dgEydi["Mbg_dgEydi", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        private void btnNew_Eydi_Click(object sender, EventArgs e)
        {
            // The constructor is passed 0 in place of a row id taken from the grid.
            frmEydi frm = new frmEydi(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            btnRefresh_Eydi_Click(null, null);
        }
        /// <summary>
        /// This repeats the double-click flow but without the RowIndex check. If no row is current,
        /// the CurrentRow access throws and the catch block shows the message.
        /// </summary>
        private void btnEdit_Eydi_Click(object sender, EventArgs e)
        {
            if (dgEydi.Rows.Count > 0)
            {
                try
                {
                    if (dgEydi.Rows.Count > 0)
                    {
                        dtSearch = s1_class.select("select ID_tbl_Eyd from tbl_Eyd where ID_tbl_Eyd=" + dgEydi["ID_tbl_Eyd", dgEydi.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        frmEydi frm = new frmEydi(Int64.Parse(dgEydi["ID_tbl_Eyd", dgEydi.CurrentRow.Index].Value.ToString()));
                        frm.Owner = Open_Forms.main_frm;
                        frm.Show();
                        btnRefresh_Eydi_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        #endregion
    }
}
