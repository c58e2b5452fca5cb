/*
 * Maps the table tbl_Aglm_TK_Tld onto public fields; each row ties a parent ID_tbl_TK_Tld to an
 * ID_tbl_F_Aglm and carries five numeric values. Callers set the fields and call one method, which
 * binds them as SQL parameters, runs a single statement through the base data-access class and
 * clears the parameters. The plain methods use cmd and wrap the statement in connect and
 * disconnect. The _Taransaction forms use cmd1, leave the connection to the caller and return a
 * bool. Updates select rows by ID_tbl_F_Aglm, while deletes can match on the row key, on
 * ID_tbl_TK_Tld or on ID_tbl_F_Aglm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;


namespace ClassLayer.Tolid
{
    /// <summary>
    /// Holds one row's values between calls. Every method reads the fields as they are at call
    /// time, so fields left over from an earlier call are sent again unless they are overwritten.
    /// </summary>
    public class tbl_Aglm_TK_Tld_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Row key, read only by Delete and Delete_Taransaction. Neither insert nor either update
        /// sends it.
        /// </summary>
        public long _ID_tbl_Aglm_TK_Tld;
        public long _ID_tbl_TK_Tld;
        /// <summary>
        /// Besides being inserted, this value is the match for both updates and for both
        /// Delete_By_ID_tbl_F_Aglm methods, so it selects rows far more often than the row key
        /// does.
        /// </summary>
        public long _ID_tbl_F_Aglm;
        /// <summary>
        /// This field and the four below are stored exactly as the caller sets them; nothing in
        /// this class derives or checks them.
        /// </summary>
        public double _Tedad_Gabl_Afzayesh_Kahesh;
        public double _TD_K_M;
        public double _D_K_M;
        public double _TD_A_M;
        public double _D_A_M;

        /// <summary>
        /// Sends seven columns, everything except the row key, between connect and disconnect on
        /// cmd. It then clears cmd's parameters so the next call on this instance starts with none.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_Aglm_TK_Tld(ID_tbl_TK_Tld,
                                                           ID_tbl_F_Aglm,
                                                           Tedad_Gabl_Afzayesh_Kahesh,
                                                           TD_K_M,
                                                           D_K_M,
                                                           TD_A_M,
                                                           D_A_M) 
                                                           values(@_ID_tbl_TK_Tld,
                                                           @_ID_tbl_F_Aglm,
                                                           @_Tedad_Gabl_Afzayesh_Kahesh,
                                                           @_TD_K_M,
                                                           @_D_K_M,
                                                           @_TD_A_M,
                                                           @_D_A_M)";
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_Tedad_Gabl_Afzayesh_Kahesh", SqlDbType.Decimal).Value = this._Tedad_Gabl_Afzayesh_Kahesh;
            cmd.Parameters.AddWithValue("_TD_K_M", SqlDbType.Decimal).Value = this._TD_K_M;
            cmd.Parameters.AddWithValue("_D_K_M", SqlDbType.Decimal).Value = this._D_K_M;
            cmd.Parameters.AddWithValue("_TD_A_M", SqlDbType.Decimal).Value = this._TD_A_M;
            cmd.Parameters.AddWithValue("_D_A_M", SqlDbType.Decimal).Value = this._D_A_M;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Writes the five numeric columns to every row whose ID_tbl_F_Aglm matches. For example,
        /// with _ID_tbl_F_Aglm = 12, all rows holding 12 receive the same values, whichever
        /// ID_tbl_TK_Tld they belong to. _ID_tbl_Aglm_TK_Tld and _ID_tbl_TK_Tld are not read, and
        /// neither ID_tbl_TK_Tld nor ID_tbl_F_Aglm is ever changed by an update.
        /// </summary>
        public void Update()
        {
            connect();

            string query = @"update tbl_Aglm_TK_Tld set Tedad_Gabl_Afzayesh_Kahesh=@_Tedad_Gabl_Afzayesh_Kahesh,
                                                           TD_K_M=@_TD_K_M,
                                                           D_K_M=@_D_K_M,
                                                           TD_A_M=@_TD_A_M,
                                                           D_A_M=@_D_A_M
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_Tedad_Gabl_Afzayesh_Kahesh", SqlDbType.Decimal).Value = this._Tedad_Gabl_Afzayesh_Kahesh;
            cmd.Parameters.AddWithValue("_TD_K_M", SqlDbType.Decimal).Value = this._TD_K_M;
            cmd.Parameters.AddWithValue("_D_K_M", SqlDbType.Decimal).Value = this._D_K_M;
            cmd.Parameters.AddWithValue("_TD_A_M", SqlDbType.Decimal).Value = this._TD_A_M;
            cmd.Parameters.AddWithValue("_D_A_M", SqlDbType.Decimal).Value = this._D_A_M;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes every row whose ID_tbl_TK_Tld equals the field, across all ID_tbl_F_Aglm values;
        /// no match means nothing is deleted.
        /// </summary>
        public void Delete_By_ID_tbl_TK_Tld()
        {
            connect();
            string query = "delete tbl_Aglm_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;


            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes every row with the given ID_tbl_F_Aglm across all parents, which is the same row
        /// set that Update would overwrite.
        /// </summary>
        public void Delete_By_ID_tbl_F_Aglm()
        {
            connect();
            string query = "delete tbl_Aglm_TK_Tld where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;


            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes by the row key alone; the other fields play no part.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete from tbl_Aglm_TK_Tld where ID_tbl_Aglm_TK_Tld=@_ID_tbl_Aglm_TK_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_TK_Tld;


            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Runs the caller's SQL text as given on cmd between connect and disconnect and returns
        /// the filled table. cmd's parameters are cleared afterwards, so any a caller attached for
        /// this query do not linger.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return (dt);
        }
        /// <summary>
        /// cmd1 form of Insert with the same seven bindings. It makes no connect or disconnect
        /// call, so whatever connection cmd1 relies on is the caller's to prepare. It returns
        /// docommand1's result, or false when the try block throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_TK_Tld(ID_tbl_TK_Tld,
                                                           ID_tbl_F_Aglm,
                                                           Tedad_Gabl_Afzayesh_Kahesh,
                                                           TD_K_M,
                                                           D_K_M,
                                                           TD_A_M,
                                                           D_A_M) 
                                                           values(@_ID_tbl_TK_Tld,
                                                           @_ID_tbl_F_Aglm,
                                                           @_Tedad_Gabl_Afzayesh_Kahesh,
                                                           @_TD_K_M,
                                                           @_D_K_M,
                                                           @_TD_A_M,
                                                           @_D_A_M)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_TK_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_Tedad_Gabl_Afzayesh_Kahesh", SqlDbType.Decimal).Value = this._Tedad_Gabl_Afzayesh_Kahesh;
                cmd1.Parameters.AddWithValue("_TD_K_M", SqlDbType.Decimal).Value = this._TD_K_M;
                cmd1.Parameters.AddWithValue("_D_K_M", SqlDbType.Decimal).Value = this._D_K_M;
                cmd1.Parameters.AddWithValue("_TD_A_M", SqlDbType.Decimal).Value = this._TD_A_M;
                cmd1.Parameters.AddWithValue("_D_A_M", SqlDbType.Decimal).Value = this._D_A_M;
                // Parameters are cleared on both the true and the false path, so a following
                // _Taransaction call on cmd1 does not inherit them; only the returned value
                // differs.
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
        /// cmd1 form of Update with the same ID_tbl_F_Aglm match, so a single call can change
        /// several rows and still returns one bool.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {

                string query = @"update tbl_Aglm_TK_Tld set Tedad_Gabl_Afzayesh_Kahesh=@_Tedad_Gabl_Afzayesh_Kahesh,
                                                           TD_K_M=@_TD_K_M,
                                                           D_K_M=@_D_K_M,
                                                           TD_A_M=@_TD_A_M,
                                                           D_A_M=@_D_A_M
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_Tedad_Gabl_Afzayesh_Kahesh", SqlDbType.Decimal).Value = this._Tedad_Gabl_Afzayesh_Kahesh;
                cmd1.Parameters.AddWithValue("_TD_K_M", SqlDbType.Decimal).Value = this._TD_K_M;
                cmd1.Parameters.AddWithValue("_D_K_M", SqlDbType.Decimal).Value = this._D_K_M;
                cmd1.Parameters.AddWithValue("_TD_A_M", SqlDbType.Decimal).Value = this._TD_A_M;
                cmd1.Parameters.AddWithValue("_D_A_M", SqlDbType.Decimal).Value = this._D_A_M;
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
        /// cmd1 form of Delete_By_ID_tbl_TK_Tld, removing every row of that parent and returning
        /// docommand1's result or false on an exception.
        /// </summary>
        public bool Delete_By_ID_tbl_TK_Tld_Taransaction()
        {
            try
            {

                string query = "delete tbl_Aglm_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";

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
        /// cmd1 form of Delete_By_ID_tbl_F_Aglm. A true result comes straight from docommand1.
        /// </summary>
        public bool Delete_By_ID_tbl_F_Aglm_Taransaction()
        {
            try
            {

                string query = "delete tbl_Aglm_TK_Tld where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = this._ID_tbl_F_Aglm;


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
        /// cmd1 form of Delete, keyed only on _ID_tbl_Aglm_TK_Tld.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {

                string query = "delete from tbl_Aglm_TK_Tld where ID_tbl_Aglm_TK_Tld=@_ID_tbl_Aglm_TK_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_TK_Tld", SqlDbType.BigInt).Value = this._ID_tbl_Aglm_TK_Tld;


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
        /// Reads through dataselect1 on cmd1 with no connect, disconnect or try/catch, so the
        /// caller governs the connection and any failure reaches the caller. cmd1's parameters are
        /// cleared afterwards.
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
