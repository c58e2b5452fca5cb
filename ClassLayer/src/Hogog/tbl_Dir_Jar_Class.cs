/*
 * Inserts, updates and deletes rows of tbl_Dir_Jar from the public fields, and runs free-form
 * queries through select. Each write opens the inherited connection, binds the fields as
 * parameters on the shared cmd, runs docommand, then clears the parameters and disconnects. The
 * caller sets the fields first. Update and Delete locate the row by _ID_tbl_Dir_Jar.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Hogog
{
    public class tbl_Dir_Jar_Class : DataAccessLayer
    {
        #region Definition
        /// <summary>
        /// Used only by Update and Delete; Insert leaves it out of the column list, so its value
        /// comes from the database side.
        /// </summary>
        public int _ID_tbl_Dir_Jar;
        public int _AzDir_Jar;
        public int _AzDir_Jar1;
        public int _TaDir_Jar;
        public int _TaDir_Jar1;
        /// <summary>
        /// _Mbg1_Jar and _Mbg2_Jar are doubles and are assigned as parameter values unchanged.
        /// </summary>
        public double _Mbg1_Jar;
        public double _Mbg2_Jar;
        #endregion

        #region Methodes
        public void Insert()
        {
            connect();

            string _query = @"insert into tbl_Dir_Jar(AzDir_Jar,AzDir_Jar1,
                                                TaDir_Jar,
                                                TaDir_Jar1,
                                                Mbg1_Jar,
                                                Mbg2_Jar)
                                                values(@_AzDir_Jar,@_AzDir_Jar1,
                                                @_TaDir_Jar,
                                                @_TaDir_Jar1,
                                                @_Mbg1_Jar,
                                                @_Mbg2_Jar)";

            cmd.Parameters.AddWithValue("_AzDir_Jar", SqlDbType.Int).Value = _AzDir_Jar;
            cmd.Parameters.AddWithValue("_AzDir_Jar1", SqlDbType.Int).Value = _AzDir_Jar1;
            cmd.Parameters.AddWithValue("_TaDir_Jar", SqlDbType.Int).Value = _TaDir_Jar;
            cmd.Parameters.AddWithValue("_TaDir_Jar1", SqlDbType.Int).Value = _TaDir_Jar1;
            // As elsewhere, AddWithValue takes the SqlDbType argument as the value, and .Value
            // then overwrites it with the double. The Int label here and the Decimal label in
            // Update are replaced the same way.
            cmd.Parameters.AddWithValue("_Mbg1_Jar", SqlDbType.Int).Value = _Mbg1_Jar;
            cmd.Parameters.AddWithValue("_Mbg2_Jar", SqlDbType.Int).Value = _Mbg2_Jar;
            docommand(_query);

            // Clearing before disconnecting leaves cmd empty for the next call on this instance; a
            // second Insert would otherwise add every name twice.
            cmd.Parameters.Clear(); disconnect();
        }
        public void Update()
        {
            connect();

            string _query = @"update tbl_Dir_Jar set AzDir_Jar=@_AzDir_Jar,
                                                AzDir_Jar1=@_AzDir_Jar1,
                                                TaDir_Jar=@_TaDir_Jar,
                                                TaDir_Jar1=@_TaDir_Jar1,
                                                Mbg1_Jar=@_Mbg1_Jar,
                                                Mbg2_Jar=@_Mbg2_Jar
                                                where ID_tbl_Dir_Jar=@_ID_tbl_Dir_Jar";

            // Update rewrites all six columns in one statement, so every field must hold the value
            // to keep, not just the ones that changed.
            cmd.Parameters.AddWithValue("_ID_tbl_Dir_Jar", SqlDbType.Int).Value = _ID_tbl_Dir_Jar;
            cmd.Parameters.AddWithValue("_AzDir_Jar", SqlDbType.Int).Value = _AzDir_Jar;
            cmd.Parameters.AddWithValue("_AzDir_Jar1", SqlDbType.Int).Value = _AzDir_Jar1;
            cmd.Parameters.AddWithValue("_TaDir_Jar", SqlDbType.Int).Value = _TaDir_Jar;
            cmd.Parameters.AddWithValue("_TaDir_Jar1", SqlDbType.Int).Value = _TaDir_Jar1;
            cmd.Parameters.AddWithValue("_Mbg1_Jar", SqlDbType.Decimal).Value = _Mbg1_Jar;
            cmd.Parameters.AddWithValue("_Mbg2_Jar", SqlDbType.Decimal).Value = _Mbg2_Jar;
            docommand(_query);

            cmd.Parameters.Clear(); disconnect();
        }
        public void Delete()
        {
            connect();

            string _query = @"delete tbl_Dir_Jar where ID_tbl_Dir_Jar=@_ID_tbl_Dir_Jar";

            // Matches on the key alone, so a key with no row deletes nothing and raises no error
            // from this method.
            cmd.Parameters.AddWithValue("_ID_tbl_Dir_Jar", SqlDbType.Int).Value = _ID_tbl_Dir_Jar;
            docommand(_query);

            cmd.Parameters.Clear(); disconnect();
        }

        /// <summary>
        /// Connects, fills a DataTable from query through dataselect, clears cmd's parameters and
        /// disconnects. The query text is executed exactly as given.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable _dt = new DataTable();
            connect();
            _dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return _dt;
        }
        #endregion
    }
}
