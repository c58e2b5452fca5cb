/*
 * Writes rows of tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from the public fields of one object and reads
 * rows back with caller-written queries. A caller fills the fields and then calls one method. Each
 * method puts the needed field values on an inherited command as named parameters, runs one SQL
 * statement, and then clears the parameters so the shared command is empty for the next call. The
 * first group opens and closes its own connection around cmd. The Taransaction group works only on
 * cmd1 and returns true or false, leaving any connection or transaction around it to the caller.
 */
using System;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// An instance holds one row's values and can be reused for several calls, since each method
    /// clears the parameters it added once its statement has run normally.
    /// </summary>
    public class tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class:DataAccessLayer
    {
        /// <summary>
        /// Row key, read by Update, Delete and their Taransaction forms. Insert never sends it
        /// because its column list leaves this column out, so the database fills it.
        /// </summary>
        public long _ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
        /// <summary>
        /// Written by Insert, and together with _Type_tbl it picks the rows that
        /// Delete_BY_ID_Type_tbl and its Taransaction form remove.
        /// </summary>
        public int _ID_tbl;
        public string _Type_tbl;
        /// <summary>
        /// Every row sharing this value is removed together by Delete_BY_ID_tbl_Sdr_Hkm, which can
        /// match any number of rows, including none.
        /// </summary>
        public long _ID_tbl_Sdr_Hkm;
        /// <summary>
        /// The only column that Update and Update_Taransaction change.
        /// </summary>
        public double _Mbg;


        #region Function


        /// <summary>
        /// Adds one row from _ID_tbl, _Type_tbl, _ID_tbl_Sdr_Hkm and _Mbg. The connection is opened
        /// before the parameters are added and is closed only after they are cleared.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm(ID_tbl,Type_tbl,ID_tbl_Sdr_Hkm,Mbg)
                                                values(@_ID_tbl,@_Type_tbl,@_ID_tbl_Sdr_Hkm,@_Mbg)";
            cmd.Parameters.AddWithValue("_ID_tbl", System.Data.SqlDbType.Int).Value = this._ID_tbl;
            cmd.Parameters.AddWithValue("_Type_tbl", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_Mbg", System.Data.SqlDbType.Decimal).Value = this._Mbg;
            docommand(query);
            // Clearing here stops these four names from staying on cmd into the next statement run
            // on it.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only Mbg on the row whose key is _ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm. The
        /// other fields are not read, so they need not be loaded first.
        /// </summary>
        public void Update()
        {
            connect();
            string query = "update tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm set Mbg=@_Mbg where ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm=@_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_Mbg", System.Data.SqlDbType.Decimal).Value = _Mbg;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the rows whose key equals _ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm. No other field
        /// is read.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm=@_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Removes every row tied to _ID_tbl_Sdr_Hkm in one statement, and no other field is read.
        /// </summary>
        public void Delete_BY_ID_tbl_Sdr_Hkm()
        {
            connect();
            string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Both conditions must match, so a row with the same ID_tbl but a different Type_tbl
        /// stays.
        /// </summary>
        public void Delete_BY_ID_Type_tbl()
        {
            connect();
            string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl=@_ID_tbl AND Type_tbl=@_Type_tbl";
            cmd.Parameters.AddWithValue("_ID_tbl", System.Data.SqlDbType.Int).Value = this._ID_tbl;
            cmd.Parameters.AddWithValue("_Type_tbl", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Runs the caller's complete SQL text as given through dataselect, inside its own connect
        /// and disconnect. This method adds no parameters.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable table = new DataTable();
            connect();
            table = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return table;
        }

        #endregion

        #region Function_Taransaction

        /// <summary>
        /// Runs the same statement as Insert, but on cmd1 through docommand1 and without connect or
        /// disconnect. The result is whatever docommand1 reports, and any exception is caught and
        /// turned into false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm(ID_tbl,Type_tbl,ID_tbl_Sdr_Hkm,Mbg)
                                                values(@_ID_tbl,@_Type_tbl,@_ID_tbl_Sdr_Hkm,@_Mbg)";
                cmd1.Parameters.AddWithValue("_ID_tbl", System.Data.SqlDbType.Int).Value = this._ID_tbl;
                cmd1.Parameters.AddWithValue("_Type_tbl", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_Mbg", System.Data.SqlDbType.Decimal).Value = this._Mbg;
               

                // Parameters are cleared on both branches so that cmd1 is empty for the next
                // statement that shares it.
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
        /// Counterpart of Update on cmd1: it sets only Mbg for the keyed row and returns
        /// docommand1's result.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = "update tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm set Mbg=@_Mbg where ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm=@_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
                cmd1.Parameters.AddWithValue("_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_Mbg", System.Data.SqlDbType.Decimal).Value = _Mbg;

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
        /// A result of false means either that docommand1 reported failure or that an exception was
        /// thrown; the caller cannot tell the two apart.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm=@_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm";
                cmd1.Parameters.AddWithValue("_ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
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
        /// Can remove many rows at once, like Delete_BY_ID_tbl_Sdr_Hkm, but runs within whatever
        /// the caller has set up for cmd1.
        /// </summary>
        public bool Delete_BY_ID_tbl_Sdr_Hkm_Taransaction()
        {
            try
            {
                string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Sdr_Hkm;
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
        /// A row is removed only when both ID_tbl and Type_tbl match.
        /// </summary>
        public bool Delete_BY_ID_Type_tbl_Taransaction()
        {
            try
            {
                string query = "delete tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl=@_ID_tbl AND Type_tbl=@_Type_tbl";
                cmd1.Parameters.AddWithValue("_ID_tbl", System.Data.SqlDbType.Int).Value = this._ID_tbl;
                cmd1.Parameters.AddWithValue("_Type_tbl", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl;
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
        /// Reads through dataselect1 on cmd1 without opening or closing anything, so it works
        /// inside the caller's ongoing use of cmd1. Unlike the Taransaction writes, it does not
        /// catch exceptions from dataselect1.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable table = new DataTable();
            table = dataselect1(query);
            cmd1.Parameters.Clear();
            return table;
        }


        #endregion
    }
}
