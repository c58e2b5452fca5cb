/*
 * Maps rows of table tbl_Khrj_Ch to a class whose public fields hold one row's column values, and
 * reads or writes them through helpers inherited from DataAccessLayer. There are two families of
 * methods. Insert, Update, Delete and select wrap a single command on cmd between connect and
 * disconnect. The _Taransaction variants work on cmd1, never open or close anything, and report
 * success as a bool, so a caller that manages that connection can chain several of them. In each
 * case the caller sets the fields first; the method binds them as parameters, runs the SQL and
 * clears the parameters so the shared command starts empty next time.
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
        /// Fields start at zero or false, so any key left unset is sent as 0; for example, calling
        /// Delete without setting _ID_tbl_Khrj_Ch targets the row whose ID_tbl_Khrj_Ch is 0.
        /// </summary>
        public class tbl_Khrj_Ch_Class : DataAccessLayer
        {
            /// <summary>
            /// Used only as the where value of the Update and Delete methods; neither insert reads
            /// it or writes a generated key back into it.
            /// </summary>
            public long    _ID_tbl_Khrj_Ch = 0;
            public long    _ID_tbl_DA = 0;
            public long    _ID_tbl_Daryaft_Chek = 0;
            public long    _ID_tbl_PA = 0;
            public bool    _Is_Final_Reg = false;
            public bool    _Trans_Frm_Old_Khrj_Ch = false;
            /// <summary>
            /// Read only by Delete_By_ID_tbl_PA_Taransaction. Both inserts bind
            /// GlobalVars.Global_ID_tbl_SalMaly instead, so setting this field has no effect on an
            /// inserted row.
            /// </summary>
            public int     _ID_tbl_SalMaly=0;
            public int     _ID_tbl_Users = 0;
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Insert()
            {
                connect();
                string query = @"insert into tbl_Khrj_Ch(ID_tbl_DA,
                                                  ID_tbl_Daryaft_Chek,
                                                  ID_tbl_PA,
                                                  Is_Final_Reg,
                                                  Trans_Frm_Old_Khrj_Ch,
                                                  ID_tbl_SalMaly,
                                                  ID_tbl_Users)
                                                  values(@_ID_tbl_DA,
                                                  @_ID_tbl_Daryaft_Chek,
                                                  @_ID_tbl_PA,
                                                  @_Is_Final_Reg,
                                                  @_Trans_Frm_Old_Khrj_Ch,
                                                  @_ID_tbl_SalMaly,
                                                  @_ID_tbl_Users)";

                // AddWithValue receives the SqlDbType enum as its value, which the .Value
                // assignment then replaces. The parameter's SQL type is therefore inferred from
                // the field's CLR type: long becomes BigInt, bool becomes Bit and int becomes Int.
                cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd.Parameters.AddWithValue("_Trans_Frm_Old_Khrj_Ch", SqlDbType.Bit).Value = _Trans_Frm_Old_Khrj_Ch;
                // The inserted ID_tbl_SalMaly comes from the global, not from _ID_tbl_SalMaly.
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                docommand(query);
                // Clearing after execution stops these seven parameters from being sent again with
                // the next query that reuses cmd.
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Update()
            {
                connect();
                // Only ID_tbl_PA and Is_Final_Reg are written. Every other column keeps its stored
                // value, whatever the matching fields hold.
                string query = @"update tbl_Khrj_Ch set ID_tbl_PA=@_ID_tbl_PA,
                                                  Is_Final_Reg=@_Is_Final_Reg
                                                  where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";                                                  

                cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public void Delete()
            {
                connect();

                // Matches on the row key alone, so it removes at most the rows carrying that one
                // ID_tbl_Khrj_Ch value.
                string query = "delete tbl_Khrj_Ch where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";
                cmd.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            //////////////////////////////////////////////////////////////////////////////////////////
            public DataTable select(String query)
            {
                // Runs the caller's query text unchanged, then clears cmd's parameters before
                // disconnecting, so none carry over to the next command.
                DataTable dt = new DataTable();
                connect();

                dt = dataselect(query);
                cmd.Parameters.Clear();
                disconnect();

                return dt;
            }

            //////////////////////////////////////////////////////////////////////////////////////////
            public bool Insert_Taransaction()
            {
                // There is no connect or disconnect here, so cmd1 must already be usable when this
                // is called. A false result means either that docommand1 returned false or that an
                // exception was thrown. The exception is caught and not rethrown, so the caller
                // must check the return value to learn of a failure.
                try
                {
                    string query = @"insert into tbl_Khrj_Ch(ID_tbl_DA,
                                                  ID_tbl_Daryaft_Chek,
                                                  ID_tbl_PA,
                                                  Is_Final_Reg,
                                                  Trans_Frm_Old_Khrj_Ch,
                                                  ID_tbl_SalMaly,
                                                  ID_tbl_Users)
                                                  values(@_ID_tbl_DA,
                                                  @_ID_tbl_Daryaft_Chek,
                                                  @_ID_tbl_PA,
                                                  @_Is_Final_Reg,
                                                  @_Trans_Frm_Old_Khrj_Ch,
                                                  @_ID_tbl_SalMaly,
                                                  @_ID_tbl_Users)";

                    cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                    cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                    cmd1.Parameters.AddWithValue("_Trans_Frm_Old_Khrj_Ch", SqlDbType.Bit).Value = _Trans_Frm_Old_Khrj_Ch;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                    // Parameters are cleared on both the true and false branches, so the next
                    // _Taransaction call on cmd1 binds its own set from empty.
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
            public bool Update_Taransaction()
            {
                try
                {
                    // Writes the same two columns as Update, but through cmd1 and without managing
                    // the connection.
                    string query = @"update tbl_Khrj_Ch set ID_tbl_PA=@_ID_tbl_PA,
                                                  Is_Final_Reg=@_Is_Final_Reg
                                                  where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";

                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                    cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;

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
                try
                {
                    // Same key-only match as Delete, run on cmd1 with failures turned into false.
                    string query = "delete tbl_Khrj_Ch where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";
                    cmd1.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;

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
                try
                {
                    // Removes every row for one ID_tbl_PA within one ID_tbl_SalMaly. For example,
                    // _ID_tbl_PA = 5 with _ID_tbl_SalMaly = 2 deletes all rows having both values
                    // and keeps rows with PA 5 under any other ID_tbl_SalMaly. This uses the field
                    // rather than the global, so the caller must set it; left at 0, it matches
                    // only rows whose ID_tbl_SalMaly is 0.
                    string query = "delete tbl_Khrj_Ch where ID_tbl_PA=@_ID_tbl_PA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;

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
            public DataTable select_Taransaction(String query)
            {
                // Works like select but goes through dataselect1 and cmd1 without connect or
                // disconnect. It has no try/catch, so unlike the other _Taransaction methods an
                // exception reaches the caller instead of becoming a return value.
                DataTable dt = new DataTable();
                dt = dataselect1(query);
                cmd1.Parameters.Clear();
                return dt;
            }

        }
    }
}
