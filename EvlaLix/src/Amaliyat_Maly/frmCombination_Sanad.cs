/*
 * Lets the user list and then merge rows that share a source, chosen in cmbType, and match
 * optional date, number and user filters. The source is any non-empty Created_By_Tb_N_S2, or
 * tbl_F_Kh, or tbl_FF. btnShow_Click and btnSave_Click build the same filter string and send it to
 * a stored-procedure action through GlobalVars.Exec_Proc_Func_Sql_class.Factors, so the grid shows
 * the rows a save would use. Saving picks an unused Number_S1 and an unused ID_tbl_S1, writes one
 * tbl_S1 record and one tbl_S2 record per result row through the shared s1_class and s2_class
 * objects, and then commits DataLayer.DataAccessLayer.objTrans. Any exception rolls that
 * transaction back. On load, both buttons are disabled when the permission row is missing or when
 * certain Type_ES1 records already exist for GlobalVars.Global_ID_tbl_SalMaly.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmCombination_Sanad : Form
    {
        /// <summary>
        /// Serves two roles: it runs the ad hoc select queries in Load_Cmb_User and btnSave_Click,
        /// and it carries the property values for the single tbl_S1 insert. Each save overwrites
        /// every property it sets before calling Insert_Taransaction.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// Reused for every tbl_S2 insert in the save loop. Each iteration sets the same properties
        /// again, so no value from an earlier row survives into the next insert.
        /// </summary>
        tbl_S2_Class s2_class = new tbl_S2_Class();

        /// <summary>
        /// Gives the Shamsi date string used both for the default filter date and for the Date_S1
        /// and Date_C_S1 values written on save.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();

        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Backs cmbUser, so the table must stay alive while the combo is bound to it. It is
        /// disposed in FormClosed.
        /// </summary>
        DataTable dtUsers = new DataTable();

        /// <summary>
        /// Shared scratch table. Load uses it for the lock checks, btnShow_Click binds it to DGS1,
        /// and btnSave_Click reuses it for the number and sequence lookups. Reassigning the field
        /// does not change the table the grid is already bound to.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the rows returned by the save query. Every tbl_S2 insert is copied from these
        /// rows, and the J_S1 total is read from its first row.
        /// </summary>
        DataTable dt = new DataTable();

        public frmCombination_Sanad()
        {
            InitializeComponent();
        }

        private void frmCombination_Sanad_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be set before any binding, so that only the designer-defined columns (such
                // as J_S1 and ID_tbl_S1, which later handlers look up by name) appear in DGS1.
                DGS1.AutoGenerateColumns = false;

                Load_Cmb_User();

                // Setting the index raises cmbType_SelectedIndexChanged, so the number labels are
                // set for the first source type before the form shows.
                cmbType.SelectedIndex = 0;

                txtDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // A null row means the current user lacks the "itmBastan_SalMaly" permission. Both
                // actions are then disabled, and the checks below can only disable further, never
                // re-enable.
                DataRow userr_permission = GlobalVars.userr_class.GetUserPermission("itmBastan_SalMaly");
                if (userr_permission == null)
                {
                    btnSave.Enabled = false;
                    btnShow.Enabled = false;
                }

                // Looks for an existing record whose Type_ES1 is 'Ekhtetamye' in the current
                // Global_ID_tbl_SalMaly. Any row found locks the form and shows a message.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                           0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')",
                           "frmCombination_Sanad");
                if (dtSearch.Rows.Count > 0)
                {
                    btnSave.Enabled = false;
                    btnShow.Enabled = false;

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

                // Runs independently of the check above. If both kinds of record exist, the user
                // sees two messages in a row, and the buttons stay disabled.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                           0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                           "frmCombination_Sanad");
                if (dtSearch.Rows.Count > 0)
                {
                    btnSave.Enabled = false;
                    btnShow.Enabled = false;

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Load_Cmb_User()
        {
            try
            {
                // Loads every user. Setting SelectedIndex to 0 below throws when the table is
                // empty, and the catch then only reports the message.
                dtUsers = s1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");

                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Only changes the caption wording: index 0 labels the range as document numbers, and
        /// indexes 1 and 2 label it as invoice numbers. The field the range applies to is chosen
        /// later, in the query builders.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
            {
                chkNumber.Text = "از شماره سند :";
                lblNumber2.Text = "تا سند :";
            }
            else if (cmbType.SelectedIndex == 1)
            {
                chkNumber.Text = "از شماره فاکتور :";
                lblNumber2.Text = "تا فاکتور :";
            }
            else if (cmbType.SelectedIndex == 2)
            {
                chkNumber.Text = "از شماره فاکتور :";
                lblNumber2.Text = "تا فاکتور :";
            }
        }

        /// <summary>
        /// Enables the two date boxes only while their filter is active. The query builders read
        /// the text only when chkDate is checked.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else if (chkDate.Checked == false)
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as the date filter. long.Parse runs on these boxes only when chkNumber is
        /// checked, so disabled boxes with non-numeric text do no harm.
        /// </summary>
        private void chkNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNumber.Checked)
            {
                txtNumber1.Enabled = true;
                txtNumber2.Enabled = true;
            }
            else if (chkNumber.Checked == false)
            {
                txtNumber1.Enabled = false;
                txtNumber2.Enabled = false;
            }
        }

        /// <summary>
        /// cmbUser.SelectedValue is read only when chkUser is checked, so a disabled combo never
        /// feeds the filter.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
            {
                cmbUser.Enabled = true;
            }
            else if (chkUser.Checked == false)
            {
                cmbUser.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the filter string and binds the result to DGS1. The string starts with a
        /// "where(...)" clause that picks the source by Created_By_Tb_N_S2. The optional date and
        /// user conditions follow, then the number range, then the fixed year and Comb conditions.
        /// For example, type 1 with only user 5 selected gives
        /// "where(Created_By_Tb_N_S2=N'tbl_F_Kh')AND(tbl_S1.ID_tbl_Users=5)AND(tbl_S1.ID_tbl_SalMaly=...)...".
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                string str_sql = "";

                // Disposes the table from the previous search before the field is pointed at a new
                // result.
                dtSearch.Dispose();

                if (cmbType.SelectedIndex == 0)
                    str_sql = "where (Created_By_Tb_N_S2!='')";
                else if (cmbType.SelectedIndex == 1)
                    str_sql = "where(Created_By_Tb_N_S2=N'tbl_F_Kh')";
                else if (cmbType.SelectedIndex == 2)
                    str_sql = "where(Created_By_Tb_N_S2=N'tbl_FF')";
                
                // At least one of the three filters must be checked. Otherwise nothing is queried
                // and the grid keeps its previous binding.
                if (chkNumber.Checked == false && chkDate.Checked == false && chkUser.Checked == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع فیلتر جستجو جهت ترکیب سند را مشخص نمایید", "هشدار",
                         "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Date_S1 is compared as text with BETWEEN, so the two boxes must use the same
                // fixed-width date format for the range to order correctly.
                if (chkDate.Checked)
                    str_sql += "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')";

                // Parsing through int turns a non-numeric SelectedValue into a FormatException,
                // which the catch reports instead of running the query.
                if (chkUser.Checked)
                    str_sql += "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";

                // Each source type filters its number range on a different column: Number_S1 for
                // type 0, N_F_Kh of tbl_F_Kh for type 1, and N_F of tbl_FF for type 2. Each also
                // calls a matching Factors action.
                if (cmbType.SelectedIndex == 0)
                {
                    if (chkNumber.Checked)
                        str_sql += "AND(tbl_S1.Number_S1 between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";

                    // Both tables are restricted to the current Global_ID_tbl_SalMaly, so records
                    // from other years never appear, even when they fall in the date or number
                    // range.
                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    // Only rows still marked 'False' in Comb_S1, Comb_S2 and Trans_Frm_Old_V_Ch
                    // are listed. Rows written by btnSave_Click are marked true, so they drop out
                    // of later searches.
                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                               "Combination_Sanad", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                               "frmCombination_Sanad");
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    if (chkNumber.Checked)
                        str_sql += "AND(tbl_F_Kh.N_F_Kh between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";

                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                               "Combination_F_Kh", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                               "frmCombination_Sanad");
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    if (chkNumber.Checked)
                        str_sql += "AND(tbl_FF.N_F between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";

                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                               "Combination_FF", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                               "frmCombination_Sanad");
                }

                // The grid is bound to whichever table the last branch returned. If the index
                // matched no branch, it is bound to the table disposed above.
                DGS1.DataSource = dtSearch;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Repeats btnShow_Click's filter into dt and also builds a readable description in
        /// strDesc. It then allocates numbers, inserts one tbl_S1 record and one tbl_S2 per row of
        /// dt, and commits. The conditions are appended in the same order as in btnShow_Click, so
        /// the saved rows match what the grid lists for the same inputs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region Filters

                string str_sql = "";
                string strDesc = "";

                // Disposes the result of any earlier save before dt is reassigned.
                dt.Dispose();

                // strDesc begins with a label for the source type, and each active filter appends
                // a "/"-separated part. With the date and user filters both active, the text reads
                // label/date part/user part, in that order.
                if (cmbType.SelectedIndex == 0)
                {
                    str_sql = "where (Created_By_Tb_N_S2!='')";
                    strDesc = "ترکیب اسناد";
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    str_sql = "where(Created_By_Tb_N_S2=N'tbl_F_Kh')";
                    strDesc = "ترکیب اسناد فاکتورهای خرید";
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    str_sql = "where(Created_By_Tb_N_S2=N'tbl_FF')";
                    strDesc = "ترکیب اسناد فاکتورهای فروش";
                }

                // Stops before any query or insert when no filter is checked, so a save never
                // covers every uncombined row of a source.
                if (chkNumber.Checked == false && chkDate.Checked == false && chkUser.Checked == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع فیلتر جستجو جهت ترکیب سند را مشخص نمایید", "هشدار",
                         "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (chkDate.Checked)
                {
                    str_sql += "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')";
                    strDesc += "/از تاریخ:" + txtDate1.Text + " تا تاریخ:" + txtDate2.Text;
                }

                if (chkUser.Checked)
                {
                    str_sql += "AND(tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    strDesc += "/کاربر سیستم:" + cmbUser.Text;
                }

                if (cmbType.SelectedIndex == 0)
                {
                    if (chkNumber.Checked)
                    {
                        str_sql += "AND(tbl_S1.Number_S1 between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";
                        strDesc += "/از سند:" + txtNumber1.Text + " تا سند: " + txtNumber2.Text;
                    }

                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dt = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                         "Combination_Sanad", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                         "frmCombination_Sanad");
                }
                else if (cmbType.SelectedIndex == 1)
                {
                    if (chkNumber.Checked)
                    {
                        str_sql += "AND(tbl_F_Kh.N_F_Kh between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";
                        strDesc += "/از فاکتور:" + txtNumber1.Text + " تا فاکتور: " + txtNumber2.Text;
                    }

                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dt = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                         "Combination_F_Kh", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                         "frmCombination_Sanad");
                }
                else if (cmbType.SelectedIndex == 2)
                {
                    if (chkNumber.Checked)
                    {
                        str_sql += "AND(tbl_FF.N_F between " + long.Parse(txtNumber1.Text).ToString() + " and " + long.Parse(txtNumber2.Text).ToString() + ")";
                        strDesc += "/از فاکتور:" + txtNumber1.Text + " تا فاکتور: " + txtNumber2.Text;
                    }

                    str_sql += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    str_sql += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";

                    str_sql += "AND(tbl_S1.Comb_S1=N'False')";
                    str_sql += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    dt = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                         "Combination_FF", 0, GlobalVars.Global_ID_tbl_SalMaly, str_sql,
                         "frmCombination_Sanad");
                }

                // An empty result ends the method before any number is taken or any row is
                // written, so no sequence value is used up.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ نوع سندی ترکیب نگردید", "هشدار",
                         "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                #endregion

                #region Generate ID_tbl_S1

                // Both keys come from this region. ID_Sanad is the next Number_S1 after the
                // current maximum, and ID_tbl_S1 comes from a per-year database sequence.
                string strSequence = "";

                // ایجاد شماره سند حسابداری برای ثبت
                long ID_Sanad = 0;
                long ID_tbl_S1 = 0;

                int check = 1;
                // MAX(Number_S1) for the year gives the next number. For example, a maximum of 57
                // gives 58. When the year has no rows, MAX returns NULL, which reads as an empty
                // string, so numbering starts at 2. The loop continues only while the chosen
                // number already exists for the year.
                while (check == 1)
                {
                    dtSearch = s1_class.select
                              ("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where " +
                                "ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    // The empty-string test catches the NULL from MAX over no rows. Without it,
                    // long.Parse would throw on the first record of a year.
                    if (dtSearch.Rows.Count <= 0)
                        ID_Sanad = 2;
                    else if(dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                        ID_Sanad = 2;
                    else
                        ID_Sanad = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;

                    // چک کردن وصود شماره ایجاد شده درحسابداری
                    dtSearch = s1_class.select(
                        "select Number_S1 from tbl_S1 where Number_S1=" + ID_Sanad.ToString() + " " +
                        "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // check stays 1 only when a row with that Number_S1 is found. Otherwise the
                    // loop exits with ID_Sanad free.
                    if (dtSearch.Rows.Count > 0)
                        check = 1;
                    else
                        check = 0;
                }

                // دریافت عطف سند
                check = 1;
                // Draws values from the sequence until one is not already used as an ID_tbl_S1 in
                // this year. Each draw consumes a sequence value, even when it is rejected.
                while (check == 1)
                {
                    // The sequence name ends in the year id. For example, year 3 uses
                    // "Seq_ID_tbl_S1_3", so that sequence must exist for every year this form can
                    // run in.
                    strSequence = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + strSequence + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        // بررسی وجود عطف سند در پایگاه داده
                        dtSearch = s1_class.select(
                            "select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1.ToString() + " " +
                            "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // A clash resets ID_tbl_S1 to 0 and asks the sequence again. A free value
                        // leaves the loop with ID_tbl_S1 set.
                        if (dtSearch.Rows.Count > 0)
                        {
                            check = 1;
                            ID_tbl_S1 = 0;
                        }
                        else
                            check = 0;
                    }
                    else
                    {
                        // No row from NEXT VALUE FOR ends the save with a message, before anything
                        // is inserted.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                #endregion

                #region Save tbl_S1

                // ID_Sanad and ID_tbl_S1 are the two values found above. ID_tbl_S1 also ties every
                // tbl_S2 row below to this record.
                s1_class._Number_S1 = ID_Sanad; // شماره سند عمومی
                s1_class._ID_tbl_S1 = ID_tbl_S1; // عطف سند

                s1_class._Date_S1 = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");

                s1_class._Desc_S1 = strDesc;

                // The combined record is written with Type_ES1 'Omomy' and Vazyat_S1 "موقت",
                // whatever the source type of the rows it merges.
                s1_class._Type_ES1 = "Omomy";
                s1_class._Type_S1 = "عمومی";

                s1_class._Vazyat_S1 = "موقت";

                // The total comes from row 0's J_Bedehkar_S2 only. Every other row's value in that
                // column is ignored.
                s1_class._J_S1 = Convert.ToDouble(dt.Rows[0]["J_Bedehkar_S2"].ToString());

                s1_class._Date_C_S1 = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");

                // Comb_S1 true keeps this new record out of later searches, which all require
                // Comb_S1='False'.
                s1_class._Comb_S1 = true;

                s1_class._ID_tbl_Users =
                    int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The user id is read from the first row of GlobalVars.dtPermissionUser. A false
                // return throws, which sends control to the catch where objTrans is rolled back.
                if (!s1_class.Insert_Taransaction())
                    throw new Exception();

                #endregion

                #region Save tbl_S2

                // Copies each result row into a new tbl_S2 record. The account names, codes,
                // description and debit and credit amounts come from the row, while the link
                // fields point at the new tbl_S1 record.
                for(int i=0;i<dt.Rows.Count;i++)
                {
                    s2_class._Name_Hst_S2 = dt.Rows[i]["Name_Hst_S2"].ToString();
                    s2_class._Code_Hst_S2 = dt.Rows[i]["Code_Hst_S2"].ToString();
                    s2_class._Name_HsMt_S2 = dt.Rows[i]["Name_HsMt_S2"].ToString();
                    s2_class._Code_HsMt_S2 = dt.Rows[i]["Code_HsMt_S2"].ToString();
                    // Keeps only the leading characters: 4 for Code_HsKt_S2 and 2 for
                    // Code_HsGt_S2. For example, "110203" becomes "1102" and "11". A code shorter
                    // than that throws ArgumentOutOfRangeException, which rolls back everything
                    // inserted so far.
                    s2_class._Code_HsKt_S2 = dt.Rows[i]["Code_HsKt_S2"].ToString().Substring(0,4);
                    s2_class._Code_HsGt_S2 = dt.Rows[i]["Code_HsGt_S2"].ToString().Substring(0, 2);

                    s2_class._Name_tbl_Self_Hesab_S2 = dt.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                    // long.Parse fails on an empty ID_tbl_Self_Hesab_S2, and that failure also
                    // lands in the catch and rollback.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());

                    s2_class._Desc_S2 = dt.Rows[i]["Desc_S2"].ToString();
                    s2_class._Bedehkar_S2 = Convert.ToDouble(dt.Rows[i]["Bedehkar_S2"].ToString());
                    s2_class._Bestankar_S2 = Convert.ToDouble(dt.Rows[i]["Bestankar_S2"].ToString());

                    // Every copied row gets the new ID_tbl_S1 as both its parent key and its
                    // Created_By_Tb_I_S2, with Created_By_Tb_N_S2 set to "tbl_S1".
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم سند";

                    s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;

                    // Marked true so that the copies never match the Comb_S2='False' condition of
                    // a later search or save.
                    s2_class._Comb_S2 = true;

                    // The loop stops at the first failed insert, and the exception then routes to
                    // the rollback in the catch.
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }

                // The commit runs only after the tbl_S1 insert and every tbl_S2 insert returned
                // true. The transaction is then disposed and cleared, so the catch sees null and
                // does not try a second rollback.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                #endregion

                FarsiMessageBox.MsgBox.ShowMessage(0, ".ترکیب اسناد با موفقیت انجام شد", "ثبت",
                         "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // A null check is needed because an exception can occur before any insert, for
                // example during filtering or number allocation, when no transaction has been set.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes con1 on every exit path that reaches the try, including the early
                // returns.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the selected record in frmSanad as a modal dialog, then reruns the search so that
        /// the grid reflects any change made there.
        /// </summary>
        private void DGS1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header double-click gives RowIndex −1, and an empty grid has no current row to
                // read.
                if (DGS1.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // The id is read from the ID_tbl_S1 column of the current row. This relies on the
                // designer defining a column with that name, since AutoGenerateColumns is off.
                frmSanad frm = new frmSanad(long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString()), "", "");
                frm.ShowDialog();

                // The refresh goes through the full btnShow_Click logic. If every filter box has
                // since been unchecked, its warning appears instead.
                btnShow_Click(null, null);

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a running row number into column 0 and shows J_S1 with thousands separators. For
        /// example, row index 0 shows 1, and 1234567 becomes "1,234,567".
        /// </summary>
        private void DGS1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The number is rewritten on every formatting pass, so it always follows the
                // current display order.
                DGS1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                #region 3 Comma DataGridView

                // The column index is looked up by the name "J_S1" so that only that column gets
                // the separator format, and the new-row placeholder is left alone.
                if (e.ColumnIndex == DGS1["J_S1", e.RowIndex].ColumnIndex && e.RowIndex != DGS1.NewRowIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                    {
                        Double value = Double.Parse(e.Value.ToString());
                        // The "#,##0" format rounds to a whole number. For example, 1500.6 shows
                        // as "1,501".
                        e.Value = value.ToString("#,##0");
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Ctrl+S saves only while btnSave is enabled, so the load-time locks also block the
        /// shortcut. ModifierKeys must equal Control exactly, so Ctrl+Shift+S does nothing. Escape
        /// closes the form.
        /// </summary>
        private void frmCombination_Sanad_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Frees the user list and the last search or lookup table once the form is closed.
        /// </summary>
        private void frmCombination_Sanad_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtUsers.Dispose();
            dtSearch.Dispose();
        }
    }
}
