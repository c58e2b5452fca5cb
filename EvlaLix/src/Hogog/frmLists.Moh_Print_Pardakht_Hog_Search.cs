/*
 * Lists and filters the records of the Pardakht_Hog tab, and runs a list query for the Moh tab.
 * Search_Pardakht_Hog builds a condition string from the search column, one comparison radio
 * button with its text box, and optional user and date filters. It also builds a readable
 * description of the same filters, keeps both in form fields, and sends the condition with the
 * current fiscal year ID to Proc_tbl_Pardakht_Hog through Factors. The returned table fills the
 * grid and the count and amount labels, and decides which tab buttons are enabled. Edit and
 * double-click first check that the selected record still exists in the current fiscal year, then
 * open frmPardakht_Hog and refresh the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        #region توابع ماژول ها

        #region    ###--------------- تابع چاپ لیست پرسنل ----------------------------
        /// <summary>
        /// Runs the List1 query of Proc_tbl_Moh_Hog for the current fiscal year, using the
        /// condition last stored in Where_Querey_In_Moh. Any error is shown in a message box and
        /// not rethrown.
        /// </summary>
        private void btnPrint_List_Moh_Click(object sender, EventArgs e)
        {
            try
            {
                String Querey_Group_By = "";
                // Both an empty condition and the unfiltered default "top(3000)@" become a bare
                // "@", so the procedure gets no row limit. Any real filter, such as "@AND(...)",
                // is passed on unchanged.
                if (Where_Querey_In_Moh == "" || Where_Querey_In_Moh == "top(3000)@")
                    Querey_Group_By = "@";
                else
                    Querey_Group_By = Where_Querey_In_Moh;


                // The result goes into the shared dtSearch field, the same table the edit and
                // double-click checks overwrite.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "List1", 0
                        , ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Querey_Group_By, "frmLists");

                if (dtSearch.Rows.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion 
        #endregion =========================================================================================================

        #region  ======================تب پرداخت حقوق ====================================
        /// <summary>
        /// Reloads the unfiltered list into dtPardakht_Hog and sets the tab buttons from it. It
        /// does not rebind the grid, so a caller that wants the grid to show this reload must set
        /// DataSource afterwards, as the search error handler does.
        /// </summary>
        private void CheckButton_Enabled_Tab_Pardakht_Hog()
        {
            try
            {
                // While the form is still on its first load, nothing is queried and the button
                // states stay as they are.
                if (This_Page_Load_First) return;

                // The stored condition is reset to the default, so later code that reads the field
                // sees the unfiltered list.
                Where_Querey_In_Pardakht_Hog = "top(3000)@";


                dtPardakht_Hog = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "List1", 0
                        , ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Pardakht_Hog, "frmLists");


                // Edit, delete, both Excel exports and print all need at least one row. All five
                // buttons are switched together.
                if (dtPardakht_Hog.Rows.Count > 0)
                {
                    this.btnEdit_Pardakht_Hog.Enabled = true;
                    this.btnDel_Pardakht_Hog.Enabled = true;
                    this.btnExport_Excel_Pardakht_Hog.Enabled = true;
                    this.btnPrint_List_Pardakht_Hog.Enabled = true;
                    btnExport_Excel_Riz_Pardakht_Hog.Enabled = true;
                }
                else
                {
                    this.btnEdit_Pardakht_Hog.Enabled = false;
                    this.btnDel_Pardakht_Hog.Enabled = false;
                    this.btnExport_Excel_Pardakht_Hog.Enabled = false;
                    this.btnPrint_List_Pardakht_Hog.Enabled = false;
                    btnExport_Excel_Riz_Pardakht_Hog.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //--------------- متن امن برای درج در شرط جستجو
        private static string Sql_Text(string value)
        {
            // Trims the text and doubles each single quote so it can sit inside an N'...' literal.
            // For example, " O'Ra " becomes "O''Ra". A null value throws here.
            return value.Trim().Replace("'", "''");
        }
        //--------------- تابع جستجوی پرداخت حقوق
        private void Search_Pardakht_Hog()
        {
            try
            {
                // Both fields are cleared first, so each search starts fresh instead of adding to
                // the previous condition.
                Where_Querey_In_Pardakht_Hog = "";
                Report_Query_Persian_Conditions = "";



                // The selected column opens a clause such as "AND(N_PA1 ", and the comparison
                // branch below closes it. Any index other than 0 or 1 leaves the clause empty.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_Pardakht_Hog += "AND(N_Pardakht_Hog ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Pardakht_Hog += "AND(N_PA1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }


                // Contains match. With index 1 and text "ab", the condition becomes "AND(N_PA1
                // LIKE N'%ab%')", and the description becomes the combo text plus ":ab".
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + " LIKE N'%" + Sql_Text(txtShamel.Text) + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked == true && txtShamel.Text.Trim() == "")
                {

                    Where_Querey_In_Pardakht_Hog = "";
                    Report_Query_Persian_Conditions = "";
                }

                // Equality match, giving for example "AND(N_Pardakht_Hog =N'5')".
                if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + "=N'" + Sql_Text(txtMosavi.Text) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() == "")
                {

                    Where_Querey_In_Pardakht_Hog = "";
                    Report_Query_Persian_Conditions = "";
                }


                // Not-equal match, built the same way with "!=".
                if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + "!=N'" + Sql_Text(txtNaMosavi.Text) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() == "")
                {

                    Where_Querey_In_Pardakht_Hog = "";
                    Report_Query_Persian_Conditions = "";
                }

                // The range needs both boxes filled. The condition is cleared when either is
                // empty.
                if (rdoBozorgtar_Kochektar.Checked == true && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // Compares the values as Unicode strings with BETWEEN. The first box is the
                    // lower bound and the second the upper bound.
                    Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + " BETWEEN N'" + Sql_Text(txtBozorgtar.Text) + "' AND N'" + Sql_Text(txtKochektar.Text) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked == true && (txtBozorgtar.Text.Trim() == "" || txtKochektar.Text.Trim() == ""))
                {

                    Where_Querey_In_Pardakht_Hog = "";
                    Report_Query_Persian_Conditions = "";
                }

                // The selected user ID is parsed as an int and written back, so only digits reach
                // the SQL text. A non-numeric or null SelectedValue throws and ends in the catch
                // below.
                if (chkUser.Checked == true)
                {

                    // On an empty condition the clause starts the string. Otherwise it is
                    // appended, and the description gets a "  -  " separator.
                    if (Where_Querey_In_Pardakht_Hog == "")
                    {
                        Where_Querey_In_Pardakht_Hog = "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Pardakht_Hog != "")
                    {
                        Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // Adds an inclusive date range from the two date boxes, combined the same way as
                // the user filter.
                if (chkDate.Checked == true)
                {

                    if (Where_Querey_In_Pardakht_Hog == "")
                    {
                        Where_Querey_In_Pardakht_Hog = "AND(Dt BETWEEN N'" + Sql_Text(txtDate1.Text) + "' AND N'" + Sql_Text(txtDate2.Text) + "')";
                        Report_Query_Persian_Conditions = "تاریخ محاسبه حقوق از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Pardakht_Hog != "")
                    {
                        Where_Querey_In_Pardakht_Hog = Where_Querey_In_Pardakht_Hog + "AND(Dt BETWEEN N'" + Sql_Text(txtDate1.Text) + "' AND N'" + Sql_Text(txtDate2.Text) + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ محاسبه حقوق از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }



                // With no filter, the default "top(3000)@" is sent. The count and amount labels
                // stay at "0" even when rows come back, because only filtered searches report
                // totals.
                if (Where_Querey_In_Pardakht_Hog == "")
                {
                    Where_Querey_In_Pardakht_Hog = "top(3000)@";
                    this.lblTotal_Search_Pardakht_Hog.Text = "0";
                    this.lblTotal_Mablagh_Search_Pardakht_Hog.Text = "0";
                    dtPardakht_Hog = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "List1", 0
                        , ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Pardakht_Hog, "frmLists");

                }
                else
                {
                    // Filters are sent after a leading "@". For example, "AND(ID_tbl_Users=4)" is
                    // sent as "@AND(ID_tbl_Users=4)".
                    Where_Querey_In_Pardakht_Hog = "@" + Where_Querey_In_Pardakht_Hog;
                    dtPardakht_Hog = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "List1", 0
                        , ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Pardakht_Hog, "frmLists");
                    // The count is the number of rows returned. The amount is the sum of Mbg, with
                    // a null counted as 0. For example, 1500, null and 2500 give 4000.
                    this.lblTotal_Search_Pardakht_Hog.Text = dtPardakht_Hog.Rows.Count.ToString();
                    // The total amount is the sum of the Mbg column of the returned rows.
                    if (dtPardakht_Hog.Rows.Count > 0)
                        this.lblTotal_Mablagh_Search_Pardakht_Hog.Text = dtPardakht_Hog.Rows.Cast<System.Data.DataRow>().Sum(r => r["Mbg"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Mbg"])).ToString();
                }


                // The grid shows whatever the last query returned, filtered or default.
                dgPardakht_Hog.DataSource = dtPardakht_Hog;


                if (dtPardakht_Hog.Rows.Count > 0)
                {
                    this.btnEdit_Pardakht_Hog.Enabled = true;
                    this.btnDel_Pardakht_Hog.Enabled = true;
                    this.btnExport_Excel_Pardakht_Hog.Enabled = true;
                    this.btnPrint_List_Pardakht_Hog.Enabled = true;
                    btnExport_Excel_Riz_Pardakht_Hog.Enabled = true;
                }
                else
                {
                    // Zero rows also clears the labels, covering the filtered case where the
                    // amount label was not set above.
                    this.lblTotal_Search_Pardakht_Hog.Text = "0";
                    this.lblTotal_Mablagh_Search_Pardakht_Hog.Text = "0";

                    this.btnEdit_Pardakht_Hog.Enabled = false;
                    this.btnDel_Pardakht_Hog.Enabled = false;
                    this.btnExport_Excel_Pardakht_Hog.Enabled = false;
                    this.btnPrint_List_Pardakht_Hog.Enabled = false;
                    btnExport_Excel_Riz_Pardakht_Hog.Enabled = false;

                }
            }


            catch (Exception ex)
            {
                // On any error the fields are reset and the default list is reloaded before the
                // grid is rebound. This order makes the grid show the reloaded table rather than a
                // partial result.
                Where_Querey_In_Pardakht_Hog = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Pardakht_Hog();
                this.dgPardakht_Hog.DataSource = dtPardakht_Hog;
                this.lblTotal_Search_Pardakht_Hog.Text = "0";
                this.lblTotal_Mablagh_Search_Pardakht_Hog.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //--------------- بازی پرداخت حقوق
        private void dgPardakht_Hog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1, so it is ignored.
            if (dgPardakht_Hog.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dgPardakht_Hog.Rows.Count > 0)
                    {


                        // The ID is read from the current row, and the lookup is limited to the
                        // current fiscal year. A row removed elsewhere, or one from another year,
                        // returns no rows.
                        dtSearch = s1_class.select("select ID_tbl_Pardakht_Hog,Mh from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog="
                            + dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // Shows the deleted-record message and stops, so no form opens for a
                        // record that no longer exists.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The editor gets the record ID as a long and is owned by the main form.
                        // Show returns at once, so the refresh below runs right after the editor
                        // opens.
                        frmPardakht_Hog Frm = new frmPardakht_Hog(long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString()));
                        Frm.Owner = Open_Forms.main_frm;
                        Frm.Show();
                        btnRefresh_Pardakht_Hog_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }
        //--------------------------- تابع قالب بندی گرید پرداخت حقوق
        private void dgPardakht_Hog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 holds a 1-based row number, rewritten whenever a cell of that row is
            // formatted. The third row, for example, shows 3.
            dgPardakht_Hog.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // Only cells of the Mbg_dgPardakht_Hog column are reformatted.
            if (e.ColumnIndex == dgPardakht_Hog["Mbg_dgPardakht_Hog", e.RowIndex].ColumnIndex)
            {
                // Shows the amount with thousands separators and no decimals. For example,
                // 1234567.6 is displayed as "1,234,568". Empty or null values are left as they
                // are.
                if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");

            }
        }
        //------------------- دکمه های پرداخت حقوق
        private void btnNew_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            // Opens the editor with 0 instead of an existing record ID, then refreshes the list.
            frmPardakht_Hog Frm = new frmPardakht_Hog(0);
            Frm.Owner = Open_Forms.main_frm;
            Frm.Show();
            btnRefresh_Pardakht_Hog_Click(null, null);
        }
        private void btnEdit_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no current row to read, so the handler returns early.
            if (dgPardakht_Hog.Rows.Count <= 0) return;
            try
            {
                if (dgPardakht_Hog.Rows.Count > 0)
                {


                    // Same existence check as the double-click handler. It reads the ID from the
                    // current row and limits the lookup to the current fiscal year.
                    dtSearch = s1_class.select("select ID_tbl_Pardakht_Hog,Mh from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog="
                        + dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Opens the editor without waiting for it to close, then refreshes the list.
                    frmPardakht_Hog Frm = new frmPardakht_Hog(long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString()));
                    Frm.Owner = Open_Forms.main_frm;
                    Frm.Show();
                    btnRefresh_Pardakht_Hog_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
