/*
 * Maintains rows of tbl_V_P_Ch through two parallel sets of methods that take the public fields as
 * input. The first set, Insert through select, works on cmd, wraps each statement in connect and
 * disconnect and returns nothing. The second set, named with _Taransaction, runs the same
 * statements on cmd1 through docommand1 and never connects or disconnects. It returns true only
 * when docommand1 succeeds and turns any exception into false. In both sets the caller fills the
 * fields first, and each method clears its command's parameters after a completed run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataLayer;
namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_V_P_Ch_Class : DataAccessLayer
    {

        /// <summary>
        /// Key of a single row. Update, the single-column updates, Delete and their _Taransaction
        /// twins all filter on it; neither insert writes it.
        /// </summary>
        public long _ID_tbl_V_P_Ch;
        /// <summary>
        /// Insert and Update write this as a column value. Delete_By_ID_tbl_P_Ch and its twin use
        /// it to remove every row that shares it.
        /// </summary>
        public long _ID_tbl_P_Ch;
        /// <summary>
        /// These string fields have no default and stay null until set. SqlClient treats a null
        /// parameter Value as a missing parameter rather than SQL NULL, so Insert and Update need
        /// all of them assigned.
        /// </summary>
        public string _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
        public string _Code_Hesab_Sarfasl_Moein_V_P_Ch;
        public string _rdoEnglish_V_P_Ch;
        public string _rdoPersian_V_P_Ch;
        public string _Dat_V_P_Ch;
        public string _Tim_V_P_Ch;
        /// <summary>
        /// Insert and Update write this exactly as set; nothing in this class fills it from
        /// GlobalVars.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// _Use_AvalD_V_P_Ch, _Trans_Frm_Old and _ID_tbl_S1 are written by Insert but skipped by
        /// Update, and each has its own single-column update method. Their defaults of false, false
        /// and 0 are what an Insert stores when they are not set.
        /// </summary>
        public bool _Use_AvalD_V_P_Ch = false;
        public bool _Trans_Frm_Old;
        public long _ID_tbl_S1 = 0;


        #region CRUD Transaction

        /// <summary>
        /// Adds one row using all eleven listed columns; _ID_tbl_V_P_Ch is not among them.
        /// docommand's result is discarded, so a failed insert goes unreported to the caller.
        /// </summary>
        public void Insert()
        {
            #region Connect Transaction
            // connect is called on DataAccessLayer before any parameter is added. Each method in
            // this first set ends with a matching disconnect.
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"insert into tbl_V_P_Ch(ID_tbl_P_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  rdoEnglish_V_P_Ch,
                                                  rdoPersian_V_P_Ch,
                                                  Dat_V_P_Ch,
                                                  Tim_V_P_Ch,
                                                  ID_tbl_Users,
                                                  Use_AvalD_V_P_Ch,
                                                  Trans_Frm_Old,ID_tbl_S1)
                                                  values(@_ID_tbl_P_Ch,
                                                  @_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  @_Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  @_rdoEnglish_V_P_Ch,
                                                  @_rdoPersian_V_P_Ch,
                                                  @_Dat_V_P_Ch,
                                                  @_Tim_V_P_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Use_AvalD_V_P_Ch,
                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
            #endregion

            #region passing parameter
            // The SqlDbType given to AddWithValue is only the initial Value and is replaced on the
            // same line. Each parameter's SQL type follows its field instead: long becomes BigInt,
            // string becomes NVarChar, bool becomes Bit and int becomes Int.
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
            cmd.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_P_Ch;
            cmd.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_P_Ch;
            cmd.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value = _Dat_V_P_Ch;
            cmd.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value = _Tim_V_P_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_P_Ch;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            #endregion

            #region do command
            docommand(query);
            // cmd is shared by every method of this first set. Clearing it here stops these eleven
            // parameters from being carried into the next statement.
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }

        /// <summary>
        /// Overwrites eight columns of the row keyed by _ID_tbl_V_P_Ch, including ID_tbl_P_Ch.
        /// Use_AvalD_V_P_Ch, Trans_Frm_Old and ID_tbl_S1 keep their stored values whatever the
        /// fields hold. All eight fields must be loaded, not only the ones being changed, because
        /// each listed column is replaced.
        /// </summary>
        public void Update()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"update tbl_V_P_Ch set  ID_tbl_P_Ch=@_ID_tbl_P_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch=@_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch=@_Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  rdoEnglish_V_P_Ch=@_rdoEnglish_V_P_Ch,
                                                  rdoPersian_V_P_Ch=@_rdoPersian_V_P_Ch,
                                                  Dat_V_P_Ch=@_Dat_V_P_Ch,
                                                  Tim_V_P_Ch=@_Tim_V_P_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
            #endregion

            #region passing parameter
            // The key is bound first here but appears last in the SQL text. SqlClient matches
            // parameters by name, so their order makes no difference.
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
            cmd.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_P_Ch;
            cmd.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_P_Ch;
            cmd.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value = _Dat_V_P_Ch;
            cmd.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value = _Tim_V_P_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }
        /// <summary>
        /// Sets only ID_tbl_S1 on the keyed row. Only _ID_tbl_V_P_Ch and _ID_tbl_S1 are read, so
        /// the other fields may stay unset; left at its default, the field writes 0.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"update tbl_V_P_Ch set  ID_tbl_S1=@_ID_tbl_S1
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }

        /// <summary>
        /// Sets only Use_AvalD_V_P_Ch on the keyed row. The field defaults to false, so calling
        /// this without assigning it writes false.
        /// </summary>
        public void Update_Use_AvalD_V_P_Ch()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"update tbl_V_P_Ch set  Use_AvalD_V_P_Ch=@_Use_AvalD_V_P_Ch
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
            cmd.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_P_Ch;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }

        /// <summary>
        /// Sets only Trans_Frm_Old on the keyed row. The bool field defaults to false, so an
        /// unassigned call writes false.
        /// </summary>
        public void Update_Trans_Frm_Old()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"update tbl_V_P_Ch set  Trans_Frm_Old=@_Trans_Frm_Old
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }
        /// <summary>
        /// Removes the rows whose ID_tbl_V_P_Ch equals the field; no other column is checked.
        /// </summary>
        public void Delete()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"delete tbl_V_P_Ch  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }

        /// <summary>
        /// Removes every row whose ID_tbl_P_Ch matches in one statement, unlike Delete, which
        /// filters on ID_tbl_V_P_Ch.
        /// </summary>
        public void Delete_By_ID_tbl_P_Ch()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"delete tbl_V_P_Ch where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }
        /// <summary>
        /// Opens a connection, runs the caller's complete SQL text through dataselect, clears cmd's
        /// parameters and disconnects. The returned table is whatever dataselect produced.
        /// </summary>
        public DataTable select(string query)
        {
            #region define temprory variable
            System.Data.DataTable dt = new System.Data.DataTable();
            #endregion

            #region select row transaction
            DataAccessLayer.connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            #endregion

            #region return value
            return dt;
            #endregion
        }
        #endregion

        #region CRUD Transaction1
        /// <summary>
        /// Same statement and fields as Insert, but bound to cmd1 with no connect or disconnect. It
        /// returns docommand1's result, or false if anything throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                #region insert youre query
                string query = @"insert into tbl_V_P_Ch(ID_tbl_P_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  rdoEnglish_V_P_Ch,
                                                  rdoPersian_V_P_Ch,
                                                  Dat_V_P_Ch,
                                                  Tim_V_P_Ch,
                                                  ID_tbl_Users,
                                                  Use_AvalD_V_P_Ch,
                                                  Trans_Frm_Old,ID_tbl_S1)
                                                  values(@_ID_tbl_P_Ch,
                                                  @_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  @_Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  @_rdoEnglish_V_P_Ch,
                                                  @_rdoPersian_V_P_Ch,
                                                  @_Dat_V_P_Ch,
                                                  @_Tim_V_P_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Use_AvalD_V_P_Ch,
                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
                #endregion
                #region passing parameter
                // These parameters go onto cmd1 rather than cmd, so they belong to the command
                // that docommand1 runs, not the one the first set uses.
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
                cmd1.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_P_Ch;
                cmd1.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value = _Dat_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value = _Tim_V_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                #endregion

                #region do command
                // cmd1 is cleared on both branches because every _Taransaction method here adds to
                // the same collection. Parameters left behind would be sent with the next
                // statement on cmd1.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                // An exception while binding or running docommand1 ends up here as false. The
                // exception itself is dropped, so the caller cannot tell a database error apart
                // from a plain false result.
                return false;
            }
        }
        /// <summary>
        /// Mirror of Update on cmd1. It rewrites the same eight columns and leaves
        /// Use_AvalD_V_P_Ch, Trans_Frm_Old and ID_tbl_S1 untouched. A key with no matching row
        /// raises no exception here, so the return value is only what docommand1 reports.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"update tbl_V_P_Ch set  ID_tbl_P_Ch=@_ID_tbl_P_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch=@_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch=@_Code_Hesab_Sarfasl_Moein_V_P_Ch,
                                                  rdoEnglish_V_P_Ch=@_rdoEnglish_V_P_Ch,
                                                  rdoPersian_V_P_Ch=@_rdoPersian_V_P_Ch,
                                                  Dat_V_P_Ch=@_Dat_V_P_Ch,
                                                  Tim_V_P_Ch=@_Tim_V_P_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
                #endregion

                #region passing parameter
                // The key is bound first but is used only in the where clause. Names, not
                // positions, tie each value to its placeholder.
                cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
                cmd1.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_P_Ch;
                cmd1.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value = _Dat_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value = _Tim_V_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Twin of Update_ID_tbl_S1 on cmd1. It reads only the key and _ID_tbl_S1, and it returns
        /// false when docommand1 fails or anything throws.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"update tbl_V_P_Ch set  ID_tbl_S1=@_ID_tbl_S1
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Twin of Update_Use_AvalD_V_P_Ch on cmd1. An unassigned field writes false, and the
        /// return value is whatever docommand1 reports, with exceptions turned into false.
        /// </summary>
        public bool Update_Use_AvalD_V_P_Ch_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"update tbl_V_P_Ch set  Use_AvalD_V_P_Ch=@_Use_AvalD_V_P_Ch
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value = _Use_AvalD_V_P_Ch;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Twin of Update_Trans_Frm_Old on cmd1. It writes the field's value, false by default, and
        /// returns false on failure or exception.
        /// </summary>
        public bool Update_Trans_Frm_Old_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"update tbl_V_P_Ch set  Trans_Frm_Old=@_Trans_Frm_Old
                                                  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Twin of Delete on cmd1. It filters only on ID_tbl_V_P_Ch and returns docommand1's
        /// result, or false on exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"delete tbl_V_P_Ch  where ID_tbl_V_P_Ch=@_ID_tbl_V_P_Ch";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_P_Ch;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Twin of Delete_By_ID_tbl_P_Ch on cmd1. It removes every row sharing _ID_tbl_P_Ch without
        /// connecting, and returns false if docommand1 fails or anything throws.
        /// </summary>
        public bool Delete_By_ID_tbl_P_Ch_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"delete tbl_V_P_Ch where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                #endregion

                #region do command
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
                #endregion
            }
            catch (Exception)
            {

                return false;
            }
        }
        /// <summary>
        /// Reads through dataselect1 on the same cmd1 that the _Taransaction writes use, without
        /// connecting or disconnecting. cmd1's parameters are cleared afterwards so that later
        /// writes start empty.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            #region define temprory variable
            System.Data.DataTable dt = new System.Data.DataTable();
            #endregion

            #region select row transaction
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            #endregion

            #region return value
            return dt;
            #endregion
        }

        #endregion
    }
}
