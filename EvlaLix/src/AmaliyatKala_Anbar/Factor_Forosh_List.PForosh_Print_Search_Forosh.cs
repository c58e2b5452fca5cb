/*
 * Drives the sales pre-invoice tab and the search on the sales invoice tab of this form. Printt
 * reads the selected dgPForosh row and, depending on settings, builds balance captions. It then
 * loads report rows through Exec_Proc_Func_Sql_class.Factors, spells out the total in words, opens
 * frmReport_Factor and marks the pre-invoice printed through Pish_Factor_Forosh. The shared
 * dtSearch table is reused as scratch by every method here. Where_Querey_In_PForosh,
 * Where_Querey_In_Forosh and Report_Query_Persian_Conditions carry '@'-separated filter text and a
 * Persian caption from search to list printing.
 */
using FarsiMessageBox;
using EvlaLix.AmaliyatKala_Anbar;
using DorlaRex;
using System;
using ClassLayer;
using System.Data;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Prints the pre-invoice in the current grid row with the layout chosen by indexx: 1 A4, 2
        /// A4_1, 3 A5, 4 A5_1, 6 A5_Amody, 8 A4 currency and 9 A5 currency. The balance captions,
        /// report data and amount in words are computed before the layout is chosen, so each layout
        /// receives the same three inputs.
        /// </summary>
        private void Printt(int indexx)
        {
            try
            {
                // Both guards must pass before any query runs. An empty grid, or a current row
                // whose ID_tbl_PF parses to zero or less, silently prints nothing.
                if (dgPForosh.Rows.Count > 0)
                {
                    // long.Parse throws on empty or non-numeric cell text, for example a DBNull
                    // cell, which becomes "". The catch at the end then reports the error and
                    // nothing is printed.
                    if (long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // Both captions start empty, so a setting that is switched off contributes
                        // an empty half to the combined "@" string built later.
                        string Mande_Kol_Tarafshab = "";
                        string Mande_Befor_Tarafshab = "";
                        // The setting is read from the first row of dtSettings as text.
                        // Convert.ToBoolean accepts only "True" or "False" (any case), and other
                        // text throws into the catch.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // ALL_Mnd1 gets the party ID from the row's
                            // ID_tbl_TarafHesab_dgPForosh cell and the current fiscal year. Only
                            // the first result row's Mnd and Type_Mnd are used.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "Factor_Forosh_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // "#,0" rounds to a whole number with group separators, for
                                // example 1234567.6 becomes "1,234,568". double.Parse uses the
                                // current culture, so Mnd text must match it.
                                Mande_Kol_Tarafshab = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                // The caption is the Persian label, the formatted amount, three
                                // spaces, then Type_Mnd as returned by the procedure.
                                Mande_Kol_Tarafshab = "مانده کلی طرفحساب :" + Mande_Kol_Tarafshab + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Single quotes are doubled because the date text is placed inside an
                            // N'...' literal in the condition string below.
                            string Dt_PF_Value = dgPForosh["Dt_PF", dgPForosh.CurrentRow.Index].Value.ToString().Replace("'", "''");
                            // Parsing and re-printing both IDs forces them to plain digits before
                            // they go into the condition text. A non-numeric cell throws here,
                            // before any query.
                            string ID_TarafHesab_Value = long.Parse(dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString()).ToString();
                            string ID_PF_Value = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString();
                            // Builds two condition fragments joined by '@'. With party 12 and
                            // pre-invoice 345 the first ends "ID_tbl_Self_Hesab_S2=12)". The
                            // second repeats it and adds
                            // "Created_By_Tb_N_S2='tbl_PF')AND(tbl_S2.Created_By_Tb_I_S2=345)".
                            // Both are bounded by the invoice date.
                            Mande_Befor_Tarafshab = "AND(Date_S1<=N'" + Dt_PF_Value + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + ID_TarafHesab_Value + ")";
                            Mande_Befor_Tarafshab += "@AND(Date_S1<=N'" + Dt_PF_Value + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + ID_TarafHesab_Value + ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_PF')AND(tbl_S2.Created_By_Tb_I_S2=" + ID_PF_Value + ")";

                            // The numeric ID argument is 0 because the party and pre-invoice IDs
                            // travel inside the condition text instead.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, Mande_Befor_Tarafshab, "Factor_Forosh_List");
                            // Clears the SQL fragment so that an empty result leaves an empty
                            // caption rather than query text in the report.
                            Mande_Befor_Tarafshab = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                Mande_Befor_Tarafshab = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Mande_Befor_Tarafshab = "مانده از قبل طرفحساب :" + Mande_Befor_Tarafshab + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }

                        }
                        // Joins the two captions as "total@before". With both settings off the
                        // result is just "@", which the report still receives as its third
                        // argument.
                        Mande_Kol_Tarafshab = Mande_Kol_Tarafshab + "@" + Mande_Befor_Tarafshab;


                        // Report_Print_PF filters by the parsed ID of the current row. The
                        // returned table becomes the data source of whichever layout is shown
                        // below.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_PF", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_PF.ID_tbl_PF=" + long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString(), "frmFactor_Forosh");
                        // Rows[0] throws if the procedure returns no rows, and that ends the print
                        // through the catch. textBox1 serves only as scratch space for the amount
                        // text.
                        textBox1.Text = dtSearch.Rows[0]["J_PF"].ToString();
                        // The total is rounded with Math.Round's default midpoint-to-even rule, so
                        // 1500.5 becomes 1500 and 1501.5 becomes 1502. The rounded value is passed
                        // as text to num2str to get the amount in words.
                        textBox1.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(textBox1.Text.Trim())).ToString());
                        textBox1.Text += " ریال";
                        if (indexx == 1)
                        {
                            // ShowDialog blocks until the report window closes. The printed status
                            // is written afterwards, whatever the user did inside the dialog.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A4");
                            Factor.ShowDialog();
                            // Update_IS_Printed_Factor takes no arguments, so _IS_PR and
                            // _ID_tbl_PF must be assigned before the call. The ID is read again
                            // from the current grid row.
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            // Same sequence as layout 1 with the A4_1 report definition.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A4_1");
                            Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            // Same sequence with the A5 report definition. The dialog call shares
                            // the line with the constructor.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A5"); Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            // Same sequence with the A5_1 report definition.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A5_1");
                            Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                        }
                        else if (indexx == 6)
                        {
                            // Same sequence with the A5_Amody report definition.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A5_Amody");
                            Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 7)
                        {
                        }
                        else if (indexx == 8)
                        {
                            // Currency layouts use a different window title from the others but
                            // receive the same data, captions and words text.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش ارزی", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A4_Arz");
                            Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 9)
                        {
                            // A5 variant of the currency layout, marked printed in the same way
                            // after the dialog closes.
                            Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش ارزی", Mande_Kol_Tarafshab, textBox1.Text, "Pish_Factor_Forosh_A5_Arz");
                            Factor.ShowDialog();
                            Pish_Factor_Forosh._IS_PR = "چاپ شده";
                            Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());

                            Pish_Factor_Forosh.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 10)
                        {
                        }
                    }
                }
            }
            catch (Exception ff)
            {
                // Any exception in the steps above ends the method here. Steps after the failing
                // one, including the printed-status update, do not run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Each p1 to p10 handler passes its own number to Printt, so the menu item's number alone
        /// selects the layout.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }

        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

        private void p5_Click(object sender, EventArgs e)
        {
            Printt(5);
        }

        private void p6_Click(object sender, EventArgs e)
        {
            Printt(6);
        }

        private void p7_Click(object sender, EventArgs e)
        {
            Printt(7);
        }

        private void p8_Click(object sender, EventArgs e)
        {
            Printt(8);
        }

        private void p9_Click(object sender, EventArgs e)
        {
            Printt(9);
        }

        private void p10_Click(object sender, EventArgs e)
        {
            Printt(10);
        }


        /// <summary>
        /// Runs the pre-invoice button-state check before rebinding the grid to dtFactor_PForosh.
        /// It also clears the caption so a later list print carries no leftover search text.
        /// </summary>
        private void btnRefresh_PForosh_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_PForosh();
            dgPForosh.DataSource = dtFactor_PForosh;
            Report_Query_Persian_Conditions = "";
            //=========
            dtSearch = Pish_Factor_Forosh.select(@"select count(ID_tbl_PF) as Count_Factor,iif(sum(J_PF) is null ,0,sum(J_PF)) as jam from tbl_PF
                                                   where tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

            // The query above counts every pre-invoice of the current fiscal year and sums J_PF,
            // ignoring any grid filter. iif turns a null sum into 0, so an empty year gives "0"
            // and "0" and the Parse below succeeds.
            lblTotal_PForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The search totals go back to "0" because a refresh shows no search result.
            lblTotal_Search_PForosh.Text = "0";
            lblTotal_Mablagh_Search_PForosh.Text = "0";
            // "N0" gives a whole number with group separators, for example 98765.4 becomes
            // "98,765".
            lblMablagh_PForosh.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }
        private void btnExport_Excel_Riz_PForosh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the pre-invoice list using the current pre-invoice filter. The fiscal-year total
        /// label and the search caption are passed as the report's text inputs.
        /// </summary>
        private void btnPrint_List_PForosh_Click(object sender, EventArgs e)
        {
            try
            {
                string Where = "";
                // Both an empty filter and the bare default "top(300)@" become "@", an empty cap
                // segment and an empty condition segment. The printed list therefore covers the
                // whole year rather than the capped view.
                if (Where_Querey_In_PForosh == "" || Where_Querey_In_PForosh == "top(300)@")
                    Where = "@";
                else
                    Where = Where_Querey_In_PForosh;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmFactor_Forosh");
                // With no matching rows no report window opens and nothing is shown to the user.
                if (dtSearch.Rows.Count > 0)
                {
                    Reports.frmReport_Factor Factor = new Reports.frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", lblMablagh_PForosh.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Pish_Factor_Forosh_List");
                    Factor.ShowDialog();
                }
            }
            catch (Exception ff)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Renumbers every pre-invoice of the current fiscal year in date order, starting at 1,
        /// after asking for confirmation.
        /// </summary>
        private void btnReconting_PForosh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dlg1 = FarsiMessageBox.MsgBox.ShowMessage(0, "شماره گذاری مجدد پیش فاکتورهای فروش صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The renumbering runs only when the dialog returns DialogResult.No. Any other
                // result skips straight to restoring the cursor.
                if (dlg1 == DialogResult.No)
                {
                    Cursor = Cursors.WaitCursor;
                    // Rows are ordered by Dt_PF ascending. Rows with equal dates come back in
                    // whatever order the database returns them.
                    dtSearch = s1_class.select("select ID_tbl_PF,Type_Forosh,ID_tbl_S1 from tbl_PF where tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by Dt_PF asc");
                    // Row i receives number i+1, so three pre-invoices, oldest first, get 1, 2 and
                    // 3. Each row is updated with its own call, so an exception midway leaves
                    // earlier rows already renumbered.
                    long n1 = 1;
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Update_Number takes no arguments, so _N_PF and _ID_tbl_PF are both set
                        // before each call.
                        Pish_Factor_Forosh._N_PF = n1;
                        Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dtSearch.Rows[i]["ID_tbl_PF"].ToString());
                        Pish_Factor_Forosh.Update_Number();
                        n1++;
                    }
                    // Reloads the totals after renumbering. The refresh handler does not read its
                    // sender or event arguments, so nulls are passed.
                    btnRefresh_PForosh_Click(null, null);
                }
                // The cursor is restored on the normal path here and in the catch, so it never
                // stays on the wait cursor.
                Cursor = Cursors.Default;
            }
            catch (Exception ff)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //===========================================================
        private void CheckButton_Enabled_Tab_Forosh()
        {
            try
            {
                // While This_Page_Load_First is true the method returns before any query, leaving
                // the invoice list and button states untouched.
                if (This_Page_Load_First)
                    return;
                //=================
                Where_Querey_In_Forosh = "top(300)@AND(Spnd_F='False')@";
                // Resets the shared invoice filter to the default, which is a 300-row cap, a
                // condition for Spnd_F 'False', and an empty third segment. It then reloads
                // dtFactor_Forosh with it. Later searches and list prints start from this value.
                dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "frmFactor_Forosh");
                // Row-based state comes first; the sub-system block below then overrides the new
                // and edit buttons.
                if (dtFactor_Forosh.Rows.Count > 0)
                {
                    btnView_Sanad_Forosh.Enabled = true;
                    btnEdit_Forosh.Enabled = true;
                    btnEdit_Forosh_Pro.Enabled = true;
                    btnDel_Forosh.Enabled = true;
                    btnExport_Excel_Forosh.Enabled = true;
                    btnExport_Excel_Riz_Forosh.Enabled = true;
                    btnPrint_List_Forosh.Enabled = true;
                }
                else
                {
                    btnView_Sanad_Forosh.Enabled = false;
                    btnEdit_Forosh.Enabled = false;
                    btnEdit_Forosh_Pro.Enabled = false;
                    btnDel_Forosh.Enabled = false;
                    btnExport_Excel_Forosh.Enabled = false;
                    btnExport_Excel_Riz_Forosh.Enabled = false;
                    btnPrint_List_Forosh.Enabled = false;
                }
                // chkForoshPro takes precedence over chkForoshSade. With Pro present the Pro edit
                // button is enabled even for an empty list. With neither sub-system, the buttons
                // keep their row-based state and btnNew_Forosh and btnNew_Forosh_Pro are not
                // touched.
                DataRow dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetSubSystems("chkForoshPro");
                if (dtr_GlobalVars_Global_Sub_Systems != null)
                {
                    btnNew_Forosh.Enabled = false;
                    btnEdit_Forosh.Enabled = false;
                    btnNew_Forosh_Pro.Enabled = true;
                    btnEdit_Forosh_Pro.Enabled = true;
                }
                else
                {
                    dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetSubSystems("chkForoshSade");
                    if (dtr_GlobalVars_Global_Sub_Systems != null)
                    {
                        btnNew_Forosh.Enabled = true;
                        btnEdit_Forosh.Enabled = true;
                        btnNew_Forosh_Pro.Enabled = false;
                        btnEdit_Forosh_Pro.Enabled = false;
                    }
                }
                //====================
            }
            catch (Exception ff)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds Where_Querey_In_Forosh and its Persian caption from the search controls, reloads
        /// the invoice grid, then sets totals and button states. On any exception it falls back to
        /// the default list.
        /// </summary>
        private void Search_Forosh()
        {
            try
            {
                // Both shared values are cleared first so no condition from an earlier search
                // survives into this one.
                Where_Querey_In_Forosh = "";
                Report_Query_Persian_Conditions = "";
                // The selected index chooses the column and opens "AND(column " with an unclosed
                // parenthesis that the operator branch below closes. An index outside 0 to 12 adds
                // nothing.
                switch (cmbSearch.SelectedIndex)
                {
                    #region 
                    case 0:
                        Where_Querey_In_Forosh += "AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Forosh += "AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Forosh += "AND(N_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_Forosh += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_Forosh += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_Forosh += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_Forosh += "AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_Forosh += "AND(tbl_FF.ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_Forosh += "AND(J_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_Forosh += "AND(Name_Arz ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 10:
                        Where_Querey_In_Forosh += "AND(Dc_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 11:
                        Where_Querey_In_Forosh += "AND(ID_tbl_DA ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 12:
                        Where_Querey_In_Forosh += "AND(ID_tbl_G1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                        #endregion
                }//Switch
                // The first checked operator whose text is non-empty wins. For index 2 and equals
                // "125" the result is "AND(N_F =N'125')". When no branch applies, the half-built
                // fragment is discarded so it never reaches the query.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // LIKE with % on both sides matches the text anywhere in the column. Quotes
                    // are doubled for the N'...' literal.
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // Both range boxes are required. txtBozorgtar is the lower bound and
                    // txtKochektar the upper, and BETWEEN includes both ends.
                    Where_Querey_In_Forosh = Where_Querey_In_Forosh + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else
                    Where_Querey_In_Forosh = "";
                #region
                // int.Parse throws when no user is selected or the value is not numeric, and the
                // catch then reloads the default list.
                if (chkUser.Checked)
                {
                    // The same pattern repeats for every optional filter. On an empty condition
                    // string the filter and caption replace the current values, otherwise they are
                    // appended, with " - " between caption parts.
                    if (Where_Querey_In_Forosh == "")
                    {
                        Where_Querey_In_Forosh = "AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Forosh != "")
                    {
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                #endregion
                #region
                // Both dates are inserted as quoted text, so the comparison follows the column's
                // type and the exact text typed into the two boxes.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Forosh == "")
                    {
                        Where_Querey_In_Forosh = "AND(Dt_F BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Forosh != "")
                    {
                        Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(Dt_F BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                #endregion
                #region
                // Applies only when exactly one of the two boxes is checked. Checking both, or
                // neither, adds no Conred_F condition.
                if (((chkIs_Conred.Checked == true || chkNot_Conred.Checked == true)) && (chkIs_Conred.Checked == false || chkNot_Conred.Checked == false))
                {
                    if (chkIs_Conred.Checked)
                    {
                        if (Where_Querey_In_Forosh == "")
                        {
                            Where_Querey_In_Forosh = "AND(Conred_F=1)";
                            Report_Query_Persian_Conditions = "فاکتورهای کنترل شده";
                        }
                        else if (Where_Querey_In_Forosh != "")
                        {
                            Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(Conred_F=1)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای کنترل شده";
                        }
                    }
                    if (chkNot_Conred.Checked)
                    {
                        if (Where_Querey_In_Forosh == "")
                        {
                            Where_Querey_In_Forosh = "AND(Conred_F=0)";
                            Report_Query_Persian_Conditions = "فاکتورهای کنترل نشده";
                        }
                        else if (Where_Querey_In_Forosh != "")
                        {
                            Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(Conred_F=0)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای کنترل نشده";
                        }
                    }
                }
                #endregion
                #region
                // Same one-of-two rule for IsHavale: both or neither checked leaves the
                // warehouse-exit state unfiltered.
                if (((chkIs_Havale.Checked == true || chkNot_Havale.Checked == true)) && (chkIs_Havale.Checked == false || chkNot_Havale.Checked == false))
                {
                    if (chkIs_Havale.Checked)
                    {
                        if (Where_Querey_In_Forosh == "")
                        {
                            Where_Querey_In_Forosh = "AND(IsHavale=1)";
                            Report_Query_Persian_Conditions = "فاکتورهای خروج انبار شده";
                        }
                        else if (Where_Querey_In_Forosh != "")
                        {
                            Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(IsHavale=1)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای خروج انبار شده";
                        }
                    }
                    if (chkNot_Havale.Checked)
                    {
                        if (Where_Querey_In_Forosh == "")
                        {
                            Where_Querey_In_Forosh = "AND(IsHavale=0)";
                            Report_Query_Persian_Conditions = "فاکتورهای خروج انبار نشده";
                        }
                        else if (Where_Querey_In_Forosh != "")
                        {
                            Where_Querey_In_Forosh = Where_Querey_In_Forosh + "AND(IsHavale=0)";
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای خروج انبار نشده";
                        }
                    }
                }
                #endregion

                #region
                // The waybill filter is kept apart as a full "where" clause in the third '@'
                // segment instead of joining the AND chain. Its caption is still placed according
                // to whether other conditions exist.
                string Where = "";
                if (((chkIs_Barname.Checked == true || chkNot_Barname.Checked == true)) && (chkIs_Barname.Checked == false || chkNot_Barname.Checked == false))
                {
                    if (chkIs_Barname.Checked)
                    {
                        Where = "where ID_tbl_Barname!=0";
                        if (Where_Querey_In_Forosh == "")
                            Report_Query_Persian_Conditions = "فاکتورهای بارنامه صادر شده";
                        else
                            if (Where_Querey_In_Forosh != "")
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای بارنامه صادر شده";
                    }
                    if (chkNot_Barname.Checked)
                    {
                        Where = "where ID_tbl_Barname is null";
                        if (Where_Querey_In_Forosh == "")
                            Report_Query_Persian_Conditions = "فاکتورهای بارنامه صادر نشده";
                        else
                            if (Where_Querey_In_Forosh != "")
                            Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  فاکتورهای بارنامه صادر نشده";
                    }
                }//if
                #endregion
                #region
                // With no conditions and no waybill filter the default capped filter is used. Any
                // filter gives "@AND(Spnd_F='False')conditions@where", with no row cap. For user 7
                // alone this is "@AND(Spnd_F='False')AND(tbl_FF.ID_tbl_Users=7)@".
                if (Where_Querey_In_Forosh == "")
                {
                    if (Where == "")
                    {
                        // Where is always empty in this branch, so appending it leaves the default
                        // string unchanged.
                        Where_Querey_In_Forosh = "top(300)@AND(Spnd_F='False')@" + Where;
                        dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "Factor_Forosh_List");
                    }
                    else
                    {
                        // Here Where_Querey_In_Forosh is empty, so only the Spnd_F condition and
                        // the waybill clause remain.
                        Where_Querey_In_Forosh = "@AND(Spnd_F='False')" + Where_Querey_In_Forosh + "@" + Where;
                        dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "Factor_Forosh_List");
                    }
                }
                else
                {
                    Where_Querey_In_Forosh = "@AND(Spnd_F='False')" + Where_Querey_In_Forosh + "@" + Where;
                    dtFactor_Forosh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "Factor_Forosh_List");
                }
                #endregion

                // Both search labels are reset before binding, so they show "0" unless rows are
                // found.
                lblTotal_Search_Forosh.Text = "0";
                lblTotal_Mablagh_Search_Forosh.Text = "0";
                dgForosh.DataSource = dtFactor_Forosh;
                if (dtFactor_Forosh.Rows.Count > 0)
                {
                    lblTotal_Search_Forosh.Text = dtFactor_Forosh.Rows.Count.ToString();
                    // The count is the number of rows returned. The amount comes only from the
                    // first row's Total_Mablagh_Search_Forosh column.
                    lblTotal_Mablagh_Search_Forosh.Text = double.Parse(dtFactor_Forosh.Rows[0]["Total_Mablagh_Search_Forosh"].ToString()).ToString("N0");
                    btnEdit_Forosh.Enabled = true;
                    btnEdit_Forosh_Pro.Enabled = true;
                    btnDel_Forosh.Enabled = true;
                    btnExport_Excel_Forosh.Enabled = true;
                    btnExport_Excel_Riz_Forosh.Enabled = true;
                    btnPrint_List_Forosh.Enabled = true;
                }
                else
                {
                    lblTotal_Search_Forosh.Text = "0";
                    lblTotal_Mablagh_Search_Forosh.Text = "0";
                    btnEdit_Forosh.Enabled = false;
                    btnEdit_Forosh_Pro.Enabled = false;
                    btnDel_Forosh.Enabled = false;
                    btnExport_Excel_Forosh.Enabled = false;
                    btnExport_Excel_Riz_Forosh.Enabled = false;
                    btnPrint_List_Forosh.Enabled = false;
                }

                // Permission checks can only disable buttons, never enable them, so they must run
                // after the row-count states. The sub-system block that follows switches the plain
                // new and edit buttons on only where these permissions allow it.
                DataRow dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Save");
                if (dtr_GlobalVars_Global_Sub_Systems == null)
                    btnNew_Forosh.Enabled = false;
                dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                if (dtr_GlobalVars_Global_Sub_Systems == null)
                    btnEdit_Forosh.Enabled = false;
                dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Print");
                // Only the single-invoice print menu depends on this permission. Nothing in this
                // method enables it again.
                if (dtr_GlobalVars_Global_Sub_Systems == null)
                    mnuPrint_F.Enabled = false;
                dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                if (dtr_GlobalVars_Global_Sub_Systems == null)
                {
                    btnPrint_List_Forosh.Enabled = false;
                    btnExport_Excel_Forosh.Enabled = false;
                    btnExport_Excel_Riz_Forosh.Enabled = false;
                }
                // The sub-system block runs last and decides between the plain and Pro new and
                // edit buttons.
                dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetSubSystems("chkForoshPro");
                if (dtr_GlobalVars_Global_Sub_Systems != null)
                {
                    btnNew_Forosh.Enabled = false;
                    btnEdit_Forosh.Enabled = false;
                    btnNew_Forosh_Pro.Enabled = true;
                    btnEdit_Forosh_Pro.Enabled = true;
                }
                else
                {
                    dtr_GlobalVars_Global_Sub_Systems = GlobalVars.userr_class.GetSubSystems("chkForoshSade");
                    if (dtr_GlobalVars_Global_Sub_Systems != null)
                    {
                        // In the plain sub-system the new and edit buttons follow their
                        // permissions alone. For example, edit permission with zero rows still
                        // leaves btnEdit_Forosh enabled.
                        btnNew_Forosh.Enabled = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Save") != null;
                        btnEdit_Forosh.Enabled = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit") != null;
                        btnNew_Forosh_Pro.Enabled = false;
                        btnEdit_Forosh_Pro.Enabled = false;
                    }
                }
            }
            catch (Exception ff)
            {
                // Clearing both values and calling CheckButton_Enabled_Tab_Forosh restores the
                // default filter and reloads the default list. That call has its own catch, so a
                // second failure shows its own message before this one.
                Where_Querey_In_Forosh = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Forosh();
                DataRow userPermission = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Save");
                if (userPermission == null)
                    btnNew_Forosh.Enabled = false;
                userPermission = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                if (userPermission == null)
                    btnEdit_Forosh.Enabled = false;
                userPermission = GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                if (userPermission == null)
                {
                    btnPrint_List_Forosh.Enabled = false;
                    btnExport_Excel_Forosh.Enabled = false;
                    btnExport_Excel_Riz_Forosh.Enabled = false;
                }
                // Rebinds the grid to whatever dtFactor_Forosh holds after the fallback reload.
                // The search labels show "0" because no search result is shown.
                dgForosh.DataSource = dtFactor_Forosh;
                lblTotal_Search_Forosh.Text = "0";
                lblTotal_Mablagh_Search_Forosh.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
