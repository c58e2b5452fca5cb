/*
 * Inserts, updates, deletes and queries rows of tbl_Khat_Tld, copying the public fields onto
 * columns of the same names. Each method opens a connection, binds the fields it needs on the
 * inherited cmd, runs the command, clears the parameters and disconnects, so the calls do not
 * depend on one another.
 */
using System.Data;
using DataLayer;

namespace ClassLayer.Tolid
{
    public class tbl_Khat_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used by Update and Delete. Insert does not send it and does not read the new key
        /// back.
        /// </summary>
        public int _ID_tbl_Khat_Tld;
        /// <summary>
        /// The string fields start as null and must be set before Insert or Update, because
        /// SqlClient reports a parameter whose value is null as not supplied.
        /// </summary>
        public string _Name_Khat_Tld;
        public string _Maseol_Khat_Tld;
        public string _Dt_Khat_Tld;
        public bool _State;
        //***************************
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Khat_Tld(Name_Khat_Tld,
                                                           Maseol_Khat_Tld,
                                                           Dt_Khat_Tld,
                                                           State) 
                                                           values(@_Name_Khat_Tld,
                                                           @_Maseol_Khat_Tld,
                                                           @_Dt_Khat_Tld,
                                                           @_State)";
            cmd.Parameters.AddWithValue("_Name_Khat_Tld", SqlDbType.NVarChar).Value = _Name_Khat_Tld;
            cmd.Parameters.AddWithValue("_Maseol_Khat_Tld", SqlDbType.NVarChar).Value = _Maseol_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Khat_Tld", SqlDbType.NVarChar).Value = _Dt_Khat_Tld;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            docommand(query);
            // Clearing keeps cmd empty for the next call on this object; otherwise the same names
            // would be added twice.
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Update()
        {
            connect();
            // All four data columns are rewritten, so a field left at its default overwrites the
            // stored column; for example, an unset _State writes false.
            string query = @"update tbl_Khat_Tld set Name_Khat_Tld=@_Name_Khat_Tld,
                                                           Maseol_Khat_Tld=@_Maseol_Khat_Tld,
                                                           Dt_Khat_Tld=@_Dt_Khat_Tld,
                                                           State=@_State
                                                           where ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld";
            cmd.Parameters.AddWithValue("_Name_Khat_Tld", SqlDbType.NVarChar).Value = _Name_Khat_Tld;
            cmd.Parameters.AddWithValue("_Maseol_Khat_Tld", SqlDbType.NVarChar).Value = _Maseol_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Khat_Tld", SqlDbType.NVarChar).Value = _Dt_Khat_Tld;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Delete()
        {
            connect();
            // Deletes the rows with this key; a key that matches nothing deletes nothing.
            string query = @"delete from tbl_Khat_Tld where ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public DataTable select(string query)
        {
            // Runs the caller's full query text with no parameters and returns the table
            // dataselect fills, with the connection opened and closed around it.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        //***************************
    }
}
