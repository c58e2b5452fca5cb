/*
 * Writes and reads rows of tbl_Aglm_Morakhasi_Sabt_Karkard, each linking a tbl_Sabt_Karkard row
 * and a tbl_Aglm_Sabt_Karkard row to a tbl_Morakhasi row with day and hour values. Every method
 * ending in _Taransaction works on the second command, cmd1, through docommand1 or dataselect1 and
 * never calls connect or disconnect, so it relies on whatever connection state cmd1 already has in
 * the base class. The write methods report success as a bool and turn any exception into false.
 * select alone opens and closes its own connection, on cmd.
 */
using System;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Morakhasi_Sabt_Karkard_Class : DataLayer.DataAccessLayer
    {
        #region Public Properties
        /// <summary>
        /// Primary key of a row, used by Update_Rz_Taransaction, Update_Sat_Taransaction and
        /// Delete_Taransaction to pick the row, and never sent by Insert_Taransaction.
        /// </summary>
        public long _ID_tbl_Aglm_Morakhasi_Sabt_Karkard;
        public long _ID_tbl_Sabt_Karkard;
        public long _ID_tbl_Aglm_Sabt_Karkard;
        public int _ID_tbl_Morakhasi;
        /// <summary>
        /// The day and hour fields start at zero, so a method that binds one the caller did not set
        /// writes 0 rather than leaving the column empty.
        /// </summary>
        public int _Rz_Morakhasi = 0;
        public int _Sat_Morakhasi = 0;
        public int _Sat_Morakhasi1 = 0;
        public double _Sat_Morakhasi_Kml = 0.0;
        #endregion
        #region Methodes
        // Insert_Taransaction
        public bool Insert_Taransaction()
        {
            // Any exception from binding or running the insert lands in the catch below and
            // becomes false, so the caller sees a failure with no error detail.
            try
            {
                string cmdtxt = @"insert into tbl_Aglm_Morakhasi_Sabt_Karkard(ID_tbl_Aglm_Sabt_Karkard,
                                                ID_tbl_Sabt_Karkard,
                                                ID_tbl_Morakhasi,
                                                Rz_Morakhasi,
                                                Sat_Morakhasi,
                                                Sat_Morakhasi1,
                                                Sat_Morakhasi_Kml)
                                                values(@_ID_tbl_Aglm_Sabt_Karkard,
                                                @_ID_tbl_Sabt_Karkard,
                                                @_ID_tbl_Morakhasi,
                                                @_Rz_Morakhasi,
                                                @_Sat_Morakhasi,
                                                @_Sat_Morakhasi1,
                                                @_Sat_Morakhasi_Kml)";
                // Each field is bound under the parameter name the SQL text uses; a name that did
                // not match a placeholder in cmdtxt would leave that placeholder unbound.
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Morakhasi;
                cmd1.Parameters.AddWithValue("_Rz_Morakhasi", System.Data.SqlDbType.Int).Value = _Rz_Morakhasi;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi1", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi1;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi_Kml", System.Data.SqlDbType.Decimal).Value = _Sat_Morakhasi_Kml;
                // The bool from docommand1 is passed straight back to the caller, and both
                // branches clear cmd1's parameters first so the next call on cmd1 starts with
                // none.
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Update_Rz_Taransaction
        public bool Update_Rz_Taransaction()
        {
            try
            {
                // Changes the day count of one row chosen by its own key.
                string cmdtxt = @"update tbl_Aglm_Morakhasi_Sabt_Karkard set Rz_Morakhasi=@_Rz_Morakhasi
                                                where ID_tbl_Aglm_Morakhasi_Sabt_Karkard=@_ID_tbl_Aglm_Morakhasi_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Morakhasi_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Morakhasi_Sabt_Karkard;
                // Only the row key and the day count are bound, because the statement uses no
                // other placeholders.
                cmd1.Parameters.AddWithValue("_Rz_Morakhasi", System.Data.SqlDbType.Decimal).Value = _Rz_Morakhasi;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Update1_Rz_Taransaction
        public bool Update1_Rz_Taransaction()
        {
            try
            {
                // Chooses rows by the pair of _ID_tbl_Aglm_Sabt_Karkard and _ID_tbl_Morakhasi
                // instead of the row key, so every row with both values changes; for example, 5
                // and 3 update each row whose ID_tbl_Aglm_Sabt_Karkard is 5 and whose
                // ID_tbl_Morakhasi is 3.
                string cmdtxt = @"update tbl_Aglm_Morakhasi_Sabt_Karkard set Rz_Morakhasi=@_Rz_Morakhasi
                                                where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Morakhasi=@_ID_tbl_Morakhasi";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Morakhasi;
                cmd1.Parameters.AddWithValue("_Rz_Morakhasi", System.Data.SqlDbType.Decimal).Value = _Rz_Morakhasi;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Update_Sat_Taransaction
        public bool Update_Sat_Taransaction()
        {
            try
            {
                // The three hour columns are always written together, so all three fields must
                // hold current values before the call, even if only one of them changed.
                string cmdtxt = @"update tbl_Aglm_Morakhasi_Sabt_Karkard set Sat_Morakhasi=@_Sat_Morakhasi,
                                                                            Sat_Morakhasi1=@_Sat_Morakhasi1,
                                                                            Sat_Morakhasi_Kml=@_Sat_Morakhasi_Kml
                                                where ID_tbl_Aglm_Morakhasi_Sabt_Karkard=@_ID_tbl_Aglm_Morakhasi_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Morakhasi_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Morakhasi_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi1", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi1;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi_Kml", System.Data.SqlDbType.Decimal).Value = _Sat_Morakhasi_Kml;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Update1_Sat_Taransaction
        public bool Update1_Sat_Taransaction()
        {
            try
            {
                // Same three-column write as Update_Sat_Taransaction, but matched by the
                // _ID_tbl_Aglm_Sabt_Karkard and _ID_tbl_Morakhasi pair, which can touch more than
                // one row.
                string cmdtxt = @"update tbl_Aglm_Morakhasi_Sabt_Karkard set Sat_Morakhasi=@_Sat_Morakhasi,
                                                                            Sat_Morakhasi1=@_Sat_Morakhasi1,
                                                                            Sat_Morakhasi_Kml=@_Sat_Morakhasi_Kml
                                                where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard and ID_tbl_Morakhasi=@_ID_tbl_Morakhasi";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Morakhasi;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi1", System.Data.SqlDbType.Int).Value = _Sat_Morakhasi1;
                cmd1.Parameters.AddWithValue("_Sat_Morakhasi_Kml", System.Data.SqlDbType.Decimal).Value = _Sat_Morakhasi_Kml;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_Taransaction
        public bool Delete_Taransaction()
        {
            try
            {
                // Removes rows by the row key only; the other fields are ignored.
                string cmdtxt = @"delete tbl_Aglm_Morakhasi_Sabt_Karkard where ID_tbl_Aglm_Morakhasi_Sabt_Karkard=@_ID_tbl_Aglm_Morakhasi_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Morakhasi_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Morakhasi_Sabt_Karkard;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction
        public bool Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction()
        {
            try
            {
                // Removes every row tied to the given tbl_Aglm_Sabt_Karkard ID, which can be many
                // rows in one statement.
                string cmdtxt = @"delete tbl_Aglm_Morakhasi_Sabt_Karkard where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_BY_ID_tbl_Sabt_Karkard_Taransaction
        public bool Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()
        {
            try
            {
                // Removes every row tied to the given tbl_Sabt_Karkard ID, whatever its leave or
                // tbl_Aglm_Sabt_Karkard values.
                string cmdtxt = @"delete tbl_Aglm_Morakhasi_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        // Delete_BY_ID_tbl_Morakhasi_Taransaction
        public bool Delete_BY_ID_tbl_Morakhasi_Taransaction()
        {
            try
            {
                // Removes every row tied to the given tbl_Morakhasi ID, across all
                // tbl_Sabt_Karkard and tbl_Aglm_Sabt_Karkard records.
                string cmdtxt = @"delete tbl_Aglm_Morakhasi_Sabt_Karkard where ID_tbl_Morakhasi=@_ID_tbl_Morakhasi";
                cmd1.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Morakhasi;
                if (docommand1(cmdtxt) == true)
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
            { return false; }
        }
        //  Select 
        public System.Data.DataTable select_Taransaction(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Runs the query on cmd1 without opening or closing a connection, so it reads through
            // the same command state as the _Taransaction writes; the query text is used as given.
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        //  Select 
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Unlike select_Taransaction, this opens its own connection on cmd, closes it before
            // returning and does not touch cmd1.
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion
    }
}
