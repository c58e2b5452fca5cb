/*
 * Writes one record to the tbl_Aglm_Moh_Hog table and changes or removes such records, reading
 * every value from the object's public fields. The caller fills the fields and then calls one
 * method, which binds the fields as named parameters and hands the SQL text to helpers inherited
 * from DataAccessLayer. There are two sets of methods. Insert, Update_Mbg_Mos, Delete and select
 * use cmd and open and close the connection around each call. The _Taransaction variants use cmd1
 * and never connect or disconnect, so the caller must set up cmd1's connection before them and
 * finish it afterwards. Insert and Delete both take the fiscal-year value from
 * GlobalVars.Global_ID_tbl_SalMaly, so the global year must be set before either runs.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// One instance acts as a single editable record. Its public fields line up one-to-one with the
    /// table's columns: each field name is the column name with a leading underscore. Every method
    /// adds its parameters to a command held by the base class and clears them after use, so two
    /// operations must not be interleaved on the same command.
    /// </summary>
    public class tbl_Aglm_Moh_Hog_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of an existing row. Only Update_Mbg_Mos and Update_Mbg_Mos_Taransaction read it, to
        /// pick the row to change. The insert column list leaves it out, so the key of a new row is
        /// set by the database and never sent from here.
        /// </summary>
        public long _ID_tbl_Aglm_Moh_Hog;
        /// <summary>
        /// Written to ID_tbl_Moh_Hog on insert. For the delete methods it is, together with the
        /// global year, the filter that selects the rows to remove, so it can match more than one
        /// row.
        /// </summary>
        public long _ID_tbl_Moh_Hog;
        /// <summary>
        /// This id and the ones below it through _ID_tbl_Bime are copied only into their same-named
        /// columns by the insert methods. No lookup here checks that they refer to existing rows,
        /// and any id left unset is written as 0.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public int _ID_tbl_SalMaly;
        public long _ID_tbl_Aglm_Sabt_Karkard;
        public long _ID_tbl_Sdr_Hkm;
        public int _ID_tbl_VSzman;
        public int _ID_tbl_Bime;
        /// <summary>
        /// Sent as the Ksr_Mos column value by both insert methods; an unset field goes out as
        /// false.
        /// </summary>
        public bool _Ksr_Mos;
        /// <summary>
        /// Has no initialiser, so like every numeric field here it is 0 until the caller sets it,
        /// and an unset amount is inserted as 0 rather than NULL.
        /// </summary>
        public double _Mbg_Karkard;

        /// <summary>
        /// The _Typ_ strings start as empty strings rather than null. With SqlClient, a parameter
        /// whose Value is a plain null counts as not supplied and makes the command fail, so the
        /// empty default keeps an untouched record insertable.
        /// </summary>
        public string _Typ_Mbg_Karkard = "";
        /// <summary>
        /// Paired with no _Typ_ string, unlike the insurance amounts that follow it, each of which
        /// has its own _Typ_ companion column.
        /// </summary>
        public double _Mbg_Sagf_Bime;
        public double _Mbg_Bime_Karfrma;
        public string _Typ_Mbg_Bime_Karfrma = "";
        /// <summary>
        /// The explicit "= 0" on this and later fields gives the same value the type default would.
        /// These amounts are written as they stand; nothing here computes one amount from another.
        /// </summary>
        public double _Mbg_Sahm_Bimeshode = 0;
        public string _Typ_Mbg_Sahm_Bimeshode = "";
        public double _Mbg_Bime_Bikary = 0;
        public string _Typ_Mbg_Bime_Bikary = "";
        public double _Mbg_Bime_Darman = 0;
        public string _Typ_Mbg_Bime_Darman = "";
        public double _Mbg_Bime_Mashagel = 0;
        public string _Typ_Mbg_Bime_Mashagel = "";

        /// <summary>
        /// Every amount from here down to _Mbg_Kasr_Tolid is sent by both insert methods to the
        /// column with the matching name. The two fields spelled with the Mblg prefix map to Mblg
        /// columns, not Mbg ones, so a rename must keep field, placeholder and column spelled
        /// alike.
        /// </summary>
        public double _Mbg_PEzaf_Sat = 0;
        public double _Mblg_PEzaf_Kar_Tatil_Sat = 0;
        public double _Mblg_PKar_Tatil_Sat = 0;
        public double _Mbg_Bim_Ezaf_Kar = 0;
        public double _Mbg_Mal_Ezaf_Kar = 0;
        public double _Mbg_Mamoryat = 0;
        public double _Mbg_Bim_Mamoryat = 0;
        public double _Mbg_Mal_Mamoryat = 0;
        public double _Mbg_Baz_Kh_Morkhs = 0;
        public double _Mbg_MzyMostr = 0;
        public double _Mbg_Bim_MzyMostr = 0;
        public double _Mbg_ListBim_MzyMostr = 0;
        public double _Mbg_ListMal_MzyMostr = 0;
        public double _Mbg_Mal_MzyMostr_Nagdi = 0;
        public double _Mbg_Mal_MzyMostr_Geir_Nagdi = 0;
        public double _Mbg_GMzyMostr_Nagdi = 0;
        public double _Mbg_GMzyMostr_Geir_Nagdi = 0;
        public double _Mbg_Bim_GMzyMostr = 0;
        public double _Mbg_ListBim_GMzyMostr = 0;
        public double _Mbg_ListMal_GMzyMostr = 0;
        public double _Mbg_Mal_GMzyMostr_Nagdi = 0;
        public double _Mbg_Mal_GMzyMostr_Geir_Nagdi = 0;
        public double _Mbg_KosMostr = 0;
        public double _Mbg_Bim_KosMostr = 0;
        public double _Mbg_Mal_KosMostr = 0;
        public double _Mbg_GKosMostr = 0;
        public double _Mbg_Bim_GKosMostr = 0;
        public double _Mbg_Mal_GKosMostr = 0;
        /// <summary>
        /// The attribute attaches a description string that reflection-based tools such as
        /// TypeDescriptor can read. It has no effect on the SQL, which still uses the field value
        /// under the name _Mbg_Mal.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("مبلغ مالیات")]
        public double _Mbg_Mal = 0;
        /// <summary>
        /// The only amount that can be changed after the row exists, through Update_Mbg_Mos or its
        /// _Taransaction twin. Insert also writes it, so it must already be set correctly before
        /// the first insert.
        /// </summary>
        public double _Mbg_Mos;
        public double _Mbg_Nobatkar = 0;
        public double _Mbg_Bim_Nobatkar = 0;
        public double _Mbg_Mal_Nobatkar = 0;
        public double _Mbg_PEzaf_Tld_Sat = 0;
        public double _Mbg_Ezafe_Tolid = 0;
        public double _Mbg_Bim_Ezafe_Tolid = 0;
        public double _Mbg_Mal_Ezafe_Tolid = 0;
        public double _Mbg_Kasr_Tolid = 0;

        /// <summary>
        /// Adds one new row built from the current field values. It connects, binds every field to
        /// its placeholder, runs the statement through docommand, clears the parameters and
        /// disconnects. Nothing is returned, so success can only be seen through what docommand
        /// does on failure.
        /// </summary>
        public void Insert()
        {
            // Opens the connection first, because the parameters below are bound to cmd and run
            // immediately afterwards on that connection.
            DataAccessLayer.connect();
            // The column list and the values list must stay in the same order, since SQL pairs
            // them by position. Each @ placeholder must also match a parameter name added below.
            // ID_tbl_Aglm_Moh_Hog appears in neither list.
            string query = @"insert into tbl_Aglm_Moh_Hog(ID_tbl_Moh_Hog,ID_tbl_TarafHesab,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Aglm_Sabt_Karkard,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                ID_tbl_Bime,
                                                Ksr_Mos,
                                                Mbg_Karkard,
                                                Typ_Mbg_Karkard,
                                                Mbg_Sagf_Bime,

                                                Mbg_Bime_Karfrma,
                                                Typ_Mbg_Bime_Karfrma,
                                                Mbg_Sahm_Bimeshode,
                                                Typ_Mbg_Sahm_Bimeshode,
                                                Mbg_Bime_Bikary,
                                                Typ_Mbg_Bime_Bikary,
                                                Mbg_Bime_Darman,
                                                Typ_Mbg_Bime_Darman,
                                                Mbg_Bime_Mashagel,
                                                Typ_Mbg_Bime_Mashagel,

                                                Mbg_PEzaf_Sat,
                                                Mblg_PEzaf_Kar_Tatil_Sat,
                                                Mblg_PKar_Tatil_Sat,
                                                Mbg_Bim_Ezaf_Kar,
                                                Mbg_Mal_Ezaf_Kar,
                                                Mbg_Mamoryat,
                                                Mbg_Bim_Mamoryat,
                                                Mbg_Mal_Mamoryat,
                                                Mbg_Baz_Kh_Morkhs,

                                                Mbg_MzyMostr,
                                                Mbg_Bim_MzyMostr,
                                                Mbg_ListBim_MzyMostr,
                                                Mbg_ListMal_MzyMostr,
                                                Mbg_Mal_MzyMostr_Nagdi,
                                                Mbg_Mal_MzyMostr_Geir_Nagdi,

                                                Mbg_GMzyMostr_Nagdi,
                                                Mbg_GMzyMostr_Geir_Nagdi,
                                                Mbg_Bim_GMzyMostr,
                                                Mbg_ListBim_GMzyMostr,
                                                Mbg_ListMal_GMzyMostr,
                                                Mbg_Mal_GMzyMostr_Nagdi,
                                                Mbg_Mal_GMzyMostr_Geir_Nagdi,

                                                Mbg_KosMostr,
                                                Mbg_Bim_KosMostr,
                                                Mbg_Mal_KosMostr,
                                                Mbg_GKosMostr,
                                                Mbg_Bim_GKosMostr,
                                                Mbg_Mal_GKosMostr,

                                                Mbg_Mal,
                                                Mbg_Mos,
                                                Mbg_Nobatkar,
                                                Mbg_Bim_Nobatkar,
                                                Mbg_Mal_Nobatkar,
                                                Mbg_PEzaf_Tld_Sat,
                                                Mbg_Ezafe_Tolid,
                                                Mbg_Bim_Ezafe_Tolid,
                                                Mbg_Mal_Ezafe_Tolid,
                                                Mbg_Kasr_Tolid)
                                                values(@_ID_tbl_Moh_Hog,@_ID_tbl_TarafHesab,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Aglm_Sabt_Karkard,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_ID_tbl_Bime,
                                                @_Ksr_Mos,
                                                @_Mbg_Karkard,
                                                @_Typ_Mbg_Karkard,
                                                @_Mbg_Sagf_Bime,

                                                @_Mbg_Bime_Karfrma,
                                                @_Typ_Mbg_Bime_Karfrma,
                                                @_Mbg_Sahm_Bimeshode,
                                                @_Typ_Mbg_Sahm_Bimeshode,
                                                @_Mbg_Bime_Bikary,
                                                @_Typ_Mbg_Bime_Bikary,
                                                @_Mbg_Bime_Darman,
                                                @_Typ_Mbg_Bime_Darman,
                                                @_Mbg_Bime_Mashagel,
                                                @_Typ_Mbg_Bime_Mashagel,

                                                @_Mbg_PEzaf_Sat,
                                                @_Mblg_PEzaf_Kar_Tatil_Sat,
                                                @_Mblg_PKar_Tatil_Sat,
                                                @_Mbg_Bim_Ezaf_Kar,
                                                @_Mbg_Mal_Ezaf_Kar,
                                                @_Mbg_Mamoryat,
                                                @_Mbg_Bim_Mamoryat,
                                                @_Mbg_Mal_Mamoryat,
                                                @_Mbg_Baz_Kh_Morkhs,

                                                @_Mbg_MzyMostr,
                                                @_Mbg_Bim_MzyMostr,
                                                @_Mbg_ListBim_MzyMostr,
                                                @_Mbg_ListMal_MzyMostr,
                                                @_Mbg_Mal_MzyMostr_Nagdi,
                                                @_Mbg_Mal_MzyMostr_Geir_Nagdi,

                                                @_Mbg_GMzyMostr_Nagdi,
                                                @_Mbg_GMzyMostr_Geir_Nagdi,
                                                @_Mbg_Bim_GMzyMostr,
                                                @_Mbg_ListBim_GMzyMostr,
                                                @_Mbg_ListMal_GMzyMostr,
                                                @_Mbg_Mal_GMzyMostr_Nagdi,
                                                @_Mbg_Mal_GMzyMostr_Geir_Nagdi,

                                                @_Mbg_KosMostr,
                                                @_Mbg_Bim_KosMostr,
                                                @_Mbg_Mal_KosMostr,
                                                @_Mbg_GKosMostr,
                                                @_Mbg_Bim_GKosMostr,
                                                @_Mbg_Mal_GKosMostr,

                                                @_Mbg_Mal,
                                                @_Mbg_Mos,
                                                @_Mbg_Nobatkar,
                                                @_Mbg_Bim_Nobatkar,
                                                @_Mbg_Mal_Nobatkar,
                                                @_Mbg_PEzaf_Tld_Sat,
                                                @_Mbg_Ezafe_Tolid,
                                                @_Mbg_Bim_Ezafe_Tolid,
                                                @_Mbg_Mal_Ezafe_Tolid,
                                                @_Mbg_Kasr_Tolid)";

            // SqlClient binds named parameters by name, so the order of these calls does not have
            // to follow the placeholder order. Every placeholder in the values list still needs
            // one matching call, or the statement fails for the missing parameter.
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // The fiscal year comes from the global setting, not from a field on this object. A
            // record is therefore stamped with whatever year is current globally at the moment
            // Insert runs.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", System.Data.SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", System.Data.SqlDbType.Int).Value = _ID_tbl_Bime;
            cmd.Parameters.AddWithValue("_Ksr_Mos", System.Data.SqlDbType.Bit).Value = _Ksr_Mos;
            cmd.Parameters.AddWithValue("_Mbg_Karkard", System.Data.SqlDbType.Decimal).Value = _Mbg_Karkard;
            // The first of the _Typ_ text parameters. Each one travels with the amount bound just
            // before it and goes into the column with the same name.
            cmd.Parameters.AddWithValue("_Typ_Mbg_Karkard", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Karkard;
            cmd.Parameters.AddWithValue("_Mbg_Sagf_Bime", System.Data.SqlDbType.Decimal).Value = _Mbg_Sagf_Bime;

            // From here the insurance amounts are bound in amount/_Typ_ pairs, matching the order
            // of the pairs in the column list.
            cmd.Parameters.AddWithValue("_Mbg_Bime_Karfrma", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Karfrma;
            cmd.Parameters.AddWithValue("_Typ_Mbg_Bime_Karfrma", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Karfrma;
            cmd.Parameters.AddWithValue("_Mbg_Sahm_Bimeshode", System.Data.SqlDbType.Decimal).Value = _Mbg_Sahm_Bimeshode;
            cmd.Parameters.AddWithValue("_Typ_Mbg_Sahm_Bimeshode", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Sahm_Bimeshode;
            cmd.Parameters.AddWithValue("_Mbg_Bime_Bikary", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Bikary;
            cmd.Parameters.AddWithValue("_Typ_Mbg_Bime_Bikary", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Bikary;
            cmd.Parameters.AddWithValue("_Mbg_Bime_Darman", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Darman;
            cmd.Parameters.AddWithValue("_Typ_Mbg_Bime_Darman", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Darman;
            cmd.Parameters.AddWithValue("_Mbg_Bime_Mashagel", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Mashagel;
            cmd.Parameters.AddWithValue("_Typ_Mbg_Bime_Mashagel", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Mashagel;

            // The plain amount fields start here; each binds straight from the field with the same
            // name.
            cmd.Parameters.AddWithValue("_Mbg_PEzaf_Sat", System.Data.SqlDbType.Decimal).Value = _Mbg_PEzaf_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", System.Data.SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", System.Data.SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Mbg_Bim_Ezaf_Kar", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Ezaf_Kar;
            cmd.Parameters.AddWithValue("_Mbg_Mal_Ezaf_Kar", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Ezaf_Kar;
            cmd.Parameters.AddWithValue("_Mbg_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Mamoryat;
            cmd.Parameters.AddWithValue("_Mbg_Bim_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Mamoryat;
            cmd.Parameters.AddWithValue("_Mbg_Mal_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Mamoryat;
            cmd.Parameters.AddWithValue("_Mbg_Baz_Kh_Morkhs", System.Data.SqlDbType.Decimal).Value = _Mbg_Baz_Kh_Morkhs;

            cmd.Parameters.AddWithValue("_Mbg_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_MzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_Bim_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_MzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_ListBim_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListBim_MzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_ListMal_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListMal_MzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_Mal_MzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_MzyMostr_Nagdi;
            cmd.Parameters.AddWithValue("_Mbg_Mal_MzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_MzyMostr_Geir_Nagdi;

            cmd.Parameters.AddWithValue("_Mbg_GMzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_GMzyMostr_Nagdi;
            cmd.Parameters.AddWithValue("_Mbg_GMzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_GMzyMostr_Geir_Nagdi;
            cmd.Parameters.AddWithValue("_Mbg_Bim_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_GMzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_ListBim_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListBim_GMzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_ListMal_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListMal_GMzyMostr;
            cmd.Parameters.AddWithValue("_Mbg_Mal_GMzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GMzyMostr_Nagdi;
            cmd.Parameters.AddWithValue("_Mbg_Mal_GMzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GMzyMostr_Geir_Nagdi;

            cmd.Parameters.AddWithValue("_Mbg_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_KosMostr;
            cmd.Parameters.AddWithValue("_Mbg_Bim_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_KosMostr;
            cmd.Parameters.AddWithValue("_Mbg_Mal_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_KosMostr;
            cmd.Parameters.AddWithValue("_Mbg_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_GKosMostr;
            cmd.Parameters.AddWithValue("_Mbg_Bim_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_GKosMostr;
            cmd.Parameters.AddWithValue("_Mbg_Mal_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GKosMostr;

            // _Mbg_Mos is bound here as well, so the value held at insert time becomes the row's
            // starting value, which the update methods can later replace.
            cmd.Parameters.AddWithValue("_Mbg_Mal", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal;
            cmd.Parameters.AddWithValue("_Mbg_Mos", System.Data.SqlDbType.Decimal).Value = _Mbg_Mos;
            cmd.Parameters.AddWithValue("_Mbg_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Nobatkar;
            cmd.Parameters.AddWithValue("_Mbg_Bim_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Nobatkar;
            cmd.Parameters.AddWithValue("_Mbg_Mal_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Nobatkar;
            cmd.Parameters.AddWithValue("_Mbg_PEzaf_Tld_Sat", System.Data.SqlDbType.Decimal).Value = _Mbg_PEzaf_Tld_Sat;
            cmd.Parameters.AddWithValue("_Mbg_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Ezafe_Tolid;
            cmd.Parameters.AddWithValue("_Mbg_Bim_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Ezafe_Tolid;
            cmd.Parameters.AddWithValue("_Mbg_Mal_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Ezafe_Tolid;
            cmd.Parameters.AddWithValue("_Mbg_Kasr_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Kasr_Tolid;
           
            // Runs the insert on cmd, using the parameters bound above.
            docommand(query);
            // Clears the parameters so the next statement run on cmd starts empty. Otherwise a
            // later call would add a second parameter with the same name next to the old one.
            cmd.Parameters.Clear();
            // Closes the connection opened at the start, so each call to Insert is self-contained.
            disconnect();
        }
        
        /// <summary>
        /// Replaces only the Mbg_Mos column of one existing row. Before calling, the caller must
        /// set _ID_tbl_Aglm_Moh_Hog to the row's key and _Mbg_Mos to the new value. No other field
        /// is read.
        /// </summary>
        public void Update_Mbg_Mos()
        {
            DataAccessLayer.connect();
            // Matches on the row key, so at most one row changes. If no row has that key, the
            // statement changes nothing.
            string query = @"update tbl_Aglm_Moh_Hog set Mbg_Mos=@_Mbg_Mos where ID_tbl_Aglm_Moh_Hog=@_ID_tbl_Aglm_Moh_Hog";

            // Binds the key that picks the row; if the field was never set it is 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
            cmd.Parameters.AddWithValue("_Mbg_Mos", System.Data.SqlDbType.Decimal).Value = _Mbg_Mos;

            // Runs the update, then clears the parameters and disconnects, in the same order
            // Insert uses.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes rows by the _ID_tbl_Moh_Hog field and the global fiscal year, not by the
        /// single-row key. The caller must set _ID_tbl_Moh_Hog before calling.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            // Deletes every row that matches both values. For example, with three rows carrying
            // ID_tbl_Moh_Hog 5 under year id 2 and one under year id 3, calling with
            // _ID_tbl_Moh_Hog = 5 while the global year id is 2 removes the three rows and keeps
            // the fourth.
            string query = @"delete tbl_Aglm_Moh_Hog where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            // Uses the same global year that Insert stamps, so Delete reaches exactly the rows
            // Insert wrote for this _ID_tbl_Moh_Hog during that year.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            // Runs the delete, then clears cmd's parameters and disconnects.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text as given through dataselect and returns the resulting table.
        /// Nothing here binds parameters, and the query is not limited to tbl_Aglm_Moh_Hog.
        /// </summary>
        public DataTable select(string query)
        {
            // This empty table is replaced at once by the one dataselect returns, so the returned
            // table is whatever dataselect produced.
            DataTable dt = new DataTable();
            // Connects before the query and disconnects after it, matching the other methods that
            // use cmd.
            DataAccessLayer.connect();
            dt = dataselect(query);

            // Clears cmd's parameters once the query has run, so any parameters the caller put on
            // cmd beforehand are gone by the time select returns.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }



        //دارای کانکشن تراکنشی

        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but it runs on cmd1 and reports the result as a bool. It
            // never connects or disconnects, so the caller must have cmd1's connection ready
            // beforehand and must close or finish it afterwards, which lets several of these calls
            // run on one connection.
            try
            {
                // Must stay identical in columns and placeholders to the query in Insert, so that
                // both methods write rows of the same shape.
                string query = @"insert into tbl_Aglm_Moh_Hog(ID_tbl_Moh_Hog,ID_tbl_TarafHesab,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Aglm_Sabt_Karkard,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                ID_tbl_Bime,
                                                Ksr_Mos,
                                                Mbg_Karkard,
                                                Typ_Mbg_Karkard,
                                                Mbg_Sagf_Bime,

                                                Mbg_Bime_Karfrma,
                                                Typ_Mbg_Bime_Karfrma,
                                                Mbg_Sahm_Bimeshode,
                                                Typ_Mbg_Sahm_Bimeshode,
                                                Mbg_Bime_Bikary,
                                                Typ_Mbg_Bime_Bikary,
                                                Mbg_Bime_Darman,
                                                Typ_Mbg_Bime_Darman,
                                                Mbg_Bime_Mashagel,
                                                Typ_Mbg_Bime_Mashagel,

                                                Mbg_PEzaf_Sat,
                                                Mblg_PEzaf_Kar_Tatil_Sat,
                                                Mblg_PKar_Tatil_Sat,
                                                Mbg_Bim_Ezaf_Kar,
                                                Mbg_Mal_Ezaf_Kar,
                                                Mbg_Mamoryat,
                                                Mbg_Bim_Mamoryat,
                                                Mbg_Mal_Mamoryat,
                                                Mbg_Baz_Kh_Morkhs,

                                                Mbg_MzyMostr,
                                                Mbg_Bim_MzyMostr,
                                                Mbg_ListBim_MzyMostr,
                                                Mbg_ListMal_MzyMostr,
                                                Mbg_Mal_MzyMostr_Nagdi,
                                                Mbg_Mal_MzyMostr_Geir_Nagdi,

                                                Mbg_GMzyMostr_Nagdi,
                                                Mbg_GMzyMostr_Geir_Nagdi,
                                                Mbg_Bim_GMzyMostr,
                                                Mbg_ListBim_GMzyMostr,
                                                Mbg_ListMal_GMzyMostr,
                                                Mbg_Mal_GMzyMostr_Nagdi,
                                                Mbg_Mal_GMzyMostr_Geir_Nagdi,

                                                Mbg_KosMostr,
                                                Mbg_Bim_KosMostr,
                                                Mbg_Mal_KosMostr,
                                                Mbg_GKosMostr,
                                                Mbg_Bim_GKosMostr,
                                                Mbg_Mal_GKosMostr,

                                                Mbg_Mal,
                                                Mbg_Mos,
                                                Mbg_Nobatkar,
                                                Mbg_Bim_Nobatkar,
                                                Mbg_Mal_Nobatkar,
                                                Mbg_PEzaf_Tld_Sat,
                                                Mbg_Ezafe_Tolid,
                                                Mbg_Bim_Ezafe_Tolid,
                                                Mbg_Mal_Ezafe_Tolid,
                                                Mbg_Kasr_Tolid)
                                                values(@_ID_tbl_Moh_Hog,@_ID_tbl_TarafHesab,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Aglm_Sabt_Karkard,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_ID_tbl_Bime,
                                                @_Ksr_Mos,
                                                @_Mbg_Karkard,
                                                @_Typ_Mbg_Karkard,
                                                @_Mbg_Sagf_Bime,

                                                @_Mbg_Bime_Karfrma,
                                                @_Typ_Mbg_Bime_Karfrma,
                                                @_Mbg_Sahm_Bimeshode,
                                                @_Typ_Mbg_Sahm_Bimeshode,
                                                @_Mbg_Bime_Bikary,
                                                @_Typ_Mbg_Bime_Bikary,
                                                @_Mbg_Bime_Darman,
                                                @_Typ_Mbg_Bime_Darman,
                                                @_Mbg_Bime_Mashagel,
                                                @_Typ_Mbg_Bime_Mashagel,

                                                @_Mbg_PEzaf_Sat,
                                                @_Mblg_PEzaf_Kar_Tatil_Sat,
                                                @_Mblg_PKar_Tatil_Sat,
                                                @_Mbg_Bim_Ezaf_Kar,
                                                @_Mbg_Mal_Ezaf_Kar,
                                                @_Mbg_Mamoryat,
                                                @_Mbg_Bim_Mamoryat,
                                                @_Mbg_Mal_Mamoryat,
                                                @_Mbg_Baz_Kh_Morkhs,

                                                @_Mbg_MzyMostr,
                                                @_Mbg_Bim_MzyMostr,
                                                @_Mbg_ListBim_MzyMostr,
                                                @_Mbg_ListMal_MzyMostr,
                                                @_Mbg_Mal_MzyMostr_Nagdi,
                                                @_Mbg_Mal_MzyMostr_Geir_Nagdi,

                                                @_Mbg_GMzyMostr_Nagdi,
                                                @_Mbg_GMzyMostr_Geir_Nagdi,
                                                @_Mbg_Bim_GMzyMostr,
                                                @_Mbg_ListBim_GMzyMostr,
                                                @_Mbg_ListMal_GMzyMostr,
                                                @_Mbg_Mal_GMzyMostr_Nagdi,
                                                @_Mbg_Mal_GMzyMostr_Geir_Nagdi,

                                                @_Mbg_KosMostr,
                                                @_Mbg_Bim_KosMostr,
                                                @_Mbg_Mal_KosMostr,
                                                @_Mbg_GKosMostr,
                                                @_Mbg_Bim_GKosMostr,
                                                @_Mbg_Mal_GKosMostr,

                                                @_Mbg_Mal,
                                                @_Mbg_Mos,
                                                @_Mbg_Nobatkar,
                                                @_Mbg_Bim_Nobatkar,
                                                @_Mbg_Mal_Nobatkar,
                                                @_Mbg_PEzaf_Tld_Sat,
                                                @_Mbg_Ezafe_Tolid,
                                                @_Mbg_Bim_Ezafe_Tolid,
                                                @_Mbg_Mal_Ezafe_Tolid,
                                                @_Mbg_Kasr_Tolid)";

                // Binds to cmd1 instead of cmd, so these parameters never mix with those of the
                // methods that use cmd.
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                // Takes the year from the global setting here too, so it must be set before the
                // caller's sequence of _Taransaction calls starts.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Sabt_Karkard", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", System.Data.SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bime", System.Data.SqlDbType.Int).Value = _ID_tbl_Bime;
                cmd1.Parameters.AddWithValue("_Ksr_Mos", System.Data.SqlDbType.Bit).Value = _Ksr_Mos;
                cmd1.Parameters.AddWithValue("_Mbg_Karkard", System.Data.SqlDbType.Decimal).Value = _Mbg_Karkard;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Karkard", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Karkard;
                cmd1.Parameters.AddWithValue("_Mbg_Sagf_Bime", System.Data.SqlDbType.Decimal).Value = _Mbg_Sagf_Bime;

                cmd1.Parameters.AddWithValue("_Mbg_Bime_Karfrma", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Karfrma;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Bime_Karfrma", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Karfrma;
                cmd1.Parameters.AddWithValue("_Mbg_Sahm_Bimeshode", System.Data.SqlDbType.Decimal).Value = _Mbg_Sahm_Bimeshode;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Sahm_Bimeshode", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Sahm_Bimeshode;
                cmd1.Parameters.AddWithValue("_Mbg_Bime_Bikary", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Bikary;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Bime_Bikary", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Bikary;
                cmd1.Parameters.AddWithValue("_Mbg_Bime_Darman", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Darman;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Bime_Darman", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Darman;
                cmd1.Parameters.AddWithValue("_Mbg_Bime_Mashagel", System.Data.SqlDbType.Decimal).Value = _Mbg_Bime_Mashagel;
                cmd1.Parameters.AddWithValue("_Typ_Mbg_Bime_Mashagel", System.Data.SqlDbType.NVarChar).Value = _Typ_Mbg_Bime_Mashagel;

                cmd1.Parameters.AddWithValue("_Mbg_PEzaf_Sat", System.Data.SqlDbType.Decimal).Value = _Mbg_PEzaf_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", System.Data.SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", System.Data.SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_Ezaf_Kar", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Ezaf_Kar;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_Ezaf_Kar", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Ezaf_Kar;
                cmd1.Parameters.AddWithValue("_Mbg_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Mamoryat;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Mamoryat;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_Mamoryat", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Mamoryat;
                cmd1.Parameters.AddWithValue("_Mbg_Baz_Kh_Morkhs", System.Data.SqlDbType.Decimal).Value = _Mbg_Baz_Kh_Morkhs;

                cmd1.Parameters.AddWithValue("_Mbg_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_MzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_MzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_ListBim_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListBim_MzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_ListMal_MzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListMal_MzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_MzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_MzyMostr_Nagdi;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_MzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_MzyMostr_Geir_Nagdi;

                cmd1.Parameters.AddWithValue("_Mbg_GMzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_GMzyMostr_Nagdi;
                cmd1.Parameters.AddWithValue("_Mbg_GMzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_GMzyMostr_Geir_Nagdi;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_GMzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_ListBim_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListBim_GMzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_ListMal_GMzyMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_ListMal_GMzyMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_GMzyMostr_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GMzyMostr_Nagdi;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_GMzyMostr_Geir_Nagdi", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GMzyMostr_Geir_Nagdi;

                cmd1.Parameters.AddWithValue("_Mbg_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_KosMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_KosMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_KosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_KosMostr;
                cmd1.Parameters.AddWithValue("_Mbg_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_GKosMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_GKosMostr;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_GKosMostr", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_GKosMostr;

                cmd1.Parameters.AddWithValue("_Mbg_Mal", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal;
                cmd1.Parameters.AddWithValue("_Mbg_Mos", System.Data.SqlDbType.Decimal).Value = _Mbg_Mos;
                cmd1.Parameters.AddWithValue("_Mbg_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Nobatkar;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Nobatkar;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_Nobatkar", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Nobatkar;
                cmd1.Parameters.AddWithValue("_Mbg_PEzaf_Tld_Sat", System.Data.SqlDbType.Decimal).Value = _Mbg_PEzaf_Tld_Sat;
                cmd1.Parameters.AddWithValue("_Mbg_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Ezafe_Tolid;
                cmd1.Parameters.AddWithValue("_Mbg_Bim_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Bim_Ezafe_Tolid;
                cmd1.Parameters.AddWithValue("_Mbg_Mal_Ezafe_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Mal_Ezafe_Tolid;
                cmd1.Parameters.AddWithValue("_Mbg_Kasr_Tolid", System.Data.SqlDbType.Decimal).Value = _Mbg_Kasr_Tolid;


                // docommand1 reports success as a bool. On true, the parameters are cleared before
                // returning, so the next call in the same sequence starts with an empty cmd1.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                // On a false result the parameters are also cleared, so one failed call does not
                // leave its parameters behind for the next one.
                cmd1.Parameters.Clear();
                return false;


            }
            catch (Exception)
            {
                // Any exception, whether from binding or from running the statement, turns into
                // false. The caller only sees success or failure and must decide for itself what
                // to do with the rest of its sequence.
                return false;
            }
        }

        /// <summary>
        /// The cmd1 counterpart of Update_Mbg_Mos. It changes Mbg_Mos of the row keyed by
        /// _ID_tbl_Aglm_Moh_Hog and returns the bool from docommand1, or false on an exception.
        /// </summary>
        public bool Update_Mbg_Mos_Taransaction()
        {
            try
            {
                // The same statement as in Update_Mbg_Mos, so a matching key changes at most one
                // row, and an unknown key changes none.
                string query = @"update tbl_Aglm_Moh_Hog set Mbg_Mos=@_Mbg_Mos where ID_tbl_Aglm_Moh_Hog=@_ID_tbl_Aglm_Moh_Hog";

                // Both fields must be set before the call. An unset key is bound as 0.
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
                cmd1.Parameters.AddWithValue("_Mbg_Mos", System.Data.SqlDbType.Decimal).Value = _Mbg_Mos;


                // Returns true only when docommand1 reports success. Both branches clear cmd1's
                // parameters before leaving.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                // Reached when docommand1 returns false; the parameters are cleared so later calls
                // can reuse cmd1.
                cmd1.Parameters.Clear();
                return false;


            }
            catch (Exception)
            {
                // Exceptions are swallowed and reported as false, the same as in the insert
                // variant.
                return false;
            }
        }

        /// <summary>
        /// The cmd1 counterpart of Delete. It removes every row for _ID_tbl_Moh_Hog in the global
        /// fiscal year and returns whether docommand1 succeeded.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                // The same filter as Delete, so it can remove several rows, or none when nothing
                // matches.
                string query = @"delete tbl_Aglm_Moh_Hog where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                // Must be set before the call; it is the only field this method reads.
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                // Together with the line above, this means a year change between an insert and a
                // later delete makes the delete miss the earlier rows.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // A true result from docommand1 is passed back after cmd1's parameters are
                // cleared.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                // The failure path clears cmd1's parameters as well, and then returns false.
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // Any exception is reported as false, the same as in the other _Taransaction
                // methods that change data.
                return false;
            }

        }

        /// <summary>
        /// Runs the caller's SQL through dataselect1 on cmd1, with no connect or disconnect. Unlike
        /// the three _Taransaction methods above it has no try block, so an exception from
        /// dataselect1 reaches the caller instead of being turned into a value.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // The table built on the line above is replaced by the result of dataselect1.
            dt = dataselect1(query);

            // Clears cmd1's parameters after the query, so any parameters the caller added to cmd1
            // for this query are gone once it returns.
            cmd1.Parameters.Clear();
            return dt;
        }

    }
}
