/*
 * Keeps the network settings held in one row of the Access table tbl_Network_Setting, the row
 * whose ID_Network_Setting is 1. Update_Server_Name and Update_Server_IP each write one server
 * field and set Network_Status to 1 or 2 along with it. Update_Network_Setting_Status writes the
 * status, name and IP together from the fields, and select returns rows for caller SQL.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using System.Data.OleDb;

namespace ClassLayer.Settings
{
    public class tbl_Network_Setting_Class : DataAccessLayer
    {
        #region variables

        public int iD_Network_Setting = 0;
        public int network_Status = 0;
        public string server_Name = "";
        public string server_IP = "";

        #endregion variables

        #region procedurs and functions

        public void Update_Server_IP()
        {
            Access_connect();

            // Server_Name is left as stored, so a name written earlier stays beside the new IP
            // while the status reads 2.
            string query = @"update tbl_Network_Setting set Network_Status=2,
                            Server_IP=@server_IP where ID_Network_Setting=1";

            Access_cmd.Parameters.AddWithValue("server_IP", OleDbType.LongVarChar).Value = server_IP;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }

        public void Update_Server_Name()
        {
            Access_connect();

            // Server_IP is left untouched here, and the status becomes 1.
            string query = @"update tbl_Network_Setting set Network_Status=1,
                            Server_Name=@server_Name
                            where ID_Network_Setting=1";

            Access_cmd.Parameters.AddWithValue("server_Name", OleDbType.LongVarChar).Value = server_Name;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }

        public void Update_Network_Setting_Status()
        {
            Access_connect();

            // All three columns come from the fields, so a field left at its initial value
            // replaces what is stored.
            string query = @"update tbl_Network_Setting set 
                            Network_Status=@network_Status,
                            Server_Name=@server_Name, 
                            Server_IP=@server_IP 
                            where ID_Network_Setting=1";

            // These are added in the same order as the placeholders in the query, because OleDb
            // binds parameters by position, not by name.
            Access_cmd.Parameters.AddWithValue("network_Status", OleDbType.Integer).Value = network_Status;
            Access_cmd.Parameters.AddWithValue("server_Name", OleDbType.LongVarChar).Value = server_Name;
            Access_cmd.Parameters.AddWithValue("server_IP", OleDbType.LongVarChar).Value = server_IP;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }



        public DataTable select(string query)
        {
            Access_connect();

            DataTable dt = new DataTable();
            dt = Access_dataselect(query);
            Access_cmd.Parameters.Clear();

            Access_disconnect();

            return dt;
        }
        #endregion procedurs and functions
    }
}
