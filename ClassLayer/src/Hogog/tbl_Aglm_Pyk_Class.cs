/*
 * Maps one row of the tbl_Aglm_Pyk table onto public fields and writes it with parameterized
 * insert, update and delete statements, plus two selects that run SQL text supplied by the caller.
 * Each operation comes in two forms. The plain form calls connect(), runs through cmd with
 * docommand or dataselect, clears cmd's parameters and calls disconnect(). The _Taransaction form
 * works on cmd1 through docommand1 or dataselect1, never connects or disconnects itself, and
 * reports success as a bool. Callers set the relevant fields first, because every statement reads
 * its values from them at the moment it runs.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Inherits cmd, cmd1 and the connect, command and select helpers from DataAccessLayer. It
    /// holds no state of its own beyond the public fields, so one instance describes one row at a
    /// time and can be refilled and reused between calls.
    /// </summary>
    public class tbl_Aglm_Pyk_Class:DataAccessLayer
    {
        /// <summary>
        /// Row key: Update, Delete and their _Taransaction forms match on it, while neither insert
        /// sends it.
        /// </summary>
        public Int64 _ID_tbl_Aglm_Pyk;
        /// <summary>
        /// Written by both inserts, and the match column for Delete_BY_ID_tbl_Pyk and its cmd1
        /// form, which remove every row sharing this value.
        /// </summary>
        public Int64 _ID_tbl_Pyk;
        /// <summary>
        /// These two IDs and _ID_tbl_VSzman are written only on insert; no update statement here
        /// changes them.
        /// </summary>
        public Int64 _ID_tbl_TarafHesab;
        public Int64 _ID_tbl_Sdr_Hkm;
        public Int32 _ID_tbl_VSzman;
        /// <summary>
        /// Amount fields are held as double and bound to the Mbg through Kasr_Kar columns by both
        /// insert and update.
        /// </summary>
        public double _Mbg;
        public double _Auto_Karkard;
        public double _NoAuto_Karkard;
        public double _Ghibt;
        /// <summary>
        /// The bool fields are bound to the Ksr_Ghyb, Ksr_Mkhs_Bed_Hog and Ksr_Sat columns.
        /// </summary>
        public bool _Ksr_Ghyb;
        public double _Morkhs_Bed_Hog;
        public bool _Ksr_Mkhs_Bed_Hog;
        public double _Kasr_Kar;
         public bool _Ksr_Sat;


        /// <summary>
        /// Adds one row from the current field values. The key column is left out of the column
        /// list, so the new row's key is not taken from _ID_tbl_Aglm_Pyk, and nothing here writes
        /// the new key back into that field.
        /// </summary>
        public void Insert()
        {
            // The connection is opened here and closed at the end, so this call stands on its own
            // and is not part of a cmd1 sequence.
            connect();
            string query = @"insert into tbl_Aglm_Pyk(ID_tbl_Pyk,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Mbg,
                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_Pyk,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Mbg,
                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";
            // Each parameter name must match one @ placeholder in the query text. A name that is
            // missing here leaves that placeholder undeclared when the statement runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value=_ID_tbl_Pyk;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
            cmd.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
            cmd.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
            cmd.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
            cmd.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
            cmd.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
            cmd.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
            docommand(query);
            // Parameters are cleared before disconnecting, so the shared cmd carries none of these
            // names into the next method call on this object.
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Overwrites the amounts and flags of the row whose key equals _ID_tbl_Aglm_Pyk. The four
        /// foreign ID columns keep their stored values. If no row has that key, the statement
        /// changes nothing, and nothing here reports that case.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Aglm_Pyk set Mbg=@_Mbg,
                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_Pyk=@_ID_tbl_Aglm_Pyk";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pyk;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
            cmd.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
            cmd.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
            cmd.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
            cmd.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
            cmd.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
            cmd.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Removes rows whose ID_tbl_Aglm_Pyk equals the field; no other field is read.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Aglm_Pyk where ID_tbl_Aglm_Pyk=@_ID_tbl_Aglm_Pyk";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pyk;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Removes every row linked to _ID_tbl_Pyk, whatever their own keys. For example, with
        /// _ID_tbl_Pyk = 7, all rows whose ID_tbl_Pyk is 7 are deleted.
        /// </summary>
        public void Delete_BY_ID_tbl_Pyk()
        {
            connect();
            string query = @"delete tbl_Aglm_Pyk where ID_tbl_Pyk=@_ID_tbl_Pyk";
            cmd.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text as given through dataselect and returns the resulting table.
        /// No parameters are added here, and cmd's parameters are cleared afterwards.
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
        /// Performs the same insert as Insert, but on cmd1 and without opening or closing a
        /// connection, so whatever cmd1 is bound to is managed by the caller. It returns
        /// docommand1's result, and any exception becomes false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_Pyk(ID_tbl_Pyk,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Mbg,
                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_Pyk,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Mbg,
                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
                // docommand1's result is passed straight back. Parameters are cleared on both
                // paths, so the next statement run on cmd1 starts with an empty collection.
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
                // The exception itself is discarded, so the caller sees only false.
                return false;
            }
        }


        /// <summary>
        /// cmd1 counterpart of Update. A false result can mean either that docommand1 returned
        /// false or that an exception was thrown, and the caller cannot tell the two apart.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_Pyk set Mbg=@_Mbg,
                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_Pyk=@_ID_tbl_Aglm_Pyk";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pyk;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;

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
        /// cmd1 counterpart of Delete, matching only on _ID_tbl_Aglm_Pyk.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Aglm_Pyk where ID_tbl_Aglm_Pyk=@_ID_tbl_Aglm_Pyk";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Pyk;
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
        /// cmd1 counterpart of Delete_BY_ID_tbl_Pyk: it removes all rows for _ID_tbl_Pyk within
        /// whatever sequence the caller runs on cmd1.
        /// </summary>
        public bool Delete_BY_ID_tbl_Pyk_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Aglm_Pyk where ID_tbl_Pyk=@_ID_tbl_Pyk";
                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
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
        /// Reads through cmd1 with dataselect1 and then clears its parameters. It has no try/catch,
        /// so unlike the other _Taransaction methods an exception here reaches the caller.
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
