/*
 * Lets the user filter receipt records field by field and then print the rows that match. The tree
 * on the left lists the filterable fields. Selecting a node brings one of four panels (text,
 * number, date, user) to the front and fills it from that field's row in JugArr. Clicking the
 * tree, or pressing Report, copies the panel's values back into that row. Create_DA_Query then
 * turns the saved rows into one SQL condition string, and the resulting table is shown in a report
 * window using the A4 or A5 layout chosen by the constructor argument.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace EvlaLix.Reports
{
    public partial class frmDA : Form
    {
        #region Con_Func
        /// <summary>
        /// Page type passed by the caller; the shown code handles "DA_A4" and "DA_A5". It chooses
        /// the report layout and is also the base name of the .rpt file that Edit looks for.
        /// </summary>
        private string Type_Call_This_Page;
        /// <summary>
        /// Caption suffix appended to the window title on load.
        /// </summary>
        private string Type_Call_This_Page_Persian;
        tbl_S1_Class S1_class = new tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        ShamsiDate Shamsi_Date = new ShamsiDate();
        Number_To_Harf_Class Number_To_Horof = new Number_To_Harf_Class();

        /// <summary>
        /// Users table loaded on form load and bound to cmbUser, so SelectedValue is a user ID.
        /// </summary>
        System.Data.DataTable dtUsers = new System.Data.DataTable();
        /// <summary>
        /// Result of the last Create_DA_Query run. The Report button checks its row count before
        /// opening the print window.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Per-field filter state, one row per tree node and four string slots per row; the shown
        /// code uses rows 0 to 8 only. Rows 0–2 (text fields) hold equals, starts-with, contains
        /// and raw-pattern values. Rows 3–7 (number and date fields) hold equals, greater-or-equal
        /// and less-or-equal in slots 0–2. Row 8 holds the user checkbox state as "True"/"False" in
        /// slot 0 and the user ID in slot 1.
        /// </summary>
        string[][] JugArr = new string[26][];
        /// <summary>
        /// Condition text rebuilt from empty on every Create_DA_Query call.
        /// </summary>
        string Where = "";
        /// <summary>
        /// Shared loop counter, reused by the load loops and by Create_DA_Query.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Both strings are stored before InitializeComponent, so they are already set when the
        /// Load handler reads them.
        /// </summary>
        public frmDA(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }
        #endregion

#region Reports

        private void frmDA_Load(object sender, EventArgs e)
        {
            try
            {
                #region Load_Date
                // The Edit button starts disabled in the designer and is enabled here only when
                // the first settings row has chkEdit_Prints set to a true value.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString()))
                    tolBtn_Edit.Enabled = true;

                this.Text += " _ " + Type_Call_This_Page_Persian;
                // Username is displayed in the combo box and ID_tbl_Users is its value, so the
                // issuer filter later stores an ID, not a name.
                dtUsers = S1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // If tbl_Users returns no rows, setting index 0 throws, and the catch below shows
                // the error message.
                cmbUser.SelectedIndex = 0;

                // Each of the 26 rows gets four slots, and every slot is then set to "". Because
                // of this, the Trim() != "" tests in Create_DA_Query never hit a null and empty
                // slots add no condition.
                for (i = 0; i < JugArr.Length; i++)
                {
                    JugArr[i] = new string[4];
                }
               
                
                for (i = 0; i < JugArr.Length; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        JugArr[i][j] = "";
                    }
                }

                // For both known page types the tree is brought forward and the issuer row gets
                // the defaults "False" and "1". With these defaults the issuer filter is off, and
                // selecting that node puts the combo on user ID 1. For any other page type row 8
                // stays empty.
                switch (Type_Call_This_Page)
                {
                    case "DA_A4":
                        this.treeDA.BringToFront();

                        // Slot 0 must hold text that Convert.ToBoolean accepts and slot 1 text
                        // that int.Parse accepts, because AfterSelect and Create_DA_Query parse
                        // them directly.
                        JugArr[8][0] = "False";
                        JugArr[8][1] = "1";
                        break;

                    case "DA_A5":
                       

                        treeDA.BringToFront();

                        JugArr[8][0] = "False";
                        JugArr[8][1] = "1";
                        break;
                }
                                #endregion
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #region Menu

        /// <summary>
        /// Only enables or disables the combo. The checked state is stored in JugArr[8][0] when the
        /// issuer node is saved, and that flag alone decides whether Create_DA_Query adds a user
        /// condition.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Both cases follow the same steps and differ only in the layout name passed to the report
        /// window.
        /// </summary>
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            try
            {
                switch (Type_Call_This_Page)
                {
                    case "DA_A4":
                        // Saves the panel of the currently selected node into JugArr first, so
                        // values typed since the last tree click are included in the query. The
                        // handler ignores its sender and event arguments, so nulls are accepted.
                        treeDA_NodeMouseClick(null, null);
                        Create_DA_Query();
                        // Create_DA_Query replaces dtSearch with an empty table when it fails, so
                        // a failed query leads to the no-data message instead of an empty report.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The report window is modal, so this handler waits until it is
                            // closed.
                            new frmReport_Factor(dtSearch, "چاپ رسید دریافت", "", "", "DA_A4")
                                .ShowDialog();
                        }
                        else
                        {
                            MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;

                    case "DA_A5":

                        treeDA_NodeMouseClick(null, null);
                        Create_DA_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new frmReport_Factor(dtSearch, "چاپ رسید دریافت", "", "", "DA_A5")
                               .ShowDialog();
                        }
                        else
                        {
                            MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;

                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {

        }

        private void tolBtn_Excell_Click(object sender, EventArgs e)
        {

        }

        private void tolBtn_info_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing here goes through the normal form close, the same as the Escape key handler.
        /// </summary>
        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the saved values of the newly selected field from JugArr into the matching panel
        /// and shows that panel. Nodes are matched by their display text, so renaming a node in the
        /// designer without changing these case labels breaks the link. The three text fields share
        /// one panel, as do the three number fields and the two date fields; only the values loaded
        /// from JugArr tell them apart.
        /// </summary>
        private void treeDA_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                switch (treeDA.SelectedNode.Text)
                {
                    case "نوع دریافت":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;

                    case "نام طرفحساب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;

                    case "کد طرفحساب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;

                    case "شماره دریافت":
                        Pnl_Number.BringToFront();
                        // Number rows use three slots: equals, greater-or-equal and less-or-equal.
                        // Slot 3 stays unused.
                        txtNumber_Mosavi.Text = JugArr[3][0];
                        txtNumber_Bozorgtar.Text = JugArr[3][1];
                        txtNumber_Kochektar.Text = JugArr[3][2];
                        break;

                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[4][0];
                        txtNumber_Bozorgtar.Text = JugArr[4][1];
                        txtNumber_Kochektar.Text = JugArr[4][2];
                        break;

                    case "عطف سند":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[5][0];
                        txtNumber_Bozorgtar.Text = JugArr[5][1];
                        txtNumber_Kochektar.Text = JugArr[5][2];
                        break;

                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        // Assigning "" to a masked box shows the empty mask, so a cleared date
                        // reads back later as the bare literals.
                        txtDate_Mosavi.Text = JugArr[6][0];
                        txtDate_Bozorgtar.Text = JugArr[6][1];
                        txtDate_Kochektar.Text = JugArr[6][2];
                        break;

                    case "تاریخ ایجاد":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[7][0];
                        txtDate_Bozorgtar.Text = JugArr[7][1];
                        txtDate_Kochektar.Text = JugArr[7][2];
                        break;

                    case "صادر کننده":
                        // The checkbox is set before the combo value, which fires CheckedChanged
                        // and enables or disables the combo to match the saved flag. int.Parse
                        // needs slot 1 to hold a number, which the load defaults ensure.
                        chkUser.Checked = Convert.ToBoolean(JugArr[8][0]);
                        cmbUser.SelectedValue = int.Parse(JugArr[8][1]);
                        Pnl_User.BringToFront();
                        break;

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The reverse of AfterSelect: copies the panel's current values into the JugArr row of
        /// whichever node is selected when it runs. It also runs from the Report button. If no node
        /// has been selected yet, it returns without saving anything.
        /// </summary>
        private void treeDA_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (treeDA.SelectedNode == null) return;
                switch (treeDA.SelectedNode.Text)
                {
                    case "نوع دریافت":
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "نام طرفحساب":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "کد طرفحساب":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "شماره دریافت":
                        Pnl_Number.BringToFront();
                        JugArr[3][0] = txtNumber_Mosavi.Text;
                        JugArr[3][1] = txtNumber_Bozorgtar.Text;
                        JugArr[3][2] = txtNumber_Kochektar.Text;
                        break;

                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        JugArr[4][0] = txtNumber_Mosavi.Text;
                        JugArr[4][1] = txtNumber_Bozorgtar.Text;
                        JugArr[4][2] = txtNumber_Kochektar.Text;
                        break;

                    case "عطف سند":
                        Pnl_Number.BringToFront();
                        JugArr[5][0] = txtNumber_Mosavi.Text;
                        JugArr[5][1] = txtNumber_Bozorgtar.Text;
                        JugArr[5][2] = txtNumber_Kochektar.Text;
                        break;

                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        JugArr[6][0] = txtDate_Mosavi.Text;
                        JugArr[6][1] = txtDate_Bozorgtar.Text;
                        JugArr[6][2] = txtDate_Kochektar.Text;
                        break;

                    case "تاریخ ایجاد":
                        Pnl_Date.BringToFront();
                        JugArr[7][0] = txtDate_Mosavi.Text;
                        JugArr[7][1] = txtDate_Bozorgtar.Text;
                        JugArr[7][2] = txtDate_Kochektar.Text;
                        break;

                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[8][0] = chkUser.Checked.ToString();
                        // SelectedValue is the bound ID_tbl_Users, so the saved text is an ID such
                        // as "3". Create_DA_Query parses it back with int.Parse.
                        JugArr[8][1] = cmbUser.SelectedValue.ToString();
                        break;


                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Doubles each apostrophe so that the value stays inside the N'...' literal it is placed
        /// in. For example, O'Neil becomes O''Neil.
        /// </summary>
        private string Sql_Text(string Value)
        {
            return Value.Replace("'", "''");
        }

        /// <summary>
        /// Parses and reprints the text as an invariant decimal, so only a number reaches the SQL
        /// text. For example, "007" becomes "7" and "12.50" stays "12.50". Text that is not a
        /// number throws FormatException, and the catch in Create_DA_Query handles it.
        /// </summary>
        private string Sql_Number(string Value)
        {
            return decimal.Parse(Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Walks the tree nodes in order and appends one bracketed condition per filled field, each
        /// starting with AND and no separating space, for example
        /// AND(J_DA&gt;=100)AND(J_DA&lt;=500). The finished string goes to the Factors call
        /// together with the current financial-year ID.
        /// </summary>
        private void Create_DA_Query()
        {
            try
            {
                Where = "";
                // Loops over the nodes rather than over JugArr, so a field adds a condition only
                // if its node exists, and the JugArr row is picked by each case label.
                for (i = 0; i < treeDA.Nodes.Count; i++)
                {
                    string Data = treeDA.Nodes[i].Text;
                    switch (Data)
                    {
                        case "نوع دریافت":

                            // For text fields only the first non-empty slot is used, checked in
                            // the order equals, starts-with, contains, raw pattern. For example,
                            // with only the second slot set to Ali the condition is Typee LIKE
                            // N'Ali%'.
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where += "AND(Typee=N'" + Sql_Text(JugArr[0][0].Trim()) + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where += "AND(Typee LIKE N'" + Sql_Text(JugArr[0][1].Trim()) + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                Where += "AND(Typee LIKE N'%" + Sql_Text(JugArr[0][2].Trim()) + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                // The fourth slot is used as the LIKE pattern exactly as typed, so
                                // any % or _ the user enters works as a wildcard. Without
                                // wildcards it matches like equality.
                                Where += "AND(Typee LIKE N'" + Sql_Text(JugArr[0][3].Trim()) + "')";
                            }
                            else
                            {

                            }
                            break;

                        case "نام طرفحساب":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += "AND(Name_TarafHesab=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += "AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += "AND(Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where += "AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                            }
                            else
                            {

                            }
                            break;

                        case "کد طرفحساب":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += "AND(Code_TarafHesab=N'" + Sql_Text(JugArr[2][0].Trim()) + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += "AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1].Trim()) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += "AND(Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2].Trim()) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += "AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3].Trim()) + "')";
                            }
                            else
                            {

                            }
                            break;

                        case "شماره دریافت":
                            // For number fields a filled equals slot takes priority and the range
                            // slots are ignored. Otherwise both bounds may apply. For example,
                            // greater 100 and less 500 give
                            // AND(ID_tbl_DA>=100)AND(ID_tbl_DA<=500). With equals 250 also filled,
                            // only AND(ID_tbl_DA=250) is added.
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += "AND(ID_tbl_DA=" + Sql_Number(JugArr[3][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                {
                                    Where += "AND(ID_tbl_DA>=" + Sql_Number(JugArr[3][1].Trim()) + ")";
                                }
                                if (JugArr[3][2].Trim() != "")
                                {
                                    Where += "AND(ID_tbl_DA<=" + Sql_Number(JugArr[3][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "مبلغ":
                            if (JugArr[4][0].Trim() != "")
                            {
                                // Sql_Number keeps the decimal scale the user typed, so an amount
                                // entered as 1500 is compared as 1500.
                                Where += "AND(J_DA=" + Sql_Number(JugArr[4][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                {
                                    Where += "AND(J_DA>=" + Sql_Number(JugArr[4][1].Trim()) + ")";
                                }
                                if (JugArr[4][2].Trim() != "")
                                {
                                    Where += "AND(J_DA<=" + Sql_Number(JugArr[4][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "عطف سند":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += "AND(ID_tbl_S1=" + Sql_Number(JugArr[5][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    Where += "AND(ID_tbl_S1>=" + Sql_Number(JugArr[5][1].Trim()) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    Where += "AND(ID_tbl_S1<=" + Sql_Number(JugArr[5][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "تاریخ":
                            // An empty masked date box with mask ####/##/## returns its literals
                            // padded with spaces ("    /  /"), which trims to "/  /". That value
                            // counts as blank here, just like "". The same rule applies to all
                            // date slots below.
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_DA=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                {
                                    // The date range compares the text as typed, so a partly
                                    // filled date such as "1402/05/" still becomes a bound.
                                    Where += "AND(Dt_DA>='" + Sql_Text(JugArr[6][1].Trim()) + "')";
                                }
                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_DA<='" + Sql_Text(JugArr[6][2].Trim()) + "')";
                                }
                            }
                            break;
                        case "تاریخ ایجاد":
                            if (JugArr[7][0].Trim() != "" && JugArr[7][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_C_DA=N'" + Sql_Text(JugArr[7][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[7][1].Trim() != "" && JugArr[7][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_C_DA>=N'" + Sql_Text(JugArr[7][1].Trim()) + "')";
                                }
                                if (JugArr[7][2].Trim() != "" && JugArr[7][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_C_DA<=N'" + Sql_Text(JugArr[7][2].Trim()) + "')";
                                }
                            }
                            break;

                        case "صادر کننده":
                            // Adds the issuer condition only when the stored checkbox flag is
                            // true. The ID is re-parsed to an int, so only digits reach the SQL
                            // text.
                            if (Convert.ToBoolean(JugArr[8][0]))
                            {
                                Where += "AND(ID_tbl_Users=" + int.Parse(JugArr[8][1]).ToString() + ")";
                            }
                            else
                            {

                            }
                            break;


                    }
                }
                // If any step above throws, the catch leaves dtSearch empty.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class
                                       .Factors("Proc_tbl_DA", "Print_DA3", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmDA");
            }
            catch (Exception ex)
            {
                dtSearch = new DataTable();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #region Number
        /// <summary>
        /// The three number boxes share the same two key rules. Here Ctrl+V and Ctrl+X are
        /// suppressed so clipboard shortcuts cannot bring non-digit text into the box.
        /// </summary>
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Accepts only 0–9 and Backspace (character 8). A minus sign or decimal point is rejected,
        /// so these boxes take only whole non-negative numbers from the keyboard.
        /// </summary>
        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Convert.ToInt32(Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same clipboard rule as the equals box, applied to the lower-bound box.
        /// </summary>
        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same digit-only rule as the equals box.
        /// </summary>
        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Convert.ToInt32(Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same clipboard rule, applied to the upper-bound box.
        /// </summary>
        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same digit-only rule, applied to the upper-bound box.
        /// </summary>
        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Convert.ToInt32(Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }
        #endregion
        #region Date

        /// <summary>
        /// Clearing the box sets its text to the empty mask, which Create_DA_Query treats as no
        /// date.
        /// </summary>
        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = "";
        }

        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            // Fills the equals box with today's date converted by ShamsiDate, so the value follows
            // that class's output format.
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = "";
        }

        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            // Today's converted date used as the lower bound.
            txtDate_Bozorgtar.Text  = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            // Clears the upper bound, so Create_DA_Query adds no <= condition for it.
            txtDate_Kochektar.Text = "";
        }

        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            // Today's converted date used as the upper bound.
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }
        #endregion
        #region Other

        //متد خواندن رجیستری سی ریپورت
        string GetPathForExe_CrystalReport(string fileName)
        {
            // Under the Windows Installer Folders key, the value names are folder paths, so this
            // method returns a matching folder path, not a value's data.
            string registry_key =
               "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\Folders";
            // Tries the 64-bit registry view first and falls back to the 32-bit view only when the
            // key is missing there.
            Microsoft.Win32.RegistryKey hklm_64 =
              Microsoft.Win32.RegistryKey.OpenBaseKey(
            Microsoft.Win32.RegistryHive.LocalMachine,
            Microsoft.Win32.RegistryView.Registry64);
            Microsoft.Win32.RegistryKey path_key =
              hklm_64.OpenSubKey(registry_key);
            if (path_key == null)
            {
                Microsoft.Win32.RegistryKey hklm_32 =
                  Microsoft.Win32.RegistryKey.OpenBaseKey(
                Microsoft.Win32.RegistryHive.LocalMachine,
                Microsoft.Win32.RegistryView.Registry32);
                path_key = hklm_32.OpenSubKey(registry_key);
            }
            // Returns the first value name containing fileName, null when none contains it, and
            // "ERROR" when the key is missing in both views.
            return path_key != null
              ? path_key.GetValueNames().FirstOrDefault(kv => kv.Contains(fileName))
              : "ERROR";
        }

        /// <summary>
        /// Opens the Crystal Reports designer (crw32.exe in the folder found in the registry) on
        /// the .rpt file for this page type, such as DA_A4.rpt. The button is enabled only when the
        /// settings allow print editing.
        /// </summary>
        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = GetPathForExe_CrystalReport("win32_x86");
                // Stops quietly when no matching installer folder name is found.
                if (filePath == null || filePath.Trim() == "") return;
                string filePath_file = "";
                var processStartInfo = new ProcessStartInfo(filePath + "\\crw32.exe");
                var AppPath = Application.StartupPath + "\\Report";
                // Searches the Report folder under the application's startup path, including
                // subfolders. A missing folder throws, and the catch shows the error.
                string[] filePaths = Directory.GetFileSystemEntries(AppPath, "*", SearchOption.AllDirectories);
                string fileName =  Type_Call_This_Page + ".rpt";
                foreach (var item in filePaths)
                {
                    // Takes the first entry whose path contains the .rpt name. If none matches,
                    // the argument stays empty and the designer starts with no file.
                    if (item.Contains(fileName))
                    {
                        filePath_file = "\"" + item;
                        break;
                    }
                }
                processStartInfo.Arguments = filePath_file;
                Process.Start(processStartInfo);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
        #endregion
        #endregion


        #region Other

        /// <summary>
        /// KeyPreview is on in the designer, so the form sees Escape before the focused control and
        /// closes from any field.
        /// </summary>
        private void frmDA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        #endregion






    }
}
