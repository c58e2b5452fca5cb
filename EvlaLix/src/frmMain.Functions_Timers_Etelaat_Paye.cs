/*
 * Runs the main form's start-up and periodic chores and its base-data menu. Sale_Maly loads or
 * creates the tbl_SalMaly row the session works in and copies it into the
 * GlobalVars.Global_*_SalMaly fields. Load_Date fills Current_Date and Week_Day, and
 * Load_Owghat_City fills the time text boxes from PrayerTimes. timer1_Tick reads those text boxes
 * and Current_Date to show frm_ShowAzan popups and to re-run both loaders when the date changes,
 * while Timer_Reminder_Tick relies on Week_Day from Load_Date to match weekly reminders. ErrorShow
 * turns a Tiny error code into a message, a stored status of 0 and an application exit, and the
 * click handlers open owned, non-modal forms.
 */
using ClassLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using System.Threading;
using DevComponents.DotNetBar;
using EvlaLix.Settings;
using ClassLayer.Settings;
namespace EvlaLix
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Picks the working tbl_SalMaly row, fills toolcmb_SalMaly and publishes the row through
        /// the GlobalVars SalMaly fields. If the table is empty it first inserts a row covering one
        /// year from today.
        /// </summary>
        void Sale_Maly()
        {
            try
            {
                // Ascending ID order matters twice: it sets the order of the combo items, and it
                // makes the last row the one with the highest ID, which is the fallback choice
                // further down.
                dtSearch = salMaly_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly asc");

                //If user hasn't any Financial Period then insert a new Financial Period Automaticaly
                if (dtSearch.Rows.Count <= 0)
                {
                    // The new row's title is just the current year string from
                    // Tarikh_Shamsi.shamsi_year, and the same string is later used to find the row
                    // again.
                    salMaly_class._Title_SalMaly = Tarikh_Shamsi.shamsi_year(DateTime.Now);

                    salMaly_class._BeginDate_SalMaly = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);

                    // The end date is built as the next year plus today's month and day. If
                    // shamsi_year, shamsi_month and shamsi_day give 1402, 5 and 10, the end date
                    // is "1403/5/10". int.Parse throws if the year text is not numeric, and the
                    // catch below then reports it.
                    salMaly_class._EndDate_SalMaly = (int.Parse(Tarikh_Shamsi.shamsi_year(DateTime.Now)) + 1).ToString() + "/" + Tarikh_Shamsi.shamsi_month(DateTime.Now) + "/" + Tarikh_Shamsi.shamsi_day(DateTime.Now);

                    // The owner is the user in the first row of dtPermissionUser. If that table
                    // has no rows, this throws before anything is inserted.
                    salMaly_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    salMaly_class.insert();

                    toolcmb_SalMaly.Items.Add(Tarikh_Shamsi.shamsi_year(DateTime.Now));
                    toolcmb_SalMaly.SelectedItem = Tarikh_Shamsi.shamsi_year(DateTime.Now);

                    // The new row's ID is read back by querying on the title that was just
                    // written. If several rows share that title, Rows[0] is whichever row the
                    // query returns first.
                    dtSearch = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + Tarikh_Shamsi.shamsi_year(DateTime.Now) + "'");

                    GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                    GlobalVars.Global_Title_SalMaly = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                    GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                    GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();

                    // First_Load_Page is cleared only when a branch finishes. An exception jumps
                    // to the catch and leaves the flag as it was.
                    First_Load_Page = false;
                }
                else
                {
                    // The combo is cleared before it is refilled, so calling this method again
                    // does not duplicate the titles.
                    toolcmb_SalMaly.Items.Clear();

                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        toolcmb_SalMaly.Items.Add(dtSearch.Rows[i]["Title_SalMaly"].ToString());
                    }

                    // Only the first row's ID_tbl_SalMaly_Set_To_Start_Software is consulted. A
                    // DBNull value becomes "" through ToString, so both a null column and "0" mean
                    // no start period was chosen.
                    if (dtSearch.Rows[0]["ID_tbl_SalMaly_Set_To_Start_Software"].ToString() == "" ||
                            dtSearch.Rows[0]["ID_tbl_SalMaly_Set_To_Start_Software"].ToString() == "0")
                    {

                        // The fallback is the last row in ID order. For example, with IDs 1, 2 and
                        // 3 the row with ID 3 becomes the selection and is copied into the
                        // globals.
                        toolcmb_SalMaly.SelectedItem = dtSearch.Rows[dtSearch.Rows.Count - 1]["Title_SalMaly"].ToString();

                        GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["ID_tbl_SalMaly"].ToString());
                        GlobalVars.Global_Title_SalMaly = dtSearch.Rows[dtSearch.Rows.Count - 1]["Title_SalMaly"].ToString();
                        GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[dtSearch.Rows.Count - 1]["BeginDate_SalMaly"].ToString();
                        GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[dtSearch.Rows.Count - 1]["EndDate_SalMaly"].ToString();
                    }
                    else
                    {
                        // The row is looked up by the stored ID. If no row has that ID, Rows[0]
                        // below throws, the catch shows the message, and the globals keep their
                        // earlier values.
                        dtSearch = salMaly_class.select("select * from tbl_SalMaly where ID_tbl_SalMaly=N'" + dtSearch.Rows[0]["ID_tbl_SalMaly_Set_To_Start_Software"].ToString() + "'");

                        toolcmb_SalMaly.SelectedItem = dtSearch.Rows[0]["Title_SalMaly"].ToString();

                        GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                        GlobalVars.Global_Title_SalMaly = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                        GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                        GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();
                    }

                    First_Load_Page = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as its message in a right-aligned message box, and the
                // method then returns normally to its caller.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Sets Current_Date, which timer1_Tick compares against to detect a day change. It also
        /// sets Week_Day and writes the weekday plus the converted date into toolLblDate.
        /// </summary>
        void Load_Date()
        {
            // This is the baseline for the day-change check in timer1_Tick. It must use the same
            // ToShortDateString format as that comparison.
            Current_Date = DateTime.Now.ToShortDateString();
            // The label briefly holds the English enum name. DayOfWeek.ToString returns the enum
            // member name regardless of culture, so the case labels below always match one of the
            // seven values.
            toolLblDate.Text = DateTime.Now.DayOfWeek.ToString();

            switch (toolLblDate.Text)
            {
                case "Saturday":
                    // Each Week_Day value ends in two spaces to separate it from the date in the
                    // label. Timer_Reminder_Tick trims the value before comparing it with
                    // R_WeekDay.
                    Week_Day = "شنبه  ";
                    break;

                case "Sunday":
                    Week_Day = "یک شنبه  ";
                    break;

                case "Monday":
                    Week_Day = "دوشنبه  ";
                    break;

                case "Tuesday":
                    Week_Day = "سه شنبه  ";
                    break;

                case "Wednesday":
                    Week_Day = "چهارشنبه  ";
                    break;

                case "Thursday":
                    Week_Day = "پنچ شنبه  ";
                    break;

                case "Friday":
                    Week_Day = "جمعه  ";
                    break;
            }

            // This overwrites the temporary English name with the Persian weekday followed by the
            // date from miladi_to_shamsi.
            toolLblDate.Text = Week_Day + Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
        }

        /// <summary>
        /// Reads the selected city's row and, when chkOwgat is set, computes today's times with
        /// PrayerTimes and writes them into the text boxes that timer1_Tick watches.
        /// </summary>
        void Load_Owghat_City()
        {
            try
            {
                // Only the first returned row is used. If the city ID matches nothing, Rows[0]
                // throws and the catch reports it.
                dtOwgat_Setting = salMaly_class.select("SELECT * FROM tbl_City_Owghat where ID_Select_City=" + ClassLayer.GlobalVars.ID_Select_City);

                // The cast needs chkOwgat to hold a boolean. When the flag is false, the text
                // boxes keep whatever values they already had.
                if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkOwgat"] == true)
                {
                    // Coordinates are parsed with the invariant culture, so a stored "51.42" reads
                    // as 51.42 even under a locale that uses a comma for decimals. The date parts
                    // are parsed as UInt16 and throw on non-numeric text.
                    PrayerTimes pr = new PrayerTimes(double.Parse(dtOwgat_Setting.Rows[0]["Longitude_Tol"].ToString(), System.Globalization.CultureInfo.InvariantCulture),
                        double.Parse(dtOwgat_Setting.Rows[0]["Latitude_Arz"].ToString(), System.Globalization.CultureInfo.InvariantCulture), UInt16.Parse(Tarikh_Shamsi.shamsi_year(DateTime.Now)), UInt16.Parse(Tarikh_Shamsi.shamsi_month(DateTime.Now)), UInt16.Parse(Tarikh_Shamsi.shamsi_day(DateTime.Now)), true);

                    // timer1_Tick compares these texts with the clock in HH:mm:ss form, so a popup
                    // fires only if PrayerTimes returns strings in exactly that form.
                    txtAzanSobh.Text = pr.AzanSobh;
                    txtTolue.Text = pr.Tolue;
                    txtAzanZohr.Text = pr.AzanZohr;
                    txtGhoroub.Text = pr.Ghroub;
                    txtAzanMaghreb.Text = pr.AzanMaghreb;
                    txtNimeShab.Text = pr.NimeShab;
                    txtCity.Text = dtOwgat_Setting.Rows[0]["City_Name"].ToString();
                }

                // The table is disposed on the normal path here and on the error path in the
                // catch.
                dtOwgat_Setting.Dispose();
            }
            catch (Exception ex)
            {
                dtOwgat_Setting.Dispose();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        #region Tiny Locker

        public void Single_User()
        {
        }

        public void Single_User1()
        {
        }

        void Multi_User()
        {
        }

        /// <summary>
        /// Handles a Tiny error code passed as a string. Every branch shows a message, stores
        /// status 0 through tiny_class, and calls Application.Exit.
        /// </summary>
        void ErrorShow(string err)
        {

            // BeginInvoke queues the disable on the form's UI thread, so it can be called from the
            // worker threads that timer1_Tick starts. Because the call is asynchronous, the
            // disable may take effect after the message box appears.
            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { this.Enabled = false; }));

            // Is_Tiny_Error is set before any message is shown, so other code that reads it sees
            // the error right away.
            Is_Tiny_Error = true;

            #region 1
            // Codes are matched as strings. A code with no branch of its own, such as "8", falls
            // through to the final branch, which shows the raw number.
            if (err == "1")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".قفل سخت افزاری یافت نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The status is written as 0 and then saved with update_Tiny_State. This happens
                // before Application.Exit so the stored state reflects the failure.
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();

                // The open forms are copied first because disposing a form removes it from
                // Application.OpenForms. Changing a collection while enumerating it with foreach
                // throws InvalidOperationException.
                List<Form> openForms = new List<Form>();

                foreach (Form f in Application.OpenForms)
                    openForms.Add(f);

                foreach (Form f in openForms)
                {
                    // frmMain and frmSplash are left open here. Application.Exit then closes them
                    // along with the message loop.
                    if (f.Name != "frmMain" && f.Name != "frmSplash")
                    {
                        f.Dispose();
                        f.Close();
                    }
                }

                Application.Exit();
            }
            #endregion 1
            //Key Buffers are not valid.
            #region 2
            else if (err == "2")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کلید خواندن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 2
            //Tiny Device does not belong to this application.
            #region 3
            else if (err == "3")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".قفل سخ افزاری استفاده شده متعلق به این نرم افزار نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 3
            //Key Buffers are not valid.
            #region 4
            else if (err == "4")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کلید نوشتن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 4
            //Server created socket Failed.
            #region 5
            else if (err == "5")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".نرم افزار قادر به ایجاد سوکت در شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 5
            //Socket ERROR.
            #region 6
            else if (err == "6")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".در سیستم سرور نصب یا اجرا نیست Tiny Service نرم افزار\n\n.به دلیل وجود فایروال ، ارتباط کلاینت با سرور برقرار نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 6
            //The number of users connected to server is execed from defined .
            #region 7
            else if (err == "7")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".تعداد کاربران استفاده کننده در شبکه بیشتر از حد مجاز است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 7
            //Tiny Dongle Read Error
            #region 9
            else if (err == "9")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان خواندن اطلاعات در شبکه وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 9
            //Tiny Dongle data is not valid.
            #region 10
            else if (err == "10")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".داده های قفل سخت افزاری نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 10
            //Tiny Dongle Abnormal in network
            #region 11
            else if (err == "11")
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".قفل سخت افزاری قادر به اجرا در محیط شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                Application.Exit();
            }
            #endregion 11
            //recive other errors
            #region other
            else
            {
                // The unmatched code is appended to the message so the number the lock reported is
                // visible to the user.
                FarsiMessageBox.MsgBox.ShowMessage(0, ": خطا در ارتباط با قفل سخت افزاری\n\nError Number :  " + err, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();

                Application.Exit();
            }
            #endregion other
        }

        #endregion Tiny Locker

        /// <summary>
        /// Runs the periodic chores. It starts the lock-check thread on every third tick, updates
        /// the clock label, shows a frm_ShowAzan popup when the clock equals one of the time text
        /// boxes, and reloads the date and times after the date changes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Second += 1;

            // Second counts ticks from 1 to 3 and is reset to 0 after the check runs. The thread
            // therefore starts on ticks 3, 6, 9 and so on.
            if (Second == 3)
            {
                // "Server" runs Single_User and "Client" runs Multi_User, each on a new thread.
                // Any other value of Tiny_Is_Client_Server starts no thread at all.
                if (ClassLayer.GlobalVars.Tiny_Is_Client_Server == "Server")
                {
                    ThreadStart job = new ThreadStart(Single_User);
                    Thread thread = new Thread(job);
                    thread.Start();
                }
                else if (ClassLayer.GlobalVars.Tiny_Is_Client_Server == "Client")
                {
                    ThreadStart job1 = new ThreadStart(Multi_User);
                    Thread thread1 = new Thread(job1);
                    thread1.Start();
                }

                Second = 0;
            }

            toolLblTime.Text = DateTime.Now.ToString("HH:mm:ss");

            // A new popup instance is created on every tick, but it is shown only when one of the
            // branches below matches.
            frm_ShowAzan pop = new frm_ShowAzan();

            // cd uses the same HH:mm:ss format as toolLblTime and as the time text boxes filled by
            // Load_Owghat_City.
            string cd = DateTime.Now.ToString("HH:mm:ss");

            // Matching needs exact equality to the second, so a tick has to fall inside that
            // second. Because the branches use else-if, only the first matching time in this order
            // is shown.
            if (cd == txtAzanSobh.Text)
            {
                pop.lblOwghat_City.Text = "اذان صبح به افق " + txtCity.Text.Trim();
                // The popup is placed from this form's size. For a form 768 high and 1024 wide, it
                // gets Top 678 and Left 754.
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }
            else if (cd == txtTolue.Text)
            {
                pop.lblOwghat_City.Text = "طلوع خورشید به افق " + txtCity.Text.Trim();
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }
            else if (cd == txtAzanZohr.Text)
            {
                pop.lblOwghat_City.Text = "اذان ظهر به افق " + txtCity.Text.Trim();
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }
            else if (cd == txtGhoroub.Text)
            {
                pop.lblOwghat_City.Text = "غروب خورشید به افق " + txtCity.Text.Trim();
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }
            else if (cd == txtAzanMaghreb.Text)
            {
                pop.lblOwghat_City.Text = "اذان مغرب به افق " + txtCity.Text.Trim();
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }
            else if (cd == txtNimeShab.Text)
            {
                pop.lblOwghat_City.Text = "نیمه شب شرعی به افق " + txtCity.Text.Trim();
                pop.Top = this.Height - 90;
                pop.Left = this.Width - 270;
                pop.Show();
            }

            // When the short date changes, for example just after midnight, the times and the date
            // label are recomputed. Load_Date also resets Current_Date.
            if (Current_Date != DateTime.Now.ToShortDateString())
            {
                Current_Date = DateTime.Now.ToShortDateString();
                Load_Owghat_City();

                Load_Date();
            }

        }

        /// <summary>
        /// Loads the current user's active reminders and opens a frmReminder_Show for each one
        /// whose schedule matches the current date, hour and minute.
        /// </summary>
        private void Timer_Reminder_Tick(object sender, EventArgs e)
        {

            // h and m are two-digit strings, so stored R_Hour and R_Minute must also be
            // zero-padded. "09" matches, "9" does not.
            string h = DateTime.Now.ToString("HH");
            string m = DateTime.Now.ToString("mm");
            string sh_Date = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            // Any '-' separators become '/', so the date compares against R_Date and R_Showed in
            // the slash form.
            sh_Date = sh_Date.Replace("-", "/");
            // Reminders are filtered to the user in the first row of dtPermissionUser and to rows
            // whose R_State equals the fixed status text. The combined R_Repeat_Descript1 and
            // R_HourMinute columns are not read in this method.
            dtReminder = reminder_class.select("SELECT ID_tbl_Reminder,R_Title,\r\n                                                 R_Descript,R_Repeat,R_MonthDay,R_WeekDay,\r\n                                                 R_Repeat_Descript +' ' +R_WeekDay +' '+ R_MonthDay AS R_Repeat_Descript1,\r\n                                                 R_Date,R_Hour+':'+R_Minute AS R_HourMinute,R_Hour,R_Minute,\r\n                                                 R_State,R_Showed from tbl_Reminder \r\n                                                 where ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) +
                " and R_State=N'فعال'");
            if (dtReminder.Rows.Count > 0)
            {
                for (int i = 0; i < dtReminder.Rows.Count; i++)
                {
                    // An R_Repeat value other than the four handled here is ignored. "Once" needs
                    // the exact date, hour and minute, and it does not check R_Showed.
                    if (dtReminder.Rows[i]["R_Repeat"].ToString() == "Once")
                    {
                        if (dtReminder.Rows[i]["R_Date"].ToString() == sh_Date && dtReminder.Rows[i]["R_Hour"].ToString() == h && dtReminder.Rows[i]["R_Minute"].ToString() == m)
                        {
                            Reminders.frmReminder_Show fr = new Reminders.frmReminder_Show();
                            fr.TReminder_id.Text = dtReminder.Rows[i]["ID_tbl_Reminder"].ToString();
                            fr.Show();
                        }
                    }
                    else if (dtReminder.Rows[i]["R_Repeat"].ToString() == "EveryDay")
                    {
                        // A reminder whose R_Showed already holds today's date is skipped. This
                        // method reads R_Showed but does not write it.
                        if (dtReminder.Rows[i]["R_Showed"].ToString() != sh_Date)
                        {
                            if (dtReminder.Rows[i]["R_Hour"].ToString() == h && dtReminder.Rows[i]["R_Minute"].ToString() == m)
                            {
                                Reminders.frmReminder_Show fr = new Reminders.frmReminder_Show();
                                fr.TReminder_id.Text = dtReminder.Rows[i]["ID_tbl_Reminder"].ToString();
                                fr.Show();
                            }
                        }
                    }
                    else if (dtReminder.Rows[i]["R_Repeat"].ToString() == "EveryWeek")
                    {
                        if (dtReminder.Rows[i]["R_Showed"].ToString() != sh_Date)
                        {
                            // Week_Day is trimmed to drop the trailing spaces added by Load_Date.
                            // Load_Date must have run, or Week_Day will not hold today's name.
                            if (dtReminder.Rows[i]["R_WeekDay"].ToString() == Week_Day.Trim() && dtReminder.Rows[i]["R_Hour"].ToString() == h && dtReminder.Rows[i]["R_Minute"].ToString() == m)
                            {
                                Reminders.frmReminder_Show fr = new Reminders.frmReminder_Show();
                                fr.TReminder_id.Text = dtReminder.Rows[i]["ID_tbl_Reminder"].ToString();
                                fr.Show();
                            }
                        }
                    }
                    else if (dtReminder.Rows[i]["R_Repeat"].ToString() == "EveryMonth")
                    {
                        if (dtReminder.Rows[i]["R_Showed"].ToString() != sh_Date)
                        {
                            // R_MonthDay is compared as text with shamsi_day, so both must use the
                            // same form. For example, "5" and "05" do not match.
                            if (dtReminder.Rows[i]["R_MonthDay"].ToString() == Tarikh_Shamsi.shamsi_day(DateTime.Now) &&
                                dtReminder.Rows[i]["R_Hour"].ToString() == h && dtReminder.Rows[i]["R_Minute"].ToString() == DateTime.Now.ToString("mm"))
                            {
                                Reminders.frmReminder_Show fr = new Reminders.frmReminder_Show();
                                fr.TReminder_id.Text = dtReminder.Rows[i]["ID_tbl_Reminder"].ToString();
                                fr.Show();
                            }
                        }
                    }
                }
            }

            dtReminder.Dispose();

        }

        #region Etelaat_Paye


        /// <summary>
        /// Each handler below creates a new form, sets this form as its Owner and shows it
        /// non-modally. An owned form stays in front of its owner and is minimized and closed along
        /// with it.
        /// </summary>
        private void itmKala1_Click(object sender, EventArgs e)
        {
            // fmKala is shared by several menu items, and the string argument ("Kala",
            // "Vahed_Kala", "Group_Kala", "Anbar") selects which section it opens.
            fmKala fr = new fmKala("Kala");
            fr.Owner = this;
            fr.Show();
        }

        private void itmVahede_Kala_Click(object sender, EventArgs e)
        {
            fmKala fr = new fmKala("Vahed_Kala");
            fr.Owner = this;
            fr.Show();
        }

        private void itmGroup_Kala_Click(object sender, EventArgs e)
        {
            fmKala fr = new fmKala("Group_Kala");
            fr.Owner = this;
            fr.Show();
        }

        private void itmImport_Kala_Click(object sender, EventArgs e)
        {
            frmImport_Update_Kala fr = new frmImport_Update_Kala("Kala");
            fr.Owner = this;
            fr.Show();
        }

        private void itm_Update_Price_Kala_From_Excell_Click(object sender, EventArgs e)
        {
            // This item opens frmImport_Update_Kala with the same "Kala" argument as
            // itmImport_Kala, so both menu items open the same view.
            frmImport_Update_Kala fr = new frmImport_Update_Kala("Kala");
            fr.Owner = this;
            fr.Show();
        }

        private void itmAnbar_Click(object sender, EventArgs e)
        {
            fmKala fr = new fmKala("Anbar");
            fr.Owner = this;
            fr.Show();
        }

        private void itmSet_Malyat_Avarez_Kala_Click(object sender, EventArgs e)
        {
            // Both itmSet_Malyat_Avarez_Kala and itmSet_Malyat_Avarez_Kala1 open the same
            // parameterless form.
            frmSet_Malyat_Avarez_Kala fr = new frmSet_Malyat_Avarez_Kala();
            fr.Owner = this;
            fr.Show();
        }

        private void itmSet_Malyat_Avarez_Kala1_Click(object sender, EventArgs e)
        {
            frmSet_Malyat_Avarez_Kala fr = new frmSet_Malyat_Avarez_Kala();
            fr.Owner = this;
            fr.Show();
        }

        private void itmTarafHesab_Click(object sender, EventArgs e)
        {
            frmManage_TarafHesab fr = new frmManage_TarafHesab();
            fr.Owner = this;
            fr.Show();
        }

        private void itmGroup_TarafHesab_Click(object sender, EventArgs e)
        {
            frmGroup_TarafHesab fr = new frmGroup_TarafHesab();
            fr.Owner = this;
            fr.Show();
        }

        private void itmKhedmat_Click(object sender, EventArgs e)
        {
            frmKhedmat fr = new frmKhedmat();
            fr.Owner = this;
            fr.Show();
        }

        private void itmSaheban_Sarmaye_Click(object sender, EventArgs e)
        {
            frmSarmaye_Avalye fr = new frmSarmaye_Avalye(0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmtankhah_Click(object sender, EventArgs e)
        {
            frmTankhah fr = new frmTankhah(0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmKhodro_Click(object sender, EventArgs e)
        {
            frm_Kodro_Mamor_Pakhsh fr = new frm_Kodro_Mamor_Pakhsh();
            fr.Owner = this;
            fr.Show();
        }

        private void itmComp_Barbari_Click(object sender, EventArgs e)
        {
            frm_Comp_Barbari fr = new frm_Comp_Barbari();
            fr.Owner = this;
            fr.Show();

        }

        private void itmSandog_Click(object sender, EventArgs e)
        {
            frmSandog fr = new frmSandog(0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmBank1_Click(object sender, EventArgs e)
        {
            // frmBank_Shobe_Hesab serves four menu items. The first argument ("Bank",
            // "Banch_Bank", "Type_Hesab", "Hesab") selects the section, and each item passes 0 as
            // the second argument.
            frmBank_Shobe_Hesab fr = new frmBank_Shobe_Hesab("Bank", 0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmBanch_Bank_Click(object sender, EventArgs e)
        {
            frmBank_Shobe_Hesab fr = new frmBank_Shobe_Hesab("Banch_Bank", 0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmType_Hesab_Click(object sender, EventArgs e)
        {
            frmBank_Shobe_Hesab fr = new frmBank_Shobe_Hesab("Type_Hesab", 0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmHesab_Click(object sender, EventArgs e)
        {
            frmBank_Shobe_Hesab fr = new frmBank_Shobe_Hesab("Hesab", 0);
            fr.Owner = this;
            fr.Show();
        }

        private void itmDaste_Chek_Click(object sender, EventArgs e)
        {
            // frmChek also serves four items, chosen by the string argument. "Pardakht_Chek" and
            // "Pardakht_Chek1" are passed as separate values.
            frmChek fr = new frmChek("Daste_Chek");
            fr.Owner = this;
            fr.Show();
        }

        private void itmDaryaft_Chek_Click(object sender, EventArgs e)
        {
            frmChek fr = new frmChek("Daryaft_Chek");
            fr.Owner = this;
            fr.Show();
        }

        private void itmPardakht_Chek_Click(object sender, EventArgs e)
        {
            frmChek fr = new frmChek("Pardakht_Chek");
            fr.Owner = this;
            fr.Show();
        }

        private void itmPardakht_Chek1_Click(object sender, EventArgs e)
        {
            frmChek fr = new frmChek("Pardakht_Chek1");
            fr.Owner = this;
            fr.Show();
        }

        private void itmDefault_Sandog_Click(object sender, EventArgs e)
        {
            Default_Sandog_Bank fr = new Default_Sandog_Bank();
            fr.Owner = this;
            fr.Show();
        }

        private void itmSayerTafsil_Click(object sender, EventArgs e)
        {
            frmSayerTafsil fr = new frmSayerTafsil();
            fr.Owner = this;
            fr.Show();
        }

        private void itmArz_Click(object sender, EventArgs e)
        {
            frmArz fr = new frmArz();
            fr.Owner = this;
            fr.Show();
        }

        private void itmTabdil_Arz_Click(object sender, EventArgs e)
        {
            frmTabdil_Arz fr = new frmTabdil_Arz();
            fr.Owner = this;
            fr.Show();
        }

        private void itmJob_Click(object sender, EventArgs e)
        {
            frmJob fr = new frmJob();
            fr.Owner = this;
            fr.Show();
        }

        #endregion Etelaat_Paye

    }
}
