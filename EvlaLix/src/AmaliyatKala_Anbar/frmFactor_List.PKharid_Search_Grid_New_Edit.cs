/*
 * Builds a filter from the search controls, loads the PKharid grid with it, and refreshes a single
 * row in place after it is opened for editing. Search_PKharid turns several inputs into an SQL
 * condition in Where_Querey_In_PKharid and a readable caption in Report_Query_Persian_Conditions:
 * the field picked in cmbSearch, the checked match-mode radio with its textbox, and the optional
 * user and date checks. Both fields belong to the form and are read by other handlers, such as
 * list printing. It then calls Exec_Proc_Func_Sql_class.Factors with the List_PF action, binds the
 * result to dgPKharid, and sets button states from the row count and the user's permissions. The
 * double-click and edit handlers follow one path: check permission, confirm the row still exists,
 * open frmPish_Factor_Kharid, re-read that row through the same procedure, and shift
 * lblMablagh_PKharid by the change in J_P_Kh.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Factor;
using FarsiMessageBox;
using System.Data;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        #region متد
        /// <summary>
        /// Runs on every search and leaves its result in dtFactor_PKharid and on the grid. Any
        /// failure is not thrown to the caller: the catch block resets the filter and counters and
        /// shows the message in a box.
        /// </summary>
        private void Search_PKharid()
        {
            try
            {
                Where_Querey_In_PKharid = "";
                Report_Query_Persian_Conditions = "";

                // Indexes 0 to 7 only open a condition such as "AND(N_P_Kh " and leave it
                // unclosed; the operator, the value and the closing parenthesis come from the
                // match-mode block below. Indexes 8 to 10 are yes/no checks that write a complete
                // condition from rdo1 and rdo2, replacing rather than appending. An index outside
                // 0 to 10 adds nothing.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_PKharid += "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 1:
                        Where_Querey_In_PKharid += "AND(N_P_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 2:
                        Where_Querey_In_PKharid += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 3:
                        Where_Querey_In_PKharid += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 4:
                        Where_Querey_In_PKharid += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 5:
                        Where_Querey_In_PKharid += "AND(J_P_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 6:
                        Where_Querey_In_PKharid += "AND(Name_Arz ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 7:
                        Where_Querey_In_PKharid += "AND(Dsc_P_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                    case 8:
                        // If neither rdo1 nor rdo2 is checked, this case leaves both strings as
                        // they were reset above, so the condition stays empty.
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(Controled_P_Kh=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(Controled_P_Kh=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;

                    case 9:
                        // ID_tbl_F_Kh equal to 0 marks a tbl_P_Kh row with no linked tbl_F_Kh. The
                        // TKharid delete handler writes that same 0 back when it unlinks a row.
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(ID_tbl_F_Kh!=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : تبدیل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(ID_tbl_F_Kh=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : تبدیل نشده";
                        }
                        break;

                    case 10:
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(Haz_Shekan=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_PKharid = "AND(Haz_Shekan=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن نشده";
                        }
                        break;
                }


                // Only the first mode whose radio is checked and whose trimmed textbox is not
                // blank is applied. Single quotes are doubled so the value stays inside its N'...'
                // literal. For example, field index 1 with Shamel text ab gives "AND(N_P_Kh LIKE
                // N'%ab%')".
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_PKharid += " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_PKharid += "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_PKharid += "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    Where_Querey_In_PKharid += " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if(rdo1.Visible==false || rdo2.Visible == false)
                {
                    Where_Querey_In_PKharid = "";
                    Report_Query_Persian_Conditions = "";
                }

                // The user and date filters are added on top of any field filter. The empty check
                // only decides whether the caption gets the " - " separator, because appending to
                // "" produces the same SQL as assigning. cmbUser.SelectedValue must hold an
                // integer; otherwise int.Parse throws and the catch block runs.
                if (chkUser.Checked==true)
                {
                    if (Where_Querey_In_PKharid == "")
                    {
                        Where_Querey_In_PKharid = "AND(tbl_P_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_PKharid != "")
                    {
                        Where_Querey_In_PKharid += "AND(tbl_P_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                if (chkDate.Checked == true)
                {
                    // The invoice date is compared as an N string between txtDate1 and txtDate2,
                    // both ends included, with each value trimmed and its quotes doubled.
                    if (Where_Querey_In_PKharid == "")
                    {
                        Where_Querey_In_PKharid = "AND(Dte_P_Kh BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_PKharid != "")
                    {
                        Where_Querey_In_PKharid += "AND(Dte_P_Kh BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }

                // With no condition at all, the procedure gets "top(300)@" and both total labels
                // stay 0, because only a filtered search fills them.
                if (Where_Querey_In_PKharid == "")
                {
                    Where_Querey_In_PKharid = "top(300)@";

                    lblTotal_Search_PKharid.Text = "0";
                    lblTotal_Mablagh_Search_PKharid.Text = "0";

                    dtFactor_PKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_PF", 0, Global_ID_tbl_SalMaly,
                                                                           Where_Querey_In_PKharid, "frmFactor_List");
                }
                else
                {
                    // A filtered search is sent as "@" followed by the conditions, for example
                    // "@AND(tbl_P_Kh.ID_tbl_Users=3)". So the string passed to Factors always
                    // contains '@', with the top(300) prefix used only when there is no filter.
                    Where_Querey_In_PKharid = "@" + Where_Querey_In_PKharid;

                    dtFactor_PKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_PF", 0, Global_ID_tbl_SalMaly,
                                                                           Where_Querey_In_PKharid, "frmFactor_List");

                    if (dtFactor_PKharid.Rows.Count > 0)
                    {
                        lblTotal_Search_PKharid.Text = dtFactor_PKharid.Rows.Count.ToString();

                        // The amount is read from the Total_Mablagh_Search_PKharid column of the
                        // first row only. N0 rounds away the decimals and adds group separators,
                        // so 1234567.6 becomes 1,234,568 under a comma-grouping culture.
                        lblTotal_Mablagh_Search_PKharid.Text = double.Parse(dtFactor_PKharid.Rows[0]["Total_Mablagh_Search_PKharid"].ToString()).ToString("N0");
                    }
                }


                // Buttons are first set from the row count. The permission checks below run
                // afterwards, so they can only disable what the row count enabled, never re-enable
                // it.
                dgPKharid.DataSource = dtFactor_PKharid;

                if (dtFactor_PKharid.Rows.Count > 0)
                {
                    btnEdit_PKharid.Enabled = true;
                    btnDel_PKharid.Enabled = true;

                    btnExport_Excel_PKharid.Enabled = true;
                    btnExport_Excel_Riz_PKharid.Enabled = true;
                    btnPrint_List_PKharid.Enabled = true;
                }
                else
                {
                    lblTotal_Search_PKharid.Text = "0";
                    lblTotal_Mablagh_Search_PKharid.Text = "0";

                    btnEdit_PKharid.Enabled = false;
                    btnDel_PKharid.Enabled = false;

                    btnExport_Excel_PKharid.Enabled = false;
                    btnExport_Excel_Riz_PKharid.Enabled = false;
                    btnPrint_List_PKharid.Enabled = false;
                }

                // A null permission row means the user lacks that item. This method never enables
                // btnNew_PKharid; it only turns it off here.
                DataRow dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Save");
                if (dr == null) btnNew_PKharid.Enabled = false;

                dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Edit");
                if (dr == null) btnEdit_PKharid.Enabled = false;

                dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Print");
                if (dr == null) mnuPrint_Pkh.Enabled = false;

                // Without list-print permission, both Excel exports are disabled too, overriding
                // the row-count result above.
                dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_List_Print");
                if (dr == null)
                {
                    btnPrint_List_PKharid.Enabled = false;
                    btnExport_Excel_PKharid.Enabled = false;
                    btnExport_Excel_Riz_PKharid.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On failure the filter and caption are cleared and dgPKharid is rebound to
                // dtFactor_PKharid. If Factors threw before its assignment, that table still holds
                // the previous result.
                Where_Querey_In_PKharid = "";
                Report_Query_Persian_Conditions = "";

                CheckButton_Enabled_Tab_PKharid();

                dgPKharid.DataSource = dtFactor_PKharid;

                lblTotal_Search_PKharid.Text="0";
                lblTotal_Mablagh_Search_PKharid.Text="0";

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }     
        #endregion

        #region رویداد ها

        /// <summary>
        /// Runs for each cell as it is formatted. Column 0 is overwritten with the 1-based row
        /// index on every pass, so the numbering follows the grid's current row order.
        /// </summary>
        private void dgPKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgPKharid.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Tkh_A_P_Kh and J_P_Kh show whole numbers with grouping, for example 1234567.4 as
                // 1,234,567. Null or empty values are left untouched so double.Parse is never
                // given an empty string.
                if (e.ColumnIndex == dgPKharid["Tkh_A_P_Kh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgPKharid["J_P_Kh", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

                // Mbg_Arz_dgPKharid keeps up to five decimals and drops trailing zeros, so 1234.50
                // shows as 1,234.5 and 0.000001 rounds to 0.
                if (e.ColumnIndex == dgPKharid["Mbg_Arz_dgPKharid", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Follows the same steps as btnEdit_PKharid_Click. Header double-clicks (RowIndex -1) and
        /// an empty grid return before any query. The handler reads the row through CurrentRow, not
        /// through e.RowIndex.
        /// </summary>
        private void dgPKharid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgPKharid.Rows.Count <= 0 || e.RowIndex < 0) return;

            try
            {
                if (dgPKharid.Rows.Count > 0)
                {
                    DataRow dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // The row is re-read by ID within Global_ID_tbl_SalMaly, so a row deleted by
                    // another form since the last search is reported instead of opened.
                    dtSearch = da_class.select("select ID_tbl_P_Kh from tbl_P_Kh where ID_tbl_P_Kh=" + dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // Show is modeless, so the lines below run as soon as the form appears. The
                    // grid row is refreshed from what is stored at that moment.
                    frmPish_Factor_Kharid f = new frmPish_Factor_Kharid(long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()));
                    f.Owner = Open_Forms.main_frm;
                    f.Show();


                    // Temp keeps the row's displayed J_P_Kh, with commas removed, so the running
                    // total can be adjusted by the difference at the end.
                    Temp = double.Parse(dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // A one-row condition in the same "@AND(...)" form that Search_PKharid builds,
                    // so List_PF returns the grid's columns. Rows[0] is read without a count
                    // check, so an empty result would throw into the catch block.
                    string Where_Querey_Row = "@AND(ID_tbl_P_Kh=" + long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()).ToString() + ")";

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_PF", 0, Global_ID_tbl_SalMaly,
                                                                                   Where_Querey_Row, "frmFactor_List");

                    // Each cell is copied from the result column with the same base name; the
                    // names ending in _dgPKharid are grid column names mapped to the plain result
                    // column names.
                    dgPKharid["N_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_P_Kh"].ToString();
                    dgPKharid["Name_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgPKharid["Name_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgPKharid["ID_tbl_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgPKharid["Dte_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dte_P_Kh"].ToString();
                    dgPKharid["Tkh_A_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_P_Kh"].ToString();
                    dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_P_Kh"].ToString();
                    dgPKharid["C_To_F_Kh_P", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["C_To_F_Kh_P"].ToString();
                    dgPKharid["N_F_Kh_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                    dgPKharid["Dsc_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dsc_P_Kh"].ToString();
                    dgPKharid["Username_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgPKharid["IS_PR_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                    lblTotal_Search_PKharid.Text="0";

                    // Only the difference is applied to the overall amount label. For example, a
                    // label of 10,000, a Temp of 3,000 and a new J_P_Kh of 2,500 give 10000 - 500
                    // = 9500. Equal values leave the label unchanged.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))
                        lblMablagh_PKharid.Text = (double.Parse(lblMablagh_PKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))
                        lblMablagh_PKharid.Text = (double.Parse(lblMablagh_PKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()) - Temp)).ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }     

        /// <summary>
        /// Opens frmPish_Factor_Kharid with ID 0 and does not wait for it. It then puts
        /// dtFactor_PKharid back on the grid and recounts every tbl_P_Kh row of the current fiscal
        /// year.
        /// </summary>
        private void btnNew_PKharid_Click(object sender, EventArgs e)
        {
            frmPish_Factor_Kharid f = new frmPish_Factor_Kharid(0);
            f.Owner = Open_Forms.main_frm;
            f.Show();

            CheckButton_Enabled_Tab_PKharid();

            dgPKharid.DataSource = dtFactor_PKharid;


            // When the year has no rows, iif turns the null sum into 0 so the double.Parse below
            // gets a number; count already returns 0 in that case.
            dtSearch = Pish_Factor_Kharid.select(@"select count(ID_tbl_P_Kh) as Count_Factor,iif(sum(J_P_Kh) is null ,0,sum(J_P_Kh)) as jam from tbl_P_Kh 
                                                   where tbl_P_Kh.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

            lblTotal_PKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();

            lblTotal_Search_PKharid.Text="0";

            lblMablagh_PKharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");
        }

        /// <summary>
        /// Called both by the button and by F6 in frmFactor_List_KeyDown with null arguments, so it
        /// must not read sender or e. Unlike the double-click path, it has no RowIndex guard and
        /// works from Rows.Count and CurrentRow.
        /// </summary>
        private void btnEdit_PKharid_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgPKharid.Rows.Count > 0)
                {
                    DataRow dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // Confirms the row still belongs to the current fiscal year before opening it;
                    // if it is gone, the user is told and nothing opens.
                    dtSearch = da_class.select("select ID_tbl_P_Kh from tbl_P_Kh where ID_tbl_P_Kh=" + dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    frmPish_Factor_Kharid f = new frmPish_Factor_Kharid(long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()));
                    f.Owner = Open_Forms.main_frm;
                    f.Show();

                    Temp = double.Parse(dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    string Where_Querey_Row = "@AND(ID_tbl_P_Kh=" + long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()).ToString() + ")";

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_PF", 0, Global_ID_tbl_SalMaly, 
                                                                                   Where_Querey_Row, "frmFactor_List");

                    dgPKharid["N_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_P_Kh"].ToString();
                    dgPKharid["Name_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgPKharid["ID_tbl_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgPKharid["Dte_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dte_P_Kh"].ToString();
                    dgPKharid["Tkh_A_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_P_Kh"].ToString();
                    dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_P_Kh"].ToString();
                    dgPKharid["C_To_F_Kh_P", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["C_To_F_Kh_P"].ToString();
                    dgPKharid["N_F_Kh_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                    dgPKharid["Dsc_P_Kh", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dsc_P_Kh"].ToString();
                    dgPKharid["Username_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgPKharid["IS_PR_dgPKharid", dgPKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();


                    lblTotal_Search_PKharid.Text="0";

                    // Uses the same difference rule as the double-click path: a drop from 3,000 to
                    // 2,500 takes 500 off lblMablagh_PKharid, and a rise adds the gap.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))
                        lblMablagh_PKharid.Text = (double.Parse(lblMablagh_PKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()))
                        lblMablagh_PKharid.Text = (double.Parse(lblMablagh_PKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_P_Kh"].ToString()) - Temp)).ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
