/*
 * Keeps one account-party row in public fields and moves it to and from tbl_TarafHesab with
 * parameterized SQL. A caller fills the fields, or lets a Save_TarafHesab method reset them to
 * defaults, and then calls an insert, update or delete. Each of these copies the relevant fields
 * into named parameters, runs the statement through the base class and then clears the parameter
 * list of the shared command. The full updates skip a few columns, and the narrow Update_ methods
 * write those columns, a few at a time. Most methods come in a plain and a transactional pair that
 * run the same SQL.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// One record per account party (customer, supplier or employee) in tbl_TarafHesab. Each public
    /// field maps one-to-one onto a column of the same name without the leading underscore. The
    /// plain methods open and close their own connection through the base class, using cmd. The
    /// methods ending in _Taransaction use cmd1 and never connect or disconnect, so the caller owns
    /// the connection and the transaction around them.
    /// </summary>
    public class tbl_TarafHesab_Class : DataAccessLayer
    {
        /// <summary>
        /// Primary key of the row this instance stands for. Update, Delete and every single-column
        /// Update_ method use it in their WHERE clause. No insert sends it, and none of the Save
        /// methods changes it, so after an insert it still holds whatever it held before, which is
        /// 0 on a fresh instance.
        /// </summary>
        public long _ID_tbl_TarafHesab = 0;
        /// <summary>
        /// Starts as null. Insert and Update send it as it stands, so it must be set before either
        /// runs. Save_TarafHesab always sets it.
        /// </summary>
        public string _Type_TarafHesab;
        /// <summary>
        /// Sent as a long, so SqlClient types it as BigInt. Both Save methods overwrite it with
        /// their Code_Str argument. It is written as data only; nothing here checks it for
        /// uniqueness or uses it to find a row.
        /// </summary>
        public long _Code_TarafHesab = 0;
        /// <summary>
        /// Written by both inserts and by the two Update_Type_TarafHesab_Samane_Moadyan methods.
        /// The full Update and Update_Taransaction leave it out, so once a row exists this value
        /// changes only through those dedicated methods.
        /// </summary>
        public int _Type_TarafHesab_Samane_Moadyan = 0;
        /// <summary>
        /// Has no initializer, so a fresh instance holds the C# default of 0 until a caller or a
        /// Save method sets it. Both Save methods set it to 1.
        /// </summary>
        public int _ID_tbl_Group_TF;
        /// <summary>
        /// An int with no initializer, so it is 0 on a fresh instance. Neither Save method assigns
        /// it, so a saved row carries 0 or whatever an earlier caller put here.
        /// </summary>
        public int _National_TarafHesab;
        /// <summary>
        /// Starts as null, so it must be set before Insert or Update. Save_TarafHesab takes it from
        /// Name_Str.
        /// </summary>
        public string _Name_TarafHesab;
        /// <summary>
        /// String fields that start as "" are sent as empty strings, not as NULL, because the value
        /// is a real string object. A column with a NOT NULL rule therefore accepts a fresh
        /// instance for these fields.
        /// </summary>
        public string _CodeMelli_TarafHesab = "";
        public string _CodeEgtesad_TarafHesab = "";
        /// <summary>
        /// This default is what a fresh instance writes unless a caller changes it. Save_TarafHesab
        /// writes the same value again.
        /// </summary>
        public string _State_TarafHesab = "فعال";
        /// <summary>
        /// A bool with no initializer, so a fresh instance sends false (Bit 0). Both Save methods
        /// set it to true before they insert. It is a separate column from the text state in
        /// _State_TarafHesab, and the two are not kept in step here.
        /// </summary>
        public bool _State;
        /// <summary>
        /// Default lookup ID. Both Save methods write the same value 1 again, so a row inserted
        /// straight from a fresh instance and a row made by Save agree here.
        /// </summary>
        public int _ID_tbl_Job = 1;
        public string _BirthDay_TarafHesab = "";
        public string _Marrid_Date_TarafHesab = "";

        /// <summary>
        /// Supplier role flag. Insert, Update and both Save methods write it; the Save methods set
        /// it to true only for the exact role string "Tamin_Konande".
        /// </summary>
        public bool _Tamin_Konande_TarafHesab = false;
        /// <summary>
        /// Opening amount for the supplier role, held as a double and sent as a Float parameter.
        /// Update_Aval_Mnd_TaminKonande and its transactional twin write it together with
        /// _Aval_Type_TaminKonande.
        /// </summary>
        public double _Aval_Mnd_TaminKonande = 0;
        /// <summary>
        /// Starts as null. Set it before Insert, Update or Update_Aval_Mnd_TaminKonande.
        /// Save_TarafHesab fills it.
        /// </summary>
        public string _Aval_Type_TaminKonande;
        /// <summary>
        /// Starts at 0 on a fresh instance, but both Save methods set it to 1. The full Update does
        /// not write this column, so after an insert it changes only through the
        /// Update_Darayi_TaminKonande methods.
        /// </summary>
        public int _Darayi_TaminKonande = 0;

        /// <summary>
        /// Buyer role flag. Both Save methods set it to true only for the exact role string
        /// "Moshtary". Besides Insert and Update, Update_Aval_Mnd_Kharidar1 is the one narrow
        /// method that writes it.
        /// </summary>
        public bool _Kharidar_TarafHesab = false;
        /// <summary>
        /// Opening amount for the buyer role. Example: a caller sets 300000 and the type text, then
        /// calls Update_Aval_Mnd_Kharidar; both columns of that row change in one statement and the
        /// buyer flag stays as stored.
        /// </summary>
        public double _Aval_Mnd_Kharidar = 0;
        /// <summary>
        /// Starts as null. Set it before any method that writes the Kharidar opening balance.
        /// Save_TarafHesab fills it.
        /// </summary>
        public string _Aval_Type_Kharidar;
        /// <summary>
        /// Like _Darayi_TaminKonande: 0 on a fresh instance, 1 after either Save method, and left
        /// out of the full Update, so only the Update_Darayi_Kharidar methods change it on an
        /// existing row.
        /// </summary>
        public int _Darayi_Kharidar = 0;
        /// <summary>
        /// Written as a Bit by both inserts and both full updates; both Save methods reset it to
        /// false.
        /// </summary>
        public bool _Jelogiri_Had_Etebar_TarafHesab = false;

        /// <summary>
        /// Contact text fields. All start as "" and both Save methods reset them to "", so a saved
        /// party has empty contact details until a later Update fills them.
        /// </summary>
        public string _ChelPhone_TarafHesab = "";
        public string _Fax_TarafHesab = "";
        public string _Email_TarafHesab = "";
        public string _Website_TarafHesab = "";
        /// <summary>
        /// Lookup IDs for the home address start at 1. The same pair is repeated for the work
        /// address (suffix 1), the main address (suffix _Asli) and the _Tv and _Sd pairs, and each
        /// pair starts at 1 and is reset to 1 by the Save methods.
        /// </summary>
        public int _ID_tbl_Ostan = 1;
        public int _ID_tbl_SharOstan = 1;
        public string _CodePosti_Home_TarafHesab = "";
        public string _Tell_Home_TarafHesab = "";
        public string _Address_Home_TarafHesab = "";

        /// <summary>
        /// The fields with suffix 1 feed the ID_tbl_Ostan1 and ID_tbl_SharOstan1 columns, which
        /// belong to the work address group alongside the MahaleKar text fields.
        /// </summary>
        public int _ID_tbl_Ostan1 = 1;
        public int _ID_tbl_SharOstan1 = 1;
        public string _CodePosti_MahaleKar_TarafHesab = "";
        public string _Tell_MahaleKar_TarafHesab = "";
        public string _Address_MahaleKar_TarafHesab = "";

        /// <summary>
        /// Main-address group. Its IDs and texts are written by both inserts and both full updates
        /// with the same defaults as the other address groups.
        /// </summary>
        public int _ID_tbl_Ostan_Asli = 1;
        public int _ID_tbl_SharOstan_Asli = 1;
        public string _CodePosti_Asli = "";
        public string _Tell_Asli = "";
        public string _Address_Asli = "";

        /// <summary>
        /// These three lookup IDs have no initializer, so they are 0 on a fresh instance, unlike
        /// the address IDs, which start at 1. Both Save methods set all three to 1.
        /// </summary>
        public int _ID_tbl_Bank;
        public int _ID_tbl_BanchBank;
        public int _ID_tbl_TypeHesab;
        public string _HesabNumber_TarafHesab = "";
        /// <summary>
        /// Two credit ceilings, held as doubles and sent as Float. Both start at 0 and both Save
        /// methods reset them to 0.
        /// </summary>
        public double _Sagf_Eteb_Snd_TarafHesab = 0;
        public double _Sagf_Eteb_Ngd_TarafHesab = 0;

        /// <summary>
        /// Neither Save method assigns this flag, so a saved row carries false on a fresh instance
        /// or the value a caller left here. Update_Bzy_TarafHesab and its transactional twin write
        /// only this column.
        /// </summary>
        public bool _Bzy_TarafHesab = false;
        public bool _Karmand_TarafHesab = false;
        /// <summary>
        /// Employee opening amount. Update_Aval_Mnd_Karmand and its transactional twin write it
        /// together with _Aval_Type_Karmand as one pair.
        /// </summary>
        public double _Aval_Mnd_Karmand = 0;
        /// <summary>
        /// Starts as null. Set it before any method that writes the Karmand opening balance.
        /// Save_TarafHesab fills it.
        /// </summary>
        public string _Aval_Type_Karmand;
        /// <summary>
        /// An int code sent as Int. Both Save methods reset it to 0.
        /// </summary>
        public int _Jensyat_Karmand_TarafHesab = 0;
        /// <summary>
        /// Two more province and city ID pairs, with the _Tv and _Sd suffixes. Each starts at 1 and
        /// both Save methods reset it to 1.
        /// </summary>
        public int _ID_tbl_Ostan_Tv = 1;
        public int _ID_tbl_SharOstan_Tv = 1;
        public int _ID_tbl_Ostan_Sd = 1;
        public int _ID_tbl_SharOstan_Sd = 1;
        public string _Shomare_Shenasname_Karmand_TarafHesab = "";
        public string _Serial_Shenasname_Karmand_TarafHesab = "";
        public string _Fathername_Karmand_TarafHesab = "";
        /// <summary>
        /// These int codes and counts for the employee role all start at 0 and are reset to 0 by
        /// both Save methods. Nothing here limits their range; the column types decide what the
        /// database accepts.
        /// </summary>
        public int _MadrakTahsily_Karmand_TarafHesab = 0;
        public int _Sarbazy_Karmand_TarafHesab = 0;
        public int _Marrid_Karmand_TarafHesab = 0;
        public int _Tedad_Farzand_Karmand_TarafHesab = 0;
        public int _Tedad_Takafol_Karmand_TarafHesab = 0;
        /// <summary>
        /// Held and sent as plain strings (NVarChar), not as dates, so any date format is whatever
        /// text the caller puts here. Both Save methods reset them to "".
        /// </summary>
        public string _Dt_Es = "";
        public string _Dt_Pay = "";
        public string _Number_Bime_Karmand_TarafHesab = "";
        public string _Number_BimeTakmily_Karmand_TarafHesab = "";
        public int _SabegeBime_Karmand_TarafHesab = 0;

        /// <summary>
        /// Sent as Int. Both Save methods reset it to 0.
        /// </summary>
        public int _Typ_Mal = 0;
        /// <summary>
        /// Both Save methods overwrite it, but with different values, as noted in
        /// Save_TarafHesab_Taransaction.
        /// </summary>
        public string _Location_TarafHesab = "";

        /// <summary>
        /// Used only as the match key in the Update_Name_TarafHesab_FrmSarfasl methods. Insert
        /// never writes it.
        /// </summary>
        public long _ID_tbl_Sarfasl = 0;

        /// <summary>
        /// Private tables created with each instance. No method in this class reads or fills them.
        /// </summary>
        private DataTable dtTarafHesabbb = new DataTable();
        private DataTable dtSearchh1 = new DataTable();
        private DataTable dtS22 = new DataTable();

        /// <summary>
        /// Inserts every mapped column except the identity key from the current field values. The
        /// new row's ID_tbl_TarafHesab is not read back into _ID_tbl_TarafHesab.
        /// </summary>
        public bool Insert()
        {
            // connect is reached through the base type name, so it is a static member of
            // DataAccessLayer. It must run before docommand so that the statement has an open
            // connection; disconnect closes it again at the end.
            DataAccessLayer.connect();
            // The column list and the VALUES list are matched by position, so a new column has to
            // go in both lists at the same place, and it also needs a parameter whose name equals
            // its placeholder without the @.
            string query1 = @"insert into tbl_TarafHesab(Code_TarafHesab,
                                                        Type_TarafHesab,
                                                        Type_TarafHesab_Samane_Moadyan,
                                                        ID_tbl_Group_TF,
                                                        National_TarafHesab,
                                                        Name_TarafHesab,
                                                        CodeMelli_TarafHesab,
                                                        CodeEgtesad_TarafHesab,
                                                        State_TarafHesab,
                                                        State,
                                                        ID_tbl_Job,
                                                        BirthDay_TarafHesab,
                                                        Marrid_Date_TarafHesab,
                                                        Tamin_Konande_TarafHesab,
                                                        Aval_Mnd_TaminKonande,
                                                        Aval_Type_TaminKonande,
                                                        Darayi_TaminKonande,

                                                        Kharidar_TarafHesab,
                                                        Aval_Mnd_Kharidar,
                                                        Aval_Type_Kharidar,
                                                        Darayi_Kharidar,
                                                        Jelogiri_Had_Etebar_TarafHesab,

                                                        ChelPhone_TarafHesab,
                                                        Fax_TarafHesab,
                                                        Email_TarafHesab,
                                                        Website_TarafHesab,
                                                        ID_tbl_Ostan,
                                                        ID_tbl_SharOstan,
                                                        CodePosti_Home_TarafHesab,
                                                        Tell_Home_TarafHesab,
                                                        Address_Home_TarafHesab,
                                                        ID_tbl_Ostan1, 

                                                        ID_tbl_SharOstan1,
                                                        CodePosti_MahaleKar_TarafHesab,
                                                        Tell_MahaleKar_TarafHesab,
                                                        Address_MahaleKar_TarafHesab,
                                                        ID_tbl_Ostan_Asli, 
                                                        ID_tbl_SharOstan_Asli,
                                                        CodePosti_Asli,
                                                        Tell_Asli,
                                                        Address_Asli,

                                                        ID_tbl_Bank,
                                                        ID_tbl_BanchBank,
                                                        ID_tbl_TypeHesab,
                                                        HesabNumber_TarafHesab,
                                                        Sagf_Eteb_Snd_TarafHesab,
                                                        Sagf_Eteb_Ngd_TarafHesab,

                                                        Bzy_TarafHesab,
                                                        Karmand_TarafHesab,
                                                        Aval_Mnd_Karmand,
                                                        Aval_Type_Karmand,
                                                        Jensyat_Karmand_TarafHesab,
                                                        ID_tbl_Ostan_Tv, 
                                                        ID_tbl_SharOstan_Tv,
                                                        ID_tbl_Ostan_Sd, 
                                                        ID_tbl_SharOstan_Sd,
                                                        Shomare_Shenasname_Karmand_TarafHesab,

                                                        Serial_Shenasname_Karmand_TarafHesab,
                                                        Fathername_Karmand_TarafHesab,
                                                        MadrakTahsily_Karmand_TarafHesab,
                                                        Sarbazy_Karmand_TarafHesab,
                                                        Marrid_Karmand_TarafHesab,
                                                        Tedad_Farzand_Karmand_TarafHesab,
                                                        Tedad_Takafol_Karmand_TarafHesab,
                                                        Dt_Es,
                                                        Dt_Pay,
                                                        Number_Bime_Karmand_TarafHesab,
                                                        Number_BimeTakmily_Karmand_TarafHesab,
                                                        SabegeBime_Karmand_TarafHesab,
                                                        Typ_Mal,
                                                        Location_TarafHesab) 
                                                        values(@_Code_TarafHesab,
                                                        @_Type_TarafHesab,
                                                        @_Type_TarafHesab_Samane_Moadyan,
                                                        @_ID_tbl_Group_TF,
                                                        @_National_TarafHesab,
                                                        @_Name_TarafHesab,
                                                        @_CodeMelli_TarafHesab,
                                                        @_CodeEgtesad_TarafHesab,
                                                        @_State_TarafHesab,
                                                        @_State,
                                                        @_ID_tbl_Job,
                                                        @_BirthDay_TarafHesab,
                                                        @_Marrid_Date_TarafHesab,
                                                        @_Tamin_Konande_TarafHesab,
                                                        @_Aval_Mnd_TaminKonande,
                                                        @_Aval_Type_TaminKonande,
                                                        @_Darayi_TaminKonande,

                                                        @_Kharidar_TarafHesab,
                                                        @_Aval_Mnd_Kharidar,
                                                        @_Aval_Type_Kharidar,
                                                        @_Darayi_Kharidar,
                                                        @_Jelogiri_Had_Etebar_TarafHesab,

                                                        @_ChelPhone_TarafHesab,
                                                        @_Fax_TarafHesab,
                                                        @_Email_TarafHesab,
                                                        @_Website_TarafHesab,
                                                        @_ID_tbl_Ostan,
                                                        @_ID_tbl_SharOstan,
                                                        @_CodePosti_Home_TarafHesab,
                                                        @_Tell_Home_TarafHesab,
                                                        @_Address_Home_TarafHesab,
                                                        @_ID_tbl_Ostan1, 

                                                        @_ID_tbl_SharOstan1,
                                                        @_CodePosti_MahaleKar_TarafHesab,
                                                        @_Tell_MahaleKar_TarafHesab,
                                                        @_Address_MahaleKar_TarafHesab,
                                                        @_ID_tbl_Ostan_Asli, 
                                                        @_ID_tbl_SharOstan_Asli,
                                                        @_CodePosti_Asli,
                                                        @_Tell_Asli,
                                                        @_Address_Asli,

                                                        @_ID_tbl_Bank,
                                                        @_ID_tbl_BanchBank,
                                                        @_ID_tbl_TypeHesab,
                                                        @_HesabNumber_TarafHesab,
                                                        @_Sagf_Eteb_Snd_TarafHesab,
                                                        @_Sagf_Eteb_Ngd_TarafHesab,

                                                        @_Bzy_TarafHesab,
                                                        @_Karmand_TarafHesab,
                                                        @_Aval_Mnd_Karmand,
                                                        @_Aval_Type_Karmand,
                                                        @_Jensyat_Karmand_TarafHesab,
                                                        @_ID_tbl_Ostan_Tv, 
                                                        @_ID_tbl_SharOstan_Tv,
                                                        @_ID_tbl_Ostan_Sd, 
                                                        @_ID_tbl_SharOstan_Sd,
                                                        @_Shomare_Shenasname_Karmand_TarafHesab,

                                                        @_Serial_Shenasname_Karmand_TarafHesab,
                                                        @_Fathername_Karmand_TarafHesab,
                                                        @_MadrakTahsily_Karmand_TarafHesab,
                                                        @_Sarbazy_Karmand_TarafHesab,
                                                        @_Marrid_Karmand_TarafHesab,
                                                        @_Tedad_Farzand_Karmand_TarafHesab,
                                                        @_Tedad_Takafol_Karmand_TarafHesab,
                                                        @_Dt_Es,
                                                        @_Dt_Pay,
                                                        @_Number_Bime_Karmand_TarafHesab,
                                                        @_Number_BimeTakmily_Karmand_TarafHesab,
                                                        @_SabegeBime_Karmand_TarafHesab,
                                                        @_Typ_Mal,
                                                        @_Location_TarafHesab)";

            // AddWithValue takes its second argument as the value, not as a type. Here that
            // argument is replaced at once by .Value, so SqlClient infers each parameter's SQL
            // type from the field's CLR type: long gives BigInt, int gives Int, bool gives Bit,
            // double gives Float, and string gives NVarChar. The SqlDbType written on each of
            // these lines therefore does not decide the type that is sent.
            cmd.Parameters.AddWithValue("_Code_TarafHesab", SqlDbType.BigInt).Value = _Code_TarafHesab;
            // When _Type_TarafHesab is still null, the parameter's Value is null rather than
            // DBNull.Value, and SqlClient treats such a parameter as not supplied, so the command
            // fails instead of storing NULL.
            cmd.Parameters.AddWithValue("_Type_TarafHesab", SqlDbType.NVarChar).Value = _Type_TarafHesab;
            // The field is an int, so the value goes out as Int even though NVarChar is written
            // here.
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Samane_Moadyan", SqlDbType.NVarChar).Value = _Type_TarafHesab_Samane_Moadyan;
           
            // _ID_tbl_Group_TF has no initializer, so without a caller or a Save method setting
            // it, 0 is sent here.
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            // Sent as Int from the int field. Example: a fresh instance that never touched this
            // field inserts 0.
            cmd.Parameters.AddWithValue("_National_TarafHesab", SqlDbType.Int).Value = _National_TarafHesab;
            // For strings, SqlClient infers NVarChar with a size taken from the text, so a
            // 12-character name goes out as a 12-character NVarChar value and the column's own
            // length decides whether it fits.
            cmd.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
            cmd.Parameters.AddWithValue("_CodeMelli_TarafHesab", SqlDbType.NVarChar).Value = _CodeMelli_TarafHesab;
            cmd.Parameters.AddWithValue("_CodeEgtesad_TarafHesab", SqlDbType.NVarChar).Value = _CodeEgtesad_TarafHesab;
            // Unless a caller changes it, this carries the field's initial text, the same text
            // both Save methods write.
            cmd.Parameters.AddWithValue("_State_TarafHesab", SqlDbType.NVarChar).Value = _State_TarafHesab;
            // bool goes out as Bit: true becomes 1 and false becomes 0.
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;
            cmd.Parameters.AddWithValue("_BirthDay_TarafHesab", SqlDbType.NVarChar).Value = _BirthDay_TarafHesab;
            cmd.Parameters.AddWithValue("_Marrid_Date_TarafHesab", SqlDbType.NVarChar).Value = _Marrid_Date_TarafHesab;

            // Supplier block: flag, opening amount, amount type and Darayi value go out as one
            // group, in the same order as the columns in the SQL text.
            cmd.Parameters.AddWithValue("_Tamin_Konande_TarafHesab", SqlDbType.Bit).Value = _Tamin_Konande_TarafHesab;
            // The value goes out as a double (Float), and the column converts it. For example,
            // 1250.5 arrives as 1250.5; any rounding follows the column's own scale.
            cmd.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
            cmd.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;
            // The Darayi value is written here at insert time. After that, the full Update leaves
            // it as stored.
            cmd.Parameters.AddWithValue("_Darayi_TaminKonande", SqlDbType.Int).Value = _Darayi_TaminKonande;

            // Buyer block, parallel to the supplier block. _Aval_Type_Kharidar must not be null
            // here for the same reason as _Type_TarafHesab.
            cmd.Parameters.AddWithValue("_Kharidar_TarafHesab", SqlDbType.Bit).Value = _Kharidar_TarafHesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
            cmd.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
            cmd.Parameters.AddWithValue("_Darayi_Kharidar", SqlDbType.Int).Value = _Darayi_Kharidar;
            // The credit-limit flag is sent as Bit.
            cmd.Parameters.AddWithValue("_Jelogiri_Had_Etebar_TarafHesab", SqlDbType.Bit).Value = _Jelogiri_Had_Etebar_TarafHesab;

            // Contact strings are sent as they stand; "" is stored as an empty string, not as
            // NULL.
            cmd.Parameters.AddWithValue("_ChelPhone_TarafHesab", SqlDbType.NVarChar).Value = _ChelPhone_TarafHesab;
            cmd.Parameters.AddWithValue("_Fax_TarafHesab", SqlDbType.NVarChar).Value = _Fax_TarafHesab;
            cmd.Parameters.AddWithValue("_Email_TarafHesab", SqlDbType.NVarChar).Value = _Email_TarafHesab;
            cmd.Parameters.AddWithValue("_Website_TarafHesab", SqlDbType.NVarChar).Value = _Website_TarafHesab;
            // Home address IDs. If the database links these columns to lookup tables, the values
            // sent must exist there; both Save methods send 1.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_CodePosti_Home_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_Home_TarafHesab;
            cmd.Parameters.AddWithValue("_Tell_Home_TarafHesab", SqlDbType.NVarChar).Value = _Tell_Home_TarafHesab;
            cmd.Parameters.AddWithValue("_Address_Home_TarafHesab", SqlDbType.NVarChar).Value = _Address_Home_TarafHesab;
            // Work address group. The ID fields with suffix 1 belong to this group, together with
            // the MahaleKar postal code, phone and address texts.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan1", SqlDbType.Int).Value = _ID_tbl_Ostan1;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan1", SqlDbType.Int).Value = _ID_tbl_SharOstan1;
            cmd.Parameters.AddWithValue("_CodePosti_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_MahaleKar_TarafHesab;
            cmd.Parameters.AddWithValue("_Tell_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Tell_MahaleKar_TarafHesab;
            cmd.Parameters.AddWithValue("_Address_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Address_MahaleKar_TarafHesab;
            // Main address group, sent the same way as the other two address groups.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Asli", SqlDbType.Int).Value = _ID_tbl_Ostan_Asli;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Asli", SqlDbType.Int).Value = _ID_tbl_SharOstan_Asli;
            cmd.Parameters.AddWithValue("_CodePosti_Asli", SqlDbType.NVarChar).Value = _CodePosti_Asli;
            cmd.Parameters.AddWithValue("_Tell_Asli", SqlDbType.NVarChar).Value = _Tell_Asli;
            cmd.Parameters.AddWithValue("_Address_Asli", SqlDbType.NVarChar).Value = _Address_Asli;

            // Bank lookup IDs. On a fresh instance these are 0 rather than 1, because the fields
            // have no initializer.
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_HesabNumber_TarafHesab", SqlDbType.NVarChar).Value = _HesabNumber_TarafHesab;
            // The ceilings leave as double (Float). Example: 2500000 is sent as the floating value
            // 2500000, and the column converts it to its own type.
            cmd.Parameters.AddWithValue("_Sagf_Eteb_Snd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Snd_TarafHesab;
            cmd.Parameters.AddWithValue("_Sagf_Eteb_Ngd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Ngd_TarafHesab;

            // Bzy and Karmand flags are sent as Bit.
            cmd.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
            cmd.Parameters.AddWithValue("_Karmand_TarafHesab", SqlDbType.Bit).Value = _Karmand_TarafHesab;
            // Employee opening amount and its type, the pair that Update_Aval_Mnd_Karmand also
            // writes.
            cmd.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
            cmd.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
            cmd.Parameters.AddWithValue("_Jensyat_Karmand_TarafHesab", SqlDbType.Int).Value = _Jensyat_Karmand_TarafHesab;
            // The _Tv and _Sd province and city pairs, each defaulting to 1.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Tv", SqlDbType.Int).Value = _ID_tbl_Ostan_Tv;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Tv", SqlDbType.Int).Value = _ID_tbl_SharOstan_Tv;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Sd", SqlDbType.Int).Value = _ID_tbl_Ostan_Sd;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Sd", SqlDbType.Int).Value = _ID_tbl_SharOstan_Sd;
            // Identity and family fields for the employee role: strings go out as NVarChar and
            // counts as Int.
            cmd.Parameters.AddWithValue("_Shomare_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Shomare_Shenasname_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Serial_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Serial_Shenasname_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Fathername_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Fathername_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_MadrakTahsily_Karmand_TarafHesab", SqlDbType.Int).Value = _MadrakTahsily_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Sarbazy_Karmand_TarafHesab", SqlDbType.Int).Value = _Sarbazy_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Marrid_Karmand_TarafHesab", SqlDbType.Int).Value = _Marrid_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Tedad_Farzand_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Farzand_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Tedad_Takafol_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Takafol_Karmand_TarafHesab;
            // The two date-like fields go out as text, so no date conversion happens on the way.
            cmd.Parameters.AddWithValue("_Dt_Es", SqlDbType.NVarChar).Value = _Dt_Es;
            cmd.Parameters.AddWithValue("_Dt_Pay", SqlDbType.NVarChar).Value = _Dt_Pay;
            // Insurance numbers are strings and go out as NVarChar; the insurance history value is
            // an int.
            cmd.Parameters.AddWithValue("_Number_Bime_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_Bime_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Number_BimeTakmily_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_BimeTakmily_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_SabegeBime_Karmand_TarafHesab", SqlDbType.Int).Value = _SabegeBime_Karmand_TarafHesab;

            // The last two parameters close the list; their names match the last two placeholders
            // of the VALUES list.
            cmd.Parameters.AddWithValue("_Typ_Mal", SqlDbType.Int).Value = _Typ_Mal;
            cmd.Parameters.AddWithValue("_Location_TarafHesab", SqlDbType.NVarChar).Value = _Location_TarafHesab;

            // cmd is shared by the base class. Its parameters are cleared after each run so that
            // the next query on cmd does not inherit these names.
            bool done = docommand(query1);
            // Clearing happens before disconnect, so the shared command is empty again whatever
            // runs on it next.
            cmd.Parameters.Clear();
            // Closes the connection opened by connect at the top, so each call to Insert uses its
            // own open-and-close cycle.
            disconnect();
            // Passes on what docommand reported. Save_TarafHesab returns this value unchanged.
            return done;
        }
        /// <summary>
        /// Rewrites the whole row matched by _ID_tbl_TarafHesab. Type_TarafHesab_Samane_Moadyan,
        /// Darayi_TaminKonande and Darayi_Kharidar are not in the SET list, so their stored values
        /// survive. Those three change only through their own Update_ methods.
        /// </summary>
        public void Update()
        {
            // Same connection cycle as Insert: connect, build parameters, run, clear, disconnect.
            DataAccessLayer.connect();
            // Every column listed here is overwritten from the fields, so a caller must load all
            // fields of the row first; a field left at its default overwrites the stored value
            // with that default.
            string query1 = @"update tbl_TarafHesab set Code_TarafHesab=@_Code_TarafHesab,
                                                        Type_TarafHesab=@_Type_TarafHesab,
                                                        ID_tbl_Group_TF=@_ID_tbl_Group_TF,
                                                        National_TarafHesab=@_National_TarafHesab,
                                                        Name_TarafHesab=@_Name_TarafHesab,
                                                        CodeMelli_TarafHesab=@_CodeMelli_TarafHesab,
                                                        CodeEgtesad_TarafHesab=@_CodeEgtesad_TarafHesab,
                                                        State_TarafHesab=@_State_TarafHesab,
                                                        State=@_State,
                                                        ID_tbl_Job=@_ID_tbl_Job,
                                                        BirthDay_TarafHesab=@_BirthDay_TarafHesab,
                                                        Marrid_Date_TarafHesab=@_Marrid_Date_TarafHesab,
                                                        Tamin_Konande_TarafHesab=@_Tamin_Konande_TarafHesab,
                                                        Aval_Mnd_TaminKonande=@_Aval_Mnd_TaminKonande,
                                                        Aval_Type_TaminKonande=@_Aval_Type_TaminKonande,

                                                        Kharidar_TarafHesab=@_Kharidar_TarafHesab,
                                                        Aval_Mnd_Kharidar=@_Aval_Mnd_Kharidar,
                                                        Aval_Type_Kharidar=@_Aval_Type_Kharidar,
                                                        Jelogiri_Had_Etebar_TarafHesab=@_Jelogiri_Had_Etebar_TarafHesab,

                                                        ChelPhone_TarafHesab=@_ChelPhone_TarafHesab,
                                                        Fax_TarafHesab=@_Fax_TarafHesab,
                                                        Email_TarafHesab=@_Email_TarafHesab,
                                                        Website_TarafHesab=@_Website_TarafHesab,
                                                        ID_tbl_Ostan=@_ID_tbl_Ostan,
                                                        ID_tbl_SharOstan=@_ID_tbl_SharOstan,
                                                        CodePosti_Home_TarafHesab=@_CodePosti_Home_TarafHesab,
                                                        Tell_Home_TarafHesab=@_Tell_Home_TarafHesab,
                                                        Address_Home_TarafHesab=@_Address_Home_TarafHesab,
                                                        ID_tbl_Ostan1=@_ID_tbl_Ostan1, 

                                                        ID_tbl_SharOstan1=@_ID_tbl_SharOstan1,
                                                        CodePosti_MahaleKar_TarafHesab=@_CodePosti_MahaleKar_TarafHesab,
                                                        Tell_MahaleKar_TarafHesab=@_Tell_MahaleKar_TarafHesab,
                                                        Address_MahaleKar_TarafHesab=@_Address_MahaleKar_TarafHesab,
                                                        ID_tbl_Ostan_Asli=@_ID_tbl_Ostan_Asli, 
                                                        ID_tbl_SharOstan_Asli=@_ID_tbl_SharOstan_Asli,
                                                        CodePosti_Asli=@_CodePosti_Asli,
                                                        Tell_Asli=@_Tell_Asli,
                                                        Address_Asli=@_Address_Asli,

                                                        ID_tbl_Bank=@_ID_tbl_Bank,
                                                        ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                        ID_tbl_TypeHesab=@_ID_tbl_TypeHesab,
                                                        HesabNumber_TarafHesab=@_HesabNumber_TarafHesab,
                                                        Sagf_Eteb_Snd_TarafHesab=@_Sagf_Eteb_Snd_TarafHesab,
                                                        Sagf_Eteb_Ngd_TarafHesab=@_Sagf_Eteb_Ngd_TarafHesab,

                                                        Bzy_TarafHesab=@_Bzy_TarafHesab,
                                                        Karmand_TarafHesab=@_Karmand_TarafHesab,
                                                        Aval_Mnd_Karmand=@_Aval_Mnd_Karmand,
                                                        Aval_Type_Karmand=@_Aval_Type_Karmand,
                                                        Jensyat_Karmand_TarafHesab=@_Jensyat_Karmand_TarafHesab,
                                                        ID_tbl_Ostan_Tv=@_ID_tbl_Ostan_Tv, 
                                                        ID_tbl_SharOstan_Tv=@_ID_tbl_SharOstan_Tv,
                                                        ID_tbl_Ostan_Sd=@_ID_tbl_Ostan_Sd, 
                                                        ID_tbl_SharOstan_Sd=@_ID_tbl_SharOstan_Sd,
                                                        Shomare_Shenasname_Karmand_TarafHesab=@_Shomare_Shenasname_Karmand_TarafHesab,

                                                        Serial_Shenasname_Karmand_TarafHesab=@_Serial_Shenasname_Karmand_TarafHesab,
                                                        Fathername_Karmand_TarafHesab=@_Fathername_Karmand_TarafHesab,
                                                        MadrakTahsily_Karmand_TarafHesab=@_MadrakTahsily_Karmand_TarafHesab,
                                                        Sarbazy_Karmand_TarafHesab=@_Sarbazy_Karmand_TarafHesab,
                                                        Marrid_Karmand_TarafHesab=@_Marrid_Karmand_TarafHesab,
                                                        Tedad_Farzand_Karmand_TarafHesab=@_Tedad_Farzand_Karmand_TarafHesab,
                                                        Tedad_Takafol_Karmand_TarafHesab=@_Tedad_Takafol_Karmand_TarafHesab,

                                                        Dt_Es=@_Dt_Es,
                                                        Dt_Pay=@_Dt_Pay,
                                                        Number_Bime_Karmand_TarafHesab=@_Number_Bime_Karmand_TarafHesab,
                                                        Number_BimeTakmily_Karmand_TarafHesab=@_Number_BimeTakmily_Karmand_TarafHesab,
                                                        SabegeBime_Karmand_TarafHesab=@_SabegeBime_Karmand_TarafHesab,
                                                        Typ_Mal=@_Typ_Mal,
                                                        Location_TarafHesab=@_Location_TarafHesab
                                                        where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";

            // The parameter block matches Insert's, minus the three columns that this statement
            // does not set, plus the key.
            cmd.Parameters.AddWithValue("_Code_TarafHesab", SqlDbType.BigInt).Value = _Code_TarafHesab;
            cmd.Parameters.AddWithValue("_Type_TarafHesab", SqlDbType.NVarChar).Value = _Type_TarafHesab;
            
            // Group and National IDs are sent as Int. A fresh instance sends 0 for both.
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            cmd.Parameters.AddWithValue("_National_TarafHesab", SqlDbType.Int).Value = _National_TarafHesab;
            cmd.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
            cmd.Parameters.AddWithValue("_CodeMelli_TarafHesab", SqlDbType.NVarChar).Value = _CodeMelli_TarafHesab;
            cmd.Parameters.AddWithValue("_CodeEgtesad_TarafHesab", SqlDbType.NVarChar).Value = _CodeEgtesad_TarafHesab;
            cmd.Parameters.AddWithValue("_State_TarafHesab", SqlDbType.NVarChar).Value = _State_TarafHesab;
            // The numeric State flag is rewritten here on every full update.
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;
            cmd.Parameters.AddWithValue("_BirthDay_TarafHesab", SqlDbType.NVarChar).Value = _BirthDay_TarafHesab;
            cmd.Parameters.AddWithValue("_Marrid_Date_TarafHesab", SqlDbType.NVarChar).Value = _Marrid_Date_TarafHesab;

            // Supplier flag, amount and type are rewritten; the supplier Darayi column is not part
            // of this statement.
            cmd.Parameters.AddWithValue("_Tamin_Konande_TarafHesab", SqlDbType.Bit).Value = _Tamin_Konande_TarafHesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
            cmd.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;

            // Buyer flag, amount and type are rewritten; the buyer Darayi column is not part of
            // this statement.
            cmd.Parameters.AddWithValue("_Kharidar_TarafHesab", SqlDbType.Bit).Value = _Kharidar_TarafHesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
            cmd.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
            cmd.Parameters.AddWithValue("_Jelogiri_Had_Etebar_TarafHesab", SqlDbType.Bit).Value = _Jelogiri_Had_Etebar_TarafHesab;

            // Contact and address values replace the stored ones, including "" where a field was
            // never filled.
            cmd.Parameters.AddWithValue("_ChelPhone_TarafHesab", SqlDbType.NVarChar).Value = _ChelPhone_TarafHesab;
            cmd.Parameters.AddWithValue("_Fax_TarafHesab", SqlDbType.NVarChar).Value = _Fax_TarafHesab;
            cmd.Parameters.AddWithValue("_Email_TarafHesab", SqlDbType.NVarChar).Value = _Email_TarafHesab;
            cmd.Parameters.AddWithValue("_Website_TarafHesab", SqlDbType.NVarChar).Value = _Website_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_CodePosti_Home_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_Home_TarafHesab;
            cmd.Parameters.AddWithValue("_Tell_Home_TarafHesab", SqlDbType.NVarChar).Value = _Tell_Home_TarafHesab;
            cmd.Parameters.AddWithValue("_Address_Home_TarafHesab", SqlDbType.NVarChar).Value = _Address_Home_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan1", SqlDbType.Int).Value = _ID_tbl_Ostan1;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan1", SqlDbType.Int).Value = _ID_tbl_SharOstan1;
            cmd.Parameters.AddWithValue("_CodePosti_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_MahaleKar_TarafHesab;
            cmd.Parameters.AddWithValue("_Tell_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Tell_MahaleKar_TarafHesab;
            cmd.Parameters.AddWithValue("_Address_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Address_MahaleKar_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Asli", SqlDbType.Int).Value = _ID_tbl_Ostan_Asli;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Asli", SqlDbType.Int).Value = _ID_tbl_SharOstan_Asli;
            cmd.Parameters.AddWithValue("_CodePosti_Asli", SqlDbType.NVarChar).Value = _CodePosti_Asli;
            cmd.Parameters.AddWithValue("_Tell_Asli", SqlDbType.NVarChar).Value = _Tell_Asli;
            cmd.Parameters.AddWithValue("_Address_Asli", SqlDbType.NVarChar).Value = _Address_Asli;

            // Bank lookup IDs and credit ceilings are rewritten together with the rest of the row.
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_HesabNumber_TarafHesab", SqlDbType.NVarChar).Value = _HesabNumber_TarafHesab;
            cmd.Parameters.AddWithValue("_Sagf_Eteb_Snd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Snd_TarafHesab;
            cmd.Parameters.AddWithValue("_Sagf_Eteb_Ngd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Ngd_TarafHesab;

            // Bzy is rewritten here as well, so a full update after Update_Bzy_TarafHesab on
            // another instance puts back this instance's value.
            cmd.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
            cmd.Parameters.AddWithValue("_Karmand_TarafHesab", SqlDbType.Bit).Value = _Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
            cmd.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
            cmd.Parameters.AddWithValue("_Jensyat_Karmand_TarafHesab", SqlDbType.Int).Value = _Jensyat_Karmand_TarafHesab;
            // The _Tv and _Sd pairs and the employee fields follow the same order as the SET list.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Tv", SqlDbType.Int).Value = _ID_tbl_Ostan_Tv;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Tv", SqlDbType.Int).Value = _ID_tbl_SharOstan_Tv;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan_Sd", SqlDbType.Int).Value = _ID_tbl_Ostan_Sd;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan_Sd", SqlDbType.Int).Value = _ID_tbl_SharOstan_Sd;
            cmd.Parameters.AddWithValue("_Shomare_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Shomare_Shenasname_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Serial_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Serial_Shenasname_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Fathername_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Fathername_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_MadrakTahsily_Karmand_TarafHesab", SqlDbType.Int).Value = _MadrakTahsily_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Sarbazy_Karmand_TarafHesab", SqlDbType.Int).Value = _Sarbazy_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Marrid_Karmand_TarafHesab", SqlDbType.Int).Value = _Marrid_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Tedad_Farzand_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Farzand_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Tedad_Takafol_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Takafol_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Dt_Es", SqlDbType.NVarChar).Value = _Dt_Es;
            cmd.Parameters.AddWithValue("_Dt_Pay", SqlDbType.NVarChar).Value = _Dt_Pay;
            cmd.Parameters.AddWithValue("_Number_Bime_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_Bime_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_Number_BimeTakmily_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_BimeTakmily_Karmand_TarafHesab;
            cmd.Parameters.AddWithValue("_SabegeBime_Karmand_TarafHesab", SqlDbType.Int).Value = _SabegeBime_Karmand_TarafHesab;

            // These two are the last columns of the SET list before the WHERE clause.
            cmd.Parameters.AddWithValue("_Typ_Mal", SqlDbType.Int).Value = _Typ_Mal;
            cmd.Parameters.AddWithValue("_Location_TarafHesab", SqlDbType.NVarChar).Value = _Location_TarafHesab;

            // This is the only parameter that picks the row. If it is left at 0, the update
            // matches no row unless a row has that key.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

            // Unlike Insert, the result of docommand is not kept; Update returns nothing to its
            // caller.
            docommand(query1);
            // Clears the parameters, including the key, so a following query on cmd does not see
            // them.
            cmd.Parameters.Clear();
            // Closes the connection this method opened.
            disconnect();
        }
        /// <summary>
        /// Renames every row whose ID_tbl_Sarfasl equals _ID_tbl_Sarfasl, not a single party. A key
        /// of 0 touches all rows that carry 0.
        /// </summary>
        public void Update_Name_TarafHesab_FrmSarfasl()
        {
            // Opens its own connection, like the other plain methods.
            DataAccessLayer.connect();
            // The WHERE clause uses the Sarfasl key, not the party key, so the number of renamed
            // rows is the number of rows that carry that key.
            string query1 = @"update tbl_TarafHesab set Name_TarafHesab=@_Name_TarafHesab
                                                       where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // _ID_tbl_Sarfasl starts at 0, so a caller has to set it before calling to rename the
            // intended rows.
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            // The new name. If it is null, the parameter counts as not supplied and the statement
            // fails.
            cmd.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only this one column, which neither Update nor Update_Taransaction writes.
        /// </summary>
        public void Update_Type_TarafHesab_Samane_Moadyan()
        {
            // Same connection cycle as the other plain single-column updates.
            DataAccessLayer.connect();
            string query1 = @"update tbl_TarafHesab set Type_TarafHesab_Samane_Moadyan=@_Type_TarafHesab_Samane_Moadyan
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // The key picks the row; if no row has it, the statement changes nothing.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // Here the parameter is written as Int, which also matches the int field that decides
            // the type sent.
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Samane_Moadyan", SqlDbType.Int).Value = _Type_TarafHesab_Samane_Moadyan;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only this one column, which the full Update leaves alone.
        /// </summary>
        public void Update_Darayi_TaminKonande()
        {
            // A one-column write for the supplier Darayi value, on its own connection.
            DataAccessLayer.connect();
            string query1 = @"update tbl_TarafHesab set Darayi_TaminKonande=@_Darayi_TaminKonande
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // The row is matched by _ID_tbl_TarafHesab, which the caller must have set.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // Example: setting the field to 0 and calling this stores 0 for that row and touches
            // no other column.
            cmd.Parameters.AddWithValue("_Darayi_TaminKonande", SqlDbType.Int).Value = _Darayi_TaminKonande;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only this one column, which the full Update leaves alone.
        /// </summary>
        public void Update_Darayi_Kharidar()
        {
            // A one-column write for the buyer Darayi value, on its own connection.
            DataAccessLayer.connect();
            string query1 = @"update tbl_TarafHesab set Darayi_Kharidar=@_Darayi_Kharidar
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // Row key for the WHERE clause.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // Sent as Int from the int field.
            cmd.Parameters.AddWithValue("_Darayi_Kharidar", SqlDbType.Int).Value = _Darayi_Kharidar;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the buyer's opening amount and its type together, so the two stay consistent. The
        /// Kharidar flag is not changed here.
        /// </summary>
        public void Update_Aval_Mnd_Kharidar()
        {
            // Opens its own connection for the two-column write.
            DataAccessLayer.connect();
            // Amount and type are set in one statement, so either both change or neither does.
            string query1 = @"update tbl_TarafHesab set Aval_Mnd_Kharidar=@_Aval_Mnd_Kharidar,
                                                       Aval_Type_Kharidar=@_Aval_Type_Kharidar
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // Parameter order on the command does not need to follow the SQL text, because
            // SqlClient binds them by name.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
            // The type text has no default on a fresh instance, so it must be set before this
            // call.
            cmd.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Same as Update_Aval_Mnd_Kharidar, but it also sets the Kharidar flag in the same
        /// statement. Use this one when the balance and the buyer role have to change together.
        /// </summary>
        public void Update_Aval_Mnd_Kharidar1()
        {
            // Same cycle as Update_Aval_Mnd_Kharidar, with one more column.
            DataAccessLayer.connect();
            // Three columns change in one statement. Example: amount 0, the type text and false
            // removes the buyer role and its opening balance at once.
            string query1 = @"update tbl_TarafHesab set Aval_Mnd_Kharidar=@_Aval_Mnd_Kharidar,
                                                       Aval_Type_Kharidar=@_Aval_Type_Kharidar,
                                                       Kharidar_TarafHesab=@_Kharidar_TarafHesab
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";

            // The key is added last here and first in the sibling methods; binding by name makes
            // the order irrelevant.
            cmd.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
            cmd.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
            // The buyer flag travels as Bit.
            cmd.Parameters.AddWithValue("_Kharidar_TarafHesab", SqlDbType.Bit).Value = _Kharidar_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // As with the other plain updates, the outcome of docommand is not returned.
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the supplier's opening amount and its type together as one pair.
        /// </summary>
        public void Update_Aval_Mnd_TaminKonande()
        {
            // Opens its own connection for the supplier pair.
            DataAccessLayer.connect();
            // Writes the supplier amount and type as one statement.
            string query1 = @"update tbl_TarafHesab set Aval_Mnd_TaminKonande=@_Aval_Mnd_TaminKonande,
                                                       Aval_Type_TaminKonande=@_Aval_Type_TaminKonande
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // Key of the row to change.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // The supplier amount goes out as a double (Float).
            cmd.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
            // Null here makes the statement fail, since the parameter counts as not supplied.
            cmd.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the employee's opening amount and its type together as one pair.
        /// </summary>
        public void Update_Aval_Mnd_Karmand()
        {
            // Opens its own connection for the employee pair.
            DataAccessLayer.connect();
            // Writes the employee amount and type as one statement.
            string query1 = @"update tbl_TarafHesab set Aval_Mnd_Karmand=@_Aval_Mnd_Karmand,
                                                       Aval_Type_Karmand=@_Aval_Type_Karmand
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // Key of the row to change.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // The employee amount goes out as a double (Float).
            cmd.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
            // Must be set before the call; a fresh instance holds null here.
            cmd.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Builds a default party with a zero opening balance in every role, then inserts it on its
        /// own connection. Type_TarafHesab chooses the role: "Tamin_Konande", "Moshtary" or
        /// "Karmand". The match is exact and case-sensitive, and any other string inserts a party
        /// with all three role flags false. All lookup IDs are set to 1, so rows with ID 1 must
        /// exist in those tables if the database enforces the links. It returns false only after
        /// showing the error in a message box.
        /// </summary>
        public bool Save_TarafHesab(String Name_Str, long Code_Str, String Type_TarafHesab)
        {
            // Insert has no catch of its own, so any exception that escapes it while connecting,
            // building parameters or running the statement lands in the catch below.
            try
            {
                // Every field is overwritten here so that values left over from an earlier use of
                // the same instance do not leak into the new row. The exceptions are
                // _National_TarafHesab, _Bzy_TarafHesab and _ID_tbl_TarafHesab, which keep
                // whatever they held before.
                _Code_TarafHesab = Code_Str;
                // A fixed type text, written by both Save methods.
                _Type_TarafHesab = "شخصی حقیقی";
                // Reset to 0 here; the transactional Save does not touch it.
                _Type_TarafHesab_Samane_Moadyan = 0;
                // Group, job and the other lookup IDs below are all forced to 1.
                _ID_tbl_Group_TF = 1;
                // The name comes straight from the argument; a null Name_Str makes Insert fail and
                // ends up in the message box.
                _Name_TarafHesab = Name_Str;
                _CodeMelli_TarafHesab = "";
                _CodeEgtesad_TarafHesab = "";
                // Same text as the field's initial value, written again in case an earlier caller
                // changed it.
                _State_TarafHesab = "فعال";
                // The numeric State flag is set to true for every party made here.
                _State = true;
                _ID_tbl_Job = 1;
                _BirthDay_TarafHesab = "";
                _Marrid_Date_TarafHesab = "";

                _Tamin_Konande_TarafHesab = false;
                // Each role flag is first set to false and then raised only on an exact match.
                // Example: "Karmand" sets only _Karmand_TarafHesab; "karmand" matches nothing and
                // all three flags stay false.
                if (Type_TarafHesab == "Tamin_Konande") _Tamin_Konande_TarafHesab = true;
                // Opening balances start at 0 in every role, and each type text is set to the same
                // fixed text.
                _Aval_Mnd_TaminKonande = 0;
                _Aval_Type_TaminKonande = "بی حساب";
                // Darayi is set to 1 for both the supplier and the buyer role, whichever role is
                // chosen.
                _Darayi_TaminKonande = 1;

                _Kharidar_TarafHesab = false;
                // Example: Save_TarafHesab("Ali", 1001, "Moshtary") inserts code 1001 with only
                // the buyer flag true, zero in all three opening amounts, and 1 in both Darayi
                // columns.
                if (Type_TarafHesab == "Moshtary") _Kharidar_TarafHesab = true;
                _Aval_Mnd_Kharidar = 0;
                _Aval_Type_Kharidar = "بی حساب";
                // Both Darayi values are 1 after either Save method, whatever the role string.
                _Darayi_Kharidar = 1;
                // The credit-limit flag starts false for every new party.
                _Jelogiri_Had_Etebar_TarafHesab = false;

                _ChelPhone_TarafHesab = "";
                _Fax_TarafHesab = "";
                _Email_TarafHesab = "";
                _Website_TarafHesab = "";
                // Address IDs for all three address groups are set to 1 and all address texts to
                // "".
                _ID_tbl_Ostan = 1;
                _ID_tbl_SharOstan = 1;
                _CodePosti_Home_TarafHesab = "";
                _Tell_Home_TarafHesab = "";
                _Address_Home_TarafHesab = "";

                _ID_tbl_Ostan1 = 1;
                _ID_tbl_SharOstan1 = 1;
                _CodePosti_MahaleKar_TarafHesab = "";
                _Tell_MahaleKar_TarafHesab = "";
                _Address_MahaleKar_TarafHesab = "";

                _ID_tbl_Ostan_Asli = 1;
                _ID_tbl_SharOstan_Asli = 1;
                _CodePosti_Asli = "";
                _Tell_Asli = "";
                _Address_Asli = "";

                // Bank IDs move from their field default of 0 to 1 here.
                _ID_tbl_Bank = 1;
                _ID_tbl_BanchBank = 1;
                _ID_tbl_TypeHesab = 1;
                _HesabNumber_TarafHesab = "";
                // Both credit ceilings start at 0.
                _Sagf_Eteb_Snd_TarafHesab = 0;
                _Sagf_Eteb_Ngd_TarafHesab = 0;

                _Karmand_TarafHesab = false;
                // Employee flag: true only when the role string is exactly "Karmand".
                if (Type_TarafHesab == "Karmand") _Karmand_TarafHesab = true;
                _Aval_Mnd_Karmand = 0;
                _Aval_Type_Karmand = "بی حساب";
                // Employee codes and counts below all start at 0, and the employee texts at "".
                _Jensyat_Karmand_TarafHesab = 0;
                _ID_tbl_Ostan_Tv = 1;
                _ID_tbl_SharOstan_Tv = 1;
                _ID_tbl_Ostan_Sd = 1;
                _ID_tbl_SharOstan_Sd = 1;
                _Shomare_Shenasname_Karmand_TarafHesab = "";
                _Serial_Shenasname_Karmand_TarafHesab = "";
                _Fathername_Karmand_TarafHesab = "";
                _MadrakTahsily_Karmand_TarafHesab = 0;
                _Sarbazy_Karmand_TarafHesab = 0;
                _Marrid_Karmand_TarafHesab = 0;
                _Tedad_Farzand_Karmand_TarafHesab = 0;
                _Tedad_Takafol_Karmand_TarafHesab = 0;
                // The two date-like text fields start empty.
                _Dt_Es = "";
                _Dt_Pay = "";
                _Number_Bime_Karmand_TarafHesab = "";
                _Number_BimeTakmily_Karmand_TarafHesab = "";
                _SabegeBime_Karmand_TarafHesab = 0;

                // Typ_Mal starts at 0.
                _Typ_Mal = 0;
                _Location_TarafHesab = "";
                // Insert returns false when the database refuses the row.
                return Insert();
            }
            catch (Exception e)
            {
                // Shows the exception text in a right-aligned exclamation box with a single OK
                // button before the method reports failure.
                MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // false here means an exception was caught and already shown; a false coming from
                // Insert itself shows nothing.
                return false;
            }
        }
        /// <summary>
        /// Writes only the Bzy flag of the row picked by _ID_tbl_TarafHesab, on its own connection.
        /// This is the usual way to change it, since neither Save method assigns it.
        /// </summary>
        public void Update_Bzy_TarafHesab()
        {
            // Opens its own connection.
            DataAccessLayer.connect();
            string query1 = @"update tbl_TarafHesab set Bzy_TarafHesab=@_Bzy_TarafHesab
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // Key of the row to change.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // true is stored as 1, false as 0.
            cmd.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
            // The outcome of docommand is not returned.
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the single row matched by _ID_tbl_TarafHesab. Rows in other tables that refer to
        /// this party are not touched here.
        /// </summary>
        public void Delete()
        {
            // Opens its own connection.
            DataAccessLayer.connect();
            // The WHERE clause uses the primary key, so at most the one row with that key is
            // removed; a key of 0 deletes nothing unless such a row exists.
            string query1 = @"delete tbl_TarafHesab where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            // The key must be set before the call, since Delete reads nothing else.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // Any refusal by the database, for example from a reference in another table, is not
            // reported back, because this method returns nothing.
            docommand(query1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as it stands on its own connection. Parameters the caller put on
        /// cmd beforehand are used and then cleared.
        /// </summary>
        public DataTable select(string query)
        {
            // This empty table is replaced by whatever dataselect returns.
            DataTable dt = new DataTable();
            // Opens a connection for the query.
            DataAccessLayer.connect();
            // The query text is passed on as it stands, so any values written into it by the
            // caller become part of the SQL itself; parameters on cmd are the way to pass values
            // separately.
            dt = dataselect(query);
            // Clears the caller's parameters once the result is read, so they do not carry over to
            // the next command.
            cmd.Parameters.Clear();
            // The returned table stays usable after the connection closes.
            disconnect();
            return dt;
        }
        /// <summary>
        /// Same insert as Insert, but it runs on cmd1 inside the caller's open connection and
        /// transaction. It returns false when docommand1 reports failure or throws, so the caller
        /// can decide whether to roll back.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            // Any exception inside this block becomes a plain false, with no message box, so the
            // caller of a transaction sees failure only through the return value.
            try
            {
                // Same column and VALUES lists as Insert; the two must be changed together to keep
                // both paths writing the same row shape.
                String query1 = @"insert into tbl_TarafHesab(Code_TarafHesab,
                                                        Type_TarafHesab,
                                                        Type_TarafHesab_Samane_Moadyan,
                                                        ID_tbl_Group_TF,
                                                        National_TarafHesab,
                                                        Name_TarafHesab,
                                                        CodeMelli_TarafHesab,
                                                        CodeEgtesad_TarafHesab,
                                                        State_TarafHesab,
                                                        State,
                                                        ID_tbl_Job,
                                                        BirthDay_TarafHesab,
                                                        Marrid_Date_TarafHesab,
                                                        Tamin_Konande_TarafHesab,
                                                        Aval_Mnd_TaminKonande,
                                                        Aval_Type_TaminKonande,
                                                        Darayi_TaminKonande,

                                                        Kharidar_TarafHesab,
                                                        Aval_Mnd_Kharidar,
                                                        Aval_Type_Kharidar,
                                                        Darayi_Kharidar,
                                                        Jelogiri_Had_Etebar_TarafHesab,

                                                        ChelPhone_TarafHesab,
                                                        Fax_TarafHesab,
                                                        Email_TarafHesab,
                                                        Website_TarafHesab,
                                                        ID_tbl_Ostan,
                                                        ID_tbl_SharOstan,
                                                        CodePosti_Home_TarafHesab,
                                                        Tell_Home_TarafHesab,
                                                        Address_Home_TarafHesab,
                                                        ID_tbl_Ostan1, 

                                                        ID_tbl_SharOstan1,
                                                        CodePosti_MahaleKar_TarafHesab,
                                                        Tell_MahaleKar_TarafHesab,
                                                        Address_MahaleKar_TarafHesab,
                                                        ID_tbl_Ostan_Asli, 
                                                        ID_tbl_SharOstan_Asli,
                                                        CodePosti_Asli,
                                                        Tell_Asli,
                                                        Address_Asli,

                                                        ID_tbl_Bank,
                                                        ID_tbl_BanchBank,
                                                        ID_tbl_TypeHesab,
                                                        HesabNumber_TarafHesab,
                                                        Sagf_Eteb_Snd_TarafHesab,
                                                        Sagf_Eteb_Ngd_TarafHesab,

                                                        Bzy_TarafHesab,
                                                        Karmand_TarafHesab,
                                                        Aval_Mnd_Karmand,
                                                        Aval_Type_Karmand,
                                                        Jensyat_Karmand_TarafHesab,
                                                        ID_tbl_Ostan_Tv, 
                                                        ID_tbl_SharOstan_Tv,
                                                        ID_tbl_Ostan_Sd, 
                                                        ID_tbl_SharOstan_Sd,
                                                        Shomare_Shenasname_Karmand_TarafHesab,

                                                        Serial_Shenasname_Karmand_TarafHesab,
                                                        Fathername_Karmand_TarafHesab,
                                                        MadrakTahsily_Karmand_TarafHesab,
                                                        Sarbazy_Karmand_TarafHesab,
                                                        Marrid_Karmand_TarafHesab,
                                                        Tedad_Farzand_Karmand_TarafHesab,
                                                        Tedad_Takafol_Karmand_TarafHesab,
                                                        Dt_Es,
                                                        Dt_Pay,
                                                        Number_Bime_Karmand_TarafHesab,
                                                        Number_BimeTakmily_Karmand_TarafHesab,
                                                        SabegeBime_Karmand_TarafHesab,
                                                        Typ_Mal,
                                                        Location_TarafHesab) 
                                                        values(@_Code_TarafHesab,
                                                        @_Type_TarafHesab,
                                                        @_Type_TarafHesab_Samane_Moadyan,
                                                        @_ID_tbl_Group_TF,
                                                        @_National_TarafHesab,
                                                        @_Name_TarafHesab,
                                                        @_CodeMelli_TarafHesab,
                                                        @_CodeEgtesad_TarafHesab,
                                                        @_State_TarafHesab,
                                                        @_State,
                                                        @_ID_tbl_Job,
                                                        @_BirthDay_TarafHesab,
                                                        @_Marrid_Date_TarafHesab,
                                                        @_Tamin_Konande_TarafHesab,
                                                        @_Aval_Mnd_TaminKonande,
                                                        @_Aval_Type_TaminKonande,
                                                        @_Darayi_TaminKonande,

                                                        @_Kharidar_TarafHesab,
                                                        @_Aval_Mnd_Kharidar,
                                                        @_Aval_Type_Kharidar,
                                                        @_Darayi_Kharidar,
                                                        @_Jelogiri_Had_Etebar_TarafHesab,

                                                        @_ChelPhone_TarafHesab,
                                                        @_Fax_TarafHesab,
                                                        @_Email_TarafHesab,
                                                        @_Website_TarafHesab,
                                                        @_ID_tbl_Ostan,
                                                        @_ID_tbl_SharOstan,
                                                        @_CodePosti_Home_TarafHesab,
                                                        @_Tell_Home_TarafHesab,
                                                        @_Address_Home_TarafHesab,
                                                        @_ID_tbl_Ostan1, 

                                                        @_ID_tbl_SharOstan1,
                                                        @_CodePosti_MahaleKar_TarafHesab,
                                                        @_Tell_MahaleKar_TarafHesab,
                                                        @_Address_MahaleKar_TarafHesab,
                                                        @_ID_tbl_Ostan_Asli, 
                                                        @_ID_tbl_SharOstan_Asli,
                                                        @_CodePosti_Asli,
                                                        @_Tell_Asli,
                                                        @_Address_Asli,

                                                        @_ID_tbl_Bank,
                                                        @_ID_tbl_BanchBank,
                                                        @_ID_tbl_TypeHesab,
                                                        @_HesabNumber_TarafHesab,
                                                        @_Sagf_Eteb_Snd_TarafHesab,
                                                        @_Sagf_Eteb_Ngd_TarafHesab,

                                                        @_Bzy_TarafHesab,
                                                        @_Karmand_TarafHesab,
                                                        @_Aval_Mnd_Karmand,
                                                        @_Aval_Type_Karmand,
                                                        @_Jensyat_Karmand_TarafHesab,
                                                        @_ID_tbl_Ostan_Tv, 
                                                        @_ID_tbl_SharOstan_Tv,
                                                        @_ID_tbl_Ostan_Sd, 
                                                        @_ID_tbl_SharOstan_Sd,
                                                        @_Shomare_Shenasname_Karmand_TarafHesab,

                                                        @_Serial_Shenasname_Karmand_TarafHesab,
                                                        @_Fathername_Karmand_TarafHesab,
                                                        @_MadrakTahsily_Karmand_TarafHesab,
                                                        @_Sarbazy_Karmand_TarafHesab,
                                                        @_Marrid_Karmand_TarafHesab,
                                                        @_Tedad_Farzand_Karmand_TarafHesab,
                                                        @_Tedad_Takafol_Karmand_TarafHesab,
                                                        @_Dt_Es,
                                                        @_Dt_Pay,
                                                        @_Number_Bime_Karmand_TarafHesab,
                                                        @_Number_BimeTakmily_Karmand_TarafHesab,
                                                        @_SabegeBime_Karmand_TarafHesab,
                                                        @_Typ_Mal,
                                                        @_Location_TarafHesab)";
                // Parameters go on cmd1, so they do not mix with anything pending on cmd.
                cmd1.Parameters.AddWithValue("_Code_TarafHesab", SqlDbType.BigInt).Value = _Code_TarafHesab;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab", SqlDbType.NVarChar).Value = _Type_TarafHesab;
                // Here the Samane_Moadyan value is written with Int, and because the field is an
                // int it is sent as Int. This matches Insert.
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Samane_Moadyan", SqlDbType.Int).Value = _Type_TarafHesab_Samane_Moadyan;
                
                // From here on, the block repeats Insert's parameters one for one on cmd1.
                cmd1.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
                cmd1.Parameters.AddWithValue("_National_TarafHesab", SqlDbType.Int).Value = _National_TarafHesab;
                cmd1.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
                cmd1.Parameters.AddWithValue("_CodeMelli_TarafHesab", SqlDbType.NVarChar).Value = _CodeMelli_TarafHesab;
                cmd1.Parameters.AddWithValue("_CodeEgtesad_TarafHesab", SqlDbType.NVarChar).Value = _CodeEgtesad_TarafHesab;
                cmd1.Parameters.AddWithValue("_State_TarafHesab", SqlDbType.NVarChar).Value = _State_TarafHesab;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;
                cmd1.Parameters.AddWithValue("_BirthDay_TarafHesab", SqlDbType.NVarChar).Value = _BirthDay_TarafHesab;
                cmd1.Parameters.AddWithValue("_Marrid_Date_TarafHesab", SqlDbType.NVarChar).Value = _Marrid_Date_TarafHesab;

                // Supplier block, including its Darayi value, which is only written at insert
                // time.
                cmd1.Parameters.AddWithValue("_Tamin_Konande_TarafHesab", SqlDbType.Bit).Value = _Tamin_Konande_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
                cmd1.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;
                cmd1.Parameters.AddWithValue("_Darayi_TaminKonande", SqlDbType.Int).Value = _Darayi_TaminKonande;

                // Buyer block, including its Darayi value.
                cmd1.Parameters.AddWithValue("_Kharidar_TarafHesab", SqlDbType.Bit).Value = _Kharidar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
                cmd1.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
                cmd1.Parameters.AddWithValue("_Darayi_Kharidar", SqlDbType.Int).Value = _Darayi_Kharidar;
                cmd1.Parameters.AddWithValue("_Jelogiri_Had_Etebar_TarafHesab", SqlDbType.Bit).Value = _Jelogiri_Had_Etebar_TarafHesab;

                // Contact and address values, sent exactly as in Insert.
                cmd1.Parameters.AddWithValue("_ChelPhone_TarafHesab", SqlDbType.NVarChar).Value = _ChelPhone_TarafHesab;
                cmd1.Parameters.AddWithValue("_Fax_TarafHesab", SqlDbType.NVarChar).Value = _Fax_TarafHesab;
                cmd1.Parameters.AddWithValue("_Email_TarafHesab", SqlDbType.NVarChar).Value = _Email_TarafHesab;
                cmd1.Parameters.AddWithValue("_Website_TarafHesab", SqlDbType.NVarChar).Value = _Website_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
                cmd1.Parameters.AddWithValue("_CodePosti_Home_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tell_Home_TarafHesab", SqlDbType.NVarChar).Value = _Tell_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_Address_Home_TarafHesab", SqlDbType.NVarChar).Value = _Address_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan1", SqlDbType.Int).Value = _ID_tbl_Ostan1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan1", SqlDbType.Int).Value = _ID_tbl_SharOstan1;
                cmd1.Parameters.AddWithValue("_CodePosti_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tell_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Tell_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Address_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Address_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Asli", SqlDbType.Int).Value = _ID_tbl_Ostan_Asli;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Asli", SqlDbType.Int).Value = _ID_tbl_SharOstan_Asli;
                cmd1.Parameters.AddWithValue("_CodePosti_Asli", SqlDbType.NVarChar).Value = _CodePosti_Asli;
                cmd1.Parameters.AddWithValue("_Tell_Asli", SqlDbType.NVarChar).Value = _Tell_Asli;
                cmd1.Parameters.AddWithValue("_Address_Asli", SqlDbType.NVarChar).Value = _Address_Asli;

                // Bank IDs and credit ceilings.
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_HesabNumber_TarafHesab", SqlDbType.NVarChar).Value = _HesabNumber_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sagf_Eteb_Snd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Snd_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sagf_Eteb_Ngd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Ngd_TarafHesab;

                // Bzy, Karmand and the employee fields follow.
                cmd1.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
                cmd1.Parameters.AddWithValue("_Karmand_TarafHesab", SqlDbType.Bit).Value = _Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
                cmd1.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
                cmd1.Parameters.AddWithValue("_Jensyat_Karmand_TarafHesab", SqlDbType.Int).Value = _Jensyat_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Tv", SqlDbType.Int).Value = _ID_tbl_Ostan_Tv;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Tv", SqlDbType.Int).Value = _ID_tbl_SharOstan_Tv;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Sd", SqlDbType.Int).Value = _ID_tbl_Ostan_Sd;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Sd", SqlDbType.Int).Value = _ID_tbl_SharOstan_Sd;
                cmd1.Parameters.AddWithValue("_Shomare_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Shomare_Shenasname_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Serial_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Serial_Shenasname_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Fathername_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Fathername_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_MadrakTahsily_Karmand_TarafHesab", SqlDbType.Int).Value = _MadrakTahsily_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sarbazy_Karmand_TarafHesab", SqlDbType.Int).Value = _Sarbazy_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Marrid_Karmand_TarafHesab", SqlDbType.Int).Value = _Marrid_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tedad_Farzand_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Farzand_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tedad_Takafol_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Takafol_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Dt_Es", SqlDbType.NVarChar).Value = _Dt_Es;
                cmd1.Parameters.AddWithValue("_Dt_Pay", SqlDbType.NVarChar).Value = _Dt_Pay;
                cmd1.Parameters.AddWithValue("_Number_Bime_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_Bime_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Number_BimeTakmily_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_BimeTakmily_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_SabegeBime_Karmand_TarafHesab", SqlDbType.Int).Value = _SabegeBime_Karmand_TarafHesab;

                // The last two parameters close the list, as in Insert.
                cmd1.Parameters.AddWithValue("_Typ_Mal", SqlDbType.Int).Value = _Typ_Mal;
                cmd1.Parameters.AddWithValue("_Location_TarafHesab", SqlDbType.NVarChar).Value = _Location_TarafHesab;

                // The parameters on cmd1 are cleared on both outcomes, so the next statement in
                // the same transaction starts with an empty parameter list.
                if (docommand1(query1))
                {
                    // Cleared before returning true, so the next statement in the same transaction
                    // starts clean.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // Cleared on the false path too.
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                // No connection is closed here; the caller still owns it and decides whether to
                // roll back.
                return false;
            }
        }
        /// <summary>
        /// Transactional form of Update. It has the same column list, so the Darayi fields and
        /// Type_TarafHesab_Samane_Moadyan are kept as stored.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            // Exceptions inside become false, without any message.
            try
            {
                // Same SET list and WHERE clause as Update; changing one means changing the other.
                String query1 = @"update tbl_TarafHesab set Code_TarafHesab=@_Code_TarafHesab,
                                                        Type_TarafHesab=@_Type_TarafHesab,
                                                        ID_tbl_Group_TF=@_ID_tbl_Group_TF,
                                                        National_TarafHesab=@_National_TarafHesab,
                                                        Name_TarafHesab=@_Name_TarafHesab,
                                                        CodeMelli_TarafHesab=@_CodeMelli_TarafHesab,
                                                        CodeEgtesad_TarafHesab=@_CodeEgtesad_TarafHesab,
                                                        State_TarafHesab=@_State_TarafHesab,
                                                        State=@_State,
                                                        ID_tbl_Job=@_ID_tbl_Job,
                                                        BirthDay_TarafHesab=@_BirthDay_TarafHesab,
                                                        Marrid_Date_TarafHesab=@_Marrid_Date_TarafHesab,
                                                        Tamin_Konande_TarafHesab=@_Tamin_Konande_TarafHesab,
                                                        Aval_Mnd_TaminKonande=@_Aval_Mnd_TaminKonande,
                                                        Aval_Type_TaminKonande=@_Aval_Type_TaminKonande,

                                                        Kharidar_TarafHesab=@_Kharidar_TarafHesab,
                                                        Aval_Mnd_Kharidar=@_Aval_Mnd_Kharidar,
                                                        Aval_Type_Kharidar=@_Aval_Type_Kharidar,
                                                        Jelogiri_Had_Etebar_TarafHesab=@_Jelogiri_Had_Etebar_TarafHesab,

                                                        ChelPhone_TarafHesab=@_ChelPhone_TarafHesab,
                                                        Fax_TarafHesab=@_Fax_TarafHesab,
                                                        Email_TarafHesab=@_Email_TarafHesab,
                                                        Website_TarafHesab=@_Website_TarafHesab,
                                                        ID_tbl_Ostan=@_ID_tbl_Ostan,
                                                        ID_tbl_SharOstan=@_ID_tbl_SharOstan,
                                                        CodePosti_Home_TarafHesab=@_CodePosti_Home_TarafHesab,
                                                        Tell_Home_TarafHesab=@_Tell_Home_TarafHesab,
                                                        Address_Home_TarafHesab=@_Address_Home_TarafHesab,
                                                        ID_tbl_Ostan1=@_ID_tbl_Ostan1, 

                                                        ID_tbl_SharOstan1=@_ID_tbl_SharOstan1,
                                                        CodePosti_MahaleKar_TarafHesab=@_CodePosti_MahaleKar_TarafHesab,
                                                        Tell_MahaleKar_TarafHesab=@_Tell_MahaleKar_TarafHesab,
                                                        Address_MahaleKar_TarafHesab=@_Address_MahaleKar_TarafHesab,
                                                        ID_tbl_Ostan_Asli=@_ID_tbl_Ostan_Asli, 
                                                        ID_tbl_SharOstan_Asli=@_ID_tbl_SharOstan_Asli,
                                                        CodePosti_Asli=@_CodePosti_Asli,
                                                        Tell_Asli=@_Tell_Asli,
                                                        Address_Asli=@_Address_Asli,

                                                        ID_tbl_Bank=@_ID_tbl_Bank,
                                                        ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                        ID_tbl_TypeHesab=@_ID_tbl_TypeHesab,
                                                        HesabNumber_TarafHesab=@_HesabNumber_TarafHesab,
                                                        Sagf_Eteb_Snd_TarafHesab=@_Sagf_Eteb_Snd_TarafHesab,
                                                        Sagf_Eteb_Ngd_TarafHesab=@_Sagf_Eteb_Ngd_TarafHesab,

                                                        Bzy_TarafHesab=@_Bzy_TarafHesab,
                                                        Karmand_TarafHesab=@_Karmand_TarafHesab,
                                                        Aval_Mnd_Karmand=@_Aval_Mnd_Karmand,
                                                        Aval_Type_Karmand=@_Aval_Type_Karmand,
                                                        Jensyat_Karmand_TarafHesab=@_Jensyat_Karmand_TarafHesab,
                                                        ID_tbl_Ostan_Tv=@_ID_tbl_Ostan_Tv, 
                                                        ID_tbl_SharOstan_Tv=@_ID_tbl_SharOstan_Tv,
                                                        ID_tbl_Ostan_Sd=@_ID_tbl_Ostan_Sd, 
                                                        ID_tbl_SharOstan_Sd=@_ID_tbl_SharOstan_Sd,
                                                        Shomare_Shenasname_Karmand_TarafHesab=@_Shomare_Shenasname_Karmand_TarafHesab,

                                                        Serial_Shenasname_Karmand_TarafHesab=@_Serial_Shenasname_Karmand_TarafHesab,
                                                        Fathername_Karmand_TarafHesab=@_Fathername_Karmand_TarafHesab,
                                                        MadrakTahsily_Karmand_TarafHesab=@_MadrakTahsily_Karmand_TarafHesab,
                                                        Sarbazy_Karmand_TarafHesab=@_Sarbazy_Karmand_TarafHesab,
                                                        Marrid_Karmand_TarafHesab=@_Marrid_Karmand_TarafHesab,
                                                        Tedad_Farzand_Karmand_TarafHesab=@_Tedad_Farzand_Karmand_TarafHesab,
                                                        Tedad_Takafol_Karmand_TarafHesab=@_Tedad_Takafol_Karmand_TarafHesab,

                                                        Dt_Es=@_Dt_Es,
                                                        Dt_Pay=@_Dt_Pay,
                                                        Number_Bime_Karmand_TarafHesab=@_Number_Bime_Karmand_TarafHesab,
                                                        Number_BimeTakmily_Karmand_TarafHesab=@_Number_BimeTakmily_Karmand_TarafHesab,
                                                        SabegeBime_Karmand_TarafHesab=@_SabegeBime_Karmand_TarafHesab,
                                                        Typ_Mal=@_Typ_Mal,
                                                        Location_TarafHesab=@_Location_TarafHesab
                                                        where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";

                // Parameters mirror Update's, on cmd1 instead of cmd.
                cmd1.Parameters.AddWithValue("_Code_TarafHesab", SqlDbType.BigInt).Value = _Code_TarafHesab;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab", SqlDbType.NVarChar).Value = _Type_TarafHesab;

                // Group and National IDs; a fresh instance sends 0 for both.
                cmd1.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
                cmd1.Parameters.AddWithValue("_National_TarafHesab", SqlDbType.Int).Value = _National_TarafHesab;
                cmd1.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
                cmd1.Parameters.AddWithValue("_CodeMelli_TarafHesab", SqlDbType.NVarChar).Value = _CodeMelli_TarafHesab;
                cmd1.Parameters.AddWithValue("_CodeEgtesad_TarafHesab", SqlDbType.NVarChar).Value = _CodeEgtesad_TarafHesab;
                cmd1.Parameters.AddWithValue("_State_TarafHesab", SqlDbType.NVarChar).Value = _State_TarafHesab;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;
                cmd1.Parameters.AddWithValue("_BirthDay_TarafHesab", SqlDbType.NVarChar).Value = _BirthDay_TarafHesab;
                cmd1.Parameters.AddWithValue("_Marrid_Date_TarafHesab", SqlDbType.NVarChar).Value = _Marrid_Date_TarafHesab;

                // Supplier and buyer flags, amounts and types; neither Darayi column is part of
                // this statement.
                cmd1.Parameters.AddWithValue("_Tamin_Konande_TarafHesab", SqlDbType.Bit).Value = _Tamin_Konande_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
                cmd1.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;

                cmd1.Parameters.AddWithValue("_Kharidar_TarafHesab", SqlDbType.Bit).Value = _Kharidar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
                cmd1.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
                cmd1.Parameters.AddWithValue("_Jelogiri_Had_Etebar_TarafHesab", SqlDbType.Bit).Value = _Jelogiri_Had_Etebar_TarafHesab;

                // Contact and address values replace the stored ones.
                cmd1.Parameters.AddWithValue("_ChelPhone_TarafHesab", SqlDbType.NVarChar).Value = _ChelPhone_TarafHesab;
                cmd1.Parameters.AddWithValue("_Fax_TarafHesab", SqlDbType.NVarChar).Value = _Fax_TarafHesab;
                cmd1.Parameters.AddWithValue("_Email_TarafHesab", SqlDbType.NVarChar).Value = _Email_TarafHesab;
                cmd1.Parameters.AddWithValue("_Website_TarafHesab", SqlDbType.NVarChar).Value = _Website_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
                cmd1.Parameters.AddWithValue("_CodePosti_Home_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tell_Home_TarafHesab", SqlDbType.NVarChar).Value = _Tell_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_Address_Home_TarafHesab", SqlDbType.NVarChar).Value = _Address_Home_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan1", SqlDbType.Int).Value = _ID_tbl_Ostan1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan1", SqlDbType.Int).Value = _ID_tbl_SharOstan1;
                cmd1.Parameters.AddWithValue("_CodePosti_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _CodePosti_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tell_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Tell_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_Address_MahaleKar_TarafHesab", SqlDbType.NVarChar).Value = _Address_MahaleKar_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Asli", SqlDbType.Int).Value = _ID_tbl_Ostan_Asli;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Asli", SqlDbType.Int).Value = _ID_tbl_SharOstan_Asli;
                cmd1.Parameters.AddWithValue("_CodePosti_Asli", SqlDbType.NVarChar).Value = _CodePosti_Asli;
                cmd1.Parameters.AddWithValue("_Tell_Asli", SqlDbType.NVarChar).Value = _Tell_Asli;
                cmd1.Parameters.AddWithValue("_Address_Asli", SqlDbType.NVarChar).Value = _Address_Asli;

                // Bank IDs and credit ceilings.
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_HesabNumber_TarafHesab", SqlDbType.NVarChar).Value = _HesabNumber_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sagf_Eteb_Snd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Snd_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sagf_Eteb_Ngd_TarafHesab", SqlDbType.Decimal).Value = _Sagf_Eteb_Ngd_TarafHesab;

                // Bzy and the employee fields are rewritten.
                cmd1.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
                cmd1.Parameters.AddWithValue("_Karmand_TarafHesab", SqlDbType.Bit).Value = _Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
                cmd1.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
                cmd1.Parameters.AddWithValue("_Jensyat_Karmand_TarafHesab", SqlDbType.Int).Value = _Jensyat_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Tv", SqlDbType.Int).Value = _ID_tbl_Ostan_Tv;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Tv", SqlDbType.Int).Value = _ID_tbl_SharOstan_Tv;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan_Sd", SqlDbType.Int).Value = _ID_tbl_Ostan_Sd;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan_Sd", SqlDbType.Int).Value = _ID_tbl_SharOstan_Sd;
                cmd1.Parameters.AddWithValue("_Shomare_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Shomare_Shenasname_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Serial_Shenasname_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Serial_Shenasname_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Fathername_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Fathername_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_MadrakTahsily_Karmand_TarafHesab", SqlDbType.Int).Value = _MadrakTahsily_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Sarbazy_Karmand_TarafHesab", SqlDbType.Int).Value = _Sarbazy_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Marrid_Karmand_TarafHesab", SqlDbType.Int).Value = _Marrid_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tedad_Farzand_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Farzand_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tedad_Takafol_Karmand_TarafHesab", SqlDbType.Int).Value = _Tedad_Takafol_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Dt_Es", SqlDbType.NVarChar).Value = _Dt_Es;
                cmd1.Parameters.AddWithValue("_Dt_Pay", SqlDbType.NVarChar).Value = _Dt_Pay;
                cmd1.Parameters.AddWithValue("_Number_Bime_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_Bime_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_Number_BimeTakmily_Karmand_TarafHesab", SqlDbType.NVarChar).Value = _Number_BimeTakmily_Karmand_TarafHesab;
                cmd1.Parameters.AddWithValue("_SabegeBime_Karmand_TarafHesab", SqlDbType.Int).Value = _SabegeBime_Karmand_TarafHesab;

                // The last two columns of the SET list.
                cmd1.Parameters.AddWithValue("_Typ_Mal", SqlDbType.Int).Value = _Typ_Mal;
                cmd1.Parameters.AddWithValue("_Location_TarafHesab", SqlDbType.NVarChar).Value = _Location_TarafHesab;

                // The only value that picks the row.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                // Unlike the plain Update, this method reports docommand1's result to its caller.
                if (docommand1(query1))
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
        /// Transactional form of the rename. It also matches on ID_tbl_Sarfasl, so it may change
        /// several rows.
        /// </summary>
        public Boolean Update_Name_TarafHesab_FrmSarfasl_Taransaction()
        {
            // Exceptions inside become false.
            try
            {
                // Matches on the Sarfasl key, as in the plain rename.
                String query1 = @"update tbl_TarafHesab set Name_TarafHesab=@_Name_TarafHesab
                                                       where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                // The Sarfasl key that selects the rows; it starts at 0.
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
                // The new name written to each matching row.
                cmd1.Parameters.AddWithValue("_Name_TarafHesab", SqlDbType.NVarChar).Value = _Name_TarafHesab;
                // The result reflects docommand1's report for the whole statement, however many
                // rows it changed.
                if (docommand1(query1))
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
        /// Transactional form of Update_Type_TarafHesab_Samane_Moadyan: writes only that column of
        /// the row picked by _ID_tbl_TarafHesab on cmd1, reports docommand1's result, and returns
        /// false on any exception.
        /// </summary>
        public Boolean Update_Type_TarafHesab_Samane_Moadyan_Taransaction()
        {
            try
            {
                // Same one-column statement as the plain method.
                String query1 = @"update tbl_TarafHesab set Type_TarafHesab_Samane_Moadyan=@_Type_TarafHesab_Samane_Moadyan
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                // Key of the row to change.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                // Sent as Int.
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Samane_Moadyan", SqlDbType.Int).Value = _Type_TarafHesab_Samane_Moadyan;
                // Parameters are cleared on both outcomes.
                if (docommand1(query1))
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
        /// Transactional one-column write of the supplier Darayi value; it returns false on a
        /// reported failure or on any exception.
        /// </summary>
        public Boolean Update_Darayi_TaminKonande_Taransaction()
        {
            try
            {
                // Same statement as Update_Darayi_TaminKonande.
                String query1 = @"update tbl_TarafHesab set Darayi_TaminKonande=@_Darayi_TaminKonande
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                // Key of the row to change.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Darayi_TaminKonande", SqlDbType.Int).Value = _Darayi_TaminKonande;
                // The result comes straight from docommand1.
                if (docommand1(query1))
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
        /// Transactional one-column write of the buyer Darayi value, with the same true/false rules
        /// as its siblings.
        /// </summary>
        public Boolean Update_Darayi_Kharidar_Taransaction()
        {
            try
            {
                // Same statement as Update_Darayi_Kharidar.
                String query1 = @"update tbl_TarafHesab set Darayi_Kharidar=@_Darayi_Kharidar
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                // Key of the row to change.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Darayi_Kharidar", SqlDbType.Int).Value = _Darayi_Kharidar;
                // The result comes straight from docommand1.
                if (docommand1(query1))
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
        /// Transactional form of Update_Aval_Mnd_Kharidar: amount and type change together, and the
        /// buyer flag is left alone.
        /// </summary>
        public Boolean Update_Aval_Mnd_Kharidar_Taransaction()
        {
            try
            {
                // Two columns in one statement on the caller's transaction.
                String query1 = @"update tbl_TarafHesab set Aval_Mnd_Kharidar=@_Aval_Mnd_Kharidar,
                                                       Aval_Type_Kharidar=@_Aval_Type_Kharidar
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Kharidar", SqlDbType.Decimal).Value = _Aval_Mnd_Kharidar;
                // Must not be null, or the statement fails and the method returns false.
                cmd1.Parameters.AddWithValue("_Aval_Type_Kharidar", SqlDbType.NVarChar).Value = _Aval_Type_Kharidar;
                if (docommand1(query1))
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
        /// Transactional form of Update_Aval_Mnd_TaminKonande: supplier amount and type as one
        /// pair.
        /// </summary>
        public Boolean Update_Aval_Mnd_TaminKonande_Taransaction()
        {
            try
            {
                // Two columns in one statement on the caller's transaction.
                String query1 = @"update tbl_TarafHesab set Aval_Mnd_TaminKonande=@_Aval_Mnd_TaminKonande,
                                                       Aval_Type_TaminKonande=@_Aval_Type_TaminKonande
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_TaminKonande", SqlDbType.Decimal).Value = _Aval_Mnd_TaminKonande;
                // Must be set before the call.
                cmd1.Parameters.AddWithValue("_Aval_Type_TaminKonande", SqlDbType.NVarChar).Value = _Aval_Type_TaminKonande;
                if (docommand1(query1))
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
        /// Transactional form of Update_Aval_Mnd_Karmand: employee amount and type as one pair.
        /// </summary>
        public Boolean Update_Aval_Mnd_Karmand_Taransaction()
        {
            try
            {
                // Two columns in one statement on the caller's transaction.
                String query1 = @"update tbl_TarafHesab set Aval_Mnd_Karmand=@_Aval_Mnd_Karmand,
                                                       Aval_Type_Karmand=@_Aval_Type_Karmand
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Aval_Mnd_Karmand", SqlDbType.Decimal).Value = _Aval_Mnd_Karmand;
                // Must be set before the call.
                cmd1.Parameters.AddWithValue("_Aval_Type_Karmand", SqlDbType.NVarChar).Value = _Aval_Type_Karmand;
                if (docommand1(query1))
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
        /// Transactional form of Save_TarafHesab, with the same role rules. It differs in two ways.
        /// _Type_TarafHesab_Samane_Moadyan is not reset here, so it keeps its previous value.
        /// _Location_TarafHesab is set to "0" instead of "".
        /// </summary>
        public Boolean Save_TarafHesab_Taransaction(String Name_Str, long Code_Str, String Type_TarafHesab)
        {
            // Insert_Taransaction catches its own exceptions and returns false, so this catch only
            // sees exceptions from the steps before that call.
            try
            {
                // The same reset as in Save_TarafHesab, field by field, apart from the differences
                // noted above.
                _Code_TarafHesab = Code_Str;
                _Type_TarafHesab = "شخصی حقیقی";
                _ID_tbl_Group_TF = 1;
                _Name_TarafHesab = Name_Str;
                _CodeMelli_TarafHesab = "";
                _CodeEgtesad_TarafHesab = "";
                _State_TarafHesab = "فعال";
                _State = true;
                _ID_tbl_Job = 1;
                _BirthDay_TarafHesab = "";
                _Marrid_Date_TarafHesab = "";

                _Tamin_Konande_TarafHesab = false;
                // Exact, case-sensitive match, the same as in the plain Save.
                if (Type_TarafHesab == "Tamin_Konande") _Tamin_Konande_TarafHesab = true;
                _Aval_Mnd_TaminKonande = 0;
                _Aval_Type_TaminKonande = "بی حساب";
                // Darayi values become 1 for both roles here as well.
                _Darayi_TaminKonande = 1;

                _Kharidar_TarafHesab = false;
                if (Type_TarafHesab == "Moshtary") _Kharidar_TarafHesab = true;
                _Aval_Mnd_Kharidar = 0;
                _Aval_Type_Kharidar = "بی حساب";
                _Darayi_Kharidar = 1;
                // The credit-limit flag starts false.
                _Jelogiri_Had_Etebar_TarafHesab = false;

                // Contact and address texts become "" and address IDs 1.
                _ChelPhone_TarafHesab = "";
                _Fax_TarafHesab = "";
                _Email_TarafHesab = "";
                _Website_TarafHesab = "";
                _ID_tbl_Ostan = 1;
                _ID_tbl_SharOstan = 1;
                _CodePosti_Home_TarafHesab = "";
                _Tell_Home_TarafHesab = "";
                _Address_Home_TarafHesab = "";

                _ID_tbl_Ostan1 = 1;
                _ID_tbl_SharOstan1 = 1;
                _CodePosti_MahaleKar_TarafHesab = "";
                _Tell_MahaleKar_TarafHesab = "";
                _Address_MahaleKar_TarafHesab = "";

                _ID_tbl_Ostan_Asli = 1;
                _ID_tbl_SharOstan_Asli = 1;
                _CodePosti_Asli = "";
                _Tell_Asli = "";
                _Address_Asli = "";

                // Bank IDs become 1 and both ceilings 0.
                _ID_tbl_Bank = 1;
                _ID_tbl_BanchBank = 1;
                _ID_tbl_TypeHesab = 1;
                _HesabNumber_TarafHesab = "";
                _Sagf_Eteb_Snd_TarafHesab = 0;
                _Sagf_Eteb_Ngd_TarafHesab = 0;

                _Karmand_TarafHesab = false;
                // Employee flag: true only for the exact string "Karmand".
                if (Type_TarafHesab == "Karmand") _Karmand_TarafHesab = true;
                _Aval_Mnd_Karmand = 0;
                _Aval_Type_Karmand = "بی حساب";
                _Jensyat_Karmand_TarafHesab = 0;
                _ID_tbl_Ostan_Tv = 1;
                _ID_tbl_SharOstan_Tv = 1;
                _ID_tbl_Ostan_Sd = 1;
                _ID_tbl_SharOstan_Sd = 1;
                _Shomare_Shenasname_Karmand_TarafHesab = "";
                _Serial_Shenasname_Karmand_TarafHesab = "";
                _Fathername_Karmand_TarafHesab = "";
                _MadrakTahsily_Karmand_TarafHesab = 0;
                _Sarbazy_Karmand_TarafHesab = 0;
                _Marrid_Karmand_TarafHesab = 0;
                _Tedad_Farzand_Karmand_TarafHesab = 0;
                _Tedad_Takafol_Karmand_TarafHesab = 0;
                _Dt_Es = "";
                _Dt_Pay = "";
                _Number_Bime_Karmand_TarafHesab = "";
                _Number_BimeTakmily_Karmand_TarafHesab = "";
                _SabegeBime_Karmand_TarafHesab = 0;

                _Typ_Mal = 0;
                // This differs from the "" written by Save_TarafHesab, so rows created by the two
                // paths store different Location values.
                _Location_TarafHesab = "0";
                // Returns Insert_Taransaction's result, so false can mean a reported failure or an
                // exception that was swallowed there without a message.
                return Insert_Taransaction();
            }
            catch (Exception e)
            {
                // Same message box as the plain Save, shown only for exceptions raised before the
                // insert call.
                MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Transactional write of the Bzy flag alone, with the same true/false rules as the other
        /// _Taransaction updates.
        /// </summary>
        public Boolean Update_Bzy_TarafHesab_Taransaction()
        {
            try
            {
                // Same statement as Update_Bzy_TarafHesab.
                String query1 = @"update tbl_TarafHesab set Bzy_TarafHesab=@_Bzy_TarafHesab
                                                       where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                // Key of the row to change.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Bzy_TarafHesab", SqlDbType.Bit).Value = _Bzy_TarafHesab;
                // The result comes straight from docommand1.
                if (docommand1(query1))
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
        /// Transactional delete by primary key. A false return lets the caller roll back together
        /// with the other steps of the same transaction.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                // Same statement as Delete.
                String query1 = @"delete tbl_TarafHesab where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                // The key must be set before the call.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                // The result comes straight from docommand1.
                if (docommand1(query1))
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
        /// Runs the given SQL text on cmd1 within the caller's transaction, so it can see rows that
        /// the transaction has not yet committed.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // Replaced by the table that dataselect1 returns.
            DataTable dt = new DataTable();
            // No connect or disconnect here; the caller's open connection on cmd1 is used.
            dt = dataselect1(query);
            // Parameters the caller put on cmd1 are cleared once the result is read.
            cmd1.Parameters.Clear();
            // The connection stays open for the rest of the caller's transaction.
            return dt;
        }
    }
}
