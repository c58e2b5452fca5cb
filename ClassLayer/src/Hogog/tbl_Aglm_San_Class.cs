/*
 * Stores and maintains rows of tbl_Aglm_San from public fields the caller fills before each call,
 * using the inherited DataAccessLayer members. Insert writes the three link ids, ID_tbl_VSzman and
 * every amount and flag column. Update rewrites only the amount and flag columns of one row chosen
 * by ID_tbl_Aglm_San, so the ids fixed at insert never change here. Rows can be deleted by
 * ID_tbl_Aglm_San or all together by ID_tbl_San. Each operation has a plain form that calls
 * connect() and disconnect() around cmd, and a _Taransaction form that runs on cmd1 with no
 * opening or closing and returns true or false.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_San_Class : DataAccessLayer
    {
        /// <summary>
        /// _ID_tbl_Aglm_San picks the row for Update and Delete. Insert neither sends it nor reads
        /// it back, so after Insert the field keeps whatever value it had. The other three ids are
        /// written only at insert, and _ID_tbl_San is also the key for the bulk delete.
        /// </summary>
        public long _ID_tbl_Aglm_San = 0, _ID_tbl_San = 0, _ID_tbl_TarafHesab = 0, _ID_tbl_Sdr_Hkm = 0;
        /// <summary>
        /// Written only by the insert methods, and sent as SqlDbType.Int.
        /// </summary>
        public int _ID_tbl_VSzman = 0;
        /// <summary>
        /// The six amounts are doubles sent as SqlDbType.Decimal and are written by both insert and
        /// update. Each defaults to 0, so a field left unset stores 0.
        /// </summary>
        public double _Mbg_M = 0, _Mbg_MT = 0, _Mbg_Zakh = 0, _Auto_Karkard = 0, _NoAuto_Karkard = 0, _Ghibt = 0;
        /// <summary>
        /// The Ksr_ flags are sent as SqlDbType.Bit. Like the amounts, they are set on insert,
        /// overwritten on update and default to false.
        /// </summary>
        public bool _Ksr_Ghyb = false;
        /// <summary>
        /// _Morkhs_Bed_Hog and _Kasr_Kar follow the same rules as the amounts above: Decimal
        /// parameters, default 0, written by both insert and update.
        /// </summary>
        public double _Morkhs_Bed_Hog = 0;
        public bool _Ksr_Mkhs_Bed_Hog = false;
        public double _Kasr_Kar = 0;
        public bool _Ksr_Sat = false;


        #region insert

        /// <summary>
        /// Adds one row from every field except _ID_tbl_Aglm_San, using fifteen columns and fifteen
        /// parameters. The VALUES list pairs with the column list by position, so any change to one
        /// list must be made at the same position in the other.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Aglm_San(ID_tbl_San,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Mbg_M,
                                                Mbg_MT,
                                                Mbg_Zakh,
                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_San,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Mbg_M,
                                                @_Mbg_MT,
                                                @_Mbg_Zakh,
                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";

            // Each name matches an @ name in the query. The value assigned through .Value replaces
            // the argument given to AddWithValue, so the field's value at the moment Insert runs
            // is what is sent.
            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = _ID_tbl_San;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_Mbg_M", SqlDbType.Decimal).Value = _Mbg_M;
            cmd.Parameters.AddWithValue("_Mbg_MT", SqlDbType.Decimal).Value = _Mbg_MT;
            cmd.Parameters.AddWithValue("_Mbg_Zakh", SqlDbType.Decimal).Value = _Mbg_Zakh;
            cmd.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
            cmd.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
            cmd.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
            cmd.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
            cmd.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
            cmd.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
            cmd.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;

            docommand(query);
            // Clearing after the command lets the next call on this object add the same parameter
            // names to cmd again.
            cmd.Parameters.Clear();
            disconnect();


        }
        #endregion insert

        #region Update
        /// <summary>
        /// Overwrites all eleven amount and flag columns of the rows whose ID_tbl_Aglm_San equals
        /// _ID_tbl_Aglm_San. Every column is written, so a field left at 0 or false stores that
        /// value instead of keeping the old one. If no row matches, nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            // ID_tbl_San, ID_tbl_TarafHesab, ID_tbl_Sdr_Hkm and ID_tbl_VSzman are left out of the
            // set list, and no method here changes those columns after insert.
            string query = @"update tbl_Aglm_San set Mbg_M=@_Mbg_M,
                                                    Mbg_MT=@_Mbg_MT,
                                                    Mbg_Zakh=@_Mbg_Zakh,
                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_San=@_ID_tbl_Aglm_San";

            // Of the id fields, only _ID_tbl_Aglm_San is sent, and the other id fields are ignored
            // by Update.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_San", SqlDbType.BigInt).Value = _ID_tbl_Aglm_San;
            cmd.Parameters.AddWithValue("_Mbg_M", SqlDbType.Decimal).Value = _Mbg_M;
            cmd.Parameters.AddWithValue("_Mbg_MT", SqlDbType.Decimal).Value = _Mbg_MT;
            cmd.Parameters.AddWithValue("_Mbg_Zakh", SqlDbType.Decimal).Value = _Mbg_Zakh;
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
        #endregion Update

        #region Delete
        /// <summary>
        /// Removes the rows whose ID_tbl_Aglm_San equals _ID_tbl_Aglm_San, and that is the only
        /// field this call reads.
        /// </summary>
        public void Delete()
        {
            connect();

            string query = "delete tbl_Aglm_San where ID_tbl_Aglm_San=@_ID_tbl_Aglm_San";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_San", SqlDbType.BigInt).Value = _ID_tbl_Aglm_San;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Removes every row with the given ID_tbl_San at once. For example, it removes all rows
        /// stored under _ID_tbl_San = 40, whatever their ID_tbl_Aglm_San, and only _ID_tbl_San
        /// needs to be set.
        /// </summary>
        public void Delete_BY_ID_tbl_San()
        {
            connect();

            string query = "delete tbl_Aglm_San where ID_tbl_San=@_ID_tbl_San";

            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = _ID_tbl_San;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        #endregion Delete

        #region select
        /// <summary>
        /// Runs the caller's query text unchanged between connect() and disconnect(), and returns
        /// the DataTable from dataselect. No parameters are added, so any values must be in the
        /// text.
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
        #endregion select
        #region Transaction
        #region insert

        /// <summary>
        /// Performs the same insert as Insert but on cmd1 through docommand1, without connect() or
        /// disconnect(), leaving cmd1's connection to code outside this method. It returns
        /// docommand1's result, or false if anything throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_San(ID_tbl_San,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Mbg_M,
                                                Mbg_MT,
                                                Mbg_Zakh,
                                                Auto_Karkard,
                                                NoAuto_Karkard,
                                                Ghibt,
                                                Ksr_Ghyb,
                                                Morkhs_Bed_Hog,
                                                Ksr_Mkhs_Bed_Hog,
                                                Kasr_Kar,
                                                Ksr_Sat)
                                                values(@_ID_tbl_San,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Mbg_M,
                                                @_Mbg_MT,
                                                @_Mbg_Zakh,
                                                @_Auto_Karkard,
                                                @_NoAuto_Karkard,
                                                @_Ghibt,
                                                @_Ksr_Ghyb,
                                                @_Morkhs_Bed_Hog,
                                                @_Ksr_Mkhs_Bed_Hog,
                                                @_Kasr_Kar,
                                                @_Ksr_Sat)";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = _ID_tbl_San;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Mbg_M", SqlDbType.Decimal).Value = _Mbg_M;
                cmd1.Parameters.AddWithValue("_Mbg_MT", SqlDbType.Decimal).Value = _Mbg_MT;
                cmd1.Parameters.AddWithValue("_Mbg_Zakh", SqlDbType.Decimal).Value = _Mbg_Zakh;
                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;

                // Parameters are cleared on both outcomes, so the next _Taransaction call on this
                // object can reuse the same names on cmd1.
                if (docommand1(query))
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
        #endregion insert

        #region Update

        /// <summary>
        /// Works like Update, changing the same eleven columns for one ID_tbl_Aglm_San, but on
        /// cmd1. It returns false when docommand1 reports failure or an exception occurs.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_San set Mbg_M=@_Mbg_M,
                                                    Mbg_MT=@_Mbg_MT,
                                                    Mbg_Zakh=@_Mbg_Zakh,
                                                    Auto_Karkard=@_Auto_Karkard,
                                                    NoAuto_Karkard=@_NoAuto_Karkard,
                                                    Ghibt=@_Ghibt,
                                                    Ksr_Ghyb=@_Ksr_Ghyb,
                                                    Morkhs_Bed_Hog=@_Morkhs_Bed_Hog,
                                                    Ksr_Mkhs_Bed_Hog=@_Ksr_Mkhs_Bed_Hog,
                                                    Kasr_Kar=@_Kasr_Kar,
                                                    Ksr_Sat=@_Ksr_Sat
                                                    where ID_tbl_Aglm_San=@_ID_tbl_Aglm_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_San", SqlDbType.BigInt).Value = _ID_tbl_Aglm_San;
                cmd1.Parameters.AddWithValue("_Mbg_M", SqlDbType.Decimal).Value = _Mbg_M;
                cmd1.Parameters.AddWithValue("_Mbg_MT", SqlDbType.Decimal).Value = _Mbg_MT;
                cmd1.Parameters.AddWithValue("_Mbg_Zakh", SqlDbType.Decimal).Value = _Mbg_Zakh;
                cmd1.Parameters.AddWithValue("_Auto_Karkard", SqlDbType.Decimal).Value = _Auto_Karkard;
                cmd1.Parameters.AddWithValue("_NoAuto_Karkard", SqlDbType.Decimal).Value = _NoAuto_Karkard;
                cmd1.Parameters.AddWithValue("_Ghibt", SqlDbType.Decimal).Value = _Ghibt;
                cmd1.Parameters.AddWithValue("_Ksr_Ghyb", SqlDbType.Bit).Value = _Ksr_Ghyb;
                cmd1.Parameters.AddWithValue("_Morkhs_Bed_Hog", SqlDbType.Decimal).Value = _Morkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Ksr_Mkhs_Bed_Hog", SqlDbType.Bit).Value = _Ksr_Mkhs_Bed_Hog;
                cmd1.Parameters.AddWithValue("_Kasr_Kar", SqlDbType.Decimal).Value = _Kasr_Kar;
                cmd1.Parameters.AddWithValue("_Ksr_Sat", SqlDbType.Bit).Value = _Ksr_Sat;

                if (docommand1(query))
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
        #endregion Update

        #region Delete
        /// <summary>
        /// Works like Delete, by ID_tbl_Aglm_San, but on cmd1, and only _ID_tbl_Aglm_San needs to
        /// be set.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_San where ID_tbl_Aglm_San=@_ID_tbl_Aglm_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_San", SqlDbType.BigInt).Value = _ID_tbl_Aglm_San;

                if (docommand1(query))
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
        /// Works like Delete_BY_ID_tbl_San, removing all rows for _ID_tbl_San, but on cmd1. It
        /// returns false on failure or exception.
        /// </summary>
        public bool Delete_BY_ID_tbl_San_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_San where ID_tbl_San=@_ID_tbl_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = _ID_tbl_San;

                if (docommand1(query))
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

        #endregion Delete

        #region select
        /// <summary>
        /// Runs the query on cmd1 through dataselect1 without connect() or disconnect(). Unlike the
        /// other _Taransaction methods it has no try, so an exception from dataselect1 reaches the
        /// caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion select
        #endregion Transaction
    }
}
