/*
 * Maps rows of table tbl_Aglm_Ms to SQL insert, update, delete and select statements, taking each
 * column value from a public field of the object. A caller fills the fields and calls one method.
 * That method binds the fields it needs as named parameters on a command inherited from
 * DataAccessLayer, runs the statement and empties the parameter collection again. The first group
 * of methods opens and closes the connection itself through connect and disconnect and uses cmd.
 * The Transaction group uses cmd1, docommand1 and dataselect1, never calls connect or disconnect,
 * and returns success as a Boolean.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Holds one tbl_Aglm_Ms row in its fields; the same instance can be reused across calls
    /// because the methods empty the command's parameters after running their statement.
    /// </summary>
    public class tbl_Aglm_Ms_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, used only in where clauses (Update, Update_Is_Tasviye, Delete and their
        /// _Taransaction forms); Insert does not send it, so after Insert it keeps whatever value
        /// the caller set.
        /// </summary>
        public long _ID_tbl_Aglm_Ms;
        /// <summary>
        /// Written by Insert and used as the filter of Delete_BY_ID_tbl_Ms; neither update method
        /// changes it.
        /// </summary>
        public long _ID_tbl_Ms;
        public long _ID_tbl_TarafHesab;
        public Double _Mbg;
        /// <summary>
        /// Written only by Insert and the Update_Is_Tasviye pair; Update leaves the stored column
        /// as it is, so changing this field and calling Update has no effect on Is_Tasviye.
        /// </summary>
        public Boolean _Is_Tasviye;
        public long _ID_tbl_Sdr_Hkm;
        /// <summary>
        /// Connects, binds all five non-key fields, runs the insert through docommand, then clears
        /// cmd's parameters and disconnects; docommand's return value is not read, so nothing
        /// reports whether a row was added.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string query = @"insert into tbl_Aglm_Ms(ID_tbl_Ms,
                                                ID_tbl_TarafHesab,
                                                Mbg,
                                                Is_Tasviye,
                                                ID_tbl_Sdr_Hkm)
                                                values(@_ID_tbl_Ms,
                                                @_ID_tbl_TarafHesab,
                                                @_Mbg,
                                                @_Is_Tasviye,
                                                @_ID_tbl_Sdr_Hkm)";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Ms;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
            cmd.Parameters.AddWithValue("_Is_Tasviye", SqlDbType.Bit).Value = this._Is_Tasviye;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;

            base.docommand(query);

            // cmd is inherited and reused, so leaving these five parameters on it would carry them
            // into the next statement this object runs.
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Rewrites ID_tbl_TarafHesab, Mbg and ID_tbl_Sdr_Hkm of the row whose key is
        /// _ID_tbl_Aglm_Ms and leaves ID_tbl_Ms and Is_Tasviye untouched; if no row has that key
        /// the statement changes nothing.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_Aglm_Ms set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                    Mbg=@_Mbg,
                                                    ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm
                                                    where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Changes only the Is_Tasviye flag of the keyed row: with _ID_tbl_Aglm_Ms = 12 and
        /// _Is_Tasviye = true, row 12 is marked and its amount and other columns keep their values.
        /// </summary>
        public void Update_Is_Tasviye()
        {
            DataAccessLayer.connect();
            string query = @"update tbl_Aglm_Ms set Is_Tasviye=@_Is_Tasviye 
                                                    where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;
            cmd.Parameters.AddWithValue("_Is_Tasviye", SqlDbType.Bit).Value = this._Is_Tasviye;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes the row keyed by _ID_tbl_Aglm_Ms; every other field is ignored.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_Ms where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes every row whose ID_tbl_Ms equals _ID_tbl_Ms, which may be none, one or many:
        /// three rows sharing ID_tbl_Ms 5 all go in one statement.
        /// </summary>
        public void Delete_BY_ID_tbl_Ms()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Aglm_Ms where ID_tbl_Ms=@_ID_tbl_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Ms;

            base.docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Runs caller-supplied SQL text unchanged through dataselect and returns the resulting
        /// table; this method adds no parameters, so the query must carry its own values.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            dt = base.dataselect(query);

            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
        #region Transaction
        /// <summary>
        /// Same insert as Insert, but it runs on cmd1 and leaves connection handling to the caller
        /// and the base class. The result is the Boolean from docommand1, or false if anything in
        /// the try block throws.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_Ms(ID_tbl_Ms,
                                                ID_tbl_TarafHesab,
                                                Mbg,
                                                Is_Tasviye,
                                                ID_tbl_Sdr_Hkm)
                                                values(@_ID_tbl_Ms,
                                                @_ID_tbl_TarafHesab,
                                                @_Mbg,
                                                @_Is_Tasviye,
                                                @_ID_tbl_Sdr_Hkm)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Ms;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
                cmd1.Parameters.AddWithValue("_Is_Tasviye", SqlDbType.Bit).Value = this._Is_Tasviye;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;

                // Both branches clear cmd1's parameters, so a false result still leaves cmd1 empty
                // for the next call in the same batch.
                if (base.docommand1(query))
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
                // Any exception, whether from binding or from docommand1, becomes false, and the
                // exception itself is discarded.
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update: it writes the same three columns on the row keyed by
        /// _ID_tbl_Aglm_Ms and returns the Boolean from docommand1.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_Ms set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                    Mbg=@_Mbg,
                                                    ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm
                                                    where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;

                if (base.docommand1(query))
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
        /// Transactional form of Update_Is_Tasviye; only Is_Tasviye of the keyed row changes.
        /// </summary>
        public Boolean Update_Is_Tasviye_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_Ms set Is_Tasviye=@_Is_Tasviye 
                                                    where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;
                cmd1.Parameters.AddWithValue("_Is_Tasviye", SqlDbType.Bit).Value = this._Is_Tasviye;

                if (base.docommand1(query))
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
        /// Deletes the one keyed row on cmd1; true or false comes from docommand1.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_Ms where ID_tbl_Aglm_Ms=@_ID_tbl_Aglm_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Ms;

                if (base.docommand1(query))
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
        /// Deletes on cmd1 every row with the given ID_tbl_Ms; the Boolean comes from docommand1
        /// and does not report how many rows went.
        /// </summary>
        public Boolean Delete_BY_ID_tbl_Ms_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_Ms where ID_tbl_Ms=@_ID_tbl_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = this._ID_tbl_Ms;

                if (base.docommand1(query))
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
        /// Runs caller-supplied SQL on cmd1 through dataselect1 without connecting or
        /// disconnecting; unlike the other transaction methods it has no try block, so an exception
        /// from dataselect1 reaches the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = base.dataselect1(query);

            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
