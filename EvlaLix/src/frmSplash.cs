/*
 * Runs the startup splash. A 10 ms timer moves the progress bar one step per tick, and at values
 * 10, 50, 80 and 100 it pauses to run a stage: a duplicate-process check, company selection,
 * license and date checks against the database, and finally opening the login or main form.
 * Single_User and Multi_User read a hardware lock through TN_Lock, compare its serial with
 * encrypted values in dtTiny, and copy its year and dates into GlobalVars. ErrorShow turns a lock
 * error code into a message, a stored status of 0 and an exit. Stage 80 fills the purchase and
 * extended dates from the database when they are empty, and stage 100 reads the settings table
 * loaded at stage 80.
 */
using FarsiMessageBox;
using ClassLayer;
using System;
using Encryptor_Decryptor_Text__CS_;
using System.Windows.Forms;
using TINYLib;
using System.Diagnostics;
using System.Data;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Generic;
using System.Net.Http.Headers;


namespace EvlaLix
{
    public partial class frmSplash : Form
    {
        #region Class Define Object
        /// <summary>
        /// Holds the lock status; _Tiny_Status is set right before each update_Tiny_State call: 1
        /// after a local lock match, 2 after a network match, 0 on any failure.
        /// </summary>
        ClassLayer.Settings.tbl_Tiny_Locker_Class tiny_class = new ClassLayer.Settings.tbl_Tiny_Locker_Class();
        /// <summary>
        /// Runs the SQL selects and writes the encrypted last-login date by setting
        /// _Last_Date_Login_User and then calling Update_Last_Date_Login_User.
        /// </summary>
        ClassLayer.Settings.tbl_Settings_Class setting_class = new ClassLayer.Settings.tbl_Settings_Class();
        tbl_Users_Class users_class = new tbl_Users_Class();
        /// <summary>
        /// Written only in the timer's catch block, which clears the status and server name before
        /// the application exits.
        /// </summary>
        ClassLayer.Settings.tbl_Network_Setting_Class Network_setting = new ClassLayer.Settings.tbl_Network_Setting_Class();
        /// <summary>
        /// Encryption_Text and Decryption_Text are always called with the same key string, so
        /// values written here can be read back by the decrypting reads in this form.
        /// </summary>
        AZ_Encryptor_Decryptor Encrypt_Decrypt = new AZ_Encryptor_Decryptor();
        /// <summary>
        /// Every lock access goes through this one object; after each property it sets, the code
        /// reads TinyErrCode and treats "0" as success.
        /// </summary>
        Tiny TN_Lock = new TinyClass();
        /// <summary>
        /// Both tables are disposed when the form closes; the lock helpers read IP_Server, Read_ID
        /// and Serial_Number from dtTiny's first row.
        /// </summary>
        System.Data.DataTable dtNetwork_setting = new System.Data.DataTable();
        System.Data.DataTable dtTiny = new System.Data.DataTable();
        #endregion

        #region Object Sharing
        #endregion

        public frmSplash()
        {
            // The designer enables timer1 here, so the staged startup begins ticking as soon as
            // the form's message loop runs.
            InitializeComponent();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Starts in "Software" mode; only Single_User switches it to "Hardware", and only
                // after a lock serial match.
                ClassLayer.GlobalVars.Software_Lock_Hardware_Software = "Software";
                                
                //Avoid between. and , byte format of date and any number type in operator culture
                System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
                // The culture is cloned first because the thread's current culture object can be
                // read-only; assigning the copy back makes "/" the decimal separator for number
                // formatting and parsing on this thread from then on.
                customCulture.NumberFormat.NumberDecimalSeparator = "/";
                System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            }
            catch (Exception err)
            {
                // A failure here is only shown; the form keeps loading and timer1 keeps ticking.
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        static bool IsPrevInstance()
        { 
            // The result includes this process itself, so more than one match means another
            // process with the same name is running.
            string name = Process.GetCurrentProcess().ProcessName;
            Process[] ps = Process.GetProcessesByName(name);
            if( ps.Length > 1 )
                return true; 
            else
                return false;
        }

        private void Single_User()
        {
            try
            {
                //تیننای تک کاربر
                ClassLayer.GlobalVars.Tiny_Is_Client_Server = "Server";
                // Setting Initialize opens the local lock. Each check below stops at the first
                // nonzero TinyErrCode and passes it to ErrorShow, which ends the application.
                TN_Lock.Initialize = true;
     
                if (TN_Lock.TinyErrCode.ToString() == "0")
                {
                    // The lock's read password is stored encrypted in Read_ID and is decrypted
                    // before it is handed to the lock.
                    TN_Lock.UserPassWord = Encrypt_Decrypt.Decryption_Text(dtTiny.Rows[0]["Read_ID"].ToString(), "YOUR_ENCRYPTION_KEY");

                    if (TN_Lock.TinyErrCode.ToString() == "0")
                    {
                        TN_Lock.ShowTinyInfo = true;
                        string str = Encrypt_Decrypt.Decryption_Text(dtTiny.Rows[0]["Serial_Number"].ToString(), "YOUR_ENCRYPTION_KEY");

                        // The lock is accepted only when its serial equals the decrypted
                        // Serial_Number; any other serial goes to ErrorShow with the current error
                        // code.
                        if (TN_Lock.SerialNumber == str)
                        {
                            tiny_class._Tiny_Status = 1;
                            tiny_class.update_Tiny_State();

                            GlobalVars.Software_Lock_Hardware_Software = "Hardware";

                            // DataPartition is parsed by label position, so "Current Year : ",
                            // "Purchase Date : " and "Extended Date : " must appear in that order.
                            // The extended date runs to the end of the text.
                            string stTiny = TN_Lock.DataPartition;

                            int Indx0 = stTiny.IndexOf("Serial : ");
                            int Indx4 = stTiny.IndexOf("Current Year : ");
                            int Indx6 = stTiny.IndexOf("Purchase Date : ");
                            int Indx5 = stTiny.IndexOf("Extended Date : ");

                            // Each field is cut off two characters before the next label. For
                            // "Current Year : 1402" followed by two characters and then "Purchase
                            // Date : ", the substring is "Current Year : 1402". The Remove calls
                            // below then strip the 15-character year label and the 16-character
                            // date labels, leaving "1402".
                            GlobalVars.Tiny_Current_Year = stTiny.Substring(Indx4, (Indx6- Indx4)-2);
                            GlobalVars.Purchase_Date_Software = stTiny.Substring(Indx6,( Indx5- Indx6)-2);
                            GlobalVars.Extended_Date_Software = stTiny.Substring(Indx5);

                            GlobalVars.Tiny_Current_Year = GlobalVars.Tiny_Current_Year.Remove(0, 15);
                            GlobalVars.Purchase_Date_Software= GlobalVars.Purchase_Date_Software.Remove(0, 16);
                            GlobalVars.Extended_Date_Software= GlobalVars.Extended_Date_Software.Remove(0, 16);
                            
                            // A purchase date of "0" means none is set; frmSet_Purchase_Date runs
                            // modally before this method continues.
                            if (GlobalVars.Purchase_Date_Software == "0")
                            {
                                new frmSet_Purchase_Date().ShowDialog();

                            }

                            LSerial1.Visible = true;
                            LSerial2.Visible = true;
                            return;
                        }
                        else
                            ErrorShow(TN_Lock.TinyErrCode.ToString());
                    }
                    else
                        ErrorShow(TN_Lock.TinyErrCode.ToString());

                }
                else
                    ErrorShow(TN_Lock.TinyErrCode.ToString());
            }
            catch (Exception E1)
            {
                // Any exception lands here, including Substring failing when a label is missing
                // and IndexOf returns -1. The status is stored as 0 and the application exits
                // after the message.
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                MsgBox.ShowMessage(0, E1.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                System.Windows.Forms.Application.Exit();
                return;
            }
        }

        private void Multi_User()
        {
            try
            {
                //تیننای شبکه
                ClassLayer.GlobalVars.Tiny_Is_Client_Server = "Client";

                // Network mode: the server IP is assigned before NetWorkINIT is set, and the same
                // error-code checks follow as in Single_User.
                TN_Lock.ServerIP = dtTiny.Rows[0]["IP_Server"].ToString();
                TN_Lock.NetWorkINIT = true;

                if (TN_Lock.TinyErrCode.ToString() == "0")
                {
                    TN_Lock.UserPassWord = Encrypt_Decrypt.Decryption_Text(dtTiny.Rows[0]["Read_ID"].ToString(), "YOUR_ENCRYPTION_KEY");

                    if (TN_Lock.TinyErrCode.ToString() == "0")
                    {
                        TN_Lock.ShowTinyInfo = true;
                        string str = Encrypt_Decrypt.Decryption_Text(dtTiny.Rows[0]["Serial_Number"].ToString(), "YOUR_ENCRYPTION_KEY");

                        if (TN_Lock.SerialNumber == str)
                        {
                            // Status 2 marks a network lock; unlike Single_User, this path leaves
                            // the lock mode in GlobalVars as it was set at load.
                            tiny_class._Tiny_Status = 2;
                            tiny_class.update_Tiny_State();

                            string stTiny = TN_Lock.DataPartition;

                            int Indx0 = stTiny.IndexOf("Serial : ");
                            int Indx4 = stTiny.IndexOf("Current Year : ");
                            int Indx6 = stTiny.IndexOf("Purchase Date : ");
                            int Indx5 = stTiny.IndexOf("Extended Date : ");

                            // Same label parsing and two-character trimming as in Single_User.
                            GlobalVars.Tiny_Current_Year = stTiny.Substring(Indx4, (Indx6 - Indx4) - 2);
                            GlobalVars.Purchase_Date_Software = stTiny.Substring(Indx6, (Indx5 - Indx6) - 2);
                            GlobalVars.Extended_Date_Software = stTiny.Substring(Indx5);

                            GlobalVars.Tiny_Current_Year = GlobalVars.Tiny_Current_Year.Remove(0, 15);
                            GlobalVars.Purchase_Date_Software = GlobalVars.Purchase_Date_Software.Remove(0, 16);
                            GlobalVars.Extended_Date_Software = GlobalVars.Extended_Date_Software.Remove(0, 16);

                            // A client cannot set the purchase date, so it asks the user to run
                            // the program on the server system and calls Application.Exit.
                            if (GlobalVars.Purchase_Date_Software == "0")
                            {


                                MsgBox.ShowMessage(0, ".جهت اعمال تنظیمات اولیه، نرم افزار را در سیستم سرور اجرا نمایید", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                System.Windows.Forms.Application.Exit();
                            }

                            LSerial1.Visible = true;
                            LSerial2.Visible = true;
                            return;
                        }
                        else
                            ErrorShow(TN_Lock.TinyErrCode.ToString());
                    }
                    else
                        ErrorShow(TN_Lock.TinyErrCode.ToString());
                }
                else
                    ErrorShow(TN_Lock.TinyErrCode.ToString());
            }
            catch (Exception E2)
            {
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                MsgBox.ShowMessage(0, E2.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Every branch shows a message, stores status 0 and exits. Codes 1 to 7 and 9 to 11 have
        /// their own text; any other string, 8 included, gets the generic message with the code
        /// appended.
        /// </summary>
        private void ErrorShow(string err)
        {
            if (err == "1")
            {
                MsgBox.ShowMessage(0, ".قفل سخت افزاری یافت نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "2")
            {
                MsgBox.ShowMessage(0, ".کلید خواندن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "3")
            {
                MsgBox.ShowMessage(0, ".قفل سخ افزاری استفاده شده متعلق به این نرم افزار نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "4")
            {
                MsgBox.ShowMessage(0, ".کلید نوشتن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "5")
            {
                MsgBox.ShowMessage(0, ".نرم افزار قادر به ایجاد سوکت در شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "6")
            {
                MsgBox.ShowMessage(0, ".در سیستم سرور نصب یا اجرا نیست Tiny Service نرم افزار\n\n.به دلیل وجود فایروال ، ارتباط کلاینت با سرور برقرار نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "7")
            {
                MsgBox.ShowMessage(0, ".تعداد کاربران استفاده کننده در شبکه بیشتر از حد مجاز است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "9")
            {
                MsgBox.ShowMessage(0, ".امکان خواندن اطلاعات در شبکه وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "10")
            {
                MsgBox.ShowMessage(0, ".داده های قفل سخت افزاری نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (err == "11")
            {
                MsgBox.ShowMessage(0, ".قفل سخت افزاری قادر به اجرا در محیط شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else
            {
                // Fallback for unlisted codes; the raw code string is shown so it can still be
                // identified.
                MsgBox.ShowMessage(0, ": خطا در ارتباط با قفل سخت افزاری\n\nError Number :  " + err, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                tiny_class._Tiny_Status = 0;
                tiny_class.update_Tiny_State();
                System.Windows.Forms.Application.Exit();
                return;
            }
        }

        /// <summary>
        /// With the bar's default 0 to 100 range, stages run when the value reaches 10, 50, 80 and
        /// 100. Each stage first stops the timer, because modal dialogs and message boxes keep
        /// pumping messages and further ticks would otherwise re-enter the stage.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
           

            try
            {
                PBar.Increment(1);
                // Lets the bar repaint before a stage does blocking work in the same tick.
                Application.DoEvents();

                if (PBar.Value == 10)
                {
                    timer1.Stop();

                   
                    // If another copy is running, the user is told and Application.Exit is called.
                    if (IsPrevInstance())
                    {
                        MsgBox.ShowMessage(0, ".برنامه در حال اجرا می باشد", "!خطا", "تایید", "", "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Application.Exit();
                    }

                    
                    // Restarting the timer lets the bar advance toward the next stage at 50.
                    timer1.Start();
                }

                if (PBar.Value == 50)
                {
                    timer1.Stop();
                    // Company selection runs modally and finishes before the database reads at
                    // stage 80.
                    new frmDefine_Select_Company().ShowDialog();
                    timer1.Start();
                }


                if (PBar.Value == 80)
                {
                    timer1.Stop();
                                        
                    // ShamsiDate produces today's date as a '/'-separated year/month/day string,
                    // and PersianCalendar turns such parts back into DateTime values for day
                    // differences.
                    ShamsiDate date = new ShamsiDate();
                    System.Globalization.PersianCalendar cg = new System.Globalization.PersianCalendar();

                    //*******************
                    //دریافت اطلاعات قفل ورژن
                    GlobalVars.dtSubSystems = setting_class.select("select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1\r\n" +
                                                                     "inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");


                         // When no lock filled the purchase date, the purchase and extended dates
                         // are decrypted from Dx and Dx1 in the first joined row.
                         if(GlobalVars.Purchase_Date_Software=="")
                        {
                            GlobalVars.Purchase_Date_Software = Encrypt_Decrypt.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["Dx"].ToString(),"YOUR_ENCRYPTION_KEY");
                            GlobalVars.Extended_Date_Software = Encrypt_Decrypt.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["Dx1"].ToString(), "YOUR_ENCRYPTION_KEY");
                        }

                      // The serial label text is decrypted from Ux of the same first row.
                      LSerial2.Text= Encrypt_Decrypt.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "YOUR_ENCRYPTION_KEY");

                    
                    //*******************
                    //دریافت اطلاعات  آخرین ورود کاربران به نرم افزار
                    GlobalVars.dtSettings = setting_class.select("select Last_Date_Login_User from tbl_Settings where ID_tbl_Settings=1");

                    // The stored last-login date is encrypted; "0" or an empty result means none
                    // has been recorded.
                    string Last_Date_Login_User = Encrypt_Decrypt.Decryption_Text(GlobalVars.dtSettings.Rows[0]["Last_Date_Login_User"].ToString(), "YOUR_ENCRYPTION_KEY");

                    // On first run, the purchase date is saved and also used as the last login.
                    // Otherwise today's date is saved, while the local variable keeps the earlier
                    // value for the comparison below.
                    if (Last_Date_Login_User == "0" || Last_Date_Login_User == "")
                    {
                        setting_class._Last_Date_Login_User = Encrypt_Decrypt.Encryption_Text(GlobalVars.Purchase_Date_Software, "YOUR_ENCRYPTION_KEY");
                        setting_class.Update_Last_Date_Login_User();
                        Last_Date_Login_User = GlobalVars.Purchase_Date_Software;
                    }
                    else
                    {
                        setting_class._Last_Date_Login_User = Encrypt_Decrypt.Encryption_Text(date.miladi_to_shamsi(DateTime.Now), "YOUR_ENCRYPTION_KEY");
                        setting_class.Update_Last_Date_Login_User();
                    }

                    
                    //********************
                    //دریافت تنظیمات از پایگاه داده
                    GlobalVars.dtSettings =GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp","Sett",1, GlobalVars.Global_ID_tbl_SalMaly,"", "frmSplash");


                    //******************
                    //بررسی تنظیمات و رویت تاریخ  های خرید 
                    

                        string[] dt = date.miladi_to_shamsi(DateTime.Now).Split('/');

                        // When the year part of today's date is at least 1405 and its month part
                        // at least 2, Application.Exit is called; the same test is repeated on the
                        // stored last-login date.
                        if (int.Parse(dt[0]) >= 1405 && int.Parse(dt[1])>=2)
                           Application.Exit();


                    // This reads the settings table returned by the Proc_Comp call, which replaced
                    // the earlier select, then decrypts its Last_Date_Login_User and splits it
                    // into year, month and day.
                    dt = Encrypt_Decrypt.Decryption_Text(GlobalVars.dtSettings.Rows[0]["Last_Date_Login_User"].ToString(), "YOUR_ENCRYPTION_KEY").Split('/');

                    if (int.Parse(dt[0]) >= 1405 && int.Parse(dt[1])>=2)
                        Application.Exit();
                       
                    // Malformed or out-of-range parts make Convert or ToDateTime throw, which
                    // sends control to the catch block below.
                    DateTime Last_date = cg.ToDateTime(Convert.ToInt32(dt[0]), Convert.ToInt32(dt[1]), Convert.ToInt32(dt[2]), 0, 0, 0, 0);


                    string[] dt1 = Last_Date_Login_User.Split('/');
                    DateTime Last_date1 = cg.ToDateTime(Convert.ToInt32(dt1[0]), Convert.ToInt32(dt1[1]), Convert.ToInt32(dt1[2]), 0, 0, 0, 0);

                    // Example: settings date 1402/05/10 and local last login 1402/05/01 give 9
                    // days, so today's date is written and used from here on.
                    TimeSpan Subt = Last_date.Subtract(Last_date1);      //تفاوت تاریخ ورود آخرین کاربر با تاریخ فعلی تنظیمات 
                    double  Substract =Subt.Days;

                    if (Substract > 0)   //در صورتانکه تاریخ ورود آخرین کاربر بیشتر از تاریخ فعلی تنظیمات باشد، تاریخ ورود آخرین کاربر بروزرسانی می گردد
                    {
                        setting_class._Last_Date_Login_User = Encrypt_Decrypt.Encryption_Text(date.miladi_to_shamsi(DateTime.Now), "YOUR_ENCRYPTION_KEY");
                        setting_class.Update_Last_Date_Login_User();
                        Last_Date_Login_User = date.miladi_to_shamsi(DateTime.Now);
                    }


                    //******************
                    //محاسبه تاریخ مجازی پایان کار با برنامه

                    dt1 = Last_Date_Login_User.Split('/');
                    // The date is parsed again because Last_Date_Login_User may have just been
                    // replaced with today's date.
                    Last_date1 = cg.ToDateTime(Convert.ToInt32(dt1[0]), Convert.ToInt32(dt1[1]), Convert.ToInt32(dt1[2]), 0, 0, 0, 0);


                    string[] dt2 = GlobalVars.Extended_Date_Software.Split('/');
                    // The extended date comes either from the lock's data or from the decrypted
                    // Dx1 column.
                    DateTime extended_Date = cg.ToDateTime(Convert.ToInt32(dt2[0]), Convert.ToInt32(dt2[1]), Convert.ToInt32(dt2[2]), 0, 0, 0, 0);

                    Subt = extended_Date.Subtract(Last_date1);  //تفاوت بین تاریخ مجازی پایان با تاریخ مجازی فعلی
                    // Example: an extended date of 1403/01/01 and a last login of 1403/01/01 give
                    // 0 days, which ends support; a last login one day earlier gives 1 and skips
                    // that path.
                    Substract = Subt.Days;

                    if (Substract <= 0)  //در صورتی که این تاریخ منفی باشد
                    {
                        // The flag is set before frmSupport opens modally, and the splash sequence
                        // continues after it closes.
                        GlobalVars.End_Support = true;
                        new frmSupport().ShowDialog();
                    }
                

                    timer1.Start();
                }
                
                if (PBar.Value == 100)
                {
                    timer1.Stop();

                    // This reads the settings table loaded by the Proc_Comp call at stage 80, so
                    // this stage depends on stage 80 having run.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPassword_requirement"]) == true)
                    {
                        // The splash is hidden rather than closed, which keeps this form and
                        // Timer_Complet alive while the next form runs.
                        this.Hide();
                        new frmLogin().Show();
                    } 
                    else
                    {
                        this.Hide();
                        // Without a password requirement, the permissions of the user with ID 1
                        // are loaded into GlobalVars before frmMain opens.
                        GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users 
                                                       inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users
                                                       where tbl_Users.ID_tbl_Users=1");

                        new frmMain().Show();
                    }
                    
                    // Timer_Complet's only handler stops it, so it fires once; timer1 stays
                    // stopped from here on.
                    Timer_Complet.Start();

                }
                
            }
            catch (Exception E)
            {
                // On any stage failure, the network setting status is reset to 0 with an empty
                // server name and saved, then the application exits.
                MsgBox.ShowMessage(0, E.Message, "!1خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Network_setting.network_Status = 0;
                Network_setting.server_Name = "";
                Network_setting.Update_Network_Setting_Status();
                Application.Exit();
            }
        }

        private void Timer_Complet_Tick(object sender, EventArgs e)
        {
            // Stops on its first tick, so this timer never repeats.
            Timer_Complet.Stop();
        }

        private void frmSplash_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the two tables the form owns when it closes.
            dtNetwork_setting.Dispose();
            dtTiny.Dispose();
        }
    }
}
