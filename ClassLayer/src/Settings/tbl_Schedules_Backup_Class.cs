/*
 * Keeps the automatic backup schedule as a row of tbl_Schedules_Backup. A caller fills the public
 * fields; then Insert adds a row, or Update rewrites the row whose key is in
 * _ID_tbl_Schedules_Backup. Insert and Update share Add_Schedule_Parameters, which binds the
 * schedule fields and the last-change stamp, so the two stay in step; only Insert adds the
 * creating user and the creation stamp. Each method binds parameters on the inherited cmd, runs
 * the statement and clears them before disconnecting, and select runs caller-supplied SQL as is.
 */
using System.Data;
using DataLayer;

namespace ClassLayer.Settings
{
    /// <summary>
    /// The automatic backup schedule in tbl_Schedules_Backup (one row is used): daily at a time, or
    /// hourly with a repeat choice. Both pickers' times are stored whichever option is chosen.
    /// </summary>
    public class tbl_Schedules_Backup_Class : DataAccessLayer
    {
        public int _ID_tbl_Schedules_Backup;
        /// <summary>
        /// Chooses the daily option; nothing here forces it to differ from _rdoEver_Hour, and both
        /// are stored as given.
        /// </summary>
        public bool _rdoEver_Day;
        /// <summary>
        /// Time of day for the daily option as separate hour, minute and second ints; nothing here
        /// checks their ranges.
        /// </summary>
        public int _Hour_Ever_Day;
        public int _minute_Ever_Day;
        public int _second_Ever_Day;
        public bool _rdoEver_Hour;
        public int _Hour_Ever_Hour;
        public int _minute_Ever_Hour;
        public int _second_Ever_Hour;
        /// <summary>
        /// Repeat value for the hourly option, the only schedule number bound as Int rather than as
        /// text.
        /// </summary>
        public int _Tekrar_Ever_Hour;
        /// <summary>
        /// Creation date and time text as the caller formats it; Insert stores them unchanged.
        /// </summary>
        public string _Dt_C = "";
        public string _Tm_C = "";
        /// <summary>
        /// Last-change stamp; Insert writes it too, so a new row gets these values, which default
        /// to empty strings and user 0.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// ID_tbl_Users is the logged-in user from GlobalVars; the list joins on it.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Schedules_Backup(ID_tbl_Users,
                                                Dt_C,
                                                Tm_C,
                                                rdoEver_Day,
                                                Hour_Ever_Day,
                                                minute_Ever_Day,
                                                second_Ever_Day,
                                                rdoEver_Hour,
                                                Hour_Ever_Hour,
                                                minute_Ever_Hour,
                                                second_Ever_Hour,
                                                Tekrar_Ever_Hour,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_Users,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_rdoEver_Day,
                                                @_Hour_Ever_Day,
                                                @_minute_Ever_Day,
                                                @_second_Ever_Day,
                                                @_rdoEver_Hour,
                                                @_Hour_Ever_Hour,
                                                @_minute_Ever_Hour,
                                                @_second_Ever_Hour,
                                                @_Tekrar_Ever_Hour,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // The creating user is read from the first row of GlobalVars.dtPermissionUser, not
            // from a field, so that table must hold a row whose ID_tbl_Users parses as an int
            // before Insert is called; int.Parse throws on an empty or non-numeric value.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            // Adds the remaining twelve parameters the statement names, taken from the schedule
            // and last-change fields.
            Add_Schedule_Parameters();
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the schedule and the last-change stamp; the creation stamp stays.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Schedules_Backup set rdoEver_Day=@_rdoEver_Day,
                                                Hour_Ever_Day=@_Hour_Ever_Day,
                                                minute_Ever_Day=@_minute_Ever_Day,
                                                second_Ever_Day=@_second_Ever_Day,
                                                rdoEver_Hour=@_rdoEver_Hour,
                                                Hour_Ever_Hour=@_Hour_Ever_Hour,
                                                minute_Ever_Hour=@_minute_Ever_Hour,
                                                second_Ever_Hour=@_second_Ever_Hour,
                                                Tekrar_Ever_Hour=@_Tekrar_Ever_Hour,
                                                Dt_Up=@_Dt_Up,
                                                Tm_Up=@_Tm_Up,
                                                ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Schedules_Backup=@_ID_tbl_Schedules_Backup";
            // Binds the same twelve values Insert uses; the row key is added afterwards because
            // only this statement filters on it.
            Add_Schedule_Parameters();
            // An unmatched key makes the statement change no rows, and nothing here checks the
            // count.
            cmd.Parameters.AddWithValue("_ID_tbl_Schedules_Backup", SqlDbType.BigInt).Value = _ID_tbl_Schedules_Backup;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            // Removes only the row with this key; other schedule rows remain.
            string query = "delete from tbl_Schedules_Backup where ID_tbl_Schedules_Backup=@_ID_tbl_Schedules_Backup";
            cmd.Parameters.AddWithValue("_ID_tbl_Schedules_Backup", SqlDbType.BigInt).Value = _ID_tbl_Schedules_Backup;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            // Runs the caller's SQL text exactly as passed; no parameters are bound for it.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// The schedule and last-change parameters shared by Insert and Update.
        /// </summary>
        private void Add_Schedule_Parameters()
        {
            cmd.Parameters.AddWithValue("_rdoEver_Day", SqlDbType.Bit).Value = _rdoEver_Day;
            // Hour, minute and second are ints converted with ToString, so the columns receive
            // text such as "9" and "30" rather than padded values.
            cmd.Parameters.AddWithValue("_Hour_Ever_Day", SqlDbType.NVarChar).Value = _Hour_Ever_Day.ToString();
            cmd.Parameters.AddWithValue("_minute_Ever_Day", SqlDbType.NVarChar).Value = _minute_Ever_Day.ToString();
            cmd.Parameters.AddWithValue("_second_Ever_Day", SqlDbType.NVarChar).Value = _second_Ever_Day.ToString();
            cmd.Parameters.AddWithValue("_rdoEver_Hour", SqlDbType.Bit).Value = _rdoEver_Hour;
            cmd.Parameters.AddWithValue("_Hour_Ever_Hour", SqlDbType.NVarChar).Value = _Hour_Ever_Hour.ToString();
            cmd.Parameters.AddWithValue("_minute_Ever_Hour", SqlDbType.NVarChar).Value = _minute_Ever_Hour.ToString();
            cmd.Parameters.AddWithValue("_second_Ever_Hour", SqlDbType.NVarChar).Value = _second_Ever_Hour.ToString();
            // The repeat value and the changing user id are the only ints bound without
            // conversion.
            cmd.Parameters.AddWithValue("_Tekrar_Ever_Hour", SqlDbType.Int).Value = _Tekrar_Ever_Hour;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
        }
    }
}
