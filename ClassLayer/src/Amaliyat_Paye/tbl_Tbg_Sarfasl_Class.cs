/*
 * Persists tbl_Tbg_Sarfasl rows, each a code and a name under an integer key, through the command
 * inherited from DataAccessLayer. Insert writes a new code and name. Update rewrites both on the
 * row matching _ID_tbl_Tbg_Sarfasl, and Delete removes that row. Each of these connects, binds the
 * fields, calls docommand, clears the parameters and disconnects. select passes its query text
 * straight to dataselect and returns the resulting table.
 */
using System.Linq;
using System.Data;
using DataLayer;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Tbg_Sarfasl_Class : DataAccessLayer
    {
        public int _ID_tbl_Tbg_Sarfasl;
        public string _Code_Tbg_Sarfasl;
        public string _Name_Tbg_Sarfasl;


        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Tbg_Sarfasl(Code_Tbg_Sarfasl,
                                                           Name_Tbg_Sarfasl) 
                                                           values(@_Code_Tbg_Sarfasl,
                                                           @_Name_Tbg_Sarfasl)";
            cmd.Parameters.AddWithValue("_Code_Tbg_Sarfasl", SqlDbType.NVarChar).Value = _Code_Tbg_Sarfasl;
            cmd.Parameters.AddWithValue("_Name_Tbg_Sarfasl", SqlDbType.NVarChar).Value = _Name_Tbg_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Update()
        {
            connect();
            string query = @"update tbl_Tbg_Sarfasl set Code_Tbg_Sarfasl=@_Code_Tbg_Sarfasl,
                                                           Name_Tbg_Sarfasl=@_Name_Tbg_Sarfasl
                                                           where ID_tbl_Tbg_Sarfasl=@_ID_tbl_Tbg_Sarfasl";
            // The key is added after the values being set, unlike in the other classes; SqlClient
            // matches parameters by name, so this order has no effect.
            cmd.Parameters.AddWithValue("_Code_Tbg_Sarfasl", SqlDbType.NVarChar).Value = _Code_Tbg_Sarfasl;
            cmd.Parameters.AddWithValue("_Name_Tbg_Sarfasl", SqlDbType.NVarChar).Value = _Name_Tbg_Sarfasl;
            cmd.Parameters.AddWithValue("_ID_tbl_Tbg_Sarfasl", SqlDbType.Int).Value = _ID_tbl_Tbg_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string query = "delete from tbl_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=@_ID_tbl_Tbg_Sarfasl";
            cmd.Parameters.AddWithValue("_ID_tbl_Tbg_Sarfasl", SqlDbType.Int).Value = _ID_tbl_Tbg_Sarfasl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clearing after a read keeps the shared command empty for the next call on this
            // object, even though select adds no parameters itself.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

    }
}
