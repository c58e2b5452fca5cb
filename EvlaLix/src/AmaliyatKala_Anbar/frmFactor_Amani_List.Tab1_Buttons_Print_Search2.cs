/*
 * Runs the button handlers for the first grid (dg1) of the consignment invoice list and the
 * filtered search for the second grid (dg2). Editing checks permission and that the row still
 * exists in the current fiscal year, opens frmFactor_Amani, then re-reads that invoice through the
 * Proc_tbl_AM procedure to patch the grid row and the running total in lblMablagh2. List and
 * single-invoice printing fetch rows through the same Factors call and pass them to
 * frmReport_Factor; single-invoice printing then marks the record as printed. Search2 turns the
 * search controls into an "@AND(...)" filter string in Querey2, falling back to "top(300)@" when
 * nothing is selected. The handlers share form fields such as dtSearch, Temp, Querey1, Querey2 and
 * Report_Query_Persian_Conditions, so each one overwrites what the last left there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using DevComponents.DotNetBar;
using EvlaLix.Amaliyat_Maly;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Reports;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani_List : Form
    {
        #region Current_Index

        /// <summary>
        /// Opens the selected invoice for editing and then refreshes that grid row from the
        /// database. Because Show is non-modal, the re-read below runs right after the edit form
        /// opens, not after it closes.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg1.Rows.Count > 0)
                {
                    // A null permission row is treated as no access, so the handler stops before
                    // it runs any query.
                    DataRow PermisionRow = GlobalVars.userr_class.GetUserPermission("itmAm_D_Save_Edit");
                    if (PermisionRow == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور را ندارد", "!خطا",
                               "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Re-checks that the selected ID still exists in the current fiscal year,
                    // because another form may have deleted it after the grid was loaded; with no
                    // match a message is shown and no form opens.
                    dtSearch = s1_class.select("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری حذف شده است",
                            "خطا",
                              "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The edit form gets the invoice ID and the table name, and its owner is the
                    // main form, not this list.
                    frmFactor_Amani frm_Amani = new frmFactor_Amani(long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()), "tbl_Am_D_Nz_Ma");
                    frm_Amani.Owner = Open_Forms.main_frm;
                    frm_Amani.Show();
                    #region View_Selected_Factor
                    // Keeps the amount the grid showed before the re-read, with thousands
                    // separators removed, e.g. "1,250,000" becomes 1250000; an empty cell fails
                    // here and ends in the catch block.
                    Temp = double.Parse(dg1["J_AM_dg1", dg1.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                    // The filter has the same "@AND(...)" shape that Search2 builds and selects
                    // this one invoice by ID.
                    string querey_Sandok_From = "@AND(ID_tbl_Am_D_Nz_Ma=" + long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, querey_Sandok_From, "frmFactor_Amani_List");
                    if (dtSearch.Rows.Count <= 0)
                        return;

                    lblTotal_Search2.Text = "0";
                    // Shifts the overall total by the change in this invoice's amount. Example:
                    // total 5000000, grid amount 1000000, database amount 800000, so the first
                    // branch sets the total to 4800000. Equal amounts leave it unchanged, and the
                    // new text has no thousands separators.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                        lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                        lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_AM"].ToString()) - Temp)).ToString();

                    // Writes the fresh values into the current row's cells so the grid matches the
                    // database without reloading dt1.
                    dg1["Name_TarafHesab_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dg1["ID_tbl_TarafHesab_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_AM"].ToString();
                    dg1["J_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["J_AM"].ToString();
                    dg1["ID_tbl_S1_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dg1["Dc_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_AM"].ToString();
                    dg1["IS_PR_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    dg1["Username_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including a parse of an empty or non-numeric
                // cell, is shown in a message box instead of being thrown.
                MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Opens frmSanad modally for the ID_tbl_S1_dg1 value of the current row. An empty grid
        /// does nothing.
        /// </summary>
        private void btnView_Sanad1_Click(object sender, EventArgs e)
        {
            if (dg1.Rows.Count > 0)
            {
                frmSanad frm_Sanad = new frmSanad(long.Parse(dg1["ID_tbl_S1_dg1", dg1.CurrentRow.Index].Value.ToString()), "frmFactor_Amani_List", "");
                frm_Sanad.ShowDialog();
            }
        }
        /// <summary>
        /// Rebinds dg1 to dt1 after CheckButton_Enabled1 runs, clears the readable report
        /// conditions, and reloads the count and the sum for the whole fiscal year.
        /// </summary>
        private void btnRefresh1_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled1();
            dg1.DataSource = dt1;
            Report_Query_Persian_Conditions = "";

            // An aggregate query with no GROUP BY returns exactly one row, so Rows[0] below
            // exists. When the year has no invoices, SUM is NULL, and lblMablagh2 gets an empty
            // string, not "0".
            dtSearch = s1_class.select("select count(ID_tbl_Am_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_Am_D_Nz_Ma \r\n                                                    where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            lblTotal2.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search2.Text = "0";
            lblTotal_Mablagh_Search2.Text = "0";
            lblMablagh2.Text = dtSearch.Rows[0]["jam"].ToString();
        }
        /// <summary>
        /// Prints the list that matches the current dg1 filter (Querey1) through the
        /// List_Am_D_Nz_Ma action.
        /// </summary>
        private void btnPrint_List1_Click(object sender, EventArgs e)
        {
            try
            {
                string tempQ;
                // An empty filter or the default "top(300)@" is replaced by a bare "@", so the
                // print query carries no condition and no top(300) prefix. Any other filter is
                // passed through unchanged.
                if (Querey1 == "" || Querey1 == "top(300)@")
                    tempQ = "@";
                else
                    tempQ = Querey1;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, tempQ, "frmFactor_Amani_List");
                if (dtSearch.Rows.Count > 0)
                {
                    // The report gets the rows, a title, the total label text as shown, the
                    // readable filter conditions and the "tbl_Am_D_Nz_Ma_List" layout key. Nothing
                    // opens when the query returns no rows.
                    frmReport_Factor frm_report_Factor = new frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای امانی دیگران نزد ما", lblMablagh2.Text.Trim().ToString(), Report_Query_Persian_Conditions, "tbl_Am_D_Nz_Ma_List");
                    frm_report_Factor.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا",
                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Prints the selected invoice: indexx 1 uses the "Am_A4" layout, 2 uses "Am_A5", and any
        /// other value fetches the data but prints nothing. Only rows with a positive ID are
        /// printed.
        /// </summary>
        private void Printt_Am(int indexx)
        {
            try
            {
                if (dg1.Rows.Count <= 0)
                    return;

                if (long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()) > 0)
                {
                    // The Report_Am_D_Nz_Ma action takes a plain "and ..." clause with no "@"
                    // prefix, unlike the list actions in this file.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "Report_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma=" + dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString(), "frmFactor_Amani_List");
                    if (indexx == 1)
                    {
                        // textBox1 is used as scratch space: the amount goes in, num2str turns it
                        // into words, and " ریال" is appended. The result plus "*" is passed to
                        // the report as its note text. If the query returned no rows, Rows[0]
                        // throws and the catch block reports it.
                        textBox1.Text = dtSearch.Rows[0]["J_AM"].ToString();
                        textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                        textBox1.Text = textBox1.Text + " ریال";
                        string Yaddasht = textBox1.Text + "*";

                        // The account ID from the grid row is passed in the argument position
                        // where the list print passes the total.
                        frmReport_Factor frm_report_Factor = new frmReport_Factor(dtSearch, "چاپ فاکتور امانی دیگران نزد ما", dg1["ID_tbl_TarafHesab_dg1", dg1.CurrentRow.Index].Value.ToString(), Yaddasht, "Am_A4");
                        frm_report_Factor.ShowDialog();

                        // The record is marked printed only after the report dialog closes.
                        // Update_IS_Printed_Factor takes no arguments, so the status and the ID
                        // are handed over by setting these two fields first.
                        Amani_Digaran_Nazd_Maclass._IS_PR = "چاپ شده";
                        Amani_Digaran_Nazd_Maclass._ID_tbl_Am_D_Nz_Ma = long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString());
                        Amani_Digaran_Nazd_Maclass.Update_IS_Printed_Factor();
                    }
                    else if (indexx == 2)
                    {
                        textBox1.Text = dtSearch.Rows[0]["J_AM"].ToString();
                        textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                        textBox1.Text = textBox1.Text + " ریال";
                        string Yaddasht = textBox1.Text + "*";

                        frmReport_Factor frm_report_Factor = new frmReport_Factor(dtSearch, "چاپ فاکتور امانی دیگران نزد ما", dg1["ID_tbl_TarafHesab_dg1", dg1.CurrentRow.Index].Value.ToString(), Yaddasht, "Am_A5");
                        frm_report_Factor.ShowDialog();

                        // Same marking step as the A4 branch. The two branches differ only in the
                        // layout key.
                        Amani_Digaran_Nazd_Maclass._IS_PR = "چاپ شده";
                        Amani_Digaran_Nazd_Maclass._ID_tbl_Am_D_Nz_Ma = long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString());
                        Amani_Digaran_Nazd_Maclass.Update_IS_Printed_Factor();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Prints the selected invoice in the A4 layout.
        /// </summary>
        private void p_Print_Am1_Click(object sender, EventArgs e)
        {
            Printt_Am(1);
        }
        /// <summary>
        /// Prints the selected invoice in the A5 layout.
        /// </summary>
        private void p_Print_Am2_Click(object sender, EventArgs e)
        {
            Printt_Am(2);
        }
        #endregion

        #region Search
        /// <summary>
        /// Loads the default first-300 list into dt2 and sets the dg2 buttons from its row count.
        /// This method does not bind dt2 to dg2; the caller does that.
        /// </summary>
        private void CheckButton_Enabled2()
        {
            try
            {
                // Does nothing while the This_Page_Load_First flag is set, so dt2 and the buttons
                // stay as they were.
                if (This_Page_Load_First)
                    return;
                Querey2 = "top(300)@";
                dt2 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey2, "frmFactor_Amani_List");
                if (dt2.Rows.Count > 0)
                {
                    btnEdit2.Enabled = true;
                    btnExport_Excel2.Enabled = true;
                    btnPrint_List2.Enabled = true;
                }
                else
                {
                    btnEdit2.Enabled = false;
                    btnExport_Excel2.Enabled = false;
                    btnPrint_List2.Enabled = false;
                }

                // Without the itmAm_BD_Save_Edit permission all four buttons, btnNew2 included,
                // are disabled whatever the row count.
                DataRow PermisionRow = GlobalVars.userr_class.GetUserPermission("itmAm_BD_Save_Edit");
                if (PermisionRow == null)
                {
                    btnNew2.Enabled = false;
                    btnEdit2.Enabled = false;
                    btnPrint_List2.Enabled = false;
                    btnExport_Excel2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا",
                 "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds Querey2 and a readable description of the search from the tab controls, runs the
        /// List_BAm_D_Nz_Ma action, binds the result to dg2, and updates the counters and buttons.
        /// </summary>
        private void Search2()
        {
            try
            {
                Querey2 = "";
                Report_Query_Persian_Conditions = "";

                #region Tab2

                // Cases 0 to 8 add "AND(" plus a column name and leave the parenthesis open; one
                // of the match-mode branches below closes it. Case 9 instead replaces Querey2 with
                // a complete control-flag clause chosen by rdo1 or rdo2.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Querey2 += "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.N_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.J_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.Dc_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.Dt_C_AM ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Querey2 += "AND(tbl_BAm_D_Nz_Ma.ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        if (rdo1.Checked)
                        {
                            Querey2 = "AND(tbl_BAm_D_Nz_Ma.Conred_AM=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Querey2 = "AND(tbl_BAm_D_Nz_Ma.Conred_AM=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;
                }

                // The match modes are tried in this order and the first checked one with non-empty
                // text wins; single quotes are doubled. Example: case 0 with a contains-search for
                // "ab" gives "AND(Name_TarafHesab  LIKE N'%ab%')".
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    Querey2 = Querey2 + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Querey2 = Querey2 + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Querey2 = Querey2 + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // The range is compared as N'' string literals, with txtBozorgtar as the lower
                    // bound and txtKochektar as the upper bound.
                    Querey2 = Querey2 + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (!rdo1.Visible || !rdo2.Visible)
                {
                    Querey2 = ""; Report_Query_Persian_Conditions = "";
                }


                // Adds the creating-user filter from cmbUser.SelectedValue, which must parse as an
                // int. The description gets a "  -  " separator only when there is already a
                // condition.
                if (chkUser.Checked)
                {
                    if (Querey2 == "")
                    {
                        Querey2 = "AND(tbl_BAm_D_Nz_Ma.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Querey2 != "")
                    {
                        Querey2 = Querey2 + "AND(tbl_BAm_D_Nz_Ma.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // Adds the invoice-date range from txtDate1 to txtDate2. Like the other conditions
                // it is a string BETWEEN and is joined straight onto any earlier clause.
                if (chkDate.Checked)
                {
                    if (Querey2 == "")
                    {
                        Querey2 = "AND(tbl_BAm_D_Nz_Ma.Dt_AM BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Querey2 != "")
                    {
                        Querey2 = Querey2 + "AND(tbl_BAm_D_Nz_Ma.Dt_AM BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }


                // With no conditions the default first-300 list is loaded and both search counters
                // are set to 0.
                if (Querey2 == "")
                {
                    Querey2 = "top(300)@";
                    lblTotal_Search2.Text = "0";
                    lblTotal_Mablagh_Search2.Text = "0";
                    dt2 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey2, "frmFactor_Amani_List");
                }
                else
                {
                    // The "@" prefix marks a real filter, e.g.
                    // "@AND(tbl_BAm_D_Nz_Ma.ID_tbl_Users=3)". The sum is read from the
                    // Total_Mablagh_Search column of the first result row.
                    Querey2 = "@" + Querey2;
                    dt2 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey2, "frmFactor_Amani_List");
                    if (dt2.Rows.Count > 0)
                    {
                        lblTotal_Search2.Text = dt2.Rows.Count.ToString();
                        lblTotal_Mablagh_Search2.Text = dt2.Rows[0]["Total_Mablagh_Search"].ToString();
                    }
                }
                dg2.DataSource = dt2;

                // An empty result resets the counters and disables the buttons that need rows.
                // btnNew2 is left as it was.
                if (dt2.Rows.Count > 0)
                {
                    btnEdit2.Enabled = true;
                    btnExport_Excel2.Enabled = true;
                    btnPrint_List2.Enabled = true;
                }
                else
                {
                    lblTotal_Search2.Text = "0";
                    lblTotal_Mablagh_Search2.Text = "0";
                    btnEdit2.Enabled = false;
                    btnExport_Excel2.Enabled = false;
                    btnPrint_List2.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // On any failure the filters are cleared, CheckButton_Enabled2 reloads the default
                // list into dt2, and dg2 is rebound to it before the error is shown.
                Querey2 = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled2();
                dg2.DataSource = dt2;
                lblTotal_Search2.Text = "0";
                lblTotal_Mablagh_Search2.Text = "0";

                MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا",
                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion

    }
}
