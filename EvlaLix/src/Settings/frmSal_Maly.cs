/*
 * Adds or edits one row of tbl_SalMaly and pushes the result to the main window. Load reads all
 * years in ascending ID order, then either proposes dates that follow on from the last year or
 * loads the chosen row and locks dates that border a neighbour. btnSave_Click validates the title
 * and dates, then takes one of two paths. In add mode it inserts the row and creates three
 * sequences named with its ID; in edit mode it runs Checked_Cahnged_Date_Sale_Maly when the date
 * text changed, then updates. ID_tbl_SalMaly1 carries the mode between calls, and every query
 * overwrites dtSearch or dtSaleMaly.
 */
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Settings;


namespace EvlaLix.Settings
{
    /// <summary>
    /// Dialog for adding or editing one fiscal year. An ID of 0 opens it in add mode, and any other
    /// value edits that row. Saving also refreshes the main window's year list, current year and
    /// startup year.
    /// </summary>
    public class frmSal_Maly : Form
    {
        /// <summary>
        /// Zero means add mode. After a successful insert it holds the new row's ID, so pressing
        /// Save again on the same open dialog takes the edit path instead of inserting a second
        /// year.
        /// </summary>
        int ID_tbl_SalMaly1 = 0;
        /// <summary>
        /// Serves as both query runner and record: select returns a DataTable for the SQL text
        /// passed in, and the underscore properties are filled just before each insert, update and
        /// update_Set_To_Start_Software call.
        /// </summary>
        tbl_SalMaly_Class salMaly_class = new tbl_SalMaly_Class();
        tbl_TF_Kala_Class Tedad_Fi_Class = new tbl_TF_Kala_Class();
        /// <summary>
        /// Supplies today's Persian date when the first year is seeded, and the Check_Date and
        /// Check_Date_IS_Lower_Or_No tests that gate every save.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Shared by the save checks and the document scan to build DateTime values from yyyy/mm/dd
        /// parts, all at midnight, so comparisons between them work on whole days. Load uses its
        /// own local PersianCalendar for the same conversions.
        /// </summary>
        PersianCalendar Persia = new PersianCalendar();
        /// <summary>
        /// Holds the full year list on load. After a save it holds the single row looked up by
        /// title.
        /// </summary>
        DataTable dtSaleMaly = new DataTable();
        /// <summary>
        /// Scratch table that each query overwrites, so its contents are only valid right after the
        /// select that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// label28, label2 and label3 are the red asterisks beside the title, start and end fields,
        /// and label5 is a one-pixel line above the buttons; none of them is touched outside
        /// InitializeComponent.
        /// </summary>
        Label label28;
        /// <summary>
        /// With the default text mask format, Text includes the literal slashes, and the splits on
        /// this box's text depend on that. Load may disable the box so a start that borders the
        /// previous year cannot move.
        /// </summary>
        MaskedTextBox txtBeginDate_SalMaly;
        Label label48;
        Label label4;
        /// <summary>
        /// Capped at 30 characters by the designer. Its trimmed text is what gets stored, and after
        /// a save the same trimmed title is used to find the row again.
        /// </summary>
        TextBox txtTitle_SalMaly;
        Button btnCancel;
        /// <summary>
        /// Same mask and behaviour as the start box. Load disables it when the end of the edited
        /// year borders a later year.
        /// </summary>
        MaskedTextBox txtEndDate_SalMaly;
        Label label1;
        Label label2;
        Label label3;
        Label label5;
        Button btnSave;
        /// <summary>
        /// Empty on open. After a save it shows the success text for the path taken, and the catch
        /// in btnSave_Click replaces it with an error text.
        /// </summary>
        Label lblState;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose goes straight to
        /// base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pass 0 to add a year or an existing ID to edit it. The value is stored before
        /// InitializeComponent, and the Load handler runs later, when the form is first shown, so
        /// it already sees the mode.
        /// </summary>
        public frmSal_Maly(int ID_tbl_SalMaly2)
        {
            // Zero is the only value that selects add mode; any nonzero ID, negative included,
            // takes the edit path in both Load and Save.
            ID_tbl_SalMaly1 = ID_tbl_SalMaly2;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the fields by mode and locks whichever date must not move. Any failure, such as an
        /// unparsable stored date, is shown in a message box and the form stays open.
        /// </summary>
        private void frmSal_Maly_Load(object sender, EventArgs e)
        {
            // An exception anywhere in the handler skips the remaining steps, so fields filled
            // before the throw keep their values and fields filled after it stay empty.
            try
            {
                // Ascending ID order matters: the last row is treated as the newest year when
                // proposing the next start date, and the first and last rows decide which dates
                // are locked in edit mode.
                dtSaleMaly = salMaly_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly asc");


                //فرم سال مالی برای ثبت
                if (ID_tbl_SalMaly1 == 0)
                {
                    if (dtSaleMaly.Rows.Count > 0)
                    {
                        PersianCalendar per = new PersianCalendar();
                        // Stored dates are Persian-calendar text in yyyy/mm/dd form. A value that
                        // does not split into three numeric parts throws and lands in the catch
                        // below.
                        string[] FirstDate = dtSaleMaly.Rows[dtSaleMaly.Rows.Count - 1]["EndDate_SalMaly"].ToString().Split('/');
                        // Midnight of the last year's end date. For a stored 1402/12/29 this is
                        // the last day of 1402, a non-leap year, so AddDays(1) below lands on
                        // 1403/01/01.
                        DateTime dt = per.ToDateTime(Convert.ToInt32(FirstDate[0]), Convert.ToInt32(FirstDate[1]), Convert.ToInt32(FirstDate[2]), 0, 0, 0, 0);
                        // The new year starts the day after the newest year ends. PersianCalendar
                        // handles month and year rollover, so 1400/06/31 becomes 1400/07/01.
                        DateTime dt1 = dt.AddDays(1);
                        // The year needs no padding because a four-digit year fills the #### part
                        // of the mask on its own.
                        string act = per.GetYear(dt1).ToString();
                        // Month and day are zero-padded to two digits so the text fills the
                        // ####/##/## mask. This also keeps it comparable as a string with the
                        // stored dates in btnSave_Click.
                        if (per.GetMonth(dt1).ToString().Length == 1)
                            act += "/0" + per.GetMonth(dt1).ToString();
                        else
                            act += "/" + per.GetMonth(dt1).ToString();
                        if (per.GetDayOfMonth(dt1).ToString().Length == 1)
                            act += "/0" + per.GetDayOfMonth(dt1).ToString();
                        else
                            act += "/" + per.GetDayOfMonth(dt1).ToString();

                        // The split below reads back this padded text, not the raw calendar
                        // values.
                        txtBeginDate_SalMaly.Text = act;

                        // The clamp test below compares strings, so it relies on the padding
                        // above: month 12 and day 30 arrive here as exactly "12" and "30".
                        FirstDate = txtBeginDate_SalMaly.Text.Split('/');
                        // Day 30 of month 12 exists only in leap years. Keeping it while adding a
                        // year could build a date that does not exist, and ToDateTime throws on
                        // that. Clamping to 29 turns 1403/12/30 into 1404/12/29.
                        if (FirstDate[1] == "12" && FirstDate[2] == "30")
                            FirstDate[2] = "29";
                        // The proposed end date is the day before the same month and day one year
                        // later, so a start of 1402/05/10 proposes an end of 1403/05/09.
                        dt = per.ToDateTime(Convert.ToInt32(FirstDate[0]) + 1, Convert.ToInt32(FirstDate[1]), Convert.ToInt32(FirstDate[2]), 0, 0, 0, 0).AddDays(-1);
                        // When the clamp above applied, a start of 1403/12/30 builds 1404/12/29,
                        // and one day back gives 1404/12/28 as the proposed end.
                        act = per.GetYear(dt).ToString();
                        if (per.GetMonth(dt).ToString().Length == 1)
                            act += "/0" + per.GetMonth(dt).ToString();
                        else
                            act += "/" + per.GetMonth(dt).ToString();
                        if (per.GetDayOfMonth(dt).ToString().Length == 1)
                            act += "/0" + per.GetDayOfMonth(dt).ToString();
                        else
                            act += "/" + per.GetDayOfMonth(dt).ToString();
                        // Both dates are only proposals written into the boxes. Nothing is stored
                        // until Save, and the end date stays editable.
                        txtEndDate_SalMaly.Text = act;
                        // When an earlier year exists, the start date is fixed to the day after
                        // it, so the field is locked to keep the years back to back.
                        if (!(dtSaleMaly.Rows.Count < 1))
                            txtBeginDate_SalMaly.Enabled = false;
                    }
                    else
                    {
                        // Reached only when tbl_SalMaly has no rows, so both dates come from the
                        // system clock rather than from an earlier year.
                        if (ID_tbl_SalMaly1 == 0)
                        {
                            // For a system date of 1402/05/10 the start shows 1402/05/10, and the
                            // end text 14030510 is laid into the mask as 1403/05/10. That is the
                            // same month and day one year on, with no day taken off as in the
                            // branch above.
                            txtBeginDate_SalMaly.Enabled = true;
                            // The first year ever entered defaults to today's date and stays
                            // editable.
                            txtBeginDate_SalMaly.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            // Year, month and day are joined without slashes. The mask's literal
                            // characters are skipped as the digits fill in, which depends on month
                            // and day coming back as two digits each.
                            txtEndDate_SalMaly.Text = (int.Parse(Tarikh_Shamsi.shamsi_year(DateTime.Now)) + 1).ToString() +
                                Tarikh_Shamsi.shamsi_month(DateTime.Now) + Tarikh_Shamsi.shamsi_day(DateTime.Now);
                        }
                    }

                }
                //فرم سال مالی برای ویرایش
                else if (ID_tbl_SalMaly1 != 0)
                {
                    // Loads the row being edited. Its values overwrite the fields after the
                    // locking rules below.
                    dtSearch = salMaly_class.select("select * from tbl_SalMaly where ID_tbl_SalMaly=" + ID_tbl_SalMaly1);

                    // With a single year on file both dates stay editable. With several, the
                    // oldest year keeps its start and locks its end, the newest keeps its end and
                    // locks its start, and any year in between locks both, so no edit can open a
                    // gap or overlap with a neighbour.
                    if (dtSaleMaly.Rows.Count > 1)
                    {
                        // Rows[0] has the lowest ID and the last row the highest, because of the
                        // ascending order in the first query. IDs are parsed from text so the
                        // comparison is numeric.
                        if (int.Parse(dtSaleMaly.Rows[0]["ID_tbl_SalMaly"].ToString()) == ID_tbl_SalMaly1)
                        {
                            txtEndDate_SalMaly.Enabled = false;
                        }
                        else if (int.Parse(dtSaleMaly.Rows[dtSaleMaly.Rows.Count - 1]["ID_tbl_SalMaly"].ToString()) == ID_tbl_SalMaly1)
                        {
                            txtBeginDate_SalMaly.Enabled = false;
                        }
                        else
                        {
                            txtBeginDate_SalMaly.Enabled = false;
                            txtEndDate_SalMaly.Enabled = false;
                        }
                    }

                    // If the row was deleted since the caller picked it, Rows[0] throws and the
                    // catch shows the error with the fields left empty.
                    txtTitle_SalMaly.Text = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                    // Filled from the stored row. If the masked text reads back exactly as stored,
                    // a later save with the dates untouched passes the text comparison in
                    // btnSave_Click and skips the document scan.
                    txtBeginDate_SalMaly.Text = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                    txtEndDate_SalMaly.Text = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();
                }

                // A null row means the user lacks this permission. Disabling Save also blocks
                // Ctrl+S, because the key handler checks btnSave.Enabled.
                DataRow dr_Permission_User = GlobalVars.userr_class.GetUserPermission("itmSalMaly_Save_Edit");
                if (dr_Permission_User == null)
                    this.btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                // ex.Message is shown as raised, so a database error reaches the user in the
                // provider's own wording.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs before a changed date range is saved in edit mode. It walks every document table
        /// tied to this year and stops at the first record dated before Sale_Maly_BeginDate or
        /// after Sale_Maly_EndDate. Both bounds are inclusive, so a record on the first or last day
        /// passes. It returns true only when every table passes.
        /// </summary>
        private bool Checked_Cahnged_Date_Sale_Maly(DateTime Sale_Maly_BeginDate, DateTime Sale_Maly_EndDate)//اگر تاریخ سی مالی تغییر کند نبایستی هیچ سند حسابداری جا مانده وجود داشته باشد
        {
            // Each table gets one select into dtSearch, which replaces the previous result. During
            // a loop only the current table's rows are in hand, and after this method returns
            // dtSearch holds the last table queried.
            try
            {
                // Accounting document headers. The message quotes Number_S1 so the user can find
                // the blocking document.
                dtSearch = salMaly_class.select("select Date_S1,Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                string[] Astr;
                DateTime DTime;
                // With no ORDER BY the row order is up to the database, so when several records
                // fall outside the range, which one the message names is not fixed.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Each table stores its date as yyyy/mm/dd text. A malformed value throws, and
                    // the catch turns that into a refusal.
                    Astr = dtSearch.Rows[i]["Date_S1"].ToString().Split('/');
                    // Example: for a new range of 1402/01/01 to 1402/12/29, a document dated
                    // 1403/01/01 is after the end and blocks the change, while one dated
                    // 1402/12/29 passes.
                    DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                    if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، سند حسابداری  به شماره " +
                        dtSearch.Rows[i]["Number_S1"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning on the first failure means the remaining tables are never
                        // queried, so the user sees one blocking record at a time.
                        return false;
                    }
                }
                // The inner join keeps only headers with at least one matching tbl_S2 row, once
                // per match, and the date tested is still the header's Date_S1.
                dtSearch = salMaly_class.select(@"select Date_S1,Number_S1 from tbl_S1
                                                  inner join tbl_S2 on
                                                  tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                  where tbl_S1.ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Astr = dtSearch.Rows[i]["Date_S1"].ToString().Split('/');
                    DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                    if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، سند حسابداری  به شماره " +
                        dtSearch.Rows[i]["Number_S1"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // The queries that follow all have the same shape: read the date column and a
                // number or ID column filtered by this year, then refuse on the first out-of-range
                // date. For tables like this one the message names only the document type.
                dtSearch = salMaly_class.select("select Dt,ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                // When the select returns no rows the block is skipped and the scan moves on.
                // Every later table is wrapped in the same guard.
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt"].ToString().Split('/');
                        // A stored date such as 1402/13/01 makes ToDateTime throw
                        // ArgumentOutOfRangeException, so one bad row in any table refuses the
                        // whole date change through the catch.
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، انبار گردانی در محدوده این تاریخ به ثبت رسیده است",
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // tbl_Ers is read by Dt_Ers. Like the stock-count check above, its message states
                // only the document type, without the selected ID.
                dtSearch = salMaly_class.select("select Dt_Ers,ID_tbl_Ers from tbl_Ers where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Ers"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، ارسال فاکتور در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                dtSearch = salMaly_class.select("select Dt_EAnb,ID_tbl_EAnb from tbl_EAnb where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_EAnb"].ToString().Split('/');
                        // Only the first three split parts are read. Text after a third slash is
                        // ignored, while a value with fewer than three parts throws
                        // IndexOutOfRangeException and counts as a refusal.
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، انتقال بین انبار در محدوده این تاریخ "
                + "به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                dtSearch = salMaly_class.select("select Dt_Rsd,ID_tbl_Rsd from tbl_Rsd where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Rsd"].ToString().Split('/');
                        // Convert.ToInt32 allows leading and trailing white space in each part, so
                        // a part like " 1402" still converts.
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، رسید انبار در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                dtSearch = salMaly_class.select("select Dt_HV,ID_tbl_HV from tbl_HV where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_HV"].ToString().Split('/');
                        // A NULL date becomes an empty string through ToString. Convert.ToInt32
                        // throws FormatException on it, and the catch turns that into a refusal.
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، حواله خروج انبار در محدوده این تاریخ به ثبت رسیده است",
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // From here on, each message quotes the second selected column, so the user can
                // look up the blocking record by that value. tbl_HV above was the last table whose
                // message names only the type.
                dtSearch = salMaly_class.select("select Dt_PF,N_PF from tbl_PF where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_PF"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، پیش فاکتور فروش به شماره " +
                            dtSearch.Rows[i]["N_PF"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_F,N_F from tbl_FF where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_F"].ToString().Split('/');
                        // Example: with a new range of 1402/02/01 to 1403/01/31, a tbl_FF row
                        // dated 1402/01/15 lies before the start, so the change is refused and its
                        // N_F is quoted.
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور فروش به شماره " +
                            dtSearch.Rows[i]["N_F"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_FBB,N_FBB from tbl_FBB where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_FBB"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور برگشت از فروش به شماره " +
                            dtSearch.Rows[i]["N_FBB"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                dtSearch = salMaly_class.select("select Dte_P_Kh,N_P_Kh from tbl_P_Kh where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dte_P_Kh"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، پیش فاکتور خرید به شماره " +
                            dtSearch.Rows[i]["N_P_Kh"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Date_F_Kh,N_F_Kh from tbl_F_Kh where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Date_F_Kh"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور خرید به شماره " +
                            dtSearch.Rows[i]["N_F_Kh"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dte_BB,N_BB from tbl_BB where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dte_BB"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور برگشت از خرید به شماره " +
                            dtSearch.Rows[i]["N_BB"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_Z,N_Z from tbl_Z where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Z"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور برگشت از خرید به شماره " +
                            dtSearch.Rows[i]["N_Z"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // This table and tbl_BAm_D_Nz_Ma below use the same Dt_AM and N_AM column names.
                // The two loops differ only in the table queried and the message.
                dtSearch = salMaly_class.select("select Dt_AM,N_AM from tbl_Am_D_Nz_Ma where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_AM"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور امانی دیگران نزد ما به شماره " +
                            dtSearch.Rows[i]["N_AM"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_AM,N_AM from tbl_BAm_D_Nz_Ma where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_AM"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور برگشت امانی دیگران نزد ما به شماره " +
                            dtSearch.Rows[i]["N_AM"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // This table, tbl_FF_KHed and tbl_FFB_KHed name their date and number columns
                // after the table, as Dt_ and N_ followed by the table's suffix.
                dtSearch = salMaly_class.select("select Dt_PFF_KHed,N_PFF_KHed from tbl_PFF_KHed where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_PFF_KHed"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور پیش فروش خدمت به شماره " +
                            dtSearch.Rows[i]["N_PFF_KHed"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_FF_KHed,N_FF_KHed from tbl_FF_KHed where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_FF_KHed"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور فروش خدمت به شماره " +
                            dtSearch.Rows[i]["N_FF_KHed"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_FFB_KHed,N_FFB_KHed from tbl_FFB_KHed where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_FFB_KHed"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، فاکتور برگشت از فروش خدمت به شماره " +
                            dtSearch.Rows[i]["N_FFB_KHed"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // This table and the next have no document number column, so the message quotes
                // the row ID instead.
                dtSearch = salMaly_class.select("select Dt_DA,ID_tbl_DA from tbl_DA where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_DA"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، رسید دریافت به شماره " +
                            dtSearch.Rows[i]["ID_tbl_DA"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Like tbl_DA, tbl_PA quotes its row ID, and its date column is Date_PA rather
                // than a Dt_ name.
                dtSearch = salMaly_class.select("select Date_PA,ID_tbl_PA from tbl_PA where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Date_PA"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، رسید پرداخت به شماره " +
                            dtSearch.Rows[i]["ID_tbl_PA"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // tbl_G1 is tested on Date_C_F_G1 and quotes N_G. Each row is tested on its own,
                // so two rows sharing an N_G are checked separately.
                dtSearch = salMaly_class.select("select Date_C_F_G1,N_G from tbl_G1 where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Date_C_F_G1"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، قسط به شماره " +
                            dtSearch.Rows[i]["N_G"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // This table and the three production tables after it quote a Number_ column named
                // after the table.
                dtSearch = salMaly_class.select("select Dt_Send_Tld,Number_Send_Tld from tbl_Send_Tld where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Send_Tld"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، ارسال به تولید به شماره " +
                            dtSearch.Rows[i]["Number_Send_Tld"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // tbl_Send_Tld_Sofaresh is tested on Dt_Begin alone; a row passes as long as that
                // one date lies inside the new range.
                dtSearch = salMaly_class.select("select Dt_Begin,Number_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Begin"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، ارسال به تولید سفارشی به شماره " +
                            dtSearch.Rows[i]["Number_Send_Tld_Sofaresh"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_Daryaft_Tld,Number_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Daryaft_Tld"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، دریافت از تولید به شماره " +
                            dtSearch.Rows[i]["Number_Daryaft_Tld"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                dtSearch = salMaly_class.select("select Dt_Daryaft_Tld_Sofaresh,Number_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt_Daryaft_Tld_Sofaresh"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، دریافت از تولید سفارشی به شماره " +
                            dtSearch.Rows[i]["Number_Daryaft_Tld_Sofaresh"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // This is the last table in the scan. Getting past its loop without a refusal
                // leads to the true return below.
                dtSearch = salMaly_class.select("select Dt,N_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        Astr = dtSearch.Rows[i]["Dt"].ToString().Split('/');
                        DTime = Persia.ToDateTime(Convert.ToInt32(Astr[0]), Convert.ToInt32(Astr[1]), Convert.ToInt32(Astr[2]), 0, 0, 0, 0);
                        if (DTime < Sale_Maly_BeginDate || DTime > Sale_Maly_EndDate)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر تاریخ سال مالی وجود ندارد، قبت کارکرد حقوق به شماره " +
                            dtSearch.Rows[i]["N_Sabt_Karkard"].ToString() + "  در محدوده این تاریخ به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // Reached only when no table had a record outside the new range.
                return true;
            }
            catch (Exception ex)
            {
                // The caller switched to the wait cursor before calling. It returns straight away
                // on false, so the cursor has to be reset here.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A failed query or unreadable date counts as a refusal. The date change is then
                // not saved rather than saved unchecked.
                return false;
            }
        }

        /// <summary>
        /// Checks run in order: title, start date, end date, date order, length. Each failure shows
        /// a message, focuses the offending field and stops. Only then is the add or edit path
        /// taken, followed by the refresh of the main window.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation and both save paths share this try, so an exception at any step lands in
            // the catch. That includes the main-window refresh after a successful write, so the
            // row may already be saved even though lblState reports an error.
            try
            {
                // The title is trimmed before the test, so a title made only of spaces counts as
                // empty.
                if (txtTitle_SalMaly.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!عنوان سال مالی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus moves to the field that failed, and the return leaves every field as
                    // typed.
                    txtTitle_SalMaly.Focus();
                    return;
                }
                // Check_Date validates the masked text. The Split and Convert calls further down
                // depend on it having passed.
                if (Tarikh_Shamsi.Check_Date(txtBeginDate_SalMaly.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ شروع سال مالی نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtBeginDate_SalMaly.Focus();
                    return;
                }
                if (Tarikh_Shamsi.Check_Date(txtEndDate_SalMaly.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پایان سال مالی نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtEndDate_SalMaly.Focus();
                    return;
                }
                // The end date is passed first. A false result is reported as the end date being
                // earlier than the start date.
                if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtEndDate_SalMaly.Text, txtBeginDate_SalMaly.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پایان سال مالی از تاریخ شروع کوچکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtEndDate_SalMaly.Focus();
                    return;
                }
                string[] aa = txtBeginDate_SalMaly.Text.Split('/');
                string[] bb = txtEndDate_SalMaly.Text.Split('/');
                DateTime Sale_Maly_BeginDate = Persia.ToDateTime(Convert.ToInt32(aa[0]), Convert.ToInt32(aa[1]), Convert.ToInt32(aa[2]), 0, 0, 0, 0);
                DateTime Sale_Maly_EndDate = Persia.ToDateTime(Convert.ToInt32(bb[0]), Convert.ToInt32(bb[1]), Convert.ToInt32(bb[2]), 0, 0, 0, 0);
                // Both dates are at midnight, so TS.Days is a whole number of days. For example,
                // 01/01 to 12/29 of the same year is 6×31 + 5×30 + 28 = 364 days, which passes. A
                // span of 365 is still accepted, and 366 or more is rejected.
                TimeSpan TS = Sale_Maly_EndDate.Subtract(Sale_Maly_BeginDate);
                // 1402/01/01 to 1403/01/01 gives 365 because 1402 has 365 days, so it passes.
                // 1403/01/01 to 1404/01/01 gives 366 because 1403 is a leap year, so it is
                // refused.
                double B = TS.Days;
                if (B > 365)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!سال مالی بیشتر از یک سال وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtEndDate_SalMaly.Focus();
                    return;
                }

                //فرم سال مالی برای ثبت
                if (ID_tbl_SalMaly1 == 0)
                {
                    // Single quotes are doubled so a title like it's stays inside the N'...'
                    // literal. The trimmed text is compared because the trimmed text is what gets
                    // stored.
                    dtSearch = salMaly_class.select("select Title_SalMaly from tbl_SalMaly where Title_SalMaly=N'" +
                                                      this.txtTitle_SalMaly.Text.Trim().Replace("'", "''") + "'");
                    // Any row with this title blocks the insert, whatever its ID.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!عنوان سال مالی تکرای می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtTitle_SalMaly.SelectAll();
                        return;
                    }

                    // The masked date text is trimmed too, which leaves a fully filled ####/##/##
                    // value unchanged.
                    salMaly_class._Title_SalMaly = txtTitle_SalMaly.Text.Trim();
                    salMaly_class._BeginDate_SalMaly = txtBeginDate_SalMaly.Text.Trim();
                    salMaly_class._EndDate_SalMaly = txtEndDate_SalMaly.Text.Trim();
                    // The current user is taken from the first row of the global permission table.
                    // If that table is empty, this throws before the insert.
                    salMaly_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // In this path _ID_tbl_SalMaly is not set before insert; the new ID is read
                    // back by title just below.
                    salMaly_class.insert();

                    // The new row is found again by title, which depends on titles being unique.
                    // The duplicate check just above enforces that.
                    dtSearch = salMaly_class.select("select ID_tbl_SalMaly from tbl_SalMaly where Title_SalMaly=N'" + txtTitle_SalMaly.Text.Trim().Replace("'", "''") + "'");
                    // From here on the dialog is in edit mode for the new year.
                    ID_tbl_SalMaly1 = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                    // Each year gets its own sequences, named with its ID: for ID 7 they are
                    // Seq_ID_tbl_S1_7, Seq_ID_tbl_DA_7 and Seq_ID_tbl_PA_7. If creating one fails,
                    // the year row has already been inserted and the catch only reports the error.
                    string Sequence_Name = "Seq_ID_tbl_S1_" + ID_tbl_SalMaly1.ToString();
                    // The sequences are created only in the insert path and edits never touch
                    // them, so a year keeps the ones made for its ID.
                    ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Create_Sequence", 1, Sequence_Name);
                    Sequence_Name = "Seq_ID_tbl_DA_" + ID_tbl_SalMaly1.ToString();
                    ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Create_Sequence", 1, Sequence_Name);
                    Sequence_Name = "Seq_ID_tbl_PA_" + ID_tbl_SalMaly1.ToString();
                    ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Create_Drop_Sequnce("Proc_Create_Sequence", 1, Sequence_Name);
                    // The dialog stays open after a save, and this text remains until the next
                    // save or error.
                    lblState.Text = "سال مالی ثبت گردید.";
                    this.Cursor = Cursors.Default;
                }
                //فرم سال مالی برای ویرایش
                else if (ID_tbl_SalMaly1 != 0)
                {
                    // Another form may have deleted this year since the dialog opened. In that
                    // case nothing is updated.
                    dtSearch = salMaly_class.select("select ID_tbl_SalMaly from tbl_SalMaly where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A single match carrying this year's own ID means the title was kept. Two or
                    // more matches, or one match with a different ID, means another year already
                    // uses it.
                    dtSearch = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + txtTitle_SalMaly.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Two or more rows can only come back if the table already holds a
                        // duplicated title. The edit is then refused without looking at their IDs.
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!عنوان سال مالی تکرای می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtTitle_SalMaly.SelectAll();
                            return;
                        }
                        // Example: editing ID 5 to a title held only by ID 3 returns one row with
                        // ID 3, so the edit is refused. Keeping ID 5's own title returns ID 5 and
                        // passes.
                        if (!(int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString()) == ID_tbl_SalMaly1))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!عنوان سال مالی تکرای می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtTitle_SalMaly.SelectAll();
                            return;
                        }
                    }

                    // The document scan runs only when a date's text differs from what is stored.
                    // The comparison is an exact string match, so a title-only edit skips the
                    // scan.
                    dtSearch = salMaly_class.select("select * from tbl_SalMaly where ID_tbl_SalMaly=" + ID_tbl_SalMaly1.ToString());
                    // The raw masked text is compared with the stored text, while the update below
                    // stores the trimmed text.
                    if (txtBeginDate_SalMaly.Text != dtSearch.Rows[0]["BeginDate_SalMaly"].ToString()
                        || txtEndDate_SalMaly.Text != dtSearch.Rows[0]["EndDate_SalMaly"].ToString())
                    {
                        // Every exit from here on resets the cursor, including the failure return
                        // and the catch.
                        this.Cursor = Cursors.WaitCursor;
                        // The range passed is the one typed into the fields, so the scan asks
                        // whether every document already in this year still fits the dates about
                        // to be saved.
                        if (Checked_Cahnged_Date_Sale_Maly(Sale_Maly_BeginDate, Sale_Maly_EndDate) == false)
                        {
                            // Nothing is updated, and the fields keep the refused dates so the
                            // user can correct them.
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    // Reached when the dates are unchanged or the scan found nothing outside the
                    // new range.
                    salMaly_class._Title_SalMaly = txtTitle_SalMaly.Text.Trim();
                    salMaly_class._BeginDate_SalMaly = txtBeginDate_SalMaly.Text.Trim();
                    salMaly_class._EndDate_SalMaly = txtEndDate_SalMaly.Text.Trim();
                    // The edit path sets _ID_tbl_SalMaly before update; the insert path never sets
                    // it.
                    salMaly_class._ID_tbl_SalMaly = ID_tbl_SalMaly1;
                    salMaly_class.update();
                    lblState.Text = "سال مالی ویرایش گردید.";
                }

                //بازیابی سال مالی
                dtSaleMaly = salMaly_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly");
                // Clearing first leaves the combo holding exactly the titles now in the table, in
                // ID order.
                Open_Forms.main_frm.toolcmb_SalMaly.Items.Clear();
                for (int i = 0; i < dtSaleMaly.Rows.Count; i++)
                {
                    Open_Forms.main_frm.toolcmb_SalMaly.Items.Add(dtSaleMaly.Rows[i]["Title_SalMaly"].ToString());
                }
                // The year just saved becomes the current year for the whole application. It is
                // found by the title just written.
                dtSaleMaly = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + txtTitle_SalMaly.Text.Trim().Replace("'", "''") + "'");
                // Rows[0] is the row just written, found by a title that the checks above refused
                // for any other year.
                GlobalVars.Global_Title_SalMaly = dtSaleMaly.Rows[0]["Title_SalMaly"].ToString();
                GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSaleMaly.Rows[0]["ID_tbl_SalMaly"].ToString());
                GlobalVars.Global_BeginDate_SalMaly = dtSaleMaly.Rows[0]["BeginDate_SalMaly"].ToString();
                GlobalVars.Global_EndDate_SalMaly = dtSaleMaly.Rows[0]["EndDate_SalMaly"].ToString();

                // The selection is changed while cmb_SalMaly_Change is false, so anything reading
                // that flag during the change sees false. The flag is set back to true right
                // afterwards.
                Open_Forms.main_frm.cmb_SalMaly_Change = false;
                Open_Forms.main_frm.toolcmb_SalMaly.SelectedItem = dtSaleMaly.Rows[0]["Title_SalMaly"].ToString();
                Open_Forms.main_frm.cmb_SalMaly_Change = true;

                // The saved year is also recorded as the year to open when the application starts.
                salMaly_class._ID_tbl_SalMaly_Set_To_Start_Software = int.Parse(dtSaleMaly.Rows[0]["ID_tbl_SalMaly"].ToString());
                // Runs on every successful save, so adding or editing any year, even one that is
                // not the newest, makes it the year opened at startup.
                salMaly_class.update_Set_To_Start_Software();
                // Back to the default cursor on success; the catch does the same on failure.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The error text replaces any success text left by an earlier save in the same
                // dialog.
                this.Cursor = Cursors.Default;
                lblState.Text = "خطا در ثبت اطلاعات.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Closes without saving; anything written by an earlier Save in this dialog stays stored.
        /// The designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSal_Maly_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc and Ctrl+S are tested separately in the same call. ModifierKeys must equal
            // Keys.Control alone, so Ctrl+Shift+S or Ctrl+Alt+S does not save.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // KeyPreview is on, so the form sees Esc and Ctrl+S even while a text box has focus.
            // Save runs from the keyboard only while the button is enabled.
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S) && btnSave.Enabled)//اگر همزمان کنترل و اس را فشار بدهیم ثبت میشود
            {
                // btnSave_Click does not use its sender or event arguments, so nulls are passed.
                btnSave_Click(null, null);//رخداد کلیک دکمه ثبت را اجرا میکند
            }
        }

        /// <summary>
        /// FormClosed fires however the form closes, whether by Esc, the Cancel button or the
        /// window's close box, so the two tables are disposed on every route.
        /// </summary>
        private void frmSal_Maly_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tables are recreated by each select, so only the last instances are disposed
            // here.
            dtSaleMaly.Dispose();
            dtSearch.Dispose();
        }

        /// <summary>
        /// Standard designer pattern: disposing is true when called through Dispose() and false
        /// from a finalizer, where managed components are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: two masked date boxes with the ####/##/## mask and left-to-right
        /// entry inside a right-to-left form, a 30-character title box, Save and Cancel with images
        /// from the form's resources, and a status label. KeyPreview is turned on, and Load,
        /// KeyDown and FormClosed are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSal_Maly));
            this.label28 = new System.Windows.Forms.Label();
            this.txtBeginDate_SalMaly = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTitle_SalMaly = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtEndDate_SalMaly = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(373, 26);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 921;
            this.label28.Text = "*";
            // 
            // txtBeginDate_SalMaly
            // 
            this.txtBeginDate_SalMaly.ForeColor = System.Drawing.Color.Black;
            this.txtBeginDate_SalMaly.Location = new System.Drawing.Point(230, 57);
            this.txtBeginDate_SalMaly.Mask = "####/##/##";
            this.txtBeginDate_SalMaly.Name = "txtBeginDate_SalMaly";
            this.txtBeginDate_SalMaly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBeginDate_SalMaly.Size = new System.Drawing.Size(74, 22);
            this.txtBeginDate_SalMaly.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(304, 61);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(70, 14);
            this.label48.TabIndex = 920;
            this.label48.Text = "تاریخ شروع :";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(304, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 917;
            this.label4.Text = "عنوان سال :";
            // 
            // txtTitle_SalMaly
            // 
            this.txtTitle_SalMaly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle_SalMaly.ForeColor = System.Drawing.Color.Black;
            this.txtTitle_SalMaly.Location = new System.Drawing.Point(10, 23);
            this.txtTitle_SalMaly.MaxLength = 30;
            this.txtTitle_SalMaly.Name = "txtTitle_SalMaly";
            this.txtTitle_SalMaly.Size = new System.Drawing.Size(294, 22);
            this.txtTitle_SalMaly.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(154, 102);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "بازگشت (Esc)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtEndDate_SalMaly
            // 
            this.txtEndDate_SalMaly.ForeColor = System.Drawing.Color.Black;
            this.txtEndDate_SalMaly.Location = new System.Drawing.Point(10, 57);
            this.txtEndDate_SalMaly.Mask = "####/##/##";
            this.txtEndDate_SalMaly.Name = "txtEndDate_SalMaly";
            this.txtEndDate_SalMaly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEndDate_SalMaly.Size = new System.Drawing.Size(74, 22);
            this.txtEndDate_SalMaly.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(84, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 926;
            this.label1.Text = "تاریخ پایان :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(373, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 927;
            this.label2.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(146, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 928;
            this.label3.Text = "*";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(374, 1);
            this.label5.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(275, 102);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.lblState.ForeColor = System.Drawing.Color.Navy;
            this.lblState.Location = new System.Drawing.Point(13, 97);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 31);
            this.lblState.TabIndex = 930;
            // 
            // frmSal_Maly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 140);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEndDate_SalMaly);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtBeginDate_SalMaly);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTitle_SalMaly);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSal_Maly";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سال مالی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSal_Maly_FormClosed);
            this.Load += new System.EventHandler(this.frmSal_Maly_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSal_Maly_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
