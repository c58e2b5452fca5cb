/*
 * Lists service pre-invoices for the current fiscal year in the dgPForosh grid, and handles
 * searching, opening, creating and deleting them. Search_Factor_PKhedmat builds a filter string
 * and a Persian report caption from the search controls, reloads dtPForosh_Khedmat through the
 * Proc_tbl_FF_KHed_To_Print procedure, and then sets the search totals and the enabled state of
 * the buttons. The row-level handlers first check the user's permission and then re-query
 * tbl_PFF_KHed to confirm the selected row still exists before acting on it. Deletion removes the
 * items, files, discount rows, the header and a log entry under the shared
 * DataAccessLayer.objTrans transaction, then commits it, or rolls it back if any step fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using static ClassLayer.GlobalVars;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {
        /// <summary>
        /// Reloads the unfiltered list (the "top(500)@" form) and enables or disables the buttons.
        /// The result is stored in dtPForosh_Khedmat but is not bound to the grid here; callers do
        /// that. It does nothing while This_Page_Load_First is set.
        /// </summary>
        private void CheckButton_Enabled_Tab_PForosh()
        {
            try
            {
                if (This_Page_Load_First) { return; }
                // Resets the shared filter, so a later caller that binds dtPForosh_Khedmat gets
                // the plain list and not the last search.
                Where_Querey_IN_PFF_KHmat = "top(500)@";
                dtPForosh_Khedmat = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "List_PF", 0,
                             Global_ID_tbl_SalMaly, Where_Querey_IN_PFF_KHmat, "frmList_Forosh_Khedmat");

                // Buttons that act on a row only make sense when at least one row came back.
                // Unlike the search path, this branch also toggles the detailed (Riz) Excel
                // export.
                if (dtPForosh_Khedmat.Rows.Count > 0)
                {
                    btnEdit_PForosh.Enabled = true;
                    btnDel_PForosh.Enabled = true;
                    btnExport_Excel_PForosh.Enabled = true;
                    btnExport_Riz_Excel_PForosh.Enabled = true;
                    btnPrint_List_PForosh.Enabled = true;
                }
                else
                {
                    btnEdit_PForosh.Enabled = false;
                    btnDel_PForosh.Enabled = false;
                    btnExport_Excel_PForosh.Enabled = false;
                    btnExport_Riz_Excel_PForosh.Enabled = false;
                    btnPrint_List_PForosh.Enabled = false;
                }

                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                System.Data.DataRow dr;
                // The permission checks run after the row-count toggling and can only disable
                // buttons, never enable them. A user without a right keeps the button off even
                // when rows exist. A null row means no permission.
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                if (dr == null) { btnNew_PForosh.Enabled = false; }
                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                if (dr == null) { btnEdit_PForosh.Enabled = false; }
                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                if (dr == null) { mnuPrint_PF.Enabled = false; }
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                // Lacking list-print permission disables the summary Excel export as well as list
                // printing.
                if (dr == null) { btnPrint_List_PForosh.Enabled = false; btnExport_Excel_PForosh.Enabled = false; }
            }
            catch (Exception b_Exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// Rebuilds Where_Querey_IN_PFF_KHmat and Report_Query_Persian_Conditions from scratch on
        /// every call. The order is: column or flag clause, then operator, then the user filter,
        /// then the date filter. The resulting rows and totals are shown, and permissions are
        /// applied last.
        /// </summary>
        private void Search_Factor_PKhedmat()
        {
            try
            {
                Where_Querey_IN_PFF_KHmat = "";
                Report_Query_Persian_Conditions = "";

                switch (cmbSearch.SelectedIndex)
                {
                    // Cases 0 to 4 only open a clause such as "AND(N_PFF_KHed "; the operator
                    // branches below append the comparison and the closing parenthesis.
                    case 0:
                        Where_Querey_IN_PFF_KHmat += "AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_IN_PFF_KHmat += "AND(tbl_TarafHesab_Moj.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_IN_PFF_KHmat += "AND(N_PFF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_IN_PFF_KHmat += "AND(J_PFF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_IN_PFF_KHmat += "AND(Dc_PFF_KHed ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        // Cases 5 and 6 are yes/no flags chosen with rdo1/rdo2. They assign a
                        // complete clause instead of appending to one. If neither radio button is
                        // checked, the clause stays empty.
                        if (rdo1.Checked == true)
                        {
                            // A non-zero ID_tbl_FF_KHed is treated as "converted"; the delete
                            // handler uses the same rule to refuse deleting such rows.
                            Where_Querey_IN_PFF_KHmat = "AND(tbl_PFF_KHed.ID_tbl_FF_KHed!=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + "تبدیل شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Where_Querey_IN_PFF_KHmat = "AND(tbl_PFF_KHed.ID_tbl_FF_KHed=0)";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + " تبدیل نشده";
                        }
                        break;
                    case 6:
                        if (rdo1.Checked == true)
                        {
                            Where_Querey_IN_PFF_KHmat = "AND(Conred_PFF_KHed=N\'True\')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + "کنترل شده";
                        }
                        else if (rdo2.Checked == true)
                        {
                            Where_Querey_IN_PFF_KHmat = "AND(Conred_PFF_KHed=N\'False\')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + " کنترل نشده";
                        }
                        break;
                    default:
                        break;
                }

                // Only the first checked operator whose text box is non-blank is applied. Example:
                // case 2 with rdoShamel and txtShamel "12" gives "AND(N_PFF_KHed  LIKE N'%12%')".
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    // Each single quote in the user's text is doubled, so the text stays inside
                    // one N'...' literal; O'Neil becomes O''Neil.
                    Where_Querey_IN_PFF_KHmat += " LIKE N\'%" + txtShamel.Text.Trim().Replace("'", "''") + "%\')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_IN_PFF_KHmat += "=N\'" + txtMosavi.Text.Trim().Replace("'", "''") + "\')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_IN_PFF_KHmat += "!=N\'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "\')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked == true &&
                    txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // Both bounds must be filled in; BETWEEN includes both ends, so "100" to "200"
                    // matches 100 and 200.
                    Where_Querey_IN_PFF_KHmat += " BETWEEN N\'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "\' AND N\'" + txtKochektar.Text.Trim().Replace("'", "''") + "\')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdo1.Visible == false || rdo2.Visible == false)
                {
                    Where_Querey_IN_PFF_KHmat = "";
                    Report_Query_Persian_Conditions = "";
                }

                if (chkUser.Checked == true)
                {
                    // Both branches add the same clause; they differ only in the caption, which
                    // gets the " - " separator only when something is already in it.
                    if (Where_Querey_IN_PFF_KHmat == "")
                    {
                        // int.Parse on SelectedValue throws if no user is selected; the catch
                        // block then resets the list.
                        Where_Querey_IN_PFF_KHmat = "AND(tbl_PFF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_IN_PFF_KHmat != "")
                    {
                        Where_Querey_IN_PFF_KHmat += "AND(tbl_PFF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // The date bounds are compared as text literals in BETWEEN, so the result depends
                // on both dates using the same stored format.
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_IN_PFF_KHmat == "")
                    {
                        Where_Querey_IN_PFF_KHmat = "AND(Dt_PFF_KHed BETWEEN N\'" + txtDate1.Text.Trim().Replace("'", "''") + "\' AND N\'" + txtDate2.Text.Trim().Replace("'", "''") + "\')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_IN_PFF_KHmat != "")
                    {
                        Where_Querey_IN_PFF_KHmat += "AND(Dt_PFF_KHed BETWEEN N\'" + txtDate1.Text.Trim().Replace("'", "''") + "\' AND N\'" + txtDate2.Text.Trim().Replace("'", "''") + "\')";
                        Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }

                // An empty filter means no criteria, so the search falls back to the same
                // "top(500)@" request as CheckButton_Enabled_Tab_PForosh and zeroes the totals.
                if (Where_Querey_IN_PFF_KHmat == "")
                {
                    Where_Querey_IN_PFF_KHmat = "top(500)@";
                    //بروزرسانی اطلاعات مجموع فاکتور ها
                    lblTotal_Search_PForosh.Text = "0";
                    lblTotal_Mablagh_Search_PForosh.Text = "0";
                    lblPorsant_Search_PForosh.Text = "0";


                    dtPForosh_Khedmat = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "List_PF", 0,
                                    Global_ID_tbl_SalMaly, Where_Querey_IN_PFF_KHmat, "frmList_Forosh_Khedmat");
                }
                else
                {
                    // A non-empty filter is sent with a leading "@", which is the form the
                    // procedure is given for filtered searches.
                    Where_Querey_IN_PFF_KHmat = "@" + Where_Querey_IN_PFF_KHmat;
                    dtPForosh_Khedmat = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "List_PF", 0,
                                    Global_ID_tbl_SalMaly, Where_Querey_IN_PFF_KHmat, "frmList_Forosh_Khedmat");

                    // The totals come from columns on the first row only, so the procedure is
                    // expected to repeat them on every row. Example: a Total_Mablagh_Search of
                    // 1234567 is shown as "1,234,567".
                    if (dtPForosh_Khedmat.Rows.Count > 0)
                    {
                        lblTotal_Search_PForosh.Text = dtPForosh_Khedmat.Rows.Count.ToString();
                        lblTotal_Mablagh_Search_PForosh.Text = double.Parse(dtPForosh_Khedmat.Rows[0]["Total_Mablagh_Search"].ToString()).ToString("#,0");
                        lblPorsant_Search_PForosh.Text = double.Parse(dtPForosh_Khedmat.Rows[0]["Total_Mablagh_Porsant"].ToString()).ToString("#,0");
                    }

                }
                // The grid is bound on both paths, so an empty result clears the grid.
                dgPForosh.DataSource = dtPForosh_Khedmat;

                if (dtPForosh_Khedmat.Rows.Count > 0)
                {
                    btnEdit_PForosh.Enabled = true;
                    btnDel_PForosh.Enabled = true;
                    btnExport_Excel_PForosh.Enabled = true;
                    btnPrint_List_PForosh.Enabled = true;
                }
                else
                {
                    // A search with no matches also resets the totals, overriding anything set
                    // above.
                    lblTotal_Search_PForosh.Text = "0";
                    lblTotal_Mablagh_Search_PForosh.Text = "0";
                    lblPorsant_Search_PForosh.Text = "0";

                    btnEdit_PForosh.Enabled = false;
                    btnDel_PForosh.Enabled = false;
                    btnExport_Excel_PForosh.Enabled = false;
                    btnPrint_List_PForosh.Enabled = false;
                }

                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                System.Data.DataRow dr;
                // Same permission pass as in CheckButton_Enabled_Tab_PForosh; it runs after the
                // row-based enabling so it can switch buttons back off.
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                if (dr == null) { btnNew_PForosh.Enabled = false; }
                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                if (dr == null) { btnEdit_PForosh.Enabled = false; }
                //_Class منوها بر اساس کاربر فعال در تابع چک کردن دسترسی به
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                if (dr == null) { mnuPrint_PF.Enabled = false; }
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                if (dr == null) { btnPrint_List_PForosh.Enabled = false; btnExport_Excel_PForosh.Enabled = false; }
            }
            catch (Exception b_Exception)
            {
                // On any failure the filter and caption are cleared, and the unfiltered list is
                // reloaded and rebound so the grid does not show stale search results.
                Where_Querey_IN_PFF_KHmat = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_PForosh();
                dgPForosh.DataSource = dtPForosh_Khedmat;
                lblTotal_Search_PForosh.Text = "0";
                lblTotal_Mablagh_Search_PForosh.Text = "0";
                lblPorsant_Search_PForosh.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// Opens the clicked pre-invoice for editing. Clicks on the header row (RowIndex -1) or on
        /// an empty grid are ignored.
        /// </summary>
        private void dgPForosh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgPForosh.Rows.Count == 0 || e.RowIndex < 0) { return; }
            try
            {
                if (this.dgPForosh.Rows.Count > 0)
                {
                    //_Class چک کردن دسترسی به منوهای زیر مجموعه از جدول دسترسی در
                    System.Data.DataRow dr;
                    // The edit permission is checked on each double click, even if btnEdit is
                    // already disabled, because this path bypasses the button.
                    dr = userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                    if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف"); return; }

                    // Re-queries by ID within the current fiscal year to catch a row deleted by
                    // another form since the grid was loaded.
                    dtSearch = da_class.select("select ID_tbl_PFF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=" + this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() +
                                        " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف");
                        return;
                    }

                    // The ID is read from CurrentRow, not from e.RowIndex; a double click normally
                    // makes the clicked row current.
                    frmPish_Forosh_Khedmat frm = new frmPish_Forosh_Khedmat(long.Parse(this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    // Show is non-modal and returns at once, so the refresh below runs right after
                    // the editor opens, not after the user saves.
                    frm.Show();
                    btnRefresh_PForosh_Click(null, null);
                }
            }
            catch (Exception b_Exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// Runs for every cell painted.
        /// </summary>
        private void dgPForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into the first column each time a cell is
                // formatted, so the numbers follow the current sort order.
                this.dgPForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // The amount columns are formatted with thousands separators, so 2500000 is shown
                // as "2,500,000". Blank or null values are left as they are.
                if (e.ColumnIndex == this.dgPForosh["Tkh_A_PFF_KHed", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == this.dgPForosh["J_PFF_KHed", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == this.dgPForosh["Pors_Mbg_P", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");//تبدیل مبلغ به حالت redify
                }
            }
            catch (Exception b_Exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// Opens the pre-invoice form with 0 instead of an existing ID. No permission check is made
        /// here; only the button's enabled state, set by the search methods, limits it.
        /// </summary>
        private void btnNew_PForosh_Click(object sender, EventArgs e)
        {
            frmPish_Forosh_Khedmat frm = new frmPish_Forosh_Khedmat(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            btnRefresh_PForosh_Click(null, null);
        }

        /// <summary>
        /// Does the same as the double-click handler, but for the current row; it checks permission
        /// and existence before opening the editor.
        /// </summary>
        private void btnEdit_PForosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgPForosh.Rows.Count > 0)
                {
                    //_Class چک کردن دسترسی به منوهای زیر مجموعه از جدول دسترسی در
                    System.Data.DataRow dr;
                    dr = userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                    if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف"); return; }

                    dtSearch = da_class.select("select ID_tbl_PFF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=" + this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() +
                                        " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف");
                        return;
                    }

                    frmPish_Forosh_Khedmat frm = new frmPish_Forosh_Khedmat(long.Parse(this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    btnRefresh_PForosh_Click(null, null);
                }
            }
            catch (Exception b_Exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// Deletes the selected pre-invoice and its dependent rows in one transaction. The checks
        /// run in this order: fiscal year not closed, profit-and-loss accounts not closed, delete
        /// permission, user confirmation, row still present, and not converted to an invoice.
        /// </summary>
        private void btnDel_PForosh_Click(object sender, EventArgs e)
        {
            if (this.dgPForosh.Rows.Count <= 0) return;
            if (!btnDel_PForosh.Enabled) { return; }
            try
            {
                // Any fiscal-year closing document (Ekhtetamye) in the current year blocks the
                // delete.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N\'Ekhtetamye\')", "frmList_Forosh_Khedmat");
                if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف"); return; }
                // A closing entry for the profit-and-loss accounts in the current year also blocks
                // the delete.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N\'Bastan_HesabHaye_Sod_Zyany\')", "frmList_Forosh_Khedmat");
                if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف"); return; }

                //_Class چک کردن دسترسی به منوهای زیر مجموعه از جدول دسترسی در
                System.Data.DataRow dr;
                dr = userr_class.GetUserPermission("itmForosh_Khedmat_Del");
                if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف"); return; }

                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "پیش فاکتور فروش نظر حذف می شود" + " آیا مطمئن هستید", "پرســـش",
                            "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // Deletion runs only when the message box returns DialogResult.No, with the
                // captions passed in the call above.
                if (result == DialogResult.No)
                {
                    dtSearch = da_class.select("select ID_tbl_PFF_KHed,ID_tbl_FF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=" + this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() +
                        " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف");
                        return;
                    }
                    // A pre-invoice that has been turned into a service invoice (non-zero
                    // ID_tbl_FF_KHed) cannot be deleted.
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_FF_KHed"].ToString()) != 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "پیش فاکتور انتخاب شده به فاکتور فروش خدمت تبدیل شده است، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف");
                        return;
                    }
                    DataTable dt = new DataTable();
                    // The grid row is captured before any deletes, so it can be removed from the
                    // grid after commit.
                    DataGridViewRow dgr = this.dgPForosh.Rows[this.dgPForosh.CurrentRow.Index];
                    tbl_Haz_Forosh_Class tbl_Haz_Forosh = new tbl_Haz_Forosh_Class();
                    long ID_tbl_PFF_KHed = long.Parse(this.dgPForosh["ID_tbl_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString());

                    // Reads the service lines (name, quantity, unit price) before they are
                    // deleted, so that they can be written into the log entry below.
                    dt = s1_class.select("select Tedad,Fi_Ba_Haz,Name_Khedmat \r\n                                                                   from tbl_F_Aglm_Khed\r\n                                                                   inner join tbl_Khedmat on tbl_F_Aglm_Khed.ID_tbl_Khedmat=tbl_Khedmat.ID_tbl_Khedmat\r\n                                                                   where tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_PFF_KHed.ToString() + " AND tbl_F_Aglm_Khed.Type_tbl_F=N\'tbl_PFF_KHed\'\r\n                                                                   AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm_Khed asc");
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_PFF_KHed; Aglam_Factor_class._Type_tbl_F = "tbl_PFF_KHed";
                    // Each *_Taransaction call works inside the shared DataAccessLayer.objTrans. A
                    // false result throws, which sends control to the rollback in the catch block.
                    // The order is items, then files, then discount rows, then the header last.
                    if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) { throw new Exception(); }
                    files_Factor_class._ID_tbl_F = ID_tbl_PFF_KHed; files_Factor_class._Type_tbl_F = "tbl_PFF_KHed";
                    if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()) { throw new Exception(); }
                    tbl_Haz_Forosh._ID_tbl_F = ID_tbl_PFF_KHed; tbl_Haz_Forosh._Type_tbl_F = "tbl_PFF_KHed";
                    if (!tbl_Haz_Forosh.Delete_BY_ID_Type_tbl_Factor_Taransaction()) { throw new Exception(); }
                    PForosh_Khedmat._ID_tbl_PFF_KHed = ID_tbl_PFF_KHed;
                    if (!PForosh_Khedmat.Delete_ID_tbl_PFF_KHed_Taransaction()) { throw new Exception(); }

                    //Log حذف ثبت                          
                    log_class._Log_Description = ""; //توضیحات لاگ
                    log_class._Log_Description += "*حذف پیش فاکتور فروش خدمت*" + Environment.NewLine;
                    // These values are read from the grid cells, which still hold the deleted
                    // row's data because the row is only removed after commit.
                    log_class._Log_Description += "شماره فاکتور : " + this.dgPForosh["N_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "طرف حساب : " + this.dgPForosh["Name_TarafHesab_dgPForosh", this.dgPForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ : " + this.dgPForosh["Dt_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "مبلغ : " + this.dgPForosh["J_PFF_KHed", this.dgPForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ثبت کننده : " + this.dgPForosh["Username_dgPForosh", this.dgPForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    string s = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Builds one segment per line item. Example: a service with quantity 2 and
                        // price 50000 adds "<name> 2عدد 50000مبلغ _ ".
                        s += dt.Rows[i]["Name_Khedmat"].ToString() + " " + dt.Rows[i]["Tedad"].ToString() + "عدد " + dt.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                    }
                    log_class._Log_Description += s;//توضیحات
                    log_class._Form_Name = "فرم لیست پیش فاکتور فروش خدمت"; //نام فرم
                    // The log insert is part of the same transaction, so a failed log write also
                    // undoes the deletes.
                    if (!log_class.insert1()) { throw new Exception(); }

                    // Commit, dispose and nulling must happen together. A later operation sees
                    // objTrans as null and starts fresh, and the catch block will not try to roll
                    // back a transaction that has already been committed.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // The row is removed locally and then the list is refreshed, so the grid
                    // matches the database even if other rows changed.
                    this.dgPForosh.Rows.Remove(dgr);
                    btnRefresh_PForosh_Click(null, null);
                }
            }
            catch (Exception b_Exception)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, b_Exception.Message, "خطا", "تایید", "بله", "انصراف");
                //در صورت بروز خطا در ترنزکشن تغییرات اعمال نشود
                if (DataAccessLayer.objTrans != null)
                {
                    // Rolls back every delete made so far in this transaction, including the
                    // items, files, discounts, header and log. After that it clears objTrans for
                    // the next operation.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The shared connection is closed whether the delete succeeded, failed or returned
                // early.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
