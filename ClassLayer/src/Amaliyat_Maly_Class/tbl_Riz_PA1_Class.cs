/*
 * Maps rows of the tbl_Riz_PA1 table to public fields and writes them back through parameterised
 * insert, update and delete statements. A caller fills the fields, then calls one method, which
 * binds those fields as SQL parameters and runs the statement. Each method comes in two forms. The
 * plain form opens and closes its own connection around the inherited cmd. The _Taransaction form
 * uses cmd1, docommand1 and dataselect1, never connects or disconnects, and reports success as a
 * bool, so the caller must prepare cmd1's connection beforehand. Both select forms run whatever
 * query text they are given and return the resulting DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Inherits connect, disconnect, docommand, dataselect and the two command objects cmd and cmd1
    /// from DataAccessLayer, so one instance holds state across calls.
    /// </summary>
    public class tbl_Riz_PA1_Class : DataLayer.DataAccessLayer
    {        
        /// <summary>
        /// Primary key of the row. It is used only by Update and Delete and is never filled by
        /// Insert.
        /// </summary>
        public long _ID_tbl_Riz_PA1;
        public string _Code_Hst_Riz_PA1;
        public string _Code_HsMt_Riz_PA1;
        /// <summary>
        /// Starts as an empty string, so an insert where this is left unset stores "" rather than
        /// relying on a null value. The other string fields have no initial value.
        /// </summary>
        public string _Name_tbl_Self_Hesab_Riz_PA1 = "";
        public long _ID_tbl_Self_Hesab_Riz_PA1;
        public double _Mbg;
        /// <summary>
        /// Parent key. Insert writes it, and the Delete_By_ID_tbl_PA1 variants use it to delete
        /// every child row under one parent.
        /// </summary>
        public long _ID_tbl_PA1;
        /// <summary>
        /// Written only on insert. Neither update statement touches this column.
        /// </summary>
        public bool _Trns_F_Old;

        /// <summary>
        /// Opens the connection, binds all seven non-key fields, runs the insert and closes again.
        /// The new row's key is not read back into _ID_tbl_Riz_PA1.
        /// </summary>
        public void Insert()
        {
            connect();

            string cmdtxt = @"insert into tbl_Riz_PA1(Code_Hst_Riz_PA1,
                                                 Code_HsMt_Riz_PA1,
                                                 Name_tbl_Self_Hesab_Riz_PA1,
                                                 ID_tbl_Self_Hesab_Riz_PA1,
                                                 Mbg,
                                                 ID_tbl_PA1,
                                                 Trns_F_Old)
                                                 values(@_Code_Hst_Riz_PA1,
                                                 @_Code_HsMt_Riz_PA1,
                                                 @_Name_tbl_Self_Hesab_Riz_PA1,
                                                 @_ID_tbl_Self_Hesab_Riz_PA1,
                                                 @_Mbg,
                                                 @_ID_tbl_PA1,
                                                 @_Trns_F_Old)";
            // Each parameter name matches an @-placeholder in cmdtxt without its @ sign. Renaming
            // one side alone leaves that placeholder unbound.
            cmd.Parameters.AddWithValue("_Code_Hst_Riz_PA1", SqlDbType.NVarChar).Value = _Code_Hst_Riz_PA1;
            cmd.Parameters.AddWithValue("_Code_HsMt_Riz_PA1", SqlDbType.NVarChar).Value = _Code_HsMt_Riz_PA1;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_Riz_PA1", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_Riz_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_Riz_PA1;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
            docommand(cmdtxt);
            // cmd belongs to the instance and is reused by the next call. Clearing its parameters
            // stops this insert's values from being carried into a later statement.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the two codes, the name, the self-account ID and Mbg of the row matching
        /// _ID_tbl_Riz_PA1. ID_tbl_PA1 and Trns_F_Old keep their inserted values.
        /// </summary>
        public void Update()
        {
            connect();

            // If no row has the given key, the where clause matches nothing and the statement
            // changes no rows.
            string cmdtxt = @"update tbl_Riz_PA1 set Code_Hst_Riz_PA1=@_Code_Hst_Riz_PA1,
                                                 Code_HsMt_Riz_PA1=@_Code_HsMt_Riz_PA1,
                                                 Name_tbl_Self_Hesab_Riz_PA1=@_Name_tbl_Self_Hesab_Riz_PA1,
                                                 ID_tbl_Self_Hesab_Riz_PA1=@_ID_tbl_Self_Hesab_Riz_PA1,
                                                 Mbg=@_Mbg
                                                 where ID_tbl_Riz_PA1=@_ID_tbl_Riz_PA1";
            cmd.Parameters.AddWithValue("_ID_tbl_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Riz_PA1;
            cmd.Parameters.AddWithValue("_Code_Hst_Riz_PA1", SqlDbType.NVarChar).Value = _Code_Hst_Riz_PA1;
            cmd.Parameters.AddWithValue("_Code_HsMt_Riz_PA1", SqlDbType.NVarChar).Value = _Code_HsMt_Riz_PA1;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_Riz_PA1", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_Riz_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_Riz_PA1;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the single row whose key is _ID_tbl_Riz_PA1. Only that one parameter is bound,
        /// so the other fields can hold anything.
        /// </summary>
        public void Delete()
        {
            connect();

            string cmdtxt = @"delete tbl_Riz_PA1 where ID_tbl_Riz_PA1=@_ID_tbl_Riz_PA1";
            cmd.Parameters.AddWithValue("_ID_tbl_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Riz_PA1;

            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes all child rows sharing _ID_tbl_PA1. For example, with three rows under parent 7,
        /// setting _ID_tbl_PA1 = 7 removes all three, and a parent with no rows removes nothing.
        /// </summary>
        public void Delete_By_ID_tbl_PA1()
        {
            connect();

            string cmdtxt = @"delete tbl_Riz_PA1 where ID_tbl_PA1=@_ID_tbl_PA1";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Opens the connection, hands the query text unchanged to dataselect and returns its
        /// table. Clearing cmd afterwards leaves the shared command empty for the next call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Same insert as Insert, but run through cmd1 without opening or closing anything. Returns
        /// true only when docommand1 reports success.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {

                {
                    string cmdtxt = @"insert into tbl_Riz_PA1(Code_Hst_Riz_PA1,
                                                 Code_HsMt_Riz_PA1,
                                                 Name_tbl_Self_Hesab_Riz_PA1,
                                                 ID_tbl_Self_Hesab_Riz_PA1,
                                                 Mbg,
                                                 ID_tbl_PA1,
                                                 Trns_F_Old)
                                                 values(@_Code_Hst_Riz_PA1,
                                                 @_Code_HsMt_Riz_PA1,
                                                 @_Name_tbl_Self_Hesab_Riz_PA1,
                                                 @_ID_tbl_Self_Hesab_Riz_PA1,
                                                 @_Mbg,
                                                 @_ID_tbl_PA1,
                                                 @_Trns_F_Old)";
                    cmd1.Parameters.AddWithValue("_Code_Hst_Riz_PA1", SqlDbType.NVarChar).Value = _Code_Hst_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Code_HsMt_Riz_PA1", SqlDbType.NVarChar).Value = _Code_HsMt_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_Riz_PA1", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                    cmd1.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
                    // The result of docommand1 decides the return value. Parameters are cleared on
                    // both the true path and the fall-through path below.
                    if (docommand1(cmdtxt))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                }
                // Reached only when docommand1 returned false. The parameters are still cleared so
                // cmd1 is empty for the next statement in the sequence.
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                // Any exception thrown while binding or executing is turned into false. The caller
                // sees no message and must use the bool to decide whether to continue.
                return false;
            }

        }

        /// <summary>
        /// Same field set and where clause as Update, but executed on cmd1. Success is reported
        /// through docommand1's result instead of by opening a connection.
        /// </summary>
        public bool Update_Taransaction()
        {

            try
            {
                {
                    string cmdtxt = @"update tbl_Riz_PA1 set Code_Hst_Riz_PA1=@_Code_Hst_Riz_PA1,
                                                 Code_HsMt_Riz_PA1=@_Code_HsMt_Riz_PA1,
                                                 Name_tbl_Self_Hesab_Riz_PA1=@_Name_tbl_Self_Hesab_Riz_PA1,
                                                 ID_tbl_Self_Hesab_Riz_PA1=@_ID_tbl_Self_Hesab_Riz_PA1,
                                                 Mbg=@_Mbg
                                                 where ID_tbl_Riz_PA1=@_ID_tbl_Riz_PA1";
                    // The key parameter is added first here, but binding is by name, so its
                    // position relative to the set-clause parameters does not matter.
                    cmd1.Parameters.AddWithValue("_ID_tbl_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Code_Hst_Riz_PA1", SqlDbType.NVarChar).Value = _Code_Hst_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Code_HsMt_Riz_PA1", SqlDbType.NVarChar).Value = _Code_HsMt_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_Riz_PA1", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_Riz_PA1;
                    cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
                    if (docommand1(cmdtxt))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Single-row delete by _ID_tbl_Riz_PA1 on cmd1. It returns false either when docommand1
        /// reports failure or when an exception is caught.
        /// </summary>
        public bool Delete_Taransaction()
        {

            try
            {
                {
                    string cmdtxt = @"delete tbl_Riz_PA1 where ID_tbl_Riz_PA1=@_ID_tbl_Riz_PA1";
                    cmd1.Parameters.AddWithValue("_ID_tbl_Riz_PA1", SqlDbType.BigInt).Value = _ID_tbl_Riz_PA1;
                    if (docommand1(cmdtxt))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Bulk delete of every row under _ID_tbl_PA1 on cmd1. It can be run before re-inserting a
        /// parent's children so that all of those steps use the same command object.
        /// </summary>
        public bool Delete_By_ID_tbl_PA1_Taransaction()
        {
            try
            {
                {
                    string cmdtxt = @"delete tbl_Riz_PA1 where ID_tbl_PA1=@_ID_tbl_PA1";
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                    if (docommand1(cmdtxt))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 without connecting, so it only works where cmd1 has
        /// already been prepared by the caller. It has no try block, so exceptions reach the
        /// caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
