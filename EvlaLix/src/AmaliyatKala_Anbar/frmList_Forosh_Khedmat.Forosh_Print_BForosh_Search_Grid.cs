/*
 * Handles the service-sale side of this list form: printing the current sale invoice in one of
 * five report layouts and flagging it printed, refreshing the sale totals, printing the sale list,
 * and searching, listing and opening return invoices on the return tab. Every read goes through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors, which takes a procedure name, an operation key, an
 * id, the current fiscal year, an extra filter string and the calling form's name. The dtSearch
 * field is a shared scratch table that each query overwrites, so any value needed from one result
 * must be copied out before the next call. Filter strings use '@' as a separator, and 'top(500)@'
 * is the value passed when no filter is set.
 */
using FarsiMessageBox;
using ClassLayer;
using EvlaLix.Reports;
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {

        #region ***************************************************************************MyFuction
        /// <summary>
        /// Prints the invoice in the grid's current row, where indexx picks the report layout: 1
        /// Factor_Khedmat, 2 Factor_Khedmat1, 3 Factor_Khedmat_A5, 4 Factor_Khedmat_A5_Amody, 5
        /// Factor_Khedmat_Fish_Print1. Any other value still runs the balance and print queries but
        /// shows no report. After the report dialog closes, the invoice is marked as printed. Any
        /// exception, including a failed parse, is shown in a message box and stops the remaining
        /// steps.
        /// </summary>
        private void Print_FKhedmat(int indexx)
        {
            try
            {
                // Nothing is printed when the grid has no rows.
                if (this.dgForosh.Rows.Count > 0)
                {
                    // Only a row with a positive invoice id is printed. A zero or negative id
                    // makes the method return silently.
                    if (long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // Str_Reportparam1 ends up holding the party's overall balance text and
                        // Str_Reportparam2 the balance before this invoice. Each one stays empty
                        // when its setting is off or its query returns no row.
                        string Str_Reportparam1 = "";
                        string Str_Reportparam2 = "";
                        //=====================================================PRINT
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // Gets the overall balance of the current row's party in the current
                            // fiscal year. The party id is passed as the numeric argument and the
                            // filter text is left empty.
                            this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_Mnd_TarafHesab", "ALL_Mnd1", (long.Parse(this.dgForosh["ID_tbl_TarafHesab", this.dgForosh.CurrentRow.Index].Value.ToString())), GlobalVars.Global_ID_tbl_SalMaly
                                , "", "frmList_Forosh_Khedmat");
                            if (this.dtSearch.Rows.Count > 0)
                            {
                                // "#,0" adds thousand separators in the current culture and rounds
                                // away decimals, so 1234567.8 becomes 1,234,568. The balance type
                                // text is then appended after three spaces.
                                Str_Reportparam1 = double.Parse(this.dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Str_Reportparam1 = "مانده کلی طرفحساب :" + Str_Reportparam1 + "   " + this.dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }

                        // Adds the balance carried from before this invoice. It has its own
                        // setting and can be on together with the overall balance.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Builds two filter clauses joined by '@'. Both keep entries dated on
                            // or before the invoice date for this party, and the second one also
                            // keeps only entries created by this invoice (Created_By_Tb_N_S2
                            // 'tbl_FF_KHed' with this invoice id). Grid values are spliced into
                            // the text directly, so party 7 gives
                            // AND(tbl_S2.ID_tbl_Self_Hesab_S2=7).
                            Str_Reportparam2 = "AND(Date_S1<=N'" + this.dgForosh["Dt_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + this.dgForosh["ID_tbl_TarafHesab", this.dgForosh.CurrentRow.Index].Value.ToString() + ")";
                            Str_Reportparam2 = Str_Reportparam2 + "@AND(Date_S1<=N'" + this.dgForosh["Dt_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + this.dgForosh["ID_tbl_TarafHesab", this.dgForosh.CurrentRow.Index].Value.ToString() + ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString() + ")";

                            // Party id 0 is passed here because the party and the date are already
                            // inside the filter text.
                            this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly
                                , Str_Reportparam2, "frmList_Forosh_Khedmat");
                            // The filter text is cleared before reuse, so that when no row comes
                            // back no SQL fragment reaches the report parameter.
                            Str_Reportparam2 = "";
                            if (this.dtSearch.Rows.Count > 0)
                            {
                                Str_Reportparam2 = double.Parse(this.dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                Str_Reportparam2 = "مانده از قبل طرفحساب :" + Str_Reportparam2 + "   " + this.dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }

                        // The two texts are always joined with '@', even when one or both are
                        // empty, so the report always gets two parts, for example "text@" or just
                        // "@".
                        Str_Reportparam1 = Str_Reportparam1 + "@" + Str_Reportparam2;
                        // Loads the invoice lines to print. This replaces dtSearch, which is why
                        // both balance texts were copied into strings above.
                        this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_tbl_FF_KHed_To_Print", "Print_f", 0, GlobalVars.Global_ID_tbl_SalMaly
                                , "AND tbl_F_Aglm_Khed.ID_tbl_F=" + this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString(), "frmForosh_Khedmat");
                        // The five branches differ only in the report name passed to
                        // frmReport_Factor.
                        if (indexx == 1)
                        {
                            //انتقال مبلغ کلی به حروف
                            string _moien_m11 = this.dtSearch.Rows[0]["J_FF_KHed"].ToString();
                            // num2str spells the invoice total J_FF_KHed in words, and " ریال" is
                            // appended. Rows[0] needs the print query to return at least one row;
                            // an empty result throws here and is shown by the catch below.
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            // MoeinParam2 carries both amounts in words, separated by '*': first
                            // J_FF_KHed, then BG_FF_KHed.
                            string MoeinParam2 = _moien_m11 + "*";

                            _moien_m11 = this.dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            MoeinParam2 = MoeinParam2 + _moien_m11;
                            var frm = new frmReport_Factor(this.dtSearch, "چاپ فاکتور فروش خدمت", Str_Reportparam1, MoeinParam2, "Factor_Khedmat");
                            // ShowDialog blocks until the report window closes. The printed flag
                            // below is then set whether or not the user actually sent the report
                            // to a printer.
                            frm.ShowDialog();
                            // Both values on factor_Forosh_Khedmat_class are assigned before
                            // Update_IS_Printed_Factor is called. The id is read again from the
                            // grid's current row.
                            factor_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString());
                            factor_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            //انتقال مبلغ کلی به حروف
                            string _moien_m11 = this.dtSearch.Rows[0]["J_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            string MoeinParam2 = _moien_m11 + "*";

                            _moien_m11 = this.dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            MoeinParam2 = MoeinParam2 + _moien_m11;

                            // Same steps as layout 1, using the Factor_Khedmat1 report.
                            var frm = new frmReport_Factor(this.dtSearch, "چاپ فاکتور فروش خدمت", Str_Reportparam1, MoeinParam2, "Factor_Khedmat1");
                            frm.ShowDialog();
                            factor_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString());
                            factor_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 3)
                        {
                            //انتقال مبلغ کلی به حروف
                            string _moien_m11 = this.dtSearch.Rows[0]["J_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            string MoeinParam2 = _moien_m11 + "*";

                            _moien_m11 = this.dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            MoeinParam2 = MoeinParam2 + _moien_m11;
                            // Same steps as layout 1, using the A5 report.
                            var frm = new frmReport_Factor(this.dtSearch, "چاپ فاکتور فروش خدمت", Str_Reportparam1, MoeinParam2, "Factor_Khedmat_A5");
                            frm.ShowDialog();
                            factor_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString());
                            factor_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 4)
                        {
                            //انتقال مبلغ کلی به حروف
                            string _moien_m11 = this.dtSearch.Rows[0]["J_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            string MoeinParam2 = _moien_m11 + "*";

                            _moien_m11 = this.dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            MoeinParam2 = MoeinParam2 + _moien_m11;
                            // Same steps as layout 1, using the Factor_Khedmat_A5_Amody report.
                            var frm = new frmReport_Factor(this.dtSearch, "چاپ فاکتور فروش خدمت", Str_Reportparam1, MoeinParam2, "Factor_Khedmat_A5_Amody");
                            frm.ShowDialog();
                            factor_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString());
                            factor_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 5)
                        {
                            //انتقال مبلغ کلی به حروف
                            string _moien_m11 = this.dtSearch.Rows[0]["J_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            string MoeinParam2 = _moien_m11 + "*";

                            _moien_m11 = this.dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                            _moien_m11 = Number_To_Harf_class.num2str(double.Parse(_moien_m11).ToString());
                            _moien_m11 = _moien_m11 + " ریال";
                            MoeinParam2 = MoeinParam2 + _moien_m11;
                            // Same steps as layout 1, using the Factor_Khedmat_Fish_Print1 report.
                            var frm = new frmReport_Factor(this.dtSearch, "چاپ فاکتور فروش خدمت", Str_Reportparam1, MoeinParam2, "Factor_Khedmat_Fish_Print1");
                            frm.ShowDialog();
                            factor_Forosh_Khedmat_class._IS_PR = "چاپ شده";
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(this.dgForosh["ID_tbl_FF_KHed", this.dgForosh.CurrentRow.Index].Value.ToString());
                            factor_Forosh_Khedmat_class.Update_IS_Printed_Factor();
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown right-aligned with only an OK button. If the error happens
                // before Update_IS_Printed_Factor runs, the invoice is not flagged as printed.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        /// <summary>
        /// Each of the five print menu handlers passes its own layout number, 1 to 5, to
        /// Print_FKhedmat.
        /// </summary>
        private void p_FKhedmat1_Click(object sender, EventArgs e)
        {
            Print_FKhedmat(1);
        }

        private void p_FKhedmat2_Click(object sender, EventArgs e)
        {
            Print_FKhedmat(2);
        }

        private void p_FKhedmat3_Click(object sender, EventArgs e)
        {
            Print_FKhedmat(3);
        }
        private void p_FKhedmat4_Click(object sender, EventArgs e)
        {
            Print_FKhedmat(4);
        }

        private void p_FKhedmat5_Click(object sender, EventArgs e)
        {
            Print_FKhedmat(5);
        }


        /// <summary>
        /// Resets the sale tab. It re-runs the sale button checks, rebinds the grid to
        /// dtForosh_Khedmat, zeroes all search and total labels, then fills the overall totals from
        /// the 'sum' query. The totals stay at 0 when that query returns no row.
        /// </summary>
        private void btnRefresh_Forosh_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled_Tab_Forosh();
            // Binding back to dtForosh_Khedmat drops any search result the grid was showing.
            this.dgForosh.DataSource = dtForosh_Khedmat;
            this.lblTotal_Search_Forosh.Text = "0";
            this.lblTotal_Mablagh_Search_Forosh.Text = "0";
            this.lblPorsant_Search_Forosh.Text = "0";
            this.lblTotal_Forosh.Text = "0";
            this.lblMablagh_Forosh.Text = "0";
            this.lblPorsant_Forosh.Text = "0";

            // Unfiltered totals for the fiscal year. The id is 0 and the filter is empty; the
            // result provides Count_FF_KHed, J_FF_KHed and Pors_Mbg_Rdf.
            this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                              "Proc_tbl_FF_KHed_To_Print", "sum", 0, GlobalVars.Global_ID_tbl_SalMaly
                              , "", "frmList_Forosh_Khedmat");
            if (this.dtSearch.Rows.Count > 0)
            {
                this.lblTotal_Forosh.Text = this.dtSearch.Rows[0]["Count_FF_KHed"].ToString();
                // The amounts are shown with thousand separators, so 2500000 appears as 2,500,000.
                // The count is shown as returned.
                this.lblMablagh_Forosh.Text = double.Parse(this.dtSearch.Rows[0]["J_FF_KHed"].ToString()).ToString("#,0");
                this.lblPorsant_Forosh.Text = double.Parse(this.dtSearch.Rows[0]["Pors_Mbg_Rdf"].ToString()).ToString("#,0");
            }
        }

        /// <summary>
        /// Prints the list of sale invoices that match the last sale search filter, stored in
        /// Where_Querey_IN_FF_KHmat.
        /// </summary>
        private void btnPrint_List_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                string Wherequrey = "";
                // Both "no filter" and the default 'top(500)@' become a bare '@', so the top(500)
                // prefix is dropped from the list that is printed.
                if (this.Where_Querey_IN_FF_KHmat == "" || this.Where_Querey_IN_FF_KHmat == "top(500)@")
                    Wherequrey = "@";
                else
                    Wherequrey = this.Where_Querey_IN_FF_KHmat;
                this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                  "Proc_tbl_FF_KHed_To_Print", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly
                                  , Wherequrey, "frmList_Forosh_Khedmat");
                if (this.dtSearch.Rows.Count > 0)
                {
                    // The report gets the total amount label text and the Persian description of
                    // the search conditions as header parameters. Nothing is shown when the query
                    // returns no rows.
                    var frm = new Reports.frmReport_Factor(this.dtSearch, "چاپ لیست فاکتورهای فروش خدمت"
                                , this.lblMablagh_Forosh.Text.Trim().ToString(), this.Report_Query_Persian_Conditions
                                , "Factor_Khedmat_List");
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0,
                     ex.Message, "خطا", "تایید", "بله", "انصراف",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows the tooltip for the detailed Excel export button of the sale tab while the mouse
        /// hovers over it.
        /// </summary>
        private void btnExport_Riz_Excel_Forosh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی ریز اکسل فاکتور انتخاب شده", this.btnExport_Riz_Excel_Forosh);
        }


        /// <summary>
        /// Reloads dtBForosh_Khedmat with the default capped list and enables the return tab's
        /// buttons only when rows exist. It then turns off edit, list print and Excel export when
        /// the user lacks the matching permission. It fills the table but does not bind it; callers
        /// bind it to dgBForosh.
        /// </summary>
        private void CheckButton_Enabled_Tab_BForosh()
        {
            try
            {
                // Does nothing while the form is still in its first load.
                if (this.This_Page_Load_First == true)
                    return;
                // Resetting the stored filter also means a later list print uses the default list.
                this.Where_Querey_In_BForosh = "top(500)@";

                // Loads return invoices with the 'List_F' operation, using the default filter set
                // just above.
                this.dtBForosh_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                "Proc_tbl_FFB_KHed_To_Print", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly
                , this.Where_Querey_In_BForosh, "frmList_Forosh_Khedmat");
                if (this.dtBForosh_Khedmat.Rows.Count > 0)
                {
                    this.btnEdit_BForosh.Enabled = true;
                    this.btnView_Sanad_BForosh.Enabled = true;
                    this.btnDel_BForosh.Enabled = true;
                    this.btnExport_Excel_BForosh.Enabled = true;
                    this.btnExport_Riz_Excel_BForosh.Enabled = true;
                    this.btnPrint_List_BForosh.Enabled = true;
                }
                else
                {
                    this.btnEdit_BForosh.Enabled = false;
                    this.btnView_Sanad_BForosh.Enabled = false;
                    this.btnDel_BForosh.Enabled = false;
                    this.btnExport_Excel_BForosh.Enabled = false;
                    this.btnExport_Riz_Excel_BForosh.Enabled = false;
                    this.btnPrint_List_BForosh.Enabled = false;
                }
                // The permission checks run after the row-count check, so they can only turn
                // buttons off. GetUserPermission returning null means the user lacks that
                // permission.
                if (GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Edit") == null)
                    this.btnEdit_BForosh.Enabled = false;
                if (GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_List") == null)
                {
                    this.btnPrint_List_BForosh.Enabled = false;
                    this.btnExport_Excel_BForosh.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0,
                 ex.Message, "خطا", "تایید", "بله", "انصراف",
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Builds a SQL WHERE fragment and a matching Persian description from the search controls,
        /// loads return invoices with it, and updates the labels and buttons. The fragment is put
        /// together in steps. The column chosen in cmbSearch opens an "AND(column " clause, and the
        /// selected comparison closes it with the typed value. User and date filters are then
        /// appended as complete clauses. Any exception clears the filter and reloads the default
        /// list.
        /// </summary>
        private void Search_Factor_BForosh()
        {
            try
            {
                this.Where_Querey_In_BForosh = "";
                this.Report_Query_Persian_Conditions = "";
                // Cases 0 to 7 open a clause that the comparison below must close. Case 8 writes a
                // complete clause from the two radio buttons, or leaves the fragment empty when
                // neither is checked.
                switch (this.cmbSearch.SelectedIndex)
                {
                    //name مشتری
                    case 0:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(tbl_TarafHesab.Name_TarafHesab ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //معرف
                    case 1:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(tbl_TarafHesab_Moj.Name_TarafHesab ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //شماره فاکتور
                    case 2:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(N_FFB_KHed ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //شماره حسابداری
                    case 3:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(Number_S1 ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //کد سند
                    case 4:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(tbl_FFB_KHed.ID_tbl_S1 ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //مبلغ کل
                    case 5:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(J_FFB_KHed ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    //تخفیف کل
                    case 6:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(Dc_FFB_KHed ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //شماره پروژه
                    case 7:
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(tbl_FFB_KHed.ID_tbl_PA ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;
                    //کنترل شده
                    case 8:
                        if (this.rdo1.Checked)
                        {
                            // Case 8 needs no typed value; the radio button alone selects the True
                            // or False literal.
                            this.Where_Querey_In_BForosh = "AND(Conred_FFB_KHed=N'True')";
                            this.Report_Query_Persian_Conditions = this.cmbSearch.Text + " : کنترل شده";
                        }
                        else if (this.rdo2.Checked)
                        {
                            this.Where_Querey_In_BForosh = "AND(Conred_FFB_KHed=N'False')";
                            this.Report_Query_Persian_Conditions = this.cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;
                }

                // Only the first matching comparison applies, in this order, and only when its
                // text box is not blank. Single quotes are doubled before the value goes inside
                // the N'...' literal, so ab'c becomes ab''c.
                if (this.rdoShamel.Checked == true && this.txtShamel.Text.Trim() != "")
                {
                    this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + " LIKE N'%" + this.txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtShamel.Text.Trim();

                }
                else if (this.rdoMosavi.Checked == true && this.txtMosavi.Text.Trim() != "")
                {
                    this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "=N'" + this.txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtMosavi.Text.Trim();

                }
                else if (this.rdoNaMosavi.Checked == true && this.txtNaMosavi.Text.Trim() != "")
                {
                    this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "!=N'" + this.txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtNaMosavi.Text.Trim();

                }
                else if (this.rdoBozorgtar_Kochektar.Checked == true && this.txtBozorgtar.Text.Trim() != "" && this.txtKochektar.Text.Trim() != "")
                {
                    // The range is compared as text literals. A range of 100 to 500 on the
                    // total-amount column gives AND(J_FFB_KHed  BETWEEN N'100' AND N'500').
                    this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + " BETWEEN N'" + this.txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + this.txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + " از: " + this.txtBozorgtar.Text + "تا : " + this.txtKochektar.Text;

                }
                else if (this.rdo1.Visible == false || this.rdo2.Visible == false)
                {
                    this.Where_Querey_In_BForosh = "";
                    this.Report_Query_Persian_Conditions = "";
                }

                // The user and date filters always produce the same SQL text, because appending to
                // an empty string gives the same result as assigning. The empty check only decides
                // whether the description gets a " - " separator.
                if (this.chkUser.Checked == true)
                {
                    if (this.Where_Querey_In_BForosh == "")
                    {
                        // int.Parse on the selected user id throws when no user is selected. That
                        // sends control to the catch, which resets the tab.
                        this.Where_Querey_In_BForosh = "AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()).ToString() + ")";
                        this.Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + this.cmbUser.Text;
                    }
                    else if (this.Where_Querey_In_BForosh != "")
                    {
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()).ToString() + ")";
                        this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + this.cmbUser.Text;
                    }
                }
                // The dates are spliced into the BETWEEN clause as text, with single quotes
                // doubled, exactly as typed after trimming.
                if (this.chkDate.Checked == true)
                {
                    if (this.Where_Querey_In_BForosh == "")
                    {
                        this.Where_Querey_In_BForosh = "AND(Dt_FFB_KHed BETWEEN N'" + this.txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + this.txtDate2.Text.Trim().Replace("'", "''") + "')";
                        this.Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + this.txtDate1.Text + "تا : " + this.txtDate2.Text;

                    }
                    else if (this.Where_Querey_In_BForosh != "")
                    {
                        this.Where_Querey_In_BForosh = this.Where_Querey_In_BForosh + "AND(Dt_FFB_KHed BETWEEN N'" + this.txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + this.txtDate2.Text.Trim().Replace("'", "''") + "')";
                        this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + this.txtDate1.Text + "تا : " + this.txtDate2.Text;
                    }
                }

                // With no filter, the default capped list is loaded and the search labels stay at
                // 0. Otherwise the fragment gets an '@' prefix, so case 2 with the equal
                // comparison on 12 sends @AND(N_FFB_KHed =N'12').
                if (this.Where_Querey_In_BForosh == "")
                {
                    this.Where_Querey_In_BForosh = "top(500)@";
                    this.lblTotal_Search_BForosh.Text = "0";
                    this.lblTotal_Mablagh_Search_BForosh.Text = "0";
                    this.lblTotal_BForosh.Text = "0";
                    this.dtBForosh_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                    "Proc_tbl_FFB_KHed_To_Print", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly
                    , this.Where_Querey_In_BForosh, "frmList_Forosh_Khedmat");

                }
                else
                {
                    // The '@' prefix leaves nothing before the separator, which is where the
                    // default filter carries top(500).
                    this.Where_Querey_In_BForosh = "@" + this.Where_Querey_In_BForosh;
                    this.dtBForosh_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                    "Proc_tbl_FFB_KHed_To_Print", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly
                    , this.Where_Querey_In_BForosh, "frmList_Forosh_Khedmat");

                    if (this.dtBForosh_Khedmat.Rows.Count > 0)
                    {
                        this.lblTotal_Search_BForosh.Text = this.dtBForosh_Khedmat.Rows.Count.ToString();
                        // The count is the number of rows returned. The two amount totals come
                        // from columns of the first returned row.
                        this.lblTotal_Mablagh_Search_BForosh.Text = double.Parse(this.dtBForosh_Khedmat.Rows[0]["Total_Mablagh_Search"].ToString()).ToString("#,0");
                        this.lblPorsant_Search_BForosh.Text = double.Parse(this.dtBForosh_Khedmat.Rows[0]["Pors_Mbg1"].ToString()).ToString("#,0");
                    }
                }
                // The grid is bound in both cases, and then the buttons follow the row count. An
                // empty result also zeroes the labels.
                this.dgBForosh.DataSource = this.dtBForosh_Khedmat;
                if (this.dtBForosh_Khedmat.Rows.Count > 0)
                {
                    this.btnEdit_BForosh.Enabled = true;
                    this.btnDel_BForosh.Enabled = true;
                    this.btnExport_Excel_BForosh.Enabled = true;
                    this.btnPrint_List_BForosh.Enabled = true;
                }
                else
                {
                    this.lblTotal_Search_BForosh.Text = "0";
                    this.lblTotal_Mablagh_Search_BForosh.Text = "0";
                    this.lblTotal_BForosh.Text = "0";
                    this.btnEdit_BForosh.Enabled = false;
                    this.btnDel_BForosh.Enabled = false;
                    this.btnExport_Excel_BForosh.Enabled = false;
                    this.btnPrint_List_BForosh.Enabled = false;
                }
                // Permissions are applied last, so they override the row-count enabling. The save
                // permission controls the New button and the print permission controls the print
                // menu.
                System.Data.DataRow dr = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Save");
                if (dr == null)
                    this.btnNew_BForosh.Enabled = false;
                dr = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Edit");
                if (dr == null)
                    this.btnEdit_BForosh.Enabled = false;
                dr = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Print");
                if (dr == null)
                    this.mnuPrint_BF.Enabled = false;
                dr = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_List");
                if (dr == null)
                {
                    this.btnPrint_List_BForosh.Enabled = false;
                    this.btnExport_Excel_BForosh.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On failure the filter and description are cleared, and the tab is reloaded with
                // the default list through CheckButton_Enabled_Tab_BForosh before the message is
                // shown. That reload is skipped during the first load.
                this.Where_Querey_In_BForosh = "";
                this.Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_BForosh();
                this.dgBForosh.DataSource = dtBForosh_Khedmat;
                this.lblTotal_Search_BForosh.Text = "0";
                this.lblTotal_Mablagh_Search_BForosh.Text = "0";
                this.lblTotal_BForosh.Text = "0";
                MsgBox.ShowMessage(0,
                 ex.Message, "خطا", "تایید", "بله", "انصراف",
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into the first cell of each row. It also formats the three
        /// amount columns with thousand separators, so 1500000 is shown as 1,500,000.
        /// </summary>
        private void dgBForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // This runs each time any cell of the row is formatted, so column 0 follows the
                // displayed row position, even after sorting.
                this.dgBForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Looking up a cell by column name gives its column index. Comparing that index
                // with e.ColumnIndex picks out the three amount columns.
                if (e.ColumnIndex == this.dgBForosh["J_FFB_KHed", e.RowIndex].ColumnIndex || e.ColumnIndex == this.dgBForosh["BG_FFB_KHed", e.RowIndex].ColumnIndex || e.ColumnIndex == this.dgBForosh["Pors_Mbg_B", e.RowIndex].ColumnIndex)
                {
                    // Null or empty values are left unchanged. A value that is not numeric throws,
                    // and the catch shows the error.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0,
               ex.Message, "خطا", "تایید", "بله", "انصراف",
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Opens the return invoice under the current row for editing. Before that it checks edit
        /// permission and that the invoice still exists in the current fiscal year.
        /// </summary>
        private void dgBForosh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgBForosh.Rows.Count > 0)
            {
                // RowIndex is -1 when the header is double-clicked, and that case is ignored.
                if (e.RowIndex >= 0)
                {
                    try
                    {
                        //بررسی پررسشن دسترسی
                        if (this.dgBForosh.Rows.Count > 0)
                        {
                            System.Data.DataRow dr = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Edit");
                            if (dr == null)
                            {
                                MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از فروش خدمت را ندارد", "!خطا", "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Re-reads the id from the database because the invoice may have been
                            // deleted by another form since the grid was loaded. The grid id and
                            // the fiscal year are joined into the SQL text.
                            this.dtSearch = da_class.select(
                                "select ID_tbl_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + this.dgBForosh["ID_tbl_FFB_KHed", this.dgBForosh.CurrentRow.Index].Value.ToString()
                                + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (this.dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // frmForosh_Khedmat opens in return mode through its second argument,
                            // with the main form as its owner.
                            var frm = new frmForosh_Khedmat(long.Parse(this.dgBForosh["ID_tbl_FFB_KHed", this.dgBForosh.CurrentRow.Index].Value.ToString()), "frmBargashtAz_Forosh_Khedmat");
                            frm.Owner = (Form)Open_Forms.main_frm;
                            // Show is modeless, so the refresh below runs right away, not after
                            // the edit form is closed.
                            frm.Show();
                            btnRefresh_BForosh_Click(null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
            }

        }

        /// <summary>
        /// Opens an empty return invoice (id 0) in frmForosh_Khedmat and refreshes the return list
        /// at once, because Show does not wait for the new form to close.
        /// </summary>
        private void btnNew_BForosh_Click(object sender, EventArgs e)
        {
            var frm = new frmForosh_Khedmat(0, "frmBargashtAz_Forosh_Khedmat");
            frm.Owner = (Form)Open_Forms.main_frm;
            frm.Show();
            btnRefresh_BForosh_Click(null, null);
        }
    }
}
