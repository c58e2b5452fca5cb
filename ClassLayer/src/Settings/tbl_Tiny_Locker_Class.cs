/*
 * Reads and updates settings in tbl_Tiny_Locker through the base class's Access (OLE DB) helpers
 * instead of the SQL ones. Both update methods hard-code ID_tbl_Tiny_Locker=1, so they always
 * change the row with that key, and only Tiny_Status and IP_Server are written.
 */
using System.Data.OleDb;

namespace ClassLayer.Settings
{
    public class tbl_Tiny_Locker_Class : DataLayer.DataAccessLayer
    {
        #region Public Properties
        public int _ID_tbl_Tiny_Locker;
        public string _Serial_Number;
        public string _Special_ID;
        public string _Network_Status;
        public string _Users_Number;
        public string _Read_ID;
        public string _Write_ID;
        public int _Tiny_Status;
        public string _IP_Server;
        #endregion
        // Methodes =================================
        //  update_Tiny_State 
        public void update_Tiny_State()
        {
            Access_connect();
            string cmdtxt = @"update tbl_Tiny_Locker set Tiny_Status=@_Tiny_Status where ID_tbl_Tiny_Locker=1";
            // Each update opens and closes its own Access connection and clears Access_cmd's
            // parameters so the next statement starts with none.
            Access_cmd.Parameters.AddWithValue("_Tiny_Status", OleDbType.LongVarChar).Value = _Tiny_Status;
            Access_docommand(cmdtxt);
            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }

        public void update_Tiny_IP_Server()
        {
            Access_connect();
            string cmdtxt = @"update tbl_Tiny_Locker set IP_Server=@_IP_Server where ID_tbl_Tiny_Locker=1";
            Access_cmd.Parameters.AddWithValue("_IP_Server", OleDbType.LongVarChar).Value = _IP_Server;
            Access_docommand(cmdtxt);
            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }
        //  Select 
        public System.Data.DataTable select(string query)
        {
            Access_connect();
            System.Data.DataTable dt = new System.Data.DataTable();
            // The query text runs as given on the Access connection.
            dt = Access_dataselect(query);
            cmd.Parameters.Clear();
            Access_disconnect();
            return dt;
        }
    }
}
