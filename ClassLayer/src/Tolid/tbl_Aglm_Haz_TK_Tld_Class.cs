/*
 * Maps the table tbl_Aglm_Haz_TK_Tld onto public fields and reads or writes it through the base
 * data-access class. Each row pairs a Bed side and a Bes side, each with code, name and ID fields,
 * with one amount, and it links to a parent through ID_tbl_TK_Tld. Callers fill the fields and
 * then call one method, which copies them into SQL parameters, runs a single statement and clears
 * the parameters. The plain methods go through cmd and call connect and disconnect themselves. The
 * _Taransaction methods go through cmd1, never open or close anything, and report their outcome as
 * a bool, so several can run in a row on whatever the caller set up behind cmd1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ClassLayer.Tolid
{
    /// <summary>
    /// Instances are mutable records. Every method reads the current field values at call time and
    /// nothing is reset afterwards, so a reused instance still carries the previous values until
    /// they are overwritten.
    /// </summary>
    public class tbl_Aglm_Haz_TK_Tld_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Row key, read only as the WHERE value by Update, Delete and their _Taransaction forms.
        /// Neither insert sends it, so before those calls it must be filled in, for example from a
        /// select.
        /// </summary>
        public long _ID_tbl_Aglm_Haz_TK_Tld;
        public string _Code_Hst_S2_Bed;
        public string _Code_HsMt_S2_Bed;
        /// <summary>
        /// Starts as an empty string rather than null, so both inserts and both updates bind a
        /// string for this column even if the caller never sets it. The Bes name field below works
        /// the same way. The other string fields have no default and should be set before a write.
        /// </summary>
        public string _Name_tbl_Self_Hesab_S2_Bed = "";
        public long _ID_tbl_Self_Hesab_S2_Bed;
        public string _Dc_S2_Bed;
        /// <summary>
        /// The only amount in the row; the Bes side has no amount field of its own.
        /// </summary>
        public double _Mblg_Bed;
        public string _Code_Hst_S2_Bes;
        public string _Code_HsMt_S2_Bes;
        public string _Name_tbl_Self_Hesab_S2_Bes = "";
        public long _ID_tbl_Self_Hesab_S2_Bes;
        /// <summary>
        /// Parent key. Both inserts write it and both Delete_By_ID_tbl_TK_Tld methods match on it,
        /// but neither update touches it.
        /// </summary>
        public long _ID_tbl_TK_Tld;
        /// <summary>
        /// Binds all eleven non-key fields, which is every field except _ID_tbl_Aglm_Haz_TK_Tld, to
        /// parameters named like the fields. It runs the insert between connect and disconnect and
        /// clears cmd's parameters before disconnecting.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_Aglm_Haz_TK_Tld(Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed,
                                                 Mblg_Bed,
                                                 Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_TK_Tld)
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
                                                 @_ID_tbl_TK_Tld)";
            // Parameter names are given without the @ but must match the @-prefixed placeholders
            // in the query text, so renaming a column means changing both the text and this name.
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bed", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bed", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_Dc_S2_Bed", SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
            cmd.Parameters.AddWithValue("_Mblg_Bed", SqlDbType.Decimal).Value = this._Mblg_Bed;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bes", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bes", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;

            docommand(query);

            // cmd is shared by every plain method of the instance. Clearing here keeps these
            // eleven parameters from carrying into the next command run on it, where a second set
            // with the same names would be added alongside.
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Rewrites ten columns of the rows whose key equals _ID_tbl_Aglm_Haz_TK_Tld. ID_tbl_TK_Tld
        /// is not in the SET list, so an update never moves a row to another parent. If no row has
        /// that key, the statement changes nothing.
        /// </summary>
        public void Update()
        {
            connect();

            string query = @"update tbl_Aglm_Haz_TK_Tld set Code_Hst_S2_Bed=@_Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed=@_Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed=@_Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed=@_ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed=@_Dc_S2_Bed,
                                                 Mblg_Bed=@_Mblg_Bed,
                                                 Code_Hst_S2_Bes=@_Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes=@_Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes=@_Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes=@_ID_tbl_Self_Hesab_S2_Bes
                                                 where ID_tbl_Aglm_Haz_TK_Tld=@_ID_tbl_Aglm_Haz_TK_Tld";
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bed", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bed", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
            cmd.Parameters.AddWithValue("_Dc_S2_Bed", SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
            cmd.Parameters.AddWithValue("_Mblg_Bed", SqlDbType.Decimal).Value = this._Mblg_Bed;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_Bes", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Bes", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
            // The key is bound last, but it is the only value the WHERE clause reads. Leaving the
            // field at its default of 0 targets rows whose key is 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_TK_Tld;
            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes the rows whose ID_tbl_Aglm_Haz_TK_Tld equals the field; every other field is
        /// ignored.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete tbl_Aglm_Haz_TK_Tld where ID_tbl_Aglm_Haz_TK_Tld=@_ID_tbl_Aglm_Haz_TK_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_TK_Tld;


            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes all rows of one parent. For example, with _ID_tbl_TK_Tld = 7, every row whose
        /// ID_tbl_TK_Tld is 7 is deleted whatever its own key, and zero matches simply deletes
        /// nothing.
        /// </summary>
        public void Delete_By_ID_tbl_TK_Tld()
        {
            connect();
            string query = "delete tbl_Aglm_Haz_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;


            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Runs the caller's complete SQL text unchanged and returns the table that dataselect
        /// fills. The text is not built from the fields, so any filter must already be in the
        /// string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clears cmd after the read, so parameters a caller attached to cmd for this query do
            // not reach the next command.
            cmd.Parameters.Clear();
            disconnect();
            return (dt);
        }

        /// <summary>
        /// Performs the same insert with the same eleven bindings as Insert, but on cmd1 and
        /// without connect or disconnect, so the connection and any transaction behind cmd1 must
        /// already be in place. Returns docommand1's result, or false if anything in the try block
        /// throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_Haz_TK_Tld(Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed,
                                                 Mblg_Bed,
                                                 Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_TK_Tld)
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
                                                 @_ID_tbl_TK_Tld)";
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bed", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bed", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_Dc_S2_Bed", SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
                cmd1.Parameters.AddWithValue("_Mblg_Bed", SqlDbType.Decimal).Value = this._Mblg_Bed;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bes", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bes", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;
                // Both branches clear cmd1 before returning, so the next _Taransaction call on the
                // same command starts with no parameters; only the returned value differs.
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

                // Any exception is turned into false and the exception itself is not passed on, so
                // a caller learns only that the step did not succeed.
                return false;
            }

        }
        /// <summary>
        /// cmd1 counterpart of Update, with the same SET list and the same key match. It returns
        /// docommand1's bool, or false when an exception occurs.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {


                string query = @"update tbl_Aglm_Haz_TK_Tld set Code_Hst_S2_Bed=@_Code_Hst_S2_Bed,
                                                 Code_HsMt_S2_Bed=@_Code_HsMt_S2_Bed,
                                                 Name_tbl_Self_Hesab_S2_Bed=@_Name_tbl_Self_Hesab_S2_Bed,
                                                 ID_tbl_Self_Hesab_S2_Bed=@_ID_tbl_Self_Hesab_S2_Bed,
                                                 Dc_S2_Bed=@_Dc_S2_Bed,
                                                 Mblg_Bed=@_Mblg_Bed,
                                                 Code_Hst_S2_Bes=@_Code_Hst_S2_Bes,
                                                 Code_HsMt_S2_Bes=@_Code_HsMt_S2_Bes,
                                                 Name_tbl_Self_Hesab_S2_Bes=@_Name_tbl_Self_Hesab_S2_Bes,
                                                 ID_tbl_Self_Hesab_S2_Bes=@_ID_tbl_Self_Hesab_S2_Bes
                                                 where ID_tbl_Aglm_Haz_TK_Tld=@_ID_tbl_Aglm_Haz_TK_Tld";
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bed", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bed;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bed", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bed", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bed", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bed;
                cmd1.Parameters.AddWithValue("_Dc_S2_Bed", SqlDbType.NVarChar).Value = this._Dc_S2_Bed;
                cmd1.Parameters.AddWithValue("_Mblg_Bed", SqlDbType.Decimal).Value = this._Mblg_Bed;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_Bes", SqlDbType.NVarChar).Value = this._Code_Hst_S2_Bes;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Bes", SqlDbType.NVarChar).Value = this._Code_HsMt_S2_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_Bes", SqlDbType.NVarChar).Value = this._Name_tbl_Self_Hesab_S2_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_Bes", SqlDbType.BigInt).Value = this._ID_tbl_Self_Hesab_S2_Bes;
                // As in Update, only this key selects the rows, and ID_tbl_TK_Tld is neither bound
                // nor changed.
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_TK_Tld;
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
        /// cmd1 counterpart of Delete, keyed only on _ID_tbl_Aglm_Haz_TK_Tld. It returns true only
        /// when docommand1 reports success.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {

                string query = "delete tbl_Aglm_Haz_TK_Tld where ID_tbl_Aglm_Haz_TK_Tld=@_ID_tbl_Aglm_Haz_TK_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Haz_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Haz_TK_Tld;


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
        /// Removes every row of the parent _ID_tbl_TK_Tld through cmd1. As with the other
        /// _Taransaction writes, a false result leaves it to the caller to decide whether to
        /// continue with later steps on cmd1.
        /// </summary>
        public bool Delete_By_ID_tbl_TK_Tld_Taransaction()
        {
            try
            {

                string query = "delete tbl_Aglm_Haz_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;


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
        /// Reads through dataselect1 on cmd1 with no connect, disconnect or try/catch. The caller
        /// therefore governs the connection, and a failure from dataselect1 reaches the caller
        /// instead of becoming an empty result. cmd1's parameters are cleared afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return (dt);
        }

    }

}
