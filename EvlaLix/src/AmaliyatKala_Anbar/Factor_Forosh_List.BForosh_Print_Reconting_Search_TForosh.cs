/*
 * Prints and lists the invoices stored in tbl_FBB (the report captions call them return-from-sale
 * invoices), refreshes that tab's totals, renumbers all of them for the current fiscal year
 * together with the descriptions that carry the number, and searches and loads the TForosh grid.
 * Data moves through ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors or the entity classes'
 * select methods. Factors takes a procedure name, a mode, an id, the fiscal-year id in
 * Global_ID_tbl_SalMaly and a condition string whose parts are separated by '@'. The shared
 * dtSearch and dtSearch1 fields are overwritten by every query, so each result is read before the
 * next call. Search_TForosh and CheckButton_Enabled_Tab_TForosh both write dtFactor_TForosh and
 * Where_Querey_In_TForosh and set which TForosh buttons are enabled.
 */
using FarsiMessageBox;
using EvlaLix.Reports;
using DorlaRex;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {




        #region PrintBF

        /// <summary>
        /// Prints the invoice in the current row of dgBForosh using the layout chosen by indexx: 1
        /// is Bargasht_AZ_Forosh_A4, 2 is Bargasht_AZ_Forosh_A4_1, 3 is Bargasht_AZ_Forosh_A5 and 4
        /// is Bargasht_AZ_Forosh_A5_1. Any other value still runs the balance and invoice queries
        /// but shows nothing and flags nothing. Layouts 1 to 3 also receive both amounts spelled
        /// out in words.
        /// </summary>
        private void Print_Bf(int indexx)
        {
            // Any failure ends in the catch with the exception text in a message box. Examples are
            // a non-numeric id cell, a missing settings column, no current row or an empty invoice
            // result. In those cases the invoice is not flagged as printed.
            try
            {

                // Work happens only when the grid has rows and the current row's ID_tbl_FBB is
                // positive; otherwise the method returns without a message.
                if (((DataGridView)dgBForosh).Rows.Count > 0)
                    if (Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // Mnd collects the balance text passed to the report. It stays empty when
                        // its setting is off or the query returns no row.
                        string Mnd = "";
                        string Befor_Mnd = "";
                        // The settings flags are stored as text in row 0. Convert.ToBoolean
                        // accepts 'True' or 'False' in any case and throws on other text, which
                        // lands in the catch.
                        if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // Mode ALL_Mnd1 is called with the current row's party id and no extra
                            // condition. Only the first returned row is read, for Mnd and
                            // Type_Mnd.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_TarafHesab_dgBForosh", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "Factor_Forosh_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The format '#,0' groups thousands and rounds away decimals, e.g.
                                // 1234567.4 becomes '1,234,567' with the current culture's
                                // separator.
                                Mnd = Double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                // A Persian label goes before the amount and Type_Mnd follows
                                // after three spaces, so the report receives one finished line.
                                Mnd = "مانده کلی طرفحساب :" + Mnd + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // The invoice date ends up inside N'...' literals, so any apostrophe
                            // in it is doubled first.
                            string _Dt_FBB = ((DataGridView)dgBForosh)["Dt_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString().Replace("'", "''");
                            // Both ids go through Int64.Parse and back to text, so only an integer
                            // reaches the condition string, and a non-numeric cell throws instead.
                            string _ID_TarafHesab = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_TarafHesab_dgBForosh", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString()).ToString();
                            string _ID_FBB = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString()).ToString();
                            // Two condition fragments are joined by '@'. The first limits tbl_S2
                            // rows to this party on or before the invoice date. The second also
                            // requires the row to be created by this invoice, with
                            // Created_By_Tb_N_S2 = 'tbl_FBB' and Created_By_Tb_I_S2 = its id.
                            Befor_Mnd = "AND(Date_S1<=N'" + _Dt_FBB + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + _ID_TarafHesab + ")";
                            Befor_Mnd += "@AND(Date_S1<=N'" + _Dt_FBB + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + _ID_TarafHesab +
                                                                        ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_FBB')AND(tbl_S2.Created_By_Tb_I_S2=" + _ID_FBB + ")";
                            // The id argument is 0 here; the party id travels only inside the
                            // condition string.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Befor_Mnd, "Factor_Forosh_List");
                            // Befor_Mnd is reused for the display text, so it is cleared once the
                            // conditions have been sent. Without this, the SQL fragment itself
                            // would reach the report whenever the query returns no row.
                            Befor_Mnd = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                Befor_Mnd = Double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Befor_Mnd = "مانده از قبل طرفحساب :" + Befor_Mnd + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // Both texts are joined with '@' even when empty. With only the
                        // earlier-balance setting on, the result is '@' followed by that text;
                        // with both settings off it is just '@'.
                        Mnd = Mnd + "@" + Befor_Mnd;
                        // Loads the full invoice through Proc_tbl_FBB mode Call_FBB, filtered to
                        // this ID_tbl_FBB. This must be the last query before the report, because
                        // dtSearch is the table the report receives.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "Call_FBB", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_FBB.ID_tbl_FBB=" + Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString()).ToString() + ")", "frmBargasht_AZ_Forosh");
                        if (indexx == 1)
                        {
                            // textBox1 serves as a scratch buffer. The total J_F_FBB from the
                            // first row is parsed as a double, spelled out in words by
                            // Number_To_Harf_class.num2str, and suffixed with the rial unit.
                            textBox1.Text = dtSearch.Rows[0]["J_F_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            // strReplace holds the two worded amounts separated by '*', J_F_FBB
                            // first and BG_FBB second, giving text shaped like '… rial*… rial'.
                            string strReplace = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BG_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            strReplace += textBox1.Text;
                            // ShowDialog blocks until the report window is closed, so the printed
                            // flag below is written only after that.
                            new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش", Mnd, strReplace, "Bargasht_AZ_Forosh_A4").ShowDialog();

                            // Sets the printed text and the invoice id on the shared
                            // factor_Bargasht_AZ_Forosh_class instance, then calls
                            // Update_IS_Printed_Factor on that same instance.
                            this.factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ شده";
                            this.factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString());
                            this.factor_Bargasht_AZ_Forosh_class.Update_IS_Printed_Factor();

                        }
                        else if (indexx == 2)
                        {
                            // Same word conversion as layout 1; only the report name differs.
                            textBox1.Text = dtSearch.Rows[0]["J_F_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string strReplace = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BG_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            strReplace += textBox1.Text;
                            new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش", Mnd, strReplace, "Bargasht_AZ_Forosh_A4_1").ShowDialog();

                            this.factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ شده";
                            this.factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString());
                            this.factor_Bargasht_AZ_Forosh_class.Update_IS_Printed_Factor();

                        }
                        else if (indexx == 3)
                        {
                            // Same word conversion again, for the A5 layout.
                            textBox1.Text = dtSearch.Rows[0]["J_F_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            string strReplace = textBox1.Text + "*";
                            textBox1.Text = dtSearch.Rows[0]["BG_FBB"].ToString();
                            textBox1.Text = Number_To_Harf_class.num2str(Double.Parse(textBox1.Text.Trim()).ToString());
                            textBox1.Text += " ریال";
                            strReplace += textBox1.Text;
                            new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش", Mnd, strReplace, "Bargasht_AZ_Forosh_A5").ShowDialog();

                            this.factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ شده";
                            this.factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString());
                            this.factor_Bargasht_AZ_Forosh_class.Update_IS_Printed_Factor();


                        }
                        else if (indexx == 4)
                        {
                            // Layout A5_1 receives an empty string instead of the worded amounts,
                            // so only the balance text is passed along with the invoice table.
                            new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش", Mnd, "", "Bargasht_AZ_Forosh_A5_1").ShowDialog();

                            this.factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ شده";
                            this.factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Int64.Parse(((DataGridView)dgBForosh)["ID_tbl_FBB", ((DataGridView)dgBForosh).CurrentRow.Index].Value.ToString());
                            this.factor_Bargasht_AZ_Forosh_class.Update_IS_Printed_Factor();

                        }
                    }
            }
            catch (Exception _ex)
            {
                // The exception message is shown right-aligned with an OK button, and the method
                // returns normally.
                MsgBox.ShowMessage(0, _ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Each of these four handlers passes its fixed layout number to Print_Bf.
        /// </summary>
        private void P_Print_Bf1_Click(object sender, EventArgs e)
        {
            Print_Bf(1);

        }
        private void P_Print_Bf2_Click(object sender, EventArgs e)
        {
            Print_Bf(2);

        }
        private void P_Print_Bf3_Click(object sender, EventArgs e)
        {
            Print_Bf(3);
        }
        private void P_Print_Bf4_Click(object sender, EventArgs e)
        {
            Print_Bf(4);
        }
        #endregion

        /// <summary>
        /// Resets the BForosh tab to an unfiltered state. It runs CheckButton_Enabled_Tab_BForosh,
        /// rebinds dgBForosh to dtFactor_BForosh, clears the search description and recomputes the
        /// count and sum for the fiscal year.
        /// </summary>
        private void btnRefresh_BForosh_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_BForosh();
            ((DataGridView)dgBForosh).DataSource = dtFactor_BForosh;
            // Clearing Report_Query_Persian_Conditions keeps an earlier search's description off a
            // later list print.
            Report_Query_Persian_Conditions = "";
            // The iif turns a NULL sum into 0 when the year has no invoices, so Double.Parse below
            // never receives an empty value; the count is 0 in that case.
            dtSearch = factor_Bargasht_AZ_Forosh_class.select(@"select count(ID_tbl_FBB) as Count_Factor,iif(sum(J_F_FBB) is null ,0,sum(J_F_FBB)) as jam from tbl_FBB 
                                                                where tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_BForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The search counters go back to '0' because no search filter is active after a
            // refresh.
            lblTotal_Search_BForosh.Text = "0";
            lblTotal_Mablagh_Search_BForosh.Text = "0";
            // 'N0' adds group separators and no decimals, e.g. 2500000 becomes '2,500,000'.
            lblMablagh_BForosh.Text = Double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }

        /// <summary>
        /// Prints the list of tbl_FBB invoices for the current filter in Where_Querey_In_BForosh,
        /// through Proc_tbl_FBB mode List_FBB.
        /// </summary>
        private void btnPrint_List_BForosh_Click(object sender, EventArgs e)
        {
            try
            {
                string W = "";
                // No filter, or only the default 'top(300)@' prefix, is replaced by a bare '@', so
                // the default row-limit prefix is not passed to the list query.
                if (Where_Querey_In_BForosh == "" || Where_Querey_In_BForosh == "top(300)@")
                    W = "@";
                else
                    W = Where_Querey_In_BForosh;
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, W, "frmFactor_Forosh");
                // When the query returns no rows, no report opens and nothing is shown.
                if (dtSearch.Rows.Count > 0)
                {
                    // The report receives lblMablagh_BForosh's text as its amount line and the
                    // Persian description of the active search.
                    new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای برگشت از فروش", lblMablagh_BForosh.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Factor_BargashAZ_Forosh_List").ShowDialog();
                }
            }
            catch (Exception _ex)
            {
                MsgBox.ShowMessage(0, _ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Renumbers every tbl_FBB invoice of the fiscal year in date order and rewrites each
        /// description that carries the number. This covers the linked tbl_S1 header, its tbl_S2
        /// lines and the linked tbl_PA payment with its own tbl_S1 and tbl_S2 texts.
        /// </summary>
        private void btnReconting_BForosh_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult _MsgBox = MsgBox.ShowMessage(0, "شماره گذاری مجدد فاکتورهای برگشت از فروش صورت می گیرد، آیا ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The renumbering runs only when the dialog returns DialogResult.No. Any other
                // result skips straight to restoring the cursor.
                if (_MsgBox == DialogResult.No)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The inner join keeps only invoices whose tbl_S1 row exists in the same
                    // fiscal year. Ordering by Dt_FBB ascending gives the oldest invoice number 1.
                    // Invoices with equal dates follow whatever order the database returns.
                    dtSearch = s1_class.select(@"select ID_tbl_FBB,ID_tbl_PA,ID_tbl_G1,Type_Bargasht_Forosh,tbl_S1.ID_tbl_S1,Desc_S1 from tbl_FBB 
                                                inner join tbl_S1 on tbl_FBB.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                where tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"  and tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by Dt_FBB asc");
                    // _N is the next number to assign and rises by one per row, so the invoices
                    // end up numbered 1 to n with no gaps.
                    Int64 _N = 1;
                    string _ds = "";
                    int dd = 0;
                    int j = 0;
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //این قسمت شماره فاکتور ها را اپدیت می کند
                        factor_Bargasht_AZ_Forosh_class._N_FBB = _N;
                        // The shared factor class is loaded with the new number and this invoice's
                        // id, then Update_Number is called on it.
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Int64.Parse(dtSearch.Rows[i]["ID_tbl_FBB"].ToString());
                        factor_Bargasht_AZ_Forosh_class.Update_Number();
                        //این قسمت شرح حساب را به روز می رساند
                        dd = dtSearch.Rows[i]["Desc_S1"].ToString().IndexOf("-");
                        // A blank description, or one with no '-', is replaced by a fixed text
                        // with the new number. Both branches here produce the same text whatever
                        // Type_Bargasht_Forosh holds.
                        if (dtSearch.Rows[i]["Desc_S1"].ToString().Trim() == "" || dd < 0)
                        {
                            if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور برگشت از فروش به شماره " + _N.ToString();
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور برگشت از فروش به شماره " + _N.ToString();
                        }
                        else
                        {
                            // Otherwise everything after the first '-' is kept behind the new
                            // number. For 'abc-xyz', dd is 3 and the length is 7, so j is 4 and
                            // Substring(4, 3) gives 'xyz', and the text ends in '<N>-xyz'. A
                            // trailing dash gives an empty tail.
                            j = dtSearch.Rows[i]["Desc_S1"].ToString().Length - dd;
                            _ds = dtSearch.Rows[i]["Desc_S1"].ToString().Substring(dd + 1, j - 1);
                            if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                s1_class._Desc_S1 = " از بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString() + "-" + _ds;
                            else
                                s1_class._Desc_S1 = " از بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString() + "-" + _ds;
                        }
                        // The id comes from the invoice row; s1_class is shared, so its id and
                        // text are both set before each Update_Desc_S1.
                        s1_class._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        s1_class.Update_Desc_S1();

                        //این قسمت زیر شرح حساب را به روز می رساند
                        dtSearch1 = s1_class.select(@"select ID_tbl_S2,Desc_S2 from tbl_S2 where tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " and ID_tbl_S1=" + dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        // Every tbl_S2 line under that header follows the same rule and keeps its
                        // own tail after the first '-'. The domestic or foreign wording still
                        // comes from the outer invoice row i.
                        for (int y = 0; y < dtSearch1.Rows.Count; y++)
                        {
                            dd = dtSearch1.Rows[y]["Desc_S2"].ToString().IndexOf("-");
                            if (dtSearch1.Rows[y]["Desc_S2"].ToString().Trim() == "" || dd < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور برگشت از فروش به شماره " + _N.ToString();
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور برگشت از فروش به شماره " + _N.ToString();
                            }
                            else
                            {
                                j = dtSearch1.Rows[y]["Desc_S2"].ToString().Length - dd;
                                _ds = dtSearch1.Rows[y]["Desc_S2"].ToString().Substring(dd + 1, j - 1);
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s2_class._Desc_S2 = " از بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString() + "-" + _ds;
                                else
                                    s2_class._Desc_S2 = " از بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString() + "-" + _ds;
                            }
                            // s2_class is shared across iterations, so both fields are set fresh
                            // before each Update_Desc_S2.
                            s2_class._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[y]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }

                        // Finds the payment tied to this invoice through ID_tbl_PA, limited to
                        // C_B_frm = N'P_N_FBB_Fo' and the current year in all three tables.
                        // dtSearch1 is reused here, so the tbl_S2 loop above must finish first.
                        // The join yields one row per tbl_S2 line, so the payment and its tbl_S1
                        // text are rewritten once per line with the same value.
                        dtSearch1 = s1_class.select(@"select ID_tbl_PA,tbl_S1.ID_tbl_S1,Desc_S1,Desc_S2,ID_tbl_S2 from tbl_PA 
                                                     inner join tbl_S1 on tbl_PA.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                     inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                     where tbl_PA.ID_tbl_PA=" + dtSearch.Rows[i]["ID_tbl_PA"].ToString() + "  and(tbl_PA.C_B_frm=N'P_N_FBB_Fo') and tbl_PA.ID_tbl_SalMaly=" +
                                                     ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                     "  and tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int k = 0; k < dtSearch1.Rows.Count; k++)
                        {
                            //این قسمت شرح پرداخت را به روز می رساند
                            if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                Pa_class._Desc_PA = " پرداخت نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString();
                            else
                                Pa_class._Desc_PA = " پرداخت نقدی بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString();
                            // The payment description always names the domestic or foreign type
                            // and keeps no tail from the old text.
                            Pa_class._ID_tbl_PA = Int64.Parse(dtSearch1.Rows[k]["ID_tbl_PA"].ToString());
                            Pa_class.Update_Desc_PA();


                            //این قسمت شرح حساب را به روز می رساند
                            dd = dtSearch1.Rows[k]["Desc_S1"].ToString().IndexOf("-");
                            // Same tail-keeping rule as for the invoice header, but this wording
                            // starts with the cash-payment phrase and always names the type.
                            if (dtSearch1.Rows[k]["Desc_S1"].ToString().Trim() == "" || dd < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString();
                                else
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString();
                            }
                            else
                            {
                                j = dtSearch1.Rows[k]["Desc_S1"].ToString().Length - dd;
                                _ds = dtSearch1.Rows[k]["Desc_S1"].ToString().Substring(dd + 1, j - 1);
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString() + "-" + _ds;
                                else
                                    s1_class._Desc_S1 = " پرداخت نقدی بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString() + "-" + _ds;
                            }
                            s1_class._ID_tbl_S1 = Int64.Parse(dtSearch1.Rows[k]["ID_tbl_S1"].ToString());
                            s1_class.Update_Desc_S1();

                            //این قسمت زیر شرح حساب را به روز می رساند
                            dd = dtSearch1.Rows[k]["Desc_S2"].ToString().IndexOf("-");
                            // The payment's tbl_S2 line is handled the same way, using its own
                            // Desc_S2 tail.
                            if (dtSearch1.Rows[k]["Desc_S2"].ToString().Trim() == "" || dd < 0)
                            {
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString();
                                else
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString();
                            }
                            else
                            {
                                j = dtSearch1.Rows[k]["Desc_S2"].ToString().Length - dd;
                                _ds = dtSearch1.Rows[k]["Desc_S2"].ToString().Substring(dd + 1, j - 1);
                                if (dtSearch.Rows[i]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + _N.ToString() + "-" + _ds;
                                else
                                    s2_class._Desc_S2 = " پرداخت نقدی بابت فاکتور برگشت از فروش خارجی به شماره " + _N.ToString() + "-" + _ds;
                            }
                            s2_class._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[k]["ID_tbl_S2"].ToString());
                            s2_class.Update_Desc_S2();
                        }

                        // The increment comes last so that every record tied to invoice i uses the
                        // same number.
                        _N += 1;
                    }
                    // Reloads the grid and the totals so the new numbers are shown.
                    btnRefresh_BForosh_Click(null, null);
                }
                // Reached on both the confirmed and the declined path, so the cursor is reset
                // either way.
                this.Cursor = Cursors.Default;
            }
            catch (Exception _exx)
            {
                // The cursor is reset here too, since the exception skips the line above.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, _exx.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Loads the default TForosh list into dtFactor_TForosh and enables edit, delete, Excel
        /// export and list print only when rows come back; otherwise it disables all four. It does
        /// nothing while This_Page_Load_First is true.
        /// </summary>
        private void CheckButton_Enabled_Tab_TForosh()
        {
            try
            {
                if (This_Page_Load_First == true)
                    return;
                // The default filter is a 'top(300)' prefix, then '@', then the Spnd_F condition.
                // It overwrites any earlier search filter kept in Where_Querey_In_TForosh.
                Where_Querey_In_TForosh = "top(300)@AND(Spnd_F=N'True')";
                dtFactor_TForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_TForosh, "frmFactor_Forosh");
                if (dtFactor_TForosh.Rows.Count > 0)
                {
                    btnEdit_TForosh.Enabled = true;
                    btnDel_TForosh.Enabled = true;
                    btnExport_Excel_TForosh.Enabled = true;
                    btnPrint_List_TForosh.Enabled = true;
                }
                else
                {
                    btnEdit_TForosh.Enabled = false;
                    btnDel_TForosh.Enabled = false;
                    btnExport_Excel_TForosh.Enabled = false;
                    btnPrint_List_TForosh.Enabled = false;
                }
            }
            catch (Exception _ex)
            {
                MsgBox.ShowMessage(0, _ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds a condition for the TForosh grid from the search controls and keeps a Persian
        /// description in Report_Query_Persian_Conditions. It then reloads dtFactor_TForosh through
        /// Proc_tbl_FF mode List_TF and sets the buttons by row count and by user permission.
        /// </summary>
        private void Search_TForosh()
        {
            try
            {
                // Both strings start empty on each search, so no earlier filter carries over.
                Where_Querey_In_TForosh = "";
                Report_Query_Persian_Conditions = "";
                // The combo index picks the column and opens 'AND(column ', which the operator
                // branch below completes. An index outside 0 to 7 adds nothing.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_TForosh += "AND(tbl_TarafHesab.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_TForosh += "AND(tbl_TarafHesab1.Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_TForosh += "AND(N_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_TForosh += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_TForosh += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_TForosh += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        Where_Querey_In_TForosh += "AND(J_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_TForosh += "AND(Dc_F ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;

                }

                // Only the first checked option whose input is filled is used. If none applies,
                // the half-built 'AND(column ' is dropped so no unfinished clause is sent. Values
                // are quoted as N'...' with apostrophes doubled, e.g. index 2 with rdoMosavi and
                // '15' gives 'AND(N_F =N'15')'.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // LIKE with '%' on both sides matches the text anywhere in the column.
                    Where_Querey_In_TForosh = Where_Querey_In_TForosh + @" LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + @":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_TForosh = Where_Querey_In_TForosh + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + @":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_TForosh = Where_Querey_In_TForosh + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // BETWEEN compares N'' text literals, with txtBozorgtar as the lower bound and
                    // txtKochektar as the upper; both boxes must be filled.
                    Where_Querey_In_TForosh = Where_Querey_In_TForosh + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + @" از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else
                    Where_Querey_In_TForosh = "";

                // The creator-user condition either starts the clause or is appended to it, and
                // the description follows with a ' - ' separator. SelectedValue goes through
                // int.Parse, so a missing selection throws and ends in the catch.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_TForosh == "")
                    {
                        Where_Querey_In_TForosh = "AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_TForosh != "")
                    {
                        Where_Querey_In_TForosh = Where_Querey_In_TForosh + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // Adds a date range on Dt_F in the same way, comparing txtDate1 and txtDate2 as
                // text.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_TForosh == "")
                    {
                        Where_Querey_In_TForosh = "AND(Dt_F BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else
                        if (Where_Querey_In_TForosh != "")
                    {
                        Where_Querey_In_TForosh = Where_Querey_In_TForosh + "AND(Dt_F BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                // With no condition, the default 'top(300)' prefix is used. With conditions, the
                // part before '@' is empty and the Spnd_F condition goes first, e.g. 'AND(N_F
                // =N'15')' becomes '@AND(Spnd_F='True')AND(N_F =N'15')'.
                if (Where_Querey_In_TForosh == "")
                {
                    Where_Querey_In_TForosh = "top(300)@AND(Spnd_F='True')";
                    dtFactor_TForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_TForosh, "frmFactor_List");
                }
                else
                {
                    Where_Querey_In_TForosh = "@AND(Spnd_F='True')" + Where_Querey_In_TForosh;
                    dtFactor_TForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_TForosh, "frmFactor_List");
                }
                lblTotal_Search_TForosh.Text = "0";
                ((DataGridView)dgTForosh).DataSource = dtFactor_TForosh;
                // Only edit, Excel export and list print follow the row count here, and the
                // counter shows the rows returned.
                if (dtFactor_TForosh.Rows.Count > 0)
                {
                    lblTotal_Search_TForosh.Text = dtFactor_TForosh.Rows.Count.ToString();
                    btnEdit_TForosh.Enabled = true;
                    btnExport_Excel_TForosh.Enabled = true;
                    btnPrint_List_TForosh.Enabled = true;
                }
                else
                {
                    lblTotal_Search_TForosh.Text = "0";
                    btnEdit_TForosh.Enabled = false;
                    btnExport_Excel_TForosh.Enabled = false;
                    btnPrint_List_TForosh.Enabled = false;
                }
                // The permission checks run after the count-based enabling, so a missing
                // permission (a null row) disables a button even when rows exist.
                // itmFactor_Forosh_Edit controls edit, and itmFactor_Talig_Forosh_List_Print
                // controls both print and Excel.
                DataRow _MsgBox = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                if (_MsgBox == null)
                    btnEdit_TForosh.Enabled = false;
                _MsgBox = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Talig_Forosh_List_Print");
                if (_MsgBox == null)
                {
                    btnPrint_List_TForosh.Enabled = false;
                    btnExport_Excel_TForosh.Enabled = false;
                }

            }
            catch (Exception _ex)
            {
                // On failure the search state is cleared and the default list is reloaded and
                // rebound before the error is shown. The reload is skipped while
                // This_Page_Load_First is true.
                Where_Querey_In_TForosh = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_TForosh();
                ((DataGridView)dgTForosh).DataSource = dtFactor_TForosh;
                lblTotal_Search_TForosh.Text = "0";
                MsgBox.ShowMessage(0, _ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
