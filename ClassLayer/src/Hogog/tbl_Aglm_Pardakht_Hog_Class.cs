/*
 * Reads and writes rows of tbl_Aglm_Pardakht_Hog through the inherited DataAccessLayer members,
 * with the public fields holding one row's values. Each call copies the fields it needs into named
 * SQL parameters, runs one statement, then clears the parameter collection so the shared command
 * can be reused. Delete, Delete_BY_ID_tbl_Pardakht_Hog and select open and close their own
 * connection around cmd. The _Taransaction methods use cmd1 and neither connect nor disconnect, so
 * the caller controls the connection cmd1 carries. Set the relevant fields before calling any
 * method.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DataLayer;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Pardakht_Hog_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of a single row; Delete, Update_Taransaction and Delete_Taransaction use it to pick
        /// the row.
        /// </summary>
        public long _ID_tbl_Aglm_Pardakht_Hog;
        /// <summary>
        /// Parent key, written on insert and used to delete every row that shares it;
        /// Update_Taransaction leaves it unchanged.
        /// </summary>
        public long _ID_tbl_Pardakht_Hog;
        public long _ID_tbl_TarafHesab;
        public int _ID_tbl_VSzman;
        /// <summary>
        /// The amount is held as a double and sent in a parameter labelled Decimal.
        /// </summary>
        public double _Mbg;

        public void Delete()
        {
            connect();
            string sql = "delete tbl_Aglm_Pardakht_Hog where ID_tbl_Aglm_Pardakht_Hog=@_ID_tbl_Aglm_Pardakht_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Pardakht_Hog;

            docommand(sql);

            // cmd is shared by every call, so its parameters are cleared here; otherwise the next
            // call would add a second parameter with the same name.
            cmd.Parameters.Clear();

            disconnect();

        }
        /// <summary>
        /// Deletes every row whose parent key equals _ID_tbl_Pardakht_Hog, so zero, one or many
        /// rows may be removed.
        /// </summary>
        public void Delete_BY_ID_tbl_Pardakht_Hog()
        {
            connect();
            string sql = "delete tbl_Aglm_Pardakht_Hog where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Pardakht_Hog;

            docommand(sql);

            cmd.Parameters.Clear();

            disconnect();

        }

        /// <summary>
        /// Runs the caller's SQL text exactly as given, with no parameters, and returns the
        /// resulting table.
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

        //Taransaction
        public bool Insert_Taransaction()
        {
            // Any exception becomes a false return with no message, so callers learn of a failure
            // only through the bool.
            try
            {

                string sql = @"insert into tbl_Aglm_Pardakht_Hog(ID_tbl_Pardakht_Hog,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_VSzman,
                                                Mbg)
                                                values(@_ID_tbl_Pardakht_Hog,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_VSzman,
                                                @_Mbg)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = this._ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
                
                // The result is docommand1's bool. Parameters are cleared on both the true and
                // false paths, so cmd1 is ready for the next statement.
                if (docommand1(sql))
                {
                    cmd1.Parameters.Clear();

                    return true;
                }

                cmd1.Parameters.Clear();

                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Rewrites the party, VSzman and amount columns of the row keyed by
        /// _ID_tbl_Aglm_Pardakht_Hog. The parent link is left as it was.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string sql = @"update tbl_Aglm_Pardakht_Hog set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                    ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                    Mbg=@_Mbg
                                                    where ID_tbl_Aglm_Pardakht_Hog=@_ID_tbl_Aglm_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = this._ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = this._Mbg;
               
                if (docommand1(sql))
                {
                    cmd1.Parameters.Clear();

                    return true;
                }

                cmd1.Parameters.Clear();

                return false;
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
                string sql = "delete tbl_Aglm_Pardakht_Hog where ID_tbl_Aglm_Pardakht_Hog=@_ID_tbl_Aglm_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_Pardakht_Hog;

                if (docommand1(sql))
                {
                    cmd1.Parameters.Clear();

                    return true;
                }

                cmd1.Parameters.Clear();

                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Transaction form of Delete_BY_ID_tbl_Pardakht_Hog: it removes every row under the parent
        /// and reports failure as false.
        /// </summary>
        public bool Delete_BY_ID_tbl_Pardakht_Hog_Taransaction()
        {
            try
            {
                string sql = "delete tbl_Aglm_Pardakht_Hog where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = this._ID_tbl_Pardakht_Hog;

                if (docommand1(sql))
                {
                    cmd1.Parameters.Clear();

                    return true;
                }

                cmd1.Parameters.Clear();

                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Works like select but on cmd1, with no connect or disconnect, so it reads through
        /// whatever connection cmd1 already has.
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
