/*
 * Lets a user set up an automatic database backup in one of two ways: as a Windows scheduled task
 * that runs a generated batch file, or as a SQL Server Agent job in msdb. The English string
 * passed to the constructor picks the mode. On load the form fills its read-only header fields
 * and, in job mode, restores the saved schedule row into the radio buttons, time pickers and
 * repeat combo. Saving reads those controls and turns today's Persian calendar date plus the
 * picked time into a start moment, then builds either the task trigger or the job schedule from
 * it. Only job mode also stores the settings through the schedules class, so only that mode can
 * show them again on the next load.
 */
#region #####
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32.TaskScheduler;
using ClassLayer.Settings;
using ClassLayer.Amaliyat_Paye;

using Task = Microsoft.Win32.TaskScheduler.Task;
using System.IO;

#endregion

namespace EvlaLix.Settings
{
    public partial class frmSchedules_Backup : Form
    {
        #region #####
        /// <summary>
        /// Scratch array holding a picker's text split on ':' into hour, minute and second. Each
        /// save path refills it before use, so its contents are whatever the last split produced.
        /// </summary>
        private string[] arr;
        /// <summary>
        /// Today's Persian date split on '/' into year, month and day. It is set only in the Load
        /// handler, and both save paths read it as the date part of the start moment.
        /// </summary>
        private string[] arr_date;
        /// <summary>
        /// The English value selects the save path in Load and btnSave_Click, and the Persian value
        /// becomes the window title. A value matching neither mode string leaves Save doing
        /// nothing.
        /// </summary>
        private string Type_Call_Frm_English = "", Type_Call_Frm_Persian = "";

        /// <summary>
        /// Carries the schedule fields into Insert, Update and Delete, and runs the select that
        /// fills dtSchedules.
        /// </summary>
        tbl_Schedules_Backup_Class Schedules_Backup_Class = new tbl_Schedules_Backup_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Saved schedule rows joined with the user name. It is filled only in SQL job mode, so in
        /// Windows task mode it stays empty. Whether row 0 exists decides if from_Sql_Job creates
        /// or updates the job.
        /// </summary>
        DataTable dtSchedules = new DataTable();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Shared scratch string reused for SQL text, batch file contents and the batch file path;
        /// each use overwrites the previous one.
        /// </summary>
        string str = "";
        /// <summary>
        /// Converts the Persian year, month and day in arr_date plus the picked time into a
        /// Gregorian DateTime.
        /// </summary>
        PersianCalendar Persia = new PersianCalendar();

        #endregion

        /// <summary>
        /// The two strings are stored before InitializeComponent runs and are first read in the
        /// Load handler.
        /// </summary>
        public frmSchedules_Backup(string Type_Call_Frm_English1,string Type_Call_Frm_Persian1)
        {
            this.Type_Call_Frm_English = Type_Call_Frm_English1;
            this.Type_Call_Frm_Persian = Type_Call_Frm_Persian1;
            InitializeComponent();
        }

        #region #####
        /// <summary>
        /// Fills the header and defaults from global tables, then in SQL job mode overwrites them
        /// with the first saved schedule row. Any exception, such as an empty global table, is
        /// shown in a message box and leaves the form open with whatever had been filled so far.
        /// </summary>
        private void frmSchedules_Backup_Load(object sender, EventArgs e)
        {
            try
            {
                txtDt_Cr.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                txtUsername.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();

                txtPathBK.Text = ClassLayer.GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString();

                cmbTekrar_Ever_Hour.SelectedIndex = 0;

                // Kept for the save paths: today's Persian date, split into its three parts, is
                // what gets combined with the picked time.
                arr_date = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now).Split('/');

                // The title comes from the constructor's Persian string and replaces the designer
                // text.
                this.Text = Type_Call_Frm_Persian;

                if (Type_Call_Frm_English == "From_Windows_Task")
                {

                }

                if (Type_Call_Frm_English == "from_Sql_Job")
                {
                    // Only the first returned row is used, both here and in from_Sql_Job.
                    dtSchedules = Schedules_Backup_Class.select(@"select tbl_Schedules_Backup.*,Username from tbl_Schedules_Backup
                                                              inner join tbl_Users on tbl_Schedules_Backup.ID_tbl_Users=tbl_Users.ID_tbl_Users");
                    if (dtSchedules.Rows.Count > 0)
                    {
                        txtDt_Cr.Text = dtSchedules.Rows[0]["Dt_C"].ToString() + "_" + dtSchedules.Rows[0]["Tm_C"].ToString();
                        txtUsername.Text = dtSchedules.Rows[0]["Username"].ToString();

                        // Setting Checked raises the CheckedChanged handlers, which enable the
                        // matching picker and combo, so the controls follow the stored mode.
                        rdoEver_Day.Checked = Convert.ToBoolean(dtSchedules.Rows[0]["rdoEver_Day"].ToString());
                        // The picker parses the rebuilt hour:minute:second text back into its
                        // value.
                        dateTimePicker_Ever_Day.Text = dtSchedules.Rows[0]["Hour_Ever_Day"].ToString() + ":" + dtSchedules.Rows[0]["minute_Ever_Day"].ToString()
                            + ":" + dtSchedules.Rows[0]["second_Ever_Day"].ToString();

                        rdoEver_Hour.Checked = Convert.ToBoolean(dtSchedules.Rows[0]["rdoEver_Hour"].ToString());
                        dateTimePicker_Ever_Hour.Text = dtSchedules.Rows[0]["Hour_Ever_Hour"].ToString() + ":" + dtSchedules.Rows[0]["minute_Ever_Hour"].ToString()
                            + ":" + dtSchedules.Rows[0]["second_Ever_Hour"].ToString();

                        // The stored integer is the combo index: 0 repeats hourly and 1 every
                        // minute, in the order the items are added in the designer.
                        cmbTekrar_Ever_Hour.SelectedIndex = int.Parse(dtSchedules.Rows[0]["Tekrar_Ever_Hour"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The two radio buttons are mutually exclusive, so a change fires this handler and
        /// rdoEver_Hour_CheckedChanged together; only the picker of the selected mode stays
        /// enabled.
        /// </summary>
        private void rdoEver_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoEver_Day.Checked)
            {
                dateTimePicker_Ever_Day.Enabled = true;
            }
            else
                dateTimePicker_Ever_Day.Enabled = false;

        }

        /// <summary>
        /// Enables the start time picker and repeat combo only while hourly mode is selected. Both
        /// start disabled in the designer because daily is checked by default.
        /// </summary>
        private void rdoEver_Hour_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoEver_Hour.Checked)
            {
                dateTimePicker_Ever_Hour.Enabled = true;
                cmbTekrar_Ever_Hour.Enabled = true;
            }
            else
            {
                dateTimePicker_Ever_Hour.Enabled = false;
                cmbTekrar_Ever_Hour.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the scheduled task with one built from the current controls. It deletes any
        /// task of the same name, defines a trigger, and writes a batch file that runs the backup
        /// procedure through sqlcmd. It then points the task's action at that file and registers
        /// the task. All errors are caught and shown here, so btnSave_Click never sees them.
        /// </summary>
        private void From_Windows_Task()
        {
            try
            {
                // The check uses the settings table value, the same one Load copied into the
                // read-only txtPathBK.
                if (!Directory.Exists(ClassLayer.GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "مسیر پشتیبان گیری در سیستم موجود نمی باشد. از قسمت تنظیمات سیستم مسیر پشتیبان گیری را تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }

                #region #$$$#$#$ Task_Windows

                using (TaskService S = new TaskService())
                {

                    // An earlier task with this name is deleted so the registration below installs
                    // only the new definition. The name literal must stay identical here, in
                    // DeleteTask and in RegisterTaskDefinition.
                    if (S.RootFolder.AllTasks.Any(t => t.Name == "Cyvivan_Auto_Backup_Task"))
                    {
                        S.RootFolder.DeleteTask("Cyvivan_Auto_Backup_Task", true);
                    }
                    TaskDefinition T = S.NewTask();
                    T.RegistrationInfo.Description = "Cyvivan_Auto_Backup_Task";
                    T.RegistrationInfo.Author = "Cyvivan Softwer Accounting";
                    T.RegistrationInfo.Description = "Cyvivan_Auto_Backup_Task";

                    // A run still going after three minutes is stopped by the scheduler, and
                    // battery state neither blocks nor stops a run.
                    T.Settings.ExecutionTimeLimit = TimeSpan.FromMinutes(3);
                    T.Settings.DisallowStartIfOnBatteries = false;
                    T.Settings.StopIfGoingOnBatteries = false;
                    T.Settings.WakeToRun = false;
                    T.Settings.StopIfGoingOnBatteries = false;
                    T.Settings.AllowHardTerminate = false;
                    T.Settings.IdleSettings.StopOnIdleEnd = false;
                    T.Settings.IdleSettings.RestartOnIdle = true;

                    DateTime myDateTime = new DateTime();

                    // A single time trigger starts at myDateTime and repeats at the chosen
                    // interval. The two radio branches differ only in which picker they read and
                    // which interval they set.
                    TimeTrigger Tr = new TimeTrigger();
                    if (rdoEver_Day.Checked)
                    {
                        // The custom format HH:mm:ss makes Text split into exactly three parts;
                        // for example "16:30:00" gives "16", "30" and "00".
                        arr = dateTimePicker_Ever_Day.Text.Split(':');
                        str = DateTime.Now.ToString("d") + " " + arr[0] + ":" + arr[1] + ":" + arr[2];
                        // The date comes from arr_date, captured when the form loaded, not from
                        // the moment Save is clicked.
                        myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                        Tr.Repetition.Interval = TimeSpan.FromDays(1);
                    }

                    if (rdoEver_Hour.Checked)
                    {
                        arr = dateTimePicker_Ever_Hour.Text.Split(':');
                        str = DateTime.Now.ToString("d") + " " + arr[0] + ":" + arr[1] + ":" + arr[2];
                        myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                        // Index 0 repeats every hour and index 1 every minute; both start at the
                        // same time.
                        if (cmbTekrar_Ever_Hour.SelectedIndex == 0)
                            Tr.Repetition.Interval = TimeSpan.FromHours(1);

                        if (cmbTekrar_Ever_Hour.SelectedIndex == 1)
                            Tr.Repetition.Interval = TimeSpan.FromMinutes(1);
                    }

                    Tr.StartBoundary = myDateTime;
                    // With StopAtDurationEnd false, running instances are not stopped when a
                    // repetition duration ends.
                    Tr.Repetition.StopAtDurationEnd = false;

                    T.Triggers.Add(Tr);

                    // The batch file name embeds the Name_EComp value from dtCompany, so each
                    // company gets its own file.
                    string str_File_Name = "CyvivanT_" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_EComp"].ToString() + "_Auto_Backup.bat";


                    #region $$$$$$$
                    // Cleared so that an empty script is written when neither tools folder exists.
                    str = "";
                    if (System.IO.Directory.Exists(@"C:\Program Files\Microsoft SQL Server\120\Tools\Binn"))
                    {
                        str = "CD /D C:\\Program Files\\Microsoft SQL Server\\120\\Tools\\Binn" + Environment.NewLine;
                        // .\Cyvivan names an instance on the local machine, -d names the company
                        // database, and -o writes sqlcmd's output to a file.
                        str = str + "sqlcmd -Q \"exec Proc_Backup\" -S .\\Cyvivan -d \"CyvivanT_" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_EComp"].ToString() + "\" -o C:\\yourOutput.txt";
                    }

                    // Checked after the Program Files path, so when both folders exist the x86
                    // commands replace the earlier ones.
                    if (System.IO.Directory.Exists(@"C:\Program Files (x86)\Microsoft SQL Server\120\Tools\Binn"))
                    {
                        str = "CD /D C:\\Program Files (x86)\\Microsoft SQL Server\\120\\Tools\\Binn" + Environment.NewLine;
                        str = str + "sqlcmd -Q \"exec Proc_Backup\" -S .\\Cyvivan -d \"CyvivanT_" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_EComp"].ToString() + "\" -o C:\\yourOutput.txt";
                    }

                    {
                        // The Database\Backup folder under the startup path must already exist,
                        // because WriteAllText does not create folders and would throw into the
                        // catch below.
                        if (System.IO.File.Exists(Path.Combine(Application.StartupPath + "\\Database\\Backup\\", str_File_Name)))
                        {
                            System.IO.File.Delete(Path.Combine(Application.StartupPath + "\\Database\\Backup\\", str_File_Name));
                            System.IO.File.WriteAllText(Path.Combine(Application.StartupPath + "\\Database\\Backup\\", str_File_Name), str);
                        }
                        else
                        {
                            System.IO.File.WriteAllText(Path.Combine(Application.StartupPath + "\\Database\\Backup\\", str_File_Name), str);
                        }
                    }

                    // str now holds the full path of the written batch file, which becomes the
                    // program the task's action runs.
                    str = Application.StartupPath + "\\Database\\Backup\\" + str_File_Name;
                    #endregion

                    T.Actions.Add(new ExecAction(str, "", null));
                    // Registering under the fixed name stores the trigger and action. Nothing in
                    // this mode records the settings elsewhere, so reopening the form in this mode
                    // shows only the defaults.
                    S.RootFolder.RegisterTaskDefinition(@"Cyvivan_Auto_Backup_Task", T);


                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                System.Windows.Forms.MessageBoxOptions.RightAlign);
                }
                #endregion
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Creates or updates the SQL Server Agent job for this company's database and records the
        /// settings. With no saved row it adds the job, its step, its schedule and its server, then
        /// inserts the row. With a saved row it only rewrites the schedule and updates the row. The
        /// connection is opened before the try, so a failure to connect goes to btnSave_Click's
        /// handler and skips the cleanup below.
        /// </summary>
        private void from_Sql_Job()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ClassLayer.GlobalVars.Master_ConnectionString;
            conn.Open();

            // Single quotes are doubled because the name is pasted into N'...' literals, so A'B
            // becomes A''B. The "CyvivanT_" prefix must match the database name that the batch
            // file passes to sqlcmd.
            string dbname = "CyvivanT_" + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_EComp"].ToString().Replace("'", "''");

            DateTime myDateTime = new DateTime();
            try
            {
                if (dtSchedules.Rows.Count <= 0)
                {
                    // USE msdb switches this connection's database, and later commands on the same
                    // connection in this branch run there too, which is why they omit it.
                    str = @"USE msdb 
                            EXEC dbo.sp_add_job 
                            @job_name = N'Backup_Job_" + dbname + "';";

                    SqlCommand cmd = new SqlCommand(str, conn);
                    cmd.ExecuteNonQuery();



                    // The step runs EXEC Proc_Backup inside the database named by dbname, the same
                    // procedure the Windows task's batch file calls.
                    str = @"EXEC sp_add_jobstep
                          @job_name = N'Backup_Job_" + dbname + "',@step_name = N'process step',\r\n                          @subsystem = N'TSQL',\r\n                          @database_name=N'" + dbname + "',@command = N'EXEC Proc_Backup'";
                    cmd = new SqlCommand(str, conn);
                    cmd.ExecuteNonQuery();


                    if (rdoEver_Day.Checked)
                    {
                        arr = dateTimePicker_Ever_Day.Text.Split(':');
                        myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                        // Invariant culture keeps the Gregorian calendar and the '/' separator, so
                        // removing the slashes yields eight digits in year, month, day order, as
                        // @active_start_date expects.
                        str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                        // freq_type 4 with freq_interval 1 is a daily schedule that runs once per
                        // day. The start time is the three parts joined, so 16, 30 and 00 become
                        // 163000, which Agent reads as HHMMSS.
                        str = @"exec sp_add_jobschedule @job_name = N'Backup_Job_" + dbname + "',@name = 'Backup_Job_Schedule_" + dbname + @"',@freq_type=4,
                              @freq_interval =1,
                              @active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                    }

                    if (rdoEver_Hour.Checked)
                    {
                        if (cmbTekrar_Ever_Hour.SelectedIndex == 0)
                        {
                            arr = dateTimePicker_Ever_Hour.Text.Split(':');
                            myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                            str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                            // Adding freq_subday_type 0x8 with an interval of 1 makes the daily
                            // schedule repeat every hour from the start time.
                            str = @"exec sp_add_jobschedule @job_name = N'Backup_Job_" + dbname + "',@name = 'Backup_Job_Schedule_" + dbname + @"',@freq_type=4,
                                  @freq_interval =1,
                                  @freq_subday_interval=1,
                                  @freq_subday_type=0x8,
                                  @active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                        }

                        if (cmbTekrar_Ever_Hour.SelectedIndex == 1)
                        {
                            arr = dateTimePicker_Ever_Hour.Text.Split(':');
                            myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                            str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                            // freq_subday_type 0x4 with an interval of 1 repeats every minute
                            // instead.
                            str = @"exec sp_add_jobschedule @job_name = N'Backup_Job_" + dbname + "',@name = 'Backup_Job_Schedule_" + dbname + @"',@freq_type=4,
                                  @freq_interval =1,
                                  @freq_subday_interval=1,
                                  @freq_subday_type=0x4,
                                  @active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                        }
                    }
                    // Runs whichever schedule statement the checked mode built.
                    cmd = new SqlCommand(str, conn);
                    cmd.ExecuteNonQuery();

                    // Attaching the job to the local server through @@Servername is what lets the
                    // Agent on this instance run it.
                    str = @"declare @servername nvarchar(200)
                            set @servername=@@Servername

                            EXEC sp_add_jobserver
                            @job_name = N'Backup_Job_" + dbname + "',@server_name = @servername";

                    cmd = new SqlCommand(str, conn);
                    cmd.ExecuteNonQuery();


                    // Both pickers' values are stored whatever mode is checked, so the next load
                    // restores both.
                    Schedules_Backup_Class._rdoEver_Day = rdoEver_Day.Checked;
                    arr = dateTimePicker_Ever_Day.Text.Split(':');
                    Schedules_Backup_Class._Hour_Ever_Day = int.Parse(arr[0]);
                    Schedules_Backup_Class._minute_Ever_Day = int.Parse(arr[1]);
                    Schedules_Backup_Class._second_Ever_Day = int.Parse(arr[2]);

                    arr = dateTimePicker_Ever_Hour.Text.Split(':');
                    Schedules_Backup_Class._rdoEver_Hour = rdoEver_Hour.Checked;
                    Schedules_Backup_Class._Hour_Ever_Hour = int.Parse(arr[0]);
                    Schedules_Backup_Class._minute_Ever_Hour = int.Parse(arr[1]);
                    Schedules_Backup_Class._second_Ever_Hour = int.Parse(arr[2]);

                    Schedules_Backup_Class._Tekrar_Ever_Hour = cmbTekrar_Ever_Hour.SelectedIndex;

                    Schedules_Backup_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Schedules_Backup_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    Schedules_Backup_Class._Dt_Up = "";
                    Schedules_Backup_Class._Tm_Up = "";
                    Schedules_Backup_Class._ID_tbl_Users_Up = 0;
                    Schedules_Backup_Class.Insert();

                    // Reloading puts the new row into dtSchedules, so a second save from this form
                    // takes the update branch.
                    dtSchedules = Schedules_Backup_Class.select(@"select tbl_Schedules_Backup.*,Username from tbl_Schedules_Backup
                                                                  inner join tbl_Users on tbl_Schedules_Backup.ID_tbl_Users=tbl_Users.ID_tbl_Users");

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                System.Windows.Forms.MessageBoxOptions.RightAlign);

                }
                else if (dtSchedules.Rows.Count > 0)
                {
                    if (rdoEver_Day.Checked)
                    {
                        arr = dateTimePicker_Ever_Day.Text.Split(':');
                        myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                        str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                        // sp_update_schedule keeps the schedule name, since @new_name equals
                        // @name, and replaces its frequency and start. USE msdb is needed because
                        // no earlier command in this branch switched the connection.
                        str = @"USE msdb 
                              exec sp_update_schedule @name = 'Backup_Job_Schedule_" + dbname + "',@new_name = 'Backup_Job_Schedule_" + dbname + "',@freq_type=4,\r\n\t\t                      @freq_interval =1,\r\n\t\t                      @freq_subday_interval=1,\r\n\t\t                      @freq_subday_type=0,\r\n                              @active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                    }

                    if (rdoEver_Hour.Checked)
                    {
                        if (cmbTekrar_Ever_Hour.SelectedIndex == 0)
                        {
                            arr = dateTimePicker_Ever_Hour.Text.Split(':');
                            myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                            str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                            // These are the same hourly and per-minute subday types as in the
                            // create branch, applied to the existing schedule.
                            str = @"USE msdb 
                                  exec sp_update_schedule @name = 'Backup_Job_Schedule_" + dbname + "',@new_name = 'Backup_Job_Schedule_" + dbname + "',@freq_type=4,\r\n" +
                              "@freq_interval =1,\r\n" +
                              "@freq_subday_interval=1,\r\n" +
                              "@freq_subday_type=0x8,\r\n" +
                              "@active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                        }

                        if (cmbTekrar_Ever_Hour.SelectedIndex == 1)
                        {
                            arr = dateTimePicker_Ever_Hour.Text.Split(':');
                            myDateTime = Persia.ToDateTime(Convert.ToInt32(arr_date[0]), Convert.ToInt32(arr_date[1]), Convert.ToInt32(arr_date[2]), Convert.ToInt32(arr[0]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[2]), 0);
                            str = myDateTime.ToString("yyyy/MM/dd", new CultureInfo("")).Substring(0, 10).Replace("/", "");

                            str = @"USE msdb 
                                  exec sp_update_schedule @name = 'Backup_Job_Schedule_" + dbname + "',@new_name = 'Backup_Job_Schedule_" + dbname + "',@freq_type=4,\r\n" +
                              "@freq_interval =1,\r\n" +
                              "@freq_subday_interval=1,\r\n" +
                              "@freq_subday_type=0x4,\r\n" +
                              "@active_start_date = " + str + ",@active_start_time = " + arr[0] + arr[1] + arr[2];
                        }
                    }

                    // The job, its step and its server attachment from the first save are left as
                    // they are; only the schedule changes.
                    SqlCommand cmd_1 = new SqlCommand(str, conn);
                    cmd_1.ExecuteNonQuery();


                    Schedules_Backup_Class._rdoEver_Day = rdoEver_Day.Checked;
                    arr = dateTimePicker_Ever_Day.Text.Split(':');
                    Schedules_Backup_Class._Hour_Ever_Day = int.Parse(arr[0]);
                    Schedules_Backup_Class._minute_Ever_Day = int.Parse(arr[1]);
                    Schedules_Backup_Class._second_Ever_Day = int.Parse(arr[2]);

                    arr = dateTimePicker_Ever_Hour.Text.Split(':');
                    Schedules_Backup_Class._rdoEver_Hour = rdoEver_Hour.Checked;
                    Schedules_Backup_Class._Hour_Ever_Hour = int.Parse(arr[0]);
                    Schedules_Backup_Class._minute_Ever_Hour = int.Parse(arr[1]);
                    Schedules_Backup_Class._second_Ever_Hour = int.Parse(arr[2]);

                    Schedules_Backup_Class._Tekrar_Ever_Hour = cmbTekrar_Ever_Hour.SelectedIndex;

                    Schedules_Backup_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Schedules_Backup_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    Schedules_Backup_Class._Dt_Up = "";
                    Schedules_Backup_Class._Tm_Up = "";
                    Schedules_Backup_Class._ID_tbl_Users_Up = 0;

                    // The row id comes from the first loaded row, the same row Load displayed.
                    Schedules_Backup_Class._ID_tbl_Schedules_Backup = int.Parse(dtSchedules.Rows[0]["ID_tbl_Schedules_Backup"].ToString());

                    // This first Update writes the schedule values with the update stamp blank.
                    // The second Update below fills in the update date, time and current user for
                    // the same row id.
                    Schedules_Backup_Class.Update();


                    Schedules_Backup_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Schedules_Backup_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Schedules_Backup_Class._ID_tbl_Users_Up = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    Schedules_Backup_Class._ID_tbl_Schedules_Backup = int.Parse(dtSchedules.Rows[0]["ID_tbl_Schedules_Backup"].ToString());

                    Schedules_Backup_Class.Update();

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                System.Windows.Forms.MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // On a failure in either branch, the saved row is deleted if one is loaded, and
                // the job is removed, before the error is shown.
                if (dtSchedules.Rows.Count > 0)
                {
                    Schedules_Backup_Class._ID_tbl_Schedules_Backup = int.Parse(dtSchedules.Rows[0]["ID_tbl_Schedules_Backup"].ToString());
                    Schedules_Backup_Class.Delete();
                }


                // USE msdb is repeated because the failure may have happened before any statement
                // switched the connection. If this delete itself throws, the exception reaches
                // btnSave_Click's handler, which then shows that error instead of ex.
                str = @"USE msdb 
                            EXEC dbo.sp_delete_job   
                            @job_name = N'Backup_Job_" + dbname + "';";

                SqlCommand cmd = new SqlCommand(str, conn);
                cmd.ExecuteNonQuery();

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        /// <summary>
        /// Dispatches on the mode string. Only errors that escape the save methods, such as a
        /// failed connection open in from_Sql_Job, reach this handler.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if(Type_Call_Frm_English =="From_Windows_Task")
                {
                    From_Windows_Task();
                }

                if (Type_Call_Frm_English == "from_Sql_Job")
                {
                    from_Sql_Job();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even while a child control
        /// has focus.
        /// </summary>
        private void frmSchedules_Backup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
