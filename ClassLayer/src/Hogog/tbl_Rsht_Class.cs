/*
 * Stores, changes, deletes and lists fields of study in tbl_Rsht. A caller sets the public fields
 * first and then calls one method. That method binds those fields as named parameters on the
 * inherited cmd, runs the statement, and clears the parameters so the next call on the same
 * instance starts with none. select runs whatever SQL text the caller passes, without parameters.
 */
using System.Data;
using DataLayer;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Fields of study (tbl_Rsht) used on personnel records. Each method opens and closes its own
    /// connection; none take part in a transaction.
    /// </summary>
    public class tbl_Rsht_Class : DataAccessLayer
    {
        /// <summary>
        /// Key that Update and Delete use to pick the row; Insert neither reads nor sets it.
        /// </summary>
        public int _ID_tbl_Rsht;
        /// <summary>
        /// Both text fields default to empty, so an Insert with neither set writes empty strings,
        /// not nulls.
        /// </summary>
        public string _Nam_Rsht = "";
        public string _Cod_Rsht = "";

        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Rsht(Nam_Rsht,
                                                Cod_Rsht)
                                                values(@_Nam_Rsht,
                                                @_Cod_Rsht)";
            cmd.Parameters.AddWithValue("_Nam_Rsht", SqlDbType.NVarChar).Value = _Nam_Rsht;
            cmd.Parameters.AddWithValue("_Cod_Rsht", SqlDbType.NVarChar).Value = _Cod_Rsht;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Update()
        {
            connect();
            string query = @"update tbl_Rsht set Nam_Rsht=@_Nam_Rsht,
                                                Cod_Rsht=@_Cod_Rsht
                                                where ID_tbl_Rsht=@_ID_tbl_Rsht";
            cmd.Parameters.AddWithValue("_Nam_Rsht", SqlDbType.NVarChar).Value = _Nam_Rsht;
            cmd.Parameters.AddWithValue("_Cod_Rsht", SqlDbType.NVarChar).Value = _Cod_Rsht;
            cmd.Parameters.AddWithValue("_ID_tbl_Rsht", SqlDbType.BigInt).Value = _ID_tbl_Rsht;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string query = "delete from tbl_Rsht where ID_tbl_Rsht=@_ID_tbl_Rsht";
            cmd.Parameters.AddWithValue("_ID_tbl_Rsht", SqlDbType.BigInt).Value = _ID_tbl_Rsht;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            // The empty table made above is replaced by the one dataselect returns.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
