/*
 * Handles the return-from-purchase (tbl_BB) tab of the invoice list form. It prints the selected
 * grid row's invoice in one of four report layouts, opens its linked document, refreshes the tab's
 * totals and prints the filtered list. It also renumbers every tbl_BB invoice of the current
 * fiscal year and rewrites the descriptions of the tbl_S1, tbl_S2 and tbl_DA rows linked to each
 * one. The methods share the form field dtSearch, which each query overwrites, so every step reads
 * it right after its own query fills it. Another routine refreshes the tbl_F_Kh query and its
 * buttons on a second tab.
 */
using ClassLayer;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        #region ==> Print_Bkh
        /// <summary>
        /// Prints the invoice on dgBKharid's current row. indexx picks the layout: 1 is
        /// "Bargasht_AZ_Kharid_A4", 2 is "_A4_1", 3 is "_A5" and 4 is "_A5_1". Any other value runs
        /// the queries but shows no report. After the report dialog closes, the invoice is marked
        /// printed.
        /// </summary>
        private void Print_Bkh(int indexx)
        {
            // Any failure, such as a non-numeric cell or an empty query result, is caught below
            // and shown in a message box.
            try
            {
                // An empty grid does nothing. A row whose ID_tbl_BB is zero or negative is also
                // skipped.
                if (dgBKharid.Rows.Count > 0)
                {
                    if (Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // These two strings end up joined by "@" into one argument for the report,
                        // in the order overall balance, then earlier balance. Each stays empty
                        // when its setting is off or its query returns no rows.
                        string Bedehkar_Mande = "";
                        string Text_Mande_Az_Ghabl = "";

                        // The overall counterparty balance is fetched only when the
                        // chkPrint_All_Mande_Tarafhesab setting on row 0 of the settings table is
                        // true.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // "ALL_Mnd1" takes the counterparty ID from the current row and the
                            // global fiscal year, with no extra filter text.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", Int64.Parse(dgBKharid["ID_tbl_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString()),
                                                                                    GlobalVars.Global_ID_tbl_SalMaly, "", "Factor_Zayeat_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // عبارت مانده کلی طرف حساب را ساخته و در کنار جمع درج صورت حساب چاپ می گردد

                                Bedehkar_Mande = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                // The amount is formatted with thousands grouping and no decimals,
                                // then prefixed with the Persian label and followed by the
                                // Type_Mnd text. For example, a Mnd of 1234567 becomes
                                // "1,234,567".
                                Bedehkar_Mande = "مانده کلی طرفحساب :" + Bedehkar_Mande + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // The earlier balance is built only when the
                        // chkPrint_Befor_Mande_Tarafhesab setting is true.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            //----------------------------------------------------( مانده از قبل)
                            Text_Mande_Az_Ghabl = "AND(Date_S1<=N'" + dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value.ToString().Replace("'", "''") + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" +
                                              dgBKharid["ID_tbl_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString() + ")";

                            // The second fragment repeats the first and also limits tbl_S2 to rows
                            // created by this tbl_BB record. The two fragments are joined by "@"
                            // into one filter argument. Apostrophes in the date are doubled so the
                            // value stays inside its N'...' literal.
                            Text_Mande_Az_Ghabl = Text_Mande_Az_Ghabl + "@AND(Date_S1<=N'" + dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value.ToString().Replace("'", "''") + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" +
                                                   dgBKharid["ID_tbl_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString() + ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_BB')AND(tbl_S2.Created_By_Tb_I_S2=" +
                                                   dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString() + ")";

                            // "Befor_Mnd" receives ID 0 because the counterparty is already named
                            // inside the filter text.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, Text_Mande_Az_Ghabl, "Factor_Zayeat_List");
                            // Clearing the variable ensures the SQL fragment is never printed. If
                            // the query returns no rows, the earlier-balance text stays empty.
                            Text_Mande_Az_Ghabl = "";
                            //چاپ مانده از قبل
                            if (dtSearch.Rows.Count > 0)
                            {
                                //عبارت مانده از قبل طرف حساب را ساخته و در کنار جمع  صورت حساب چاپ می گردد
                                Text_Mande_Az_Ghabl = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Text_Mande_Az_Ghabl = "مانده از قبل طرفحساب :" + Text_Mande_Az_Ghabl + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        //----------------------------------------------------(پایان مانده کلی طرف حساب)
                        Bedehkar_Mande = Bedehkar_Mande + "@" + Text_Mande_Az_Ghabl;

                        // This query runs after the balance queries because it must be the last
                        // one to fill dtSearch: the report reads the invoice data from that table.
                        // Its filter selects the single tbl_BB row by ID.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "Call_BB", 0,
                                                                                  GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_BB.ID_tbl_BB=" + Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()) + ")", "frmBargasht_AZ_Kharid");
                        // Layouts 1 to 3 build the same words text. J_F_BB and BAG_BB are each
                        // converted to words, given the currency suffix and joined with "*". This
                        // yields "<J_F_BB words> ریال*<BAG_BB words> ریال".
                        if (indexx == 1)
                        {
                            //عدد به حروف تبدیل شده و یک * در انتهای متن حروف قرار می گیرد
                            textBox1.Text = dtSearch.Rows[0]["J_F_BB"].ToString();
                            // textBox1 serves only as a scratch buffer. The value is parsed as a
                            // double, converted back to a string and then converted to words.
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            string txtNum_To_Harf1 = textBox1.Text + "*";

                            textBox1.Text = dtSearch.Rows[0]["BAG_BB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            txtNum_To_Harf1 = txtNum_To_Harf1 + textBox1.Text;

                            // The report receives the invoice table, the Persian title, the
                            // "@"-joined balance text, the words text and the layout key.
                            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از خرید", Bedehkar_Mande, txtNum_To_Harf1, "Bargasht_AZ_Kharid_A4");
                            frm.ShowDialog();
                            // The printed flag is written only after ShowDialog returns. _IS_PR
                            // and _ID_tbl_BB must be set on the shared class instance before
                            // Update_IS_Printed_Factor runs.
                            factor_Bargasht_AZ_Kharid_class._IS_PR = "چاپ شده";
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString());
                            factor_Bargasht_AZ_Kharid_class.Update_IS_Printed_Factor();

                        }
                        else if (indexx == 2)
                        {
                            //عدد به حروف تبدیل شده و یک * در انتهای متن حروف قرار می گیرد
                            textBox1.Text = dtSearch.Rows[0]["J_F_BB"].ToString();
                            // Same conversion as layout 1. Only the report key differs.
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            string txtNum_To_Harf1 = textBox1.Text + "*";

                            textBox1.Text = dtSearch.Rows[0]["BAG_BB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            txtNum_To_Harf1 = txtNum_To_Harf1 + textBox1.Text;

                            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از خرید", Bedehkar_Mande, txtNum_To_Harf1, "Bargasht_AZ_Kharid_A4_1");
                            frm.ShowDialog();
                            factor_Bargasht_AZ_Kharid_class._IS_PR = "چاپ شده";
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString());
                            factor_Bargasht_AZ_Kharid_class.Update_IS_Printed_Factor();

                        }
                        else if (indexx == 3)
                        {
                            //عدد به حروف تبدیل شده و یک * در انتهای متن حروف قرار می گیرد
                            textBox1.Text = dtSearch.Rows[0]["J_F_BB"].ToString();
                            // Same conversion as layouts 1 and 2, sent to the A5 layout.
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            string txtNum_To_Harf1 = textBox1.Text + "*";

                            textBox1.Text = dtSearch.Rows[0]["BAG_BB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text = textBox1.Text + " ریال";
                            txtNum_To_Harf1 = txtNum_To_Harf1 + textBox1.Text;

                            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از خرید", Bedehkar_Mande, txtNum_To_Harf1, "Bargasht_AZ_Kharid_A5");
                            frm.ShowDialog();
                            factor_Bargasht_AZ_Kharid_class._IS_PR = "چاپ شده";
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString());
                            factor_Bargasht_AZ_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {

                            // Layout 4 passes an empty string instead of the amount-in-words text.
                            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از خرید", Bedehkar_Mande, "", "Bargasht_AZ_Kharid_A5_1");
                            frm.ShowDialog();
                            factor_Bargasht_AZ_Kharid_class._IS_PR = "چاپ شده";
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString());
                            factor_Bargasht_AZ_Kharid_class.Update_IS_Printed_Factor();
                        }
                    }
                }

            }
            catch (Exception excp)
            {
                // Exceptions from the queries, parsing or report are shown as a Persian error
                // dialog, so no invoice is marked printed in that case.
                MsgBox.ShowMessage(0, excp.Message, "خطا", "تایید");
            }
        }
        #endregion

        #region ==> Private Menu
        /// <summary>
        /// Each of the four menu items forwards its layout number to Print_Bkh.
        /// </summary>
        private void p_Print_Bkh1_Click(object sender, EventArgs e)
        {
            Print_Bkh(1);
        }
        private void p_Print_Bkh2_Click(object sender, EventArgs e)
        {
            Print_Bkh(2);
        }
        private void p_Print_Bkh3_Click(object sender, EventArgs e)
        {
            Print_Bkh(3);
        }
        private void p_Print_Bkh4_Click(object sender, EventArgs e)
        {
            Print_Bkh(4);
        }
        #endregion

        #region ==> Form Private
        /// <summary>
        /// Opens the document form for the ID_tbl_S1 stored on the current grid row. Nothing opens
        /// when the grid is empty.
        /// </summary>
        private void btnView_Sanad_BKharid_Click(object sender, EventArgs e)
        {
            if (dgBKharid.Rows.Count > 0)
            {
                Amaliyat_Maly.frmSanad frm = new Amaliyat_Maly.frmSanad(Int64.Parse(dgBKharid["ID_tbl_S1_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString()), "frmBargasht_AZ_Kharid", "");
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Reloads the tab. It first runs the button-state check, rebinds the grid to
        /// dtFactor_BKharid and clears the stored Persian filter description.
        /// </summary>
        private void btnRefresh_BKharid_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_BKharid();
            dgBKharid.DataSource = dtFactor_BKharid;

            // Clearing this text means a later list print shows no filter conditions until a new
            // search sets them again.
            Report_Query_Persian_Conditions = "";
            //نمایش تعداد و مبلغ کل 
            dtSearch = factor_Bargasht_AZ_Kharid_class.select(@"select count(ID_tbl_BB) as Count_Factor,iif(sum(J_F_BB) is null ,0,sum(J_F_BB)) as jam from tbl_BB 
                                                                where tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            // The count and sum cover every tbl_BB row of the current fiscal year, not just the
            // grid's rows. The iif returns 0 when the sum is null (no rows), so the double.Parse
            // below never sees an empty value.
            lblTotal_BKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The search count and amount labels are reset to "0" because no search filter applies
            // after a refresh.
            lblTotal_Search_BKharid.Text = "0";
            lblTotal_Mablagh_Search_BKharid.Text = "0";

            // "N0" shows the total with grouping separators and no decimals. For example, 2500000
            // becomes "2,500,000".
            lblMablagh_BKharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }
        private void btnExport_Excel_Riz_BKharid_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Prints the tbl_BB list for the current filter. The report receives the total amount
        /// label and the Persian condition text as extra values.
        /// </summary>
        private void btnPrint_List_BKharid_Click(object sender, EventArgs e)
        {
            try
            {
                string txtSelect;
                // When no filter is stored, or only the "top(300)@" default is stored, "@" is sent
                // instead. The list then has neither that top(300) prefix nor any filter. Any
                // other stored filter is sent unchanged.
                if (Where_Querey_In_BKharid == "" || Where_Querey_In_BKharid == "top(300)@") txtSelect = "@"; else txtSelect = Where_Querey_In_BKharid;
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0,
                                                                             GlobalVars.Global_ID_tbl_SalMaly, txtSelect, "frmFactor_List");
                // If the query returns no rows, no report is shown.
                if (dtSearch.Rows.Count > 0)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتور های برگشت از خرید", lblMablagh_BKharid.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Factor_BargashtAz_Kharid_List");
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید");
            }
        }

        /// <summary>
        /// Renumbers all return-from-purchase invoices of the fiscal year in date order. It also
        /// rewrites the descriptions of each invoice's linked tbl_S1, tbl_S2 and tbl_DA rows to
        /// carry the new number.
        /// </summary>
        private void btnReconting_BKharid_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Result = MsgBox.ShowMessage(0, "شماره گذاری مجدد فاکتورهای برگشت از خرید صورت می گیرد، آیا ادامه می دهید؟",
                                                                    "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The renumbering runs only when the dialog returns DialogResult.No. Any other
                // result just resets the cursor.
                if (Result == DialogResult.No)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Rows are read in ascending Dte_BB order, so the earliest invoice gets number
                    // 1. Only invoices whose tbl_S1 row is in the same fiscal year are included.
                    dtSearch = s1_class.select(@"select ID_tbl_BB,ID_tbl_DA,ID_tbl_G1,Type_Bargasht_Kharid,tbl_S1.ID_tbl_S1,Desc_S1 from tbl_BB 
                                                inner join tbl_S1 on tbl_BB.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                where tbl_BB.ID_tbl_SalMaly=" +
                                                GlobalVars.Global_ID_tbl_SalMaly +
                                                  "  and tbl_S1.ID_tbl_SalMaly=" +
                                                  GlobalVars.Global_ID_tbl_SalMaly +
                                                  " order by Dte_BB asc");
                    // i is the new invoice number. It starts at 1 and increases by one for each
                    // row processed. For example, three invoices dated in order get 1, 2 and 3.
                    Int64 i = 1;
                    string NumDifrent = "";
                    int Dash_Index = 0;
                    int Length_From_Dash = 0;
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        //بروز رسانی ماژول فاکتور
                        factor_Bargasht_AZ_Kharid_class._N_BB = i;
                        // _N_BB and _ID_tbl_BB must both be set on the shared instance before
                        // Update_Number writes them.
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Int64.Parse(dtSearch.Rows[x]["ID_tbl_BB"].ToString());
                        factor_Bargasht_AZ_Kharid_class.Update_Number();

                        // Dash_Index is the position of the first "-". Text after that dash is
                        // carried over into the new description.
                        Dash_Index = dtSearch.Rows[x]["Desc_S1"].ToString().IndexOf("-");
                        // A blank description, or one with no dash, is replaced by the plain
                        // wording plus the new number. The type value "Bargasht_Kharid_Dakheli"
                        // selects one wording, and any other type selects the other.
                        if (dtSearch.Rows[x]["Desc_S1"].ToString().Trim() == "" || Dash_Index < 0)
                        {
                            //S1
                            if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s1_class._Desc_S1 = " از بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString();
                            else s1_class._Desc_S1 = " از بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString();
                        }
                        else
                        {
                            //S1
                            Length_From_Dash = dtSearch.Rows[x]["Desc_S1"].ToString().Length - Dash_Index;
                            // With Dash_Index the index of the first "-" and Length_From_Dash = Length - Dash_Index,
                            // Substring(Dash_Index + 1, Length_From_Dash - 1) takes every character after that dash. For
                            // "abc-12" Dash_Index is 3, Length_From_Dash is 3, and the suffix is "12".
                            NumDifrent = dtSearch.Rows[x]["Desc_S1"].ToString().Substring(Dash_Index + 1, Length_From_Dash - 1);
                            // The kept suffix follows the new number. For example, with i equal to
                            // 5 and the old text "...-12", the description ends in "5-12".
                            if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s1_class._Desc_S1 = " از بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString() + "-" + NumDifrent;
                            else s1_class._Desc_S1 = " از بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString() + "-" + NumDifrent;
                        }
                        // Update_Desc_S1 uses the _Desc_S1 set just above together with this ID,
                        // so both must be assigned first.
                        s1_class._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[x]["ID_tbl_S1"].ToString());
                        s1_class.Update_Desc_S1();

                        //S2
                        dtSearch1 = s1_class.select(@"select ID_tbl_S2,Desc_S2 from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" +
                                                    GlobalVars.Global_ID_tbl_SalMaly +
                                                    " and ID_tbl_S1=" +
                                                    dtSearch.Rows[x]["ID_tbl_S1"].ToString());
                        // Every tbl_S2 row under this tbl_S1 gets the same wording, with the same
                        // dash-suffix rule applied to its own Desc_S2.
                        for (int y = 0; y < dtSearch1.Rows.Count; y++)
                        {
                            // The dash position is taken from this tbl_S2 row's own description,
                            // not from the parent tbl_S1 row.
                            Dash_Index = dtSearch1.Rows[y]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y]["Desc_S2"].ToString().Trim() == "" || Dash_Index < 0)
                            {
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s2_class._Desc_S2 = " از بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString();
                                else s2_class._Desc_S2 = " از بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString();
                            }
                            else
                            {
                                Length_From_Dash = dtSearch1.Rows[y]["Desc_S2"].ToString().Length - Dash_Index;
                                NumDifrent = dtSearch1.Rows[y]["Desc_S2"].ToString().Substring(Dash_Index + 1, Length_From_Dash - 1);
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s2_class._Desc_S2 = " از بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString() + "-" + NumDifrent;
                                else s2_class._Desc_S2 = " از بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString() + "-" + NumDifrent;
                            }
                            // _Desc_S2 and _ID_tbl_S2 are set before Update_Desc_S2 on the shared
                            // instance.
                            s2_class._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[y]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }

                        //DA
                        dtSearch1 = s1_class.select(@"select ID_tbl_DA,tbl_S1.ID_tbl_S1,Desc_S1,Desc_S2,ID_tbl_S2 from tbl_DA 
                                                     inner join tbl_S1 on tbl_DA.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                     inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                     where tbl_DA.ID_tbl_DA=" + dtSearch.Rows[x]["ID_tbl_DA"].ToString() +
                                                        "  and(tbl_DA.C_B_frm=N'D_N_F_B_AZ_Kh') " +
                                                        "  and tbl_DA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly +
                                                        "  and tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly +
                                                        "  and tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        // The joined query returns one row per matching tbl_S2 row. The tbl_DA and
                        // tbl_S1 updates therefore repeat once per row with the same text. If no
                        // tbl_DA row matches the ID and the C_B_frm value, nothing is updated
                        // here.
                        for (int y = 0; y < dtSearch1.Rows.Count; y++)
                        {
                            // Rows reached through tbl_DA use the cash-receipt wording instead of
                            // the invoice wording. Dc_DA always gets the plain number with no dash
                            // suffix.
                            if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") da_class._Dc_DA = " دریافت نقدی بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString();
                            else da_class._Dc_DA = " دریافت نقدی بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString();
                            da_class._ID_tbl_DA = Int64.Parse(dtSearch1.Rows[y]["ID_tbl_DA"].ToString());
                            da_class.Update_Dc_DA();

                            // The tbl_S1 row linked through tbl_DA follows the same dash-suffix
                            // rule as the invoice's own tbl_S1 row.
                            Dash_Index = dtSearch1.Rows[y]["Desc_S1"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y]["Desc_S1"].ToString().Trim() == "" || Dash_Index < 0)
                            {
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli")
                                    s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString();
                                else s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString();
                            }
                            else
                            {
                                Length_From_Dash = dtSearch1.Rows[y]["Desc_S1"].ToString().Length - Dash_Index;
                                NumDifrent = dtSearch1.Rows[y]["Desc_S1"].ToString().Substring(Dash_Index + 1, Length_From_Dash - 1);
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString() + "-" + NumDifrent;
                                else s1_class._Desc_S1 = " دریافت نقدی بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString() + "-" + NumDifrent;
                            }
                            // The ID comes from the joined row, not from the invoice row, because
                            // this is the tbl_S1 row linked through tbl_DA.
                            s1_class._ID_tbl_S1 = Int64.Parse(dtSearch1.Rows[y]["ID_tbl_S1"].ToString());
                            s1_class.Update_Desc_S1();


                            // The joined row's tbl_S2 description is rewritten the same way, using
                            // the cash-receipt wording.
                            Dash_Index = dtSearch1.Rows[y]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y]["Desc_S2"].ToString().Trim() == "" || Dash_Index < 0)
                            {
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString();
                                else s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString();
                            }
                            else
                            {
                                Length_From_Dash = dtSearch1.Rows[y]["Desc_S2"].ToString().Length - Dash_Index;
                                NumDifrent = dtSearch1.Rows[y]["Desc_S2"].ToString().Substring(Dash_Index + 1, Length_From_Dash - 1);
                                if (dtSearch.Rows[x]["Type_Bargasht_Kharid"].ToString() == "Bargasht_Kharid_Dakheli") s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور برگشت از خرید داخلی به شماره " + i.ToString() + "-" + NumDifrent;
                                else s2_class._Desc_S2 = " دریافت نقدی بابت فاکتور برگشت از خرید خارجی به شماره " + i.ToString() + "-" + NumDifrent;
                            }
                            s2_class._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[y]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();

                        }
                        // The number advances only after all linked rows of this invoice use it.
                        i = i + 1;
                    }
                    // Refreshing reloads the grid and totals so the new numbers are visible.
                    btnRefresh_BKharid_Click(null, null);
                }
                // This cursor reset covers both the completed renumbering and a declined
                // confirmation.
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // If an update throws, the cursor is restored here. The updates already done stay
                // written and the loop stops at the failing invoice.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید");
            }
        }
        #endregion

        #region ==> Functions

        /// <summary>
        /// Reloads the first 300 suspended tbl_F_Kh rows into dtFactor_TKharid and enables or
        /// disables that tab's four buttons based on whether any rows came back.
        /// </summary>
        void CheckButton_Enabled_Tab_TKharid()
        {
            try
            {
                // While the form's first-load flag is set, nothing is queried and the buttons keep
                // their state.
                if (This_Page_Load_First) return;
                // The filter uses the "top(300)@condition" form, with the row limit before the "@"
                // and the condition after it. It is stored in the field so later list actions
                // reuse it.
                Where_Querey_In_TKharid = "top(300)@AND(Is_Suspend_F_Kh='True')";
                dtFactor_TKharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0,
                                                                              GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_TKharid,
                                                                              "frmFactor_List");
                // Edit, delete, export and list print are all enabled only when at least one row
                // exists, and all disabled otherwise.
                if (dtFactor_TKharid.Rows.Count > 0)
                {
                    btnEdit_TKharid.Enabled = true;
                    btnDel_TKharid.Enabled = true;
                    btnExport_Excel_TKharid.Enabled = true;
                    btnPrint_List_TKharid.Enabled = true;
                }
                else
                {
                    btnEdit_TKharid.Enabled = false;
                    btnDel_TKharid.Enabled = false;
                    btnExport_Excel_TKharid.Enabled = false;
                    btnPrint_List_TKharid.Enabled = false;
                }
            }
            catch (Exception excp)
            {
                // Query failures are shown as a Persian error dialog and leave the buttons
                // unchanged.
                MsgBox.ShowMessage(0, excp.Message, "خطا", "تایید");
            }
        }
        #endregion
    }
}
