/*
 * Stores and edits rows of tbl_Nbt. Callers set the public fields and call Insert, Update or
 * Delete; each opens the inherited connection, binds the fields as named parameters, runs one
 * statement, clears the parameters and disconnects. select runs a query built by the caller and
 * returns the result table. Unlike tbl_MzyMostr_Class, this class keeps no audit stamp and has no
 * check for concurrent edits.
 */
using System;
using System.Data;
using DataLayer;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_Nbt_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used only in the where clause of Update and Delete.
        /// </summary>
        public int _ID_tbl_Nbt;
        public string _Nam_Nbt;
        public int _Cod_Nbt;
        /// <summary>
        /// The remaining fields map to columns of the same name without the underscore. The four
        /// flags are bound as Bit parameters.
        /// </summary>
        public double _Drsd_Nbt;
        public Boolean _chkBime_Nbt;
        public Boolean _chkLst_Bime_Nbt;
        public Boolean _chkMalyat_Nbt;
        public Boolean _chkLst_Malyat_Nbt;

        /// <summary>
        /// Inserts a row from every field except _ID_tbl_Nbt. The new key is not read back into the
        /// instance.
        /// </summary>
        public void Insert()
        {
            connect();

            // Columns and values are matched by position, so both lists must change together,
            // along with the AddWithValue calls.
            string strqry = @"insert into tbl_Nbt(Nam_Nbt,
                                                Cod_Nbt,
                                                Drsd_Nbt,
                                                chkBime_Nbt,
                                                chkLst_Bime_Nbt,
                                                chkMalyat_Nbt,
                                                chkLst_Malyat_Nbt)
                                                values(@_Nam_Nbt,
                                                @_Cod_Nbt,
                                                @_Drsd_Nbt,
                                                @_chkBime_Nbt,
                                                @_chkLst_Bime_Nbt,
                                                @_chkMalyat_Nbt,
                                                @_chkLst_Malyat_Nbt)";




            cmd.Parameters.AddWithValue("_Nam_Nbt", System.Data.SqlDbType.NVarChar).Value = _Nam_Nbt;
            cmd.Parameters.AddWithValue("_Cod_Nbt", System.Data.SqlDbType.Int).Value = _Cod_Nbt;
            cmd.Parameters.AddWithValue("_Drsd_Nbt", System.Data.SqlDbType.Decimal).Value = _Drsd_Nbt;
            cmd.Parameters.AddWithValue("_chkBime_Nbt", System.Data.SqlDbType.Bit).Value = _chkBime_Nbt;
            cmd.Parameters.AddWithValue("_chkLst_Bime_Nbt", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_Nbt;
            cmd.Parameters.AddWithValue("_chkMalyat_Nbt", System.Data.SqlDbType.Bit).Value = _chkMalyat_Nbt;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_Nbt", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_Nbt;


            docommand(strqry);
            // Clearing the shared cmd parameters lets the next method on this instance start from
            // an empty list.
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Overwrites every data column of the row whose key is _ID_tbl_Nbt. A key that matches no
        /// row changes nothing.
        /// </summary>
        public void Update()
        {
            connect();

            string strqry = @"update tbl_Nbt set Nam_Nbt=@_Nam_Nbt,
                                                Cod_Nbt=@_Cod_Nbt,
                                                Drsd_Nbt=@_Drsd_Nbt,
                                                chkBime_Nbt=@_chkBime_Nbt,
                                                chkLst_Bime_Nbt=@_chkLst_Bime_Nbt,
                                                chkMalyat_Nbt=@_chkMalyat_Nbt,
                                                chkLst_Malyat_Nbt=@_chkLst_Malyat_Nbt
                                                where ID_tbl_Nbt=@_ID_tbl_Nbt";
            cmd.Parameters.AddWithValue("_ID_tbl_Nbt", System.Data.SqlDbType.Int).Value = _ID_tbl_Nbt;

            cmd.Parameters.AddWithValue("_Nam_Nbt", System.Data.SqlDbType.NVarChar).Value = _Nam_Nbt;
            cmd.Parameters.AddWithValue("_Cod_Nbt", System.Data.SqlDbType.Int).Value = _Cod_Nbt;
            cmd.Parameters.AddWithValue("_Drsd_Nbt", System.Data.SqlDbType.Decimal).Value = _Drsd_Nbt;
            cmd.Parameters.AddWithValue("_chkBime_Nbt", System.Data.SqlDbType.Bit).Value = _chkBime_Nbt;
            cmd.Parameters.AddWithValue("_chkLst_Bime_Nbt", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_Nbt;
            cmd.Parameters.AddWithValue("_chkMalyat_Nbt", System.Data.SqlDbType.Bit).Value = _chkMalyat_Nbt;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_Nbt", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_Nbt;


            docommand(strqry);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Removes the row whose key is _ID_tbl_Nbt. Nothing is deleted when no row matches.
        /// </summary>
        public void Delete()
        {
            connect();

            string strqry = @"delete tbl_Nbt where ID_tbl_Nbt=@_ID_tbl_Nbt";
            cmd.Parameters.AddWithValue("_ID_tbl_Nbt", System.Data.SqlDbType.Int).Value = _ID_tbl_Nbt;
            docommand(strqry);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text exactly as the caller built it, with no parameters. Clearing
        /// afterwards keeps the shared command empty for the next call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }


    }
}
