/*
 * Maps rows of the tbl_DA_Sayer table to public fields and writes them back with parameterized
 * SQL. It runs through two paths inherited from DataAccessLayer. The plain methods call connect,
 * load parameters onto cmd, run docommand or dataselect, clear the parameters and call disconnect.
 * The methods whose names end in _Taransaction use cmd1 with docommand1 or dataselect1, never open
 * or close a connection, and report success as a bool. The caller sets the fields before calling a
 * write method, and every write that carries ID_tbl_SalMaly reads it from
 * GlobalVars.Global_ID_tbl_SalMaly rather than from an instance field.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// One instance acts as a row buffer: the caller fills the fields below, then calls one method,
    /// which reads them into SQL parameters.
    /// </summary>
    public class tbl_DA_Sayer_Class : DataAccessLayer
    {
        #region Field
        /// <summary>
        /// Key of the row; Update, Delete and the single-column updates use it to find their
        /// target, while Insert leaves it out of the column list.
        /// </summary>
        public long _ID_tbl_DA_Sayer = 0;
        public string _Code_Hst_S2_DA_Sayer;
        public string _Code_HsMt_S2_DA_Sayer;
        /// <summary>
        /// Starts as an empty string, so Insert and Update send that rather than null when the
        /// caller never sets it.
        /// </summary>
        public string _Name_tbl_Self_Hesab_S2_DA_Sayer = "";
        public long _ID_tbl_Self_Hesab_S2_DA_Sayer = 0;
        public string _Desc_S2_DA_Sayer;
        /// <summary>
        /// Held as a double but bound to a parameter created with the Decimal label; after
        /// AddWithValue the assigned .Value replaces whatever that label put there.
        /// </summary>
        public double _Mblg_S2_DA_Sayer = 0;
        /// <summary>
        /// Second amount column, always written together with _Mblg_S2_DA_Sayer by
        /// Update_Mblg_S2_DA_Sayer and its transactional twin.
        /// </summary>
        public double _Mblg_S2_DA_Sayer_Az = 0;
        public long _ID_tbl_DA = 0;
        /// <summary>
        /// The write methods shown bind ID_tbl_SalMaly from GlobalVars.Global_ID_tbl_SalMaly, so
        /// setting this field does not change what they store or match.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        #endregion

        #region Method

        #region Insert

        /// <summary>
        /// Adds one row built from the current field values, then closes the connection it opened.
        /// </summary>
        public void Insert()
        {
            // Opens the connection through the base class before the parameters are loaded onto
            // the shared cmd object.
            DataAccessLayer.connect();
            string query = @"insert into tbl_DA_Sayer(Code_Hst_S2_DA_Sayer,
                                                 Code_HsMt_S2_DA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 Desc_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer_Az,
                                                 ID_tbl_DA, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Code_Hst_S2_DA_Sayer,
                                                 @_Code_HsMt_S2_DA_Sayer,
                                                 @_Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 @_ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 @_Desc_S2_DA_Sayer,
                                                 @_Mblg_S2_DA_Sayer,
                                                 @_Mblg_S2_DA_Sayer_Az,
                                                 @_ID_tbl_DA,
                                                 @_ID_tbl_SalMaly)";
            // Each parameter name matches a @-placeholder in the query without the @ prefix; the
            // SqlDbType argument becomes the first value and is then replaced by the field value
            // assigned to .Value.
            cmd.Parameters.AddWithValue("_Code_Hst_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            // The stored year-like key is the global one, so rows inserted here share whatever
            // GlobalVars.Global_ID_tbl_SalMaly holds at the moment of the call.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Parameters must be in place before this call, because the query text only names
            // them.
            docommand(query);
            // Clearing after the command keeps the next method that uses cmd from getting a second
            // parameter with the same name.
            cmd.Parameters.Clear();
            disconnect();
        }

        #endregion

        #region Update

        /// <summary>
        /// Rewrites every editable column of one row; the row must match both _ID_tbl_DA_Sayer and
        /// the global ID_tbl_SalMaly, so an ID from another year matches nothing.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_DA_Sayer set  Code_Hst_S2_DA_Sayer=@_Code_Hst_S2_DA_Sayer,
                                                 Code_HsMt_S2_DA_Sayer=@_Code_HsMt_S2_DA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_DA_Sayer=@_Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_DA_Sayer=@_ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 Desc_S2_DA_Sayer=@_Desc_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer=@_Mblg_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer_Az=@_Mblg_S2_DA_Sayer_Az
                                                 where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            // Parameters are bound by name, so the order they are added in differs from the query
            // without effect.
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            // Part of the WHERE clause, not the SET list: this key is matched, never changed.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the description column of the row matched by _ID_tbl_DA_Sayer plus the
        /// global ID_tbl_SalMaly, leaving the amounts and codes as they are.
        /// </summary>
        public void Update_Desc_S2_DA_Sayer()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_DA_Sayer set Desc_S2_DA_Sayer=@_Desc_S2_DA_Sayer
                                               where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes both amount columns at once for one row, for example 1500 and 0 from the two
        /// fields, matched by row ID and the global ID_tbl_SalMaly.
        /// </summary>
        public void Update_Mblg_S2_DA_Sayer()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_DA_Sayer set Mblg_S2_DA_Sayer=@_Mblg_S2_DA_Sayer,Mblg_S2_DA_Sayer_Az=@_Mblg_S2_DA_Sayer_Az
                                               where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes the row by _ID_tbl_DA_Sayer alone; unlike Update, it does not add the
        /// ID_tbl_SalMaly condition.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_DA_Sayer where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row whose ID_tbl_DA equals the field within the global ID_tbl_SalMaly, so
        /// one call can delete zero, one or many rows.
        /// </summary>
        public void Delete_By_ID_tbl_DA()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_DA_Sayer where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        #endregion

        #region Select

        /// <summary>
        /// Runs a SQL string supplied by the caller through dataselect and returns the resulting
        /// table; nothing in this method adds parameters, so the query must be complete text.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable DT = new DataTable();
            DataAccessLayer.connect();
            // The DataTable made above is replaced by the one dataselect returns.
            DT = dataselect(query);
            // Any parameters a caller placed on cmd before the call are removed here, after the
            // query has used them.
            cmd.Parameters.Clear();
            disconnect();
            return DT;
        }

        #endregion

        #endregion

        #region Transaction

        #region Insert_Taransaction
        /// <summary>
        /// Same insert as Insert, but on cmd1 without opening or closing a connection, so it joins
        /// whatever connection or transaction cmd1 was prepared with; the result of docommand1 is
        /// passed back as true or false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // Any exception in building or running the command is turned into a false return
            // instead of propagating to the caller.
            try
            {
                string query = @"insert into tbl_DA_Sayer(Code_Hst_S2_DA_Sayer,
                                                 Code_HsMt_S2_DA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 Desc_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer_Az,
                                                 ID_tbl_DA, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Code_Hst_S2_DA_Sayer,
                                                 @_Code_HsMt_S2_DA_Sayer,
                                                 @_Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 @_ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 @_Desc_S2_DA_Sayer,
                                                 @_Mblg_S2_DA_Sayer,
                                                 @_Mblg_S2_DA_Sayer_Az,
                                                 @_ID_tbl_DA,
                                                 @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Both branches clear cmd1's parameters so a following transactional call in the
                // same sequence starts with an empty collection.
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The caught exception is discarded; a false result cannot be told apart from a
                // false returned by docommand1.
                return false;
            }
        }
        #endregion

        #region Update_Taransaction
        /// <summary>
        /// Transactional form of Update: same full-row rewrite and row match, run on cmd1 with
        /// success reported as a bool.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_DA_Sayer set  Code_Hst_S2_DA_Sayer=@_Code_Hst_S2_DA_Sayer,
                                                 Code_HsMt_S2_DA_Sayer=@_Code_HsMt_S2_DA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_DA_Sayer=@_Name_tbl_Self_Hesab_S2_DA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_DA_Sayer=@_ID_tbl_Self_Hesab_S2_DA_Sayer,
                                                 Desc_S2_DA_Sayer=@_Desc_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer=@_Mblg_S2_DA_Sayer,
                                                 Mblg_S2_DA_Sayer_Az=@_Mblg_S2_DA_Sayer_Az
                                                 where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update_Desc_S2_DA_Sayer, changing only the description column
        /// through cmd1 and docommand1.
        /// </summary>
        public bool Update_Desc_S2_DA_Sayer_Taransaction()
        {
            try
            {
                string query = @"update tbl_DA_Sayer set Desc_S2_DA_Sayer=@_Desc_S2_DA_Sayer
                                               where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_S2_DA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_DA_Sayer;
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update_Mblg_S2_DA_Sayer, writing both amount columns of one row
        /// through cmd1 and docommand1.
        /// </summary>
        public bool Update_Mblg_S2_DA_Sayer_Taransaction()
        {
            try
            {
                string query = @"update tbl_DA_Sayer set Mblg_S2_DA_Sayer=@_Mblg_S2_DA_Sayer,Mblg_S2_DA_Sayer_Az=@_Mblg_S2_DA_Sayer_Az
                                               where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_DA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_DA_Sayer_Az;
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region Delete_Taransaction
        /// <summary>
        /// Transactional form of Delete; like it, it matches on _ID_tbl_DA_Sayer alone with no
        /// ID_tbl_SalMaly condition.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_DA_Sayer where ID_tbl_DA_Sayer=@_ID_tbl_DA_Sayer";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_DA_Sayer;
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Delete_By_ID_tbl_DA, removing every row for the given ID_tbl_DA
        /// within the global ID_tbl_SalMaly.
        /// </summary>
        public bool Delete_By_ID_tbl_DA_Taransaction()
        {
            try
            {
                string query = "delete tbl_DA_Sayer where ID_tbl_DA=@_ID_tbl_DA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                if (docommand1(query) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region Select_Taransaction
        /// <summary>
        /// Reads through dataselect1 on the cmd1 path without opening or closing a connection, so
        /// it can see rows written earlier through cmd1 in the same sequence.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable DT = new DataTable();
            DT = dataselect1(query);
            // Clears cmd1 after the read so parameters a caller added for this query do not carry
            // into the next transactional command.
            cmd1.Parameters.Clear();
            return DT;
        }
        #endregion

        #endregion
    }

}
