/*
 * Drives the four tabs of the invoice list form and the single search panel shared by all of them.
 * When tabControl2 changes tab, the handler reloads that tab's rows and binds its grid. It then
 * queries a count and a summed total for the fiscal year in GlobalVars.Global_ID_tbl_SalMaly,
 * disables the buttons the user has no permission for, and rebuilds the search options. cmbSearch
 * is one control for every tab, so its item list and the meaning of each index depend on
 * tabControl2.SelectedIndex. For that reason cmbSearch_SelectedIndexChanged and btnSearch_Click
 * both branch on the tab first. Form fields such as dtSearch, This_Page_Load_First and the per-tab
 * DataTables are shared state written here.
 */
using ClassLayer.Factor;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        //بارگزاری فاکتور های خرید در تب

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An exception from the queries, the parsing or the permission lookups jumps to the
            // single catch at the end. If that happens part way through, the labels and buttons
            // not yet reached keep their earlier state.
            try
            {
                #region 1 - Tab Pkharid


                // Indices 0 to 3 each have a branch; any other index falls through and changes
                // nothing.
                if (tabControl2.SelectedIndex == 0)
                {
                    // Must be cleared before CheckButton_Enabled_Tab_PKharid, which returns at
                    // once while this flag is true and would then skip reloading dtFactor_PKharid.
                    This_Page_Load_First = false;

                    // Reloads dtFactor_PKharid and sets the edit, delete, export and print buttons
                    // by whether rows came back. It runs before the permission checks below so
                    // that those checks can still turn buttons off.
                    CheckButton_Enabled_Tab_PKharid();

                    // Bound after the reload, so the grid shows the table just fetched and not the
                    // one it held before.
                    dgPKharid.DataSource = dtFactor_PKharid;

                    // select model

                    dtSearch = Pish_Factor_Kharid.select("select count(ID_tbl_P_Kh) as Count_Factor,iif(sum(J_P_Kh) is null ,0,sum(J_P_Kh)) as jam from tbl_P_Kh\r\n" +
                                                           "where tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    // An aggregate with no GROUP BY returns exactly one row, so Rows[0] exists
                    // even for a year with no invoices. In that case the count is 0 and the iif
                    // turns the null sum into 0.
                    lblTotal_PKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    // The search-result count and amount labels start at 0 and only change when a
                    // search runs.
                    lblTotal_Search_PKharid.Text = "0";
                    lblTotal_Mablagh_Search_PKharid.Text = "0";
                    // jam is parsed through its string form and shown with N0, meaning no decimals
                    // and the culture's group separator. For example, 1234567.4 becomes 1,234,567
                    // under an English culture.
                    lblMablagh_PKharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");
                    // GetUserPermission returns null when the user lacks the named item. A null
                    // only ever disables a control and nothing here turns one back on, so these
                    // checks must come after CheckButton_Enabled_Tab_PKharid.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid_Save");
                    if (dr == null)
                    {
                        btnNew_PKharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit_PKharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid_Print");
                    if (dr == null)
                    {
                        mnuPrint_Pkh.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid_List_Print");
                    if (dr == null)
                    {
                        // A single permission governs both printing the list and exporting it to
                        // Excel.
                        btnPrint_List_PKharid.Enabled = false;
                        btnExport_Excel_PKharid.Enabled = false;
                    }
                    //-----------Clear---------
                    
                    initialize_cmbSearch();



                }
                #endregion

                #region 2 - Tab Kharid



                else if (tabControl2.SelectedIndex == 1)
                {
                    // Same sequence as the first tab, applied to dgKharid and dtFactor_Kharid.
                    This_Page_Load_First = false;

                    // Called before the grid is bound, in the same order as the first tab, so the
                    // binding picks up the freshly loaded table.
                    CheckButton_Enabled_Tab_Kharid();

                    dgKharid.DataSource = dtFactor_Kharid;

                    //select model

                    dtSearch = factor_Kharid_class.select("select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh \r\n" +
                                                            "where Is_Suspend_F_Kh='False'\r\n" +
                                                            "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // The count and sum cover only tbl_F_Kh rows with Is_Suspend_F_Kh='False'.
                    // Rows flagged 'True' are totalled on the fourth tab instead, so the two tabs
                    // split tbl_F_Kh between them.
                    lblTotal_Kharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_Kharid.Text = "0";
                    lblTotal_Mablagh_Search_Kharid.Text = "0";
                    lblMablagh_Kharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Save");
                    if (dr == null)
                    {
                        btnNew_Kharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit_Kharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Print");
                    if (dr == null)
                    {
                        mnuPrint_kh.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_List_Print");
                    if (dr == null)
                    {
                        // As on the first tab, one permission disables both list printing and
                        // Excel export.
                        btnPrint_List_Kharid.Enabled = false;
                        btnExport_Excel_Kharid.Enabled = false;
                    }
                   
                    //-----------Clear---------
                  
                    initialize_cmbSearch();

                }
                #endregion

                //-----------------Tab BKharid------------------
                #region 3 - Bargasht_Kharid



                else if (tabControl2.SelectedIndex == 2)
                {
                    This_Page_Load_First = false;

                    CheckButton_Enabled_Tab_BKharid();
                  
                    // The grid takes dtFactor_BKharid as it stands after
                    // CheckButton_Enabled_Tab_BKharid has run.
                    dgBKharid.DataSource = dtFactor_BKharid;

                    //select model

                    dtSearch = factor_Kharid_class.select("select count(ID_tbl_BB) as Count_Factor,iif(sum(J_F_BB) is null ,0,sum(J_F_BB)) as jam from tbl_BB\r\n" +
                                                           "where tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // Totals come from tbl_BB for the current fiscal year, read through
                    // factor_Kharid_class as on the second tab.
                    lblTotal_BKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_BKharid.Text = "0";
                    lblTotal_Mablagh_Search_BKharid.Text = "0";
                    lblMablagh_BKharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Save");
                    if (dr == null)
                    {
                        btnNew_BKharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit_BKharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Print");
                    if (dr == null)
                    {
                        menuPrint_Bkh.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_BargashtAz_Kharid_List_Print");
                    if (dr == null)
                    {
                        btnPrint_List_BKharid.Enabled = false;
                        btnExport_Excel_BKharid.Enabled = false;
                    }
                    
                    //-----------Clear---------
                    
                    initialize_cmbSearch();
                }
                #endregion

                #region 4 - Talig Kharid



                else if (tabControl2.SelectedIndex == 3)
                {
                    This_Page_Load_First = false;

                    CheckButton_Enabled_Tab_TKharid();
                   
                    // Bound after CheckButton_Enabled_Tab_TKharid, keeping the same
                    // reload-then-bind order as the other tabs.
                    dgTKharid.DataSource = dtFactor_TKharid;
                    ////select model

                    dtSearch = factor_Kharid_class.select("select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh \r\n" +
                                                            "where Is_Suspend_F_Kh='True'\r\n" +
                                                            "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // Reads the same tbl_F_Kh as the second tab, but only rows with
                    // Is_Suspend_F_Kh='True'.
                    lblTotal_TKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    // On this tab only the search count label is reset; no search amount label is
                    // set here.
                    lblTotal_Search_TKharid.Text = "0";
                    lblMablagh_TKharid.Text = (double.Parse(dtSearch.Rows[0]["jam"].ToString())).ToString("N0");
                    // Editing here is gated by the same permission key as editing on the second
                    // tab. This tab has no new-invoice or single-print permission checks.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit_TKharid.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Talig_Kharid_List_Print");
                    if (dr == null)
                    {
                        btnPrint_List_TKharid.Enabled = false;
                        btnExport_Excel_TKharid.Enabled = false;
                    }
                    //-----------Clear---------
                    
                    initialize_cmbSearch();
                }
            }
            catch (Exception ex)
            {
                // The error text is shown in a right-aligned message box and the handler then
                // returns normally, leaving the new tab selected.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                          "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                  MessageBoxOptions.RightAlign);
            }
            #endregion
        }


        /// <summary>
        /// Fills cmbUser with every row of tbl_Users, showing Username and keeping ID_tbl_Users as
        /// the selected value. chkUser_CheckedChanged controls whether the user can pick from it.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = factor_Kharid_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty user table, setting index 0 throws, and the catch shows the
                // message instead.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                          "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                  MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Runs a different search depending on the current tab, using the options that
        /// initialize_cmbSearch built for it. An index outside 0 to 3 does nothing.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                Search_PKharid();
            }
            else if (tabControl2.SelectedIndex == 1)
            {
                Search_Kharid();
            }
            else if (tabControl2.SelectedIndex == 2)
            {
                Search_BKharid();
            }
            else if (tabControl2.SelectedIndex == 3)
            { 
                Search_TKharid();
            }

        }

        /// <summary>
        /// Rebuilds the shared option list for the current tab. cmbSearch_SelectedIndexChanged
        /// branches on the position of each option, so adding, removing or reordering items here
        /// shifts which layout each option gets.
        /// </summary>
        private void initialize_cmbSearch()
        {
            // Clearing first keeps options from the previously selected tab out of the list.
            cmbSearch.Items.Clear();
            if (tabControl2.SelectedIndex == 0)
            {
                // First tab list: indices 0 to 7 take typed input, and 8 to 10 are two-way
                // choices.
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
                cmbSearch.Items.Add("به فاکتور خرید تبدیل شده/نشده");
                cmbSearch.Items.Add("هزینه سرشکن شده/نشده");

            }
            else if (tabControl2.SelectedIndex == 1)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                // Two document-number options at 5 and 6 push the amount option to 7 on this tab.
                // They also push the two-way options to 12 and 13.
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("شماره عطف سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("شماره برگه پرداخت فاکتور");
                cmbSearch.Items.Add("شماره قسط فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
                cmbSearch.Items.Add("هزینه سرشکن شده/نشده");


            }
            else if (tabControl2.SelectedIndex == 2)
            {
                // This list has no currency or cost-spread option, so its only two-way option
                // falls at index 11.
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("شماره عطف سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("شماره برگه دریافت فاکتور");
                cmbSearch.Items.Add("شماره قسط فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
            }
            else if (tabControl2.SelectedIndex == 3)
            {
                // Fourth tab list has nine items: 0 to 6 take typed input, and 7 and 8 are two-way
                // choices.
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
                cmbSearch.Items.Add("هزینه سرشکن شده/نشده");
               
            }
            // Starts on the first option. Index 0 maps to the typed-input layout on every tab in
            // cmbSearch_SelectedIndexChanged.
            cmbSearch.SelectedIndex = 0;
        }


        /// <summary>
        /// Switches the search panel between two layouts. One is the rdoShamel, rdoMosavi,
        /// rdoNaMosavi and rdoBozorgtar_Kochektar group with its text boxes; the other is just rdo1
        /// and rdo2, relabelled for a two-way choice. The index ranges for each tab must match the
        /// lists built in initialize_cmbSearch.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1, or any index past the ranges below, matches no branch and
            // leaves the panel as it was.
            if (tabControl2.SelectedIndex == 0)
            {
                // Indices 0 to 7 are the first tab's typed-input options, amount and currency
                // included.
                if ((cmbSearch.SelectedIndex == 0) || (cmbSearch.SelectedIndex == 1) ||
                    (cmbSearch.SelectedIndex == 2) || (cmbSearch.SelectedIndex == 3)
                    || (cmbSearch.SelectedIndex == 4) || (cmbSearch.SelectedIndex == 5) ||
                    (cmbSearch.SelectedIndex == 6) || (cmbSearch.SelectedIndex == 7))
                {
                    rdo1.Visible = false; rdo2.Visible = false;
                    // rdoShamel is checked every time this layout is shown, so an earlier match
                    // mode is not carried over.
                    rdoShamel.Checked = true; rdoShamel.Visible = true;
                    rdoMosavi.Visible = true; rdoNaMosavi.Visible = true; rdoBozorgtar_Kochektar.Visible = true;
                    txtShamel.Visible = true; txtMosavi.Visible = true; txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true; txtKochektar.Visible = true;

                }
                else if (cmbSearch.SelectedIndex == 8)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    // rdo1 is checked by default and both captions are rewritten, because the same
                    // two buttons serve every two-way option on every tab.
                    rdo1.Checked = true; rdo1.Text = "کنترل شده"; rdo2.Text = "کنترل نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;
                }
                else if (cmbSearch.SelectedIndex == 9)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "تبدیل شده"; rdo2.Text = "تبدیل نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;
                }
                else if (cmbSearch.SelectedIndex == 10)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "سرشکن شده"; rdo2.Text = "سرشکن نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;
                }
            }
            else if (tabControl2.SelectedIndex == 1)
            {
                // On the purchase tab, the first twelve options use the matching inputs. Indices
                // 12 and 13 are the yes/no choices below.
                if ((cmbSearch.SelectedIndex == 0) || (cmbSearch.SelectedIndex == 1) ||
                    (cmbSearch.SelectedIndex == 2) || (cmbSearch.SelectedIndex == 3)
                    || (cmbSearch.SelectedIndex == 4) || (cmbSearch.SelectedIndex == 5) ||
                    (cmbSearch.SelectedIndex == 6) || (cmbSearch.SelectedIndex == 7) ||
                    (cmbSearch.SelectedIndex == 8) || (cmbSearch.SelectedIndex == 9) ||
                    (cmbSearch.SelectedIndex == 10) || (cmbSearch.SelectedIndex == 11))
                {
                    rdo1.Visible = false; rdo2.Visible = false;
                    rdoShamel.Checked = true; rdoShamel.Visible = true;
                    rdoMosavi.Visible = true; rdoNaMosavi.Visible = true; rdoBozorgtar_Kochektar.Visible = true;
                    txtShamel.Visible = true; txtMosavi.Visible = true; txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true; txtKochektar.Visible = true;
                }
                else if (cmbSearch.SelectedIndex == 12)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "کنترل شده"; rdo2.Text = "کنترل نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;

                }
                else if (cmbSearch.SelectedIndex == 13)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "سرشکن شده"; rdo2.Text = "سرشکن نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;
                }


            }
            else if (tabControl2.SelectedIndex == 2)
            {
                // Indices 0 to 10 include the amount option at 7 and the receipt-slip and
                // installment options at 9 and 10.
                if ((cmbSearch.SelectedIndex == 0) || (cmbSearch.SelectedIndex == 1) ||
                    (cmbSearch.SelectedIndex == 2) || (cmbSearch.SelectedIndex == 3)
                    || (cmbSearch.SelectedIndex == 4) || (cmbSearch.SelectedIndex == 5) ||
                    (cmbSearch.SelectedIndex == 6) || (cmbSearch.SelectedIndex == 7) ||
                    (cmbSearch.SelectedIndex == 8) || (cmbSearch.SelectedIndex == 9) ||
                    (cmbSearch.SelectedIndex == 10))
                {
                    rdo1.Visible = false; rdo2.Visible = false;
                    rdoShamel.Checked = true; rdoShamel.Visible = true;
                    rdoMosavi.Visible = true; rdoNaMosavi.Visible = true; rdoBozorgtar_Kochektar.Visible = true;
                    txtShamel.Visible = true; txtMosavi.Visible = true; txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true; txtKochektar.Visible = true;
                }
                else if (cmbSearch.SelectedIndex == 11)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "کنترل شده"; rdo2.Text = "کنترل نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;

                }
            }
            else if (tabControl2.SelectedIndex == 3)
            {
                // Must stay in step with the nine-item list built for the fourth tab in
                // initialize_cmbSearch.
                if ((cmbSearch.SelectedIndex == 0) || (cmbSearch.SelectedIndex == 1) ||
                  (cmbSearch.SelectedIndex == 2) || (cmbSearch.SelectedIndex == 3)
                  || (cmbSearch.SelectedIndex == 4) || (cmbSearch.SelectedIndex == 5) ||
                  (cmbSearch.SelectedIndex == 6))
                {
                    rdo1.Visible = false; rdo2.Visible = false;
                    rdoShamel.Checked = true; rdoShamel.Visible = true;
                    rdoMosavi.Visible = true; rdoNaMosavi.Visible = true; rdoBozorgtar_Kochektar.Visible = true;
                    txtShamel.Visible = true; txtMosavi.Visible = true; txtNaMosavi.Visible = true;
                    txtBozorgtar.Visible = true; txtKochektar.Visible = true;
                }
                else if (cmbSearch.SelectedIndex == 7)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "کنترل شده"; rdo2.Text = "کنترل نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;

                }
                else if (cmbSearch.SelectedIndex == 8)
                {
                    rdo1.Visible = true; rdo2.Visible = true;
                    rdo1.Checked = true; rdo1.Text = "سرشکن شده"; rdo2.Text = "سرشکن نشده";
                    rdoShamel.Visible = false;
                    rdoMosavi.Visible = false; rdoNaMosavi.Visible = false; rdoBozorgtar_Kochektar.Visible = false;
                    txtShamel.Visible = false; txtMosavi.Visible = false; txtNaMosavi.Visible = false;
                    txtBozorgtar.Visible = false; txtKochektar.Visible = false;
                }
            }
        }

        /// <summary>
        /// cmbUser can only be picked from while the box is checked.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Both date bounds are enabled or disabled together, never one alone.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }


        /// <summary>
        /// Reloads dtFactor_PKharid through Factors for the current fiscal year and then sets the
        /// buttons that depend on rows. It does nothing while This_Page_Load_First is true.
        /// </summary>
        private void CheckButton_Enabled_Tab_PKharid()
        {
            try
            {
                if (This_Page_Load_First) return;

                // The filter string is stored in Where_Querey_In_PKharid and passed unchanged as
                // the filter argument to Factors.
                Where_Querey_In_PKharid = "top(300)@";


                // The new table replaces the field, so dgPKharid must be rebound afterwards, as
                // the tab handler does.
                dtFactor_PKharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh","List_PF",0,GlobalVars.Global_ID_tbl_SalMaly,Where_Querey_In_PKharid, "frmFactor_List");

                // With at least one row, edit, delete, both exports and list print are turned on;
                // with none, they are all turned off. These buttons therefore follow the latest
                // load, and any permission limits have to be applied after this call.
                if (dtFactor_PKharid.Rows.Count > 0)
                {
                    btnEdit_PKharid.Enabled = true;

                    btnDel_PKharid.Enabled = true;

                    btnExport_Excel_PKharid.Enabled = true;
                    btnExport_Excel_Riz_PKharid.Enabled = true;

                    btnPrint_List_PKharid.Enabled = true;
                }
                else
                {
                    btnEdit_PKharid.Enabled = false;

                    btnDel_PKharid.Enabled = false;

                    btnExport_Excel_PKharid.Enabled = false;
                    btnExport_Excel_Riz_PKharid.Enabled = false;

                    btnPrint_List_PKharid.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown. dtFactor_PKharid then keeps the table it held
                // before the call.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }


        }


    }

}
