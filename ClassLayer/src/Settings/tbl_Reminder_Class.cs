using DataLayer;
using System.Data;

namespace ClassLayer.Settings
{
    /// <summary>
    /// لیست متغیر ها و عملیات های جدول یادآوری ها
    /// </summary>
    public class tbl_Reminder_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// ایندکس یادآوری که مربوط به جدول می باشد
        /// </summary>
        public long _ID_tbl_Reminder = 0;
        /// <summary>
        /// عنوان یادآوری
        /// </summary>
        public string _R_Title  = "";
        /// <summary>
        /// توضیحات مربوط به یادآوری
        /// </summary>
        public string _R_Descript = "";
        /// <summary>
        /// نوع تکرار یادآوری را نگه داری
        /// </summary>
        public string _R_Repeat = "";
        /// <summary>
        /// را ذخیره می کند (عالی هر روز هفته و...) توضیحات مربوط به نوع تکرار یادآوری
        /// </summary>
        public string _R_Repeat_Descript = "";
        /// <summary>
        /// در صورت انتخاب روزهای هفته این متغیر برای تتطبیق روز هفته انتخال می شود
        /// </summary>
        public string _R_WeekDay = "";
        /// <summary>
        /// در صورت انتخاب روزهای ماهیانه این متغیر برای تتطبیق روز ماه انتخال می شود
        /// </summary>
        public string _R_MonthDay = "";
        /// <summary>
        /// تاریخ را ذخیره می کند در صورت یک بار در روز تاریخ یادآوری
        /// </summary>
        public string _R_Date = "";
        /// <summary>
        /// ساعت یادآوری
        /// </summary>
        public string _R_Hour = "";
        /// <summary>
        /// دقیقه یادآوری
        /// </summary>
        public string _R_Minute = "";
        /// <summary>
        /// وضعیت یادآوری قبل یا بعد از انجام
        /// </summary>
        public string _R_State;
        /// <summary>
        /// نشان دهنده نمایش یادآوری به کاربر نمایش داده شده یا خیر
        /// </summary>
        public string _R_Showed;
        /// <summary>
        /// کاربری که یادآوری به نام او ثبت می شود
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// درج در جدول
        /// </summary>
        public void insert()
        {
            DataLayer.DataAccessLayer.connect();

            // The reminder's owner is set only here. update() leaves ID_tbl_Users unchanged, so a
            // reminder stays with the user it was created for.
            string query = @"insert into tbl_Reminder(R_Title,R_Descript,
                                                      R_Repeat,R_Repeat_Descript,
                                                      R_WeekDay,R_MonthDay,
                                                      R_Date,
                                                      R_Hour,R_Minute,
                                                      R_State,R_Showed,ID_tbl_Users) 
                                                      values(@_R_Title,@_R_Descript,
                                                      @_R_Repeat,@_R_Repeat_Descript,
                                                      @_R_WeekDay,@_R_MonthDay,
                                                      @_R_Date,
                                                      @_R_Hour,@_R_Minute,
                                                      @_R_State,@_R_Showed,@_ID_tbl_Users)";

            // Parameter names omit the "@" used in the SQL text; SqlClient matches them anyway.
            // The SqlDbType passed here is replaced by the assigned Value, so each parameter's
            // type comes from the field's C# type.
            cmd.Parameters.AddWithValue("_R_Title", SqlDbType.NVarChar).Value = _R_Title;
            cmd.Parameters.AddWithValue("_R_Descript", SqlDbType.NVarChar).Value = _R_Descript;
            cmd.Parameters.AddWithValue("_R_Repeat", SqlDbType.NVarChar).Value = _R_Repeat;
            cmd.Parameters.AddWithValue("_R_Repeat_Descript", SqlDbType.NVarChar).Value = _R_Repeat_Descript;
            cmd.Parameters.AddWithValue("_R_WeekDay", SqlDbType.NVarChar).Value = _R_WeekDay;
            cmd.Parameters.AddWithValue("_R_MonthDay", SqlDbType.NVarChar).Value = _R_MonthDay;
            cmd.Parameters.AddWithValue("_R_Date", SqlDbType.NVarChar).Value = _R_Date;
            cmd.Parameters.AddWithValue("_R_Hour", SqlDbType.NVarChar).Value = _R_Hour;
            cmd.Parameters.AddWithValue("_R_Minute", SqlDbType.NVarChar).Value = _R_Minute;
            // _R_State and _R_Showed have no initializer, unlike the other strings. Set them
            // before calling insert(), or the parameter value is null.
            cmd.Parameters.AddWithValue("_R_State", SqlDbType.NVarChar).Value = _R_State;
            cmd.Parameters.AddWithValue("_R_Showed", SqlDbType.NVarChar).Value = _R_Showed;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            // The command runs on the shared inherited cmd, so the parameters added above must be
            // the only ones on it at this point.
            docommand(query);
            // Parameters are cleared after each command because cmd is shared. Leftover names
            // would clash with the next method's AddWithValue calls.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ویرایش در جدول
        /// </summary>
        public void update()
        {
            DataLayer.DataAccessLayer.connect();

            // Every editable column is overwritten from the fields. Load all of them from the
            // current row first, or blank field values will replace stored ones. ID_tbl_Users is
            // not part of this statement.
            string query = @"update tbl_Reminder set  R_Title=@_R_Title,R_Descript=@_R_Descript,
                                                      R_Repeat=@_R_Repeat,R_Repeat_Descript=@_R_Repeat_Descript,
                                                      R_WeekDay=@_R_WeekDay,R_MonthDay=@_R_MonthDay,
                                                      R_Date=@_R_Date,
                                                      R_Hour=@_R_Hour,R_Minute=@_R_Minute,
                                                      R_State=@_R_State,R_Showed=@_R_Showed
                                                      where ID_tbl_Reminder=@_ID_tbl_Reminder";

            // _ID_tbl_Reminder starts at 0. If it is not set to an existing row's ID, the WHERE
            // matches nothing and no row changes.
            cmd.Parameters.AddWithValue("_ID_tbl_Reminder", SqlDbType.BigInt).Value = _ID_tbl_Reminder;
            cmd.Parameters.AddWithValue("_R_Title", SqlDbType.NVarChar).Value = _R_Title;
            cmd.Parameters.AddWithValue("_R_Descript", SqlDbType.NVarChar).Value = _R_Descript;
            cmd.Parameters.AddWithValue("_R_Repeat", SqlDbType.NVarChar).Value = _R_Repeat;
            cmd.Parameters.AddWithValue("_R_Repeat_Descript", SqlDbType.NVarChar).Value = _R_Repeat_Descript;
            cmd.Parameters.AddWithValue("_R_WeekDay", SqlDbType.NVarChar).Value = _R_WeekDay;
            cmd.Parameters.AddWithValue("_R_MonthDay", SqlDbType.NVarChar).Value = _R_MonthDay;
            cmd.Parameters.AddWithValue("_R_Date", SqlDbType.NVarChar).Value = _R_Date;
            cmd.Parameters.AddWithValue("_R_Hour", SqlDbType.NVarChar).Value = _R_Hour;
            cmd.Parameters.AddWithValue("_R_Minute", SqlDbType.NVarChar).Value = _R_Minute;
            cmd.Parameters.AddWithValue("_R_State", SqlDbType.NVarChar).Value = _R_State;
            cmd.Parameters.AddWithValue("_R_Showed", SqlDbType.NVarChar).Value = _R_Showed;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ویرایش وضعیت قبل یا بعد از انام
        /// </summary>
        public void update_State()
        {
            DataLayer.DataAccessLayer.connect();

            // Only the done state changes. The schedule, text and shown flag stay as stored, so
            // this can be called without loading the other fields.
            string query = @"update tbl_Reminder set R_State=@_R_State
                             where ID_tbl_Reminder=@_ID_tbl_Reminder";

            cmd.Parameters.AddWithValue("_ID_tbl_Reminder", SqlDbType.BigInt).Value = _ID_tbl_Reminder;
            cmd.Parameters.AddWithValue("_R_State", SqlDbType.NVarChar).Value = _R_State;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ویرایش وضعیت نمایش یادآوری به کاربر
        /// </summary>
        public void update_Showed()
        {
            DataLayer.DataAccessLayer.connect();

            // Only the shown flag changes. This lets the flag be reset or set on its own without
            // touching the schedule or the done state.
            string query = @"update tbl_Reminder set R_Showed=@_R_Showed
                             where ID_tbl_Reminder=@_ID_tbl_Reminder";

            cmd.Parameters.AddWithValue("_ID_tbl_Reminder", SqlDbType.BigInt).Value = _ID_tbl_Reminder;
            cmd.Parameters.AddWithValue("_R_Showed", SqlDbType.NVarChar).Value = _R_Showed;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        ///  در مواقعی که روی قطع همان جاری اعمال شودی ویرایش و اصلاح زمان یادآوری
        /// </summary>
        public void update_Time()
        {
            DataLayer.DataAccessLayer.connect();

            // Only the hour and minute change. The repeat type, weekday, month day and date keep
            // their stored values.
            string query = @"update tbl_Reminder set R_Hour=@_R_Hour,R_Minute=@_R_Minute
                             where ID_tbl_Reminder=@_ID_tbl_Reminder";

            cmd.Parameters.AddWithValue("_ID_tbl_Reminder", SqlDbType.BigInt).Value = _ID_tbl_Reminder;
            cmd.Parameters.AddWithValue("_R_Hour", SqlDbType.NVarChar).Value = _R_Hour;
            cmd.Parameters.AddWithValue("_R_Minute", SqlDbType.NVarChar).Value = _R_Minute;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// حذف از جدول
        /// </summary>
        public void delete()
        {
            DataLayer.DataAccessLayer.connect();

            // This removes a single reminder by key. If the ID is 0 or unknown, nothing is deleted
            // and no error is raised.
            string query = @"delete tbl_Reminder where ID_tbl_Reminder=@_ID_tbl_Reminder";

            cmd.Parameters.AddWithValue("_ID_tbl_Reminder", SqlDbType.BigInt).Value = _ID_tbl_Reminder;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// واکشی از جدول
        /// </summary>
        public DataTable select(string query)
        {
            // The query text is run as given, and no parameters are bound here. The Clear below
            // only empties cmd for the next caller.
            DataLayer.DataAccessLayer.connect();

            DataTable dt = new DataTable();
            // The empty table created above is replaced by the one dataselect returns.
            dt = dataselect(query);
           
            cmd.Parameters.Clear();
            disconnect();
            return dt;

        }
    }
}
