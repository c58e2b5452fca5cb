/*
 * Maps one tbl_Aglm_Eyd row onto public fields and writes it with SQL statements whose parameters
 * are read from those fields, so a caller sets the fields first and then calls a method. There are
 * two parallel sets of methods. The first opens with connect, runs the statement on cmd through
 * docommand and closes with disconnect. The second runs the same statements on cmd1 through
 * docommand1, never opens or closes anything itself, and reports success as a bool. Both sets
 * clear their command's parameters after each statement because the inherited command object is
 * reused, and the select methods run a caller-built query string and return the rows.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
namespace ClassLayer.Hogog
{
    /// <summary>
    /// Fields keep their values between calls, so one object can be filled once and used for
    /// several statements. Insert never fills in _ID_tbl_Aglm_Eyd, so an object used for an insert
    /// must have that key set before it is reused for Update or Delete.
    /// </summary>
    public class tbl_Aglm_Eyd_Class_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key: it only selects the row in Update, Delete and their cmd1 forms, and no insert
        /// statement writes it.
        /// </summary>
        public long _ID_tbl_Aglm_Eyd;
        /// <summary>
        /// Written on insert and used as the match column by Delete_BY_ID_tbl_Eyd, which can remove
        /// many rows at once; no update statement changes it.
        /// </summary>
        public long _ID_tbl_Eyd;
        /// <summary>
        /// Like _ID_tbl_Eyd, these reference columns are set only on insert, and the update
        /// statements leave them as stored. _ID_tbl_VSzman is an int, while the other identifiers
        /// are long.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_Sdr_Hkm;
        public int _ID_tbl_VSzman;

        /// <summary>
        /// Amounts written on both insert and update. No method checks their range, so zero or
        /// negative values reach the table as given.
        /// </summary>
        public double _Mbg1;
        public bool _Is_Ml;
        public double _Moaf_DMal_Eyd;
        public double _Moaf_MMal_Eyd;
        public double _Mbg_Ml;
        public double _Mbg;

        /// <summary>
        /// Figures and bool switches written on insert and update like the amounts above. No method
        /// in this class reads one to change another, so any link between them has to be kept by
        /// the caller.
        /// </summary>
        public double _Auto_Karkard;
        public double _NoAuto_Karkard;
        public double _Ghibt;
        public bool _Ksr_Ghyb;
        public double _Morkhs_Bed_Hog;
        public bool _Ksr_Mkhs_Bed_Hog;
        public double _Kasr_Kar;
        public bool _Ksr_Sat;
        #region sabt por rahah
        /// <summary>
        /// Writes every field except _ID_tbl_Aglm_Eyd as a new row. The key column is not listed,
        /// so its value comes from the table definition and is not read back into the object.
        /// </summary>
        public void Insert()
        {
            // Each call brackets its statement with connect and disconnect, so nothing is left
            // open between calls.
            connect();
            // The column list and the values list are matched by position. A new column needs its
            // name and its placeholder at the same place in both lists, in this text and in the
            // one in Insert_Taransaction.
            string insert = @"insert into tbl_Aglm_Eyd(ID_tbl_Eyd,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,

                                                Mbg1,
                                                Is_Ml,
                                                Moaf_DMal_Eyd,
                                                Moaf_MMal_Eyd,
                                                Mbg_Ml,
                                                Mbg,

                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_Eyd,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,

                                                @_Mbg1,
                                                @_Is_Ml,
                                                @_Moaf_DMal_Eyd,
                                                @_Moaf_MMal_Eyd,
                                                @_Mbg_Ml,
                                                @_Mbg,

                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";
            // Each placeholder in the statement needs a parameter of the same name here; the order
            // of these lines does not matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;

            cmd.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = _Mbg1;
            cmd.Parameters.AddWithValue("_Is_Ml", SqlDbType.Bit).Value = _Is_Ml;
            cmd.Parameters.AddWithValue("_Moaf_DMal_Eyd", SqlDbType.Decimal).Value = _Moaf_DMal_Eyd;
            cmd.Parameters.AddWithValue("_Moaf_MMal_Eyd", SqlDbType.Decimal).Value = _Moaf_MMal_Eyd;
            cmd.Parameters.AddWithValue("_Mbg_Ml", SqlDbType.Decimal).Value = _Mbg_Ml;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

            cmd.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
            cmd.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
            cmd.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
            cmd.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
            cmd.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
            cmd.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
            // Insert returns nothing, so this method gives the caller no row count or success
            // flag.
            docommand(insert);
            // cmd is shared by every method of the object. Without clearing, these parameters
            // would still be attached when the next statement adds the same names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites the amounts and flags of the row whose ID_tbl_Aglm_Eyd equals
        /// _ID_tbl_Aglm_Eyd, leaving the four reference columns as stored. If no row has that key,
        /// nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            string update = @"update tbl_Aglm_Eyd set Mbg1=@_Mbg1,
                                                    Is_Ml=@_Is_Ml,
                                                    Moaf_DMal_Eyd=@_Moaf_DMal_Eyd,
                                                    Moaf_MMal_Eyd=@_Moaf_MMal_Eyd,
                                                    Mbg_Ml=@_Mbg_Ml,
                                                    Mbg=@_Mbg,

                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_Eyd=@_ID_tbl_Aglm_Eyd";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Eyd;

            cmd.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = _Mbg1;
            cmd.Parameters.AddWithValue("_Is_Ml", SqlDbType.Bit).Value = _Is_Ml;
            cmd.Parameters.AddWithValue("_Moaf_DMal_Eyd", SqlDbType.Decimal).Value = _Moaf_DMal_Eyd;
            cmd.Parameters.AddWithValue("_Moaf_MMal_Eyd", SqlDbType.Decimal).Value = _Moaf_MMal_Eyd;
            cmd.Parameters.AddWithValue("_Mbg_Ml", SqlDbType.Decimal).Value = _Mbg_Ml;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

            cmd.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
            cmd.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
            cmd.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
            cmd.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
            cmd.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
            cmd.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
            // As with Insert, no count comes back, so a key that matches nothing looks the same to
            // the caller as a successful update.
            docommand(update);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the rows whose ID_tbl_Aglm_Eyd equals _ID_tbl_Aglm_Eyd; every other field is
        /// ignored.
        /// </summary>
        public void Delete()
        {
            connect();
            string delete = "delete tbl_Aglm_Eyd where ID_tbl_Aglm_Eyd=@_ID_tbl_Aglm_Eyd";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Eyd;
            docommand(delete);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row that shares _ID_tbl_Eyd whatever its own key. For example, with
        /// _ID_tbl_Eyd = 12, all rows inserted with 12 go. Zero matches is not an error for a
        /// delete statement.
        /// </summary>
        public void Delete_BY_ID_tbl_Eyd()
        {
            connect();
            string delete = "delete tbl_Aglm_Eyd where ID_tbl_Eyd=@_ID_tbl_Eyd";
            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
            docommand(delete);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's query text exactly as given with no parameters bound, so any values
        /// must already be in the string. The rows come from dataselect.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable data = new DataTable();
            connect();
            data = dataselect(query);
            // Clears cmd like the write methods do, so nothing carries over to the next statement,
            // even though this method adds no parameters.
            cmd.Parameters.Clear();
            disconnect();
            return data;
        }
        #endregion
        #region sabtbatranzakshn
        /// <summary>
        /// Same statement and parameters as Insert, but run on cmd1 through docommand1 with no
        /// connect or disconnect. Whatever cmd1 runs on must be ready before the call, and it is
        /// left as it was afterwards. The bool is docommand1's result, and any exception becomes
        /// false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // This text must list the same columns and placeholders as the one in Insert; the
                // two are written out separately, so a change to one has to be repeated in the
                // other.
                string insert = @"insert into tbl_Aglm_Eyd(ID_tbl_Eyd,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,

                                                Mbg1,
                                                Is_Ml,
                                                Moaf_DMal_Eyd,
                                                Moaf_MMal_Eyd,
                                                Mbg_Ml,
                                                Mbg,

                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_Eyd,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,

                                                @_Mbg1,
                                                @_Is_Ml,
                                                @_Moaf_DMal_Eyd,
                                                @_Moaf_MMal_Eyd,
                                                @_Mbg_Ml,
                                                @_Mbg,

                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;

                cmd1.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = _Mbg1;
                cmd1.Parameters.AddWithValue("_Is_Ml", SqlDbType.Bit).Value = _Is_Ml;
                cmd1.Parameters.AddWithValue("_Moaf_DMal_Eyd", SqlDbType.Decimal).Value = _Moaf_DMal_Eyd;
                cmd1.Parameters.AddWithValue("_Moaf_MMal_Eyd", SqlDbType.Decimal).Value = _Moaf_MMal_Eyd;
                cmd1.Parameters.AddWithValue("_Mbg_Ml", SqlDbType.Decimal).Value = _Mbg_Ml;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
                // Parameters are cleared on both outcomes so that cmd1 is ready for the next
                // statement in the same sequence. For example, Delete_BY_ID_tbl_Eyd_Taransaction
                // may be followed by several Insert_Taransaction calls on the same command.
                if (docommand1(insert))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception)
            {
                // The exception is swallowed, not rethrown, so the caller has to check the
                // returned bool to decide whether to go on with the sequence or undo it.
                return false;
            }
        }
        /// <summary>
        /// Counterpart of Update on cmd1, with the same where clause on _ID_tbl_Aglm_Eyd and the
        /// same untouched reference columns. The outcome is reported as a bool instead of being
        /// left to an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string update = @"update tbl_Aglm_Eyd set Mbg1=@_Mbg1,
                                                    Is_Ml=@_Is_Ml,
                                                    Moaf_DMal_Eyd=@_Moaf_DMal_Eyd,
                                                    Moaf_MMal_Eyd=@_Moaf_MMal_Eyd,
                                                    Mbg_Ml=@_Mbg_Ml,
                                                    Mbg=@_Mbg,

                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_Eyd=@_ID_tbl_Aglm_Eyd";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Eyd;

                cmd1.Parameters.AddWithValue("_Mbg1", SqlDbType.Decimal).Value = _Mbg1;
                cmd1.Parameters.AddWithValue("_Is_Ml", SqlDbType.Bit).Value = _Is_Ml;
                cmd1.Parameters.AddWithValue("_Moaf_DMal_Eyd", SqlDbType.Decimal).Value = _Moaf_DMal_Eyd;
                cmd1.Parameters.AddWithValue("_Moaf_MMal_Eyd", SqlDbType.Decimal).Value = _Moaf_MMal_Eyd;
                cmd1.Parameters.AddWithValue("_Mbg_Ml", SqlDbType.Decimal).Value = _Mbg_Ml;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;
                // A true result only reflects docommand1's return value. A key that matches no row
                // is not turned into false by anything in this method.
                if (docommand1(update))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Counterpart of Delete on cmd1. A false result comes either from docommand1 or from any
        /// exception raised while building or running the statement.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string delete = "delete tbl_Aglm_Eyd where ID_tbl_Aglm_Eyd=@_ID_tbl_Aglm_Eyd";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Eyd;
                if (docommand1(delete))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Counterpart of Delete_BY_ID_tbl_Eyd on cmd1. A caller can clear all rows for one
        /// _ID_tbl_Eyd and then add the new set with Insert_Taransaction in one sequence on the
        /// same command.
        /// </summary>
        public bool Delete_BY_ID_tbl_Eyd_Taransaction()
        {
            try
            {
                string delete = "delete tbl_Aglm_Eyd where ID_tbl_Eyd=@_ID_tbl_Eyd";
                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
                if (docommand1(delete))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads with dataselect1 on the same cmd1 as the transactional writes. Unlike those
        /// methods it has no try/catch, so a failing query throws to the caller instead of
        /// returning a value.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable data = new DataTable();
            data = dataselect1(query);
            cmd1.Parameters.Clear();
            return data;
        }
        #endregion
    }
}
