/*
 * Lists the suspended invoices (Is_Suspend_F_Kh true) for Global_ID_tbl_SalMaly in the dgTKharid
 * grid, and keeps that grid in step after a row is edited. Search_TKharid turns the search
 * controls into a SQL condition string and a readable Persian summary. Both are kept in form
 * fields, and the query result is loaded into dtFactor_TKharid and bound to the grid. The cell
 * formatter numbers the rows and adds thousands separators. The double-click and edit-button
 * handlers check permission and that the record still exists, then open the edit form. They then
 * reload that one record and either patch the grid row and running total or recount the totals.
 */
using ClassLayer.Factor;
using System;
using System.Windows.Forms;
using System.Data;
using EvlaLix.Amaliyat_Maly;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        /// <summary>
        /// Trims the text and doubles each single quote, so user text can be placed inside the
        /// N'...' literals built below; for example, " ab'c " becomes ab''c.
        /// </summary>
        private string Escape_Sql_Text(string text)
        {
            return text.Trim().Replace("'", "''");
        }

        private void Search_TKharid()
        {
            try
            {
                // Both strings are rebuilt from empty on every search, so no earlier filter
                // carries over; they are form fields, so their last values stay visible to other
                // members of the form.
                Where_Querey_In_TKharid = "";
                Report_Query_Persian_Conditions = "";

                // Cases 0 to 6 only open a clause, such as "AND(N_F_Kh ", and leave the comparison
                // and the closing parenthesis to the operator chain below; cases 7 and 8 build a
                // complete clause from the rdo1/rdo2 choice.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_TKharid += "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 1:
                        Where_Querey_In_TKharid += "AND(N_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_TKharid += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 3:
                        Where_Querey_In_TKharid += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_TKharid += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_TKharid += "AND(J_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_TKharid += "AND(Desc_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        // Assigns rather than appends, giving a finished clause; if neither radio
                        // button is checked, both strings stay empty.
                        if (rdo1.Checked == true)
                        {
                            Where_Querey_In_TKharid = "AND(Controled_F_Kh=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Where_Querey_In_TKharid = "AND(Controled_F_Kh=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;
                    case 8:
                        if (rdo1.Checked == true)
                        {
                            Where_Querey_In_TKharid = "AND(Haz_Shekan=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Where_Querey_In_TKharid = "AND(Haz_Shekan=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن نشده";
                        }
                        break;
                }

                // Only the first operator whose radio button is checked and whose box is non-empty
                // is applied. Example with case 1 and txtMosavi "12": "AND(N_F_Kh " becomes
                // "AND(N_F_Kh =N'12')", and the summary becomes the combo text followed by ":12".
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_TKharid = Where_Querey_In_TKharid + " LIKE N'%" + Escape_Sql_Text(txtShamel.Text) + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else
                {
                    if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                    {
                        Where_Querey_In_TKharid = Where_Querey_In_TKharid + "=N'" + Escape_Sql_Text(txtMosavi.Text) + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                    }
                    else
                    {
                        if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                        {
                            Where_Querey_In_TKharid = Where_Querey_In_TKharid + "!=N'" + Escape_Sql_Text(txtNaMosavi.Text) + "')";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                        }
                        else
                        {
                            // Both bounds must be filled in; with txtBozorgtar "100" and
                            // txtKochektar "500" on case 5, the clause becomes "AND(J_F_Kh
                            // BETWEEN N'100' AND N'500')".
                            if (rdoBozorgtar_Kochektar.Checked == true && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                            {
                                Where_Querey_In_TKharid = Where_Querey_In_TKharid + " BETWEEN N'" + Escape_Sql_Text(txtBozorgtar.Text) + "' AND N'" + Escape_Sql_Text(txtKochektar.Text) + "')";
                                Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                            }
                            else
                            {
                                // Reached when no operator applies. If rdo1 or rdo2 is hidden, the
                                // half-built clause from cases 0 to 6 is dropped so an unclosed
                                // "AND(" never reaches the query; when both are visible, a clause
                                // from case 7 or 8 is kept.
                                if (rdo1.Visible == false || rdo2.Visible == false)
                                {
                                    Where_Querey_In_TKharid = "";
                                    Report_Query_Persian_Conditions = "";
                                }
                            }
                        }
                    }
                }

                // Each clause starts with AND, so the creator filter is appended directly after
                // any earlier clause; the summary gets a "  -  " separator only when text already
                // precedes it. int.Parse throws on a non-numeric SelectedValue, and the catch
                // below reports that.
                if (chkUser.Checked == true)
                {
                    if (Where_Querey_In_TKharid == "")
                    {
                        Where_Querey_In_TKharid = "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else
                    {
                        if (Where_Querey_In_TKharid != "")
                        {
                            Where_Querey_In_TKharid = Where_Querey_In_TKharid + "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                        }
                    }
                }

                // Same pattern for the invoice date range; both dates go in as typed, after
                // escaping.
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_In_TKharid == "")
                    {
                        Where_Querey_In_TKharid = "AND(Date_F_Kh BETWEEN N'" + Escape_Sql_Text(txtDate1.Text) + "' AND N'" + Escape_Sql_Text(txtDate2.Text) + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else
                    {
                        if (Where_Querey_In_TKharid != "")
                        {
                            Where_Querey_In_TKharid = Where_Querey_In_TKharid + "AND(Date_F_Kh BETWEEN N'" + Escape_Sql_Text(txtDate1.Text) + "' AND N'" + Escape_Sql_Text(txtDate2.Text) + "')";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                        }
                    }
                }

                // An empty condition means no filter was given; the suspended-invoice condition is
                // then sent after an "@" with "top(300)" in front of it, and the search count
                // label stays "0" instead of showing the row count.
                if (Where_Querey_In_TKharid == "")
                {
                    Where_Querey_In_TKharid = "top(300)@AND(Is_Suspend_F_Kh='True')";

                    lblTotal_Search_TKharid.Text = "0";

                    dtFactor_TKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0,
                        Global_ID_tbl_SalMaly, Where_Querey_In_TKharid, "frmFactor_List");
                }
                else
                {
                    // With filters, the suspended condition comes first and the collected clauses
                    // follow, for example "@AND(Is_Suspend_F_Kh='True')AND(N_F_Kh =N'12')"; here
                    // the label shows the number of rows returned.
                    Where_Querey_In_TKharid = "@AND(Is_Suspend_F_Kh='True')" + Where_Querey_In_TKharid;

                    dtFactor_TKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0,
                        Global_ID_tbl_SalMaly, Where_Querey_In_TKharid, "frmFactor_List");

                    lblTotal_Search_TKharid.Text = dtFactor_TKharid.Rows.Count.ToString();
                }

                dgTKharid.DataSource = dtFactor_TKharid;

                // Buttons are first enabled by whether any rows came back; the permission checks
                // after this can only turn them off again, so this order must stay.
                if (dtFactor_TKharid.Rows.Count > 0)
                {
                    btnEdit_TKharid.Enabled = true;
                    btnDel_TKharid.Enabled = true;
                    btnExport_Excel_TKharid.Enabled = true;
                    btnPrint_List_TKharid.Enabled = true;
                }
                else
                {
                    // With no rows, the count label is reset and every button that acts on a
                    // listed invoice is disabled.
                    lblTotal_Search_TKharid.Text = "0";
                    btnEdit_TKharid.Enabled = false;
                    btnDel_TKharid.Enabled = false;
                    btnExport_Excel_TKharid.Enabled = false;
                    btnPrint_List_TKharid.Enabled = false;
                }

                // A null row from GetUserPermission means the permission is missing, so editing is
                // disabled even when rows exist.
                DataRow drPer = 
                    userr_class.GetUserPermission("itmFactor_Kharid_Edit");

                if (drPer == null)
                    btnEdit_TKharid.Enabled = false;

                // The print-list permission governs both printing and Excel export.
                drPer = 
                    userr_class.GetUserPermission("itmFactor_Talig_Kharid_List_Print");

                if (drPer == null)
                {
                    btnPrint_List_TKharid.Enabled = false;
                    btnExport_Excel_TKharid.Enabled = false;
                }
            }
            catch (Exception e5)
            {
                // On failure the filter strings are cleared and the grid is rebound to
                // dtFactor_TKharid, which still holds the previous result if the query threw
                // before being assigned.
                Where_Querey_In_TKharid = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_TKharid();
                dgTKharid.DataSource = dtFactor_TKharid;
                lblTotal_Search_TKharid.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, e5.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgTKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into the first column whenever any cell of the row
                // is formatted, so the numbering follows the current display order.
                dgTKharid.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Only the three amount columns are reformatted, and only the displayed e.Value
                // changes; for example, "1234567" shows as "1,234,567". A value that double.Parse
                // rejects raises the message below.
                if ((e.ColumnIndex == dgTKharid["Tkh_A_F_Kh_dgTKharid", e.RowIndex].ColumnIndex) || (e.ColumnIndex == dgTKharid["J_F_Kh_dgTKharid", e.RowIndex].ColumnIndex) || (e.ColumnIndex == dgTKharid["BAG_F_Kh_dgTKharid", e.RowIndex].ColumnIndex))
                {
                    if ((e.Value != null) && (e.Value.ToString() != string.Empty))
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception e5)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, e5.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgTKharid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a RowIndex of -1 and are ignored, as is a click on an empty grid.
            if (dgTKharid.Rows.Count <= 0 || (e.RowIndex < 0))
                return;

            try
            {
                if (dgTKharid.Rows.Count > 0)
                {
                    // Permission and existence are checked before the editor opens; the existence
                    // query matches both the ID and Global_ID_tbl_SalMaly, so a record deleted
                    // elsewhere shows the message and opens no form.
                    DataRow drPer = userr_class.GetUserPermission("itmFactor_Kharid_Edit");

                    if (drPer == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = da_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if ((!((dtSearch.Rows.Count > 0))))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmFactor_Kharid frm = new frmFactor_Kharid(long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    // Show opens the edit form without waiting for it to close, so the lines after
                    // it run at once.
                    frm.Show();

                    // Temp keeps the row's J_F_Kh amount as shown in the grid, with commas
                    // removed, so the total label can later be moved by the difference.
                    Temp = double.Parse(dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // Reloads only this record through the same procedure and condition format as
                    // the search, with "@AND(ID_tbl_F_Kh=...)" as the condition.
                    string whereIdOstan = "@AND(ID_tbl_F_Kh=" + long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()) + ")";
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0, Global_ID_tbl_SalMaly, whereIdOstan, "frmFactor_List");

                    if (dtSearch.Rows.Count > 0)
                    {
                        lblTotal_Search_TKharid.Text = "0";

                        // If the record is no longer suspended, the count and sum of suspended
                        // records are recomputed from tbl_F_Kh (iif turns the null sum of zero
                        // rows into 0). The grid is then rebound to dtFactor_TKharid and the
                        // handler stops.
                        if ((bool)dtSearch.Rows[0]["Is_Suspend_F_Kh"] == false)
                        {
                            dtSearch = factor_Kharid_class.select("select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) " +
                                "is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh where (Is_Suspend_F_Kh='True') AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            lblTotal_TKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                            lblTotal_Search_TKharid.Text = "0";
                            lblMablagh_TKharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
                            CheckButton_Enabled_Tab_TKharid();
                            dgTKharid.DataSource = dtFactor_TKharid;
                            return;
                        }

                        // Otherwise the total label moves by the change in J_F_Kh. Example: label
                        // "10,000", Temp 3000, reloaded amount 2500, so the label becomes 10000 -
                        // 500 = "9500". Equal amounts leave it untouched. The new text has no
                        // separators, and commas are stripped before parsing either way.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                            lblMablagh_TKharid.Text = (double.Parse(lblMablagh_TKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))).ToString();
                        else
                            if (Temp < double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                            lblMablagh_TKharid.Text = (double.Parse(lblMablagh_TKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()) - Temp)).ToString();

                        // Copies the reloaded fields into the current grid row so it matches the
                        // record without running a full search.
                        dgTKharid["N_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                        dgTKharid["Name_TarafHesab_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgTKharid["Date_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Date_F_Kh"].ToString();
                        dgTKharid["Tkh_A_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_F_Kh"].ToString();
                        dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_Kh"].ToString();
                        dgTKharid["BAG_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                        dgTKharid["Desc_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Desc_F_Kh"].ToString();
                        dgTKharid["Username_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgTKharid["IS_PR_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    }
                }
            }
            catch (Exception e5)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, e5.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Repeats the double-click handler step for step, so a change to one must be made in both.
        /// It has no header-row guard; it works on CurrentRow, and Rows.Count &gt; 0 is its only
        /// check.
        /// </summary>
        private void btnEdit_TKharid_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgTKharid.Rows.Count > 0)
                {
                    DataRow drPer = userr_class.GetUserPermission("itmFactor_Kharid_Edit");

                    if (drPer == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Same existence check as on double-click, limited by ID and
                    // Global_ID_tbl_SalMaly.
                    dtSearch = da_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if ((!((dtSearch.Rows.Count > 0))))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmFactor_Kharid frm = new frmFactor_Kharid(long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    // The old amount is kept in Temp before the reload, for the total adjustment
                    // below.
                    Temp = double.Parse(dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    string whereIdOstan = "@AND(ID_tbl_F_Kh=" + long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()) + ")";
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0, Global_ID_tbl_SalMaly, whereIdOstan, "frmFactor_List");

                    if (dtSearch.Rows.Count > 0)
                    {
                        lblTotal_Search_TKharid.Text = "0";

                        // A record that is no longer suspended triggers a full recount of the
                        // suspended totals instead of a row patch.
                        if ((bool)dtSearch.Rows[0]["Is_Suspend_F_Kh"] == false)
                        {
                            dtSearch = factor_Kharid_class.select("select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) " +
                                "is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh where (Is_Suspend_F_Kh='True') AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            lblTotal_TKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                            lblTotal_Search_TKharid.Text = "0";
                            lblMablagh_TKharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
                            CheckButton_Enabled_Tab_TKharid();
                            dgTKharid.DataSource = dtFactor_TKharid;
                            return;
                        }

                        // Shifts the total by the difference between the old and reloaded amounts,
                        // leaving it unchanged when they are equal.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                            lblMablagh_TKharid.Text = (double.Parse(lblMablagh_TKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))).ToString();
                        else
                            if (Temp < double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                            lblMablagh_TKharid.Text = (double.Parse(lblMablagh_TKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()) - Temp)).ToString();

                        // Patches the current row from the reloaded record.
                        dgTKharid["N_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                        dgTKharid["Name_TarafHesab_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgTKharid["Date_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Date_F_Kh"].ToString();
                        dgTKharid["Tkh_A_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_F_Kh"].ToString();
                        dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_Kh"].ToString();
                        dgTKharid["BAG_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                        dgTKharid["Desc_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Desc_F_Kh"].ToString();
                        dgTKharid["Username_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgTKharid["IS_PR_dgTKharid", dgTKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    }
                }
            }
            catch (Exception e5)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, e5.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
