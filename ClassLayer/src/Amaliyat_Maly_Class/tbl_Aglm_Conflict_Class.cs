/*
 * Maps one tbl_Aglm_Conflict row onto public fields and writes it through the command inherited
 * from DataAccessLayer. Callers set the fields and then call one method. Each method opens the
 * connection, binds fields to named parameters on the shared cmd, runs the SQL with docommand,
 * clears the parameters and disconnects, so every call stands on its own. Update and Delete
 * address a row by ID_tbl_Aglm_Conflict, while Delete_BY_ID_tbl_Conflict removes all rows of one
 * parent. select runs whatever query the caller builds and returns the rows as a DataTable.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Aglm_Conflict_Class : DataAccessLayer
    {

        /// <summary>
        /// Row key used in the where clause of Update, Update_ID_tbl_Aglm_Conflict_Linked and
        /// Delete. Insert does not write it, because the insert column list leaves it out.
        /// </summary>
        public long _ID_tbl_Aglm_Conflict;
        /// <summary>
        /// Parent conflict id. Insert stores it, and Delete_BY_ID_tbl_Conflict removes every row
        /// that carries it.
        /// </summary>
        public long _ID_tbl_Conflict;
        public string _N_Barge;
        /// <summary>
        /// _Dt and _Nsd start as empty strings, so Insert and Update still bind a non-null value
        /// when the caller never sets them.
        /// </summary>
        public string _Dt = "";
        public string _Nsd = "";
        public double _Bed;
        public double _Bes;
        public string _Dc;
        public string _Link;
        public string _Type_Conflict;
        /// <summary>
        /// Stored as text. Insert writes it and Update_ID_tbl_Aglm_Conflict_Linked changes it
        /// alone; Update never touches this column.
        /// </summary>
        public string _ID_tbl_Aglm_Conflict_Linked = "";
        public int _ID_tbl_SalMaly;



        /// <summary>
        /// Adds one row from the current fields. ID_tbl_Conflict and Type_Conflict are written only
        /// here, and the ID_tbl_SalMaly column takes GlobalVars.Global_ID_tbl_SalMaly.
        /// </summary>
        public void Insert()
        {
            #region insert tbl_Aglm_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"insert into tbl_Aglm_Conflict(ID_tbl_Conflict,
                                                N_Barge,
                                                Dt,
                                                Nsd,
                                                Bed,
                                                Bes,
                                                Dc,
                                                Link,
                                                Type_Conflict,
                                                ID_tbl_Aglm_Conflict_Linked,
                                                ID_tbl_SalMaly)
                                                values(@_ID_tbl_Conflict,
                                                @_N_Barge,
                                                @_Dt,
                                                @_Nsd,
                                                @_Bed,
                                                @_Bes,
                                                @_Dc,
                                                @_Link,
                                                @_Type_Conflict,
                                                @_ID_tbl_Aglm_Conflict_Linked,
                                                @_ID_tbl_SalMaly)";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Conflict;
            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;
            cmd.Parameters.AddWithValue("_N_Barge", SqlDbType.NVarChar).Value = _N_Barge;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Nsd", SqlDbType.NVarChar).Value = _Nsd;
            cmd.Parameters.AddWithValue("_Bed", SqlDbType.Decimal).Value = _Bed;
            cmd.Parameters.AddWithValue("_Bes", SqlDbType.Decimal).Value = _Bes;
            cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
            cmd.Parameters.AddWithValue("_Link", SqlDbType.NVarChar).Value = _Link;
            cmd.Parameters.AddWithValue("_Type_Conflict", SqlDbType.NVarChar).Value = _Type_Conflict;
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict_Linked", SqlDbType.NVarChar).Value = _ID_tbl_Aglm_Conflict_Linked;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            base.docommand(query);
            // Clearing after the command leaves the shared cmd empty, so the next method can add
            // its own parameters under the same names without them piling up.
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Rewrites only the text and amount columns of the row keyed by _ID_tbl_Aglm_Conflict. The
        /// parent id, Type_Conflict, the link and ID_tbl_SalMaly keep their stored values. A key
        /// matching no row changes nothing.
        /// </summary>
        public void Update()
        {
            #region update tbl_Aglm_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Aglm_Conflict set N_Barge=@_N_Barge,
                                                Dt=@_Dt,
                                                Nsd=@_Nsd,
                                                Bed=@_Bed,
                                                Bes=@_Bes,
                                                Dc=@_Dc,
                                                Link=@_Link
                                                where ID_tbl_Aglm_Conflict=@_ID_tbl_Aglm_Conflict";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Conflict;
            cmd.Parameters.AddWithValue("_N_Barge", SqlDbType.NVarChar).Value = _N_Barge;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Nsd", SqlDbType.NVarChar).Value = _Nsd;
            cmd.Parameters.AddWithValue("_Bed", SqlDbType.NVarChar).Value = _Bed;
            cmd.Parameters.AddWithValue("_Bes", SqlDbType.NVarChar).Value = _Bes;
            cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
            cmd.Parameters.AddWithValue("_Link", SqlDbType.NVarChar).Value = _Link;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Changes just ID_tbl_Aglm_Conflict_Linked on one row, so a link can be set or reset
        /// without resending the other fields.
        /// </summary>
        public void Update_ID_tbl_Aglm_Conflict_Linked()
        {
            #region Update_ID_tbl_Aglm_Conflict_Linked tbl_Aglm_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Aglm_Conflict set ID_tbl_Aglm_Conflict_Linked=@_ID_tbl_Aglm_Conflict_Linked
                                                where ID_tbl_Aglm_Conflict=@_ID_tbl_Aglm_Conflict";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Conflict;
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict_Linked", SqlDbType.NVarChar).Value = _ID_tbl_Aglm_Conflict_Linked;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        public void Delete()
        {
            #region delete tbl_Aglm_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_Aglm_Conflict where ID_tbl_Aglm_Conflict=@_ID_tbl_Aglm_Conflict";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Conflict;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Removes all rows of one parent conflict in a single statement. If no row matches, the
        /// statement simply affects nothing.
        /// </summary>
        public void Delete_BY_ID_tbl_Conflict()
        {
            #region Delete_BY_ID_tbl_Conflict tbl_Aglm_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_Aglm_Conflict where ID_tbl_Conflict=@_ID_tbl_Conflict";

            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Runs the caller's SQL text as given, with no parameters. The empty DataTable made first
        /// is replaced by the one dataselect returns, and the connection is closed before
        /// returning.
        /// </summary>
        public DataTable select(string query)
        {
            #region select tbl_Aglm_Conflict_Class
            DataTable dt_comman = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt_comman = (DataTable)base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt_comman;
            #endregion
        }
    }
}
