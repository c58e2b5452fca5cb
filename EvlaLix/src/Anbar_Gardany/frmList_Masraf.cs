/*
 * Lists the consumption sheets (برگه مصرف) of the current fiscal year in a read-only grid and lets
 * the user filter, open, delete and print them. Load fills the defaults while This_Page_Load_First
 * is true, so the TextChanged and SelectedIndexChanged events it raises return at once; after
 * that, every filter change calls Search_Havale. Search_Havale turns the filter controls into the
 * Where_Querey fragment and reloads dtMasraf through the stored-procedure helper. Printt reads the
 * same fragment to build its list reports. Deleting from the grid runs a series of checks, then a
 * chain of transactional deletes that all end on the shared DataLayer.DataAccessLayer.objTrans,
 * which is committed or rolled back as one unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Masraf : Form
    {
        private Button btnNew_PKharid;
        private Button btnRefresh;
        private Label LCount_Havale;
        private ToolTip toolTip1;
        private Label Lablell;
        private PictureBox pictureBox1;
        private Label label2;
        private ComboBox cmbUser;
        private CheckBox chkUser;
        private ComboBox cmbSearch;
        private CheckBox chkDate;
        private Label label9;
        private MaskedTextBox TDate2;
        private MaskedTextBox TDate1;
        private TextBox TSearch1;
        private Button btnEdit;
        private Label lblTotal_Search;
        private Button btnExport_Excel;
        private Label label11;
        private GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        /// <summary>
        /// Data-access helpers, one instance each, kept for the form's lifetime; masraf_class and
        /// s1_class also run the ad-hoc select strings used for counts and checks.
        /// </summary>
        private ClassLayer.Anbar_Gardany.tbl_Masraf_Class masraf_class = new ClassLayer.Anbar_Gardany.tbl_Masraf_Class();
        private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        private ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Rows shown in the grid. Every query replaces this object rather than refilling it, so
        /// the grid must be bound to it again with dg.DataSource after each reload.
        /// </summary>
        private DataTable dtMasraf = new DataTable();
        private DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused for counts, existence checks, date limits and report data; each
        /// call overwrites whatever it held before.
        /// </summary>
        private DataTable dtSearch = new DataTable();

        /// <summary>
        /// Readable summary of the active filters, built in step with Where_Querey, with parts
        /// joined by "  -  ", e.g. the search label and text followed by the creating user.
        /// </summary>
        private string Report_Query_Persian_Conditions = "";

        /// <summary>
        /// Filter passed to List_Masraf. Text before '@' is a prefix and the conditions come after
        /// it: "top(500)@" is the default listing, and a search gives something like "@ AND
        /// N_Masraf LIKE '%12%'". Printt cuts everything up to and including the '@' to reuse the
        /// conditions.
        /// </summary>
        private string Where_Querey = "";
        /// <summary>
        /// True until Load has set its defaults and again after the form closes; Search_Havale and
        /// Check_Buttons_Enable return immediately while it is set, so filling controls in Load
        /// does not fire queries.
        /// </summary>
        private bool This_Page_Load_First = true;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn N_Masraf;
        private DataGridViewTextBoxColumn Dt_Masraf;
        private DataGridViewTextBoxColumn Cd_Moen_Masraf;
        private DataGridViewTextBoxColumn Nam_Moen_Masraf;
        private DataGridViewTextBoxColumn Cd_Tafsl_Masraf;
        private DataGridViewTextBoxColumn Nam_Tafsl_Masraf;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewImageColumn clmDel;
        private DataGridViewTextBoxColumn ID_tbl_Masraf;
        private DataGridViewTextBoxColumn ID_tbl_S1;
        private Button btnView_Sanad_Zayeat;
        private Button btnExport_Excel_Riz;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripMenuItem p5;

        public frmList_Masraf()
        {
            InitializeComponent();
        }

        private void frmList_Masraf_Load(object sender, EventArgs e)
        {
            try
            {
                // Selecting the first search mode fires cmbSearch_SelectedIndexChanged, which
                // clears TSearch1. No query runs yet because the flag is still true.
                cmbSearch.SelectedIndex = 0;
                // Columns come from the designer and bind through DataPropertyName; with
                // auto-generation off, any extra columns the procedure returns stay hidden.
                dg.AutoGenerateColumns = false;

                // The default range runs from the fiscal year's start date to today's month and
                // day in the end year. Taking a yyyy/MM/dd Shamsi string, Substring(5, 5) takes
                // MM/dd: with end date 1402/12/29 and today 1402/08/15, the box receives 1402
                // followed by 08/15.
                TDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                TDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
                // Must run while the flag is still true, because setting cmbUser.SelectedIndex
                // raises cmbUser_SelectedIndexChanged, which calls Search_Havale.
                Load_Cmb_User();
                // From here on, every filter change queries the database.
                This_Page_Load_First = false;

                // Loads the default top-500 listing into a new dtMasraf, so the binding on the
                // next line must follow it.
                Check_Buttons_Enable();
                dg.DataSource = dtMasraf;

                // Footer total for every sheet in the fiscal year, whatever the filter. The delete
                // handler lowers it by one locally instead of counting again.
                dtSearch = masraf_class.select("select count(ID_tbl_Masraf) as Count from tbl_Masraf where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                LCount_Havale.Text = dtSearch.Rows[0]["Count"].ToString();

                //Check_Permission
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Save_Edit");
                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Print");
                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                //Ekhtetamye
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Masraf");
                if (dtSearch.Rows.Count > 0)
                    btnNew_PKharid.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure during load is shown in a Persian message box; the form stays open
                // with whatever had loaded.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads dtMasraf with the default top-500 listing and sets Edit and both Excel buttons
        /// from the row count and the user's rights. Callers must bind dg to the new table
        /// themselves. It does nothing during Load's setup.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            if (This_Page_Load_First)
                return;

            // Only the prefix before '@' is sent, with no conditions after it.
            Where_Querey = ("top(500)@");
            dtMasraf = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "List_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmList_Masraf");

            if (dtMasraf.Rows.Count > 0)
            {
                // Edit needs save/edit rights and both Excel exports need print rights; the
                // detailed export always follows the plain one.
                btnEdit.Enabled = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Save_Edit") != null;
                btnExport_Excel.Enabled = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Print") != null;
                btnExport_Excel_Riz.Enabled = btnExport_Excel.Enabled;
            }
            else
            {
                btnEdit.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnExport_Excel_Riz.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the user filter with every user: Username is displayed and ID_tbl_Users is the
        /// value that Search_Havale puts into the condition. With an empty user table,
        /// SelectedIndex = 0 throws and the error is shown.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = masraf_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;

                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";

                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter from three independent parts: the text search, the creating user and
        /// the date range. For example, mode 0 with text 12 plus user 3 gives " AND N_Masraf LIKE
        /// '%12%' AND(tbl_Masraf.ID_tbl_Users=3)", which is then prefixed with '@' and sent to
        /// List_Masraf.
        /// </summary>
        private void Search_Havale()
        {
            try
            {
                if (This_Page_Load_First)
                    return;

                // Both strings start empty on every call, so only the current control state
                // counts.
                Report_Query_Persian_Conditions = "";
                Where_Querey = "";
                // An empty or all-space search box adds no text condition. Single quotes are
                // doubled so the typed text stays inside the SQL string literal.
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        // Cases follow the item order of cmbSearch: sheet number, description
                        // (Dc_Masraf), moen code, tafsil code. Every mode matches the text
                        // anywhere in the column.
                        case 0:
                            Where_Querey = (Where_Querey + (" AND N_Masraf LIKE '%" + TSearch1.Text.Trim().Replace("'", "''") + "%'"));
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 1:
                            Where_Querey = (" AND Dc_Masraf LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'");
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 2:
                            Where_Querey = (Where_Querey + (" AND Cd_Moen_Masraf LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'"));
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 3:
                            Where_Querey = (Where_Querey + (" AND Cd_Tafsl_Masraf LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'"));
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }

                // The combo's selected value is parsed to an int before it goes into the
                // condition.
                if ((chkUser.Checked == true))
                {
                    // Both branches add the same condition; they differ only in whether the
                    // readable summary starts fresh or gets a separator added.
                    if (Where_Querey == "")
                    {
                        Where_Querey = (Where_Querey + (" AND(tbl_Masraf.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")"));
                        Report_Query_Persian_Conditions = ("کاربر ایجاد کننده : " + cmbUser.Text);
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = (Where_Querey + (" AND(tbl_Masraf.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")"));
                        Report_Query_Persian_Conditions = (Report_Query_Persian_Conditions + ("  -  کاربر ایجاد کننده : " + cmbUser.Text));
                    }
                }

                // Compares Dt_Masraf with the two masked texts using BETWEEN. The boxes give
                // fixed-width year/month/day text, so string order matches date order, and both
                // ends of the range are included.
                if ((chkDate.Checked == true))
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = (Where_Querey + (" AND(tbl_Masraf.Dt_Masraf BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')"));
                        Report_Query_Persian_Conditions = (" تاریخ برگه مصرف از : " + TDate1.Text + " تا : " + TDate2.Text);
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = (Where_Querey + (" AND(tbl_Masraf.Dt_Masraf BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')"));
                        Report_Query_Persian_Conditions = (Report_Query_Persian_Conditions + ("  -   تاریخ برگه مصرف از : " + TDate1.Text + " تا : " + TDate2.Text));
                    }
                }
                // With no filter, the grid falls back to the default top-500 listing.
                if (Where_Querey == "")
                    Check_Buttons_Enable();
                else if (Where_Querey != "")
                {
                    // The leading '@' marks the whole fragment as conditions with no prefix;
                    // Printt relies on it when it strips the fragment.
                    Where_Querey = ("@" + Where_Querey);
                    dtMasraf = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "List_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmList_Masraf");
                }

                // The search total and the Edit/Excel buttons are set here from the row count
                // alone; the permission block that follows may turn them back off.
                lblTotal_Search.Text = "0";
                dg.DataSource = dtMasraf;
                if (dtMasraf.Rows.Count > 0)
                {
                    lblTotal_Search.Text = dtMasraf.Rows.Count.ToString();
                    btnEdit.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnExport_Excel_Riz.Enabled = true;
                }
                else
                {
                    lblTotal_Search.Text = "0";
                    btnEdit.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnExport_Excel_Riz.Enabled = false;
                }

                //Check_Permission
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Save_Edit");
                if (dr == null)
                {
                    btnNew_PKharid.Enabled = false;
                    btnEdit.Enabled = false;
                }

                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Print");
                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnExport_Excel_Riz.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On failure the filter state is reset and the default listing is loaded and bound
                // again, so the grid and Where_Querey stay in step before the error is shown.
                Where_Querey = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtMasraf;

                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Clearing the text raises TSearch1_TextChanged, and so a new search, only when the box
        /// was not already empty.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }

        /// <summary>
        /// Runs the full query on every keystroke.
        /// </summary>
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Havale();
        }

        /// <summary>
        /// Enables the user combo only while the box is checked; the search that follows adds or
        /// drops the user condition.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if ((chkUser.Checked == true))
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;

            Search_Havale();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Havale();
        }

        /// <summary>
        /// Same pattern for the date range: both boxes are enabled together and the search is
        /// rerun.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if ((chkDate.Checked == true))
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }

            Search_Havale();
        }

        /// <summary>
        /// Each edit of either date reruns the search with whatever text the masked box holds at
        /// that moment.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Havale();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Havale();
        }

        /// <summary>
        /// Writes the 1-based position into column 0 (clmRadif) every time a cell is formatted, so
        /// numbering follows the current display order after sorting or row removal instead of
        /// coming from the data.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Deletes the current sheet when the clicked and selected cell is its delete-icon column.
        /// Checks run in this order: closed year, delete right, confirmation, still exists, last
        /// inventory count, last cost period, voucher state. Then the sheet and its voucher are
        /// deleted, a log entry is written and everything is committed together.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    //برگه مصرف را حذف می کند
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        //Ekhtetamye
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Masraf");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Every early return still passes through the finally block below,
                            // which closes the connection.
                            return;
                        }

                        DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف برگه مصرف را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Deletion continues only when the box returns DialogResult.No; any other
                        // result ends the handler without changes. The second button is the
                        // default.
                        DialogResult dlgResult = FarsiMessageBox.MsgBox.ShowMessage(0, "برگه مصرف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        if (dlgResult == DialogResult.No)
                        {
                            // Checks again that the sheet still exists in this fiscal year, since
                            // another form may have deleted it after the grid was loaded.
                            dtSearch = masraf_class.select("select ID_tbl_Masraf from tbl_Masraf where ID_tbl_Masraf=" + dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //دیت برگه مصرف باید از آخرین انبار گردانی بزرگتر یا مساوی باشد
                            dtSearch = masraf_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                            // The newest inventory count, by highest ID, whose shortage or surplus
                            // voucher ID is not 0. The sheet date is compared with its Dt, and a
                            // false result from the helper blocks the delete. With no such count,
                            // the check is skipped.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(
                                    dg["Dt_Masraf", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ برگه مصرف قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            //دیت برگه مصرف باید از آخرین دوره بهای تمام شده بزرگتر یا مساوی باشد
                            dtSearch = masraf_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(
                                    dg["Dt_Masraf", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ برگه مصرف قبل از تولید بهای تمام شده می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            // Reads the sheet's voucher status with one row per voucher line.
                            // Because this is an inner join, a voucher with no lines returns
                            // nothing and both following checks pass.
                            dtSearch = s1_class.select(@"select Vazyat_S1,Created_By_Tb_N_S2 from tbl_S1 
                                                           inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                           where tbl_S1.ID_tbl_S1=" + dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // Status comes from the voucher header, so every row carries the same
                            // value and checking the first row is enough; a voucher in the دائم
                            // state cannot be deleted.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند برگه مصرف انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Every voucher line must have been created by tbl_Masraf; a single
                            // line from elsewhere stops the delete before anything is removed.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_Masraf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند برگه مصرف وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            //برگه مصرف حذف شود
                            ClassLayer.Factor.tbl_F_Aglm_Class f_aglm = new ClassLayer.Factor.tbl_F_Aglm_Class();


                            // Delete order: voucher attachments, voucher lines, voucher header,
                            // sheet item rows, sheet attachments, the sheet itself, then the log.
                            // Any step returning false throws, and the catch below rolls the whole
                            // chain back.
                            files_S1_class._ID_tbl = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                                throw new Exception();


                            s2_class._ID_tbl_S1 = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                                throw new Exception();

                            s1_class._ID_tbl_S1 = long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString());
                            if (s1_class.Delete_Taransaction() == false)
                                throw new Exception();


                            f_aglm._ID_tbl_F = long.Parse(dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString());
                            f_aglm._Type_tbl_F = "tbl_Masraf";
                            if (f_aglm.Delete_BY_ID_And_Type_tbl_Factor_Taransaction() == false)
                                throw new Exception();


                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString());
                            files_F_class._Type_tbl_F = "tbl_Masraf";
                            if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                                throw new Exception();


                            masraf_class._ID_tbl_Masraf = long.Parse(dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString());
                            if (masraf_class.Delete_Taransaction() == false)
                                throw new Exception();

                            // The log text is read from the grid row before the row is removed;
                            // the insert belongs to the same unit, so a log failure undoes the
                            // deletes too.
                            log_class._Log_Description = "*حذف برگه مصرف*" + Environment.NewLine;
                            log_class._Log_Description += "شماره برگه مصرف  : " + dg["N_Masraf", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ  : " + dg["Dt_Masraf", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString();
                            log_class._Form_Name = "فرم لیست برگه مصرف";
                            if (log_class.insert1() == false)
                                throw new Exception();


                            // After the commit the shared transaction is disposed and set to null,
                            // so the catch block's null check and later operations find no open
                            // transaction.
                            DataLayer.DataAccessLayer.objTrans.Commit(); //اطلاعات ثبت می شود
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            // The footer total drops by one without a recount, e.g. 120 becomes
                            // 119, and the row is removed from the grid using the clicked row
                            // index.
                            LCount_Havale.Text = (long.Parse(LCount_Havale.Text.Trim()) - 1).ToString();
                            lblTotal_Search.Text = "0";
                            DataGridViewRow Row = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(Row);
                            // Reloads the default listing and resets the buttons by row count and
                            // rights.
                            Check_Buttons_Enable();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A bare new Exception() carries the framework's default message, which is
                    // what the user sees for a failed delete step.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    //نتيجه تراکنش کنسل مي گردد
                    if (DataLayer.DataAccessLayer.objTrans != null)
                    {
                        // Undoes every transactional step done so far, so the sheet, its voucher
                        // and its files stay as they were.
                        DataLayer.DataAccessLayer.objTrans.Rollback();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    // Runs on every path, including the validation returns and a cancelled
                    // confirmation.
                    DataLayer.DataAccessLayer.con1.Close();
                }
            }
        }

        /// <summary>
        /// Double-clicking any row opens that sheet for editing, with the same right and existence
        /// checks as btnEdit_Click.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dg.Rows.Count > 0)
                    {
                        //Check_Permission
                        DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش برگه مصرف را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        dtSearch = masraf_class.select("select ID_tbl_Masraf from tbl_Masraf where ID_tbl_Masraf=" + dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Opened without a modal loop and owned by the main form, so this list
                        // stays usable while the sheet is open.
                        frmMasraf frm = new frmMasraf(long.Parse(dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString()));
                        frm.Owner = Open_Forms.main_frm;
                        frm.Show();

                    }
                }
                catch (Exception ex)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        /// <summary>
        /// Opens frmMasraf with 0 instead of an existing ID_tbl_Masraf; the button is disabled by
        /// missing rights or a closed-year document.
        /// </summary>
        private void btnNew_PKharid_Click(object sender, EventArgs e)
        {
            frmMasraf frm = new frmMasraf(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    //Check_Permission
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش برگه مصرف را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = masraf_class.select("select ID_tbl_Masraf from tbl_Masraf where ID_tbl_Masraf=" + dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmMasraf frm = new frmMasraf(long.Parse(dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the current row's voucher in a modal frmSanad; rows whose ID_tbl_S1 is 0 do
        /// nothing. With no current row, the resulting exception is shown as an error.
        /// </summary>
        private void btnView_Sanad_Zayeat_Click(object sender, EventArgs e)
        {
            try
            {
                if (long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString()) != 0)
                    new Amaliyat_Maly.frmSanad(long.Parse(dg["ID_tbl_S1", dg.CurrentRow.Index].Value.ToString()), "frmMasraf", "").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Indices 1 and 2 print the current sheet in A4 or A5 layout; indices 3 to 5 print
        /// detailed lists that reuse the active filter. Nothing happens when the grid is empty.
        /// </summary>
        private void Printt(int indexx)
        {
            if (!(dg.Rows.Count > 0))
                return;

            try
            {
                // Loads the current sheet through Load_Masraf with a condition on its ID; for
                // indices 3 to 5 this result is replaced by the list query below.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Masraf.ID_tbl_Masraf=" + dg["ID_tbl_Masraf", dg.CurrentRow.Index].Value.ToString(), "frmList_Masraf");
                if (indexx == 1)
                {
                    
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ برگه مصرف", "", "", "Masraf_A4");
                    frm.ShowDialog();
                }
                else if (indexx == 2)
                {
                  
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ برگه مصرف", "", "", "Masraf_A5");
                    frm.ShowDialog();
                }
                else if (indexx == 3)
                {
                    //Query_Text_Report
                    string s = "";
                    // Turns Where_Querey into plain conditions. "@ AND N_Masraf LIKE '%12%'" has
                    // '@' at 0, so index is 1 and Substring(1, Length - 1) keeps everything after
                    // it. "@" alone gives index 1, which is not below 0, so s becomes empty and
                    // the report covers the whole fiscal year.
                    if (Where_Querey == "" || Where_Querey == "top(400)@")
                        s = "@";
                    else
                        s = Where_Querey;

                    // With the default "top(500)@" (length 9), index is 10, which is not below 8,
                    // so s is empty and the report again has no conditions.
                    int index = (s.IndexOf('@') + 1);
                    if (index < (s.Length - 1))
                        s = s.Substring(index, s.Length - 1);
                    else
                        s = "";

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, s, "frmMasraf");
                    // A query with no rows ends silently, without opening the report window.
                    if (dtSearch.Rows.Count <= 0)
                        return;


                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ لیست مصرف جستجو شده بر اساس معین و تفصیل / با جزئیات", "", "", "Riz_Masraf_Ba_Moein_Tafsil");
                    frm.ShowDialog();

                }
                else if (indexx == 4)
                {
                    //Query_Text_Report
                    string s = "";
                    // Same stripping as in case 3; only the report layout differs, here grouped by
                    // item.
                    if (Where_Querey == "" || Where_Querey == "top(400)@")
                        s = "@";
                    else
                        s = Where_Querey;

                    int index = (s.IndexOf('@') + 1);
                    if (index < (s.Length - 1))
                        s = s.Substring(index, s.Length - 1);
                    else
                        s = "";

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, s, "frmMasraf");
                    if (dtSearch.Rows.Count <= 0)
                        return;

                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ لیست مصرف جستجو شده بر اساس کالا / با جزئیات", "", "", "Riz_Masraf_Ba_Kala");
                    frm.ShowDialog();



                }
                else if (indexx == 5)
                {
                    //Query_Text_Report
                    string s = "";
                    // Same stripping again, for the layout grouped by moen, tafsil and item
                    // together.
                    if (Where_Querey == "" || Where_Querey == "top(400)@")
                        s = "@";
                    else
                        s = Where_Querey;

                    int index = (s.IndexOf('@') + 1);
                    if (index < (s.Length - 1))
                        s = s.Substring(index, s.Length - 1);
                    else
                        s = "";

                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, s, "frmMasraf");
                    if (dtSearch.Rows.Count <= 0)
                        return;
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ لیست مصرف جستجو شده بر اساس معین / تفصیل / کالا (با جزئیات", "", "", "Riz_Masraf_Ba_Moein_Tafsil_Kala");
                    frm.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each print menu item calls Printt with its position: 1 A4, 2 A5, 3 by moen/tafsil, 4 by
        /// item, 5 by all three.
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

        /// <summary>
        /// Reloads the default top-500 listing and the fiscal-year total and resets the search
        /// count. The filter controls keep their values even though the grid no longer applies
        /// them.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            dg.DataSource = dtMasraf;

            dtSearch = masraf_class.select("select count(ID_tbl_Masraf) as Count from tbl_Masraf where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            LCount_Havale.Text = dtSearch.Rows[0]["Count"].ToString();

            lblTotal_Search.Text = "0";
        }

        /// <summary>
        /// Hover tooltips show what each icon-only button does and its shortcut key.
        /// </summary>
        private void btnExport_Excel_Riz_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل ریز برگه مصرف", btnExport_Excel_Riz);
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست برگه مصرف Ctrl+E", btnExport_Excel);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. Shortcuts act
        /// only while the matching button is enabled, so rights and row-count rules apply.
        /// Keys.Control must be the only modifier, so Ctrl+Shift+N does nothing.
        /// </summary>
        private void frmList_Masraf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_PKharid.Enabled == true) //برگه مصرف جدید
                btnNew_PKharid_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true) //برگه مصرف ویرایش
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true) //خروجی اکسل
                btnExport_Excel_Click(null, null);
        }

        private void frmList_Masraf_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting the flag again stops any late filter event from querying after close, before
            // the tables it uses are disposed.
            This_Page_Load_First = true;
            dtMasraf.Dispose();
            dtSearch.Dispose();
        }

       
    }
}
