/*
 * Maps rows of the tbl_J_K table to public fields and writes them with parameterised insert,
 * update and delete statements, plus a select that runs caller-supplied SQL. Each method opens the
 * connection inherited from DataAccessLayer, fills the shared cmd parameters from the fields, runs
 * the statement, clears the parameters and disconnects, so callers set the fields before calling.
 */
using DataLayer;
using System.Data.SqlClient;
using System.Data;

namespace ClassLayer.Factor
{
    public class tbl_J_K_Class : DataAccessLayer
    {
        
        /// <summary>
        /// Row key; read only by Update and Delete to pick the row, and not written by Insert.
        /// </summary>
        public long _ID_tbl_J_K;
        public long _ID_tbl_KH_K;
        public long _T_KH_K;
        public long _ID_tbl_K_ToJ;
        public long _T_K_ToJ;
        public int _ID_tbl_Anbar;
        

        public void Insert()
        {

            connect();
            // The key column is left out of the column list, so its value comes from the table
            // definition and _ID_tbl_J_K is not updated afterwards.
            string query = @"insert into tbl_J_K(ID_tbl_KH_K,
                                                 T_KH_K,
                                                 ID_tbl_K_ToJ,
                                                 T_K_ToJ,
                                                 ID_tbl_Anbar) 
                                                 values(@_ID_tbl_KH_K,
                                                 @_T_KH_K,
                                                 @_ID_tbl_K_ToJ,
                                                 @_T_K_ToJ,
                                                 @_ID_tbl_Anbar)";

            // The SqlDbType passed to AddWithValue is only an initial value; the .Value assignment
            // replaces it with the field, whose type then shapes the parameter.
            cmd.Parameters.AddWithValue("_ID_tbl_KH_K", SqlDbType.BigInt).Value = _ID_tbl_KH_K;
            cmd.Parameters.AddWithValue("_T_KH_K", SqlDbType.BigInt).Value = _T_KH_K;
            cmd.Parameters.AddWithValue("_ID_tbl_K_ToJ", SqlDbType.BigInt).Value = _ID_tbl_K_ToJ;
            cmd.Parameters.AddWithValue("_T_K_ToJ", SqlDbType.BigInt).Value = _T_K_ToJ;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;

            docommand(query);
            // cmd is shared by all methods, so its parameters are cleared after every run;
            // otherwise the next call would add a second parameter with the same name.
            cmd.Parameters.Clear();

            disconnect();

        }
        public void Update()
        {
            connect();
            // Changes only the row whose key equals _ID_tbl_J_K; if no row matches, nothing
            // changes.
            string query = @"update tbl_J_K set ID_tbl_KH_K=@_ID_tbl_KH_K,
                                                 T_KH_K=@_T_KH_K,
                                                 ID_tbl_K_ToJ=@_ID_tbl_K_ToJ,
                                                 T_K_ToJ=@_T_K_ToJ,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar
                                                 where ID_tbl_J_K=@_ID_tbl_J_K";

            cmd.Parameters.AddWithValue("_ID_tbl_J_K", SqlDbType.BigInt).Value = _ID_tbl_J_K;
            cmd.Parameters.AddWithValue("_ID_tbl_KH_K", SqlDbType.BigInt).Value = _ID_tbl_KH_K;
            cmd.Parameters.AddWithValue("_T_KH_K", SqlDbType.BigInt).Value = _T_KH_K;
            cmd.Parameters.AddWithValue("_ID_tbl_K_ToJ", SqlDbType.BigInt).Value = _ID_tbl_K_ToJ;
            cmd.Parameters.AddWithValue("_T_K_ToJ", SqlDbType.BigInt).Value = _T_K_ToJ;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public void Delete()
        {
            connect();
            string query = @"delete tbl_J_K where ID_tbl_J_K=@_ID_tbl_J_K";

            cmd.Parameters.AddWithValue("_ID_tbl_J_K", SqlDbType.BigInt).Value = _ID_tbl_J_K;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();

            // The query text is run as given with no parameters added, so any values must already
            // be written into it.
            dt = dataselect(query);

            cmd.Parameters.Clear();

            disconnect();
            return dt;
        }
    }
}
