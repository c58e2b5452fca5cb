/*
 * Stores, changes and removes rows of tbl_PA_Sayer. Each row is one line holding two account
 * codes, an account ID and name, a description and two amounts, and it is linked to a voucher
 * through ID_tbl_PA. A caller fills the public fields of one object and then calls one method.
 * Each insert, update and delete method binds the fields it needs as named parameters and runs one
 * SQL statement. Writes and most matches use the fiscal year held in GlobalVars, so that global
 * must hold the same year across related calls. The plain methods return nothing, while the
 * _Taransaction methods report the result of docommand1 as a bool.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer
{
    namespace Amaliyat_Maly_Class
    {
        /// <summary>
        /// Data access for tbl_PA_Sayer, the miscellaneous account lines of a voucher identified by
        /// ID_tbl_PA. As in tbl_Khrj_Ch_Class, the plain methods manage their own connection on
        /// cmd, and the _Taransaction methods run on cmd1 inside a connection and transaction
        /// opened by the caller.
        /// </summary>
        public class tbl_PA_Sayer_Class : DataAccessLayer
        {
            /// <summary>
            /// Key of one line. The update methods, Delete and Delete_Taransaction match on it.
            /// Neither insert method writes this field or reads a new key back, so after Insert it
            /// keeps whatever value it held before.
            /// </summary>
            public long    _ID_tbl_PA_Sayer = 0;
            /// <summary>
            /// The string fields without an initializer start as null.
            /// _Name_tbl_Self_Hesab_S2_PA_Sayer starts as an empty string.
            /// </summary>
            public string  _Code_Hst_S2_PA_Sayer;
            public string  _Code_HsMt_S2_PA_Sayer;
            /// <summary>
            /// Insert and Insert_Taransaction pass this field as it is, while the two codes and the
            /// description go through the null-to-DBNull step. Because it starts as "", a new
            /// object sends an empty name rather than NULL when this field is not set.
            /// </summary>
            public string  _Name_tbl_Self_Hesab_S2_PA_Sayer = "";
            /// <summary>
            /// Account ID, sent as a long by both inserts and both full updates. The description
            /// and amount updates leave the stored value unchanged.
            /// </summary>
            public long    _ID_tbl_Self_Hesab_S2_PA_Sayer = 0;
            /// <summary>
            /// Update_Desc_S2_DA_Sayer and its transactional form write only this field.
            /// </summary>
            public string  _Desc_S2_PA_Sayer;
            /// <summary>
            /// The amounts are held as double. The SqlDbType.Decimal argument passed with them is
            /// replaced by the assigned value, so the parameter type follows that double value.
            /// </summary>
            public double  _Mblg_S2_PA_Sayer = 0;
            /// <summary>
            /// Second amount column. Every statement that writes amounts writes this field and
            /// _Mblg_S2_PA_Sayer together.
            /// </summary>
            public double  _Mblg_S2_PA_Sayer_Az = 0;
            /// <summary>
            /// Voucher link. Both inserts write it, and Delete_By_ID_tbl_PA and its transactional
            /// form select rows by it. No update statement changes it.
            /// </summary>
            public long    _ID_tbl_PA = 0;
            /// <summary>
            /// No method in this class reads this field. Every statement here takes the fiscal year
            /// from GlobalVars.Global_ID_tbl_SalMaly.
            /// </summary>
            public int     _ID_tbl_SalMaly=0;
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Insert()
            {
                // Each plain method is bracketed by connect and disconnect. The parameters on cmd
                // are cleared before disconnect, so one object can run several calls in a row.
                connect();
                // The new line is tied to its voucher through ID_tbl_PA and to the fiscal year
                // selected in GlobalVars.
                string query = @"insert into tbl_PA_Sayer(Code_Hst_S2_PA_Sayer,
                                                 Code_HsMt_S2_PA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 Desc_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer_Az,
                                                 ID_tbl_PA, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Code_Hst_S2_PA_Sayer,
                                                 @_Code_HsMt_S2_PA_Sayer,
                                                 @_Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 @_ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 @_Desc_S2_PA_Sayer,
                                                 @_Mblg_S2_PA_Sayer,
                                                 @_Mblg_S2_PA_Sayer_Az,
                                                 @_ID_tbl_PA,
                                                 @_ID_tbl_SalMaly)";

                // The cast to object lets ?? combine a string with DBNull.Value, so a null code or
                // description is stored as SQL NULL.
                cmd.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Code_Hst_S2_PA_Sayer ?? DBNull.Value;
                cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Code_HsMt_S2_PA_Sayer ?? DBNull.Value;
                cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Desc_S2_PA_Sayer ?? DBNull.Value;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;       
                cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                // Because the year comes from GlobalVars, a row inserted while the global holds
                // year 3 is matched by the year-filtered updates only while the global still holds
                // 3.
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The statement text is passed here, and the parameters already added to cmd
                // supply its named values.
                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Update()
            {
                connect();
                // Every editable column is rewritten, and ID_tbl_PA is left unchanged. The row is
                // matched by its ID and by the current global fiscal year. If the row was stored
                // under another year, no row is updated and no error is raised.
                string query = @"update tbl_PA_Sayer set  Code_Hst_S2_PA_Sayer=@_Code_Hst_S2_PA_Sayer,
                                                 Code_HsMt_S2_PA_Sayer=@_Code_HsMt_S2_PA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_PA_Sayer=@_Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_PA_Sayer=@_ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer_Az=@_Mblg_S2_PA_Sayer_Az
                                                 where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                // The order in which parameters are added does not matter, because each one is
                // bound by name. _ID_tbl_PA is added here, but the statement does not refer to it.
                cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
                // Unlike Insert, the string fields are bound directly, without turning null into
                // DBNull.Value.
                cmd.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;       
                cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // This key and the fiscal year together pick the row. For example,
                // _ID_tbl_PA_Sayer 42 with global year 3 updates row 42 only if that row carries
                // year 3.
                cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;

                docommand(query);
                // Clearing is required because cmd is shared. Otherwise, the next Insert or Update
                // on this object would add duplicate parameter names.
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Update_Desc_S2_DA_Sayer()
            {
                // Rewrites only the description, so the codes, account, amounts and voucher link
                // stay as stored. The row is matched on line ID plus the current global fiscal
                // year, as in Update.
                connect();
                string query = @"update tbl_PA_Sayer set Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer
                                               where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Bound directly, as in Update, with no null-to-DBNull step.
                cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Update_Mblg_S2_DA_Sayer()
            {
                // Both amount columns are written in one statement, so the amount that is not
                // being changed must still hold its stored value in its field. For example, take a
                // fresh object whose _Mblg_S2_PA_Sayer is set to 700 and whose
                // _Mblg_S2_PA_Sayer_Az is left at 0. A row holding 500 and 0 becomes 700 and 0,
                // but a row holding 500 and 200 also becomes 700 and 0.
                connect();
                string query = @"update tbl_PA_Sayer set Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer,Mblg_S2_PA_Sayer_Az=@_Mblg_S2_PA_Sayer_Az
                                               where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Delete()
            {
                connect();

                // Unlike the update methods, this delete does not filter on fiscal year. Any row
                // with this ID is removed, whatever year it belongs to.
                string query = "delete tbl_PA_Sayer where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer";
                // Only the line ID is bound, so _ID_tbl_PA and the fiscal year play no part in
                // this delete.
                cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////   
            public void Delete_By_ID_tbl_PA()
            {
                // Removes every line of one voucher in the current fiscal year. With _ID_tbl_PA 15
                // and global year 3, all lines of voucher 15 stored under year 3 are removed, and
                // lines of voucher 15 under any other year stay. If no row matches, nothing is
                // removed.
                connect();
                string query = "delete tbl_PA_Sayer where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public DataTable select(String query)
            {
                DataTable dt = new DataTable();
                // The query text is run exactly as given, and this method binds no parameters of
                // its own. The clear after the read leaves cmd empty for the next call on this
                // object.
                connect();

                // The DataTable created above is replaced here, and the caller receives whatever
                // dataselect returns.
                dt = dataselect(query);
                cmd.Parameters.Clear();
                disconnect();

                return dt;
            }

            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Insert_Taransaction()
            {
                // This method does not call connect or disconnect. cmd1 must already be bound to
                // the caller's open connection and transaction. The caller commits only if every
                // call returns true.
                try
                {
                    // Same statement and bindings as Insert, including the null-to-DBNull step for
                    // the codes and description, but run on cmd1 through docommand1.
                    string query = @"insert into tbl_PA_Sayer(Code_Hst_S2_PA_Sayer,
                                                 Code_HsMt_S2_PA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 Desc_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer_Az,
                                                 ID_tbl_PA, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Code_Hst_S2_PA_Sayer,
                                                 @_Code_HsMt_S2_PA_Sayer,
                                                 @_Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 @_ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 @_Desc_S2_PA_Sayer,
                                                 @_Mblg_S2_PA_Sayer,
                                                 @_Mblg_S2_PA_Sayer_Az,
                                                 @_ID_tbl_PA,
                                                 @_ID_tbl_SalMaly)";

                    cmd1.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Code_Hst_S2_PA_Sayer ?? DBNull.Value;
                    cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Code_HsMt_S2_PA_Sayer ?? DBNull.Value;
                    cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = (object)_Desc_S2_PA_Sayer ?? DBNull.Value;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;       
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                    // As in Insert, the year is read from GlobalVars at the moment of the call, so
                    // every line written in one transaction takes the year that is current when
                    // that line is added.
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                    // Parameters are cleared on both branches, so the next statement in the same
                    // transaction starts with an empty cmd1.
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
                    // Any exception is turned into false. The caller must check the return value
                    // and roll back the whole transaction when it is false.
                    return false;
                }
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Update_Taransaction()
            {
                // This is the transactional form of Update: same columns and same match on line ID
                // plus global fiscal year. If no row matches, the result depends only on what
                // docommand1 reports.
                try
                {
                    string query = @"update tbl_PA_Sayer set  Code_Hst_S2_PA_Sayer=@_Code_Hst_S2_PA_Sayer,
                                                 Code_HsMt_S2_PA_Sayer=@_Code_HsMt_S2_PA_Sayer,
                                                 Name_tbl_Self_Hesab_S2_PA_Sayer=@_Name_tbl_Self_Hesab_S2_PA_Sayer,
                                                 ID_tbl_Self_Hesab_S2_PA_Sayer=@_ID_tbl_Self_Hesab_S2_PA_Sayer,
                                                 Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer,
                                                 Mblg_S2_PA_Sayer_Az=@_Mblg_S2_PA_Sayer_Az
                                                 where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                    // These bindings mirror Update one for one. A change to the columns or
                    // parameters of either method needs the same change in the other, or the two
                    // paths will store different values.
                    cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;       
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;

                    // The true or false returned here comes straight from docommand1, and the
                    // parameters are cleared on either branch before returning.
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
                    // As in Insert_Taransaction, any exception becomes false, and the caller
                    // decides what happens to the rest of the transaction.
                    return false;
                }
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Update_Desc_S2_DA_Sayer_Taransaction()
            {
                // Transactional form of Update_Desc_S2_DA_Sayer. It uses the same statement and
                // the same match on line ID plus global year, runs on cmd1 within the caller's
                // transaction, and returns what docommand1 reports, or false on any exception.
                try
                {
                    string query = @"update tbl_PA_Sayer set Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer
                                               where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                    cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;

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
            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Update_Mblg_S2_DA_Sayer_Taransaction()
            {
                // Transactional form of Update_Mblg_S2_DA_Sayer. Both amounts are written together
                // here as well, so the unchanged amount must still hold its stored value in its
                // field.
                try
                {
                    string query = @"update tbl_PA_Sayer set Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer,Mblg_S2_PA_Sayer_Az=@_Mblg_S2_PA_Sayer_Az
                                               where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                    cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                    cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer_Az", SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer_Az;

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
            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Delete_Taransaction()
            {
                // As in Delete, the match is on line ID only, with no fiscal-year filter.
                try
                {
                    string query = "delete tbl_PA_Sayer where ID_tbl_PA_Sayer=@_ID_tbl_PA_Sayer";
                    // Only the line ID is bound, so _ID_tbl_PA and the year are not used by this
                    // statement.
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer", SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer;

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
            //////////////////////////////////////////////////////////////////////////////////////////   
            public bool Delete_By_ID_tbl_PA_Taransaction()
            {
                // Voucher-wide delete inside the caller's transaction. It removes the lines of
                // _ID_tbl_PA stored under the current global year, and a rollback by the caller
                // restores them together with everything else done in that transaction.
                try
                {
                    string query = "delete tbl_PA_Sayer where ID_tbl_PA=@_ID_tbl_PA AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;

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
                    // Returning false here leaves the caller to roll back, so the voucher keeps
                    // its lines.
                    return false;
                }
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public DataTable select_Taransaction(String query)
            {
                // This reads through cmd1, so it sees uncommitted changes made earlier in the
                // caller's transaction.
                DataTable dt = new DataTable();
                // There is no connect here, because dataselect1 uses the connection and
                // transaction the caller already opened. As with select, the text is run as given,
                // and this method binds no parameters.
                dt = dataselect1(query);
                // Clearing cmd1 after the read stops parameters from carrying into the next
                // statement of the same transaction.
                cmd1.Parameters.Clear();
                return dt;
            }

        }
    }
}
