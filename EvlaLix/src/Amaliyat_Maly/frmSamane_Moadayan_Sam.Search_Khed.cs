/*
 * Searches the invoices of the current fiscal year and shows them in the dgKhed grid. Search_Khed
 * reads the form's search controls and builds two SQL WHERE fragments: one for invoice columns and
 * one for tbl_Samane_Khed columns. It also builds a Persian caption that describes the filter for
 * reports. Both fragments go to the Proc_tbl_Samane_Moadayan_Khed procedure, and the table that
 * comes back fills the grid, its settlement-type combo cells, the counters and the button states.
 * dgKhed_CellFormatting numbers the rows and formats the J_FF_KHed column while the grid draws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {

        /// <summary>
        /// Doubles every single quote so typed text stays inside the N'...' literals built below;
        /// for example, a'b becomes a''b. The text is otherwise returned unchanged.
        /// </summary>
        string Escape_Sql(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the filter fragments from the controls, runs the matching procedure list, and
        /// refreshes the grid, labels and buttons; any exception is shown in a message box rather
        /// than thrown.
        /// </summary>
        void Search_Khed()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                
                // All three strings are extended with + below, so they must start empty or the
                // previous search's conditions would pile up.
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Forosh_Khed = "";
                Where_Querey_In_tbl_Samane_Khed = "";
                
                //جستجوی نوع حساب طرف قرارداد فاکتور فروش
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        // Each case only opens "AND(column " with no operator and no closing
                        // parenthesis; the match-type block below appends them. Cases 3 to 5 write
                        // to the tbl_Samane_Khed fragment and the others write to the invoice
                        // fragment. An index outside 0 to 8 leaves both fragments empty.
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
               //---------------------------------------------------------

                //فیلتر شمول,مغایرت,تشابه
                if (rdoShamel.Checked)
                {
                    // Only the fragment the switch opened is non-empty, so only that one is
                    // completed. For example, case 2 with the text 12 yields " AND(N_FF_KHed LIKE
                    // N'%12%')".
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " LIKE N'%" + Escape_Sql(txtShamel.Text.Trim()) + "%')";

                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed +  " LIKE N'%" + Escape_Sql(txtShamel.Text.Trim()) + "%')";

                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + "=N'" + Escape_Sql(txtMosavi.Text.Trim()) + "')";
                    
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + "=N'" + Escape_Sql(txtMosavi.Text.Trim()) + "')"; 

                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked)
                {
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + "!=N'" + Escape_Sql(txtNaMosavi.Text.Trim()) + "')";
                    
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + "!=N'" + Escape_Sql(txtNaMosavi.Text.Trim()) + "')"; 

                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if(rdoBozorgtar_Kochektar.Checked)
                {
                    // Produces an inclusive range; for example, 100 and 200 give " BETWEEN N'100'
                    // AND N'200')". The caption uses the untrimmed text while the SQL uses the
                    // trimmed text.
                    if (Where_Querey_In_Forosh_Khed != "") Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " BETWEEN N'" + Escape_Sql(txtBozorgtar.Text.Trim()) + "' AND N'" + Escape_Sql(txtKochektar.Text.Trim()) + "')";
                    
                    if (Where_Querey_In_tbl_Samane_Khed != "") Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " BETWEEN N'" + Escape_Sql(txtBozorgtar.Text.Trim()) + "' AND N'" + Escape_Sql(txtKochektar.Text.Trim()) + "')"; 

                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: "+ txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                //------------------------------------------------------------

                //کاربر
                if (chkUser.Checked)
                {
                    // Parsing the selected value as an int keeps only a number in the SQL. A null
                    // or non-numeric SelectedValue throws here and is handled by the catch block.
                    Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                }
                //-------------------

                //تاریخ فاکتور
                if (chkDate.Checked)
                {
                                       

                    // The date range always goes on the invoice fragment, whatever field was
                    // chosen in cmbSearch, and both ends are quoted as string literals.
                    Where_Querey_In_Forosh_Khed = Where_Querey_In_Forosh_Khed + " AND(Dt_FF_KHed BETWEEN N'" + Escape_Sql(txtDate1.Text.Trim()) + "' AND N'" + Escape_Sql(txtDate2.Text.Trim()) + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                }
                //-----------------

                //جستجوی فاکتور ارسال,ارسال نشده,اصلاح شده و ابطال شده
                if(rdoNot_Send.Checked)
                {
                    
                    // The state is appended to the text built so far, so the report caption keeps
                    // the field name, the entered value, user and date conditions.
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال نشده";
                }
                else if(rdoSend.Checked)
                {
                    
                    // Sent invoices are those with State_Sorathesab 0 to 3; edited invoices are 4
                    // and cancelled invoices are 5. The not-sent choice adds no SQL, because its
                    // procedure call below receives only the invoice fragment.
                    Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " AND(State_Sorathesab=0 OR State_Sorathesab=1 OR State_Sorathesab=2 OR State_Sorathesab=3)";
                    
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ارسال شده";
                }
                else if(rdoEdit.Checked)
                {
                    
                    Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " AND(State_Sorathesab=4)";
                    
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای اصلاح شده";
                }
                else if(rdoDown.Checked)
                {
                    
                    Where_Querey_In_tbl_Samane_Khed = Where_Querey_In_tbl_Samane_Khed + " AND(State_Sorathesab=5)";
                   
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " : فاکتورهای ابطال شده";
                }
                //----------------------------------------

                //جستجوی فاکتور ارسال نشده و سایر فاکتورها
                if (rdoNot_Send.Checked)
                {
                    // List_F_NotSend gets only the invoice fragment, so any tbl_Samane_Khed
                    // condition (cases 3 to 5) has no effect on this path.
                    dtFactor_Forosh_Khed = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "List_F_NotSend", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh_Khed, "frmSamane_Moadayan_Sam");
                }

                // If none of the four state buttons is checked, neither call runs and
                // dtFactor_Forosh_Khed keeps the table from the previous search.
                if (rdoSend.Checked || rdoEdit.Checked || rdoDown.Checked)
                {                    
                    // Both fragments travel in one argument joined by "@", for example "
                    // AND(N_FF_KHed=N'12')@ AND(State_Sorathesab=4)".
                    dtFactor_Forosh_Khed = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "List_F_Send", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh_Khed + "@" + Where_Querey_In_tbl_Samane_Khed, "frmSamane_Moadayan_Sam");
                }
                //--------------------------

                //نمایش در جدول
                dgKhed.DataSource = dtFactor_Forosh_Khed;
                //----------------

                //اضافه کردن ایتم به ستون نوع تسویه
                string[] aTypeTasviye = { "نقدی", "نسیه", "نقدی/نسیه" }; 
                
                // The loop reads table row i for grid row i, so it relies on the grid rows being
                // in the same order as the bound table rows.
                i = 0;

                while(i < dgKhed.Rows.Count)
                {
                    // Column 9 is cast to a combo cell; its list has to be set before a value from
                    // that list is assigned.
                    var cell = dgKhed.Rows[i].Cells[9] as DataGridViewComboBoxCell;

                    cell.DataSource = aTypeTasviye;

                    // An empty code shows the first label. Codes 1, 2 and 3 map to array indexes
                    // 0, 1 and 2. Any other number leaves the cell value unchanged, and
                    // non-numeric text throws on int.Parse.
                    if (dtFactor_Forosh_Khed.Rows[i]["Type_Tasviye"].ToString() == "")
                    {
                        dgKhed["Type_Tasviye1_Khed", i].Value = aTypeTasviye[0];
                    }
                    else
                    { switch (int.Parse(dtFactor_Forosh_Khed.Rows[i]["Type_Tasviye"].ToString())) 
                      { 
                          case 1:
                              {
                                  dgKhed["Type_Tasviye1_Khed", i].Value = aTypeTasviye[0];
                                  break;
                              }
                          case 2:
                              {
                                  dgKhed["Type_Tasviye1_Khed", i].Value = aTypeTasviye[1];
                                  break;
                              }
                          case 3:
                              {
                                  dgKhed["Type_Tasviye1_Khed", i].Value = aTypeTasviye[2];
                                  break;
                              }
                      }
                    }


                  i++;
                }
                //------------------------------

                //تعداد فاکتور فروش موجود در بازنت
                if (dtFactor_Forosh_Khed.Rows.Count > 0)
                {
                    // Export, send and Estelam buttons are enabled only when the search returned
                    // rows.
                    btnExport_Excel_Forosh_Khed.Enabled = true;
                    btnSend_Khed.Enabled = true;
                    btnEstelam_Khed.Enabled = true;
                    lblTotal_Search_Forosh_Khed.Text = dtFactor_Forosh_Khed.Rows.Count.ToString();
                    // The search total amount is read from the first row of the returned table.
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
                //------------------

                //تعداد فاکتور و مبلغ کل فاکتور در یک سال مالی
                dtSearch = Forosh_class.select("select count(ID_tbl_FF_KHed) as Count_Factor,sum(J_FF_KHed) as jam from tbl_FF_KHed \r\n" +
                                                    "where tbl_FF_KHed.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Count and sum come back as one row; with no invoices, the sum is null and the
                // label gets an empty string.
                lblTotal_Forosh_Khed.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                lblMablagh_Forosh_Khed.Text = dtSearch.Rows[0]["jam"].ToString();
                //----------------------------
                //فعال نبودن دکمه اکسل در صورت نداشتن دسترسی
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                // This check runs after the buttons were enabled above, so a missing permission
                // row disables export even when results exist.
                if (dr == null)
                    btnExport_Excel_Forosh_Khed.Enabled = false;
                //---------------------------------------------
                this.Cursor = System.Windows.Forms.Cursors.Default;

               
            }
            catch (Exception ss)
            {
                // Resets the cursor and counters so a failed search does not leave the wait cursor
                // or stale totals on screen. The tbl_Samane_Khed fragment is not cleared here, but
                // Search_Khed clears it at the start of the next call.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                Where_Querey_In_Forosh_Khed = "";
                Report_Query_Persian_Conditions = "";
                lblTotal_Search_Forosh_Khed.Text = "0";
                lblTotal_Mablagh_Search_Forosh_Khed.Text = "0";

               MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

             
        }

        #region DataGridView Events
        private void dgKhed_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the one-based row number into column 0 every time any cell in the row is
                // formatted, so the numbering follows the grid's current sort order.
                dgKhed.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Finds the J_FF_KHed column index through the current row and compares it with
                // the column being formatted.
                if (e.ColumnIndex == dgKhed["J_FF_KHed", e.RowIndex].ColumnIndex)
                {
                    // Formats amounts with thousands separators and no decimals; for example,
                    // 1234567.8 is shown as 1,234,568. Text that is not a number makes
                    // double.Parse throw, and a message box is shown.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ss)
            {
                MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
