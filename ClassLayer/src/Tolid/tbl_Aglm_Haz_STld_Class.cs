/*
 * Maps one row of the SQL Server table tbl_Aglm_Haz_STld onto public fields and writes it back
 * with parameterized insert, update and delete statements, plus a select that runs whatever query
 * text it is given. A caller fills the fields first and then calls one method, so the fields are
 * the only input each statement reads. Each row holds two parallel groups of columns, the _Bed and
 * the _Bes side, each with codes, a name, an id and an amount, together with two link ids and a
 * flag. The plain methods open and close a connection around the inherited cmd, while the
 * _Taransaction methods reuse cmd1 through docommand1 and dataselect1 without connecting and
 * report success as a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ClassLayer.Tolid
{
    /// <summary>
    /// Inherits connect, disconnect, docommand, dataselect, docommand1, dataselect1 and the command
    /// objects cmd and cmd1 from DataLayer.DataAccessLayer; every method here does its database
    /// work through those members.
    /// </summary>
    public class tbl_Aglm_Haz_STld_Class : DataLayer.DataAccessLayer
    {

        #region insert - update - delete - Select

        /// <summary>
        /// Row key, used only in the where clauses of Update, Delete and
        /// Update_Taransaction/Delete_Taransaction; Insert neither sends it nor reads a new value
        /// back into it, so after Insert it still holds whatever the caller last set.
        /// </summary>
        public long _ID_tbl_Aglm_Haz_STld;
        public string _Code_Hst_S2_Bed;
        public string _Code_HsMt_S2_Bed;
        /// <summary>
        /// The two name fields start as empty strings, while the other string fields hold null
        /// until the caller assigns them.
        /// </summary>
        public string _Name_tbl_Self_Hesab_S2_Bed = "";
        public long _ID_tbl_Self_Hesab_S2_Bed;
        /// <summary>
        /// Only the _Bed side has this field; no statement here has a matching _Bes column.
        /// </summary>
        public string _Dc_S2_Bed;
        /// <summary>
        /// Amounts are doubles, so the parameter carries a double value whatever SqlDbType is named
        /// when it is added (see the note in Insert).
        /// </summary>
        public Double _Mblg_Bed;
        public string _Code_Hst_S2_Bes;
        public string _Code_HsMt_S2_Bes;
        public string _Name_tbl_Self_Hesab_S2_Bes = "";
        public long _ID_tbl_Self_Hesab_S2_Bes;
        public Double _Mblg_Bes;
        /// <summary>
        /// Link ids are written only by the insert statements; the update statements never touch
        /// these two columns or Trns_F_Old, and each link id has its own delete methods that remove
        /// every row carrying the given value.
        /// </summary>
        public long _ID_tbl_Haz_STld_Sofaresh;
        public long _ID_tbl_Send_Tld_Sofaresh;
        /// <summary>
        /// Defaults to false, so a row inserted without setting it is stored with the flag off.
        /// </summary>
        public bool _Trns_F_Old = false;

        /// <summary>
        /// Opens a connection, binds all fourteen non-key columns from the fields, runs the insert
        /// through docommand and closes the connection again; nothing is returned, so the caller
        /// gets no success value.
        /// </summary>
        public void Insert()
        {
            connect();
            // Column list and values list run in the same order; adding a column means adding it
            // to both lists and binding a parameter of the same name below.
            string Query = @"insert into tbl_Aglm_Haz_STld(Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed,
                                                 Mblg_Bed,
                                                 Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes,
                                                 Mblg_Bes,
                                                 ID_tbl_Haz_STld_Sofaresh,
                                                 ID_tbl_Send_Tld_Sofaresh,
                                                 Trns_F_Old)
                                                 values(@_Code_Hst_S2_Bed,
                                                 @_Code_HsMt_S2_Bed,
                                                 @_Name_tbl_Self_Hesab_S2_Bed,
                                                 @_ID_tbl_Self_Hesab_S2_Bed,
                                                 @_Dc_S2_Bed,
                                                 @_Mblg_Bed,
                                                 @_Code_Hst_S2_Bes,
                                                 @_Code_HsMt_S2_Bes,
                                                 @_Name_tbl_Self_Hesab_S2_Bes,
                                                 @_ID_tbl_Self_Hesab_S2_Bes,
                                                 @_Mblg_Bes,
                                                 @_ID_tbl_Haz_STld_Sofaresh,
                                                 @_ID_tbl_Send_Tld_Sofaresh,
                                                 @_Trns_F_Old)";
            // AddWithValue takes a value, not a type: the SqlDbType argument becomes the
            // parameter's first value and is replaced at once by the .Value assignment, so the
            // parameter's type is inferred from the field's value, a string here, a long for the
            // ids, a double for the amounts and a bool for the flag.
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_Dc_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
            cmd.Parameters.AddWithValue("_Mblg_Bed", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bed;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_Mblg_Bes", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_STld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Trns_F_Old", System.Data.SqlDbType.Bit).Value = this._Trns_F_Old;
            // All fields must be bound before this call, because docommand runs Query with
            // whatever parameters cmd holds at that moment.
            docommand(Query);
            // cmd is shared by every plain method, so its parameters are cleared after each
            // statement; otherwise the next call would add a second parameter with the same name.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the eleven side columns of the row whose key equals _ID_tbl_Aglm_Haz_STld,
        /// while the two link ids and Trns_F_Old keep their stored values; if no row has that key,
        /// nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            // The set list stops at Mblg_Bes; a column added here also needs a matching parameter
            // below.
            string Query = @"update tbl_Aglm_Haz_STld set Code_Hst_S2_Bed=@_Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed=@_Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed=@_Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed=@_ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed=@_Dc_S2_Bed,
                                                 Mblg_Bed=@_Mblg_Bed,
                                                 Code_Hst_S2_Bes=@_Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes=@_Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes=@_Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes=@_ID_tbl_Self_Hesab_S2_Bes,
                                                 Mblg_Bes=@_Mblg_Bes
                                                 where ID_tbl_Aglm_Haz_STld=@_ID_tbl_Aglm_Haz_STld";

            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_Dc_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
            cmd.Parameters.AddWithValue("_Mblg_Bed", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bed;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_Mblg_Bes", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bes;
            // The key is bound last and used only in the where clause; left at its default of 0,
            // the update matches only a row whose key is 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_STld", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_STld;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the rows whose key equals _ID_tbl_Aglm_Haz_STld; a value with no match deletes
        /// nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Aglm_Haz_STld=@_ID_tbl_Aglm_Haz_STld";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_STld", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_STld;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row linked to _ID_tbl_Haz_STld_Sofaresh, which may be many rows or none;
        /// the row key field is not consulted.
        /// </summary>
        public void Delete_By_ID_tbl_Haz_STld_Sofaresh()
        {
            connect();
            string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_STld_Sofaresh;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Same shape as the method above but matches on _ID_tbl_Send_Tld_Sofaresh, so rows
        /// differing only in the other link id are left alone.
        /// </summary>
        public void Delete_By_ID_tbl_Send_Tld_Sofaresh()
        {
            connect();
            string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Send_Tld_Sofaresh;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //extra
        public DataTable select(string query)
        {
            // Runs the caller's query text as given through dataselect between connect and
            // disconnect; no parameters are bound here, so any values must already be in the
            // string, and this empty table is replaced by dataselect's result.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Leaves the shared cmd with no parameters for the next method, as the other plain
            // methods do.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion
        #region insert - update - delete - Select_Taransaction
        /// <summary>
        /// Same insert as Insert but on cmd1 and without connect or disconnect, so it works with
        /// whatever connection cmd1 already has; it returns docommand1's result, and false if
        /// anything throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {

                string Query = @"insert into tbl_Aglm_Haz_STld(Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed,
                                                 Mblg_Bed,
                                                 Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes,
                                                 Mblg_Bes,
                                                 ID_tbl_Haz_STld_Sofaresh,
                                                 ID_tbl_Send_Tld_Sofaresh,
                                                 Trns_F_Old)
                                                 values(@_Code_Hst_S2_Bed,
                                                 @_Code_HsMt_S2_Bed,
                                                 @_Name_tbl_Self_Hesab_S2_Bed,
                                                 @_ID_tbl_Self_Hesab_S2_Bed,
                                                 @_Dc_S2_Bed,
                                                 @_Mblg_Bed,
                                                 @_Code_Hst_S2_Bes,
                                                 @_Code_HsMt_S2_Bes,
                                                 @_Name_tbl_Self_Hesab_S2_Bes,
                                                 @_ID_tbl_Self_Hesab_S2_Bes,
                                                 @_Mblg_Bes,
                                                 @_ID_tbl_Haz_STld_Sofaresh,
                                                 @_ID_tbl_Send_Tld_Sofaresh,
                                                 @_Trns_F_Old)";
                // Parameters go on cmd1, not cmd, so the plain methods never see them.
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_Dc_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
                cmd1.Parameters.AddWithValue("_Mblg_Bed", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bed;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_Mblg_Bes", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_STld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Trns_F_Old", System.Data.SqlDbType.Bit).Value = this._Trns_F_Old;
                // Both branches clear cmd1's parameters before returning, so the next
                // transactional call starts with an empty list whether the statement reported
                // success or not.
                if (docommand1(Query) != false)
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
                // When AddWithValue or docommand1 throws, the exception is swallowed and false is
                // returned without clearing cmd1's parameters, so they stay on cmd1 after this
                // call.
                return false;
            }


        }
        /// <summary>
        /// Transactional form of Update: the same eleven columns and key match, run on cmd1 with
        /// the same true/false contract as Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string Query = @"update tbl_Aglm_Haz_STld set Code_Hst_S2_Bed=@_Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed=@_Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed=@_Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed=@_ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed=@_Dc_S2_Bed,
                                                 Mblg_Bed=@_Mblg_Bed,
                                                 Code_Hst_S2_Bes=@_Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes=@_Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes=@_Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes=@_ID_tbl_Self_Hesab_S2_Bes,
                                                 Mblg_Bes=@_Mblg_Bes
                                                 where ID_tbl_Aglm_Haz_STld=@_ID_tbl_Aglm_Haz_STld";

                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_Dc_S2_Bed", System.Data.SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
                cmd1.Parameters.AddWithValue("_Mblg_Bed", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bed;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_Mblg_Bes", System.Data.SqlDbType.Decimal).Value = this._Mblg_Bes;
                // Key bound last for the where clause; the method returns whatever docommand1
                // reports and does not itself check how many rows were matched.
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_STld", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_STld;
                if (docommand1(Query) != false)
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
        /// Transactional form of Delete; returns docommand1's result, or false on any exception,
        /// and leaves connection handling outside this class.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Aglm_Haz_STld=@_ID_tbl_Aglm_Haz_STld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_STld", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_STld;
                if (docommand1(Query) != false)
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
        /// Transactional form of Delete_By_ID_tbl_Haz_STld_Sofaresh, removing every row with that
        /// link id through cmd1.
        /// </summary>
        public bool Delete_By_ID_tbl_Haz_STld_Sofaresh_Taransaction()
        {
            try
            {
                string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_STld_Sofaresh;
                if (docommand1(Query) != false)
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
        /// Transactional form of Delete_By_ID_tbl_Send_Tld_Sofaresh; only this link id is matched.
        /// </summary>
        public bool Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction()
        {
            try
            {
                string Query = @"delete tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Send_Tld_Sofaresh;
                if (docommand1(Query) != false)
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
        //extra
        public DataTable select_Taransaction(string query)
        {
            // Runs the caller's query on cmd1 through dataselect1 without opening or closing
            // anything; unlike the other _Taransaction methods it has no try block, so an
            // exception from dataselect1 reaches the caller.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears cmd1 after the read, matching the other methods that share it.
            cmd1.Parameters.Clear();
            return dt;
        }


        #endregion
    }
}
