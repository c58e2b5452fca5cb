/*
 * Prints and summarises the sales invoices shown in the dgForosh grid. Print_F reads the current
 * row and can fetch the party's balance through Proc_Mnd_TarafHesab. It then loads the invoice
 * through Proc_tbl_FF, spells two totals in words and opens frmReport_Factor with one of fourteen
 * report names, chosen by the number each p_Print_F click handler passes. The form-level dtSearch
 * table is reused by every query here, so each method overwrites whatever an earlier one left in
 * it. BtnRas totals the checked rows and hands them to frmRas_Chek; btnRefresh_Forosh rebinds the
 * grid and recomputes the summary labels; btnPrint_List_Forosh prints the list using the stored
 * Where_Querey_In_Forosh filter.
 */
using ClassLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Builds and shows a report for the invoice in the grid's current row, with indexx
        /// selecting the report; values 1 to 14 each open a different one, and any other value
        /// still runs the queries but opens nothing. Everything sits in one try, so a parse
        /// failure, an empty result or a null current row ends in the error message box.
        /// </summary>
        void Print_F(int indexx)
        {
            try
            {
                if (dgForosh.Rows.Count > 0)
                {
                    // Rows whose ID_tbl_FF is zero or less are passed over, so nothing is queried
                    // or printed for them.
                    if (long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // The two strings are later joined by "@" into the single balance text
                        // handed to the report, and each stays empty while its setting is off.
                        string str_manide = "", str_manide_e = "";
                        // Only when the settings row enables it is the party's overall balance
                        // fetched with the ALL_Mnd1 action for the Global_ID_tbl_SalMaly period.
                        // The "#,0" format rounds and groups it, e.g. 1234567.8 becomes
                        // "1,234,568", and the Type_Mnd text follows.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1",
                                 long.Parse(dgForosh["ID_tbl_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value.ToString()),
                                                                                      GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                            {
                                str_manide = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                str_manide = "مانده کلی طرفحساب :" + str_manide + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }

                        }

                        // The Befor_Mnd action gets its conditions as filter text rather than an
                        // id. It sends two condition groups separated by "@": both are limited to
                        // this party and to dates on or before the invoice date, and the second is
                        // also limited to the document created by this tbl_FF row. Single quotes
                        // in the date are doubled so the value stays inside its N'...' literal.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            str_manide_e = "AND(Date_S1<=N'" + dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value.ToString().Replace("'", "''") + "')" +
                                    "AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + long.Parse(dgForosh["ID_tbl_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + ")";
                            str_manide_e += "@AND(Date_S1<=N'" + dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value.ToString().Replace("'", "''") + "')" +
                                    "AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + long.Parse(dgForosh["ID_tbl_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value.ToString()).ToString() + ")" +
                                    "AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF')" +
                                    "AND(tbl_S2.Created_By_Tb_I_S2=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0,
                                                       GlobalVars.Global_ID_tbl_SalMaly, str_manide_e,
                                                    "frmFactor_Forosh");
                            // Cleared before the result is read, so when no row comes back this
                            // part of the caption is empty rather than the filter text just sent.
                            str_manide_e = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                str_manide_e = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                str_manide_e = "مانده از قبل طرفحساب :" + str_manide_e + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // With both settings off the combined text is just "@"; with only the
                        // overall balance enabled it is that text followed by "@".
                        str_manide = str_manide + "@" + str_manide_e;

                        // Loads the printable rows for this one invoice into dtSearch. Layouts 1
                        // to 10, 13 and 14 print these rows.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F",
                                                       0, GlobalVars.Global_ID_tbl_SalMaly,
                                                       "and tbl_FF.ID_tbl_FF=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString(),
                                                    "frmFactor_Forosh");
                        // textBox1 serves as scratch space. The first row's J_F is rounded to a
                        // whole number, spelled in words by num2str and suffixed with the currency
                        // word. Math.Round rounds halves to even, so 2500.5 becomes 2500. An empty
                        // result makes Rows[0] throw, which the catch reports.
                        this.textBox1.Text = dtSearch.Rows[0]["J_F"].ToString();
                        this.textBox1.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(this.textBox1.Text.Trim())).ToString());
                        this.textBox1.Text += " ریال";
                        // ozv_harf ends as the J_F words, "*", then the BG_F words. Only layouts
                        // 1, 2, 3 and 5 receive it; every other layout passes an empty string
                        // instead.
                        string ozv_harf = this.textBox1.Text + "*";
                        this.textBox1.Text = dtSearch.Rows[0]["BG_F"].ToString();
                        this.textBox1.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(this.textBox1.Text.Trim())).ToString());
                        this.textBox1.Text += " ریال";
                        ozv_harf += this.textBox1.Text;

                        // For layouts 1 to 10, after the modal report window closes, the branch
                        // sets Forosh_class._IS_PR and _ID_tbl_FF for the current row and then
                        // calls Update_IS_Printed_Factor.
                        if (indexx == 1)
                        {
                            Reports.frmReport_Factor frr = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش", str_manide, ozv_harf, "Factor_Forosh_A4");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            Reports.frmReport_Factor frr = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش", str_manide, ozv_harf, "Factor_Forosh_A4_1");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            Reports.frmReport_Factor frr = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش", str_manide, ozv_harf, "Factor_Forosh_A5");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            // Layout 4 is the A5 variant that gets the balance text but no
                            // amount-in-words string.
                            Reports.frmReport_Factor frr = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش", str_manide, "", "Factor_Forosh_A5_1");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش", str_manide, ozv_harf,
                                                           "Factor_Forosh_A4_Amody");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 6)
                        {
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش", str_manide, "",
                                                           "Factor_Forosh_A5_Amody");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 7)
                        {
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش", str_manide, "",
                                                           "Factor_Forosh_Fish_Print");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 8)
                        {
                            // Layouts 8 to 10 differ from the others in their title text and
                            // report name, and none of them receives the amount-in-words string.
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش ارزی", str_manide, "",
                                                           "Factor_Forosh_A4_Arz");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 9)
                        {
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش ارزی", str_manide, "",
                                                           "Factor_Forosh_A5_Arz");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 10)
                        {
                            Reports.frmReport_Factor frr =
                                                           new Reports.frmReport_Factor(dtSearch,
                                                           "چاپ فاکتور فروش ارزی/ریالی", str_manide, "",
                                                           "Factor_Forosh_A4_Arz_Riyal");
                            frr.ShowDialog();

                            Forosh_class._IS_PR = "چاپ شده";
                            Forosh_class._ID_tbl_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            Forosh_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 11)
                        {
                            // Layouts 11 and 12 replace dtSearch with the Barname rows linked to
                            // this invoice through Type_tbl_F and ID_tbl_F. They open the report
                            // only when at least one row exists and never set the print flag.
                            // Layouts 13 and 14 reuse the invoice rows loaded earlier and also
                            // leave the flag untouched.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Print_Barname",
                                                       0, GlobalVars.Global_ID_tbl_SalMaly,
                                                       "and tbl_Barname.Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString(),
                                                        "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                                new Reports.frmReport_Factor(dtSearch, "چاپ بارنامه", "", "", "Barname1").ShowDialog();
                        }
                        else if (indexx == 12)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Print_Barname",
                                                       0, GlobalVars.Global_ID_tbl_SalMaly,
                                                       "and tbl_Barname.Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString(),
                                                    "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                                new Reports.frmReport_Factor(dtSearch, "چاپ بارنامه", "", "", "Barname2").ShowDialog();
                        }
                        else if (indexx == 13)
                            new Reports.frmReport_Factor(dtSearch, "چاپ حواله خروج تعدادی A4", "", "", "Factor_Forosh_Tedad_A4").ShowDialog();
                        else if (indexx == 14)
                            new Reports.frmReport_Factor(dtSearch, "چاپ حواله خروج تعدادی A5", "", "", "Factor_Forosh_Tedad_A5").ShowDialog();
                    }
                }
            }
            catch (Exception EX)
            {
                // Any exception's message is shown in a right-aligned message box with a single OK
                // button.
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each of the fourteen handlers passes its own number to Print_F, so the handler name and
        /// the report choice match one to one.
        /// </summary>
        private void p_Print_F1_Click(object sender, EventArgs e)
        {
            Print_F(1);
        }

        private void p_Print_F2_Click(object sender, EventArgs e)
        {
            Print_F(2);
        }

        private void p_Print_F3_Click(object sender, EventArgs e)
        {
            Print_F(3);
        }

        private void p_Print_F4_Click(object sender, EventArgs e)
        {
            Print_F(4);
        }

        private void p_Print_F5_Click(object sender, EventArgs e)
        {
            Print_F(5);
        }

        private void p_Print_F6_Click(object sender, EventArgs e)
        {
            Print_F(6);
        }

        private void p_Print_F7_Click(object sender, EventArgs e)
        {
            Print_F(7);
        }

        private void p_Print_F8_Click(object sender, EventArgs e)
        {
            Print_F(8);
        }

        private void p_Print_F9_Click(object sender, EventArgs e)
        {
            Print_F(9);
        }

        private void p_Print_F10_Click(object sender, EventArgs e)
        {
            Print_F(10);
        }

        private void p_Print_F11_Click(object sender, EventArgs e)
        {
            Print_F(11);
        }

        private void p_Print_F12_Click(object sender, EventArgs e)
        {
            Print_F(12);
        }

        private void p_Print_F13_Click(object sender, EventArgs e)
        {
            Print_F(13);
        }

        private void p_Print_F14_Click(object sender, EventArgs e)
        {
            Print_F(14);
        }

        /// <summary>
        /// Opens frmSanad modally for the ID_tbl_S1_dgForosh value of the current row; an empty
        /// grid does nothing.
        /// </summary>
        private void btnView_Sanad_Forosh_Click(object sender, EventArgs e)
        {
            if (dgForosh.Rows.Count > 0)
            {
                new Amaliyat_Maly.frmSanad(long.Parse(dgForosh["ID_tbl_S1_dgForosh", dgForosh.CurrentRow.Index].Value.ToString()),
                                                 "frmFactor_Forosh", "").ShowDialog();
            }
        }

        /// <summary>
        /// Collects the checked invoices with their totals and opens frmRas_Chek with that list; an
        /// empty grid or a non-positive J_F total stops with a message.
        /// </summary>
        private void BtnRas_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!فاکتوری جهت راس گیری انتخاب نشده است", "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Each inner list holds six strings for one checked row in fixed order: party
                // name, Dt_F, J_F and BG_F with commas removed, then the J_F total and the BG_F
                // total.
                List<List<string>> list_SAnad = new List<List<string>>();
                // A row counts only when its Selectt_dgForosh cell is non-null, non-empty and
                // converts to true. The Where steps run in order, so ToString and ToBoolean are
                // never reached for a null cell. Temp is a form field, so it keeps the J_F total
                // after this method returns.
                this.Temp = dgForosh.Rows.Cast<DataGridViewRow>().
                          Where(t => t.Cells["Selectt_dgForosh"].Value != null).
                          Where(t => t.Cells["Selectt_dgForosh"].Value.ToString() != "").
                          Where(t => Convert.ToBoolean(t.Cells["Selectt_dgForosh"].Value.ToString())).
                          Sum(t => double.Parse(t.Cells["J_F"].Value.ToString()));
                double SUM_BG_F = dgForosh.Rows.Cast<DataGridViewRow>().
                          Where(t => t.Cells["Selectt_dgForosh"].Value != null).
                          Where(t => t.Cells["Selectt_dgForosh"].Value.ToString() != "").
                          Where(t => Convert.ToBoolean(t.Cells["Selectt_dgForosh"].Value.ToString())).
                          Sum(t => double.Parse(t.Cells["BG_F"].Value.ToString()));
                // A total of zero or less, which includes the case where nothing is checked, stops
                // with the same message as an empty grid. Checked rows of 1500 and -1500 also
                // total 0 and are rejected.
                if (this.Temp <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!فاکتوری جهت راس گیری انتخاب نشده است", "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Walks the grid again with the same checked test, building one entry per row that
                // was summed.
                for (int i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Selectt_dgForosh", i].Value != null &&
                        dgForosh["Selectt_dgForosh", i].Value.ToString().Trim() != string.Empty
                        && Convert.ToBoolean(dgForosh["Selectt_dgForosh", i].Value.ToString()))
                    {
                        // Both totals are repeated in every entry. Two checked rows with J_F 1,000
                        // and 2,500 give Temp 3500, so each entry ends with "3500" and then the
                        // BG_F total.
                        List<string> n = new List<string>() {
                        dgForosh["Name_TarafHesab_dgForosh",i].Value.ToString(),
                          dgForosh["Dt_F",i].Value.ToString(),
                          dgForosh["J_F",i].Value.ToString().Replace(",", ""),
                          dgForosh["BG_F",i].Value.ToString().Replace(",", ""),
                          Temp.ToString(),SUM_BG_F.ToString()};
                        list_SAnad.Add(n);
                    }
                }
                new EvlaLix.Amaliyat_Maly.frmRas_Chek(list_SAnad).ShowDialog();


            }
            catch (Exception EX)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Restores the unfiltered view. It rebinds the grid to dtFactor_Forosh and clears the
        /// condition text used by list printing. It then counts and totals the Spnd_F='False'
        /// invoices of the current Global_ID_tbl_SalMaly.
        /// </summary>
        private void btnRefresh_Forosh_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_Forosh();
            this.dgForosh.DataSource = this.dtFactor_Forosh;
            // The aggregate query always returns exactly one row. The iif turns a null sum into 0
            // when no invoice matches, so the later double.Parse of jam gets "0".
            this.Report_Query_Persian_Conditions = ""; dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor," +
                                                     "iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF \r\n                                                    where Spnd_F='False'\r\n                                                    AND tbl_FF.ID_tbl_SalMaly=" +
                                                     GlobalVars.Global_ID_tbl_SalMaly.ToString());
            this.lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The two search labels are chained in one assignment and both reset to "0".
            this.lblTotal_Search_Forosh.Text =
            this.lblTotal_Mablagh_Search_Forosh.Text = "0";
            // "N0" groups and rounds the total, e.g. 1234567 shows as "1,234,567".
            this.lblMablagh_Forosh.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0"));
        }

        /// <summary>
        /// Prints the invoice list using the last search filter.
        /// </summary>
        private void btnPrint_List_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                string w_query = "";
                // An empty filter, or the exact default string with top(300), is replaced by
                // "@AND(Spnd_F='False')@", whose first "@"-separated part is empty. Any other
                // stored filter is sent unchanged.
                if (this.Where_Querey_In_Forosh == "" || this.Where_Querey_In_Forosh == "top(300)@AND(Spnd_F='False')")
                {
                    w_query = "@AND(Spnd_F='False')@";
                }
                else
                {
                    w_query = this.Where_Querey_In_Forosh;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                               w_query, "frmFactor_Forosh");
                // The report opens only when rows exist. The grand-total label text and
                // Report_Query_Persian_Conditions are passed as its third and fourth arguments.
                if (dtSearch.Rows.Count > 0)
                {
                    new Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتورهای فروش",
                                               lblMablagh_Forosh.Text.Trim().ToString(),
                                               this.Report_Query_Persian_Conditions, "Factor_Forosh_List").ShowDialog();
                }
            }
            catch (Exception EX)
            {
                // Failures in the list query or report are reported in the same right-aligned OK
                // message box as the other methods.
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
