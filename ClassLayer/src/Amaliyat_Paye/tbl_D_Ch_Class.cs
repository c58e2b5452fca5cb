/*
 * Maps rows of the tbl_D_Ch table to public fields and writes them with parameterized SQL through
 * the inherited DataAccessLayer helpers. A caller fills the fields and then calls one method, and
 * each method reads only the fields its query names. There are two parallel sets of methods. The
 * first set calls connect, runs its query on cmd through docommand and then calls disconnect. The
 * _Taransaction set runs on cmd1 through docommand1, opens and closes nothing itself, and reports
 * success as a bool. After running, every method clears its command's parameters so the shared
 * command starts the next call empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// Keeps no state of its own beyond the public fields below; cmd, cmd1 and the connect, run and
    /// select helpers all come from DataAccessLayer.
    /// </summary>
    public class tbl_D_Ch_Class : DataAccessLayer
    {
        #region Fields_NON_Transoctionely
        /// <summary>
        /// Row key used as the where condition by Update, Delete and both Used_N_Ch updates; Insert
        /// neither writes nor fills it.
        /// </summary>
        public int _ID_tbl_D_Ch;
        public int _S_Shoro;
        /// <summary>
        /// Together with _S_Shoro, picks the rows removed by both Delete_BY_Serial_Shoro_Payan
        /// methods, which match on both values at once.
        /// </summary>
        public int _S_Payan;
        public int _N_Ch;
        public string _P_Format;
        /// <summary>
        /// Only Insert and the two Update_Used_N_Ch methods write this column; the full Update
        /// leaves the stored value unchanged.
        /// </summary>
        public bool _Used_N_Ch;
        public int _ID_tbl_Hesab;
        #endregion

        #region Methods_NON_Transoctionely
        #region Insert_NON_Transoctionely
        /// <summary>
        /// Reads every field except _ID_tbl_D_Ch, since the insert names no ID column. It connects,
        /// runs the insert through docommand on the shared cmd, clears its parameters and
        /// disconnects.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string query = @"insert into tbl_D_Ch(S_Shoro,
                                                  S_Payan,
                                                  N_Ch,
                                                  P_Format,
                                                  Used_N_Ch,
                                                  ID_tbl_Hesab) 
                                                  values(@_S_Shoro,
                                                  @_S_Payan,
                                                  @_N_Ch,
                                                  @_P_Format,
                                                  @_Used_N_Ch,
                                                  @_ID_tbl_Hesab)";
            // The value sent for each parameter is the field assigned through .Value, which
            // replaces the second argument given to AddWithValue.
            cmd.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
            cmd.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
            cmd.Parameters.AddWithValue("_N_Ch", SqlDbType.Int).Value = _N_Ch;
            cmd.Parameters.AddWithValue("_P_Format", SqlDbType.NVarChar).Value = _P_Format;
            // Parameters bind by name, so adding _ID_tbl_Hesab before _Used_N_Ch, unlike the
            // column order in the SQL, changes nothing.
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Used_N_Ch", SqlDbType.Bit).Value = _Used_N_Ch;
            docommand(query);
            // cmd is shared by every method here, so without this clear the next call would add a
            // second parameter with the same name.
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion Insert_NON_Transoctionely

        #region Update_NON_Transoctionely
        /// <summary>
        /// Rewrites S_Shoro, S_Payan, N_Ch, P_Format and ID_tbl_Hesab of the row whose key is
        /// _ID_tbl_D_Ch. Used_N_Ch is not touched, so flipping it needs Update_Used_N_Ch. A key
        /// that matches no row updates nothing.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_D_Ch set S_Shoro=@_S_Shoro,
                                                  S_Payan=@_S_Payan,
                                                  N_Ch=@_N_Ch,
                                                  P_Format=@_P_Format,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab
                                                  where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
            cmd.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
            cmd.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
            cmd.Parameters.AddWithValue("_N_Ch", SqlDbType.Int).Value = _N_Ch;
            cmd.Parameters.AddWithValue("_P_Format", SqlDbType.NVarChar).Value = _P_Format;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion Update_NON_Transoctionely

        #region Update_Used_N_Ch_NON_Transoctionely
        /// <summary>
        /// Changes only the Used_N_Ch flag of the row keyed by _ID_tbl_D_Ch, leaving the other
        /// columns as stored.
        /// </summary>
        public void Update_Used_N_Ch()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_D_Ch set Used_N_Ch=@_Used_N_Ch
                                                  where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
            cmd.Parameters.AddWithValue("_Used_N_Ch", SqlDbType.Bit).Value = _Used_N_Ch;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion Update_Used_N_Ch_NON_Transoctionely

        #region Delete_NON_Transoctionely
        /// <summary>
        /// Removes the single row whose key equals _ID_tbl_D_Ch; only that field is read.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string query = @"delete tbl_D_Ch where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion

        #region Delete_BY_Serial_Shoro_Payan_NON_Transoctionely
        /// <summary>
        /// Deletes every row whose S_Shoro and S_Payan both equal the fields, which can be none or
        /// several rows. For example, with _S_Shoro 100 and _S_Payan 150, a row holding 100 and 150
        /// goes, while a row holding 100 and 151 stays.
        /// </summary>
        public void Delete_BY_Serial_Shoro_Payan()
        {
            DataAccessLayer.connect();
            string query = @"delete tbl_D_Ch where S_Shoro=@_S_Shoro and S_Payan=@_S_Payan";
            cmd.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
            cmd.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion Delete_BY_Serial_Shoro_Payan_NON_Transoctionely

        #region Select_NON_Transoctionely
        /// <summary>
        /// Runs the caller's SQL text as given through dataselect between connect and disconnect,
        /// and returns the resulting table. Afterwards it clears cmd's parameters so no leftover
        /// parameter reaches the next command.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion Select_NON_Transoctionely
        #endregion Methods_NON_Transoctionely

        #region Methods_Transoctionely
        #region Insert_Transoctionely
        /// <summary>
        /// Same insert as Insert but built on cmd1 and run through docommand1, with no connect or
        /// disconnect, so the connection and any transaction cmd1 uses must be prepared outside
        /// this method. It returns docommand1's result, and any exception becomes false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_D_Ch(S_Shoro,
                                                  S_Payan,
                                                  N_Ch,
                                                  P_Format,
                                                  Used_N_Ch,
                                                  ID_tbl_Hesab) 
                                                  values(@_S_Shoro,
                                                  @_S_Payan,
                                                  @_N_Ch,
                                                  @_P_Format,
                                                  @_Used_N_Ch,
                                                  @_ID_tbl_Hesab)";
                cmd1.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
                cmd1.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
                cmd1.Parameters.AddWithValue("_N_Ch", SqlDbType.Int).Value = _N_Ch;
                cmd1.Parameters.AddWithValue("_P_Format", SqlDbType.NVarChar).Value = _P_Format;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Used_N_Ch", SqlDbType.Bit).Value = _Used_N_Ch;
                // Parameters are cleared on both the true and false paths, so cmd1 is empty for
                // the next command whichever way docommand1 answers.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // Any exception here becomes a plain false, so the caller sees no difference
                // between a thrown error and a false from docommand1.
                return false;
            }
        }
        #endregion Insert_Transoctionely

        #region Update_Transoctionely
        /// <summary>
        /// cmd1 counterpart of Update: writes the same five columns of the row keyed by
        /// _ID_tbl_D_Ch, never Used_N_Ch, and returns docommand1's result or false on an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_D_Ch set S_Shoro=@_S_Shoro,
                                                  S_Payan=@_S_Payan,
                                                  N_Ch=@_N_Ch,
                                                  P_Format=@_P_Format,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab
                                                  where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                cmd1.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
                cmd1.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
                cmd1.Parameters.AddWithValue("_N_Ch", SqlDbType.Int).Value = _N_Ch;
                cmd1.Parameters.AddWithValue("_P_Format", SqlDbType.NVarChar).Value = _P_Format;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Update_Transoctionely

        #region Update_Used_N_Ch_Transoctionely
        /// <summary>
        /// cmd1 counterpart of Update_Used_N_Ch. It sets only the flag for the row keyed by
        /// _ID_tbl_D_Ch and gives back true or false in the same way as the other _Taransaction
        /// methods.
        /// </summary>
        public bool Update_Used_N_Ch_Taransaction()
        {
            try
            {
                string query = @"update tbl_D_Ch set Used_N_Ch=@_Used_N_Ch
                                                  where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                cmd1.Parameters.AddWithValue("_Used_N_Ch", SqlDbType.Bit).Value = _Used_N_Ch;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Update_Used_N_Ch_Transoctionely

        #region Delete_Transoctionely
        /// <summary>
        /// cmd1 counterpart of Delete. It removes the row keyed by _ID_tbl_D_Ch and returns false
        /// on an exception or when docommand1 reports failure.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_D_Ch where ID_tbl_D_Ch=@_ID_tbl_D_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Delete_BY_Serial_Shoro_Payan_Transoctionely
        /// <summary>
        /// cmd1 counterpart of Delete_BY_Serial_Shoro_Payan. It matches rows on both _S_Shoro and
        /// _S_Payan, so it can remove several rows inside the caller's transaction.
        /// </summary>
        public bool Delete_BY_Serial_Shoro_Payan_Taransaction()
        {
            try
            {
                string query = @"delete tbl_D_Ch where S_Shoro=@_S_Shoro and S_Payan=@_S_Payan";
                cmd1.Parameters.AddWithValue("_S_Shoro", SqlDbType.Int).Value = _S_Shoro;
                cmd1.Parameters.AddWithValue("_S_Payan", SqlDbType.Int).Value = _S_Payan;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Delete_BY_Serial_Shoro_Payan_Transoctionely

        #region Select_Transoctionely
        /// <summary>
        /// Runs the caller's SQL through dataselect1 on cmd1 without connecting or disconnecting,
        /// then clears cmd1's parameters so the next _Taransaction call starts empty.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion Select_Transoctionely
        #endregion Methods_Transoctionely
    }
}
