/*
 * Maps rows of table tbl_DA_K onto public fields and writes them with parameterized insert, update
 * and delete statements built on the inherited DataAccessLayer members. A caller sets the fields
 * first and then calls one method, which binds those fields by name, so every field a statement
 * uses must be filled before the call. There are two parallel sets of methods. The plain ones call
 * connect, run on cmd through docommand and then call disconnect. The _Taransaction ones run on
 * cmd1 through docommand1, never open or close anything, and return true or false. Both sets clear
 * their command's parameters after each run, because the same command object serves every later
 * call.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Holds one tbl_DA_K row as fields; no method resets them, so one instance can be reused for
    /// several rows by overwriting the fields between calls.
    /// </summary>
    public class tbl_DA_K_Class : DataAccessLayer
    {
        /// <summary>
        /// Key read by Update, Update_When_Changed_Hesab, Delete and their _Taransaction forms to
        /// pick the row; Insert does not send it.
        /// </summary>
        public long _ID_tbl_DA_K;
        /// <summary>
        /// Date kept as text and sent as given; nothing here parses or checks its format.
        /// </summary>
        public string _Dat_DA_K;
        public int _ID_tbl_Hesab;
        /// <summary>
        /// Amount held as a double on this side and bound by name like every other field.
        /// </summary>
        public double _Mablag_DA_K;
        public string _DC_DA_K;

        public String _Peygiry_Nu;

        public String _Traction_Nu;

        /// <summary>
        /// Groups rows: Delete_By_ID_tbl_DA and its _Taransaction form remove every row that shares
        /// this value within the current global ID_tbl_SalMaly.
        /// </summary>
        public long _ID_tbl_DA;

        /// <summary>
        /// Inserts and year-scoped deletes take GlobalVars.Global_ID_tbl_SalMaly rather than this
        /// field, so setting it does not change what they write or remove.
        /// </summary>
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Opens the connection, binds every column except the key, runs the insert and closes
        /// again; each call adds a new row, so two calls with the same fields give two rows.
        /// </summary>
        public void Insert()
        {
            connect();
            String query = @"insert into tbl_DA_K(Dat_DA_K,ID_tbl_Hesab,
                                                  Mablag_DA_K,
                                                  DC_DA_K,
                                                  Peygiry_Nu,
                                                  Traction_Nu,
                                                  ID_tbl_DA,ID_tbl_SalMaly)
                                                  values(@_Dat_DA_K,@_ID_tbl_Hesab,
                                                  @_Mablag_DA_K,
                                                  @_DC_DA_K,
                                                  @_Peygiry_Nu,
                                                  @_Traction_Nu,
                                                  @_ID_tbl_DA,@_ID_tbl_SalMaly)";
            // AddWithValue receives the SqlDbType as its value argument, and the .Value assignment
            // right after replaces it, so the field's own value is what gets sent.
            cmd.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
            cmd.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
            cmd.Parameters.AddWithValue("_Peygiry_Nu", SqlDbType.NVarChar).Value = _Peygiry_Nu;
            cmd.Parameters.AddWithValue("_Traction_Nu", SqlDbType.NVarChar).Value = _Traction_Nu;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            // The stored year id comes from the global setting, not from _ID_tbl_SalMaly.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            // cmd is shared by all the plain methods, so its parameters are cleared before
            // disconnecting; without this the next call would add the same parameter names a
            // second time.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites every column except ID_tbl_SalMaly on the row whose key equals _ID_tbl_DA_K; if
        /// no row has that key, the statement matches nothing.
        /// </summary>
        public void Update()
        {
            connect();
            String query = @"update tbl_DA_K set  Dat_DA_K=@_Dat_DA_K,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  Mablag_DA_K=@_Mablag_DA_K,
                                                  DC_DA_K=@_DC_DA_K,
                                                  Peygiry_Nu=@_Peygiry_Nu,
                                                  Traction_Nu=@_Traction_Nu,
                                                  ID_tbl_DA=@_ID_tbl_DA 
                                                  where ID_tbl_DA_K=@_ID_tbl_DA_K";
            cmd.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
            // Parameters are matched by name, so the key can be added second even though it
            // appears last in the SQL text.
            cmd.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
            cmd.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
            cmd.Parameters.AddWithValue("_Peygiry_Nu", SqlDbType.NVarChar).Value = _Peygiry_Nu;
            cmd.Parameters.AddWithValue("_Traction_Nu", SqlDbType.NVarChar).Value = _Traction_Nu;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Narrower update that sets only the date, ID_tbl_Hesab, amount and DC_DA_K; Peygiry_Nu,
        /// Traction_Nu and ID_tbl_DA keep their stored values, so those fields need not be filled.
        /// </summary>
        public void Update_When_Changed_Hesab()
        {
            connect();
            String query = @"update tbl_DA_K set  Dat_DA_K=@_Dat_DA_K,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  Mablag_DA_K=@_Mablag_DA_K,
                                                  DC_DA_K=@_DC_DA_K
                                                  where ID_tbl_DA_K=@_ID_tbl_DA_K";
            cmd.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
            cmd.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
            cmd.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes only the rows whose key equals _ID_tbl_DA_K; other rows with the same ID_tbl_DA
        /// stay.
        /// </summary>
        public void Delete()
        {
            connect();
            String query = @"delete tbl_DA_K where ID_tbl_DA_K=@_ID_tbl_DA_K";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        //در صورتی که یک تراکنش حذف شود لازم است که تمامی بدهکار و بستانکارهای مربوط به آن به همراه هم حذف شوند
        public void Delete_By_ID_tbl_DA()
        {
            // Example: with _ID_tbl_DA = 42 and a global year id of 3, rows holding (42, 3) are
            // deleted while a row holding (42, 2) stays, so the global must point at the intended
            // year before the call.
            connect();
            String query = @"delete tbl_DA_K where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the SQL text the caller supplies and returns its result, then clears cmd's
        /// parameters so none carry into the next command.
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
        /// Same insert as Insert, but run on cmd1 with no connect or disconnect, so opening and
        /// closing cmd1's connection are left to the caller; returns docommand1's result.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                String query = @"insert into tbl_DA_K(Dat_DA_K,ID_tbl_Hesab,
                                                  Mablag_DA_K,
                                                  DC_DA_K,
                                                  Peygiry_Nu,
                                                  Traction_Nu,
                                                  ID_tbl_DA,ID_tbl_SalMaly)
                                                  values(@_Dat_DA_K,@_ID_tbl_Hesab,
                                                  @_Mablag_DA_K,
                                                  @_DC_DA_K,
                                                  @_Peygiry_Nu,
                                                  @_Traction_Nu,
                                                  @_ID_tbl_DA,@_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
                cmd1.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
                cmd1.Parameters.AddWithValue("_Peygiry_Nu", SqlDbType.NVarChar).Value = _Peygiry_Nu;
                cmd1.Parameters.AddWithValue("_Traction_Nu", SqlDbType.NVarChar).Value = _Traction_Nu;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Parameters are cleared on both outcomes so the next _Taransaction call starts
                // with an empty cmd1.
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
            catch (Exception)
            {
                // Any exception is reported only as false and the exception itself is dropped, so
                // a caller cannot tell a thrown error from a false result.
                return false;
            }

        }

        /// <summary>
        /// cmd1 counterpart of Update: same columns and key, with true or false in place of a void
        /// return.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                String query = @"update tbl_DA_K set  Dat_DA_K=@_Dat_DA_K,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  Mablag_DA_K=@_Mablag_DA_K,
                                                  DC_DA_K=@_DC_DA_K,
                                                  Peygiry_Nu=@_Peygiry_Nu,
                                                  Traction_Nu=@_Traction_Nu,
                                                  ID_tbl_DA=@_ID_tbl_DA 
                                                  where ID_tbl_DA_K=@_ID_tbl_DA_K";
                cmd1.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
                cmd1.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
                cmd1.Parameters.AddWithValue("_Peygiry_Nu", SqlDbType.NVarChar).Value = _Peygiry_Nu;
                cmd1.Parameters.AddWithValue("_Traction_Nu", SqlDbType.NVarChar).Value = _Traction_Nu;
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 counterpart of Update_When_Changed_Hesab; Peygiry_Nu, Traction_Nu and ID_tbl_DA are
        /// left as stored.
        /// </summary>
        public bool Update_When_Changed_Hesab_Taransaction()
        {
            try
            {
                String query = @"update tbl_DA_K set  Dat_DA_K=@_Dat_DA_K,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  Mablag_DA_K=@_Mablag_DA_K,
                                                  DC_DA_K=@_DC_DA_K
                                                  where ID_tbl_DA_K=@_ID_tbl_DA_K";
                cmd1.Parameters.AddWithValue("_Dat_DA_K", SqlDbType.NVarChar).Value = _Dat_DA_K;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Mablag_DA_K", SqlDbType.Decimal).Value = _Mablag_DA_K;
                cmd1.Parameters.AddWithValue("_DC_DA_K", SqlDbType.NVarChar).Value = _DC_DA_K;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 counterpart of Delete, returning whether docommand1 reported success.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                String query = @"delete tbl_DA_K where ID_tbl_DA_K=@_ID_tbl_DA_K";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_K", SqlDbType.BigInt).Value = _ID_tbl_DA_K;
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
            catch (Exception)
            {
                return false;
            }
        }

        //در صورتی که یک تراکنش حذف شود لازم است که تمامی بدهکار و بستانکارهای مربوط به آن به همراه هم حذف شوند
        public bool Delete_By_ID_tbl_DA_Taransaction()
        {
            try
            {
                // Same year-scoped delete as Delete_By_ID_tbl_DA, so the global year id must be
                // set before the call.
                String query = @"delete tbl_DA_K where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on the cmd1 side without connecting or disconnecting, so it
        /// runs in whatever session the caller already holds, and then clears cmd1's parameters.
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
