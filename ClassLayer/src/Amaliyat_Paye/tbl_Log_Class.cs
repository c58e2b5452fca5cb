/*
 * Writes and deletes rows in tbl_Log. Callers set the public fields and then call a method. insert
 * and insert1 first read the highest ID_tbl_Log through select and add one to it to form the new
 * key. They fill the other columns from the clock, the machine name and GlobalVars, then execute
 * the insert. insert runs on cmd between connect and disconnect, while insert1 runs on cmd1 and
 * reports success as a bool. The delete methods remove rows by ID_tbl_SalMaly, by ID_tbl_Users, or
 * by a Log_Date range.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Log_Class : DataAccessLayer
    {
        public long _ID_tbl_Log;
        public string _Log_Description;
        /// <summary>
        /// _Log_Date and _Log_Date_Temp are read only by Delete_By_Date, as its lower and upper
        /// bounds; the insert methods ignore _Log_Date and _Log_Time and stamp the current time
        /// instead.
        /// </summary>
        public string _Log_Date;
        public string _Log_Time;
        public string _Computer_Name;
        public int _ID_tbl_Users;
        public string _Log_Date_Temp;

        public string _Form_Name = "";
        /// <summary>
        /// Taken from GlobalVars when the object is built, so Delete_By_ID_tbl_SalMaly does not see
        /// a later change to the global unless the field is reset; both insert methods read
        /// GlobalVars directly instead.
        /// </summary>
        public int _ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;

        #region BLL Methods

        public void insert()
        {

            ShamsiDate SH = new ShamsiDate();
            DataTable dt = new DataTable();
            // The maximum is read before connect() because select disconnects when it finishes; on
            // an empty table MAX yields NULL, which reads back as an empty string.
            dt = select("select MAX(ID_tbl_Log) AS Last_ID_tbl_Log from tbl_Log");

            connect();

            string query = @"insert into tbl_Log(ID_tbl_Log,Log_Description,
                                                 Log_Date,
                                                 Log_Time,
                                                 Computer_Name,
                                                 Form_Name,
                                                 ID_tbl_SalMaly, 
                                                 ID_tbl_Users) 
                                          values(@_ID_tbl_Log,@_Log_Description,
                                                 @_Log_Date,
                                                 @_Log_Time,
                                                 @_Computer_Name,
                                                 @_Form_Name,
                                                 @_ID_tbl_SalMaly, 
                                                 @_ID_tbl_Users)";
            
                cmd.Parameters.AddWithValue("_log_Description", SqlDbType.NVarChar).Value = _Log_Description;
                // The date comes from ShamsiDate.miladi_to_shamsi applied to the current time, and
                // the time is formatted on a 24-hour clock, for example 14:05:09.
                cmd.Parameters.AddWithValue("_Log_Date", SqlDbType.NVarChar).Value = SH.miladi_to_shamsi(System.DateTime.Now);
                cmd.Parameters.AddWithValue("_Log_Time", SqlDbType.NVarChar).Value = System.DateTime.Now.ToString("HH:mm:ss");
                cmd.Parameters.AddWithValue("_Computer_Name", SqlDbType.NVarChar).Value = System.Environment.MachineName;
                cmd.Parameters.AddWithValue("_Form_Name", SqlDbType.NVarChar).Value = _Form_Name;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The user ID is taken from the first row of GlobalVars.dtPermissionUser; if that
                // table has no rows or the value is not an integer, the parse throws before the
                // insert runs.
                cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The new key is the current maximum plus one, so 41 becomes 42; a table with no
                // rows or a NULL maximum starts the sequence at 1.
                if (dt.Rows.Count > 0 && dt.Rows[0]["Last_ID_tbl_Log"].ToString() != "")
                    cmd.Parameters.AddWithValue("_ID_tbl_Log", SqlDbType.BigInt).Value = long.Parse(dt.Rows[0]["Last_ID_tbl_Log"].ToString()) + 1;
                else
                    cmd.Parameters.AddWithValue("_ID_tbl_Log", SqlDbType.BigInt).Value = 1;

                docommand(query);

            // Clearing the parameters lets the next command on cmd start with an empty parameter
            // collection.
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Performs the same insert as insert, but on cmd1 through docommand1, without calling
        /// connect or disconnect, and returns docommand1's result. Any exception, including a
        /// failed parse of the user ID, is caught and returned as false.
        /// </summary>
        public bool insert1()
        {
            try
            {
                ShamsiDate SH = new ShamsiDate();
                DataTable dt = new DataTable();
                dt = select("select MAX(ID_tbl_Log) AS Last_ID_tbl_Log from tbl_Log");



                string query = @"insert into tbl_Log(ID_tbl_Log,Log_Description,
                                                 Log_Date,
                                                 Log_Time,
                                                 Computer_Name,
                                                 Form_Name,
                                                 ID_tbl_SalMaly, 
                                                 ID_tbl_Users) 
                                          values(@_ID_tbl_Log,@_Log_Description,
                                                 @_Log_Date,
                                                 @_Log_Time,
                                                 @_Computer_Name,
                                                 @_Form_Name,
                                                 @_ID_tbl_SalMaly, 
                                                 @_ID_tbl_Users)";

                cmd1.Parameters.AddWithValue("_log_Description", SqlDbType.NVarChar).Value = _Log_Description;
                cmd1.Parameters.AddWithValue("_Log_Date", SqlDbType.NVarChar).Value = SH.miladi_to_shamsi(System.DateTime.Now);
                cmd1.Parameters.AddWithValue("_Log_Time", SqlDbType.NVarChar).Value = System.DateTime.Now.ToString("HH:mm:ss");
                cmd1.Parameters.AddWithValue("_Computer_Name", SqlDbType.NVarChar).Value = System.Environment.MachineName;
                cmd1.Parameters.AddWithValue("_Form_Name", SqlDbType.NVarChar).Value = _Form_Name;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (dt.Rows.Count > 0 && dt.Rows[0]["Last_ID_tbl_Log"].ToString() != "")
                    cmd1.Parameters.AddWithValue("_ID_tbl_Log", SqlDbType.BigInt).Value = long.Parse(dt.Rows[0]["Last_ID_tbl_Log"].ToString()) + 1;
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_Log", SqlDbType.BigInt).Value = 1;

                // The parameters are cleared on both outcomes so that cmd1 can be reused for the
                // next call.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();

                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();

                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Delete_By_ID_tbl_SalMaly()
        {
            connect();
            string query = "delete tbl_Log where ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            // Uses the field, which defaults to the global value captured at construction.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete_By_ID_tbl_Users()
        {
            connect();
            string query = "delete tbl_Log where ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete_By_Date()
        {
            connect();
            // Both bounds are inclusive and are passed as NVarChar strings, so the range follows
            // the text ordering of the stored dates.
            string query = "delete tbl_Log where Log_Date>=@_Log_Date and Log_Date<=@_Log_Date_Temp";

            cmd.Parameters.AddWithValue("_Log_Date", SqlDbType.NVarChar).Value = _Log_Date;
            cmd.Parameters.AddWithValue("_Log_Date_Temp", SqlDbType.NVarChar).Value = _Log_Date_Temp;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        #endregion

        #region Select Method

        /// <summary>
        /// Runs the given query text through dataselect, then clears cmd's parameters and
        /// disconnects. The connection is therefore closed when this returns.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion
    }
}
