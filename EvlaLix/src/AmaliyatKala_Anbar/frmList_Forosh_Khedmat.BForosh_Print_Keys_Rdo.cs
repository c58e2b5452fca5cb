/*
 * Handles the sale-return tab of the service sales list form. It prints the selected return
 * invoice in one of five layouts, prints the filtered list, refreshes the tab totals and switches
 * which search text boxes accept input. The five p_BFKhedmat click handlers all go through
 * Print_BFKhedmat. That method reads the customer's balances and the invoice rows through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors, shows frmReport_Factor as a modal dialog and then
 * marks the invoice printed. The shared dtSearch field is overwritten by every query in the form,
 * so its rows are valid only right after the call that filled it. KeyDown maps shortcuts to the
 * buttons of whichever of the three tabs is selected, and FormClosed disposes the form's tables
 * and sets This_Page_Load_First back to true.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true) and only
            // when the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case, so the form's handle and child controls are
            // released even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// چاپ فاکتور برگشت از فروش خدمت
        /// </summary>
        void Print_BFKhedmat(int indexx)
        {
            try
            {
                // An empty grid has no current row, so this check must come before any CurrentRow
                // access below.
                if (dgBForosh.Rows.Count > 0)
                {
                    // Rows whose return ID is zero or negative are skipped with no message. A
                    // non-numeric or null cell throws and ends in the catch message.
                    if (long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // Each balance text stays empty when its setting is off or its query finds
                        // no row. The join further down still adds one "@" between them.
                        string Mande_TarafHesab = "", Mande_Before_TarafHesab = "";
                        // The setting cell must hold text that Convert.ToBoolean accepts, such as
                        // "True" or "False". Any other text throws into the catch.
                        if (System.Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // Reads the customer's overall balance in the fiscal year given by
                            // Global_ID_tbl_SalMaly. The customer ID comes from the
                            // ID_tbl_TarafHesab_dgBForosh column.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1",
                            long.Parse(dgBForosh["ID_tbl_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString()),
                            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_Forosh_Khedmat");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Mnd is rounded and grouped. For example, -2500.4 becomes
                                // "-2,500" in a culture that uses a comma as the group separator.
                                Mande_TarafHesab = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Mande_TarafHesab = "مانده کلی طرفحساب :" + Mande_TarafHesab + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (System.Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Builds two filters joined by "@". Both keep this customer's postings
                            // up to the return date. The second also keeps only postings created
                            // by this same return (tbl_FFB_KHed with this ID). Single quotes in
                            // the date are doubled so the text stays inside the N'...' literal.
                            // The IDs pass through long.Parse, so only digits reach the SQL text.
                            Mande_Before_TarafHesab = "AND(Date_S1<=N'" +
                                dgBForosh["Dt_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString().Replace("'", "''") +
                                "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + long.Parse(dgBForosh["ID_tbl_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString()) + ")"
                            + "@AND(Date_S1<=N'" + dgBForosh["Dt_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString().Replace("'", "''") +
                            "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + long.Parse(dgBForosh["ID_tbl_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString()) +
                            ")" + "AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')" +
                            "AND(tbl_S2.Created_By_Tb_I_S2=" + long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()) + ")";
                            // The customer argument is 0 because the customer is already set
                            // inside the filter text.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0,
                            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Mande_Before_TarafHesab, "frmList_Forosh_Khedmat");
                            // Clears the filter text so that a query with no rows leaves an empty
                            // second part instead of raw SQL.
                            Mande_Before_TarafHesab = "";
                            if (dtSearch.Rows.Count > 0)
                            {
                                Mande_Before_TarafHesab = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Mande_Before_TarafHesab = "مانده از قبل طرفحساب :" + Mande_Before_TarafHesab + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // The report splits this on "@". With only the overall-balance setting on,
                        // the text ends in "@" with nothing after it.
                        Mande_TarafHesab = Mande_TarafHesab + "@" + Mande_Before_TarafHesab;
                        // Replaces the balance rows in dtSearch with the return's print rows. The
                        // return ID is passed as the numeric argument and the filter is empty.
                        // Every branch below reads Rows[0], so an empty result throws before
                        // anything is shown or marked printed.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f",
                        long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()),
                            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_Forosh_Khedmat");
                        // Index 1 to 5 picks the layouts BargashtAz_Khedmat, BargashtAz_Khedmat1,
                        // _A5, _A5_Amody and _Fish_Print1. Any other index runs the queries above
                        // but shows nothing and marks nothing printed.
                        if (indexx == 1)
                        {
                            var Jam_Kol = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                            // Parsing and reformatting normalizes the stored text before it is
                            // turned into words. For example, "1500.00" becomes "1500" in a
                            // culture that uses "." as the decimal separator.
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            // "*" separates the J_FFB_KHed total in words from the BG_FFB_KHed
                            // amount in words that follows. The report depends on this single
                            // separator.
                            string nums = Jam_Kol + "*";
                            Jam_Kol = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            nums = nums + Jam_Kol;
                            Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                                "چاپ فاکتور برگشت از فروش خدمت", Mande_TarafHesab, nums, "BargashtAz_Khedmat");
                            // ShowDialog blocks, so the printed flag is written only after the
                            // report window closes, whether or not the user printed.
                            frmK.ShowDialog();
                            // Update_IS_Printed_Factor reads these two static fields, so both must
                            // be set before the call.
                            BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            // The ID is read from the grid again at this point, not taken from the
                            // print rows.
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                            BargashtAz_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            var Jam_Kol = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            string nums = Jam_Kol + "*";
                            Jam_Kol = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            nums = nums + Jam_Kol;
                            // Same steps as layout 1, only with the BargashtAz_Khedmat1 report.
                            Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                                "چاپ فاکتور برگشت از فروش خدمت", Mande_TarafHesab, nums, "BargashtAz_Khedmat1");
                            frmK.ShowDialog();
                            BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed =
                            long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                            BargashtAz_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            var Jam_Kol = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            string nums = Jam_Kol + "*";
                            Jam_Kol = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            nums = nums + Jam_Kol;
                            // Same steps as layout 1, only with the BargashtAz_Khedmat_A5 report.
                            Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                                "چاپ فاکتور برگشت از فروش خدمت", Mande_TarafHesab, nums, "BargashtAz_Khedmat_A5");
                            frmK.ShowDialog();
                            BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed =
                            long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                            BargashtAz_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            var Jam_Kol = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            string nums = Jam_Kol + "*";
                            Jam_Kol = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            nums = nums + Jam_Kol;
                            // Same steps as layout 1, only with the BargashtAz_Khedmat_A5_Amody
                            // report.
                            Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                                "چاپ فاکتور برگشت از فروش خدمت", Mande_TarafHesab, nums, "BargashtAz_Khedmat_A5_Amody");
                            frmK.ShowDialog();
                            BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed =
                            long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                            BargashtAz_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                            var Jam_Kol = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            string nums = Jam_Kol + "*";
                            Jam_Kol = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                            Jam_Kol = Number_To_Harf_class.num2str(double.Parse(Jam_Kol).ToString());
                            Jam_Kol = Jam_Kol + " ریال";
                            nums = nums + Jam_Kol;
                            // Same steps as layout 1, only with the BargashtAz_Khedmat_Fish_Print1
                            // report.
                            Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                                "چاپ فاکتور برگشت از فروش خدمت", Mande_TarafHesab, nums, "BargashtAz_Khedmat_Fish_Print1");
                            frmK.ShowDialog();
                            BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed =
                            long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                            BargashtAz_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Parse errors, a missing current row and an empty print result all end here as
                // one message. In those cases the invoice is not marked printed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Each of the five print menu handlers passes its layout number to Print_BFKhedmat.
        /// </summary>
        void p_BFKhedmat1_Click(System.Object sender, System.EventArgs e)
        {
            Print_BFKhedmat(1);
        }
        void p_BFKhedmat2_Click(System.Object sender, System.EventArgs e)
        {
            Print_BFKhedmat(2);
        }
        void p_BFKhedmat3_Click(System.Object sender, System.EventArgs e)
        {
            Print_BFKhedmat(3);
        }
        void p_BFKhedmat4_Click(System.Object sender, System.EventArgs e)
        {
            Print_BFKhedmat(4);
        }
        void p_BFKhedmat5_Click(System.Object sender, System.EventArgs e)
        {
            Print_BFKhedmat(5);
        }
        void btnRefresh_BForosh_Click(System.Object sender, System.EventArgs e)
        {
            // Reloads dtBForosh_Khedmat with the default first-500 query before it is bound below.
            // While This_Page_Load_First is true nothing is loaded and the existing table is bound
            // again.
            CheckButton_Enabled_Tab_BForosh();
            dgBForosh.DataSource = dtBForosh_Khedmat;
            // The search totals go to "0" because the grid now shows the default list, not a
            // search result.
            lblTotal_Search_BForosh.Text = "0";
            lblTotal_Mablagh_Search_BForosh.Text = "0";
            lblPorsant_Search_BForosh.Text = "0";
            lblTotal_BForosh.Text = "0";
            lblMablagh_BForosh.Text = "0";
            lblPorsant_BForosh.Text = "0";
            // The "sum" action with ID 0 and an empty filter returns the return totals for the
            // fiscal year. If it returns no row, the labels keep the "0" set above.
            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print",
            "sum", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_Forosh_Khedmat");
            if (dtSearch.Rows.Count > 0)
            {
                lblTotal_BForosh.Text = dtSearch.Rows[0]["Count_FFB_KHed"].ToString();
                // Amounts are rounded and grouped with "#,0". The commission comes from the
                // Pors_Mbg_Rdf column.
                lblMablagh_BForosh.Text = double.Parse(dtSearch.Rows[0]["J_FFB_KHed"].ToString()).ToString("#,0");
                lblPorsant_BForosh.Text = double.Parse(dtSearch.Rows[0]["Pors_Mbg_Rdf"].ToString()).ToString("#,0");
            }
        }
        void btnPrint_List_BForosh_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string Querey_Temp = "";
                // An empty filter and the default "top(500)@" marker both become a bare "@", so
                // the printed list covers every return and not only the first 500 rows. Any other
                // value is the last search filter, which already starts with "@".
                if (Where_Querey_In_BForosh == "" || Where_Querey_In_BForosh == "top(500)@")
                    Querey_Temp = "@";
                else
                    Querey_Temp = Where_Querey_In_BForosh;
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "List_F", 0,
                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Querey_Temp, "frmList_Forosh_Khedmat");
                if (dtSearch.Rows.Count <= 0)
                {
                    // With no rows the method restores the default cursor and returns without
                    // showing a report or a message.
                    Cursor = Cursors.Default;
                    return;
                }
                if (dtSearch.Rows.Count > 0)
                {
                    // The header amount is the overall return total label, not the search total.
                    // The condition text is whatever the last search left in
                    // Report_Query_Persian_Conditions.
                    Reports.frmReport_Factor frmK = new Reports.frmReport_Factor(dtSearch,
                    "چاپ لیست فاکتورهای برگشت از فروش خدمت", lblMablagh_BForosh.Text.Trim().ToString(),
                        Report_Query_Persian_Conditions, "BargashtAz_Khedmat_List");
                    frmK.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        void btnExport_Riz_Excel_BForosh_MouseHover(System.Object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی ریز اکسل فاکتور انتخاب شده", btnExport_Riz_Excel_BForosh);
        }
        void frmList_Forosh_Khedmat_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form. The checks below still run, but none of them match Escape.
            if (e.KeyCode == Keys.Escape)
                Close();
            // Tab 0 holds draft invoices, tab 1 service sales and tab 2 sale returns. Each tab
            // sends the same keys to its own buttons.
            if (tabControl2.SelectedIndex == 0)
            {
                //فاکتور پیش نویس
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    // ModifierKeys must equal Control alone, so Ctrl+Shift+N does not match. A
                    // shortcut calls its click handler only when the button is enabled, so the
                    // permission and empty-grid limits on the buttons also apply to the keys.
                    if (btnNew_PForosh.Enabled)
                        btnNew_PForosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_PForosh.Enabled)
                        btnEdit_PForosh_Click(null, null);
                }
                // Ctrl+D starts a second if-chain, separate from the Ctrl+N/F6 chain. Both chains
                // are checked for every key, but no key matches a branch in both.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_PForosh.Enabled)
                        btnDel_PForosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F5)
                    btnRefresh_PForosh_Click(null, null);
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_PForosh.Enabled)
                        btnExport_Excel_PForosh_Click(null, null);
                }
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_PForosh.Enabled)
                        btnPrint_List_PForosh_Click(null, null);
                }
            }
            else
            if (tabControl2.SelectedIndex == 1)
            {
                //فاکتور فروش خدمت
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnNew_Forosh.Enabled)
                        btnNew_Forosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_Forosh.Enabled)
                        btnEdit_Forosh_Click(null, null);
                }
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_Forosh.Enabled)
                        btnDel_Forosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F3)
                {
                    // F3 appears only on the sales and return tabs and triggers the View_Sanad
                    // button when it is enabled.
                    if (btnView_Sanad_Forosh.Enabled)
                        btnView_Sanad_Forosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F5)
                    btnRefresh_Forosh_Click(null, null);
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_Forosh.Enabled)
                        btnExport_Excel_Forosh_Click(null, null);
                }
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_Forosh.Enabled)
                        btnPrint_List_Forosh_Click(null, null);
                }
            }
            else
            if (tabControl2.SelectedIndex == 2)
            {
                //فاکتور برگشت از فروش
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnNew_BForosh.Enabled)
                        btnNew_BForosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_BForosh.Enabled)
                        btnEdit_BForosh_Click(null, null);
                }
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_BForosh.Enabled)
                        btnDel_BForosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F3)
                {
                    if (btnView_Sanad_BForosh.Enabled)
                        btnView_Sanad_BForosh_Click(null, null);
                }
                else
                if (e.KeyCode == Keys.F5)
                    btnRefresh_BForosh_Click(null, null);
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_BForosh.Enabled)
                        btnExport_Excel_BForosh_Click(null, null);
                }
                else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_BForosh.Enabled)
                        btnPrint_List_BForosh_Click(null, null);
                }
            }
        }
        void frmList_Forosh_Khedmat_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Setting this flag makes CheckButton_Enabled_Tab_BForosh return without querying
            // until something clears the flag again.
            This_Page_Load_First = true;
            // Every table field must be non-null by close time, or Dispose throws here and the
            // remaining tables are not disposed.
            dtForosh_Khedmat.Dispose();
            dtBForosh_Khedmat.Dispose();
            dtUsers.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dt_Old_Chek.Dispose();
            dt_Old_P_CH.Dispose();
        }
        void rdoShamel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // CheckedChanged fires when a button is unchecked as well as checked, so only the
            // newly checked radio button rewrites the ReadOnly flags. Text already typed in the
            // other boxes stays, but Search_Factor_BForosh reads only the box that belongs to the
            // checked operator.
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        void rdoMosavi_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
        void rdoBozorgtar_Kochektar_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                // The range operator is the only one that opens two boxes. Search_Factor_BForosh
                // uses the range only when both boxes hold text.
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }
        void rdoNaMosavi_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }
    }
}
