/*
 * Keeps one tbl_Sdr_Hkm decree in public fields and moves it to and from SQL Server through the
 * inherited command objects cmd and cmd1. A save normally has three steps: Chek_AllReady_Updated
 * compares the stored stamp with one read when the decree was opened, an update method writes the
 * data columns, and a LastUp method writes a new stamp of date, time and the current login. Each
 * write method binds the fields it needs as named parameters, runs its statement and then empties
 * the shared parameter list, so the same object can be reused for the next call. Reads pass raw
 * SQL text to select or select_Taransaction and hand back a DataTable. The transactional methods
 * turn failures into false, while the plain insert, update, stamp, delete and select let
 * exceptions reach the caller.
 */
using DataLayer;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Data access for one row of tbl_Sdr_Hkm. Callers fill the public fields, then call one
    /// method. The plain methods open and close their own connection through cmd. The _Taransaction
    /// methods use cmd1 and never connect or disconnect, so the caller must have opened the
    /// connection and transaction and must commit or roll back.
    /// </summary>
    public class tbl_Sdr_Hkm_Class : DataAccessLayer
    {
        #region open         
        //Body
        public long _ID_tbl_Sdr_Hkm = 0;
        /// <summary>
        /// Only the two insert methods write this value into N_Sdr_Hkm. Neither update statement
        /// has that column in its set list, so changing this field after the row exists does not
        /// reach the database through this class.
        /// </summary>
        public long _N_Sdr_Hkm = 0;
        /// <summary>
        /// Like _N_Sdr_Hkm, this long goes only into the insert statements. Neither update method
        /// sets column ID_tbl_TarafHesab, so a decree keeps the value it was inserted with.
        /// </summary>
        public long _ID_tbl_TarafHesab = 0;
        /// <summary>
        /// The int fields from here down to _Pye are sent unchanged by both insert and update.
        /// Their default 0 is stored as 0, because nothing in this class turns a zero into NULL or
        /// checks that the number points at an existing row.
        /// </summary>
        public int _ID_tbl_Hkm = 0;
        public int _ID_tbl_Mhl_Khdmt = 0;
        public int _ID_tbl_VSzman = 0;
        public int _ID_tbl_MshSzman = 0;
        public int _Type_Estekhdam = 0;
        public int _Type_Gard = 0;
        public int _Grp = 0;
        public int _Pye = 0;
        /// <summary>
        /// The five date strings default to null, unlike the stamp strings below, which start
        /// empty. They must be assigned before any insert or update, because SqlClient does not
        /// send a parameter whose Value is null and the statement then fails for a missing
        /// parameter. Their text is stored exactly as given, with no format check here.
        /// </summary>
        public string _Dt_Sdr;
        public string _Dt_RSdr;
        public string _Dt_ESdr;
        public string _Dt_BSdr;
        public string _Dt_TSdr;
        /// <summary>
        /// The double amounts from here to _Mblg_PEzaf_Tld_Sat are sent as C# doubles and converted
        /// by the database on the way in. Each one defaults to 0, so an amount the caller does not
        /// fill is saved as zero rather than left empty.
        /// </summary>
        public double _MblgHog_P_Roz = 0;
        public double _Mblg_PMorkhsi_Roz = 0;
        public double _Mblg_PGhybt_Roz = 0;
        public double _Mblg_PMamor_Roz = 0;
        public double _Mblg_PEzaf_Sat = 0;
        public double _Mblg_PEzaf_Kar_Tatil_Sat = 0;
        public double _Mblg_PKar_Tatil_Sat = 0;
        public double _Hog_P_Sat = 0;
        public double _Mblg_PTakh_Sat = 0;
        public double _Mblg_PKasr_Sat = 0;
        public double _Mblg_PMamor_Sat = 0;
        public double _Mblg_PEzaf_Tld_Sat = 0;
        /// <summary>
        /// This int code is stored by inserts and updates in the same way as the other codes. The
        /// class gives no meaning to its values and does not check their range.
        /// </summary>
        public int _Type_Vorod_Khoroj = 0;

        /// <summary>
        /// The four fields of this group are always written together by every insert and update.
        /// _ID_tbl_Bime and _Type_Bime_Darayi go in as ints, _chkBime_Mzy as a bool, and
        /// _Hog_PRoz_Bime as the double it holds.
        /// </summary>
        public int _ID_tbl_Bime = 0;
        public int _Type_Bime_Darayi = 0;
        public bool _chkBime_Mzy = false;
        public double _Hog_PRoz_Bime = 0;

        /// <summary>
        /// _Type_Malyat is an int code, _D_Mlyat, _D_Moaf and the two Moaf amounts are doubles, and
        /// the two rdo flags are bools. The class stores each one unchanged and does not check them
        /// against each other, so any rule that links them has to be kept by the caller.
        /// </summary>
        public int _Type_Malyat = 0;
        public double _D_Mlyat = 0;
        public double _D_Moaf = 0;
        public bool _rdoMala_Ba_Karkard = false;
        public bool _rdoMala_Ba_Karkard_Bim = false;
        public double _Moaf_DMal_Mzy_GMzy = 0;
        public double _Moaf_MMal_Mzy_GMzy = 0;

        /// <summary>
        /// These five flags and _chkM_M are bools, sent as bit values by every insert and update.
        /// Each is stored on its own, and no flag here changes or clears another field.
        /// </summary>
        public bool _chkEzaf_K_B = false;
        public bool _chkEzaf_T_B = false;
        public bool _chkEzaf_M_B = false;
        public bool _chkEzaf_K_M = false;
        public bool _chkEzaf_T_M = false;
        public bool _chkM_M = false;
        /// <summary>
        /// This amount is stored whether or not _chkM_M is set. Nothing here zeroes it when the
        /// flag is false, so a caller that needs a zero must assign it.
        /// </summary>
        public double _Mbg_M_M = 0;

        /// <summary>
        /// The type code and the two amounts are all written on every insert and update whatever
        /// the code holds. Neither amount is cleared or ignored based on _Type_Zakh_Mablag.
        /// </summary>
        public int _Type_Zakh_Mablag = 0;
        public double _Zakh_Mablag1 = 0;
        public double _Zakh_Mablag2 = 0;

        /// <summary>
        /// Creator of the row. Only Insert writes it; no update touches it.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up form the stamp that Chek_AllReady_Updated compares.
        /// Update and Update_Taransaction never write them. The matching LastUp method must run
        /// after a successful edit, or the next check will not see it.
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        /// Chek_AllReady_Updated passes this text to ShamsiDate.Check_Time, so the form that the
        /// saving screen writes is the form that a later check compares against.
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        /// Only the insert methods read this field. Both LastUp methods take the editor from the
        /// current login instead. Left at 0 on insert, it makes a new decree pass
        /// Chek_AllReady_Updated until its first stamp is written.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Adds a new decree with every field, including the initial stamp values, on its own
        /// connection. Exceptions from docommand propagate to the caller.
        /// </summary>
        public void Insert()
        {
            // Opens the connection that cmd runs on. The disconnect at the end of this method
            // closes it again, so each Insert works on a connection of its own.
            connect();
            // Each column in the first list pairs with the placeholder at the same place in
            // values, so a column that is added or removed must change both lists and the
            // parameter block below together. ID_tbl_Sdr_Hkm is not in the list and nothing here
            // reads a new key back, so _ID_tbl_Sdr_Hkm keeps whatever value it had before the
            // call.
            string query = @"insert into tbl_Sdr_Hkm(N_Sdr_Hkm,
                                                        ID_tbl_TarafHesab,
                                                        ID_tbl_Hkm,
                                                        ID_tbl_Mhl_Khdmt,
                                                        ID_tbl_VSzman,
                                                        ID_tbl_MshSzman,
                                                        Type_Estekhdam,
                                                        Type_Gard,
                                                        Grp,
                                                        Pye,
                                                        Dt_Sdr,
                                                        Dt_RSdr,
                                                        Dt_ESdr,
                                                        Dt_BSdr,
                                                        Dt_TSdr,

                                                        MblgHog_P_Roz,
                                                        Mblg_PMorkhsi_Roz,
                                                        Mblg_PGhybt_Roz,
                                                        Mblg_PMamor_Roz,
                                                        Mblg_PEzaf_Sat,
                                                        Mblg_PEzaf_Kar_Tatil_Sat,
                                                        Mblg_PKar_Tatil_Sat,
                                                        Hog_P_Sat,
                                                        Mblg_PTakh_Sat,
                                                        Mblg_PKasr_Sat,
                                                        Mblg_PMamor_Sat,
                                                        Mblg_PEzaf_Tld_Sat,
                                                        Type_Vorod_Khoroj,

                                                        ID_tbl_Bime,
                                                        Type_Bime_Darayi,
                                                        chkBime_Mzy,
                                                        Hog_PRoz_Bime,

                                                        Type_Malyat,
                                                        D_Mlyat,
                                                        D_Moaf,
                                                        rdoMala_Ba_Karkard,
                                                        rdoMala_Ba_Karkard_Bim,
                                                        Moaf_DMal_Mzy_GMzy,
                                                        Moaf_MMal_Mzy_GMzy,

                                                        chkEzaf_K_B,
                                                        chkEzaf_T_B,
                                                        chkEzaf_M_B,
                                                        chkEzaf_K_M,
                                                        chkEzaf_T_M,
                                                        chkM_M,
                                                        Mbg_M_M,

                                                        Type_Zakh_Mablag,
                                                        Zakh_Mablag1,
                                                        Zakh_Mablag2,

                                                        ID_tbl_Users,
                                                        Dt_Up,
                                                        Tm_Up,
                                                        ID_tbl_Users_Up) 
                                                        values(@_N_Sdr_Hkm,
                                                        @_ID_tbl_TarafHesab,
                                                        @_ID_tbl_Hkm,
                                                        @_ID_tbl_Mhl_Khdmt,
                                                        @_ID_tbl_VSzman,
                                                        @_ID_tbl_MshSzman,
                                                        @_Type_Estekhdam,
                                                        @_Type_Gard,
                                                        @_Grp,
                                                        @_Pye,
                                                        @_Dt_Sdr,
                                                        @_Dt_RSdr,
                                                        @_Dt_ESdr,
                                                        @_Dt_BSdr,
                                                        @_Dt_TSdr,

                                                        @_MblgHog_P_Roz,
                                                        @_Mblg_PMorkhsi_Roz,
                                                        @_Mblg_PGhybt_Roz,
                                                        @_Mblg_PMamor_Roz,
                                                        @_Mblg_PEzaf_Sat,
                                                        @_Mblg_PEzaf_Kar_Tatil_Sat,
                                                        @_Mblg_PKar_Tatil_Sat,
                                                        @_Hog_P_Sat,
                                                        @_Mblg_PTakh_Sat,
                                                        @_Mblg_PKasr_Sat,
                                                        @_Mblg_PMamor_Sat,
                                                        @_Mblg_PEzaf_Tld_Sat,
                                                        @_Type_Vorod_Khoroj,

                                                        @_ID_tbl_Bime,
                                                        @_Type_Bime_Darayi,
                                                        @_chkBime_Mzy,
                                                        @_Hog_PRoz_Bime,

                                                        @_Type_Malyat,
                                                        @_D_Mlyat,
                                                        @_D_Moaf,
                                                        @_rdoMala_Ba_Karkard,
                                                        @_rdoMala_Ba_Karkard_Bim,
                                                        @_Moaf_DMal_Mzy_GMzy,
                                                        @_Moaf_MMal_Mzy_GMzy,

                                                        @_chkEzaf_K_B,
                                                        @_chkEzaf_T_B,
                                                        @_chkEzaf_M_B,
                                                        @_chkEzaf_K_M,
                                                        @_chkEzaf_T_M,
                                                        @_chkM_M,
                                                        @_Mbg_M_M,

                                                        @_Type_Zakh_Mablag,
                                                        @_Zakh_Mablag1,
                                                        @_Zakh_Mablag2,

                                                        @_ID_tbl_Users,
                                                        @_Dt_Up,
                                                        @_Tm_Up,
                                                        @_ID_tbl_Users_Up)";

            // Each parameter is sent with the value assigned through .Value, so its database type
            // follows that C# value: long, int, double, bool or string.
            cmd.Parameters.AddWithValue("_N_Sdr_Hkm", SqlDbType.BigInt).Value = _N_Sdr_Hkm;
            // The parameters are matched to the @ placeholders by name, not by their place in this
            // block, so the order of these lines does not decide which value goes to which column.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_ID_tbl_MshSzman", SqlDbType.Int).Value = _ID_tbl_MshSzman;
            cmd.Parameters.AddWithValue("_Type_Estekhdam", SqlDbType.Int).Value = _Type_Estekhdam;
            cmd.Parameters.AddWithValue("_Type_Gard", SqlDbType.Int).Value = _Type_Gard;
            cmd.Parameters.AddWithValue("_Grp", SqlDbType.Int).Value = _Grp;
            cmd.Parameters.AddWithValue("_Pye", SqlDbType.Int).Value = _Pye;
            // Dates go in as text exactly as the caller formatted them. Nothing here converts or
            // validates them, so the stored text is only as consistent as the screens that build
            // it.
            cmd.Parameters.AddWithValue("_Dt_Sdr", SqlDbType.NVarChar).Value = _Dt_Sdr;
            cmd.Parameters.AddWithValue("_Dt_RSdr", SqlDbType.NVarChar).Value = _Dt_RSdr;
            cmd.Parameters.AddWithValue("_Dt_ESdr", SqlDbType.NVarChar).Value = _Dt_ESdr;
            cmd.Parameters.AddWithValue("_Dt_BSdr", SqlDbType.NVarChar).Value = _Dt_BSdr;
            cmd.Parameters.AddWithValue("_Dt_TSdr", SqlDbType.NVarChar).Value = _Dt_TSdr;
            cmd.Parameters.AddWithValue("_MblgHog_P_Roz", SqlDbType.Decimal).Value = _MblgHog_P_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PMorkhsi_Roz", SqlDbType.Decimal).Value = _Mblg_PMorkhsi_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PGhybt_Roz", SqlDbType.Decimal).Value = _Mblg_PGhybt_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PMamor_Roz", SqlDbType.Decimal).Value = _Mblg_PMamor_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Hog_P_Sat", SqlDbType.Decimal).Value = _Hog_P_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PTakh_Sat", SqlDbType.Decimal).Value = _Mblg_PTakh_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PKasr_Sat", SqlDbType.Decimal).Value = _Mblg_PKasr_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PMamor_Sat", SqlDbType.Decimal).Value = _Mblg_PMamor_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Tld_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Tld_Sat;
            cmd.Parameters.AddWithValue("_Type_Vorod_Khoroj", SqlDbType.Int).Value = _Type_Vorod_Khoroj;
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
            cmd.Parameters.AddWithValue("_Type_Bime_Darayi", SqlDbType.Int).Value = _Type_Bime_Darayi;
            cmd.Parameters.AddWithValue("_chkBime_Mzy", SqlDbType.Bit).Value = _chkBime_Mzy;
            cmd.Parameters.AddWithValue("_Hog_PRoz_Bime", SqlDbType.Bit).Value = _Hog_PRoz_Bime;
            cmd.Parameters.AddWithValue("_Type_Malyat", SqlDbType.Int).Value = _Type_Malyat;
            cmd.Parameters.AddWithValue("_D_Mlyat", SqlDbType.Decimal).Value = _D_Mlyat;
            cmd.Parameters.AddWithValue("_D_Moaf", SqlDbType.Decimal).Value = _D_Moaf;
            cmd.Parameters.AddWithValue("_rdoMala_Ba_Karkard", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard;
            cmd.Parameters.AddWithValue("_rdoMala_Ba_Karkard_Bim", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard_Bim;
            cmd.Parameters.AddWithValue("_Moaf_DMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_DMal_Mzy_GMzy;
            cmd.Parameters.AddWithValue("_Moaf_MMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_MMal_Mzy_GMzy;
            cmd.Parameters.AddWithValue("_chkEzaf_K_B", SqlDbType.Bit).Value = _chkEzaf_K_B;
            cmd.Parameters.AddWithValue("_chkEzaf_T_B", SqlDbType.Bit).Value = _chkEzaf_T_B;
            cmd.Parameters.AddWithValue("_chkEzaf_M_B", SqlDbType.Bit).Value = _chkEzaf_M_B;
            cmd.Parameters.AddWithValue("_chkEzaf_K_M", SqlDbType.Bit).Value = _chkEzaf_K_M;
            cmd.Parameters.AddWithValue("_chkEzaf_T_M", SqlDbType.Bit).Value = _chkEzaf_T_M;
            cmd.Parameters.AddWithValue("_chkM_M", SqlDbType.Bit).Value = _chkM_M;
            cmd.Parameters.AddWithValue("_Mbg_M_M", SqlDbType.Decimal).Value = _Mbg_M_M;
            cmd.Parameters.AddWithValue("_Type_Zakh_Mablag", SqlDbType.Int).Value = _Type_Zakh_Mablag;
            cmd.Parameters.AddWithValue("_Zakh_Mablag1", SqlDbType.Decimal).Value = _Zakh_Mablag1;
            cmd.Parameters.AddWithValue("_Zakh_Mablag2", SqlDbType.Decimal).Value = _Zakh_Mablag2;
            // The creator comes from _ID_tbl_Users as the caller set it. Unlike the LastUp
            // methods, Insert does not read the current login, so this field must be filled before
            // the call.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.NVarChar).Value = _ID_tbl_Users;
            // The first stamp comes from the fields as the caller set them. With the defaults it
            // is two empty strings and user 0, which Chek_AllReady_Updated treats as never
            // stamped.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Parameters are cleared after the command because cmd is shared. If they were left,
            // the next call would add duplicate names and fail.
            docommand(query);
            cmd.Parameters.Clear();
            // Runs after the parameters are cleared, closing the connection opened at the top, so
            // the next plain call starts with a closed connection and an empty list.
            disconnect();
        }
        /// <summary>
        /// Overwrites the editable columns of one decree. N_Sdr_Hkm, ID_tbl_TarafHesab, the creator
        /// and the stamp columns are left as they are. Call Chek_AllReady_Updated before this and
        /// Update_LastUp after it.
        /// </summary>
        public void Update()
        {
            // Opens the connection for this update alone; the disconnect at the end closes it, so
            // this edit is not grouped with other statements.
            connect();
            // Only the key in the where clause picks the row. The set list reuses the placeholder
            // names of Insert, so both methods follow the same naming from field to parameter.
            // Mblg_PEzaf_Tld_Sat comes before Mblg_PMamor_Sat here, the reverse of Insert, which
            // does not matter because each value is matched by name.
            string query = @"update tbl_Sdr_Hkm set ID_tbl_Hkm=@_ID_tbl_Hkm,
                                                        ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt,
                                                        ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                        ID_tbl_MshSzman=@_ID_tbl_MshSzman,
                                                        Type_Estekhdam=@_Type_Estekhdam,
                                                        Type_Gard=@_Type_Gard,
                                                        Grp=@_Grp,
                                                        Pye=@_Pye,
                                                        Dt_Sdr=@_Dt_Sdr,
                                                        Dt_RSdr=@_Dt_RSdr,
                                                        Dt_ESdr=@_Dt_ESdr,
                                                        Dt_BSdr=@_Dt_BSdr,
                                                        Dt_TSdr=@_Dt_TSdr,

                                                        MblgHog_P_Roz=@_MblgHog_P_Roz,
                                                        Mblg_PMorkhsi_Roz=@_Mblg_PMorkhsi_Roz,
                                                        Mblg_PGhybt_Roz=@_Mblg_PGhybt_Roz,
                                                        Mblg_PMamor_Roz=@_Mblg_PMamor_Roz,
                                                        Mblg_PEzaf_Sat=@_Mblg_PEzaf_Sat,
                                                        Mblg_PEzaf_Kar_Tatil_Sat=@_Mblg_PEzaf_Kar_Tatil_Sat,
                                                        Mblg_PKar_Tatil_Sat=@_Mblg_PKar_Tatil_Sat,
                                                        Hog_P_Sat=@_Hog_P_Sat,
                                                        Mblg_PTakh_Sat=@_Mblg_PTakh_Sat,
                                                        Mblg_PKasr_Sat=@_Mblg_PKasr_Sat,
                                                        Mblg_PEzaf_Tld_Sat=@_Mblg_PEzaf_Tld_Sat,
                                                        Mblg_PMamor_Sat=@_Mblg_PMamor_Sat,
                                                        Type_Vorod_Khoroj=@_Type_Vorod_Khoroj,

                                                        ID_tbl_Bime=@_ID_tbl_Bime,
                                                        Type_Bime_Darayi=@_Type_Bime_Darayi,
                                                        chkBime_Mzy=@_chkBime_Mzy,
                                                        Hog_PRoz_Bime=@_Hog_PRoz_Bime,

                                                        Type_Malyat=@_Type_Malyat,
                                                        D_Mlyat=@_D_Mlyat,
                                                        D_Moaf=@_D_Moaf,
                                                        rdoMala_Ba_Karkard=@_rdoMala_Ba_Karkard,
                                                        rdoMala_Ba_Karkard_Bim=@_rdoMala_Ba_Karkard_Bim,
                                                        Moaf_DMal_Mzy_GMzy=@_Moaf_DMal_Mzy_GMzy,
                                                        Moaf_MMal_Mzy_GMzy=@_Moaf_MMal_Mzy_GMzy,

                                                        chkEzaf_K_B=@_chkEzaf_K_B,
                                                        chkEzaf_T_B=@_chkEzaf_T_B,
                                                        chkEzaf_M_B=@_chkEzaf_M_B,
                                                        chkEzaf_K_M=@_chkEzaf_K_M,
                                                        chkEzaf_T_M=@_chkEzaf_T_M,
                                                        chkM_M=@_chkM_M,
                                                        Mbg_M_M=@_Mbg_M_M,

                                                        Type_Zakh_Mablag=@_Type_Zakh_Mablag,
                                                        Zakh_Mablag1=@_Zakh_Mablag1,
                                                        Zakh_Mablag2=@_Zakh_Mablag2
                                                        where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";

            cmd.Parameters.AddWithValue("_N_Sdr_Hkm", SqlDbType.BigInt).Value = _N_Sdr_Hkm;
            // These bindings follow Insert's, without ID_tbl_TarafHesab, the creator and the three
            // stamp fields, which this statement does not set.
            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_ID_tbl_MshSzman", SqlDbType.Int).Value = _ID_tbl_MshSzman;
            cmd.Parameters.AddWithValue("_Type_Estekhdam", SqlDbType.Int).Value = _Type_Estekhdam;
            cmd.Parameters.AddWithValue("_Type_Gard", SqlDbType.Int).Value = _Type_Gard;
            cmd.Parameters.AddWithValue("_Grp", SqlDbType.Int).Value = _Grp;
            cmd.Parameters.AddWithValue("_Pye", SqlDbType.Int).Value = _Pye;
            cmd.Parameters.AddWithValue("_Dt_Sdr", SqlDbType.NVarChar).Value = _Dt_Sdr;
            cmd.Parameters.AddWithValue("_Dt_RSdr", SqlDbType.NVarChar).Value = _Dt_RSdr;
            cmd.Parameters.AddWithValue("_Dt_ESdr", SqlDbType.NVarChar).Value = _Dt_ESdr;
            cmd.Parameters.AddWithValue("_Dt_BSdr", SqlDbType.NVarChar).Value = _Dt_BSdr;
            cmd.Parameters.AddWithValue("_Dt_TSdr", SqlDbType.NVarChar).Value = _Dt_TSdr;
            cmd.Parameters.AddWithValue("_MblgHog_P_Roz", SqlDbType.Decimal).Value = _MblgHog_P_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PMorkhsi_Roz", SqlDbType.Decimal).Value = _Mblg_PMorkhsi_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PGhybt_Roz", SqlDbType.Decimal).Value = _Mblg_PGhybt_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PMamor_Roz", SqlDbType.Decimal).Value = _Mblg_PMamor_Roz;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
            cmd.Parameters.AddWithValue("_Hog_P_Sat", SqlDbType.Decimal).Value = _Hog_P_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PTakh_Sat", SqlDbType.Decimal).Value = _Mblg_PTakh_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PKasr_Sat", SqlDbType.Decimal).Value = _Mblg_PKasr_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PMamor_Sat", SqlDbType.Decimal).Value = _Mblg_PMamor_Sat;
            cmd.Parameters.AddWithValue("_Mblg_PEzaf_Tld_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Tld_Sat;
            cmd.Parameters.AddWithValue("_Type_Vorod_Khoroj", SqlDbType.Int).Value = _Type_Vorod_Khoroj;
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
            cmd.Parameters.AddWithValue("_Type_Bime_Darayi", SqlDbType.Int).Value = _Type_Bime_Darayi;
            cmd.Parameters.AddWithValue("_chkBime_Mzy", SqlDbType.Bit).Value = _chkBime_Mzy;
            cmd.Parameters.AddWithValue("_Hog_PRoz_Bime", SqlDbType.Bit).Value = _Hog_PRoz_Bime;
            cmd.Parameters.AddWithValue("_Type_Malyat", SqlDbType.Int).Value = _Type_Malyat;
            cmd.Parameters.AddWithValue("_D_Mlyat", SqlDbType.Decimal).Value = _D_Mlyat;
            cmd.Parameters.AddWithValue("_D_Moaf", SqlDbType.Decimal).Value = _D_Moaf;
            cmd.Parameters.AddWithValue("_rdoMala_Ba_Karkard", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard;
            cmd.Parameters.AddWithValue("_rdoMala_Ba_Karkard_Bim", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard_Bim;
            cmd.Parameters.AddWithValue("_Moaf_DMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_DMal_Mzy_GMzy;
            cmd.Parameters.AddWithValue("_Moaf_MMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_MMal_Mzy_GMzy;
            cmd.Parameters.AddWithValue("_chkEzaf_K_B", SqlDbType.Bit).Value = _chkEzaf_K_B;
            cmd.Parameters.AddWithValue("_chkEzaf_T_B", SqlDbType.Bit).Value = _chkEzaf_T_B;
            cmd.Parameters.AddWithValue("_chkEzaf_M_B", SqlDbType.Bit).Value = _chkEzaf_M_B;
            cmd.Parameters.AddWithValue("_chkEzaf_K_M", SqlDbType.Bit).Value = _chkEzaf_K_M;
            cmd.Parameters.AddWithValue("_chkEzaf_T_M", SqlDbType.Bit).Value = _chkEzaf_T_M;
            cmd.Parameters.AddWithValue("_chkM_M", SqlDbType.Bit).Value = _chkM_M;
            cmd.Parameters.AddWithValue("_Mbg_M_M", SqlDbType.Decimal).Value = _Mbg_M_M;
            cmd.Parameters.AddWithValue("_Type_Zakh_Mablag", SqlDbType.Int).Value = _Type_Zakh_Mablag;
            cmd.Parameters.AddWithValue("_Zakh_Mablag1", SqlDbType.Decimal).Value = _Zakh_Mablag1;
            cmd.Parameters.AddWithValue("_Zakh_Mablag2", SqlDbType.Decimal).Value = _Zakh_Mablag2;
            // This key limits the update to one row. If it is still 0 on a new object, no row is
            // expected to match.
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            // No count of changed rows is read here, so a key that matches no row ends without a
            // message. Running Chek_AllReady_Updated beforehand is what catches a decree that was
            // deleted elsewhere.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the decree with the given date and time and the logged-in user, so later checks
        /// on other screens see this save.
        /// </summary>
        public void Update_LastUp()
        {
            // Opens a connection separate from the one Update used, so the edit and its stamp are
            // two independent writes on this path.
            connect();
            // Only the three stamp columns change and the decree's data stays as it is. That is
            // why this runs as a separate step after Update.
            string query = @"update tbl_Sdr_Hkm set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.Int).Value = _ID_tbl_Sdr_Hkm;
            // _Dt_Up and _Tm_Up are stored as the caller filled them. Example: screen A loads a
            // stamp of user 5, date D and time T1; screen B saves and stamps user 5, D and T2.
            // When A checks, the user and date agree, so the save goes on only if Check_Time
            // accepts T2 against T1.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor always comes from the current login in GlobalVars.dtPermissionUser, never
            // from _ID_tbl_Users_Up. int.Parse throws if that table has no rows or its ID is not
            // numeric.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the decree on its own connection. Other screens still holding it will get the
        /// "deleted" warning from Chek_AllReady_Updated.
        /// </summary>
        public void Delete()
        {
            // Opens a connection for the delete alone, in the same way as the other plain methods.
            connect();
            // Only the row with this key is removed. Nothing in this statement touches other
            // tables that may refer to the decree.
            string query = @"delete tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
            // _ID_tbl_Sdr_Hkm must hold the key of a loaded decree. At its default 0 the statement
            // matches nothing unless a row has key 0, and this method raises no error either way.
            cmd.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as is and returns the result on a fresh connection. Parameters
        /// are cleared afterwards for the next command on cmd.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt;
            // The empty table made here is replaced by the one dataselect returns, so the caller
            // receives whatever dataselect builds.
            dt = new DataTable();
            // connect comes before dataselect, so the query runs on a connection opened for this
            // call alone.
            connect();
            // The SQL text is sent exactly as given, with no parameters of its own. Callers build
            // their values into the text, as Chek_AllReady_Updated does with a long key turned
            // into digits.
            dt = dataselect(query);
            // Clearing here also removes any parameters a caller put on cmd before calling select,
            // so such parameters apply to this one query only.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Guards a save against changes made elsewhere since dt_Old was loaded. dt_Old must hold
        /// at least one row with ID_tbl_Users_Up, Dt_Up and Tm_Up columns read when the decree was
        /// opened. It returns true only when the decree still exists and its stamp matches, or it
        /// was never stamped. Every false result has already shown a warning, so callers only need
        /// to stop.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Sdr_Hkm1)
        {
            // Any exception inside, such as a failed query, a missing column or an empty dt_Old,
            // lands in the catch below, which shows the exception text and returns false. Example:
            // dt_Old with no rows while the stored stamp is user 8 throws at dt_Old.Rows[0] and
            // blocks the save.
            try
            {
                // ShamsiDate supplies the date and time comparisons used after the user check. The
                // code takes a false result from either helper as a mismatch.
                ShamsiDate sh = new ShamsiDate();
                // Reused for both queries below; each call to select replaces it with a fresh
                // table, so the second query does not see the first one's rows.
                DataTable dt_NOwUpdate = new DataTable();
                // Existence is checked first, so a deleted decree gets its own message rather than
                // an index error on Rows[0] below.
                dt_NOwUpdate = this.select("select ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());
                // No row means another screen deleted the decree; saving would update or delete
                // nothing.
                if (!(dt_NOwUpdate.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reads the last-update stamp that Update_LastUp writes: date, time and user.
                dt_NOwUpdate = this.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString());

                // An empty or zero user means no one has stamped the decree since it was inserted,
                // so there is nothing to compare and the save may go ahead. With this, a freshly
                // inserted decree with ID_tbl_Users_Up of 0 passes without checking dt_Old.
                if (dt_NOwUpdate.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_NOwUpdate.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    // A NULL column reads as an empty string through ToString, so both a NULL and
                    // a 0 user count as never stamped. Example: a stored user of 0 with user 7 in
                    // dt_Old still returns true here, because dt_Old is not read on this branch.
                    return true;
                }
                else
                {
                    // A different last editor means someone saved in between. This is compared as
                    // text, so 5 and "5" match.
                    if (dt_NOwUpdate.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        // Example: dt_Old shows user 5 and the database now shows 8, so the
                        // warning appears and false returns before any date is read.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Same user but a different date also means a later save, for example by the
                    // same user from another screen.
                    if (!sh.Check_Date_IS_Equal_Or_No(dt_NOwUpdate.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        // A false from Check_Date_IS_Equal_Or_No counts as a mismatch. The stored
                        // date is passed first and the loaded one second.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The time is compared last, so two saves on the same day by the same user are
                    // still told apart.
                    if (!sh.Check_Time(dt_NOwUpdate.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        // Check_Time receives the stored time first and the loaded time second, in
                        // the same order as the date check. A false result blocks the save with
                        // the same warning as a different user.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Reached only when user, date and time all match what was loaded.
                return true;
            }
            catch (Exception es)
            {
                // The exception's own message becomes the warning text, so a database error is
                // shown to the user and reported to the caller as a blocked save.
                FarsiMessageBox.MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }


        #endregion


        #region Taransaction

        /// <summary>
        /// Same insert as Insert, but it runs on cmd1 inside the caller's open transaction. It
        /// returns false instead of throwing, so the caller can roll back the whole batch.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // The try covers both binding and running, so any exception returns false with no
            // message, and the choice to roll back stays with the caller.
            try
            {
                // The column list and placeholders repeat Insert's. A column change must be made
                // in both copies and both parameter blocks, or the plain and the transactional
                // insert will store different data.
                string query = @"insert into tbl_Sdr_Hkm(N_Sdr_Hkm,
                                                        ID_tbl_TarafHesab,
                                                        ID_tbl_Hkm,
                                                        ID_tbl_Mhl_Khdmt,
                                                        ID_tbl_VSzman,
                                                        ID_tbl_MshSzman,
                                                        Type_Estekhdam,
                                                        Type_Gard,
                                                        Grp,
                                                        Pye,
                                                        Dt_Sdr,
                                                        Dt_RSdr,
                                                        Dt_ESdr,
                                                        Dt_BSdr,
                                                        Dt_TSdr,

                                                        MblgHog_P_Roz,
                                                        Mblg_PMorkhsi_Roz,
                                                        Mblg_PGhybt_Roz,
                                                        Mblg_PMamor_Roz,
                                                        Mblg_PEzaf_Sat,
                                                        Mblg_PEzaf_Kar_Tatil_Sat,
                                                        Mblg_PKar_Tatil_Sat,
                                                        Hog_P_Sat,
                                                        Mblg_PTakh_Sat,
                                                        Mblg_PKasr_Sat,
                                                        Mblg_PMamor_Sat,
                                                        Mblg_PEzaf_Tld_Sat,
                                                        Type_Vorod_Khoroj,

                                                        ID_tbl_Bime,
                                                        Type_Bime_Darayi,
                                                        chkBime_Mzy,
                                                        Hog_PRoz_Bime,

                                                        Type_Malyat,
                                                        D_Mlyat,
                                                        D_Moaf,
                                                        rdoMala_Ba_Karkard,
                                                        rdoMala_Ba_Karkard_Bim,
                                                        Moaf_DMal_Mzy_GMzy,
                                                        Moaf_MMal_Mzy_GMzy,

                                                        chkEzaf_K_B,
                                                        chkEzaf_T_B,
                                                        chkEzaf_M_B,
                                                        chkEzaf_K_M,
                                                        chkEzaf_T_M,
                                                        chkM_M,
                                                        Mbg_M_M,

                                                        Type_Zakh_Mablag,
                                                        Zakh_Mablag1,
                                                        Zakh_Mablag2,

                                                        ID_tbl_Users,
                                                        Dt_Up,
                                                        Tm_Up,
                                                        ID_tbl_Users_Up) 
                                                        values(@_N_Sdr_Hkm,
                                                        @_ID_tbl_TarafHesab,
                                                        @_ID_tbl_Hkm,
                                                        @_ID_tbl_Mhl_Khdmt,
                                                        @_ID_tbl_VSzman,
                                                        @_ID_tbl_MshSzman,
                                                        @_Type_Estekhdam,
                                                        @_Type_Gard,
                                                        @_Grp,
                                                        @_Pye,
                                                        @_Dt_Sdr,
                                                        @_Dt_RSdr,
                                                        @_Dt_ESdr,
                                                        @_Dt_BSdr,
                                                        @_Dt_TSdr,

                                                        @_MblgHog_P_Roz,
                                                        @_Mblg_PMorkhsi_Roz,
                                                        @_Mblg_PGhybt_Roz,
                                                        @_Mblg_PMamor_Roz,
                                                        @_Mblg_PEzaf_Sat,
                                                        @_Mblg_PEzaf_Kar_Tatil_Sat,
                                                        @_Mblg_PKar_Tatil_Sat,
                                                        @_Hog_P_Sat,
                                                        @_Mblg_PTakh_Sat,
                                                        @_Mblg_PKasr_Sat,
                                                        @_Mblg_PMamor_Sat,
                                                        @_Mblg_PEzaf_Tld_Sat,
                                                        @_Type_Vorod_Khoroj,

                                                        @_ID_tbl_Bime,
                                                        @_Type_Bime_Darayi,
                                                        @_chkBime_Mzy,
                                                        @_Hog_PRoz_Bime,

                                                        @_Type_Malyat,
                                                        @_D_Mlyat,
                                                        @_D_Moaf,
                                                        @_rdoMala_Ba_Karkard,
                                                        @_rdoMala_Ba_Karkard_Bim,
                                                        @_Moaf_DMal_Mzy_GMzy,
                                                        @_Moaf_MMal_Mzy_GMzy,

                                                        @_chkEzaf_K_B,
                                                        @_chkEzaf_T_B,
                                                        @_chkEzaf_M_B,
                                                        @_chkEzaf_K_M,
                                                        @_chkEzaf_T_M,
                                                        @_chkM_M,
                                                        @_Mbg_M_M,

                                                        @_Type_Zakh_Mablag,
                                                        @_Zakh_Mablag1,
                                                        @_Zakh_Mablag2,

                                                        @_ID_tbl_Users,
                                                        @_Dt_Up,
                                                        @_Tm_Up,
                                                        @_ID_tbl_Users_Up)";

                // Parameters go on cmd1, not cmd, so this method never disturbs a plain call's
                // list. cmd1 has to be set up by the caller before this runs.
                cmd1.Parameters.AddWithValue("_N_Sdr_Hkm", SqlDbType.BigInt).Value = _N_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_ID_tbl_MshSzman", SqlDbType.Int).Value = _ID_tbl_MshSzman;
                cmd1.Parameters.AddWithValue("_Type_Estekhdam", SqlDbType.Int).Value = _Type_Estekhdam;
                cmd1.Parameters.AddWithValue("_Type_Gard", SqlDbType.Int).Value = _Type_Gard;
                cmd1.Parameters.AddWithValue("_Grp", SqlDbType.Int).Value = _Grp;
                cmd1.Parameters.AddWithValue("_Pye", SqlDbType.Int).Value = _Pye;
                cmd1.Parameters.AddWithValue("_Dt_Sdr", SqlDbType.NVarChar).Value = _Dt_Sdr;
                cmd1.Parameters.AddWithValue("_Dt_RSdr", SqlDbType.NVarChar).Value = _Dt_RSdr;
                cmd1.Parameters.AddWithValue("_Dt_ESdr", SqlDbType.NVarChar).Value = _Dt_ESdr;
                cmd1.Parameters.AddWithValue("_Dt_BSdr", SqlDbType.NVarChar).Value = _Dt_BSdr;
                cmd1.Parameters.AddWithValue("_Dt_TSdr", SqlDbType.NVarChar).Value = _Dt_TSdr;
                cmd1.Parameters.AddWithValue("_MblgHog_P_Roz", SqlDbType.Decimal).Value = _MblgHog_P_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PMorkhsi_Roz", SqlDbType.Decimal).Value = _Mblg_PMorkhsi_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PGhybt_Roz", SqlDbType.Decimal).Value = _Mblg_PGhybt_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PMamor_Roz", SqlDbType.Decimal).Value = _Mblg_PMamor_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Hog_P_Sat", SqlDbType.Decimal).Value = _Hog_P_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PTakh_Sat", SqlDbType.Decimal).Value = _Mblg_PTakh_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PKasr_Sat", SqlDbType.Decimal).Value = _Mblg_PKasr_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PMamor_Sat", SqlDbType.Decimal).Value = _Mblg_PMamor_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Tld_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Tld_Sat;
                cmd1.Parameters.AddWithValue("_Type_Vorod_Khoroj", SqlDbType.Int).Value = _Type_Vorod_Khoroj;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
                cmd1.Parameters.AddWithValue("_Type_Bime_Darayi", SqlDbType.Int).Value = _Type_Bime_Darayi;
                cmd1.Parameters.AddWithValue("_chkBime_Mzy", SqlDbType.Bit).Value = _chkBime_Mzy;
                cmd1.Parameters.AddWithValue("_Hog_PRoz_Bime", SqlDbType.Bit).Value = _Hog_PRoz_Bime;
                cmd1.Parameters.AddWithValue("_Type_Malyat", SqlDbType.Int).Value = _Type_Malyat;
                cmd1.Parameters.AddWithValue("_D_Mlyat", SqlDbType.Decimal).Value = _D_Mlyat;
                cmd1.Parameters.AddWithValue("_D_Moaf", SqlDbType.Decimal).Value = _D_Moaf;
                cmd1.Parameters.AddWithValue("_rdoMala_Ba_Karkard", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard;
                cmd1.Parameters.AddWithValue("_rdoMala_Ba_Karkard_Bim", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard_Bim;
                cmd1.Parameters.AddWithValue("_Moaf_DMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_DMal_Mzy_GMzy;
                cmd1.Parameters.AddWithValue("_Moaf_MMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_MMal_Mzy_GMzy;
                cmd1.Parameters.AddWithValue("_chkEzaf_K_B", SqlDbType.Bit).Value = _chkEzaf_K_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_T_B", SqlDbType.Bit).Value = _chkEzaf_T_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_M_B", SqlDbType.Bit).Value = _chkEzaf_M_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_K_M", SqlDbType.Bit).Value = _chkEzaf_K_M;
                cmd1.Parameters.AddWithValue("_chkEzaf_T_M", SqlDbType.Bit).Value = _chkEzaf_T_M;
                cmd1.Parameters.AddWithValue("_chkM_M", SqlDbType.Bit).Value = _chkM_M;
                cmd1.Parameters.AddWithValue("_Mbg_M_M", SqlDbType.Decimal).Value = _Mbg_M_M;
                cmd1.Parameters.AddWithValue("_Type_Zakh_Mablag", SqlDbType.Int).Value = _Type_Zakh_Mablag;
                cmd1.Parameters.AddWithValue("_Zakh_Mablag1", SqlDbType.Decimal).Value = _Zakh_Mablag1;
                cmd1.Parameters.AddWithValue("_Zakh_Mablag2", SqlDbType.Decimal).Value = _Zakh_Mablag2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.NVarChar).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both outcomes so the next command in the same
                // transaction starts with an empty list.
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
            catch (Exception)
            {
                // Every exception ends here as false without detail, so a failed bind and a failed
                // statement look the same to the caller.
                return false;
            }
        }
        /// <summary>
        /// Transactional counterpart of Update. It uses the same columns and needs the same check
        /// before it and stamp after it, within the same transaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            // As in Insert_Taransaction, a throw anywhere in this block becomes false, and
            // rollback is up to the caller.
            try
            {
                // The set list matches Update's, so the transactional and plain saves change the
                // same columns. A change to one must be copied to the other.
                string query = @"update tbl_Sdr_Hkm set ID_tbl_Hkm=@_ID_tbl_Hkm,
                                                        ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt,
                                                        ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                        ID_tbl_MshSzman=@_ID_tbl_MshSzman,
                                                        Type_Estekhdam=@_Type_Estekhdam,
                                                        Type_Gard=@_Type_Gard,
                                                        Grp=@_Grp,
                                                        Pye=@_Pye,
                                                        Dt_Sdr=@_Dt_Sdr,
                                                        Dt_RSdr=@_Dt_RSdr,
                                                        Dt_ESdr=@_Dt_ESdr,
                                                        Dt_BSdr=@_Dt_BSdr,
                                                        Dt_TSdr=@_Dt_TSdr,

                                                        MblgHog_P_Roz=@_MblgHog_P_Roz,
                                                        Mblg_PMorkhsi_Roz=@_Mblg_PMorkhsi_Roz,
                                                        Mblg_PGhybt_Roz=@_Mblg_PGhybt_Roz,
                                                        Mblg_PMamor_Roz=@_Mblg_PMamor_Roz,
                                                        Mblg_PEzaf_Sat=@_Mblg_PEzaf_Sat,
                                                        Mblg_PEzaf_Kar_Tatil_Sat=@_Mblg_PEzaf_Kar_Tatil_Sat,
                                                        Mblg_PKar_Tatil_Sat=@_Mblg_PKar_Tatil_Sat,
                                                        Hog_P_Sat=@_Hog_P_Sat,
                                                        Mblg_PTakh_Sat=@_Mblg_PTakh_Sat,
                                                        Mblg_PKasr_Sat=@_Mblg_PKasr_Sat,
                                                        Mblg_PEzaf_Tld_Sat=@_Mblg_PEzaf_Tld_Sat,
                                                        Mblg_PMamor_Sat=@_Mblg_PMamor_Sat,
                                                        Type_Vorod_Khoroj=@_Type_Vorod_Khoroj,

                                                        ID_tbl_Bime=@_ID_tbl_Bime,
                                                        Type_Bime_Darayi=@_Type_Bime_Darayi,
                                                        chkBime_Mzy=@_chkBime_Mzy,
                                                        Hog_PRoz_Bime=@_Hog_PRoz_Bime,

                                                        Type_Malyat=@_Type_Malyat,
                                                        D_Mlyat=@_D_Mlyat,
                                                        D_Moaf=@_D_Moaf,
                                                        rdoMala_Ba_Karkard=@_rdoMala_Ba_Karkard,
                                                        rdoMala_Ba_Karkard_Bim=@_rdoMala_Ba_Karkard_Bim,
                                                        Moaf_DMal_Mzy_GMzy=@_Moaf_DMal_Mzy_GMzy,
                                                        Moaf_MMal_Mzy_GMzy=@_Moaf_MMal_Mzy_GMzy,

                                                        chkEzaf_K_B=@_chkEzaf_K_B,
                                                        chkEzaf_T_B=@_chkEzaf_T_B,
                                                        chkEzaf_M_B=@_chkEzaf_M_B,
                                                        chkEzaf_K_M=@_chkEzaf_K_M,
                                                        chkEzaf_T_M=@_chkEzaf_T_M,
                                                        chkM_M=@_chkM_M,
                                                        Mbg_M_M=@_Mbg_M_M,

                                                        Type_Zakh_Mablag=@_Type_Zakh_Mablag,
                                                        Zakh_Mablag1=@_Zakh_Mablag1,
                                                        Zakh_Mablag2=@_Zakh_Mablag2
                                                        where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";

                cmd1.Parameters.AddWithValue("_N_Sdr_Hkm", SqlDbType.BigInt).Value = _N_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_ID_tbl_MshSzman", SqlDbType.Int).Value = _ID_tbl_MshSzman;
                cmd1.Parameters.AddWithValue("_Type_Estekhdam", SqlDbType.Int).Value = _Type_Estekhdam;
                cmd1.Parameters.AddWithValue("_Type_Gard", SqlDbType.Int).Value = _Type_Gard;
                cmd1.Parameters.AddWithValue("_Grp", SqlDbType.Int).Value = _Grp;
                cmd1.Parameters.AddWithValue("_Pye", SqlDbType.Int).Value = _Pye;
                cmd1.Parameters.AddWithValue("_Dt_Sdr", SqlDbType.NVarChar).Value = _Dt_Sdr;
                cmd1.Parameters.AddWithValue("_Dt_RSdr", SqlDbType.NVarChar).Value = _Dt_RSdr;
                cmd1.Parameters.AddWithValue("_Dt_ESdr", SqlDbType.NVarChar).Value = _Dt_ESdr;
                cmd1.Parameters.AddWithValue("_Dt_BSdr", SqlDbType.NVarChar).Value = _Dt_BSdr;
                cmd1.Parameters.AddWithValue("_Dt_TSdr", SqlDbType.NVarChar).Value = _Dt_TSdr;
                cmd1.Parameters.AddWithValue("_MblgHog_P_Roz", SqlDbType.Decimal).Value = _MblgHog_P_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PMorkhsi_Roz", SqlDbType.Decimal).Value = _Mblg_PMorkhsi_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PGhybt_Roz", SqlDbType.Decimal).Value = _Mblg_PGhybt_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PMamor_Roz", SqlDbType.Decimal).Value = _Mblg_PMamor_Roz;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Kar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Kar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PKar_Tatil_Sat", SqlDbType.Decimal).Value = _Mblg_PKar_Tatil_Sat;
                cmd1.Parameters.AddWithValue("_Hog_P_Sat", SqlDbType.Decimal).Value = _Hog_P_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PTakh_Sat", SqlDbType.Decimal).Value = _Mblg_PTakh_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PKasr_Sat", SqlDbType.Decimal).Value = _Mblg_PKasr_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PMamor_Sat", SqlDbType.Decimal).Value = _Mblg_PMamor_Sat;
                cmd1.Parameters.AddWithValue("_Mblg_PEzaf_Tld_Sat", SqlDbType.Decimal).Value = _Mblg_PEzaf_Tld_Sat;
                cmd1.Parameters.AddWithValue("_Type_Vorod_Khoroj", SqlDbType.Int).Value = _Type_Vorod_Khoroj;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
                cmd1.Parameters.AddWithValue("_Type_Bime_Darayi", SqlDbType.Int).Value = _Type_Bime_Darayi;
                cmd1.Parameters.AddWithValue("_chkBime_Mzy", SqlDbType.Bit).Value = _chkBime_Mzy;
                cmd1.Parameters.AddWithValue("_Hog_PRoz_Bime", SqlDbType.Bit).Value = _Hog_PRoz_Bime;
                cmd1.Parameters.AddWithValue("_Type_Malyat", SqlDbType.Int).Value = _Type_Malyat;
                cmd1.Parameters.AddWithValue("_D_Mlyat", SqlDbType.Decimal).Value = _D_Mlyat;
                cmd1.Parameters.AddWithValue("_D_Moaf", SqlDbType.Decimal).Value = _D_Moaf;
                cmd1.Parameters.AddWithValue("_rdoMala_Ba_Karkard", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard;
                cmd1.Parameters.AddWithValue("_rdoMala_Ba_Karkard_Bim", SqlDbType.Bit).Value = _rdoMala_Ba_Karkard_Bim;
                cmd1.Parameters.AddWithValue("_Moaf_DMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_DMal_Mzy_GMzy;
                cmd1.Parameters.AddWithValue("_Moaf_MMal_Mzy_GMzy", SqlDbType.Decimal).Value = _Moaf_MMal_Mzy_GMzy;
                cmd1.Parameters.AddWithValue("_chkEzaf_K_B", SqlDbType.Bit).Value = _chkEzaf_K_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_T_B", SqlDbType.Bit).Value = _chkEzaf_T_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_M_B", SqlDbType.Bit).Value = _chkEzaf_M_B;
                cmd1.Parameters.AddWithValue("_chkEzaf_K_M", SqlDbType.Bit).Value = _chkEzaf_K_M;
                cmd1.Parameters.AddWithValue("_chkEzaf_T_M", SqlDbType.Bit).Value = _chkEzaf_T_M;
                cmd1.Parameters.AddWithValue("_chkM_M", SqlDbType.Bit).Value = _chkM_M;
                cmd1.Parameters.AddWithValue("_Mbg_M_M", SqlDbType.Decimal).Value = _Mbg_M_M;
                cmd1.Parameters.AddWithValue("_Type_Zakh_Mablag", SqlDbType.Int).Value = _Type_Zakh_Mablag;
                cmd1.Parameters.AddWithValue("_Zakh_Mablag1", SqlDbType.Decimal).Value = _Zakh_Mablag1;
                cmd1.Parameters.AddWithValue("_Zakh_Mablag2", SqlDbType.Decimal).Value = _Zakh_Mablag2;
                // The key is bound last; it alone limits the statement to the decree loaded into
                // this object.
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;

                // The bool from docommand1 is handed straight back. What it reports for a
                // statement that changes no row is decided inside docommand1.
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Transactional stamp. Run it in the same transaction as the edit, so a rollback also
        /// drops the stamp and the earlier stamp stays valid for other screens.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // The same three-column stamp as Update_LastUp, run on cmd1, so it commits or
                // rolls back together with the edit before it.
                string query = @"update tbl_Sdr_Hkm set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
                // The key is read from _ID_tbl_Sdr_Hkm again, so the stamp lands on the decree
                // that Update_Taransaction changed only if the field was not altered between the
                // two calls.
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.Int).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editor ID always comes from the current login, as in Update_LastUp.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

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
            catch (Exception)
            {
                // If int.Parse fails on the login row, this catch turns the failure into false. In
                // Update_LastUp the same failure throws to the caller instead.
                return false;
            }

        }

        /// <summary>
        /// Transactional delete. A false result means the caller should roll back any related rows
        /// removed in the same transaction.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                // Same statement as Delete. Because it runs inside the caller's transaction, a
                // rollback brings the row back.
                string query = @"delete tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=@_ID_tbl_Sdr_Hkm";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                // The result of docommand1 decides the return value. Both branches clear cmd1
                // first, so a failed delete does not leave the key parameter behind for the next
                // statement.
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
            catch (Exception)
            {
                // A thrown error, for example from docommand1, is reported only as false; the
                // caller cannot tell it apart from an unsuccessful delete.
                return false;
            }
        }
        /// <summary>
        /// Reads through cmd1 so the query sees uncommitted changes made earlier in the same
        /// transaction. It does not open or close the connection.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt;
            dt = new DataTable();
            // dataselect1 runs on cmd1 with the caller's open connection. Unlike the other methods
            // in this region there is no try, so a failing query throws to the caller instead of
            // returning a value.
            dt = dataselect1(query);
            // Clearing leaves cmd1 empty for the next command in the same transaction, including
            // any parameters the caller added before this query.
            cmd1.Parameters.Clear();
            return dt;
        }

        #endregion






        // Instance

        DataTable dtTarafHesabbb = new DataTable();
        private DataTable dtSearchh1 = new DataTable();
        private DataTable dtS22 = new DataTable();
    }
}
