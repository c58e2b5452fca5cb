/*
 * Maps one row of table tbl_Aglm_Sabt_Karkard onto public fields and writes it to the database
 * with parameterized SQL. A caller fills the fields and then calls Insert_Taransaction,
 * Update_Taransaction or one of the two deletes. Each of these builds its SQL text, binds the
 * fields as parameters on the inherited command cmd1, runs it through docommand1 and returns true
 * or false. These methods all share cmd1, so each clears cmd1's parameter collection after the
 * command runs. select_Taransaction also reads through cmd1, while select uses the separate cmd
 * path and calls connect before its query and disconnect after it.
 */
using System;
using System.Data;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// One instance holds one row's values and also runs the SQL for it, so a caller sets fields
    /// and calls a method on the same object. Any field left unset goes out as 0, since every field
    /// is a number that defaults to 0.
    /// </summary>
    public class tbl_Aglm_Sabt_Karkard_Class : DataLayer.DataAccessLayer
    {
        #region Properites 

        /// <summary>
        /// Key of the row. Update_Taransaction and Delete_Taransaction find the row by this key.
        /// Insert_Taransaction neither sends it nor sets it afterwards, so after an insert it keeps
        /// whatever value it had before.
        /// </summary>
        public long _ID_tbl_Aglm_Sabt_Karkard;
        /// <summary>
        /// Written by Insert_Taransaction and used by Delete_BY_ID_tbl_Sabt_Karkard_Taransaction to
        /// pick rows. Update_Taransaction leaves this column unchanged, as it does the next two.
        /// </summary>
        public long _ID_tbl_Sabt_Karkard;
        /// <summary>
        /// This field and _ID_tbl_Sdr_Hkm are bound as BigInt, like _ID_tbl_Sabt_Karkard, and only
        /// Insert_Taransaction writes them.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_Sdr_Hkm;
        /// <summary>
        /// Unlike the three IDs above, this column is in Update_Taransaction's SET list, so an
        /// update overwrites it.
        /// </summary>
        public long _ID_tbl_VSzman;
        /// <summary>
        /// The int fields from here on are bound with SqlDbType.Int. Each starts at 0, so an insert
        /// made without setting them stores zeros.
        /// </summary>
        public int _Karkard_Roz = 0;
        public int _Karkard_Sat = 0;
        /// <summary>
        /// Several quantities come in pairs, such as _Karkard_Sat and _Karkard_Sat1. Each member of
        /// a pair has its own column, and the code here never combines or compares them.
        /// </summary>
        public int _Karkard_Sat1 = 0;
        /// <summary>
        /// _Karkard and _Karkard_K_Rz are doubles bound with SqlDbType.Decimal. No rounding happens
        /// in this class, so 7.5, for example, is handed over as the double 7.5.
        /// </summary>
        public double _Karkard = 0;
        public double _Karkard_K_Rz = 0;
        public int _Karkard_Roz_Bim = 0;
        public int _EzefKar_Sat_Sat = 0;
        public int _EzefKar_Sat_Sat1 = 0;
        public int _EzefKar_Tatil_Sat = 0;
        public int _EzefKar_Tatil_Sat1 = 0;
        public int _Kar_Tatil_Sat = 0;
        public int _Kar_Tatil_Sat1 = 0;
        public int _Ezef_Tld_Sat = 0;
        public int _Ezef_Tld_Sat1 = 0;
        public int _Mamor_Roz = 0;
        public int _Mamor_Sat = 0;
        public int _Mamor_Sat1 = 0;
        public int _Morkhs_Roz = 0;
        public int _Morkhs_Sat = 0;
        public int _Morkhs_Sat1 = 0;
        /// <summary>
        /// _M_R_S, _M_R_S1 and _Zkh_Morkhs are the remaining doubles and are bound as Decimal in
        /// the same way as _Karkard.
        /// </summary>
        public double _M_R_S = 0;
        public double _M_R_S1 = 0;
        public double _Zkh_Morkhs = 0;
        public int _Ghibt_Roz = 0;
        public int _Bimary_Roz = 0;
        public int _Takhir_Sat = 0;
        public int _Takhir_Sat1 = 0;
        public int _Kasr_Kar_Sat = 0;
        public int _Kasr_Kar_Sat1 = 0;
        public int _Kasr_Kar_Sat_Bedon_Tamas = 0;
        public int _Kasr_Kar_Sat_Bedon_Tamas1 = 0;
        public int _Baz_Kh_Morkhs_Roz = 0;
        public int _Sat_Baz_Kh_Morkhs = 0;
        public int _Sat_Baz_Kh_Morkhs1 = 0;


        #endregion

        #region Mathods

        /// <summary>
        /// Adds a new row from the current field values: 38 columns, the three IDs, _ID_tbl_VSzman
        /// and the 34 value fields. Returns true only when docommand1 reports success. Returns
        /// false otherwise, including when any exception is thrown.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // The try also covers building the text and binding the parameters, so a failure while
            // adding a parameter ends in false as well.
            try
            {
                // The column list and the values list match by position. A new column must be
                // added to both lists at the same place, and one more parameter must be bound
                // below.
                string q = @"insert into tbl_Aglm_Sabt_Karkard(ID_tbl_Sabt_Karkard,ID_tbl_TarafHesab,ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Karkard_Roz,
                                                Karkard_Sat,
                                                Karkard_Sat1,
                                                Karkard,
                                                Karkard_K_Rz,
                                                Karkard_Roz_Bim,
                                                EzefKar_Sat_Sat,
                                                EzefKar_Sat_Sat1,

                                                EzefKar_Tatil_Sat,
                                                EzefKar_Tatil_Sat1,
                                                Kar_Tatil_Sat,
                                                Kar_Tatil_Sat1,
                                                Ezef_Tld_Sat,
                                                Ezef_Tld_Sat1,
                                                Mamor_Roz,
                                                Mamor_Sat,
                                                Mamor_Sat1,
                                                Morkhs_Roz,
                                                Morkhs_Sat,
                                                Morkhs_Sat1,
                                                M_R_S,
                                                M_R_S1,
                                                Zkh_Morkhs,
                                                Ghibt_Roz,
                                                Bimary_Roz,
                                                Takhir_Sat,
                                                Takhir_Sat1,
                                                Kasr_Kar_Sat,
                                                Kasr_Kar_Sat1,
                                                Kasr_Kar_Sat_Bedon_Tamas,
                                                Kasr_Kar_Sat_Bedon_Tamas1,
                                                Baz_Kh_Morkhs_Roz,
                                                Sat_Baz_Kh_Morkhs,
                                                Sat_Baz_Kh_Morkhs1)
                                                values(@_ID_tbl_Sabt_Karkard,@_ID_tbl_TarafHesab,@_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Karkard_Roz,
                                                @_Karkard_Sat,
                                                @_Karkard_Sat1,
                                                @_Karkard,
                                                @_Karkard_K_Rz,
                                                @_Karkard_Roz_Bim,
                                                @_EzefKar_Sat_Sat,
                                                @_EzefKar_Sat_Sat1,

                                                @_EzefKar_Tatil_Sat,
                                                @_EzefKar_Tatil_Sat1,
                                                @_Kar_Tatil_Sat,
                                                @_Kar_Tatil_Sat1,
                                                @_Ezef_Tld_Sat,
                                                @_Ezef_Tld_Sat1,
                                                @_Mamor_Roz,
                                                @_Mamor_Sat,
                                                @_Mamor_Sat1,
                                                @_Morkhs_Roz,
                                                @_Morkhs_Sat,
                                                @_Morkhs_Sat1,
                                                @_M_R_S,
                                                @_M_R_S1,
                                                @_Zkh_Morkhs,
                                                @_Ghibt_Roz,
                                                @_Bimary_Roz,
                                                @_Takhir_Sat,
                                                @_Takhir_Sat1,
                                                @_Kasr_Kar_Sat,
                                                @_Kasr_Kar_Sat1,
                                                @_Kasr_Kar_Sat_Bedon_Tamas,
                                                @_Kasr_Kar_Sat_Bedon_Tamas1,
                                                @_Baz_Kh_Morkhs_Roz,
                                                @_Sat_Baz_Kh_Morkhs,
                                                @_Sat_Baz_Kh_Morkhs1)";
                // AddWithValue takes the SqlDbType as its initial value, and the .Value assignment
                // on the same line replaces it with the field. The field's value is therefore what
                // gets sent.
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Karkard_Roz", SqlDbType.Int).Value = _Karkard_Roz;
                cmd1.Parameters.AddWithValue("_Karkard_Sat", SqlDbType.Int).Value = _Karkard_Sat;
                cmd1.Parameters.AddWithValue("_Karkard_Sat1", SqlDbType.Int).Value = _Karkard_Sat1;
                cmd1.Parameters.AddWithValue("_Karkard", SqlDbType.Decimal).Value = _Karkard;
                cmd1.Parameters.AddWithValue("_Karkard_K_Rz", SqlDbType.Decimal).Value = _Karkard_K_Rz;
                cmd1.Parameters.AddWithValue("_Karkard_Roz_Bim", SqlDbType.Int).Value = _Karkard_Roz_Bim;
                cmd1.Parameters.AddWithValue("_EzefKar_Sat_Sat", SqlDbType.Int).Value = _EzefKar_Sat_Sat;
                cmd1.Parameters.AddWithValue("_EzefKar_Sat_Sat1", SqlDbType.Int).Value = _EzefKar_Sat_Sat1;
                cmd1.Parameters.AddWithValue("_EzefKar_Tatil_Sat", SqlDbType.Int).Value = _EzefKar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_EzefKar_Tatil_Sat1", SqlDbType.Int).Value = _EzefKar_Tatil_Sat1;
                cmd1.Parameters.AddWithValue("_Kar_Tatil_Sat", SqlDbType.Int).Value = _Kar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Kar_Tatil_Sat1", SqlDbType.Int).Value = _Kar_Tatil_Sat1;
                cmd1.Parameters.AddWithValue("_Ezef_Tld_Sat", SqlDbType.Int).Value = _Ezef_Tld_Sat;
                cmd1.Parameters.AddWithValue("_Ezef_Tld_Sat1", SqlDbType.Int).Value = _Ezef_Tld_Sat1;
                cmd1.Parameters.AddWithValue("_Mamor_Roz", SqlDbType.Int).Value = _Mamor_Roz;
                cmd1.Parameters.AddWithValue("_Mamor_Sat", SqlDbType.Int).Value = _Mamor_Sat;
                cmd1.Parameters.AddWithValue("_Mamor_Sat1", SqlDbType.Int).Value = _Mamor_Sat1;
                cmd1.Parameters.AddWithValue("_Morkhs_Roz", SqlDbType.Int).Value = _Morkhs_Roz;
                cmd1.Parameters.AddWithValue("_Morkhs_Sat", SqlDbType.Int).Value = _Morkhs_Sat;
                cmd1.Parameters.AddWithValue("_Morkhs_Sat1", SqlDbType.Int).Value = _Morkhs_Sat1;
                cmd1.Parameters.AddWithValue("_M_R_S", SqlDbType.Decimal).Value = _M_R_S;
                cmd1.Parameters.AddWithValue("_M_R_S1", SqlDbType.Decimal).Value = _M_R_S1;
                cmd1.Parameters.AddWithValue("_Zkh_Morkhs", SqlDbType.Decimal).Value = _Zkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Ghibt_Roz", SqlDbType.Int).Value = _Ghibt_Roz;
                cmd1.Parameters.AddWithValue("_Bimary_Roz", SqlDbType.Int).Value = _Bimary_Roz;
                cmd1.Parameters.AddWithValue("_Takhir_Sat", SqlDbType.Int).Value = _Takhir_Sat;
                cmd1.Parameters.AddWithValue("_Takhir_Sat1", SqlDbType.Int).Value = _Takhir_Sat1;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat", SqlDbType.Int).Value = _Kasr_Kar_Sat;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat1", SqlDbType.Int).Value = _Kasr_Kar_Sat1;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat_Bedon_Tamas", SqlDbType.Int).Value = _Kasr_Kar_Sat_Bedon_Tamas;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat_Bedon_Tamas1", SqlDbType.Int).Value = _Kasr_Kar_Sat_Bedon_Tamas1;
                cmd1.Parameters.AddWithValue("_Baz_Kh_Morkhs_Roz", SqlDbType.Int).Value = _Baz_Kh_Morkhs_Roz;
                cmd1.Parameters.AddWithValue("_Sat_Baz_Kh_Morkhs", SqlDbType.Int).Value = _Sat_Baz_Kh_Morkhs;
                cmd1.Parameters.AddWithValue("_Sat_Baz_Kh_Morkhs1", SqlDbType.Int).Value = _Sat_Baz_Kh_Morkhs1;
                // docommand1 executes q. Its bool result alone decides what this method returns,
                // and the parameters are cleared on both paths.
                if (docommand1(q))
                    {
                        // cmd1 is shared by every _Taransaction method. These 38 parameters must
                        // be removed before the next call, which would otherwise add the same
                        // names a second time.
                        cmd1.Parameters.Clear();
                        return true;
                    }
                    cmd1.Parameters.Clear();
                    return false;
            }
            catch (Exception x)
            {
                // Any exception becomes false. The exception object is not used, so the caller
                // learns only that the call failed.
                return false;
            }
        }

        /// <summary>
        /// Rewrites the row whose ID_tbl_Aglm_Sabt_Karkard equals _ID_tbl_Aglm_Sabt_Karkard, using
        /// all value fields. Every listed column is overwritten. A caller changing one value must
        /// first load the others into the fields, or those columns become 0.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Sets 35 columns, _ID_tbl_VSzman plus the 34 value fields, and binds the key only
                // in the WHERE clause. Parameters are matched by name, so the order of the
                // bindings below does not have to follow this text.
                string q = @"update tbl_Aglm_Sabt_Karkard set ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                Karkard_Roz=@_Karkard_Roz,
                                                Karkard_Sat=@_Karkard_Sat,
                                                Karkard_Sat1=@_Karkard_Sat1,
                                                Karkard=@_Karkard,
                                                Karkard_K_Rz=@_Karkard_K_Rz,
                                                Karkard_Roz_Bim=@_Karkard_Roz_Bim,
                                                EzefKar_Sat_Sat=@_EzefKar_Sat_Sat,
                                                EzefKar_Sat_Sat1=@_EzefKar_Sat_Sat1,

                                                EzefKar_Tatil_Sat=@_EzefKar_Tatil_Sat,
                                                EzefKar_Tatil_Sat1=@_EzefKar_Tatil_Sat1,
                                                Kar_Tatil_Sat=@_Kar_Tatil_Sat,
                                                Kar_Tatil_Sat1=@_Kar_Tatil_Sat1,
                                                Ezef_Tld_Sat=@_Ezef_Tld_Sat,
                                                Ezef_Tld_Sat1=@_Ezef_Tld_Sat1,
                                                Mamor_Roz=@_Mamor_Roz,
                                                Mamor_Sat=@_Mamor_Sat,
                                                Mamor_Sat1=@_Mamor_Sat1,
                                                Morkhs_Roz=@_Morkhs_Roz,
                                                Morkhs_Sat=@_Morkhs_Sat,
                                                Morkhs_Sat1=@_Morkhs_Sat1,
                                                M_R_S=@_M_R_S,
                                                M_R_S1=@_M_R_S1,
                                                Zkh_Morkhs=@_Zkh_Morkhs,
                                                Ghibt_Roz=@_Ghibt_Roz,
                                                Bimary_Roz=@_Bimary_Roz,
                                                Takhir_Sat=@_Takhir_Sat,
                                                Takhir_Sat1=@_Takhir_Sat1,
                                                Kasr_Kar_Sat=@_Kasr_Kar_Sat,
                                                Kasr_Kar_Sat1=@_Kasr_Kar_Sat1,
                                                Kasr_Kar_Sat_Bedon_Tamas=@_Kasr_Kar_Sat_Bedon_Tamas,
                                                Kasr_Kar_Sat_Bedon_Tamas1=@_Kasr_Kar_Sat_Bedon_Tamas1,
                                                Baz_Kh_Morkhs_Roz=@_Baz_Kh_Morkhs_Roz,
                                                Sat_Baz_Kh_Morkhs=@_Sat_Baz_Kh_Morkhs,
                                                Sat_Baz_Kh_Morkhs1=@_Sat_Baz_Kh_Morkhs1
                                                where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
                //Add Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Karkard_Roz", SqlDbType.Int).Value = _Karkard_Roz;
                cmd1.Parameters.AddWithValue("_Karkard_Sat", SqlDbType.Int).Value = _Karkard_Sat;
                cmd1.Parameters.AddWithValue("_Karkard_Sat1", SqlDbType.Int).Value = _Karkard_Sat1;
                cmd1.Parameters.AddWithValue("_Karkard", SqlDbType.Decimal).Value = _Karkard;
                cmd1.Parameters.AddWithValue("_Karkard_K_Rz", SqlDbType.Decimal).Value = _Karkard_K_Rz;
                cmd1.Parameters.AddWithValue("_Karkard_Roz_Bim", SqlDbType.Int).Value = _Karkard_Roz_Bim;
                cmd1.Parameters.AddWithValue("_EzefKar_Sat_Sat", SqlDbType.Int).Value = _EzefKar_Sat_Sat;
                cmd1.Parameters.AddWithValue("_EzefKar_Sat_Sat1", SqlDbType.Int).Value = _EzefKar_Sat_Sat1;
                cmd1.Parameters.AddWithValue("_EzefKar_Tatil_Sat", SqlDbType.Int).Value = _EzefKar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_EzefKar_Tatil_Sat1", SqlDbType.Int).Value = _EzefKar_Tatil_Sat1;
                cmd1.Parameters.AddWithValue("_Kar_Tatil_Sat", SqlDbType.Int).Value = _Kar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Kar_Tatil_Sat1", SqlDbType.Int).Value = _Kar_Tatil_Sat1;
                cmd1.Parameters.AddWithValue("_Ezef_Tld_Sat", SqlDbType.Int).Value = _Ezef_Tld_Sat;
                cmd1.Parameters.AddWithValue("_Ezef_Tld_Sat1", SqlDbType.Int).Value = _Ezef_Tld_Sat1;
                cmd1.Parameters.AddWithValue("_Mamor_Roz", SqlDbType.Int).Value = _Mamor_Roz;
                cmd1.Parameters.AddWithValue("_Mamor_Sat", SqlDbType.Int).Value = _Mamor_Sat;
                cmd1.Parameters.AddWithValue("_Mamor_Sat1", SqlDbType.Int).Value = _Mamor_Sat1;
                cmd1.Parameters.AddWithValue("_Morkhs_Roz", SqlDbType.Int).Value = _Morkhs_Roz;
                cmd1.Parameters.AddWithValue("_Morkhs_Sat", SqlDbType.Int).Value = _Morkhs_Sat;
                cmd1.Parameters.AddWithValue("_Morkhs_Sat1", SqlDbType.Int).Value = _Morkhs_Sat1;
                cmd1.Parameters.AddWithValue("_M_R_S", SqlDbType.Decimal).Value = _M_R_S;
                cmd1.Parameters.AddWithValue("_M_R_S1", SqlDbType.Decimal).Value = _M_R_S1;
                cmd1.Parameters.AddWithValue("_Zkh_Morkhs", SqlDbType.Decimal).Value = _Zkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Ghibt_Roz", SqlDbType.Int).Value = _Ghibt_Roz;
                cmd1.Parameters.AddWithValue("_Bimary_Roz", SqlDbType.Int).Value = _Bimary_Roz;
                cmd1.Parameters.AddWithValue("_Takhir_Sat", SqlDbType.Int).Value = _Takhir_Sat;
                cmd1.Parameters.AddWithValue("_Takhir_Sat1", SqlDbType.Int).Value = _Takhir_Sat1;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat", SqlDbType.Int).Value = _Kasr_Kar_Sat;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat1", SqlDbType.Int).Value = _Kasr_Kar_Sat1;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat_Bedon_Tamas", SqlDbType.Int).Value = _Kasr_Kar_Sat_Bedon_Tamas;
                cmd1.Parameters.AddWithValue("_Kasr_Kar_Sat_Bedon_Tamas1", SqlDbType.Int).Value = _Kasr_Kar_Sat_Bedon_Tamas1;
                cmd1.Parameters.AddWithValue("_Baz_Kh_Morkhs_Roz", SqlDbType.Int).Value = _Baz_Kh_Morkhs_Roz;
                cmd1.Parameters.AddWithValue("_Sat_Baz_Kh_Morkhs", SqlDbType.Int).Value = _Sat_Baz_Kh_Morkhs;
                cmd1.Parameters.AddWithValue("_Sat_Baz_Kh_Morkhs1", SqlDbType.Int).Value = _Sat_Baz_Kh_Morkhs1;
                // Result handling matches Insert_Taransaction: success from docommand1 gives true
                // and anything else gives false, with parameters cleared either way.
                if (docommand1(q))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                    cmd1.Parameters.Clear();
                    return false;
            }
            catch (Exception x)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the row keyed by _ID_tbl_Aglm_Sabt_Karkard. Only that field needs to be set, and
        /// the other fields are ignored.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                // T-SQL allows DELETE without FROM, so this statement names the table directly.
                string q = "delete tbl_Aglm_Sabt_Karkard where ID_tbl_Aglm_Sabt_Karkard=@_ID_tbl_Aglm_Sabt_Karkard";
                // Only the key is bound. It is cleared after docommand1 runs so the next use of
                // cmd1 starts empty.
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                if (docommand1(q))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                    cmd1.Parameters.Clear();
                    return false;
            }
            catch (Exception x)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row whose ID_tbl_Sabt_Karkard equals _ID_tbl_Sabt_Karkard. That may be
        /// zero, one or many rows. The return value comes from docommand1 and does not report how
        /// many rows went.
        /// </summary>
        public bool Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()
        {
            try
            {
                // The filter is the ID_tbl_Sabt_Karkard column, not the row key. Setting only
                // _ID_tbl_Aglm_Sabt_Karkard has no effect on which rows this deletes.
                string q = "delete tbl_Aglm_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
                if (docommand1(q))
                    {
                        cmd1.Parameters.Clear();
                        return true;
                    }
                    cmd1.Parameters.Clear();
                    return false;
            }
            catch (Exception x)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a caller-built query through dataselect1 and returns its table. Unlike select, it
        /// makes no connect or disconnect call itself. Parameters a caller placed on cmd1 for the
        /// query are still there when it runs, because the clear comes afterwards.
        /// </summary>
        public System.Data.DataTable select_Taransaction(string query) //*Select Query*//
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // The empty table created on the line above is replaced by whatever dataselect1
            // returns.
            dataTable = dataselect1(query);
            // Clearing here removes any parameters added for this query, so a later
            // Insert_Taransaction or Update_Taransaction on the same cmd1 does not meet leftover
            // names.
            cmd1.Parameters.Clear();
            return dataTable;
        }

        /// <summary>
        /// Reads through cmd rather than cmd1 and calls connect before dataselect and disconnect
        /// after it. The steps shown here touch only cmd, not the cmd1 state the other methods
        /// share.
        /// </summary>
        public System.Data.DataTable select(string query) //*Select Query*//
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // connect comes first, so the query runs between this call and disconnect.
            connect();
            dataTable = dataselect(query);
            // Clearing cmd's parameters lets the next select on this instance bind new ones
            // without duplicate names.
            cmd.Parameters.Clear();
            disconnect();
            return dataTable;
        }

        #endregion
    }
}
