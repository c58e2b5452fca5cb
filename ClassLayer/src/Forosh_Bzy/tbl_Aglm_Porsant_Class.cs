/*
 * Maps rows of tbl_Aglm_Porsant to the public fields and writes them through the inherited cmd1
 * command and docommand1. Insert adds a row under _ID_tbl_Porsant. Update rewrites _Az, _Ta and
 * _Mg of the row keyed by _ID_tbl_Aglm_Porsant. The two deletes remove either that single row or
 * every row that shares a _ID_tbl_Porsant. Callers set the fields first and then call a method;
 * each writer returns true only when docommand1 reports success, and false on any exception. Reads
 * take complete SQL text and run it either on cmd between connect and disconnect, or on cmd1 with
 * no connection handling.
 */
using System;
using System.Data;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Forosh_Bzy
{
    public class tbl_Aglm_Porsant_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key of the row that Update_Taransaction and Delete_Taransaction target. Insert does not
        /// send it, so setting it has no effect on a new row.
        /// </summary>
        public long _ID_tbl_Aglm_Porsant = 0;
        /// <summary>
        /// Parent key that Insert writes and that Delete_By_ID_tbl_Porsant_Taransaction filters on.
        /// Update never changes it, so an existing row stays under the same parent.
        /// </summary>
        public long _ID_tbl_Porsant = 0;
        public double _Az = 0;
        public double _Ta = 0;
        public double _Mg = 0;

        /// <summary>
        /// Binds the current field values to a parameterised insert on cmd1 and returns
        /// docommand1's result. The row key is left out of the column list.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                String strCmd = @"insert into tbl_Aglm_Porsant(ID_tbl_Porsant,
                                                           Az,
                                                           Ta,
                                                           Mg) 
                                                           values(@_ID_tbl_Porsant,
                                                           @_Az,
                                                           @_Ta,
                                                           @_Mg)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_Az", SqlDbType.Decimal).Value = this._Az;
                cmd1.Parameters.AddWithValue("_Ta", SqlDbType.Decimal).Value = this._Ta;
                cmd1.Parameters.AddWithValue("_Mg", SqlDbType.Decimal).Value = this._Mg;

                if (this.docommand1(strCmd))
                {
                    // cmd1 is shared by every method on this instance, so its parameters are
                    // cleared on both outcomes. Without this, the next call would add a parameter
                    // with a name that is still present from this call.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception, including one thrown inside docommand1, becomes a plain false, so
                // the caller learns nothing about the cause.
                return false;
            }
        }

        /// <summary>
        /// Changes only the three numeric columns of one row, matched by _ID_tbl_Aglm_Porsant. With
        /// the key left at its default 0, the filter matches a row only if one has key 0.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                String strCmd = @"update tbl_Aglm_Porsant set Az=@_Az,
                                                            Ta=@_Ta,
                                                            Mg=@_Mg
                                                 where ID_tbl_Aglm_Porsant=@_ID_tbl_Aglm_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Porsant;
                cmd1.Parameters.AddWithValue("_Az", SqlDbType.Decimal).Value = this._Az;
                cmd1.Parameters.AddWithValue("_Ta", SqlDbType.Decimal).Value = this._Ta;
                cmd1.Parameters.AddWithValue("_Mg", SqlDbType.Decimal).Value = this._Mg;

                if (this.docommand1(strCmd))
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row whose ID_tbl_Porsant equals _ID_tbl_Porsant, not just one. For
        /// example, three rows under parent 12 are all deleted in a single call.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Porsant_Taransaction()
        {
            try
            {
                String strCmd = @"delete tbl_Aglm_Porsant where ID_tbl_Porsant=@_ID_tbl_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Porsant;

                if (this.docommand1(strCmd))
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
            catch (Exception)
            {
                return false;
            }
        }

        public Boolean Delete_Taransaction()
        {
            try
            {
                String strCmd = @"delete from tbl_Aglm_Porsant where ID_tbl_Aglm_Porsant=@_ID_tbl_Aglm_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Porsant;

                if (this.docommand1(strCmd))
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens with connect, fills a table from dataselect on cmd, clears cmd's parameters and
        /// disconnects. The empty DataTable created first is simply replaced by dataselect's
        /// result.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Runs the SQL through dataselect1 on cmd1 without calling connect or disconnect, so it
        /// reads on whatever connection state the caller has set up for cmd1, alongside the cmd1
        /// writes above.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
