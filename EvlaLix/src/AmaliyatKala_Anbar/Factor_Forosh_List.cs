/*
 * Drives a four-tab list screen of sales-related invoices, selected by tabControl2's index: tab 0
 * uses tbl_PF, tabs 1 and 3 both use tbl_FF split by Spnd_F, and tab 2 uses tbl_FBB. Switching
 * tabs reloads that tab's grid, recomputes its count and total labels, applies the user's
 * permissions to its buttons, and refills cmbSearch. btnSearch_Click hands off to the current
 * tab's Search_* method, which turns the cmbSearch choice, the operator radio buttons, the user,
 * date and control check boxes into SQL condition text plus a matching readable summary. The order
 * of cmbSearch entries must match the switch cases in the Search_* methods.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ClassLayer;
    using FarsiMessageBox;

    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Runs each time the active tab changes and rebuilds everything the new tab shows; indexes
        /// other than 0 to 3 leave the form as it is. Any exception, such as a failed query, is
        /// shown in a message box and the tab stays partly refreshed.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // All four branches follow the same steps: clear the load flag, reload and bind
                // the grid, read count and sum for the current fiscal year, apply permissions,
                // then refill the search list.
                if (this.tabControl2.SelectedIndex == 0)
                {
                    // CheckButton_Enabled_Tab_PForosh returns at once while This_Page_Load_First
                    // is true, so the flag is cleared first to make the reload actually happen.
                    this.This_Page_Load_First = false;
                    this.groupHavale.Visible = false;
                    this.CheckButton_Enabled_Tab_PForosh();
                    this.dgPForosh.DataSource = this.dtFactor_PForosh;
                    // The aggregate query always yields exactly one row, so Rows[0] exists even
                    // when the fiscal year has no invoices; the iif turns a null sum into 0, so an
                    // empty year shows count 0 and total 0.
                    this.dtSearch = Pish_Factor_Forosh.select("select count(ID_tbl_PF) as Count_Factor,iif(sum(J_PF) is null ,0,sum(J_PF)) as jam from tbl_PF\r\n                                                           where tbl_PF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    this.lblTotal_PForosh.Text = this.dtSearch.Rows[0]["Count_Factor"].ToString();
                    this.lblTotal_Search_PForosh.Text = "0";
                    this.lblMablagh_PForosh.Text = this.dtSearch.Rows[0]["jam"].ToString();
                    // GetUserPermission returns null when the user lacks the named right, and each
                    // null only disables controls. These checks come after
                    // CheckButton_Enabled_Tab_PForosh because that method re-enables edit, export
                    // and list-print whenever rows exist; the other order would let a user without
                    // rights use them.
                    DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Save");
                    if (userPermission == null)
                    {
                        this.btnNew_PForosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                    if (userPermission == null)
                    {
                        this.btnEdit_PForosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Print");
                    if (userPermission == null)
                    {
                        this.mnuPrint_PF.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_List_Print");
                    if (userPermission == null)
                    {
                        this.btnPrint_List_PForosh.Enabled = false;
                        this.btnExport_Excel_PForosh.Enabled = false;
                        this.btnExport_Excel_Riz_PForosh.Enabled = false;
                    }

                    // Refilling cmbSearch here means the search choices always match the tab just
                    // selected.
                    this.initialize_cmbSearch();
                }
                else if (this.tabControl2.SelectedIndex == 1)
                {
                    // Only this tab shows groupHavale; the other three branches hide it.
                    this.This_Page_Load_First = false;
                    this.groupHavale.Visible = true;
                    this.CheckButton_Enabled_Tab_Forosh();
                    this.dgForosh.DataSource = this.dtFactor_Forosh;
                    // Tabs 1 and 3 read the same table, tbl_FF; this one counts only rows with
                    // Spnd_F equal to 'False', and tab 3 counts rows with 'True'.
                    this.dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF \r\n                                                            where Spnd_F='False'\r\n                                                            AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    this.lblTotal_Forosh.Text = this.dtSearch.Rows[0]["Count_Factor"].ToString();
                    this.lblTotal_Search_Forosh.Text = "0";
                    this.lblMablagh_Forosh.Text = this.dtSearch.Rows[0]["jam"].ToString();
                    DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Save");
                    if (userPermission == null)
                    {
                        this.btnNew_Forosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (userPermission == null)
                    {
                        this.btnEdit_Forosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Print");
                    if (userPermission == null)
                    {
                        // A single permission gates this whole group of print entries, and the two
                        // entries below are gated by a separate permission.
                        this.p_Print_F1.Enabled = false;
                        this.p_Print_F2.Enabled = false;
                        this.p_Print_F3.Enabled = false;
                        this.p_Print_F4.Enabled = false;
                        this.p_Print_F6.Enabled = false;
                        this.p_Print_F7.Enabled = false;
                        this.p_Print_F8.Enabled = false;
                        this.p_Print_F9.Enabled = false;
                        this.p_Print_F10.Enabled = false;
                        this.p_Print_F11.Enabled = false;
                        this.p_Print_F12.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Tedad_Forosh_Print");
                    if (userPermission == null)
                    {
                        this.p_Print_F13.Enabled = false;
                        this.p_Print_F14.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                    if (userPermission == null)
                    {
                        this.btnPrint_List_Forosh.Enabled = false;
                        this.btnExport_Excel_Forosh.Enabled = false;
                    }

                    this.initialize_cmbSearch();
                }
                else if (this.tabControl2.SelectedIndex == 2)
                {
                    // Reads tbl_FBB, whose total column is J_F_FBB rather than J_PF or J_F.
                    this.This_Page_Load_First = false;
                    this.groupHavale.Visible = false;
                    this.CheckButton_Enabled_Tab_BForosh();
                    this.dgBForosh.DataSource = this.dtFactor_BForosh;
                    // The query runs through Forosh_class as in tab 1; the count and total labels
                    // for this tab are filled from the one returned row.
                    this.dtSearch = Forosh_class.select("select count(ID_tbl_FBB) as Count_Factor,iif(sum(J_F_FBB) is null ,0,sum(J_F_FBB)) as jam from tbl_FBB\r\n                                                            where tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    this.lblTotal_BForosh.Text = this.dtSearch.Rows[0]["Count_Factor"].ToString();
                    this.lblTotal_Search_BForosh.Text = "0";
                    this.lblMablagh_BForosh.Text = this.dtSearch.Rows[0]["jam"].ToString();
                    DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Save");
                    if (userPermission == null)
                    {
                        this.btnNew_BForosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Edit");
                    if (userPermission == null)
                    {
                        this.btnEdit_BForosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Print");
                    if (userPermission == null)
                    {
                        this.mnuPrint_BF.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_BargashtAz_Forosh_List_Print");
                    if (userPermission == null)
                    {
                        this.btnPrint_List_BForosh.Enabled = false;
                        this.btnExport_Excel_BForosh.Enabled = false;
                    }

                    this.initialize_cmbSearch();
                }
                else if (this.tabControl2.SelectedIndex == 3)
                {
                    // Shares tbl_FF with tab 1 but takes the complementary Spnd_F value, so
                    // together the two tabs cover every tbl_FF row of the year whose Spnd_F is
                    // 'True' or 'False'.
                    this.This_Page_Load_First = false;
                    this.groupHavale.Visible = false;
                    this.CheckButton_Enabled_Tab_TForosh();
                    this.dgTForosh.DataSource = this.dtFactor_TForosh;
                    this.dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF \r\n                                                            where Spnd_F='True'\r\n                                                            AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    this.lblTotal_TForosh.Text = this.dtSearch.Rows[0]["Count_Factor"].ToString();
                    this.lblTotal_Search_TForosh.Text = "0";
                    this.lblMablagh_TForosh.Text = this.dtSearch.Rows[0]["jam"].ToString();
                    // This tab checks the same edit permission as tab 1; it has no new-invoice or
                    // single-invoice print checks.
                    DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (userPermission == null)
                    {
                        this.btnEdit_TForosh.Enabled = false;
                    }

                    userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Talig_Forosh_List_Print");
                    if (userPermission == null)
                    {
                        this.btnPrint_List_TForosh.Enabled = false;
                        this.btnExport_Excel_TForosh.Enabled = false;
                    }
                    this.initialize_cmbSearch();
                }

            }
            catch (Exception exception1)
            {
                // The exception text is shown with Persian captions and right-aligned layout.
                MsgBox.ShowMessage(0, exception1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills cmbUser from tbl_Users, showing Username and keeping ID_tbl_Users as the value
        /// that Search_PForosh later parses as an integer.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                this.dtUsers = Forosh_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                this.cmbUser.DataSource = this.dtUsers;
                this.cmbUser.DisplayMember = "Username";
                this.cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty tbl_Users, choosing index 0 throws; the catch below shows that
                // error and leaves the combo without a selection.
                this.cmbUser.SelectedIndex = 0;
            }
            catch (Exception exception1)
            {
                MsgBox.ShowMessage(0, exception1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sends the search to the method for the visible tab; any other tab index does nothing.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 0)
            {
                this.Search_PForosh();
            }
            else if (this.tabControl2.SelectedIndex == 1)
            {
                this.Search_Forosh();
            }
            else if (this.tabControl2.SelectedIndex == 2)
            {
                this.Search_BForosh();
            }
            else if (this.tabControl2.SelectedIndex == 3)
            {
                this.Search_TForosh();
            }
        }

        /// <summary>
        /// The position of each entry is what the Search_* switch cases test, so inserting or
        /// reordering entries here changes which column each case filters on. Tab 0 has ten
        /// entries, matching cases 0 to 9 in Search_PForosh.
        /// </summary>
        private void initialize_cmbSearch()
        {
            // Clearing makes SelectedIndex -1, so setting it to 0 at the end is a real change and
            // raises cmbSearch_SelectedIndexChanged, which resets the value inputs.
            this.cmbSearch.Items.Clear();
            if (this.tabControl2.SelectedIndex == 0)
            {
                this.cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                this.cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                this.cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                this.cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                this.cmbSearch.Items.Add("جستجو بر اساس شرح");
                this.cmbSearch.Items.Add("به فاکتور فروش تبدیل شده/نشده");
            }
            else if (this.tabControl2.SelectedIndex == 1)
            {
                this.cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                this.cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                this.cmbSearch.Items.Add("شماره سند");
                this.cmbSearch.Items.Add("شماره عطف سند");
                this.cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                this.cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                this.cmbSearch.Items.Add("جستجو بر اساس شرح");
                this.cmbSearch.Items.Add("شماره برگه دریافت  فاکتور");
                this.cmbSearch.Items.Add("شماره قسط فاکتور");
            }
            else if (this.tabControl2.SelectedIndex == 2)
            {
                this.cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                this.cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                this.cmbSearch.Items.Add("شماره سند");
                this.cmbSearch.Items.Add("شماره عطف سند");
                this.cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                this.cmbSearch.Items.Add("جستجو بر اساس شرح");
                this.cmbSearch.Items.Add("شماره برگه پرداخت فاکتور");
                this.cmbSearch.Items.Add("شماره قسط فاکتور");
            }
            else if (this.tabControl2.SelectedIndex == 3)
            {
                this.cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                this.cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
                this.cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
                this.cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                this.cmbSearch.Items.Add("جستجو بر اساس شرح");
            }
            // Every branch adds at least one entry, so index 0 exists for tabs 0 to 3; with any
            // other tab index the list is empty and this assignment throws.
            cmbSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows or hides the operator radios and value boxes. Only entry 9 on tab 0 hides them,
        /// since that search takes its condition from the control check boxes and not from typed
        /// text.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 0)
            {
                // Entry 9 on tab 0 is the one search whose full condition is built without a typed
                // value, so the inputs are hidden.
                if (this.cmbSearch.SelectedIndex == 9)
                {
                    this.rdoShamel.Visible = false;
                    this.rdoMosavi.Visible = false;
                    this.rdoNaMosavi.Visible = false;
                    this.rdoBozorgtar_Kochektar.Visible = false;
                    this.txtShamel.Visible = false;
                    this.txtMosavi.Visible = false;
                    this.txtNaMosavi.Visible = false;
                    this.txtBozorgtar.Visible = false;
                    this.txtKochektar.Visible = false;
                }
                else
                {
                    // Checking rdoShamel resets the operator to its default each time the search
                    // column changes.
                    this.rdoShamel.Checked = true;
                    this.rdoShamel.Visible = true;
                    this.rdoMosavi.Visible = true;
                    this.rdoNaMosavi.Visible = true;
                    this.rdoBozorgtar_Kochektar.Visible = true;
                    this.txtShamel.Visible = true;
                    this.txtMosavi.Visible = true;
                    this.txtNaMosavi.Visible = true;
                    this.txtBozorgtar.Visible = true;
                    this.txtKochektar.Visible = true;
                }
            }
            else
            {
                // Tabs 1 to 3 have no entry that needs the inputs hidden, so every choice restores
                // them.
                this.rdoShamel.Checked = true;
                this.rdoShamel.Visible = true;
                this.rdoMosavi.Visible = true;
                this.rdoNaMosavi.Visible = true;
                this.rdoBozorgtar_Kochektar.Visible = true;
                this.txtShamel.Visible = true;
                this.txtMosavi.Visible = true;
                this.txtNaMosavi.Visible = true;
                this.txtBozorgtar.Visible = true;
                this.txtKochektar.Visible = true;
            }
        }

        /// <summary>
        /// Only enables cmbUser; Search_PForosh reads chkUser.Checked itself to decide whether to
        /// add the user filter.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUser.Checked)
            {
                this.cmbUser.Enabled = true;
            }
            else
            {
                this.cmbUser.Enabled = false;
            }
        }

        /// <summary>
        /// Enables both date boxes together, because the date filter always uses the pair as a
        /// range.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDate.Checked)
            {
                this.txtDate1.Enabled = true;
                this.txtDate2.Enabled = true;
            }
            else
            {
                this.txtDate1.Enabled = false;
                this.txtDate2.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the default list for tab 0 and enables edit, delete, export and list-print only
        /// when rows come back. It does not check permissions, so callers apply those afterwards.
        /// </summary>
        private void CheckButton_Enabled_Tab_PForosh()
        {
            try
            {
                // While This_Page_Load_First is true nothing is queried and the buttons keep their
                // state.
                if (this.This_Page_Load_First)
                {
                    return;
                }

                // With no conditions, the string takes the form top(300)@, the same form
                // Search_PForosh uses when the user sets no filters.
                this.Where_Querey_In_PForosh = "top(300)@";
                this.dtFactor_PForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where_Querey_In_PForosh, "frmFactor_Forosh");
                // An empty result disables the buttons that act on a selected row or on the list,
                // so none can run on an empty grid.
                if (this.dtFactor_PForosh.Rows.Count > 0)
                {
                    this.btnEdit_PForosh.Enabled = true;
                    this.btnDel_PForosh.Enabled = true;
                    this.btnExport_Excel_PForosh.Enabled = true;
                    this.btnExport_Excel_Riz_PForosh.Enabled = true;
                    this.btnPrint_List_PForosh.Enabled = true;
                }
                else
                {
                    this.btnEdit_PForosh.Enabled = false;
                    this.btnDel_PForosh.Enabled = false;
                    this.btnExport_Excel_PForosh.Enabled = false;
                    this.btnExport_Excel_Riz_PForosh.Enabled = false;
                    this.btnPrint_List_PForosh.Enabled = false;
                }
            }
            catch (Exception exception1)
            {
                MsgBox.ShowMessage(0, exception1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds tab 0's condition in steps: a column opener from cmbSearch, closed by the first
        /// operator radio that has text, then optional user, date and control filters, each
        /// prefixed with AND. For example, entry 2 with rdoMosavi and 105, plus user 3, gives
        /// AND(N_PF =N'105')AND(tbl_PF.ID_tbl_Users=3), sent as @ followed by that text.
        /// Report_Query_Persian_Conditions grows alongside it as the readable summary.
        /// </summary>
        private void Search_PForosh()
        {
            try
            {
                // Both strings start empty so no condition from an earlier search carries over.
                this.Where_Querey_In_PForosh = "";
                this.Report_Query_Persian_Conditions = "";

                // Cases 0 to 8 only open a clause with AND( and a column name; the operator branch
                // below must close it with a value and a closing parenthesis.
                switch (this.cmbSearch.SelectedIndex)
                {
                    case 0:
                        this.Where_Querey_In_PForosh += "AND(tbl_TarafHesab.Name_TarafHesab ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 1:
                        this.Where_Querey_In_PForosh += "AND(tbl_TarafHesab1.Name_TarafHesab ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 2:
                        this.Where_Querey_In_PForosh += "AND(N_PF ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 3:
                        this.Where_Querey_In_PForosh += "AND(Sh_F_Taraf ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 4:
                        this.Where_Querey_In_PForosh += "AND(Sh_Sofa ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 5:
                        this.Where_Querey_In_PForosh += "AND(Sh_R_Anb ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 6:
                        this.Where_Querey_In_PForosh += "AND(J_PF ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 7:
                        this.Where_Querey_In_PForosh += "AND(Name_Arz ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    case 8:
                        this.Where_Querey_In_PForosh += "AND(Dc_PF ";
                        this.Report_Query_Persian_Conditions = this.cmbSearch.Text;
                        break;

                    // If neither box is checked the condition stays empty, and the else branch
                    // below does not run for entry 9, so nothing is added here.
                    case 9:
                        if (this.chkIs_Conred.Checked)
                        {
                            this.Where_Querey_In_PForosh = "AND(ID_tbl_FF!=0)";
                            this.Report_Query_Persian_Conditions = this.cmbSearch.Text + " : تبدیل شده";
                        }
                        else if (this.chkNot_Conred.Checked)
                        {
                            this.Where_Querey_In_PForosh = "AND(ID_tbl_FF=0)";
                            this.Report_Query_Persian_Conditions = this.cmbSearch.Text + " : تبدیل نشده";
                        }
                        break;
                }
                if (this.cmbSearch.SelectedIndex == 9)
                {
                    // Case 9 has already built a complete condition, which is kept as is.
                }
                else if (this.rdoShamel.Checked && (this.txtShamel.Text.Trim() != ""))
                {
                    // LIKE with % on both sides matches the value anywhere in the column; Sql_Text
                    // doubles single quotes so the value stays inside the N'...' literal.
                    this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + " LIKE N'%" + Sql_Text(this.txtShamel.Text.Trim()) + "%')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtShamel.Text.Trim();
                }
                else if (this.rdoMosavi.Checked && (this.txtMosavi.Text.Trim() != ""))
                {
                    this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + "=N'" + Sql_Text(this.txtMosavi.Text.Trim()) + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtMosavi.Text.Trim();
                }
                else if (this.rdoNaMosavi.Checked && (this.txtNaMosavi.Text.Trim() != ""))
                {
                    this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + "!=N'" + Sql_Text(this.txtNaMosavi.Text.Trim()) + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + ":" + this.txtNaMosavi.Text.Trim();
                }
                else if (((this.rdoBozorgtar_Kochektar.Checked && (this.txtBozorgtar.Text.Trim() != "")) && (this.txtKochektar.Text.Trim() != "")))
                {
                    // The range is compared as N'' text for every column, numeric ones included.
                    this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + " BETWEEN N'" + Sql_Text(this.txtBozorgtar.Text.Trim()) + "' AND N'" + Sql_Text(this.txtKochektar.Text.Trim()) + "')";
                    this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + " از: " + this.txtBozorgtar.Text + "تا : " + this.txtKochektar.Text;
                }
                else
                {
                    // With no checked operator that has text, the unfinished AND( opener is
                    // dropped so it never reaches the query; the user, date and control filters
                    // can still apply alone.
                    this.Where_Querey_In_PForosh = "";
                }
                // Each optional filter below either starts the condition or is appended to it, so
                // the text always begins with AND( whichever filters are set.
                if (this.chkUser.Checked)
                {
                    if (this.Where_Querey_In_PForosh == "")
                    {
                        // int.Parse throws when cmbUser has no selection or a non-integer value;
                        // the catch block then restores the default list.
                        this.Where_Querey_In_PForosh = "AND(tbl_PF.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()).ToString() + ")";
                        this.Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + this.cmbUser.Text;
                    }
                    else if (this.Where_Querey_In_PForosh != "")
                    {
                        this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + "AND(tbl_PF.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()).ToString() + ")";
                        this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + this.cmbUser.Text;
                    }
                }
                if (this.chkDate.Checked)
                {
                    if (this.Where_Querey_In_PForosh == "")
                    {
                        // The dates are compared as the text typed in the two boxes, txtDate1 as
                        // the lower bound and txtDate2 as the upper.
                        this.Where_Querey_In_PForosh = "AND(Dt_PF BETWEEN N'" + Sql_Text(this.txtDate1.Text.Trim()) + "' AND N'" + Sql_Text(this.txtDate2.Text.Trim()) + "')";
                        this.Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + this.txtDate1.Text + "تا : " + this.txtDate2.Text;
                    }
                    else if (this.Where_Querey_In_PForosh != "")
                    {
                        this.Where_Querey_In_PForosh = this.Where_Querey_In_PForosh + "AND(Dt_PF BETWEEN N'" + Sql_Text(this.txtDate1.Text.Trim()) + "' AND N'" + Sql_Text(this.txtDate2.Text.Trim()) + "')";
                        this.Report_Query_Persian_Conditions = this.Report_Query_Persian_Conditions + "  -  تاریخ فاکتور از : " + this.txtDate1.Text + "تا : " + this.txtDate2.Text;
                    }
                }

                // The Conred_PF filter is added only when exactly one of the two boxes is checked;
                // with both or neither, no control filter is added.
                if ((!this.chkIs_Conred.Checked && !this.chkNot_Conred.Checked) || (this.chkIs_Conred.Checked && this.chkNot_Conred.Checked))
                {

                }
                else
                {
                    if (this.chkIs_Conred.Checked)
                    {
                        if (this.Where_Querey_In_PForosh == "")
                        {
                            this.Where_Querey_In_PForosh = "AND(Conred_PF=1)";
                            this.Report_Query_Persian_Conditions = "فاکتورهای کنترل شده";
                        }
                        else if (this.Where_Querey_In_PForosh != "")
                        {
                            this.Where_Querey_In_PForosh += "AND(Conred_PF=1)";
                            this.Report_Query_Persian_Conditions += "  -  فاکتورهای کنترل شده";
                        }
                    }
                    if (this.chkNot_Conred.Checked)
                    {
                        if (this.Where_Querey_In_PForosh == "")
                        {
                            this.Where_Querey_In_PForosh = "AND(Conred_PF=0)";
                            this.Report_Query_Persian_Conditions = "فاکتورهای کنترل نشده";
                        }
                        else if (this.Where_Querey_In_PForosh != "")
                        {
                            this.Where_Querey_In_PForosh += "AND(Conred_PF=0)";
                            this.Report_Query_Persian_Conditions += "  -  فاکتورهای کنترل نشده";
                        }
                    }
                }

                // An empty condition means no filter was usable, so the default top(300)@ form is
                // sent, as on tab load.
                if (this.Where_Querey_In_PForosh == "")
                {
                    this.Where_Querey_In_PForosh = "top(300)@";
                    this.dtFactor_PForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where_Querey_In_PForosh, "Factor_Forosh_List");

                }
                else
                {
                    // A non-empty condition is sent with a leading @ and no top(300) part.
                    this.Where_Querey_In_PForosh = "@" + this.Where_Querey_In_PForosh;
                    this.dtFactor_PForosh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where_Querey_In_PForosh, "Factor_Forosh_List");
                }
                // The labels are set to 0 before binding, so an empty result leaves them at 0.
                this.lblTotal_Search_PForosh.Text = "0";
                this.lblTotal_Mablagh_Search_PForosh.Text = "0";
                this.dgPForosh.DataSource = this.dtFactor_PForosh;
                if (this.dtFactor_PForosh.Rows.Count > 0)
                {
                    this.lblTotal_Search_PForosh.Text = this.dtFactor_PForosh.Rows.Count.ToString();
                    // Total_Mablagh_Search_PForosh is read from the first row only and shown with
                    // group separators and no decimals, e.g. 1234567 becomes 1,234,567.
                    this.lblTotal_Mablagh_Search_PForosh.Text = double.Parse(this.dtFactor_PForosh.Rows[0]["Total_Mablagh_Search_PForosh"].ToString()).ToString("N0");
                    this.btnEdit_PForosh.Enabled = true;
                    this.btnDel_PForosh.Enabled = true;
                    this.btnExport_Excel_PForosh.Enabled = true;
                    this.btnExport_Excel_Riz_PForosh.Enabled = true;
                    this.btnPrint_List_PForosh.Enabled = true;
                }
                else
                {
                    this.lblTotal_Search_PForosh.Text = "0";
                    this.lblTotal_Mablagh_Search_PForosh.Text = "0";
                    this.btnEdit_PForosh.Enabled = false;
                    this.btnDel_PForosh.Enabled = false;
                    this.btnExport_Excel_PForosh.Enabled = false;
                    this.btnExport_Excel_Riz_PForosh.Enabled = false;
                    this.btnPrint_List_PForosh.Enabled = false;
                }
                // As in the tab handler, the permission checks run after the row-count enabling so
                // a missing right always wins.
                DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Save");
                if (userPermission == null)
                {
                    this.btnNew_PForosh.Enabled = false;
                }

                userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                if (userPermission == null)
                {
                    this.btnEdit_PForosh.Enabled = false;
                }

                userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Print");
                if (userPermission == null)
                {
                    this.mnuPrint_PF.Enabled = false;
                }

                userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_List_Print");
                if (userPermission == null)
                {
                    this.btnPrint_List_PForosh.Enabled = false;
                    this.btnExport_Excel_PForosh.Enabled = false;
                    this.btnExport_Excel_Riz_PForosh.Enabled = false;
                }
            }
            catch (Exception exception1)
            {
                // On any failure, such as an int.Parse error or a failed query, the filters are
                // cleared and the default list is loaded again.
                this.Where_Querey_In_PForosh = "";
                this.Report_Query_Persian_Conditions = "";
                // This reloads only if This_Page_Load_First is false; otherwise dtFactor_PForosh
                // keeps its last table.
                this.CheckButton_Enabled_Tab_PForosh();
                // Only the edit and list-print rights are checked again because
                // CheckButton_Enabled_Tab_PForosh only re-enables those buttons; the new and print
                // menu states were not changed.
                DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                if (userPermission == null)
                {
                    this.btnEdit_PForosh.Enabled = false;
                }

                userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_List_Print");
                if (userPermission == null)
                {
                    this.btnPrint_List_PForosh.Enabled = false;
                    this.btnExport_Excel_PForosh.Enabled = false;
                    this.btnExport_Excel_Riz_PForosh.Enabled = false;
                }
                // The grid is rebound so it shows whatever table dtFactor_PForosh now holds, even
                // when the reload was skipped.
                this.dgPForosh.DataSource = this.dtFactor_PForosh;
                this.lblTotal_Search_PForosh.Text = "0";
                this.lblTotal_Mablagh_Search_PForosh.Text = "0";
                MsgBox.ShowMessage(0, exception1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for each cell the grid paints and changes only the displayed value. A parse
        /// failure, such as non-numeric text in a money column, is shown in a message box.
        /// </summary>
        private void dgPForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the 1-based row number into the first cell each time a cell is formatted,
                // so numbering follows the current row order, e.g. row index 4 shows 5.
                this.dgPForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Tkh_A_PF and J_PF are shown as whole numbers with group separators, e.g.
                // 1234567.8 shows as 1,234,568; null or empty cells are left alone.
                if (((e.ColumnIndex == this.dgPForosh["Tkh_A_PF", e.RowIndex].ColumnIndex) || (e.ColumnIndex == this.dgPForosh["J_PF", e.RowIndex].ColumnIndex)) && ((e.Value != null) && (e.Value.ToString() != string.Empty)))
                {
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
                // Mbg_Arz_dgPForosh keeps up to five decimals and drops trailing zeros, e.g.
                // 1234.50 shows as 1,234.5.
                if ((e.ColumnIndex == this.dgPForosh["Mbg_Arz_dgPForosh", e.RowIndex].ColumnIndex) && ((e.Value != null) && (e.Value.ToString() != string.Empty)))
                {
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception exception1)
            {
                MsgBox.ShowMessage(0, exception1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Doubles each single quote so typed text can be placed inside an N'...' literal, e.g. a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
