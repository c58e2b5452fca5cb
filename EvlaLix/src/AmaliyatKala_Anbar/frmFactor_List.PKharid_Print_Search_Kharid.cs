/*
 * Prints P_Kh records from the dgPKharid grid, refreshes and prints the P_Kh list, renumbers the
 * P_Kh records of a fiscal year, and builds filtered searches over F_Kh records for dgKharid.
 * Every database call is scoped to GlobalVars.Global_ID_tbl_SalMaly. The methods share form
 * fields: dtSearch is overwritten by almost every call, and the Where_Querey_In_* strings and
 * Report_Query_Persian_Conditions carry the current filter and its readable text from a search to
 * a later list print. Filters are passed as strings of the form "prefix@conditions", where the
 * prefix may be a top(300) row limit and the conditions are ANDed clauses.
 */
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Reports;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        #region Print_Factor

        /// <summary>
        /// Prints the grid's current P_Kh record with the layout chosen by indexx (1 to 9). It
        /// first builds optional balance lines for the record's counterparty, then loads the print
        /// rows through Print_PF. Each of layouts 1 to 7 marks the record as printed once its
        /// report dialog closes. The menu can also pass 10, which matches no branch, so the data is
        /// loaded but nothing is shown.
        /// </summary>
        void Print_Pkh(int indexx)
        {
            try
            {
                // Both guards read CurrentRow, so an empty grid or a row without a positive
                // ID_tbl_P_Kh prints nothing.
                if (dgPKharid.Rows.Count > 0)
                {
                    if (long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // Mande_Customer holds the overall-balance line and Mande_Customer1 the
                        // earlier-balance line; each stays empty when its setting is off or its
                        // query returns no rows.
                        string Mande_Customer = "", Mande_Customer1 = "";
                        // The setting is stored as text, so Convert.ToBoolean needs "True" or
                        // "False"; any other value throws and ends in the catch message.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // ALL_Mnd1 takes the counterparty id from the current row and returns
                            // its balance in Mnd, with Type_Mnd placed beside it on the printed
                            // line.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(dgPKharid["ID_tbl_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "Factor_Zayeat_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // "#,0" rounds to whole units with group separators, so 1234567.6
                                // becomes "1,234,568".
                                Mande_Customer = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Mande_Customer = ("مانده کلی طرفحساب :" + Mande_Customer) + "   " + dtSearch.Rows[0]["Type_Mnd"];
                            }
                        }

                        // For the earlier balance, the filter goes in as text and the id argument
                        // is 0, unlike the ALL_Mnd1 call above.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // The filter has two parts joined by "@". Both limit tbl_S2 rows to
                            // this counterparty up to the record's date. The second part also
                            // keeps only rows created by this tbl_P_Kh record.
                            Mande_Customer1 = "AND(Date_S1<=N'" + dgPKharid["Dte_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dgPKharid["ID_tbl_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value.ToString() + ")";
                            Mande_Customer1 += "@AND(Date_S1<=N'" + dgPKharid["Dte_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dgPKharid["ID_tbl_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value.ToString() + ")" +
                                                   "AND(tbl_S2.Created_By_Tb_N_S2='tbl_P_Kh')AND(tbl_S2.Created_By_Tb_I_S2=" + dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, Mande_Customer1, "Factor_Zayeat_List");

                            // The variable changes from filter text to display text here, so it
                            // must be cleared before the result is read; otherwise an empty result
                            // would print the raw filter.
                            Mande_Customer1 = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                Mande_Customer1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Mande_Customer1 = ("مانده از قبل طرفحساب :" + Mande_Customer1) + "   " + dtSearch.Rows[0]["Type_Mnd"];
                            }
                        }

                        // The two lines are always joined with "@", even when empty. With both
                        // settings off the report receives just "@", and with only the overall
                        // balance it receives "<overall line>@".
                        Mande_Customer = Mande_Customer + "@" + Mande_Customer1;
                        // The print rows for the selected record replace dtSearch here, so the
                        // balance results above are no longer available after this call.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Print_PF", (long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString())),
                                                                                                            GlobalVars.Global_ID_tbl_SalMaly, "", "frmPish_Factor_Kharid");
                        // Layouts 1 to 3 also pass the total J_P_Kh written out in words. They
                        // read Rows[0] without checking the row count, so an empty result throws
                        // and reaches the catch.
                        if (indexx == 1)
                        {
                            // textBox1 serves only as a scratch holder for the total text: it
                            // receives the raw number, then the words from num2str, then the
                            // currency word.
                            textBox1.Text = dtSearch.Rows[0]["J_P_Kh"].ToString();
                            // Trim and Double.Parse turn the text into a number, and its default
                            // ToString is what num2str receives; a non-numeric J_P_Kh throws here.
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید", Mande_Customer, textBox1.Text, "Pish_Factor_Kharid_A4").ShowDialog();
                            // ShowDialog blocks, so the printed flag and ID are set only after the
                            // report window closes. Update_IS_Printed_Factor then writes them for
                            // the current grid row, whatever the user did in the viewer.
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            textBox1.Text = dtSearch.Rows[0]["J_P_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید", Mande_Customer, textBox1.Text, "Pish_Factor_Kharid_A4_1").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            textBox1.Text = dtSearch.Rows[0]["J_P_Kh"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید", Mande_Customer, textBox1.Text, "Pish_Factor_Kharid_A5").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            // Layouts 4 to 7 pass an empty string where layouts 1 to 3 pass the
                            // total in words; they still receive the balance text and still mark
                            // the record as printed.
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید", Mande_Customer, "", "Pish_Factor_Kharid_A5_1").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید", Mande_Customer, "", "Pish_Factor_Kharid_A5_Amody").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 6)
                        {
                            // Layouts 6 and 7 use the *_Arz report definitions and their own
                            // caption; otherwise they follow the same steps as 4 and 5.
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید ارزی", Mande_Customer, "", "Pish_Factor_Kharid_A4_Arz").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 7)
                        {
                            new frmReport_Factor(dtSearch, "چاپ پیش فاکتور خرید ارزی", Mande_Customer, "", "Pish_Factor_Kharid_A5_Arz").ShowDialog();
                            Pish_Factor_Kharid._IS_PR = "چاپ شده";
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                            Pish_Factor_Kharid.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 8)
                        {
                            // Layouts 8 and 9 print quantity reports only when rows exist. They
                            // pass no balance or words text and leave the printed flag unchanged.
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ تعدادی رسید انبار A5", "", "", "Pish_Factor_Kharid_Tedad_A5").ShowDialog();
                        }
                        else if (indexx == 9)
                        {
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "چاپ تعدادی رسید انبار A4", "", "", "Pish_Factor_Kharid_Tedad_A4").ShowDialog();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above, including a parse error or an empty result, is reported only
                // as its message, and whatever state has already been written stays as it is.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning,
                                       MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Event_Control

        /// <summary>
        /// Each print menu item passes its own layout number to Print_Pkh; item 10 passes 10, for
        /// which Print_Pkh shows no report.
        /// </summary>
        private void p_mnuPrint_Pkh1_Click(object sender, EventArgs e)
        {
            Print_Pkh(1);
        }

        private void p_mnuPrint_Pkh2_Click(object sender, EventArgs e)
        {
            Print_Pkh(2);
        }

        private void p_mnuPrint_Pkh3_Click(object sender, EventArgs e)
        {
            Print_Pkh(3);
        }

        private void p_mnuPrint_Pkh4_Click(object sender, EventArgs e)
        {
            Print_Pkh(4);
        }

        private void p_mnuPrint_Pkh5_Click(object sender, EventArgs e)
        {
            Print_Pkh(5);
        }

        private void p_mnuPrint_Pkh6_Click(object sender, EventArgs e)
        {
            Print_Pkh(6);
        }

        private void p_mnuPrint_Pkh7_Click(object sender, EventArgs e)
        {
            Print_Pkh(7);
        }

        private void p_mnuPrint_Pkh8_Click(object sender, EventArgs e)
        {
            Print_Pkh(8);
        }

        private void p_mnuPrint_Pkh9_Click(object sender, EventArgs e)
        {
            Print_Pkh(9);
        }

        private void p_mnuPrint_Pkh10_Click(object sender, EventArgs e)
        {
            Print_Pkh(10);
        }

        /// <summary>
        /// Resets the P_Kh tab to its unfiltered state. It rebinds the grid to dtFactor_PKharid,
        /// clears the readable filter text, and reloads the fiscal-year count and sum.
        /// </summary>
        private void btnRefresh_PKharid_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_PKharid();
            dgPKharid.DataSource = dtFactor_PKharid;
            Report_Query_Persian_Conditions = "";

            // iif makes the sum 0 when the year has no P_Kh rows (SUM over no rows gives NULL), so
            // the Double.Parse below always receives a number.
            dtSearch = Pish_Factor_Kharid.select("select count(ID_tbl_P_Kh) as Count_Factor,iif(sum(J_P_Kh) is null ,0,sum(J_P_Kh)) as jam from tbl_P_Kh \r\n                                                   where tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_PKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();

            // A refresh leaves no active search, so the search count and search total both return
            // to zero.
            lblTotal_Search_PKharid.Text = "0";
            lblTotal_Mablagh_Search_PKharid.Text = "0";
            // "N0" formats the sum with separators and no decimals, so 2500000 becomes "2,500,000"
            // under a culture that uses commas.
            lblMablagh_PKharid.Text = (Double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0"));
        }

        private void btnExport_Excel_Riz_PKharid_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the P_Kh list using the current P_Kh filter. It passes the total label and the
        /// readable filter text to the report.
        /// </summary>
        private void btnPrint_List_PKharid_Click(object sender, EventArgs e)
        {
            try
            {
                string Wr = "";
                // An empty filter or the default "top(300)@" is replaced with "@", meaning no row
                // limit and no condition, so the printed list covers the whole fiscal year instead
                // of the 300 rows the default view loads.
                if (Where_Querey_In_PKharid == "" || Where_Querey_In_PKharid == "top(300)@")
                    Wr = "@";
                else
                    Wr = Where_Querey_In_PKharid;

                // List_PF receives the filter text as its string argument; the id argument is
                // unused here and passed as 0.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_PF", 0, GlobalVars.Global_ID_tbl_SalMaly, Wr, "frmFactor_List");
                if (dtSearch.Rows.Count > 0)
                {
                    // The report opens only when rows were returned; otherwise the click does
                    // nothing visible.
                    new frmReport_Factor(dtSearch, "چاپ لیست پیش فاکتور های خرید",
                         lblMablagh_PKharid.Text.Trim().ToString(), Report_Query_Persian_Conditions,
                           "Pish_Factor_Kharid_List").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning,
                                       MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// After a confirmation, renumbers every P_Kh record of the fiscal year and the F_Kh record
        /// linked to it with one shared sequence, in date order. It then refreshes the tab.
        /// </summary>
        private void btnReconting_PKharid_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "شماره گذاری مجدد پیش فاکتورهای خرید صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                // Renumbering runs only when the message box returns DialogResult.No; any other
                // result just resets the cursor.
                if (result == DialogResult.No)
                {
                    Cursor = Cursors.WaitCursor;

                    //شماره گذاری اسناد

                    dtSearch = s1_class.select("select ID_tbl_P_Kh,ID_tbl_F_Kh from tbl_P_Kh where tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by Dte_P_Kh asc");
                    // Numbering starts at 1 and follows ascending Dte_P_Kh, so three records dated
                    // in order get 1, 2 and 3. Records that share a date come back in an order the
                    // query does not fix, so their relative numbers may differ between runs.
                    long i = 1;
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // Each record is written on its own call, with no surrounding transaction
                        // in this method; if a call fails, earlier rows keep their new numbers and
                        // the rest keep their old ones.
                        Pish_Factor_Kharid._N_P_Kh = i;
                        Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dtSearch.Rows[j]["ID_tbl_P_Kh"].ToString());
                        Pish_Factor_Kharid.Update_Number();

                        //شماره گذاری فاکتورها
                        Pish_Factor_Kharid._N_F_Kh = i;
                        // The linked F_Kh record gets the same number as its P_Kh record. An empty
                        // ID_tbl_F_Kh makes long.Parse throw, which stops the loop partway
                        // through.
                        Pish_Factor_Kharid._ID_tbl_F_Kh = long.Parse(dtSearch.Rows[j]["ID_tbl_F_Kh"].ToString());
                        Pish_Factor_Kharid.Update_N_F_Kh();

                        i++;
                    }
                    // The refresh reloads the grid and totals so the new numbers become visible.
                    btnRefresh_PKharid_Click(null, null);
                }
                // The cursor is reset on both the confirmed and declined paths, and again in the
                // catch, so a wait cursor never stays on screen.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning,
                                      MessageBoxDefaultButton.Button1,
                                      MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Form_Factor_Kharid
        /// <summary>
        /// Loads the default F_Kh list and enables or disables the F_Kh action buttons depending on
        /// whether it returned rows. It does nothing while This_Page_Load_First is set.
        /// </summary>
        void CheckButton_Enabled_Tab_Kharid()
        {
            try
            {
                if (!This_Page_Load_First)
                {
                    // The default view is at most 300 non-suspended F_Kh records; the part before
                    // "@" is the row limit and the part after it is the condition.
                    Where_Querey_In_Kharid = "top(300)@AND(Is_Suspend_F_Kh='False')";
                    dtFactor_Kharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Kharid, "frmFactor_List");
                    // This set of buttons includes btnView_Sanad_Kharid, which Search_Kharid does
                    // not touch.
                    if (dtFactor_Kharid.Rows.Count > 0)
                    {
                        btnEdit_Kharid.Enabled = true;
                        btnDel_Kharid.Enabled = true;
                        btnView_Sanad_Kharid.Enabled = true;
                        btnExport_Excel_Kharid.Enabled = true;
                        btnExport_Excel_Riz_Kharid.Enabled = true;
                        btnPrint_List_Kharid.Enabled = true;
                    }
                    else
                    {
                        btnEdit_Kharid.Enabled = false;
                        btnDel_Kharid.Enabled = false;
                        btnView_Sanad_Kharid.Enabled = false;
                        btnExport_Excel_Kharid.Enabled = false;
                        btnExport_Excel_Riz_Kharid.Enabled = false;
                        btnPrint_List_Kharid.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning,
                                           MessageBoxDefaultButton.Button1,
                                           MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds an F_Kh filter from the search controls, runs List_F, binds dgKharid, and updates
        /// the search labels and buttons. Its final step applies user permissions, which can only
        /// switch buttons off. A clause for cases 0 to 11 has three pieces: an opening "AND(field "
        /// from the switch, the operator and closing parenthesis from the radio buttons, and then
        /// optional user and date clauses.
        /// </summary>
        void Search_Kharid()
        {
            try
            {
                #region Where_Query

                // Both strings start empty, so an unrecognised cmbSearch index adds no field
                // clause.
                Where_Querey_In_Kharid = "";
                Report_Query_Persian_Conditions = "";
                switch (cmbSearch.SelectedIndex)
                {
                    // Cases 0 to 11 only open the clause; it stays unclosed until an operator
                    // branch below appends the value and ")".
                    case 0:
                        Where_Querey_In_Kharid += "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Kharid += "AND(N_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Kharid += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_Kharid += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_Kharid += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_Kharid += "AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_Kharid += "AND(tbl_F_Kh.ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_Kharid += "AND(J_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_Kharid += "AND(Name_Arz ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_Kharid += "AND(Desc_F_Kh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 10:
                        Where_Querey_In_Kharid += "AND(ID_tbl_PA ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 11:
                        Where_Querey_In_Kharid += "AND(ID_tbl_G1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    // Cases 12 and 13 replace the whole string with a finished true/false clause
                    // chosen by rdo1 or rdo2; if neither is checked, it stays empty.
                    case 12:
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_Kharid = "AND(Controled_F_Kh=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_Kharid = "AND(Controled_F_Kh=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;
                    case 13:
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_Kharid = "AND(Haz_Shekan=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_Kharid = "AND(Haz_Shekan=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : سرشکن نشده";
                        }
                        break;
                }

                // Only the first checked operator with a non-empty value is used, in the order
                // contains, equals, not equals, between. Doubling each single quote keeps a typed
                // apostrophe inside the N'...' literal, so "a'b" becomes "a''b".
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // With case 0 and the text "ab", the clause becomes "AND(Name_TarafHesab  LIKE
                    // N'%ab%')".
                    Where_Querey_In_Kharid += " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }

                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    // With case 1 and the value 25, the clause becomes "AND(N_F_Kh =N'25')".
                    Where_Querey_In_Kharid += "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }

                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Kharid += "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }

                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // Both bounds are required, and they are sent as N'...' literals, so for case
                    // 7 the range "100" to "500" becomes "AND(J_F_Kh  BETWEEN N'100' AND N'500')".
                    Where_Querey_In_Kharid += " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (!rdo1.Visible || !rdo2.Visible)
                {
                    // When no operator has a value and either rdo1 or rdo2 is hidden, the
                    // half-built "AND(field " is dropped. If both are visible, the clause is kept
                    // as built, such as the finished clause from case 12 or 13.
                    Where_Querey_In_Kharid = "";
                    Report_Query_Persian_Conditions = "";
                }


                // The user clause either starts the filter or is appended to it, and the readable
                // text adds a " - " separator only when a condition already exists.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Kharid == "")
                    {
                        // int.Parse of SelectedValue throws when no user is selected, which sends
                        // the search to the catch and its default view.
                        Where_Querey_In_Kharid = "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Kharid != "")
                    {
                        Where_Querey_In_Kharid += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // The date range is compared as text between txtDate1 and txtDate2 exactly as
                // typed, after trimming and doubling quotes.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Kharid == "")
                    {
                        Where_Querey_In_Kharid = "AND(Date_F_Kh BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;

                    }
                    else if (Where_Querey_In_Kharid != "")
                    {
                        Where_Querey_In_Kharid += "AND(Date_F_Kh BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                #endregion

                // An empty filter at this point means no usable condition was given, so the
                // default list is loaded instead.
                if (Where_Querey_In_Kharid == "")
                {
                    // The default adds the 300-row limit and excludes suspended records, matching
                    // CheckButton_Enabled_Tab_Kharid.
                    Where_Querey_In_Kharid = "top(300)@AND(Is_Suspend_F_Kh='False')";

                    lblTotal_Search_Kharid.Text = "0";
                    lblTotal_Mablagh_Search_Kharid.Text = "0";
                    dtFactor_Kharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Kharid, "frmFactor_List");
                }
                else
                {
                    // A real search has an empty prefix before "@", so every match is returned,
                    // and the suspended filter is put in front of the built conditions.
                    Where_Querey_In_Kharid = "@AND(Is_Suspend_F_Kh='False')" + Where_Querey_In_Kharid;

                    dtFactor_Kharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Kharid, "frmFactor_List");
                    if (dtFactor_Kharid.Rows.Count > 0)
                    {
                        lblTotal_Search_Kharid.Text = dtFactor_Kharid.Rows.Count.ToString();
                        // The search total comes from the Total_Mablagh_Search_Kharid column of
                        // the first row, while the count is the number of rows returned.
                        lblTotal_Mablagh_Search_Kharid.Text = (Double.Parse(dtFactor_Kharid.Rows[0]["Total_Mablagh_Search_Kharid"].ToString()).ToString("N0"));
                    }
                }

                // On the default path the search labels are already zero; on an empty search they
                // are reset below.
                dgKharid.DataSource = dtFactor_Kharid;
                if (dtFactor_Kharid.Rows.Count > 0)
                {
                    btnEdit_Kharid.Enabled = true;
                    btnDel_Kharid.Enabled = true;
                    btnExport_Excel_Kharid.Enabled = true;
                    btnExport_Excel_Riz_Kharid.Enabled = true;
                    btnPrint_List_Kharid.Enabled = true;
                }
                else
                {
                    lblTotal_Search_Kharid.Text = "0";
                    lblTotal_Mablagh_Search_Kharid.Text = "0";
                    btnEdit_Kharid.Enabled = false;
                    btnDel_Kharid.Enabled = false;
                    btnExport_Excel_Kharid.Enabled = false;
                    btnExport_Excel_Riz_Kharid.Enabled = false;
                    btnPrint_List_Kharid.Enabled = false;
                }

                // Permissions are checked after the row-based enabling, so a missing permission (a
                // null row) turns a button off even when rows exist. Nothing here turns a button
                // back on.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Save");
                if (dr == null)
                    btnNew_Kharid.Enabled = false;

                dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                if (dr == null)
                    btnEdit_Kharid.Enabled = false;

                dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Print");
                if (dr == null)
                    mnuPrint_kh.Enabled = false;

                dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_List_Print");
                if (dr == null)
                {
                    btnPrint_List_Kharid.Enabled = false;
                    btnExport_Excel_Kharid.Enabled = false;
                    btnExport_Excel_Riz_Kharid.Enabled = false;
                }
            }

            catch (Exception ex)
            {
                // On any failure the filter and its readable text are cleared and the default list
                // is reloaded through CheckButton_Enabled_Tab_Kharid. That call does nothing
                // during the first page load, so the grid is rebound to whatever dtFactor_Kharid
                // already holds.
                Where_Querey_In_Kharid = "";
                Report_Query_Persian_Conditions = "";

                CheckButton_Enabled_Tab_Kharid();
                dgKharid.DataSource = dtFactor_Kharid;
                lblTotal_Search_Kharid.Text = "0";
                lblTotal_Mablagh_Search_Kharid.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning,
                                      MessageBoxDefaultButton.Button1,
                                      MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
