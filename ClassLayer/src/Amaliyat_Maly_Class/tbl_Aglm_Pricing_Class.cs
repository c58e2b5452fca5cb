/*
 * Writes and reads rows of tbl_Aglm_Pricing through the helpers inherited from DataAccessLayer.
 * The caller sets the public fields, then calls one method. Each write method copies the fields it
 * needs into parameters on the shared cmd1 command and runs a fixed SQL statement through
 * docommand1. It then clears those parameters so the next call starts empty, and returns true or
 * false. The write methods and select_Taransaction never call connect or disconnect, so any
 * connection work cmd1 needs happens outside them; select instead opens and closes its own
 * connection and uses cmd.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Aglm_Pricing_Class : DataAccessLayer
    {

        /// <summary>
        /// Key of the row. Only Update_Taransaction and Delete_Taransaction read it, to pick the
        /// row to change or remove; Insert_Taransaction never writes it.
        /// </summary>
        public long _ID_tbl_Aglm_Pricing;

        /// <summary>
        /// Insert_Taransaction stores this as a column value. Delete_By_ID_tbl_Pricing_Taransaction
        /// uses it as its filter and deletes every row that shares it.
        /// </summary>
        public long _ID_tbl_Pricing;

        public int _ID_tbl_Group_TF;

        /// <summary>
        /// _ID_tbl_F and _Type_tbl together form the filter of
        /// Delete_By_ID_tbl_F_Type_tbl_Taransaction, so a row is removed only when both match.
        /// </summary>
        public long _ID_tbl_F;

        public string _Type_tbl;

        public int _Type_Price;

        /// <summary>
        /// This is a double. AddWithValue infers the SQL type from the value assigned, so it
        /// reaches the server as a float rather than as the decimal named in the call.
        /// </summary>
        public double _Price;

        /// <summary>
        /// Insert_Taransaction does not read this field. It writes GlobalVars.Global_ID_tbl_SalMaly
        /// into that column, so setting this field does not change what is stored.
        /// </summary>
        public int _ID_tbl_SalMaly;

        #region CRUD Transaction

        /// <summary>
        /// Opens a connection, runs the caller's complete SQL text through dataselect on cmd,
        /// clears cmd's parameters, disconnects and returns the table. Unlike select_Taransaction,
        /// it manages its own connection.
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
        /// Inserts one row built from the fields. ID_tbl_Aglm_Pricing is not in the column list, so
        /// _ID_tbl_Aglm_Pricing plays no part here.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"insert into tbl_Aglm_Pricing(ID_tbl_Pricing,
                                                           ID_tbl_Group_TF,
                                                           ID_tbl_F,Type_tbl,
                                                           Type_Price,
                                                           Price,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Pricing,
                                                           @_ID_tbl_Group_TF,
                                                           @_ID_tbl_F,@_Type_tbl,
                                                           @_Type_Price,
                                                           @_Price,
                                                           @_ID_tbl_SalMaly)";
                #endregion

                #region passing parameter
                // The SqlDbType passed to AddWithValue is only a first value, and the .Value
                // assignment on the same line replaces it. Each parameter's SQL type is therefore
                // inferred from the field's .NET type: long becomes BigInt, int becomes Int and
                // string becomes NVarChar.
                cmd1.Parameters.AddWithValue("_ID_tbl_Pricing", SqlDbType.BigInt).Value = _ID_tbl_Pricing;
                cmd1.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
                cmd1.Parameters.AddWithValue("_Type_Price", SqlDbType.Int).Value = _Type_Price;
                cmd1.Parameters.AddWithValue("_Price", SqlDbType.Decimal).Value = _Price;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                #endregion

                #region do command
                // Parameters are cleared on both outcomes because every write method of the class
                // adds to the same cmd1 collection. Leftover parameters would be sent along with
                // the next statement.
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

                // Any exception while binding or executing is dropped here, so the caller sees
                // only false, the same result as a failed docommand1.
                return false;
            }
        }
        /// <summary>
        /// Changes only Type_Price and Price on the row keyed by _ID_tbl_Aglm_Pricing and reads no
        /// other field. A key with no matching row raises nothing here, so the result is only what
        /// docommand1 reports.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"update tbl_Aglm_Pricing set Type_Price=@_Type_Price,
                                                             Price=@_Price
                                                       where ID_tbl_Aglm_Pricing=@_ID_tbl_Aglm_Pricing";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pricing", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pricing;
                // _Type_Price is an int, so the parameter is inferred as Int despite the NVarChar
                // named here, the same as in the insert.
                cmd1.Parameters.AddWithValue("_Type_Price", SqlDbType.NVarChar).Value = _Type_Price;
                cmd1.Parameters.AddWithValue("_Price", SqlDbType.Decimal).Value = _Price;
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
        public bool Delete_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"delete tbl_Aglm_Pricing where ID_tbl_Aglm_Pricing=@_ID_tbl_Aglm_Pricing";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pricing", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pricing;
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
        /// Can remove many rows at once: every row whose ID_tbl_Pricing equals the field, not just
        /// one.
        /// </summary>
        public bool Delete_By_ID_tbl_Pricing_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"delete tbl_Aglm_Pricing where ID_tbl_Pricing=@_ID_tbl_Pricing";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_Pricing", SqlDbType.BigInt).Value = _ID_tbl_Pricing;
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
        /// A row must match both _ID_tbl_F and _Type_tbl. If _Type_tbl is left null, the
        /// parameter's Value is null, which SqlClient treats as a missing parameter rather than SQL
        /// NULL.
        /// </summary>
        public bool Delete_By_ID_tbl_F_Type_tbl_Taransaction()
        {
            try
            {
                #region insert youre query

                string query = @"delete from tbl_Aglm_Pricing where ID_tbl_F=@_ID_tbl_F
                                                                    AND Type_tbl=@_Type_tbl";
                #endregion

                #region passing parameter
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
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
        /// Runs the caller's SQL through dataselect1 on cmd1 without connecting or disconnecting,
        /// so it works on the same command as the write methods. cmd1's parameters are cleared
        /// afterwards.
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
