/*
 * Lists instalment rows returned by a stored procedure in the dgGest grid, lets the user filter
 * them, and shows paid and unpaid counts and amounts for the current fiscal year and for all
 * years. Load seeds the date boxes, fills the user combo and then runs the refresh path, which
 * fetches the default list and the two sum queries. Searching builds a condition string in
 * Where_Querey and, alongside it, a Persian caption in Report_Query_Persian_Conditions that
 * printing reuses. First_Load_CmbUser blocks every list query until the user combo has loaded.
 * Edit, double-click and message actions read the grid's current row and first re-query tbl_G1 to
 * confirm that row still exists.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest_List1 : Form
    {
        /// <summary>
        /// Used here only for its select method, both for the existence check and for loading the
        /// user list.
        /// </summary>
        private ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class gest1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class gest2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        private ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        private ClassLayer.Factor.tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new ClassLayer.Factor.tbl_BB_Class();
        private ClassLayer.Factor.tbl_FF_Class factor_Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        private ClassLayer.Factor.tbl_FBB_Class factor_Bargasht_AZ_Forosh_class = new ClassLayer.Factor.tbl_FBB_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts the current date to the Shamsi calendar when Load seeds the end-date boxes.
        /// </summary>
        private ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Scratch table that is replaced by each existence check, document check and sum query; it
        /// never keeps data between calls.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the rows shown in the grid. The print button also hands it to the report, so it
        /// must always match what the grid shows.
        /// </summary>
        private DataTable dtGest = new DataTable();
        private DataTable dtUsers = new DataTable();
        private string Report_Query_Persian_Conditions = "";
        private string Where_Querey = "";
        /// <summary>
        /// True until Load_Cmb_User succeeds, and set back to true on close. While it is true,
        /// CheckButton_Enabled and the search return without querying.
        /// </summary>
        private bool First_Load_CmbUser = true;

        public frmGest_List1()
        {
            InitializeComponent();
        }

        private static void Show_Error(string message, string title = "خطا")
        {
            FarsiMessageBox.MsgBox.ShowMessage(0, message, title, "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        private static void Show_Info(string message, string title)
        {
            FarsiMessageBox.MsgBox.ShowMessage(0, message, title, "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside its N'...' literal; for example O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with grouping allowed and the invariant culture, then prints the number without
        /// grouping, so "1,500.5" becomes "1500.5". Non-numeric text throws a FormatException,
        /// which the search handler catches.
        /// </summary>
        private static string Sql_Number(string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the named column of the grid's current row. Callers check that the grid has rows
        /// before calling; a null cell value throws, and the callers' catch blocks handle that.
        /// </summary>
        private string Current_Cell_Value(string columnName)
        {
            return dgGest[columnName, dgGest.CurrentRow.Index].Value.ToString();
        }

        /// <summary>
        /// A null permission row means the user lacks that right. This method only disables buttons
        /// and never enables them, so it must run after Set_List_Buttons, or that call would turn
        /// the buttons back on.
        /// </summary>
        private void Apply_User_Permissions()
        {
            DataRow permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit");
            if (permission == null)
            {
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
            }
            permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTagsit_List_Print");
            if (permission == null)
            {
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }
        }

        private void Set_List_Buttons(bool enabled)
        {
            btnEdit.Enabled = enabled;
            btnExport_Excel.Enabled = enabled;
            btnPrint_List.Enabled = enabled;
        }

        /// <summary>
        /// Re-reads the row by ID_tbl_G1. If another form deleted it, zero rows come back, so the
        /// error is shown and false is returned; the caller then stops.
        /// </summary>
        private bool Selected_Gest_Exists()
        {
            dtSearch = gest1_class.select("select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + Current_Cell_Value("ID_tbl_G1"));
            if (dtSearch.Rows.Count > 0)
                return true;
            Show_Error(".قسط انتخاب شده توسط فرم دیگری حذف شده است");
            return false;
        }

        /// <summary>
        /// Passes the instalment id, the name and id of the record that created it, and this form's
        /// name to frmGest.
        /// </summary>
        private frmGest Create_Gest_Form()
        {
            return new frmGest(long.Parse(Current_Cell_Value("ID_tbl_G1")), Current_Cell_Value("Created_By_Tb_N_G1"), long.Parse(Current_Cell_Value("Created_By_Tb_I_G1")), "frmGest_List1");
        }

        /// <summary>
        /// Builds the message object for the current row with no data table: receiver kind, party
        /// id and name, instalment id, the table name tbl_G1, the subject and an empty final
        /// argument.
        /// </summary>
        private ClassLayer.SmsEmail_Class Create_SmsEmail(string receiver, string subject)
        {
            return new ClassLayer.SmsEmail_Class((DataTable)null, receiver, long.Parse(Current_Cell_Value("ID_tbl_TarafHesab")), Current_Cell_Value("Name_TarafHesab"), long.Parse(Current_Cell_Value("ID_tbl_G1")), "tbl_G1", subject, "");
        }

        private void frmGest_List1_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off before any binding so that only the designer's columns appear and
                // their DataPropertyName values do the mapping.
                dgGest.AutoGenerateColumns = false;
                // Selecting index 0 raises cmbSearch_SelectedIndexChanged, which clears both
                // search boxes and hides the second one.
                cmbSearch.SelectedIndex = 0;
                TDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // Takes the year from the fiscal-year end date and characters 5 to 9 of today's
                // converted date. With an end date of 1402/12/29 and a converted date starting
                // 1403/07/15, the box gets 1402/07/15.
                TDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
                TDate3.Text = TDate1.Text;
                TDate4.Text = TDate2.Text;
                // Must run before the refresh call, because while First_Load_CmbUser is still true
                // the refresh loads no list.
                Load_Cmb_User();
                btnRefresh_Click(null, null);
                Apply_User_Permissions();

                // If a document of this closing type exists for the fiscal year, new entry is
                // disabled and the second check is skipped.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmGest_List1");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew.Enabled = false;
                    return;
                }
                // A second document type disables new entry in the same way.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmGest_List1");
                if (dtSearch.Rows.Count > 0)
                    btnNew.Enabled = false;
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        /// <summary>
        /// Despite its name, this loads the default list into dtGest, sets the list buttons from
        /// its row count and reapplies permissions. It does not bind the grid; each caller does
        /// that afterwards.
        /// </summary>
        private void CheckButton_Enabled()
        {
            try
            {
                if (First_Load_CmbUser)
                    return;
                Where_Querey = "top(1000)@";
                Report_Query_Persian_Conditions = "";
                dtGest = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G11", "ListDetails", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmGest_List1");
                Set_List_Buttons(dtGest.Rows.Count > 0);
                Apply_User_Permissions();
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        private void Load_Cmb_User()
        {
            try
            {
                // If tbl_Users is empty, setting SelectedIndex to 0 throws. The catch then shows
                // the error and leaves First_Load_CmbUser true, so list queries stay blocked.
                dtUsers = gest1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
                First_Load_CmbUser = false;
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search_Factor_Kharid();
        }

        /// <summary>
        /// The first condition sets both strings. Later ones are appended directly, since every
        /// condition begins with AND, and the caption joins them with "  -  ". For example, a user
        /// filter followed by a start-date filter gives "AND(tbl_G1.ID_tbl_Users=3)AND(Date_S_G1
        /// BETWEEN ...)".
        /// </summary>
        private void Add_Condition(string condition, string persianCondition)
        {
            if (Where_Querey == "")
            {
                Where_Querey = condition;
                Report_Query_Persian_Conditions = persianCondition;
            }
            else
            {
                Where_Querey += condition;
                Report_Query_Persian_Conditions += "  -  " + persianCondition;
            }
        }

        /// <summary>
        /// Rebuilds both strings from scratch on every call, so filters from an earlier search
        /// never carry over.
        /// </summary>
        private void Search_Factor_Kharid()
        {
            try
            {
                if (First_Load_CmbUser)
                    return;
                Report_Query_Persian_Conditions = "";
                Where_Querey = "";

                string searchText = txt1.Text.Trim();
                // Blank text skips the text criterion entirely, whichever option cmbSearch shows.
                if (searchText != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            Where_Querey = "AND(N_G LIKE '%" + Sql_Text(searchText) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + searchText;
                            break;
                        case 1:
                            Where_Querey = "AND(Name_TarafHesab LIKE N'%" + Sql_Text(searchText) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + searchText;
                            break;
                        case 2:
                            Where_Querey = "AND(Dsc_G1 LIKE N'%" + Sql_Text(searchText) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + searchText;
                            break;
                        case 3:
                            Where_Querey = "AND(Type_G1 LIKE N'%" + Sql_Text(searchText) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + searchText;
                            break;
                        // Amount range on J_G1. An empty upper bound is written back into txt2 as
                        // 0, so entering 500 alone produces BETWEEN 500 AND 0.
                        case 4:
                            if (txt2.Text.Trim() == "")
                                txt2.Text = "0";
                            Where_Querey = "AND(J_G1 BETWEEN " + Sql_Number(searchText) + " AND " + Sql_Number(txt2.Text.Trim()) + ")";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + searchText + " تا " + txt2.Text.Trim();
                            break;
                    }
                }

                // The selected value is parsed as an int before it is placed into the condition.
                if (chkUser.Checked)
                    Add_Condition("AND(tbl_G1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")", "کاربر ایجاد کننده : " + cmbUser.Text);

                if (chkDate.Checked)
                    Add_Condition("AND(Date_S_G1 BETWEEN N'" + Sql_Text(TDate1.Text.Trim()) + "' AND N'" + Sql_Text(TDate2.Text.Trim()) + "')", "تاریخ شروه قسط از : " + TDate1.Text + "تا : " + TDate2.Text);

                if (chkDate1.Checked)
                    Add_Condition("AND(Date_S_G2 BETWEEN N'" + Sql_Text(TDate3.Text.Trim()) + "' AND N'" + Sql_Text(TDate4.Text.Trim()) + "')", "تاریخ سررسید قسط از : " + TDate3.Text + "تا : " + TDate4.Text);

                // These two append without Add_Condition. When one of them is the only filter, the
                // caption therefore begins with the separator. At most one of them can be checked
                // at a time.
                if (chkPardakhdt_Daryaft.Checked)
                {
                    Where_Querey += "AND(ID_tbl_D_P_A!=0)";
                    Report_Query_Persian_Conditions += "  -   اقساط دریافت / پرداخت شده ";
                }
                if (chkNot_Pardakhdt_Daryaft.Checked)
                {
                    Where_Querey += "AND(ID_tbl_D_P_A=0)";
                    Report_Query_Persian_Conditions += "  -   اقساط دریافت / پرداخت نشده ";
                }

                // With no condition at all, the default list is used instead of an unfiltered
                // search.
                if (Where_Querey == "")
                {
                    CheckButton_Enabled();
                }
                else
                {
                    // Wraps the conditions into the procedure's format, for example "@AND(N_G LIKE
                    // '%12%')@order by ID_tbl_G2 desc".
                    Where_Querey = "@" + Where_Querey + "@order by ID_tbl_G2 desc";
                    dtGest = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G11", "ListDetails", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmGest_List1");
                }
                dgGest.DataSource = dtGest;
                // Buttons follow the result: an empty result disables edit, export and print, and
                // permissions are then reapplied on top.
                Set_List_Buttons(dtGest.Rows.Count > 0);
                Apply_User_Permissions();
            }
            catch (Exception ex)
            {
                // On any failure, such as a non-numeric amount, the caption is cleared and the
                // default list is reloaded and rebound, so the grid and a later printout agree
                // again.
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled();
                dgGest.DataSource = dtGest;
                Show_Error(ex.Message);
            }
        }

        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cmbSearch.SelectedIndex;
                // Indexes 0 to 3 take a single text value. Index 4, the amount search, also shows
                // the upper-bound box and its label. Both boxes are cleared whenever the option
                // changes.
                if (index >= 0 && index <= 3)
                {
                    txt1.Text = "";
                    txt2.Text = "";
                    txt1.Visible = true;
                    txt2.Visible = false;
                    lbl2_Search.Visible = false;
                }
                else if (index == 4)
                {
                    txt1.Text = "";
                    txt2.Text = "";
                    txt1.Visible = true;
                    txt2.Visible = true;
                    lbl2_Search.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        /// <summary>
        /// The start-date boxes are editable only while their checkbox is ticked; the search reads
        /// them only when it is ticked.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            TDate1.Enabled = chkDate.Checked;
            TDate2.Enabled = chkDate.Checked;
        }

        private void chkDate1_CheckedChanged(object sender, EventArgs e)
        {
            TDate3.Enabled = chkDate1.Checked;
            TDate4.Enabled = chkDate1.Checked;
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            cmbUser.Enabled = chkUser.Checked;
        }

        /// <summary>
        /// Checking one paid-state box unchecks the other. The resulting event on the other box
        /// does nothing, because it is then unchecked, so the two handlers do not loop.
        /// </summary>
        private void chkPardakhdt_Daryaft_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPardakhdt_Daryaft.Checked)
                chkNot_Pardakhdt_Daryaft.Checked = false;
        }

        private void chkNot_Pardakhdt_Daryaft_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNot_Pardakhdt_Daryaft.Checked)
                chkPardakhdt_Daryaft.Checked = false;
        }

        private void dgGest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (dgGest.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                // Double-clicking is not covered by the disabled edit button, so the edit
                // permission is checked here before the existence and fiscal-year checks.
                DataRow permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit");
                if (permission == null)
                {
                    Show_Error(".کاربر مجوز دسترسی ویرایش تقسیط را ندارد", "!خطا");
                    return;
                }
                if (!Selected_Gest_Exists())
                    return;
                // An instalment can be edited only while the program is logged into that
                // instalment's fiscal year.
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != int.Parse(Current_Cell_Value("ID_tbl_SalMaly")))
                {
                    Show_Error(".برای ویرایش قسط به سال مالی مربوط به خود وارد شوید");
                    return;
                }
                frmGest gestForm = Create_Gest_Form();
                gestForm.Owner = (Form)Open_Forms.main_frm;
                gestForm.Show();
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        private void dgGest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes the row number into the first column each time a cell of that row is
                // formatted.
                dgGest.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dgGest.Columns["M_GT_G2"].Index || e.ColumnIndex == dgGest.Columns["M_B_G2"].Index)
                {
                    // Amounts are shown with grouping and no decimals; 1234567.8 is shown as
                    // 1,234,568. Empty values are left as they are.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Show returns at once, so the list reload below runs right after the form opens,
            // before anything is entered in it.
            frmGest gestForm = new frmGest(0L, "", 0L, "frmFactor_List");
            gestForm.Owner = (Form)Open_Forms.main_frm;
            gestForm.Show();
            CheckButton_Enabled();
            dgGest.DataSource = dtGest;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGest.Rows.Count <= 0)
                    return;
                if (!Selected_Gest_Exists())
                    return;
                // Editing is allowed only from the fiscal year the instalment belongs to. The
                // double-click path applies the same year check.
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != int.Parse(Current_Cell_Value("ID_tbl_SalMaly")))
                {
                    Show_Error(".برای ویرایش قسط به سال مالی مربوط به خود وارد شوید");
                    return;
                }
                frmGest gestForm = Create_Gest_Form();
                gestForm.Owner = (Form)Open_Forms.main_frm;
                gestForm.Show();
            }
            catch (Exception ex)
            {
                Show_Error(ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads and rebinds the default list before the totals are refreshed.
            CheckButton_Enabled();
            dgGest.DataSource = dtGest;

            // Each returned row is matched by its Typee value. If a type is missing, its boxes
            // keep their previous text, which starts as 0.
            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G11", "Sum_SalMali_Jari", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest_List1");
            foreach (DataRow row in dtSearch.Rows)
            {
                if (row["Typee"].ToString() == "NotPardakht_Jari")
                {
                    lblTedad_NotPardakht_Jari.Text = row["Tedad_NotPardakht_Jari"].ToString();
                    // N0 formats with group separators and no decimals.
                    lblMablagh_NotPardakht_Jari.Text = double.Parse(row["Mablagh_NotPardakht_Jari"].ToString()).ToString("N0");
                }
                if (row["Typee"].ToString() == "Pardakht_Jari")
                {
                    lblTedad_Pardakht_Jari.Text = row["Tedad_Pardakht_Jari"].ToString();
                    lblMablagh_Pardakht_Jari.Text = double.Parse(row["Mablagh_Pardakht_Jari"].ToString()).ToString("N0");
                }
            }

            // Same matching, applied to the all-years totals.
            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G11", "Sum_SalMali_All", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest_List1");
            foreach (DataRow row in dtSearch.Rows)
            {
                if (row["Typee"].ToString() == "NotPardakht_All")
                {
                    lblTedad_NotPardakht_All.Text = row["Tedad_NotPardakht_All"].ToString();
                    lblMablagh_NotPardakht_All.Text = double.Parse(row["Mablagh_NotPardakht_All"].ToString()).ToString("N0");
                }
                if (row["Typee"].ToString() == "Pardakht_All")
                {
                    lblTedad_Pardakht_All.Text = row["Tedad_Pardakht_All"].ToString();
                    lblMablagh_Pardakht_All.Text = double.Parse(row["Mablagh_Pardakht_All"].ToString()).ToString("N0");
                }
            }
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            // Printing uses the caption of the filter that produced the rows dtGest currently
            // holds.
            if (dtGest.Rows.Count > 0)
                new EvlaLix.Reports.frmReport_Factor(dtGest, "چاپ لیست تقسیط ها", "0", Report_Query_Persian_Conditions, "Gest_List").ShowDialog();
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست اقساط Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست اقساط Ctrl+P", btnPrint_List);
        }

        private void frmGest_List1_KeyDown(object sender, KeyEventArgs e)
        {
            // Requires exactly Control, so Ctrl+Shift+N does not match. KeyPreview lets the form
            // see keys before the focused control does.
            bool ctrl = Control.ModifierKeys == Keys.Control;
            // Shortcuts act only when their button is enabled, so they keep the permission and
            // empty-list rules; F5 and Escape always act.
            if (ctrl && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                btnEdit_Click(null, null);
            if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            if (ctrl && e.KeyCode == Keys.P && btnPrint_List.Enabled)
                btnPrint_List_Click(null, null);
            if (ctrl && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmGest_List1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the flag and releases the three tables when the form closes.
            First_Load_CmbUser = true;
            dtSearch.Dispose();
            dtGest.Dispose();
            dtUsers.Dispose();
        }

        private void Printt(int indexx)
        {
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        private void SmsCustomer1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGest.Rows.Count <= 0)
                    return;
                if (!Selected_Gest_Exists())
                    return;
                // The wait cursor is set before sending and cleared on both the success path and
                // the failure path.
                Application.UseWaitCursor = true;
                ClassLayer.SmsEmail_Class smsEmail = Create_SmsEmail("Customer", "اطلاع رسانی موعد قسط");
                // SendSms returns a status text, which is shown to the user as it is.
                Show_Info(smsEmail.SendSms(), "وضعیت پیامک");
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                Show_Error(ex.Message);
            }
        }

        private void SmsCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGest.Rows.Count <= 0)
                    return;
                if (!Selected_Gest_Exists())
                    return;
                Application.UseWaitCursor = true;
                // Same flow as the reminder message, but with a different subject line.
                ClassLayer.SmsEmail_Class smsEmail = Create_SmsEmail("Customer", "پرداخت قسظ");
                Show_Info(smsEmail.SendSms(), "وضعیت پیامک");
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                Show_Error(ex.Message);
            }
        }

        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGest.Rows.Count <= 0)
                    return;
                if (!Selected_Gest_Exists())
                    return;
                // Sends to the receiver kind Boss instead of Customer.
                ClassLayer.SmsEmail_Class smsEmail = Create_SmsEmail("Boss", "پرداخت قسظ");
                Show_Info(smsEmail.SendSms(), "وضعیت پیامک");
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                Show_Error(ex.Message);
            }
        }

        private void EmailCustomer_Click(object sender, EventArgs e)
        {
        }

        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGest.Rows.Count <= 0)
                    return;
                if (!Selected_Gest_Exists())
                    return;
                ClassLayer.SmsEmail_Class smsEmail = Create_SmsEmail("Boss", "پرداخت قسظ");
                // Uses SendEmail, and its returned status text is shown under the email heading.
                Show_Info(smsEmail.SendEmail(), "وضعیت ایمیل");
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                Show_Error(ex.Message);
            }
        }
    }
}
