/*
 * Adds, renames, switches and deletes production projects in tbl_Tld_Prj. A caller fills the
 * public fields and calls one method. Each method binds those fields as named parameters on the
 * inherited cmd, runs the statement and clears the parameters before disconnecting, so one
 * instance can be reused for several calls. select runs caller-supplied SQL without parameters.
 */
using System.Data;
using DataLayer;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// Production projects in tbl_Tld_Prj. Each method opens and closes its own connection; none
    /// take part in a transaction.
    /// </summary>
    public class tbl_Tld_Prj_Class : DataAccessLayer
    {
        /// <summary>
        /// Identity key; Insert lets the table assign it.
        /// </summary>
        public long _ID_tbl_Tld_Prj;
        /// <summary>
        /// Written only by Insert; setting it before Update has no effect.
        /// </summary>
        public string _Code_Moein_Tld_Prj = "";
        public string _Name_Tld_Prj = "";
        public string _Code_Tld_Prj = "";
        /// <summary>
        /// Bound as Bit, so true and false are stored as 1 and 0.
        /// </summary>
        public bool _State;

        /// <summary>
        /// The new key is not read back, and _ID_tbl_Tld_Prj keeps its earlier value, so a caller
        /// that needs the key must select it.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Tld_Prj(Code_Moein_Tld_Prj,
                                                           Name_Tld_Prj,
                                                           Code_Tld_Prj,
                                                           State) 
                                                           values(@_Code_Moein_Tld_Prj,
                                                           @_Name_Tld_Prj,
                                                           @_Code_Tld_Prj,
                                                           @_State)";
            cmd.Parameters.AddWithValue("_Code_Moein_Tld_Prj", SqlDbType.NVarChar).Value = _Code_Moein_Tld_Prj;
            cmd.Parameters.AddWithValue("_Name_Tld_Prj", SqlDbType.NVarChar).Value = _Name_Tld_Prj;
            cmd.Parameters.AddWithValue("_Code_Tld_Prj", SqlDbType.NVarChar).Value = _Code_Tld_Prj;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Name and state only; the project's codes are fixed once it is defined.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Tld_Prj set Name_Tld_Prj=@_Name_Tld_Prj,
                                                           State=@_State
                                                           where ID_tbl_Tld_Prj=@_ID_tbl_Tld_Prj";
            cmd.Parameters.AddWithValue("_Name_Tld_Prj", SqlDbType.NVarChar).Value = _Name_Tld_Prj;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            // Only the row with this key changes; an unmatched key changes nothing, and nothing
            // here reports it.
            cmd.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            // Removes the row by key alone, whatever its State.
            string query = "delete from tbl_Tld_Prj where ID_tbl_Tld_Prj=@_ID_tbl_Tld_Prj";
            cmd.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            // Runs the caller's text as is; dataselect's table replaces the empty one created
            // above.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
