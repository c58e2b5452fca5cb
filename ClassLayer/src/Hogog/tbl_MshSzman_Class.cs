/*
 * Maintains table tbl_MshSzman, whose rows hold a name and a code. Callers set the public fields,
 * then Insert, Update or Delete binds them as named parameters and runs one statement between
 * connect and disconnect on the inherited cmd. select runs a query the caller has written in the
 * same way and returns its rows.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_MshSzman_Class : DataAccessLayer
    {
        public int _ID_tbl_MshSzman;
        public String _Nam_MshSzman;
        public String _Cod_MshSzman;

        public void Insert()
        {
            connect();
            String query = @"insert into tbl_MshSzman(Nam_MshSzman,Cod_MshSzman)
                                                values(@_Nam_MshSzman,@_Cod_MshSzman)";
            cmd.Parameters.AddWithValue("_Nam_MshSzman", System.Data.SqlDbType.NVarChar).Value = _Nam_MshSzman;
            cmd.Parameters.AddWithValue("_Cod_MshSzman", System.Data.SqlDbType.NVarChar).Value = _Cod_MshSzman;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites both the name and the code of the row with key _ID_tbl_MshSzman, so both fields
        /// must be set before the call.
        /// </summary>
        public void Update()
        {
            connect();
            String query = @"update tbl_MshSzman set Nam_MshSzman=@_Nam_MshSzman,Cod_MshSzman=@_Cod_MshSzman
                                                where ID_tbl_MshSzman=@_ID_tbl_MshSzman";
            cmd.Parameters.AddWithValue("_ID_tbl_MshSzman", System.Data.SqlDbType.Int).Value = _ID_tbl_MshSzman;
            cmd.Parameters.AddWithValue("_Nam_MshSzman", System.Data.SqlDbType.NVarChar).Value = _Nam_MshSzman;
            cmd.Parameters.AddWithValue("_Cod_MshSzman", System.Data.SqlDbType.NVarChar).Value = _Cod_MshSzman;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes by key only; _Nam_MshSzman and _Cod_MshSzman are not read.
        /// </summary>
        public void Delete()
        {
            connect();
            String query = "delete tbl_MshSzman where ID_tbl_MshSzman=@_ID_tbl_MshSzman";
            cmd.Parameters.AddWithValue("_ID_tbl_MshSzman", System.Data.SqlDbType.Int).Value = _ID_tbl_MshSzman;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Parameters are cleared even though none are bound here, so cmd is empty for the next
        /// call.
        /// </summary>
        public DataTable select(string query)
        {
            var dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
