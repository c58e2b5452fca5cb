/*
 * Writes one record at a time into six Access tables (Kharid, Kharid_Detail, Varedat,
 * Varedat_Detail, Foroush and Foroush_Detail) from a flat set of public fields that the caller
 * fills first. Each Insert method passes its string str to the inherited Access_connect1 and
 * builds a parameterised insert. It binds the fields in the same order as the SQL placeholders,
 * runs the statement through Access_docommand, clears Access_cmd.Parameters and calls
 * Access_disconnect. The fields are shared state that nothing resets, so a later call on the same
 * instance reuses every value not reassigned in between. Four of the detail inserts then run an
 * unfiltered update that blanks the ArzType and ArzBarabari columns across their whole table.
 */
using System;
using System.Data.OleDb;
using DataLayer;

namespace ClassLayer
{
    /// <summary>
    /// Inherits Access_connect1, Access_cmd, Access_docommand and Access_disconnect from
    /// DataAccessLayer. Every method here adds to and runs the one inherited Access_cmd, so its
    /// Parameters collection has to be empty when an Insert starts. Each method keeps it that way
    /// by calling Parameters.Clear after every statement it runs.
    /// </summary>
    public class Send_Info_To_Darayi_Class : DataAccessLayer
    {
        //Kharid
        public int _Code = 0, _HCFaslTypeCode = 0,_HCYearCode = 0;
        /// <summary>
        /// Read by five inserts: Kharid, Kharid_Detail (both variants), Varedat_Detail, Foroush and
        /// Foroush_Detail (both variants). Insert_Varedat has no IsSent column and ignores it. It
        /// starts as false and keeps whatever the caller last assigned, so one true value carries
        /// into every later insert on this instance until it is set back.
        /// </summary>
        public bool _IsSent = false;



        //Kharid_Detail
        public bool _Sarjam = false, _IsHagholAmalKari = false;
        /// <summary>
        /// Used by all three detail tables. It is the third placeholder in the Kharid_Detail and
        /// Foroush_Detail inserts and the eighth in Varedat_Detail, because that table's column
        /// list starts with KharidType, BargashtAzSaderat and three seller fields.
        /// </summary>
        public int _KalaType = 0;
        /// <summary>
        /// Starts as null, unlike the int and bool fields beside it, which start at 0 and false.
        /// Whatever the field holds when an insert runs, null included, is what gets bound, and no
        /// method checks it.
        /// </summary>
        public string _KalaKhadamatName;
        /// <summary>
        /// Bound as the fifth placeholder in Kharid_Detail and Foroush_Detail and the tenth in
        /// Varedat_Detail. It defaults to 0 like the other int fields.
        /// </summary>
        public int _KalaCode = 0;
        /// <summary>
        /// Bound only by the Kharid_Detail and Foroush_Detail inserts, at position six.
        /// Varedat_Detail has its own flag, _BargashtAzSaderat, declared further down.
        /// </summary>
        public bool _BargashtType = false;
        /// <summary>
        /// These amounts are held and bound as text, so the class does no parsing, rounding or
        /// arithmetic on them. A value such as "1,250,000" reaches the table exactly as written.
        /// All three detail tables read these six fields, and Varedat_Detail also adds
        /// _PriceParvane between _Price and _MaliatArzeshAfzoodeh.
        /// </summary>
        public string _Price,
            _MaliatArzeshAfzoodeh,
            _AvarezArzeshAfzoodeh,
            _SayerAvarez,
            _TakhfifPrice,
            _MaliatMaksoore;
        /// <summary>
        /// Bound by the Kharid_Detail inserts at position 13 and by Varedat_Detail at position
        /// three. Foroush_Detail reads _HCKharidarTypeCode in this position instead.
        /// </summary>
        public int _HCForoushandeTypeCode = 0;
        /// <summary>
        /// The Kharid_Detail inserts bind all eight of these strings, at positions 14 to 21.
        /// Varedat_Detail binds only _ForoushandeName, _ForoushandeLastNameSherkatName and
        /// _ForoushandeAddress, so the other five are ignored there. Foroush_Detail binds none of
        /// them.
        /// </summary>
        public string _ForoushandePostCode,
            _ForoushandePerCityCode,
            _ForoushandeTell,
             _ForoushandeAddress,
            _ForoushandeName,
            _ForoushandeLastNameSherkatName,
            _ForoushandeEconomicNO,
             _ForoushandeNationalCode;
        /// <summary>
        /// _HCForoushandeType1Code is bound by Kharid_Detail and Varedat_Detail. _StateCode and
        /// _CityCode are read only by Insert_Kharid_Detail and Insert_Foroush_Detail: the two "1"
        /// variants write literal NULL in their place, and Varedat_Detail uses
        /// _ForoushandeStateCode and _ForoushandeCityCode. _ArzType is bound by every detail
        /// insert, but the Kharid and Foroush detail methods overwrite it with NULL straight after
        /// inserting.
        /// </summary>
        public int _HCForoushandeType1Code = 0,
            _StateCode = 0,
            _CityCode = 0,
            _ArzType = 0;
        /// <summary>
        /// A second set of the six amounts, in the same order as the _Price block and also held as
        /// text. Every detail insert binds them right after _ArzType, so they always sit next to
        /// each other in the placeholder list.
        /// </summary>
        public string _Arz_Price,
            _Arz_MaliatArzeshAfzoodeh,
            _Arz_AvarezArzeshAfzoodeh,
            _Arz_SayerAvarez,
            _Arz_TakhfifPrice,
            _Arz_MaliatMaksoore;
        /// <summary>
        /// Integer amounts, so each one holds at most 2,147,483,647. Varedat_Detail keeps what is
        /// bound here. The Kharid_Detail and Foroush_Detail inserts bind them only to keep their
        /// placeholder positions filled, and then their follow-up update sets these columns to NULL
        /// on every row.
        /// </summary>
        public int _ArzBarabari_Price = 0,
            _ArzBarabari_TakhfifPrice = 0,
            _ArzBarabari_MaliatArzeshAfzoodeh = 0,
            _ArzBarabari_AvarezArzeshAfzoodeh = 0,
            _ArzBarabari_SayerAvarez = 0,
            _ArzBarabari_MaliatMaksoore = 0;
        /// <summary>
        /// A third set of the six amounts, again text, bound after the ArzBarabari block in every
        /// detail insert. No method links them to the _Price or _Arz_ fields: each value is stored
        /// exactly as the caller set it.
        /// </summary>
        public string _MoadelRialiPrice,
            _MoadelRialiTakhfifPrice,
            _MoadelRialiMaliatArzeshAfzoodeh,
            _MoadelRialiAvarezArzeshAfzoodeh,
            _MoadelRialiSayerAvarez,
            _MoadelRialiMaliatMaksoore;
        /// <summary>
        /// Both are text, the date included, so no date parsing or validation happens here. The
        /// string is stored as given, and all three detail inserts bind the pair just before
        /// _SanadNO.
        /// </summary>
        public string _FactorNo, _FactorDate;
        /// <summary>
        /// Held as long and bound as BigInt, so a document number above the int limit fits. For
        /// example, 3,000,000,000 is more than 2,147,483,647 but still fits here.
        /// </summary>
        public long _SanadNO = 0;
        /// <summary>
        /// Text, like _FactorDate, and bound right after _SanadNO in every detail insert.
        /// </summary>
        public string _SanadDate;
        //Kharid_Detail

        //Kharid
        public void Insert_Kharid(string str)
        {
            // Every Insert method starts with Access_connect1(str) and ends with
            // Access_disconnect(). Each call therefore brackets its own work instead of relying on
            // a connection left by an earlier call. The str argument goes only to Access_connect1;
            // nothing else in this class reads it.
            Access_connect1(str);
            // OLE DB binds parameters by their position in the statement, not by name. The @_
            // names are only for reading, and the four AddWithValue calls below must follow this
            // exact column order. Reordering the column list without reordering the calls would
            // store _IsSent in, say, the HCYearCode column.
            string insert = @"insert into Kharid(Code,
                                                HCFaslTypeCode,
                                                HCYearCode,
                                                IsSent) 
                                               values(@_Code,
                                                @_HCFaslTypeCode,
                                                @_HCYearCode,
                                                @_IsSent)";

            // Four parameters for four placeholders, in order: _Code first, then _HCFaslTypeCode,
            // _HCYearCode and _IsSent. The names given here omit the @ used in the SQL, which does
            // not matter while binding is positional.
            Access_cmd.Parameters.AddWithValue("_Code", OleDbType.Numeric).Value = _Code;
            Access_cmd.Parameters.AddWithValue("_HCFaslTypeCode", OleDbType.Numeric).Value = _HCFaslTypeCode;
            Access_cmd.Parameters.AddWithValue("_HCYearCode", OleDbType.Numeric).Value = _HCYearCode;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the insert. No try/finally surrounds it, so if it throws, the Parameters.Clear
            // and Access_disconnect calls below are skipped.
            Access_docommand(insert);
            // Access_cmd outlives this call and is shared by every Insert method. Four parameters
            // left here would stay at the front of the collection and be bound to the next
            // statement's first four placeholders ahead of that statement's own values.
            Access_cmd.Parameters.Clear();
            // Closes the bracket opened by Access_connect1 at the start of the method. Every
            // Insert in this class ends the same way.
            Access_disconnect();
        }
        //Kharid

        //Kharid_Detail
        public void Insert_Kharid_Detail(string str)
        {
            // Writes one Kharid_Detail row from 48 fields, then runs a second statement that
            // blanks the ArzType and ArzBarabari columns across the whole table. The order
            // matters: the update has to come after the insert for the new row to be blanked too.
            Access_connect1(str);
            // Forty-eight columns, grouped in fives by the blank lines, and the placeholder list
            // mirrors them one for one. For example, StateCode is the 23rd column, CityCode the
            // 24th and ArzType the 25th. The parameter list below must keep the same numbering.
            string insert = @"insert into Kharid_Detail(Sarjam,
                                                    IsHagholAmalKari,
                                                    KalaType,
                                                    KalaKhadamatName,
                                                    KalaCode,

                                                    BargashtType,
                                                    Price,
                                                    MaliatArzeshAfzoodeh,
                                                    AvarezArzeshAfzoodeh,
                                                    SayerAvarez,

                                                    TakhfifPrice,
                                                    MaliatMaksoore,
                                                    HCForoushandeTypeCode,
                                                    ForoushandePostCode,
                                                    ForoushandePerCityCode,

                                                    ForoushandeTell,
                                                    ForoushandeAddress,
                                                    ForoushandeName,
                                                    ForoushandeLastNameSherkatName,
                                                    ForoushandeEconomicNO,

                                                    ForoushandeNationalCode,
                                                    HCForoushandeType1Code,
                                                    StateCode,
                                                    CityCode,
                                                    ArzType,

                                                    Arz_Price,
                                                    Arz_MaliatArzeshAfzoodeh,
                                                    Arz_AvarezArzeshAfzoodeh,
                                                    Arz_SayerAvarez,
                                                    Arz_TakhfifPrice,

                                                    Arz_MaliatMaksoore,
                                                    ArzBarabari_Price,
                                                    ArzBarabari_TakhfifPrice,
                                                    ArzBarabari_MaliatArzeshAfzoodeh,
                                                    ArzBarabari_AvarezArzeshAfzoodeh,

                                                    ArzBarabari_SayerAvarez,
                                                    ArzBarabari_MaliatMaksoore,
                                                    MoadelRialiPrice,	
                                                    MoadelRialiTakhfifPrice,
                                                    MoadelRialiMaliatArzeshAfzoodeh,

                                                    MoadelRialiAvarezArzeshAfzoodeh,
                                                    MoadelRialiSayerAvarez,
                                                    MoadelRialiMaliatMaksoore,
                                                    FactorNo,
                                                    FactorDate,

                                                    SanadNO,
                                                    SanadDate,
                                                    IsSent) 
                                               values(@_Sarjam,
                                                    @_IsHagholAmalKari,
                                                    @_KalaType,
                                                    @_KalaKhadamatName,
                                                    @_KalaCode,

                                                    @_BargashtType,
                                                    @_Price,
                                                    @_MaliatArzeshAfzoodeh,
                                                    @_AvarezArzeshAfzoodeh,
                                                    @_SayerAvarez,

                                                    @_TakhfifPrice,
                                                    @_MaliatMaksoore,
                                                    @_HCForoushandeTypeCode,
                                                    @_ForoushandePostCode,
                                                    @_ForoushandePerCityCode,

                                                    @_ForoushandeTell,
                                                    @_ForoushandeAddress,
                                                    @_ForoushandeName,
                                                    @_ForoushandeLastNameSherkatName,
                                                    @_ForoushandeEconomicNO,

                                                    @_ForoushandeNationalCode,
                                                    @_HCForoushandeType1Code,
                                                    @_StateCode,
                                                    @_CityCode,
                                                    @_ArzType,

                                                    @_Arz_Price,
                                                    @_Arz_MaliatArzeshAfzoodeh,
                                                    @_Arz_AvarezArzeshAfzoodeh,
                                                    @_Arz_SayerAvarez,
                                                    @_Arz_TakhfifPrice,

                                                    @_Arz_MaliatMaksoore,
                                                    @_ArzBarabari_Price,
                                                    @_ArzBarabari_TakhfifPrice,
                                                    @_ArzBarabari_MaliatArzeshAfzoodeh,
                                                    @_ArzBarabari_AvarezArzeshAfzoodeh,

                                                    @_ArzBarabari_SayerAvarez,
                                                    @_ArzBarabari_MaliatMaksoore,
                                                    @_MoadelRialiPrice,	
                                                    @_MoadelRialiTakhfifPrice,
                                                    @_MoadelRialiMaliatArzeshAfzoodeh,

                                                    @_MoadelRialiAvarezArzeshAfzoodeh,
                                                    @_MoadelRialiSayerAvarez,
                                                    @_MoadelRialiMaliatMaksoore,
                                                    @_FactorNo,
                                                    @_FactorDate,

                                                    @_SanadNO,
                                                    @_SanadDate,
                                                    @_IsSent)";

            // The 48 AddWithValue calls follow the placeholders exactly, and the blank lines split
            // them into the same groups of five as the SQL. These first five fill positions one to
            // five, from Sarjam through KalaCode.
            Access_cmd.Parameters.AddWithValue("_Sarjam", OleDbType.Boolean).Value = _Sarjam;
            Access_cmd.Parameters.AddWithValue("_IsHagholAmalKari", OleDbType.Boolean).Value = _IsHagholAmalKari;
            Access_cmd.Parameters.AddWithValue("_KalaType", OleDbType.Integer).Value = _KalaType;
            // The only text value in the first group. A null here is bound as it stands, since the
            // method does not check it.
            Access_cmd.Parameters.AddWithValue("_KalaKhadamatName", OleDbType.VarChar).Value = _KalaKhadamatName;
            Access_cmd.Parameters.AddWithValue("_KalaCode", OleDbType.Integer).Value = _KalaCode;

            // Positions six to ten: the BargashtType flag followed by the first four text amounts.
            Access_cmd.Parameters.AddWithValue("_BargashtType", OleDbType.Boolean).Value = _BargashtType;
            Access_cmd.Parameters.AddWithValue("_Price", OleDbType.VarChar).Value = _Price;
            Access_cmd.Parameters.AddWithValue("_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_SayerAvarez", OleDbType.VarChar).Value = _SayerAvarez;

            // Positions 11 to 15. _HCForoushandeTypeCode, at 13, is the only int in this group;
            // the others are text.
            Access_cmd.Parameters.AddWithValue("_TakhfifPrice", OleDbType.VarChar).Value = _TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MaliatMaksoore", OleDbType.VarChar).Value = _MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_HCForoushandeTypeCode", OleDbType.Integer).Value = _HCForoushandeTypeCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandePostCode", OleDbType.VarChar).Value = _ForoushandePostCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandePerCityCode", OleDbType.VarChar).Value = _ForoushandePerCityCode;

            // Positions 16 to 20, all text, taken straight from the Foroushande string fields.
            Access_cmd.Parameters.AddWithValue("_ForoushandeTell", OleDbType.VarChar).Value = _ForoushandeTell;
            Access_cmd.Parameters.AddWithValue("_ForoushandeAddress", OleDbType.VarChar).Value = _ForoushandeAddress;
            Access_cmd.Parameters.AddWithValue("_ForoushandeName", OleDbType.VarChar).Value = _ForoushandeName;
            Access_cmd.Parameters.AddWithValue("_ForoushandeLastNameSherkatName", OleDbType.VarChar).Value = _ForoushandeLastNameSherkatName;
            Access_cmd.Parameters.AddWithValue("_ForoushandeEconomicNO", OleDbType.VarChar).Value = _ForoushandeEconomicNO;

            // Positions 21 to 25: the national code as text, then four ints. _StateCode and
            // _CityCode fill positions 23 and 24 here, the two values that Insert_Kharid_Detail1
            // replaces with literal NULL.
            Access_cmd.Parameters.AddWithValue("_ForoushandeNationalCode", OleDbType.VarChar).Value = _ForoushandeNationalCode;
            Access_cmd.Parameters.AddWithValue("_HCForoushandeType1Code", OleDbType.Integer).Value = _HCForoushandeType1Code;
            Access_cmd.Parameters.AddWithValue("_StateCode", OleDbType.Integer).Value = _StateCode;
            Access_cmd.Parameters.AddWithValue("_CityCode", OleDbType.Integer).Value = _CityCode;
            Access_cmd.Parameters.AddWithValue("_ArzType", OleDbType.Integer).Value = _ArzType;

            // Positions 26 to 30: the _Arz_ text amounts, in the same order as the plain amounts
            // at positions seven to 12.
            Access_cmd.Parameters.AddWithValue("_Arz_Price", OleDbType.VarChar).Value = _Arz_Price;
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_SayerAvarez", OleDbType.VarChar).Value = _Arz_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_Arz_TakhfifPrice", OleDbType.VarChar).Value = _Arz_TakhfifPrice;

            // Positions 31 to 35. _Arz_MaliatMaksoore is followed by the first four ArzBarabari
            // ints. The update below sets those four columns to NULL again, but they still have to
            // be bound here, or every later parameter would move up one place.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatMaksoore", OleDbType.VarChar).Value = _Arz_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_Price", OleDbType.Integer).Value = _ArzBarabari_Price;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_TakhfifPrice", OleDbType.Integer).Value = _ArzBarabari_TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_AvarezArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_AvarezArzeshAfzoodeh;

            // Positions 36 to 40. The last two ArzBarabari ints (also cleared by the update below)
            // are followed by the first three MoadelRiali text amounts.
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_SayerAvarez", OleDbType.Integer).Value = _ArzBarabari_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatMaksoore", OleDbType.Integer).Value = _ArzBarabari_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPrice", OleDbType.VarChar).Value = _MoadelRialiPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiTakhfifPrice", OleDbType.VarChar).Value = _MoadelRialiTakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiMaliatArzeshAfzoodeh;

            // Positions 41 to 45: the remaining MoadelRiali amounts, then the invoice number and
            // date as text.
            Access_cmd.Parameters.AddWithValue("_MoadelRialiAvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiAvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiSayerAvarez", OleDbType.VarChar).Value = _MoadelRialiSayerAvarez;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatMaksoore", OleDbType.VarChar).Value = _MoadelRialiMaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_FactorNo", OleDbType.VarChar).Value = _FactorNo;
            Access_cmd.Parameters.AddWithValue("_FactorDate", OleDbType.VarChar).Value = _FactorDate;

            // Positions 46 to 48, which completes the 48 placeholders. _SanadNO is the only BigInt
            // in the list.
            Access_cmd.Parameters.AddWithValue("_SanadNO", OleDbType.BigInt).Value = _SanadNO;
            Access_cmd.Parameters.AddWithValue("_SanadDate", OleDbType.VarChar).Value = _SanadDate;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the 48-value insert on the command that Access_connect1 prepared.
            Access_docommand(insert);
            // Clears the 48 parameters before the same Access_cmd is reused for the update.
            // Otherwise the update would run with 48 leftover bindings attached.
            Access_cmd.Parameters.Clear();

            // This update has no WHERE clause, so it sets ArzType and all six ArzBarabari columns
            // to NULL on every Kharid_Detail row. That includes the row just inserted and rows
            // from earlier calls. For example, after three calls with _ArzType = 2, all three rows
            // hold NULL in ArzType. Only the insert's other columns keep the field values.
            insert = @"update Kharid_Detail set ArzType=NULL,ArzBarabari_Price=NULL,ArzBarabari_TakhfifPrice=NULL,ArzBarabari_MaliatArzeshAfzoodeh=NULL,ArzBarabari_AvarezArzeshAfzoodeh=NULL,ArzBarabari_SayerAvarez=NULL,ArzBarabari_MaliatMaksoore=NULL";
            // Runs on the same connection as the insert, before Access_disconnect. Because it
            // comes after the insert, the new row is blanked too.
            Access_docommand(insert);
            // Nothing was added for the update, so this leaves an already empty collection in
            // place for the next caller of Access_cmd.
            Access_cmd.Parameters.Clear();

            // The insert and the update run inside one connect/disconnect bracket.
            Access_disconnect();
        }
        //Kharid_Detail

        //Kharid_Detail
        public void Insert_Kharid_Detail1(string str)
        {
            // Targets the same Kharid_Detail table as Insert_Kharid_Detail, but writes NULL for
            // StateCode and CityCode, so _StateCode and _CityCode are never read here. Everything
            // else, including the unfiltered update afterwards, matches the other method.
            Access_connect1(str);
            // The column list still names all 48 columns. The values list, however, has literal
            // NULLs at columns 23 and 24, so only 46 placeholders need parameters. Positional
            // binding means the parameter count below must drop to 46.
            string insert = @"insert into Kharid_Detail(Sarjam,
                                                    IsHagholAmalKari,
                                                    KalaType,
                                                    KalaKhadamatName,
                                                    KalaCode,

                                                    BargashtType,
                                                    Price,
                                                    MaliatArzeshAfzoodeh,
                                                    AvarezArzeshAfzoodeh,
                                                    SayerAvarez,

                                                    TakhfifPrice,
                                                    MaliatMaksoore,
                                                    HCForoushandeTypeCode,
                                                    ForoushandePostCode,
                                                    ForoushandePerCityCode,

                                                    ForoushandeTell,
                                                    ForoushandeAddress,
                                                    ForoushandeName,
                                                    ForoushandeLastNameSherkatName,
                                                    ForoushandeEconomicNO,

                                                    ForoushandeNationalCode,
                                                    HCForoushandeType1Code,
                                                    StateCode,
                                                    CityCode,
                                                    ArzType,

                                                    Arz_Price,
                                                    Arz_MaliatArzeshAfzoodeh,
                                                    Arz_AvarezArzeshAfzoodeh,
                                                    Arz_SayerAvarez,
                                                    Arz_TakhfifPrice,

                                                    Arz_MaliatMaksoore,
                                                    ArzBarabari_Price,
                                                    ArzBarabari_TakhfifPrice,
                                                    ArzBarabari_MaliatArzeshAfzoodeh,
                                                    ArzBarabari_AvarezArzeshAfzoodeh,

                                                    ArzBarabari_SayerAvarez,
                                                    ArzBarabari_MaliatMaksoore,
                                                    MoadelRialiPrice,	
                                                    MoadelRialiTakhfifPrice,
                                                    MoadelRialiMaliatArzeshAfzoodeh,

                                                    MoadelRialiAvarezArzeshAfzoodeh,
                                                    MoadelRialiSayerAvarez,
                                                    MoadelRialiMaliatMaksoore,
                                                    FactorNo,
                                                    FactorDate,

                                                    SanadNO,
                                                    SanadDate,
                                                    IsSent) 
                                               values(@_Sarjam,
                                                    @_IsHagholAmalKari,
                                                    @_KalaType,
                                                    @_KalaKhadamatName,
                                                    @_KalaCode,

                                                    @_BargashtType,
                                                    @_Price,
                                                    @_MaliatArzeshAfzoodeh,
                                                    @_AvarezArzeshAfzoodeh,
                                                    @_SayerAvarez,

                                                    @_TakhfifPrice,
                                                    @_MaliatMaksoore,
                                                    @_HCForoushandeTypeCode,
                                                    @_ForoushandePostCode,
                                                    @_ForoushandePerCityCode,

                                                    @_ForoushandeTell,
                                                    @_ForoushandeAddress,
                                                    @_ForoushandeName,
                                                    @_ForoushandeLastNameSherkatName,
                                                    @_ForoushandeEconomicNO,

                                                    @_ForoushandeNationalCode,
                                                    @_HCForoushandeType1Code,
                                                    NULL,
                                                    NULL,
                                                    @_ArzType,

                                                    @_Arz_Price,
                                                    @_Arz_MaliatArzeshAfzoodeh,
                                                    @_Arz_AvarezArzeshAfzoodeh,
                                                    @_Arz_SayerAvarez,
                                                    @_Arz_TakhfifPrice,

                                                    @_Arz_MaliatMaksoore,
                                                    @_ArzBarabari_Price,
                                                    @_ArzBarabari_TakhfifPrice,
                                                    @_ArzBarabari_MaliatArzeshAfzoodeh,
                                                    @_ArzBarabari_AvarezArzeshAfzoodeh,

                                                    @_ArzBarabari_SayerAvarez,
                                                    @_ArzBarabari_MaliatMaksoore,
                                                    @_MoadelRialiPrice,	
                                                    @_MoadelRialiTakhfifPrice,
                                                    @_MoadelRialiMaliatArzeshAfzoodeh,

                                                    @_MoadelRialiAvarezArzeshAfzoodeh,
                                                    @_MoadelRialiSayerAvarez,
                                                    @_MoadelRialiMaliatMaksoore,
                                                    @_FactorNo,
                                                    @_FactorDate,

                                                    @_SanadNO,
                                                    @_SanadDate,
                                                    @_IsSent)";

            // Forty-six AddWithValue calls, one for each @ placeholder. The first 22, up to
            // _HCForoushandeType1Code, line up with the same columns as in Insert_Kharid_Detail.
            Access_cmd.Parameters.AddWithValue("_Sarjam", OleDbType.Boolean).Value = _Sarjam;
            Access_cmd.Parameters.AddWithValue("_IsHagholAmalKari", OleDbType.Boolean).Value = _IsHagholAmalKari;
            Access_cmd.Parameters.AddWithValue("_KalaType", OleDbType.Integer).Value = _KalaType;
            Access_cmd.Parameters.AddWithValue("_KalaKhadamatName", OleDbType.VarChar).Value = _KalaKhadamatName;
            Access_cmd.Parameters.AddWithValue("_KalaCode", OleDbType.Integer).Value = _KalaCode;

            Access_cmd.Parameters.AddWithValue("_BargashtType", OleDbType.Boolean).Value = _BargashtType;
            Access_cmd.Parameters.AddWithValue("_Price", OleDbType.VarChar).Value = _Price;
            Access_cmd.Parameters.AddWithValue("_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_SayerAvarez", OleDbType.VarChar).Value = _SayerAvarez;

            Access_cmd.Parameters.AddWithValue("_TakhfifPrice", OleDbType.VarChar).Value = _TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MaliatMaksoore", OleDbType.VarChar).Value = _MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_HCForoushandeTypeCode", OleDbType.Integer).Value = _HCForoushandeTypeCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandePostCode", OleDbType.VarChar).Value = _ForoushandePostCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandePerCityCode", OleDbType.VarChar).Value = _ForoushandePerCityCode;

            Access_cmd.Parameters.AddWithValue("_ForoushandeTell", OleDbType.VarChar).Value = _ForoushandeTell;
            Access_cmd.Parameters.AddWithValue("_ForoushandeAddress", OleDbType.VarChar).Value = _ForoushandeAddress;
            Access_cmd.Parameters.AddWithValue("_ForoushandeName", OleDbType.VarChar).Value = _ForoushandeName;
            Access_cmd.Parameters.AddWithValue("_ForoushandeLastNameSherkatName", OleDbType.VarChar).Value = _ForoushandeLastNameSherkatName;
            Access_cmd.Parameters.AddWithValue("_ForoushandeEconomicNO", OleDbType.VarChar).Value = _ForoushandeEconomicNO;

            Access_cmd.Parameters.AddWithValue("_ForoushandeNationalCode", OleDbType.VarChar).Value = _ForoushandeNationalCode;
            // _HCForoushandeType1Code is the 22nd parameter and fills column 22,
            // HCForoushandeType1Code.
            Access_cmd.Parameters.AddWithValue("_HCForoushandeType1Code", OleDbType.Integer).Value = _HCForoushandeType1Code;
            // _ArzType is the 23rd parameter, but it lands in column 25, ArzType, because the two
            // NULL literals take no parameter. Adding a _StateCode binding here without a matching
            // placeholder would store that state code in ArzType and shift every later column by
            // one.
            Access_cmd.Parameters.AddWithValue("_ArzType", OleDbType.Integer).Value = _ArzType;

            // Parameters 24 to 28 fill columns 26 to 30. From here on, each parameter sits two
            // places ahead of its column.
            Access_cmd.Parameters.AddWithValue("_Arz_Price", OleDbType.VarChar).Value = _Arz_Price;
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_SayerAvarez", OleDbType.VarChar).Value = _Arz_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_Arz_TakhfifPrice", OleDbType.VarChar).Value = _Arz_TakhfifPrice;

            // Parameters 29 to 33, that is columns 31 to 35. The ArzBarabari ints here are set to
            // NULL again by the update at the end.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatMaksoore", OleDbType.VarChar).Value = _Arz_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_Price", OleDbType.Integer).Value = _ArzBarabari_Price;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_TakhfifPrice", OleDbType.Integer).Value = _ArzBarabari_TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_AvarezArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_AvarezArzeshAfzoodeh;

            // Parameters 34 to 38 (columns 36 to 40): the last two ArzBarabari ints and the first
            // three MoadelRiali amounts.
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_SayerAvarez", OleDbType.Integer).Value = _ArzBarabari_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatMaksoore", OleDbType.Integer).Value = _ArzBarabari_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPrice", OleDbType.VarChar).Value = _MoadelRialiPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiTakhfifPrice", OleDbType.VarChar).Value = _MoadelRialiTakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiMaliatArzeshAfzoodeh;

            // Parameters 39 to 43 (columns 41 to 45): the remaining MoadelRiali amounts and the
            // invoice number and date.
            Access_cmd.Parameters.AddWithValue("_MoadelRialiAvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiAvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiSayerAvarez", OleDbType.VarChar).Value = _MoadelRialiSayerAvarez;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatMaksoore", OleDbType.VarChar).Value = _MoadelRialiMaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_FactorNo", OleDbType.VarChar).Value = _FactorNo;
            Access_cmd.Parameters.AddWithValue("_FactorDate", OleDbType.VarChar).Value = _FactorDate;

            // Parameters 44 to 46 fill columns 46 to 48. That gives 46 parameters for the 46
            // placeholders.
            Access_cmd.Parameters.AddWithValue("_SanadNO", OleDbType.BigInt).Value = _SanadNO;
            Access_cmd.Parameters.AddWithValue("_SanadDate", OleDbType.VarChar).Value = _SanadDate;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the insert with 46 bound values and two literal NULLs.
            Access_docommand(insert);
            // Empties Access_cmd's parameters so the update that follows runs with no bindings.
            Access_cmd.Parameters.Clear();

            // The same unfiltered update as in Insert_Kharid_Detail: ArzType and every ArzBarabari
            // column become NULL on all Kharid_Detail rows, not only the row just added.
            insert = @"update Kharid_Detail set ArzType=NULL,ArzBarabari_Price=NULL,ArzBarabari_TakhfifPrice=NULL,ArzBarabari_MaliatArzeshAfzoodeh=NULL,ArzBarabari_AvarezArzeshAfzoodeh=NULL,ArzBarabari_SayerAvarez=NULL,ArzBarabari_MaliatMaksoore=NULL";
            // Runs after the insert, so the new row is included in the blanking.
            Access_docommand(insert);
            // Keeps the shared parameter collection empty after the parameterless update.
            Access_cmd.Parameters.Clear();

            // Ends the bracket; the insert and update shared one connection.
            Access_disconnect();
        }
        //Kharid_Detail

        //Varedat
        public void Insert_Varedat(string str)
        {
            // Inserts a Varedat header row with only three columns. There is no IsSent here, so
            // _IsSent is ignored, and nothing runs after the insert.
            Access_connect1(str);
            // Three placeholders, matched by position to the three AddWithValue calls below:
            // _Code, _HCFaslTypeCode, _HCYearCode.
            string insert = @"insert into Varedat(Code,
                                                HCFaslTypeCode,
                                                HCYearCode) 
                                               values(@_Code,
                                                @_HCFaslTypeCode,
                                                @_HCYearCode)";

            // The same three header fields that Insert_Kharid and Insert_Foroush bind, in the same
            // order.
            Access_cmd.Parameters.AddWithValue("_Code", OleDbType.Numeric).Value = _Code;
            Access_cmd.Parameters.AddWithValue("_HCFaslTypeCode", OleDbType.Numeric).Value = _HCFaslTypeCode;
            Access_cmd.Parameters.AddWithValue("_HCYearCode", OleDbType.Numeric).Value = _HCYearCode;

            // Runs the three-value insert.
            Access_docommand(insert);
            // Clears the three parameters so the next statement on Access_cmd starts from an empty
            // collection.
            Access_cmd.Parameters.Clear();
            // Closes the connection bracket opened at the top of the method.
            Access_disconnect();
        }
        //Varedat

        //Varedat_Detail
        public bool _BargashtAzSaderat = false;
        /// <summary>
        /// Read only by Insert_Varedat_Detail, as its seventh placeholder. Like the other strings
        /// it starts as null.
        /// </summary>
        public string
            _FaragirCode;
        /// <summary>
        /// Location fields for Varedat_Detail, at positions 11 to 13. They are separate from
        /// _StateCode and _CityCode, which only the Kharid_Detail and Foroush_Detail inserts read.
        /// Each defaults to 0, so an unassigned code is stored as 0.
        /// </summary>
        public int
            _KeshvarCode = 0,
            _ForoushandeStateCode = 0,
            _ForoushandeCityCode = 0;
        /// <summary>
        /// Extra amounts that only Varedat_Detail stores. Each one sits right after its matching
        /// Price field in that table's column list: PriceParvane after Price, Arz_PriceParvane
        /// after Arz_Price, and so on.
        /// </summary>
        public string _PriceParvane,
            _Arz_PriceParvane,
            _ArzBarabari_PriceParvane,
            _MoadelRialiPriceParvane;
        /// <summary>
        /// Held as an int and bound at position 44 of Varedat_Detail, while the date and the LC
        /// number beside it are text.
        /// </summary>
        public int _Kotaj_No = 0;
        /// <summary>
        /// Text values bound at positions 45 to 47 of Varedat_Detail, stored as given and without
        /// date parsing.
        /// </summary>
        public string _Kotaj_Date,
            _LC_No,
            _LC_Date;
        /// <summary>
        /// Integer values bound at positions 48 and 49 of Varedat_Detail; both default to 0.
        /// </summary>
        public int _Gomrok_Arzyabi = 0,
            _Gomrok_Vorud = 0;
        /// <summary>
        /// Free text bound at position 54, just before IsSent, and read by no other insert.
        /// </summary>
        public string _Tozih;
        /// <summary>
        /// The first placeholder of Varedat_Detail. No other table in this class reads it.
        /// </summary>
        public int _KharidType = 0;

        /// <summary>
        /// Only Foroush_Detail reads the Kharidar fields. There they take the positions that
        /// Kharid_Detail gives to the Foroushande fields, starting with this type code at 13.
        /// </summary>
        public int
            _HCKharidarTypeCode = 0;
        /// <summary>
        /// Bound at positions 14 to 21 of both Foroush_Detail inserts, in the order postcode,
        /// PerCityCode, Tell, address, name, LastNameSherkatName, EconomicNO, national code. These
        /// fields are declared here, between methods, but every method in the class can read them.
        /// </summary>
        public string
            _KharidarPostCode,
            _KharidarPerCityCode,
            _KharidarTell,
             _KharidarAddress,
            _KharidarName,
            _KharidarLastNameSherkatName,
            _KharidarEconomicNO,
             _KharidarNationalCode;
        /// <summary>
        /// Bound at position 22 of Foroush_Detail, just before StateCode (or the literal NULL that
        /// replaces it in Insert_Foroush_Detail1).
        /// </summary>
        public int
            _HCKharidarType1Code = 0;

        /// <summary>
        /// Inserts one Varedat_Detail row from 55 fields. Unlike the Kharid_Detail and
        /// Foroush_Detail inserts, it runs no follow-up update, so ArzType and the ArzBarabari
        /// values are stored as bound.
        /// </summary>
        public void Insert_Varedat_Detail(string str)
        {
            // Opens the same connect/bind/run/clear/disconnect sequence as the other Insert
            // methods.
            Access_connect1(str);
            // Fifty-five columns in an order of their own: KharidType and BargashtAzSaderat come
            // first, and each PriceParvane column follows its Price column. The blank lines in
            // this list don't match the parameter groups below, so count positions rather than
            // groups when matching the two.
            string insert = @"insert into Varedat_Detail(KharidType,
                                                    BargashtAzSaderat,
                                                    HCForoushandeTypeCode,
                                                    HCForoushandeType1Code,
                                                    ForoushandeName,

                                                    ForoushandeLastNameSherkatName,
                                                    FaragirCode,
                                                    KalaType,
                                                    KalaKhadamatName,
                                                    KalaCode,

                                                    KeshvarCode,
                                                    ForoushandeStateCode,
                                                    ForoushandeCityCode,
                                                    ForoushandeAddress,
                                                    Price,

                                                    PriceParvane,
                                                    MaliatArzeshAfzoodeh,
                                                    AvarezArzeshAfzoodeh,
                                                    SayerAvarez,
                                                    TakhfifPrice,

                                                    MaliatMaksoore,
                                                    ArzType,
                                                    Arz_Price,
                                                    Arz_PriceParvane,

                                                    Arz_MaliatArzeshAfzoodeh,
                                                    Arz_AvarezArzeshAfzoodeh,
                                                    Arz_SayerAvarez,
                                                    Arz_TakhfifPrice,
                                                    Arz_MaliatMaksoore,

                                                    ArzBarabari_Price,
                                                    ArzBarabari_PriceParvane,
                                                    ArzBarabari_TakhfifPrice,
                                                    ArzBarabari_MaliatArzeshAfzoodeh,
                                                    ArzBarabari_AvarezArzeshAfzoodeh,

                                                    ArzBarabari_SayerAvarez,
                                                    ArzBarabari_MaliatMaksoore,
                                                    MoadelRialiPrice,	
                                                    MoadelRialiPriceParvane,
                                                    MoadelRialiTakhfifPrice,

                                                    MoadelRialiMaliatArzeshAfzoodeh,
                                                    MoadelRialiAvarezArzeshAfzoodeh,
                                                    MoadelRialiSayerAvarez,
                                                    MoadelRialiMaliatMaksoore,
                                                    Kotaj_No,

                                                    Kotaj_Date,
                                                    LC_No,
                                                    LC_Date,
                                                    Gomrok_Arzyabi,
                                                    Gomrok_Vorud,

                                                    FactorNo,
                                                    FactorDate,
                                                    SanadNO,
                                                    SanadDate,
                                                    Tozih,
                                                    IsSent) 
                                               values(@_KharidType,
                                                    @_BargashtAzSaderat,
                                                    @_HCForoushandeTypeCode,
                                                    @_HCForoushandeType1Code,
                                                    @_ForoushandeName,

                                                    @_ForoushandeLastNameSherkatName,
                                                    @_FaragirCode,
                                                    @_KalaType,
                                                    @_KalaKhadamatName,
                                                    @_KalaCode,

                                                    @_KeshvarCode,
                                                    @_ForoushandeStateCode,
                                                    @_ForoushandeCityCode,
                                                    @_ForoushandeAddress,
                                                    @_Price,

                                                    @_PriceParvane,
                                                    @_MaliatArzeshAfzoodeh,
                                                    @_AvarezArzeshAfzoodeh,
                                                    @_SayerAvarez,
                                                    @_TakhfifPrice,

                                                    @_MaliatMaksoore,
                                                    @_ArzType,
                                                    @_Arz_Price,
                                                    @_Arz_PriceParvane,

                                                    @_Arz_MaliatArzeshAfzoodeh,
                                                    @_Arz_AvarezArzeshAfzoodeh,
                                                    @_Arz_SayerAvarez,
                                                    @_Arz_TakhfifPrice,
                                                    @_Arz_MaliatMaksoore,

                                                    @_ArzBarabari_Price,
                                                    @_ArzBarabari_PriceParvane,
                                                    @_ArzBarabari_TakhfifPrice,
                                                    @_ArzBarabari_MaliatArzeshAfzoodeh,
                                                    @_ArzBarabari_AvarezArzeshAfzoodeh,

                                                    @_ArzBarabari_SayerAvarez,
                                                    @_ArzBarabari_MaliatMaksoore,
                                                    @_MoadelRialiPrice,	
                                                    @_MoadelRialiPriceParvane,
                                                    @_MoadelRialiTakhfifPrice,

                                                    @_MoadelRialiMaliatArzeshAfzoodeh,
                                                    @_MoadelRialiAvarezArzeshAfzoodeh,
                                                    @_MoadelRialiSayerAvarez,
                                                    @_MoadelRialiMaliatMaksoore,
                                                    @_Kotaj_No,

                                                    @_Kotaj_Date,
                                                    @_LC_No,
                                                    @_LC_Date,
                                                    @_Gomrok_Arzyabi,
                                                    @_Gomrok_Vorud,

                                                    @_FactorNo,
                                                    @_FactorDate,
                                                    @_SanadNO,
                                                    @_SanadDate,
                                                    @_Tozih,
                                                    @_IsSent)";
            // Positions one to five: KharidType, the BargashtAzSaderat flag, the two Foroushande
            // type codes and the Foroushande name.
            Access_cmd.Parameters.AddWithValue("_KharidType", OleDbType.Integer).Value = _KharidType;
            Access_cmd.Parameters.AddWithValue("_BargashtAzSaderat", OleDbType.Boolean).Value = _BargashtAzSaderat;
            Access_cmd.Parameters.AddWithValue("_HCForoushandeTypeCode", OleDbType.Integer).Value = _HCForoushandeTypeCode;
            Access_cmd.Parameters.AddWithValue("_HCForoushandeType1Code", OleDbType.Integer).Value = _HCForoushandeType1Code;
            Access_cmd.Parameters.AddWithValue("_ForoushandeName", OleDbType.VarChar).Value = _ForoushandeName;

            // Positions six to ten: the LastNameSherkatName and FaragirCode text, then KalaType,
            // KalaKhadamatName and KalaCode.
            Access_cmd.Parameters.AddWithValue("_ForoushandeLastNameSherkatName", OleDbType.VarChar).Value = _ForoushandeLastNameSherkatName;
            Access_cmd.Parameters.AddWithValue("_FaragirCode", OleDbType.VarChar).Value = _FaragirCode;
            Access_cmd.Parameters.AddWithValue("_KalaType", OleDbType.Integer).Value = _KalaType;
            Access_cmd.Parameters.AddWithValue("_KalaKhadamatName", OleDbType.VarChar).Value = _KalaKhadamatName;
            Access_cmd.Parameters.AddWithValue("_KalaCode", OleDbType.Integer).Value = _KalaCode;

            // Positions 11 to 15: three location ints, then the Foroushande address and _Price.
            Access_cmd.Parameters.AddWithValue("_KeshvarCode", OleDbType.Integer).Value = _KeshvarCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandeStateCode", OleDbType.Integer).Value = _ForoushandeStateCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandeCityCode", OleDbType.Integer).Value = _ForoushandeCityCode;
            Access_cmd.Parameters.AddWithValue("_ForoushandeAddress", OleDbType.VarChar).Value = _ForoushandeAddress;
            Access_cmd.Parameters.AddWithValue("_Price", OleDbType.VarChar).Value = _Price;

            // Positions 16 to 20: _PriceParvane, then four of the plain text amounts.
            Access_cmd.Parameters.AddWithValue("_PriceParvane", OleDbType.VarChar).Value = _PriceParvane;
            Access_cmd.Parameters.AddWithValue("_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_SayerAvarez", OleDbType.VarChar).Value = _SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_TakhfifPrice", OleDbType.VarChar).Value = _TakhfifPrice;

            // Positions 21 to 24, a group of four: _MaliatMaksoore, _ArzType, _Arz_Price and
            // _Arz_PriceParvane. This table keeps _ArzType because no update follows.
            Access_cmd.Parameters.AddWithValue("_MaliatMaksoore", OleDbType.VarChar).Value = _MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzType", OleDbType.Integer).Value = _ArzType;
            Access_cmd.Parameters.AddWithValue("_Arz_Price", OleDbType.VarChar).Value = _Arz_Price;
            Access_cmd.Parameters.AddWithValue("_Arz_PriceParvane", OleDbType.VarChar).Value = _Arz_PriceParvane;

            // Positions 25 to 28: four of the _Arz_ text amounts.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_SayerAvarez", OleDbType.VarChar).Value = _Arz_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_Arz_TakhfifPrice", OleDbType.VarChar).Value = _Arz_TakhfifPrice;

            // Positions 29 to 33: _Arz_MaliatMaksoore, then the first four ArzBarabari values,
            // including _ArzBarabari_PriceParvane at 31.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatMaksoore", OleDbType.VarChar).Value = _Arz_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_Price", OleDbType.Integer).Value = _ArzBarabari_Price;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_PriceParvane", OleDbType.Integer).Value = _ArzBarabari_PriceParvane;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_TakhfifPrice", OleDbType.Integer).Value = _ArzBarabari_TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_MaliatArzeshAfzoodeh;

            // Positions 34 to 38: the last three ArzBarabari values, then _MoadelRialiPrice and
            // _MoadelRialiPriceParvane.
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_AvarezArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_SayerAvarez", OleDbType.Integer).Value = _ArzBarabari_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatMaksoore", OleDbType.Integer).Value = _ArzBarabari_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPrice", OleDbType.VarChar).Value = _MoadelRialiPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPriceParvane", OleDbType.VarChar).Value = _MoadelRialiPriceParvane;

            // Positions 39 to 43: the remaining five MoadelRiali amounts, ending with
            // MaliatMaksoore.
            Access_cmd.Parameters.AddWithValue("_MoadelRialiTakhfifPrice", OleDbType.VarChar).Value = _MoadelRialiTakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiMaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiAvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiAvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiSayerAvarez", OleDbType.VarChar).Value = _MoadelRialiSayerAvarez;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatMaksoore", OleDbType.VarChar).Value = _MoadelRialiMaliatMaksoore;

            // Positions 44 to 48: the Kotaj number and date, the LC number and date, and the first
            // Gomrok int.
            Access_cmd.Parameters.AddWithValue("_Kotaj_No", OleDbType.Integer).Value = _Kotaj_No;
            Access_cmd.Parameters.AddWithValue("_Kotaj_Date", OleDbType.VarChar).Value = _Kotaj_Date;
            Access_cmd.Parameters.AddWithValue("_LC_No", OleDbType.VarChar).Value = _LC_No;
            Access_cmd.Parameters.AddWithValue("_LC_Date", OleDbType.VarChar).Value = _LC_Date;
            Access_cmd.Parameters.AddWithValue("_Gomrok_Arzyabi", OleDbType.Integer).Value = _Gomrok_Arzyabi;

            // Positions 49 to 51: the second Gomrok int, then the invoice number and date.
            Access_cmd.Parameters.AddWithValue("_Gomrok_Vorud", OleDbType.Integer).Value = _Gomrok_Vorud;
            Access_cmd.Parameters.AddWithValue("_FactorNo", OleDbType.VarChar).Value = _FactorNo;
            Access_cmd.Parameters.AddWithValue("_FactorDate", OleDbType.VarChar).Value = _FactorDate;

            // Positions 52 to 55: _SanadNO as BigInt, the date text, _Tozih and _IsSent. That
            // makes 55 parameters for 55 placeholders.
            Access_cmd.Parameters.AddWithValue("_SanadNO", OleDbType.BigInt).Value = _SanadNO;
            Access_cmd.Parameters.AddWithValue("_SanadDate", OleDbType.VarChar).Value = _SanadDate;
            Access_cmd.Parameters.AddWithValue("_Tozih", OleDbType.VarChar).Value = _Tozih;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the 55-value insert, the only statement in this method.
            Access_docommand(insert);
            // Clears all 55 parameters so that the next Insert call, whichever table it targets,
            // starts binding at position one.
            Access_cmd.Parameters.Clear();

            // Disconnects straight after the single insert; there is no second statement here.
            Access_disconnect();
        }
        //Varedat_Detail

        //Foroush
        public void Insert_Foroush(string str)
        {
            // Has the same shape as Insert_Kharid, with the same four fields and order, but
            // targets the Foroush table. Because it reads the same _Code, _HCFaslTypeCode,
            // _HCYearCode and _IsSent, an instance used for both header tables writes identical
            // header values unless the caller changes them in between.
            Access_connect1(str);
            // Four placeholders, bound by position to the four calls below.
            string insert = @"insert into Foroush(Code,
                                                HCFaslTypeCode,
                                                HCYearCode,
                                                IsSent) 
                                               values(@_Code,
                                                @_HCFaslTypeCode,
                                                @_HCYearCode,
                                                @_IsSent)";

            // Same order as the column list: code, then HCFaslTypeCode, HCYearCode and IsSent.
            Access_cmd.Parameters.AddWithValue("_Code", OleDbType.Numeric).Value = _Code;
            Access_cmd.Parameters.AddWithValue("_HCFaslTypeCode", OleDbType.Numeric).Value = _HCFaslTypeCode;
            Access_cmd.Parameters.AddWithValue("_HCYearCode", OleDbType.Numeric).Value = _HCYearCode;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the header insert.
            Access_docommand(insert);
            // Empties the shared parameter collection before the method releases the connection.
            Access_cmd.Parameters.Clear();
            // Closes the connect/disconnect bracket.
            Access_disconnect();
        }
        //Foroush

        //Foroush_Detail
        public void Insert_Foroush_Detail(string str)
        {
            // The Foroush_Detail counterpart of Insert_Kharid_Detail: 48 columns, with the
            // Kharidar fields at positions 13 to 22 where that method puts the Foroushande fields.
            // It also ends with an unfiltered update that blanks ArzType and the ArzBarabari
            // columns.
            Access_connect1(str);
            // Same 48-column layout as the Kharid_Detail insert apart from the Kharidar names.
            // StateCode is again column 23, CityCode 24 and ArzType 25.
            string insert = @"insert into Foroush_Detail(Sarjam,
                                                    IsHagholAmalKari,
                                                    KalaType,
                                                    KalaKhadamatName,
                                                    KalaCode,

                                                    BargashtType,
                                                    Price,
                                                    MaliatArzeshAfzoodeh,
                                                    AvarezArzeshAfzoodeh,
                                                    SayerAvarez,

                                                    TakhfifPrice,
                                                    MaliatMaksoore,
                                                    HCKharidarTypeCode,
                                                    KharidarPostCode,
                                                    KharidarPerCityCode,

                                                    KharidarTell,
                                                    KharidarAddress,
                                                    KharidarName,
                                                    KharidarLastNameSherkatName,
                                                    KharidarEconomicNO,

                                                    KharidarNationalCode,
                                                    HCKharidarType1Code,
                                                    StateCode,
                                                    CityCode,
                                                    ArzType,

                                                    Arz_Price,
                                                    Arz_MaliatArzeshAfzoodeh,
                                                    Arz_AvarezArzeshAfzoodeh,
                                                    Arz_SayerAvarez,
                                                    Arz_TakhfifPrice,

                                                    Arz_MaliatMaksoore,
                                                    ArzBarabari_Price,
                                                    ArzBarabari_TakhfifPrice,
                                                    ArzBarabari_MaliatArzeshAfzoodeh,
                                                    ArzBarabari_AvarezArzeshAfzoodeh,

                                                    ArzBarabari_SayerAvarez,
                                                    ArzBarabari_MaliatMaksoore,
                                                    MoadelRialiPrice,	
                                                    MoadelRialiTakhfifPrice,
                                                    MoadelRialiMaliatArzeshAfzoodeh,

                                                    MoadelRialiAvarezArzeshAfzoodeh,
                                                    MoadelRialiSayerAvarez,
                                                    MoadelRialiMaliatMaksoore,
                                                    FactorNo,
                                                    FactorDate,

                                                    SanadNO,
                                                    SanadDate,
                                                    IsSent) 
                                               values(@_Sarjam,
                                                    @_IsHagholAmalKari,
                                                    @_KalaType,
                                                    @_KalaKhadamatName,
                                                    @_KalaCode,

                                                    @_BargashtType,
                                                    @_Price,
                                                    @_MaliatArzeshAfzoodeh,
                                                    @_AvarezArzeshAfzoodeh,
                                                    @_SayerAvarez,

                                                    @_TakhfifPrice,
                                                    @_MaliatMaksoore,
                                                    @_HCKharidarTypeCode,
                                                    @_KharidarPostCode,
                                                    @_KharidarPerCityCode,

                                                    @_KharidarTell,
                                                    @_KharidarAddress,
                                                    @_KharidarName,
                                                    @_KharidarLastNameSherkatName,
                                                    @_KharidarEconomicNO,

                                                    @_KharidarNationalCode,
                                                    @_HCKharidarType1Code,
                                                    @_StateCode,
                                                    @_CityCode,
                                                    @_ArzType,

                                                    @_Arz_Price,
                                                    @_Arz_MaliatArzeshAfzoodeh,
                                                    @_Arz_AvarezArzeshAfzoodeh,
                                                    @_Arz_SayerAvarez,
                                                    @_Arz_TakhfifPrice,

                                                    @_Arz_MaliatMaksoore,
                                                    @_ArzBarabari_Price,
                                                    @_ArzBarabari_TakhfifPrice,
                                                    @_ArzBarabari_MaliatArzeshAfzoodeh,
                                                    @_ArzBarabari_AvarezArzeshAfzoodeh,

                                                    @_ArzBarabari_SayerAvarez,
                                                    @_ArzBarabari_MaliatMaksoore,
                                                    @_MoadelRialiPrice,	
                                                    @_MoadelRialiTakhfifPrice,
                                                    @_MoadelRialiMaliatArzeshAfzoodeh,

                                                    @_MoadelRialiAvarezArzeshAfzoodeh,
                                                    @_MoadelRialiSayerAvarez,
                                                    @_MoadelRialiMaliatMaksoore,
                                                    @_FactorNo,
                                                    @_FactorDate,

                                                    @_SanadNO,
                                                    @_SanadDate,
                                                    @_IsSent)";

            // Forty-eight calls in placeholder order. Positions one to five are the same flag and
            // Kala fields as in Kharid_Detail.
            Access_cmd.Parameters.AddWithValue("_Sarjam", OleDbType.Boolean).Value = _Sarjam;
            Access_cmd.Parameters.AddWithValue("_IsHagholAmalKari", OleDbType.Boolean).Value = _IsHagholAmalKari;
            Access_cmd.Parameters.AddWithValue("_KalaType", OleDbType.Integer).Value = _KalaType;
            Access_cmd.Parameters.AddWithValue("_KalaKhadamatName", OleDbType.VarChar).Value = _KalaKhadamatName;
            Access_cmd.Parameters.AddWithValue("_KalaCode", OleDbType.Integer).Value = _KalaCode;

            // Positions six to ten: the BargashtType flag and the first four text amounts.
            Access_cmd.Parameters.AddWithValue("_BargashtType", OleDbType.Boolean).Value = _BargashtType;
            Access_cmd.Parameters.AddWithValue("_Price", OleDbType.VarChar).Value = _Price;
            Access_cmd.Parameters.AddWithValue("_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_SayerAvarez", OleDbType.VarChar).Value = _SayerAvarez;

            // Positions 11 to 15. _HCKharidarTypeCode, at 13, is the only int in this group.
            Access_cmd.Parameters.AddWithValue("_TakhfifPrice", OleDbType.VarChar).Value = _TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MaliatMaksoore", OleDbType.VarChar).Value = _MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_HCKharidarTypeCode", OleDbType.Integer).Value = _HCKharidarTypeCode;
            Access_cmd.Parameters.AddWithValue("_KharidarPostCode", OleDbType.VarChar).Value = _KharidarPostCode;
            Access_cmd.Parameters.AddWithValue("_KharidarPerCityCode", OleDbType.VarChar).Value = _KharidarPerCityCode;

            // Positions 16 to 20: Kharidar text fields from Tell through EconomicNO.
            Access_cmd.Parameters.AddWithValue("_KharidarTell", OleDbType.VarChar).Value = _KharidarTell;
            Access_cmd.Parameters.AddWithValue("_KharidarAddress", OleDbType.VarChar).Value = _KharidarAddress;
            Access_cmd.Parameters.AddWithValue("_KharidarName", OleDbType.VarChar).Value = _KharidarName;
            Access_cmd.Parameters.AddWithValue("_KharidarLastNameSherkatName", OleDbType.VarChar).Value = _KharidarLastNameSherkatName;
            Access_cmd.Parameters.AddWithValue("_KharidarEconomicNO", OleDbType.VarChar).Value = _KharidarEconomicNO;

            // Positions 21 to 25: the Kharidar national code, then the type1 code, _StateCode,
            // _CityCode and _ArzType. The last of these is overwritten by the update below.
            Access_cmd.Parameters.AddWithValue("_KharidarNationalCode", OleDbType.VarChar).Value = _KharidarNationalCode;
            Access_cmd.Parameters.AddWithValue("_HCKharidarType1Code", OleDbType.Integer).Value = _HCKharidarType1Code;
            Access_cmd.Parameters.AddWithValue("_StateCode", OleDbType.Integer).Value = _StateCode;
            Access_cmd.Parameters.AddWithValue("_CityCode", OleDbType.Integer).Value = _CityCode;
            Access_cmd.Parameters.AddWithValue("_ArzType", OleDbType.Integer).Value = _ArzType;

            // Positions 26 to 30: the _Arz_ text amounts.
            Access_cmd.Parameters.AddWithValue("_Arz_Price", OleDbType.VarChar).Value = _Arz_Price;
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_SayerAvarez", OleDbType.VarChar).Value = _Arz_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_Arz_TakhfifPrice", OleDbType.VarChar).Value = _Arz_TakhfifPrice;

            // Positions 31 to 35. The four ArzBarabari ints here are bound only to keep the
            // positions aligned, since the update sets their columns to NULL.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatMaksoore", OleDbType.VarChar).Value = _Arz_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_Price", OleDbType.Integer).Value = _ArzBarabari_Price;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_TakhfifPrice", OleDbType.Integer).Value = _ArzBarabari_TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_AvarezArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_AvarezArzeshAfzoodeh;

            // Positions 36 to 40: the last two ArzBarabari ints and the first three MoadelRiali
            // amounts.
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_SayerAvarez", OleDbType.Integer).Value = _ArzBarabari_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatMaksoore", OleDbType.Integer).Value = _ArzBarabari_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPrice", OleDbType.VarChar).Value = _MoadelRialiPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiTakhfifPrice", OleDbType.VarChar).Value = _MoadelRialiTakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiMaliatArzeshAfzoodeh;

            // Positions 41 to 45: the remaining MoadelRiali amounts, then the invoice number and
            // date.
            Access_cmd.Parameters.AddWithValue("_MoadelRialiAvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiAvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiSayerAvarez", OleDbType.VarChar).Value = _MoadelRialiSayerAvarez;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatMaksoore", OleDbType.VarChar).Value = _MoadelRialiMaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_FactorNo", OleDbType.VarChar).Value = _FactorNo;
            Access_cmd.Parameters.AddWithValue("_FactorDate", OleDbType.VarChar).Value = _FactorDate;

            // Positions 46 to 48, which completes the 48 parameters.
            Access_cmd.Parameters.AddWithValue("_SanadNO", OleDbType.BigInt).Value = _SanadNO;
            Access_cmd.Parameters.AddWithValue("_SanadDate", OleDbType.VarChar).Value = _SanadDate;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the Foroush_Detail insert.
            Access_docommand(insert);
            // Clears the 48 bindings so the following update runs without any.
            Access_cmd.Parameters.Clear();

            // No WHERE clause, so ArzType and the six ArzBarabari columns become NULL on every
            // Foroush_Detail row, old rows included. For example, a table with ten rows ends up
            // with ten NULL ArzType values after any single call.
            insert = @"update Foroush_Detail set ArzType=NULL,ArzBarabari_Price=NULL,ArzBarabari_TakhfifPrice=NULL,ArzBarabari_MaliatArzeshAfzoodeh=NULL,ArzBarabari_AvarezArzeshAfzoodeh=NULL,ArzBarabari_SayerAvarez=NULL,ArzBarabari_MaliatMaksoore=NULL";
            // Runs after the insert, so the new row is blanked along with the rest.
            Access_docommand(insert);
            // Leaves Access_cmd with an empty parameter collection for whichever Insert runs next.
            Access_cmd.Parameters.Clear();

            // The insert and the update both ran inside this one connection bracket.
            Access_disconnect();
        }
        //Foroush_Detail

        //Foroush_Detail
        public void Insert_Foroush_Detail1(string str)
        {
            // Targets Foroush_Detail like Insert_Foroush_Detail, but writes literal NULL for
            // StateCode and CityCode and never reads _StateCode or _CityCode. This mirrors how
            // Insert_Kharid_Detail1 differs from Insert_Kharid_Detail.
            Access_connect1(str);
            // The column list names 48 columns, but columns 23 and 24 get NULL literals, leaving
            // 46 placeholders that need parameters.
            string insert = @"insert into Foroush_Detail(Sarjam,
                                                    IsHagholAmalKari,
                                                    KalaType,
                                                    KalaKhadamatName,
                                                    KalaCode,

                                                    BargashtType,
                                                    Price,
                                                    MaliatArzeshAfzoodeh,
                                                    AvarezArzeshAfzoodeh,
                                                    SayerAvarez,

                                                    TakhfifPrice,
                                                    MaliatMaksoore,
                                                    HCKharidarTypeCode,
                                                    KharidarPostCode,
                                                    KharidarPerCityCode,

                                                    KharidarTell,
                                                    KharidarAddress,
                                                    KharidarName,
                                                    KharidarLastNameSherkatName,
                                                    KharidarEconomicNO,

                                                    KharidarNationalCode,
                                                    HCKharidarType1Code,
                                                    StateCode,
                                                    CityCode,
                                                    ArzType,

                                                    Arz_Price,
                                                    Arz_MaliatArzeshAfzoodeh,
                                                    Arz_AvarezArzeshAfzoodeh,
                                                    Arz_SayerAvarez,
                                                    Arz_TakhfifPrice,

                                                    Arz_MaliatMaksoore,
                                                    ArzBarabari_Price,
                                                    ArzBarabari_TakhfifPrice,
                                                    ArzBarabari_MaliatArzeshAfzoodeh,
                                                    ArzBarabari_AvarezArzeshAfzoodeh,

                                                    ArzBarabari_SayerAvarez,
                                                    ArzBarabari_MaliatMaksoore,
                                                    MoadelRialiPrice,	
                                                    MoadelRialiTakhfifPrice,
                                                    MoadelRialiMaliatArzeshAfzoodeh,

                                                    MoadelRialiAvarezArzeshAfzoodeh,
                                                    MoadelRialiSayerAvarez,
                                                    MoadelRialiMaliatMaksoore,
                                                    FactorNo,
                                                    FactorDate,

                                                    SanadNO,
                                                    SanadDate,
                                                    IsSent) 
                                               values(@_Sarjam,
                                                    @_IsHagholAmalKari,
                                                    @_KalaType,
                                                    @_KalaKhadamatName,
                                                    @_KalaCode,

                                                    @_BargashtType,
                                                    @_Price,
                                                    @_MaliatArzeshAfzoodeh,
                                                    @_AvarezArzeshAfzoodeh,
                                                    @_SayerAvarez,

                                                    @_TakhfifPrice,
                                                    @_MaliatMaksoore,
                                                    @_HCKharidarTypeCode,
                                                    @_KharidarPostCode,
                                                    @_KharidarPerCityCode,

                                                    @_KharidarTell,
                                                    @_KharidarAddress,
                                                    @_KharidarName,
                                                    @_KharidarLastNameSherkatName,
                                                    @_KharidarEconomicNO,

                                                    @_KharidarNationalCode,
                                                    @_HCKharidarType1Code,
                                                    NULL,
                                                    NULL,
                                                    @_ArzType,

                                                    @_Arz_Price,
                                                    @_Arz_MaliatArzeshAfzoodeh,
                                                    @_Arz_AvarezArzeshAfzoodeh,
                                                    @_Arz_SayerAvarez,
                                                    @_Arz_TakhfifPrice,

                                                    @_Arz_MaliatMaksoore,
                                                    @_ArzBarabari_Price,
                                                    @_ArzBarabari_TakhfifPrice,
                                                    @_ArzBarabari_MaliatArzeshAfzoodeh,
                                                    @_ArzBarabari_AvarezArzeshAfzoodeh,

                                                    @_ArzBarabari_SayerAvarez,
                                                    @_ArzBarabari_MaliatMaksoore,
                                                    @_MoadelRialiPrice,	
                                                    @_MoadelRialiTakhfifPrice,
                                                    @_MoadelRialiMaliatArzeshAfzoodeh,

                                                    @_MoadelRialiAvarezArzeshAfzoodeh,
                                                    @_MoadelRialiSayerAvarez,
                                                    @_MoadelRialiMaliatMaksoore,
                                                    @_FactorNo,
                                                    @_FactorDate,

                                                    @_SanadNO,
                                                    @_SanadDate,
                                                    @_IsSent)";

            // Forty-six calls. The first 22 match columns one to 22 directly.
            Access_cmd.Parameters.AddWithValue("_Sarjam", OleDbType.Boolean).Value = _Sarjam;
            Access_cmd.Parameters.AddWithValue("_IsHagholAmalKari", OleDbType.Boolean).Value = _IsHagholAmalKari;
            Access_cmd.Parameters.AddWithValue("_KalaType", OleDbType.Integer).Value = _KalaType;
            Access_cmd.Parameters.AddWithValue("_KalaKhadamatName", OleDbType.VarChar).Value = _KalaKhadamatName;
            Access_cmd.Parameters.AddWithValue("_KalaCode", OleDbType.Integer).Value = _KalaCode;

            // Positions six to ten, the same as in the other Foroush_Detail insert.
            Access_cmd.Parameters.AddWithValue("_BargashtType", OleDbType.Boolean).Value = _BargashtType;
            Access_cmd.Parameters.AddWithValue("_Price", OleDbType.VarChar).Value = _Price;
            Access_cmd.Parameters.AddWithValue("_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_SayerAvarez", OleDbType.VarChar).Value = _SayerAvarez;

            // Positions 11 to 15, with _HCKharidarTypeCode at 13.
            Access_cmd.Parameters.AddWithValue("_TakhfifPrice", OleDbType.VarChar).Value = _TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MaliatMaksoore", OleDbType.VarChar).Value = _MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_HCKharidarTypeCode", OleDbType.Integer).Value = _HCKharidarTypeCode;
            Access_cmd.Parameters.AddWithValue("_KharidarPostCode", OleDbType.VarChar).Value = _KharidarPostCode;
            Access_cmd.Parameters.AddWithValue("_KharidarPerCityCode", OleDbType.VarChar).Value = _KharidarPerCityCode;

            // Positions 16 to 20, all Kharidar text.
            Access_cmd.Parameters.AddWithValue("_KharidarTell", OleDbType.VarChar).Value = _KharidarTell;
            Access_cmd.Parameters.AddWithValue("_KharidarAddress", OleDbType.VarChar).Value = _KharidarAddress;
            Access_cmd.Parameters.AddWithValue("_KharidarName", OleDbType.VarChar).Value = _KharidarName;
            Access_cmd.Parameters.AddWithValue("_KharidarLastNameSherkatName", OleDbType.VarChar).Value = _KharidarLastNameSherkatName;
            Access_cmd.Parameters.AddWithValue("_KharidarEconomicNO", OleDbType.VarChar).Value = _KharidarEconomicNO;

            // Parameters 21 and 22 fill columns 21 and 22, the last pair that still line up one to
            // one.
            Access_cmd.Parameters.AddWithValue("_KharidarNationalCode", OleDbType.VarChar).Value = _KharidarNationalCode;
            Access_cmd.Parameters.AddWithValue("_HCKharidarType1Code", OleDbType.Integer).Value = _HCKharidarType1Code;
            // The 23rd parameter fills column 25, ArzType, because columns 23 and 24 are literals.
            // Binding _StateCode and _CityCode here would push _ArzType into the Arz_Price column
            // and shift every value after it.
            Access_cmd.Parameters.AddWithValue("_ArzType", OleDbType.Integer).Value = _ArzType;

            // Parameters 24 to 28 fill columns 26 to 30, two places on from their parameter
            // number.
            Access_cmd.Parameters.AddWithValue("_Arz_Price", OleDbType.VarChar).Value = _Arz_Price;
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_AvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _Arz_AvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_Arz_SayerAvarez", OleDbType.VarChar).Value = _Arz_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_Arz_TakhfifPrice", OleDbType.VarChar).Value = _Arz_TakhfifPrice;

            // Parameters 29 to 33 (columns 31 to 35). These ArzBarabari ints are cleared again by
            // the update at the end.
            Access_cmd.Parameters.AddWithValue("_Arz_MaliatMaksoore", OleDbType.VarChar).Value = _Arz_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_Price", OleDbType.Integer).Value = _ArzBarabari_Price;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_TakhfifPrice", OleDbType.Integer).Value = _ArzBarabari_TakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_MaliatArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_AvarezArzeshAfzoodeh", OleDbType.Integer).Value = _ArzBarabari_AvarezArzeshAfzoodeh;

            // Parameters 34 to 38 (columns 36 to 40).
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_SayerAvarez", OleDbType.Integer).Value = _ArzBarabari_SayerAvarez;
            Access_cmd.Parameters.AddWithValue("_ArzBarabari_MaliatMaksoore", OleDbType.Integer).Value = _ArzBarabari_MaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiPrice", OleDbType.VarChar).Value = _MoadelRialiPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiTakhfifPrice", OleDbType.VarChar).Value = _MoadelRialiTakhfifPrice;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiMaliatArzeshAfzoodeh;

            // Parameters 39 to 43 (columns 41 to 45).
            Access_cmd.Parameters.AddWithValue("_MoadelRialiAvarezArzeshAfzoodeh", OleDbType.VarChar).Value = _MoadelRialiAvarezArzeshAfzoodeh;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiSayerAvarez", OleDbType.VarChar).Value = _MoadelRialiSayerAvarez;
            Access_cmd.Parameters.AddWithValue("_MoadelRialiMaliatMaksoore", OleDbType.VarChar).Value = _MoadelRialiMaliatMaksoore;
            Access_cmd.Parameters.AddWithValue("_FactorNo", OleDbType.VarChar).Value = _FactorNo;
            Access_cmd.Parameters.AddWithValue("_FactorDate", OleDbType.VarChar).Value = _FactorDate;

            // Parameters 44 to 46 fill columns 46 to 48, which completes the 46 bindings.
            Access_cmd.Parameters.AddWithValue("_SanadNO", OleDbType.BigInt).Value = _SanadNO;
            Access_cmd.Parameters.AddWithValue("_SanadDate", OleDbType.VarChar).Value = _SanadDate;
            Access_cmd.Parameters.AddWithValue("_IsSent", OleDbType.Boolean).Value = _IsSent;

            // Runs the insert with 46 bound values and two NULL literals.
            Access_docommand(insert);
            // Clears the 46 bindings before the parameterless update reuses Access_cmd.
            Access_cmd.Parameters.Clear();

            // The same unfiltered update as in Insert_Foroush_Detail: ArzType and every
            // ArzBarabari column become NULL across all of Foroush_Detail.
            insert = @"update Foroush_Detail set ArzType=NULL,ArzBarabari_Price=NULL,ArzBarabari_TakhfifPrice=NULL,ArzBarabari_MaliatArzeshAfzoodeh=NULL,ArzBarabari_AvarezArzeshAfzoodeh=NULL,ArzBarabari_SayerAvarez=NULL,ArzBarabari_MaliatMaksoore=NULL";
            // Runs after the insert, so the row just added loses its ArzType and ArzBarabari
            // values too.
            Access_docommand(insert);
            // Keeps the shared parameter collection empty for the next statement.
            Access_cmd.Parameters.Clear();

            // Closes the connection bracket that Access_connect1 opened at the start of this
            // method.
            Access_disconnect();
        }
        //Foroush_Detail
    }
}
