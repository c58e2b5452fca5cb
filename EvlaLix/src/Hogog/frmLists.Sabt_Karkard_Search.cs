/*
 * Search and list handling for the Sabt_Karkard tab of frmLists. Search_Sabt_Karkard builds a SQL
 * filter fragment in the shared field Where_Querey_In_Sabt_Karkard from three inputs: cmbSearch
 * picks the column, the rdo/txt pairs give the operator and value, and the user and date checks
 * add optional conditions. It builds a Persian caption in Report_Query_Persian_Conditions at the
 * same time. The fragment goes through Factors to Proc_tbl_Sabt_Karkard, and the result is bound
 * to dgSabt_Karkard. CheckButton_Enabled_Tab_Sabt_Karkard reloads with the default filter only to
 * set which buttons are enabled. The edit paths recheck that a record still exists before opening
 * frmSabt_Karkard, then call the tab's refresh handler.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Branches on tabControl2.SelectedIndex, not on cmbSearch. Every branch from 0 to 5 does
        /// the same thing: it selects rdoShamel and shows all radio buttons and value boxes, so
        /// changing the search column resets the operator to the LIKE mode. For an index outside
        /// 0–5 nothing changes.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
            if (tabControl2.SelectedIndex == 2)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
            if (tabControl2.SelectedIndex == 3)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
            if (tabControl2.SelectedIndex == 4)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
            if (tabControl2.SelectedIndex == 5)
            {
                rdoShamel.Checked = true;
                rdoShamel.Visible = true;
                rdoMosavi.Visible = true;
                rdoNaMosavi.Visible = true;
                rdoBozorgtar_Kochektar.Visible = true;
                txtShamel.Visible = true;
                txtMosavi.Visible = true;
                txtNaMosavi.Visible = true;
                txtBozorgtar.Visible = true;
                txtKochektar.Visible = true;
            }
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // Search_Sabt_Karkard reads cmbUser only when chkUser is checked, so the combo's
            // enabled state mirrors that check.
            if (chkUser.Checked == true)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Both date boxes feed one BETWEEN clause in Search_Sabt_Karkard, so they are enabled
            // and disabled together.
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        /// <summary>
        /// Sets button state from the default list rather than from the current search. It loads
        /// with the fixed filter "top(3000)@" into dtSabt_Karkard but does not bind the grid, then
        /// enables edit, delete, export and print only when that load returns rows. It overwrites
        /// the shared Where_Querey_In_Sabt_Karkard, so any filter built before it is replaced.
        /// </summary>
        private void CheckButton_Enabled_Tab_Sabt_Karkard()
        {
            try
            {
                // While This_Page_Load_First is set the method does nothing, so the buttons and
                // dtSabt_Karkard keep their current state.
                if (This_Page_Load_First)
                    return;

                Where_Querey_In_Sabt_Karkard = "top(3000)@";

                dtSabt_Karkard = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "List1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sabt_Karkard, "frmLists");
                if (dtSabt_Karkard.Rows.Count > 0)
                {

                    btnEdit_Sabt_Karkard.Enabled = true;
                    btnDel_Sabt_Karkard.Enabled = true;
                    btnExport_Excel_Sabt_Karkard.Enabled = true;
                    btnPrint_List_Sabt_Karkard.Enabled = true;
                }
                else
                {

                    btnEdit_Sabt_Karkard.Enabled = false;
                    btnDel_Sabt_Karkard.Enabled = false;
                    btnExport_Excel_Sabt_Karkard.Enabled = false;
                    btnPrint_List_Sabt_Karkard.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                    options: MessageBoxOptions.RightAlign);
            }
        }

        private void Search_Sabt_Karkard()
        {
            try
            {
                // Both strings start empty on every run. If the filter is still empty after all
                // sections below, the default list is loaded.
                Where_Querey_In_Sabt_Karkard = "";
                Report_Query_Persian_Conditions = "";
                #region روش و حوزه جستجو
                // Picks the column and opens the parenthesis, which the operator section below
                // closes. Index 0 filters N_Sabt_Karkard and index 1 filters Mh; any other index
                // adds no column prefix.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_Sabt_Karkard += "AND(N_Sabt_Karkard ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Sabt_Karkard += "AND(Mh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                #endregion

                #region روش جستجو
                // Each operator appends to the column prefix, and single quotes in the value are
                // doubled so the value stays one N'...' literal. Example: column 0, rdoShamel,
                // text ab'c gives "AND(N_Sabt_Karkard  LIKE N'%ab''c%')" and the caption
                // cmbSearch.Text + ":ab'c".
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Sabt_Karkard += " LIKE N" + "'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked && txtShamel.Text.Trim() == "")
                {
                    // A checked operator with an empty value drops the whole column condition,
                    // prefix included. The search then falls back to the user/date conditions, or
                    // to the default list if none apply.
                    Where_Querey_In_Sabt_Karkard = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Sabt_Karkard += "=N" + "'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Sabt_Karkard = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Sabt_Karkard += "!=N" + "'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Sabt_Karkard = "";
                    Report_Query_Persian_Conditions = "";
                }
                // The range mode needs both bounds. If either is empty, the else branch clears the
                // column condition as the other modes do. The bounds are compared as N'...' string
                // literals in a BETWEEN.
                if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    Where_Querey_In_Sabt_Karkard += " BETWEEN N" + "'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "'" + " AND " + "N" + "'" + txtKochektar.Text.Trim().Replace("'", "''") + "'" + ")";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked)
                {
                    Where_Querey_In_Sabt_Karkard = "";
                    Report_Query_Persian_Conditions = "";
                }
                #endregion

                #region سایر جستجوها
                // The user ID is parsed as int and formatted again, so a null or non-integer
                // SelectedValue throws and is handled by the catch at the end.
                if (chkUser.Checked == true)
                {
                    // Both branches emit the same SQL fragment. They differ only in the "  -  "
                    // separator added to the caption when an earlier condition exists.
                    if (Where_Querey_In_Sabt_Karkard == "")
                    {
                        Where_Querey_In_Sabt_Karkard = "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Sabt_Karkard != "")
                    {
                        Where_Querey_In_Sabt_Karkard += "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }

                }
                if (chkDate.Checked == true)
                {

                    if (Where_Querey_In_Sabt_Karkard == "")
                    {
                        // Dates go in as the trimmed text of the two boxes with quotes doubled and
                        // no date parsing; an empty box yields N''.
                        Where_Querey_In_Sabt_Karkard = "AND(Dt BETWEEN N" + "'" + txtDate1.Text.Trim().Replace("'", "''") + "'" + " AND " + "N" + "'" + txtDate2.Text.Trim().Replace("'", "''") + "'" + ")";
                        Report_Query_Persian_Conditions = "تاریخ ثبت کارکرد از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Sabt_Karkard != "")
                    {
                        Where_Querey_In_Sabt_Karkard += "AND(Dt BETWEEN N" + "'" + txtDate1.Text.Trim().Replace("'", "''") + "'" + " AND " + "N" + "'" + txtDate2.Text.Trim().Replace("'", "''") + "'" + ")";
                        Report_Query_Persian_Conditions += "  -  تاریخ ثبت کارکرد از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                #endregion

                #region اعمال جستجو
                // No condition survived, so the default "top(3000)@" filter is sent, the same
                // string CheckButton_Enabled_Tab_Sabt_Karkard uses. The count labels are set to 0
                // even when rows come back.
                if (Where_Querey_In_Sabt_Karkard == "")
                {
                    Where_Querey_In_Sabt_Karkard = "top(3000)@";
                    lblTotal_Search_Sabt_Karkard.Text = "0";
                    lblTotal_Mablagh_Search_Sabt_Karkard.Text = "0";
                    dtSabt_Karkard = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "List1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sabt_Karkard, "frmLists");
                    dgSabt_Karkard.DataSource = dtSabt_Karkard;
                }
                else
                {
                    // A built filter is sent with "@" in front, e.g. "@AND(Mh =N'5')", while the
                    // default filter ends with "@" instead.
                    Where_Querey_In_Sabt_Karkard = "@" + Where_Querey_In_Sabt_Karkard;

                    dtSabt_Karkard = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "List1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sabt_Karkard, "frmLists");
                    dgSabt_Karkard.DataSource = dtSabt_Karkard;
                    if (dtSabt_Karkard.Rows.Count > 0)
                    {
                        // The count label shows the row count only on the filtered path. The
                        // amount label is set to 0 here as on every other path.
                        lblTotal_Search_Sabt_Karkard.Text = dtSabt_Karkard.Rows.Count.ToString();
                        lblTotal_Mablagh_Search_Sabt_Karkard.Text = "0";
                    }
                }
                // Buttons follow whichever table was just loaded. An empty result also sets both
                // labels to 0.
                if (dtSabt_Karkard.Rows.Count > 0)
                {
                    btnEdit_Sabt_Karkard.Enabled = true;
                    btnDel_Sabt_Karkard.Enabled = true;
                    btnExport_Excel_Sabt_Karkard.Enabled = true;
                    btnPrint_List_Sabt_Karkard.Enabled = true;
                }
                else
                {
                    lblTotal_Search_Sabt_Karkard.Text = "0";
                    lblTotal_Mablagh_Search_Sabt_Karkard.Text = "0";
                    btnEdit_Sabt_Karkard.Enabled = false;
                    btnDel_Sabt_Karkard.Enabled = false;
                    btnExport_Excel_Sabt_Karkard.Enabled = false;
                    btnPrint_List_Sabt_Karkard.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // On any failure the filter and caption are cleared, and
                // CheckButton_Enabled_Tab_Sabt_Karkard reloads the default list, which is then
                // bound to the grid. While This_Page_Load_First is set that call does nothing, so
                // the grid gets whatever dtSabt_Karkard already held.
                Where_Querey_In_Sabt_Karkard = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Sabt_Karkard();
                dgSabt_Karkard.DataSource = dtSabt_Karkard;
                lblTotal_Search_Sabt_Karkard.Text = "0";
                lblTotal_Mablagh_Search_Sabt_Karkard.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                    options: MessageBoxOptions.RightAlign);
            }
        }
        private void dgSabt_Karkard_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores a click on the header row (RowIndex -1) and a click on an empty grid.
            if (dgSabt_Karkard.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (dgSabt_Karkard.Rows.Count > 0)
                {

                    #region بررسی حذف ماه جاری و یا عدم دسترسی
                    // Re-reads the row by ID within the current fiscal year, so a record removed
                    // elsewhere since the grid was loaded is reported instead of opened.
                    dtSearch = s1_class.select("select ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where " +
                           "ID_tbl_Sabt_Karkard=" + dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() +
                           " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".ثبت کارکرد توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                            options: MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    // Show is non-modal, so the refresh on the next line runs as soon as the form
                    // opens, not after it closes.
                    frmSabt_Karkard frm = new frmSabt_Karkard(Int64.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    btnRefresh_Sabt_Karkard_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                    options: MessageBoxOptions.RightAlign);
            }

        }
        private void dgSabt_Karkard_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for every formatted cell and writes a 1-based row number into column 0;
                // e.g. the third row shows 3. The number follows the row's position in the grid,
                // not its data.
                dgSabt_Karkard.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                    options: MessageBoxOptions.RightAlign);
            }
        }



        private void btnNew_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            // Passes 0 where the edit paths pass an existing ID_tbl_Sabt_Karkard. The tab is
            // refreshed right away because Show does not wait.
            frmSabt_Karkard frm = new frmSabt_Karkard(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            btnRefresh_Sabt_Karkard_Click(null, null);
        }

        /// <summary>
        /// Does the same existence check and opening as the double-click handler, but without the
        /// header-row guard. A missing CurrentRow throws and is reported by the catch.
        /// </summary>
        private void btnEdit_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgSabt_Karkard.Rows.Count > 0)
                {

                    #region بررسی حذف ماه جاری و یا عدم دسترسی
                    dtSearch = s1_class.select("select ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where " +
                           "ID_tbl_Sabt_Karkard=" + dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() +
                           " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".ثبت کارکرد توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                            options: MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    frmSabt_Karkard frm = new frmSabt_Karkard(Int64.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    btnRefresh_Sabt_Karkard_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation, defButton: MessageBoxDefaultButton.Button1,
                    options: MessageBoxOptions.RightAlign);
            }
        }
    }
}
