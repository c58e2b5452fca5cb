/*
 * Stores, changes and removes rows of tbl_Ers_Aglm using the public fields of one instance. The
 * caller sets the fields and then calls one write method, which binds them as named SQL parameters
 * and runs a single statement. The select method opens and closes its own connection around cmd.
 * Every _Taransaction method works on cmd1 and calls neither connect nor disconnect, so it runs in
 * whatever state code outside these methods left cmd1 in. Each write returns a Boolean: it takes
 * docommand1's result, or false when an exception is caught.
 */
using System;
using System.Data;

namespace ClassLayer.Anbar_Gardany
{
    public class tbl_Ers_Aglm_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key of one row. Only Update_Taransaction and Delete_Taransaction read it, to pick the
        /// row to change or remove.
        /// </summary>
        public Int64 _ID_tbl_Ers_Aglm;
        /// <summary>
        /// Parent key. Insert_Taransaction stores it, Delete_By_ID_tbl_Ers_Taransaction removes
        /// every row that carries it, and Delete_By_Type_Factor_EN_Taransaction uses it as one of
        /// four filters.
        /// </summary>
        public Int64 _ID_tbl_Ers = 0;
        public Int64 _ID_tbl_F = 0;
        /// <summary>
        /// The EN and PA strings are written side by side on insert, but only the EN form is used
        /// as a delete filter.
        /// </summary>
        public String _Type_Factor_EN;
        public String _Type_Factor_PA;
        public Int64 _ID_tbl_Kala = 0;
        public Int32 _ID_tbl_Anbar = 0;
        public Int32 _ID_tblVahede_Kala = 0;
        public Double _V_Asl = 0;
        public Double _V_Fare = 0;
        public Double _Tedad = 0;
        public Double _Tedad_Ers = 0;
        public Double _Tedad_Bar = 0;
        /// <summary>
        /// Zero here means there is no linked row, and Insert_Taransaction then writes SQL NULL
        /// instead of 0.
        /// </summary>
        public Int64 _ID_tbl_F_Aglm = 0;
        /// <summary>
        /// No method here reads this field. The insert and the filtered delete take the year from
        /// GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public Int32 _ID_tbl_SalMaly = 0;

        /// <summary>
        /// Runs the caller's complete query text through dataselect on cmd, inside its own
        /// connect/disconnect pair, and returns the filled table. Afterwards it clears any
        /// parameters left on cmd so they do not reach the next command issued on it.
        /// </summary>
        public DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            connect();

            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        #region " Taransaction "
        /// <summary>
        /// Adds one row built from the current field values. Nothing is checked first, so numeric
        /// fields that were never set go in as 0.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Ers_Aglm(ID_tbl_Ers,
                                                           ID_tbl_F,
                                                           Type_Factor_EN,Type_Factor_PA,
                                                           ID_tbl_Kala,
                                                           ID_tbl_Anbar,
                                                           ID_tblVahede_Kala,
                                                           V_Asl,
                                                           V_Fare,
                                                           Tedad,
                                                           Tedad_Ers, 
                                                           Tedad_Bar, 
                                                           ID_tbl_F_Aglm, 
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Ers,
                                                           @_ID_tbl_F,
                                                           @_Type_Factor_EN,@_Type_Factor_PA,
                                                           @_ID_tbl_Kala,
                                                           @_ID_tbl_Anbar,
                                                           @_ID_tblVahede_Kala,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_Tedad,
                                                           @_Tedad_Ers,
                                                           @_Tedad_Bar, 
                                                           @_ID_tbl_F_Aglm, 
                                                           @_ID_tbl_SalMaly)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Factor_EN", SqlDbType.NVarChar).Value = _Type_Factor_EN;
                cmd1.Parameters.AddWithValue("_Type_Factor_PA", SqlDbType.NVarChar).Value = _Type_Factor_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Tedad_Ers", SqlDbType.Decimal).Value = _Tedad_Ers;
                cmd1.Parameters.AddWithValue("_Tedad_Bar", SqlDbType.Decimal).Value = _Tedad_Bar;
                // Example: with _ID_tbl_F_Aglm = 0 the parameter receives SqlInt64.Null and the
                // row stores NULL; with 57 it stores 57.
                if (_ID_tbl_F_Aglm==0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", System.Data.SqlTypes.SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                // The year column takes the global value, so setting _ID_tbl_SalMaly on this
                // instance has no effect on what is written.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The parameters are cleared on both outcomes, so the same instance can bind a
                // fresh set for its next command on cmd1.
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
            }
            catch (Exception ex)
            {
                // Any exception, from binding or from docommand1, becomes a false result and is
                // not rethrown, so callers can learn of failure only from the return value.
                return false;
            }
        }

        /// <summary>
        /// Rewrites the goods, warehouse, unit, both value columns and the three quantity columns
        /// of the row keyed by _ID_tbl_Ers_Aglm. The parent key, factor ids and types, linked row
        /// and year stay as they were stored. If no row has that key, the statement matches
        /// nothing.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Ers_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                         ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                         ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                         V_Asl=@_V_Asl,
                                                         V_Fare=@_V_Fare,
                                                         Tedad=@_Tedad,
                                                         Tedad_Ers=@_Tedad_Ers,
                                                         Tedad_Bar=@_Tedad_Bar
                                                 where ID_tbl_Ers_Aglm=@_ID_tbl_Ers_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ers_Aglm", SqlDbType.BigInt).Value = _ID_tbl_Ers_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Tedad_Ers", SqlDbType.Decimal).Value = _Tedad_Ers;
                cmd1.Parameters.AddWithValue("_Tedad_Bar", SqlDbType.Decimal).Value = _Tedad_Bar;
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
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the single row keyed by _ID_tbl_Ers_Aglm, whatever its parent or factor.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Ers_Aglm where ID_tbl_Ers_Aglm=@_ID_tbl_Ers_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ers_Aglm", SqlDbType.BigInt).Value = _ID_tbl_Ers_Aglm;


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
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    
        /// <summary>
        /// Removes every row under the parent _ID_tbl_Ers in one statement, whatever their factor,
        /// type or year.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Ers_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Ers_Aglm where ID_tbl_Ers=@_ID_tbl_Ers";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;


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
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Narrower than the delete above: a row is removed only when the parent, _ID_tbl_F,
        /// _Type_Factor_EN and the global year all match. For example, if one parent holds rows for
        /// two factors, only the rows of the named factor and type go.
        /// </summary>
        public Boolean Delete_By_Type_Factor_EN_Taransaction()
        {
            try
            {
                string query = @"delete from tbl_Ers_Aglm where ID_tbl_Ers=@_ID_tbl_Ers
                                                       AND ID_tbl_F=@_ID_tbl_F
                                                       AND Type_Factor_EN=@_Type_Factor_EN
                                                       AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Factor_EN", SqlDbType.NVarChar).Value = _Type_Factor_EN;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;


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
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads like select, but through dataselect1 on cmd1 and without opening or closing
        /// anything, so it uses the same command object as the writes above. Parameters on cmd1 are
        /// cleared afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
